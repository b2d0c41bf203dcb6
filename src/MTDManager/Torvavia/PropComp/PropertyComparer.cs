using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace MTDManager.Torvavia.PropComp
{
    /// <summary>
    /// Orders items of T by the value of one property, read through its PropertyDescriptor, using
    /// the default comparer of that property's type.
    /// </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        /// <summary>
        /// The default comparer for the property's type.
        /// </summary>
        private IComparer comparer;
        private PropertyDescriptor propertyDescriptor;
        private int reverse;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            SetPropertyDescriptor(property);
            SetListSortDirection(direction);
        }

        /// <summary>
        /// Compares two objects by the property set in the constructor.
        /// </summary>
        /// <param name="x">The first object.</param>
        /// <param name="y">The second object.</param>
        public int Compare(T x, T y)
        {
            // The sign flip turns ascending into descending. For example, 3 against 5 gives a
            // negative result ascending and a positive one descending. The default comparer orders
            // null before any value.
            return reverse * comparer.Compare(propertyDescriptor.GetValue(x), propertyDescriptor.GetValue(y));
        }

        /// <summary>
        /// Sets the property descriptor for this object, with the default comparer of its type.
        /// </summary>
        /// <param name="descriptor">The property descriptor to set.</param>
        private void SetPropertyDescriptor(PropertyDescriptor descriptor)
        {
            propertyDescriptor = descriptor;
            // The property type is only known at run time, so Comparer<>.Default is fetched
            // through reflection. It also implements the non-generic IComparer used in Compare.
            Type comparerForPropertyType = typeof(Comparer<>).MakeGenericType(descriptor.PropertyType);
            comparer = (IComparer)comparerForPropertyType.InvokeMember("Default", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.Public, null, null, null);
        }
        /// <summary>
        /// Sets the sorting direction for this object.
        /// </summary>
        /// <param name="direction">The sorting direction to set.</param>
        private void SetListSortDirection(ListSortDirection direction)
        {
            // Any direction other than Ascending sorts descending.
            reverse = direction == ListSortDirection.Ascending ? 1 : -1;
        }
        /// <summary>
        /// This method sets a given property descriptor and sorting direction.
        /// </summary>
        /// <param name="descriptor">The property descriptor to set.</param>
        /// <param name="direction">The sorting direction to set.</param>
        public void SetPropertyAndDirection(PropertyDescriptor descriptor, ListSortDirection direction)
        {
            // The default comparer is fetched again for the new property's type.
            SetPropertyDescriptor(descriptor);
            SetListSortDirection(direction);
        }
    }
}
