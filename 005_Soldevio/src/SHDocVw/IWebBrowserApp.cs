/*
 * Declares the interop interface between IWebBrowser and IWebBrowser2, adding only the read-only
 * Name property.
 */
namespace SHDocVw
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0002DF05-0000-0000-C000-000000000046"), DefaultMember("Name"), TypeIdentifier]
    public interface IWebBrowserApp : IWebBrowser
    {
        /// <summary>
        /// DispId 0 makes Name the dispatch default member, matching DefaultMember.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
