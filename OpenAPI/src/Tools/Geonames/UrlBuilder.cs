/*
 * Turns a GeoNames feature, query type and option set into a request URL. The path is the feature
 * name with JSON appended, placed after the base address. It is followed by username, an optional
 * lang, and then the parameters the query type selects from options, in the order they are
 * appended. The class holds no state.
 */
using System;
using System.Globalization;
using System.Text;
using System.Web;

namespace OpenAPI.Tools.Geonames
{
    using OpenAPI.Models.Geonames;

    internal static class UrlBuilder
    {
        /// <summary>
        /// options must not be null, because its Language is read for every query type. Option
        /// values are inserted into the URL as given, except Name, which is URL-encoded, and the
        /// numbers, which are written in invariant culture.
        /// </summary>
        internal static string BuildUrl(string baseUrl, string apiUser, APIFeature feature, QueryType queryType, QueryOptions options)
        {
            var uri = new StringBuilder();

            uri.AppendFormat("{0}{1}", baseUrl,  feature.ToString() + "JSON");
            uri.AppendFormat("?username={0}", apiUser);
            if (!string.IsNullOrWhiteSpace(options.Language))
            {
                uri.AppendFormat("&lang={0}", options.Language);
            }

            switch (queryType)
            {
                case QueryType.LatLong:
                    uri.AppendFormat(CultureInfo.InvariantCulture, "&lat={0}", options.Latitude);
                    uri.AppendFormat(CultureInfo.InvariantCulture, "&lng={0}", options.Longitude);
                    // radius is added only when the text form of RadiusInKm is non-blank.
                    // Invariant culture makes the number use a decimal point, never a comma.
                    if (!string.IsNullOrWhiteSpace(options.RadiusInKm.ToString()))
                    {
                        uri.AppendFormat(CultureInfo.InvariantCulture, "&radius={0}", options.RadiusInKm);
                    }
                    break;
                case QueryType.geonameId:
                    // geonameId is written unconditionally here, unlike in the geonameIdorcountry
                    // case, where a blank Id is skipped.
                    uri.AppendFormat("&geonameId={0}", options.Id.ToString());
                    break;
                case QueryType.geonameIdorcountry:
                    if (!string.IsNullOrWhiteSpace(options.Id.ToString()))
                        uri.AppendFormat("&geonameId={0}", options.Id.ToString());
                    if (!string.IsNullOrWhiteSpace(options.CountryCode))
                    {
                        uri.AppendFormat("&country={0}", options.CountryCode);
                    }
                    break;
                case QueryType.countryCode:
                    if (!string.IsNullOrWhiteSpace(options.CountryCode))
                    {
                        uri.AppendFormat("&country={0}", options.CountryCode);
                    }
                    break;
                case QueryType.boundingBox:
                    uri.AppendFormat(CultureInfo.InvariantCulture, "&north={0}", options.BoundingBoxNorth);
                    uri.AppendFormat(CultureInfo.InvariantCulture, "&south={0}", options.BoundingBoxSouth);
                    uri.AppendFormat(CultureInfo.InvariantCulture, "&east={0}", options.BoundingBoxEast);
                    uri.AppendFormat(CultureInfo.InvariantCulture, "&west={0}", options.BoundingBoxWest);
                    break;
                // This case reads options.Country, not CountryCode, for the country parameter, and
                // appends both values even when blank.
                case QueryType.postalcodcountry:
                    uri.AppendFormat("&postalcode={0}", options.PostalCode);
                    uri.AppendFormat("&country={0}", options.Country);
                    break;
                case QueryType.search:
                    var searchType = options.SearchType;
                    // At most one of q, name or name_equals is added, chosen by SearchType, and
                    // each carries the URL-encoded Name; any other SearchType value adds no name
                    // parameter.
                    if (searchType == SearchType.Query)
                        uri.AppendFormat("&q={0}", HttpUtility.UrlEncode(options.Name));
                    if (searchType == SearchType.Name)
                        uri.AppendFormat("&name={0}", HttpUtility.UrlEncode(options.Name));
                    if (searchType == SearchType.NameEquals)
                        uri.AppendFormat("&name_equals={0}", HttpUtility.UrlEncode(options.Name));
                    if (!string.IsNullOrWhiteSpace(options.FeatureClassCode))
                    {
                        // A comma list becomes repeated parameters, so "P,A" gives
                        // &featureClass=P&featureClass=A. Items are not trimmed, so "P, A" keeps
                        // the leading space in the second item.
                        string[] fcs = options.FeatureClassCode.Split(',');
                        foreach (var fc in fcs)
                        {
                            uri.AppendFormat("&featureClass={0}", fc);
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(options.FeatureCode))
                    {
                        string[] fs = options.FeatureCode.Split(',');
                        foreach (var f in fs)
                        {
                            uri.AppendFormat("&featureCode={0}", f);
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(options.Country))
                    {
                        uri.AppendFormat("&country={0}", options.Country);
                    }
                    // type=json is appended to every search, whatever the other options are.
                    uri.AppendFormat("&type={0}", "json");
                    break;
                case QueryType.wikipediasearch:
                    // q is always added and is URL-encoded, while title is appended only when
                    // non-blank and is not encoded.
                    uri.AppendFormat("&q={0}", HttpUtility.UrlEncode(options.Name));
                    if (!string.IsNullOrWhiteSpace(options.Title))
                    {
                        uri.AppendFormat("&title={0}", options.Title);
                    }
                    break;
            }
            return uri.ToString();
        }
    }
}
