/*
 * Warning dialog whose layout comes from the designer code and whose label texts are set at run
 * time. The form grows taller whenever a label's text needs more height than the label was
 * designed with.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vector.ITE.SharedResources;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// Dialog that extends the standard MessageBox to ask for SaveAs - if the opened file is read only
    /// </summary>
    public partial class SaveReadOnlyDialog : Form
    {
        public SaveReadOnlyDialog(String fileName)
        {
            InitializeComponent();

            mPictureBox.Image = SystemIcons.Warning.ToBitmap();

            FileName = fileName;

            SetLabelTextTop(String.Format(StringResources.SaveReadOnlyDialogText, fileName));
        }

        protected void SetLabelTextTop(String text)
        {
            mLblText1.Text = text;
            // The label's current size is the proposed size, so the preferred height shows how
            // tall the text would wrap at the existing width.
            Size preferredSize = mLblText1.GetPreferredSize(mLblText1.Size);

            if (preferredSize.Height > mLblText1.Height)
            {
                // For a label 13 high whose text needs 39, the form grows by 4 + 39 - 13 = 30
                // pixels. Text that already fits leaves the height unchanged.
                Height += 4 + preferredSize.Height - mLblText1.Height;
            }
        }

        protected void SetLabelTextBottom(String text)
        {
            mLblText2.Text = text;
            Size preferredSize = mLblText2.GetPreferredSize(mLblText2.Size);

            if (preferredSize.Height > mLblText2.Height)
            {
                Height += 4 + preferredSize.Height - mLblText2.Height;
            }
        }

        public string FileName { get; private set; }
    }
}
