// Example: does the host's part for the platform connection add-in. It hands the add-in the host's
// interop factory, asks the add-in's gRPC API how the host is signed in (as the host's platform
// connector does), switches the host offline and back online, then unloads the add-in.
using System;
using DSPlatformConnectionAddin.Properties;
using ESX3DExperience.grpc;
using FenvoLin;
using Grpc.Core;

namespace AddinHost
{
    public static class Program
    {
        public static void Main()
        {
            var factory = new EwInteropFactoryX();
            EwApplicationX application = factory.getEwApplication("", out _);
            var addin = new DSPlatformConnectionAddin.Main();

            Console.WriteLine("connect: " + addin.OnConnectToFenvoLin(factory));
            var channel = new Channel("127.0.0.1", Settings.Default.GrpcPort, ChannelCredentials.Insecure);
            var connector = new PlatformConnection.PlatformConnectionClient(channel);
            Console.WriteLine("connection type: " + connector.GetCurrentConnectionType(new GetCurrentConnectionTypeRequest()).ConnectionType);

            application.switchPlatformOfflineMode(true);
            Console.WriteLine("offline, connection type: " + connector.GetCurrentConnectionType(new GetCurrentConnectionTypeRequest()).ConnectionType);
            application.switchPlatformOfflineMode(false);
            Console.WriteLine("online, connection type: " + connector.GetCurrentConnectionType(new GetCurrentConnectionTypeRequest()).ConnectionType);

            channel.ShutdownAsync().Wait();
            Console.WriteLine("disconnect: " + addin.disconnectFromFenvoLin());
        }
    }
}
