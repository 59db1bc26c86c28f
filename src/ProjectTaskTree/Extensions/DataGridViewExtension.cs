/*
 * Grid helpers that switch the default selection colors between the system highlight (focused) and
 * light gray (not focused) by writing DefaultCellStyle. They also read cell values and the objects
 * bound to rows. The color pair is meant to be swapped as the grid gains or loses focus.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AK.Utility.ReflectExtensions;

namespace ProjectTaskTree.Extensions
{
    class SelectionColors
    {
        public static System.Drawing.Color FocusedSelectionBackColor { get { return SystemColors.Highlight; } }
        public static System.Drawing.Color FocusedSelectionForeColor { get { return SystemColors.HighlightText; } }

        public static System.Drawing.Color NotFocusedSelectionBackColor { get { return System.Drawing.Color.LightGray; } }
        public static System.Drawing.Color NotFocusedSelectionForeColor { get { return SystemColors.ControlText; } }
    }

    static class DataGridViewExtension
    {        
        public static void SetNotFocusedSelectionColors(this DataGridView dgv)
        {
            dgv.DefaultCellStyle.SelectionBackColor = SelectionColors.NotFocusedSelectionBackColor;
            dgv.DefaultCellStyle.SelectionForeColor = SelectionColors.NotFocusedSelectionForeColor;
        }

        public static void SetFocusedSelectionColors(this DataGridView dgv)
        {
            dgv.DefaultCellStyle.SelectionBackColor = SelectionColors.FocusedSelectionBackColor;
            dgv.DefaultCellStyle.SelectionForeColor = SelectionColors.FocusedSelectionForeColor;
        }

        public static object GetCellValue(this DataGridView dgv, int rowIndex, int colIndex)
        {
            return dgv.Rows[rowIndex].Cells[colIndex].Value;
        }

        /// <summary>
        /// Returns default(T) when the grid has no current row, so reference types give null.
        /// </summary>
        public static T GetCurrentObject<T>(this DataGridView dgv)
        {
            if (dgv.CurrentRow == null) return default(T);
            return GetObjectByRow<T>(dgv.CurrentRow);
        }

        /// <summary>
        /// A plain cast of DataBoundItem: if the bound item is not a T, it throws
        /// InvalidCastException.
        /// </summary>
        public static T GetObjectByRow<T>(DataGridViewRow row)
        {
            return (T)row.DataBoundItem;
        }

        public static IList<T> GetIListSource<T>(this DataGridView dgv)
        {
            return dgv.DataSource.To<IList<T>>();
        }
    }
}
