namespace OpenAPI.Tools.Translate
{
    using System;
    using System.Net.Http;

    /// <summary>
    /// Gets translator access tokens from the token service with the subscription key.
    /// TRANSLATOR_TOKEN_URL, where set, replaces the service's address.
    /// </summary>
    public class AzureAuthToken
    {
        #region Fields

        private static readonly HttpClient _client = new HttpClient();
        private string _subscriptionKey;
        #endregion

        private static string ServiceUrl => Environment.GetEnvironmentVariable("TRANSLATOR_TOKEN_URL") ?? "https://api.cognitive.microsoft.com/sts/v1.0/issueToken";

        public AzureAuthToken(string subscriptionKey)
        {
            _subscriptionKey = subscriptionKey;
        }

        /// <summary>
        /// Returns "Bearer " and the token, the form that the appid parameter takes. A refused
        /// request throws.
        /// </summary>
        public string GetAccessToken()
        {
            var request = new HttpRequestMessage(HttpMethod.Post, ServiceUrl);
            request.Headers.Add("Ocp-Apim-Subscription-Key", _subscriptionKey);
            using (var response = _client.Send(request))
            {
                response.EnsureSuccessStatusCode();
                return "Bearer " + response.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
