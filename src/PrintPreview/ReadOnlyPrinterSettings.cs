/*
 * Read-only view of a PrinterSettings object. Each property reads live from the wrapped settings
 * or from their DefaultPageSettings, so changes made through other references to that object show
 * up here.
 */
using System.Drawing.Printing;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    public class ReadOnlyPrinterSettings
    {
        private readonly PrinterSettings mPrinterSettings;

        public ReadOnlyPrinterSettings(PrinterSettings printerSettings)
        {
            mPrinterSettings = printerSettings;
        }

        public bool Landscape
        {
            get
            {
                return mPrinterSettings.DefaultPageSettings.Landscape;
            }
        }


        public PaperKind PaperKind
        {
            get { return mPrinterSettings.DefaultPageSettings.PaperSize.Kind; }
        }


        public string PaperName
        {
            get { return mPrinterSettings.DefaultPageSettings.PaperSize.PaperName; }
        }


        public string PrinterName
        {
            get { return mPrinterSettings.PrinterName; }
        }


        /// <summary>
        /// Paper dimensions are in hundredths of an inch, as PaperSize reports them.
        /// </summary>
        public int PageHeight
        {
            get { return mPrinterSettings.DefaultPageSettings.PaperSize.Height; }
        }

        public int PageWidth
        {
            get { return mPrinterSettings.DefaultPageSettings.PaperSize.Width; }
        }

        public Margins Margins
        {
            // Returning a clone lets callers edit the margins without changing the wrapped printer
            // settings.
            get { return (Margins)mPrinterSettings.DefaultPageSettings.Margins.Clone(); }
        }

        /// <summary>
        /// Hard margins are in hundredths of an inch and describe the area the printer cannot
        /// print.
        /// </summary>
        public double HardMarginX
        {
            get { return mPrinterSettings.DefaultPageSettings.HardMarginX; }
        }

        public double HardMarginY
        {
            get { return mPrinterSettings.DefaultPageSettings.HardMarginY; }
        }
    }
}
