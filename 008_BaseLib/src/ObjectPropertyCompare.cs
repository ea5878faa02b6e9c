/*
 * Orders objects of type T by the value of one property, chosen through a PropertyDescriptor, for
 * sorting bound lists in either direction. The constructor decides once, from the property's name,
 * whether values are compared as decimals or by their own comparison; Compare then follows that
 * choice for every pair. Compare reads both values, ranks them, flips the sign for descending
 * order, and turns any exception into a logged tie.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace BaseLib
{
    public class ObjectPropertyCompare<T> : IComparer<T>
    {
        private PropertyDescriptor property;
        private ListSortDirection direction;
        /// <summary>
        /// Fixed in the constructor, so a comparer instance keeps one comparison mode for its whole
        /// life.
        /// </summary>
        private bool isDecimal;
        public ObjectPropertyCompare(PropertyDescriptor property, ListSortDirection direction)
        {
            this.property = property;
            this.direction = direction;

            string name = this.property.Name;

            // Exact, case-sensitive name match: only these names use the direct comparison, and
            // every other property, for example "CODE", goes down the decimal path.
            if (name == "jiaoyisuo_name" || name == "currencyName" || name == "code" || name == "name"
                || name == "Code" || name == "ContractNm" || name == "Direct" || name == "Market" || name == "Exchange")
            {
                this.isDecimal = false;
            }
            else
            {
                this.isDecimal = true;
            }
        }

        #region IComparer<T> 成员

        public int Compare(T x, T y)
        {
            try
            {
                int result = 0;

                if (this.isDecimal)
                {
                    object objx = property.GetValue(x);
                    object objy = property.GetValue(y);
                    // Null values become an empty string before going through getMarketHideData,
                    // so the decimal path never calls ToString on null.
                    string strx = GlobalFunctions.getMarketHideData(objx == null ? string.Empty : objx.ToString());
                    string stry = GlobalFunctions.getMarketHideData(objy == null ? string.Empty : objy.ToString());

                    decimal decx = GlobalFunctions.PaseDecimal(strx);
                    decimal decy = GlobalFunctions.PaseDecimal(stry);

                    if (decx > decy)
                    {
                        result = 1;
                    }
                    else if (decx < decy)
                    {
                        result = -1;
                    }
                    else if (strx.CompareTo(stry) > 0)
                    {
                        result = 1;
                    }
                    else if (strx.CompareTo(stry) < 0)
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                else
                {
                    object objx = property.GetValue(x);
                    object objy = property.GetValue(y);
                    // Only the left value is tested, and the right value is passed as-is. A null
                    // left value is never IComparable, so it falls through to the null checks
                    // below.
                    if (objx is System.IComparable)
                    {
                        result = ((System.IComparable)objx).CompareTo(objy);
                    }
                    else if (objx == null && objy != null)
                    {
                        result = -1;
                    }
                    else if (objx != null && objy == null)
                    {
                        result = 1;
                    }
                    else if (objx == null && objy == null)
                    {
                        result = 0;
                    }
                    else if (objx.Equals(objy))
                    {
                        result = 0;
                    }
                    else
                    {
                        // Last resort for two non-null, non-comparable, unequal values: their
                        // ToString texts are compared.
                        result = objx.ToString().CompareTo(objy.ToString());
                    }
                }

                if (this.direction == ListSortDirection.Ascending)
                {
                    return result;
                }
                else
                {
                    // Descending order is the ascending result with its sign reversed.
                    return result * -1;
                }
            }
            catch (Exception ex)
            {
                // A failing read or comparison is logged and reported as a tie, so the sort
                // carries on.
                GlobalFunctions.logException(ex);
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// Not part of IComparer; these two members defer to T's own Equals and GetHashCode.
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
