using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows.Forms;
using System.Windows.Threading;
using DSPlatformClient.Controllers.Internals;
using DSPlatformConnectionAddin.API;
using DSPlatformConnectionAddin.Controllers;
using ElectricalAddinSDK.General;
using FenvoLin;
using NLog.Config;
using NLog.Targets;
using LogLevel = NLog.LogLevel;
using DSPlatformClient.Models;
using Environment = System.Environment;
using NLog;

namespace DSPlatformConnectionAddin
{
    /// <summary>
    /// A add-in to support OAuth logic in eplan
    /// </summary>
    [Serializable]
    [Guid("86557ca0-c6ee-41a7-9d27-ab2feaf4da0a")]
    public class Main : AddinBasicSkeleton
    {
        /// <summary>
        /// Current dispatcher, should be main thread since GUI thread is creating it
        /// </summary>
        public static Dispatcher DispatcherMainThread;
        /// <summary>
        /// Takes the first four bytes of the class GUID as a little-endian int, so the id stays
        /// fixed as long as the Guid attribute is unchanged.
        /// </summary>
        public static readonly int AddinId = BitConverter.ToInt32(typeof(Main).GUID.ToByteArray(), 0);
        private static ulong? mainWindowHandle = null;
        private GrpcConnectionApi grpcConnectionApi;

        private const string SwCefProductKey = "Electrical";
        private const string SwCefKeys = "1";
        /// <summary>
        /// Evaluates to 2025 - 1599 = 426.
        /// </summary>
        private readonly int platformReleaseLevel = int.Parse("2025") - 1599;


        /// <summary>
        /// ClaimConstructor
        /// </summary>
        public Main()
            : base("EWX1170810013174")
        {
            InitializeConfigAndCustomLoader();
        }

        /// <summary>
        /// Custom Serialize Constructor
        /// </summary>
        /// <param name="info">Serialization Information</param>
        /// <param name="context">Streaming Context</param>
        protected Main(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            InitializeConfigAndCustomLoader();
        }
        /// <summary>
        /// On Add-in loaded, enable the api to access the EPLAN Eletric API
        /// </summary>
        /// <param name="iInteropFactory"></param>
        /// <returns>true if connected successfully, otherwise false</returns>
        public override bool OnConnectToFenvoLin(Object iInteropFactory)
        {
            if (!base.OnConnectToFenvoLin(iInteropFactory))
            {
                return false;
            }

            var ewInteropFactory = iInteropFactory as EwInteropFactoryX;
            var esxInteropFactory = iInteropFactory as ESXInteropFactoryX;
            var esx3DInteropFactory = iInteropFactory as ESX3DInteropFactoryX;
            // Only one of the three casts matches the factory the host passes in; the chain takes
            // the window handle from whichever one is not null, and leaves null if none match.
            mainWindowHandle = ewInteropFactory?.getFenvoLin(out _)?.getApplicationWindow(out _)
                               ?? esx3DInteropFactory?.getFenvoLin(out _)?.getApplicationWindow(out _)
                               ?? esxInteropFactory?.getFenvoLin(out _)?.getApplicationWindow(out _);

            //Starting gRPC server
            grpcConnectionApi = new GrpcConnectionApi();
            // A failed gRPC start aborts the connect, so the host sees the add-in as not loaded.
            if (!grpcConnectionApi.StartGRPCServer()) return false;

            // Applies process-wide: every later ServicePointManager-based HTTPS call in the host
            // process negotiates TLS 1.2 only.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Only the variable names are logged, not their values.
            AddinContainer.Get<Logger>().Debug("Environment variables:\n" + JsonSerializer.Serialize(Environment.GetEnvironmentVariables().Keys));
            
            // Captured here because this method runs on the thread that owns the host UI; other
            // code can marshal UI work through it.
            DispatcherMainThread = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            // if environment variable is available --> no need to ask for connection info
            // if in online mode --> no need to perform AccessToken checking immediately, in case there is difference between token available and actually have access inf projects
            // as silentFeedback & postEntity may not occur before main workflow
            if (PlatformConnectionInfo.AllConnectionInformationAvailableInEnvironmentVariable() &&
                !AddinContainer.Get<EwApplicationX>().getPlatformOfflineMode())
            {
                // Runs during connect, so any sign-in it triggers happens before the host loads
                // project data.
                AddinContainer.Get<PassportGlobalAuthenticationManager>().GetPassportApiClient();
                    // Update platform connection before EPLAN load projects data model
            }

            return true;
        }

