// Wikipedia part of the stand-in of Program.cs: open search and the query of intros, over the
// articles of data.json in the language that the path names.
namespace ApiServers
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Text.Json;
    using System.Text.Json.Nodes;

    internal static class Wikipedia
    {
        internal static string Answer(string language, NameValueCollection query)
        {
            var articles = Program.Data["wikipedia"][language]?.AsArray() ?? new JsonArray();
            if (query["action"] == "opensearch")
            {
                // [search,[titles],[intros],[urls]]; the serializer writes non-ASCII as \uXXXX.
                var search = query["search"] ?? string.Empty;
                var found = articles.Where(a => a.Text("title").StartsWith(search, StringComparison.OrdinalIgnoreCase))
                    .Take(Math.Max(1, int.Parse(query["limit"] ?? "10"))).ToList();
                return JsonSerializer.Serialize(new object[]
                {
                    search,
                    found.Select(a => a.Text("title")),
                    found.Select(a => a.Text("extract")),
                    found.Select(a => $"https://{language}.wikipedia.org/wiki/" + a.Text("title").Replace(' ', '_')),
                });
            }
            // action=query: a page a title, with no extract for a title that it lacks.
            var pages = new JsonObject();
            var missing = 0;
            foreach (var title in (query["titles"] ?? string.Empty).Split('|'))
            {
                var article = articles.FirstOrDefault(a => a.Text("title") == title);
                if (article == null)
                    pages[(--missing).ToString()] = new JsonObject { ["ns"] = 0, ["title"] = title, ["missing"] = string.Empty };
                else
                    pages[article.Text("pageid")] = new JsonObject
                    {
                        ["pageid"] = article["pageid"].DeepClone(),
                        ["ns"] = 0,
                        ["title"] = title,
                        ["extract"] = article.Text("extract"),
                    };
            }
            return new JsonObject { ["batchcomplete"] = string.Empty, ["query"] = new JsonObject { ["pages"] = pages } }.ToJsonString();
        }
    }
}
