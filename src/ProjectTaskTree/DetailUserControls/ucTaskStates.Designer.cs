namespace ProjectTaskTree
{
    partial class ucTaskStates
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucCont = new ProjectTaskTree.ucContainer();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 182);
            this.panel1.TabIndex = 1;
            // 
            // ucCont
            // 
            this.ucCont.AutoScroll = true;
            this.ucCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCont.Location = new System.Drawing.Point(10, 0);
            this.ucCont.Name = "ucCont";
            this.ucCont.Size = new System.Drawing.Size(278, 182);
            this.ucCont.TabIndex = 2;
            // 
            // ucTaskStates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucCont);
            this.Controls.Add(this.panel1);
            this.Name = "ucTaskStates";
            this.Size = new System.Drawing.Size(288, 182);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ucContainer ucCont;
    }
}
