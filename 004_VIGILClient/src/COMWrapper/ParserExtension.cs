/*
 * Turns a parser field that carries a nested record into a parser of its own. The field text is
 * read, and its encoded row and column delimiter characters are replaced by the FastRequest row
 * and column delimiters. CClientServer.ChunkParsData then fills a new ParserClass from the result.
 * It returns true only when the parser is non-null, the field is non-empty and the field holds at
 * least one encoded delimiter.
 */
using System.Linq;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.COMWrapper;

internal static class ParserExtension
{
    public static bool GetEmbeddedParserField(this ATLPARSERLib.Parser parser, string fieldName, out ATLPARSERLib.Parser? retval)
    {
        bool rv = false;
        retval = null;
        if (parser != null)
        {
            string content = parser.Field(fieldName, "");
            if (string.IsNullOrEmpty(content) == false)
            {
                // Text with no encoded delimiter counts as a plain value, so retval stays null and
                // false is returned.
                if (content.Any(elem => elem == ENCODED_ROW_DELIM || elem == ENCODED_COL_DELIM))
                {
                    rv = true;
                    string modified = content.Replace(ENCODED_ROW_DELIM, FastRequest_ROW_DELIM).Replace(ENCODED_COL_DELIM, FastRequest_COL_DELIM);
                    retval = new ATLPARSERLib.ParserClass();
                    CClientServer.ChunkParsData(ref retval, modified);
                }
            }
        }

        return rv;
    }

    private const char ENCODED_ROW_DELIM = (char)0x03;
    private const char ENCODED_COL_DELIM = (char)0x02;
    private const char FastRequest_ROW_DELIM = (char)0x05;
    private const char FastRequest_COL_DELIM = (char)0x04;
}
