/*
 * Sends a request to a full URI with RestSharp and returns the reply body as text. Both methods
 * apply the same checks: a body containing "keynotfound" raises ArgumentException, and a transport
 * error is rethrown only when no body came back.
 */
using RestSharp;
using System;
using System.Threading.Tasks;

namespace OpenAPI.Tools
{
    internal static class RestRequest
    {
        internal static string Execute(Uri uri, string Httpheader = null, string method = null)
        {
            var request = new RestSharp.RestRequest();
            // When Httpheader is given, it is sent as the Authorization header; when method is
            // given, it is added as a GetOrPost parameter.
            if (Httpheader != null)
                request.AddHeader("Authorization", Httpheader);
            if (method != null)
                request.AddParameter(method,   ParameterType.GetOrPost);
            var client = new RestClient();

            client.BaseUrl = uri;
            var response = client.Execute(request);
            // The key check runs before the error check, so a reply containing keynotfound throws
            // ArgumentException even when the transport also reported an error.
            if (response.Content.Contains("keynotfound"))
            {
                throw new ArgumentException("Invalid API key");
            }
            if (response.ErrorException != null)
            {
                // A failed request that still returned a body yields that body instead of an
                // exception, which leaves the JSON parsing to the caller.
                if (response.Content.Length > 0)
                {
                    return response.Content;
                }
                throw response.ErrorException;
            }
            return response.Content;
        }
        internal static async Task<string> ExecuteAsync(Uri uri, string Httpheader = null, string method = null)
        {
            var request = new RestSharp.RestRequest();
            if (Httpheader != null)
                request.AddHeader("Authorization", Httpheader);
            if (method != null)
                request.AddParameter(method, ParameterType.GetOrPost);
            var client = new RestClient();

            client.BaseUrl = uri;
            // Always issues a GET request through ExecuteGetTaskAsync, whatever method parameter
            // was added above.
            var response = await client.ExecuteGetTaskAsync(request).ConfigureAwait(false);
            if (response.Content.Contains("keynotfound"))
            {
                throw new ArgumentException("Invalid API key");
            }
            if (response.ErrorException != null)
            {
                if (response.Content.Length > 0)
                {
                    return response.Content;
                }
                throw response.ErrorException;
            }
            return response.Content;
        }
    }
}
