/*
 * Extension methods for SelectableGridControl that reload a grid's data while keeping its sort,
 * read the current sort, refresh the selection info, and set the Checked cell from the Enter key.
 * Most ReInitSource overloads follow one sequence. They read DataGrid.SortedColumn and SortOrder,
 * call IniSource, and then sort again by the column found under the same name in the rebuilt grid.
 * The sort state must be read before IniSource, because the reload rebuilds the columns.
 */
using AK.WinForms.Utility.Sort;
using AK.WinForms.Utility.UserControls;
using AK.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace ProjectTaskTree.Extensions
{
	public static class SelectableGridHelper
	{
		public static void RefreshSelectedInfo<T>(this SelectableGridControl<T> selGrid) where T : class, ISelectable
		{
			selGrid.DataGrid.Refresh();
			selGrid.UpdateSelectedInfo();
		}

		public static void ReInitSource<T>(this SelectableGridControl<T> selGrid, List<T> source) where T : class, ISelectable
		{
			//Сохраняю текущую сортировку
			DataGridViewColumn sortedColumn = selGrid.DataGrid.SortedColumn;
			// Stays Ascending when nothing is sorted. With a sorted column, any SortOrder other
			// than Ascending, None included, becomes Descending.
			ListSortDirection direction = ListSortDirection.Ascending;
			if (sortedColumn != null)
			{
				if (selGrid.DataGrid.SortOrder == SortOrder.Ascending) 
				{ direction = ListSortDirection.Ascending; } 
				else 
				{ direction = ListSortDirection.Descending; }
			}

			selGrid.IniSource(source);

			//Восстанавливаю сортировку:
			if (sortedColumn != null)
			{
				// The column is looked up again by name, so the sort is applied to a column of the
				// reloaded grid. If no column has that name, newCol is null.
				var newCol = selGrid.DataGrid.Columns[sortedColumn.Name.ToString()];
				selGrid.Sort(newCol, direction);
			}
		}

		public static void ReInitSource<T>(this SelectableGridControl<T> selGrid, List<T> source, StringSortType stringSortType) where T : class, ISelectable
		{
			//Сохраняю текущую сортировку
			DataGridViewColumn sortedColumn = selGrid.DataGrid.SortedColumn;
			ListSortDirection direction = ListSortDirection.Ascending;
			if (sortedColumn != null)
			{
				if (selGrid.DataGrid.SortOrder == SortOrder.Ascending) { direction = ListSortDirection.Ascending; } else { direction = ListSortDirection.Descending; }
			}

			selGrid.IniSource(source, stringSortType);

			//Восстанавливаю сортировку:
			if (sortedColumn != null)
			{
				var newCol = selGrid.DataGrid.Columns[sortedColumn.Name.ToString()];
				// This overload sorts through DataGrid.Sort directly rather than selGrid.Sort.
				selGrid.DataGrid.Sort(newCol, direction);
			}
		}

		public static void ReInitSource<T>(this SelectableGridControl<T> selGrid, List<T> source, StringSortType stringSortType, string colName, ListSortDirection direction) where T : class, ISelectable
		{
			selGrid.IniSource(source, stringSortType);

			//Если сраннее была сортировка задана на основе объекта
			var newCol = selGrid.DataGrid.Columns[colName];
			// The sort comes from the given name and direction rather than the grid's current
			// state. A caller can therefore restore a pair saved earlier, for example from
			// GetSortedColumnAndOrder.
			selGrid.Sort(newCol, direction);
		}

		public static void ReInitSource<T>(this SelectableGridControl<T> selGrid, List<T> source, IBindingListFactory<T> factory) where T : class, ISelectable
		{
			//Сохраняю текущую сортировку
			DataGridViewColumn sortedColumn = selGrid.DataGrid.SortedColumn;
			ListSortDirection direction = ListSortDirection.Ascending; 
			if (sortedColumn != null)
			{
				if (selGrid.DataGrid.SortOrder == SortOrder.Ascending) 
				{ direction = ListSortDirection.Ascending; } 
				else 
				{ direction = ListSortDirection.Descending; }
			}

			// Passes the sorted column's name to the name-based overload. With no sorted column
			// the name is null, and that overload does not sort.
			ReInitSource(selGrid, source, sortedColumn?.Name, direction, factory);
		}

		public static void ReInitSource<T>(this SelectableGridControl<T> selGrid, List<T> source, string colName, ListSortDirection direction, IBindingListFactory<T> factory) where T : class, ISelectable
		{
			selGrid.IniSource(source, factory);

			//Если сраннее была сортировка задана на основе объекта
			if (colName != null && selGrid.DataGrid.Columns[colName] != null)
			{
				// Reached only when colName names a column that still exists after IniSource.
				var newCol = selGrid.DataGrid.Columns[colName];
				selGrid.Sort(newCol, direction);
			}
		}

		public static Tuple<DataGridViewColumn, ListSortDirection> GetSortedColumnAndOrder<T>(this SelectableGridControl<T> selGrid) where T : class, ISelectable
		{
			//Сохраняю текущую сортировку
			DataGridViewColumn sortedColumn = selGrid.DataGrid.SortedColumn;
			ListSortDirection direction = ListSortDirection.Ascending;
			if (sortedColumn != null)
			{
				if (selGrid.DataGrid.SortOrder == SortOrder.Ascending)
				{ direction = ListSortDirection.Ascending; }
				else
				{ direction = ListSortDirection.Descending; }
			}

			// When the grid is unsorted the column is null and the direction is Ascending.
			return new Tuple<DataGridViewColumn, ListSortDirection>(sortedColumn, direction);
		}

		public static void HandleEnterKey<T>(this SelectableGridControl<T> selGrid, KeyEventArgs e) where T : class, ISelectable
		{
			// Without Shift, Enter checks every selected row when more than one is selected,
			// otherwise the current row. With Shift it unchecks the same rows, touching only cells
			// whose value is true.
			if (e.Modifiers != Keys.Shift)
			{
				if (selGrid.DataGrid.SelectedRows.Count > 1)
				{
					foreach (DataGridViewRow r in selGrid.DataGrid.SelectedRows)
						r.Cells["Checked"].Value = true;
				}
				else if (selGrid.DataGrid.CurrentRow != null)
				{
					selGrid.DataGrid.CurrentRow.Cells["Checked"].Value = true;
					return;
				}
			}
			else //Shift
			{
				if (selGrid.DataGrid.SelectedRows.Count > 1)
				{
					foreach (DataGridViewRow r in selGrid.DataGrid.SelectedRows)
						if ((bool)r.Cells["Checked"].Value)
							r.Cells["Checked"].Value = false;
				}
				else if (selGrid.DataGrid.CurrentRow != null && (bool)selGrid.DataGrid.CurrentRow.Cells["Checked"].Value)
					selGrid.DataGrid.CurrentRow.Cells["Checked"].Value = false;
			}
		}
	}
}
