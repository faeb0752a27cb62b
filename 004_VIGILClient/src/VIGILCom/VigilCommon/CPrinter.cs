using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;

namespace VIGILClient.VIGILCom.VigilCommon;

/// <summary>
/// Provides support for printing texts. This uses a GDI+ SDK PrintDocument object.
/// </summary>
internal class CPrinter
{
    /// <summary>
    /// Define a printer object used for printing page.
    /// </summary>
    private readonly PrintDocument innerPrinter = new PrintDocument();

    /// <summary>
    /// StreamReader object used to print.
    /// </summary>
    private TextReader StreamToPrint;

    /// <summary>
    /// Font object used for printing.
    /// </summary>
    private Font? PrintFont;

    /// <summary>
    /// Current page number.
    /// </summary>
    private int PageNumber = 1;
    /// <summary>
    /// Page number format string used for generating printing string.
    /// </summary>
    private readonly string PageNumberStringFormat = "Page {0}";

    /// <summary>
    /// Get or set the file path which will be printed.
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// Indicate whether Cancel button is clicked
    /// </summary>
    public bool IsBtnCancelClicked { get; set; }
    /// <summary>
    /// Indicate the left margin of a page, the unit is 0.01*inch.
    /// </summary>
    public int LeftMargin
    {
        get { return innerPrinter.DefaultPageSettings.Margins.Left; }
        set
        {
            // Negative values are ignored and the previous margin is kept; the same rule applies
            // to the other margins.
            if (value >= 0)
            {
                innerPrinter.DefaultPageSettings.Margins.Left = value;
            }
        }
    }
    /// <summary>
    /// Indicate the right margin of a page, the unit is 0.01*inch.
    /// </summary>
    public int RightMargin
    {
        get { return innerPrinter.DefaultPageSettings.Margins.Right; }
        set
        {
            if (value >= 0)
            {
                innerPrinter.DefaultPageSettings.Margins.Right = value;
            }
        }
    }
    /// <summary>
    /// Indicate the top margin of a page, the unit is 0.01*inch.
    /// </summary>
    public int TopMargin
    {
        get { return innerPrinter.DefaultPageSettings.Margins.Top; }
        set
        {
            if (value >= 0)
            {
                innerPrinter.DefaultPageSettings.Margins.Top = value;
            }
        }
    }
    /// <summary>
    /// Indicate the bottom margin of a page, the unit is 0.01*inch.
    /// </summary>
    public int BottomMargin
    {
        get { return innerPrinter.DefaultPageSettings.Margins.Bottom; }
        set
        {
            if (value >= 0)
            {
                innerPrinter.DefaultPageSettings.Margins.Bottom = value;
            }
        }
    }
    /// <summary>
    /// Indicate the name of the font used for printing.
    /// </summary>
    public string FontName { get; set; }
    /// <summary>
    /// Indicate the size of the font used for printing.
    /// </summary>
    public int FontSize { get; set; }
    /// <summary>
    /// Indicate whether the printer setting is valid.
    /// </summary>
    public bool IsPrinterValid { get { return innerPrinter.PrinterSettings.IsValid; } }
    /// <summary>
    /// Indicate whether show number of pages 
    /// </summary>
    public bool ShowNumberPages { get; set; }

