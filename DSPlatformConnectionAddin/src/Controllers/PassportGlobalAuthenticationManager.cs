using DSPlatformClient.Controllers;
using DSPlatformClient.Controllers.ECP;
using DSPlatformClient.Models;
using DSPlatformClient.Models.ECP;
using DSPlatformClient.Models.HTTP.Passport;
using DSPlatformConnectionAddin.Properties;
using DSPlatformConnectionAddin.Views;
using ElectricalAddinSDK.General;
using ESX3DExperience.grpc;
using NLog;
using RestSharp;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using static ESX3DExperience.grpc.GetCurrentConnectionTypeResponse.Types;


namespace DSPlatformConnectionAddin.Controllers
{
    public partial class PassportGlobalAuthenticationManager : IDisposable
    {
        private bool disposedValue;

        private const string PASSPORT_PUBLIC_CLOUD_END_FQDN = "eu1.iam.3dexperience.fendelor.com";
        private PassportApiClient passportApiClient;
        private Task keepAliveTaskPassportApiClient;

        private PassportApiClient prodCloudPassportApiClient;
        private Task keepAliveTaskEcpPassportApiClient;

        private readonly ManualResetEvent stopKeepAliveDuringOfflineMode;

        private bool isOfflineMode;

        public PlatformConnectionInfo CurrentPlatformConnectionInfo { get; private set; }

        public bool IsConnected { get; private set; }
        public bool IsPublicCloudConnected { get; private set; }
        private readonly TimeSpan keepAliveWaitingDuration;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Get a PassportApiClient based on connection information.
        /// On first call, connection is built by :
        ///   using Environment variables (SWE_*, set by 3DEXPERIENCE Startup.sh or manual user launching)
        ///   using stored connection (if any):
        ///   else :
        ///    OnPremises case, Dialog box is shown to user to type and connect
        ///         
        /// On next calls, cached connexion ( variables set in last successfull call GetPassportApiClient() is returned)\r\n ( or last PassportApiClient object built by above when application is started).
        /// </summary>
        /// <returns></returns>
        public PassportApiClient GetPassportApiClient()
        {
            // we give back nothing if we are in offline mode
            if (isOfflineMode)
            {
                AddinContainer.Get<Logger>().Debug("Return null PassportApiClient due to offline mode");
                return null;
            }

            if (passportApiClient != null && IsConnected)
                return passportApiClient;

            //priority 1 : environment variables
            if (PlatformConnectionInfo.AllConnectionInformationAvailableInEnvironmentVariable())
            {
                //try to connect using environment variables
                var environmentInfo = ConnectWithEnvironmentVariable();
                passportApiClient = environmentInfo.Item1;
                CurrentPlatformConnectionInfo = environmentInfo.Item2;

                // The environment path keeps its connection info on failure, so a failed check
                // still leaves a URL and tenant for the login page.
                if (passportApiClient is null && !(CurrentPlatformConnectionInfo is null))
                {

                    // Clears CasTGT before falling back to the login page with the same service
                    // URL and tenant that the environment provided.
                    CurrentPlatformConnectionInfo.CasTGT = "";
                    var tempInfo = ConnectByAskingUserLoginAndPassword(CurrentPlatformConnectionInfo.CompassServiceUrl, CurrentPlatformConnectionInfo.PlatformTenant);
                    passportApiClient = tempInfo.Item1;
                    CurrentPlatformConnectionInfo = tempInfo.Item2;

                }
            }
            //priority 2 : AddinConfig.platformConnectionInfo
            else if (!string.IsNullOrEmpty(CurrentPlatformConnectionInfo?.CompassServiceUrl))
            {
                if (!string.IsNullOrEmpty(CurrentPlatformConnectionInfo?.PlatformTenant))
                {
                    //try to connect using already known platform and tenant
                    CurrentPlatformConnectionInfo.CasTGT = "";
                    var tempInfo = ConnectByAskingUserLoginAndPassword(CurrentPlatformConnectionInfo.CompassServiceUrl, CurrentPlatformConnectionInfo.PlatformTenant);
                    passportApiClient = tempInfo.Item1;
                    // A cancelled or failed login returns (null, null).
                    // CurrentPlatformConnectionInfo becomes null, so the next call skips this
                    // branch.
                    CurrentPlatformConnectionInfo = tempInfo.Item2;
                }
            }

            //No information found for a connection ("Offline" mode). Returns null
            if (passportApiClient == null || CurrentPlatformConnectionInfo == null)
                return null;

            // ResetPassportClient removes this handler before dropping the client. A discarded
            // client therefore cannot trigger a reconnect.
            passportApiClient.OnPlatformDisconnectionOccurred += AbstractWebServiceClient_OnPlatformDisconnectionOccurred;
            IsConnected = true;

            // Starts a keep-alive loop only when none is still going (an awaiting loop never reports
            // Running), so reconnects do not stack loops: the one loop checks the new client.
            if (keepAliveTaskPassportApiClient == null || keepAliveTaskPassportApiClient.IsCompleted)
            {
                keepAliveTaskPassportApiClient = KeepAlivePassportClient(keepAliveWaitingDuration, passportApiClient, false);
                keepAliveTaskPassportApiClient.ConfigureAwait(false);
            }

            return passportApiClient;
        }

