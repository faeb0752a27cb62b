using System.Text;

namespace Vigil.Localization
{
    /// <summary>
    /// The Windows-1255 (Hebrew) code page, used to re-encode table strings on right-to-left systems.
    /// </summary>
    public class HebrewEncoding : Encoding
    {
        const int CP_HEBREW = 1255;

        private readonly Encoding m_codePage;

        public HebrewEncoding() : base(CP_HEBREW)
        {
#if NET
            RegisterProvider(CodePagesEncodingProvider.Instance);
#endif
            m_codePage = GetEncoding(CP_HEBREW);
        }

        public override int GetByteCount(char[] chars, int index, int count) => m_codePage.GetByteCount(chars, index, count);

        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex) => m_codePage.GetBytes(chars, charIndex, charCount, bytes, byteIndex);

        public override int GetCharCount(byte[] bytes, int index, int count) => m_codePage.GetCharCount(bytes, index, count);

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex) => m_codePage.GetChars(bytes, byteIndex, byteCount, chars, charIndex);

        public override int GetMaxByteCount(int charCount) => m_codePage.GetMaxByteCount(charCount);

        public override int GetMaxCharCount(int byteCount) => m_codePage.GetMaxCharCount(byteCount);
    }
}
