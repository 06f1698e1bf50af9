/*
 * Builds a GeoNames URL for the stored account name, fetches it through RestRequest, and
 * deserializes the JSON text into T. BoolConverter handles 1/0 flags and DoubleConverter handles
 * numeric fields. T needs a parameterless constructor to satisfy the new() constraint.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace OpenAPI.Tools.Geonames
{
    using OpenAPI.Models.Geonames;

    public class Service<T> where T : new()
    {
        // GEONAMES_URL, where set, replaces the service's address.
        private static string _baseUrl => Environment.GetEnvironmentVariable("GEONAMES_URL") ?? "http://api.geonames.org/";
        private string _apiUser;

        internal Service(string apiUser)
        {
            _apiUser = apiUser;
        }
        /// <summary>
        /// Writes the URL to debug output before making the blocking request; exceptions from
        /// RestRequest propagate unchanged to the caller.
        /// </summary>
        internal T GetData(APIFeature feature, QueryType queryType, QueryOptions options)
        {
            var url = UrlBuilder.BuildUrl(_baseUrl,_apiUser, feature, queryType, options);
            Debug.WriteLine("url : {0}", url);
            var result = RestRequest.Execute(new System.Uri(url), null, null);
            return JsonConvert.DeserializeObject<T>(result, new BoolConverter(), new DoubleConverter());
        }

        /// <summary>
        /// Same steps as GetData, but awaited. Because _baseUrl is read on each call, a change to
        /// GEONAMES_URL applies from the next request.
        /// </summary>
        internal async Task<T> GetDataAsync(APIFeature feature, QueryType queryType, QueryOptions options)
        {
            var url = UrlBuilder.BuildUrl(_baseUrl, _apiUser, feature, queryType, options);
            var resultrequest = await RestRequest.ExecuteAsync(new System.Uri(url), null, null);
            return JsonConvert.DeserializeObject<T>(resultrequest, new BoolConverter(), new DoubleConverter());
        }
    }
}
