using Newtonsoft.Json;
using OpenAPI.Models.Translate;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace OpenAPI.Tools.Translate
{
    /// <summary>
    /// Sends translator requests using the token provider's boundary and access token.
    /// </summary>
    public class Service
    {
        private AzureAuthToken Token = null;
        public Service(AzureAuthToken tokenProvider)
        { 
            Token = tokenProvider;
        }

        internal Resultmodels.Translate.Translatedtext GetData(APIFeature feature, QueryOptions options)
        {
            var uri = UrlBuilder.BuildUrl(feature, options);
            Debug.WriteLine("uri : {0}", uri);
            // The content-type value embeds the provider's HeaderBoundary, and the access token
            // goes as the second argument of Execute.
            var result = RestRequest.Execute(new System.Uri(uri), "multipart/form-data; charset = UTF - 16; boundary = "+ Token.HeaderBoundary, Token.GetAccessToken());
            // Set parses the raw body according to feature, so one result type serves translate,
            // detect and the language list.
            return new Resultmodels.Translate.Translatedtext().Set(feature, result);
        }

        internal async Task<Resultmodels.Translate.Translatedtext> GetDataAsync(APIFeature feature, QueryOptions options)
        {
            var uri = UrlBuilder.BuildUrl(feature, options);
            var resultrequest = await RestRequest.ExecuteAsync(new System.Uri(uri), "multipart/form-data; charset = UTF - 16; boundary =" + Token.HeaderBoundary, Token.GetAccessToken());
            return new Resultmodels.Translate.Translatedtext().Set(feature, resultrequest);
        }

    }
}
