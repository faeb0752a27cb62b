/*
 * Pairs a cached name with its server GUID; Key joins them as GUID|Name.
 */
namespace VIGILClient.VIGILCom.VigilCommon
{
    public class CServerInfoItem
    {
        #region Public Properties

        public string Name { get; set; }
        public string ServerGUID { get; set; }
        #endregion

        public string Key()
        {
            return this.ServerGUID + @"|" + this.Name;
        }
    }
}
