namespace ProjectTaskTree
{
	partial class frmProjectCard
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
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDescr = new System.Windows.Forms.Label();
			this.txtDescr = new System.Windows.Forms.TextBox();
			this.lblTaskStates = new System.Windows.Forms.Label();
			this.ucTaskStates = new ProjectTaskTree.ucTaskStates();
			this.lblSimpleTasks = new System.Windows.Forms.Label();
			this.txtSimpleTasks = new System.Windows.Forms.TextBox();
			this.chkSortSTByName = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(55, 14);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Название";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(12, 29);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(390, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblDescr
			// 
			this.lblDescr.AutoSize = true;
			this.lblDescr.Location = new System.Drawing.Point(12, 57);
			this.lblDescr.Name = "lblDescr";
			this.lblDescr.Size = new System.Drawing.Size(57, 14);
			this.lblDescr.TabIndex = 2;
			this.lblDescr.Text = "Описание";
			// 
			// txtDescr
			// 
			this.txtDescr.AcceptsReturn = true;
			this.txtDescr.Location = new System.Drawing.Point(12, 74);
			this.txtDescr.Multiline = true;
			this.txtDescr.Name = "txtDescr";
			this.txtDescr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescr.Size = new System.Drawing.Size(390, 60);
			this.txtDescr.TabIndex = 3;
			// 
			// lblTaskStates
			// 
			this.lblTaskStates.AutoSize = true;
			this.lblTaskStates.Location = new System.Drawing.Point(12, 142);
			this.lblTaskStates.Name = "lblTaskStates";
			this.lblTaskStates.Size = new System.Drawing.Size(112, 14);
			this.lblTaskStates.TabIndex = 4;
			this.lblTaskStates.Text = "Названия состояний";
			// 
			// ucTaskStates
			// 
			this.ucTaskStates.Location = new System.Drawing.Point(12, 159);
			this.ucTaskStates.Name = "ucTaskStates";
			this.ucTaskStates.Size = new System.Drawing.Size(390, 130);
			this.ucTaskStates.TabIndex = 5;
			// 
			// lblSimpleTasks
			// 
			this.lblSimpleTasks.AutoSize = true;
			this.lblSimpleTasks.Location = new System.Drawing.Point(12, 297);
			this.lblSimpleTasks.Name = "lblSimpleTasks";
			this.lblSimpleTasks.Size = new System.Drawing.Size(196, 14);
			this.lblSimpleTasks.TabIndex = 6;
			this.lblSimpleTasks.Text = "Простые задачи (по одной в строке)";
			// 
			// txtSimpleTasks
			// 
			this.txtSimpleTasks.AcceptsReturn = true;
			this.txtSimpleTasks.Location = new System.Drawing.Point(12, 314);
			this.txtSimpleTasks.Multiline = true;
			this.txtSimpleTasks.Name = "txtSimpleTasks";
			this.txtSimpleTasks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSimpleTasks.Size = new System.Drawing.Size(390, 100);
			this.txtSimpleTasks.TabIndex = 7;
			// 
			// chkSortSTByName
			// 
			this.chkSortSTByName.AutoSize = true;
			this.chkSortSTByName.Location = new System.Drawing.Point(12, 422);
			this.chkSortSTByName.Name = "chkSortSTByName";
			this.chkSortSTByName.Size = new System.Drawing.Size(239, 18);
			this.chkSortSTByName.TabIndex = 8;
			this.chkSortSTByName.Text = "Сортировать простые задачи по названию";
			this.chkSortSTByName.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(246, 452);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 26);
			this.btnOk.TabIndex = 9;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(327, 452);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmProjectCard
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(414, 490);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.chkSortSTByName);
			this.Controls.Add(this.txtSimpleTasks);
			this.Controls.Add(this.lblSimpleTasks);
			this.Controls.Add(this.ucTaskStates);
			this.Controls.Add(this.lblTaskStates);
			this.Controls.Add(this.txtDescr);
			this.Controls.Add(this.lblDescr);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProjectCard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Проект";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProjectCard_FormClosing);
			this.Load += new System.EventHandler(this.frmProjectCard_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDescr;
		private System.Windows.Forms.TextBox txtDescr;
		private System.Windows.Forms.Label lblTaskStates;
		private ProjectTaskTree.ucTaskStates ucTaskStates;
		private System.Windows.Forms.Label lblSimpleTasks;
		private System.Windows.Forms.TextBox txtSimpleTasks;
		private System.Windows.Forms.CheckBox chkSortSTByName;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
