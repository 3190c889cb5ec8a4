// Stand-in for the kernel's Soldevio.ED.FormsGroup: a titled group of word forms.
using System.Collections.Generic;

namespace Soldevio.ED
{
    public class FormsGroup
    {
        public string Description;
        public List<FormItem> listForms = new List<FormItem>();
        public IHtmlGenerator HtmlGenerator;

        /// <summary>Set by the generator: render the forms inline instead of as a table.</summary>
        public bool NoTable
        {
            get { return _noTable; }
            set
            {
                _noTable = value;
                foreach (var form in listForms) form.noTable = value;
            }
        }
        bool _noTable;

        public string Html { get { return HtmlGenerator.GetData(this); } }
    }
}
