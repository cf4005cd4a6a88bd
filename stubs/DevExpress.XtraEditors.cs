// Stand-in for the DevExpress WinForms editors (namespaces DevExpress.XtraEditors,
// DevExpress.XtraEditors.Popup and DevExpress.Utils.Win), which no package registry here serves.
// Each editor is a small Windows Forms control: its value is the property EditValue, announced by
// the event EditValueChanged, so Windows Forms data bindings to "EditValue" work in both directions.
// Its settings live in a repository item (DevExpress.XtraEditors.Repository.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Where a button's image sits.
    /// </summary>
    public enum ImageLocation
    {
        Default,
        MiddleCenter
    }

    /// <summary>
    /// How a look-up editor highlights the item under the mouse.
    /// </summary>
    public enum HighlightStyle
    {
        Default,
        Standard,
        Skinned
    }

    /// <summary>
    /// Re-reads an editor's bound values when the bound item changes. Windows Forms on .NET pushes
    /// a changed property of the current item to the bound controls itself; Mono's CurrencyManager
    /// pushes only when the whole list is reset, so without this an editor would keep showing a
    /// value its view model has since changed.
    /// </summary>
    internal static class BoundValueRefresher
    {
        internal static void Attach(Control control)
        {
            control.DataBindings.CollectionChanged += (sender, e) =>
            {
                var binding = e.Element as Binding;
                var list = binding != null ? binding.DataSource as IBindingList : null;
                if (e.Action == CollectionChangeAction.Add && list != null)
                {
                    list.ListChanged += (listSender, listEvent) => OnListChanged(binding, listEvent);
                }
            };
        }

        private static void OnListChanged(Binding binding, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && binding.IsBinding
                && e.NewIndex == binding.BindingManagerBase.Position)
            {
                binding.ReadValue();
            }
        }
    }

    /// <summary>
    /// A text box whose value is its text.
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
            Properties.PropertiesChanged += (sender, e) => ApplyProperties();
            ApplyProperties();
            BoundValueRefresher.Attach(this);
        }

        /// <summary>
        /// Raised when the text changes.
        /// </summary>
        public event EventHandler EditValueChanged;

        /// <summary>
        /// The editor's settings; read-only and focusable are applied.
        /// </summary>
        public RepositoryItemTextEdit Properties { get; private set; }

        /// <summary>
        /// The text; null (or DBNull, which a binding pushes for null) clears it, other values are
        /// shown as their string.
        /// </summary>
        public object EditValue
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            var handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void ApplyProperties()
        {
            ReadOnly = Properties.ReadOnly;
            TabStop = Properties.AllowFocused;
        }
    }

    /// <summary>
    /// A numeric up/down box whose value is a decimal within MinValue and MaxValue.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit();
            Properties.PropertiesChanged += (sender, e) => ApplyProperties();
            ApplyProperties();
            BoundValueRefresher.Attach(this);
        }

        /// <summary>
        /// Raised when the number changes.
        /// </summary>
        public event EventHandler EditValueChanged;

        /// <summary>
        /// The editor's settings; the limits and read-only are applied.
        /// </summary>
        public RepositoryItemSpinEdit Properties { get; private set; }

        /// <summary>
        /// The number, as a decimal. Any number type may be set; it is limited to the range. Null
        /// (or DBNull) has no number to show, so the value stays.
        /// </summary>
        public object EditValue
        {
            get
            {
                return Value;
            }
            set
            {
                if (value == null || value is DBNull)
                {
                    return;
                }
                var number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                Value = Math.Max(Minimum, Math.Min(Maximum, number));
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            var handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void ApplyProperties()
        {
            if (Properties.MinValue == 0 && Properties.MaxValue == 0)
            {
                Minimum = decimal.MinValue;
                Maximum = decimal.MaxValue;
            }
            else
            {
                Minimum = Properties.MinValue;
                Maximum = Properties.MaxValue;
            }
            ReadOnly = Properties.ReadOnly;
            TabStop = Properties.AllowFocused;
        }
    }

    /// <summary>
    /// A drop-down list of the items of Properties.DataSource. The closed box shows the
    /// DisplayMember of the chosen item; the open list shows the visible Properties.Columns side by
    /// side. EditValue is the ValueMember of the chosen item. The list follows the data source's
    /// changes and keeps EditValue, so a value set before its item is listed is selected once it is.
    /// </summary>
    public class LookUpEdit : ComboBox, IPopupControl
    {
        private readonly List<object> mItems = new List<object>();
        private readonly List<object> mItemValues = new List<object>();
        private readonly PopupLookUpEditForm mPopupWindow;
        private IBindingList mBoundList;
        private object mEditValue;
        private bool mIsSelectingItem;
        private bool mIsPopupOpen;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            mPopupWindow = new PopupLookUpEditForm(this);
            Properties = new RepositoryItemLookUpEdit();
            Properties.PropertiesChanged += (sender, e) => ApplyProperties();
            ApplyProperties();
            BoundValueRefresher.Attach(this);
        }

        /// <summary>
        /// Raised when the value changes, by the user choosing an item or by setting EditValue.
        /// </summary>
        public event EventHandler EditValueChanged;

        /// <summary>
        /// The editor's settings: list, members, columns, drop-down rows, back colour.
        /// </summary>
        public RepositoryItemLookUpEdit Properties { get; private set; }

        /// <summary>
        /// The ValueMember of the chosen item. Setting it selects the item whose value equals it;
        /// while none does, nothing is selected and the value is kept. DBNull counts as null.
        /// </summary>
        public object EditValue
        {
            get
            {
                return mEditValue;
            }
            set
            {
                var newValue = value is DBNull ? null : value;
                if (Equals(mEditValue, newValue))
                {
                    return;
                }
                mEditValue = newValue;
                SelectItemOfEditValue();
                var handler = EditValueChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Whether the drop-down is open.
        /// </summary>
        public bool IsPopupOpen
        {
            get { return mIsPopupOpen; }
        }

        /// <summary>
        /// The open drop-down, or null while it is closed.
        /// </summary>
        object IPopupControl.PopupWindow
        {
            get { return mIsPopupOpen ? mPopupWindow : null; }
        }

        /// <summary>
        /// Opens the drop-down unless it is open.
        /// </summary>
        public void ShowPopup()
        {
            if (!mIsPopupOpen)
            {
                DroppedDown = true;
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            // The flag is set before Popup is raised, so a handler that asks IsPopupOpen sees the
            // drop-down as open and a ShowPopup call from it does nothing.
            mIsPopupOpen = true;
            base.OnDropDown(e);
            Properties.RaisePopup(this);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            mIsPopupOpen = false;
            base.OnDropDownClosed(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!mIsSelectingItem && SelectedIndex >= 0 && SelectedIndex < mItemValues.Count)
            {
                EditValue = mItemValues[SelectedIndex];
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < mItems.Count)
            {
                var columns = Properties.Columns.Where(c => c.Visible).ToList();
                if ((e.State & DrawItemState.ComboBoxEdit) != 0 || columns.Count == 0)
                {
                    CellText.Draw(e.Graphics, Items[e.Index].ToString(), e.Font, e.Bounds, HorzAlignment.Near, e.ForeColor);
                }
                else
                {
                    var totalWidth = columns.Sum(c => Math.Max(c.Width, 1));
                    var left = e.Bounds.Left;
                    foreach (var column in columns)
                    {
                        var width = e.Bounds.Width * Math.Max(column.Width, 1) / totalWidth;
                        var cell = new Rectangle(left, e.Bounds.Top, width, e.Bounds.Height);
                        CellText.Draw(e.Graphics, FormatCell(column, GetMemberValue(mItems[e.Index], column.FieldName)), e.Font, cell, column.Alignment, e.ForeColor);
                        left += width;
                    }
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BindList(null);
            }
            base.Dispose(disposing);
        }

        private static object GetMemberValue(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
            {
                return item;
            }
            var property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property != null ? property.GetValue(item) : null;
        }

        private static string FormatCell(LookUpColumnInfo column, object value)
        {
            var formattable = value as IFormattable;
            if (column.FormatType != FormatType.None && !string.IsNullOrEmpty(column.FormatString) && formattable != null)
            {
                return formattable.ToString(column.FormatString, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private void ApplyProperties()
        {
            if (Properties.Appearance.Options.UseBackColor)
            {
                BackColor = Properties.Appearance.BackColor;
            }
            MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            BindList(Properties.DataSource as IBindingList);
            ReadItems();
        }

        private void BindList(IBindingList list)
        {
            if (ReferenceEquals(list, mBoundList))
            {
                return;
            }
            if (mBoundList != null)
            {
                mBoundList.ListChanged -= BoundListOnListChanged;
            }
            mBoundList = list;
            if (mBoundList != null)
            {
                mBoundList.ListChanged += BoundListOnListChanged;
            }
        }

        private void BoundListOnListChanged(object sender, ListChangedEventArgs e)
        {
            ReadItems();
        }

        /// <summary>
        /// Reads the items from the data source, sorted by the sort column if one is set. The
        /// combo box's items are rebuilt only when texts or values differ, so the many resets a
        /// chained binding source raises neither flicker nor close an open drop-down. EditValue is
        /// kept and its item selected again.
        /// </summary>
        private void ReadItems()
        {
            var items = new List<object>();
            var dataSource = Properties.DataSource as IEnumerable;
            if (dataSource != null)
            {
                items.AddRange(dataSource.Cast<object>());
            }
            var sortColumnIndex = Properties.SortColumnIndex;
            if (sortColumnIndex >= 0 && sortColumnIndex < Properties.Columns.Count)
            {
                var fieldName = Properties.Columns[sortColumnIndex].FieldName;
                items = items.OrderBy(item => GetMemberValue(item, fieldName), Comparer<object>.Default).ToList();
            }
            var texts = items.Select(item => Convert.ToString(GetMemberValue(item, Properties.DisplayMember), CultureInfo.CurrentCulture)).ToList();
            var values = items.Select(item => GetMemberValue(item, Properties.ValueMember)).ToList();

            var unchanged = items.SequenceEqual(mItems) && values.SequenceEqual(mItemValues)
                && texts.SequenceEqual(Items.Cast<object>().Select(text => (string)text));
            if (!unchanged)
            {
                mIsSelectingItem = true;
                try
                {
                    BeginUpdate();
                    Items.Clear();
                    Items.AddRange(texts.Cast<object>().ToArray());
                    EndUpdate();
                    mItems.Clear();
                    mItems.AddRange(items);
                    mItemValues.Clear();
                    mItemValues.AddRange(values);
                }
                finally
                {
                    mIsSelectingItem = false;
                }
            }
            SelectItemOfEditValue();
        }

        private void SelectItemOfEditValue()
        {
            var index = mItemValues.FindIndex(value => Equals(value, mEditValue));
            if (index == SelectedIndex)
            {
                return;
            }
            mIsSelectingItem = true;
            try
            {
                SelectedIndex = index;
            }
            finally
            {
                mIsSelectingItem = false;
            }
        }
    }

    /// <summary>
    /// A label that takes its colour and font from <see cref="Appearance"/> when they are set.
    /// </summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject();
        }

        /// <summary>
        /// Fore colour and font of the label; a set (non-empty) value wins over the control's own.
        /// </summary>
        public AppearanceObject Appearance { get; private set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            if (Appearance.ForeColor != Color.Empty)
            {
                ForeColor = Appearance.ForeColor;
            }
            if (Appearance.Font != null)
            {
                Font = Appearance.Font;
            }
            base.OnHandleCreated(e);
        }
    }

    /// <summary>
    /// A push button.
    /// </summary>
    public class SimpleButton : Button
    {
    }

    /// <summary>
    /// A panel that takes its back colour from <see cref="Appearance"/> when
    /// <c>Options.UseBackColor</c> is set, at the end of its initialization.
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject();
        }

        /// <summary>
        /// Back colour of the panel.
        /// </summary>
        public AppearanceObject Appearance { get; private set; }

        /// <summary>
        /// Suspends the layout while the designer sets the panel up.
        /// </summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        /// <summary>
        /// Applies the appearance and resumes the layout.
        /// </summary>
        public void EndInit()
        {
            if (Appearance.Options.UseBackColor)
            {
                BackColor = Appearance.BackColor;
            }
            ResumeLayout();
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// The open drop-down of a <see cref="LookUpEdit"/>; its width is the width of the combo box's
    /// drop-down list.
    /// </summary>
    public class PopupLookUpEditForm
    {
        private readonly ComboBox mOwner;

        internal PopupLookUpEditForm(ComboBox owner)
        {
            mOwner = owner;
        }

        /// <summary>
        /// Width of the drop-down list in pixels.
        /// </summary>
        public int Width
        {
            get { return mOwner.DropDownWidth; }
            set { mOwner.DropDownWidth = value; }
        }
    }
}

namespace DevExpress.Utils.Win
{
    /// <summary>
    /// A control with a drop-down window.
    /// </summary>
    public interface IPopupControl
    {
        /// <summary>
        /// The open drop-down window, or null while it is closed.
        /// </summary>
        object PopupWindow { get; }
    }
}
