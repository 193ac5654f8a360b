/*
 * Stores the archiver's settings in the Windows registry and starts the Windows Forms dialog that
 * uses them, while Resources supplies localized text and images. Each EwRegistryOptions getter
 * reads through EwUtilsRegistry.getValueHKCU_HKLM, passing both the current and the older key
 * path. Each setter writes only under the current path, to both the current-user and local-machine
 * hives. Values are kept as strings: flags as "1"/"0" or "True"/"False", the archive mode as its
 * integer, the last archive date as fixed-format text, and login and password through
 * EwEncryptString. Main sets the UI language, builds the dialog into
 * Program.mEnvironmentArchiverDlg and runs the message loop, and getStrAppName relies on that
 * field being set.
 */
namespace EwEnvironmentArchiver {
    
    
    /// <summary>
    /// Typed get/set pairs over a single registry key. No value is cached in the instance, so every
    /// getter reads the registry again and every setter writes straight through.
    /// </summary>
    public class EwRegistryOptions {
        /// <summary>
        /// Every write goes under this path, ending in a backslash, and reads try it as the primary
        /// key.
        /// </summary>
        private string mStrRegistryKey = @"Software\SolidWorks\SOLIDWORKS Electrical\Environment Archiver\";
        
        /// <summary>
        /// Passed only as the second key to getValueHKCU_HKLM, so it can affect what is read but
        /// nothing in this class ever writes to it.
        /// </summary>
        private string mStrRegistryKeyOld = @"Software\TorreNo\EwEnvironmentArchiver" ;

    /// <summary>
    /// Registry value names, one per setting. The encrypted login and password are stored under the
    /// names "key1" and "key2".
    /// </summary>
    private const string mStrValue_LastArchiveDate = "LastArchiveDate";
    private const string mStrValue_ArchivePath = "ArchivePath";
    private const string mStrValue_OptionSelected = "OptionSelected";
    private const string mStrValue_ExeFilePath = "ExeFilePath";
    private const string mStrValue_CloseExeAfter = "CloseExeAfter";
    private const string mStrValue_OpenLogAfter = "OpenLogAfter";
    private const string mStrValue_ExcludeProject = "ExcludeProject";
    private const string mStrValue_UserLogin = "key1";
    private const string mStrValue_UserPassword = "key2";
    private const string mStrValue_EncKey = "ENCRYPTION_KEY_PLACEHOLDER";
    /// <summary>
    /// Writes to HKCU first and then to HKLM inside a single try, so an exception from the HKCU
    /// write skips the HKLM write. Any exception from either write is swallowed and the caller gets
    /// no sign of failure.
    /// </summary>
    public static void setValueHKCUandHKLM(string strKeyName, string strValueName, string strValueData) {
        try {
            EwCsUtility.EwUtilsRegistry.setValue(Microsoft.Win32.Registry.CurrentUser, strKeyName, strValueName, strValueData);
            // Duplicate the value in Local Machine.
            EwCsUtility.EwUtilsRegistry.setValue(Microsoft.Win32.Registry.LocalMachine, strKeyName, strValueName, strValueData);
        }
        catch { }
    }

    /// <summary>
    /// Returns new DateTime(0), the minimum DateTime, when no archive date has been stored or the
    /// stored text cannot be parsed. Callers therefore see "never archived" instead of an
    /// exception.
    /// </summary>
    public global::System.DateTime getValue_LastArchiveDate()
    {
        // An empty or null result from the helper means neither key holds the value.
        string strValue = EwCsUtility.EwUtilsRegistry.getValueHKCU_HKLM(mStrRegistryKey, mStrRegistryKeyOld, mStrValue_LastArchiveDate);
        if (string.IsNullOrEmpty(strValue))
            return new global::System.DateTime(0);
        else
        {
            // Preset to the zero date, so a failed parse below leaves this fallback in place.
            global::System.DateTime dtValue = new global::System.DateTime(0);
            try
            {
                // The pattern requires two-digit day, month and minute/second fields but accepts a
                // one- or two-digit hour. So "9:05:03" and "19:05:03" both parse, while text
                // written in another layout throws and falls back to the zero date.
                dtValue = global::System.DateTime.ParseExact(strValue, @"dd/MM/yyyy H:mm:ss", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch { }
            return dtValue;
        }
    }

    public void setValue_LastArchiveDate()
    {
        // The slashes are quoted so they stay a literal '/' whatever date separator the current
        // culture uses. ParseExact in getValue_LastArchiveDate reads with the invariant culture
        // and needs exactly this shape. The time is local with no zone, and H leaves the hour
        // unpadded, so 9:05:03 is written as "9:05:03", not "09:05:03". The invariant culture
        // also keeps the ':' and the Gregorian year whatever culture the user runs.
        string strValue = global::System.DateTime.Now.ToString(@"dd'/'MM'/'yyyy H:mm:ss", global::System.Globalization.CultureInfo.InvariantCulture);
        // Uses the current local time, so the stored date marks when this setter was called, not
        // when any archive step finished.
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_LastArchiveDate, strValue);
    }

    /// <summary>
    /// Returns the stored path exactly as read. Nothing here checks that the folder exists or is
    /// writable.
    /// </summary>
    public string getValue_ArchivePath()
    {
        return EwCsUtility.EwUtilsRegistry.getValueHKCU_HKLM(mStrRegistryKey, mStrRegistryKeyOld, mStrValue_ArchivePath);
    }

    /// <summary>
    /// The path is written as given, with no trimming or validation, so an empty string is stored
    /// as an empty value.
    /// </summary>
    public void setValue_ArchivePath(string strArchivePath)
    {
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_ArchivePath, strArchivePath);
    }

