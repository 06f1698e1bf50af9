/*
 * Implements a SIML text adapter named "Textop" that reads an element's text plus its Function,
 * Delimitor, At, Length and Value attributes and returns a substring, an overwritten copy, or a
 * split count. A single instance is built in the static constructor and exposed through
 * adaptators. Add puts the adapter name into a caller's list. Textop itself is static and uses no
 * instance state.
 */
using System;
using Syn.Bot.Siml;
using EZ_Builder;
using System.Collections.Generic;
using System.Text;

namespace UserSIMLadaptators
{
    public class Simladaptators
    {
        #region traceEZ
        public static Boolean traceEZlog;
        #endregion

        #region Singleton
        private static Simladaptators instance;

        static Simladaptators()
        {
            traceEZlog = false;


            instance = new Simladaptators();
        }

        public static Simladaptators adaptators
        {
            get
            {
                return instance;
            }
        }
        private Simladaptators()
        { }
        #endregion

        /// <summary>
        /// Ignores x and appends "Textop" on every call, so two calls put it in the list twice.
        /// </summary>
        public void Add(string x,ref  List<string> listadapters)
        {
          
            listadapters.Add("Textop");
        }



        public static String Textop(Context  parameter)
        {
            String function = String.Empty;

            String inputstring = String.Empty;
            String delimiter = String.Empty;
            String debut = String.Empty;
            String fin = String.Empty;
            String remp = String.Empty;
            int taille = 0;
            int at = 0;
            int length = 0;
            if (parameter.Element.Value != null) inputstring = parameter.Element.Value;
            // Null or empty text returns an empty string before any attribute is read.
            if (parameter.Element.Value == null || parameter.Element.Value == String.Empty) return String.Empty;


            taille = inputstring.Length;

            // Function is lowercased, so its matching ignores case, and it falls back to substring
            // when absent.
            if (parameter.Element.Attribute("Function") != null) function = parameter.Element.Attribute("Function").Value.ToLower();
            if (parameter.Element.Attribute("Delimitor") != null) delimiter = parameter.Element.Attribute("Delimitor").Value;
            if (function == String.Empty) function = "substring";
            if (function == "split" && delimiter == String.Empty) return String.Empty;
            if (parameter.Element.Attribute("At") != null)
            {
                debut = parameter.Element.Attribute("At").Value.ToLower();
                // At is 1-based. A non-numeric value, or one past the text length, becomes 0, and
                // 0 makes substring and replace return an empty string.
                if (!Int32.TryParse(debut, out at)) at = 0;
                else
                {
                    if (at > taille) at = 0;
                }

            }

            if (parameter.Element.Attribute("Length") != null)
            {
                fin = parameter.Element.Attribute("Length").Value.ToLower();
                // A missing or non-numeric Length stays 0, which substring reads as "to the end".
                if (!Int32.TryParse(fin, out length)) length = 0;

            }


            if (parameter.Element.Attribute("Value") != null) remp = parameter.Element.Attribute("Value").Value;
            // A replace with no Value returns the text unchanged.
            if (function == "replace" && remp == String.Empty) return inputstring;


            if (function == "replace" || function=="substring")
            {
                if (at == 0) return String.Empty;
            }



            BotUser bot = parameter.User;

            EZBManager.Log("USER {0}:{1}", "split", bot);

            switch (function)
            {
                case "substring":
                    // For "abcdef" with At=2 and Length=3, the result is Substring(1,3), which is
                    // "bcd". With At=5 and Length=3, 8 > 7, so it returns Substring(4), which is
                    // "ef".
                    if (length == 0) return inputstring.Substring(at - 1);
                    if (at + length > taille + 1) return inputstring.Substring(at - 1);
                    return inputstring.Substring(at - 1, length);

                case "replace":
                    // Without Length, the whole Value is written over the text starting at At. At most
                    // Value's characters are written, and those past the end of the text are appended.
                    if (length == 0) length = remp.Length;
                    StringBuilder sb = new StringBuilder(inputstring);
                    StringBuilder builder = new StringBuilder(remp);
                    int jj = 0;
                    for (int ii = 1; ii < length + 1 && jj < builder.Length; ii++)
                    {
                        // Index at+ii-2 starts at at-1. For "abcdef" with At=5 and Value "XYZ", it
                        // writes X at 4 and Y at 5, then appends Z, giving "abcdXYZ".
                        if (at + ii - 2 < sb.Length) sb[at + ii - 2] = builder[jj];
                        else sb.Append(builder[jj]);
                        jj++;
                    }
                    return sb.ToString();
                case "split":
                    String[] subresults = null;
                    // Each character of Delimitor is a separate separator, and empty pieces are
                    // kept.
                    subresults = inputstring.Split(delimiter.ToCharArray());
                    for (int i = 1; i < subresults.Length + 1; i++)
                    {
                        // Variables are numbered from 1. Any ressplit_ variables from an earlier,
                        // longer split are left as they were.
                        parameter.User.Vars["ressplit_" + i].Value = subresults[i - 1];

                    }

                    // For "a,b" with Delimitor "," the result is "2".
                    return subresults.Length.ToString();
                default: return String.Empty;
            }
        }

    }

}
