// Stand-in for the kernel's Soldevio.Data.ObjectPermissionType: what a share lets a principal do
// with a topic, dictionary or memory.
namespace Soldevio.Data
{
    public enum ObjectPermissionType
    {
        None = 0,
        Read = 1,
        Use = 2,
        Write = 3,
    }
}
