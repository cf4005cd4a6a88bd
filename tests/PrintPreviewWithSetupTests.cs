/*
 * Each test first saves the two stored setup files and Dispose later puts them back, so a run
 * leaves the user's stored setup as it found it. The single test opens the print dialog on a
 * three-page report. Once the dialog is shown, it sets a page range, orientation, copy count and
 * margin type and clicks print. A handler on StartPrint captures what the printing system hands
 * over and sends the pages to an in-memory preview controller. The test then checks the pages,
 * settings and printer name, and that a fresh view model reads back the stored margin type.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using Vector.ITE.ApplicationReusables.PrintPreview;
using Xunit;
using static Vector.ITE.ApplicationReusables.Tests.TestSupport;

namespace Vector.ITE.ApplicationReusables.Tests
{
    /// <summary>
    /// The print dialog prints the pages of the range with the chosen setup and stores it.
    /// </summary>
    public class PrintPreviewWithSetupTests : IDisposable
    {
        /// <summary>
        /// Paths of the stored printer setup and user files under the roaming application data
        /// folder.
        /// </summary>
        private static readonly string[] sStoredFiles = new[] { "PrinterSetup.xml", "User.xml" }
            .Select(name => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ApplicationReusables", name))
            .ToArray();
        /// <summary>
        /// Read when each test instance is created; null marks a file that did not exist, so
        /// Dispose deletes it instead of writing it back.
        /// </summary>
        private readonly byte[][] mStoredFiles = sStoredFiles.Select(file => File.Exists(file) ? File.ReadAllBytes(file) : null).ToArray();

        /// <summary>
        /// Puts the stored setup back as it was before the test.
        /// </summary>
        public void Dispose()
        {
            for (var i = 0; i < sStoredFiles.Length; i++)
            {
                if (mStoredFiles[i] == null)
                {
                    File.Delete(sStoredFiles[i]);
                }
                else
                {
                    File.WriteAllBytes(sStoredFiles[i], mStoredFiles[i]);
                }
            }
        }

        [Fact]
        public void PrintPrintsOnlyThePagesOfTheRangeWithTheChosenSetupAndStoresIt()
        {
            var report = new NumberReport();
            int[] pagesLeft = null;
            PageSettings pageSettings = null;
            PrinterSettings printerSettings = null;
            var controller = new PreviewPrintController();
            using (var dialog = new PrintPreviewWithSetup(report))
            {
                // Attached after the dialog's own handler, so it sees what the dialog handed over.
                report.PrintingSystemBase.StartPrint += (s, e) =>
                {
                    // Page indexes are zero-based, so adding one gives page numbers; with range
                    // "2" only index 1 should remain, giving { 2 }.
                    pagesLeft = report.PrintingSystemBase.Pages.Select(page => page.Index + 1).ToArray();
                    // Cloned so the assertions see the settings as they were when printing
                    // started.
                    pageSettings = (PageSettings)e.PrintDocument.DefaultPageSettings.Clone();
                    printerSettings = e.PrintDocument.PrinterSettings;
                    // The pages are drawn in memory instead of being sent to the printer.
                    e.PrintDocument.PrintController = controller;
                };
                // Runs once the dialog is visible, so the changes go through the same view model a
                // user would edit before pressing print.
                dialog.Shown += (s, e) =>
                {
                    report.Printer.PageRange = "2";
                    report.Printer.Landscape = true;
                    report.Printer.Copies = 2;
                    report.Printer.MarginType = MarginType.Slim;
                    Find<SimpleButton>(dialog, "mBtnPrint").PerformClick();
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }

            Assert.Equal(new[] { 2 }, pagesLeft);
            Assert.True(pageSettings.Landscape);
            // Margins are in hundredths of an inch, so the slim margin type is expected to give
            // half an inch on every side.
            Assert.Equal(new Margins(50, 50, 50, 50), pageSettings.Margins);
            Assert.Equal("PDF", printerSettings.PrinterName);
            Assert.Equal(2, printerSettings.Copies);
            Assert.Single(controller.GetPreviewPageInfo());
            // A new view model loads the stored setup, so this checks that the chosen margin type
            // was saved.
            Assert.Equal(MarginType.Slim, new PrintSetupViewModel().SelectedPrinter.MarginType);
        }

        /// <summary>
        /// Three pages, each showing its number; it keeps the printer view model the dialog hands
        /// it. It leaves orientation and margins to the print document the dialog sets up.
        /// </summary>
        private class NumberReport : IITeReport
        {
            public event EventHandler DocumentSizeChanged { add { } remove { } }

            public PrintingSystemBase PrintingSystemBase { get; } = new PrintingSystemBase();
            public Control CustomConfigControl => null;
            public bool InitialValueLandscape => false;
            public bool IsPerviewAvailable => true;
            public PrinterViewModel Printer { get; private set; }

            public void UpdatePrintSettings(IReadOnlyPrinterViewModel selectedPrinter)
            {
                // Kept as the concrete type so the test can set the range, orientation, copies and
                // margins on it.
                Printer = (PrinterViewModel)selectedPrinter;
                PrintingSystemBase.BeginBuildPages();
                for (var number = 1; number <= 3; number++)
                {
                    var text = number.ToString();
                    // The text is captured per iteration, so each page draws its own number at the
                    // top left of its area.
                    PrintingSystemBase.AddPage((graphics, area) => graphics.DrawString(text, PrinterHelper.DefaultFont, Brushes.Black, area.Location));
                }
                PrintingSystemBase.EndBuildPages();
            }

            public void PrintDocument(IReadOnlyPrinterViewModel selectedPrinter)
            {
                PrintingSystemBase.Print(selectedPrinter.ReadOnlyPrinterSettings.PrinterName);
            }
        }
    }
}
