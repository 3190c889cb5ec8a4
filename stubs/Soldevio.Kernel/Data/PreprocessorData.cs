// Stand-in for the kernel's Soldevio.Data.PreprocessorData: a preprocessor attached to a topic
// (profile), by id, with its settings bytes.
using System;

namespace Soldevio.Data
{
    public class PreprocessorData
    {
        public Guid Id { get; set; }
        public byte[] Data { get; set; }
    }
}
