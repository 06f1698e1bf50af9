namespace OpenAPI.Tests
{
    using System.Threading.Tasks;
    using OpenAPI.Models.Translate;
    using Xunit;

    public class TranslateTests : IClassFixture<StandIn>
    {
        private readonly Translate _translate = new Translate("key");

        [Fact]
        public void TexttranslateWordByWord()
        {
            var result = _translate.Texttranslate(new QueryOptions { Text = "Hello world & the cat", To = "fr" });
            Assert.True(result.FlagOK);
            Assert.Equal("Bonjour monde & le chat", result.TranslatedtextValue);
        }

        [Fact]
        public async Task DetectAsyncFindsTheLanguage()
        {
            var result = await _translate.DetectAsync(new QueryOptions { Text = "der Hund ist gut" });
            Assert.Equal("de", result.Languagedetected);
        }

        [Fact]
        public void GetLanguagesForTranslateReadsTheList()
        {
            var result = _translate.GetLanguagesForTranslate();
            Assert.True(result.FlagOK);
            Assert.Equal(new[] { "en", "fr", "de", "es" }, result.Languagessupported);
        }

        [Fact]
        public void BlankKeyIsRefused()
        {
            // An empty key makes the token service answer 401, and the result then carries FlagOK
            // false and this fixed message.
            var result = new Translate("").Texttranslate(new QueryOptions { Text = "hello", To = "fr" });
            Assert.False(result.FlagOK);
            Assert.Equal("Error in accessing Text Translate API", result.TranslatedtextValue);
        }
    }
}
