/*
 * Holds the shapes of Geonames data, and Newtonsoft.Json fills most of these classes: each
 * [JsonProperty] ties a JSON key to a property whose name may differ, such as lat to Latitude or
 * fcl to FeatureClassCode. Setters are internal, so code outside this assembly can read results
 * but not change them. QueryOptions is the exception, with public setters and no JSON mapping,
 * because the caller fills it as request input. The response wrappers in the Resultmodels
 * namespace hold these types under their geonames and status keys.
 */
namespace OpenAPI.Models.Geonames
{
    using System;    
    using System.Globalization;
    using Newtonsoft.Json;

    /// <summary>
    /// One name of a place in one language, read from the name and lang keys.
    /// </summary>
    public class AlternateName

    {
        #region Properties
        [JsonProperty("name")]
        public string Name { get; internal set; }
        [JsonProperty("lang")]
        public string Language { get; internal set; }
        #endregion

        #region Methods
        /// <summary>
        /// Joins language and name with a colon, language first: Language "en" and Name "Paris"
        /// give "en:Paris". A null part is formatted as an empty string, so a missing language
        /// gives ":Paris".
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0}:{1}",
                Language,
                Name);
        }
        #endregion
    }

    /// <summary>
    /// One country record; Population is a long and AreaInSqKm a double, so large counts and
    /// fractional areas both fit.
    /// </summary>
    public class Country
    {
        #region Properties
        [JsonProperty("geonameId")]
        public int GeonameId { get; internal set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; internal set; }

        [JsonProperty("countryName")]
        public string CountryName { get; internal set; }

        [JsonProperty("capital")]
        public string Capital { get; internal set; }

        [JsonProperty("continent")]
        public string Continent { get; internal set; }

        [JsonProperty("population")]
        public long Population { get; internal set; }

        [JsonProperty("areaInSqKm")]
        public double AreaInSqKm { get; internal set; }

        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; internal set; }

        /// <summary>
        /// The languages value is kept as one string, and nothing here splits it into separate
        /// codes.
        /// </summary>
        [JsonProperty("languages")]
        public string Languages { get; internal set; }
        #endregion
    }

    /// <summary>
    /// Carries only a country code, read from the geonames key of CountryCodeResponse.
    /// </summary>
    public class CountryCodeClass
    {
        #region Properties
        [JsonProperty("countryCode")]
        public string CountryCode { get; internal set; }
        #endregion
    }

    /// <summary>
    /// The status object that each response wrapper reads under status: a message text and a
    /// numeric value.
    /// </summary>
    public class Errormessage
    {
        #region Properties
        [JsonProperty("message")]
        public string Message { get; internal set; }
        [JsonProperty("value")]
        public int Value { get; internal set; }
        #endregion
    }

    /// <summary>
    /// A Wikipedia article tied to a place; lang fills Culture and thumbnailImg fills
    /// ThumbnailImageUrl, both kept as plain strings.
    /// </summary>
    public class GeoWikipedia
    {
        #region Properties
        [JsonProperty("lang")]
        public string Culture { get; internal set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; internal set; }

        [JsonProperty("title")]
        public string Title { get; internal set; }


        [JsonProperty("summary")]
        public string Summary { get; internal set; }


        [JsonProperty("wikipediaUrl")]
        public string WikipediaUrl { get; internal set; }


        [JsonProperty("thumbnailImg")]
        public string ThumbnailImageUrl { get; internal set; }


        [JsonProperty("feature")]
        public string feature { get; internal set; }


        [JsonProperty("population")]
        public long Population { get; internal set; }

        [JsonProperty("elevation")]
        public double Elevation { get; internal set; }

        /// <summary>
        /// Coordinates come from the short keys lat and lng, as in Toponym.
        /// </summary>
        [JsonProperty("lat")]
        public double Latitude { get; internal set; }

        [JsonProperty("lng")]
        public double Longitude { get; internal set; }

        [JsonProperty("rank")]
        public int Rank { get; internal set; }

        [JsonProperty("distance")]
        public double Distance { get; internal set; }
        #endregion
    }

    /// <summary>
    /// Request input for a Geonames call, set by the caller before the request; nothing here checks
    /// ranges or required fields.
    /// </summary>
    public class QueryOptions
    {
        #region Properties 

        public string Language { get; set; }        
        public double Latitude { get; set; }        
        public double Longitude { get; set; }        
        /// <summary>
        /// RadiusInKm and the four bounding box edges are nullable, so an unset value stays null
        /// instead of 0, and 0 is itself a valid radius or coordinate.
        /// </summary>
        public double? RadiusInKm { get; set; }        
        public int MaxRows { get; set; }        
        public int Id { get; set; }        
        public string CountryCode { get; set; }        
        public double? BoundingBoxWest { get; set; }        
        public double? BoundingBoxNorth { get; set; }        
        public double? BoundingBoxEast { get; set; }       
        public double? BoundingBoxSouth { get; set; }        
        public string PostalCode { get; set; }        
        public string Country { get; set; }        
        public SearchType SearchType { get; set; }        
        public string Name { get; set; }
        public string FeatureClassCode { get; set; }
        public string FeatureCode { get; set; }
        public string Title { get; set; }        
        #endregion
    }

    /// <summary>
    /// Unlike the other result types here, TimeZone carries no JsonProperty attributes.
    /// </summary>
    public class TimeZone
    {
        #region Properties
                       
        public string Id { get; internal set; }

        public double DstOffset { get; internal set; }

        public double GmtOffset { get; internal set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns only Id, so printing a TimeZone shows its identifier and leaves out both
        /// offsets.
        /// </summary>
        public override string ToString()
        {
            return Id;
        }
        #endregion
    }

    /// <summary>
    /// A single place hit; fcl and fcode hold the feature class and feature code, and population is
    /// a long.
    /// </summary>
    public class Toponym
    {
        #region Properties
        [JsonProperty("geonameId")]
        public int GeonameId { get; internal set; }

        [JsonProperty("name")]
        public string Name { get; internal set; }

        [JsonProperty("lat")]
        public double Latitude { get; internal set; }

        [JsonProperty("lng")]
        public double Longitude { get; internal set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; internal set; }

        [JsonProperty("countryName")]
        public string CountryName { get; internal set; }

        [JsonProperty("fcl")]
        public string FeatureClassCode { get; internal set; }

        [JsonProperty("fcode")]
        public string FeatureCode { get; internal set; }

        [JsonProperty("population")]
        public long Population { get; internal set; }
        #endregion
    }
}
