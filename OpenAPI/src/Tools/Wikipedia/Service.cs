namespace OpenAPI.Tools.Wikipedia
{
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;

    using Models.Wikipedia;

    using Newtonsoft.Json;

    public class Service<T> where T : new()
    {
        #region Methods

        //The GetData method is used to make the request.
        //The construct "where T : new() " means an instance of type T can be created using new T(). This means that type T cannot be abstract and must have a public parameterless constructor.
        internal Service()
        {     
        }       
        
        /// <summary>
        /// Blocking variant. It builds the URL, fetches the body and deserializes it as T with
        /// BoolConverter and DoubleConverter applied, so T must match the JSON shape of the chosen
        /// feature.
        /// </summary>
        internal T GetData(APIFeature feature, QueryOptions options)
        {
            string url = UrlBuilder.BuildUrl(feature, options);
            Debug.WriteLine("url : {0}", url);
            // new Uri throws UriFormatException if the built URL is malformed.
            string resultrequest = RestRequest.Execute(new Uri(url));

            return JsonConvert.DeserializeObject<T>(resultrequest, new BoolConverter(), new DoubleConverter());
        }

        /// <summary>
        /// Same steps as GetData without blocking the caller, but it does not write the URL to
        /// debug output.
        /// </summary>
        internal async Task<T> GetDataAsync(APIFeature feature, QueryOptions options)
        {
            string url = UrlBuilder.BuildUrl(feature, options);
            string resultrequest = await RestRequest.ExecuteAsync(new Uri(url));

            return JsonConvert.DeserializeObject<T>(resultrequest, new BoolConverter(), new DoubleConverter());          
        }

        #endregion
    }
}
