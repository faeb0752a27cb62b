/*
 * Sends an SQL query to the server's data port as a local database query request and turns the
 * parsed reply into a DataSet holding one table of string columns, one row per record.
 */
using System.Data;

using ATLREQUESTLib;
using ATLPARSERLib;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.VIGILCom.VigilCommon
{
    class CVigilDVRDatabase
    {
        public CServer Server { get; set; }

        public DataSet Execute(string sSQL)
        {
            // The result stays null when no server is set or the request fails, so callers must
            // check for null.
            DataSet ds = null;
            if (Server != null)
            {
                Common.CRequest req = new Common.CRequest();
                req.ServerCommand = eCommand.eExecuteLocalDatabaseQuery;
                req.AddParam("Query", sSQL);

                Parser parser = new Parser();
                if (Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                    req,
                    parser,
                    true,
                    300,
                    true))
                {
                    LocalServices.BusyAnimation.Show(Program.MainForm, false);
                    if (parser != null)
                    {
                        // Field names are read from index 1 onward until the first empty name; the
                        // ACK field is skipped so it does not become a column.
                        int iIndex = 1;
                        ds = new DataSet();
                        ds.Tables.Add(new DataTable());
                        while (parser.get_FieldName(iIndex).Length > 0)
                        {
                            if (parser.get_FieldName(iIndex) != "ACK") 
                                ds.Tables[0].Columns.Add(parser.get_FieldName(iIndex), typeof(string));
                            iIndex++;
                        }
                        for (int i = 0; i < parser.RecordCount; ++i)
                        {
                            DataColumnCollection cols = ds.Tables[0].Columns;
                            object[] fields = new object[cols.Count];
                            for (int n = 0; n < cols.Count; n++)
                            {
                                // Each value is looked up by the column caption, which here is the
                                // field name, with "" as the default.
                                fields[n] = parser.Field(cols[n].Caption, "");
                            }
                            ds.Tables[0].Rows.Add(fields);
                            // Advances the parser's current record so the next pass of Field reads
                            // the following record.
                            parser.MoveNext();
                        }
                    }
                    LocalServices.BusyAnimation.Hide();
                }
            }
            return ds;
        }
    }
}
