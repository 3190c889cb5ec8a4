// Stand-in for the kernel's data provider of document translation over DbServer15
// (Soldevio.Data.DbsSoldevioDataProvider): only its shared filter of the document formats the
// licence allows, which the desktop client sets at start.
using System.Collections.Generic;

namespace Soldevio.Data
{
    public static class DbsSoldevioDataProvider
    {
        /// <summary>The formats every provider accepts; null until a program sets it.</summary>
        public static HashSet<IFConverterFormat> ConvertersFilter { get; set; }
    }
}
