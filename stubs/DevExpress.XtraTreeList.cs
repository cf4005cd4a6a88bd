// Stand-in for the column of the DevExpress WinForms tree list (namespace DevExpress.XtraTreeList.Columns),
// which no package registry here serves. The library only reads columns that the program owning a
// tree list hands in, so a column is a plain settable object.
namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// A column of a tree list.
    /// </summary>
    public class TreeListColumn
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListColumn"/> class, visible and with
        /// default options.
        /// </summary>
        public TreeListColumn()
        {
            Caption = string.Empty;
            Visible = true;
            OptionsColumn = new TreeListOptionsColumn();
        }

        /// <summary>
        /// Gets or sets the text shown in the column header.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets whether the column is shown.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets what the user may do with the column.
        /// </summary>
        public TreeListOptionsColumn OptionsColumn { get; private set; }
    }

    /// <summary>
    /// What the user may do with a <see cref="TreeListColumn"/>.
    /// </summary>
    public class TreeListOptionsColumn
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeListOptionsColumn"/> class, with every
        /// permission granted.
        /// </summary>
        public TreeListOptionsColumn()
        {
            AllowMoveToCustomizationForm = true;
        }

        /// <summary>
        /// Gets or sets whether the user may hide the column (move it to the customization form).
        /// </summary>
        public bool AllowMoveToCustomizationForm { get; set; }
    }
}
