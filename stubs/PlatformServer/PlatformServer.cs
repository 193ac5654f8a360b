// Stand-in for the collaboration platform's services, served over HTTP on 127.0.0.1:
//   GET  /compass/services?tenant=T&service=PassportService  -> {"url": passport URL}; 404 for another tenant
//   GET  /passport/login?service=S   -> login form;  POST it -> a new ticket in the CASTGC cookie
//   GET  /passport/api/transientToken, /passport/api/currentUser -> 401 for an unknown or revoked ticket
//   GET  /ecp/platformInfo           -> {"dsCompassUrl", "tenant"} the content portal announces
// The passport URL is written with PassportHost, so a name mapped to 127.0.0.1 can stand for a
// public-cloud host. Every request is kept in Requests and printed on the console.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace PlatformServer
{
    public class Server : IDisposable
    {
        public int Port { get; set; } = 18080;
        public string Tenant { get; set; } = "OnPremise";
        public string PassportHost { get; set; } = "127.0.0.1";
        public bool DelegatedAuthentication { get; set; }
        /// <summary>Accepted tickets and the user each one signs in.</summary>
        public ConcurrentDictionary<string, string> AcceptedTickets { get; } = new ConcurrentDictionary<string, string>();
        /// <summary>What the content portal announces; null leaves the field out.</summary>
        public string EcpCompassUrl { get; set; }
        public string EcpTenant { get; set; }
        public ConcurrentQueue<string> Requests { get; } = new ConcurrentQueue<string>();
        public bool Quiet { get; set; }

        private HttpListener listener;

        public string CompassUrl => $"http://127.0.0.1:{Port}/compass";
        public string PassportUrl => $"http://{PassportHost}:{Port}/passport";
        public string EcpUrl => $"http://127.0.0.1:{Port}/ecp";

        public Server Start()
        {
            EcpCompassUrl = EcpCompassUrl ?? CompassUrl;
            EcpTenant = EcpTenant ?? Tenant;
            listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            if (PassportHost != "127.0.0.1") listener.Prefixes.Add($"http://{PassportHost}:{Port}/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
            return this;
        }

        public void Revoke(string ticket)
        {
            AcceptedTickets.TryRemove(ticket, out _);
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception e) when (e is ObjectDisposedException || e is HttpListenerException)
            {
                return;
            }
            Requests.Enqueue(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
            if (!Quiet) Console.WriteLine($"platform: {context.Request.HttpMethod} {context.Request.Url.PathAndQuery}");
            try
            {
                Answer(context.Request, context.Response);
            }
            finally
            {
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string ticket = request.Cookies["CASTGC"]?.Value;
            string user = ticket == null ? null : AcceptedTickets.TryGetValue(ticket, out string name) ? name : null;
            switch (request.HttpMethod + " " + request.Url.AbsolutePath)
            {
                case "GET /compass/services":
                    if (request.QueryString["tenant"] == Tenant && request.QueryString["service"] == "PassportService")
                        Write(response, 200, $"{{\"url\":\"{PassportUrl}\"}}");
                    else
                        Write(response, 404, "{\"error\":\"no such service for this tenant\"}");
                    break;
                case "GET /passport/login":
                    Write(response, 200, "<html><body><form method=\"post\">User <input name=\"username\"/> Password <input name=\"password\" type=\"password\"/> <input type=\"submit\" value=\"Sign in\"/></form></body></html>", "text/html");
                    break;
                case "POST /passport/login":
                    string form = new StreamReader(request.InputStream).ReadToEnd();
                    string newTicket = "TGT-" + Guid.NewGuid().ToString("N");
                    // Any password signs in here and the password is never read; a missing
                    // username gives an empty user. A real passport service checks the
                    // credentials.
                    AcceptedTickets[newTicket] = HttpUtility.ParseQueryString(form)["username"] ?? "";
                    response.AppendCookie(new Cookie("CASTGC", newTicket, "/"));
                    response.Redirect(request.QueryString["service"] ?? PassportUrl);
                    break;
                case "GET /passport/api/transientToken":
                    if (user == null) Write(response, 401, "{\"error\":\"unknown or revoked ticket\"}");
                    else Write(response, 200, $"{{\"accessToken\":\"{Guid.NewGuid():N}\"}}");
                    break;
                case "GET /passport/api/currentUser":
                    if (user == null) Write(response, 401, "{\"error\":\"unknown or revoked ticket\"}");
                    else Write(response, 200, $"{{\"fields\":{{\"username\":\"{user}\",\"usingDelegatedAuthentication\":{DelegatedAuthentication.ToString().ToLowerInvariant()}}}}}");
                    break;
                case "GET /ecp/platformInfo":
                    Write(response, 200, "{" + string.Join(",",
                        EcpCompassUrl == "" ? null : $"\"dsCompassUrl\":\"{EcpCompassUrl}\"",
                        EcpTenant == "" ? null : $"\"tenant\":\"{EcpTenant}\"").Trim(',') + "}");
                    break;
                default:
                    Write(response, 404, "{\"error\":\"not found\"}");
                    break;
            }
        }

        private static void Write(HttpListenerResponse response, int status, string body, string type = "application/json")
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            listener?.Close();
        }
    }
}
