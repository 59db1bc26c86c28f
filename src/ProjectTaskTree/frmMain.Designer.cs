namespace ProjectTaskTree
{
	partial class frmMain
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.pnTop = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAddProject = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEditProject = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelProject = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonSetting = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonLog = new System.Windows.Forms.ToolStripButton();
			this.pnBottom = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.pnAllFill = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.pnTopGrid = new System.Windows.Forms.Panel();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
			this.всеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.выполненныеЧастичноToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.невыполнявшиесяToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnTimeInfo = new System.Windows.Forms.Panel();
			this.pnChangeTime = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.pnChangeTimeValue = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.pnDonePartially = new System.Windows.Forms.Panel();
			this.btnDoingTask = new System.Windows.Forms.Button();
			this.pnTime = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.pnCopyTask = new System.Windows.Forms.Panel();
			this.btnGoToLink = new System.Windows.Forms.Button();
			this.blnEdit = new System.Windows.Forms.Button();
			this.btnCopyTask = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.Tip = new System.Windows.Forms.ToolTip(this.components);
			this.selGrid = new ProjectTaskTree.SelGridProjectView();
			this.ucTManager = new ProjectTaskTree.ucTaskManager();
			this.toolStripSplitButtonCheckable1 = new ProjectTaskTree.ToolStripSplitButtonCheckable();
			this.dsfdsfdsfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dsdsfdsfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dsfdsfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chkExtTaskInPro = new ProjectTaskTree.CheckBoxExt();
			this.ucTFTasks = new ProjectTaskTree.Common.ucTimeFilter();
			this.ucTwoCombo1 = new ProjectTaskTree.Common.ucTwoCombo();
			this.ucCmbHolderDoneState = new ProjectTaskTree.ucTextComboHolder();
			this.pnTop.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.pnBottom.SuspendLayout();
			this.pnAllFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnTimeInfo.SuspendLayout();
			this.pnChangeTime.SuspendLayout();
			this.pnChangeTimeValue.SuspendLayout();
			this.pnDonePartially.SuspendLayout();
			this.pnTime.SuspendLayout();
			this.pnCopyTask.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnTop
			// 
			this.pnTop.Controls.Add(this.toolStrip1);
			this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTop.Location = new System.Drawing.Point(0, 0);
			this.pnTop.Name = "pnTop";
			this.pnTop.Size = new System.Drawing.Size(942, 24);
			this.pnTop.TabIndex = 0;
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddProject,
            this.toolStripButtonEditProject,
            this.toolStripButtonDelProject,
            this.toolStripButtonAbout,
            this.toolStripSeparator1,
            this.toolStripButtonSetting,
            this.toolStripButtonLog});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(942, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonAddProject
			// 
			this.toolStripButtonAddProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAddProject.Image = global::ProjectTaskTree.Properties.Resources._1242045577_plus;
			this.toolStripButtonAddProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAddProject.Name = "toolStripButtonAddProject";
			this.toolStripButtonAddProject.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonAddProject.Text = "Добавить проект";
			this.toolStripButtonAddProject.Click += new System.EventHandler(this.toolStripButtonAddProject_Click);
			// 
			// toolStripButtonEditProject
			// 
			this.toolStripButtonEditProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonEditProject.Image = global::ProjectTaskTree.Properties.Resources.document_pencil_16;
			this.toolStripButtonEditProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonEditProject.Name = "toolStripButtonEditProject";
			this.toolStripButtonEditProject.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonEditProject.Text = "Изменить проект";
			this.toolStripButtonEditProject.Click += new System.EventHandler(this.toolStripButtonEditProject_Click);
			// 
			// toolStripButtonDelProject
			// 
			this.toolStripButtonDelProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDelProject.Image = global::ProjectTaskTree.Properties.Resources.if_remove_minus_sign_small_14637;
			this.toolStripButtonDelProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelProject.Name = "toolStripButtonDelProject";
			this.toolStripButtonDelProject.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonDelProject.Text = "Удалить проект";
			this.toolStripButtonDelProject.Click += new System.EventHandler(this.toolStripButtonDelProject_Click);
			// 
			// toolStripButtonAbout
			// 
			this.toolStripButtonAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAbout.Image = global::ProjectTaskTree.Properties.Resources.if_information_477145;
			this.toolStripButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAbout.Name = "toolStripButtonAbout";
			this.toolStripButtonAbout.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonAbout.Text = "О программе";
			this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonSetting
			// 
			this.toolStripButtonSetting.AutoSize = false;
			this.toolStripButtonSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSetting.Image = global::ProjectTaskTree.Properties.Resources._1445007993_cog_icon_2_48x48;
			this.toolStripButtonSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSetting.Name = "toolStripButtonSetting";
			this.toolStripButtonSetting.Size = new System.Drawing.Size(20, 20);
			this.toolStripButtonSetting.Text = "Настройки";
			this.toolStripButtonSetting.Click += new System.EventHandler(this.toolStripButtonSetting_Click);
			// 
			// toolStripButtonLog
			// 
			this.toolStripButtonLog.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonLog.AutoSize = false;
			this.toolStripButtonLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonLog.Image = global::ProjectTaskTree.Properties.Resources.if_txt_18465;
			this.toolStripButtonLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonLog.Name = "toolStripButtonLog";
			this.toolStripButtonLog.Size = new System.Drawing.Size(19, 18);
			this.toolStripButtonLog.Text = "Лог";
			this.toolStripButtonLog.Click += new System.EventHandler(this.toolStripButtonLog_Click);
			// 
			// pnBottom
			// 
			this.pnBottom.Controls.Add(this.ucTwoCombo1);
			this.pnBottom.Controls.Add(this.btnNew);
			this.pnBottom.Controls.Add(this.ucCmbHolderDoneState);
			this.pnBottom.Controls.Add(this.label5);
			this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnBottom.Location = new System.Drawing.Point(0, 670);
			this.pnBottom.Name = "pnBottom";
			this.pnBottom.Size = new System.Drawing.Size(942, 29);
			this.pnBottom.TabIndex = 1;
			this.pnBottom.Visible = false;
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(758, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "New";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(518, 7);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(97, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Степень вып-ния";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label5.Visible = false;
			// 
			// pnAllFill
			// 
			this.pnAllFill.Controls.Add(this.splitContainer1);
			this.pnAllFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnAllFill.Location = new System.Drawing.Point(0, 24);
			this.pnAllFill.Name = "pnAllFill";
			this.pnAllFill.Size = new System.Drawing.Size(942, 646);
			this.pnAllFill.TabIndex = 2;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.selGrid);
			this.splitContainer1.Panel1.Controls.Add(this.pnTopGrid);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.ucTManager);
			this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Size = new System.Drawing.Size(942, 646);
			this.splitContainer1.SplitterDistance = 378;
			this.splitContainer1.TabIndex = 2;
			// 
			// pnTopGrid
			// 
			this.pnTopGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTopGrid.Location = new System.Drawing.Point(0, 0);
			this.pnTopGrid.Name = "pnTopGrid";
			this.pnTopGrid.Size = new System.Drawing.Size(378, 23);
			this.pnTopGrid.TabIndex = 1;
			this.pnTopGrid.Visible = false;
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1,
            this.toolStripButton1,
            this.toolStripSplitButton2,
            this.toolStripSplitButtonCheckable1});
			this.toolStrip2.Location = new System.Drawing.Point(0, 0);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(560, 25);
			this.toolStrip2.TabIndex = 2;
			this.toolStrip2.Text = "toolStrip2";
			this.toolStrip2.Visible = false;
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.AutoSize = false;
			this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.всеToolStripMenuItem,
            this.выполненныеЧастичноToolStripMenuItem,
            this.невыполнявшиесяToolStripMenuItem});
			this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
			this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(0, 22);
			this.toolStripSplitButton1.Visible = false;
			// 
			// всеToolStripMenuItem
			// 
			this.всеToolStripMenuItem.Name = "всеToolStripMenuItem";
			this.всеToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.всеToolStripMenuItem.Text = "Все";
			// 
			// выполненныеЧастичноToolStripMenuItem
			// 
			this.выполненныеЧастичноToolStripMenuItem.Name = "выполненныеЧастичноToolStripMenuItem";
			this.выполненныеЧастичноToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.выполненныеЧастичноToolStripMenuItem.Text = "Выполненные частично";
			// 
			// невыполнявшиесяToolStripMenuItem
			// 
			this.невыполнявшиесяToolStripMenuItem.Name = "невыполнявшиесяToolStripMenuItem";
			this.невыполнявшиесяToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.невыполнявшиесяToolStripMenuItem.Text = "Невыполнявшиеся";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.CheckOnClick = true;
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(98, 22);
			this.toolStripButton1.Text = "toolStripButton1";
			this.toolStripButton1.Visible = false;
			this.toolStripButton1.MouseEnter += new System.EventHandler(this.toolStripButton1_MouseEnter);
			// 
			// toolStripSplitButton2
			// 
			this.toolStripSplitButton2.AutoSize = false;
			this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton2.Image")));
			this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton2.Name = "toolStripSplitButton2";
			this.toolStripSplitButton2.Size = new System.Drawing.Size(12, 22);
			this.toolStripSplitButton2.Visible = false;
			this.toolStripSplitButton2.ButtonClick += new System.EventHandler(this.toolStripSplitButton2_ButtonClick);
			this.toolStripSplitButton2.Click += new System.EventHandler(this.toolStripSplitButton2_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnTimeInfo);
			this.panel1.Controls.Add(this.pnDonePartially);
			this.panel1.Controls.Add(this.pnTime);
			this.panel1.Controls.Add(this.pnCopyTask);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 624);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 22);
			this.panel1.TabIndex = 1;
			// 
			// pnTimeInfo
			// 
			this.pnTimeInfo.Controls.Add(this.pnChangeTime);
			this.pnTimeInfo.Controls.Add(this.pnChangeTimeValue);
			this.pnTimeInfo.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnTimeInfo.Location = new System.Drawing.Point(298, 0);
			this.pnTimeInfo.Name = "pnTimeInfo";
			this.pnTimeInfo.Size = new System.Drawing.Size(130, 22);
			this.pnTimeInfo.TabIndex = 9;
			// 
			// pnChangeTime
			// 
			this.pnChangeTime.Controls.Add(this.label4);
			this.pnChangeTime.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnChangeTime.Location = new System.Drawing.Point(-4, 0);
			this.pnChangeTime.Name = "pnChangeTime";
			this.pnChangeTime.Size = new System.Drawing.Size(53, 22);
			this.pnChangeTime.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label4.Location = new System.Drawing.Point(0, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 14);
			this.label4.TabIndex = 3;
			this.label4.Text = "Изм.:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label4.Visible = false;
			// 
			// pnChangeTimeValue
			// 
			this.pnChangeTimeValue.Controls.Add(this.label2);
			this.pnChangeTimeValue.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnChangeTimeValue.Location = new System.Drawing.Point(49, 0);
			this.pnChangeTimeValue.Name = "pnChangeTimeValue";
			this.pnChangeTimeValue.Size = new System.Drawing.Size(81, 22);
			this.pnChangeTimeValue.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.label2.Location = new System.Drawing.Point(1, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 14);
			this.label2.TabIndex = 1;
			this.label2.Text = "00.00.0000 00:00";
			this.label2.Visible = false;
			// 
			// pnDonePartially
			// 
			this.pnDonePartially.Controls.Add(this.btnDoingTask);
			this.pnDonePartially.Controls.Add(this.chkExtTaskInPro);
			this.pnDonePartially.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnDonePartially.Location = new System.Drawing.Point(428, 0);
			this.pnDonePartially.Name = "pnDonePartially";
			this.pnDonePartially.Size = new System.Drawing.Size(132, 22);
			this.pnDonePartially.TabIndex = 8;
			// 
			// btnDoingTask
			// 
			this.btnDoingTask.BackColor = System.Drawing.Color.White;
			this.btnDoingTask.Enabled = false;
			this.btnDoingTask.Image = global::ProjectTaskTree.Properties.Resources.record;
			this.btnDoingTask.Location = new System.Drawing.Point(3, 2);
			this.btnDoingTask.Name = "btnDoingTask";
			this.btnDoingTask.Size = new System.Drawing.Size(19, 18);
			this.btnDoingTask.TabIndex = 17;
			this.Tip.SetToolTip(this.btnDoingTask, "Установить время и запустить таймер");
			this.btnDoingTask.UseVisualStyleBackColor = false;
			this.btnDoingTask.Click += new System.EventHandler(this.btnDoingTask_Click);
			this.btnDoingTask.MouseEnter += new System.EventHandler(this.btnDoingTask_MouseEnter);
			// 
			// pnTime
			// 
			this.pnTime.Controls.Add(this.label6);
			this.pnTime.Controls.Add(this.ucTFTasks);
			this.pnTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnTime.Location = new System.Drawing.Point(64, 0);
			this.pnTime.Name = "pnTime";
			this.pnTime.Size = new System.Drawing.Size(101, 22);
			this.pnTime.TabIndex = 14;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(2, 5);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 14);
			this.label6.TabIndex = 13;
			this.label6.Text = "Фильтр по";
			this.Tip.SetToolTip(this.label6, "Фильтр по времени на задачу или подзадачу");
			// 
			// pnCopyTask
			// 
			this.pnCopyTask.Controls.Add(this.btnGoToLink);
			this.pnCopyTask.Controls.Add(this.blnEdit);
			this.pnCopyTask.Controls.Add(this.btnCopyTask);
			this.pnCopyTask.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnCopyTask.Location = new System.Drawing.Point(0, 0);
			this.pnCopyTask.Name = "pnCopyTask";
			this.pnCopyTask.Size = new System.Drawing.Size(64, 22);
			this.pnCopyTask.TabIndex = 18;
			// 
			// btnGoToLink
			// 
			this.btnGoToLink.BackColor = System.Drawing.Color.White;
			this.btnGoToLink.Enabled = false;
			this.btnGoToLink.Image = global::ProjectTaskTree.Properties.Resources.PlayHS;
			this.btnGoToLink.Location = new System.Drawing.Point(45, 3);
			this.btnGoToLink.Name = "btnGoToLink";
			this.btnGoToLink.Size = new System.Drawing.Size(19, 18);
			this.btnGoToLink.TabIndex = 17;
			this.Tip.SetToolTip(this.btnGoToLink, "Перейти по ссылке задачи");
			this.btnGoToLink.UseVisualStyleBackColor = false;
			this.btnGoToLink.Click += new System.EventHandler(this.btnGoToLink_Click);
			// 
			// blnEdit
			// 
			this.blnEdit.BackColor = System.Drawing.Color.White;
			this.blnEdit.Image = global::ProjectTaskTree.Properties.Resources.document_pencil_16;
			this.blnEdit.Location = new System.Drawing.Point(24, 3);
			this.blnEdit.Name = "blnEdit";
			this.blnEdit.Size = new System.Drawing.Size(19, 18);
			this.blnEdit.TabIndex = 16;
			this.Tip.SetToolTip(this.blnEdit, "Редактировать текущую задачу");
			this.blnEdit.UseVisualStyleBackColor = false;
			this.blnEdit.Click += new System.EventHandler(this.blnEdit_Click);
			// 
			// btnCopyTask
			// 
			this.btnCopyTask.BackColor = System.Drawing.Color.White;
			this.btnCopyTask.Image = global::ProjectTaskTree.Properties.Resources.if_administrative_docs_49475_12;
			this.btnCopyTask.Location = new System.Drawing.Point(3, 3);
			this.btnCopyTask.Name = "btnCopyTask";
			this.btnCopyTask.Size = new System.Drawing.Size(19, 18);
			this.btnCopyTask.TabIndex = 15;
			this.Tip.SetToolTip(this.btnCopyTask, "Дублировать текущую задачу");
			this.btnCopyTask.UseVisualStyleBackColor = false;
			this.btnCopyTask.Click += new System.EventHandler(this.btnCopyTask_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(225, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 14);
			this.label1.TabIndex = 0;
			this.label1.Visible = false;
			// 
			// selGrid
			// 
			this.selGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selGrid.InSetSelection = false;
			this.selGrid.KeepRowAfterSort = true;
			this.selGrid.Location = new System.Drawing.Point(0, 23);
			this.selGrid.Name = "selGrid";
			this.selGrid.SelectedInfoVisible = true;
			this.selGrid.SelectManagerReinitialization = false;
			this.selGrid.Size = new System.Drawing.Size(378, 623);
			this.selGrid.Source = null;
			this.selGrid.TabIndex = 0;
			// 
			// ucTManager
			// 
			this.ucTManager.CurToDoFilter = ProjectTaskTree.ucTaskManager.ToDoFilter.All;
			this.ucTManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucTManager.ExtraTasks = null;
			this.ucTManager.InSetProject = false;
			this.ucTManager.Location = new System.Drawing.Point(0, 0);
			this.ucTManager.Name = "ucTManager";
			this.ucTManager.NotLessTimeUnitsFilter = null;
			this.ucTManager.NotMoreTimeUnitsFilter = null;
			this.ucTManager.Size = new System.Drawing.Size(560, 624);
			this.ucTManager.TabIndex = 0;
			this.ucTManager.TimeConverter = null;
			this.ucTManager.TimePartProvider = null;
			this.ucTManager.ToDoTimeFilterApplied = false;
			// 
			// toolStripSplitButtonCheckable1
			// 
			this.toolStripSplitButtonCheckable1.Checked = false;
			this.toolStripSplitButtonCheckable1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButtonCheckable1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dsfdsfdsfToolStripMenuItem,
            this.dsdsfdsfToolStripMenuItem,
            this.dsfdsfToolStripMenuItem});
			this.toolStripSplitButtonCheckable1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonCheckable1.Image")));
			this.toolStripSplitButtonCheckable1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonCheckable1.Name = "toolStripSplitButtonCheckable1";
			this.toolStripSplitButtonCheckable1.Size = new System.Drawing.Size(188, 22);
			this.toolStripSplitButtonCheckable1.Text = "toolStripSplitButtonCheckable1";
			this.toolStripSplitButtonCheckable1.ButtonClick += new System.EventHandler(this.toolStripSplitButtonCheckable1_ButtonClick);
			// 
			// dsfdsfdsfToolStripMenuItem
			// 
			this.dsfdsfdsfToolStripMenuItem.Name = "dsfdsfdsfToolStripMenuItem";
			this.dsfdsfdsfToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.dsfdsfdsfToolStripMenuItem.Text = "dsfdsfdsf";
			// 
			// dsdsfdsfToolStripMenuItem
			// 
			this.dsdsfdsfToolStripMenuItem.Name = "dsdsfdsfToolStripMenuItem";
			this.dsdsfdsfToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.dsdsfdsfToolStripMenuItem.Text = "dsdsfdsf";
			// 
			// dsfdsfToolStripMenuItem
			// 
			this.dsfdsfToolStripMenuItem.Name = "dsfdsfToolStripMenuItem";
			this.dsfdsfToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.dsfdsfToolStripMenuItem.Text = "dsfdsf";
			// 
			// chkExtTaskInPro
			// 
			this.chkExtTaskInPro.AutoSize = true;
			this.chkExtTaskInPro.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkExtTaskInPro.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkExtTaskInPro.Location = new System.Drawing.Point(32, 3);
			this.chkExtTaskInPro.Name = "chkExtTaskInPro";
			this.chkExtTaskInPro.Size = new System.Drawing.Size(97, 18);
			this.chkExtTaskInPro.TabIndex = 5;
			this.chkExtTaskInPro.Text = "Выполняемая";
			this.chkExtTaskInPro.UseVisualStyleBackColor = true;
			this.chkExtTaskInPro.CheckedChanged += new System.EventHandler(this.chkExtTaskInPro_CheckedChanged);
			// 
			// ucTFTasks
			// 
			this.ucTFTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ucTFTasks.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ucTFTasks.Location = new System.Drawing.Point(62, 2);
			this.ucTFTasks.Name = "ucTFTasks";
			this.ucTFTasks.Size = new System.Drawing.Size(36, 19);
			this.ucTFTasks.TabIndex = 12;
			// 
			// ucTwoCombo1
			// 
			this.ucTwoCombo1.Lbl1Text = "д";
			this.ucTwoCombo1.Lbl2Text = "ч";
			this.ucTwoCombo1.Location = new System.Drawing.Point(355, 0);
			this.ucTwoCombo1.Name = "ucTwoCombo1";
			this.ucTwoCombo1.PnCmb1Width = 55;
			this.ucTwoCombo1.PnCmb2Width = 55;
			this.ucTwoCombo1.Size = new System.Drawing.Size(136, 30);
			this.ucTwoCombo1.TabIndex = 10;
			// 
			// ucCmbHolderDoneState
			// 
			this.ucCmbHolderDoneState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ucCmbHolderDoneState.Location = new System.Drawing.Point(636, 3);
			this.ucCmbHolderDoneState.Name = "ucCmbHolderDoneState";
			this.ucCmbHolderDoneState.Path = "";
			this.ucCmbHolderDoneState.PrevPath = "";
			this.ucCmbHolderDoneState.ReactOnEnter = ProjectTaskTree.ucTextComboHolder.ReactOnEnterType.Always;
			this.ucCmbHolderDoneState.ReadOnly = true;
			this.ucCmbHolderDoneState.Size = new System.Drawing.Size(147, 20);
			this.ucCmbHolderDoneState.StoredPaths = ((System.Collections.Generic.List<string>)(resources.GetObject("ucCmbHolderDoneState.StoredPaths")));
			this.ucCmbHolderDoneState.TabIndex = 6;
			this.ucCmbHolderDoneState.Visible = false;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(942, 699);
			this.Controls.Add(this.pnAllFill);
			this.Controls.Add(this.pnBottom);
			this.Controls.Add(this.pnTop);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form1";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.pnTop.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.pnBottom.ResumeLayout(false);
			this.pnAllFill.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnTimeInfo.ResumeLayout(false);
			this.pnChangeTime.ResumeLayout(false);
			this.pnChangeTime.PerformLayout();
			this.pnChangeTimeValue.ResumeLayout(false);
			this.pnChangeTimeValue.PerformLayout();
			this.pnDonePartially.ResumeLayout(false);
			this.pnDonePartially.PerformLayout();
			this.pnTime.ResumeLayout(false);
			this.pnTime.PerformLayout();
			this.pnCopyTask.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnTop;
		private System.Windows.Forms.Panel pnBottom;
		private System.Windows.Forms.Panel pnAllFill;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private ucTaskManager ucTManager;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonAddProject;
		private SelGridProjectView selGrid;
		private System.Windows.Forms.ToolStripButton toolStripButtonEditProject;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelProject;
		private System.Windows.Forms.ToolStripButton toolStripButtonAbout;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private CheckBoxExt chkExtTaskInPro;
		private ucTextComboHolder ucCmbHolderDoneState;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
		private System.Windows.Forms.ToolStripMenuItem выполненныеЧастичноToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem всеToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem невыполнявшиесяToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
		private ToolStripSplitButtonCheckable toolStripSplitButtonCheckable1;
		private System.Windows.Forms.ToolStripMenuItem dsfdsfdsfToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dsdsfdsfToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dsfdsfToolStripMenuItem;
		private System.Windows.Forms.Panel pnDonePartially;
		private System.Windows.Forms.Panel pnTimeInfo;
		private ProjectTaskTree.Common.ucTwoCombo ucTwoCombo1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonSetting;
		private ProjectTaskTree.Common.ucTimeFilter ucTFTasks;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel pnTime;
		private System.Windows.Forms.Panel pnChangeTime;
		private System.Windows.Forms.Panel pnChangeTimeValue;
		private System.Windows.Forms.ToolStripButton toolStripButtonLog;
		private System.Windows.Forms.ToolTip Tip;
		private System.Windows.Forms.Button btnCopyTask;
		private System.Windows.Forms.Panel pnCopyTask;
		private System.Windows.Forms.Panel pnTopGrid;
		private System.Windows.Forms.Button blnEdit;
		private System.Windows.Forms.Button btnGoToLink;
		private System.Windows.Forms.Button btnDoingTask;
	}
}
