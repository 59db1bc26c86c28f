using AK.WinForms.Utility;
using System.Collections.Generic;

namespace ProjectTaskTree.Common
{
    partial class ucTimes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTimes));
            this.pnRight = new System.Windows.Forms.Panel();
            this.ucTwCmbTimes = new ucTwoCombo();
            this.pnFill = new System.Windows.Forms.Panel();
            this.ucCmbHolderTimes = new ucTextComboHolder();
            this.pnRight.SuspendLayout();
            this.pnFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnRight
            // 
            this.pnRight.Controls.Add(this.ucTwCmbTimes);
            this.pnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnRight.Location = new System.Drawing.Point(189, 0);
            this.pnRight.Name = "pnRight";
            this.pnRight.Size = new System.Drawing.Size(145, 24);
            this.pnRight.TabIndex = 0;
            // 
            // ucTwCmbTimes
            // 
            this.ucTwCmbTimes.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucTwCmbTimes.Lbl1Text = "n/a";
            this.ucTwCmbTimes.Lbl2Text = "n/a";
            this.ucTwCmbTimes.Location = new System.Drawing.Point(0, 0);
            this.ucTwCmbTimes.Name = "ucTwCmbTimes";
            this.ucTwCmbTimes.PnCmb1Width = 48;
            this.ucTwCmbTimes.PnCmb2Width = 48;
            this.ucTwCmbTimes.Size = new System.Drawing.Size(139, 24);
            this.ucTwCmbTimes.TabIndex = 0;
            this.ucTwCmbTimes.Visible = false;
            // 
            // pnFill
            // 
            this.pnFill.Controls.Add(this.ucCmbHolderTimes);
            this.pnFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFill.Location = new System.Drawing.Point(0, 0);
            this.pnFill.Name = "pnFill";
            this.pnFill.Size = new System.Drawing.Size(189, 24);
            this.pnFill.TabIndex = 1;
            // 
            // ucCmbHolderTimes
            // 
            this.ucCmbHolderTimes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucCmbHolderTimes.Location = new System.Drawing.Point(3, 3);
            this.ucCmbHolderTimes.Name = "ucCmbHolderTimes";
            this.ucCmbHolderTimes.Path = "";
            this.ucCmbHolderTimes.PrevPath = "";
            this.ucCmbHolderTimes.ReactOnEnter = ucTextComboHolder.ReactOnEnterType.Always;
            this.ucCmbHolderTimes.ReadOnly = true;
            this.ucCmbHolderTimes.Size = new System.Drawing.Size(183, 21);
            this.ucCmbHolderTimes.StoredPaths = ((List<string>)(resources.GetObject("ucCmbHolderTimes.StoredPaths")));
            this.ucCmbHolderTimes.TabIndex = 0;
            // 
            // ucTimes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnFill);
            this.Controls.Add(this.pnRight);
            this.Name = "ucTimes";
            this.Size = new System.Drawing.Size(334, 24);
            this.Load += new System.EventHandler(this.ucTimes_Load);
            this.pnRight.ResumeLayout(false);
            this.pnFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnRight;
        private ucTwoCombo ucTwCmbTimes;
        private System.Windows.Forms.Panel pnFill;
        private ucTextComboHolder ucCmbHolderTimes;
    }
}
