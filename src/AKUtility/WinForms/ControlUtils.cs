/*
 * WinForms helpers for turning on double buffering, extracting plain text from an RTF file,
 * setting up grid columns by name and binding combo boxes to Tuple value and text pairs.
 * GridLayout hands out a ColumnLayout per column whose setters return the same object, so calls
 * chain. The combo extensions use Tuple's Item1 as the value and Item2 as the shown text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace AK.WinForms.Utility
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Включает защищённое свойство DoubleBuffered у любого элемента
        /// </summary>
        public static void SetDoubleBuffered( this Control control )
        {
            // DoubleBuffered is protected on Control, so it is set through reflection on the base
            // type, which works for any derived control.
            typeof( Control ).GetProperty( "DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic ).SetValue( control, true, null );
        }
    }
}

namespace AK.WinForms.Utility.ControlUtils
{
    public static class RtfToTextConvertor
    {
        /// <summary>
        /// Текст RTF-файла без разметки
        /// </summary>
        public static String Convert( String rtfFile )
        {
            // A temporary RichTextBox parses the RTF; it is disposed once its Text has been read.
            using ( var rtb = new RichTextBox() )
            {
                rtb.LoadFile( rtfFile );
                return rtb.Text;
            }
        }
    }

    /// <summary>
    /// Настройка столбцов таблицы по их именам
    /// </summary>
    public class GridLayout
    {
        private readonly DataGridView _grid;

        public GridLayout( DataGridView grid )
        {
            _grid = grid;
        }

        public ColumnLayout GetColumnLayout( String name )
        {
            // Meant for chains such as
            // GetColumnLayout("Name").SetWidth(120).SetHeaderText("Task"), since every setter
            // returns the same ColumnLayout.
            return new ColumnLayout( _grid.Columns[name] );
        }

        public void SetDisplayIndex( String name, Int32 index )
        {
            // DisplayIndex moves the column on screen only; its position in Columns stays the
            // same.
            _grid.Columns[name].DisplayIndex = index;
        }

        public class ColumnLayout
        {
            private readonly DataGridViewColumn _column;

            public ColumnLayout( DataGridViewColumn column )
            {
                _column = column;
            }

            public ColumnLayout SetWidth( Int32 width )
            {
                _column.Width = width;
                return this;
            }

            public ColumnLayout SetHeaderText( String text )
            {
                _column.HeaderText = text;
                return this;
            }

            /// <summary>
            /// DefaultCellStyle covers the data cells of the column, while SetHeaderAlign below
            /// changes only the header cell.
            /// </summary>
            public ColumnLayout SetCellAlign( DataGridViewContentAlignment align )
            {
                _column.DefaultCellStyle.Alignment = align;
                return this;
            }

            public ColumnLayout SetHeaderAlign( DataGridViewContentAlignment align )
            {
                _column.HeaderCell.Style.Alignment = align;
                return this;
            }
        }
    }
}

namespace AK.WinForms.Utility.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Выпадающий список пары ucTwoCombo (обычный ComboBox)
    /// </summary>
    public class ComboBoxNP : ComboBox
    {
    }

    public static class ComboBoxExtensions
    {
        /// <summary>
        /// Источник из пар значение - текст
        /// </summary>
        public static void SetComboTupleSource<T>( this ComboBox cmb, IEnumerable<Tuple<T, String>> source )
        {
            // Item2 and Item1 are the Tuple property names; they are set before DataSource so the
            // binding starts with the right display and value members.
            cmb.DisplayMember = "Item2";
            cmb.ValueMember = "Item1";
            // DataSource accepts only an IList or IListSource, so the enumerable is turned into a
            // List.
            cmb.DataSource = source.ToList();
        }

        /// <summary>
        /// Источник из пар значение - текст с первой строкой first (значение firstValue)
        /// </summary>
        public static void SetComboTupleSource<T>( this ComboBox cmb, IEnumerable<Tuple<T, String>> source, String first, T firstValue )
        {
            // The extra pair goes first, e.g. text "All" with value 0 ahead of the real items, and
            // then the same binding as the first overload is applied.
            cmb.SetComboTupleSource( new[] { new Tuple<T, String>( firstValue, first ) }.Concat( source ) );
        }

        public static void SetSelectedValue( this ComboBox cmb, Object value )
        {
            cmb.SelectedValue = value;
        }

        public static T GetSelectedValue<T>( this ComboBox cmb )
        {
            // With no selection SelectedValue is null and default(T) is returned, e.g. 0 for
            // Int32; otherwise T must match the Item1 type for the cast.
            return cmb.SelectedValue == null ? default( T ) : (T)cmb.SelectedValue;
        }
    }
}
