namespace ProjectTaskTree
{
  partial class ucTaskManager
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTaskManager));
      this.tabCtrlTasks = new System.Windows.Forms.TabControl();
      this.tpToDo = new System.Windows.Forms.TabPage();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.rnContTodo = new ProjectTaskTree.ucContainer();
      this.panel1 = new ProjectTaskTree.GradientPanel();
      this.ucTxtChekFilterToDo = new ProjectTaskTree.Common.ucTextCheckFilter();
      this.label1 = new System.Windows.Forms.Label();
      this.chkExtTaskInPro = new ProjectTaskTree.CheckBoxExt();
      this.ucTextComboHolder1 = new ProjectTaskTree.ucTextComboHolder();
      this.label5 = new System.Windows.Forms.Label();
      this.ucCmbHolderDoneState = new ProjectTaskTree.ucTextComboHolder();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.rnMayBe = new ProjectTaskTree.ucContainer();
      this.gPnMayBe = new ProjectTaskTree.GradientPanel();
      this.ucTxtChekFilterMayBe = new ProjectTaskTree.Common.ucTextCheckFilter();
      this.label4 = new System.Windows.Forms.Label();
      this.toolStrip4 = new System.Windows.Forms.ToolStrip();
      this.rnDone = new ProjectTaskTree.ucContainer();
      this.gPnDone = new ProjectTaskTree.GradientPanel();
      this.ucTxtChekFilterDone = new ProjectTaskTree.Common.ucTextCheckFilter();
      this.label2 = new System.Windows.Forms.Label();
      this.toolStrip2 = new System.Windows.Forms.ToolStrip();
      this.rnArchive = new ProjectTaskTree.ucContainer();
      this.gPnArchive = new ProjectTaskTree.GradientPanel();
      this.ucTxtChekFilterArchive = new ProjectTaskTree.Common.ucTextCheckFilter();
      this.label3 = new System.Windows.Forms.Label();
      this.toolStrip3 = new System.Windows.Forms.ToolStrip();
      this.tabCtrlTasks.SuspendLayout();
      this.tpToDo.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.panel1.SuspendLayout();
      this.gPnMayBe.SuspendLayout();
      this.gPnDone.SuspendLayout();
      this.gPnArchive.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabCtrlTasks
      // 
      this.tabCtrlTasks.Controls.Add(this.tpToDo);
      this.tabCtrlTasks.Controls.Add(this.tabPage2);
      this.tabCtrlTasks.Controls.Add(this.tabPage1);
      this.tabCtrlTasks.Controls.Add(this.tabPage3);
      this.tabCtrlTasks.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabCtrlTasks.Location = new System.Drawing.Point(0, 0);
      this.tabCtrlTasks.Name = "tabCtrlTasks";
      this.tabCtrlTasks.SelectedIndex = 0;
      this.tabCtrlTasks.Size = new System.Drawing.Size(591, 271);
      this.tabCtrlTasks.TabIndex = 0;
      this.tabCtrlTasks.Tag = "";
      this.tabCtrlTasks.SelectedIndexChanged += new System.EventHandler(this.tabCtrlTasks_SelectedIndexChanged);
      // 
      // tpToDo
      // 
      this.tpToDo.Controls.Add(this.rnContTodo);
      this.tpToDo.Controls.Add(this.panel1);
      this.tpToDo.Location = new System.Drawing.Point(4, 22);
      this.tpToDo.Name = "tpToDo";
      this.tpToDo.Padding = new System.Windows.Forms.Padding(3);
      this.tpToDo.Size = new System.Drawing.Size(583, 245);
      this.tpToDo.TabIndex = 0;
      this.tpToDo.Tag = "1";
      this.tpToDo.Text = "Текущие";
      this.tpToDo.UseVisualStyleBackColor = true;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.rnMayBe);
      this.tabPage2.Controls.Add(this.gPnMayBe);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(583, 245);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Tag = "2";
      this.tabPage2.Text = "Может быть";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.rnDone);
      this.tabPage1.Controls.Add(this.gPnDone);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(583, 245);
      this.tabPage1.TabIndex = 2;
      this.tabPage1.Tag = "3";
      this.tabPage1.Text = "Сделано";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.rnArchive);
      this.tabPage3.Controls.Add(this.gPnArchive);
      this.tabPage3.Location = new System.Drawing.Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage3.Size = new System.Drawing.Size(583, 245);
      this.tabPage3.TabIndex = 3;
      this.tabPage3.Tag = "4";
      this.tabPage3.Text = "Архив";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // rnContTodo
      // 
      this.rnContTodo.AutoScroll = true;
      this.rnContTodo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rnContTodo.Location = new System.Drawing.Point(3, 27);
      this.rnContTodo.Name = "rnContTodo";
      this.rnContTodo.Size = new System.Drawing.Size(577, 215);
      this.rnContTodo.TabIndex = 3;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.SystemColors.Control;
      this.panel1.BottomColor = System.Drawing.Color.WhiteSmoke;
      this.panel1.Controls.Add(this.ucTxtChekFilterToDo);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.chkExtTaskInPro);
      this.panel1.Controls.Add(this.ucTextComboHolder1);
      this.panel1.Controls.Add(this.label5);
      this.panel1.Controls.Add(this.ucCmbHolderDoneState);
      this.panel1.Controls.Add(this.toolStrip1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(3, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(577, 24);
      this.panel1.TabIndex = 2;
      this.panel1.TopColor = System.Drawing.Color.White;
      // 
      // ucTxtChekFilterToDo
      // 
      this.ucTxtChekFilterToDo.BackColor = System.Drawing.Color.White;
      this.ucTxtChekFilterToDo.Location = new System.Drawing.Point(91, 2);
      this.ucTxtChekFilterToDo.Name = "ucTxtChekFilterToDo";
      this.ucTxtChekFilterToDo.Size = new System.Drawing.Size(160, 20);
      this.ucTxtChekFilterToDo.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.White;
      this.label1.Location = new System.Drawing.Point(0, 4);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(97, 13);
      this.label1.TabIndex = 10;
      this.label1.Text = "Фильтр по назв.";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.toolTip1.SetToolTip(this.label1, "Фильтр по названию задачи или подзадачи");
      // 
      // chkExtTaskInPro
      // 
      this.chkExtTaskInPro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkExtTaskInPro.AutoSize = true;
      this.chkExtTaskInPro.BackColor = System.Drawing.Color.White;
      this.chkExtTaskInPro.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkExtTaskInPro.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkExtTaskInPro.Location = new System.Drawing.Point(443, 2);
      this.chkExtTaskInPro.Name = "chkExtTaskInPro";
      this.chkExtTaskInPro.Size = new System.Drawing.Size(97, 17);
      this.chkExtTaskInPro.TabIndex = 12;
      this.chkExtTaskInPro.Text = "Выполняемая";
      this.chkExtTaskInPro.UseVisualStyleBackColor = false;
      this.chkExtTaskInPro.Visible = false;
      this.chkExtTaskInPro.CheckedChanged += new System.EventHandler(this.chkExtTaskInPro_CheckedChanged);
      // 
      // ucTextComboHolder1
      // 
      this.ucTextComboHolder1.BackColor = System.Drawing.Color.White;
      this.ucTextComboHolder1.Location = new System.Drawing.Point(302, 3);
      this.ucTextComboHolder1.Name = "ucTextComboHolder1";
      this.ucTextComboHolder1.Path = "";
      this.ucTextComboHolder1.PrevPath = "";
      this.ucTextComboHolder1.ReactOnEnter = ProjectTaskTree.ucTextComboHolder.ReactOnEnterType.Always;
      this.ucTextComboHolder1.ReadOnly = true;
      this.ucTextComboHolder1.Size = new System.Drawing.Size(58, 21);
      this.ucTextComboHolder1.StoredPaths = ((System.Collections.Generic.List<string>)(resources.GetObject("ucTextComboHolder1.StoredPaths")));
      this.ucTextComboHolder1.TabIndex = 11;
      this.toolTip1.SetToolTip(this.ucTextComboHolder1, "Выберите степень выполнения");
      this.ucTextComboHolder1.Visible = false;
      // 
      // label5
      // 
      this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label5.BackColor = System.Drawing.Color.White;
      this.label5.Location = new System.Drawing.Point(312, 4);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(97, 13);
      this.label5.TabIndex = 8;
      this.label5.Text = "Степень вып-ния";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // ucCmbHolderDoneState
      // 
      this.ucCmbHolderDoneState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ucCmbHolderDoneState.BackColor = System.Drawing.Color.White;
      this.ucCmbHolderDoneState.Location = new System.Drawing.Point(415, 2);
      this.ucCmbHolderDoneState.Name = "ucCmbHolderDoneState";
      this.ucCmbHolderDoneState.Path = "";
      this.ucCmbHolderDoneState.PrevPath = "";
      this.ucCmbHolderDoneState.ReactOnEnter = ProjectTaskTree.ucTextComboHolder.ReactOnEnterType.Always;
      this.ucCmbHolderDoneState.ReadOnly = true;
      this.ucCmbHolderDoneState.Size = new System.Drawing.Size(159, 21);
      this.ucCmbHolderDoneState.StoredPaths = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCmbHolderDoneState.StoredPaths")));
      this.ucCmbHolderDoneState.TabIndex = 1;
      // 
      // toolStrip1
      // 
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(480, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      this.toolStrip1.Visible = false;
      // 
      // rnMayBe
      // 
      this.rnMayBe.AutoScroll = true;
      this.rnMayBe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rnMayBe.Location = new System.Drawing.Point(3, 27);
      this.rnMayBe.Name = "rnMayBe";
      this.rnMayBe.Size = new System.Drawing.Size(577, 215);
      this.rnMayBe.TabIndex = 12;
      // 
      // gPnMayBe
      // 
      this.gPnMayBe.BackColor = System.Drawing.SystemColors.Control;
      this.gPnMayBe.BottomColor = System.Drawing.Color.WhiteSmoke;
      this.gPnMayBe.Controls.Add(this.ucTxtChekFilterMayBe);
      this.gPnMayBe.Controls.Add(this.label4);
      this.gPnMayBe.Controls.Add(this.toolStrip4);
      this.gPnMayBe.Dock = System.Windows.Forms.DockStyle.Top;
      this.gPnMayBe.Location = new System.Drawing.Point(3, 3);
      this.gPnMayBe.Name = "gPnMayBe";
      this.gPnMayBe.Size = new System.Drawing.Size(577, 24);
      this.gPnMayBe.TabIndex = 16;
      this.gPnMayBe.TopColor = System.Drawing.Color.White;
      // 
      // ucTxtChekFilterMayBe
      // 
      this.ucTxtChekFilterMayBe.BackColor = System.Drawing.Color.White;
      this.ucTxtChekFilterMayBe.Location = new System.Drawing.Point(57, 3);
      this.ucTxtChekFilterMayBe.Name = "ucTxtChekFilterMayBe";
      this.ucTxtChekFilterMayBe.Size = new System.Drawing.Size(152, 20);
      this.ucTxtChekFilterMayBe.TabIndex = 0;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.White;
      this.label4.Location = new System.Drawing.Point(4, 4);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(47, 13);
      this.label4.TabIndex = 10;
      this.label4.Text = "Фильтр";
      // 
      // toolStrip4
      // 
      this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip4.Location = new System.Drawing.Point(0, 0);
      this.toolStrip4.Name = "toolStrip4";
      this.toolStrip4.Size = new System.Drawing.Size(480, 25);
      this.toolStrip4.TabIndex = 0;
      this.toolStrip4.Text = "toolStrip4";
      this.toolStrip4.Visible = false;
      // 
      // rnDone
      // 
      this.rnDone.AutoScroll = true;
      this.rnDone.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rnDone.Location = new System.Drawing.Point(3, 27);
      this.rnDone.Name = "rnDone";
      this.rnDone.Size = new System.Drawing.Size(577, 215);
      this.rnDone.TabIndex = 13;
      // 
      // gPnDone
      // 
      this.gPnDone.BackColor = System.Drawing.SystemColors.Control;
      this.gPnDone.BottomColor = System.Drawing.Color.WhiteSmoke;
      this.gPnDone.Controls.Add(this.ucTxtChekFilterDone);
      this.gPnDone.Controls.Add(this.label2);
      this.gPnDone.Controls.Add(this.toolStrip2);
      this.gPnDone.Dock = System.Windows.Forms.DockStyle.Top;
      this.gPnDone.Location = new System.Drawing.Point(3, 3);
      this.gPnDone.Name = "gPnDone";
      this.gPnDone.Size = new System.Drawing.Size(577, 24);
      this.gPnDone.TabIndex = 14;
      this.gPnDone.TopColor = System.Drawing.Color.White;
      // 
      // ucTxtChekFilterDone
      // 
      this.ucTxtChekFilterDone.BackColor = System.Drawing.Color.White;
      this.ucTxtChekFilterDone.Location = new System.Drawing.Point(57, 3);
      this.ucTxtChekFilterDone.Name = "ucTxtChekFilterDone";
      this.ucTxtChekFilterDone.Size = new System.Drawing.Size(152, 20);
      this.ucTxtChekFilterDone.TabIndex = 0;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.White;
      this.label2.Location = new System.Drawing.Point(4, 4);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(47, 13);
      this.label2.TabIndex = 10;
      this.label2.Text = "Фильтр";
      // 
      // toolStrip2
      // 
      this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip2.Location = new System.Drawing.Point(0, 0);
      this.toolStrip2.Name = "toolStrip2";
      this.toolStrip2.Size = new System.Drawing.Size(480, 25);
      this.toolStrip2.TabIndex = 0;
      this.toolStrip2.Text = "toolStrip2";
      this.toolStrip2.Visible = false;
      // 
      // rnArchive
      // 
      this.rnArchive.AutoScroll = true;
      this.rnArchive.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rnArchive.Location = new System.Drawing.Point(3, 27);
      this.rnArchive.Name = "rnArchive";
      this.rnArchive.Size = new System.Drawing.Size(577, 215);
      this.rnArchive.TabIndex = 14;
      // 
      // gPnArchive
      // 
      this.gPnArchive.BackColor = System.Drawing.SystemColors.Control;
      this.gPnArchive.BottomColor = System.Drawing.Color.WhiteSmoke;
      this.gPnArchive.Controls.Add(this.ucTxtChekFilterArchive);
      this.gPnArchive.Controls.Add(this.label3);
      this.gPnArchive.Controls.Add(this.toolStrip3);
      this.gPnArchive.Dock = System.Windows.Forms.DockStyle.Top;
      this.gPnArchive.Location = new System.Drawing.Point(3, 3);
      this.gPnArchive.Name = "gPnArchive";
      this.gPnArchive.Size = new System.Drawing.Size(577, 24);
      this.gPnArchive.TabIndex = 15;
      this.gPnArchive.TopColor = System.Drawing.Color.White;
      // 
      // ucTxtChekFilterArchive
      // 
      this.ucTxtChekFilterArchive.BackColor = System.Drawing.Color.White;
      this.ucTxtChekFilterArchive.Location = new System.Drawing.Point(57, 3);
      this.ucTxtChekFilterArchive.Name = "ucTxtChekFilterArchive";
      this.ucTxtChekFilterArchive.Size = new System.Drawing.Size(152, 20);
      this.ucTxtChekFilterArchive.TabIndex = 0;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.White;
      this.label3.Location = new System.Drawing.Point(4, 4);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(47, 13);
      this.label3.TabIndex = 10;
      this.label3.Text = "Фильтр";
      // 
      // toolStrip3
      // 
      this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip3.Location = new System.Drawing.Point(0, 0);
      this.toolStrip3.Name = "toolStrip3";
      this.toolStrip3.Size = new System.Drawing.Size(480, 25);
      this.toolStrip3.TabIndex = 0;
      this.toolStrip3.Text = "toolStrip3";
      this.toolStrip3.Visible = false;
      // 
      // ucTaskManager
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabCtrlTasks);
      this.DoubleBuffered = true;
      this.Name = "ucTaskManager";
      this.Size = new System.Drawing.Size(591, 271);
      this.Load += new System.EventHandler(this.ucTaskManager_Load);
      this.tabCtrlTasks.ResumeLayout(false);
      this.tpToDo.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.gPnMayBe.ResumeLayout(false);
      this.gPnMayBe.PerformLayout();
      this.gPnDone.ResumeLayout(false);
      this.gPnDone.PerformLayout();
      this.gPnArchive.ResumeLayout(false);
      this.gPnArchive.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TabControl tabCtrlTasks;
    private System.Windows.Forms.TabPage tpToDo;
    private System.Windows.Forms.TabPage tabPage2;
    private ucContainer rnContTodo;
    private System.Windows.Forms.TabPage tabPage1;
    private ucContainer rnMayBe;
    private ucContainer rnDone;
    private System.Windows.Forms.TabPage tabPage3;
    private ucContainer rnArchive;
    private GradientPanel panel1;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private ucTextComboHolder ucCmbHolderDoneState;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label1;
    private ProjectTaskTree.Common.ucTextCheckFilter ucTxtChekFilterToDo;
    private GradientPanel gPnDone;
    private ProjectTaskTree.Common.ucTextCheckFilter ucTxtChekFilterDone;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private GradientPanel gPnArchive;
    private ProjectTaskTree.Common.ucTextCheckFilter ucTxtChekFilterArchive;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ToolStrip toolStrip3;
    private GradientPanel gPnMayBe;
    private ProjectTaskTree.Common.ucTextCheckFilter ucTxtChekFilterMayBe;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ToolStrip toolStrip4;
    private System.Windows.Forms.ToolTip toolTip1;
    private ucTextComboHolder ucTextComboHolder1;
    private CheckBoxExt chkExtTaskInPro;
  }
}
