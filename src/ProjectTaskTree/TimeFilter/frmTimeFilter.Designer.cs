namespace ProjectTaskTree
{
    partial class frmTimeFilter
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimeFilter));
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.pnBottom = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ucTimeNotLess = new ProjectTaskTree.Common.ucTimes();
            this.ucTimeNotMore = new ProjectTaskTree.Common.ucTimes();
            this.pnBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // imlButtons
            // 
            this.imlButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlButtons.ImageStream")));
            this.imlButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imlButtons.Images.SetKeyName(0, "apply_2.ico");
            this.imlButtons.Images.SetKeyName(1, "error.ico");
            this.imlButtons.Images.SetKeyName(2, "galochka-check_16x16.png");
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this.groupBox2);
            this.pnBottom.Controls.Add(this.button2);
            this.pnBottom.Controls.Add(this.btnOk);
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottom.Location = new System.Drawing.Point(0, 126);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(416, 35);
            this.pnBottom.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 4);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dates to repeat";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.ImageKey = "error.ico";
            this.button2.ImageList = this.imlButtons;
            this.button2.Location = new System.Drawing.Point(332, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 24);
            this.button2.TabIndex = 11;
            this.button2.Text = "     Выход";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.ImageKey = "galochka-check_16x16.png";
            this.btnOk.ImageList = this.imlButtons;
            this.btnOk.Location = new System.Drawing.Point(6, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 24);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "    Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 14);
            this.label1.TabIndex = 12;
            this.label1.Text = "Время не более";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 14);
            this.label2.TabIndex = 13;
            this.label2.Text = "Время не менее";
            // 
            // ucTimeNotLess
            // 
            this.ucTimeNotLess.InitTimesType = ProjectTaskTree.Common.TimesType.NotSet;
            this.ucTimeNotLess.Location = new System.Drawing.Point(92, 69);
            this.ucTimeNotLess.Name = "ucTimeNotLess";
            this.ucTimeNotLess.Size = new System.Drawing.Size(315, 26);
            this.ucTimeNotLess.TabIndex = 11;
            this.ucTimeNotLess.TimePartProvider = null;
            // 
            // ucTimeNotMore
            // 
            this.ucTimeNotMore.InitTimesType = ProjectTaskTree.Common.TimesType.NotSet;
            this.ucTimeNotMore.Location = new System.Drawing.Point(92, 20);
            this.ucTimeNotMore.Name = "ucTimeNotMore";
            this.ucTimeNotMore.Size = new System.Drawing.Size(315, 30);
            this.ucTimeNotMore.TabIndex = 10;
            this.ucTimeNotMore.TimePartProvider = null;
            // 
            // frmTimeFilter
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(416, 161);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ucTimeNotLess);
            this.Controls.Add(this.ucTimeNotMore);
            this.Controls.Add(this.pnBottom);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "frmTimeFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Фильтр по времени";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimeFilter_FormClosing);
            this.Load += new System.EventHandler(this.frmTimeFilter_Load);
            this.pnBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.ImageList imlButtons;
        private System.Windows.Forms.Panel pnBottom;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnOk;
        private ProjectTaskTree.Common.ucTimes ucTimeNotMore;
        private ProjectTaskTree.Common.ucTimes ucTimeNotLess;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
