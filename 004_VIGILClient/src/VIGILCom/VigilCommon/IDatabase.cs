/*
 * Runs an SQL string returning a DataSet; error and option arguments are optional.
 */
using System.Data;

namespace VIGILClient.VIGILCom.VigilCommon
{
    internal interface IDatabase
    {
        DataSet Execute(string sSQL, int nErrorCode = 0, string sErrorDescription = "", int nOptions = -1);
    }
}
