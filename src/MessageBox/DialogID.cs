/*
 * Enumerates identifiers for each kind of message box or dialog, grouped by the area that raises
 * it. In non-interactive mode the ID is what matches a dialog to a queued answer.
 */
using System.Windows.Forms;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// Dialog ID of an MessageBox. Must be specified on construction of the box.
    /// </summary>
    public enum DialogID
    {
        /// <summary>
        /// Set to -1 so the named IDs count up from 0; the non-interactive paths reject this value.
        /// </summary>
        Undefined = -1,
        ProjectView_AskChangeContext,
        ProjectView_AskItemNotVisibleInWsp,
        ProjectView_AskDeleteItem,
        ProjectView_AskDeleteItems,
        ProjectView_AskRemoveItem,
        ProjectView_AskRemoveItems,

        SearchAndReplace_StartOfSearchReached,
        SearchAndReplace_NoMoreOccurrences,
        SearchAndReplace_TextNotFound,
        SearchAndReplace_CountOccurrencesReplaced,

        CaplNavigator_Delete,

        TestTableEditor_PasteOnlyPartlyPossible,

        ParameterEditor_AskDeleteParameter,

        CtrlVars_AskDeleteCtrlVar, 
        CtrlVars_AskOverwriteRestriction, 

        TestDiagramEditor_LicenseRequired, 

        TypeLibGen_AskChangeNamespaces,

        CB_UpdateSysEnv_UseNewConfig,

        TestSequenceDiagram_RemoveTransition,

        TcAttributes_AskDeleteAttribute,
    }

}
