// Stand-in for the host application's API objects (the COM classes of its type library): the
// factories, the API and the application. Only what the archiver and the add-in call is here. It
// checks no application code and no licence.
using System;
using System.Windows.Forms;

namespace FenvoLin
{
    public class EwInteropFactoryX
    {
        private readonly EwAPIX ewAPIX = new EwAPIX();

        public EwAPIX getFenvoLin(out EwErrorCode errorCode)
        {
            errorCode = EwErrorCode.EW_NO_ERROR;
            return ewAPIX;
        }

        public EwApplicationX getEwApplication(string strAppCode, out EwErrorCode errorCode)
        {
            return ewAPIX.getEwApplication(strAppCode, out errorCode);
        }
    }

    public class ESXInteropFactoryX : EwInteropFactoryX
    {
    }

    public class ESX3DInteropFactoryX : EwInteropFactoryX
    {
    }

    public class EwAPIX
    {
        private readonly EwApplicationX ewApplicationX = new EwApplicationX();

        /// <summary>
        /// Logs the user in; the host refuses an empty user name.
        /// </summary>
        public EwErrorCode initializeInBackgroundWithUserRight(ulong ulUserRight, string strUser, string strPassword)
        {
            if (string.IsNullOrEmpty(strUser)) return EwErrorCode.EW_INVALID_USER;
            ewApplicationX.strUser = strUser;
            return EwErrorCode.EW_NO_ERROR;
        }

        public EwApplicationX getEwApplication(string strAppCode, out EwErrorCode errorCode)
        {
            errorCode = EwErrorCode.EW_NO_ERROR;
            return ewApplicationX;
        }

        /// <summary>
        /// Handle of the host's main window; made (hidden) when the host's own Main did not show it.
        /// </summary>
        public ulong getApplicationWindow(out EwErrorCode errorCode)
        {
            errorCode = EwErrorCode.EW_NO_ERROR;
            if (Host.Program.MainWindow == null) Host.Program.MainWindow = new Host.HostWindow();
            return (ulong)Host.Program.MainWindow.Handle.ToInt64();
        }
    }

    public class EwApplicationX
    {
        internal string strUser = Environment.UserName;
        private bool bPlatformOfflineMode;

        public event _IEwApplicationXEvents_onPlatformOfflineModeChangedEventHandler onPlatformOfflineModeChanged;

        public string getName()
        {
            return "FenvoLin host (stand-in)";
        }

        public string getApplicationVersion()
        {
            return typeof(EwApplicationX).Assembly.GetName().Version.ToString();
        }

        public EwErrorCode runCommand(string strCommand)
        {
            Console.WriteLine("runCommand: " + strCommand);
            return EwErrorCode.EW_NO_ERROR;
        }

        public EwEnvironmentX getEwEnvironment(out EwErrorCode errorCode)
        {
            errorCode = EwErrorCode.EW_NO_ERROR;
            return new EwEnvironmentX(strUser);
        }

        public bool getPlatformOfflineMode()
        {
            return bPlatformOfflineMode;
        }

        /// <summary>
        /// The host's own offline switch: stores the mode and raises onPlatformOfflineModeChanged.
        /// </summary>
        public void switchPlatformOfflineMode(bool bOfflineMode)
        {
            bPlatformOfflineMode = bOfflineMode;
            onPlatformOfflineModeChanged?.Invoke(bOfflineMode);
        }
    }
}
