namespace ProjectTaskTree
{
	partial class frmTaskCard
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.pnName = new System.Windows.Forms.Panel();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.pnRef = new System.Windows.Forms.Panel();
			this.lblRef = new System.Windows.Forms.Label();
			this.txtRef = new System.Windows.Forms.TextBox();
			this.pnTime = new System.Windows.Forms.Panel();
			this.lblTime = new System.Windows.Forms.Label();
			this.ucTPeriod = new ProjectTaskTree.Common.ucTimes();
			this.pnInPro = new System.Windows.Forms.Panel();
			this.chkInPro = new System.Windows.Forms.CheckBox();
			this.pnBottom = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnName.SuspendLayout();
			this.pnRef.SuspendLayout();
			this.pnTime.SuspendLayout();
			this.pnInPro.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnName
			// 
			this.pnName.Controls.Add(this.txtName);
			this.pnName.Controls.Add(this.lblName);
			this.pnName.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnName.Location = new System.Drawing.Point(0, 0);
			this.pnName.Name = "pnName";
			this.pnName.Size = new System.Drawing.Size(432, 34);
			this.pnName.TabIndex = 0;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(10, 13);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(55, 14);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Название";
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.Location = new System.Drawing.Point(90, 10);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(332, 20);
			this.txtName.TabIndex = 1;
			// 
			// pnRef
			// 
			this.pnRef.Controls.Add(this.txtRef);
			this.pnRef.Controls.Add(this.lblRef);
			this.pnRef.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnRef.Location = new System.Drawing.Point(0, 34);
			this.pnRef.Name = "pnRef";
			this.pnRef.Size = new System.Drawing.Size(432, 30);
			this.pnRef.TabIndex = 1;
			// 
			// lblRef
			// 
			this.lblRef.AutoSize = true;
			this.lblRef.Location = new System.Drawing.Point(10, 9);
			this.lblRef.Name = "lblRef";
			this.lblRef.Size = new System.Drawing.Size(45, 14);
			this.lblRef.TabIndex = 0;
			this.lblRef.Text = "Ссылка";
			// 
			// txtRef
			// 
			this.txtRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRef.Location = new System.Drawing.Point(90, 6);
			this.txtRef.Name = "txtRef";
			this.txtRef.Size = new System.Drawing.Size(332, 20);
			this.txtRef.TabIndex = 1;
			// 
			// pnTime
			// 
			this.pnTime.Controls.Add(this.ucTPeriod);
			this.pnTime.Controls.Add(this.lblTime);
			this.pnTime.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTime.Location = new System.Drawing.Point(0, 64);
			this.pnTime.Name = "pnTime";
			this.pnTime.Size = new System.Drawing.Size(432, 32);
			this.pnTime.TabIndex = 2;
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(10, 11);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(39, 14);
			this.lblTime.TabIndex = 0;
			this.lblTime.Text = "Время";
			// 
			// ucTPeriod
			// 
			this.ucTPeriod.InitTimesType = ProjectTaskTree.Common.TimesType.NotSet;
			this.ucTPeriod.Location = new System.Drawing.Point(87, 5);
			this.ucTPeriod.Name = "ucTPeriod";
			this.ucTPeriod.Size = new System.Drawing.Size(334, 26);
			this.ucTPeriod.TabIndex = 1;
			this.ucTPeriod.TimePartProvider = null;
			// 
			// pnInPro
			// 
			this.pnInPro.Controls.Add(this.chkInPro);
			this.pnInPro.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnInPro.Location = new System.Drawing.Point(0, 96);
			this.pnInPro.Name = "pnInPro";
			this.pnInPro.Size = new System.Drawing.Size(432, 28);
			this.pnInPro.TabIndex = 3;
			// 
			// chkInPro
			// 
			this.chkInPro.AutoSize = true;
			this.chkInPro.Location = new System.Drawing.Point(90, 6);
			this.chkInPro.Name = "chkInPro";
			this.chkInPro.Size = new System.Drawing.Size(90, 18);
			this.chkInPro.TabIndex = 0;
			this.chkInPro.Text = "Выполняемая";
			this.chkInPro.UseVisualStyleBackColor = true;
			// 
			// pnBottom
			// 
			this.pnBottom.Controls.Add(this.btnCancel);
			this.pnBottom.Controls.Add(this.btnOk);
			this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnBottom.Location = new System.Drawing.Point(0, 124);
			this.pnBottom.Name = "pnBottom";
			this.pnBottom.Size = new System.Drawing.Size(432, 40);
			this.pnBottom.TabIndex = 4;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(266, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(347, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmTaskCard
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(432, 164);
			this.Controls.Add(this.pnBottom);
			this.Controls.Add(this.pnInPro);
			this.Controls.Add(this.pnTime);
			this.Controls.Add(this.pnRef);
			this.Controls.Add(this.pnName);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTaskCard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Задача";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTaskCard_FormClosing);
			this.Load += new System.EventHandler(this.frmTaskCard_Load);
			this.pnName.ResumeLayout(false);
			this.pnName.PerformLayout();
			this.pnRef.ResumeLayout(false);
			this.pnRef.PerformLayout();
			this.pnTime.ResumeLayout(false);
			this.pnTime.PerformLayout();
			this.pnInPro.ResumeLayout(false);
			this.pnInPro.PerformLayout();
			this.pnBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel pnName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Panel pnRef;
		private System.Windows.Forms.Label lblRef;
		private System.Windows.Forms.TextBox txtRef;
		private System.Windows.Forms.Panel pnTime;
		private System.Windows.Forms.Label lblTime;
		private ProjectTaskTree.Common.ucTimes ucTPeriod;
		private System.Windows.Forms.Panel pnInPro;
		private System.Windows.Forms.CheckBox chkInPro;
		private System.Windows.Forms.Panel pnBottom;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
