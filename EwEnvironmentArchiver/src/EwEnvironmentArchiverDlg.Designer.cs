namespace EwEnvironmentArchiver
{
    partial class EwEnvironmentArchiverDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBoxAppToRun = new System.Windows.Forms.GroupBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelApplicationStatus = new System.Windows.Forms.Label();
            this.buttonUser = new System.Windows.Forms.Button();
            this.checkBoxCloseAfterArchive = new System.Windows.Forms.CheckBox();
            this.buttonAppRun = new System.Windows.Forms.Button();
            this.buttonAppSelect = new System.Windows.Forms.Button();
            this.textBoxExeFileName = new System.Windows.Forms.TextBox();
            this.textBoxArchiveDate = new System.Windows.Forms.TextBox();
            this.groupBoxOutputFolder = new System.Windows.Forms.GroupBox();
            this.checkBoxOpenLogAfter = new System.Windows.Forms.CheckBox();
            this.buttonOpenOutputFolder = new System.Windows.Forms.Button();
            this.buttonSelectOutputFolder = new System.Windows.Forms.Button();
            this.textBoxOutputFolder = new System.Windows.Forms.TextBox();
            this.EwProgressBar = new System.Windows.Forms.ProgressBar();
            this.labelProgress = new System.Windows.Forms.Label();
            this.toolTipDlg = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxArchiveMode = new System.Windows.Forms.GroupBox();
            this.checkBoxExcludeProjects = new System.Windows.Forms.CheckBox();
            this.radioButtonModifiedSince = new System.Windows.Forms.RadioButton();
            this.radioButtonModifiedUser = new System.Windows.Forms.RadioButton();
            this.radioButtonAllObjects = new System.Windows.Forms.RadioButton();
            this.radioButtonAllProject = new System.Windows.Forms.RadioButton();
            this.panelButtons.SuspendLayout();
            this.groupBoxAppToRun.SuspendLayout();
            this.groupBoxOutputFolder.SuspendLayout();
            this.groupBoxArchiveMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInfo.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxInfo.Location = new System.Drawing.Point(3, 335);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.Size = new System.Drawing.Size(771, 84);
            this.textBoxInfo.TabIndex = 5;
            this.textBoxInfo.Text = "StrBoxInfo";
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelButtons.Controls.Add(this.buttonShowHelp);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnOk);
            this.panelButtons.Location = new System.Drawing.Point(0, 425);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(777, 52);
            this.panelButtons.TabIndex = 6;
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonShowHelp.Location = new System.Drawing.Point(527, 12);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(121, 28);
            this.buttonShowHelp.TabIndex = 1;
            this.buttonShowHelp.Text = "StrBtnHelp";
            this.toolTipDlg.SetToolTip(this.buttonShowHelp, "StrBtnHelpToolTip");
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(654, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "StrBtnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(12, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(509, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "StrBtnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(688, 381);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(74, 28);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.toolTipDlg.SetToolTip(this.btnSave, "Save selected options without archiving");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBoxAppToRun
            // 
            this.groupBoxAppToRun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAppToRun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBoxAppToRun.Controls.Add(this.labelStatus);
            this.groupBoxAppToRun.Controls.Add(this.labelApplicationStatus);
            this.groupBoxAppToRun.Controls.Add(this.buttonUser);
            this.groupBoxAppToRun.Controls.Add(this.checkBoxCloseAfterArchive);
            this.groupBoxAppToRun.Controls.Add(this.buttonAppRun);
            this.groupBoxAppToRun.Controls.Add(this.buttonAppSelect);
            this.groupBoxAppToRun.Controls.Add(this.textBoxExeFileName);
            this.groupBoxAppToRun.Location = new System.Drawing.Point(0, 4);
            this.groupBoxAppToRun.Name = "groupBoxAppToRun";
            this.groupBoxAppToRun.Size = new System.Drawing.Size(777, 96);
            this.groupBoxAppToRun.TabIndex = 0;
            this.groupBoxAppToRun.TabStop = false;
            this.groupBoxAppToRun.Text = "StrApplicationToRun";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(16, 42);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(119, 23);
            this.labelStatus.TabIndex = 4;
            this.labelStatus.Text = "StrLabelStatus";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelApplicationStatus
            // 
            this.labelApplicationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelApplicationStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelApplicationStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelApplicationStatus.Location = new System.Drawing.Point(141, 42);
            this.labelApplicationStatus.Name = "labelApplicationStatus";
            this.labelApplicationStatus.Size = new System.Drawing.Size(434, 22);
            this.labelApplicationStatus.TabIndex = 5;
            this.labelApplicationStatus.Text = "StrNotRunning";
            this.labelApplicationStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonUser
            // 
            this.buttonUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUser.Image = global::EwEnvironmentArchiver.Properties.Resources.idi_user_single;
            this.buttonUser.Location = new System.Drawing.Point(696, 8);
            this.buttonUser.Name = "buttonUser";
            this.buttonUser.Size = new System.Drawing.Size(72, 71);
            this.buttonUser.TabIndex = 3;
            this.buttonUser.Text = "StrBtnUser";
            this.buttonUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTipDlg.SetToolTip(this.buttonUser, "ToolTip!");
            this.buttonUser.UseVisualStyleBackColor = true;
            this.buttonUser.Click += new System.EventHandler(this.buttonUser_Click);
            // 
            // checkBoxCloseAfterArchive
            // 
            this.checkBoxCloseAfterArchive.AutoSize = true;
            this.checkBoxCloseAfterArchive.Checked = true;
            this.checkBoxCloseAfterArchive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCloseAfterArchive.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkBoxCloseAfterArchive.Location = new System.Drawing.Point(3, 76);
            this.checkBoxCloseAfterArchive.Name = "checkBoxCloseAfterArchive";
            this.checkBoxCloseAfterArchive.Size = new System.Drawing.Size(771, 17);
            this.checkBoxCloseAfterArchive.TabIndex = 6;
            this.checkBoxCloseAfterArchive.Text = "StrCheckCloseAfter";
            this.toolTipDlg.SetToolTip(this.checkBoxCloseAfterArchive, "ToolTip!");
            this.checkBoxCloseAfterArchive.UseVisualStyleBackColor = true;
            this.checkBoxCloseAfterArchive.Visible = false;
            this.checkBoxCloseAfterArchive.CheckedChanged += new System.EventHandler(this.checkBoxCloseAfterArchive_CheckedChanged);
            // 
            // buttonAppRun
            // 
            this.buttonAppRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAppRun.Location = new System.Drawing.Point(620, 19);
            this.buttonAppRun.Name = "buttonAppRun";
            this.buttonAppRun.Size = new System.Drawing.Size(72, 23);
            this.buttonAppRun.TabIndex = 2;
            this.buttonAppRun.Text = "StrBtnRun";
            this.toolTipDlg.SetToolTip(this.buttonAppRun, "ToolTip!");
            this.buttonAppRun.UseVisualStyleBackColor = true;
            this.buttonAppRun.Click += new System.EventHandler(this.onButtonOpenFile);
            // 
            // buttonAppSelect
            // 
            this.buttonAppSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAppSelect.Location = new System.Drawing.Point(581, 19);
            this.buttonAppSelect.Name = "buttonAppSelect";
            this.buttonAppSelect.Size = new System.Drawing.Size(33, 23);
            this.buttonAppSelect.TabIndex = 1;
            this.buttonAppSelect.Text = "...";
            this.toolTipDlg.SetToolTip(this.buttonAppSelect, "ToolTip!");
            this.buttonAppSelect.UseVisualStyleBackColor = true;
            this.buttonAppSelect.Visible = false;
            this.buttonAppSelect.Click += new System.EventHandler(this.buttonAppSelect_Click);
            // 
            // textBoxExeFileName
            // 
            this.textBoxExeFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExeFileName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBoxExeFileName.Location = new System.Drawing.Point(12, 19);
            this.textBoxExeFileName.Name = "textBoxExeFileName";
            this.textBoxExeFileName.ReadOnly = true;
            this.textBoxExeFileName.Size = new System.Drawing.Size(563, 20);
            this.textBoxExeFileName.TabIndex = 0;
            // 
            // textBoxArchiveDate
            // 
            this.textBoxArchiveDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxArchiveDate.Location = new System.Drawing.Point(618, 95);
            this.textBoxArchiveDate.Name = "textBoxArchiveDate";
            this.textBoxArchiveDate.ReadOnly = true;
            this.textBoxArchiveDate.Size = new System.Drawing.Size(148, 20);
            this.textBoxArchiveDate.TabIndex = 5;
            this.toolTipDlg.SetToolTip(this.textBoxArchiveDate, "ToolTip!");
            // 
            // groupBoxOutputFolder
            // 
            this.groupBoxOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOutputFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBoxOutputFolder.Controls.Add(this.checkBoxOpenLogAfter);
            this.groupBoxOutputFolder.Controls.Add(this.buttonOpenOutputFolder);
            this.groupBoxOutputFolder.Controls.Add(this.buttonSelectOutputFolder);
            this.groupBoxOutputFolder.Controls.Add(this.textBoxOutputFolder);
            this.groupBoxOutputFolder.Location = new System.Drawing.Point(3, 233);
            this.groupBoxOutputFolder.Name = "groupBoxOutputFolder";
            this.groupBoxOutputFolder.Size = new System.Drawing.Size(777, 68);
            this.groupBoxOutputFolder.TabIndex = 2;
            this.groupBoxOutputFolder.TabStop = false;
            this.groupBoxOutputFolder.Text = "StrGroupOutputFolder";
            // 
            // checkBoxOpenLogAfter
            // 
            this.checkBoxOpenLogAfter.AutoSize = true;
            this.checkBoxOpenLogAfter.Checked = true;
            this.checkBoxOpenLogAfter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOpenLogAfter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkBoxOpenLogAfter.Location = new System.Drawing.Point(3, 48);
            this.checkBoxOpenLogAfter.Name = "checkBoxOpenLogAfter";
            this.checkBoxOpenLogAfter.Size = new System.Drawing.Size(771, 17);
            this.checkBoxOpenLogAfter.TabIndex = 3;
            this.checkBoxOpenLogAfter.Text = "StrCheckOpenLog";
            this.toolTipDlg.SetToolTip(this.checkBoxOpenLogAfter, "StrCheckOpenLogToolTip");
            this.checkBoxOpenLogAfter.UseVisualStyleBackColor = true;
            this.checkBoxOpenLogAfter.CheckedChanged += new System.EventHandler(this.checkBoxOpenLogAfter_CheckedChanged);
            // 
            // buttonOpenOutputFolder
            // 
            this.buttonOpenOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenOutputFolder.Location = new System.Drawing.Point(693, 16);
            this.buttonOpenOutputFolder.Name = "buttonOpenOutputFolder";
            this.buttonOpenOutputFolder.Size = new System.Drawing.Size(72, 23);
            this.buttonOpenOutputFolder.TabIndex = 2;
            this.buttonOpenOutputFolder.Text = "StrBtnOutputFolder";
            this.buttonOpenOutputFolder.UseVisualStyleBackColor = true;
            this.buttonOpenOutputFolder.Click += new System.EventHandler(this.onButtonOpenFile);
            // 
            // buttonSelectOutputFolder
            // 
            this.buttonSelectOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectOutputFolder.Location = new System.Drawing.Point(654, 16);
            this.buttonSelectOutputFolder.Name = "buttonSelectOutputFolder";
            this.buttonSelectOutputFolder.Size = new System.Drawing.Size(33, 23);
            this.buttonSelectOutputFolder.TabIndex = 1;
            this.buttonSelectOutputFolder.Text = "...";
            this.toolTipDlg.SetToolTip(this.buttonSelectOutputFolder, "ToolTip!");
            this.buttonSelectOutputFolder.UseVisualStyleBackColor = true;
            this.buttonSelectOutputFolder.Click += new System.EventHandler(this.buttonSelectOutputFolder_Click);
            // 
            // textBoxOutputFolder
            // 
            this.textBoxOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOutputFolder.Location = new System.Drawing.Point(12, 19);
            this.textBoxOutputFolder.Name = "textBoxOutputFolder";
            this.textBoxOutputFolder.Size = new System.Drawing.Size(636, 20);
            this.textBoxOutputFolder.TabIndex = 0;
            this.textBoxOutputFolder.Text = "%temp%";
            this.toolTipDlg.SetToolTip(this.textBoxOutputFolder, "ToolTip!");
            // 
            // EwProgressBar
            // 
            this.EwProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EwProgressBar.Enabled = false;
            this.EwProgressBar.Location = new System.Drawing.Point(247, 307);
            this.EwProgressBar.Name = "EwProgressBar";
            this.EwProgressBar.Size = new System.Drawing.Size(515, 22);
            this.EwProgressBar.TabIndex = 4;
            // 
            // labelProgress
            // 
            this.labelProgress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgress.Location = new System.Drawing.Point(6, 307);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(235, 22);
            this.labelProgress.TabIndex = 3;
            this.labelProgress.Text = "StrProgress";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxArchiveMode
            // 
            this.groupBoxArchiveMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxArchiveMode.Controls.Add(this.checkBoxExcludeProjects);
            this.groupBoxArchiveMode.Controls.Add(this.radioButtonModifiedSince);
            this.groupBoxArchiveMode.Controls.Add(this.radioButtonModifiedUser);
            this.groupBoxArchiveMode.Controls.Add(this.radioButtonAllObjects);
            this.groupBoxArchiveMode.Controls.Add(this.radioButtonAllProject);
            this.groupBoxArchiveMode.Controls.Add(this.textBoxArchiveDate);
            this.groupBoxArchiveMode.Location = new System.Drawing.Point(0, 106);
            this.groupBoxArchiveMode.Name = "groupBoxArchiveMode";
            this.groupBoxArchiveMode.Size = new System.Drawing.Size(777, 121);
            this.groupBoxArchiveMode.TabIndex = 1;
            this.groupBoxArchiveMode.TabStop = false;
            this.groupBoxArchiveMode.Text = "StrGroupArchiveMode";
            // 
            // checkBoxExcludeProjects
            // 
            this.checkBoxExcludeProjects.AutoSize = true;
            this.checkBoxExcludeProjects.Location = new System.Drawing.Point(12, 18);
            this.checkBoxExcludeProjects.Name = "checkBoxExcludeProjects";
            this.checkBoxExcludeProjects.Size = new System.Drawing.Size(141, 17);
            this.checkBoxExcludeProjects.TabIndex = 0;
            this.checkBoxExcludeProjects.Text = "StrCheckExcludeProject";
            this.checkBoxExcludeProjects.UseVisualStyleBackColor = true;
            this.checkBoxExcludeProjects.CheckedChanged += new System.EventHandler(this.checkBoxExcludeProjects_CheckedChanged);
            // 
            // radioButtonModifiedSince
            // 
            this.radioButtonModifiedSince.AutoSize = true;
            this.radioButtonModifiedSince.Location = new System.Drawing.Point(12, 97);
            this.radioButtonModifiedSince.Name = "radioButtonModifiedSince";
            this.radioButtonModifiedSince.Size = new System.Drawing.Size(146, 17);
            this.radioButtonModifiedSince.TabIndex = 4;
            this.radioButtonModifiedSince.TabStop = true;
            this.radioButtonModifiedSince.Text = "radioButtonModifiedSince";
            this.radioButtonModifiedSince.UseVisualStyleBackColor = true;
            this.radioButtonModifiedSince.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonModifiedUser
            // 
            this.radioButtonModifiedUser.AutoSize = true;
            this.radioButtonModifiedUser.Location = new System.Drawing.Point(12, 77);
            this.radioButtonModifiedUser.Name = "radioButtonModifiedUser";
            this.radioButtonModifiedUser.Size = new System.Drawing.Size(141, 17);
            this.radioButtonModifiedUser.TabIndex = 3;
            this.radioButtonModifiedUser.TabStop = true;
            this.radioButtonModifiedUser.Text = "radioButtonModifiedUser";
            this.radioButtonModifiedUser.UseVisualStyleBackColor = true;
            this.radioButtonModifiedUser.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonAllObjects
            // 
            this.radioButtonAllObjects.AutoSize = true;
            this.radioButtonAllObjects.Location = new System.Drawing.Point(12, 57);
            this.radioButtonAllObjects.Name = "radioButtonAllObjects";
            this.radioButtonAllObjects.Size = new System.Drawing.Size(126, 17);
            this.radioButtonAllObjects.TabIndex = 2;
            this.radioButtonAllObjects.TabStop = true;
            this.radioButtonAllObjects.Text = "radioButtonAllObjects";
            this.radioButtonAllObjects.UseVisualStyleBackColor = true;
            this.radioButtonAllObjects.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonAllProject
            // 
            this.radioButtonAllProject.AutoSize = true;
            this.radioButtonAllProject.Location = new System.Drawing.Point(12, 37);
            this.radioButtonAllProject.Name = "radioButtonAllProject";
            this.radioButtonAllProject.Size = new System.Drawing.Size(123, 17);
            this.radioButtonAllProject.TabIndex = 1;
            this.radioButtonAllProject.TabStop = true;
            this.radioButtonAllProject.Tag = "";
            this.radioButtonAllProject.Text = "radioButtonAllProject";
            this.radioButtonAllProject.UseVisualStyleBackColor = true;
            this.radioButtonAllProject.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // EwEnvironmentArchiverDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 476);
            this.Controls.Add(this.groupBoxArchiveMode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.EwProgressBar);
            this.Controls.Add(this.groupBoxOutputFolder);
            this.Controls.Add(this.groupBoxAppToRun);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.textBoxInfo);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(650, 448);
            this.Name = "EwEnvironmentArchiverDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "Environment Archiver";
            this.Text = "Environment Archiver";
            this.Load += new System.EventHandler(this.EwEnvironmentArchiverDlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EwEnvironmentArchiverDlg_KeyDown);
            this.panelButtons.ResumeLayout(false);
            this.groupBoxAppToRun.ResumeLayout(false);
            this.groupBoxAppToRun.PerformLayout();
            this.groupBoxOutputFolder.ResumeLayout(false);
            this.groupBoxOutputFolder.PerformLayout();
            this.groupBoxArchiveMode.ResumeLayout(false);
            this.groupBoxArchiveMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupBoxAppToRun;
        private System.Windows.Forms.Button buttonAppRun;
        private System.Windows.Forms.Button buttonAppSelect;
        private System.Windows.Forms.TextBox textBoxExeFileName;
        private System.Windows.Forms.TextBox textBoxArchiveDate;
        private System.Windows.Forms.GroupBox groupBoxOutputFolder;
        private System.Windows.Forms.Button buttonOpenOutputFolder;
        private System.Windows.Forms.Button buttonSelectOutputFolder;
        private System.Windows.Forms.TextBox textBoxOutputFolder;
        private System.Windows.Forms.ProgressBar EwProgressBar;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.CheckBox checkBoxCloseAfterArchive;
        private System.Windows.Forms.ToolTip toolTipDlg;
        private System.Windows.Forms.CheckBox checkBoxOpenLogAfter;
        private System.Windows.Forms.GroupBox groupBoxArchiveMode;
        private System.Windows.Forms.RadioButton radioButtonAllProject;
        private System.Windows.Forms.RadioButton radioButtonModifiedSince;
        private System.Windows.Forms.RadioButton radioButtonModifiedUser;
        private System.Windows.Forms.RadioButton radioButtonAllObjects;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox checkBoxExcludeProjects;
        private System.Windows.Forms.Button buttonUser;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelApplicationStatus;
        public System.Windows.Forms.Button buttonShowHelp;
    }
}
