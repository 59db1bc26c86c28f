/*
 * User control showing a list of ISelectable objects in a grid, with a label under it counting how
 * many are checked. Data comes in through IniSource, which either refreshes the already bound list
 * or wraps a new one in a sortable binding list; checkbox edits are committed at once so the count
 * changes on each click. After a sort by header click or through Sort, the current cell can be put
 * back on the object that was current before, when KeepRowAfterSort is on. The In* flags are set
 * around rebinding and sorting so they can be read while the grid raises its events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AK.Utility;
using AK.WinForms.Utility.Sort;

namespace AK.WinForms.Utility.UserControls
{
    /// <summary>
    /// Таблица объектов со столбцом отметки (Checked) и строкой сведений об отмеченных
    /// </summary>
    public class SelectableGridControl<T> : UserControl where T : class, ISelectable
    {
        private StringSortType _stringSortType = StringSortType.Default;
        private T _objectBeforeSort;

        public SelectableGridControl()
        {
            DataGrid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = true };
            _lblSelectedInfo = new Label { Dock = DockStyle.Bottom, Height = 18 };
            // The grid is added before the label, so docking places the label at the bottom first
            // and the grid fills the rest.
            Controls.Add( DataGrid );
            Controls.Add( _lblSelectedInfo );

            DataGrid.CellMouseDown += ( s, e ) =>
            {
                // Row -1 with a real column is a press on a column header, which the grid may
                // follow with a sort; the current object is saved before the rows move.
                if ( e.RowIndex == -1 && e.ColumnIndex >= 0 )
                {
                    InSortMouseDown = true;
                    _objectBeforeSort = GetCurrentObject();
                }
            };
            // The flag is cleared only here, so Sorted restores the row only for sorts raised
            // while a header press is in progress.
            DataGrid.MouseUp += ( s, e ) => { InSortMouseDown = false; };
            DataGrid.Sorted += ( s, e ) =>
            {
                if ( InSortMouseDown )
                    KeepRow( _objectBeforeSort );
            };
            DataGrid.CurrentCellDirtyStateChanged += ( s, e ) =>
            {
                // A checkbox cell stays in edit mode after a click and raises CellValueChanged
                // only once the edit is committed; committing now pushes Checked to the object and
                // updates the count at once.
                if ( DataGrid.IsCurrentCellDirty && DataGrid.CurrentCell is DataGridViewCheckBoxCell )
                    DataGrid.CommitEdit( DataGridViewDataErrorContexts.Commit );
            };
            DataGrid.CellValueChanged += ( s, e ) => { UpdateSelectedInfo(); };
        }

        private readonly Label _lblSelectedInfo;

        [Browsable( false )]
        public DataGridView DataGrid { get; private set; }

        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public List<T> Source { get; set; }

        public Boolean InSetSelection { get; set; }
        public Boolean KeepRowAfterSort { get; set; }
        public Boolean SelectManagerReinitialization { get; set; }

        public Boolean SelectedInfoVisible
        {
            get { return _lblSelectedInfo.Visible; }
            set { _lblSelectedInfo.Visible = value; }
        }

        [Browsable( false )]
        public Boolean InSortMouseDown { get; private set; }
        [Browsable( false )]
        public Boolean InIniSource { get; private set; }
        [Browsable( false )]
        public Boolean InSort { get; private set; }

        public void IniSource( List<T> source )
        {
            IniSource( source, _stringSortType );
        }

        public void IniSource( List<T> source, StringSortType stringSortType )
        {
            var bindingList = DataGrid.DataSource as SortableBindingList<T>;
            // Same list reference, an existing sortable list and the same string sort: only the
            // rows are refreshed, so columns and their set-up stay.
            if ( source == Source && bindingList != null && stringSortType == _stringSortType )
            {
                // тот же список: обновляем строки, столбцы и их настройка остаются
                InIniSource = true;
                bindingList.ResetBindings();
                InIniSource = false;
                UpdateSelectedInfo();
                return;
            }
            _stringSortType = stringSortType;
            // Any other case binds a new SortableBindingList as the data source.
            IniSource( source, new SortableBindingList<T>( source, stringSortType ) );
        }

        public void IniSource( List<T> source, IBindingListFactory<T> factory )
        {
            // The factory's list is bound as it is; the stored string sort type is not changed.
            IniSource( source, factory.Create( source ) );
        }

        private void IniSource( List<T> source, Object dataSource )
        {
            InIniSource = true;
            try
            {
                Source = source;
                DataGrid.DataSource = dataSource;
            }
            finally
            {
                // Cleared in finally so a failing bind does not leave the flag set.
                InIniSource = false;
            }
            UpdateSelectedInfo();
        }

        public void Sort( DataGridViewColumn column, ListSortDirection direction )
        {
            // Taken before sorting, since the current row changes with the new order.
            var current = GetCurrentObject();
            InSort = true;
            try
            {
                DataGrid.Sort( column, direction );
                KeepRow( current );
            }
            finally
            {
                InSort = false;
            }
        }

        private void KeepRow( T obj )
        {
            // Skipped when the option is off or nothing was current.
            if ( !KeepRowAfterSort || obj == null )
                return;
            foreach ( DataGridViewRow row in DataGrid.Rows )
            {
                if ( row.DataBoundItem == obj )
                {
                    // CurrentCell must be a visible cell, so the first visible cell of the row is
                    // used.
                    DataGrid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First( c => c.Visible );
                    return;
                }
            }
        }

        /// <summary>
        /// Сама обёртка фокус не держит: он сразу уходит в таблицу, и переход в таблицу не считается потерей фокуса
        /// </summary>
        protected override void OnGotFocus( EventArgs e )
        {
            DataGrid.Focus();
        }

        protected override void OnLostFocus( EventArgs e )
        {
            // The event is passed on only when focus has left both the wrapper and the grid.
            if ( !ContainsFocus )
                base.OnLostFocus( e );
        }

        public T GetCurrentObject()
        {
            // Null when the grid has no current row or its item is not a T.
            return DataGrid.CurrentRow == null ? null : DataGrid.CurrentRow.DataBoundItem as T;
        }

        public void UpdateSelectedInfo()
        {
            // Counts come from Source, not from the grid rows; e.g. 10 items with 3 checked give
            // "Отмечено: 3 из 10", and no Source gives 0 of 0.
            Int32 all = Source == null ? 0 : Source.Count;
            Int32 selected = Source == null ? 0 : Source.Count( item => item.Checked );
            _lblSelectedInfo.Text = String.Format( "Отмечено: {0} из {1}", selected, all );
        }
    }
}
