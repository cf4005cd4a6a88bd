using System;
using System.Windows.Forms;
using Vector.ITE.SharedResources;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// Dialog that extends the standard MessageBox to ask for "Save" - if project's files are read only
    /// </summary>
    public class SaveReadOnlyProjectDialog : SaveReadOnlyDialog
    {
        /// <summary>
        /// The base constructor first sizes the top label for an empty file name; the text set here
        /// then replaces it and can only grow the form further. FileName stays empty.
        /// </summary>
        public SaveReadOnlyProjectDialog(String projectFiles)
            : base("")
        {
            SetLabelTextTop(String.Format(StringResources.SaveReadOnlyProjectDialogText, projectFiles));
            SetLabelTextBottom(StringResources.SaveReadOnlyProjectDescription);
        }
    }
}
