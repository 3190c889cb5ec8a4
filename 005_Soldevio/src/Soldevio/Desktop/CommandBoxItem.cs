/*
 * Selection box item whose constructor only passes 15 to SelectionBoxItemBase.
 */
using System.Windows;
using System.Windows.Controls;

namespace Soldevio.Desktop
{
    public class CommandBoxItem : SelectionBoxItemBase
    {
        public CommandBoxItem()
            : base(15)
        {
            
        }
    }
}