        /// <summary>
        /// On Add-in unloaded, release the gRPC connection
        /// </summary>
        /// <returns>true if disconnet successfully, etherwise false</returns>
        public override bool disconnectFromFenvoLin()
        {
            AddinContainer.Get<Logger>().Debug("Disconnect DSPlatformConnectionAddin");
            // The null check covers a disconnect after a connect that returned before the server
            // was created.
            grpcConnectionApi?.Dispose();
            return base.disconnectFromFenvoLin();
        }

        /// <summary>
        /// Get EPLAN main window
        /// </summary>
        /// <returns></returns>
        public static NativeWindow GetAppMainWindow()
        {
            NativeWindow windowWin = null;
            if (mainWindowHandle != null)
            {
                windowWin = new NativeWindow();
                // The stored handle is a ulong, so it is cast to long before building the IntPtr.
                windowWin.AssignHandle(new IntPtr((long)mainWindowHandle.Value));
            }
            return windowWin;
        }

        /// <summary>
        /// BeforeRegisterCommand
        /// </summary>
        /// <returns></returns>
        protected override EwErrorCode BeforeRegisterCommand()
        {
            // Registered before commands so that OnConnectToFenvoLin can resolve the manager from the
            // container.
            AddinContainer.RegisterInstance(new PassportGlobalAuthenticationManager());
            
            return EwErrorCode.EW_NO_ERROR;
        }

        /// <summary>
        /// Configure Logger to log into a file and display message using MessageBox
        /// </summary>
        /// <param name="ewApplicationX"></param>
        protected override void ConfigureLogger(EwApplicationX ewApplicationX)
        {
            var logName = nameof(DSPlatformConnectionAddin);
            // A new dated folder is chosen on each configure, so runs on different days write to
            // separate folders.
            var logDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                @"QuavaNex\CATTemp\ENOUELC", DateTime.Now.ToString("yyyy-MM-dd"));

            // Remark: Display messages to user for warning and error messages, also write to log file.
            // Setup NLog rules
            // See manual for details: https://github.com/nlog/NLog/wiki/File-target
            var config = LogManager.Configuration ?? new LoggingConfiguration();
            // Write info messages to a log file, ${var} is a layout renderer
            var logFileBaseName = $"${{shortdate}}_{logName}.log";
            var fileTarget = new FileTarget("logfile")
            {
                Layout = $"[${{level}}] ${{time}} ${{callsite}} line ${{callsite-linenumber}}{Environment.NewLine}${{message}}{Environment.NewLine}" + new string('-', 200),
                FileName = Path.Combine(logDir, logFileBaseName),
                MaxArchiveFiles = 5, // keep logs for 5 days
                ArchiveAboveSize = 1024 * 1024 * 10, // 10MB max per file
                ConcurrentWrites = false // booting speed would be slowed down by 30% if is True
            };

            // Both rules are limited to loggers named logName, so other loggers in the process are
            // not routed here.
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, fileTarget, logName);
            var methodCallTarget = new MethodCallTarget("methodCallTarget", DisplayLogToUser);

            // Warn and above go to both the file and a message box, so each warning blocks until
            // the user clicks OK.
            config.AddRule(NLog.LogLevel.Warn, NLog.LogLevel.Fatal, methodCallTarget, logName);
            LogManager.Configuration = config;
            // Without this, loggers created before the configuration change keep their old
            // targets.
            LogManager.ReconfigExistingLoggers();

            AddinContainer.RegisterInstance(LogManager.GetLogger(logName));
            
            ConnectorLogger.SetLogger(LogManager.GetLogger(logName));
        }

        internal static void DisplayLogToUser(NLog.LogEventInfo logEventInfo, object[] extraData)
        {
            var message = logEventInfo.FormattedMessage;
            if (logEventInfo.Exception != null)
            {
                // No separator is added, so the text runs straight on from the formatted message.
                message += "Exception: \n" + logEventInfo.Exception.Message;
            }

            var window = GetAppMainWindow();
            _ = System.Windows.Forms.MessageBox.Show(
                owner: window,
                text: message,
                caption: nameof(DSPlatformConnectionAddin),
                buttons: MessageBoxButtons.OK,
                icon: logEventInfo.Level == NLog.LogLevel.Warn
                    ? MessageBoxIcon.Warning
                    : MessageBoxIcon.Error);

            // Detaches the NativeWindow from the host handle without destroying the host window.
            window?.ReleaseHandle();
        }
    }
}
