// Stand-in for the checked list box of the DevExpress WinForms editors (DevExpress.XtraEditors.CheckedListBoxControl
// and its item, DevExpress.XtraEditors.Controls.CheckedListBoxItem), which no package registry here
// serves. It is the Windows Forms CheckedListBox holding CheckedListBoxItem objects: the list shows
// their Description, an item follows the user's clicks in its CheckState, and a disabled item keeps
// the state it has.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A list of items, each with a check box.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        #region // constructor/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckedListBoxControl"/> class.
        /// </summary>
        public CheckedListBoxControl()
        {
            mItems = new CheckedListBoxItemCollection(this);
        }

        #endregion // constructor/destructor

        #region // properties

        /// <summary>
        /// Gets the items of the list.
        /// </summary>
        public new CheckedListBoxItemCollection Items
        {
            get { return mItems; }
        }

        #endregion // properties

        #region // methods

        /// <summary>
        /// Suspends drawing while the designer sets the control up.
        /// </summary>
        public void BeginInit()
        {
            BeginUpdate();
        }

        /// <summary>
        /// Resumes drawing once the designer has set the control up.
        /// </summary>
        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>
        /// Keeps a disabled item at its state and stores the new state of an enabled one in its item.
        /// </summary>
        /// <param name="ice">The change of the check state.</param>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            var item = base.Items[ice.Index] as CheckedListBoxItem;
            if (item != null && !item.Enabled)
            {
                // Compared with the item's own state, not the list's current one, so the initial
                // state given to Add is taken over even for a disabled item.
                ice.NewValue = item.CheckState;
            }

            base.OnItemCheck(ice);

            if (item != null)
            {
                item.CheckState = ice.NewValue;
            }
        }

        /// <summary>
        /// Draws a disabled item in the grey of disabled text.
        /// </summary>
        /// <param name="e">What to draw.</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            var item = (e.Index >= 0 && e.Index < base.Items.Count) ? base.Items[e.Index] as CheckedListBoxItem : null;
            if (item != null && !item.Enabled)
            {
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, SystemColors.GrayText, e.BackColor);
            }
            base.OnDrawItem(e);
        }

        #endregion // methods

        #region // nested types

        /// <summary>
        /// The items of a <see cref="CheckedListBoxControl"/>; it enumerates <see cref="CheckedListBoxItem"/> objects.
        /// </summary>
        public class CheckedListBoxItemCollection : IEnumerable<CheckedListBoxItem>
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CheckedListBoxItemCollection"/> class.
            /// </summary>
            /// <param name="owner">The list whose items these are.</param>
            internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
            {
                mOwner = owner;
            }

            /// <summary>
            /// Adds an item at the end of the list.
            /// </summary>
            /// <param name="value">The object the item stands for.</param>
            /// <param name="description">The text shown for the item.</param>
            /// <param name="checkState">The initial check state.</param>
            /// <param name="enabled">Whether the user may change the check state.</param>
            /// <returns>The index of the new item.</returns>
            public int Add(object value, string description, CheckState checkState, bool enabled)
            {
                var item = new CheckedListBoxItem(value, description, checkState, enabled);
                return ((CheckedListBox)mOwner).Items.Add(item, checkState);
            }

            /// <summary>
            /// Returns an enumerator over the items, first to last.
            /// </summary>
            /// <returns>The enumerator.</returns>
            public IEnumerator<CheckedListBoxItem> GetEnumerator()
            {
                foreach (CheckedListBoxItem item in ((CheckedListBox)mOwner).Items)
                {
                    yield return item;
                }
            }

            /// <summary>
            /// Returns an enumerator over the items, first to last.
            /// </summary>
            /// <returns>The enumerator.</returns>
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            /// <summary>
            /// The list whose items these are.
            /// </summary>
            private readonly CheckedListBoxControl mOwner;
        }

        #endregion // nested types

        #region // member variables

        /// <summary>
        /// The items, over the list's own item collection.
        /// </summary>
        private readonly CheckedListBoxItemCollection mItems;

        #endregion // member variables
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// An item of a <see cref="DevExpress.XtraEditors.CheckedListBoxControl"/>.
    /// </summary>
    public class CheckedListBoxItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckedListBoxItem"/> class.
        /// </summary>
        /// <param name="value">The object the item stands for.</param>
        /// <param name="description">The text shown for the item.</param>
        /// <param name="checkState">The check state.</param>
        /// <param name="enabled">Whether the user may change the check state.</param>
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
            Enabled = enabled;
        }

        /// <summary>
        /// Gets or sets the object the item stands for.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Gets or sets the text shown for the item.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the check state; the list keeps it up to date with the user's clicks.
        /// </summary>
        public CheckState CheckState { get; set; }

        /// <summary>
        /// Gets or sets whether the user may change the check state.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Returns the text the list shows for the item.
        /// </summary>
        /// <returns>The description.</returns>
        public override string ToString()
        {
            return Description;
        }
    }
}
