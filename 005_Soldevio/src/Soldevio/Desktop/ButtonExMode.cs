/*
 * Byte-sized modes for an extended button, implicitly numbered from zero.
 */
namespace Soldevio.Desktop
{
    public enum ButtonExMode : byte
    {
        Font, Speak, Close, Copy, Delete, Edit, Stop, Repeat, Folder, Clear
    }
}
