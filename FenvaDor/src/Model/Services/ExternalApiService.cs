using System;
using System.Net.Http;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using Newtonsoft.Json;

namespace FenvaDor.Model.Services
{
    /// <summary>
    /// A plain GET of an outside web address. The body is returned as it is when TResponse is
    /// string, else read as JSON. On failure the exception goes to the callback and the result is
    /// default(TResponse).
    /// </summary>
    public class ExternalApiService<TRequest, TResponse> : IExternalAPIsService<TRequest, TResponse>
    {
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public async Task<TResponse> CallExternalAPI(string url, Action<Exception> errorCallback)
        {
            try
            {
                var body = await _httpClient.GetStringAsync(url);
                if (typeof(TResponse) == typeof(string))
                {
                    return (TResponse)(object)body;
                }
                return JsonConvert.DeserializeObject<TResponse>(body);
            }
            catch (Exception ex)
            {
                errorCallback?.Invoke(ex);
                return default(TResponse);
            }
        }
    }
}
