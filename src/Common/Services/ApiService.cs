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
        private static readonly HttpClient client = new HttpClient();

        public Task<Response> Get<T>(string url, string prefix, string controller, string tokenType, string accessToken)
        {
            return Send<T>(HttpMethod.Get, url + prefix + controller, null, tokenType, accessToken);
        }

        public Task<Response> Post<T>(string url, string prefix, string controller, object request, string tokenType, string accessToken)
        {
            return Send<T>(HttpMethod.Post, url + prefix + controller, request, tokenType, accessToken);
        }

        public Task<Response> Vote(string url, string prefix, string controller, VoteRequest request, string tokenType, string accessToken)
        {
            return Post<object>(url, prefix, controller, request, tokenType, accessToken);
        }

        private async Task<Response> Send<T>(HttpMethod method, string uri, object request, string tokenType, string accessToken)
        {
            var message = new HttpRequestMessage(method, uri);
            if (request != null)
            {
                message.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            }

            if (accessToken != null)
            {
                message.Headers.Authorization = new AuthenticationHeaderValue(tokenType, accessToken);
            }

            try
            {
                var response = await client.SendAsync(message);
                var answer = await response.Content.ReadAsStringAsync();
                return response.IsSuccessStatusCode
                    ? new Response { IsSuccess = true, Result = JsonConvert.DeserializeObject<T>(answer) }
                    : new Response { Message = answer == string.Empty ? response.ReasonPhrase : answer };
            }
            catch (Exception ex)
            {
                return new Response { Message = ex.Message };
            }
        }
    }
}
