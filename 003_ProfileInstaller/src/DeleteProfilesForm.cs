/*
 * Lists the Profile-type topics that GetTopicsForUser returns for each direction, and deletes the
 * checked ones on request. _items and listItems are built in the same order, so a checked index in
 * the list box picks the matching TopicInfo. FillList empties both lists first, so it rebuilds the
 * view from the data store after every delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Soldevio.Data;

namespace ProfileInstaller
{
    /// <summary>
    /// Lists the installed profiles of every direction; Delete removes the checked ones from the
    /// data store.
    /// </summary>
    public partial class DeleteProfilesForm : Form
    {
        private DataManager _manager;
        private List<Soldevio.Data.TopicInfo> _items = new List<Soldevio.Data.TopicInfo>();

        public DeleteProfilesForm(DataManager manager)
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
                foreach (Soldevio.Data.TopicInfo info in _manager.GetTopicsForUser(dirInfo.Id))
                {
                    if (info.Type != TopicType.Profile)
                        continue;
                    _items.Add(info);
                    listItems.Items.Add(info.Name + " (" + dirInfo.Name + ")");
                }
            }
            // An empty list disables Delete, so the button cannot act on nothing.
            buttonDelete.Enabled = _items.Count > 0;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The removals index into _items, which is only refilled after the loop ends, so
            // deleting one topic does not shift the indices of those checked after it.
            foreach (int index in listItems.CheckedIndices)
                _manager.RemoveTopic(_items[index].DirId, _items[index].Guid);
            FillList();
        }
    }
}
