using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using System.Collections.Generic;

    partial class PreviewControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns both binding sources, so they are released only on an explicit
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the preview spans all three columns of the first row, and the page
        /// strip sits in the auto-sized middle column below it, so the two 50% columns keep it
        /// centred. Margins show only while IsUsingCustomMargins is true.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mVGridPageNumber = new DevExpress.XtraVerticalGrid.VGridControl();
            this.mBindingSourcePagesToPrint = new System.Windows.Forms.BindingSource(this.components);
            this.rowPageNumber = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.mPanel = new DevExpress.XtraEditors.PanelControl();
            this.mTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mPrintControl = new NonScrollablePrintPreview();
            this.mBindingSourcePrinter = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mVGridPageNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourcePagesToPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanel)).BeginInit();
            this.mPanel.SuspendLayout();
            this.mTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourcePrinter)).BeginInit();
            this.SuspendLayout();
            // 
            // mVGridPageNumber
            // 
            this.mVGridPageNumber.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mVGridPageNumber.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Gray;
            this.mVGridPageNumber.Appearance.FocusedCell.Options.UseBackColor = true;
            this.mVGridPageNumber.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.mVGridPageNumber.Appearance.FocusedRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mVGridPageNumber.Appearance.FocusedRecord.BorderColor = System.Drawing.Color.Gray;
            this.mVGridPageNumber.Appearance.FocusedRecord.Options.UseBackColor = true;
            this.mVGridPageNumber.Appearance.FocusedRecord.Options.UseBorderColor = true;
            this.mVGridPageNumber.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mVGridPageNumber.DataSource = this.mBindingSourcePagesToPrint;
            this.mVGridPageNumber.Location = new System.Drawing.Point(68, 307);
            this.mVGridPageNumber.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.mVGridPageNumber.Name = "mVGridPageNumber";
            this.mVGridPageNumber.OptionsBehavior.Editable = false;
            this.mVGridPageNumber.OptionsBehavior.RecordsMouseWheel = true;
            this.mVGridPageNumber.OptionsBehavior.ResizeHeaderPanel = false;
            this.mVGridPageNumber.OptionsBehavior.ResizeRowHeaders = false;
            this.mVGridPageNumber.OptionsBehavior.ResizeRowValues = false;
            this.mVGridPageNumber.OptionsBehavior.UseTabKey = false;
            this.mVGridPageNumber.OptionsHint.ShowCellHints = false;
            this.mVGridPageNumber.OptionsHint.ShowRowHeaderHints = false;
            this.mVGridPageNumber.OptionsView.AutoScaleBands = true;
            this.mVGridPageNumber.OptionsView.ShowButtons = false;
            this.mVGridPageNumber.OptionsView.ShowFocusedFrame = false;
            this.mVGridPageNumber.OptionsView.ShowHorzLines = false;
            this.mVGridPageNumber.OptionsView.ShowRootCategories = false;
            this.mVGridPageNumber.OptionsView.ShowRows = false;
            this.mVGridPageNumber.RecordWidth = 25;
            this.mVGridPageNumber.RowHeaderWidth = 15;
            this.mVGridPageNumber.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowPageNumber});
            this.mVGridPageNumber.ScrollsStyle.BackColor = System.Drawing.Color.White;
            this.mVGridPageNumber.ScrollsStyle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mVGridPageNumber.ScrollsStyle.ForeColor = System.Drawing.Color.White;
            this.mVGridPageNumber.Size = new System.Drawing.Size(283, 37);
            this.mVGridPageNumber.TabIndex = 1;
            // 
            // rowPageNumber
            // 
            this.rowPageNumber.Appearance.Options.UseTextOptions = true;
            this.rowPageNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowPageNumber.Name = "rowPageNumber";
            this.rowPageNumber.Properties.Caption = "Page Number";
            this.rowPageNumber.Properties.FieldName = "PageNumber";
            // 
            // mPanel
            // 
            this.mPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.mPanel.Appearance.Options.UseBackColor = true;
            this.mPanel.Controls.Add(this.mTableLayout);
            this.mPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanel.Location = new System.Drawing.Point(0, 0);
            this.mPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new System.Drawing.Size(423, 348);
            this.mPanel.TabIndex = 0;
            // 
            // mTableLayout
            // 
            this.mTableLayout.ColumnCount = 3;
            this.mTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mTableLayout.Controls.Add(this.mPrintControl, 0, 0);
            this.mTableLayout.Controls.Add(this.mVGridPageNumber, 1, 1);
            this.mTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTableLayout.Location = new System.Drawing.Point(2, 2);
            this.mTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.mTableLayout.Name = "mTableLayout";
            this.mTableLayout.RowCount = 2;
            this.mTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mTableLayout.Size = new System.Drawing.Size(419, 344);
            this.mTableLayout.TabIndex = 0;
            // 
            // mPrintControl
            // 
            this.mPrintControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mPrintControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mTableLayout.SetColumnSpan(this.mPrintControl, 3);
            this.mPrintControl.DataBindings.Add(new System.Windows.Forms.Binding("ShowPageMargins", this.mBindingSourcePrinter, "IsUsingCustomMargins", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mPrintControl.DisableScrolling = true;
            this.mPrintControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPrintControl.ForeColor = System.Drawing.Color.Empty;
            this.mPrintControl.IsMetric = true;
            this.mPrintControl.Location = new System.Drawing.Point(3, 3);
            this.mPrintControl.Name = "mPrintControl";
            this.mPrintControl.SelectedPageBorderColor = System.Drawing.SystemColors.WindowFrame;
            this.mPrintControl.SelectedPageBorderWidth = 1;
            this.mPrintControl.ShowPageMargins = false;
            this.mPrintControl.ShowScrollBar = false;
            this.mPrintControl.Size = new System.Drawing.Size(413, 298);
            this.mPrintControl.TabIndex = 0;
            this.mPrintControl.TooltipFont = new System.Drawing.Font("Tahoma", 8.25F);
            // 
            // mBindingSourcePrinter
            // 
            this.mBindingSourcePrinter.DataSource = typeof(Vector.ITE.ApplicationReusables.PrintPreview.PrinterViewModel);
            // 
            // PreviewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanel);
            this.Name = "PreviewControl";
            this.Size = new System.Drawing.Size(423, 348);
            ((System.ComponentModel.ISupportInitialize)(this.mVGridPageNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourcePagesToPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanel)).EndInit();
            this.mPanel.ResumeLayout(false);
            this.mTableLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourcePrinter)).EndInit();
            this.ResumeLayout(false);

        }

        private NonScrollablePrintPreview mPrintControl;
        private VGridControl mVGridPageNumber;
        private BindingSource mBindingSourcePagesToPrint;
        private PanelControl mPanel;
        private TableLayoutPanel mTableLayout;
        private EditorRow rowPageNumber;
        private BindingSource mBindingSourcePrinter;
    }
}
