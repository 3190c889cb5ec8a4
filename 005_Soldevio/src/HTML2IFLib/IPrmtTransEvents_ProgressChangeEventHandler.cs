/*
 * Declares the delegate signature for a COM progress-change event, passing current progress and
 * its maximum.
 */
namespace HTML2IFLib
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("8b366ddc-5a28-42e4-be98-b83e8818d95d", "HTML2IFLib.IPrmtTransEvents_ProgressChangeEventHandler")]
    public delegate void IPrmtTransEvents_ProgressChangeEventHandler([In] int Progress, [In] int MaxProgress);
}
