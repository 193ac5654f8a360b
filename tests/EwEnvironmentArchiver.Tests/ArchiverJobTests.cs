/*
 * Drives the archiver's jobs through the dialog, using ArchiverUi to run Program.Main on a shared
 * UI thread. ArchiverUi also empties the archiver's registry values and gives each test an empty
 * output folder. Each test stores options through EwRegistryOptions, then starts the dialog. It
 * then clicks buttons or calls handlers and answers the modal boxes from the test thread. Finally
 * it checks the controls, the raw registry values, and the files left in the folder. Archive
 * checks read manifest.txt from the single .tewzip a run wrote, and the report_*.log beside it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using EwEnvironmentArchiver.Properties;
using FenvoLin;
using Microsoft.Win32;
using Xunit;

namespace EwEnvironmentArchiver.Tests
{
    /// <summary>
    /// One test a job of the archiver, driven through the dialog that Program.Main shows.
    /// </summary>
    public class ArchiverJobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own ArchiverUi. Its
        /// Dispose ends the dialog if it is still running, restores the registry and deletes the
        /// folder.
        /// </summary>
        private readonly ArchiverUi ui = new ArchiverUi();
        private EwRegistryOptions options => ui.Options;
        private string folder => ui.Folder;

        public void Dispose() => ui.Dispose();

        /// <summary>
        /// A login and an output folder are what an archive run checks before it writes, so jobs
        /// that must reach the archive store both.
        /// </summary>
        private void StoreUserAndFolder()
        {
            options.setValue_UserLogin("alice");
            options.setValue_UserPassword("secret");
            options.setValue_ArchivePath(folder);
        }

        /// <summary>
        /// Fails unless exactly one all-projects archive exists. Returns the text of the
        /// manifest.txt entry inside it.
        /// </summary>
        private string ManifestOfTheArchive()
        {
            string archive = Assert.Single(Directory.GetFiles(folder, "*_ArchiveModeAllProjects.tewzip"));
            // The name starts with the run's year, month and day, a dash, then hour and minute,
            // each part separated by underscores.
            Assert.Matches(@"^\d{4}_\d{2}_\d{2}-\d{2}_\d{2}_ArchiveModeAllProjects\.tewzip$", Path.GetFileName(archive));
            using (var zip = ZipFile.OpenRead(archive))
            using (var reader = new StreamReader(zip.GetEntry("manifest.txt").Open()))
                return reader.ReadToEnd();
        }

        [Fact]
        public void DialogOpensWithTextsStoredOptionsTitleAndIcon()
        {
            // Stored before Start because the dialog reads the options when it loads.
            options.setValue_OptionSelected(EwArchiveMode.kArchiveModeAllObjects);
            options.setValue_ArchivePath(folder);
            options.setValue_OpenLogAfter(false);
            options.setValue_OptionExcludeProject(true);

            ui.Start();

            ui.On(() =>
            {
                Assert.Equal(Resources.StrBtnOk, ui.Control<Button>("btnOk").Text);
                Assert.Equal(Resources.StrOptionArchiveAllObjects, ui.Control<RadioButton>("radioButtonAllObjects").Text);
                Assert.True(ui.Control<RadioButton>("radioButtonAllObjects").Checked);
                Assert.Equal(folder, ui.Control<TextBox>("textBoxOutputFolder").Text);
                Assert.False(ui.Control<CheckBox>("checkBoxOpenLogAfter").Checked);
                Assert.True(ui.Control<CheckBox>("checkBoxExcludeProjects").Checked);
                // An unset last archive date shows as DateTime(0), formatted in the current
                // culture.
                Assert.Equal(new DateTime(0).ToString(), ui.Control<TextBox>("textBoxArchiveDate").Text);
                Assert.EndsWith("FenvoLin.Host.exe", ui.Control<TextBox>("textBoxExeFileName").Text);
                Assert.Equal("Environment Archiver V1.0.0.0", ui.Dlg.Text);
                Assert.NotNull(ui.Dlg.Icon);
            });
        }

        [Fact]
        public void WithNoStoredFolderTheOutputFolderIsMyDocuments()
        {
            ui.Start();

            // Nothing is stored for the output folder here, so the dialog falls back to the user's
            // documents folder.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ui.On(() => ui.Control<TextBox>("textBoxOutputFolder").Text));
        }

        [Fact]
        public void OkArchivesWithTheStoredLoginWritesTheReportAndStampsTheDate()
        {
            StoreUserAndFolder();
            // A culture whose time separator is not ':'.
            ui.Culture = new CultureInfo("fi-FI");
            ui.Start();

            ui.Click("btnOk");
            // OK first asks for confirmation, and only the Yes answer lets the archive start.
            Assert.Equal(Resources.StrMsgStartArchiveNow, ArchiverUi.AnswerMessageBox(DialogResult.Yes));
            // Waits for the completed step on the progress label, then for the handler that
            // enables OK again.
            ui.WaitForArchiveEnd(Resources.StrStepArchiveComplete);

            string manifest = ManifestOfTheArchive();
            Assert.Contains("mode=kArchiveModeAllProjects", manifest);
            // The unset last date reaches the manifest as DateTime(0) in a fixed form with ':'
            // separators, even under fi-FI.
            Assert.Contains("since=0001-01-01T00:00:00", manifest);
            Assert.Contains("projects=included", manifest);
            Assert.Contains("user=alice", manifest);
            string report = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "report_*.log")));
            Assert.Contains("_ArchiveModeAllProjects.tewzip", report);
            // The last archive date is stamped only after a successful archive.
            Assert.InRange(options.getValue_LastArchiveDate(), DateTime.Now.AddMinutes(-2), DateTime.Now);
            // The chosen mode is stored as its number, and all projects is "1".
            Assert.Equal("1", ArchiverUi.StoredValue("OptionSelected"));

            // A second archive in the same session reports its own archive alone.
            ui.On(() => ui.Control<RadioButton>("radioButtonAllObjects").Checked = true);
            ui.Click("btnOk");
            ArchiverUi.AnswerMessageBox(DialogResult.Yes);
            ui.WaitForArchiveEnd(Resources.StrStepArchiveComplete);
            // Max takes the report name that sorts last, which here must be the second run's
            // report.
            report = File.ReadAllText(Directory.GetFiles(folder, "report_*.log").Max());
            Assert.Contains("_ArchiveModeAllObjects.tewzip", report);
            Assert.DoesNotContain("_ArchiveModeAllProjects", report);
        }

        [Fact]
        public void RunWithLastOptionArchivesWithoutQuestionAndExits()
        {
            StoreUserAndFolder();
            options.setValue_OptionSelected(EwArchiveMode.kArchiveModeAllProjects);

            // Its own process, as a scheduled run starts it: the run ends the whole program.
            Process run = Process.Start(new ProcessStartInfo(new Uri(typeof(Program).Assembly.CodeBase).LocalPath, "runwithlastoption") { UseShellExecute = false });

            // A scheduled run must end by itself within a minute; a question or a wait would make
            // it time out.
            Assert.True(run.WaitForExit(60000));
            // The separate process reads the same registry values the test stored, so its archive
            // carries the stored user.
            Assert.Contains("user=alice", ManifestOfTheArchive());
            // One run writes one report.
            Assert.Single(Directory.GetFiles(folder, "report_*.log"));
        }

        [Fact]
        public void OptionsPersistAtOnceAndExcludeProjectsAndAllProjectsExcludeEachOther()
        {
            ui.Start();
            var allProjects = ui.Control<RadioButton>("radioButtonAllProject");
            var excludeProjects = ui.Control<CheckBox>("checkBoxExcludeProjects");
            // With no mode stored, the exclude projects box starts disabled.
            Assert.False(ui.On(() => excludeProjects.Enabled));

            ui.On(() => ui.Control<RadioButton>("radioButtonModifiedSince").Checked = true);
            // Each change is written to the registry at once; modified since is stored as "4" and
            // enables exclude projects.
            Assert.Equal("4", ArchiverUi.StoredValue("OptionSelected"));
            Assert.True(ui.On(() => excludeProjects.Enabled));

            ui.On(() => excludeProjects.Checked = true);
            // Exclude projects is stored as "True", and checking it disables the all projects
            // choice.
            Assert.Equal("True", ArchiverUi.StoredValue("ExcludeProject"));
            Assert.False(ui.On(() => allProjects.Enabled));

            ui.On(() => excludeProjects.Checked = false);
            ui.On(() => ui.Control<CheckBox>("checkBoxOpenLogAfter").Checked = false);
            Assert.Equal("False", ArchiverUi.StoredValue("ExcludeProject"));
            // OpenLogAfter is stored as "0" rather than "False": each flag has its own format.
            Assert.Equal("0", ArchiverUi.StoredValue("OpenLogAfter"));
            Assert.True(ui.On(() => allProjects.Enabled));
        }

        [Fact]
        public void UserLoginStoresTheUserAndPasswordEncrypted()
        {
            ui.Start();

            ui.Click("buttonUser");
            // The login box is a separate form, found among the open forms other than the main
            // dialog.
            var login = (EwUserLoginDlg)ArchiverUi.WaitForForm(f => f is EwUserLoginDlg);
            login.Invoke(new Action(() =>
            {
                Assert.Equal(Resources.StrDlgUserLogin, login.Text);
                Assert.True(ArchiverUi.Field<TextBox>(login, "textBoxPassword").UseSystemPasswordChar);
                ArchiverUi.Field<TextBox>(login, "textBoxUserName").Text = "bob";
                ArchiverUi.Field<TextBox>(login, "textBoxPassword").Text = "pa55";
                ArchiverUi.Field<Button>(login, "buttonApply").PerformClick();
            }));

            // Apply closes the box. The options give back the plain login and password, but the
            // raw values key1 and key2 contain neither.
            ArchiverUi.WaitFor(() => !login.Visible);
            Assert.Equal("bob", options.getValue_UserLogin());
            Assert.Equal("pa55", options.getValue_UserPassword());
            Assert.DoesNotContain("bob", ArchiverUi.StoredValue("key1"));
            Assert.DoesNotContain("pa55", ArchiverUi.StoredValue("key2"));
        }

        [Fact]
        public void RunStartsTheApplicationAndConnectsToIt()
        {
            StoreUserAndFolder();
            ui.Start();

            ui.Click("buttonAppRun");
            // Run asks first whether the application needs to run at all, and Yes goes on to start
            // it.
            Assert.Equal(Resources.StrMsgNoNeedToRunApp, ArchiverUi.AnswerMessageBox(DialogResult.Yes));

            ArchiverUi.WaitFor(() => ui.On(() => ui.Control<Label>("labelApplicationStatus").Text) == Resources.StrAppStatusAppIsStartedInBackGround, 60);
            // The manager keeps the process it started, and the test kills it so it does not
            // outlive the test.
            Process host = ui.Manager.newEwProcess;
            Assert.False(host.HasExited);
            host.Kill();
        }

        [Fact]
        public void ChoosingTheApplicationStoresItsPath()
        {
            ui.Start();

            // Calls the handler without waiting for it, leaving the test thread free to accept the
            // picker that the handler opens.
            ui.Handle("buttonAppSelect_Click");
            ArchiverUi.AcceptCommonDialog();

            // Accepting the picker as preset stores the application's path under ExeFilePath.
            Assert.EndsWith("FenvoLin.Host.exe", ArchiverUi.StoredValue("ExeFilePath"));

            // With no application path the picker opens all the same.
            ui.On(() => ui.Control<TextBox>("textBoxExeFileName").Text = "");
            ui.Handle("buttonAppSelect_Click");
            // A picker is recognised by its cancel button and by not being a message box;
            // cancelling closes it without a choice.
            Form picker = ArchiverUi.WaitForForm(f => f.CancelButton != null && f.GetType().Name != "MessageBoxForm");
            picker.Invoke(new Action(() => ((Button)picker.CancelButton).PerformClick()));
        }

        [Fact]
        public void ChoosingTheOutputFolderStoresIt()
        {
            ui.Start();
            // The folder picker starts from the text box's folder, so accepting it as preset
            // stores that folder.
            ui.On(() => ui.Control<TextBox>("textBoxOutputFolder").Text = folder);

            ui.Click("buttonSelectOutputFolder");
            ArchiverUi.AcceptCommonDialog();

            Assert.Equal(folder, ArchiverUi.StoredValue("ArchivePath"));
        }

        [Fact]
        public void OpenFolderAsksTheShellToShowTheOutputFolder()
        {
            // The repository's stand-in for the shell's folder viewer, first on PATH as in the README start.
            string shell = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ArchiverJobTests).Assembly.CodeBase).LocalPath), "../../../../stubs/bin"));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", shell + Path.PathSeparator + path);
            try
            {
                options.setValue_ArchivePath(folder);
                ui.Start();

                ui.Click("buttonOpenOutputFolder");

                // The archiver must still be running five seconds after the click. If it ended,
                // Failure gives what escaped Main.
                Assert.False(ui.WaitForExit(5), "Open folder ended the archiver: " + ui.Failure);
                Assert.True(ui.On(() => ui.Dlg.Visible));
            }
            finally
            {
                // Restored in finally so that later tests see the original PATH.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void HelpRunsTheContextHelpCommandInTheApplication()
        {
            StoreUserAndFolder();
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // TextWriter.Synchronized guards the writer, because the archiver's writes and this
            // test's reads can come from different threads.
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                ui.Start();

                ui.Click("buttonShowHelp");

                // The help button must send this command to the running application, which writes
                // it to the console.
                ArchiverUi.WaitFor(() => output.ToString().Contains("runCommand: ^C^CshowContextHelp EwEnvironmentArchiverDlg"));
            }
            finally
            {
                // Restores the console even when the wait times out.
                Console.SetOut(console);
            }
        }

        [Fact]
        public void CancelEndsTheProgram()
        {
            ui.Start();

            ui.Click("btnCancel");

            // Cancel must end Program.Main within ten seconds.
            Assert.True(ui.WaitForExit(10));
        }
    }
}
