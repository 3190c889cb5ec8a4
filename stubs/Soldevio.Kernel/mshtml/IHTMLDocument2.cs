// Stand-in for the mshtml interop interface IHTMLDocument2 (Microsoft.mshtml): only the
// document's selection, which 006's popup reads for its copy command.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
    }
}
