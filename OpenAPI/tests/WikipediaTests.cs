namespace OpenAPI.Tests
{
    using OpenAPI.Models.Wikipedia;
    using OpenAPI.Resultmodels.Wikipedia;
    using Xunit;

    public class WikipediaTests : IClassFixture<StandIn>
    {
        [Fact]
        public void OpenSearchDropsDisambiguationAndParentheses()
        {
            var options = new QueryOptions { Language = "en", Search = "paris", Limit = 10, filteringresponses = true };
            var response = new WikipediaClient().OpenSearch(options);
            Assert.Equal(2, response.count);
            // Removing a bracketed part leaves the spaces that were around it, hence the double
            // space and the space before the full stop.
            Assert.Equal("Paris  is the capital and largest city of France .", response.Extract[0]);
            Assert.Equal("Paris is a city in Lamar County, Texas, United States .", response.Extract[1]);
        }

        [Fact]
        public void QuerySkipsMissingPages()
        {
            var options = new QueryOptions { Language = "fr", Search = "Lyon|Nowhere", filteringresponses = true };
            var response = new WikipediaClient().Query(options);
            Assert.Equal(1, response.count);
            Assert.Equal("Lyon est une commune française située au confluent du Rhône et de la Saône.", response.Extract[0]);
        }

        [Fact]
        public void OpenSearchBodyWithAccentedText()
        {
            // The escapes stay as backslash sequences in this body, lowercase and uppercase hex
            // alike, and must come out as accented letters.
            var body = "[\"caf\",[\"Caf\\u00e9\",\"Cafetière\"],[\"Le caf\\u00e9 est une boisson.\",\"Une cafeti\\u00E8re.\"],[\"u1\",\"u2\"]]";
            var response = new WikiResponse(APIFeature.opensearch, false, body, null);
            Assert.Equal(2, response.count);
            Assert.Equal(new[] { "Le café est une boisson.", "Une cafetière." }, response.Extract);
        }

        [Fact]
        public void OpenSearchBodyWithEmptyDescriptions()
        {
            // There are three titles but only one non-empty description, so count is 1.
            var body = "[\"caf\",[\"Cafe\",\"Cafetière\",\"Cafard\"],[\"\",\"Une cafetière.\",\"\"],[\"u1\",\"u2\",\"u3\"]]";
            var response = new WikiResponse(APIFeature.opensearch, false, body, null);
            Assert.Equal(1, response.count);
            Assert.Equal("Une cafetière.", response.Extract[0]);
        }

        [Theory]
        [InlineData("Paris (France (FR)) is big (very).", "Paris  is big .")]
        [InlineData("Mercury may refer to:", null)]
        [InlineData("Paris most commonly refers to:", null)]
        [InlineData("No brackets here.", "No brackets here.")]
        public void Suppressforgoodspeech(string intro, string expected)
        {
            var response = new WikiResponse(APIFeature.opensearch, false, "[\"x\",[],[],[]]", null);
            Assert.Equal(expected, response.Suppressforgoodspeech(intro));
        }
    }
}
