// GeoNames part of the stand-in of Program.cs: the JSON services that GeonamesClient calls, over the
// places, countries and articles of data.json.
namespace ApiServers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Linq;
    using System.Text.Json.Nodes;

    internal static class Geonames
    {
        private static JsonArray Places => Program.Data["geonames"]["places"].AsArray();
        private static JsonArray Countries => Program.Data["geonames"]["countries"].AsArray();

        internal static string Answer(string service, NameValueCollection query)
        {
            if (string.IsNullOrWhiteSpace(query["username"]))
                return Error("Please add a username to each call.", 10);
            var place = Places.FirstOrDefault(p => p.Text("geonameId") == query["geonameId"]);
            switch (service)
            {
                case "searchJSON":
                    // Every match is returned, since no maxRows or startRow is read, whereas the
                    // GeoNames service returns at most 100 rows by default.
                    return List(Places.Where(p => Matches(p, query)));
                case "hierarchyJSON":
                case "childrenJSON":
                case "siblingsJSON":
                    if (place == null) return Error("the geonameId does not exist", 15);
                    if (service == "childrenJSON")
                        return List(Places.Where(p => p.Text("parentId") == place.Text("geonameId")));
                    if (service == "siblingsJSON")
                        return List(Places.Where(p => p != place && p.Text("parentId") == place.Text("parentId")));
                    var chain = new List<JsonNode>();
                    for (var p = place; p != null; p = Places.FirstOrDefault(q => q.Text("geonameId") == p.Text("parentId")))
                        chain.Insert(0, p);
                    return List(chain);
                case "neighboursJSON":
                    var country = Countries.FirstOrDefault(c => c.Text("geonameId") == query["geonameId"]) ?? Country(query["country"]);
                    if (country == null) return Error("no country for this geonameId or country code", 15);
                    var codes = country.Text("neighbours").Split(',');
                    return List(Places.Where(p => p.Text("fcode") == "PCLI" && codes.Contains(p.Text("countryCode"))));
                case "countryInfoJSON":
                    return List(Countries.Where(c => query["country"] == null || c == Country(query["country"])));
                case "countryCodeJSON":
                    // Countries are found by rectangular boxes from data.json, not by their
                    // borders as the GeoNames service does, so a point near a border can get a
                    // neighbouring country's code.
                    double lat = double.Parse(query["lat"], CultureInfo.InvariantCulture);
                    double lng = double.Parse(query["lng"], CultureInfo.InvariantCulture);
                    // Bounding boxes overlap; the smallest one that holds the point is taken.
                    var found = Countries
                        .Where(c => Number(c, "south") <= lat && lat <= Number(c, "north") && Number(c, "west") <= lng && lng <= Number(c, "east"))
                        .OrderBy(c => (Number(c, "north") - Number(c, "south")) * (Number(c, "east") - Number(c, "west")))
                        .FirstOrDefault();
                    if (found == null) return Error("no country code found", 15);
                    return new JsonObject
                    {
                        ["totalResultsCount"] = 1,
                        ["geonames"] = new JsonObject { ["countryCode"] = found.Text("countryCode") },
                    }.ToJsonString();
                case "wikipediaSearchJSON":
                    var text = query["q"] ?? string.Empty;
                    return List(Program.Data["geonames"]["wikipedia"].AsArray().Where(a =>
                        a.Text("lang") == (query["lang"] ?? "en")
                        && (Has(a.Text("title"), text) || Has(a.Text("summary"), text))
                        && (query["title"] == null || Has(a.Text("title"), query["title"]))));
                default:
                    return Error("no such service: " + service, 14);
            }
        }

        /// <summary>
        /// q: the name contains it; name: starts with it; name_equals: equals it; featureClass,
        /// featureCode and country: any of their values.
        /// </summary>
        private static bool Matches(JsonNode place, NameValueCollection query)
        {
            var name = place.Text("name");
            return (query["q"] == null || Has(name, query["q"]))
                && (query["name"] == null || name.StartsWith(query["name"], StringComparison.OrdinalIgnoreCase))
                && (query["name_equals"] == null || name.Equals(query["name_equals"], StringComparison.OrdinalIgnoreCase))
                && AnyOf(query.GetValues("featureClass"), place.Text("fcl"))
                && AnyOf(query.GetValues("featureCode"), place.Text("fcode"))
                && AnyOf(query.GetValues("country"), place.Text("countryCode"));
        }

        private static bool Has(string text, string part) => text.Contains(part, StringComparison.OrdinalIgnoreCase);

        private static bool AnyOf(string[] wanted, string value) =>
            wanted == null || wanted.Contains(value, StringComparer.OrdinalIgnoreCase);

        private static JsonNode Country(string code) =>
            Countries.FirstOrDefault(c => string.Equals(c.Text("countryCode"), code, StringComparison.OrdinalIgnoreCase));

        private static double Number(JsonNode node, string name) => double.Parse(node.Text(name), CultureInfo.InvariantCulture);

        private static string List(IEnumerable<JsonNode> items)
        {
            var list = new JsonArray(items.Select(i => i.DeepClone()).ToArray());
            return new JsonObject { ["totalResultsCount"] = list.Count, ["geonames"] = list }.ToJsonString();
        }

        private static string Error(string message, int value) =>
            new JsonObject { ["status"] = new JsonObject { ["message"] = message, ["value"] = value } }.ToJsonString();
    }
}
