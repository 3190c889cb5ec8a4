/*
 * Sound choices for window messages, numbered explicitly with None as zero.
 */
namespace Soldevio.Desktop
{
    public enum WindowMessageSound
    {
        None=0,
        Asterisk=1,
        Beep=2,
        Exclamation=3,
        Hand=4,
        Question=5
    }
}
