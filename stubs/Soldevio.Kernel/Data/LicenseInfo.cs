// Stand-in for the kernel's Soldevio.Data.LicenseInfo: the licence's features (key -> value) and
// the directions it allows (empty: all). Built from the store's LicenseFeatures and
// LicenseDirections tables.
using System.Collections.Generic;

namespace Soldevio.Data
{
    public class LicenseInfo
    {
        public Dictionary<string, string> Features { get; set; }

        public HashSet<int> Directions { get; set; }

        /// <summary>Trial days before activation (0: none).</summary>
        public int BeforeActivation { get; set; }

        /// <summary>Days the licence runs after activation (negative: it cannot be bought).</summary>
        public int AfterActivation { get; set; }

        public LicenseInfo()
        {
            Features = new Dictionary<string, string>();
            Directions = new HashSet<int>();
        }
    }
}
