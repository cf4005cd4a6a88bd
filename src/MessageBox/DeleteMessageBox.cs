using System;
using System.Text;
using System.Windows.Forms;

using Vector.ITE.SharedResources;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// Custom message box which says something about deleting that can also be hidden.
    /// </summary>
    public class DeleteMessageBox : HideableMessageBox
    {
        #region // constructor/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteMessageBox"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="objectType">Type of the object.</param>
        /// <param name="name">The name.</param>
        /// <param name="additionalText">The additional text.</param>
        public DeleteMessageBox(DialogID type, string objectType, string name = "", string additionalText = "")
            : base(type)
        {
            // prepare content
            var objectText = new StringBuilder();
            // Builds "<objectType> '<name>'" with the space only when both parts exist; with
            // neither, the text is empty and the format gets an empty argument.
            if (!String.IsNullOrEmpty(objectType))
            {
                objectText.Append(objectType);
            }
            if (!String.IsNullOrEmpty(name))
            {
                if (!String.IsNullOrEmpty(objectType))
                {
                    objectText.Append(' ');
                }
                objectText.AppendFormat("'{0}'", name);
            }

            var content = new StringBuilder();
            // The ID picks the question wording; IDs without a case use the generic delete text.
            if (mID == DialogID.ProjectView_AskRemoveItem)
            {
                content.AppendFormat(StringResources.AskRemoveItem, objectText);
            }
            else if (mID == DialogID.ProjectView_AskRemoveItems)
            {
                content.AppendFormat(StringResources.AskRemoveItems, objectText);
            }
            else if (mID == DialogID.ProjectView_AskDeleteItem)
            {
                content.AppendFormat(StringResources.AskDeleteItemOnFileSystem, objectText);
            }
            else if (mID == DialogID.ProjectView_AskDeleteItems)
            {
                content.AppendFormat(StringResources.AskDeleteItemsOnFileSystem, objectText);
            }
            else if(mID == DialogID.TestSequenceDiagram_RemoveTransition)
            {
                // do nothing message box is not needed in this case
            }
            else
            {
                content.AppendFormat(StringResources.AskDeleteItem, objectText);
            }

            // The additional text follows on a new line after the question.
            if (!string.IsNullOrEmpty(additionalText))
            {
                content.AppendLine();
                content.Append(additionalText);
            }

            mContent = content.ToString();
        }

        #endregion // constructor/destructor

        #region // properties

        /// <summary>
        /// Gets the type of message box.
        /// </summary>
        /// <value>The type.</value>
        public override DialogID ID
        {
            get
            {
                // use same settings for all deletings
                if (mID == DialogID.ProjectView_AskRemoveItems)
                {
                    // Single and multiple remove questions share one stored answer, so remembering
                    // one also answers the other.
                    return DialogID.ProjectView_AskRemoveItem;
                }

                return mID;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this message box is hideable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this message box is hideable; otherwise, <c>false</c>.
        /// </value>
        public override bool IsHideable
        {
            get
            {
                // Deleting from the file system always asks, so those two IDs can never be hidden
                // or remembered.
                return (mID != DialogID.ProjectView_AskDeleteItem
                        && mID != DialogID.ProjectView_AskDeleteItems);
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
                // Every delete question is a Yes/No choice, so the hideable check box reads as
                // "don't show again".
                return MessageBoxButtons.YesNo;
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
                return MessageBoxIcon.Question;
            }
        }

        #endregion // properties
    }
}
