using System.Windows.Forms;
using BaseLib.ZDDataGridViewColumn;

namespace BaseLib.ZDCombobox
{
    /// <summary>
    /// An abstract ListControl that keeps the selected index in its own field, starting at -1. The
    /// item-change overrides do nothing, so subclasses get no item handling from it.
    /// </summary>
    public abstract class ZDListControl : ListControl
    {
        private int _selectedIndex = -1;

        public ZDListControl()
        {
        }

        public override int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                // Only stores the value; no range check is made and no SelectedIndexChanged event
                // is raised.
                if (_selectedIndex != value)
                {
                    _selectedIndex = value;
                }
            }
        }

        #region  ListControl成员

        protected override void SetItemCore(int index, object value)
        {
        }

        protected override void SetItemsCore(System.Collections.IList items)
        {
        }

        protected override void RefreshItem(int index)
        {
        }

        protected override void RefreshItems()
        {
        }

        #endregion
    }
}
