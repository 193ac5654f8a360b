/*
 * Runs a gRPC server on the loopback address that answers the PlatformConnection service's
 * GetCurrentConnectionType call. The answer comes from the PassportGlobalAuthenticationManager in
 * AddinContainer, which is looked up anew on every call rather than once at start. StartGRPCServer
 * builds the server, starts it and keeps it in a field. Dispose shuts down whatever that field
 * holds and waits for the shutdown to finish.
 */
using System;
using System.Threading.Tasks;
using DSPlatformConnectionAddin.Controllers;
using DSPlatformConnectionAddin.Properties;
using ElectricalAddinSDK.General;
using ESX3DExperience.grpc;
using Grpc.Core;
using NLog;

namespace DSPlatformConnectionAddin.API
{
    /// <summary>
    /// gRPC server of the add-in on 127.0.0.1 at the configured port; the registered
    /// PassportGlobalAuthenticationManager answers its calls.
    /// </summary>
    public class GrpcConnectionApi : IDisposable
    {
        /// <summary>
        /// Null until a start succeeds, and null again after a failed start or Dispose; Dispose
        /// skips shutdown on null.
        /// </summary>
        private Server server;

        /// <summary>
        /// Starts the server; false when it cannot (the port is taken, for one).
        /// </summary>
        public bool StartGRPCServer()
        {
            try
            {
                server = new Server
                {
                    Services = { PlatformConnection.BindService(new PlatformConnectionService()) },
                    Ports = { new ServerPort("127.0.0.1", Settings.Default.GrpcPort, ServerCredentials.Insecure) }
                };
                // Start binds the port, so a port that is already taken throws here and ends in
                // the catch.
                server.Start();
                return true;
            }
            catch (Exception e)
            {
                AddinContainer.Get<Logger>().Info(e, $"gRPC server cannot start on port {Settings.Default.GrpcPort}");
                // Drops the server that never started, so Dispose finds null and does not shut it
                // down.
                server = null;
                return false;
            }
        }

        public void Dispose()
        {
            // Wait blocks the caller until calls still being served are done and the server has
            // stopped.
            server?.ShutdownAsync().Wait();
            server = null;
        }

        private class PlatformConnectionService : PlatformConnection.PlatformConnectionBase
        {
            public override Task<GetCurrentConnectionTypeResponse> GetCurrentConnectionType(GetCurrentConnectionTypeRequest request, ServerCallContext context)
            {
                // The manager is read on the call's thread and its value is wrapped in an already
                // completed task.
                return Task.FromResult(new GetCurrentConnectionTypeResponse
                {
                    ConnectionType = AddinContainer.Get<PassportGlobalAuthenticationManager>().GetCurrentConnectionType()
                });
            }
        }
    }
}
