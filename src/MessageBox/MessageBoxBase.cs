using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Vector.ITE.PersistentStorage;
using Vector.ITE.SharedResources;

namespace Vector.ITE.ApplicationReusables.MessageBox
{
    /// <summary>
    /// Base class for own message boxes.
    /// </summary>
    public class MessageBoxBase : Form
    {
        #region // constructor/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageBoxBase"/> class.
        /// </summary>
        protected MessageBoxBase()
        {
            InitializeComponent();
        }

        #endregion // constructor/destructor

        #region // properties

        /// <summary>
        /// Gets the type of message box.
        /// </summary>
        /// <value>The type.</value>
        public virtual DialogID ID
        {
            get
            {
                return DialogID.Undefined;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this message box is hideable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this message box is hideable; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsHideable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this message box is hidden.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this message box is hidden; otherwise, <c>false</c>.
        /// </value>
        public bool IsHidden
        {
            get
            {
                // A hideable box counts as hidden once DialogResult holds a remembered answer (set
                // by LoadSettings) or when user interaction is switched off, so callers can skip
                // showing it and use DialogResult directly.
                return IsHideable && ((DialogResult != DialogResult.None) || !UserInteractionService.Instance.EnableUserInteraction);
            }
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <value>The caption.</value>
        public string Caption
        {
            get
            {
                return Application.ProductName;
            }
        }
        
        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <value>The content.</value>
        public virtual string Content
        {
            get 
            {
                return String.Empty; 
            }
        }

        /// <summary>
        /// Gets the buttons.
        /// </summary>
        /// <value>The buttons.</value>
        public virtual MessageBoxButtons Buttons
        {
            get 
            {
                return MessageBoxButtons.OK; 
            }
        }

        /// <summary>
        /// Gets the type of the icon.
        /// </summary>
        /// <value>The type of the icon.</value>
        public virtual MessageBoxIcon IconType
        {
            get 
            {
                return MessageBoxIcon.Error; 
            }
        }

        #endregion // properties

        #region Events

        /// <summary>
        /// Raises the Load event and adjusts text, buttons, icon and size of the dialog.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            mLblText.Text = Content;
            Text = Caption;

            // ShowOK and ShowYes also set AcceptButton as a side effect, and ShowCancel sets
            // CancelButton; for YesNo styles Yes ends up as the accept button.
            bool buttonOK = ShowOK(Buttons);
            bool buttonYes = ShowYes(Buttons);
            bool buttonNo = ShowNo(Buttons);
            bool buttonCancel = ShowCancel(Buttons);

            // adjust dialog to hideable message boxes
            if (IsHideable) 
            {
                // With only one answer (OK) or a plain Yes/No choice the check box reads as "don't
                // show again"; with a Cancel option it reads as "remember answer", because a
                // cancel is never stored.
                if ((buttonOK && !buttonYes && !buttonNo && !buttonCancel) 
                    || (!buttonOK && buttonYes && buttonNo && !buttonCancel))
                {
                    mChkBoxShowAlways.Text = StringResources.HideableMsgBox_DontShow;
                }
                else
                {
                    mChkBoxShowAlways.Text = StringResources.HideableMsgBox_RememberAnswer;
                }
            }
            else
            {
                // The lower panel's height is removed before hiding it so the dialog shrinks by
                // exactly the space the check box row used.
                Height -= mLowerPanel.Height;
                // Disabling the check box also keeps SaveSettings from ever seeing it checked on
                // non-hideable boxes.
                mChkBoxShowAlways.Enabled = false;
                mLowerPanel.Visible = false;
            }

            // set visibility of buttons
            mBtnOK.Visible = buttonOK;
            mBtnYes.Visible = buttonYes;
            mBtnNo.Visible = buttonNo;
            mBtnCancel.Visible = buttonCancel;

            // set positions of buttons
            if (buttonOK && !buttonCancel)
            {
                // Column 3 is the rightmost of the four button cells, so a single OK sits at the
                // right edge.
                mTableLayoutPanel.SetColumn(mBtnOK, 3);
            }
            else if (buttonOK)
            {
                // OK with Cancel: OK goes one cell left of Cancel, keeping Cancel rightmost.
                mTableLayoutPanel.SetColumn(mBtnOK, 2);
                mTableLayoutPanel.SetColumn(mBtnCancel, 3);
            }
            else if (buttonYes && buttonNo && !buttonCancel)
            {
                mTableLayoutPanel.SetColumn(mBtnYes, 2);
                mTableLayoutPanel.SetColumn(mBtnNo, 3);
            }
            else if (buttonYes)
            {
                // Yes without No is not a combination produced by ShowYes, so only the
                // Yes/No/Cancel layout is handled here.
                if (buttonNo)
                {
                    mTableLayoutPanel.SetColumn(mBtnYes, 1);
                    mTableLayoutPanel.SetColumn(mBtnNo, 2);
                    mTableLayoutPanel.SetColumn(mBtnCancel, 3);
                }
            }

            // set pictures of icons
            switch (IconType)
            {
                // Icon values without a case (for example Asterisk, or None) leave the picture box
                // empty. Exclamation shares its value with Warning, so it shows the warning icon.
                case MessageBoxIcon.Error:
                    mPictureBox.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    mPictureBox.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxIcon.Warning:
                    mPictureBox.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case MessageBoxIcon.Information:
                    mPictureBox.Image = SystemIcons.Information.ToBitmap();
                    break;
            }

            // resize dialog
            Size size = mLblText.GetPreferredSize(mLblText.Size);
            // The dialog only grows, never shrinks: with a label 40 px high and a preferred height
            // of 70, the form grows by 4 + 30 = 34 px.
            if (size.Height > mLblText.Height)
            {
                Height = Height + 4 + (size.Height - mLblText.Height);                
            }
        }

        /// <summary>
        /// Shows the OK.
        /// </summary>
        /// <param name="buttons">The buttons.</param>
        /// <returns><c>true</c> if the OK button is shown.</returns>
        private bool ShowOK(MessageBoxButtons buttons)
        {
            // RetryCancel and AbortRetryIgnore show no OK, Yes or No button; RetryCancel still
            // shows Cancel.
            var show = (buttons == MessageBoxButtons.OK) || (buttons == MessageBoxButtons.OKCancel);

            if (show)
            {
                AcceptButton = mBtnOK;
            }

            return show;
        }

        /// <summary>
        /// Shows the yes.
        /// </summary>
        /// <param name="buttons">The buttons.</param>
        /// <returns><c>true</c> if the Yes button is shown.</returns>
        private bool ShowYes(MessageBoxButtons buttons)
        {
            var show = (buttons == MessageBoxButtons.YesNo) || (buttons == MessageBoxButtons.YesNoCancel);

            if (show)
            {
                AcceptButton = mBtnYes;
            }

            return show;
        }

        /// <summary>
        /// Shows the no.
        /// </summary>
        /// <param name="buttons">The buttons.</param>
        /// <returns><c>true</c> if the No button is shown.</returns>
        private bool ShowNo(MessageBoxButtons buttons)
        {
            return (buttons == MessageBoxButtons.YesNo) || (buttons == MessageBoxButtons.YesNoCancel);
        }

        /// <summary>
        /// Shows the cancel.
        /// </summary>
        /// <param name="buttons">The buttons.</param>
        /// <returns><c>true</c> if the Cancel button is shown.</returns>
        private bool ShowCancel(MessageBoxButtons buttons)
        {
            var show = (buttons == MessageBoxButtons.OKCancel) || (buttons == MessageBoxButtons.RetryCancel) 
                || (buttons == MessageBoxButtons.YesNoCancel);

            if (show)
            {
                CancelButton = mBtnCancel;
            }

            return show;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.KeyDown"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyEventArgs"/> that contains the event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // if user presses escape - close dialog
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes with Cancel even when no Cancel button is shown, because
                // KeyPreview sends the key to the form first.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            base.OnKeyDown(e);
        }

        #endregion Events

        #region // methods

        /// <summary>
        /// Loads the settings.
        /// </summary>
        public void LoadSettings()
        {
            if (IsHideable)
            {
                // A stored answer is read into DialogResult; DialogResult.None means nothing is
                // stored and the box must be shown. The key is the ID's name, so subclasses that
                // map several IDs to one share the answer.
                DialogResult = PersistentStorageService.Instance.ApplicationUserData.GetValue<DialogResult>(EnumSettingsOwner.CWE, ID.ToString(), DialogResult.None);
            }
        }

        /// <summary>
        /// Saves the remembered answer of the user.
        /// </summary>
        public void SaveSettings()
        {
            if (!IsHideable) return;

            if (!mChkBoxShowAlways.Checked)
            {
                return;
            }

            // A cancelled box is never remembered, so the user is asked again next time.
            if (DialogResult == DialogResult.Cancel)
            {
                return;
            }

            // Only the answer given with the check box ticked is stored, per ID, in the user's
            // application data.
            PersistentStorageService.Instance.ApplicationUserData.SetValue<DialogResult>(EnumSettingsOwner.CWE, ID.ToString(), DialogResult);
        }

        #endregion // methods

        #region // dispose / initializecomponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxBase));
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mUpperPanel = new System.Windows.Forms.Panel();
            this.mLblText = new System.Windows.Forms.Label();
            this.mPictureBox = new System.Windows.Forms.PictureBox();
            this.mBtnOK = new System.Windows.Forms.Button();
            this.mBtnYes = new System.Windows.Forms.Button();
            this.mBtnNo = new System.Windows.Forms.Button();
            this.mBtnCancel = new System.Windows.Forms.Button();
            this.mLowerPanel = new System.Windows.Forms.Panel();
            this.mChkBoxShowAlways = new System.Windows.Forms.CheckBox();
            this.mTableLayoutPanel.SuspendLayout();
            this.mUpperPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            this.mLowerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTableLayoutPanel
            // 
            resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
            this.mTableLayoutPanel.Controls.Add(this.mUpperPanel, 0, 0);
            this.mTableLayoutPanel.Controls.Add(this.mBtnOK, 0, 2);
            this.mTableLayoutPanel.Controls.Add(this.mBtnYes, 1, 2);
            this.mTableLayoutPanel.Controls.Add(this.mBtnNo, 2, 2);
            this.mTableLayoutPanel.Controls.Add(this.mBtnCancel, 3, 2);
            this.mTableLayoutPanel.Controls.Add(this.mLowerPanel, 0, 1);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            // 
            // mUpperPanel
            // 
            this.mUpperPanel.BackColor = System.Drawing.Color.White;
            this.mTableLayoutPanel.SetColumnSpan(this.mUpperPanel, 4);
            this.mUpperPanel.Controls.Add(this.mLblText);
            this.mUpperPanel.Controls.Add(this.mPictureBox);
            resources.ApplyResources(this.mUpperPanel, "mUpperPanel");
            this.mUpperPanel.Name = "mUpperPanel";
            // 
            // mLblText
            // 
            resources.ApplyResources(this.mLblText, "mLblText");
            this.mLblText.Name = "mLblText";
            // 
            // mPictureBox
            // 
            resources.ApplyResources(this.mPictureBox, "mPictureBox");
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.TabStop = false;
            // 
            // mBtnOK
            // 
            resources.ApplyResources(this.mBtnOK, "mBtnOK");
            this.mBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mBtnOK.Name = "mBtnOK";
            this.mBtnOK.UseVisualStyleBackColor = true;
            // 
            // mBtnYes
            // 
            this.mBtnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            resources.ApplyResources(this.mBtnYes, "mBtnYes");
            this.mBtnYes.Name = "mBtnYes";
            this.mBtnYes.UseVisualStyleBackColor = true;
            // 
            // mBtnNo
            // 
            this.mBtnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            resources.ApplyResources(this.mBtnNo, "mBtnNo");
            this.mBtnNo.Name = "mBtnNo";
            this.mBtnNo.UseVisualStyleBackColor = true;
            // 
            // mBtnCancel
            // 
            this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
            this.mBtnCancel.Name = "mBtnCancel";
            this.mBtnCancel.UseVisualStyleBackColor = true;
            // 
            // mLowerPanel
            // 
            this.mLowerPanel.BackColor = System.Drawing.Color.White;
            this.mTableLayoutPanel.SetColumnSpan(this.mLowerPanel, 4);
            this.mLowerPanel.Controls.Add(this.mChkBoxShowAlways);
            resources.ApplyResources(this.mLowerPanel, "mLowerPanel");
            this.mLowerPanel.Name = "mLowerPanel";
            // 
            // mChkBoxShowAlways
            // 
            resources.ApplyResources(this.mChkBoxShowAlways, "mChkBoxShowAlways");
            this.mChkBoxShowAlways.Name = "mChkBoxShowAlways";
            this.mChkBoxShowAlways.UseVisualStyleBackColor = true;
            // 
            // MessageBoxBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mUpperPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.mLowerPanel.ResumeLayout(false);
            this.mLowerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion // dispose / initializecomponent

        #region // member variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #endregion // member variables

        #region // member variables - UI

        private TableLayoutPanel mTableLayoutPanel;
        private Panel mUpperPanel;
        private Label mLblText;
        private PictureBox mPictureBox;
        private Button mBtnOK;
        private Button mBtnYes;
        private Button mBtnNo;
        private Button mBtnCancel;
        private Panel mLowerPanel;
        private CheckBox mChkBoxShowAlways;

        #endregion // member variables - UI
    }
}
