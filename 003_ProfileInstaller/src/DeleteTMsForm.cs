/*
 * Lists the Profile-type translation memories of each direction returned for the user, and deletes
 * the checked ones on request. _items and listItems grow in step, so index i in the list box is
 * the MemoryInfo at _items[i]. Both lists are cleared before each rebuild, so FillList can run
 * again after a delete without leaving duplicates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Soldevio.Data;

namespace ProfileInstaller
{
    /// <summary>
    /// Lists the installed translation memories of every direction; Delete removes the checked ones from the
    /// data store.
    /// </summary>
    public partial class DeleteTMsForm : Form
    {
        private DataManager _manager;
        private List<MemoryInfo> _items = new List<MemoryInfo>();

        public DeleteTMsForm(DataManager manager)
        {
            InitializeComponent();
            _manager = manager;
            FillList();
        }

        private void FillList()
        {
            _items.Clear();
            listItems.Items.Clear();
            foreach (DirectionInfo dirInfo in _manager.GetDirectionsForUser())
            {
                foreach (MemoryInfo info in _manager.GetMemoriesInfo(dirInfo.Id))
                {
                    if (info.Type != MemoryType.Profile)
                        continue;
                    _items.Add(info);
                    listItems.Items.Add(info.Name + " (" + dirInfo.Name + ")");
                }
            }
            // Delete stays disabled while no memories are listed.
            buttonDelete.Enabled = _items.Count > 0;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // _items stays as it was until FillList runs after the loop, so each checked index
            // still points at its memory even after earlier removals.
            foreach (int index in listItems.CheckedIndices)
                _manager.RemoveMemory(_items[index].DirId, _items[index].Guid);
            FillList();
        }
    }
}
