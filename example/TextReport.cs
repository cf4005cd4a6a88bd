using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Vector.ITE.ApplicationReusables.PrintPreview;

namespace Vector.ITE.ApplicationReusables.Example
{
    /// <summary>
    /// A report whose pages are the lines of a text, laid out for the chosen paper, orientation,
    /// margins and scale. All lengths are in hundredths of an inch.
    /// </summary>
    public class TextReport : IITeReport
    {
        // 10 pt in hundredths of an inch.
        private const float mFontSize = 10f * 100f / 72f;
        private readonly string[] mLines;

        public TextReport(string[] lines)
        {
            mLines = lines;
            PrintingSystemBase = new PrintingSystemBase();
        }

        public event EventHandler DocumentSizeChanged;

        public PrintingSystemBase PrintingSystemBase { get; private set; }

        public Control CustomConfigControl
        {
            get { return null; }
        }

        public bool InitialValueLandscape
        {
            get { return false; }
        }

        public bool IsPerviewAvailable
        {
            get { return true; }
        }

        /// <summary>
        /// Lays the lines out again for the printer's paper, orientation, margins and scale.
        /// </summary>
        public void UpdatePrintSettings(IReadOnlyPrinterViewModel selectedPrinter)
        {
            var settings = selectedPrinter.ReadOnlyPrinterSettings;
            var system = PrintingSystemBase;
            system.PageSize = new Size(settings.PageWidth, settings.PageHeight);
            system.Landscape = settings.Landscape;
            system.PageMargins = settings.Margins;

            var paper = settings.Landscape ? new Size(settings.PageHeight, settings.PageWidth) : system.PageSize;
            var content = new SizeF(paper.Width - settings.Margins.Left - settings.Margins.Right,
                paper.Height - settings.Margins.Top - settings.Margins.Bottom);
            var scale = GetScale(selectedPrinter, content);
            system.Document.ScaleFactor = scale;

            var lineHeight = mFontSize * 1.2f * scale;
            var linesPerPage = Math.Max(1, (int)(content.Height / lineHeight));
            system.BeginBuildPages();
            for (int first = 0; first < Math.Max(1, mLines.Length); first += linesPerPage)
            {
                var lines = mLines.Skip(first).Take(linesPerPage).ToArray();
                system.AddPage((graphics, area) =>
                {
                    using (var font = new Font(FontFamily.GenericMonospace, mFontSize * scale, GraphicsUnit.World))
                    {
                        for (int i = 0; i < lines.Length; i++)
                        {
                            graphics.DrawString(lines[i], font, Brushes.Black, area.Left, area.Top + i * lineHeight);
                        }
                    }
                });
            }
            system.EndBuildPages();
        }

        /// <summary>
        /// Prints the pages left in the printing system on the selected printer.
        /// </summary>
        public void PrintDocument(IReadOnlyPrinterViewModel selectedPrinter)
        {
            Console.WriteLine("Printing pages {0} on {1}",
                string.Join(",", PrintingSystemBase.Pages.Select(p => p.Index + 1)), selectedPrinter.ReadOnlyPrinterSettings.PrinterName);
            PrintingSystemBase.Print(selectedPrinter.ReadOnlyPrinterSettings.PrinterName);
        }

        /// <summary>
        /// The scale of the chosen scale type; the fit modes compute it from the longest line and
        /// the number of lines.
        /// </summary>
        private float GetScale(IReadOnlyPrinterViewModel selectedPrinter, SizeF content)
        {
            switch (selectedPrinter.ScaleType)
            {
                case ScaleType.CustomScaling:
                    return selectedPrinter.Scale;
                case ScaleType.NoScaling:
                    return 1f;
            }

            // Text does not grow exactly with its size, so the lines are measured again at the
            // scale found first.
            var scale = content.Width / GetWidestLine(1f);
            scale = content.Width / GetWidestLine(scale);
            if (selectedPrinter.ScaleType == ScaleType.FitContentToSinglePage)
            {
                scale = Math.Min(scale, content.Height / (Math.Max(1, mLines.Length) * mFontSize * 1.2f));
            }
            return Math.Max(0.01f, Math.Min(9.99f, scale));
        }

        /// <summary>
        /// The width of the longest line drawn at the given scale, divided by the scale; at least 1.
        /// </summary>
        private float GetWidestLine(float scale)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericMonospace, mFontSize * scale, GraphicsUnit.World))
            {
                // Measured as the printing system prints: on an image of 300 dots per inch.
                graphics.ScaleTransform(3f, 3f);
                return Math.Max(1f, mLines.Select(l => graphics.MeasureString(l, font).Width / scale).DefaultIfEmpty(1f).Max());
            }
        }
    }
}
