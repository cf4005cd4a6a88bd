/*
 * Shows a print preview beside printer settings, and prints the report with those settings. The
 * designer binds the settings controls to PrintSetupViewModel and its SelectedPrinter; the
 * constructor supplies the real objects and subscribes to view-model, report and printing-system
 * events. Changes to printer configuration or document size run SyncReportToViewModel, which
 * pushes settings into the report and, in fit modes, writes the resulting scale back. Print
 * removes unwanted pages, prints, and closes with OK, which makes FormClosing persist the
 * settings. Dispose calls Cleanup, which removes every subscription made here.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using NLog;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    public partial class PrintPreviewWithSetup : Form
    {
        #region Private Fields

        /// <summary>
        /// Caller-supplied report. It provides the printing system, the document size events and an
        /// optional custom configuration control. Cleanup unsubscribes from its events.
        /// </summary>
        private readonly IITeReport mReport;

        #endregion

        #region Private Properties

        /// <summary>
        /// Holds the available printers and the selected printer. It is the data source behind
        /// mBindingSourceViewModel, and its PropertyChanged event is watched for printer switches.
        /// </summary>
        private PrintSetupViewModel ViewModel { get; set; }

        #endregion

        #region Constructor

        public PrintPreviewWithSetup(IITeReport report)
        {
            // The wait cursor covers all of the setup, including view-model creation and the first
            // report sync.
            using (new Utilities.SetWaitCursorForThisBlock(null))
            {
                InitializeComponent();
                // All five lookups share OnPopup, so each drop-down list gets its height limited
                // and its width matched to the editor.
                mLookUpPaperSize.Properties.Popup += OnPopup;
                mLookUpPrinters.Properties.Popup += OnPopup;
                mLookupBorders.Properties.Popup += OnPopup;
                mLookupLandscape.Properties.Popup += OnPopup;
                mLookupScaleType.Properties.Popup += OnPopup;
                mReport = report;
                ViewModel = new PrintSetupViewModel();
                // The designer only gave this binding source a type; this assignment gives it the
                // live object.
                mBindingSourceViewModel.DataSource = ViewModel;
                // With no selected printer, the selected-printer binding source keeps its
                // design-time type. The settings controls then show no object until
                // ViewModelOnPropertyChanged sees a printer selected.
                if (ViewModel.SelectedPrinter != null)
                {
                    mBindingSourceSelectedPrinter.DataSource = ViewModel.SelectedPrinter;
                    // Landscape is set before the ConfigurationChanged handler is attached, so no
                    // sync runs for it here. The first sync below applies it to the report.
                    ViewModel.SelectedPrinter.Landscape = report.InitialValueLandscape;
                    ViewModel.SelectedPrinter.ConfigurationChanged += PrinterViewModelOnConfigurationChanged;
                }
                // Mono's BindingSource drops a DataMember that was set before its parent source
                // held an object, so the list sources are given their members again.
                mBindingSourcePrinters.DataMember = "AvailablePrinters";
                mBindingSourceScale.DataMember = "AvailableScaleScaleConfigurations";
                availablePrinterMarginsBindingSource.DataMember = "AvailablePrinterMargins";
                mBindingSourceLandscape.DataMember = "AvailablePaperOrientations";
                mBindingSourcePaperSize.DataMember = "AvailablePaperSizes";

                // The custom control goes in column 0, row 1 of the outer table, below the
                // settings panel at row 0, and is docked to the top.
                if (mReport.CustomConfigControl != null)
                {
                    mTableLayout.Controls.Add(mReport.CustomConfigControl, 0, 1);
                    mReport.CustomConfigControl.Dock = DockStyle.Top;
                }

                // These four subscriptions and the ViewModel one below are all reversed in
                // Cleanup. Keep both lists in step when adding or removing one.
                mReport.DocumentSizeChanged += ReportOnDocumentSizeChanged;
                mReport.PrintingSystemBase.StartPrint += PrintingSystemBaseOnStartPrint;
                mReport.PrintingSystemBase.AfterMarginsChange += PrintingSystemOnAfterMarginsChange;
                mReport.PrintingSystemBase.AfterBuildPages += PrintingSystemBaseOnAfterBuildPages;
                ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
                // The report receives the selected printer's settings before the preview control
                // is handed the printing system.
                SyncReportToViewModel();
                mPreviewControl.PrintingSystem = mReport.PrintingSystemBase;
                mPreviewControl.ViewModel = ViewModel.SelectedPrinter;
                // The preview stays hidden when the report says no preview is available
                // (IsPerviewAvailable as named).
                mPreviewControl.Visible = mReport.IsPerviewAvailable;

                ResetWinFormsStyleBugfix();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Limits the visible rows to the item count when the list is shorter. For example, three
        /// printers with DropDownRows at 7 become 3 rows. The DataSource is a BindingSource, which
        /// implements IList, so Count is the bound list's size.
        /// </summary>
        private void OnPopup(object sender, EventArgs e)
        {
            var lookupEdit = sender as LookUpEdit;
            if (lookupEdit == null) return;
            var dataSource = lookupEdit.Properties.DataSource as System.Collections.IList;
            if (dataSource != null && dataSource.Count < lookupEdit.Properties.DropDownRows)
            {
                lookupEdit.Properties.DropDownRows = dataSource.Count;
            }
            // If the popup is not open yet, it is opened and the method stops. Otherwise the popup
            // form's width is set to match the editor's width.
            if (!lookupEdit.IsPopupOpen)
            {
                lookupEdit.ShowPopup();
                return;
            }
            // ReSharper disable once UseNullPropagation
            var popupLookUpEditForm = ((DevExpress.Utils.Win.IPopupControl)lookupEdit).PopupWindow as DevExpress.XtraEditors.Popup.PopupLookUpEditForm;
            if (popupLookUpEditForm != null)
            {
                popupLookUpEditForm.Width = lookupEdit.Width;
            }
        }

        /// <summary>
        /// Only a change of SelectedPrinter is handled; all other properties are ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case "SelectedPrinter":
                    // The previous printer is read from the binding source, because that source is
                    // only reassigned below. ViewModel already returns the new printer at this
                    // point.
                    var oldPrinterViewModel = mBindingSourceSelectedPrinter.DataSource as PrinterViewModel;
                    if (oldPrinterViewModel != null)
                    {
                        oldPrinterViewModel.ConfigurationChanged -= PrinterViewModelOnConfigurationChanged;
                    }

                    // If the new selection is null, the binding source keeps the old printer, but
                    // that printer's handler has already been detached above.
                    if (ViewModel.SelectedPrinter != null)
                    {
                        mBindingSourceSelectedPrinter.DataSource = ViewModel.SelectedPrinter;
                        ViewModel.SelectedPrinter.ConfigurationChanged += PrinterViewModelOnConfigurationChanged;
                        SyncReportToViewModel();
                        mPreviewControl.ViewModel = ViewModel.SelectedPrinter;
                    }

                    break;
            }
        }

        /// <summary>
        /// Copies page settings, copy count, duplex, range, print-to-file and printer name from the
        /// selected printer into the PrintDocument the printing system is about to use.
        /// </summary>
        private void PrintingSystemBaseOnStartPrint(object sender, PrintDocumentEventArgs args)
        {
            if (ViewModel != null && ViewModel.SelectedPrinter != null)
            {
                args.PrintDocument.DefaultPageSettings = ViewModel.SelectedPrinter.PrinterSettings.DefaultPageSettings;
                args.PrintDocument.PrinterSettings.Copies = ViewModel.SelectedPrinter.Copies;
                args.PrintDocument.PrinterSettings.Duplex = ViewModel.SelectedPrinter.PrinterSettings.Duplex;
                args.PrintDocument.PrinterSettings.PrintRange = ViewModel.SelectedPrinter.PrinterSettings.PrintRange;
                args.PrintDocument.PrinterSettings.PrintToFile = ViewModel.SelectedPrinter.PrinterSettings.PrintToFile;
                args.PrintDocument.PrinterSettings.PrinterName = ViewModel.SelectedPrinter.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// Margins changed in the preview are stored on the selected printer as custom margins.
        /// </summary>
        private void PrintingSystemOnAfterMarginsChange(object sender, MarginsChangeEventArgs marginsChangeEventArgs)
        {
            if (ViewModel != null && ViewModel.SelectedPrinter != null)
            {
                ViewModel.SelectedPrinter.UpdateCustomMargins(mPreviewControl.PrintMargins);
            }
        }

        private void PrinterViewModelOnConfigurationChanged()
        {
            SyncReportToViewModel();
        }

        private void ReportOnDocumentSizeChanged(object s, EventArgs e)
        {
            SyncReportToViewModel();
        }

        private void SyncReportToViewModel()
        {
            try
            {
                using (new Utilities.SetWaitCursorForThisBlock(null))
                {
                    // No sync runs while the document is still being built, or when there is no
                    // printer to read settings from.
                    if (mReport.PrintingSystemBase.Document.IsCreating)
                    {
                        return;
                    }
                    if (ViewModel == null || ViewModel.SelectedPrinter == null)
                    {
                        return;
                    }
                    var printerViewModel = ViewModel.SelectedPrinter;
                    // The handler is detached while the report is updated and Scale is written
                    // back, because those writes raise ConfigurationChanged and would call this
                    // method again recursively. It is reattached in finally, so an exception inside
                    // does not leave it detached.
                    printerViewModel.ConfigurationChanged -= PrinterViewModelOnConfigurationChanged;
                    try
                    {
                        mReport.UpdatePrintSettings(printerViewModel);
                        // Only the fit modes take the scale from the report. For example, if
                        // fitting yields 0.85 while Scale is 1.0, the gap of 0.15 exceeds 0.001,
                        // so Scale becomes 0.85. Gaps within the tolerance are not written back.
                        // Other scale types leave Scale unchanged.
                        var scaleFactor = mReport.PrintingSystemBase.Document.ScaleFactor;
                        switch (printerViewModel.ScaleType)
                        {
                            case ScaleType.FitContentToPagesWidth:
                            case ScaleType.FitContentToSinglePage:
                                if (Math.Abs(printerViewModel.Scale - scaleFactor) > 0.001)
                                {
                                    printerViewModel.Scale = scaleFactor;
                                }
                                break;
                        }
                    }
                    finally
                    {
                        printerViewModel.ConfigurationChanged += PrinterViewModelOnConfigurationChanged;
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and swallowed, since this method runs from event handlers
                // and from the constructor.
                LogManager.GetCurrentClassLogger().ErrorException("SyncReportToViewModel", exception);
            }
        }

        /// <summary>
        /// The selected printer's page count is refreshed each time the printing system finishes
        /// building pages.
        /// </summary>
        private void PrintingSystemBaseOnAfterBuildPages(object sender, EventArgs eventArgs)
        {
            if (ViewModel == null || ViewModel.SelectedPrinter == null)
            {
                return;
            }
            ViewModel.SelectedPrinter.PageCount = mReport.PrintingSystemBase.PageCount;
        }

        private void BtnPrintClick(object sender, EventArgs args)
        {
            try
            {
                if (ViewModel.SelectedPrinter == null)
                {
                    return;
                }
                // Removes pages for which the selected printer reports a negative data-source
                // index. ToList captures the selection first, so the Pages collection is not
                // changed while it is being enumerated.
                mReport.PrintingSystemBase.Pages.OfType<Page>().Where(page =>
                    ViewModel.SelectedPrinter.GetDataSourceIndexOfPageIndex(page.Index) < 0
                ).ToList().ForEach(item => mReport.PrintingSystemBase.Pages.Remove(item));
                mReport.PrintingSystemBase.ContinuousPageNumbering = false;
                // The dialog closes with OK, and the settings persist, only when this call
                // succeeds; a failure is logged and the dialog stays open.
                mReport.PrintDocument(ViewModel.SelectedPrinter);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                LogManager.GetCurrentClassLogger().ErrorException("Print Document failed.", exception);
            }
        }

        private void BtnPrinterPropertiesClick(object sender, EventArgs args)
        {
            try
            {
                var printerViewModel = ViewModel.SelectedPrinter;
                if (printerViewModel == null)
                {
                    return;
                }
                // A null result means no settings came back from the dialog. The settings are
                // applied only when they still name the selected printer (FullName).
                var openPrinterPropertiesDialog = PrinterHelper.OpenPrinterPropertiesDialog(this, printerViewModel.PrinterSettings);
                if (openPrinterPropertiesDialog != null)
                {
                    if (openPrinterPropertiesDialog.PrinterName == printerViewModel.FullName)
                    {
                        printerViewModel.UpdatePrinterSettings(openPrinterPropertiesDialog);
                    }
                }
                // The same style step runs again after the native printer dialog returns.
                ResetWinFormsStyleBugfix();
            }
            catch (Exception exception)
            {
                LogManager.GetCurrentClassLogger().ErrorException("Open Printer Properties failed.", exception);
            }
        }

        /// <summary>
        /// Called only from Dispose. It detaches the view-model handlers first; if the report or
        /// its printing system is null, the report-side handlers are skipped.
        /// </summary>
        private void Cleanup()
        {
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                if (ViewModel.SelectedPrinter != null)
                {
                    ViewModel.SelectedPrinter.ConfigurationChanged -= PrinterViewModelOnConfigurationChanged;
                }
            }
            if (mReport == null || mReport.PrintingSystemBase == null) return;
            mReport.PrintingSystemBase.StartPrint -= PrintingSystemBaseOnStartPrint;
            mReport.PrintingSystemBase.AfterMarginsChange -= PrintingSystemOnAfterMarginsChange;
            mReport.PrintingSystemBase.AfterBuildPages -= PrintingSystemBaseOnAfterBuildPages;
            mReport.DocumentSizeChanged -= ReportOnDocumentSizeChanged;
            ResetWinFormsStyleBugfix();
        }

        /// <summary>
        /// Only an OK result persists the settings, so Cancel or closing the window leaves the
        /// stored settings unchanged.
        /// </summary>
        private void PrintPreviewWithSetupFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                ViewModel.PersistSettings();
            }
        }

        /// <summary>
        /// If any available printer's queue driver name, lowercased, contains the given substring,
        /// the visual style state is set to cover client and non-client areas. Printers with no
        /// queue or no driver are skipped, and otherwise nothing changes.
        /// </summary>
        private void ResetWinFormsStyleBugfix()
        {
            if (ViewModel == null) return;
            if (ViewModel.AvailablePrinters.Any(p => p.PrintQueue != null && p.PrintQueue.QueueDriver != null && p.PrintQueue.QueueDriver.Name.ToLower().Contains("konica")))
            {
                Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check keeps Cleanup and component disposal to a single run.
            if (disposing && !IsDisposed)
            {
                Cleanup();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
