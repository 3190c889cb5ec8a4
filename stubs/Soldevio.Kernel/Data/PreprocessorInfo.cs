// Stand-in for the kernel's Soldevio.Data.PreprocessorInfo: a preprocessor the kernel offers. A
// row of the store's Preprocessors table.
using System;

namespace Soldevio.Data
{
    public class PreprocessorInfo
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }
    }
}
