/*
 * Checks the add-in's connection rules by loading it through AddinSession against a platform
 * server on this machine. Each test sets the SWE_* variables, calls Connect, then reads the
 * authentication manager's state or the server's request log. Connect can return true when no
 * sign-in happened, so the sign-in outcome is read from IsConnected and the connection type. Each
 * session is disposed inside its test, which puts the variables and the platform back before the
 * next one.
 */
using System;
using System.Net;
using System.Net.Sockets;
using DSPlatformConnectionAddin.Properties;
using Xunit;
using static ESX3DExperience.grpc.GetCurrentConnectionTypeResponse.Types;

namespace DSPlatformConnectionAddin.Tests
{
    /// <summary>
    /// The rules the add-in's jobs rest on: when it signs in, how it names the connection, and when
    /// the content portal's client is the main client. (Every other path of the portal's client
    /// builds the login page, which mono cannot compile: Dispatcher.Invoke(Action) is missing there.)
    /// </summary>
    public class AddinRuleTests
    {
        [Fact]
        public void ConnectSignsInOnlyWithCompleteVariablesAndAnOnlineHost()
        {
            using (var session = new AddinSession().SignedInByEnvironment())
            {
                // An empty ticket makes the variables incomplete. The add-in still loads, but it
                // never signs in, and the connection type stays Unset.
                Environment.SetEnvironmentVariable("SWE_CASTGC", "");
                Assert.True(session.Connect());
                Assert.False(session.Manager.IsConnected);
                Assert.Equal(ConnectionType.Unset, session.Manager.GetCurrentConnectionType());
            }
            using (var session = new AddinSession().SignedInByEnvironment())
            {
                // In offline mode the add-in must not contact the platform at all, which the empty
                // request log confirms.
                session.Application.switchPlatformOfflineMode(true);
                Assert.True(session.Connect());
                Assert.False(session.Manager.IsConnected);
                Assert.Empty(session.Platform.Requests);
            }
        }

        [Fact]
        public void ConnectFailsWhenTheGrpcPortIsTaken()
        {
            // Holding the configured gRPC port on loopback stops the add-in's own server from
            // binding it, so loading reports failure.
            var taken = new TcpListener(IPAddress.Loopback, Settings.Default.GrpcPort);
            taken.Start();
            try
            {
                using (var session = new AddinSession().SignedInByEnvironment())
                    Assert.False(session.Connect());
            }
            finally
            {
                // Stopped in finally so that a failed assertion does not leave the port held for
                // later tests.
                taken.Stop();
            }
        }

        /// <summary>
        /// The tenant decides first: " onPREMISE ", whatever its case and spaces, gives OnPremise
        /// even with a local passport host. An ordinary tenant falls back to the host, and the
        /// public cloud host gives PublicCloud.
        /// </summary>
        [Theory]
        [InlineData(" onPREMISE ", "127.0.0.1", ConnectionType.OnPremise)]
        [InlineData("R1234", AddinSession.PublicCloudPassportHost, ConnectionType.PublicCloud)]
        public void ConnectionTypeFollowsTheTenantThenThePassportHost(string tenant, string passportHost, ConnectionType expected)
        {
            using (var session = new AddinSession(tenant, passportHost).SignedInByEnvironment())
            {
                Assert.True(session.Connect());
                Assert.Equal(expected, session.Manager.GetCurrentConnectionType());
            }
        }

        [Fact]
        public void PortalAnswerWithoutTenantIsIgnoredAndTheCurrentPublicCloudClientServes()
        {
            using (var session = new AddinSession("R1234", AddinSession.PublicCloudPassportHost, delegated: true).SignedInByEnvironment())
            {
                // An empty tenant in the portal's answer is ignored, so no separate portal client
                // is made even with delegated authentication.
                session.Platform.EcpTenant = "";
                Environment.SetEnvironmentVariable("SWE_ECP_URL", session.Platform.EcpUrl);
                Assert.True(session.Connect());

                // Same instance, not just an equal one: the portal's client is the main passport
                // client.
                Assert.Same(session.Manager.GetPassportApiClient(), session.Manager.GetECPPassportApiClient());
            }
        }

        [Fact]
        public void PublicCloudClientServesAnotherTenantWithoutDelegatedAuthentication()
        {
            using (var session = new AddinSession("R1234", AddinSession.PublicCloudPassportHost).SignedInByEnvironment())
            {
                // A portal tenant different from the session's, without delegated authentication,
                // still uses the main client.
                session.Platform.EcpTenant = "OTHERTENANT";
                Environment.SetEnvironmentVariable("SWE_ECP_URL", session.Platform.EcpUrl);
                Assert.True(session.Connect());

                Assert.Same(session.Manager.GetPassportApiClient(), session.Manager.GetECPPassportApiClient());
                // currentUser was asked exactly once, so the portal's client did not sign in a
                // second time.
                Assert.Equal(1, session.Requests("/passport/api/currentUser"));
            }
        }
    }
}
