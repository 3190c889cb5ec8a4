// Stand-in for the mshtml interop interface IHTMLSelectionObject (Microsoft.mshtml): the
// document's selection, which gives a text range.
namespace mshtml
{
    public interface IHTMLSelectionObject
    {
        object createRange();
    }
}
