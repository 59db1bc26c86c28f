namespace ProjectTaskTree.Common
{
	partial class ucTimeFilter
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
			this.components = new System.ComponentModel.Container();
			this.chkApplied = new System.Windows.Forms.CheckBox();
			this.btnSetFilter = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// chkApplied
			// 
			this.chkApplied.Enabled = false;
			this.chkApplied.Location = new System.Drawing.Point(2, 1);
			this.chkApplied.Name = "chkApplied";
			this.chkApplied.Size = new System.Drawing.Size(14, 17);
			this.chkApplied.TabIndex = 0;
			this.chkApplied.UseVisualStyleBackColor = true;
			this.chkApplied.CheckedChanged += new System.EventHandler(this.chkApplied_CheckedChanged);
			// 
			// btnSetFilter
			// 
			this.btnSetFilter.FlatAppearance.BorderSize = 0;
			this.btnSetFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSetFilter.Image = global::ProjectTaskTree.Properties.Resources.if_General___Office_47_1471091;
			this.btnSetFilter.Location = new System.Drawing.Point(17, 0);
			this.btnSetFilter.Name = "btnSetFilter";
			this.btnSetFilter.Size = new System.Drawing.Size(19, 18);
			this.btnSetFilter.TabIndex = 1;
			this.btnSetFilter.UseVisualStyleBackColor = true;
			this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
			// 
			// ucTimeFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnSetFilter);
			this.Controls.Add(this.chkApplied);
			this.Name = "ucTimeFilter";
			this.Size = new System.Drawing.Size(36, 19);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.CheckBox chkApplied;
		private System.Windows.Forms.Button btnSetFilter;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
