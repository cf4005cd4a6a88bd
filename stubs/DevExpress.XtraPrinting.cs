// Stand-in for the DevExpress printing engine (namespace DevExpress.XtraPrinting), which no package
// registry here serves. The engine is not rebuilt: the report lays its pages out itself and hands each
// page over as drawing code; this printing system holds the pages, raises the events the print dialog
// listens to, and prints the pages through System.Drawing.Printing.PrintDocument.
// All lengths are in hundredths of an inch, as in System.Drawing.Printing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Handles <see cref="PrintingSystemBase.StartPrint"/>.
    /// </summary>
    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    /// <summary>
    /// Handles <see cref="PrintingSystemBase.AfterMarginsChange"/>.
    /// </summary>
    public delegate void MarginsChangeEventHandler(object sender, MarginsChangeEventArgs e);

    /// <summary>
    /// Commands that a print preview carries out on its printing system.
    /// </summary>
    public enum PrintingSystemCommand
    {
        /// <summary>
        /// Hides the panel on which the user types the page margins.
        /// </summary>
        HideMarginsPanel
    }

    /// <summary>
    /// Data of <see cref="PrintingSystemBase.StartPrint"/>: the print document about to be printed,
    /// whose settings a handler may still change.
    /// </summary>
    public class PrintDocumentEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data for the given print document.
        /// </summary>
        public PrintDocumentEventArgs(PrintDocument printDocument)
        {
            PrintDocument = printDocument;
        }

        /// <summary>
        /// The print document that prints the pages.
        /// </summary>
        public PrintDocument PrintDocument { get; private set; }
    }

    /// <summary>
    /// Data of <see cref="PrintingSystemBase.AfterMarginsChange"/>; the new margins are in
    /// <see cref="PrintingSystemBase.PageMargins"/>.
    /// </summary>
    public class MarginsChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// State of the document that the pages form.
    /// </summary>
    public class Document
    {
        internal Document()
        {
            ScaleFactor = 1f;
        }

        /// <summary>
        /// True while the report builds the pages (between <see cref="PrintingSystemBase.BeginBuildPages"/>
        /// and <see cref="PrintingSystemBase.EndBuildPages"/>).
        /// </summary>
        public bool IsCreating { get; internal set; }

        /// <summary>
        /// The factor by which the report scaled its content to lay out the pages; 1 is full size.
        /// The report sets it when it builds the pages.
        /// </summary>
        public float ScaleFactor { get; set; }
    }

    /// <summary>
    /// One page of the document: its size, its margins and the code that draws it.
    /// </summary>
    public class Page
    {
        private readonly Action<Graphics, Rectangle> mDraw;

        internal Page(int index, Size pageSize, Margins margins, Action<Graphics, Rectangle> draw)
        {
            Index = index;
            PageSize = pageSize;
            Margins = margins;
            mDraw = draw;
        }

        /// <summary>
        /// The 0-based number of the page in the document as it was built. It stays the same when
        /// other pages are removed from <see cref="PrintingSystemBase.Pages"/>.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// The size of the page as laid out, turned for landscape.
        /// </summary>
        internal Size PageSize { get; private set; }

        /// <summary>
        /// The margins the page was laid out with.
        /// </summary>
        internal Margins Margins { get; private set; }

        /// <summary>
        /// Draws the page scaled into the given bounds of a screen or image graphics. The page's
        /// drawing code gets the graphics scaled so that one unit is a hundredth of an inch of the
        /// page, with the origin at the page's top left corner.
        /// </summary>
        internal void Draw(Graphics graphics, Rectangle bounds)
        {
            var scale = (float)bounds.Width / PageSize.Width;
            var state = graphics.Save();
            graphics.IntersectClip(bounds);
            graphics.TranslateTransform(bounds.Left, bounds.Top);
            graphics.ScaleTransform(scale, scale);
            var contentBounds = new Rectangle(
                Margins.Left,
                Margins.Top,
                PageSize.Width - Margins.Left - Margins.Right,
                PageSize.Height - Margins.Top - Margins.Bottom);
            mDraw(graphics, contentBounds);
            graphics.Restore(state);
        }
    }

    /// <summary>
    /// The pages of a printing system, in order.
    /// </summary>
    public class PageList : IEnumerable<Page>
    {
        private readonly List<Page> mPages = new List<Page>();

        internal PageList()
        {
        }

        /// <summary>
        /// The number of pages.
        /// </summary>
        public int Count
        {
            get { return mPages.Count; }
        }

        /// <summary>
        /// The page at the given position of the list.
        /// </summary>
        public Page this[int index]
        {
            get { return mPages[index]; }
        }

        /// <summary>
        /// Removes a page, so it is neither shown nor printed. The other pages keep their
        /// <see cref="Page.Index"/>.
        /// </summary>
        /// <returns>True if the page was in the list.</returns>
        public bool Remove(Page page)
        {
            return mPages.Remove(page);
        }

        /// <inheritdoc />
        public IEnumerator<Page> GetEnumerator()
        {
            return mPages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Add(Page page)
        {
            mPages.Add(page);
        }

        internal void Clear()
        {
            mPages.Clear();
        }
    }

    /// <summary>
    /// Holds the pages of a report and prints them.
    /// A report builds its pages like this: set <see cref="PageSize"/>, <see cref="Landscape"/> and
    /// <see cref="PageMargins"/>, call <see cref="BeginBuildPages"/>, call <see cref="AddPage"/> once
    /// a page, then call <see cref="EndBuildPages"/>, which raises <see cref="AfterBuildPages"/>.
    /// <see cref="Print"/> prints the pages that are left in <see cref="Pages"/>.
    /// </summary>
    public class PrintingSystemBase
    {
        /// <summary>
        /// Dots per inch of the image a page is printed as.
        /// </summary>
        private const int PrintResolution = 300;

        /// <summary>
        /// Creates an empty printing system for A4 paper, portrait, with margins of one inch.
        /// </summary>
        public PrintingSystemBase()
        {
            PageMargins = new Margins();
            PageSize = new Size(827, 1169);
            Document = new Document();
            Pages = new PageList();
            ContinuousPageNumbering = true;
        }

        /// <summary>
        /// Raised by <see cref="Print"/> before printing, with the print document, whose page and
        /// printer settings a handler may still change.
        /// </summary>
        public event PrintDocumentEventHandler StartPrint;

        /// <summary>
        /// Raised after the user changed the margins in a print preview; they are in
        /// <see cref="PageMargins"/> then.
        /// </summary>
        public event MarginsChangeEventHandler AfterMarginsChange;

        /// <summary>
        /// Raised by <see cref="EndBuildPages"/> when the pages are built.
        /// </summary>
        public event EventHandler AfterBuildPages;

        /// <summary>
        /// The size of the paper, as the printer lists it (not turned for landscape).
        /// </summary>
        public Size PageSize { get; set; }

        /// <summary>
        /// True if the pages are laid out and printed across the paper.
        /// </summary>
        public bool Landscape { get; set; }

        /// <summary>
        /// The margins of the pages. A print preview sets them when the user drags a margin.
        /// </summary>
        public Margins PageMargins { get; set; }

        /// <summary>
        /// The state of the document.
        /// </summary>
        public Document Document { get; private set; }

        /// <summary>
        /// The pages of the document.
        /// </summary>
        public PageList Pages { get; private set; }

        /// <summary>
        /// The number of pages.
        /// </summary>
        public int PageCount
        {
            get { return Pages.Count; }
        }

        /// <summary>
        /// True if page numbers run on without gaps when pages are removed; false if each page keeps
        /// its number in the document as it was built. The report reads it when it numbers its pages.
        /// </summary>
        public bool ContinuousPageNumbering { get; set; }

        /// <summary>
        /// Starts building the pages anew: removes all pages and marks the document as being created.
        /// </summary>
        public void BeginBuildPages()
        {
            Document.IsCreating = true;
            Pages.Clear();
        }

        /// <summary>
        /// Adds a page of the current <see cref="PageSize"/>, <see cref="Landscape"/> and
        /// <see cref="PageMargins"/>.
        /// </summary>
        /// <param name="draw">Draws the page. It gets a graphics scaled so that one unit is a hundredth
        /// of an inch, with the origin at the page's top left corner, and the area inside the margins.
        /// Fonts made with <see cref="GraphicsUnit.World"/> are sized in the same unit, so text keeps
        /// its size on the paper.</param>
        /// <returns>The new page.</returns>
        public Page AddPage(Action<Graphics, Rectangle> draw)
        {
            var pageSize = Landscape ? new Size(PageSize.Height, PageSize.Width) : PageSize;
            var page = new Page(Pages.Count, pageSize, (Margins)PageMargins.Clone(), draw);
            Pages.Add(page);
            return page;
        }

        /// <summary>
        /// Ends building the pages and raises <see cref="AfterBuildPages"/>.
        /// </summary>
        public void EndBuildPages()
        {
            Document.IsCreating = false;
            var handler = AfterBuildPages;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Prints the pages left in <see cref="Pages"/>, one sheet a page. The print document starts
        /// with the given printer and this system's paper, orientation and margins;
        /// <see cref="StartPrint"/> handlers may change them before printing.
        /// </summary>
        /// <param name="printerName">The printer; null or empty for the default printer.</param>
        public void Print(string printerName)
        {
            var pages = new List<Page>(Pages);
            using (var printDocument = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printerName))
                {
                    printDocument.PrinterSettings.PrinterName = printerName;
                }
                foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
                {
                    if (paperSize.Width == PageSize.Width && paperSize.Height == PageSize.Height)
                    {
                        printDocument.DefaultPageSettings.PaperSize = paperSize;
                        break;
                    }
                }
                printDocument.DefaultPageSettings.Landscape = Landscape;
                printDocument.DefaultPageSettings.Margins = (Margins)PageMargins.Clone();

                var handler = StartPrint;
                if (handler != null)
                {
                    handler(this, new PrintDocumentEventArgs(printDocument));
                }
                if (pages.Count == 0)
                {
                    return;
                }
                TurnLandscapePaper(printDocument);

                var nextPage = 0;
                printDocument.PrintPage += (sender, args) =>
                {
                    // The page is drawn on an image, which is printed across the paper: Mono's printer
                    // graphics misplaces text drawn on it directly. A printer's graphics measures in
                    // hundredths of an inch from the corner of the printable area, so the image is
                    // shifted back to the corner of the paper.
                    var page = pages[nextPage];
                    var imageSize = new Size(page.PageSize.Width * PrintResolution / 100, page.PageSize.Height * PrintResolution / 100);
                    using (var image = new Bitmap(imageSize.Width, imageSize.Height))
                    {
                        using (var imageGraphics = Graphics.FromImage(image))
                        {
                            imageGraphics.Clear(Color.White);
                            page.Draw(imageGraphics, new Rectangle(Point.Empty, imageSize));
                        }
                        args.Graphics.DrawImage(image, -args.PageSettings.HardMarginX, -args.PageSettings.HardMarginY, page.PageSize.Width, page.PageSize.Height);
                    }
                    nextPage++;
                    args.HasMorePages = nextPage < pages.Count;
                };
                printDocument.Print();
            }
        }

        /// <summary>
        /// Gives a landscape print document, in place of its turned paper, a portrait paper of the
        /// turned size. Mono lays a landscape page out across the paper itself and then also asks
        /// CUPS to print landscape, which turns every page after the first once more. The page
        /// settings are copied, so the settings a <see cref="StartPrint"/> handler passed stay as they were.
        /// </summary>
        private static void TurnLandscapePaper(PrintDocument printDocument)
        {
            var pageSettings = printDocument.DefaultPageSettings;
            if (!pageSettings.Landscape)
            {
                return;
            }
            var paper = pageSettings.PaperSize;
            var turned = (PageSettings)pageSettings.Clone();
            turned.Landscape = false;
            turned.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
            printDocument.DefaultPageSettings = turned;
        }

        /// <summary>
        /// Takes the margins the user set in a print preview and raises <see cref="AfterMarginsChange"/>.
        /// </summary>
        internal void ChangePageMargins(Margins margins)
        {
            PageMargins = margins;
            var handler = AfterMarginsChange;
            if (handler != null)
            {
                handler(this, new MarginsChangeEventArgs());
            }
        }
    }
}
