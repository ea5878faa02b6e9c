/*
 * Adds sorting and parent-list mirroring to BindingList<T>, plus a comparer that orders items by
 * one property, read either as a decimal or as a plain value. ApplySortCore sorts the wrapped
 * List<T> in place with ObjectPropertyCompare, then raises a Reset event so bound views redraw.
 * When MasterList is set, the hiding Add, Insert, Clear and Remove methods repeat each change on
 * that list. TradeDataCollection stamps its TradeType on each item before handing it to that same
 * add/insert path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using BaseLib;
using BaseLib.Bean;
namespace BaseLib
{
    public class BindingCollection<T> : BindingList<T>
    {
        /// <summary>
        /// True only when the backing store was a List&lt;T&gt; that was actually sorted by
        /// ApplySortCore.
        /// </summary>
        bool isSorted;
        /// <summary>
        /// The last requested sort property and direction, stored even when the sort was skipped
        /// because the store is not a List&lt;T&gt;.
        /// </summary>
        PropertyDescriptor sortProperty;
        ListSortDirection sortDirection;
        public BindingCollection()
            : base()
        {
        }
        /// <summary>
        /// Items is the list passed in here, so a later sort works only if that list is a
        /// List&lt;T&gt;; a wrapped array is never reordered.
        /// </summary>
        public BindingCollection(IList<T> list)
            : base(list)
        {
        }
        /// <summary>
        /// When set, adds and removes on this collection are repeated on this list, which lets a
        /// filtered or child view keep a parent list in step.
        /// </summary>
        public BindingCollection<T> MasterList { get; set; }

        public List<BindingCollection<T>> CopyList { get; set; }

        protected override bool IsSortedCore
        {
            get { return isSorted;}
        }
        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }
        protected override bool SupportsSearchingCore
        {
            get { return true; }
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            try
            {
                // A store of any type other than List<T> makes the cast yield null, so the else
                // branch records the request without reordering anything.
                List<T> list = Items as List<T>;
                if (list != null)
                {
                    ObjectPropertyCompare<T> pc = new ObjectPropertyCompare<T>(property, direction);
                    list.Sort(pc);
                    isSorted = true;
                }
                else
                {
                    isSorted = false;
                }
                sortProperty = property;
                sortDirection = direction;

                // Index -1 with Reset tells bound controls to reread the whole list, because an
                // in-place sort raises no per-item events.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        protected override void RemoveSortCore()
        {
            try
            {
                isSorted = false;
                // Only the flag is cleared; the items keep their sorted order, and the Reset
                // merely makes bound views reread it.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void Sort(PropertyDescriptor property, ListSortDirection direction)
        {
            this.ApplySortCore(property, direction);
        }

        /// <summary>
        /// Declared with new, so this runs only when the static type is BindingCollection&lt;T&gt;;
        /// calls through BindingList&lt;T&gt;, IList or a bound grid reach the base Add and skip
        /// both the null check and the mirroring.
        /// </summary>
        new public void Add(T item)
        {
            try
            {
                if (item == null)
                    return;
                base.Add(item);
                // MasterList is typed BindingCollection<T>, so this calls that class's own Add,
                // and a master that has a master of its own passes the item further up the chain.
                if (MasterList != null)
                    MasterList.Add(item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        new public void Insert(int index, T item)
        {
            try
            {
                if (item == null)
                    return;
                base.Insert(index, item);
                // The master always receives the item at position 0, whatever index was used
                // locally.
                if (MasterList != null)
                    MasterList.Insert(0, item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        new public void Clear()
        {
            try
            {
                if (MasterList != null)
                {
                    // The master must be trimmed first, because after base.Clear there is nothing
                    // left here to enumerate; each Remove takes out only the first equal entry in
                    // the master.
                    foreach (T info in this)
                        MasterList.Remove(info);
                }
                base.Clear();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        new public bool Remove(T item)
        {
            try
            {
                // The master is asked to remove the item even if this list does not contain it;
                // the return value reflects only this list.
                if (MasterList != null)
                    MasterList.Remove(item);
                return base.Remove(item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        new public void RemoveAt(int index)
        {
            try
            {
                // Routes through Remove so the master is updated too; an out-of-range index
                // throws, and that exception is logged rather than rethrown.
                this.Remove(this[index]);  
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }

    /// <summary>
    /// A collection that labels every item it accepts with one TradeType.
    /// </summary>
    public class TradeDataCollection<T> : BindingCollection<T> where T : TradeDataInfoBase
    {
        public TradeDataCollection(TradeType type)
        {
            TradeDataType = type;
        }
        public TradeType TradeDataType { get; set; }
        new public void Add(T item)
        {
            try
            {
                if (item == null)
                    return;
                // The stamp is set before base.Add, so the master list receives the item already
                // labelled; a master that is itself a TradeDataCollection does not restamp it,
                // because the call is bound to BindingCollection<T>.Add.
                item.TradeDataType = TradeDataType;
                base.Add(item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        new public void Insert(int index, T item)
        {
            try
            {
                if (item == null)
                    return;
                item.TradeDataType = TradeDataType;
                base.Insert(index, item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }

    public partial class ObjectPropertyCompare<T> : IComparer<T>
    {
        PropertyDescriptor property;
        ListSortDirection direction;
        bool isDecimal = false;
        public ObjectPropertyCompare(PropertyDescriptor property, ListSortDirection direction)
        {
            this.property = property;
            this.direction = direction;
            string name = this.property.Name;
            // Properties with these exact names are compared as plain values; a property with any
            // other name goes through the decimal path in Compare.
            if (name == "jiaoyisuo_name"
                || name == "currencyName"
                || name == "code"
                || name == "name"
                || name == "Code"
                || name == "ContractNm"
                || name == "Direct"
                || name == "Market"
                || name == "Exchange")
                isDecimal = false;
            else
                isDecimal = true;
        }
        public int Compare(T x, T y)
        {
            try
            {
                int ret = 0;
                if (isDecimal)
                {
                    object o1 = property.GetValue(x);
                    object o2 = property.GetValue(y);

                    // Null becomes an empty string before getMarketHideData and PaseDecimal handle
                    // it.
                    string str1 = GlobalFunctions.getMarketHideData(o1 == null ? string.Empty : o1.ToString());
                    string str2 = GlobalFunctions.getMarketHideData(o2 == null ? string.Empty : o2.ToString());

                    decimal rl1 = GlobalFunctions.PaseDecimal(str1);
                    decimal rl2 = GlobalFunctions.PaseDecimal(str2);

                    // Larger decimals sort later; when both values parse to the same decimal, the
                    // text comparison decides, and only identical text counts as equal.
                    if (rl1 > rl2)
                        ret = 1;
                    else if (rl1 < rl2)
                        ret = -1;
                    else if (str1.CompareTo(str2) > 0)
                        ret = 1;
                    else if (str1.CompareTo(str2) < 0)
                        ret = -1;
                    else
                        ret = 0;
                }
                else
                {
                    object xValue = property.GetValue(x);
                    object yValue = property.GetValue(y);
                    
                    // A comparable x decides on its own, so a string x against a null y gives 1; a
                    // y of a different type can make CompareTo throw, which the catch turns into
                    // 0.
                    if (xValue is IComparable)
                        ret = ((IComparable)xValue).CompareTo(yValue);
                    else if (xValue == null && yValue != null)
                        ret = -1;
                    else if (xValue != null && yValue == null)
                        ret = 1;
                    else if (xValue == null && yValue == null)
                        ret = 0;
                    else if(xValue.Equals(yValue))
                        ret = 0;
                    else
                        ret = xValue.ToString().CompareTo(yValue.ToString());
                }

                // Descending simply negates the result: for example, a 1 from the ascending
                // comparison becomes -1.
                if (direction == ListSortDirection.Ascending)
                    return ret;
                else
                    return ret * (-1);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // A failed comparison reports the two items as equal, so List.Sort continues
                // instead of stopping.
                return 0;
            }
        }
        /// <summary>
        /// These two methods only forward to the item's own Equals and GetHashCode.
        /// </summary>
        public bool Equals(T xWord, T yWord)
        {
            return xWord.Equals(yWord);
        }

        public int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }
    }
}
