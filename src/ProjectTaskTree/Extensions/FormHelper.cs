/*
 * Moves a form to the bottom-right corner of the working area of the screen that contains its
 * top-left point, so it stays clear of the taskbar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ProjectTaskTree.Extensions
{
    public static class FormHelper
    {
        public static void LocationOnScreenLowerRightCorner(this Form frm)
        {
            var screen = Screen.FromPoint(frm.Location);
            frm.Location = new Point(screen.WorkingArea.Right - frm.Width, screen.WorkingArea.Bottom - frm.Height);            
        }
    }        
}
