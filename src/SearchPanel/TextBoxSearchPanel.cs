/*
 * Search box user control with previous and next buttons. It forwards the box's TextChanged event
 * and the buttons' clicks to the public delegate fields. While the box is empty and unfocused, it
 * shows italic placeholder text. Entering the box clears the placeholder and switches to a regular
 * font, and leaving it with only whitespace restores the placeholder. Pressing Return acts like a
 * Next click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using Vector.ITE.SharedResources;
using Vector.ITE.SharedResources.Generic;
using Vector.ITE.Utilities;

namespace Vector.ITE.ApplicationReusables.SearchPanel
{
    public partial class TextBoxSearchPanel : UserControl
    {
        /// <summary>
        /// These are plain delegate fields, not events: assigning with = replaces any earlier
        /// handler.
        /// </summary>
        public EventHandler OnPreviousClick;

        public EventHandler OnNextClick;

        public EventHandler OnTextBoxTextChanged;

        public TextBoxSearchPanel()
        {
            InitializeComponent();

            // No handler can be attached yet, so setting the placeholder here notifies nobody.
            mTextBoxSearch.Text = GUIResources.EmtpySearchTextBoxString;
            mTextBoxSearch.Font = new Font(mTextBoxSearch.Font, FontStyle.Italic);

            // The tooltip goes into the designer's container, so Dispose releases it with the panel.
            components = new System.ComponentModel.Container();
            ToolTip toolTip1 = new ToolTip(components);
            toolTip1.SetToolTip(mBtnNextResult, GUIResources.BtnSearchNextToolTip);
            toolTip1.SetToolTip(mBtnPreviousResult, GUIResources.BtnSearchPrevToolTip);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                // Images are not loaded in the designer, which keeps MainImageList out of
                // design-time rendering.
                if (!DesignMode)
                {
                    InitControl();
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged; the finally block still lets the base class finish
                // handle creation.
                LogManager.GetCurrentClassLogger().ErrorException("TextBoxSearchPanel.OnHandleCreated() failed.", ex);
            }
            finally
            {
                base.OnHandleCreated(e);
            }
        }

        private void InitControl()
        {
            mBtnNextResult.Image = MainImageList.Instance.GetImage(MainImageList.IconIndex.ArrowDownHover);
            mBtnPreviousResult.Image = MainImageList.Instance.GetImage(MainImageList.IconIndex.ArrowUpHover);
        }

        /// <summary>
        /// While the placeholder is shown, this returns the placeholder string itself, so a caller
        /// detecting an empty search must compare against GUIResources.EmtpySearchTextBoxString.
        /// </summary>
        public string GetSearchText()
        {
            return mTextBoxSearch.Text;
        }

        private void OnTextBoxSearchEnter(object sender, EventArgs e)
        {
            if (mTextBoxSearch.Text.Equals(GUIResources.EmtpySearchTextBoxString))
            {
                // Setting Text raises TextChanged, so OnTextBoxTextChanged also fires when the
                // placeholder is cleared or restored.
                mTextBoxSearch.Text = "";
                mTextBoxSearch.Font = new Font(mTextBoxSearch.Font, FontStyle.Regular);
            }
        }

        private void OnTextBoxSearchLeave(object sender, EventArgs e)
        {
            // Because of Trim, text of only spaces counts as empty and is replaced by the
            // placeholder.
            if (mTextBoxSearch.Text.Trim().Length == 0)
            {
                mTextBoxSearch.Text = GUIResources.EmtpySearchTextBoxString;
                mTextBoxSearch.Font = new Font(mTextBoxSearch.Font, FontStyle.Italic);
            }
        }

        private void OnBtnPreviousResult_Click(object sender, EventArgs e)
        {
            if (OnPreviousClick != null)
            {
                OnPreviousClick(sender, e);
            }
        }

        private void OnBtnNextResult_Click(object sender, EventArgs e)
        {
            if (OnNextClick != null)
            {
                OnNextClick(sender, e);
            }
        }

        private void OnTextBoxSearchTextChanged(object sender, EventArgs e)
        {
            if (OnTextBoxTextChanged != null)
            {
                OnTextBoxTextChanged(sender, e);
            }
        }

        private void OnTextBoxSearchKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The panel itself is passed as sender, with the KeyEventArgs, instead of the
                // button a click would pass.
                OnBtnNextResult_Click(this, e);
            }
        }

        public void FocusNextButton()
        {
            mBtnNextResult.Focus();
        }

        public void FocusPreviousButton()
        {
            mBtnPreviousResult.Focus();
        }
    }
}
