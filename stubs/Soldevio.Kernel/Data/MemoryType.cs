// Stand-in for the kernel's Soldevio.Data.MemoryType: the kinds of translation memories.
namespace Soldevio.Data
{
    public enum MemoryType
    {
        User = 0,
        Profile = 1,
    }
}
