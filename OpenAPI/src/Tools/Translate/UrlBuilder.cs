/*
 * Builds the Translator request URL from the base address, the feature name as the last path
 * segment, the access token as appid, and then the parameters for that feature. For Translate with
 * Text "hi", To "fr" and no From, the result is the base address followed by Translate?appid=, the
 * encoded token, and &text=hi&to=fr.
 */
namespace OpenAPI.Tools.Translate
{
    using System;
    using System.Text;
    using System.Web;

    using OpenAPI.Models.Translate;

    internal static class UrlBuilder
    {
        #region Fields

        // TRANSLATOR_URL, where set, replaces the service's address.
        static string _baseUrl => Environment.GetEnvironmentVariable("TRANSLATOR_URL") ?? "https://api.microsofttranslator.com/V2/Http.svc/";
        #endregion

        #region Methods

        internal static string BuildUrl(string token, APIFeature feature, QueryOptions options)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}{1}", _baseUrl, feature.ToString());
            // The token and the text are URL-encoded, while To and From are appended as given.
            sb.AppendFormat("?appid={0}", HttpUtility.UrlEncode(token));
            switch (feature)
            {
                case APIFeature.Translate:
                    sb.AppendFormat("&text={0}", HttpUtility.UrlEncode(options.Text));
                    sb.AppendFormat("&to={0}", options.To);
                    if (!string.IsNullOrWhiteSpace(options.From))
                    {
                        sb.AppendFormat("&from={0}", options.From);
                    }
                    break;
                case APIFeature.Detect:
                    sb.AppendFormat("&text={0}", HttpUtility.UrlEncode(options.Text));
                    break;
                // GetLanguagesForTranslate needs only the appid; a feature matching no case also
                // gets just the appid.
                case APIFeature.GetLanguagesForTranslate:
                    break; 
                   
            }
           
            return sb.ToString();
        }
        #endregion
    }
}