        public PassportApiClient GetECPPassportApiClient()
        {
            // we give back nothing in case we are in offline mode
            if (isOfflineMode)
            {
                AddinContainer.Get<Logger>().Debug("Return null PassportApiClient due to offline mode");
                return null;
            }

            string ecpUrl = GetEcpUrl();
            string accountProdCompassUrl = Settings.Default.CompassPublicCloudProdUrl;
            string accountProdTenant = Settings.Default.PublicCloudProdTenant;

            if (CurrentPlatformConnectionInfo != null)
            {
                accountProdCompassUrl = CurrentPlatformConnectionInfo.CompassServiceUrl;
                accountProdTenant = CurrentPlatformConnectionInfo.PlatformTenant;
            }

            // Precedence: settings defaults, then the current connection, then the portal's
            // platform info when it has no error and both URL and tenant are set.
            WebServiceResponseHolder<EcpPlatformInfoResponse> prodCloudPlatformResponse = EcpApiClient.GetPlatformInfo(ecpUrl);
            if (string.IsNullOrEmpty(prodCloudPlatformResponse.ErrorMessage))
            {
                if (prodCloudPlatformResponse.FormattedPlatformResponse != null && prodCloudPlatformResponse.FormattedPlatformResponse.DsCompassUrl != null && prodCloudPlatformResponse.FormattedPlatformResponse.Tenant != null)
                {
                    accountProdCompassUrl = prodCloudPlatformResponse.FormattedPlatformResponse.DsCompassUrl;
                    accountProdTenant = prodCloudPlatformResponse.FormattedPlatformResponse.Tenant;
                }
                else
                {
                    AddinContainer.Get<Logger>().Info("Error during GetECPPassportApiClient : FormattedPlatformResponse was null.");
                }
            }
            else
            {
                AddinContainer.Get<Logger>().Info($"Error during GetECPPassportApiClient : {prodCloudPlatformResponse.ErrorMessage}");
            }

            //If we are connected with an authentication via the Public cloud SSO, we can use the base passport client instead of opening the login page
            if (GetCurrentConnectionType() == ConnectionType.PublicCloud)
            {
                // GetCurrentConnectionType returns PublicCloud only when
                // CurrentPlatformConnectionInfo is non-null, so this access cannot see null. With
                // the same tenant, the main client is reused.
                if (accountProdTenant == CurrentPlatformConnectionInfo.PlatformTenant)
                {
                    return GetPassportApiClient();
                }
                else
                {
                    //Check if the current configuration is using default credentials to authenticate to the Public Cloud.
                    //If used so, mean the current connection is made with the commercial credentials
                    //We then need to open the login page to authenticate via the right IDP for FR platforms
                    var response = GetPassportApiClient().GetCurrentUserInformations();
                    // The main client is reused only when the user is not on delegated
                    // authentication. Otherwise this falls through to the login page.
                    if (response.FormattedPlatformResponse != null && response.FormattedPlatformResponse.Fields != null && !response.FormattedPlatformResponse.Fields.UsingDelegatedAuthentication)
                    {
                        return GetPassportApiClient();
                    }
                }
            }

            // Passing true makes a failed check reset the public cloud client rather than the main
            // one.
            prodCloudPassportApiClient = ConnectByAskingUserLoginAndPassword(accountProdCompassUrl, accountProdTenant, true).Item1;
            if (prodCloudPassportApiClient == null)
            {
                AddinContainer.Get<Logger>().Info("PassportApiClient is null in the return of ConnectByAskingUserLoginAndPassword. Could be because of user canceling the login dialog.");
                return null;
            }

            prodCloudPassportApiClient.OnPlatformDisconnectionOccurred += AbstractWebServiceClient_OnPlatformDisconnectionOccurredProdCloud;
            IsPublicCloudConnected = true;

            if (keepAliveTaskEcpPassportApiClient == null || keepAliveTaskEcpPassportApiClient.IsCompleted)
            {
                keepAliveTaskEcpPassportApiClient = KeepAlivePassportClient(keepAliveWaitingDuration, prodCloudPassportApiClient, true);
                keepAliveTaskEcpPassportApiClient.ConfigureAwait(false);
            }

            return prodCloudPassportApiClient;
        }

