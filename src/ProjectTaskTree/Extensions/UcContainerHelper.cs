/*
 * Extension methods that treat a ucContainer as a flat, ordered list of ucToolStripHolder controls
 * that forms a task tree. A holder's descendants are the controls that follow it with a greater
 * Level, and its parent is the nearest control above it whose Level is one less. Queries walk the
 * list through the container's GetControlIndex, GetControlsFromIndexUp and
 * GetControlsFromIndexDown, and cast every control to ucToolStripHolder. CanMoveUp, CanMoveDown
 * and GetLastSibling report the sibling and parent they find in a CanMoveDTO. MoveUp, MoveDown and
 * RemoveWithSubTasksControls then shift or remove a holder together with its contiguous subtree.
 */
using AK.Utility;
using AK.WinForms.Messages;
using ProjectTaskTree.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ProjectTaskTree.Extensions
{
    public static class UcContainerHelper
    {
        /// <summary>
        /// Returns the first holder with Level controlLevel - 1 found while iterating
        /// GetControlsFromIndexUp from controlIndex, or null if the scan finds none; for example,
        /// controlLevel 2 yields the nearest Level 1 holder. A control that is not a
        /// ucToolStripHolder makes the cast throw.
        /// </summary>
        public static ucToolStripHolder GetToolStripHolderParent(this ucContainer rnContTodo, int controlLevel, int controlIndex)
        {
            ucToolStripHolder toolStripHolderParent = null;

            foreach (Control control in rnContTodo.GetControlsFromIndexUp(controlIndex))
            {
                var ucTs = (ucToolStripHolder)control;

                if (ucTs.Level == controlLevel - 1)
                {
                    toolStripHolderParent = ucTs;
                    break;
                }
            }

            return toolStripHolderParent;
        }

        /// <summary>
        /// Yields the holders above holderControl, starting with the one just before it, up to and
        /// including the first one whose Level equals upToControlLevel. It yields nothing when
        /// holderControl's Level is not greater than upToControlLevel. Because this is an iterator,
        /// none of it runs until the result is enumerated.
        /// </summary>
        public static IEnumerable<Control> GetParentControls(this ucContainer rnContTodo, 
            ucToolStripHolder holderControl, int upToControlLevel)
        {
            int holderControlLevel = holderControl.Level;
            if (holderControlLevel > upToControlLevel)
            {
                int holderControlIndex = rnContTodo.GetControlIndex(holderControl);
                int prevControlIndex = holderControlIndex - 1;

                foreach (Control control in rnContTodo.GetControlsFromIndexUp(prevControlIndex))
                {
                    yield return control;

                    if (((ucToolStripHolder)control).Level == upToControlLevel)
                    {
                        break;
                    }
                }
            }
        }

        public static ucToolStripHolder GetToolStripHolderParentTask(this ucContainer rnContTodo, int controlIndex)
        {
            // Passing 1 as controlLevel makes the search look for the nearest Level 0 holder above
            // controlIndex.
            return GetToolStripHolderParent(rnContTodo, 1, controlIndex);
        }

        public static void UpdateToolStripHolderParentTask(this ucContainer rnContTodo, Control control, System.DateTime dt)
        {
            // Writes dt as text into DU of the ProjectTask held in the Tag of the nearest Level 0
            // holder at or above control. Nothing changes when no such holder or no task is found.
            ucToolStripHolder toolStripHolderTask = GetToolStripHolderParentTask(rnContTodo, rnContTodo.GetControlIndex(control));
            if (toolStripHolderTask != null)
            {
                ProjectTask task = (ProjectTask)toolStripHolderTask.Tag;
                if (task != null)
                {
                    task.DU = dt.ToString();
                }
            }
        }

        public static IEnumerable<Control> GetChildControls(this ucContainer rnContTodo, ucToolStripHolder holderControl)
        {
            return rnContTodo.GetChildControls(holderControl, false);
        }

        public static void SetStateForChildControls(this ucContainer rnContTodo, ucToolStripHolder holderControl, TaskState state)
        {
            // Changes only the descendants, never holderControl itself, and expects every
            // descendant's Tag to hold a ProjectTask.
            foreach (var control in rnContTodo.GetChildControls(holderControl).Cast<ucToolStripHolder>())
            {
                ((ProjectTask)control.Tag).State = state;
            }
        }

        /// <summary>
        /// Yields holderControl first when withParent is true, then the contiguous run of following
        /// controls with a greater Level, stopping at the first one whose Level is the same or
        /// lower. For example, with levels 1,2,3,2,1 and the holder at the first position, it
        /// yields the next three.
        /// </summary>
        public static IEnumerable<Control> GetChildControls(this ucContainer rnContTodo, ucToolStripHolder holderControl, bool withParent)
        {
            int holderControlLevel = holderControl.Level;
            int holderControlIndex = rnContTodo.GetControlIndex(holderControl);

            if (withParent)
            {
                yield return holderControl;
            }

            foreach (Control control in rnContTodo.GetControlsFromIndexDown(holderControlIndex + 1))
            {
                if (((ucToolStripHolder)control).Level > holderControlLevel)
                {
                    yield return control;
                }
                else
                {
                    break;
                }
            }
        }

        public class CanMoveDTO
        {
            public bool CanMove { get; set; }

            public ucToolStripHolder Parent { get; set; }

            public ucToolStripHolder Sibling { get; set; }
        }

        /// <summary>
        /// A holder can move up only if the control just above it is at the same or a deeper Level.
        /// The nearest same-level holder above is then the sibling to swap with, and the parent is
        /// looked up as well. CanMove stays false at index 0, when the previous control is
        /// shallower, and when the sibling or a needed parent is not found.
        /// </summary>
        public static CanMoveDTO CanMoveUp(this ucContainer rnContTodo, ucToolStripHolder holderControl)
        {
            CanMoveDTO cntrlCheck = new CanMoveDTO { CanMove = false };

            int holderControlLevel = holderControl.Level;
            int holderControlIndex = rnContTodo.GetControlIndex(holderControl);

            if (holderControlIndex == 0) return cntrlCheck;

            int prevControlIndex = holderControlIndex - 1;
            Control prevControl = rnContTodo.GetControlByIndex(prevControlIndex);  

            // A shallower control directly above means holderControl is the first child of that
            // control.
            if (((ucToolStripHolder)prevControl).Level < holderControlLevel) 
            {
                return cntrlCheck;  // Cannot move up ("Not a sibling!")
            }

            ucToolStripHolder siblingControl = null;

            foreach (Control control in rnContTodo.GetControlsFromIndexUp(prevControlIndex))
            {
                var ucTs = (ucToolStripHolder)control;
                
                if (ucTs.Level == holderControlLevel)
                {
                    siblingControl = ucTs;
                    break;
                }
            }

            if (siblingControl == null)
            {
                MsgBoxHelper.MsgErr("Не найдена верхняя задача!");
                return cntrlCheck;
            }

            int siblingControlIndex = rnContTodo.GetControlIndex(siblingControl);
            ucToolStripHolder parentControl = rnContTodo.GetToolStripHolderParent(holderControlLevel, holderControlIndex);

            // A Level 0 holder has no parent, so a null parent is accepted only at that level; the
            // same rule recurs in CanMoveDown and GetLastSibling.
            if (parentControl == null && holderControlLevel != 0) 
            {
                MsgBoxHelper.MsgErr("Не найдена родительская задача!");
                return cntrlCheck;
            }

            cntrlCheck.CanMove = true;
            cntrlCheck.Parent = parentControl;
            cntrlCheck.Sibling = siblingControl;

            return cntrlCheck;
        }

        /// <summary>
        /// Returns the index just past the copied control's group of siblings, meaning the first
        /// following control with a lower Level. It returns index + 1 when IsLastTaskIndex reports
        /// the copied control as last, and -1 if the scan ends without meeting a lower Level. For
        /// example, with levels 0,1,1,2,0 and the copy at index 1, the scan passes indexes 2 and 3
        /// and returns 4.
        /// </summary>
        public static int GetCopiedSiblingIndex(this ucContainer rnContTodo, ucToolStripHolder copiedControl)
        {
            int copiedControlLevel = copiedControl.Level;
            int copiedControlIndex = rnContTodo.GetControlIndex(copiedControl);

            if (rnContTodo.IsLastTaskIndex(copiedControlIndex, true)) return copiedControlIndex + 1;

            foreach (var control in rnContTodo.GetControlsFromIndexDown(copiedControlIndex + 1).Cast<ucToolStripHolder>())
            {
                if (control.Level < copiedControlLevel)
                {
                    return rnContTodo.GetControlIndex(control);
                }
            }
            return -1;
        }

        /// <summary>
        /// The first loop checks that a same-level holder follows before any shallower one, and
        /// that IsLastControl does not report that holder as last. The second loop fetches the
        /// sibling itself. The parent lookup and the null-parent rule match CanMoveUp.
        /// </summary>
        public static CanMoveDTO CanMoveDown(this ucContainer rnContTodo, ucToolStripHolder holderControl)
        {
            CanMoveDTO cntrlCheck = new CanMoveDTO { CanMove = false };

            int holderControlLevel = holderControl.Level;
            int holderControlIndex = rnContTodo.GetControlIndex(holderControl);

            if (rnContTodo.IsLastTaskIndex(holderControlIndex, true)) return cntrlCheck;

            int nextControlIndex = holderControlIndex + 1;
            bool downControlExists = false;
            bool firstMove = true;

            foreach (Control control in rnContTodo.GetControlsFromIndexDown(nextControlIndex))
            {
                if (firstMove)
                {
                    // A shallower control right after holderControl means holderControl is the
                    // last child of its parent, so there is nothing below it to swap with.
                    if (((ucToolStripHolder)control).Level < holderControlLevel) return cntrlCheck; // Cannot move down ("Not a sibling!")
                    else firstMove = false;
                }
                if (((ucToolStripHolder)control).Level < holderControlLevel) break;
                if (((ucToolStripHolder)control).Level == holderControlLevel) 
                {   
                    downControlExists = !rnContTodo.IsLastControl(control);
                    break;  
                }
            }

            if (!downControlExists) return cntrlCheck; 

            ucToolStripHolder siblingControl = null;

            foreach (var control in rnContTodo.GetControlsFromIndexDown(nextControlIndex).Cast<ucToolStripHolder>())
            {
                if (control.Level == holderControlLevel)
                {
                    siblingControl = control;
                    break;
                }
            }

            if (siblingControl == null)
            {
                MsgBoxHelper.MsgErr("Не найдена нижележащая задача!");
                return cntrlCheck;
            }

            ucToolStripHolder parentControl = rnContTodo.GetToolStripHolderParent(holderControlLevel, holderControlIndex);

            if (parentControl == null && holderControlLevel != 0) 
            {
                MsgBoxHelper.MsgErr("Не найдена родительская задача!");
                return cntrlCheck;
            }

            cntrlCheck.CanMove = true;
            cntrlCheck.Sibling = siblingControl;
            cntrlCheck.Parent = parentControl;

            return cntrlCheck;
        }

        public static void MoveUp(this ucContainer rnContTodo, ucToolStripHolder holderControl, int siblingIndex)
        {
            // Puts holderControl and its subtree at consecutive child indexes starting at
            // siblingIndex, so the whole block keeps its internal order.
            foreach (var control in rnContTodo.GetChildControls(holderControl, true))
            {
                rnContTodo.SetChildIndex(control, siblingIndex++);
            }
        }

        /// <summary>
        /// Moves downSibling and its descendants (controls with Level greater than controlLevel) to
        /// consecutive indexes starting at controlIndex, which places them ahead of the control
        /// there. For example, with the moved holder at index 2 and its Level 1 sibling at 4 with
        /// one child at 5, indexes 4 and 5 go to 2 and 3. The block is gathered into a list before
        /// any reindexing starts.
        /// </summary>
        public static void MoveDown(this ucContainer rnContTodo, ucToolStripHolder downSibling, int controlLevel, int controlIndex)
        {
            int downSiblingIndex = rnContTodo.GetControlIndex(downSibling);
            List<Control> controlsToMove = new List<System.Windows.Forms.Control> { downSibling };

            foreach (var control in rnContTodo.GetControlsFromIndexDown(downSiblingIndex + 1))
            {
                if (((ucToolStripHolder)control).Level <= controlLevel) break;
                controlsToMove.Add(control);
            }

            foreach (var control in controlsToMove)
            {
                rnContTodo.SetChildIndex(control, controlIndex++);
            }
        }

        /// <summary>
        /// Unlike GetNextSibling, this does not stop at the first match. It keeps the last holder
        /// at the same Level before a shallower control ends the group. CanMove is false when no
        /// later sibling exists, with holderControl itself serving as the not-found marker.
        /// </summary>
        public static CanMoveDTO GetLastSibling(this ucContainer rnContTodo, ucToolStripHolder holderControl)
        {
            CanMoveDTO cntrlCheck = new CanMoveDTO { CanMove = false };

            int holderControlIndex = rnContTodo.GetControlIndex(holderControl);
            int holderControlLevel = holderControl.Level;

            int siblingControlIndex = holderControlIndex + 1;

            ucToolStripHolder siblingControl = holderControl;

            foreach (Control control in rnContTodo.GetControlsFromIndexDown(siblingControlIndex))
            {
                if (((ucToolStripHolder)control).Level < holderControlLevel) break;

                if (((ucToolStripHolder)control).Level == holderControl.Level)
                {
                    siblingControl = (ucToolStripHolder)control;   
                }
            }

            if (siblingControl.Equals(holderControl))
            {
                return cntrlCheck;
            }

            ucToolStripHolder parentControl = rnContTodo.GetToolStripHolderParent(holderControlLevel, holderControlIndex);

            if (parentControl == null && holderControlLevel != 0)
            {
                MsgBoxHelper.MsgErr("Не найдена родительская задача!");
                return cntrlCheck;
            }

            cntrlCheck.CanMove = true;
            cntrlCheck.Sibling = siblingControl;
            cntrlCheck.Parent = parentControl;

            return cntrlCheck;
        }

        /// <summary>
        /// Returns the first same-level holder below holderControl that comes before any shallower
        /// control, or null when there is none. holderControl is both the starting value and the
        /// not-found marker for the Equals check.
        /// </summary>
        public static ucToolStripHolder GetNextSibling(this ucContainer rnContTodo, ucToolStripHolder holderControl)
        {
            int holderControlIndex = rnContTodo.GetControlIndex(holderControl);

            if (rnContTodo.IsLastTaskIndex(holderControlIndex, true)) return null;

            int holderControlLevel = holderControl.Level;

            int controlIndex = holderControlIndex + 1;

            ucToolStripHolder siblingControl = holderControl;

            foreach (Control control in rnContTodo.GetControlsFromIndexDown(controlIndex))
            {
                if (((ucToolStripHolder)control).Level < holderControlLevel) break;

                if (((ucToolStripHolder)control).Level == holderControl.Level)
                {
                    siblingControl = (ucToolStripHolder)control;
                    break;
                }
            }

            if (siblingControl.Equals(holderControl))
            {
                return null;
            }

            return siblingControl;
        }

        public static ucToolStripHolder GetPrevSibling(this ucContainer rnContTodo, ucToolStripHolder holderControl)
        {
            // Mirrors GetNextSibling upward and returns null at index 0 or when a shallower
            // control comes before any same-level holder.
            int holderControlIndex = rnContTodo.GetControlIndex(holderControl);

            if (holderControlIndex == 0) return null;

            int holderControlLevel = holderControl.Level;

            int controlIndex = holderControlIndex - 1;

            ucToolStripHolder siblingControl = holderControl;

            foreach (Control control in rnContTodo.GetControlsFromIndexUp(controlIndex))
            {
                if (((ucToolStripHolder)control).Level < holderControlLevel) break;

                if (((ucToolStripHolder)control).Level == holderControl.Level)
                {
                    siblingControl = (ucToolStripHolder)control;
                    break;
                }
            }

            if (siblingControl.Equals(holderControl))
            {
                return null;
            }

            return siblingControl;
        }

        /// <summary>
        /// Collects the contiguous descendants (Level greater than the holder's) into a list first,
        /// removes them, and then removes the holder itself with RemoveControlWithFlowBreakSave.
        /// </summary>
        public static void RemoveWithSubTasksControls(this ucContainer rnContTodo, ucToolStripHolder holderControl)
        {
            int holderControlLevel = holderControl.Level;
            int holderControlIndex = rnContTodo.GetControlIndex(holderControl);

            int nextControlIndex = holderControlIndex + 1;

            List<Control> childControls = new List<System.Windows.Forms.Control>();

            foreach (Control control in rnContTodo.GetControlsFromIndexDown(nextControlIndex))
            {
                if (((ucToolStripHolder)control).Level <= holderControlLevel) break;
                childControls.Add(control);
            }

            foreach (Control control in childControls)
            {
                rnContTodo.RemoveControlWithFlowBreakSave(control);
            }

            rnContTodo.RemoveControlWithFlowBreakSave(holderControl);
        }
    }
}
