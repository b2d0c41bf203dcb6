using System.Collections.Generic;
using System.ComponentModel;
using MTDManager.Torvavia.PropComp;

namespace MTDManager.Torvavia.SortBindList
{
    /// <summary>
    /// A BindingList that a bound grid can sort by clicking a column header. The items are
    /// ordered by one property through PropertyComparer.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        /// <summary>
        /// Sorts the items in place and tells the bound controls to read them again.
        /// </summary>
        /// <param name="prop">The property to sort by.</param>
        /// <param name="direction">The sorting direction.</param>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = (List<T>)Items;
            items.Sort(new PropertyComparer<T>(prop, direction));
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
