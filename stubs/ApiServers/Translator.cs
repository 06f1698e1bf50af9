// Translator part of the stand-in of Program.cs, with its token service. Both are plain stand-ins:
// the token service hands a token to any non-blank key, and translation goes word by word through
// the short word lists of data.json.
namespace ApiServers
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Security;
    using System.Text;
    using System.Text.Json.Nodes;
    using System.Text.RegularExpressions;

    internal static class Translator
    {
        private static readonly ConcurrentDictionary<string, bool> Tokens = new ConcurrentDictionary<string, bool>();
        private static JsonObject Words => Program.Data["translator"].AsObject();

        internal static (int, string, string) IssueToken(string method, string key)
        {
            if (method != "POST" || string.IsNullOrWhiteSpace(key))
                return (401, "text/plain", "Access denied: a subscription key is needed.");
            var token = Guid.NewGuid().ToString("N");
            // Tokens here never expire and stay stored for as long as the process runs, whereas
            // the real token service's tokens expire after ten minutes.
            Tokens[token] = true;
            return (200, "text/plain", token);
        }

        internal static (int, string, string) Answer(string method, NameValueCollection query)
        {
            var appid = query["appid"] ?? string.Empty;
            if (!appid.StartsWith("Bearer ") || !Tokens.ContainsKey(appid.Substring("Bearer ".Length)))
                return (400, "text/plain", "ArgumentException: Invalid appid.");
            var text = query["text"] ?? string.Empty;
            switch (method)
            {
                case "Translate":
                    var from = query["from"] ?? Detect(text);
                    return Value(Regex.Replace(text, @"\p{L}+", m => Word(m.Value, from, query["to"])));
                case "Detect":
                    return Value(Detect(text));
                case "GetLanguagesForTranslate":
                    var stream = new MemoryStream();
                    new DataContractSerializer(typeof(List<string>)).WriteObject(stream, Words.Select(l => l.Key).ToList());
                    return (200, "application/xml", Encoding.UTF8.GetString(stream.ToArray()));
                default:
                    return (404, "text/plain", "No such method: " + method);
            }
        }

        private static (int, string, string) Value(string value) =>
            (200, "application/xml", "<string xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">" + SecurityElement.Escape(value) + "</string>");

        private static int Index(string language, string word) =>
            Words[language]?.AsArray().Select(w => w.ToString()).ToList()
                .FindIndex(w => w.Equals(word, StringComparison.OrdinalIgnoreCase)) ?? -1;

        private static string Word(string word, string from, string to)
        {
            var index = Index(from, word);
            // A missing or unknown target language returns the word unchanged, whereas Microsoft
            // Translator answers such a request with an error.
            if (index < 0 || string.IsNullOrEmpty(to) || Words[to] == null) return word;
            var translation = Words[to][index].ToString();
            return char.IsUpper(word[0]) ? char.ToUpper(translation[0]) + translation.Substring(1) : translation;
        }

        /// <summary>
        /// The language with the most known words; on a tie, the first in data.json.
        /// </summary>
        private static string Detect(string text) =>
            Words.Select(l => l.Key)
                .OrderByDescending(l => Regex.Matches(text, @"\p{L}+").Count(m => Index(l, m.Value) >= 0))
                .First();
    }
}
