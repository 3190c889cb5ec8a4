/*
 * Renders word-form data as HTML at three levels: the whole set, a group, and a single form. The
 * whole-set call decides once whether any table is needed and pushes that choice to every group
 * before reading each group's Html.
 */
using Soldevio.ED;

namespace ConnectionManager
{
    public class HtmlGenerator : IHtmlGenerator
    {

        #region IHtmlGenerator Members

        /// <summary>
        /// A table is used as soon as any group has more than one form, or has one form with a
        /// description. Otherwise every group is flagged NoTable.
        /// </summary>
        public string GetData(WordForms obj)
        {
            bool NoTable = true;
            foreach (FormsGroup fg in obj.listGroups)
            {
                if(fg.listForms.Count > 1)
                {
                    NoTable = false;
                    break;
                }
                else if (fg.listForms.Count > 0 && !string.IsNullOrEmpty(fg.listForms[0].Description))
                {
                    NoTable = false;
                    break;
                }
            }
            string htmlTxt = "";
            foreach (FormsGroup fg in obj.listGroups)
            {
                // The flag is set before fg.Html is read, so each group's rendering sees the
                // shared decision.
                fg.NoTable = NoTable;
                htmlTxt += fg.Html;
            }
            return htmlTxt;
        }

        /// <summary>
        /// The optional bold description comes first. The table tags wrap the form items only when
        /// NoTable is false.
        /// </summary>
        public string GetData(FormsGroup obj)
        {
            string htmlTxt = "";
            if (!string.IsNullOrEmpty(obj.Description))
            {
                htmlTxt += string.Format("<p><b>{0}</b></p>", obj.Description);
            }

            if (!obj.NoTable)
            {
                htmlTxt += "<table cellpadding=\"2\" cellspacing=\"0\" class=\"wf\">";
            }
            foreach (FormItem fi in obj.listForms)
                htmlTxt += fi.Html;
            if (!obj.NoTable)
                htmlTxt += "</table>";
            return htmlTxt;
        }

        /// <summary>
        /// Reads the item's own noTable field, not the group's. It renders two spans when that
        /// field is set, and a table row otherwise.
        /// </summary>
        public string GetData(FormItem obj)
        {
            if (obj.noTable)
            {
                return string.Format("<span class=\"wfGroup\">{0}</span>" +
                                      "<span class=\"wfGroup\">{1}</span>", obj.Description, obj.Form);
            }
            return string.Format("<tr><td class=\"wfGroup\">{0}</td>" +
                                  "<td class=\"wfGroup\">{1}</td></tr>", obj.Description, obj.Form);
        }

        #endregion
    }
}
