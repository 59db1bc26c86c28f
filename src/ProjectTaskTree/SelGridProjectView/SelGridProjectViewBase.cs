/*
 * Closes the generic SelectableGridControl over ProjectView in a non-generic base class and
 * derives SelGridProjectView from it; neither class adds members.
 */
using System.Windows.Forms;
using AK.WinForms.Utility.UserControls;
using ProjectTaskTree.Common;
using ProjectTaskTree.Model;

namespace ProjectTaskTree
{
    class SelGridProjectViewBase : SelectableGridControl<ProjectView>
    {
        public SelGridProjectViewBase() 
        {
        }
    }

    class SelGridProjectView : SelGridProjectViewBase
    {
        public SelGridProjectView()
        {
        }
    }
}
