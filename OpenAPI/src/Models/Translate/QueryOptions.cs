/*
 * Carries the input for one Translator request: the text, the source and target languages, and a
 * language array. Each value sits in a plain field behind a get/set pair that stores it unchanged,
 * with no check for null or empty.
 */
namespace OpenAPI.Models.Translate
{
    public class QueryOptions
    {
        #region Fields
        private string _text;
        private string _from;
        private string _to;
        private string[] _languagearray;
        #endregion

        #region Properties
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// From may be left blank, and the Translate UrlBuilder then leaves the from parameter out
        /// of the URL.
        /// </summary>
        public string From
        {
            get
            {
                return _from;
            }
            set
            {
                _from = value;
            }
        }

        /// <summary>
        /// To is appended to the URL as given, without URL encoding.
        /// </summary>
        public string To
        {
            get
            {
                return _to;
            }
            set
            {
                _to = value;
            }
        }       

         public string[] Languagearray {
            get
            {
                return _languagearray;
            }
            set
            {
                _languagearray = value;
            }
        }

         #endregion
    }
}
