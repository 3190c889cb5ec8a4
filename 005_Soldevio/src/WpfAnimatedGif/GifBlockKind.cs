/*
 * Internal categories of GIF blocks, numbered zero to three explicitly.
 */
namespace WpfAnimatedGif
{
    internal enum GifBlockKind
    {
        Control = 0,
        GraphicRendering = 1,
        SpecialPurpose = 2,
        Other = 3
    }
}
