// Stand-in for the kernel's Soldevio.Data.DirectionOrigin: where a direction's engine comes from.
// The parts name the same origins differently; the aliases join them (the built-in local engine,
// the portable one, the online server).
namespace Soldevio.Data
{
    public enum DirectionOrigin
    {
        Unknown = 0,
        Standard = 1, InternalNative = Standard, Offline = Standard, RBMT = Standard,
        Government = 2, InternalPortable = Government,
        External = 3, SoldevioOnlineServer = External, DynamicCatalog = External,
        SMT = 4,
        NMT = 5,
    }
}
