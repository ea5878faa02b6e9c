using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BaseLib
{
    /// <summary>
    /// 可按列排序的绑定列表（表格点击列头排序）
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => isSorted;
        protected override PropertyDescriptor SortPropertyCore => sortProperty;
        protected override ListSortDirection SortDirectionCore => sortDirection;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var items = (List<T>)Items;
            var sorted = direction == ListSortDirection.Ascending
                ? items.OrderBy(x => prop.GetValue(x), Comparer<object>.Default).ToList()
                : items.OrderByDescending(x => prop.GetValue(x), Comparer<object>.Default).ToList();
            items.Clear();
            items.AddRange(sorted);
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }
    }
}
