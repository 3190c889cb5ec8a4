using System.Windows;
using System.Windows.Controls;

namespace Soldevio.Desktop
{
    /// <summary>
    /// Custom control element for SelectionBox.
    /// </summary>
    public class SelectionBoxItem : SelectionBoxItemBase
    {
        /// <summary>
        /// Uses the same value, 15, as CommandBoxItem.
        /// </summary>
        public SelectionBoxItem()
            : base(15)
        {

        }
    }
}
