// Stand-in for the COM library ATLPARSERLib, which the first commit uses and does not hold.
// It reads the table form that the callers build and read: records end with \x05, fields
// with \x04, the first record names the fields and each later record holds one row of values.
// Only the members that 004 and 015 call are here.
using System;
using System.Collections.Generic;
using System.Text;

namespace ATLPARSERLib
{
    public interface IParser
    {
        string Data { get; set; }
        void DataChunk(string sChunk);
        void DataEnd();
        string Field(string sName, string sDefault = "");
        void SetField(string sName, string sValue);
        bool FieldNameExists(string sName);
        string get_FieldName(int nIndex);
        string this[int nIndex] { get; }
        int RecordCount { get; }
        int Length { get; }
        int CurrentRecord { get; set; }
        bool IsEOF();
        void MoveFirst();
        void MoveNext();
        void MovePrevious();
        void MoveLast();
        bool FindRecord(string sName, string sValue, bool ignorecase = false);
        Parser GetEmbeddedCmdParserObj(string sName);
    }

    public class Parser : IParser
    {
        private const char RECORD_DELIM = (char)0x05;
        private const char FIELD_DELIM = (char)0x04;
        private const char EMBEDDED_RECORD_DELIM = (char)0x03;
        private const char EMBEDDED_FIELD_DELIM = (char)0x02;

        private readonly StringBuilder m_sData = new StringBuilder();
        private readonly List<string> m_colNames = new List<string>();
        private readonly List<List<string>> m_colRows = new List<List<string>>();
        private int m_nCurrent;

        /// <summary>
        /// Setting replaces what was received so far; DataEnd parses it.
        /// </summary>
        public string Data
        {
            get => m_sData.ToString();
            set
            {
                m_sData.Clear();
                m_sData.Append(value);
            }
        }

        public void DataChunk(string sChunk) => m_sData.Append(sChunk);

        public void DataEnd()
        {
            m_colNames.Clear();
            m_colRows.Clear();
            m_nCurrent = 0;

            string[] records = m_sData.ToString().Split(RECORD_DELIM);
            // The text after the last record delimiter is empty when the data ends with one.
            int count = records.Length > 0 && records[records.Length - 1].Length == 0 ? records.Length - 1 : records.Length;
            if (count == 0) return;

            foreach (string name in records[0].Split(FIELD_DELIM))
            {
                m_colNames.Add(name);
            }
            // A header written with a delimiter after each name ends in an empty name.
            while (m_colNames.Count > 0 && m_colNames[m_colNames.Count - 1].Length == 0)
            {
                m_colNames.RemoveAt(m_colNames.Count - 1);
            }
            for (int i = 1; i < count; i++)
            {
                m_colRows.Add(new List<string>(records[i].Split(FIELD_DELIM)));
            }
        }

        private int IndexOf(string sName) => m_colNames.FindIndex(n => string.Equals(n, sName, StringComparison.OrdinalIgnoreCase));

        public string Field(string sName, string sDefault = "")
        {
            int nField = IndexOf(sName);
            if (nField < 0 || IsEOF() || m_nCurrent < 0) return sDefault;
            List<string> row = m_colRows[m_nCurrent];
            return nField < row.Count ? row[nField] : sDefault;
        }

        /// <summary>
        /// Sets the value in the current record; an unknown field is added to every record.
        /// </summary>
        public void SetField(string sName, string sValue)
        {
            if (IsEOF() || m_nCurrent < 0) return;
            int nField = IndexOf(sName);
            if (nField < 0)
            {
                m_colNames.Add(sName);
                nField = m_colNames.Count - 1;
            }
            List<string> row = m_colRows[m_nCurrent];
            while (row.Count <= nField) row.Add("");
            row[nField] = sValue;
        }

        public bool FieldNameExists(string sName) => IndexOf(sName) >= 0;

        /// <summary>
        /// The name of the field at the 0-based index, or "" past the last one.
        /// </summary>
        public string get_FieldName(int nIndex) => nIndex >= 0 && nIndex < m_colNames.Count ? m_colNames[nIndex] : "";

        public string this[int nIndex] => get_FieldName(nIndex);

        public int RecordCount => m_colRows.Count;

        public int Length => m_colRows.Count;

        public int CurrentRecord
        {
            get => m_nCurrent;
            set => m_nCurrent = value;
        }

        public bool IsEOF() => m_nCurrent >= m_colRows.Count;

        public void MoveFirst() => m_nCurrent = 0;

        public void MoveNext()
        {
            if (m_nCurrent < m_colRows.Count) m_nCurrent++;
        }

        public void MovePrevious()
        {
            if (m_nCurrent >= 0) m_nCurrent--;
        }

        public void MoveLast() => m_nCurrent = m_colRows.Count - 1;

        /// <summary>
        /// Searches from the first record and stops on the first match; without one the parser is
        /// left at EOF.
        /// </summary>
        public bool FindRecord(string sName, string sValue, bool ignorecase = false)
        {
            StringComparison comparison = ignorecase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            for (MoveFirst(); !IsEOF(); MoveNext())
            {
                if (FieldNameExists(sName) && string.Equals(Field(sName, ""), sValue, comparison)) return true;
            }
            return false;
        }

        /// <summary>
        /// A field can carry a whole reply of an embedded command, written with \x03 between records
        /// and \x02 between fields. Returns null when the field is missing or empty.
        /// </summary>
        public Parser GetEmbeddedCmdParserObj(string sName)
        {
            string content = Field(sName, "");
            if (string.IsNullOrEmpty(content)) return null;

            Parser embedded = new Parser();
            embedded.Data = content.Replace(EMBEDDED_RECORD_DELIM, RECORD_DELIM).Replace(EMBEDDED_FIELD_DELIM, FIELD_DELIM);
            embedded.DataEnd();
            return embedded;
        }
    }

    public class ParserClass : Parser
    {
    }
}
