/*
 * Tests the print dialog's model against the platform's default printer: page-range parsing and
 * the mapping from page index to printed row, margin presets and custom margins held at the
 * printer's hard margins, scale clamping and its round trip, and saving and reloading the setup.
 * The last two tests go through PrintSetupViewModel, which keeps the selected printer and carries
 * its settings over to a newly chosen printer view model. The persistence test writes the user's
 * storage files, so it saves them first and puts them back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using Vector.ITE.ApplicationReusables.PrintPreview;
using Vector.ITE.PersistentStorage;
using Xunit;

namespace Vector.ITE.ApplicationReusables.Tests
{
    /// <summary>
    /// The print dialog's model: page range, margins, scale, the stored setup and the
    /// settings carried to a newly selected printer (the CUPS printer PDF).
    /// </summary>
    public class PrintSetupTests
    {
        [Fact]
        public void PageRangeGivesThePagesToPrintAndTheirRows()
        {
            var printer = InitializedDefaultPrinter();
            printer.PageCount = 6;
            // With six pages, the 9 lies outside the document and is dropped; the remaining pages
            // come out in ascending order, not in the order they were typed.
            printer.PageRange = "5, 1-3, 9";

            Assert.Equal(new[] { 1, 2, 3, 5 }, printer.PagesToPrint.Select(p => p.PageNumber));
            Assert.Equal(0, printer.GetDataSourceIndexOfPageIndex(0));
            // Page index 4 is page 5, the fourth page printed, so its row is 3; page index 3 (page
            // 4) is not printed, and index 8 lies past the last page, so both give -1.
            Assert.Equal(3, printer.GetDataSourceIndexOfPageIndex(4));
            Assert.Equal(-1, printer.GetDataSourceIndexOfPageIndex(3));
            Assert.Equal(-1, printer.GetDataSourceIndexOfPageIndex(8));

            // An empty range prints every page, so each page index maps to the same row.
            printer.PageRange = "";
            Assert.Equal(Enumerable.Range(1, 6), printer.PagesToPrint.Select(p => p.PageNumber));
            Assert.Equal(3, printer.GetDataSourceIndexOfPageIndex(3));
        }

        [Fact]
        public void PageRangeSkipsBadTokensAndKeepsEachPageInRangeOnce()
        {
            // Traced with 9 pages: "6-4" is read as 4 to 6, "8-20" is cut off at 9, and the
            // duplicate 7 counts once. "x", "2-", "1-2-3", 0 and -1 add nothing.
            Assert.Equal(new[] { 4, 5, 6, 7, 8, 9 }, PrinterHelper.CalculatePageRange("6-4, x, 2-, 1-2-3, 0, 7, 7, 8-20, -1", 9));
            // A blank range means all pages, but a range whose only page is out of bounds yields
            // nothing rather than all pages.
            Assert.Equal(new[] { 1, 2, 3 }, PrinterHelper.CalculatePageRange("  ", 3));
            Assert.Empty(PrinterHelper.CalculatePageRange(null, 0));
            Assert.Empty(PrinterHelper.CalculatePageRange("2", 1));
        }

        [Fact]
        public void MarginPresetsReachThePrinterSettingsAndCustomMarginsKeepTheHardMargins()
        {
            var printer = InitializedDefaultPrinter();
            var pageSettings = printer.PrinterSettings.DefaultPageSettings;
            // Normal margins after initialisation are 100 on each side; Margins takes left, right,
            // top, bottom.
            Assert.Equal(new Margins(100, 100, 100, 100), pageSettings.Margins);
            printer.MarginType = MarginType.Wide;
            Assert.Equal(new Margins(200, 200, 100, 100), pageSettings.Margins);

            // Mono reports hard margins of 0 for every printer (it never fills them), and margins
            // cannot be negative, so the page settings get the hard margins a real printer reports.
            SetHardMargins(pageSettings, 25, 30);
            // Custom margins are only stored while another preset is active, so the Wide margins
            // stay in the page settings.
            printer.UpdateCustomMargins(new Margins(10, 40, 20, 50));
            Assert.Equal(new Margins(200, 200, 100, 100), pageSettings.Margins);
            printer.MarginType = MarginType.Custom;
            // Each side is raised to at least its hard margin: left 10 becomes 25 (HardMarginX),
            // top 20 becomes 30 (HardMarginY), and right 40 and bottom 50 are already above them.
            Assert.Equal(new Margins(25, 40, 30, 50), pageSettings.Margins);
            printer.UpdateCustomMargins(new Margins(60, 5, 5, 70));
            // The same rule with the sides swapped: right 5 becomes 25, top 5 becomes 30, and 60
            // and 70 are kept.
            Assert.Equal(new Margins(60, 25, 30, 70), pageSettings.Margins);
        }

        [Fact]
        public void ScaleIsClampedAndEveryPercentSurvivesTheRoundTripThroughScale()
        {
            var printer = InitializedDefaultPrinter();
            // ScaleInPercent is clamped to the range 1 to 999.
            printer.ScaleInPercent = 0;
            Assert.Equal(1, printer.ScaleInPercent);
            printer.ScaleInPercent = 1200;
            Assert.Equal(999, printer.ScaleInPercent);

            var lost = new List<int>();
            for (var percent = 1; percent <= 999; percent++)
            {
                printer.ScaleInPercent = percent;
                // Writing Scale back into itself converts the percent to a scale and back again;
                // any percent that drifts by rounding is collected.
                printer.Scale = printer.Scale;
                if (printer.ScaleInPercent != percent)
                {
                    lost.Add(percent);
                }
            }
            Assert.Empty(lost);
        }

        [Fact]
        public void PersistedSetupComesBackInANewSetup()
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ApplicationReusables");
            var files = new[] { EnumSettingsOwner.User, EnumSettingsOwner.PrinterSetup }.Select(o => Path.Combine(folder, o + ".xml"));
            // The current content of each storage file is kept, or null if the file is absent, so
            // the finally block can restore or delete it.
            var saved = files.ToDictionary(f => f, f => File.Exists(f) ? File.ReadAllText(f) : null);
            try
            {
                // Without the files the new setup starts from its defaults.
                saved.Keys.ToList().ForEach(File.Delete);
                var setup = new PrintSetupViewModel();
                var printer = setup.SelectedPrinter;
                Assert.Equal(PrinterHelper.GetDefaultPrinter(), setup.SelectedPrinterFullName);
                Assert.Equal(MarginType.Normal, printer.MarginType);
                Assert.Equal(ScaleType.NoScaling, printer.ScaleType);
                Assert.Equal(100, printer.ScaleInPercent);

                printer.PaperName = "A5";
                printer.MarginType = MarginType.Custom;
                printer.UpdateCustomMargins(new Margins(120, 130, 140, 150));
                printer.ScaleType = ScaleType.CustomScaling;
                printer.ScaleInPercent = 53;
                setup.PersistSettings();

                var restored = new PrintSetupViewModel();
                // The selected printer's name lands in the user's storage under "SelectedPrinter".
                Assert.Equal("PDF", PersistentStorageService.Instance.ApplicationUserData.GetValue(EnumSettingsOwner.User, "SelectedPrinter", ""));
                Assert.Equal("PDF", restored.SelectedPrinter.FullName);
                Assert.Equal("A5", restored.SelectedPrinter.PrinterSettings.DefaultPageSettings.PaperSize.PaperName);
                Assert.Equal(MarginType.Custom, restored.SelectedPrinter.MarginType);
                Assert.Equal(new Margins(120, 130, 140, 150), restored.SelectedPrinter.PrinterSettings.DefaultPageSettings.Margins);
                Assert.Equal(ScaleType.CustomScaling, restored.SelectedPrinter.ScaleType);
                Assert.Equal(53, restored.SelectedPrinter.ScaleInPercent);
            }
            finally
            {
                // Files that did not exist before are deleted again; the rest get their earlier
                // content back.
                foreach (var file in saved)
                {
                    if (file.Value == null)
                    {
                        File.Delete(file.Key);
                    }
                    else
                    {
                        File.WriteAllText(file.Key, file.Value);
                    }
                }
            }
        }

        [Fact]
        public void NewlySelectedPrinterTakesOverTheSettingsOfThePreviousOne()
        {
            var setup = new PrintSetupViewModel();
            var previous = setup.SelectedPrinter;
            previous.Landscape = true;
            previous.PaperName = "A5";
            previous.UpdateCustomMargins(new Margins(120, 130, 140, 150));
            previous.MarginType = MarginType.Custom;
            previous.ScaleType = ScaleType.CustomScaling;
            previous.ScaleInPercent = 250;
            previous.Copies = 3;
            previous.PageCount = 5;
            previous.PageRange = "2-3";

            // A fresh view model for the same printer, so the carried-over values cannot come from
            // shared state; the NotSame check below confirms this.
            var next = PrinterHelper.GetAvailablePrinterViewModels().Single(p => p.FullName == previous.FullName);
            setup.SelectedPrinter = next;

            var pageSettings = next.PrinterSettings.DefaultPageSettings;
            Assert.NotSame(previous.PrinterSettings, next.PrinterSettings);
            Assert.True(pageSettings.Landscape);
            Assert.Equal("A5", pageSettings.PaperSize.PaperName);
            Assert.Equal(MarginType.Custom, next.MarginType);
            Assert.Equal(new Margins(120, 130, 140, 150), pageSettings.Margins);
            Assert.Equal(ScaleType.CustomScaling, next.ScaleType);
            Assert.Equal(250, next.ScaleInPercent);
            Assert.Equal(3, next.PrinterSettings.Copies);
            Assert.Equal(new[] { 2, 3 }, next.PagesToPrint.Select(p => p.PageNumber));

            // A name that matches none of the printers leaves no printer selected.
            setup.SelectedPrinterFullName = "No such printer";
            Assert.Null(setup.SelectedPrinter);
        }

        private static PrinterViewModel InitializedDefaultPrinter()
        {
            // Picks the view model of the platform's default printer and initialises it through
            // the factory, which sets the Normal margins the margin test expects.
            var printer = PrinterHelper.GetAvailablePrinterViewModels().Single(p => p.FullName == PrinterHelper.GetDefaultPrinter());
            PrinterViewModelFactory.InitViewModel(printer);
            return printer;
        }

        private static void SetHardMargins(PageSettings pageSettings, float x, float y)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // If these private fields are missing, GetField returns null and SetValue throws, so
            // the helper fails loudly.
            typeof(PageSettings).GetField("hardMarginX", flags).SetValue(pageSettings, x);
            typeof(PageSettings).GetField("hardMarginY", flags).SetValue(pageSettings, y);
            // Confirms that the public property reads the field that was written.
            Assert.Equal(x, pageSettings.HardMarginX);
        }
    }
}
