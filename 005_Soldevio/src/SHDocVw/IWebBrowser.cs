namespace SHDocVw
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The base of the browser interfaces; the client calls no member of it directly.
    /// </summary>
    [ComImport, Guid("EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B"), TypeIdentifier]
    public interface IWebBrowser
    {
    }
}
