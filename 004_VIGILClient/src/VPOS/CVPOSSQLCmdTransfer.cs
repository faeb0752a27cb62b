/*
 * Turns a search expression written with words and the operators ! & | ( ) or NOT, AND and OR into
 * a SQL filter string, in which each search term becomes a LIKE test on a given column.
 * ExtractFullSQLString runs the stages in a fixed order. TransSymbols escapes quote and LIKE
 * characters and reduces operators to single padded symbols. CalculateItemsPos and ExtractItems
 * then find the runs of non-symbol text, ExpandItems rewrites each run into a LIKE clause, and
 * ReplaceAllSymbols turns the symbols back into SQL keywords. The stages share state through
 * _lstValuesPos and _lstKeyWords, so each stage depends on the earlier ones having run on the same
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VIGILClient.VPOS
{
    class CVPOSSQLCmdTransfer
    {
        #region Fields

        const string NOT_SYMBOL = "!";
        const string AND_SYMBOL = "&";
        const string OR_SYMBOL = "|";
        const string LEFT_BRACKET = "(";
        const string RIGHT_BRACKET = ")";

        const string NOT_CAPTION_LEFT = "NOT ";
        const string NOT_CAPTION_MID = " NOT ";
        const string AND_CAPTION = " AND ";
        const string OR_CAPTION = " OR ";

        /// <summary>
        /// The five one-character operators, filled by the constructor and read by every symbol
        /// test and by the final keyword substitution.
        /// </summary>
        readonly List<string> _lstSymbols = new List<string>();

        /// <summary>
        /// Indices of every non-symbol character in the current converted string, written by
        /// CalculateItemsPos and read by ExtractItems.
        /// </summary>
        List<int> _lstValuesPos = new List<int>();
        /// <summary>
        /// Distinct runs of non-symbol text, spaces included, found by ExtractItems and expanded by
        /// ExpandItems.
        /// </summary>
        List<string> _lstKeyWords = new List<string>();
        #endregion

        #region Constructor & Destructor

        public CVPOSSQLCmdTransfer()
        {
            _lstSymbols.Add(NOT_SYMBOL);
            _lstSymbols.Add(AND_SYMBOL);
            _lstSymbols.Add(OR_SYMBOL);
            _lstSymbols.Add(LEFT_BRACKET);
            _lstSymbols.Add(RIGHT_BRACKET);
        }

        #endregion

        #region Public Member Functions

        /// <summary>
        /// sItem must not be null, since Trim is called on it. Example with sFeild "Name" and sItem
        /// "red &amp; blue": TransSymbols gives " red  &amp;  blue ", the runs " red  " and "  blue
        /// " are found, and the result is " Name LIKE N'%red%'  AND  Name LIKE N'%blue%' ".
        /// Brackets pass through unchanged.
        /// </summary>
        public string ExtractFullSQLString(string sItem, string sFeild)
        {
            string sNewItem = sItem.Trim();
            TransSymbols(ref sNewItem);

            CalculateItemsPos(sNewItem);
            ExtractItems(sNewItem);
            ExpandItems(ref sNewItem, sFeild);
            ReplaceAllSymbols(ref sNewItem);

            return sNewItem;
        }

        #endregion

        #region Private Member Functions
        
        // translate source SQL command to supported format
        private void TransSymbols(ref string sNewItem)
        {
            // add pre- and post- blank character in order to get correct result
            sNewItem = " " + sNewItem + " ";

            // Quotes are doubled because each term later sits inside N'...'.
            if (sNewItem.Contains("'"))
            {
                sNewItem = StringReplace(sNewItem, "'", "''");
            }

            // [ is escaped before % and _ so the brackets added for [%] and [_] are not escaped
            // again; in a LIKE pattern [x] matches x literally.
            if (sNewItem.Contains("["))
            {
                sNewItem = StringReplace(sNewItem, "[", "[[]");
            }

            if (sNewItem.Contains("%"))
            {
                sNewItem = StringReplace(sNewItem, "%", "[%]");
            }

            if (sNewItem.Contains("_"))
            {
                sNewItem = StringReplace(sNewItem, "_", "[_]");
            }

            // Each operator symbol is padded with spaces; the padding ends up inside the runs
            // ExtractItems finds and is only trimmed off in ExpandItems.
            if (sNewItem.Contains(NOT_SYMBOL))
            {
                sNewItem = StringReplace(sNewItem, NOT_SYMBOL, " " + NOT_SYMBOL + " ");
            }

            if (sNewItem.Contains(AND_SYMBOL))
            {
                sNewItem = StringReplace(sNewItem, AND_SYMBOL, " " + AND_SYMBOL + " ");
            }

            if (sNewItem.Contains(OR_SYMBOL))
            {
                sNewItem = StringReplace(sNewItem, OR_SYMBOL, " " + OR_SYMBOL + " ");
            }

            if (sNewItem.Contains(LEFT_BRACKET))
            {
                sNewItem = StringReplace(sNewItem, LEFT_BRACKET, " " + LEFT_BRACKET + " ");
            }

            if (sNewItem.Contains(RIGHT_BRACKET))
            {
                sNewItem = StringReplace(sNewItem, RIGHT_BRACKET, " " + RIGHT_BRACKET + " ");
            }

            // Word operators match only in upper case and with spaces around them; the spaces
            // added at the start let a word at either end of the input match. The left-only NOT
            // form then also catches NOT directly after another character.
            if (sNewItem.Contains(NOT_CAPTION_MID))
            {
                sNewItem = StringReplace(sNewItem, NOT_CAPTION_MID, " " + NOT_SYMBOL + " ");
            }

            if (sNewItem.Contains(NOT_CAPTION_LEFT))
            {
                sNewItem = StringReplace(sNewItem, NOT_CAPTION_LEFT, " " + NOT_SYMBOL + " ");
            }

            if (sNewItem.Contains(AND_CAPTION))
            {
                sNewItem = StringReplace(sNewItem, AND_CAPTION, " " + AND_SYMBOL + " ");
            }

            if (sNewItem.Contains(OR_CAPTION))
            {
                sNewItem = StringReplace(sNewItem, OR_CAPTION, " " + OR_SYMBOL + " ");
            }
        }

        // Replace all symbols to caption string, the caption must be same to SQL command
        private void ReplaceAllSymbols(ref string sFilter)
        {
            // Only !, & and | map to keywords; brackets get an empty caption and stay in place as
            // SQL parentheses.
            foreach (string sCurr in _lstSymbols)
            {
                string sToReplace;

                switch (sCurr)
                {
                    case NOT_SYMBOL:
                        sToReplace = NOT_CAPTION_MID;
                        break;

                    case AND_SYMBOL:
                        sToReplace = AND_CAPTION;
                        break;

                    case OR_SYMBOL:
                        sToReplace = OR_CAPTION;
                        break;

                    default:
                        sToReplace = string.Empty;
                        break;
                }

                if (sFilter.Contains(sCurr) && sToReplace.Length > 0)
                {
                    sFilter = StringReplace(sFilter, sCurr, sToReplace);
                }
            }
        }
        
        // Expand all key words into SQL command sentense with espical format
        private void ExpandItems(ref string sItems, string sField)
        {
            foreach (string sCurr in _lstKeyWords)
            {
                // Each term is replaced only where it fills a whole run between symbols. This lets
                // a term replace only whole tokens and not text inside another term. A term made of
                // several words, such as "red shirt", becomes a single LIKE.
                if (sItems.Contains(sCurr) && sCurr.Trim().Length > 0)
                {
                    // The term is trimmed inside the pattern, so the run " red  " gives LIKE
                    // N'%red%'.
                    sItems = ReplaceWholeTerm(sItems, sCurr, " " + sField + " LIKE N'%" + sCurr.Trim() + "%' ");
                }
            }
        }

        // Extract all key words from the source sentense
        private void ExtractItems(string sItems)
        {
            // Walks the string once. A run opens at the first listed index and closes at the first
            // unlisted index after it, or at the last character.
            int iStart = -1;
            int iEnd = -1;
            bool bStart = false;
            bool bEnd = false;

            _lstKeyWords.Clear();

            for (int iIndex = 0; iIndex < sItems.Length; iIndex++)
            {
                if (_lstValuesPos.Contains(iIndex))
                {
                    if (!bStart)
                    {
                        iStart = iIndex;
                        bStart = true;
                    }
                }
                else if (bStart)
                {
                    // The run ends just before the current symbol.
                    iEnd = Math.Max(0, iIndex - 1);
                    bEnd = true;
                }

                // A run still open at the last character is closed there so the final term is not
                // lost.
                if (iIndex == sItems.Length - 1 & bStart && !bEnd)
                {
                    bEnd = true;
                    iEnd = sItems.Length - 1;
                }

                if (bStart & bEnd && iEnd >= iStart)
                {
                    string sItem = sItems.Substring(iStart, iEnd - iStart + 1);

                    // Runs made only of spaces, such as between ) and &, are dropped. Exact
                    // duplicates are kept once, but " red" and "red " count as different terms.
                    if (sItem.Trim().Length > 0 && !_lstKeyWords.Contains(sItem))
                    {
                        _lstKeyWords.Add(sItem);
                    }

                    bStart = false;
                    bEnd = false;
                }
            }
        }

        // Calculate all key word string position in the source sentense
        private void CalculateItemsPos(string sItems)
        {
            // Each call starts from an empty list so positions from a previous input do not carry
            // over.
            _lstValuesPos.Clear();

            for (int iIndex = 0; iIndex < sItems.Length; iIndex++)
            {
                string sCurr = sItems.Substring(iIndex, 1);

                if (!IsContainsSomeSymbol(sCurr))
                {
                    _lstValuesPos.Add(iIndex);
                }
            }
        }

        // check if current string contains symbol
        private bool IsContainsSomeSymbol(string str)
        {
            // For the one-character strings passed here this is a membership test on the symbol
            // list; an empty string gives false.
            bool flag = false;

            foreach (string sCurr in _lstSymbols)
            {
                flag = str.Contains(sCurr);
                if (flag)
                {
                    break;
                }
            }

            return flag;
        }

        // replace occurrences that are bounded by symbols or by the ends of the text
        private string ReplaceWholeTerm(string str, string toRep, string strRep)
        {
            StringBuilder result = new StringBuilder();
            int index = 0;
            int from = 0;

            while (true)
            {
                int i = str.IndexOf(toRep, from, StringComparison.Ordinal);

                if (i == -1)
                {
                    break;
                }

                int after = i + toRep.Length;
                // A match counts only if the characters on both sides are symbols or the ends of
                // the string. For example, with term "red" in "red&bored", the match at 0 is
                // replaced and the one inside "bored" is skipped.
                bool bounded = (i == 0 || IsContainsSomeSymbol(str.Substring(i - 1, 1)))
                    && (after == str.Length || IsContainsSomeSymbol(str.Substring(after, 1)));

                if (bounded)
                {
                    result.Append(str, index, i - index).Append(strRep);
                    index = after;
                    from = after;
                }
                else
                {
                    // Moving on by one character lets a later overlapping match still be found.
                    from = i + 1;
                }
            }

            // Copies the text after the last replaced match.
            result.Append(str, index, str.Length - index);
            return result.ToString();
        }

        // replace all occurrences
        private static string StringReplace(string str, string toRep, string strRep)
        {
            StringBuilder result = new StringBuilder();
            int index = 0;

            while (true)
            {
                // Searches only the remainder after each replacement, so inserted text is never
                // rescanned; padding & as " & " does not loop on the & it just inserted.
                string tempStr = str.Substring(index);
                int i = tempStr.IndexOf(toRep);

                if (i == -1)
                {
                    result.Append(tempStr);
                    break;
                }

                result.Append(tempStr.Substring(0, i)).Append(strRep);
                index += i + toRep.Length;
            }

            return result.ToString();
        }

        #endregion
    }
}
