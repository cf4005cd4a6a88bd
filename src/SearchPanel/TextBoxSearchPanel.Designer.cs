namespace Vector.ITE.ApplicationReusables.SearchPanel
{
    partial class TextBoxSearchPanel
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mBtnNextResult = new System.Windows.Forms.Button();
            this.mBtnPreviousResult = new System.Windows.Forms.Button();
            this.mTextBoxSearch = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mBtnNextResult
            // 
            this.mBtnNextResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBtnNextResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mBtnNextResult.Location = new System.Drawing.Point(627, 3);
            this.mBtnNextResult.Name = "mBtnNextResult";
            this.mBtnNextResult.Size = new System.Drawing.Size(28, 24);
            this.mBtnNextResult.TabIndex = 3;
            this.mBtnNextResult.UseVisualStyleBackColor = true;
            this.mBtnNextResult.Click += new System.EventHandler(this.OnBtnNextResult_Click);
            // 
            // mBtnPreviousResult
            // 
            this.mBtnPreviousResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBtnPreviousResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mBtnPreviousResult.Location = new System.Drawing.Point(593, 3);
            this.mBtnPreviousResult.Name = "mBtnPreviousResult";
            this.mBtnPreviousResult.Size = new System.Drawing.Size(28, 24);
            this.mBtnPreviousResult.TabIndex = 2;
            this.mBtnPreviousResult.UseVisualStyleBackColor = true;
            this.mBtnPreviousResult.Click += new System.EventHandler(this.OnBtnPreviousResult_Click);
            // 
            // mTextBoxSearch
            // 
            this.mTextBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTextBoxSearch.Location = new System.Drawing.Point(3, 5);
            this.mTextBoxSearch.Name = "mTextBoxSearch";
            this.mTextBoxSearch.Size = new System.Drawing.Size(584, 20);
            this.mTextBoxSearch.TabIndex = 1;
            this.mTextBoxSearch.TextChanged += new System.EventHandler(this.OnTextBoxSearchTextChanged);
            this.mTextBoxSearch.Enter += new System.EventHandler(this.OnTextBoxSearchEnter);
            this.mTextBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextBoxSearchKeyDown);
            this.mTextBoxSearch.Leave += new System.EventHandler(this.OnTextBoxSearchLeave);
            // 
            // TextBoxSearchPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.mBtnNextResult);
            this.Controls.Add(this.mBtnPreviousResult);
            this.Controls.Add(this.mTextBoxSearch);
            this.Name = "TextBoxSearchPanel";
            this.Size = new System.Drawing.Size(658, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button mBtnNextResult;
        private System.Windows.Forms.Button mBtnPreviousResult;
        private System.Windows.Forms.TextBox mTextBoxSearch;
    }
}
