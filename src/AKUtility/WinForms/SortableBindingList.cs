/*
 * Lets a bound DataGridView sort its rows by a column: ApplySortCore orders the items by the
 * column's property value and records the sort so the grid can show it. String values are compared
 * with the culture chosen by StringSortType, other values through Comparer.Default.
 * IBindingListFactory lets a caller supply a different bindable list instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace AK.WinForms.Utility.Sort
{
    /// <summary>
    /// Как сравнивать строки при сортировке
    /// </summary>
    public enum StringSortType
    {
        Default,
        Russian
    }

    /// <summary>
    /// Создаёт привязываемый список для таблицы
    /// </summary>
    public interface IBindingListFactory<T>
    {
        IBindingList Create( List<T> source );
    }

    /// <summary>
    /// Список, который таблица может сортировать по столбцу
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private readonly StringSortType _stringSortType;
        private Boolean _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public SortableBindingList( List<T> source, StringSortType stringSortType )
            : base( source )
        {
            _stringSortType = stringSortType;
        }

        protected override Boolean SupportsSortingCore { get { return true; } }
        protected override Boolean IsSortedCore { get { return _isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }

        protected override void ApplySortCore( PropertyDescriptor prop, ListSortDirection direction )
        {
            // Both options ignore case; Russian fixes the ru-RU culture instead of following the
            // current one.
            IComparer stringComparer = _stringSortType == StringSortType.Russian
                ? StringComparer.Create( new CultureInfo( "ru-RU" ), true )
                : StringComparer.CurrentCultureIgnoreCase;
            // When either side is a string the culture string comparer is used; otherwise the
            // values' own IComparable, with null sorting first.
            Comparison<Object> compare = ( x, y ) => x is String || y is String
                ? stringComparer.Compare( x, y )
                : Comparer.Default.Compare( x, y );

            // OrderBy is stable, so reversing its ascending result for Descending also reverses
            // the order of items with equal keys.
            var sorted = Items.OrderBy( item => prop.GetValue( item ), Comparer<Object>.Create( compare ) ).ToList();
            if ( direction == ListSortDirection.Descending )
                sorted.Reverse();
            // Items is the list given to the constructor, so the caller's List is reordered in
            // place as well.
            for ( Int32 i = 0; i < sorted.Count; i++ )
                Items[i] = sorted[i];

            _isSorted = true;
            _sortProperty = prop;
            _sortDirection = direction;
            // Reset makes the bound grid reread all rows.
            OnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1 ) );
        }

        protected override void RemoveSortCore()
        {
            // Only the sort state is cleared; the items stay in their last sorted order.
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
