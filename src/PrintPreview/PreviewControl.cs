/*
 * Keeps a single-page print preview and a strip of page-number records in step, so that focusing a
 * number shows that page and paging the preview focuses the matching number. Setting ViewModel
 * binds the pages-to-print list and the printer settings, selects the first page and sizes the
 * strip, while PrintingSystem supplies the document being shown. The two selection handlers each
 * check before setting the other side's index, so their mutual updates end. List changes and
 * resizes re-run the width calculation.
 */
using DevExpress.XtraTreeList;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Events;
    using DevExpress.XtraVerticalGrid.Rows;
    using DevExpress.XtraPrinting;
    using System.Drawing.Printing;

    public partial class PreviewControl : UserControl
    {
        /// <summary>
        /// Preview page index that last had a matching record; it tells the paging direction when
        /// the preview lands on an unlisted page, and is the page to fall back to.
        /// </summary>
        private int mPrintControlLastSelectedPage;
        private PrinterViewModel mViewModel;

        public PreviewControl()
        {
            InitializeComponent();

            mPrintControl.DisableScrolling = true;
            mPrintControl.ShowScrollBar = false;

            mPrintControl.SelectedPageChanged += PrintControlOnSelectedPageChanged;
            mVGridPageNumber.FocusedRecordChanged += VGridPageNumberOnFocusedRecordChanged;
            mBindingSourcePagesToPrint.ListChanged += PagesToPrintBindingSourceOnListChanged;
            SizeChanged += (sender, args) => RecalcWidth();

            // One column by one row, so the preview shows a single page at a time.
            mPrintControl.SetPageView(1, 1);
        }

        internal PrinterViewModel ViewModel
        {
            get
            {
                return mViewModel;
            }

            set
            {
                mViewModel = value;

                if (value != null)
                {
                    mBindingSourcePagesToPrint.DataSource = mViewModel.PagesToPrint;
                    mBindingSourcePrinter.DataSource = mViewModel;
                    mPrintControl.SelectFirstPage();

                    RecalcWidth();
                }
            }
        }

        internal PrintingSystemBase PrintingSystem
        {
            get
            {
                return mPrintControl.PrintingSystem;
            }

            set
            {
                mPrintControl.PrintingSystem = value;
                // Sent after the assignment so it acts on the newly set printing system.
                mPrintControl.ExecCommand(PrintingSystemCommand.HideMarginsPanel, new object[] { true });
            }
        }

        public Margins PrintMargins
        {
            // Returns a copy, so callers changing these margins leave the printing system's own
            // margins untouched.
            get { return (Margins)PrintingSystem.PageMargins.Clone(); }
        }

        private void PagesToPrintBindingSourceOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            switch (listChangedEventArgs.ListChangedType)
            {
                case ListChangedType.Reset:
                case ListChangedType.ItemAdded:
                case ListChangedType.ItemDeleted:
                    // Resets, adds and deletes can shift the focused record, so the preview page
                    // is re-synced. Other change types leave the selection alone.
                    InitSelectedPage();
                    break;
            }
        }

        private void InitSelectedPage()
        {
            if (mViewModel == null)
                return;

            RecalcWidth();
            // Vertical lines are shown only when at least one page is listed.
            mVGridPageNumber.OptionsView.ShowVertLines = mViewModel.PagesToPrint.Any();

            var pageToPrint = mVGridPageNumber.GetRecordObject(mVGridPageNumber.FocusedRecord) as PageToPrint;
            if (pageToPrint == null)
                return;

            if (mPrintControl.SelectedPageIndex != pageToPrint.Index)
                mPrintControl.SelectedPageIndex = pageToPrint.Index;
        }

        // Since gridControl does not contain Page Number values that are not in PagesToPrint collection.
        // We need to handle these cases here.
        private void PrintControlOnSelectedPageChanged(object sender, EventArgs pageEventArgs)
        {
            if (mViewModel == null)
                return;

            // A negative index means the selected preview page has no record in PagesToPrint.
            var dataSourceIndex = mViewModel.GetDataSourceIndexOfPageIndex(mPrintControl.SelectedPageIndex);
            if (dataSourceIndex >= 0)
            {
                if (mVGridPageNumber.FocusedRecord != dataSourceIndex)
                    mVGridPageNumber.FocusedRecord = dataSourceIndex;
                mPrintControlLastSelectedPage = mPrintControl.SelectedPageIndex;
            }
            else
            {
                // Steps focus one record in the paging direction; that record's handler then
                // selects its page. Example: records for pages 0 and 2, user pages from 0 to 1; 1
                // > 0, so focus moves to the record for page 2. If focus did not move, the preview
                // reverts to the last matched page.
                var previousFocusedRecord = mVGridPageNumber.FocusedRecord;
                if (mPrintControl.SelectedPageIndex > mPrintControlLastSelectedPage)
                    mVGridPageNumber.FocusedRecord++;
                else if (mPrintControl.SelectedPageIndex < mPrintControlLastSelectedPage)
                    mVGridPageNumber.FocusedRecord--;

                if (mVGridPageNumber.FocusedRecord == previousFocusedRecord)
                    mPrintControl.SelectedPageIndex = mPrintControlLastSelectedPage;
            }
        }

        private void VGridPageNumberOnFocusedRecordChanged(object sender, IndexChangedEventArgs args)
        {
            if (mViewModel == null)
                return;

            if (args.NewIndex == args.OldIndex)
                return;

            var pageToPrint = mVGridPageNumber.GetRecordObject(args.NewIndex) as PageToPrint;
            // A record that is not a PageToPrint leaves the preview as it is.
            if (pageToPrint == null)
                return;

            if (mPrintControl.SelectedPageIndex != pageToPrint.Index)
                mPrintControl.SelectedPageIndex = pageToPrint.Index;
        }

        private void RecalcWidth()
        {
            if (mViewModel == null)
                return;

            // Example: header 15, record 25, horizontal margin 0, four pages gives 15 + 26 * 4 + 0
            // = 119, capped at the preview's width.
            var nWidth = mVGridPageNumber.RowHeaderWidth + (mVGridPageNumber.RecordWidth + 1) * mViewModel.PagesToPrint.Count + mVGridPageNumber.Margin.Horizontal;
            mVGridPageNumber.Width = nWidth > mPrintControl.Width ? mPrintControl.Width : nWidth;
        }
    }
}
