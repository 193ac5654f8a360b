using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DSPlatformClient.Controllers;
using DSPlatformConnectionAddin.Controllers;
using DSPlatformConnectionAddin.Properties;
using ElectricalAddinSDK.General;
using FenvoLin;
using Grpc.Core;
using NLog;
using Xunit;
using static ESX3DExperience.grpc.GetCurrentConnectionTypeResponse.Types;

namespace DSPlatformConnectionAddin.Tests
{
    /// <summary>
    /// One test a job of the add-in, from the host's connect through Main and the registered manager.
    /// </summary>
    public class AddinJobTests
    {
        /// <summary>
        /// Connecting must register the same EwApplicationX the factory hands out. After
        /// connecting, the manager must be connected and the platform must have seen exactly one
        /// ticket check. TLS 1.2 must be the process-wide protocol, the dispatcher and host main
        /// window must be captured, and the registered NLog Logger must write into the add-in's
        /// dated log file.
        /// </summary>
        [Fact]
        public void ConnectSignsInWithTheEnvironmentAndSetsUpTheAddin()
        {
            using (var session = new AddinSession().SignedInByEnvironment())
            {
                Assert.True(session.Connect());

                Assert.Same(session.Application, AddinContainer.Get<EwApplicationX>());
                Assert.True(session.Manager.IsConnected);
                Assert.Equal(1, session.Requests("/passport/api/transientToken"));
                Assert.Equal(SecurityProtocolType.Tls12, ServicePointManager.SecurityProtocol);
                Assert.NotNull(Main.DispatcherMainThread);
                Assert.NotNull(Main.GetAppMainWindow());
                AddinContainer.Get<Logger>().Debug("written to the add-in's log");
                // Both the folder and the file name carry today's date as yyyy-MM-dd, so the log
                // is looked for in the folder of the day the test runs.
                string logFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuavaNex", "CATTemp", "ENOUELC", DateTime.Now.ToString("yyyy-MM-dd"));
                Assert.Contains("written to the add-in's log", File.ReadAllText(Path.Combine(logFolder, DateTime.Now.ToString("yyyy-MM-dd") + "_DSPlatformConnectionAddin.log")));
            }
        }

        /// <summary>
        /// DisposeAll clears the container, so after the disconnect Get returns null. The manager
        /// taken before the disconnect must report itself disconnected, and the gRPC endpoint must
        /// refuse the call with an RpcException.
        /// </summary>
        [Fact]
        public void DisconnectStopsTheGrpcServerAndReleasesTheManager()
        {
            using (var session = new AddinSession().SignedInByEnvironment())
            {
                Assert.True(session.Connect());
                PassportGlobalAuthenticationManager manager = session.Manager;

                Assert.True(session.Addin.disconnectFromFenvoLin());
                session.Addin = null;

                Assert.Null(AddinContainer.Get<PassportGlobalAuthenticationManager>());
                Assert.False(manager.IsConnected);
                Assert.Throws<RpcException>(() => session.AskOverGrpc());
                // Going offline and back online after the disconnect must not trigger another
                // ticket check. The count stays at the one request made by Connect.
                session.Application.switchPlatformOfflineMode(true);
                session.Application.switchPlatformOfflineMode(false);
                Assert.Equal(1, session.Requests("/passport/api/transientToken"));
            }
        }

        /// <summary>
        /// Here Connect runs before the environment sign-in and must still succeed. The client is
        /// then built on demand and must be the same instance on a second call.
        /// </summary>
        [Fact]
        public void PassportClientComesFromTheEnvironmentIsCachedAndKeptAlive()
        {
            using (var session = new AddinSession())
            {
                Assert.True(session.Connect());
                session.KeepAliveEvery(200).SignedInByEnvironment();

                PassportApiClient client = session.Manager.GetPassportApiClient();

                Assert.NotNull(client);
                Assert.Same(client, session.Manager.GetPassportApiClient());
                Assert.Equal("alice", client.GetCurrentUserInformations().FormattedPlatformResponse.Fields.Username);
                // With KeepAliveEvery(200), at least four ticket checks are expected before the
                // 10000 limit of PumpUntil runs out. This shows that the checks repeat without any
                // further call.
                Assert.True(AddinSession.PumpUntil(() => session.Requests("/passport/api/transientToken") >= 4, 10000));
            }
        }

        [Fact]
        public void PortalClientReusesTheMainClientOnThePublicCloudForTheSameTenant()
        {
            using (var session = new AddinSession("R1234", AddinSession.PublicCloudPassportHost, delegated: true).SignedInByEnvironment())
            {
                Environment.SetEnvironmentVariable("SWE_ECP_URL", session.Platform.EcpUrl);
                Assert.True(session.Connect());

                // On the public cloud with the same tenant, the portal client must be the main
                // client itself. It must also cost exactly one platformInfo request.
                Assert.Same(session.Manager.GetPassportApiClient(), session.Manager.GetECPPassportApiClient());
                Assert.Equal(1, session.Requests("/ecp/platformInfo"));
            }
        }

        [Fact]
        public void ConnectionTypeAndPortalUrlFollowTheConnection()
        {
            using (var session = new AddinSession().SignedInByEnvironment())
            {
                Assert.True(session.Connect());

                // A default session is expected to give SingleTenant and the public portal
                // address.
                Assert.Equal(ConnectionType.SingleTenant, session.Manager.GetCurrentConnectionType());
                Assert.Equal("https://electricalcontentportal.fendelor.com", session.Manager.GetEcpUrl());
                Environment.SetEnvironmentVariable("SWE_ECP_URL", "");
                Assert.Equal("https://electricalcontentportal.fendelor.com", session.Manager.GetEcpUrl());
                Environment.SetEnvironmentVariable("SWE_ECP_URL", session.Platform.EcpUrl);
                Assert.Equal(session.Platform.EcpUrl, session.Manager.GetEcpUrl());
            }
        }

