// Stand-in for the kernel's Soldevio.Data.PreprocessorData: a preprocessor chosen for a topic,
// with its per-topic option bytes.
using System;

namespace Soldevio.Data
{
    public class PreprocessorData
    {
        public Guid Id { get; set; }

        public byte[] Data { get; set; }
    }
}
