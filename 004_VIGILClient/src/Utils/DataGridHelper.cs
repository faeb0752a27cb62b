/*
 * Exports a DataGridView's visible columns to CSV in on-screen column order, with every field
 * quoted and inner quotes doubled. ExportCSV asks the user for a file name, lets
 * GenerateExportFile write it, and shows a localized message saying whether it worked.
 * GenerateExportFile shows a wait cursor and the busy animation, and restores both whether or not
 * writing fails.
 */
using Vigil.Gui;
using Vigil.Localization;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VIGILClient.Utils
{
    internal static class DataGridHelper
    {
        internal static void ExportCSV(DataGridView grid, Form parentForm)
        {
            string filename = "";
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                fileDialog.OverwritePrompt = true;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    filename = fileDialog.FileName;
                }

            }
            // When the dialog is cancelled, the name stays empty and nothing is written or shown.
            if (string.IsNullOrEmpty(filename)) return;

            if (GenerateExportFile(filename, grid, parentForm))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED", false), parentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_FAILED", false), parentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        internal static bool GenerateExportFile(string exportFile, DataGridView grid, Form parentForm)
        {
            parentForm.Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(parentForm, false);
            bool isSuccessed = true;
            try
            {
                // Create/Open csv
                using (StreamWriter fs = new StreamWriter(exportFile))
                {
                    List<string> items = new List<string>();
                    var columns = GetColumnsByDisplayOrder(grid);
                    foreach (var col in columns)
                    {
                        if (col.Visible)
                        {
                            // Doubling quotes keeps a field as one value: He said "hi" is written
                            // as "He said ""hi""".
                            items.Add(col.HeaderText.Replace("\"", "\"\""));
                        }
                    }
                    fs.WriteLine("\"" + string.Join("\",\"", items.ToArray()) + "\"");

                    for (int i = 0; i < grid.RowCount; i++)
                    {
                        items = new List<string>();
                        // j follows display order, and columns[j].Index maps back to the grid's
                        // own column index for the cell lookup.
                        for (int j = 0; j < grid.ColumnCount; j++)
                        {
                            if (columns[j].Visible)
                            {
                                // A null cell is written as an empty quoted field.
                                if (grid[columns[j].Index, i].Value != null)
                                {
                                    items.Add(grid[columns[j].Index, i].Value.ToString().Replace("\"", "\"\""));
                                }
                                else
                                {
                                    items.Add("");
                                }
                            }
                        }
                        fs.WriteLine("\"" + string.Join("\",\"", items.ToArray()) + "\"");
                    }
                }
            }
            catch
            {
                // Any exception makes the export report failure. Lines written before the error
                // stay in the file.
                isSuccessed = false;
            }
            finally
            {
                LocalServices.BusyAnimation.Hide();
                parentForm.Cursor = Cursors.Default;
            }
            return isSuccessed;
        }

        /// <summary>
        /// Puts each column into the array slot given by its DisplayIndex. Columns A, B and C with
        /// display indexes 2, 0 and 1 give [B, C, A].
        /// </summary>
        private static List<DataGridViewColumn> GetColumnsByDisplayOrder(DataGridView dgReport)
        {
            DataGridViewColumn[] Columns = new DataGridViewColumn[dgReport.ColumnCount];
            foreach (DataGridViewColumn col in dgReport.Columns)
            {
                Columns[col.DisplayIndex] = col;
            }
            return Columns.ToList();
        }
    }
}
