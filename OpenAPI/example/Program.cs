// The library's example: calls the client job named by the first argument and prints its response.
// dotnet run --project OpenAPI/example -- <job> <arguments>
namespace OpenAPI.Example
{
    using System;
    using System.Globalization;
    using System.Linq;
    using Newtonsoft.Json;
    using Geo = OpenAPI.Models.Geonames;
    using Wiki = OpenAPI.Models.Wikipedia;
    using Text = OpenAPI.Models.Translate;

    public static class Program
    {
        /// <summary>
        /// Picks the job from the first argument and reads the rest by position for that job, so a
        /// known job with too few arguments throws IndexOutOfRangeException instead of printing the
        /// list of jobs.
        /// </summary>
        public static void Main(string[] args)
        {
            object response;
            // FirstOrDefault gives null when no argument is given, and null, like any unknown job,
            // falls to the default case.
            switch (args.FirstOrDefault())
            {
                case "search":
                    response = new GeonamesClient(args[1]).Search(new Geo.QueryOptions { SearchType = Geo.SearchType.Query, Name = args[2] });
                    break;
                case "wikipediasearch":
                    response = new GeonamesClient(args[1]).WikipediaSearch(new Geo.QueryOptions { Name = args[2] });
                    break;
                case "hierarchy":
                    // int.Parse throws FormatException on an id that is not a whole number, so the
                    // run ends before anything is printed.
                    response = new GeonamesClient(args[1]).Hierarchy(new Geo.QueryOptions { Id = int.Parse(args[2]) });
                    break;
                case "children":
                    response = new GeonamesClient(args[1]).Children(new Geo.QueryOptions { Id = int.Parse(args[2]) });
                    break;
                case "siblings":
                    response = new GeonamesClient(args[1]).Siblings(new Geo.QueryOptions { Id = int.Parse(args[2]) });
                    break;
                case "neighbours":
                    response = new GeonamesClient(args[1]).Neighbours(new Geo.QueryOptions { CountryCode = args[2] });
                    break;
                case "countryinfo":
                    response = new GeonamesClient(args[1]).CountryInfo(new Geo.QueryOptions { CountryCode = args[2] });
                    break;
                case "countrycode":
                    // InvariantCulture makes a point written as 48.85 read the same on machines
                    // whose culture uses a comma for decimals.
                    response = new GeonamesClient(args[1]).CountryCode(new Geo.QueryOptions
                    {
                        Latitude = double.Parse(args[2], CultureInfo.InvariantCulture),
                        Longitude = double.Parse(args[3], CultureInfo.InvariantCulture),
                    });
                    break;
                case "opensearch":
                // Both Wikipedia jobs share one set of options, and for query the second argument
                // is read as the title. Limit falls back to 10 when no limit is given.
                case "query":
                    var options = new Wiki.QueryOptions
                    {
                        Language = args[1],
                        Search = args[2],
                        Limit = args.Length > 3 ? int.Parse(args[3]) : 10,
                        filteringresponses = true,
                    };
                    // args[0] is the job name here, so this test only tells the two Wikipedia jobs
                    // apart.
                    var wiki = args[0] == "opensearch" ? new WikipediaClient().OpenSearch(options) : new WikipediaClient().Query(options);
                    // Take keeps the first count extracts, and it stops early without throwing if
                    // Extract holds fewer.
                    response = new { wiki.count, Extract = wiki.Extract.Take(wiki.count) };
                    break;
                case "translate":
                    // ElementAtOrDefault gives null when no source language is given, which leaves
                    // From unset.
                    response = new Translate(args[1]).Texttranslate(new Text.QueryOptions { To = args[2], Text = args[3], From = args.ElementAtOrDefault(4) });
                    break;
                case "detect":
                    response = new Translate(args[1]).Detect(new Text.QueryOptions { Text = args[2] });
                    break;
                case "languages":
                    response = new Translate(args[1]).GetLanguagesForTranslate();
                    break;
                default:
                    Console.WriteLine("jobs: search|wikipediasearch <user> <name>, hierarchy|children|siblings <user> <geonameId>,");
                    Console.WriteLine("  neighbours|countryinfo <user> <countryCode>, countrycode <user> <lat> <lng>,");
                    Console.WriteLine("  opensearch <lang> <text> [limit], query <lang> <title>,");
                    Console.WriteLine("  translate <key> <to> <text> [from], detect <key> <text>, languages <key>");
                    // Returning here skips the JSON printing, since no response was made.
                    return;
            }
            // Json.NET writes the response object with its public members, indented.
            Console.WriteLine(JsonConvert.SerializeObject(response, Formatting.Indented));
        }
    }
}
