using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DSPlatformClient.Controllers;
using DSPlatformConnectionAddin.Controllers;
using DSPlatformConnectionAddin.Properties;
using ElectricalAddinSDK.General;
using ESX3DExperience.grpc;
using FenvoLin;
using Grpc.Core;
using NLog;
using Server = PlatformServer.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DSPlatformConnectionAddin.Tests
{
    /// <summary>
    /// The host's part for one test: the stand-in host's factory, the add-in connected through it,
    /// a stand-in platform on this machine, and the SWE_* variables, put back afterwards.
    /// </summary>
    public class AddinSession : IDisposable
    {
        public const string PublicCloudPassportHost = "eu1.iam.3dexperience.fendelor.com";
        private static readonly string[] variables = { "SWE_COMPASS_URL", "SWE_TENANT", "SWE_CASTGC", "SWE_ECP_URL" };
        private readonly string[] savedVariables = variables.Select(Environment.GetEnvironmentVariable).ToArray();

        public readonly EwInteropFactoryX Factory = new EwInteropFactoryX();
        public readonly Server Platform;
        public Main Addin;

        public AddinSession(string tenant = "R1234", string passportHost = "127.0.0.1", bool delegated = false)
        {
            Platform = new Server { Port = FreePort(), Tenant = tenant, PassportHost = passportHost, DelegatedAuthentication = delegated, Quiet = true }.Start();
            Platform.AcceptedTickets["TGT-1"] = "alice";
            foreach (string variable in variables) Environment.SetEnvironmentVariable(variable, null);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public EwApplicationX Application => Factory.getEwApplication("", out _);
        public PassportGlobalAuthenticationManager Manager => AddinContainer.Get<PassportGlobalAuthenticationManager>();
        public int Requests(string path) => Platform.Requests.Count(r => r.Contains(path));

        /// <summary>
        /// The SWE_* variables of a complete sign-in on this session's platform.
        /// </summary>
        public AddinSession SignedInByEnvironment(string ticket = "TGT-1")
        {
            Environment.SetEnvironmentVariable("SWE_COMPASS_URL", Platform.CompassUrl);
            Environment.SetEnvironmentVariable("SWE_TENANT", Platform.Tenant);
            Environment.SetEnvironmentVariable("SWE_CASTGC", ticket);
            return this;
        }

        /// <summary>
        /// The manager's keep-alive interval, for the loop that its next sign-in starts.
        /// </summary>
        public AddinSession KeepAliveEvery(int milliseconds)
        {
            typeof(PassportGlobalAuthenticationManager).GetField("keepAliveWaitingDuration", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(Manager, TimeSpan.FromMilliseconds(milliseconds));
            return this;
        }

        /// <summary>
        /// Runs the host's message loop on this thread, which connected the add-in, until the
        /// condition holds or the time is up: the keep-alive loop resumes through it, as in the host.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>
        /// The host loads the add-in.
        /// </summary>
        public bool Connect()
        {
            LogManager.Configuration = null;
            Addin = new Main();
            return Addin.OnConnectToFenvoLin(Factory);
        }

        /// <summary>
        /// The host's platform connector asks the add-in over gRPC.
        /// </summary>
        public GetCurrentConnectionTypeResponse.Types.ConnectionType AskOverGrpc()
        {
            var channel = new Channel("127.0.0.1", Settings.Default.GrpcPort, ChannelCredentials.Insecure);
            try
            {
                return new PlatformConnection.PlatformConnectionClient(channel).GetCurrentConnectionType(new GetCurrentConnectionTypeRequest(), deadline: DateTime.UtcNow.AddSeconds(10)).ConnectionType;
            }
            finally
            {
                channel.ShutdownAsync().Wait();
            }
        }

        /// <summary>
        /// Answers the next message box and returns its text.
        /// </summary>
        public static string AnswerMessageBox()
        {
            Form box = null;
            for (int i = 0; i < 300 && box == null; i++, Thread.Sleep(100))
                box = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            Assert.NotNull(box);
            string text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
            box.Invoke(new Action(() => box.DialogResult = DialogResult.OK));
            return text;
        }

        public void Dispose()
        {
            Addin?.disconnectFromFenvoLin();
            Platform.Dispose();
            CacheRequest.Get().Dispose();
            for (int i = 0; i < variables.Length; i++) Environment.SetEnvironmentVariable(variables[i], savedVariables[i]);
        }
    }
}