    ///<summary>
    ///Default constructor.
    /// </summary>
    public CPrinter()
    {
        // A missing printer only shows a message; the object is still built, and IsPrinterValid
        // reports the state.
        if (!innerPrinter.PrinterSettings.IsValid)
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_NOPRINTER"), Languages.GetLanString("IDS_ERRORCAPTION"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Determine whether can print one page, if not, show printing confirmation message box.
    /// </summary>
    /// <param name="linesNum">The number of lines to be printed.</param>
    /// <param name="pageLimit">Page limit.</param>
    /// <returns>True means the page limit is exceeded and the user refused, cancel printing; otherwise false.</returns>
    public bool IsPageLimitExceeded(int linesNum, int pageLimit = 1, int addtionalPage = 0)
    {
        bool ret = false;
        // Total text height is compared with the printable height of pageLimit pages. Example: 100
        // lines at 20 units each is 2000; a page of height 1100 with 100 top and 100 bottom
        // margins gives 900, so 2000 > 900 and the user is asked.
        if ((linesNum * GetTextHeight("|")) >
            ((innerPrinter.DefaultPageSettings.Bounds.Height - TopMargin - BottomMargin) * pageLimit))
        {
            // The page count in the prompt is the ceiling of text height over one page height,
            // plus addtionalPage. With the numbers above, ceil(2000/900) = 3.
            if (VigilMessageBox.Show(Languages.GetLanString("IDS_PRINT_CONFIRM").Replace("XXX",
                    (Math.Ceiling((double)linesNum * GetTextHeight("|") /
                                  (innerPrinter.DefaultPageSettings.Bounds.Height - TopMargin - BottomMargin)) +
                     addtionalPage)
                    .ToString()),
                Languages.GetLanString("IDS_PRINT"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                // True only when the user answers No. Text that fits, or a Yes answer, both return
                // false.
                ret = true;
            }
        }
        return ret;
    }

    /// <summary>
    /// Callback function of printing, read the stream into the page.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="ev"></param>
    private void PrintPage(object sender, PrintPageEventArgs ev)
    {
        float linesPerPage;
        float yPos;
        int count = 0;
        float leftMargin = ev.MarginBounds.Left;
        float topMargin = ev.MarginBounds.Top;
        float bottomMargin = ev.MarginBounds.Bottom;
        string line = string.Empty;
        // The number of lines per page comes from the margin-bounded height and the font height on
        // this page's Graphics.
        linesPerPage = ev.MarginBounds.Height / PrintFont!.GetHeight(ev.Graphics);

        // StreamToPrint is shared across PrintPage calls, so each page continues reading where the
        // previous page stopped.
        while (count < linesPerPage && ((line = StreamToPrint.ReadLine()) != null))
        {
            yPos = topMargin + (count * PrintFont.GetHeight(ev.Graphics));
            ev.Graphics.DrawString(line, PrintFont, Brushes.Black,
                new RectangleF(leftMargin, yPos, ev.MarginBounds.Width, PrintFont.GetHeight(ev.Graphics)));
            count++;
        }
        if (ShowNumberPages)
        {
            // The page number is drawn below the bottom margin bound, offset by one eighth of
            // BottomMargin.
            ev.Graphics.DrawString(string.Format(PageNumberStringFormat, PageNumber),
                                    PrintFont,
                                    Brushes.Black,
                                    (ev.PageBounds.Width / 2) - TextRenderer.MeasureText(String.Format(PageNumberStringFormat, PageNumber), PrintFont).Width,
                                    bottomMargin + (BottomMargin / 8));
        }
        // A non-null line means the loop stopped because of the line limit, not end of file, so
        // another page is requested.
        if (line != null)
        {
            ev.HasMorePages = true;
            PageNumber = PageNumber + 1;
        }
        else{
            ev.HasMorePages = false;
        }
    }

    /// <summary>
    /// Print a file to printer.
    /// </summary>
    /// <param name="fileName">The path of a file need to be printed.</param>
    /// <returns>True represent succeeded, otherwise false.</returns>
    public bool PrintFile(string fileName)
    {
        FileName = fileName;
        StreamReader streamToPrint = new StreamReader(FileName);
        return DoPrint(streamToPrint);
    }

    /// <summary>
    /// Determine whether all strings in an array fit within the page's width.
    /// </summary>
    /// <param name="lines">String array</param>
    /// <returns>True represent all strings fit, otherwise false.</returns>
    public bool LinesFit(string[] lines)
    {
        // Width is measured with the printer's measurement graphics and compared with page width
        // minus both margins.
        using (Graphics graphics = innerPrinter.PrinterSettings.CreateMeasurementGraphics())
        {
            var allowedWidth = innerPrinter.PrinterSettings.DefaultPageSettings.Bounds.Width - LeftMargin - RightMargin;
            foreach (var line in lines)
            {
                // The measured width is truncated to an int before the comparison.
                if ((int)graphics.MeasureString(line, new Font(FontName, FontSize)).Width > allowedWidth)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Print with the specified method.
    /// </summary>
    /// <param name="textReader">The stream to be printed</param>
    /// <returns>True represent succeeded, otherwise false.</returns>
    private bool DoPrint(TextReader textReader)
    {
        // DoPrint disposes innerPrinter and closes the reader in finally, so one CPrinter instance
        // serves a single print.
        bool ret = false;
        try
        {
            StreamToPrint = textReader;
            PrintFont = new Font(FontName, FontSize);
            // The handler is attached per call and detached in finally, so repeated calls do not
            // stack handlers.
            innerPrinter.PrintPage += PrintPage;
            using (var printDoc = new PrintDialog())
            {
                printDoc.Document = innerPrinter;
                if (printDoc.ShowDialog() == DialogResult.OK)
                {
                    innerPrinter.Print();
                    IsBtnCancelClicked = false;
                }
                else
                {
                    IsBtnCancelClicked = true;
                }
            }
            // Success is reported even when the dialog is cancelled; callers check
            // IsBtnCancelClicked to tell the two apart.
            ret = true;
        }
        catch
        {
            // On any failure, an open form titled "printing" (case-insensitive) is closed so it is
            // not left on screen.
            Form? printingForm = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text.Equals("printing", StringComparison.InvariantCultureIgnoreCase))
                {
                    printingForm = form;
                    break;
                }
            }
            if (printingForm != null)
            {
                printingForm.Close();
            }
            ret = false;
        }
        finally
        {
            innerPrinter.PrintPage -= PrintPage;
            innerPrinter.Dispose();
            StreamToPrint.Close();
        }
        return ret;
    }

    /// <summary>
    /// Get the text height of a special string.
    /// </summary>
    /// <param name="sText"></param>
    /// <returns></returns>
    private int GetTextHeight(string sText)
    {
        int ret = 0;
        using (Graphics graphics = innerPrinter.PrinterSettings.CreateMeasurementGraphics())
        {
            // The height is truncated to int; IsPageLimitExceeded multiplies this value by the
            // line count.
            ret = (int)graphics.MeasureString(sText, new Font(FontName, FontSize)).Height;
        }
        return ret;
    }
}
