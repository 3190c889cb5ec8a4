// Stand-in for the kernel's Soldevio.Data.UniversalTextTypeInfo: a text type a topic can set. A
// row of the store's TextTypes table.
using System;

namespace Soldevio.Data
{
    public class UniversalTextTypeInfo
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }
    }
}
