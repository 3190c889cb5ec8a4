// Stand-in for the kernel's Soldevio.ED.IHtmlGenerator: renders word forms as HTML.
namespace Soldevio.ED
{
    public interface IHtmlGenerator
    {
        string GetData(WordForms obj);
        string GetData(FormsGroup obj);
        string GetData(FormItem obj);
    }
}
