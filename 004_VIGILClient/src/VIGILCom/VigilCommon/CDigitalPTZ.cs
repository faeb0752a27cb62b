/*
 * Holds a description, source info and POS number for a digital PTZ.
 */
namespace VIGILClient.VIGILCom.VigilCommon
{
    public class CDigitalPTZ
    {
        public string Description { get; set; }

        public string SourceInfo { get; set; }

        public int POSNO { get; set; }
    }

}
