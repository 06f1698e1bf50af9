/*
 * Turns a Wikipedia response into a compact array of text extracts. The constructor takes either
 * the raw opensearch JSON, which it splits on string tokens, or a deserialized query response,
 * whose page extracts it reads. It then copies the non-empty texts to the front of Extract and
 * sets count to the number it kept. When filtering is requested, each text first goes through
 * Suppressforgoodspeech, which drops texts ending in "refers to:" or "refer to:" and removes
 * parenthesised asides.
 */
namespace OpenAPI.Resultmodels.Wikipedia
{
    using System;
    using System.Diagnostics;

    using Newtonsoft.Json;

    public class WikiResponse
    {
        #region Properties

        /// <summary>
        /// count first holds the number of candidate texts and ends as the number actually stored
        /// in Extract.
        /// </summary>
        public int count { get; set; }
        /// <summary>
        /// Extract keeps its first length, so slots from count onward stay null when texts are
        /// skipped; for example, 3 candidates with 1 empty give length 3 and count 2.
        /// </summary>
        public string[] Extract { get; set; }

        #endregion

        #region Builder

        /// <summary>
        /// For opensearch, openSearchBody is the raw JSON and queryResponse is not read. For query,
        /// queryResponse must be deserialized and openSearchBody is not read. feature must be one of
        /// these two, or tableaux stays null.
        /// </summary>
        public WikiResponse(OpenAPI.Models.Wikipedia.APIFeature feature, bool flagfilter, string openSearchBody, WikipediaResponse queryResponse)
        {
            string[] tableaux = null;
            int loopcount;
            if (feature == OpenAPI.Models.Wikipedia.APIFeature.opensearch)
            {
                // Splitting on these quote and bracket tokens flattens
                // [term,[titles],[descriptions],[urls]], keeping empty descriptions. With 2 hits
                // that gives 1+1+2+2+2+1 = 9 pieces (one before the first token and one after the
                // last), count = (9-3)/3 = 2, and the descriptions sit at 4 and 5, i.e. i+2+count.
                var delimiters = new string[] { "[\"", "\",[\"", "\",\"", "\"],[\"", "\"]]" };
                var _result = openSearchBody.DecodeEncodedNonAsciiCharacters();
                var taball = _result.Split(delimiters, StringSplitOptions.None);
                count = (taball.Length - 3) / 3;
                tableaux = new string[count];
                if (count != 0)
                {
                    for (int i = 0; i < count; ++i)
                    {
                        tableaux[i] = taball[i + 2 + count];
                    }
                }
            }

            if (feature == OpenAPI.Models.Wikipedia.APIFeature.query)
            {
                int k = 0;
                // Extracts are taken in the dictionary's order, each one at the next index k,
                // including null extracts, which the loop below filters out.
                var Query = queryResponse.Item.dico.Values;
                count = Query.Count;
                tableaux = new string[count];
                foreach (OpenAPI.Models.Wikipedia.Pageswiki pages in Query)
                {
                    tableaux[k++] = pages.extract;
                }
            }
            Debug.WriteLine("countresult : {0}", tableaux.Length);
            loopcount = 0;
            Extract = new string[count];
            // An empty candidate list skips the loop and leaves count at 0.
            if (tableaux.Length != 0)
            {               
                for (int i = 0; i < count; ++i)
                {
                    string res = string.Empty;
                    // Null and empty texts, including those the filter turned into null, are not
                    // stored, so loopcount advances only for kept texts.
                    if (tableaux[i] != null)
                    {
                        if (flagfilter) res = Suppressforgoodspeech(tableaux[i]);
                        else res = tableaux[i];
                        if (res != null && res != string.Empty)
                        {
                            Extract[loopcount] = res;
                            Debug.WriteLine("Result: {0}", res);
                            loopcount++;
                        }
                    }
                }
            }
            count = loopcount;
            Debug.WriteLine("Countfinal: {0}", count);
        }

        #endregion

        #region Process

        /// <summary>
        /// Returns null for texts ending in "refers to:" or "refer to:" and returns text with no (
        /// unchanged. Otherwise it keeps the text before the first ( plus whatever follows a ) that
        /// brings the count of open parentheses back to zero or below.
        /// </summary>
        public string Suppressforgoodspeech(string texttoanalyse)
        {
            Debug.WriteLine("textbeforesuppress : {0}", texttoanalyse);
            // EndsWith here is case-sensitive, so a text ending in "Refers to:" is not dropped.
            if (texttoanalyse.EndsWith("refers to:")) return null;
            if (texttoanalyse.EndsWith("refer to:")) return null;
            string textafterclean = string.Empty;
            if (!texttoanalyse.Contains("(")) return texttoanalyse;

            // index counts open parentheses: each piece after a ( adds 1, and each ) inside that
            // piece takes 1 away. For "A (b (c) d) e" the pieces are "A ", "b " and "c) d) e". The
            // second piece raises index to 2, and the third splits into 3 parts, bringing it to 0,
            // so " e" is kept and the result is "A  e".
            string[] words = texttoanalyse.Split('(');            
            textafterclean = words[0];
            
            if (words.Length > 1)
            {
                int index = 0;
                Debug.WriteLine("countopeneddeb : {0}", index);
                for (int i = 1; i < words.Length; i++)
                {
                    index++;
                    string[] mots = words[i].Split(')');
                    Debug.WriteLine("length : {0}", mots.Length);
                    index = index - mots.Length + 1;
                    if (mots.Length > 1)
                    {
                        Debug.WriteLine("countopened : {0}", index);
                        if (index <= 0) textafterclean += mots[mots.Length - 1];
                    }
                }
            }
            return textafterclean;
        }
        #endregion
    }

    /// <summary>
    /// The top-level query answer: batchcomplete is kept as a string, and query holds the pages
    /// dictionary that the WikiResponse constructor reads.
    /// </summary>
    public class WikipediaResponse
    {
        #region Properties
        [JsonProperty("batchcomplete")]
        public string BatchComplete { get; set; }

        [JsonProperty("query")]
        public OpenAPI.Models.Wikipedia.Querywiki Item { get; set; }
        #endregion

    }
}
