/*
 * Reuses the checklist dialog under a factory title; its ListItem adds nothing to the base item.
 */
using System.Collections.Generic;

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class FactorySelectUX : MultiSelectUX
    {
        public new class ListItem : MultiSelectUX.ListItem
        {
        }

        public FactorySelectUX(List<ListItem> items) : base(items)
        {
            InitializeComponent();
        }
    }
}
