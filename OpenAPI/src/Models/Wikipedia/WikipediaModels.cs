/*
 * Describes the Wikipedia query response and the request input. Querywiki reads the pages object
 * as a dictionary whose values are Pageswiki entries, each with its extract text. The caller fills
 * QueryOptions, and its Language setter falls back to fr.
 */
namespace OpenAPI.Models.Wikipedia
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class Pageswiki
    {
        #region Properties
        
        [JsonProperty("pageid")]
        public int pageid { get; internal set; }

        [JsonProperty("ns")]
        public int ns { get; internal set; }

        [JsonProperty("title")]
        public string title { get; internal set; }

        [JsonProperty("extract")]
        public string extract { get; internal set; }        
        #endregion
    }

    public class Querywiki
    {
        #region Properties

        /// <summary>
        /// dico holds the pages object read as a dictionary, so WikiResponse can walk its Values
        /// without knowing the keys.
        /// </summary>
        [JsonProperty("pages")]
        public Dictionary<string, Pageswiki> dico { get; internal set; }       
        #endregion
    }

    public class QueryOptions
    {
        #region Fields
        private string _search;
        private string _profile;
        private string _language;
        #endregion

        #region Properties
        public string Search
        {
            get
            {
                return _search;
            }
            set
            {
               _search = value;
            }
        }

        public string Profile
        {
            get
            {
                return _profile;
            } 
            set
            {
                _profile = value;                 
            }
        }

        /// <summary>
        /// Limit is an int, so it is 0 when unset, and the Wikipedia UrlBuilder still appends it as
        /// limit=0.
        /// </summary>
        public int Limit { get; set; }

        public bool filteringresponses { get; set; }

        public string Language
        {
            get
            {
                return _language;
            }
            set
            {
                // When the cleaned value is null, fr is stored instead, so Language does not read
                // back as null once it has been set.
                _language = value.ToNullIfEmptyOrWhiteSpace();
                if (_language == null) _language = "fr";
            }
        }
        #endregion
    }
}
