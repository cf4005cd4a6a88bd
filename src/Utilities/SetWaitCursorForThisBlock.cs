using System;
using System.Windows.Forms;

namespace Vector.ITE.Utilities
{
    /// <summary>
    /// Shows the wait cursor from construction until Dispose; meant for a using block.
    /// With a form, the form's UseWaitCursor is set; without one, Cursor.Current is set.
    /// Dispose restores what was there before.
    /// </summary>
    public class SetWaitCursorForThisBlock : IDisposable
    {
        private readonly Form mForm;
        private readonly bool mPreviousUseWaitCursor;
        private readonly Cursor mPreviousCursor;

        /// <summary>
        /// Shows the wait cursor.
        /// </summary>
        /// <param name="form">The form to show it on, or null for the current cursor.</param>
        public SetWaitCursorForThisBlock(Form form)
        {
            mForm = form;
            if (mForm != null)
            {
                mPreviousUseWaitCursor = mForm.UseWaitCursor;
                mForm.UseWaitCursor = true;
            }
            else
            {
                mPreviousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Restores the cursor shown before.
        /// </summary>
        public void Dispose()
        {
            if (mForm != null)
            {
                mForm.UseWaitCursor = mPreviousUseWaitCursor;
            }
            else
            {
                Cursor.Current = mPreviousCursor;
            }
        }
    }
}
