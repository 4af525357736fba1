/*
 * Shows a checklist built from the caller's items, with each box starting at isConfigured. The
 * caller keeps the same item objects and reads isChecked after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Software.Factories.Glidepath
{
    /// <summary>
    /// Ticks the items already configured; OK writes every tick back to its item, Cancel changes
    /// nothing.
    /// </summary>
    public partial class MultiSelectUX : Form
    {
        public class ListItem
        {
            public string description;
            public string GUID;
            public string UndoGuid;
            public bool isConfigured;
            /// <summary>
            /// Left untouched on Cancel, so it keeps whatever the caller set.
            /// </summary>
            public bool isChecked;
        }

        private readonly List<ListItem> items;

        public MultiSelectUX(IEnumerable<ListItem> items)
        {
            InitializeComponent();
            // The list holds the caller's objects, so isChecked writes reach them; box i matches
            // items[i] because both are filled in the same order.
            this.items = new List<ListItem>(items);
            foreach (ListItem item in this.items)
                itemList.Items.Add(item.description, item.isConfigured);
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < items.Count; i++)
                items[i].isChecked = itemList.GetItemChecked(i);
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
