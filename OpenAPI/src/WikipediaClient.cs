/*
 * Queries Wikipedia in two ways and wraps each reply in a WikiResponse along with
 * options.filteringresponses. OpenSearch builds the URL itself and passes the raw reply text.
 * Query goes through Service<WikipediaResponse> and passes the deserialized object. Each
 * WikiResponse gets one source and null in the other slot.
 */
using OpenAPI.Models.Wikipedia;
using OpenAPI.Resultmodels.Wikipedia;
using OpenAPI.Tools.Wikipedia;
using System;
using System.Diagnostics;

namespace OpenAPI
{
    public class WikipediaClient
    {
        public WikipediaClient()
        {
        }

        public WikiResponse OpenSearch(QueryOptions options = null)
        {
            var url = UrlBuilder.BuildUrl(APIFeature.opensearch, options);
            Debug.WriteLine("url : {0}", url);
            // options is dereferenced here and at the return, so a call without options throws
            // despite the null default.
            Debug.WriteLine("search : {0}", options.Search);
            var result = Tools.RestRequest.Execute(new System.Uri(url), null, null);
            return new WikiResponse(APIFeature.opensearch, options.filteringresponses, result, null);
        }

        public async System.Threading.Tasks.Task<WikiResponse> OpenSearchAsync(QueryOptions options = null)
        {
            var url = UrlBuilder.BuildUrl(APIFeature.opensearch, options);
            Debug.WriteLine("url : {0}", url);
            var resultrequest = await Tools.RestRequest.ExecuteAsync(new System.Uri(url), null, null);
            return new WikiResponse(APIFeature.opensearch, options.filteringresponses, resultrequest, null);
        }

        public WikiResponse Query(QueryOptions options = null)
        {
            var service = new Service<WikipediaResponse>();
            var response = service.GetData(APIFeature.query, options);
            return new WikiResponse(APIFeature.query, options.filteringresponses, null, response);
        }
    }
}
