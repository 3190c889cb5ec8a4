// Stand-in for the kernel's Soldevio.Kernel8.STGM: the storage open modes of structured storage.
namespace Soldevio.Kernel8
{
    public enum STGM
    {
        READ = 0x0,
        WRITE = 0x1,
        READWRITE = 0x2,
        SHARE_DENY_NONE = 0x40,
        SHARE_DENY_READ = 0x30,
        SHARE_DENY_WRITE = 0x20,
        SHARE_EXCLUSIVE = 0x10,
    }
}
