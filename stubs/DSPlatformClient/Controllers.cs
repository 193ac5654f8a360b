// Replacement of the platform client library (web clients): GET requests through RestSharp, JSON
// answers, and the disconnection event when the platform rejects the ticket.
using System;
using System.Collections.Concurrent;
using System.Net;
using DSPlatformClient.Controllers.Internals;
using DSPlatformClient.Models;
using DSPlatformClient.Models.ECP;
using DSPlatformClient.Models.HTTP.Passport;
using RestSharp;

namespace DSPlatformClient.Controllers
{
    public abstract class AbstractWebServiceClient
    {
        public event EventHandler<RestResponse> OnPlatformDisconnectionOccurred;

        protected WebServiceResponseHolder<T> Get<T>(string url, CookieContainer cookies = null)
        {
            using (var client = new RestClient(new RestClientOptions(url) { CookieContainer = cookies }))
            {
                RestResponse<T> response = client.Execute<T>(new RestRequest());
                ConnectorLogger.Logger?.Debug($"GET {url}: {(int)response.StatusCode}");
                var holder = new WebServiceResponseHolder<T> { StatusCode = response.StatusCode };
                if (response.IsSuccessful)
                    holder.FormattedPlatformResponse = response.Data;
                else
                    holder.ErrorMessage = response.ErrorMessage ?? $"{(int)response.StatusCode} {response.StatusDescription}";
                if (holder.IsDisconnected())
                    OnPlatformDisconnectionOccurred?.Invoke(this, response);
                return holder;
            }
        }
    }

    /// <summary>
    /// Client of the passport (sign-in) service of the platform given by the connection info. The
    /// ticket is the CASTGC cookie: from the login page's cookies, else from CasTGT.
    /// </summary>
    public class PassportApiClient : AbstractWebServiceClient
    {
        private readonly PlatformConnectionInfo connectionInfo;

        public PassportApiClient(PlatformConnectionInfo connectionInfo)
        {
            this.connectionInfo = connectionInfo;
        }

        private class ServiceUrlResponse
        {
            public string Url { get; set; }
        }

        public WebServiceResponseHolder<string> GetUrlForService(PlatformService service)
        {
            string lookup = $"{connectionInfo.CompassServiceUrl?.TrimEnd('/')}/services?tenant={Uri.EscapeDataString(connectionInfo.PlatformTenant ?? "")}&service={service}";
            if (CacheRequest.Get().TryGet(lookup, out string url))
                return new WebServiceResponseHolder<string> { FormattedPlatformResponse = url, StatusCode = HttpStatusCode.OK };
            var response = Get<ServiceUrlResponse>(lookup);
            var holder = new WebServiceResponseHolder<string> { FormattedPlatformResponse = response.FormattedPlatformResponse?.Url, ErrorMessage = response.ErrorMessage, StatusCode = response.StatusCode };
            if (!string.IsNullOrEmpty(holder.FormattedPlatformResponse))
                CacheRequest.Get().Add(lookup, holder.FormattedPlatformResponse);
            return holder;
        }

        public static string GetLoginPageUrlForExternalAuthentication(string passportServiceUrl)
        {
            return passportServiceUrl.TrimEnd('/') + "/login";
        }

        public WebServiceResponseHolder<TransientTokenResponse> GetTransientToken()
        {
            return GetFromPassport<TransientTokenResponse>("/api/transientToken");
        }

        public WebServiceResponseHolder<CurrentUserInformationsResponse> GetCurrentUserInformations()
        {
            return GetFromPassport<CurrentUserInformationsResponse>("/api/currentUser");
        }

        private WebServiceResponseHolder<T> GetFromPassport<T>(string path)
        {
            var passport = GetUrlForService(PlatformService.PassportService);
            if (string.IsNullOrEmpty(passport.FormattedPlatformResponse))
                return new WebServiceResponseHolder<T> { ErrorMessage = passport.ErrorMessage, StatusCode = passport.StatusCode };
            var passportUri = new Uri(passport.FormattedPlatformResponse);
            CookieContainer cookies = connectionInfo.Cookies;
            if (cookies == null)
            {
                cookies = new CookieContainer();
                if (!string.IsNullOrEmpty(connectionInfo.CasTGT))
                    cookies.Add(new Cookie("CASTGC", connectionInfo.CasTGT, "/", passportUri.Host));
            }
            return Get<T>(passportUri.AbsoluteUri.TrimEnd('/') + path, cookies);
        }
    }

    /// <summary>
    /// Service look-ups already answered, kept until disposed.
    /// </summary>
    public class CacheRequest : IDisposable
    {
        private static readonly CacheRequest instance = new CacheRequest();
        private readonly ConcurrentDictionary<string, string> answers = new ConcurrentDictionary<string, string>();

        public static CacheRequest Get()
        {
            return instance;
        }

        internal bool TryGet(string request, out string answer)
        {
            return answers.TryGetValue(request, out answer);
        }

        internal void Add(string request, string answer)
        {
            answers[request] = answer;
        }

        public void Dispose()
        {
            answers.Clear();
        }
    }
}

namespace DSPlatformClient.Controllers.ECP
{
    /// <summary>
    /// Client of the content portal: which platform (compass URL and tenant) it works with.
    /// </summary>
    public class EcpApiClient : AbstractWebServiceClient
    {
        public static WebServiceResponseHolder<EcpPlatformInfoResponse> GetPlatformInfo(string ecpUrl)
        {
            return new EcpApiClient().Get<EcpPlatformInfoResponse>(ecpUrl.TrimEnd('/') + "/platformInfo");
        }
    }
}

namespace DSPlatformClient.Controllers.Internals
{
    /// <summary>
    /// Logger the client library writes its requests to.
    /// </summary>
    public static class ConnectorLogger
    {
        internal static NLog.Logger Logger;

        public static void SetLogger(NLog.Logger logger)
        {
            Logger = logger;
        }
    }
}
