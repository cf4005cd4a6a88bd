// Stand-in for the DevExpress WinForms editor settings objects (namespaces
// DevExpress.XtraEditors.Repository, DevExpress.XtraEditors.Mask and DevExpress.LookAndFeel), which
// no package registry here serves. An editor in DevExpress.XtraEditors.cs keeps its settings in one
// of these "repository items" and applies them when they change or when their initialization ends.
// Only the members this library's designer files set are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Whether an editor's value or its display text is exported.
    /// </summary>
    public enum ExportMode
    {
        Default,
        Value,
        DisplayText
    }

    /// <summary>
    /// Settings of an editor. Between <see cref="BeginInit"/> and <see cref="EndInit"/> changes are
    /// collected, and the editor applies them all once the initialization ends.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        private int mInitCount;
        private bool mReadOnly;
        private bool mAllowFocused = true;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceFocused = new AppearanceObject();
            LookAndFeel = new UserLookAndFeel();
        }

        /// <summary>
        /// Raised when a setting the editor applies has changed, outside an initialization.
        /// </summary>
        internal event EventHandler PropertiesChanged;

        /// <summary>
        /// The name of the settings object.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Colours and font of the editor; the editor applies the back colour when
        /// <c>Options.UseBackColor</c> is set.
        /// </summary>
        public AppearanceObject Appearance { get; private set; }

        /// <summary>
        /// Colours of the editor while it has the focus.
        /// </summary>
        public AppearanceObject AppearanceFocused { get; private set; }

        /// <summary>
        /// The skin the editor would be drawn with.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; private set; }

        /// <summary>
        /// Whether the value or the display text is exported.
        /// </summary>
        public ExportMode ExportMode { get; set; }

        /// <summary>
        /// Whether the user may not change the value.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return mReadOnly;
            }
            set
            {
                mReadOnly = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Whether the editor can take the focus (with the Tab key).
        /// </summary>
        public bool AllowFocused
        {
            get
            {
                return mAllowFocused;
            }
            set
            {
                mAllowFocused = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Starts collecting changes.
        /// </summary>
        public void BeginInit()
        {
            mInitCount++;
        }

        /// <summary>
        /// Ends an initialization; at the outermost end the editor applies all settings.
        /// </summary>
        public void EndInit()
        {
            if (mInitCount > 0)
            {
                mInitCount--;
            }
            OnPropertiesChanged();
        }

        /// <summary>
        /// Tells the editor that settings changed, unless an initialization is running.
        /// </summary>
        protected void OnPropertiesChanged()
        {
            if (mInitCount > 0)
            {
                return;
            }
            var handler = PropertiesChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Settings of a text editor.
    /// </summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
        }

        /// <summary>
        /// The input mask; the stand-in editors keep it but do not enforce it.
        /// </summary>
        public MaskProperties Mask { get; private set; }

        /// <summary>
        /// The text shown for a null value.
        /// </summary>
        public string NullText { get; set; }

        /// <summary>
        /// The prompt shown in an empty editor.
        /// </summary>
        public string NullValuePrompt { get; set; }

        /// <summary>
        /// Whether the prompt is shown for an empty string as well as for null.
        /// </summary>
        public bool NullValuePromptShowForEmptyValue { get; set; }
    }

    /// <summary>
    /// Settings of an editor with buttons.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new List<EditorButton>();
        }

        /// <summary>
        /// The editor's buttons.
        /// </summary>
        public List<EditorButton> Buttons { get; private set; }
    }

    /// <summary>
    /// Settings of a numeric spin editor.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal mMinValue;
        private decimal mMaxValue;

        /// <summary>
        /// The smallest value. When both limits are 0 the value is not limited.
        /// </summary>
        public decimal MinValue
        {
            get
            {
                return mMinValue;
            }
            set
            {
                mMinValue = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// The largest value. When both limits are 0 the value is not limited.
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                return mMaxValue;
            }
            set
            {
                mMaxValue = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Whether the user may clear the value; the stand-in always holds a number.
        /// </summary>
        public DefaultBoolean AllowNullInput { get; set; }
    }

    /// <summary>
    /// Settings of a look-up editor: the list it offers (<see cref="DataSource"/>), the item
    /// property it shows (<see cref="DisplayMember"/>) and the one that is its value
    /// (<see cref="ValueMember"/>).
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object mDataSource;
        private string mDisplayMember = string.Empty;
        private string mValueMember = string.Empty;
        private int mDropDownRows = 7;
        private int mSortColumnIndex = -1;

        public RepositoryItemLookUpEdit()
        {
            Columns = new List<LookUpColumnInfo>();
            ShowHeader = true;
            ShowFooter = true;
        }

        /// <summary>
        /// Raised, with the editor as sender, when the editor's drop-down opens.
        /// </summary>
        public event EventHandler Popup;

        /// <summary>
        /// The list of items, for example a <see cref="System.Windows.Forms.BindingSource"/>; the
        /// editor follows its changes when it is an <see cref="IBindingList"/>.
        /// </summary>
        public object DataSource
        {
            get
            {
                return mDataSource;
            }
            set
            {
                mDataSource = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// The item property whose value the editor shows; empty shows the item itself.
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return mDisplayMember;
            }
            set
            {
                mDisplayMember = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// The item property whose value is the editor's value; empty makes the item itself the value.
        /// </summary>
        public string ValueMember
        {
            get
            {
                return mValueMember;
            }
            set
            {
                mValueMember = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// How many rows the drop-down shows at most.
        /// </summary>
        public int DropDownRows
        {
            get
            {
                return mDropDownRows;
            }
            set
            {
                mDropDownRows = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// The index in <see cref="Columns"/> of the column the items are sorted by; -1 keeps the
        /// order of the data source.
        /// </summary>
        public int SortColumnIndex
        {
            get
            {
                return mSortColumnIndex;
            }
            set
            {
                mSortColumnIndex = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// The columns the drop-down shows side by side, in proportion to their widths.
        /// </summary>
        public List<LookUpColumnInfo> Columns { get; private set; }

        /// <summary>
        /// Whether the drop-down shows column captions; the stand-in's drop-down never does.
        /// </summary>
        public bool ShowHeader { get; set; }

        /// <summary>
        /// Whether the drop-down shows a footer; the stand-in's drop-down never does.
        /// </summary>
        public bool ShowFooter { get; set; }

        /// <summary>
        /// How the drop-down fits its columns to their content.
        /// </summary>
        public BestFitMode BestFitMode { get; set; }

        /// <summary>
        /// How the item under the mouse is highlighted.
        /// </summary>
        public HighlightStyle HighlightedItemStyle { get; set; }

        /// <summary>
        /// Raises <see cref="Popup"/> for the editor whose drop-down has opened.
        /// </summary>
        internal void RaisePopup(object editor)
        {
            var handler = Popup;
            if (handler != null)
            {
                handler(editor, EventArgs.Empty);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// The kind of an input mask.
    /// </summary>
    public enum MaskType
    {
        None,
        RegEx
    }

    /// <summary>
    /// How a mask completes the user's input.
    /// </summary>
    public enum AutoCompleteType
    {
        Default,
        None
    }

    /// <summary>
    /// An editor's input mask settings.
    /// </summary>
    public class MaskProperties
    {
        public MaskProperties()
        {
            EditMask = string.Empty;
            SaveLiteral = true;
            ShowPlaceHolders = true;
            IgnoreMaskBlank = true;
        }

        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// The skin an editor would be drawn with; the stand-in editors draw as Windows Forms controls.
    /// </summary>
    public class UserLookAndFeel
    {
        public UserLookAndFeel()
        {
            UseDefaultLookAndFeel = true;
        }

        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}
