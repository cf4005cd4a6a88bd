using System.Drawing.Printing;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    /// <summary>
    /// Represents the print preview.
    /// </summary>
    public interface IReadOnlyPrinterViewModel
    {
        /// <summary>
        /// Interface to read printer settings.
        /// </summary>
        ReadOnlyPrinterSettings ReadOnlyPrinterSettings { get; }

        /// <summary>
        /// Get scale type from combo.
        /// </summary>
        ScaleType ScaleType { get; }

        /// <summary>
        /// Predefined Zoom-Levels of print preview.
        /// </summary>
        float Scale { get; }

        /// <summary>
        /// Get currently selected printer queue.
        /// </summary>
        System.Printing.PrintQueue PrintQueue { get; }

        /// <summary>
        /// Retrieve page count that is configured via UI.
        /// </summary>
        int PageCount { get; }

        /// <summary>
        /// Get configured pages from table.
        /// </summary>
        System.ComponentModel.BindingList<PageToPrint> PagesToPrint { get; }

        /// <summary>
        /// Creates print ticket from selected settings.
        /// </summary>
        /// <returns>Print ticket.</returns>
        System.Printing.PrintTicket CreatePrintTicket();
    }

    /// <summary>
    /// Possible margin types.
    /// </summary>
    public enum MarginType
    {
        /// <summary>
        /// Predefined margin presets; Custom means the margins are entered by the user.
        /// </summary>
        Normal,
        Slim,
        Medium,
        Wide,
        Custom
    }

    /// <summary>
    /// Measurement units of margins.
    /// </summary>
    public enum MeasurementUnit
    {
        /// <summary>
        /// Units in which margins are expressed; a margin value only has meaning together with its
        /// unit.
        /// </summary>
        Milimeter,
        Centimeter,
        HundredsOfInch
    }

    /// <summary>
    /// Scaling possibilities.
    /// </summary>
    public enum ScaleType
    {
        /// <summary>
        /// No scaling
        /// </summary>
        NoScaling,

        /// <summary>
        /// Scale the pages to the widht of the page.
        /// </summary>
        FitContentToPagesWidth,

        /// <summary>
        /// Fit the content to one page.
        /// </summary>
        FitContentToSinglePage,

        /// <summary>
        /// User can configure a percentage.
        /// </summary>
        CustomScaling
    }
}
