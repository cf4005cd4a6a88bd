using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using System.Windows.Forms;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
  /// <summary>
  /// Reaches the system's printers for the print dialog: lists them, names the default one, carries
  /// settings from one printer to another and opens a printer's own settings dialog.
  /// </summary>
  public static class PrinterHelper
  {
    private static readonly Font sDefaultFont = new Font("Arial", 12f);

    /// <summary>
    /// gets the font of the texts added to printed pages, such as titles and page numbers
    /// </summary>
    public static Font DefaultFont
    {
      get { return sDefaultFont; }
    }

    /// <summary>
    /// creates a printer view model for each installed printer,
    /// from its print queue and the printer's settings,
    /// but does not initialize them
    /// </summary>
    /// <returns></returns>
    public static IEnumerable<PrinterViewModel> GetAvailablePrinterViewModels()
    {
      var printServer = new LocalPrintServer();
      return printServer.GetPrintQueues()
        .Select(q => PrinterViewModelFactory.Create(q, new PrinterSettings { PrinterName = q.FullName }))
        .ToList();
    }

    /// <summary>
    /// gets the full name of the system's default printer
    /// </summary>
    /// <returns>the name, or an empty string when there is no default printer</returns>
    public static string GetDefaultPrinter()
    {
      var defaultQueue = new LocalPrintServer().DefaultPrintQueue;
      return defaultQueue == null ? string.Empty : defaultQueue.FullName;
    }

    /// <summary>
    /// carries the user's choices from the previously selected printer over to the newly selected one:
    /// orientation, paper (when the new printer offers a paper of that name), margin type and custom margins,
    /// scaling, copies, page range and page count
    /// </summary>
    /// <param name="previous">the printer selected so far; without one nothing is done</param>
    /// <param name="selected">the newly selected, initialized printer; without one nothing is done</param>
    public static void TryMergePrinterSettings(PrinterViewModel previous, PrinterViewModel selected)
    {
      if (previous == null || selected == null)
      {
        return;
      }

      selected.Landscape = previous.Landscape;
      // ignored by the setter when the new printer has no paper of this name
      selected.PaperName = previous.PaperName;

      // The custom margins come first, so choosing the custom type below applies them; they are
      // raised to the new printer's hard margins.
      var previousCustomMargins = previous.AvailablePrinterMargins.FirstOrDefault(m => m.MarginType == MarginType.Custom);
      if (previousCustomMargins != null)
      {
        selected.UpdateCustomMargins(previousCustomMargins.Margins);
      }
      selected.MarginType = previous.MarginType;

      selected.ScaleType = previous.ScaleType;
      selected.ScaleInPercent = previous.ScaleInPercent;
      selected.Copies = previous.Copies;
      selected.PageRange = previous.PageRange;
      selected.PageCount = previous.PageCount;
    }

    /// <summary>
    /// calculates the page numbers a page range such as "1-3, 5" names
    /// </summary>
    /// <param name="pageRange">
    /// comma separated page numbers and ranges "from-to"; a reversed range such as "3-1" is read as "1-3";
    /// a token that is neither a number nor a range of two numbers is skipped;
    /// null, empty or white space stands for every page
    /// </param>
    /// <param name="pageCount">the number of pages there are</param>
    /// <returns>the page numbers in ascending order, each once, limited to 1..pageCount</returns>
    public static IEnumerable<int> CalculatePageRange(string pageRange, int pageCount)
    {
      if (string.IsNullOrWhiteSpace(pageRange))
      {
        return Enumerable.Range(1, Math.Max(pageCount, 0)).ToList();
      }

      var pages = new SortedSet<int>();
      foreach (var token in pageRange.Split(','))
      {
        var bounds = token.Split('-');
        int from;
        int to;
        if (bounds.Length == 1 && int.TryParse(bounds[0], out from))
        {
          to = from;
        }
        else if (bounds.Length != 2 || !int.TryParse(bounds[0], out from) || !int.TryParse(bounds[1], out to))
        {
          continue;
        }

        var first = Math.Max(Math.Min(from, to), 1);
        var last = Math.Min(Math.Max(from, to), pageCount);
        for (var page = first; page <= last; page++)
        {
          pages.Add(page);
        }
      }
      return pages.ToList();
    }

    /// <summary>
    /// creates a print ticket with the copies, orientation and paper size of the printer settings
    /// </summary>
    /// <param name="printerSettings">the settings the ticket is made from</param>
    /// <param name="printQueue">the queue the ticket is meant for; the ticket takes nothing from it</param>
    /// <returns></returns>
    public static PrintTicket GetPrintTicket(PrinterSettings printerSettings, PrintQueue printQueue)
    {
      var pageSettings = printerSettings.DefaultPageSettings;
      return new PrintTicket
      {
        CopyCount = printerSettings.Copies,
        PageOrientation = pageSettings.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait,
        PageMediaSize = new PageMediaSize(
          HundredsOfInch.FromHundredsOfInch(pageSettings.PaperSize.Width).ToDip(),
          HundredsOfInch.FromHundredsOfInch(pageSettings.PaperSize.Height).ToDip())
      };
    }

    /// <summary>
    /// lets the user change the printer settings in the system's print dialog,
    /// working on a copy of them
    /// </summary>
    /// <param name="owner">the window that owns the dialog</param>
    /// <param name="printerSettings">the settings to start from; they stay unchanged</param>
    /// <returns>the changed copy on OK, null on cancel; the user may have chosen another printer in it</returns>
    public static PrinterSettings OpenPrinterPropertiesDialog(IWin32Window owner, PrinterSettings printerSettings)
    {
      using (var printDialog = new PrintDialog())
      {
        printDialog.PrinterSettings = CopyPrinterSettings(printerSettings);
        // the older dialog does not open on 64 bit Windows
        printDialog.UseEXDialog = true;
        return printDialog.ShowDialog(owner) == DialogResult.OK ? printDialog.PrinterSettings : null;
      }
    }

    /// <summary>
    /// copies the printer, the job settings and the page settings by hand, because Mono's
    /// PrinterSettings.Clone returns empty settings of the default printer
    /// </summary>
    private static PrinterSettings CopyPrinterSettings(PrinterSettings printerSettings)
    {
      var copy = new PrinterSettings
      {
        PrinterName = printerSettings.PrinterName,
        Copies = printerSettings.Copies,
        Collate = printerSettings.Collate,
        Duplex = printerSettings.Duplex,
        PrintRange = printerSettings.PrintRange,
        PrintToFile = printerSettings.PrintToFile
      };
      var pageSettings = printerSettings.DefaultPageSettings;
      copy.DefaultPageSettings.PaperSize = pageSettings.PaperSize;
      copy.DefaultPageSettings.PaperSource = pageSettings.PaperSource;
      copy.DefaultPageSettings.Landscape = pageSettings.Landscape;
      copy.DefaultPageSettings.Margins = (Margins)pageSettings.Margins.Clone();
      return copy;
    }
  }
}
