/*
 * Byte-sized title mode; ADD_MODE aliases Add as zero, so Edit is one.
 */
namespace Soldevio.Desktop
{
    public enum TitleMode : byte
    {
        Add, ADD_MODE = Add, Edit
    }
}