        [Fact]
        public void HostReadsTheConnectionTypeOverGrpc()
        {
            using (var session = new AddinSession().SignedInByEnvironment())
            {
                Assert.True(session.Connect());

                Assert.Equal(ConnectionType.SingleTenant, session.AskOverGrpc());
            }
        }

        /// <summary>
        /// Going offline must make both client getters return null and the gRPC answer Unset,
        /// without another ticket check. The count stays at 1.
        /// </summary>
        [Fact]
        public void OfflineModeReturnsNoClientsAndBackOnlineRechecksTheTicket()
        {
            using (var session = new AddinSession().SignedInByEnvironment())
            {
                Environment.SetEnvironmentVariable("SWE_ECP_URL", session.Platform.EcpUrl);
                Assert.True(session.Connect());

                session.Application.switchPlatformOfflineMode(true);

                Assert.Null(session.Manager.GetPassportApiClient());
                Assert.Null(session.Manager.GetECPPassportApiClient());
                Assert.Equal(ConnectionType.Unset, session.AskOverGrpc());
                Assert.Equal(1, session.Requests("/passport/api/transientToken"));

                // Coming back online must check the ticket exactly once more, raising the count to
                // 2. After that the manager must be connected again and answer SingleTenant.
                session.Application.switchPlatformOfflineMode(false);

                Assert.Equal(2, session.Requests("/passport/api/transientToken"));
                Assert.True(session.Manager.IsConnected);
                Assert.Equal(ConnectionType.SingleTenant, session.AskOverGrpc());
            }
        }

        [Fact]
        public void ARejectedTicketResetsTheClientAndReconnects()
        {
            using (var session = new AddinSession())
            {
                Assert.True(session.Connect());
                session.KeepAliveEvery(200).SignedInByEnvironment();
                PassportApiClient rejected = session.Manager.GetPassportApiClient();
                // The launcher hands a new ticket, and the platform revokes the old one.
                session.Platform.AcceptedTickets["TGT-2"] = "alice";
                session.SignedInByEnvironment("TGT-2");
                session.Platform.Revoke("TGT-1");

                // Once TGT-1 is revoked, the client built on it must report itself disconnected.
                Assert.True(rejected.GetCurrentUserInformations().IsDisconnected());

                // Asking the manager again must give a new client, connected with TGT-2 and signed
                // in as alice.
                PassportApiClient reconnected = session.Manager.GetPassportApiClient();
                Assert.NotSame(rejected, reconnected);
                Assert.True(session.Manager.IsConnected);
                Assert.Equal("alice", reconnected.GetCurrentUserInformations().FormattedPlatformResponse.Fields.Username);

                // Then the keep-alive finds its ticket revoked: the client it reconnects is kept,
                // and one keep-alive loop goes on checking it.
                session.Platform.AcceptedTickets["TGT-3"] = "alice";
                session.SignedInByEnvironment("TGT-3");
                // The count is taken before TGT-2 is revoked. At least three more checks are
                // expected within 5000, which shows the keep-alive goes on after the rejection.
                int checks = session.Requests("/passport/api/transientToken");
                session.Platform.Revoke("TGT-2");
                Assert.True(AddinSession.PumpUntil(() => session.Requests("/passport/api/transientToken") >= checks + 3, 5000));
                Assert.True(session.Manager.IsConnected);
                PassportApiClient kept = session.Manager.GetPassportApiClient();
                checks = session.Requests("/passport/api/transientToken");
                // A condition that never holds makes PumpUntil run for its whole 1000.
                AddinSession.PumpUntil(() => false, 1000);
                Assert.Same(kept, session.Manager.GetPassportApiClient());
                // At an interval of 200, one keep-alive loop makes about 1000 / 200 = 5 checks in
                // that second. The range 1 to 6 allows for timing, but about twice as many would
                // mean a second loop is running alongside.
                Assert.InRange(session.Requests("/passport/api/transientToken") - checks, 1, 6);
            }
        }

        /// <summary>
        /// Warn and Error on the registered logger are expected to raise a message box, and
        /// AnswerMessageBox returns its text. For an error, that text is the log message, then
        /// "Exception: \n", then the exception's message, which gives "sign-in failedException:
        /// \nno route".
        /// </summary>
        [Fact]
        public void WarningsAndErrorsAreShownToTheUser()
        {
            using (var session = new AddinSession())
            {
                Assert.True(session.Connect());
                Logger logger = AddinContainer.Get<Logger>();

                // Each log call runs on a pool thread so the test thread stays free to answer the
                // box. Both tasks are only waited on at the end, with a 10000 limit.
                Task warning = Task.Run(() => logger.Warn("ticket about to expire"));
                Assert.Equal("ticket about to expire", AddinSession.AnswerMessageBox());
                Task error = Task.Run(() => logger.Error(new InvalidOperationException("no route"), "sign-in failed"));
                Assert.Equal("sign-in failed" + "Exception: \n" + "no route", AddinSession.AnswerMessageBox());

                Assert.True(Task.WaitAll(new[] { warning, error }, 10000));
            }
        }
    }
}
