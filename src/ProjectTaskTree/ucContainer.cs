/*
 * A user control that hosts one flicker-reduced FlowLayoutPanel and offers index-based helpers to
 * add, remove, reorder, size and query the child controls in it. Several members treat the last
 * one or two children as trailing controls. GetRenamerProviders and IsLastTaskIndex leave out the
 * last two children, and the move helpers treat index Count - 3 as the last slot that moves.
 * Whenever the panel resizes, every child is widened to the panel's client width minus
 * CLIENTSIZE_DELTA, and flow breaks decide where rows end.
 */
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using AK.WinForms.Utility;
using ProjectTaskTree.Common;
using ProjectTaskTree.Controlholders;
using ProjectTaskTree.Extensions;

namespace ProjectTaskTree
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;


  public class ucContainer : UserControl
  {
    /// <summary>
    /// Margin taken off the panel's client width when sizing children: a client width of 503 gives
    /// children 483 pixels wide.
    /// </summary>
    public const int CLIENTSIZE_DELTA = 20;

		[DllImport("user32.dll", SetLastError = true)]
		static internal extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight,
			bool bRepaint);

		#region c-tor
	  public ucContainer()
    {
      InitializeComponent();
      DoubleBuffered = true;
      flpContainer.SetDoubleBuffered();
    }

		#endregion c-tor


    /// <summary>
    /// The holder is first appended, then moved, so afterIndex is its final position. With 4
    /// children and afterIndex 1, the holder goes in at 4 and moves to 1, and the former children 1
    /// to 3 shift to 2 to 4.
    /// </summary>
    public void AddHolder( IOneControlHolder holder, bool flowBreak, int afterIndex)
    {
      this.AddHolder(holder, flowBreak);
      flpContainer.Controls.SetChildIndex((Control)holder, afterIndex);
    }

		public void AddHolder(IOneControlHolder holder, bool flowBreak)
    {
      flpContainer.Controls.Add((Control)holder);
      flpContainer.SetFlowBreak((Control)holder, flowBreak);
    }

	  /// <summary>
	  /// After removing s, this clears the flow break on the second-to-last remaining control.
	  /// </summary>
	  public void RemoveControlWithFlowBreakSave(Control s)
	  {
			flpContainer.Controls.Remove(s);
      // the control may be the first one in the last row so 
      // save control present at and below it position
			var last = flpContainer.Controls.Cast<Control>().Skip(flpContainer.Controls.Count - 2).FirstOrDefault();
			if (last != null && flpContainer.GetFlowBreak(last)) flpContainer.SetFlowBreak(last,false);
				
		}

    /// <summary>
    /// With fewer than two children, Take gets a count of zero or less and yields nothing.
    /// </summary>
    public IEnumerable<Control> GetRenamerProviders()
    {
      return (from Control ctrl in flpContainer.Controls
             select ctrl).Take(flpContainer.Controls.Count - 2);
    }

    public void AddControl( Control ctrl, bool flowBreak)
    {
      flpContainer.Controls.Add(ctrl);
      flpContainer.SetFlowBreak(ctrl, flowBreak);
    }

    public void RemoveLastControl()
    {
      // On an empty panel the index is -1 and the call throws.
      flpContainer.Controls.RemoveAt(flpContainer.Controls.Count - 1);
    }

    public void FitLastControl()
    {
      flpContainer.Controls[flpContainer.Controls.Count -1].Width = flpContainer.ClientSize.Width-CLIENTSIZE_DELTA ;
    }

    /// <summary>
    /// Gives the second-to-last child the same width that ResizeContainerControls uses.
    /// </summary>
    public void FitLastButOneControl()
    {
      flpContainer.Controls[flpContainer.Controls.Count - 2].Width = flpContainer.ClientSize.Width - CLIENTSIZE_DELTA;
    }

    public void RemoveLastButOne()
    {
      flpContainer.Controls.RemoveAt(flpContainer.Controls.Count - 2);
    }

    public void SetLastControlBreak()
    {
      // The guard makes this a no-op on an empty panel.
      if (flpContainer.Controls.Count > 0)
      {
        flpContainer.SetFlowBreak(flpContainer.Controls[flpContainer.Controls.Count-1], true);
      }
    }

    /// <summary>
    /// Lazy iterator: Count is read at each step, so changing the collection while enumerating
    /// changes what is yielded.
    /// </summary>
    public IEnumerable<Control> GetControlsFromIndexDown(int index)
    {
      for (int i = index; i < flpContainer.Controls.Count; ++i)
      {
        yield return flpContainer.Controls[i];
      }
    }

    /// <summary>
    /// Yields from index back to 0 inclusive. An index of Count or more throws on the first step.
    /// </summary>
    public IEnumerable<Control> GetControlsFromIndexUp(int index)
    {
      for (int i = index; i > -1; --i)
      {
        yield return flpContainer.Controls[i];
      }
    }

    public int GetControlIndex(Control ctl)
    {
      return flpContainer.Controls.GetChildIndex(ctl);
    }

    public Control GetControlByIndex(int index)
    {
      return flpContainer.Controls[index];
    }

    public bool IsLastControl(Control ctl)
    {
      // For a control not in the panel, GetChildIndex throws instead of returning false.
      return GetControlIndex(ctl) == flpContainer.Controls.Count - 1;
    }

    public Control LastControl
    {
      get
      {
        return flpContainer.Controls[flpContainer.Controls.Count - 1];
      }
    }

    public Control this[int index]
    {
      get
      {
        return flpContainer.Controls[index];
      }
    }

    public IEnumerable<Control> ChildControls
    {
      get
      {
        return from Control ctrl in flpContainer.Controls
               select ctrl;
      }
    }

    public int Count
    {
      get
      {
        return flpContainer.Controls.Count;
      }
    }

    /// <summary>
    /// Count 5 with the default flag makes only index 3 the last one. Below two children, every
    /// index counts as last.
    /// </summary>
    public bool IsLastTaskIndex(int index, bool hasAddControl = true)
    {
      if (hasAddControl)
      {
        if (flpContainer.Controls.Count < 2) return true;
        return index == flpContainer.Controls.Count - 2;
      }
        
      return index == flpContainer.Controls.Count - 1;
    }
    
    public void ResizeContainerControls()
    {
      flpContainer.SuspendLayout();
      // AutoScroll is off during the loop, so ClientSize.Width is read without a scroll bar.
      // Layout is suspended so the panel reflows once at the end.
      flpContainer.AutoScroll = false;
               foreach (Control ctl in (from Control ctrl in flpContainer.Controls
              select ctrl).Take(flpContainer.Controls.Count)
                                       )
               {
                 ctl.Width = flpContainer.ClientSize.Width - CLIENTSIZE_DELTA;
               }
      flpContainer.ResumeLayout();
      flpContainer.AutoScroll = true;
    }

    public FlowLayoutPanel LayoutContainer
    {
      get
      {
        return flpContainer;
      }
    }

    public void SetChildIndex(Control ctl,int index)
    {
      flpContainer.Controls.SetChildIndex(ctl,index);
    }
    public void SuspendInnerLayout()
    {
      flpContainer.SuspendLayout();
    }

    public void ResumeInnerLayout()
    {
      flpContainer.ResumeLayout();
    }

    public void Clear()
    {
      flpContainer.SuspendLayout();
      // Clear detaches the children but does not dispose them.
      flpContainer.Controls.Clear();
      flpContainer.ResumeLayout();
    }

    /// <summary>
    /// Moves the control above ctl to Count - 3, so ctl and the controls after it shift up one.
    /// With six children a0, a1, ctl, a3, a4, a5, the result is a0, ctl, a3, a1, a4, a5, and the
    /// last two stay put.
    /// </summary>
    public void MoveControlsStartWithUp(Control ctl)
    {
      int index = flpContainer.Controls.GetChildIndex(ctl);
      if (index == 0)
      {
        return;
      }
      var up = flpContainer.Controls[index - 1];
      flpContainer.Controls.SetChildIndex(up, flpContainer.Controls.Count - 3);
    }

    /// <summary>
    /// Moves the control at Count - 3 into ctl's slot, pushing ctl down one. With a0, ctl, a2, a3,
    /// a4, a5, the result is a0, a3, ctl, a2, a4, a5.
    /// </summary>
    public void MoveControlsStartWithDown(Control ctl)
    {
      int index = flpContainer.Controls.GetChildIndex(ctl);
      if (index == flpContainer.Controls.Count - 3)
      {
        return;
      }
      var down = flpContainer.Controls[flpContainer.Controls.Count - 3];
      flpContainer.Controls.SetChildIndex(down, index);
    }

    private void ucContainer_SizeChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Each panel resize re-fits the width of every child.
    /// </summary>
    private void flpContainer_Resize(object sender, EventArgs e)
    {
      this.ResizeContainerControls();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
    {
      this.flpContainer = new ProjectTaskTree.Common.FlowLayoutPanelNoFlick();
      this.SuspendLayout();
      // 
      // flpContainer
      // 
      this.flpContainer.AutoScroll = true;
      this.flpContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.flpContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flpContainer.Location = new System.Drawing.Point(0, 0);
      this.flpContainer.Name = "flpContainer";
      this.flpContainer.Size = new System.Drawing.Size(503, 270);
      this.flpContainer.TabIndex = 0;
      this.flpContainer.Resize += new System.EventHandler(this.flpContainer_Resize);
      // 
      // ucContainer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.flpContainer);
      this.Name = "ucContainer";
      this.Size = new System.Drawing.Size(503, 270);
      this.SizeChanged += new System.EventHandler(this.ucContainer_SizeChanged);
      this.ResumeLayout(false);

    }
		#endregion
		private IContainer components;
		/// <summary>
		/// The single panel that every public member here reads or changes.
		/// </summary>
		private FlowLayoutPanelNoFlick flpContainer;
  }
}
