using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using MelbeMex.RetryProfiles;
using MobileCommunications.Constants;
using Newtonsoft.Json;

namespace MobileCommunications
{
    /// <summary>
    /// Sends a request as JSON to {url}/{systemGroup}/{controller}{resourceId}/{action} and reads
    /// the JSON answer. A timeout raises TimeoutException; an unreachable server or an error
    /// status gives default(TResponse), which callers check with response?.Header.
    /// </summary>
    public class RestClient<TRequest, TResponse>
    {
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private readonly string _host;
        private readonly string _systemGroup;
        private readonly string _controller;
        private readonly string _resourceId;

        public RestClient(string host, string systemGroup, string controller)
            : this(host, systemGroup, controller, "")
        {
        }

        public RestClient(string host, string systemGroup, string controller, string resourceId)
        {
            _host = host;
            _systemGroup = systemGroup;
            _controller = controller;
            _resourceId = resourceId;
        }

        public async Task<TResponse> ProcessRequest(string url, HttpConstants.RequestType type, TRequest request, string action)
        {
            try
            {
                return await SendAsync(url, type, request, action);
            }
            catch (HttpRequestException)
            {
                return default(TResponse);
            }
        }

        /// <summary>
        /// Like the other overload, but an unreachable server, an error status or a timeout is
        /// tried again as the profile allows. Only the last try's timeout is raised.
        /// </summary>
        public async Task<TResponse> ProcessRequest(string url, HttpConstants.RequestType type, TRequest request, string action, IRetryProfile retryProfile)
        {
            try
            {
                return await DoWithRetry.DoAsync(() => SendAsync(url, type, request, action), retryProfile);
            }
            catch (HttpRequestException)
            {
                return default(TResponse);
            }
        }

        private async Task<TResponse> SendAsync(string url, HttpConstants.RequestType type, TRequest request, string action)
        {
            var method = type == HttpConstants.RequestType.PUT ? HttpMethod.Put : HttpMethod.Post;
            using (var message = new HttpRequestMessage(method, BuildUri(url, action)))
            {
                message.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                message.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response;
                try
                {
                    response = await _httpClient.SendAsync(message);
                }
                catch (TaskCanceledException ex)
                {
                    // No caller token is passed in, so a cancelled send is the client's timeout.
                    throw new TimeoutException(string.Format("{0} {1} timed out.", method, message.RequestUri), ex);
                }

                using (response)
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<TResponse>(body);
                }
            }
        }

        /// <summary>
        /// Pieces are joined with exactly one "/"; an empty piece adds nothing.
        /// </summary>
        private string BuildUri(string url, string action)
        {
            var baseUrl = string.IsNullOrWhiteSpace(url) ? _host : url;
            return Join(baseUrl, _systemGroup, _controller, _resourceId, action);
        }

        private static string Join(params string[] pieces)
        {
            return string.Join("/", pieces.Select(p => (p ?? "").Trim('/')).Where(p => p.Length > 0));
        }
    }
}
