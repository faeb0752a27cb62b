using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace VIGILClient.ClientSettings.UI
{
    /// <summary>A printed table column: its heading and its width in hundredths of an inch.</summary>
    internal class Column
    {
        public string Content { get; set; }

        public int Width { get; set; }
    }

    /// <summary>
    /// Prints rows of text under a heading row, on as many pages as they take, after the user has
    /// picked a printer.
    /// </summary>
    internal class TablePrinter
    {
        private readonly List<Column> _columns = new List<Column>();
        private readonly List<List<string>> _rows = new List<List<string>>();

        public bool ShowPageNumber { get; set; }

        /// <summary>True when the user closed the printer dialog without printing.</summary>
        public bool Cancelled { get; private set; }

        public void InitializeColumns(List<Column> columns)
        {
            _columns.Clear();
            _columns.AddRange(columns);
        }

        public void AddRow(List<string> row)
        {
            _rows.Add(row);
        }

        /// <summary>False when the printing failed; a cancelled dialog is not a failure.</summary>
        public bool Print(string title)
        {
            using (var document = new PrintDocument { DocumentName = title })
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                Cancelled = dialog.ShowDialog() != DialogResult.OK;
                if (Cancelled)
                {
                    return true;
                }

                int nextRow = 0;
                int page = 0;
                document.PrintPage += (sender, e) => nextRow = PrintPage(e, nextRow, ++page);
                try
                {
                    document.Print();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>Prints the heading and the rows that fit from firstRow on; returns the next row.</summary>
        private int PrintPage(PrintPageEventArgs e, int firstRow, int page)
        {
            using (var font = new Font("Tahoma", 9F))
            using (var boldFont = new Font(font, FontStyle.Bold))
            {
                float lineHeight = font.GetHeight(e.Graphics);
                float y = e.MarginBounds.Top;
                PrintLine(e.Graphics, boldFont, _columns.ConvertAll(c => c.Content), e.MarginBounds.Left, y);
                y += lineHeight * 1.5f;

                int row = firstRow;
                while (row < _rows.Count && y + lineHeight <= e.MarginBounds.Bottom - (ShowPageNumber ? lineHeight : 0))
                {
                    PrintLine(e.Graphics, font, _rows[row], e.MarginBounds.Left, y);
                    y += lineHeight;
                    row++;
                }

                if (ShowPageNumber)
                {
                    e.Graphics.DrawString(page.ToString(), font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Bottom - lineHeight);
                }
                e.HasMorePages = row < _rows.Count;
                return row;
            }
        }

        private void PrintLine(Graphics graphics, Font font, List<string> cells, float x, float y)
        {
            for (int i = 0; i < _columns.Count && i < cells.Count; i++)
            {
                graphics.DrawString(cells[i], font, Brushes.Black, new RectangleF(x, y, _columns[i].Width, font.GetHeight(graphics)));
                x += _columns[i].Width;
            }
        }
    }
}
