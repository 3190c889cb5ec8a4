// Stand-in for the kernel's DataManager: the licence information (LicenseFeatures and
// LicenseDirections tables). Each manager reads it once and keeps the object, so that filters a
// program applies to it (LicenseInfo.Directions) hold for that manager.
using System.Linq;

namespace Soldevio.Data
{
    public partial class DataManager
    {
        LicenseInfo _licenseInfo;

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
