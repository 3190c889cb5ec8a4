// Stand-in for the kernel's Soldevio.Data.LicenseState: the state of the product's licence.
namespace Soldevio.Data
{
    public enum LicenseState
    {
        None = 0,
        Trial = 1,
        Lease = 2,
        Full = 3,
        Expired = 4,
    }
}
