// Stand-in for the kernel's DataManager: the licence information (LicenseFeatures and
// LicenseDirections tables). Each manager reads it once and keeps the object, so that filters a
// program applies to it (LicenseInfo.Directions) hold for that manager. The application and
// product info come from tables "Application" and "Product". The licence check and activation
// always refuse (no key is made here).
using System;
using System.Linq;

namespace Soldevio.Data
{
    public enum LicenseState
    {
        Unknown = 0, None = Unknown,
        Valid = 1,
        Expired = 2,
        NotActivated = 3,
        Trial = 4,
        Lease = 5,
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
        public DateTime StatusChangeDate { get; set; }
        public long InstallCode { get; set; }
    }

    public partial class DataManager
    {
        LicenseInfo _licenseInfo;
        ApplicationInfo _application;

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

        /// <summary>The licence check of the stand-in: there is no licence here, it always refuses.</summary>
        public bool TryCheckLicense(out LicenseState state, out DateTime date)
        {
            state = LicenseState.NotActivated;
            date = DateTime.MinValue;
            return false;
        }

        public LicenseInfo LicenseInfo
        {
            get
            {
                if (_licenseInfo == null)
                {
                    var info = new LicenseInfo();
                    foreach (var feature in Load<LicenseFeature>("LicenseFeatures"))
                        info.Features[feature.Key] = feature.Value;
                    foreach (int dirId in Load<int>("LicenseDirections"))
                        info.Directions.Add(dirId);
                    _licenseInfo = info;
                }
                return _licenseInfo;
            }
        }

        /// <summary>Makes this manager use another manager's licence information.</summary>
        public void ChangeLicense(LicenseInfo licenseInfo)
        {
            _licenseInfo = licenseInfo;
        }
    }
}
