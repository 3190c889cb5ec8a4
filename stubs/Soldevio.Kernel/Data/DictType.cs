// Stand-in for the kernel's Soldevio.Data.DictType: the kinds of dictionaries.
namespace Soldevio.Data
{
    public enum DictType
    {
        General = 0,
        User = 1,
        Profile = 2,
    }
}
