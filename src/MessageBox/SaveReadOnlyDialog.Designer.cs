namespace Vector.ITE.ApplicationReusables.MessageBox
{
    partial class SaveReadOnlyDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveReadOnlyDialog));
            this.mBtnSaveAs = new System.Windows.Forms.Button();
            this.mBtnCancel = new System.Windows.Forms.Button();
            this.mPictureBox = new System.Windows.Forms.PictureBox();
            this.mLblText1 = new System.Windows.Forms.Label();
            this.mLblText2 = new System.Windows.Forms.Label();
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mPanelBackground = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            this.mTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mBtnSaveAs
            // 
            resources.ApplyResources(this.mBtnSaveAs, "mBtnSaveAs");
            this.mBtnSaveAs.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mBtnSaveAs.Name = "mBtnSaveAs";
            this.mBtnSaveAs.UseVisualStyleBackColor = true;
            // 
            // mBtnCancel
            // 
            resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
            this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBtnCancel.Name = "mBtnCancel";
            this.mBtnCancel.UseVisualStyleBackColor = true;
            // 
            // mPictureBox
            // 
            this.mPictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.mPictureBox, "mPictureBox");
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.TabStop = false;
            // 
            // mLblText1
            // 
            resources.ApplyResources(this.mLblText1, "mLblText1");
            this.mLblText1.Name = "mLblText1";
            // 
            // mLblText2
            // 
            resources.ApplyResources(this.mLblText2, "mLblText2");
            this.mLblText2.Name = "mLblText2";
            // 
            // mTableLayoutPanel
            // 
            resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
            this.mTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.mTableLayoutPanel.Controls.Add(this.mLblText2, 0, 1);
            this.mTableLayoutPanel.Controls.Add(this.mLblText1, 0, 0);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            // 
            // mPanelBackground
            // 
            resources.ApplyResources(this.mPanelBackground, "mPanelBackground");
            this.mPanelBackground.BackColor = System.Drawing.Color.White;
            this.mPanelBackground.Name = "mPanelBackground";
            // 
            // SaveReadOnlyDialog
            // 
            this.AcceptButton = this.mBtnSaveAs;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mBtnCancel;
            this.Controls.Add(this.mTableLayoutPanel);
            this.Controls.Add(this.mPictureBox);
            this.Controls.Add(this.mBtnCancel);
            this.Controls.Add(this.mBtnSaveAs);
            this.Controls.Add(this.mPanelBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveReadOnlyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button mBtnSaveAs;
        private System.Windows.Forms.Button mBtnCancel;
        private System.Windows.Forms.PictureBox mPictureBox;
        private System.Windows.Forms.Label mLblText1;
        private System.Windows.Forms.Label mLblText2;
        private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
        private System.Windows.Forms.Panel mPanelBackground;
    }
}
