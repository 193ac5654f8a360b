/*
 * Archives the FenvoLin environment into a timestamped .tewzip file by driving the application's
 * COM API from a BackgroundWorker, and reports status to the Program.mEnvironmentArchiverDlg
 * dialog. runArchive checks the mode and output folder on the UI thread. The worker then runs
 * archiveEnvInThread, which connects through initialiseElectricalApp, checks the version,
 * configures and runs the archive from registry options, and writes a report log beside it.
 * Connecting goes through get2dApplicationAPI, which logs a background instance in or attaches to
 * a running one; startElectricalApp launches the executable and polls that method until it
 * connects. The three COM handles are instance fields shared by archiving and the help command, so
 * a connection made by one is reused by the other.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EwCsUtility;
using EwEnvironmentArchiver.Properties;

namespace EwEnvironmentArchiver
{
    public class EwArchiveManager
    {
        private const int nVal1 = 117081;
        /// <summary>
        /// Second half of the code built by getAppCode, appended after sVal4.
        /// </summary>
        private const string sVal3 = "<APP_CODE_PART_2>";

        /// <summary>
        /// Output folder set by runArchive on the UI thread before the worker starts;
        /// archiveEnvInThread reads it for both the archive name and the report, so it must be set
        /// first.
        /// </summary>
        private string mStrArchivePath;
        private const string strPrefix = "EWX";
        /// <summary>
        /// Minimum major version; checkApplicationVersion compares against 2020.0, so 2020.x and
        /// later pass and 2019.x fails.
        /// </summary>
        private const int mnMinVersion = 2020;
        private const int nVal2 = 13174;
        private const string sVal4 = "<APP_CODE_PART_1>";
        /// <summary>
        /// Registry-backed settings: output folder, login, selected mode, last archive date and the
        /// post-run options are all read from here at run time.
        /// </summary>
        public EwRegistryOptions mEwRegistryOptions = new EwRegistryOptions();
        /// <summary>
        /// Unattended mode: an empty output folder falls back to the temp folder, the start
        /// confirmation is skipped and the application exits when archiving finishes.
        /// </summary>
        public bool mbRunwithlastoption = false;
        /// <summary>
        /// Process launched by startElectricalApp; it is reused for later launches and is the only
        /// instance that the close-after option shuts down.
        /// </summary>
        public System.Diagnostics.Process newEwProcess = null;
        /// <summary>
        /// Report text, rebuilt by each archive run and written by saveReport.
        /// </summary>
        private string mStrError = "";
        /// <summary>
        /// COM handles shared by the archive worker and the help worker; they are passed by ref so
        /// get2dApplicationAPI can fill them in, and a handle set by one path is reused by the
        /// next.
        /// </summary>
        private FenvoLin.EwAPIX mewAPIXbackground = null;
        private FenvoLin.EwApplicationX mewApplicationX = null;
        private FenvoLin.EwEnvironmentX mewEnvironment = null;

        /// <summary>
        /// Maps a mode to its display text from Resources; getStrOptionFromName is the reverse
        /// mapping, so the two must stay in step when a mode is added. kArchiveModeUnknown and any
        /// other value give an empty string.
        /// </summary>
        public static string getStrOptionName(FenvoLin.EwArchiveMode eEwArchiveMode)
        {
            switch (eEwArchiveMode)
            {
                case FenvoLin.EwArchiveMode.kArchiveModeAllProjects:
                    return Resources.StrOptionArchiveAllProjects;
                case FenvoLin.EwArchiveMode.kArchiveModeAllObjects:
                    return Resources.StrOptionArchiveAllObjects;
                case FenvoLin.EwArchiveMode.kArchiveModeObjectModifiedByUser:
                    return Resources.StrOptionArchiveObjectsModifiedByUser;
                case FenvoLin.EwArchiveMode.kArchiveModeObjectModifiedByUserSince:
                    return Resources.StrOptionArchiveObjectsModifiedSince;
            }
            return "";
        }

        /// <summary>
        /// Compares the text with each of the four resource strings in turn; text matching none of
        /// them gives kArchiveModeUnknown, which runArchive rejects with a warning.
        /// </summary>
        public static FenvoLin.EwArchiveMode getStrOptionFromName(string strOptionName)
        {
            if (strOptionName == Resources.StrOptionArchiveAllProjects) return FenvoLin.EwArchiveMode.kArchiveModeAllProjects;
            else if (strOptionName == Resources.StrOptionArchiveAllObjects) return FenvoLin.EwArchiveMode.kArchiveModeAllObjects;
            else if (strOptionName == Resources.StrOptionArchiveObjectsModifiedByUser) return FenvoLin.EwArchiveMode.kArchiveModeObjectModifiedByUser;
            else if (strOptionName == Resources.StrOptionArchiveObjectsModifiedSince) return FenvoLin.EwArchiveMode.kArchiveModeObjectModifiedByUserSince;
            return FenvoLin.EwArchiveMode.kArchiveModeUnknown;
        }

        /// <summary>
        /// Suffix added to the archive file name so the file shows which mode produced it; an
        /// unlisted mode adds nothing.
        /// </summary>
        private static string getStrOptionPrefix(FenvoLin.EwArchiveMode eEwArchiveMode)
        {
            switch (eEwArchiveMode)
            {
                case FenvoLin.EwArchiveMode.kArchiveModeAllProjects:
                    return "_ArchiveModeAllProjects";
                case FenvoLin.EwArchiveMode.kArchiveModeAllObjects:
                    return "_ArchiveModeAllObjects";
                case FenvoLin.EwArchiveMode.kArchiveModeObjectModifiedByUser:
                    return "_ArchiveModeObjectModifiedByUser";
                case FenvoLin.EwArchiveMode.kArchiveModeObjectModifiedByUserSince:
                    return "_ArchiveModeObjectModifiedByUserSince";
            }
            return "";
        }

        /// <summary>
        /// Builds the archive path from the folder, the local time to the minute and the mode
        /// suffix. For folder C:\Out and kArchiveModeAllObjects the result is
        /// C:\Out\&lt;year&gt;_&lt;month&gt;_&lt;day&gt;-&lt;hour&gt;_&lt;minute&gt;_ArchiveModeAllObjects.tewzip.
        /// Two runs in the same minute with the same mode give the same name.
        /// </summary>
        public static string getArchiveName(string strArchivePath, FenvoLin.EwArchiveMode eEwArchiveMode)
        {
            string strMode = getStrOptionPrefix(eEwArchiveMode);
            return strArchivePath + "\\" + System.DateTime.Now.ToString("yyyy_MM_dd-HH_mm") + strMode + ".tewzip";
        }

        /// <summary>
        /// Checks its inputs on the UI thread, then hands the archive to a BackgroundWorker so the
        /// dialog stays responsive. The mode argument is only checked against kArchiveModeUnknown
        /// here; the worker reads the mode to archive from the registry options.
        /// </summary>
        public void runArchive(FenvoLin.EwArchiveMode eEwArchiveMode)
        {
            // start archiving
            Program.mEnvironmentArchiverDlg.setProgress("");

            // Check if an archiving mode was selected
            if (eEwArchiveMode == FenvoLin.EwArchiveMode.kArchiveModeUnknown)
            {
                MessageBox.Show(Resources.StrMsgSelectArchivingOption, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // check output folder
            mStrArchivePath = mEwRegistryOptions.getValue_ArchivePath();
            // In unattended mode a missing folder setting falls back to the user's temp folder
            // instead of stopping the run.
            if (string.IsNullOrEmpty(mStrArchivePath) && mbRunwithlastoption)
                mStrArchivePath = System.IO.Path.GetTempPath();
            if (string.IsNullOrEmpty(mStrArchivePath))
            {
                MessageBox.Show(Resources.StrMsgNoOutputFolderDefined, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A configured folder that does not exist is an error in both modes; no folder is
            // created.
            if (!System.IO.Directory.Exists(mStrArchivePath))
            {
                MessageBox.Show(Resources.StrErrorOutputFolderNotExist, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Interactive runs ask before starting; answering No returns with the OK button still
            // enabled.
            if (!mbRunwithlastoption)
            {
                if (MessageBox.Show(Resources.StrMsgStartArchiveNow, Program.getStrAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            }

            Program.mEnvironmentArchiverDlg.setProgress(Resources.StrStepInitApplication);
            // Re-enabled only by backgroundWorker_RunWorkerCompleted, which blocks a second run
            // while one is in progress.
            Program.mEnvironmentArchiverDlg.btnOk.Enabled = false;

            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker()
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = true
            };
            backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Returns at once; archiveEnvInThread runs on a thread-pool thread and the completed
            // handler fires when it returns.
            backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {            
            // The return code is discarded; outcomes reach the user through message boxes, the
            // progress display and the report file.
            archiveEnvInThread(sender as System.ComponentModel.BackgroundWorker);
        }

        /// <summary>
        /// Re-enables both buttons after the archive worker finishes, whether it succeeded or not,
        /// and ends the application in unattended mode.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.btnOk.Enabled = true));
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.buttonShowHelp.Enabled = true));

            if (mbRunwithlastoption) 
                Application.Exit();
        }

        /// <summary>
        /// Connects in two stages: get2dApplicationAPI with starting allowed, then
        /// startElectricalApp for any result but a login or database failure. Those three failures
        /// have already shown their message in get2dApplicationAPI, so they end here with false and
        /// no launch attempt.
        /// </summary>
        private bool initialiseElectricalApp(ref FenvoLin.EwAPIX mEwAPIX_background, ref FenvoLin.EwApplicationX mEwApplicationX, ref FenvoLin.EwEnvironmentX mEwEnvironment)
        {
            bool bOk = true;

            FenvoLin.EwErrorCode eResult = get2dApplicationAPI(false, ref mEwAPIX_background, ref mEwApplicationX, ref mEwEnvironment);
            switch (eResult)
            {
                case FenvoLin.EwErrorCode.EW_INVALID_USER:
                case FenvoLin.EwErrorCode.EW_INVALID_RIGHT:
                case FenvoLin.EwErrorCode.EW_DATABASE_CONNECTION_ERROR:
                    bOk = false;
                    break;
                default:
                    // Covers success too: with a live application handle startElectricalApp only
                    // rechecks it and reports it as already open.
                    bOk = startElectricalApp(ref mEwAPIX_background, ref mEwApplicationX, ref mEwEnvironment);
                    break;
            }

            return bOk;
        }

        /// <summary>
        /// Parses the version text with System.Version and compares it with nMinVersion.0. With the
        /// minimum 2020, text 2021.3 passes and 2019.4 fails. Text that Version cannot parse,
        /// including a single number with no dot, throws and is treated as too old.
        /// </summary>
        private bool checkApplicationVersion(int nMinVersion, ref FenvoLin.EwApplicationX eApplicationX)
        {
            if (eApplicationX == null) return false;
            try
            {
                Version version = new Version(eApplicationX.getApplicationVersion());
                Version minVersion = new Version(nMinVersion, 0);

                return version.CompareTo(minVersion) >= 0;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Runs the help command on a worker because connecting to the application can block for
        /// seconds; the wait cursor is set on the UI thread before the worker starts.
        /// </summary>
        public void showHelpTopic()
        {
            Cursor.Current = Cursors.WaitCursor;
            
            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker()
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = true
            };
            backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerHelpTopicDoWork);
            backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorkerHelpTopicDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            helpInThread();
        }

        /// <summary>
        /// Tries an instance that is already reachable first, and only then lets
        /// get2dApplicationAPI start one in the background. The command string is sent as shown
        /// through runCommand; any exception or a missing application gives false, which
        /// backgroundWorkerHelpTopicDoWork ignores.
        /// </summary>
        private bool helpInThread()
        {
            if (mewApplicationX == null) get2dApplicationAPI(true, ref mewAPIXbackground, ref mewApplicationX, ref mewEnvironment);
            if (mewApplicationX == null) get2dApplicationAPI(false, ref mewAPIXbackground, ref mewApplicationX, ref mewEnvironment);
            if (mewApplicationX == null) return false;
            try
            {
                mewApplicationX.runCommand("^C^CshowContextHelp EwEnvironmentArchiverDlg");
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns sVal4 followed by sVal3; the result is the code passed to getEwApplication on
        /// both the background and the running-instance path.
        /// </summary>
        private string getAppCode()
        {            
            string assPath = EwUtilsRegistry.findExeFromApi();
            string appCode = "";
            appCode = sVal4 + sVal3;
            return appCode;
        }

        
        /// <summary>
        /// Fills the application and environment handles through the ref parameters. An existing
        /// handle whose getName returns text is reused at once. Otherwise, unless
        /// bGetRunningInstanceOnly is set, it creates a background API, logs in with the registry
        /// credentials and asks it for the application. If that yields nothing, it attaches to an
        /// instance found in the COM running object table. When an application is found, the
        /// returned code is that of getEwEnvironment.
        /// </summary>
        private FenvoLin.EwErrorCode get2dApplicationAPI(bool bGetRunningInstanceOnly, ref FenvoLin.EwAPIX fenvoLinXbackground, ref FenvoLin.EwApplicationX ewApplicationX, ref FenvoLin.EwEnvironmentX ewEnvironment)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Get the FenvoLin and EwApplication
            FenvoLin.EwInteropFactoryX ewInteropFactoryX = null;
            FenvoLin.EwErrorCode eResult = FenvoLin.EwErrorCode.EW_UNDEFINED_ERROR;

            if (ewApplicationX != null)
            {
                try
                {
                    // A dead COM handle throws here; the exception is swallowed and the method
                    // goes on to reconnect.
                    if (!string.IsNullOrEmpty(ewApplicationX.getName())) return FenvoLin.EwErrorCode.EW_NO_ERROR;       // test if already initialised                                        
                }
                catch (Exception)
                {
                }
            }

            // Saved so the buttons can be put back as they were once the attempt ends; in between
            // they are disabled.
            bool bOkEnabled = Program.mEnvironmentArchiverDlg.btnOk.Enabled;
            bool bHelpEnabled = Program.mEnvironmentArchiverDlg.buttonShowHelp.Enabled;

            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.btnOk.Enabled = false));
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.buttonShowHelp.Enabled = false));
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(Resources.StrAppStatusAppIsNotRunning, Color.Red)));

            string appCode = getAppCode();

            // open a new background instance
            try
            {
                // With bGetRunningInstanceOnly set no new API is created, but a background API
                // already held in fenvoLinXbackground is still logged in again below.
                if (!bGetRunningInstanceOnly)
                {
                    Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(Resources.StrAppStatusTryingToStart, Color.Orange)));
                    ewInteropFactoryX = new FenvoLin.EwInteropFactoryX();
                    fenvoLinXbackground = ewInteropFactoryX.getFenvoLin(out eResult);
                }

                if (fenvoLinXbackground != null)
                {
                    // Before login the current directory is moved to the folder holding the API's
                    // path; a missing folder is only written to the console and login goes ahead.
                    string path = EwUtilsRegistry._findFenvoLinPath();
                    try
                    {
                        System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(path) + "\\");
                    }
                    catch (System.IO.DirectoryNotFoundException dirNotFound)
                    {
                        Console.WriteLine("The specified directory does not exist. {0}", dirNotFound);
                    }
                    // Login
                    eResult = fenvoLinXbackground.initializeInBackgroundWithUserRight(0ul, mEwRegistryOptions.getValue_UserLogin(), mEwRegistryOptions.getValue_UserPassword());

                    // Each listed login failure shows its own message and returns straight away;
                    // any other code falls through with no application handle, so the
                    // running-instance lookup below gets a try.
                    switch (eResult)
                    {
                        case FenvoLin.EwErrorCode.EW_NO_ERROR:
                            ewApplicationX = fenvoLinXbackground.getEwApplication(appCode, out eResult);
                            break;
                        case FenvoLin.EwErrorCode.EW_INVALID_USER:
                            MessageBox.Show(Resources.StrMsgInvalidUserRights, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return eResult;
                        case FenvoLin.EwErrorCode.EW_INVALID_RIGHT:
                            MessageBox.Show(Resources.StrMsgInvalidFeatureRights, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return eResult;
                        case FenvoLin.EwErrorCode.EW_DATABASE_CONNECTION_ERROR:
                            MessageBox.Show(Resources.StrMsgCannotConnectDatabase, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return eResult;
                    }
                }
            }
            catch (COMException)
            {
                // A COM failure after a successful step must not look like success, so EW_NO_ERROR
                // becomes EW_INVALID_OBJECT; an earlier error code is kept.
                if (eResult == FenvoLin.EwErrorCode.EW_NO_ERROR) eResult = FenvoLin.EwErrorCode.EW_INVALID_OBJECT;
            }


            // eventually return the instance of the app that was already opened
            if (ewApplicationX == null)
            {
                // Marshal.GetActiveObject looks the ProgID up in the running object table and
                // finds a factory only when some process has registered one there; otherwise it
                // throws COMException and the handle stays null.
                try
                {
                    // look for an application that might be already initialized
                    ewInteropFactoryX = (FenvoLin.EwInteropFactoryX)Marshal.GetActiveObject("FenvoLin.EwInteropFactoryX");
                    if (ewInteropFactoryX != null)
                    {
                        ewApplicationX = ewInteropFactoryX.getEwApplication(appCode, out eResult);
                    }
                }
                catch (Exception e) when (e is COMException || e is NotImplementedException)
                {
                }
            }

            if (ewApplicationX != null)
            {
                ewEnvironment = ewApplicationX.getEwEnvironment(out eResult);

                // Green means the tool attached to an instance without a background API; blue
                // means the background API produced the application.
                if (fenvoLinXbackground == null)
                    Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(Resources.StrAppStatusAppIsOpened, Color.Green)));
                else
                    Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(Resources.StrAppStatusAppIsStartedInBackGround, Color.Blue)));
            }


            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.btnOk.Enabled = bOkEnabled));
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.buttonShowHelp.Enabled = bHelpEnabled));


            return eResult;
        }


        /// <summary>
        /// Makes sure an application is reachable, launching its executable when needed. The checks
        /// run in order: recheck the current handle, accept a still-running launched process, look
        /// for an existing instance, and only then start the executable and poll for a connection.
        /// Returns true as soon as any step yields an application.
        /// </summary>
        public bool startElectricalApp(ref FenvoLin.EwAPIX fenvoLinXbackground, ref FenvoLin.EwApplicationX ewApplicationX, ref FenvoLin.EwEnvironmentX ewEnvironment)
        {
            // The executable path comes from the registry; without one nothing can be launched, so
            // false is returned before any connection attempt.
            string appExe = EwUtilsRegistry.findExeFromApi();
            if (string.IsNullOrEmpty(appExe)) return false;

            // try to get a running instance of the application
            FenvoLin.EwErrorCode eResult = FenvoLin.EwErrorCode.EW_UNDEFINED_ERROR;
            if (ewApplicationX != null) eResult = get2dApplicationAPI(true, ref fenvoLinXbackground, ref ewApplicationX, ref ewEnvironment);

            try
            {
                // HasExited throws when the Process object has no process associated with it; that
                // case returns false rather than launching again.
                if ((newEwProcess != null && !newEwProcess.HasExited) || ewApplicationX != null)
                {
                    Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(Resources.StrAppStatusAppIsAlreadyOpened, Color.Green)));
                    return true;
                }
            }
            catch
            {
                return false;
            }

            if (fenvoLinXbackground == null)
            {
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(Resources.StrAppStatusLookingForApplication, Color.Orange)));
                // try to get the instance in the background
                eResult = get2dApplicationAPI(true, ref fenvoLinXbackground, ref ewApplicationX, ref ewEnvironment);
                if (ewApplicationX != null)
                {
                    return true;
                }
            }

            // start the application
            if (newEwProcess == null) newEwProcess = new System.Diagnostics.Process();
            newEwProcess.StartInfo.FileName = appExe;
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(Resources.StrAppStatusOpeningApplication, Color.Orange)));

            // Process.Start returns false when no new process was started, for example when an
            // existing process resource is reused.
            if (!newEwProcess.Start()) return false;
            
            bool bOkEnabled = Program.mEnvironmentArchiverDlg.btnOk.Enabled;
            bool bHelpEnabled = Program.mEnvironmentArchiverDlg.buttonShowHelp.Enabled;

            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.btnOk.Enabled = false));
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.buttonShowHelp.Enabled = false));
            
            // wait for the startup
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(2));
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(Resources.StrAppStatusWaitingForApplication, Color.Orange)));
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(2));

            // After the launch the dialog is restored if minimized and activated, which brings it
            // to the front while the connection is polled.
            if (Program.mEnvironmentArchiverDlg.WindowState == FormWindowState.Minimized)
            {
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.WindowState = FormWindowState.Normal));
            }
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.Activate()));

            bool bOk = false;
            // Up to five attempts, two seconds apart, after the four-second start-up wait, so a
            // run where every attempt fails waits at least 14 seconds.
            int nMaxCall = 5;
            // check if the application started         
            for (int i = 1; i <= nMaxCall; ++i)
            {
                // Invoke runs the delegate synchronously on the UI thread, so the captured loop
                // variable i shows the current attempt, such as 3 of 5.
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatus(string.Format(Resources.StrAppStatusConnectingToApplication_N_N, i, nMaxCall), Color.Orange)));
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(2));
                try
                {
                    // Attempts 1 to 4 only look for the launched instance; the fifth passes false
                    // and also lets get2dApplicationAPI create a background instance.
                    eResult = get2dApplicationAPI(i < nMaxCall, ref fenvoLinXbackground, ref ewApplicationX, ref ewEnvironment);
                    bOk = eResult == FenvoLin.EwErrorCode.EW_NO_ERROR;
                    // Success ends the polling; a failure shows a message only on the last
                    // attempt, with a license-specific text for EW_INVALID_LICENSE.
                    if (bOk)
                    {
                        break;
                    }
                    else if (i == nMaxCall)
                    {
                        // Test error message
                        if (eResult == FenvoLin.EwErrorCode.EW_INVALID_LICENSE)
                        {
                            MessageBox.Show(Resources.StrErrorInvalidLicense, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(Resources.StrMsgCannotFindStartApplication, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }                        
                    }
                }
                catch (COMException)
                {
                }
            }

            // The saved button states are restored whether or not the connection succeeded.
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.btnOk.Enabled = bOkEnabled));
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.buttonShowHelp.Enabled = bHelpEnabled));

            return bOk;
        }

        /// <summary>
        /// Runs on the archive worker thread. Stops with EW_NO_ENVIRONMENT_AVAILABLE and a failed
        /// progress state when the application cannot be reached, is older than mnMinVersion, or
        /// yields no environment or archive object. Otherwise it configures the archive object from
        /// the registry options, archives to a timestamped file in mStrArchivePath, saves a report,
        /// and closes the launched application if that option is set.
        /// </summary>
        private FenvoLin.EwErrorCode archiveEnvInThread(System.ComponentModel.BackgroundWorker bw)
        {
            FenvoLin.EwErrorCode eResult = FenvoLin.EwErrorCode.EW_UNDEFINED_ERROR;

            if (!initialiseElectricalApp(ref mewAPIXbackground, ref mewApplicationX, ref mewEnvironment))
            {
                MessageBox.Show(Resources.StrMsgCannotFindStartApplication, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setProgressFailed()));
                return FenvoLin.EwErrorCode.EW_NO_ENVIRONMENT_AVAILABLE;
            }

            // Runs after the connection so the version is read from the live application; a null
            // handle also fails here.
            if (!checkApplicationVersion(mnMinVersion, ref mewApplicationX))
            {
                MessageBox.Show(string.Format(Resources.StrMsgRequireMinVersionX, mnMinVersion), Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setProgressFailed()));
                return FenvoLin.EwErrorCode.EW_NO_ENVIRONMENT_AVAILABLE;
            }
            Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setProgress(Resources.StrStepArchiving, true, Color.Orange)));
            
            if (mewEnvironment == null)
            {
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setProgressFailed()));
                MessageBox.Show(Resources.StrMsgApiNotLoaded, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return FenvoLin.EwErrorCode.EW_NO_ENVIRONMENT_AVAILABLE;
            }

            FenvoLin.IEwArchiveEnvironmentX ewArchiveEnvironmentX = mewEnvironment.getEwArchiveEnvironment(out eResult);
            if (ewArchiveEnvironmentX == null)
            {
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setProgressFailed()));
                MessageBox.Show(Resources.StrMsgApiNotLoaded, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return FenvoLin.EwErrorCode.EW_NO_ENVIRONMENT_AVAILABLE;
            }

            // Archive
            string archiveName = getArchiveName(mStrArchivePath, mEwRegistryOptions.getValue_OptionSelected());

            // Each setter overwrites eResult, so archive() decides the final code unless it
            // throws, in which case the code of setArchiveProject is kept. The registry mode is
            // used both for the file suffix and for setArchiveMode.
            eResult = ewArchiveEnvironmentX.setDate(mEwRegistryOptions.getValue_LastArchiveDate());
            eResult = ewArchiveEnvironmentX.setArchivePath(archiveName);
            eResult = ewArchiveEnvironmentX.setArchiveMode(mEwRegistryOptions.getValue_OptionSelected());
            // The registry option excludes projects, so it is negated for setArchiveProject.
            eResult = ewArchiveEnvironmentX.setArchiveProject(!mEwRegistryOptions.getValue_OptionExcludeProject());

            bool bExecuted = false;
            
            try
            {
                // Start to archive the projects
                eResult = ewArchiveEnvironmentX.archive();
                // Set only when archive() returns; an exception leaves it false, which turns the
                // progress display to failed.
                bExecuted = true;
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.StrMsgApplicationNotResponding, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            bool bArchiveComplete = true;
            // A write failure skips the report file and forces the failed progress state even
            // though archive() returned.
            if (eResult == FenvoLin.EwErrorCode.EW_CAN_NOT_WRITE || eResult == FenvoLin.EwErrorCode.EW_NO_WRITE_PERMISSION)
            {
                MessageBox.Show(Resources.StrMsgCannotWriteToOutputFolder, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // skip to failed status
                bExecuted = false;
                bArchiveComplete = false;
            }
            // A rights failure only adds a message; the progress state still follows bExecuted.
            if (eResult == FenvoLin.EwErrorCode.EW_INVALID_RIGHT)
            {
                MessageBox.Show(Resources.StrMsgUserCannotArchiveEnvironment, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // On any failure the error code and the API's last archive error are added to the
            // report text ahead of the archive name. Each run starts its report text afresh.
            mStrError = "";
            if (eResult != FenvoLin.EwErrorCode.EW_NO_ERROR)
            {
                // A failed run's report thus reads the code name, a colon and a line break, the
                // API's last error text and a line break, then the archive path.
                mStrError += eResult.ToString() + ": \n";
                FenvoLin.EwErrorCode eLastErrorResult;
                mStrError += ewArchiveEnvironmentX.getLastArchiveError(out eLastErrorResult) + "\n";
            }

            mStrError += archiveName;

            if (bArchiveComplete)
                saveReport(mStrArchivePath, mStrError);

            if (bExecuted)
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setProgressComplete()));
            else
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setProgressFailed()));

            // The five-second pause keeps the final progress state visible before the launched
            // application is closed and, in unattended mode, the program exits.
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));
            // close
            if (mEwRegistryOptions.getValue_CloseExeAfter() && newEwProcess != null && !newEwProcess.HasExited)
            {
                // Only a process this tool launched is closed: CloseMainWindow asks its main
                // window to close, and Close then releases the Process object. The field is
                // cleared so a later run launches afresh.
                newEwProcess.CloseMainWindow();
                newEwProcess.Close();
                newEwProcess = null;
                Program.mEnvironmentArchiverDlg.Invoke(new Action(() => Program.mEnvironmentArchiverDlg.setApplicationStatusNotRunning()));
            }

            // In unattended mode exit is requested here as well as in
            // backgroundWorker_RunWorkerCompleted.
            if (mbRunwithlastoption) 
                Application.Exit();

            return eResult;
        }

        /// <summary>
        /// Writes the report to report_ plus the timestamp to the minute plus .log in the output
        /// folder. StreamWriter replaces an existing file, so of two runs in the same minute only
        /// the later report is kept. A write failure shows a message. The log is opened with its
        /// associated program only if the option is set and the file exists.
        /// </summary>
        private void saveReport(string strReportPath, string strReportTxt)
        {
            string strFilePath = strReportPath + "\\report_" + System.DateTime.Now.ToString("yyyy_MM_dd-HH_mm") + ".log";
            try
            {
                System.IO.StreamWriter file = new System.IO.StreamWriter(strFilePath);
                file.WriteLine(strReportTxt);
                file.Close();
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.StrMsgCannotSaveReport, Program.getStrAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (mEwRegistryOptions.getValue_OpenLogAfter() && System.IO.File.Exists(strFilePath))
            {
                // This local Process hides the newEwProcess field, so opening the log never
                // changes which process the close-after option affects.
                System.Diagnostics.Process newEwProcess = new System.Diagnostics.Process();
                newEwProcess.StartInfo.FileName = strFilePath;
                // Without a program associated with ".log" (always so under mono) the log stays
                // unopened, and the run still completes.
                try { newEwProcess.Start(); }
                catch (System.ComponentModel.Win32Exception) { }
            }
        }
    }
}
