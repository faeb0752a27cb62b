namespace VIGILClient.ServerDiagnostics
{
    /// <summary>
    /// Hands out the words of a search text one by one. NextToken splits at the characters it is
    /// given, or at white space when it is given none; empty words are skipped.
    /// </summary>
    internal class StringTokenizer
    {
        private string _text = string.Empty;
        private int _position;

        public void Init(string text)
        {
            _text = text ?? string.Empty;
            _position = 0;
        }

        public bool HasMoreTokens()
        {
            SkipDelimiters(string.Empty);
            return _position < _text.Length;
        }

        public string NextToken(string delimiters)
        {
            SkipDelimiters(delimiters);
            int start = _position;
            while (_position < _text.Length && !IsDelimiter(_text[_position], delimiters))
            {
                _position++;
            }
            return _text.Substring(start, _position - start);
        }

        private void SkipDelimiters(string delimiters)
        {
            while (_position < _text.Length && IsDelimiter(_text[_position], delimiters))
            {
                _position++;
            }
        }

        private static bool IsDelimiter(char c, string delimiters)
        {
            return string.IsNullOrEmpty(delimiters) ? char.IsWhiteSpace(c) : delimiters.IndexOf(c) >= 0;
        }
    }
}
