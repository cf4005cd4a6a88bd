using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Columns;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// Dialog to choose the visible columns.
    /// </summary>
    public class ColumnChooser : Form
    {
        #region // constructor/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnChooser"/> class.
        /// </summary>
        /// <param name="columns">The columns.</param>
        public ColumnChooser(IEnumerable<TreeListColumn> columns)
        {
            InitializeComponent();

            // initialize checked list box control
            foreach (var column in columns)
            {
                // An empty caption is replaced by a single space so the entry still has visible
                // text to click in the list.
                string columnText = String.IsNullOrEmpty(column.Caption) ? " " : column.Caption;
                // Columns the user may not move to the customization form are always shown as
                // checked, since they cannot be hidden here.
                var checkState = (column.Visible || !column.OptionsColumn.AllowMoveToCustomizationForm) ? CheckState.Checked : CheckState.Unchecked;
                // The last argument enables the item only when the column may be hidden, so locked
                // columns keep their checked state.
                mCheckedListBoxControl.Items.Add(column, columnText, checkState, column.OptionsColumn.AllowMoveToCustomizationForm);
            }
        }

        #endregion // constructor/destructor

        #region // methods

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <returns>The columns with their checked state.</returns>
        public Dictionary<TreeListColumn, bool> GetResult()
        {
            // Every column passed in appears in the result, checked or not; callers apply the map
            // rather than only the changed ones. A null key would make ToDictionary throw, so all
            // item values must be TreeListColumn instances.
            return mCheckedListBoxControl.Items
                .Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                .ToDictionary(item => item.Value as TreeListColumn, item => item.CheckState == CheckState.Checked);
        }

        #endregion // methods

        #region // dispose / initializecomponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnChooser));
            this.mCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckedListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // mCheckedListBoxControl
            // 
            resources.ApplyResources(this.mCheckedListBoxControl, "mCheckedListBoxControl");
            this.mCheckedListBoxControl.CheckOnClick = true;
            this.mCheckedListBoxControl.Name = "mCheckedListBoxControl";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.UseVisualStyleBackColor = true;
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ColumnChooser
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.mCheckedListBoxControl);
            this.Name = "ColumnChooser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.mCheckedListBoxControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion // dispose / initializecomponent

        #region // member variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Control to select columns.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl mCheckedListBoxControl;

        /// <summary>
        /// OK button.
        /// </summary>
        private Button mButtonOK;

        /// <summary>
        /// Cancel button.
        /// </summary>
        private Button mButtonCancel;

        #endregion
    }
}
