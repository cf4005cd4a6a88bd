using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    /// <summary>
    /// Report interface extending the DevExpress report with the
    /// print configuration used by the print dialog.
    /// </summary>
    public interface IITeReport : IReport
    {
        /// <summary>
        /// Fired if size of the report was changed.
        /// </summary>
        event EventHandler DocumentSizeChanged;

        /// <summary>
        /// Print configuration that is different for every report.
        /// </summary>
        Control CustomConfigControl { get; }

        /// <summary>
        /// Updates settings for actual printing, for example print ticket.
        /// </summary>
        /// <param name="selectedPrinter">Selected ReadOnly printer queue.</param>
        void UpdatePrintSettings(IReadOnlyPrinterViewModel selectedPrinter);

        /// <summary>
        /// Print the content to a printer.
        /// </summary>
        /// <param name="selectedPrinter">Selected ReadOnly printer queue.</param>
        void PrintDocument(IReadOnlyPrinterViewModel selectedPrinter);

        /// <summary>
        /// Defines the initial orientation of the report.
        /// 
        /// True: orientation is landscape.
        /// </summary>
        bool InitialValueLandscape { get; }

        /// <summary>
        /// If true, print dialog allows the reset and print preview. otherwise not.
        /// </summary>
        bool IsPerviewAvailable { get; }
    }
}
