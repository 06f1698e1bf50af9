/*
 * Calls the Translator service for one feature and returns a Translatedtext. GetData runs the
 * async work on a thread-pool task and spins on Thread.Yield until it ends. It sends
 * GetLanguagesForTranslate to GetLanguagesAsync and every other feature to GetDataAsync. Both of
 * those take an access token from the AzureAuthToken given to the constructor and build the URL
 * through UrlBuilder. Any exception becomes a result with FlagOK false and a fixed error text.
 */
namespace OpenAPI.Tools.Translate
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Threading.Tasks;

    using OpenAPI.Models.Translate;
    using OpenAPI.Resultmodels.Translate;

    using System.Net;
    using System.Xml.Serialization;
    using System.IO;

    using System.Runtime.Serialization;

    public partial class Service
    {
        #region Fields

        private AzureAuthToken _tokenProvider;
        public Translatedtext translatedtext = new Translatedtext();
        #endregion

        internal Service(AzureAuthToken tokenProvider)
        {
            _tokenProvider = tokenProvider;            
        }

        internal Translatedtext GetData(APIFeature feature, QueryOptions options)
        {
            var result = new Translatedtext();
            try {               
                var task = Task.Run(async () =>
                {
                    // The language list comes back as a serialized string list rather than a
                    // single XML value, so it is read by GetLanguagesAsync.
                    if (feature == APIFeature.GetLanguagesForTranslate)
                    {
                        result = await GetLanguagesAsync(feature, options);
                    }
                    else
                    {
                        result = await GetDataAsync(feature, options);
                    }
                });
                // The calling thread yields instead of blocking on the task and moves on only once
                // the task has completed, faulted or been cancelled.
                while (!task.IsCompleted)
                {
                    System.Threading.Thread.Yield();
                }
                if (task.IsFaulted) { throw task.Exception; }
                // Both thrown exceptions land in the catch below, which sets the same error text
                // for either.
                if (task.IsCanceled) { throw new Exception("Timeout obtaining access token."); }
                result.FlagOK = true;
                return result;
            } catch (Exception) {
                // result is the object assigned inside the task if that assignment ran, or the
                // empty one created above if the call failed first.
                result.TranslatedtextValue = "Error in accessing Text Translate API";
                result.FlagOK = false;
                return result;
            }            
        }

        internal async Task<Translatedtext> GetDataAsync(APIFeature feature, QueryOptions options)
        {
            var result = new Translatedtext();
                      
            string token = _tokenProvider.GetAccessToken();
            string url = UrlBuilder.BuildUrl(token, feature, options);
            string resultrequest = await RestRequest.ExecuteAsync(new Uri(url));
            var xTranslation = new XmlDocument();            
            // LoadXml throws on a body that is not XML, and GetData catches that exception;
            // InnerText joins all text in the document into the single answer.
            xTranslation.LoadXml(resultrequest);
                     
            // Only the field for the requested feature is set, and the others stay null.
            if (feature == APIFeature.Translate)
            {
                result.TranslatedtextValue = xTranslation.InnerText;  
            }

            if (feature == APIFeature.Detect)
            {
                result.Languagedetected = xTranslation.InnerText;
            }

            return result;         
        }

        internal async Task<Translatedtext> GetLanguagesAsync(APIFeature feature, QueryOptions options)
        {
            var result = new Translatedtext();
           
            string token = _tokenProvider.GetAccessToken();
            string url = UrlBuilder.BuildUrl(token, feature, options);
            
            var webRequest = System.Net.WebRequest.Create(url);
            WebResponse response = null;
            // The response is closed in finally whether reading succeeds or throws, and any
            // exception passes unchanged to GetData.
            try
            {
                response = webRequest.GetResponse();

                using(var stream = response.GetResponseStream())
                {
                    // ReadObject throws if the body is not a serialized string list of the shape
                    // DataContractSerializer expects.
                    var dcs = new DataContractSerializer(typeof(List<string>));
                    result.Languagessupported = (List<string>)dcs.ReadObject(stream);
                    return result;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
        }
       
    }
}
