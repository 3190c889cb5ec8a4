// Stand-in for the kernel's Soldevio.ED.FormItem: one word form with its description.
namespace Soldevio.ED
{
    public class FormItem
    {
        public string Description;
        public string Form;
        public bool noTable;
        public IHtmlGenerator HtmlGenerator;

        public string Html { get { return HtmlGenerator.GetData(this); } }
    }
}
