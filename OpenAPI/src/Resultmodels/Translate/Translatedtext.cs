/*
 * Collects the result of any Translator call; GetData fills only the part that matches the feature
 * and sets FlagOK.
 */
namespace OpenAPI.Resultmodels.Translate
{
    using System.Collections.Generic;

    public class Translatedtext
    {
        #region Properties
        public bool FlagOK { get; set; }
        public string TranslatedtextValue { get; set; }
        public string Languagedetected { get; set; }
        public List<string> Languagessupported { get; set; }
        #endregion
    }
}
