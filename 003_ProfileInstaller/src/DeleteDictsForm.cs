/*
 * Lists the Profile-type dictionaries of each direction returned for the user, and deletes the
 * checked ones on request. _items and listItems are filled in step, so an index into the checkbox
 * list names the same entry in _items. FillList clears both lists before refilling them, so it can
 * run again after each delete without duplicating entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Soldevio.Data;

namespace ProfileInstaller
{
    /// <summary>
    /// Lists the installed dictionaries of every direction; Delete removes the checked ones from the
    /// data store.
    /// </summary>
    public partial class DeleteDictsForm : Form
    {
        private DataManager _manager;
        private List<DictionaryInfo> _items = new List<DictionaryInfo>();

        public DeleteDictsForm(DataManager manager)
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
                foreach (DictionaryInfo info in _manager.GetDictionariesInfo(dirInfo.Id))
                {
                    if (info.Type != DictType.Profile)
                        continue;
                    _items.Add(info);
                    listItems.Items.Add(info.Name + " (" + dirInfo.Name + ")");
                }
            }
            // When no entries are found, Delete is disabled, so the click handler never runs on an
            // empty list.
            buttonDelete.Enabled = _items.Count > 0;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // _items keeps its contents until FillList runs after the loop, so each removal leaves
            // the later checked indices pointing at the right entries.
            foreach (int index in listItems.CheckedIndices)
                _manager.RemoveDictionary(_items[index].DirId, _items[index].Guid);
            FillList();
        }
    }
}