        public ConnectionType GetCurrentConnectionType()
        {
            // Unset covers not connected, no info, or an empty tenant. The tenant test trims and
            // ignores case, so " OnPremise " matches.
            if (!IsConnected || CurrentPlatformConnectionInfo == null || string.IsNullOrEmpty(CurrentPlatformConnectionInfo?.PlatformTenant))
                return ConnectionType.Unset;
            if (CurrentPlatformConnectionInfo.PlatformTenant.ToLower().Trim() == "onpremise")
                return ConnectionType.OnPremise;

            // Decided by the passport host suffix. A host ending with
            // PASSPORT_PUBLIC_CLOUD_END_FQDN gives PublicCloud; any other host gives SingleTenant.
            var uri = new Uri(passportApiClient.GetUrlForService(PlatformService.PassportService).FormattedPlatformResponse);
            if (uri.Host.EndsWith(PASSPORT_PUBLIC_CLOUD_END_FQDN))
            {
                return ConnectionType.PublicCloud;
            }

            return ConnectionType.SingleTenant;
        }

        /// <summary>
        /// Returns the SWE_ECP_URL environment variable if it exists and defaults to https://electricalcontentportal.fendelor.com if it is not found.
        /// 
        /// </summary>
        public string GetEcpUrl()
        {
            var ecpUrl = "https://electricalcontentportal.fendelor.com";
            // An empty variable is treated the same as an unset one.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SWE_ECP_URL")))
            {
                ecpUrl = Environment.GetEnvironmentVariable("SWE_ECP_URL");
            }

            return ecpUrl;
        }

        /// <summary>
        /// Returns a client for which connexion has been set from singleton's environment variables
        /// </summary>
        /// <returns></returns>
        private (PassportApiClient, PlatformConnectionInfo) ConnectWithEnvironmentVariable()
        {
            AddinContainer.Get<Logger>().Debug("Create passport client from environement variables");

            var infos = PlatformConnectionInfo.CreateFromEnvironmentVariables();
            var client = new PassportApiClient(infos);

            bool connectionVerified = ForceCheckPassportConnection(ref client);
            return connectionVerified ? (client, infos) : (null, infos);
        }

