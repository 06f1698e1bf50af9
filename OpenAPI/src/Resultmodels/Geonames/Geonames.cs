/*
 * Wraps Geonames answers for JSON deserialization. Each class maps geonames to its payload and
 * status to an Errormessage, and three of the four also read totalResultsCount. Setters are public
 * here, unlike the model types they hold.
 */
namespace OpenAPI.Resultmodels.Geonames
{
    using Newtonsoft.Json;

    public class CountryCodeResponse
    {
        #region Properties

        [JsonProperty("totalResultsCount")]
        public int Resultcount { get; set; }

        /// <summary>
        /// Here geonames is read as one CountryCodeClass object, while the other wrappers read it
        /// as an array.
        /// </summary>
        [JsonProperty("geonames")]
        public OpenAPI.Models.Geonames.CountryCodeClass Item { get; set; }

        [JsonProperty("status")]
        public OpenAPI.Models.Geonames.Errormessage mess { get; set; }
        #endregion
    }

    /// <summary>
    /// CountryResponse has no totalResultsCount, so only the array length tells how many countries
    /// came back.
    /// </summary>
    public class CountryResponse
    {
        #region Properties        

        [JsonProperty("geonames")]
        public OpenAPI.Models.Geonames.Country[] Item { get; set; }

        [JsonProperty("status")]
        public OpenAPI.Models.Geonames.Errormessage mess { get; set; }
        #endregion
    }

    public class ToponymResponse
    {
        #region Properties

        [JsonProperty("totalResultsCount")]
        public int Resultcount { get; set; }

        [JsonProperty("geonames")]
        public OpenAPI.Models.Geonames.Toponym[] Items { get; set; }

        [JsonProperty("status")]
        public OpenAPI.Models.Geonames.Errormessage mess { get; set; }
        #endregion
    }

    public class WikipediaResponse
    {
        #region Properties

        [JsonProperty("totalResultsCount")]
        public int Resultcount { get; set; }

        [JsonProperty("geonames")]
        public OpenAPI.Models.Geonames.GeoWikipedia[] Items { get; set; }

        [JsonProperty("status")]
        public OpenAPI.Models.Geonames.Errormessage mess { get; set; }
        #endregion
    }
}
