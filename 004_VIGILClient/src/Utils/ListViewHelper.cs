/*
 * Exports all of a ListView's columns to CSV in display order, with every field quoted and inner
 * quotes doubled. The save dialog opens in the user's Documents folder, and the result is reported
 * with a localized message. A list without columns or items returns at once, with no dialog and no
 * message.
 */
using Vigil.Gui;
using Vigil.Localization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace VIGILClient.Utils
{

    internal static class ListViewHelper
    {
        //Util function
        internal static void ExportListViewCSV(ListView lvw, Form parentForm)
        {
            if (lvw.Columns.Count == 0 || lvw.Items.Count == 0) return;

            // Choose filename.csv
            string filename = "";
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                fileDialog.OverwritePrompt = true;
                fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    filename = fileDialog.FileName;
                }
            }
            if (string.IsNullOrEmpty(filename)) return;
            bool isSuccessfuled = false;
            try
            {
                LocalServices.BusyAnimation.Show(parentForm, false);
                // Sort ColumnHeader by DisplayIndex
                List<ColumnHeader> sorted_Headers = new List<ColumnHeader>();
                foreach (ColumnHeader col in lvw.Columns) 
                {
                    sorted_Headers.Add(col);
                }
                // Sorting by DisplayIndex writes the columns in the order the user sees, not the
                // order they were added.
                sorted_Headers.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

                // Create/Open csv
                using (StreamWriter fs = new StreamWriter(filename))
                {
                    var headerText = new List<string>();
                    foreach (ColumnHeader col in sorted_Headers)
                    {
                        headerText.Add(col.Text.Replace("\"", "\"\""));
                    }
                    // As in the grid export, quotes inside text are doubled here.
                    fs.WriteLine("\"" + string.Join("\",\"", headerText) + "\"");

                    foreach (ListViewItem item in lvw.Items)
                    {
                        var itemText = new List<string>();
                        foreach (ColumnHeader col in sorted_Headers)
                        {
                            // col.Index picks the subitem for the column's position in Columns. An
                            // item with fewer subitems than that throws, and the export then
                            // reports failure.
                            itemText.Add(item.SubItems[col.Index].Text.Replace("\"", "\"\""));
                        }
                        fs.WriteLine("\"" + string.Join("\",\"", itemText) + "\"");
                    }
                }
                // Set only after the writer has been disposed, so success means the whole file was
                // written and closed.
                isSuccessfuled = true;
            }
            catch { }
            finally
            {
                // The busy animation is hidden before the message box is shown.
                LocalServices.BusyAnimation.Hide();
            }
            if (isSuccessfuled)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED", false), parentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_FAILED", false), parentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