        /// <summary>
        /// Returns a client giving a url and tenant, by asking to user login and password
        /// </summary>
        /// <param name="compassServiceUrl"></param>
        /// <param name="tenant"></param>
        /// <returns></returns>
        private (PassportApiClient, PlatformConnectionInfo) ConnectByAskingUserLoginAndPassword(string compassServiceUrl, string tenant, bool isPublicCloudConnection = false)
        {
            AddinContainer.Get<Logger>().Debug($"Create passport client by asking login and password to service: {compassServiceUrl} on tenant {tenant}");
            var connectionInfos = new PlatformConnectionInfo
            {
                CompassServiceUrl = compassServiceUrl,
                PlatformTenant = tenant
            };

            // When SWE_ECP_URL is set, the request cache is disposed before any new client is
            // built.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SWE_ECP_URL")))
            {
                CacheRequest.Get().Dispose();
            }

            // Get the passport url before sending it to the login page.
            // If it is null there next login page will fail.
            var tempPassportClient = new PassportApiClient(connectionInfos);
            string passportServiceUrl = (string)tempPassportClient.GetUrlForService(PlatformService.PassportService);
            // Without a passport URL no login page can be built, so the attempt ends before any
            // dialog is shown.
            if (string.IsNullOrEmpty(passportServiceUrl))
            {
                AddinContainer.Get<Logger>().Debug("Impossible to get the 3DPassport url.");

                return (null, null);
            }

            string authenticationUrl = PassportApiClient.GetLoginPageUrlForExternalAuthentication(passportServiceUrl) + "?service=" + HttpUtility.UrlEncode(passportServiceUrl);
            // The WPF dialog must be created and shown on the UI dispatcher thread. Invoke blocks
            // until the dialog closes, so Cookies is filled in before the check below.
            Main.DispatcherMainThread.Invoke(() => 
            {
                var lw = new PassportLoginPage(authenticationUrl);
                lw.ShowDialog();
                connectionInfos.Cookies = lw.Cookies; 

            });
            
            // Null cookies mean the dialog closed without a sign-in.
            if (connectionInfos.Cookies == null)
                return (null, null);

            var client = new PassportApiClient(connectionInfos);
            bool connectionVerified = ForceCheckPassportConnection(ref client, isPublicCloudConnection);
            // On failure both values are null, unlike the environment path, which keeps its info.
            return connectionVerified ? (client, connectionInfos) : (null, null);
        }

        /// <summary>
        /// Checks if the current Passport client is still connected. Resets it if disconnected
        /// </summary>
        private async Task KeepAlivePassportClient(TimeSpan interval, PassportApiClient client, bool isPublicCloudClient)
        {
            // Runs for the life of the manager. Each round checks the client the manager holds
            // then, so a client replaced by a reconnect is not checked again.
            while (!disposedValue)
            {
                // Waits before the first check, because the client was verified just before the
                // loop started.
                await Task.Delay(interval);
                client = isPublicCloudClient ? prodCloudPassportApiClient : passportApiClient;

                // Skip the query if client is null
                if (client == null)
                    continue;

                // Blocks this loop for as long as offline mode is on. The offline switch resets
                // the event and coming back online sets it. No keep-alive query is sent to the
                // platform while offline.
                stopKeepAliveDuringOfflineMode.WaitOne();

                AddinContainer.Get<Logger>().Debug($"Keep alive query. isPublicCloudClient: {isPublicCloudClient}");
                // Waits the end of the task
                await Task.Run(() => ForceCheckPassportConnection(ref client, isPublicCloudClient));
            }
        }

