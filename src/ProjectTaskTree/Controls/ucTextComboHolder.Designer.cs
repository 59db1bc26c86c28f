namespace ProjectTaskTree
{
    partial class ucTextComboHolder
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
            this.cmbSavedTexts = new System.Windows.Forms.ComboBox();
            this.txtPath = new ProjectTaskTree.ucTextComboHolder.TextBoxMouseWheel();
            this.pbOpenList = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenList)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSavedTexts
            // 
            this.cmbSavedTexts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSavedTexts.BackColor = System.Drawing.Color.White;
            this.cmbSavedTexts.FormattingEnabled = true;
            this.cmbSavedTexts.Location = new System.Drawing.Point(0, 0);
            this.cmbSavedTexts.Name = "cmbSavedTexts";
            this.cmbSavedTexts.Size = new System.Drawing.Size(401, 21);
            this.cmbSavedTexts.TabIndex = 0;
            this.cmbSavedTexts.Visible = false;
            this.cmbSavedTexts.SelectedIndexChanged += new System.EventHandler(this.cmbSavedTexts_SelectedIndexChanged);
            // 
            // txtPath
            // 
            this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPath.Location = new System.Drawing.Point(0, 0);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(401, 20);
            this.txtPath.TabIndex = 1;
            this.txtPath.Click += new System.EventHandler(this.txtPath_Click);
            this.txtPath.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtPath_MouseClick);
            this.txtPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPath_KeyDown);
            this.txtPath.MouseEnter += new System.EventHandler(this.txtPath_MouseEnter);
            // 
            // pbOpenList
            // 
            this.pbOpenList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOpenList.BackColor = System.Drawing.Color.White;
            this.pbOpenList.Image = global::ProjectTaskTree.Properties.Resources._1495631432_ic_arrow_drop_down_48px;
            this.pbOpenList.ImageLocation = "";
            this.pbOpenList.Location = new System.Drawing.Point(382, 1);
            this.pbOpenList.Name = "pbOpenList";
            this.pbOpenList.Size = new System.Drawing.Size(19, 16);
            this.pbOpenList.TabIndex = 17;
            this.pbOpenList.TabStop = false;
            this.pbOpenList.Click += new System.EventHandler(this.pbOpenList_Click);
            // 
            // ucTextComboHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbOpenList);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.cmbSavedTexts);
            this.Name = "ucTextComboHolder";
            this.Size = new System.Drawing.Size(404, 21);
            this.Load += new System.EventHandler(this.ucTextComboHolder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbOpenList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cmbSavedTexts;
        private TextBoxMouseWheel txtPath;
        private System.Windows.Forms.PictureBox pbOpenList;
    }
}
