/*
 * Provides translation, language detection and the list of translatable languages for one
 * subscription key. The constructor creates a single AzureAuthToken from the key. Every call then
 * builds a new Service around that token provider and passes it a feature and the caller's
 * options. Each reply comes back as a Translatedtext.
 */
using OpenAPI.Models.Translate;
using OpenAPI.Resultmodels.Translate;
using OpenAPI.Tools;
using OpenAPI.Tools.Translate;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace OpenAPI
{
    public class Translate
    {
        private string _SubscriptionKey;
        /// <summary>
        /// Shared by every Service instance this object creates, so all requests from one Translate
        /// use the same token provider.
        /// </summary>
        AzureAuthToken tokenProvider;
        public Translate(string SubscriptionKey)
        {
            _SubscriptionKey = SubscriptionKey;
            tokenProvider = new AzureAuthToken(_SubscriptionKey);
        }

        public Translatedtext Texttranslate(QueryOptions options = null)
        {
            Translatedtext response = null ;
            var service = new Service(tokenProvider);
            response = service.GetData(APIFeature.Translate, options);
            return response;
        }

        public async Task<Translatedtext> TexttranslateAsync(QueryOptions options = null)
        {
            var service = new Service(tokenProvider);
            return await service.GetDataAsync(APIFeature.Translate, options).ConfigureAwait(false);
        }

        public Translatedtext Detect(QueryOptions options = null)
        {
            var service = new Service(tokenProvider);
            var response = service.GetData(APIFeature.Detect, options);
            return response;
        }

        public async Task<Translatedtext> DetectAsync(QueryOptions options = null)
        {
            var service = new Service(tokenProvider);
            return await service.GetDataAsync(APIFeature.Detect, options).ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike Texttranslate and Detect, this method has no asynchronous counterpart.
        /// </summary>
        public Translatedtext  GetLanguagesForTranslate(QueryOptions options = null)
        {
            var service = new Service( tokenProvider);
            var response = service.GetData(APIFeature.GetLanguagesForTranslate, options);
            return response;
        }
    }
}