    /// <summary>
    /// Only a setter exists for this value in this class; it is written to both hives like the
    /// other settings.
    /// </summary>
    public void setValue_ExeFilePath(string strExeFilePath)
    {
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_ExeFilePath, strExeFilePath);
    }

    public bool getValue_CloseExeAfter()
    {
        // True only when the stored text is exactly "1". A missing value, "0" or any other text
        // gives false, so closing afterwards is off by default.
        return EwCsUtility.EwUtilsRegistry.getValueHKCU_HKLM(mStrRegistryKey, mStrRegistryKeyOld, mStrValue_CloseExeAfter) == "1";
    }

    public void setValue_CloseExeAfter(bool bCloseExeAfter)
    {
        // Writes "1" or "0", the form the getter above compares against.
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_CloseExeAfter, bCloseExeAfter ? "1" : "0");
    }

    public bool getValue_OpenLogAfter()
    {
        // Unlike CloseExeAfter, only an exact "0" gives false. A missing or empty value counts as
        // true, so opening the log is on by default.
        return EwCsUtility.EwUtilsRegistry.getValueHKCU_HKLM(mStrRegistryKey, mStrRegistryKeyOld, mStrValue_OpenLogAfter) != "0";
    }

    public void setValue_OpenLogAfter(bool bOpenLogAfter)
    {
        // Stores "1" or "0", and only the "0" counts as off when read back.
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_OpenLogAfter, bOpenLogAfter ? "1" : "0");
    }


    /// <summary>
    /// Converts the stored integer back to an EwArchiveMode and maps anything outside the valid
    /// range to kArchiveModeUnknown.
    /// </summary>
    public FenvoLin.EwArchiveMode getValue_OptionSelected()
    {
        string strValue = EwCsUtility.EwUtilsRegistry.getValueHKCU_HKLM(mStrRegistryKey, mStrRegistryKeyOld, mStrValue_OptionSelected);
        // An empty or missing value becomes 0. Non-numeric text makes int.Parse throw a
        // FormatException, which is not caught here and reaches the caller.
        int iValue = (string.IsNullOrEmpty(strValue)) ? 0 : int.Parse(strValue);

        // Used as the result whenever the stored number is out of range.
        FenvoLin.EwArchiveMode eValue = FenvoLin.EwArchiveMode.kArchiveModeUnknown;
        // Accepts only 1 up to kArchiveModeMax inclusive. Stored "0" or "-3" yield
        // kArchiveModeUnknown, as does any number above kArchiveModeMax.
        if ((iValue > 0) && (iValue <= (int)FenvoLin.EwArchiveMode.kArchiveModeMax))
            eValue = (FenvoLin.EwArchiveMode)iValue;

        return eValue;
    }

    public void setValue_OptionSelected(FenvoLin.EwArchiveMode eEwArchiveMode)
    {
        // Stores the enum's underlying integer as decimal text, which the getter parses back with
        // int.Parse.
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_OptionSelected, ((int)eEwArchiveMode).ToString());
    }

    public void setValue_OptionExcludeProject(bool bExcludeProject)
    {
        // bool.ToString writes "True" or "False", not the "1"/"0" form used by the other flags.
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_ExcludeProject, bExcludeProject.ToString());
    }

    public bool getValue_OptionExcludeProject()
    {
        string strValue = EwCsUtility.EwUtilsRegistry.getValueHKCU_HKLM(mStrRegistryKey, mStrRegistryKeyOld, mStrValue_ExcludeProject);
        // Empty or missing gives false without parsing. bool.Parse ignores case and surrounding
        // white space, so "true" also works, but any other non-empty text such as "1" throws a
        // FormatException to the caller.
        return !string.IsNullOrEmpty(strValue) && bool.Parse(strValue);
    }

        /// <summary>
        /// Returns the decrypted login, or an empty string when nothing is stored. In that case
        /// decrypt is never called.
        /// </summary>
        public string getValue_UserLogin()
        {
        string strValueEncrypted = EwCsUtility.EwUtilsRegistry.getValueHKCU_HKLM(mStrRegistryKey, mStrRegistryKeyOld, mStrValue_UserLogin);

        // Keeps empty or missing values away from decrypt, so an unset login reads as "".
        if (string.IsNullOrEmpty(strValueEncrypted))
            return "";
        else
            return EwCsUtility.EwEncryptString.decrypt(strValueEncrypted);
        }

        /// <summary>
        /// The clear-text login is passed to encrypt, and only the encrypted result is written to
        /// the registry.
        /// </summary>
        public void setValue_UserLogin(string strUserLogin_clear)
        {
        var strValueEncrypted = EwCsUtility.EwEncryptString.encrypt(strUserLogin_clear);
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_UserLogin, strValueEncrypted);
        }

        /// <summary>
        /// Same flow as getValue_UserLogin, but it reads the "key2" value.
        /// </summary>
        public string getValue_UserPassword()
        {
        string strValueEncrypted = EwCsUtility.EwUtilsRegistry.getValueHKCU_HKLM(mStrRegistryKey, mStrRegistryKeyOld, mStrValue_UserPassword);

        // An unset password reads as "" and skips decryption.
        if (string.IsNullOrEmpty(strValueEncrypted))
            return "";
        else
            return EwCsUtility.EwEncryptString.decrypt(strValueEncrypted);
        }

    /// <summary>
    /// Encrypts the clear-text password before writing it, under the "key2" value, to both hives.
    /// </summary>
    public void setValue_UserPassword(string strUserPassword_clear)
    {
        var strValueEncrypted = EwCsUtility.EwEncryptString.encrypt(strUserPassword_clear);
        setValueHKCUandHKLM(mStrRegistryKey, mStrValue_UserPassword, strValueEncrypted);
    }
    }
}

