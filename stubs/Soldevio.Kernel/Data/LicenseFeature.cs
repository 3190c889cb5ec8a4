// Stand-in for the kernel's licence features: one feature of the licence. A row of the store's
// LicenseFeatures table (see LicenseInfo).
namespace Soldevio.Data
{
    public class LicenseFeature
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
