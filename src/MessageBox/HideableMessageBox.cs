using System.Windows.Forms;

using Vector.ITE.SharedResources;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// Message box which can be hidden by the user.
    /// </summary>
    public class HideableMessageBox : MessageBoxBase
    {

        #region // constructor/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HideableMessageBox"/> class.
        /// </summary>
        /// <param name="id">The type.</param>
        /// <param name="text">The text.</param>
        public HideableMessageBox(DialogID id, string text)
            : this (id)
        {
            // Content is set after the base constructor runs; subclasses using the protected
            // constructor must assign mContent themselves.
            mContent = text;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HideableMessageBox"/> class.
        /// </summary>
        /// <param name="id">The type.</param>
        protected HideableMessageBox(DialogID id)
        {
            mID = id;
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
                return true;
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
                // Buttons and icon depend only on the ID, so both switches must be extended
                // together when a new hideable ID is added; unknown IDs fall back to OK with an
                // exclamation icon.
                switch (mID)
                {
                    case DialogID.ProjectView_AskChangeContext:
                        return MessageBoxButtons.YesNo;
                    case DialogID.ProjectView_AskItemNotVisibleInWsp:
                        return MessageBoxButtons.OK;
                    case DialogID.SearchAndReplace_StartOfSearchReached:
                    case DialogID.SearchAndReplace_NoMoreOccurrences:
                    case DialogID.SearchAndReplace_TextNotFound:
                    case DialogID.SearchAndReplace_CountOccurrencesReplaced:
                        return MessageBoxButtons.OK;
                    case DialogID.TestTableEditor_PasteOnlyPartlyPossible:
                        return MessageBoxButtons.OKCancel;
                    case DialogID.CtrlVars_AskOverwriteRestriction:
                        return MessageBoxButtons.YesNo;
                    case DialogID.TestDiagramEditor_LicenseRequired:
                        return MessageBoxButtons.OK;
                    case DialogID.TypeLibGen_AskChangeNamespaces:
                        return MessageBoxButtons.YesNo;
                    case DialogID.CB_UpdateSysEnv_UseNewConfig:
                        // With a Cancel option the check box becomes "remember answer", and a
                        // cancel answer is not stored.
                        return MessageBoxButtons.YesNoCancel;
                    default:
                        return MessageBoxButtons.OK;
                }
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
                switch (mID)
                {
                    case DialogID.ProjectView_AskChangeContext:
                        return MessageBoxIcon.Question;
                    case DialogID.ProjectView_AskItemNotVisibleInWsp:
                        return MessageBoxIcon.Information;
                    case DialogID.SearchAndReplace_StartOfSearchReached:
                    case DialogID.SearchAndReplace_NoMoreOccurrences:
                    case DialogID.SearchAndReplace_TextNotFound:
                    case DialogID.SearchAndReplace_CountOccurrencesReplaced:
                        return MessageBoxIcon.Information;
                    case DialogID.TestTableEditor_PasteOnlyPartlyPossible:
                        return MessageBoxIcon.Exclamation;
                    case DialogID.CtrlVars_AskOverwriteRestriction:
                        return MessageBoxIcon.Exclamation;
                    case DialogID.TestDiagramEditor_LicenseRequired:
                        return MessageBoxIcon.Error;
                    case DialogID.TypeLibGen_AskChangeNamespaces:
                        return MessageBoxIcon.Exclamation;
                    case DialogID.CB_UpdateSysEnv_UseNewConfig:
                        return MessageBoxIcon.Question;
                    default:
                        return MessageBoxIcon.Exclamation;
                }
            }
        }

        #endregion // properties

        #region // member variables

        // type of box
        protected readonly DialogID mID;

        // contents of message
        protected string mContent;

        #endregion // member variables
    }
}
