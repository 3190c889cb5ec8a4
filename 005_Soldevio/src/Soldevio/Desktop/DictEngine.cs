/*
 * Byte-sized dictionary engine choice; numbering starts at one, so zero is unnamed.
 */
namespace Soldevio.Desktop
{
    public enum DictEngine : byte
    {
        Soldevio=1,
        Abbyy=2
    }
}
