/*
 * A Label whose string content keeps literal underscores instead of turning them into access-key
 * markers.
 */
using System.Windows.Controls;

namespace Soldevio.Desktop
{
    public partial class LabelEx : Label
    {
        public bool PreventAccessKey { get; set; } = true;

        public LabelEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides Label.Content. The setter doubles each underscore, because WPF treats one
        /// underscore as an access key and shows "__" as a literal "_". The getter undoes this. For
        /// example, "A_B" is stored as "A__B", displayed as "A_B", and read back as "A_B".
        /// </summary>
        public object Content {

            get
            {
                var res = base.Content;
                if (PreventAccessKey && (res != null) && res is string)
                {
                    return (res as string).Replace("__","_");
                }
                return res;
            }

            set
            {
                base.Content = PreventAccessKey && (value != null) && (value is string) ? (value as string).Replace("_", "__") : value;
            }
        }
    }
}
