// Stand-in for the kernel's Soldevio.Data.DataManager, the members about the licence: the
// application and product info and the licence's features and directions, read from tables
// "Application", "Product" and "LicenseFeatures". The licence check always refuses (no key is
// made here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soldevio.Data
{
    public enum LicenseState
    {
        Unknown = 0,
        Valid = 1,
        Expired = 2,
        NotActivated = 3,
    }

    public class ApplicationInfo
    {
        public string Name { get; set; }
    }

    public class ProductInfo
    {
        public string ProductName { get; set; }
        public int ProdID { get; set; }
        public string SerialNumber { get; set; }
    }

    /// <summary>A licence feature row (Key, Value).</summary>
    public class LicenseFeature
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class LicenseInfo
    {
        /// <summary>Feature values by name.</summary>
        public List<KeyValuePair<string, string>> Features = new List<KeyValuePair<string, string>>();

        /// <summary>The directions the licence allows; empty means all.</summary>
        public HashSet<int> Directions = new HashSet<int>();
    }

    public partial class DataManager
    {
        ApplicationInfo _application;
        LicenseInfo _license;

        public ApplicationInfo Application
        {
            get { return _application ?? (_application = Load<ApplicationInfo>("Application").FirstOrDefault() ?? new ApplicationInfo { Name = "Soldevio" }); }
        }

        public void ChangeApplication(ApplicationInfo application)
        {
            _application = application;
        }

        public ProductInfo ProductInfo
        {
            get { return Load<ProductInfo>("Product").FirstOrDefault() ?? new ProductInfo { ProductName = "Soldevio", SerialNumber = "" }; }
        }

        public LicenseInfo LicenseInfo
        {
            get
            {
                if (_license == null)
                {
                    _license = new LicenseInfo();
                    foreach (var f in Load<LicenseFeature>("LicenseFeatures"))
                    {
                        if (f.Key == "Directions")
                            foreach (var d in (f.Value ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                _license.Directions.Add(int.Parse(d));
                        else
                            _license.Features.Add(new KeyValuePair<string, string>(f.Key, f.Value));
                    }
                }
                return _license;
            }
        }

        public void ChangeLicense(LicenseInfo license)
        {
            _license = license;
        }

        /// <summary>The licence check of the stand-in: there is no licence here, it always refuses.</summary>
        public bool TryCheckLicense(out LicenseState state, out DateTime date)
        {
            state = LicenseState.NotActivated;
            date = DateTime.MinValue;
            return false;
        }
    }
}
