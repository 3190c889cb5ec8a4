// Stand-in for the kernel's Soldevio.IIFConverter: converts a document of its format to the
// intermediate format (IF, UTF-16 text here) and back.
using System;

namespace Soldevio
{
    public interface IIFConverter : IDisposable
    {
        string Name { get; }
        Properties Properties { get; set; }
        void ConvertToIF(string sourceFile, string ifFile);
        void ConvertFromIF(string ifFile, string targetFile);
    }
}
