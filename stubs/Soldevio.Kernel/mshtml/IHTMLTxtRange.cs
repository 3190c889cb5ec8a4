// Stand-in for the mshtml interop interface IHTMLTxtRange (Microsoft.mshtml): the text of a
// range of the document.
namespace mshtml
{
    public interface IHTMLTxtRange
    {
        string text { get; set; }
    }
}
