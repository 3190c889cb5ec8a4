// Stand-in for the kernel's Soldevio.Kernel8.ComStorage, which opens a file as structured
// storage. Here it checks that the file is there and holds no handle, so the caller can reopen
// the file at once.
using System;
using System.IO;

namespace Soldevio.Kernel8
{
    public class ComStorage : IDisposable
    {
        public string FileName { get; private set; }

        public ComStorage(string fileName, STGM mode)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Storage file not found", fileName);
            FileName = fileName;
        }

        public void Dispose()
        {
        }
    }
}
