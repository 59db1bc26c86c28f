namespace ProjectTaskTree
{
	partial class frmSettings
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
			this.lblHoursInDay = new System.Windows.Forms.Label();
			this.nudHoursInDay = new System.Windows.Forms.NumericUpDown();
			this.lblDaysInWeek = new System.Windows.Forms.Label();
			this.nudDaysInWeek = new System.Windows.Forms.NumericUpDown();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudHoursInDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDaysInWeek)).BeginInit();
			this.SuspendLayout();
			// 
			// lblHoursInDay
			// 
			this.lblHoursInDay.AutoSize = true;
			this.lblHoursInDay.Location = new System.Drawing.Point(10, 13);
			this.lblHoursInDay.Name = "lblHoursInDay";
			this.lblHoursInDay.Size = new System.Drawing.Size(114, 14);
			this.lblHoursInDay.TabIndex = 0;
			this.lblHoursInDay.Text = "Часов в рабочем дне";
			// 
			// nudHoursInDay
			// 
			this.nudHoursInDay.Location = new System.Drawing.Point(180, 10);
			this.nudHoursInDay.Maximum = new decimal(new int[] {
			24,
			0,
			0,
			0});
			this.nudHoursInDay.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudHoursInDay.Name = "nudHoursInDay";
			this.nudHoursInDay.Size = new System.Drawing.Size(60, 20);
			this.nudHoursInDay.TabIndex = 1;
			this.nudHoursInDay.Value = new decimal(new int[] {
			8,
			0,
			0,
			0});
			// 
			// lblDaysInWeek
			// 
			this.lblDaysInWeek.AutoSize = true;
			this.lblDaysInWeek.Location = new System.Drawing.Point(10, 41);
			this.lblDaysInWeek.Name = "lblDaysInWeek";
			this.lblDaysInWeek.Size = new System.Drawing.Size(125, 14);
			this.lblDaysInWeek.TabIndex = 2;
			this.lblDaysInWeek.Text = "Дней в рабочей неделе";
			// 
			// nudDaysInWeek
			// 
			this.nudDaysInWeek.Location = new System.Drawing.Point(180, 38);
			this.nudDaysInWeek.Maximum = new decimal(new int[] {
			7,
			0,
			0,
			0});
			this.nudDaysInWeek.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudDaysInWeek.Name = "nudDaysInWeek";
			this.nudDaysInWeek.Size = new System.Drawing.Size(60, 20);
			this.nudDaysInWeek.TabIndex = 3;
			this.nudDaysInWeek.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(84, 72);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmSettings
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(250, 106);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.nudDaysInWeek);
			this.Controls.Add(this.lblDaysInWeek);
			this.Controls.Add(this.nudHoursInDay);
			this.Controls.Add(this.lblHoursInDay);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Настройки";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
			this.Load += new System.EventHandler(this.frmSettings_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudHoursInDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDaysInWeek)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblHoursInDay;
		private System.Windows.Forms.NumericUpDown nudHoursInDay;
		private System.Windows.Forms.Label lblDaysInWeek;
		private System.Windows.Forms.NumericUpDown nudDaysInWeek;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