namespace EwEnvironmentArchiver {
    
    
    /// <summary>
    /// Entry point for the process. It keeps the main dialog in a static field so other code can
    /// reach it.
    /// </summary>
    internal static class Program {
        /// <summary>
        /// Assigned once in Main before the message loop starts, and null until then.
        /// </summary>
        public static EwEnvironmentArchiverDlg mEnvironmentArchiverDlg;
        
        /// <summary>
        /// Return the name of this application that is loaded into SOLIDWORKS Electrical
        /// </summary>
        public static string getStrAppName()
        {
            // Throws NullReferenceException if called before Main has assigned the dialog, or if
            // the dialog's Tag is null.
            return mEnvironmentArchiverDlg.Tag.ToString();
        }
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.STAThread]
        static void Main(string[] args) {
            // Visual styles and the text-rendering default must be set before any window is
            // created. SetCompatibleTextRenderingDefault throws InvalidOperationException once a
            // window exists.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // Load language configured in SWE process system (if available) or load default user language

            EwCsUtility.EwLanguageUtil.switchUiLanguageFromShortLngCode(EwCsUtility.EwLanguageUtil.GetSweLanguageFromRegistry());

            // Created after the language switch above, so any UI culture set there is in place
            // when the dialog loads its strings.
            mEnvironmentArchiverDlg = new EwEnvironmentArchiverDlg();
            // Exactly one command-line argument is handed to the dialog. With no arguments, or
            // more than one, it opens in its normal interactive mode.
            if (args.Length == 1) 
                mEnvironmentArchiverDlg.setRunWithLastOption(args[0]);
            // Blocks on the Windows Forms message loop until the dialog closes, and the process
            // then ends.
            System.Windows.Forms.Application.Run(mEnvironmentArchiverDlg);
        }
    }
}
namespace EwEnvironmentArchiver.Properties {
    /// <summary>
    /// Strongly typed, read-only accessors over the embedded resource set
    /// "EwEnvironmentArchiver.Properties.Resources", all sharing one lazily created
    /// ResourceManager.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        /// <summary>
        /// Created on first use of ResourceManager and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null unless Culture is set. With null, ResourceManager looks items up in the thread's
        /// current UI culture and falls back to the neutral resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only when first needed. There is no locking, so two threads
                // arriving together may each build one, and the last assignment is the one kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EwEnvironmentArchiver.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                // Every accessor below goes through this property, so all of them share the same
                // manager.
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// GetObject returns null for a missing name, and the cast passes that null through. A
        /// resource of a different type would make the cast throw InvalidCastException.
        /// </summary>
        internal static global::System.Drawing.Icon idi_archive_do_zip {
            get {
                object obj = ResourceManager.GetObject("idi_archive_do_zip", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        /// Same lookup as idi_archive_do_zip, but the item is cast to Bitmap instead of Icon.
        /// </summary>
        internal static global::System.Drawing.Bitmap idi_user_single {
            get {
                object obj = ResourceManager.GetObject("idi_user_single", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// GetString returns null if the name is absent in both the chosen culture and the neutral
        /// resources, so callers may receive null.
        /// </summary>
        internal static string StrApplicationToRun {
            get {
                return ResourceManager.GetString("StrApplicationToRun", resourceCulture);
            }
        }

        /// <summary>
        /// Status texts for the stages of finding, starting and connecting to the application. Each
        /// one is fetched fresh on every access, so a culture change takes effect on the next read.
        /// </summary>
        internal static string StrAppStatusAppIsAlreadyOpened {
            get {
                return ResourceManager.GetString("StrAppStatusAppIsAlreadyOpened", resourceCulture);
            }
        }

        internal static string StrAppStatusAppIsNotRunning {
            get {
                return ResourceManager.GetString("StrAppStatusAppIsNotRunning", resourceCulture);
            }
        }
        
        internal static string StrAppStatusAppIsOpened {
            get {
                return ResourceManager.GetString("StrAppStatusAppIsOpened", resourceCulture);
            }
        }
        
        internal static string StrAppStatusAppIsStartedInBackGround {
            get {
                return ResourceManager.GetString("StrAppStatusAppIsStartedInBackGround", resourceCulture);
            }
        }

        /// <summary>
        /// Returned as raw text. Any placeholders in it are filled in by the caller, not here.
        /// </summary>
        internal static string StrAppStatusConnectingToApplication_N_N {
            get {
                return ResourceManager.GetString("StrAppStatusConnectingToApplication_N_N", resourceCulture);
            }
        }
        
        internal static string StrAppStatusLookingForApplication {
            get {
                return ResourceManager.GetString("StrAppStatusLookingForApplication", resourceCulture);
            }
        }
        
        internal static string StrAppStatusOpeningApplication {
            get {
                return ResourceManager.GetString("StrAppStatusOpeningApplication", resourceCulture);
            }
        }

        internal static string StrAppStatusTryingToStart {
            get {
                return ResourceManager.GetString("StrAppStatusTryingToStart", resourceCulture);
            }
        }
        
        internal static string StrAppStatusWaitingForApplication {
            get {
                return ResourceManager.GetString("StrAppStatusWaitingForApplication", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup key is always the same as the property name, so renaming a property needs no
        /// change in the resource file, but renaming a resource entry does.
        /// </summary>
        internal static string StrArchive {
            get {
                return ResourceManager.GetString("StrArchive", resourceCulture);
            }
        }

        internal static string StrBoxArchiveDateToolTip {
            get {
                return ResourceManager.GetString("StrBoxArchiveDateToolTip", resourceCulture);
            }
        }

        internal static string StrBoxInfo {
            get {
                return ResourceManager.GetString("StrBoxInfo", resourceCulture);
            }
        }
        
        internal static string StrBoxInfoUser {
            get {
                return ResourceManager.GetString("StrBoxInfoUser", resourceCulture);
            }
        }

        internal static string StrBoxOutputFolderToolTip {
            get {
                return ResourceManager.GetString("StrBoxOutputFolderToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Button captions and tooltips, each read from the resource set at the moment it is
        /// requested.
        /// </summary>
        internal static string StrBtnApply {
            get {
                return ResourceManager.GetString("StrBtnApply", resourceCulture);
            }
        }

        internal static string StrBtnBrowseToolTip {
            get {
                return ResourceManager.GetString("StrBtnBrowseToolTip", resourceCulture);
            }
        }

        internal static string StrBtnCancel {
            get {
                return ResourceManager.GetString("StrBtnCancel", resourceCulture);
            }
        }
        
        internal static string StrBtnHelp {
            get {
                return ResourceManager.GetString("StrBtnHelp", resourceCulture);
            }
        }
        
        internal static string StrBtnHelpToolTip {
            get {
                return ResourceManager.GetString("StrBtnHelpToolTip", resourceCulture);
            }
        }

        internal static string StrBtnOk {
            get {
                return ResourceManager.GetString("StrBtnOk", resourceCulture);
            }
        }
        
        internal static string StrBtnOutputFolder {
            get {
                return ResourceManager.GetString("StrBtnOutputFolder", resourceCulture);
            }
        }

        internal static string StrBtnReset {
            get {
                return ResourceManager.GetString("StrBtnReset", resourceCulture);
            }
        }
        
        internal static string StrBtnResetToolTip {
            get {
                return ResourceManager.GetString("StrBtnResetToolTip", resourceCulture);
            }
        }

        internal static string StrBtnRun {
            get {
                return ResourceManager.GetString("StrBtnRun", resourceCulture);
            }
        }

        internal static string StrBtnRunToolTip {
            get {
                return ResourceManager.GetString("StrBtnRunToolTip", resourceCulture);
            }
        }

        internal static string StrBtnTest {
            get {
                return ResourceManager.GetString("StrBtnTest", resourceCulture);
            }
        }

        internal static string StrBtnUser {
            get {
                return ResourceManager.GetString("StrBtnUser", resourceCulture);
            }
        }
        
        internal static string StrBtnUserToolTip {
            get {
                return ResourceManager.GetString("StrBtnUserToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Texts for the check boxes that the CloseExeAfter, OpenLogAfter and ExcludeProject
        /// registry settings back.
        /// </summary>
        internal static string StrCheckCloseAfter {
            get {
                return ResourceManager.GetString("StrCheckCloseAfter", resourceCulture);
            }
        }

        internal static string StrCheckCloseAfterToolTip {
            get {
                return ResourceManager.GetString("StrCheckCloseAfterToolTip", resourceCulture);
            }
        }
        
        internal static string StrCheckExcludeProject {
            get {
                return ResourceManager.GetString("StrCheckExcludeProject", resourceCulture);
            }
        }
        
        internal static string StrCheckOpenLog {
            get {
                return ResourceManager.GetString("StrCheckOpenLog", resourceCulture);
            }
        }

        internal static string StrCheckOpenLogToolTip {
            get {
                return ResourceManager.GetString("StrCheckOpenLogToolTip", resourceCulture);
            }
        }
        
        internal static string StrDlgUserLogin {
            get {
                return ResourceManager.GetString("StrDlgUserLogin", resourceCulture);
            }
        }

        /// <summary>
        /// Error titles and messages, looked up by name like every other string.
        /// </summary>
        internal static string StrError {
            get {
                return ResourceManager.GetString("StrError", resourceCulture);
            }
        }
        
        internal static string StrErrorInvalidLicense {
            get {
                return ResourceManager.GetString("StrErrorInvalidLicense", resourceCulture);
            }
        }
        
        internal static string StrErrorOutputFolderNotExist {
            get {
                return ResourceManager.GetString("StrErrorOutputFolderNotExist", resourceCulture);
            }
        }

        internal static string StrGroupArchiveMode {
            get {
                return ResourceManager.GetString("StrGroupArchiveMode", resourceCulture);
            }
        }

        internal static string StrGroupOutputFolder {
            get {
                return ResourceManager.GetString("StrGroupOutputFolder", resourceCulture);
            }
        }

        internal static string StrLabelPassword {
            get {
                return ResourceManager.GetString("StrLabelPassword", resourceCulture);
            }
        }
        
        internal static string StrLabelStatus {
            get {
                return ResourceManager.GetString("StrLabelStatus", resourceCulture);
            }
        }
        
        internal static string StrLabelUserName {
            get {
                return ResourceManager.GetString("StrLabelUserName", resourceCulture);
            }
        }

        /// <summary>
        /// Message texts shown during checks and archiving. Each is a separate lookup and none is
        /// cached by this class.
        /// </summary>
        internal static string StrMsgApiNotLoaded {
            get {
                return ResourceManager.GetString("StrMsgApiNotLoaded", resourceCulture);
            }
        }

        internal static string StrMsgApplicationNotResponding {
            get {
                return ResourceManager.GetString("StrMsgApplicationNotResponding", resourceCulture);
            }
        }

        internal static string StrMsgCannotConnectDatabase {
            get {
                return ResourceManager.GetString("StrMsgCannotConnectDatabase", resourceCulture);
            }
        }
        
        internal static string StrMsgCannotFindStartApplication {
            get {
                return ResourceManager.GetString("StrMsgCannotFindStartApplication", resourceCulture);
            }
        }
        
        internal static string StrMsgCannotSaveReport {
            get {
                return ResourceManager.GetString("StrMsgCannotSaveReport", resourceCulture);
            }
        }

        internal static string StrMsgCannotWriteToOutputFolder {
            get {
                return ResourceManager.GetString("StrMsgCannotWriteToOutputFolder", resourceCulture);
            }
        }
        
        internal static string StrMsgInvalidFeatureRights {
            get {
                return ResourceManager.GetString("StrMsgInvalidFeatureRights", resourceCulture);
            }
        }

        internal static string StrMsgInvalidUserRights {
            get {
                return ResourceManager.GetString("StrMsgInvalidUserRights", resourceCulture);
            }
        }

        internal static string StrMsgNoNeedToRunApp {
            get {
                return ResourceManager.GetString("StrMsgNoNeedToRunApp", resourceCulture);
            }
        }

        internal static string StrMsgNoOutputFolderDefined {
            get {
                return ResourceManager.GetString("StrMsgNoOutputFolderDefined", resourceCulture);
            }
        }

        /// <summary>
        /// Returned unformatted. Any value it refers to is supplied by the caller.
        /// </summary>
        internal static string StrMsgRequireMinVersionX {
            get {
                return ResourceManager.GetString("StrMsgRequireMinVersionX", resourceCulture);
            }
        }
        
        internal static string StrMsgSelectArchivingOption {
            get {
                return ResourceManager.GetString("StrMsgSelectArchivingOption", resourceCulture);
            }
        }
        
        internal static string StrMsgStartArchiveNow {
            get {
                return ResourceManager.GetString("StrMsgStartArchiveNow", resourceCulture);
            }
        }
        
        internal static string StrMsgUserCannotArchiveEnvironment {
            get {
                return ResourceManager.GetString("StrMsgUserCannotArchiveEnvironment", resourceCulture);
            }
        }
        
        internal static string StrNotRunning {
            get {
                return ResourceManager.GetString("StrNotRunning", resourceCulture);
            }
        }

        /// <summary>
        /// Captions for the archive-mode choices, the modes whose number is stored by
        /// setValue_OptionSelected.
        /// </summary>
        internal static string StrOptionArchiveAllObjects {
            get {
                return ResourceManager.GetString("StrOptionArchiveAllObjects", resourceCulture);
            }
        }
        
        internal static string StrOptionArchiveAllProjects {
            get {
                return ResourceManager.GetString("StrOptionArchiveAllProjects", resourceCulture);
            }
        }
        
        internal static string StrOptionArchiveObjectsModifiedByUser {
            get {
                return ResourceManager.GetString("StrOptionArchiveObjectsModifiedByUser", resourceCulture);
            }
        }

        internal static string StrOptionArchiveObjectsModifiedSince {
            get {
                return ResourceManager.GetString("StrOptionArchiveObjectsModifiedSince", resourceCulture);
            }
        }
        
        internal static string StrProgress {
            get {
                return ResourceManager.GetString("StrProgress", resourceCulture);
            }
        }

        /// <summary>
        /// Step texts for the progress display, looked up in the same culture as every other
        /// string.
        /// </summary>
        internal static string StrStepArchiveComplete {
            get {
                return ResourceManager.GetString("StrStepArchiveComplete", resourceCulture);
            }
        }

        internal static string StrStepArchiveFailed {
            get {
                return ResourceManager.GetString("StrStepArchiveFailed", resourceCulture);
            }
        }
        
        internal static string StrStepArchiving {
            get {
                return ResourceManager.GetString("StrStepArchiving", resourceCulture);
            }
        }

        internal static string StrStepInitApplication {
            get {
                return ResourceManager.GetString("StrStepInitApplication", resourceCulture);
            }
        }
    }
}
