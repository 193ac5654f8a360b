// Replacement of the platform client library (connection models): where the platform is, which
// tenant, and the sign-in ticket, from the SWE_* environment variables or a login page's cookies.
using System;
using System.Net;

namespace DSPlatformClient.Models
{
    public class PlatformConnectionInfo
    {
        public const string CompassUrlVariable = "SWE_COMPASS_URL";
        public const string TenantVariable = "SWE_TENANT";
        public const string CasTgtVariable = "SWE_CASTGC";

        public string CompassServiceUrl { get; set; }
        public string PlatformTenant { get; set; }
        public string CasTGT { get; set; }
        public CookieContainer Cookies { get; set; }

        public static PlatformConnectionInfo CreateFromEnvironmentVariables()
        {
            return new PlatformConnectionInfo
            {
                CompassServiceUrl = Environment.GetEnvironmentVariable(CompassUrlVariable),
                PlatformTenant = Environment.GetEnvironmentVariable(TenantVariable),
                CasTGT = Environment.GetEnvironmentVariable(CasTgtVariable),
            };
        }

        public static bool AllConnectionInformationAvailableInEnvironmentVariable()
        {
            return !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(CompassUrlVariable))
                && !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(TenantVariable))
                && !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(CasTgtVariable));
        }
    }

    public enum PlatformService
    {
        PassportService,
    }

    /// <summary>
    /// A platform answer: the parsed body, or the error; a 401 means the ticket was rejected.
    /// </summary>
    public class WebServiceResponseHolder<T>
    {
        public T FormattedPlatformResponse { get; set; }
        public string ErrorMessage { get; set; }
        public HttpStatusCode StatusCode { get; set; }

        public bool IsDisconnected()
        {
            return StatusCode == HttpStatusCode.Unauthorized;
        }

        public static explicit operator T(WebServiceResponseHolder<T> holder)
        {
            return holder.FormattedPlatformResponse;
        }
    }
}

namespace DSPlatformClient.Models.ECP
{
    public class EcpPlatformInfoResponse
    {
        public string DsCompassUrl { get; set; }
        public string Tenant { get; set; }
    }
}

namespace DSPlatformClient.Models.HTTP.Passport
{
    public class TransientTokenResponse
    {
        public string AccessToken { get; set; }
        public string Error { get; set; }
    }

    public class CurrentUserInformationsResponse
    {
        public CurrentUserFields Fields { get; set; }
    }

    public class CurrentUserFields
    {
        public string Username { get; set; }
        public bool UsingDelegatedAuthentication { get; set; }
    }
}