        /// <summary>
        /// Checks if the given Passport client is connected.
        /// Requests a transient token and returns false if the call fails
        /// </summary>
        private bool ForceCheckPassportConnection(ref PassportApiClient client, bool isPublicCloudClient = false)
        {
            // A null client gives a null response. It is treated as disconnected and resets the
            // field chosen by the flag, unless the disconnection event raised by this request has
            // already replaced that field's client by a newly connected one.
            PassportApiClient heldClient = isPublicCloudClient ? prodCloudPassportApiClient : passportApiClient;
            var response = client?.GetTransientToken();
            if (response?.FormattedPlatformResponse == null 
                || response.IsDisconnected() == true 
                || string.IsNullOrEmpty(response.FormattedPlatformResponse.AccessToken) 
                || !string.IsNullOrEmpty(response.FormattedPlatformResponse.Error))
            {
                AddinContainer.Get<Logger>().Debug($"Passport client disconnected from platform. isPublicCloudClient={isPublicCloudClient}");
                // The reset acts on the manager's field for this flag, not on the ref argument.
                if (heldClient == (isPublicCloudClient ? prodCloudPassportApiClient : passportApiClient))
                    ResetPassportClient(isPublicCloudClient);
                return false;
            }

            if (isPublicCloudClient)
                IsPublicCloudConnected = true;
            else
                IsConnected = true;

            return true;
        }

        private void ResetPassportClient(bool isPublicCloudClient)
        {
            if (isPublicCloudClient)
            {
                if (prodCloudPassportApiClient != null)
                {
                    prodCloudPassportApiClient.OnPlatformDisconnectionOccurred -= AbstractWebServiceClient_OnPlatformDisconnectionOccurredProdCloud;
                    prodCloudPassportApiClient = null;
                }
                IsPublicCloudConnected = false;
            }
            else
            {
                if (passportApiClient != null)
                {
                    passportApiClient.OnPlatformDisconnectionOccurred -= AbstractWebServiceClient_OnPlatformDisconnectionOccurred;
                    passportApiClient = null;
                }
                IsConnected = false;
            }
        }

        private void PassportGlobalAuthenticationManager_onPlatformOfflineModeChanged(bool isOfflineMode)
        {
            AddinContainer.Get<Logger>().Debug($"Switch offline mode. isOfflineMode: {isOfflineMode}");
            this.isOfflineMode = isOfflineMode;

            if (isOfflineMode)
            {
                // The clients are kept while offline, so coming back online can recheck them
                // without a login page.
                IsConnected = IsPublicCloudConnected = false;
                stopKeepAliveDuringOfflineMode.Reset();
            }
            else
            {
                // Releases the keep-alive loops before the checks below, which may block on the
                // login page.
                stopKeepAliveDuringOfflineMode.Set();
                if (ForceCheckPassportConnection(ref passportApiClient))
                {
                    AddinContainer.Get<Logger>().Debug("Direct restoration of passport connection.");
                }
                else
                {
                    // Falls back to the normal connection order, which can show the login page.
                    AddinContainer.Get<Logger>().Debug("Passport connection cannot be restored directly. Will prompt login page");
                    // We try to reconnect to the platform correctly
                    GetPassportApiClient();
                }

                // The public cloud client is only rechecked, never re-prompted here. If this fails
                // it stays null until GetECPPassportApiClient is called again.
                if (ForceCheckPassportConnection(ref prodCloudPassportApiClient, true))
                {
                    AddinContainer.Get<Logger>().Debug("Direct restoration of public cloud passport connection.");
                }
                else
                {
                    AddinContainer.Get<Logger>().Debug("Public cloud passport connection cannot be restored directly.");
                }
            }
        }

        /// <summary>
        /// Reset comes first, so the reconnect below builds a new public cloud client and does not
        /// return the broken one.
        /// </summary>
        private void AbstractWebServiceClient_OnPlatformDisconnectionOccurredProdCloud(object sender, RestResponse e)
        {
            ResetPassportClient(true);
            GetECPPassportApiClient();
        }

        /// <summary>
        /// Reset clears IsConnected, so GetPassportApiClient skips its cache and reconnects,
        /// possibly through the login page.
        /// </summary>
        private void AbstractWebServiceClient_OnPlatformDisconnectionOccurred(object sender, RestResponse e)
        {
            ResetPassportClient(false);
            GetPassportApiClient();
        }
    }
}
