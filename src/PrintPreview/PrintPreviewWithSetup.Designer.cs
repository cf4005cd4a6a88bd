namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    partial class PrintPreviewWithSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewWithSetup));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            this.mTextEditPageNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mTableLayoutCopiesPrinterProperties = new System.Windows.Forms.TableLayoutPanel();
            this.mLblTxtRange = new DevExpress.XtraEditors.LabelControl();
            this.mLblTxtPrinter = new DevExpress.XtraEditors.LabelControl();
            this.mLookUpPrinters = new DevExpress.XtraEditors.LookUpEdit();
            this.mBindingSourceViewModel = new System.Windows.Forms.BindingSource(this.components);
            this.mBindingSourcePrinters = new System.Windows.Forms.BindingSource(this.components);
            this.mLookupScaleType = new DevExpress.XtraEditors.LookUpEdit();
            this.mBindingSourceSelectedPrinter = new System.Windows.Forms.BindingSource(this.components);
            this.mBindingSourceScale = new System.Windows.Forms.BindingSource(this.components);
            this.mLookupBorders = new DevExpress.XtraEditors.LookUpEdit();
            this.availablePrinterMarginsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mScaleEdit = new DevExpress.XtraEditors.SpinEdit();
            this.mSpinCopies = new DevExpress.XtraEditors.SpinEdit();
            this.mLblTxtCopies = new DevExpress.XtraEditors.LabelControl();
            this.mLookupLandscape = new DevExpress.XtraEditors.LookUpEdit();
            this.mBindingSourceLandscape = new System.Windows.Forms.BindingSource(this.components);
            this.mBtnPrinterProperties = new DevExpress.XtraEditors.SimpleButton();
            this.mTextEditPageRange = new DevExpress.XtraEditors.TextEdit();
            this.mLblTxtConfigration = new DevExpress.XtraEditors.LabelControl();
            this.mLookUpPaperSize = new DevExpress.XtraEditors.LookUpEdit();
            this.mBindingSourcePaperSize = new System.Windows.Forms.BindingSource(this.components);
            this.mLblTxtPaperrSize = new DevExpress.XtraEditors.LabelControl();
            this.mLblTxtPageFormat = new DevExpress.XtraEditors.LabelControl();
            this.mLblTxtPageMargins = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mFlowLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.mBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.mBtnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.mPreviewControl = new PreviewControl();
            ((System.ComponentModel.ISupportInitialize)(this.mTextEditPageNumber)).BeginInit();
            this.mTableLayout.SuspendLayout();
            this.mTableLayoutCopiesPrinterProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLookUpPrinters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceViewModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourcePrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLookupScaleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceSelectedPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLookupBorders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.availablePrinterMarginsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mScaleEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinCopies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLookupLandscape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceLandscape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextEditPageRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLookUpPaperSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourcePaperSize)).BeginInit();
            this.mFlowLayoutButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTextEditPageNumber
            // 
            this.mTextEditPageNumber.AllowFocused = false;
            this.mTextEditPageNumber.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("mTextEditPageNumber.AppearanceFocused.BackColor")));
            this.mTextEditPageNumber.AppearanceFocused.Options.UseBackColor = true;
            this.mTextEditPageNumber.Name = "mTextEditPageNumber";
            this.mTextEditPageNumber.ReadOnly = true;
            // 
            // mTableLayout
            // 
            resources.ApplyResources(this.mTableLayout, "mTableLayout");
            this.mTableLayout.Controls.Add(this.mTableLayoutCopiesPrinterProperties, 0, 0);
            this.mTableLayout.Controls.Add(this.mFlowLayoutButtons, 1, 3);
            this.mTableLayout.Controls.Add(this.mPreviewControl, 1, 0);
            this.mTableLayout.Name = "mTableLayout";
            // 
            // mTableLayoutCopiesPrinterProperties
            // 
            resources.ApplyResources(this.mTableLayoutCopiesPrinterProperties, "mTableLayoutCopiesPrinterProperties");
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLblTxtRange, 0, 3);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLblTxtPrinter, 0, 0);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLookUpPrinters, 0, 1);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLookupScaleType, 1, 8);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLookupBorders, 1, 7);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mScaleEdit, 3, 9);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mSpinCopies, 1, 2);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLblTxtCopies, 0, 2);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLookupLandscape, 1, 6);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mBtnPrinterProperties, 3, 2);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mTextEditPageRange, 1, 3);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLblTxtConfigration, 0, 4);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLookUpPaperSize, 1, 5);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLblTxtPaperrSize, 0, 5);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLblTxtPageFormat, 0, 6);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.mLblTxtPageMargins, 0, 7);
            this.mTableLayoutCopiesPrinterProperties.Controls.Add(this.labelControl1, 0, 8);
            this.mTableLayoutCopiesPrinterProperties.Name = "mTableLayoutCopiesPrinterProperties";
            // 
            // mLblTxtRange
            // 
            this.mLblTxtRange.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mLblTxtRange.Appearance.ForeColor")));
            resources.ApplyResources(this.mLblTxtRange, "mLblTxtRange");
            this.mLblTxtRange.Name = "mLblTxtRange";
            // 
            // mLblTxtPrinter
            // 
            this.mLblTxtPrinter.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mLblTxtPrinter.Appearance.Font")));
            this.mLblTxtPrinter.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mLblTxtPrinter.Appearance.ForeColor")));
            resources.ApplyResources(this.mLblTxtPrinter, "mLblTxtPrinter");
            this.mLblTxtPrinter.Name = "mLblTxtPrinter";
            // 
            // mLookUpPrinters
            // 
            this.mTableLayoutCopiesPrinterProperties.SetColumnSpan(this.mLookUpPrinters, 4);
            this.mLookUpPrinters.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mBindingSourceViewModel, "SelectedPrinterFullName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mLookUpPrinters, "mLookUpPrinters");
            this.mLookUpPrinters.Name = "mLookUpPrinters";
            this.mLookUpPrinters.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLookUpPrinters.Properties.Appearance.BackColor")));
            this.mLookUpPrinters.Properties.Appearance.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseBackColor = true;
            this.mLookUpPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mLookUpPrinters.Properties.Buttons"))), resources.GetString("mLookUpPrinters.Properties.Buttons1"), ((int)(resources.GetObject("mLookUpPrinters.Properties.Buttons2"))), ((bool)(resources.GetObject("mLookUpPrinters.Properties.Buttons3"))), ((bool)(resources.GetObject("mLookUpPrinters.Properties.Buttons4"))), ((bool)(resources.GetObject("mLookUpPrinters.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mLookUpPrinters.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("mLookUpPrinters.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("mLookUpPrinters.Properties.Buttons8"), resources.GetObject("mLookUpPrinters.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mLookUpPrinters.Properties.Buttons10"))), ((bool)(resources.GetObject("mLookUpPrinters.Properties.Buttons11"))))});
            this.mLookUpPrinters.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPrinters.Properties.Columns"), resources.GetString("mLookUpPrinters.Properties.Columns1"), ((int)(resources.GetObject("mLookUpPrinters.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPrinters.Properties.Columns3"))), resources.GetString("mLookUpPrinters.Properties.Columns4"), ((bool)(resources.GetObject("mLookUpPrinters.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPrinters.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPrinters.Properties.Columns7"), resources.GetString("mLookUpPrinters.Properties.Columns8"), ((int)(resources.GetObject("mLookUpPrinters.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPrinters.Properties.Columns10"))), resources.GetString("mLookUpPrinters.Properties.Columns11"), ((bool)(resources.GetObject("mLookUpPrinters.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPrinters.Properties.Columns13"))))});
            this.mLookUpPrinters.Properties.DataSource = this.mBindingSourcePrinters;
            this.mLookUpPrinters.Properties.DisplayMember = "Name";
            this.mLookUpPrinters.Properties.LookAndFeel.SkinName = "Office 2010 Silver";
            this.mLookUpPrinters.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mLookUpPrinters.Properties.NullValuePrompt = resources.GetString("mLookUpPrinters.Properties.NullValuePrompt");
            this.mLookUpPrinters.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mLookUpPrinters.Properties.NullValuePromptShowForEmptyValue")));
            this.mLookUpPrinters.Properties.ShowFooter = false;
            this.mLookUpPrinters.Properties.ShowHeader = false;
            this.mLookUpPrinters.Properties.SortColumnIndex = 1;
            this.mLookUpPrinters.Properties.ValueMember = "FullName";
            // 
            // mBindingSourceViewModel
            // 
            this.mBindingSourceViewModel.DataSource = typeof(PrintSetupViewModel);
            // 
            // mBindingSourcePrinters
            // 
            this.mBindingSourcePrinters.DataMember = "AvailablePrinters";
            this.mBindingSourcePrinters.DataSource = this.mBindingSourceViewModel;
            // 
            // mLookupScaleType
            // 
            this.mTableLayoutCopiesPrinterProperties.SetColumnSpan(this.mLookupScaleType, 3);
            this.mLookupScaleType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mBindingSourceSelectedPrinter, "ScaleType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mLookupScaleType, "mLookupScaleType");
            this.mLookupScaleType.Name = "mLookupScaleType";
            this.mLookupScaleType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLookupScaleType.Properties.Appearance.BackColor")));
            this.mLookupScaleType.Properties.Appearance.Options.UseBackColor = true;
            serializableAppearanceObject2.Options.UseBackColor = true;
            this.mLookupScaleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mLookupScaleType.Properties.Buttons"))), resources.GetString("mLookupScaleType.Properties.Buttons1"), ((int)(resources.GetObject("mLookupScaleType.Properties.Buttons2"))), ((bool)(resources.GetObject("mLookupScaleType.Properties.Buttons3"))), ((bool)(resources.GetObject("mLookupScaleType.Properties.Buttons4"))), ((bool)(resources.GetObject("mLookupScaleType.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mLookupScaleType.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("mLookupScaleType.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("mLookupScaleType.Properties.Buttons8"), resources.GetObject("mLookupScaleType.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mLookupScaleType.Properties.Buttons10"))), ((bool)(resources.GetObject("mLookupScaleType.Properties.Buttons11"))))});
            this.mLookupScaleType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupScaleType.Properties.Columns"), resources.GetString("mLookupScaleType.Properties.Columns1"), ((int)(resources.GetObject("mLookupScaleType.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupScaleType.Properties.Columns3"))), resources.GetString("mLookupScaleType.Properties.Columns4"), ((bool)(resources.GetObject("mLookupScaleType.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupScaleType.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupScaleType.Properties.Columns7"), resources.GetString("mLookupScaleType.Properties.Columns8"), ((int)(resources.GetObject("mLookupScaleType.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupScaleType.Properties.Columns10"))), resources.GetString("mLookupScaleType.Properties.Columns11"), ((bool)(resources.GetObject("mLookupScaleType.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupScaleType.Properties.Columns13")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupScaleType.Properties.Columns14"), resources.GetString("mLookupScaleType.Properties.Columns15"), ((int)(resources.GetObject("mLookupScaleType.Properties.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupScaleType.Properties.Columns17"))), resources.GetString("mLookupScaleType.Properties.Columns18"), ((bool)(resources.GetObject("mLookupScaleType.Properties.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupScaleType.Properties.Columns20")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupScaleType.Properties.Columns21"), resources.GetString("mLookupScaleType.Properties.Columns22"), ((int)(resources.GetObject("mLookupScaleType.Properties.Columns23"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupScaleType.Properties.Columns24"))), resources.GetString("mLookupScaleType.Properties.Columns25"), ((bool)(resources.GetObject("mLookupScaleType.Properties.Columns26"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupScaleType.Properties.Columns27"))))});
            this.mLookupScaleType.Properties.DataSource = this.mBindingSourceScale;
            this.mLookupScaleType.Properties.DisplayMember = "Name";
            this.mLookupScaleType.Properties.LookAndFeel.SkinName = "Office 2010 Silver";
            this.mLookupScaleType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mLookupScaleType.Properties.NullText = resources.GetString("mLookupScaleType.Properties.NullText");
            this.mLookupScaleType.Properties.NullValuePrompt = resources.GetString("mLookupScaleType.Properties.NullValuePrompt");
            this.mLookupScaleType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mLookupScaleType.Properties.NullValuePromptShowForEmptyValue")));
            this.mLookupScaleType.Properties.ShowFooter = false;
            this.mLookupScaleType.Properties.ShowHeader = false;
            this.mLookupScaleType.Properties.ValueMember = "ScaleType";
            // 
            // mBindingSourceSelectedPrinter
            // 
            this.mBindingSourceSelectedPrinter.DataSource = typeof(PrinterViewModel);
            // 
            // mBindingSourceScale
            // 
            this.mBindingSourceScale.DataMember = "AvailableScaleScaleConfigurations";
            this.mBindingSourceScale.DataSource = this.mBindingSourceSelectedPrinter;
            // 
            // mLookupBorders
            // 
            this.mTableLayoutCopiesPrinterProperties.SetColumnSpan(this.mLookupBorders, 3);
            this.mLookupBorders.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mBindingSourceSelectedPrinter, "MarginType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mLookupBorders, "mLookupBorders");
            this.mLookupBorders.Name = "mLookupBorders";
            this.mLookupBorders.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLookupBorders.Properties.Appearance.BackColor")));
            this.mLookupBorders.Properties.Appearance.Options.UseBackColor = true;
            this.mLookupBorders.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            serializableAppearanceObject3.Options.UseBackColor = true;
            this.mLookupBorders.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mLookupBorders.Properties.Buttons"))), resources.GetString("mLookupBorders.Properties.Buttons1"), ((int)(resources.GetObject("mLookupBorders.Properties.Buttons2"))), ((bool)(resources.GetObject("mLookupBorders.Properties.Buttons3"))), ((bool)(resources.GetObject("mLookupBorders.Properties.Buttons4"))), ((bool)(resources.GetObject("mLookupBorders.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mLookupBorders.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("mLookupBorders.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("mLookupBorders.Properties.Buttons8"), resources.GetObject("mLookupBorders.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mLookupBorders.Properties.Buttons10"))), ((bool)(resources.GetObject("mLookupBorders.Properties.Buttons11"))))});
            this.mLookupBorders.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupBorders.Properties.Columns"), resources.GetString("mLookupBorders.Properties.Columns1"), ((int)(resources.GetObject("mLookupBorders.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupBorders.Properties.Columns3"))), resources.GetString("mLookupBorders.Properties.Columns4"), ((bool)(resources.GetObject("mLookupBorders.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupBorders.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupBorders.Properties.Columns7"), resources.GetString("mLookupBorders.Properties.Columns8"), ((int)(resources.GetObject("mLookupBorders.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupBorders.Properties.Columns10"))), resources.GetString("mLookupBorders.Properties.Columns11"), ((bool)(resources.GetObject("mLookupBorders.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupBorders.Properties.Columns13")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupBorders.Properties.Columns14"), resources.GetString("mLookupBorders.Properties.Columns15"), ((int)(resources.GetObject("mLookupBorders.Properties.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupBorders.Properties.Columns17"))), resources.GetString("mLookupBorders.Properties.Columns18"), ((bool)(resources.GetObject("mLookupBorders.Properties.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupBorders.Properties.Columns20"))))});
            this.mLookupBorders.Properties.DataSource = this.availablePrinterMarginsBindingSource;
            this.mLookupBorders.Properties.DisplayMember = "Name";
            this.mLookupBorders.Properties.LookAndFeel.SkinName = "Office 2010 Silver";
            this.mLookupBorders.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mLookupBorders.Properties.NullText = resources.GetString("mLookupBorders.Properties.NullText");
            this.mLookupBorders.Properties.NullValuePrompt = resources.GetString("mLookupBorders.Properties.NullValuePrompt");
            this.mLookupBorders.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mLookupBorders.Properties.NullValuePromptShowForEmptyValue")));
            this.mLookupBorders.Properties.ShowFooter = false;
            this.mLookupBorders.Properties.ShowHeader = false;
            this.mLookupBorders.Properties.ValueMember = "MarginType";
            // 
            // availablePrinterMarginsBindingSource
            // 
            this.availablePrinterMarginsBindingSource.DataMember = "AvailablePrinterMargins";
            this.availablePrinterMarginsBindingSource.DataSource = this.mBindingSourceSelectedPrinter;
            // 
            // mScaleEdit
            // 
            this.mScaleEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mBindingSourceSelectedPrinter, "ScaleInPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mScaleEdit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindingSourceSelectedPrinter, "CustomScaleEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mScaleEdit, "mScaleEdit");
            this.mScaleEdit.Name = "mScaleEdit";
            this.mScaleEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.mScaleEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mScaleEdit.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.mScaleEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mScaleEdit.Properties.Mask.AutoComplete")));
            this.mScaleEdit.Properties.Mask.EditMask = resources.GetString("mScaleEdit.Properties.Mask.EditMask");
            this.mScaleEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mScaleEdit.Properties.Mask.SaveLiteral")));
            this.mScaleEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mScaleEdit.Properties.Mask.ShowPlaceHolders")));
            this.mScaleEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mScaleEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mScaleEdit.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.mScaleEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // mSpinCopies
            // 
            this.mSpinCopies.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mBindingSourceSelectedPrinter, "Copies", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mSpinCopies, "mSpinCopies");
            this.mSpinCopies.Name = "mSpinCopies";
            this.mSpinCopies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mSpinCopies.Properties.Mask.EditMask = resources.GetString("mSpinCopies.Properties.Mask.EditMask");
            this.mSpinCopies.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.mSpinCopies.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // mLblTxtCopies
            // 
            this.mLblTxtCopies.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mLblTxtCopies.Appearance.ForeColor")));
            resources.ApplyResources(this.mLblTxtCopies, "mLblTxtCopies");
            this.mLblTxtCopies.Name = "mLblTxtCopies";
            // 
            // mLookupLandscape
            // 
            this.mTableLayoutCopiesPrinterProperties.SetColumnSpan(this.mLookupLandscape, 3);
            this.mLookupLandscape.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mBindingSourceSelectedPrinter, "Landscape", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mLookupLandscape, "mLookupLandscape");
            this.mLookupLandscape.Name = "mLookupLandscape";
            this.mLookupLandscape.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLookupLandscape.Properties.Appearance.BackColor")));
            this.mLookupLandscape.Properties.Appearance.Options.UseBackColor = true;
            serializableAppearanceObject4.Options.UseBackColor = true;
            this.mLookupLandscape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mLookupLandscape.Properties.Buttons"))), resources.GetString("mLookupLandscape.Properties.Buttons1"), ((int)(resources.GetObject("mLookupLandscape.Properties.Buttons2"))), ((bool)(resources.GetObject("mLookupLandscape.Properties.Buttons3"))), ((bool)(resources.GetObject("mLookupLandscape.Properties.Buttons4"))), ((bool)(resources.GetObject("mLookupLandscape.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mLookupLandscape.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("mLookupLandscape.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("mLookupLandscape.Properties.Buttons8"), resources.GetObject("mLookupLandscape.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mLookupLandscape.Properties.Buttons10"))), ((bool)(resources.GetObject("mLookupLandscape.Properties.Buttons11"))))});
            this.mLookupLandscape.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupLandscape.Properties.Columns"), resources.GetString("mLookupLandscape.Properties.Columns1"), ((int)(resources.GetObject("mLookupLandscape.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupLandscape.Properties.Columns3"))), resources.GetString("mLookupLandscape.Properties.Columns4"), ((bool)(resources.GetObject("mLookupLandscape.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupLandscape.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookupLandscape.Properties.Columns7"), resources.GetString("mLookupLandscape.Properties.Columns8"), ((int)(resources.GetObject("mLookupLandscape.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookupLandscape.Properties.Columns10"))), resources.GetString("mLookupLandscape.Properties.Columns11"), ((bool)(resources.GetObject("mLookupLandscape.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookupLandscape.Properties.Columns13"))))});
            this.mLookupLandscape.Properties.DataSource = this.mBindingSourceLandscape;
            this.mLookupLandscape.Properties.DisplayMember = "Name";
            this.mLookupLandscape.Properties.LookAndFeel.SkinName = "Office 2010 Silver";
            this.mLookupLandscape.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mLookupLandscape.Properties.NullText = resources.GetString("mLookupLandscape.Properties.NullText");
            this.mLookupLandscape.Properties.NullValuePrompt = resources.GetString("mLookupLandscape.Properties.NullValuePrompt");
            this.mLookupLandscape.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mLookupLandscape.Properties.NullValuePromptShowForEmptyValue")));
            this.mLookupLandscape.Properties.ShowFooter = false;
            this.mLookupLandscape.Properties.ShowHeader = false;
            this.mLookupLandscape.Properties.ValueMember = "Landscape";
            // 
            // mBindingSourceLandscape
            // 
            this.mBindingSourceLandscape.DataMember = "AvailablePaperOrientations";
            this.mBindingSourceLandscape.DataSource = this.mBindingSourceSelectedPrinter;
            // 
            // mBtnPrinterProperties
            // 
            resources.ApplyResources(this.mBtnPrinterProperties, "mBtnPrinterProperties");
            this.mBtnPrinterProperties.Name = "mBtnPrinterProperties";
            this.mBtnPrinterProperties.Click += new System.EventHandler(this.BtnPrinterPropertiesClick);
            // 
            // mTextEditPageRange
            // 
            this.mTableLayoutCopiesPrinterProperties.SetColumnSpan(this.mTextEditPageRange, 3);
            this.mTextEditPageRange.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mBindingSourceSelectedPrinter, "PageRange", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextEditPageRange, "mTextEditPageRange");
            this.mTextEditPageRange.Name = "mTextEditPageRange";
            this.mTextEditPageRange.Properties.Mask.EditMask = resources.GetString("mTextEditPageRange.Properties.Mask.EditMask");
            this.mTextEditPageRange.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mTextEditPageRange.Properties.Mask.IgnoreMaskBlank")));
            this.mTextEditPageRange.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mTextEditPageRange.Properties.Mask.MaskType")));
            this.mTextEditPageRange.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mTextEditPageRange.Properties.Mask.ShowPlaceHolders")));
            this.mTextEditPageRange.Properties.NullText = resources.GetString("mTextEditPageRange.Properties.NullText");
            this.mTextEditPageRange.Properties.NullValuePrompt = resources.GetString("mTextEditPageRange.Properties.NullValuePrompt");
            // 
            // mLblTxtConfigration
            // 
            this.mLblTxtConfigration.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mLblTxtConfigration.Appearance.Font")));
            this.mLblTxtConfigration.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mLblTxtConfigration.Appearance.ForeColor")));
            this.mTableLayoutCopiesPrinterProperties.SetColumnSpan(this.mLblTxtConfigration, 2);
            resources.ApplyResources(this.mLblTxtConfigration, "mLblTxtConfigration");
            this.mLblTxtConfigration.Name = "mLblTxtConfigration";
            // 
            // mLookUpPaperSize
            // 
            this.mTableLayoutCopiesPrinterProperties.SetColumnSpan(this.mLookUpPaperSize, 3);
            this.mLookUpPaperSize.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.mBindingSourceSelectedPrinter, "PaperName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mLookUpPaperSize, "mLookUpPaperSize");
            this.mLookUpPaperSize.Name = "mLookUpPaperSize";
            this.mLookUpPaperSize.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLookUpPaperSize.Properties.Appearance.BackColor")));
            this.mLookUpPaperSize.Properties.Appearance.Options.UseBackColor = true;
            serializableAppearanceObject5.Options.UseBackColor = true;
            this.mLookUpPaperSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mLookUpPaperSize.Properties.Buttons"))), resources.GetString("mLookUpPaperSize.Properties.Buttons1"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Buttons2"))), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Buttons3"))), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Buttons4"))), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mLookUpPaperSize.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("mLookUpPaperSize.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("mLookUpPaperSize.Properties.Buttons8"), resources.GetObject("mLookUpPaperSize.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("mLookUpPaperSize.Properties.Buttons10"))), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Buttons11"))))});
            this.mLookUpPaperSize.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPaperSize.Properties.Columns"), resources.GetString("mLookUpPaperSize.Properties.Columns1"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPaperSize.Properties.Columns3"))), resources.GetString("mLookUpPaperSize.Properties.Columns4"), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPaperSize.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPaperSize.Properties.Columns7"), resources.GetString("mLookUpPaperSize.Properties.Columns8"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPaperSize.Properties.Columns10"))), resources.GetString("mLookUpPaperSize.Properties.Columns11"), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPaperSize.Properties.Columns13")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPaperSize.Properties.Columns14"), resources.GetString("mLookUpPaperSize.Properties.Columns15"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPaperSize.Properties.Columns17"))), resources.GetString("mLookUpPaperSize.Properties.Columns18"), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPaperSize.Properties.Columns20")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPaperSize.Properties.Columns21"), resources.GetString("mLookUpPaperSize.Properties.Columns22"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Columns23"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPaperSize.Properties.Columns24"))), resources.GetString("mLookUpPaperSize.Properties.Columns25"), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Columns26"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPaperSize.Properties.Columns27")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPaperSize.Properties.Columns28"), resources.GetString("mLookUpPaperSize.Properties.Columns29"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Columns30"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPaperSize.Properties.Columns31"))), resources.GetString("mLookUpPaperSize.Properties.Columns32"), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Columns33"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPaperSize.Properties.Columns34")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPaperSize.Properties.Columns35"), resources.GetString("mLookUpPaperSize.Properties.Columns36"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Columns37"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPaperSize.Properties.Columns38"))), resources.GetString("mLookUpPaperSize.Properties.Columns39"), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Columns40"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPaperSize.Properties.Columns41")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPaperSize.Properties.Columns42"), resources.GetString("mLookUpPaperSize.Properties.Columns43"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Columns44"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPaperSize.Properties.Columns45"))), resources.GetString("mLookUpPaperSize.Properties.Columns46"), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Columns47"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPaperSize.Properties.Columns48")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpPaperSize.Properties.Columns49"), resources.GetString("mLookUpPaperSize.Properties.Columns50"), ((int)(resources.GetObject("mLookUpPaperSize.Properties.Columns51"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpPaperSize.Properties.Columns52"))), resources.GetString("mLookUpPaperSize.Properties.Columns53"), ((bool)(resources.GetObject("mLookUpPaperSize.Properties.Columns54"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpPaperSize.Properties.Columns55"))))});
            this.mLookUpPaperSize.Properties.DataSource = this.mBindingSourcePaperSize;
            this.mLookUpPaperSize.Properties.DisplayMember = "PaperName";
            this.mLookUpPaperSize.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.mLookUpPaperSize.Properties.LookAndFeel.SkinName = "Office 2010 Silver";
            this.mLookUpPaperSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mLookUpPaperSize.Properties.NullText = resources.GetString("mLookUpPaperSize.Properties.NullText");
            this.mLookUpPaperSize.Properties.NullValuePrompt = resources.GetString("mLookUpPaperSize.Properties.NullValuePrompt");
            this.mLookUpPaperSize.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mLookUpPaperSize.Properties.NullValuePromptShowForEmptyValue")));
            this.mLookUpPaperSize.Properties.ShowFooter = false;
            this.mLookUpPaperSize.Properties.ShowHeader = false;
            this.mLookUpPaperSize.Properties.ValueMember = "PaperName";
            // 
            // mBindingSourcePaperSize
            // 
            this.mBindingSourcePaperSize.DataMember = "AvailablePaperSizes";
            this.mBindingSourcePaperSize.DataSource = this.mBindingSourceSelectedPrinter;
            // 
            // mLblTxtPaperrSize
            // 
            this.mLblTxtPaperrSize.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mLblTxtPaperrSize.Appearance.ForeColor")));
            resources.ApplyResources(this.mLblTxtPaperrSize, "mLblTxtPaperrSize");
            this.mLblTxtPaperrSize.Name = "mLblTxtPaperrSize";
            // 
            // mLblTxtPageFormat
            // 
            this.mLblTxtPageFormat.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mLblTxtPageFormat.Appearance.ForeColor")));
            resources.ApplyResources(this.mLblTxtPageFormat, "mLblTxtPageFormat");
            this.mLblTxtPageFormat.Name = "mLblTxtPageFormat";
            // 
            // mLblTxtPageMargins
            // 
            this.mLblTxtPageMargins.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("mLblTxtPageMargins.Appearance.ForeColor")));
            resources.ApplyResources(this.mLblTxtPageMargins, "mLblTxtPageMargins");
            this.mLblTxtPageMargins.Name = "mLblTxtPageMargins";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // mFlowLayoutButtons
            // 
            this.mFlowLayoutButtons.Controls.Add(this.mBtnCancel);
            this.mFlowLayoutButtons.Controls.Add(this.mBtnPrint);
            resources.ApplyResources(this.mFlowLayoutButtons, "mFlowLayoutButtons");
            this.mFlowLayoutButtons.Name = "mFlowLayoutButtons";
            // 
            // mBtnCancel
            // 
            this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
            this.mBtnCancel.Name = "mBtnCancel";
            // 
            // mBtnPrint
            // 
            resources.ApplyResources(this.mBtnPrint, "mBtnPrint");
            this.mBtnPrint.Name = "mBtnPrint";
            this.mBtnPrint.Click += new System.EventHandler(this.BtnPrintClick);
            // 
            // mPreviewControl
            // 
            resources.ApplyResources(this.mPreviewControl, "mPreviewControl");
            this.mPreviewControl.Name = "mPreviewControl";
            this.mTableLayout.SetRowSpan(this.mPreviewControl, 2);
            // 
            // PrintPreviewWithSetup
            // 
            this.AcceptButton = this.mBtnPrint;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.mBtnCancel;
            this.Controls.Add(this.mTableLayout);
            this.MinimizeBox = false;
            this.Name = "PrintPreviewWithSetup";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPreviewWithSetupFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mTextEditPageNumber)).EndInit();
            this.mTableLayout.ResumeLayout(false);
            this.mTableLayout.PerformLayout();
            this.mTableLayoutCopiesPrinterProperties.ResumeLayout(false);
            this.mTableLayoutCopiesPrinterProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLookUpPrinters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceViewModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourcePrinters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLookupScaleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceSelectedPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLookupBorders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.availablePrinterMarginsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mScaleEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinCopies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLookupLandscape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceLandscape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextEditPageRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLookUpPaperSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourcePaperSize)).EndInit();
            this.mFlowLayoutButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mTableLayout;
        private DevExpress.XtraEditors.LabelControl mLblTxtPrinter;
        private DevExpress.XtraEditors.LabelControl mLblTxtConfigration;
        private DevExpress.XtraEditors.LookUpEdit mLookUpPrinters;
        private System.Windows.Forms.BindingSource mBindingSourceViewModel;
        private System.Windows.Forms.BindingSource mBindingSourcePrinters;
        private System.Windows.Forms.FlowLayoutPanel mFlowLayoutButtons;
        private DevExpress.XtraEditors.SimpleButton mBtnPrint;
        private DevExpress.XtraEditors.LookUpEdit mLookUpPaperSize;
        private System.Windows.Forms.BindingSource mBindingSourcePaperSize;
        private System.Windows.Forms.BindingSource mBindingSourceSelectedPrinter;
        private DevExpress.XtraEditors.LookUpEdit mLookupLandscape;
        private System.Windows.Forms.BindingSource mBindingSourceLandscape;
        private DevExpress.XtraEditors.SpinEdit mScaleEdit;
        private DevExpress.XtraEditors.LookUpEdit mLookupScaleType;
        private System.Windows.Forms.BindingSource mBindingSourceScale;
        private DevExpress.XtraEditors.LookUpEdit mLookupBorders;
        private DevExpress.XtraEditors.SpinEdit mSpinCopies;
        private DevExpress.XtraEditors.LabelControl mLblTxtCopies;
        private DevExpress.XtraEditors.SimpleButton mBtnCancel;
        private System.Windows.Forms.TableLayoutPanel mTableLayoutCopiesPrinterProperties;
        private System.Windows.Forms.BindingSource availablePrinterMarginsBindingSource;
        private DevExpress.XtraEditors.SimpleButton mBtnPrinterProperties;
        private DevExpress.XtraEditors.LabelControl mLblTxtRange;
        private DevExpress.XtraEditors.TextEdit mTextEditPageRange;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit mTextEditPageNumber;
        private DevExpress.XtraEditors.LabelControl mLblTxtPaperrSize;
        private DevExpress.XtraEditors.LabelControl mLblTxtPageFormat;
        private DevExpress.XtraEditors.LabelControl mLblTxtPageMargins;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PreviewControl mPreviewControl;
    }
}
