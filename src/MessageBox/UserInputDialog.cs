using System;
using System.Windows.Forms;

using Vector.ITE.Utilities;
using Vector.ValidationFramework;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// dialog to ask user for a text input
    /// </summary>
    public partial class UserInputDialog : Form
    {
        /// <summary>
        /// Implementations must set errorText whenever they return false; it is shown to the user
        /// as is.
        /// </summary>
        public interface IInputValidator
        {
            /// <summary>
            /// Checks whether the input is fine or if there are any issues
            /// </summary>
            /// <param name="text">The input to check.</param>
            /// <param name="errorText">The error text if the input is not valid.</param>
            /// <returns><c>true</c> if the input is valid.</returns>
            bool InputIsValid(string text, out string errorText);
        }

        // validator for the validation feedback
        private GUIValidator mGuiValidator = new GUIValidator();
        /// <summary>
        /// Null means every input, including an empty one, is accepted.
        /// </summary>
        private IInputValidator mInputValidator;

        public UserInputDialog(bool hideTitleBar = false, IInputValidator inputValidator = null)
        {
            mInputValidator = inputValidator;
            InitializeComponent();

            if (hideTitleBar)
            {
                SuspendLayout();
                ShowInTaskbar = false;
                FormBorderStyle = FormBorderStyle.None;
                panMain.BorderStyle = BorderStyle.FixedSingle;
                ResumeLayout(false);
                PerformLayout();
            }

            // The handler releases the validator objects when the form is disposed.
            Disposed += OnDispose;
        }

        private void OnDispose(object sender, EventArgs e)
        {
            // unsubscribe event
            Disposed -= OnDispose;

            // dispose and delete validation stuff
            mGuiValidator.Dispose();
            // Fields are nulled after disposal; any later text change would fail on mGuiValidator.
            mGuiValidator = null;
            mInputValidator = null;
        }

        /// <summary>
        /// Returns the text the user has specified
        /// </summary>
        public string UserInput { get; private set; }

        /// <summary>
        /// Closes the form with OK only when the input is valid; the OK button has no DialogResult of its own.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            // validate input
            string errorText = string.Empty;
            bool isValid = ((mInputValidator == null) || mInputValidator.InputIsValid(tbUserInput.Text, out errorText));

            if (!isValid)
            {
                System.Windows.Forms.MessageBox.Show(errorText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The result stays None, so the dialog stays open after the error is shown; UserInput
                // keeps its previous value.
                DialogResult = DialogResult.None;
                return;
            }

            UserInput = tbUserInput.Text;
            DialogResult = DialogResult.OK;
        }

        void tbUserInput_TextChanged(object sender, EventArgs e)
        {
            string errorText = string.Empty;
            bool isValid = ((mInputValidator == null) || mInputValidator.InputIsValid(tbUserInput.Text, out errorText));

            // ok button is enabled as long as the input is valid
            btnOK.Enabled = isValid;

            // clear valdiation feedback
            mGuiValidator.General.Reset(true, true);
            // Feedback is reset and the text box remapped on every change so an old error does not
            // stay after the input becomes valid.
            mGuiValidator.Control.StoreMapping(tbUserInput, this, "UserInput");

            if (!isValid)
            {
                // set validation feedback
                mGuiValidator.ResultCollector.SetErrorText((uint)EnumValidationFrameworkClasses.UserRequest, this, "UserInput", errorText);
            }
            mGuiValidator.General.ActivateErrorProvidersForFormatAndModelErrors();
        }

        /// <summary>
        /// Indicates whether the dialog can be shown or whether test mode is active and the dialog should be bypassed.
        /// </summary>
        public bool CanShowDialog
        {
            get
            {
                if (AutomaticTestMode.Enabled)
                {
                    return false;
                }

                // A dialog whose DialogResult is already set is treated as answered and is not
                // shown again.
                return (DialogResult == DialogResult.None);
            }
        }

        /// <summary>
        /// Execute this message box.
        /// </summary>
        /// <returns>The result of the dialog.</returns>
        public DialogResult ShowDialog(string text, string defaultValue, string caption = "", IWin32Window owner = null)
        {
            if (String.IsNullOrEmpty(caption))
            {
                caption = Application.ProductName;
            }

            lblInputText.Text = text;
            tbUserInput.Text = defaultValue;

            this.Text = caption;

            // In automatic test mode the default value is accepted as input and OK is returned
            // without showing the form or running the validator.
            if (!CanShowDialog)
            {
                UserInput = tbUserInput.Text;
                return DialogResult.OK;
            }

            // resize dialog
            System.Drawing.Size size = lblInputText.GetPreferredSize(lblInputText.Size);

            if (size.Height > lblInputText.Height)
            {
                // Grows by the extra label height plus 4 px, in the same way as the message boxes.
                Height = Height + 4 + (size.Height - lblInputText.Height);
            }

            return (ShowDialog(owner));
        }
    }
}
