using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// Prints the text of a RichTextBox in the box's font, page after page inside the page margins.
/// </summary>
public class RichTextBoxPrintHelper
{
    private readonly RichTextBox box;
    private string remaining;

    public RichTextBoxPrintHelper(RichTextBox control)
    {
        box = control;
    }

    /// <summary>
    /// Prints on the printer that ps names, with its default page settings.
    /// </summary>
    public void PrintRTF(PrinterSettings ps)
    {
        using (PrintDocument doc = new PrintDocument())
        {
            doc.PrinterSettings = ps;
            doc.DefaultPageSettings = (PageSettings)ps.DefaultPageSettings.Clone();
            doc.DocumentName = "LORRALIO";
            remaining = box.Text;
            doc.PrintPage += printPage;
            doc.Print();
        }
    }

    private void printPage(object sender, PrintPageEventArgs e)
    {
        int chars, lines;
        e.Graphics.MeasureString(remaining, box.Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
        e.Graphics.DrawString(remaining.Substring(0, chars), box.Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
        // A page that takes nothing would repeat forever, so it ends the document.
        remaining = chars > 0 ? remaining.Substring(chars) : string.Empty;
        e.HasMorePages = remaining.Length > 0;
    }
}
