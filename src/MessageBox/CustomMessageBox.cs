using System.Windows.Forms;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// Custom message box which can be used for info to the user.
    /// </summary>
    public class CustomMessageBox : MessageBoxBase
    {
        /// <summary>
        /// All values are fixed at construction; IsHideable is not overridden, so this box is never
        /// hideable and never stores an answer.
        /// </summary>
        private readonly string mContent;
        private readonly DialogID mID;
        private readonly MessageBoxButtons mButtons;
        private readonly MessageBoxIcon mIcon;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomMessageBox"/> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="text">The text.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="icon">The icon.</param>
        public CustomMessageBox(DialogID id, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The id only names the box; since IsHideable stays false it is not used to load or
            // save settings.
            mID = id;
            mContent = text;
            mButtons = buttons;
            mIcon = icon;
        }

        /// <summary>
        /// Gets the type of message box.
        /// </summary>
        /// <value>The type.</value>
        public override DialogID ID
        {
            get 
            {
                return mID;
            }
        }

        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <value>The content.</value>
        public override string Content
        {
            get
            {
                return mContent;
            }
        }

        /// <summary>
        /// Gets the buttons.
        /// </summary>
        /// <value>The buttons.</value>
        public override MessageBoxButtons Buttons
        {
            get 
            {
                return mButtons; 
            }
        }

        /// <summary>
        /// Gets the type of the icon.
        /// </summary>
        /// <value>The type of the icon.</value>
        public override MessageBoxIcon IconType
        {
            get 
            {
                return mIcon; 
            }
        }
    }
}
