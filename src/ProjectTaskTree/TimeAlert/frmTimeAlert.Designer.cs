namespace ProjectTaskTree
{
    partial class frmTimeAlert
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnTop = new System.Windows.Forms.Panel();
            this.pnBottom = new System.Windows.Forms.Panel();
            this.pnFill = new System.Windows.Forms.Panel();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.ucTPeriod = new ProjectTaskTree.Common.ucTimes();
            this.pnFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnTop
            // 
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(356, 10);
            this.pnTop.TabIndex = 0;
            this.pnTop.Visible = false;
            // 
            // pnBottom
            // 
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottom.Location = new System.Drawing.Point(0, 97);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(356, 10);
            this.pnBottom.TabIndex = 1;
            this.pnBottom.Visible = false;
            // 
            // pnFill
            // 
            this.pnFill.Controls.Add(this.btnFinish);
            this.pnFill.Controls.Add(this.btnContinue);
            this.pnFill.Controls.Add(this.ucTPeriod);
            this.pnFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFill.Location = new System.Drawing.Point(0, 10);
            this.pnFill.Name = "pnFill";
            this.pnFill.Size = new System.Drawing.Size(356, 87);
            this.pnFill.TabIndex = 2;
            // 
            // btnContinue
            // 
            this.btnContinue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnContinue.Location = new System.Drawing.Point(10, 53);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(188, 26);
            this.btnContinue.TabIndex = 1;
            this.btnContinue.Text = "Продолжить в течение";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFinish.Location = new System.Drawing.Point(10, 10);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(188, 26);
            this.btnFinish.TabIndex = 0;
            this.btnFinish.Text = "Закончить работу с задачей";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // ucTPeriod
            // 
            this.ucTPeriod.InitTimesType = ProjectTaskTree.Common.TimesType.NotSet;
            this.ucTPeriod.Location = new System.Drawing.Point(10, 53);
            this.ucTPeriod.Name = "ucTPeriod";
            this.ucTPeriod.Size = new System.Drawing.Size(334, 33);
            this.ucTPeriod.TabIndex = 2;
            this.ucTPeriod.TimePartProvider = null;
            // 
            // frmTimeAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 107);
            this.Controls.Add(this.pnFill);
            this.Controls.Add(this.pnBottom);
            this.Controls.Add(this.pnTop);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "frmTimeAlert";
            this.Text = "frmTimeAlert";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimeAlert_FormClosing);
            this.Load += new System.EventHandler(this.frmTimeAlert_Load);
            this.pnFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnTop;
        private System.Windows.Forms.Panel pnBottom;
        private System.Windows.Forms.Panel pnFill;
        private ProjectTaskTree.Common.ucTimes ucTPeriod;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnFinish;
    }
}
