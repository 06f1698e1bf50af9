/*
 * Declares three enums for Geonames calls: APIFeature with 28 members numbered 0 to 27 in
 * declaration order, QueryType with eight numbered 0 to 7, and SearchType.
 */
namespace OpenAPI.Models.Geonames
{
    public enum APIFeature
    {
        findNearbyPlaceName,
        postalCodeLookup,
        FindNearbyPostalCodes,
        postalCodeSearch,
        PostalCodeCountryInfo,
        get,
        findNearby,
        extendedFindNearby,
        cities,
        children,
        hierarchy,
        neighbours,
        contains,
        siblings,
        findNearbyWikipedia,
        wikipediaSearch,
        wikipediaBoundingBox,
        countryInfo,
        countryCode,
        countrySubdivision,
        ocean,
        neighbourhood,
        srtm1,
        srtm3,
        astergdem,
        gtopo30,
        timezone,
        search,
    }

    public enum SearchType
    {
        /// <summary>
        /// Starting at 1 gives Query 1, Name 2 and NameEquals 3, so the default value 0 matches no
        /// member.
        /// </summary>
        Query = 1,
        Name,
        NameEquals
    }

    public enum QueryType
    {
        LatLong,
        geonameId,
        countryCode,
        boundingBox,
        postalcodcountry,
        search,
        wikipediasearch,
        geonameIdorcountry
    }
}
