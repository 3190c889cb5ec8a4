/*
 * Declares an embedded COM interop view of the browser interface that adds only two members to
 * IWebBrowserApp: the read-only Name property and ExecWB, which sends an OLE command with an
 * execution option.
 */
namespace SHDocVw
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Name"), Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), TypeIdentifier]
    public interface IWebBrowser2 : IWebBrowserApp
    {
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// ExecWB passes its input and output as VARIANTs by reference, and pvaOut is marshaled
        /// both ways.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f6)]
        void ExecWB([In] OLECMDID cmdID, [In] OLECMDEXECOPT cmdexecopt, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object pvaIn, [In][Out][Optional][MarshalAs(UnmanagedType.Struct)] ref object pvaOut);
    }
}
