/*
 * Checks the rules under the archiver's jobs. These cover how EwRegistryOptions reads and writes
 * values under the archiver's registry key, and how EwArchiveManager builds archive and option
 * names. They also cover which conditions stop a run before or during the archive. StoreRaw writes
 * values the options class would not write itself, to test how they are parsed. The refusal and
 * failure tests run through the dialog and answer each message box in turn, checking its text
 * against the resources.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EwEnvironmentArchiver.Properties;
using FenvoLin;
using Microsoft.Win32;
using Xunit;

namespace EwEnvironmentArchiver.Tests
{
    /// <summary>
    /// The rules the archiver's jobs rest on: stored options, names, refusals and failure branches.
    /// </summary>
    public class ArchiverRuleTests : IDisposable
    {
        /// <summary>
        /// ArchiverUi empties the key's values in both hives on construction, so each test starts
        /// with nothing stored.
        /// </summary>
        private readonly ArchiverUi ui = new ArchiverUi();
        private EwRegistryOptions options => ui.Options;
        private string folder => ui.Folder;

        public void Dispose() => ui.Dispose();

        /// <summary>
        /// Writes the string as given, under the same current-user key the options read.
        /// </summary>
        private static void StoreRaw(string name, string value) => EwCsUtility.EwUtilsRegistry.setValue(Registry.CurrentUser, ArchiverUi.Key, name, value);

        [Fact]
        public void UnsetOptionsFallBackToTheirDefaults()
        {
            // With nothing stored: open log after is true, the other flags are false, the mode is
            // Unknown, the date is DateTime(0) and the login is empty.
            Assert.True(options.getValue_OpenLogAfter());
            Assert.False(options.getValue_CloseExeAfter());
            Assert.False(options.getValue_OptionExcludeProject());
            Assert.Equal(EwArchiveMode.kArchiveModeUnknown, options.getValue_OptionSelected());
            Assert.Equal(new DateTime(0), options.getValue_LastArchiveDate());
            Assert.Equal("", options.getValue_UserLogin());
        }

        [Fact]
        public void OnlyStoredModesOneToSixMapToAnArchiveMode()
        {
            // Only stored numbers 1 to 6 map to a mode. Here 0 and 7 both fall back to Unknown, 1
            // is all projects and 6 is kArchiveModeMax.
            StoreRaw("OptionSelected", "0");
            Assert.Equal(EwArchiveMode.kArchiveModeUnknown, options.getValue_OptionSelected());
            StoreRaw("OptionSelected", "7");
            Assert.Equal(EwArchiveMode.kArchiveModeUnknown, options.getValue_OptionSelected());
            StoreRaw("OptionSelected", "1");
            Assert.Equal(EwArchiveMode.kArchiveModeAllProjects, options.getValue_OptionSelected());
            StoreRaw("OptionSelected", "6");
            Assert.Equal(EwArchiveMode.kArchiveModeMax, options.getValue_OptionSelected());
        }

        [Fact]
        public void FlagsAreStoredInTheirOwnFormats()
        {
            options.setValue_OptionExcludeProject(true);
            options.setValue_CloseExeAfter(true);
            options.setValue_OpenLogAfter(false);

            // ExcludeProject is stored as "True"/"False", while CloseExeAfter and OpenLogAfter use
            // "1"/"0". Each reads back as the bool that was set.
            Assert.Equal("True", ArchiverUi.StoredValue("ExcludeProject"));
            Assert.Equal("1", ArchiverUi.StoredValue("CloseExeAfter"));
            Assert.Equal("0", ArchiverUi.StoredValue("OpenLogAfter"));
            Assert.True(options.getValue_OptionExcludeProject());
            Assert.True(options.getValue_CloseExeAfter());
            Assert.False(options.getValue_OpenLogAfter());
        }

        [Fact]
        public void LastArchiveDateIsWrittenAndReadBackInItsExactFormat()
        {
            options.setValue_LastArchiveDate();

            // Stored as two digits, two digits and four digits joined by slashes, then a time with
            // a one- or two-digit hour.
            Assert.Matches(@"^\d{2}/\d{2}/\d{4} \d{1,2}:\d{2}:\d{2}$", ArchiverUi.StoredValue("LastArchiveDate"));
            Assert.InRange(options.getValue_LastArchiveDate(), DateTime.Now.AddMinutes(-1), DateTime.Now);
            // A stored date in another format reads back as DateTime(0) rather than failing.
            StoreRaw("LastArchiveDate", "2024-05-01 10:00");
            Assert.Equal(new DateTime(0), options.getValue_LastArchiveDate());
        }

        [Fact]
        public void ArchiveNamesAndOptionNamesFollowTheMode()
        {
            string stamp = DateTime.Now.ToString("yyyy_MM_dd-HH_mm");
            // Archive names are the folder, a stamp to the minute, then the mode's name.
            // Object-from-library gets no mode suffix.
            Assert.Equal(@"C:\out\" + stamp + "_ArchiveModeObjectModifiedByUserSince.tewzip", EwArchiveManager.getArchiveName(@"C:\out", EwArchiveMode.kArchiveModeObjectModifiedByUserSince));
            Assert.Equal(@"C:\out\" + stamp + ".tewzip", EwArchiveManager.getArchiveName(@"C:\out", EwArchiveMode.kArchiveModeObjectFromLibrary));

            // Each of these four modes survives a round trip through its option name.
            foreach (var mode in new[] { EwArchiveMode.kArchiveModeAllProjects, EwArchiveMode.kArchiveModeAllObjects, EwArchiveMode.kArchiveModeObjectModifiedByUser, EwArchiveMode.kArchiveModeObjectModifiedByUserSince })
                Assert.Equal(mode, EwArchiveManager.getStrOptionFromName(EwArchiveManager.getStrOptionName(mode)));
            Assert.Equal("", EwArchiveManager.getStrOptionName(EwArchiveMode.kArchiveModeObjectFromLibrary));
            // This string is not a name that getStrOptionName returns, so it maps to Unknown.
            Assert.Equal(EwArchiveMode.kArchiveModeUnknown, EwArchiveManager.getStrOptionFromName("StrOptionArchiveAllProjects"));
        }

        [Fact]
        public void ArchiveIsRefusedWithoutModeOrOutputFolder()
        {
            ui.Start();
            // BeginInvoke runs runArchive on the UI thread without blocking, so the test thread
            // can answer the box it opens.
            void Run(EwArchiveMode mode) => ui.Dlg.BeginInvoke(new Action(() => ui.Manager.runArchive(mode)));

            // The checks come in order: a mode must be chosen, then an output folder stored, then
            // that folder must exist.
            Run(EwArchiveMode.kArchiveModeUnknown);
            Assert.Equal(Resources.StrMsgSelectArchivingOption, ArchiverUi.AnswerMessageBox(DialogResult.OK));

            Run(EwArchiveMode.kArchiveModeAllProjects);
            Assert.Equal(Resources.StrMsgNoOutputFolderDefined, ArchiverUi.AnswerMessageBox(DialogResult.OK));

            options.setValue_ArchivePath(Path.Combine(folder, "missing"));
            Run(EwArchiveMode.kArchiveModeAllProjects);
            Assert.Equal(Resources.StrErrorOutputFolderNotExist, ArchiverUi.AnswerMessageBox(DialogResult.OK));

            // A refused run leaves OK enabled for another try.
            Assert.True(ui.On(() => ui.Dlg.btnOk.Enabled));
        }

        [Fact]
        public void ArchiveStopsAtTheLoginWhenNoUserIsStored()
        {
            // No login is stored, so the run goes no further than the user check.
            options.setValue_ArchivePath(folder);
            ui.Start();

            ui.Click("btnOk");
            ArchiverUi.AnswerMessageBox(DialogResult.Yes);

            // A missing user gives the user-rights message, then the message that the application
            // cannot be started. The progress label then shows failure, and the folder stays
            // empty.
            Assert.Equal(Resources.StrMsgInvalidUserRights, ArchiverUi.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(Resources.StrMsgCannotFindStartApplication, ArchiverUi.AnswerMessageBox(DialogResult.OK));
            ArchiverUi.WaitFor(() => ui.On(() => ui.Control<Label>("labelProgress").Text) == Resources.StrStepArchiveFailed);
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }

        [Fact]
        public void ApplicationVersionMustBeAtLeastTheMinimum()
        {
            // checkApplicationVersion is private, so it is reached through reflection.
            MethodInfo check = typeof(EwArchiveManager).GetMethod("checkApplicationVersion", BindingFlags.Instance | BindingFlags.NonPublic);
            var manager = new EwArchiveManager();
            EwApplicationX application = new EwInteropFactoryX().getEwApplication("", out _);

            // The application reports 2025.0.0.0. Minimums 2020 and 2025 pass, 2026 fails, and a
            // null application always fails.
            Assert.Equal("2025.0.0.0", application.getApplicationVersion());
            Assert.True((bool)check.Invoke(manager, new object[] { 2020, application }));
            Assert.True((bool)check.Invoke(manager, new object[] { 2025, application }));
            Assert.False((bool)check.Invoke(manager, new object[] { 2026, application }));
            Assert.False((bool)check.Invoke(manager, new object[] { 2020, null }));
        }

        [Fact]
        public void AnArchiveThatCannotBeWrittenFailsAndWritesNoReport()
        {
            options.setValue_UserLogin("alice");
            options.setValue_ArchivePath(folder);
            // A folder standing where the archive goes (this minute and the next) refuses the write.
            foreach (var when in new[] { DateTime.Now, DateTime.Now.AddMinutes(1) })
                Directory.CreateDirectory(Path.Combine(folder, when.ToString("yyyy_MM_dd-HH_mm") + "_ArchiveModeAllProjects.tewzip"));
            ui.Start();

            ui.Click("btnOk");
            ArchiverUi.AnswerMessageBox(DialogResult.Yes);

            // The write is refused with this message, and the progress label ends on failure.
            Assert.Equal(Resources.StrMsgCannotWriteToOutputFolder, ArchiverUi.AnswerMessageBox(DialogResult.OK));
            ui.WaitForArchiveEnd(Resources.StrStepArchiveFailed);
            // GetFiles counts no directories, so the folders made above are not counted and the
            // run left no archive or report.
            Assert.Empty(Directory.GetFiles(folder));
            // A failed archive does not stamp the last archive date.
            Assert.Equal(new DateTime(0), options.getValue_LastArchiveDate());
        }
    }
}
