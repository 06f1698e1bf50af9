namespace OpenAPI.Tests
{
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using OpenAPI.Models.Geonames;
    using Xunit;

    public class GeonamesTests : IClassFixture<StandIn>
    {
        private readonly GeonamesClient _client = new GeonamesClient("demo");

        /// <summary>
        /// The names keep the response's order, so the expected strings also check order.
        /// </summary>
        private static string Names(Toponym[] items) => string.Join(",", items.Select(t => t.Name));

        [Fact]
        public void SearchReadsPlacesWithTheirCoordinates()
        {
            var response = _client.Search(new QueryOptions { SearchType = SearchType.NameEquals, Name = "paris" });
            var paris = Assert.Single(response.Items);
            Assert.Equal(2988507, paris.GeonameId);
            Assert.Equal(48.85341, paris.Latitude);
            Assert.Equal(2.3488, paris.Longitude);
            Assert.Equal("France", paris.CountryName);
        }

        /// <summary>
        /// The last two cases show a comma list in FeatureClassCode widening the match: P alone
        /// gives one Berlin, and P,A gives two.
        /// </summary>
        [Theory]
        [InlineData(SearchType.Query, "bern", null, "Canton of Bern,Bern")]
        [InlineData(SearchType.Name, "ber", null, "Berlin,Berlin,Bern")]
        [InlineData(SearchType.NameEquals, "berlin", "P", "Berlin")]
        [InlineData(SearchType.NameEquals, "berlin", "P,A", "Berlin,Berlin")]
        public void SearchRules(SearchType type, string name, string featureClasses, string expected)
        {
            var response = _client.Search(new QueryOptions { SearchType = type, Name = name, FeatureClassCode = featureClasses });
            Assert.Equal(expected, Names(response.Items));
            Assert.Equal(response.Items.Length, response.Resultcount);
        }

        [Fact]
        public void WikipediaSearchReadsNumberAndTextCoordinates()
        {
            var article = Assert.Single(_client.WikipediaSearch(new QueryOptions { Name = "eiffel" }).Items);
            Assert.Equal("Eiffel Tower", article.Title);
            Assert.Equal(48.8583, article.Latitude);
            Assert.Equal(2.2945, article.Longitude);
        }

        [Fact]
        public async Task HierarchyAsyncGoesFromTheRootDown()
        {
            var response = await _client.HierarchyAsync(new QueryOptions { Id = 2988507 });
            Assert.Equal("Earth,Europe,France,Île-de-France,Paris", Names(response.Items));
        }

        [Fact]
        public void ChildrenAndSiblings()
        {
            Assert.Equal("Marseille,Nice", Names(_client.Children(new QueryOptions { Id = 2985244 }).Items));
            Assert.Equal("Versailles", Names(_client.Siblings(new QueryOptions { Id = 2988507 }).Items));
        }

        [Fact]
        public void NeighboursOfACountryCode()
        {
            var response = _client.Neighbours(new QueryOptions { CountryCode = "ES" });
            Assert.Equal("France", Names(response.Items));
        }

        [Fact]
        public void CountryInfoOfACountryCode()
        {
            var country = Assert.Single(_client.CountryInfo(new QueryOptions { CountryCode = "CH" }).Item);
            Assert.Equal("Bern", country.Capital);
            Assert.Equal(41290.0, country.AreaInSqKm);
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("fr-FR")]
        public void CountryCodeOfAPoint(string culture)
        {
            var current = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                var response = _client.CountryCode(new QueryOptions { Latitude = 48.85, Longitude = 2.35 });
                Assert.Equal("FR", response.Item.CountryCode);
            }
            finally
            {
                // Restoring the culture in finally keeps the change from leaking into later tests
                // on this thread, even when the assertion fails.
                CultureInfo.CurrentCulture = current;
            }
        }

        [Fact]
        public void BlankUserNameReachesMess()
        {
            var response = new GeonamesClient(" ").Search(new QueryOptions { SearchType = SearchType.Query, Name = "paris" });
            Assert.Null(response.Items);
            Assert.Equal(10, response.mess.Value);
        }
    }
}
