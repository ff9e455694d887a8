/*
 * Sends JSON requests to the web API over one shared HttpClient and wraps every outcome in a
 * Response instead of throwing. On success, Result holds the body deserialized to the requested
 * type. On failure, Message holds the server's text, and IsSuccess keeps its default of false.
 */
using MyVote.Common.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace MyVote.Common.Services
{
    public class ApiService
    {
        /// <summary>
        /// Static, so the ApiService that each view model creates reuses one client and its
        /// connections.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        public Task<Response> Vote(string url, string prefix, string controller, VoteRequest request, string tokenType, string accessToken)
        {
            return Send<object>(url, prefix, controller, request, tokenType, accessToken);
        }

        // Posts the request, or gets when there is none.
        public async Task<Response> Send<T>(string url, string prefix, string controller, object request, string tokenType, string accessToken)
        {
            try
            {
                // The address is plain concatenation: url + "/api" + "/Events" gives
                // .../api/Events, so controller must begin with a slash.
                var message = new HttpRequestMessage(request == null ? HttpMethod.Get : HttpMethod.Post, url + prefix + controller);
                if (request != null)
                {
                    message.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                }

                // A null token sends no Authorization header, as happens before login.
                if (accessToken != null)
                {
                    message.Headers.Authorization = new AuthenticationHeaderValue(tokenType, accessToken);
                }

                var response = await client.SendAsync(message);
                var answer = await response.Content.ReadAsStringAsync();
                // A failure with an empty body falls back to the HTTP reason phrase, e.g.
                // "Unauthorized" for a 401.
                return response.IsSuccessStatusCode
                    ? new Response { IsSuccess = true, Result = JsonConvert.DeserializeObject<T>(answer) }
                    : new Response { Message = answer == string.Empty ? response.ReasonPhrase : answer };
            }
            catch (Exception ex)
            {
                // Network and JSON errors also become a failed Response, so callers only need to
                // check IsSuccess.
                return new Response { Message = ex.Message };
            }
        }
    }
}
