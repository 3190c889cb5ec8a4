// Stand-in for the kernel's translation memory record (Soldevio.Data.RecordData).
using System;

namespace Soldevio.Data
{
    public class RecordData
    {
        public string Source { get; set; }
        public string Translation { get; set; }
    }
}
