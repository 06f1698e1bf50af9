// Stand-in for the web services that the OpenAPI clients call: GeoNames, Wikipedia, and Microsoft
// Translator with its token service. It serves them on 127.0.0.1 with the small data of data.json,
// computing each answer from the request.
namespace ApiServers
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Text;
    using System.Text.Json.Nodes;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;

    public static class Program
    {
        internal static readonly JsonNode Data =
            JsonNode.Parse(typeof(Program).Assembly.GetManifestResourceStream("data.json"));

        public static void Main(string[] args)
        {
            foreach (var setting in Start(args.Length > 0 ? int.Parse(args[0]) : 8099))
                Console.WriteLine("export {0}={1}", setting.Key, setting.Value);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts serving on the port and returns the settings that point the clients at it.
        /// </summary>
        public static IDictionary<string, string> Start(int port)
        {
            var prefix = $"http://127.0.0.1:{port}/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    _ = Task.Run(() => Answer(context));
                }
            });
            return new Dictionary<string, string>
            {
                ["GEONAMES_URL"] = prefix + "geonames/",
                ["WIKIPEDIA_URL"] = prefix + "wikipedia/",
                ["TRANSLATOR_URL"] = prefix + "translator/",
                ["TRANSLATOR_TOKEN_URL"] = prefix + "issueToken",
            };
        }

        internal static string Text(this JsonNode node, string name) => node?[name]?.ToString();

        private static void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            var query = HttpUtility.ParseQueryString(request.Url.Query);
            (int Status, string Type, string Body) answer;
            try
            {
                if (path.StartsWith("/geonames/"))
                    answer = (200, "application/json", Geonames.Answer(path.Substring("/geonames/".Length), query));
                else if (path.StartsWith("/wikipedia/"))
                    answer = (200, "application/json", Wikipedia.Answer(path.Split('/')[2].Split('.')[0], query));
                else if (path == "/issueToken")
                    answer = Translator.IssueToken(request.HttpMethod, request.Headers["Ocp-Apim-Subscription-Key"]);
                else if (path.StartsWith("/translator/"))
                    answer = Translator.Answer(path.Substring("/translator/".Length), query);
                else
                    answer = (404, "text/plain", "Not found: " + path);
            }
            catch (Exception e)
            {
                answer = (500, "text/plain", e.Message);
            }
            var bytes = Encoding.UTF8.GetBytes(answer.Body);
            context.Response.StatusCode = answer.Status;
            context.Response.ContentType = answer.Type + "; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
