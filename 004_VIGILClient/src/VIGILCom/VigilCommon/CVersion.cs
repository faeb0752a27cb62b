/*
 * Parses a dotted version string into three integers, formats it back with zero padding, and
 * compares versions through a text form padded so that text order matches numeric order.
 */
using System;

namespace VIGILClient.VIGILCom.VigilCommon
{
    public class CVersion
    {
        public CVersion()
        {
            MajorVersion = 0;
            MinorVersion = 0;
            Revision = 0;
        }

        public CVersion(string version)
        {
            VersionString = version;
        }

        public string VersionString
        {
            get
            {
                // For example, 2.5.17 is shown as "2.05.0017".
                return String.Format("{0}.{1:D2}.{2:D4}", MajorVersion, MinorVersion, Revision);
            }
            set
            {
                // A part that is not a number becomes 0, since TryParse writes 0 on failure; a
                // missing part keeps its earlier value, so "3" gives 3.00.0000 on a new instance.
                string[] vers = value.Split('.');
                if (vers.Length > 0)
                    int.TryParse(vers[0], out this.MajorVersion);

                if (vers.Length > 1)
                    int.TryParse(vers[1], out this.MinorVersion);

                if (vers.Length > 2)
                    int.TryParse(vers[2], out this.Revision);
            }
        }
        internal string NormalizedVersionString
        {
            get
            {
                // Padding to ten digits puts 2.10.0 after 2.9.0, because "0000000010" sorts after
                // "0000000009" where "10" would sort before "9".
                return string.Format("{0:D10}.{1:D10}.{2:D10}", MajorVersion, MinorVersion, Revision);
            }
        }

        public int CompareTo(CVersion ver)
        {
            // A null argument ranks this version as the lower one.
            if (ver == null) return -1;
            // This is a reference check, so it only catches the same instance; equal values in
            // separate instances still reach the text comparison and get 0 there.
            if (this == ver) return 0;

            return String.Compare(NormalizedVersionString, ver.NormalizedVersionString);
        }
        public int CompareTo(string ver)
        {
            return this.CompareTo(new CVersion(ver));
        }

        public int MajorVersion;
        public int MinorVersion;
        public int Revision;
    }
}
