namespace OpenAPI.Tools.Wikipedia
{
    using System;
    using System.Text;
    using System.Web;

    using OpenAPI.Models.Wikipedia;

    internal static class UrlBuilder
    {
        #region Fields

        // WIKIPEDIA_URL, where set, replaces the leading https://.
        static string _debbase => Environment.GetEnvironmentVariable("WIKIPEDIA_URL") ?? "https://";
        const string _finbase = ".wikipedia.org/w/api.php?format=json";

        #endregion

        #region Methods

        internal static string BuildUrl(APIFeature feature, QueryOptions options)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}{1}{2}", _debbase, System.Uri.EscapeDataString(options.Language ?? string.Empty), _finbase);
            switch (feature)
            {                
                case APIFeature.opensearch:
                    sb.AppendFormat("&action=opensearch");
                    sb.AppendFormat("&search={0}", HttpUtility.UrlEncode(options.Search));
                    // Limit.ToString() is never blank, so limit is always added, including 0.
                    if (!string.IsNullOrWhiteSpace(options.Limit.ToString()))
                    {
                        sb.AppendFormat("&limit={0}", options.Limit.ToString());
                    }
                    // The extra Search argument has no placeholder in the format string, so it
                    // adds nothing.
                    sb.AppendFormat("&redirects=resolve", options.Search);
                    break;
                case APIFeature.query:
                    // exintro and explaintext are passed with empty values, and the API takes the
                    // presence of such flags as switching them on.
                    sb.AppendFormat("&action=query&prop=extracts&exintro=&explaintext=");
                    sb.AppendFormat("&titles={0}", HttpUtility.UrlEncode(options.Search));
                    sb.AppendFormat("&redirects=resolve", options.Search);
                    break;
 
            }
           
            return sb.ToString();
        }
        #endregion
    }
}
