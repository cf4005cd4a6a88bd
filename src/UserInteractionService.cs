/*
 * Lazily created singleton that routes modal forms and message boxes either to the real UI or,
 * when interaction is disabled, to a FIFO of scripted answers. In non-interactive mode each dialog
 * takes the queue head only when its ID matches and throws otherwise; every substituted result is
 * logged and appended to a history list. A typical sequence is to disable interaction, enqueue
 * answers with AddDialogResponse in the order the dialogs will appear, run the code, inspect
 * GetShownDialogs, then Reset. Message boxes also load and save their settings when interactive,
 * and a hidden box returns a result without being shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NLog;
using Vector.ITE.ApplicationReusables.MessageBox;

namespace Vector.ITE.ApplicationReusables
{
    #region Methods for batch mode
    public class UserInteractionService
    {
        #region Fields

        private const string mErrorUndefinedID = "DialogID.Undefined is not a valid value in non-interactive mode";
        /// <summary>
        /// Only the head is ever compared, so answers must be enqueued in the exact order the
        /// dialogs are raised.
        /// </summary>
        private readonly Queue<KeyValuePair<DialogID, DialogResult>> mDialogResponses;
        /// <summary>
        /// Filled only by RememberResult, so it holds substituted dialogs and never interactive
        /// ones.
        /// </summary>
        private readonly List<KeyValuePair<DialogID, DialogResult>> mShownDialogs;
        private static UserInteractionService sInstance;

        #endregion

        #region ctor

        private UserInteractionService()
        {
            mDialogResponses = new Queue<KeyValuePair<DialogID, DialogResult>>();
            mShownDialogs = new List<KeyValuePair<DialogID, DialogResult>>();

            // Starts interactive; callers switch it off to script answers.
            EnableUserInteraction = true;
        }

        #endregion

        #region Properties

        public static UserInteractionService Instance
        {
            // Created on the first access and then reused, so queued answers and history persist
            // across callers until Reset.
            get { return sInstance ?? (sInstance = new UserInteractionService()); }
        }

        public bool EnableUserInteraction { get; set; }

        #endregion

        #region Methods

        public DialogResult ShowDialog(Form dialog, DialogID id, IWin32Window owner = null)
        {
            if (dialog == null) throw new ArgumentNullException("dialog");
            // Undefined is accepted interactively because no queue lookup happens then.
            if (!EnableUserInteraction && id == DialogID.Undefined) throw new ArgumentOutOfRangeException("id", mErrorUndefinedID);

            return ShowForm(dialog, id, owner);
        }

        public DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, DialogID id = DialogID.Undefined, IWin32Window owner = null)
        {
            // The box is disposed after its result has been returned from the inner call.
            using (CustomMessageBox msgBox = new CustomMessageBox(id, text, buttons, icon))
            {
                return ShowMessageBox(msgBox, owner);
            }
        }

        public DialogResult ShowMessageBox(MessageBoxBase msgBox, IWin32Window owner = null)
        {
            if (msgBox == null) throw new ArgumentNullException("msgBox");
            if (!EnableUserInteraction && msgBox.ID == DialogID.Undefined) throw new ArgumentOutOfRangeException("msgBox.ID", mErrorUndefinedID);

            if (EnableUserInteraction)
            {
                // Settings are read only interactively; in non-interactive mode the box keeps the
                // state it was constructed with.
                msgBox.LoadSettings();
            }

            if (msgBox.IsHidden)
            {
                // A hidden box is not shown. Interactively it yields the remembered answer that
                // LoadSettings read; in non-interactive mode the fixed default for its ID, which
                // throws for IDs outside that table.
                return RememberResult(msgBox.ID, EnableUserInteraction ? msgBox.DialogResult : GetHideableUncheckedValue(msgBox.ID));
            }

            DialogResult result = ShowForm(msgBox, msgBox.ID, owner);
            // A cancelled box leaves its stored settings untouched, and non-interactive runs never
            // save.
            if (EnableUserInteraction && result != DialogResult.Cancel)
            {
                msgBox.SaveSettings();
            }

            return result;
        }

        public void AddDialogResponse(DialogID id, DialogResult result)
        {
            // Checked at enqueue time, so a bad answer fails during setup rather than when a
            // dialog is matched.
            if (id == DialogID.Undefined) throw new ArgumentOutOfRangeException("id", mErrorUndefinedID);

            mDialogResponses.Enqueue(new KeyValuePair<DialogID, DialogResult>(id, result));
        }

        public IEnumerable<KeyValuePair<DialogID, DialogResult>> GetShownDialogs()
        {
            // Returns a snapshot copy, so callers cannot alter the history and later dialogs do
            // not change an enumeration already in progress.
            return mShownDialogs.ToList();
        }

        public void Reset()
        {
            // Clears answers and history only; EnableUserInteraction keeps its current value.
            mDialogResponses.Clear();
            mShownDialogs.Clear();
        }
        #endregion

        #region Private Methods

        private DialogResult ShowForm(Form form, DialogID id, IWin32Window owner)
        {
            if (EnableUserInteraction)
            {
                // Interactive results are returned directly and never recorded.
                return form.ShowDialog(owner);
            }

            return RememberResult(id, GetNonInteractiveResult(id));
        }

        private DialogResult GetNonInteractiveResult(DialogID id)
        {
            if (id == DialogID.Undefined) throw new ArgumentOutOfRangeException("id", mErrorUndefinedID);

            // Example: with the queue holding (A, Yes) then (B, No), a dialog with ID B sees A at
            // the head, throws, and leaves both entries queued. An empty queue also throws.
            if (mDialogResponses.Count > 0)
            {
                KeyValuePair<DialogID, DialogResult> nextResponse = mDialogResponses.Peek();
                if (nextResponse.Key == id)
                {
                    mDialogResponses.Dequeue();
                    return nextResponse.Value;
                }
            }

            throw new Exception(String.Format("No matching response for ID '{0}' found. Error in test system!", id));
        }

        private DialogResult RememberResult(DialogID id, DialogResult result)
        {
            if (!EnableUserInteraction)
            {
                mShownDialogs.Add(new KeyValuePair<DialogID, DialogResult>(id, result));
                LogManager.GetCurrentClassLogger().Info(
                    "Dialog '{0}' was substituted with result '{1}' in non-interactive mode.", id, result);
            }

            return result;
        }

        /// <summary>
        /// Gives the fixed answer a hidden box yields in non-interactive mode. For example,
        /// TypeLibGen_AskChangeNamespaces gives No and the delete prompts give Yes. Any ID not
        /// listed, including Undefined and ProjectView_AskChangeContext's neighbours outside the
        /// table, throws.
        /// </summary>
        public static DialogResult GetHideableUncheckedValue(DialogID id)
        {
            switch(id)
            {
                case MessageBox.DialogID.ProjectView_AskDeleteItem:
                case MessageBox.DialogID.ProjectView_AskDeleteItems:
                case MessageBox.DialogID.ProjectView_AskRemoveItem:
                case MessageBox.DialogID.ProjectView_AskRemoveItems:
                case MessageBox.DialogID.CaplNavigator_Delete:
                case MessageBox.DialogID.ParameterEditor_AskDeleteParameter:
                case MessageBox.DialogID.CtrlVars_AskDeleteCtrlVar:
                case MessageBox.DialogID.CtrlVars_AskOverwriteRestriction:
                case MessageBox.DialogID.TcAttributes_AskDeleteAttribute:
                    return DialogResult.Yes;

                case MessageBox.DialogID.ProjectView_AskChangeContext:
                    return DialogResult.Yes;

                case MessageBox.DialogID.ProjectView_AskItemNotVisibleInWsp:
                    return DialogResult.OK;

                case MessageBox.DialogID.TypeLibGen_AskChangeNamespaces:
                    return DialogResult.No;

                case MessageBox.DialogID.CB_UpdateSysEnv_UseNewConfig:
                    return DialogResult.Yes;

                case MessageBox.DialogID.TestTableEditor_PasteOnlyPartlyPossible:
                    return DialogResult.OK;
                                
                case MessageBox.DialogID.TestSequenceDiagram_RemoveTransition:
                    return DialogResult.Yes;

                case MessageBox.DialogID.SearchAndReplace_StartOfSearchReached:
                case MessageBox.DialogID.SearchAndReplace_NoMoreOccurrences:
                case MessageBox.DialogID.SearchAndReplace_TextNotFound:
                case MessageBox.DialogID.SearchAndReplace_CountOccurrencesReplaced:
                    return DialogResult.OK;

                case MessageBox.DialogID.TestDiagramEditor_LicenseRequired:
                    return DialogResult.OK;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }

    #endregion
}
