/*
 * Wraps the GeoNames web service with one synchronous and one asynchronous method per lookup.
 * Every method builds a new Service for the stored account name and gives it a feature, which
 * names the endpoint, and a query type, which picks the parameters UrlBuilder reads from options.
 * The JSON reply comes back deserialized into the method's result type. Calls share no state
 * except the account name, so they can be made in any order.
 */
using OpenAPI.Models.Geonames;
using OpenAPI.Resultmodels.Geonames;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace OpenAPI
{
    using OpenAPI.Tools.Geonames;
    
    public class GeonamesClient
    {
        /// <summary>
        /// Account name sent as the username parameter of every request; it is assigned only in the
        /// constructor.
        /// </summary>
        private string _apiUser;
        public GeonamesClient(string apiUser)
        {
            _apiUser = apiUser;
        }

        /// <summary>
        /// Although options defaults to null, UrlBuilder reads options.Language for every query
        /// type, so a call without options throws a NullReferenceException before any request is
        /// sent.
        /// </summary>
        public ToponymResponse Search(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            var response = service.GetData(APIFeature.search, QueryType.search, options);
            return response;
        }

        /// <summary>
        /// Same request as Search. ConfigureAwait(false) lets the continuation run without
        /// returning to the caller's synchronization context.
        /// </summary>
        public async Task<ToponymResponse> SearchAsync(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            return await service.GetDataAsync(APIFeature.search, QueryType.search, options).ConfigureAwait(false);
        }

        public WikipediaResponse WikipediaSearch(QueryOptions options = null)
        {
            var service = new Service<WikipediaResponse>( _apiUser);
            var response = service.GetData(APIFeature.wikipediaSearch, QueryType.wikipediasearch, options);
            return response;
        }

        public async Task<WikipediaResponse> WikipediaSearchAsync(QueryOptions options = null)
        {
            var service = new Service<WikipediaResponse>( _apiUser);
            return await service.GetDataAsync(APIFeature.wikipediaSearch, QueryType.wikipediasearch, options).ConfigureAwait(false);
        }

        /// <summary>
        /// Hierarchy, Children and Siblings all use the geonameId query type, so options.Id is
        /// always written to the URL and only the endpoint differs.
        /// </summary>
        public ToponymResponse Hierarchy(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            var response = service.GetData(APIFeature.hierarchy, QueryType.geonameId, options);
            return response;
        }

        public async Task<ToponymResponse> HierarchyAsync(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            return await service.GetDataAsync(APIFeature.hierarchy, QueryType.geonameId, options).ConfigureAwait(false);
        }

        public ToponymResponse Children(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            var response = service.GetData(APIFeature.children, QueryType.geonameId, options);
            return response;
        }

        public async Task<ToponymResponse> ChildrenAsync(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            return await service.GetDataAsync(APIFeature.children, QueryType.geonameId, options).ConfigureAwait(false);
        }

        public ToponymResponse Siblings(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            var response = service.GetData(APIFeature.siblings, QueryType.geonameId, options);
            return response;
        }

        public async Task<ToponymResponse> SiblingsAsync(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            return await service.GetDataAsync(APIFeature.siblings, QueryType.geonameId, options).ConfigureAwait(false);
        }

        /// <summary>
        /// The geonameIdorcountry query type sends geonameId and country only when each is
        /// non-blank, so either one or both may be given.
        /// </summary>
        public ToponymResponse Neighbours(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            var response = service.GetData(APIFeature.neighbours, QueryType.geonameIdorcountry, options);
            return response;
        }

        public async Task<ToponymResponse> NeighboursAsync(QueryOptions options = null)
        {
            var service = new Service<ToponymResponse>( _apiUser);
            return await service.GetDataAsync(APIFeature.neighbours, QueryType.geonameIdorcountry, options).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the countryCode query type: options.CountryCode is sent as country only when not
        /// blank, so without it the request carries just username and an optional lang.
        /// </summary>
        public CountryResponse CountryInfo(QueryOptions options = null)
        {
            var service = new Service<CountryResponse>( _apiUser);
            var response = service.GetData(APIFeature.countryInfo, QueryType.countryCode, options);
            // Writes the reply's mess member to debug output, which happens only in Debug builds;
            // the async variant does not do this.
            Debug.WriteLine("response DEBUG DEBUG : {0}", response.mess);
            return response;
        }

        public async Task<CountryResponse> CountryInfoAsync(QueryOptions options = null)
        {
            var service = new Service<CountryResponse>( _apiUser);
            return await service.GetDataAsync(APIFeature.countryInfo, QueryType.countryCode, options).ConfigureAwait(false);
        }

        /// <summary>
        /// Looks up a country by position: the LatLong query type writes Latitude and Longitude in
        /// invariant culture, plus radius when its text form is non-blank.
        /// </summary>
        public CountryCodeResponse CountryCode(QueryOptions options = null)
        {
            var service = new Service<CountryCodeResponse>( _apiUser);
            var response = service.GetData(APIFeature.countryCode, QueryType.LatLong, options);
            return response;
        }

        public async Task<CountryCodeResponse> CountryCodeAsync(QueryOptions options = null)
        {
            var service = new Service<CountryCodeResponse>( _apiUser);
            return await service.GetDataAsync(APIFeature.countryCode, QueryType.LatLong, options).ConfigureAwait(false);
        }
    }
}
