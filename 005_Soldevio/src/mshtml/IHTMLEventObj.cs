/*
 * Embedded interop view of the HTML event object, limited to four dispatch members: the Ctrl key
 * state, the return value, bubble cancellation and the key code.
 */
namespace mshtml
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLEventObj
    {
        [DispId(0x3eb)]
        bool ctrlKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] get; }

        /// <summary>
        /// returnValue is marshaled as a VARIANT, so any boxed value can be read or set.
        /// </summary>
        [DispId(0x3ef)]
        object returnValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// cancelBubble and keyCode both have setters as well as getters, unlike ctrlKey.
        /// </summary>
        [DispId(0x3f0)]
        bool cancelBubble { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] [param: In] set; }

        [DispId(0x3f3)]
        int keyCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)] [param: In] set; }
    }
}
