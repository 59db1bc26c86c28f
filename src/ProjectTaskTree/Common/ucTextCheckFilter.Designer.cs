namespace ProjectTaskTree.Common
{
	partial class ucTextCheckFilter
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.chkApplied = new System.Windows.Forms.CheckBox();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// chkApplied
			// 
			this.chkApplied.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkApplied.Location = new System.Drawing.Point(0, 0);
			this.chkApplied.Name = "chkApplied";
			this.chkApplied.Size = new System.Drawing.Size(18, 20);
			this.chkApplied.TabIndex = 1;
			this.chkApplied.UseVisualStyleBackColor = true;
			this.chkApplied.CheckedChanged += new System.EventHandler(this.chkApplied_CheckedChanged);
			// 
			// txtFilter
			// 
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFilter.Location = new System.Drawing.Point(18, 0);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(142, 20);
			this.txtFilter.TabIndex = 0;
			this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
			// 
			// ucTextCheckFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtFilter);
			this.Controls.Add(this.chkApplied);
			this.Name = "ucTextCheckFilter";
			this.Size = new System.Drawing.Size(160, 20);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.CheckBox chkApplied;
		private System.Windows.Forms.TextBox txtFilter;
	}
}
