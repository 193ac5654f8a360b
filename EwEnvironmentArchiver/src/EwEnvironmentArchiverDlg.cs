using System;
using System.Drawing;
using System.Windows.Forms;

using FenvoLin;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using EwCsUtility;
using Microsoft.Win32;

namespace EwEnvironmentArchiver
{
    /// <summary>
    /// Main dialog of Archiver tool
    /// </summary>
    public partial class EwEnvironmentArchiverDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Class object that will manage archives
        /// </summary>
        EwArchiveManager mEwArchiveManager = new EwArchiveManager();
        
        public EwEnvironmentArchiverDlg()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it replaces the designer's placeholder
            // texts and "ToolTip!" tooltips with resource strings.
            InitializeControlStrings();
        }

        /// <summary>
        /// Apply strings for all controls in dialog
        /// </summary>
        void InitializeControlStrings()
        {
            groupBoxAppToRun.Text = Properties.Resources.StrApplicationToRun;
            buttonAppRun.Text = Properties.Resources.StrBtnRun;
            buttonUser.Text = Properties.Resources.StrBtnUser;
            labelStatus.Text = Properties.Resources.StrLabelStatus;
            labelApplicationStatus.Text = Properties.Resources.StrNotRunning;
            checkBoxCloseAfterArchive.Text = Properties.Resources.StrCheckCloseAfter;
            groupBoxArchiveMode.Text = Properties.Resources.StrGroupArchiveMode;
            checkBoxExcludeProjects.Text = Properties.Resources.StrCheckExcludeProject;
            groupBoxOutputFolder.Text = Properties.Resources.StrGroupOutputFolder;
            buttonOpenOutputFolder.Text = Properties.Resources.StrBtnOutputFolder;
            checkBoxOpenLogAfter.Text = Properties.Resources.StrCheckOpenLog;
            labelProgress.Text = Properties.Resources.StrProgress;
            textBoxInfo.Text = Properties.Resources.StrBoxInfo;
            btnOk.Text = Properties.Resources.StrBtnOk;
            buttonShowHelp.Text = Properties.Resources.StrBtnHelp;
            btnCancel.Text = Properties.Resources.StrBtnCancel;
            toolTipDlg.SetToolTip(buttonAppRun, Properties.Resources.StrBtnRunToolTip);
            toolTipDlg.SetToolTip(buttonUser, Properties.Resources.StrBtnUserToolTip);
            toolTipDlg.SetToolTip(checkBoxCloseAfterArchive, Properties.Resources.StrCheckCloseAfterToolTip);
            toolTipDlg.SetToolTip(textBoxArchiveDate, Properties.Resources.StrBoxArchiveDateToolTip);
            toolTipDlg.SetToolTip(textBoxOutputFolder, Properties.Resources.StrBoxOutputFolderToolTip);
            toolTipDlg.SetToolTip(buttonSelectOutputFolder, Properties.Resources.StrBtnBrowseToolTip);
            toolTipDlg.SetToolTip(checkBoxOpenLogAfter, Properties.Resources.StrCheckOpenLogToolTip);
            toolTipDlg.SetToolTip(buttonShowHelp, Properties.Resources.StrBtnHelpToolTip);
        }

        /// <summary>
        /// This text is set as parameter on start of tool. Options from last session will be used.
        /// </summary>
        /// <param name="strRunWithLastOption">The string for the indicator to run with "last option"</param>
        public void setRunWithLastOption(string strRunWithLastOption)
        {
            // Any argument containing "runwithlastoption" as a substring turns the flag on.
            // Nothing here ever turns it off.
            if(strRunWithLastOption.Contains("runwithlastoption")) mEwArchiveManager.mbRunwithlastoption = true;
        }
        
        /// <summary>
        /// Text will be displayed at labelApplicationStatus and color will be changed
        /// </summary>
        /// <param name="strProgressText">The text of appication status which will be displayed</param>
        /// <param name="textColor">The color of text of appication status</param>
        public void setApplicationStatus(string strProgressText, Color textColor)
        {
            labelApplicationStatus.Text = strProgressText;
            labelApplicationStatus.ForeColor = textColor;
            // Refresh repaints at once, so the text appears even while the UI thread is busy with
            // work that does not pump messages.
            labelApplicationStatus.Refresh();
        }

        /// <summary>
        /// Text will be set to default. The default text indicates that the application is not running.
        /// </summary>
        public void setApplicationStatusNotRunning()
        {
            setApplicationStatus(Properties.Resources.StrAppStatusAppIsNotRunning, Color.Red);
        }

        /// <summary>
        /// Text will be displayed at progressText and color will be changed
        /// </summary>
        /// <param name="strProgressText">The text of progress which will be displayed</param>
        /// <param name="textColor">The color of progress text which will be displayed</param>
        /// <param name="bSnake">defines if progress bar should be filled</param>
        public void setProgress(string strProgressText, bool bSnake = false, Color textColor = default)
        {
            labelProgress.Text = strProgressText;
            labelProgress.ForeColor = textColor;
            labelProgress.Refresh();
            // Marquee shows ongoing work of unknown length; Blocks is the idle or finished state.
            EwProgressBar.Style = bSnake
                ? ProgressBarStyle.Marquee
                : ProgressBarStyle.Blocks;
        }

        /// <summary>
        /// The archive process is completed. Text will be displayed at progressText and color will be set to green
        /// </summary>
        public void setProgressComplete()
        {
            setProgress(Properties.Resources.StrStepArchiveComplete, false, Color.Green);
            btnOk.Enabled = true;
            buttonShowHelp.Enabled = true;
            // Only a completed archive stamps the last archive date; a failed one leaves it
            // unchanged. The box is then reloaded from the stored value.
            mEwArchiveManager.mEwRegistryOptions.setValue_LastArchiveDate();
            textBoxArchiveDate.Text = mEwArchiveManager.mEwRegistryOptions.getValue_LastArchiveDate().ToString();
        }

        /// <summary>
        /// The archive process has failed.
        /// </summary>
        public void setProgressFailed()
        {
            setProgress(Properties.Resources.StrStepArchiveFailed, false, Color.Red);
            // Both the complete and failed paths re-enable OK and Help.
            btnOk.Enabled = true;
            buttonShowHelp.Enabled = true;
        }

        /// <summary>
        /// This method will be called before diaolog will be displayed. Used to set initial options.
        /// </summary>
        private void EwEnvironmentArchiverDlg_Load(object sender, EventArgs e)
        {
            // Clears the placeholder texts that InitializeControlStrings put into the progress and
            // status labels.
            setProgress(string.Empty, false, Color.Black);
            setApplicationStatus(string.Empty, Color.Black);
            // Setting the radio buttons raises radioButton_CheckedChanged. That writes the mode
            // back and sets whether checkBoxExcludeProjects is enabled, so this must stay ahead of
            // the checkbox loading below.
            fillListCheckBox();
            textBoxOutputFolder.Focus();
            textBoxOutputFolder.Select();
            Icon = Properties.Resources.idi_archive_do_zip;

            // Tag keeps the title without the version suffix.
            this.Tag = this.Text;
            this.Text = this.Text + " V" 
                + Assembly.GetExecutingAssembly().GetName().Version;
            textBoxArchiveDate.Text = mEwArchiveManager.mEwRegistryOptions.getValue_LastArchiveDate().ToString();
            textBoxOutputFolder.Text = mEwArchiveManager.mEwRegistryOptions.getValue_ArchivePath();
            // Assigning Checked fires the CheckedChanged handlers, which write the same value
            // straight back to the registry.
            checkBoxCloseAfterArchive.Checked = mEwArchiveManager.mEwRegistryOptions.getValue_CloseExeAfter();
            checkBoxOpenLogAfter.Checked = mEwArchiveManager.mEwRegistryOptions.getValue_OpenLogAfter();
            // Setting Checked raises checkBoxExcludeProjects_CheckedChanged. That stores the value
            // again and disables radioButtonAllProject when it is true.
            checkBoxExcludeProjects.Checked = mEwArchiveManager.mEwRegistryOptions.getValue_OptionExcludeProject();
            EwInteropFactoryX interopFactory = new EwInteropFactoryX();
            textBoxExeFileName.Text = EwUtilsRegistry.findExeFromApi();
            if (string.IsNullOrEmpty(textBoxOutputFolder.Text)) textBoxOutputFolder.Text = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            //always account the "runwithlastoption"
            if (mEwArchiveManager.mbRunwithlastoption)
            {
                // This runs inside Load, before the dialog is first shown. The mode comes from the
                // radio buttons, which fillListCheckBox has already set from the stored option.
                mEwArchiveManager.runArchive(getSelectedArchiveMode());
            }
        }

        private bool initRadioButtonOption(RadioButton radioButton, EwArchiveMode eEwArchiveMode, EwArchiveMode eEwArchiveModeActive)
        {
            radioButton.Text = EwArchiveManager.getStrOptionName(eEwArchiveMode);
            radioButton.Tag = eEwArchiveMode;
            // Returns the assigned Checked value. Each button gets a distinct mode, so at most one
            // returns true.
            return radioButton.Checked = (eEwArchiveMode == eEwArchiveModeActive);
        }

        /// <summary>
        /// This method will set archiv options to group boxes for projects and system.
        /// </summary>
        private void fillListCheckBox()
        {
            EwArchiveMode eEwArchiveModeActive = mEwArchiveManager.mEwRegistryOptions.getValue_OptionSelected();
            // A stored Unknown mode defaults to All projects.
            if (eEwArchiveModeActive == EwArchiveMode.kArchiveModeUnknown) eEwArchiveModeActive = EwArchiveMode.kArchiveModeAllProjects;

            // Apply to GUI
            bool bChecked = false;
            bChecked |= initRadioButtonOption(radioButtonAllProject, EwArchiveMode.kArchiveModeAllProjects, eEwArchiveModeActive);
            bChecked |= initRadioButtonOption(radioButtonAllObjects, EwArchiveMode.kArchiveModeAllObjects, eEwArchiveModeActive);
            bChecked |= initRadioButtonOption(radioButtonModifiedUser, EwArchiveMode.kArchiveModeObjectModifiedByUser, eEwArchiveModeActive);
            bChecked |= initRadioButtonOption(radioButtonModifiedSince, EwArchiveMode.kArchiveModeObjectModifiedByUserSince, eEwArchiveModeActive);

            // Reached only when the stored mode matches none of the four buttons; in that case All
            // objects is selected.
            if (!bChecked) radioButtonAllObjects.Checked = true;
        }
        
        /// <summary>
        /// Gets the Checked radio button value of the set of radio buttons
        /// </summary>
        private EwArchiveMode getSelectedArchiveMode()
        {
            if (radioButtonAllProject.Checked) return EwArchiveMode.kArchiveModeAllProjects;
            else if (radioButtonAllObjects.Checked) return EwArchiveMode.kArchiveModeAllObjects;
            else if (radioButtonModifiedUser.Checked) return EwArchiveMode.kArchiveModeObjectModifiedByUser;
            else if (radioButtonModifiedSince.Checked) return EwArchiveMode.kArchiveModeObjectModifiedByUserSince;
            else return EwArchiveMode.kArchiveModeUnknown;
         }

        private void saveOptionsToRegistry()
        {
            mEwArchiveManager.mEwRegistryOptions.setValue_OptionSelected(getSelectedArchiveMode());
            mEwArchiveManager.mEwRegistryOptions.setValue_ArchivePath(textBoxOutputFolder.Text);
            mEwArchiveManager.mEwRegistryOptions.setValue_CloseExeAfter(checkBoxCloseAfterArchive.Checked);
            mEwArchiveManager.mEwRegistryOptions.setValue_OpenLogAfter(checkBoxOpenLogAfter.Checked);
            mEwArchiveManager.mEwRegistryOptions.setValue_OptionExcludeProject(checkBoxExcludeProjects.Checked);

        }

        /// <summary>
        /// Option (Hidden): When clicked all current options will be saved in the Registry key.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            saveOptionsToRegistry();
        }

        /// <summary>
        /// Command button. Runs the selected archive option save in Registry key.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            saveOptionsToRegistry();
            mEwArchiveManager.runArchive(mEwArchiveManager.mEwRegistryOptions.getValue_OptionSelected());
        }

        /// <summary>
        /// Command button. Terminates application.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the message loop of the whole application, not just this form.
            Application.Exit();
        }
        
        /// <summary>
        /// Event. This event is triggered when archive option has changed. 
        /// New state is saved to the Registry key.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Fires for every button whose Checked state changes, so one switch can write more
            // than once. Each call reads the current selection.
            mEwArchiveManager.mEwRegistryOptions.setValue_OptionSelected(getSelectedArchiveMode());
            // Excluding projects is offered only when the mode is not All projects.
            checkBoxExcludeProjects.Enabled = getSelectedArchiveMode() != EwArchiveMode.kArchiveModeAllProjects;
        }
       
        
        /// <summary>
        /// Command button. "..." - Opens a new dialog to allow manual selection of the file to use as an app to run for archiving.
        /// </summary>
        private void buttonAppSelect_Click(object sender, EventArgs e)
        {
            string strFile = textBoxExeFileName.Text;
            // A path that does not exist is cleared, so the dialog is not started in a missing
            // location.
            if (!File.Exists(strFile)) strFile = "";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = strFile == "" ? "" : Path.GetDirectoryName(strFile);
            openFileDialog1.Filter = "exe files (*.exe)|*.exe";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = strFile;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strFile = openFileDialog1.FileName;
                textBoxExeFileName.Text = strFile;
                mEwArchiveManager.mEwRegistryOptions.setValue_ExeFilePath(strFile);
            }
        }

        /// <summary>
        /// Command button. "..." - Opens a new dialog to allow manual selection of the output folder for archiving.
        /// </summary>
        private void buttonSelectOutputFolder_Click(object sender, EventArgs e)
        {
            string strFile = textBoxOutputFolder.Text;
            // A folder that does not exist is cleared before it is used as the picker's starting
            // directory.
            if (!Directory.Exists(strFile)) strFile = "";
            EwSelectFolderBox ewsdlg = new EwSelectFolderBox();
            ewsdlg.InitialDirectory = strFile;
            ewsdlg.Title = groupBoxOutputFolder.Text;
            // The form handle makes the picker modal to this window. The result is stored only
            // when show returns true.
            if (ewsdlg.show(this.Handle))
            {
                strFile = ewsdlg.FileName;
                textBoxOutputFolder.Text = strFile;
                mEwArchiveManager.mEwRegistryOptions.setValue_ArchivePath(strFile);
            }
        }

        /// <summary>
        /// Multi command button handler. "Run With", and "Output Folder". Starts app or opens output folder, according to button.
        /// </summary>
        private void onButtonOpenFile(object sender, EventArgs e)
        {
            // Shared by "Run" and "Output Folder". Dispatch is by sender identity, and any other
            // sender is ignored.
            if (sender is Button)
            {
                if (sender == buttonAppRun)
                {
                    // Any answer other than Yes cancels starting the application.
                    if (MessageBox.Show(Properties.Resources.StrMsgNoNeedToRunApp, Properties.Resources.StrArchive, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                    EwAPIX fenvoLin = null;
                    EwApplicationX ewApp = null;
                    EwEnvironmentX ewEnv = null;
                    mEwArchiveManager.startElectricalApp(ref fenvoLin, ref ewApp, ref ewEnv);
                }
                else if (sender == buttonOpenOutputFolder)
                {
                    // Quotes keep a folder path containing spaces as one argument to explorer.
                    Process.Start("explorer.exe", "\"" + textBoxOutputFolder.Text + "\"");
                }
            }
        }

        /// <summary>
        /// Option: Close application after archiving. Checkbox invisible.
        /// </summary>
        private void checkBoxCloseAfterArchive_CheckedChanged(object sender, EventArgs e)
        {
            mEwArchiveManager.mEwRegistryOptions.setValue_CloseExeAfter(checkBoxCloseAfterArchive.Checked);
        }

        /// <summary>
        /// Option: When a ZIP file is created, Log file is opened. Checked by default and recommended, otherwise user feedback is hidden.
        /// </summary>
        
        private void checkBoxOpenLogAfter_CheckedChanged(object sender, EventArgs e)
        {
            mEwArchiveManager.mEwRegistryOptions.setValue_OpenLogAfter(checkBoxOpenLogAfter.Checked);
        }

        /// <summary>
        /// Option: Exclude projects from archive. Projects included by default.
        /// </summary>
        
        private void checkBoxExcludeProjects_CheckedChanged(object sender, EventArgs e)
        {
            mEwArchiveManager.mEwRegistryOptions.setValue_OptionExcludeProject(checkBoxExcludeProjects.Checked);
            // The reverse coupling: while projects are excluded, All projects cannot be chosen. It
            // is disabled but not unchecked.
            radioButtonAllProject.Enabled = !checkBoxExcludeProjects.Checked;
        }

        /// <summary>
        /// Command button. "User" - Can trigger a user login dialog.
        /// </summary>
        
        private void buttonUser_Click(object sender, EventArgs e)
        {
            EwUserLoginDlg ewLoginDlg = new EwUserLoginDlg(mEwArchiveManager);
            // Modal to this form, and shares this dialog's archive manager.
            ewLoginDlg.ShowDialog(this);
            ewLoginDlg.Dispose();
        }

        /// <summary>
        /// Event for key pressed.
        /// </summary>
        private void EwEnvironmentArchiverDlg_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 reaches this handler even when a child control has focus, because KeyPreview is
            // set in the designer.
            if (e.KeyCode == Keys.F1)
            {
                mEwArchiveManager.showHelpTopic();
            }
        }

        /// <summary>
        /// For Help button press, open help.
        /// </summary>

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            mEwArchiveManager.showHelpTopic();
        }
    }
}
