// Stand-in for the kernel's Soldevio.ED.WordForms: the word forms of an entry in groups; its HTML
// comes from the IHtmlGenerator it is given.
using System.Collections.Generic;

namespace Soldevio.ED
{
    public class WordForms
    {
        public List<FormsGroup> listGroups = new List<FormsGroup>();
        public IHtmlGenerator HtmlGenerator;

        public string Html { get { return HtmlGenerator.GetData(this); } }
    }
}
