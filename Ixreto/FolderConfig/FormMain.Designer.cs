namespace Ixreto.FolderConfig {
    partial class FormMain {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.radioType0 = new System.Windows.Forms.RadioButton();
            this.textPath0 = new System.Windows.Forms.TextBox();
            this.radioType1 = new System.Windows.Forms.RadioButton();
            this.labelPath1 = new System.Windows.Forms.Label();
            this.radioType2 = new System.Windows.Forms.RadioButton();
            this.labelPath2 = new System.Windows.Forms.Label();
            this.radioType3 = new System.Windows.Forms.RadioButton();
            this.textPath3 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.radioType0.AutoSize = true;
            this.radioType0.Location = new System.Drawing.Point(12, 12);
            this.radioType0.Text = Ixreto.FolderConfig.ResUtil.getString("Folder relative to the exe-resident folder");
            this.textPath0.Location = new System.Drawing.Point(30, 36);
            this.textPath0.Size = new System.Drawing.Size(400, 20);
            this.radioType1.AutoSize = true;
            this.radioType1.Location = new System.Drawing.Point(12, 66);
            this.radioType1.Text = Ixreto.FolderConfig.ResUtil.getString("Roaming folder");
            this.labelPath1.AutoSize = true;
            this.labelPath1.Location = new System.Drawing.Point(30, 90);
            this.radioType2.AutoSize = true;
            this.radioType2.Location = new System.Drawing.Point(12, 114);
            this.radioType2.Text = Ixreto.FolderConfig.ResUtil.getString("Local folder");
            this.labelPath2.AutoSize = true;
            this.labelPath2.Location = new System.Drawing.Point(30, 138);
            this.radioType3.AutoSize = true;
            this.radioType3.Location = new System.Drawing.Point(12, 162);
            this.radioType3.Text = Ixreto.FolderConfig.ResUtil.getString("Full path");
            this.textPath3.Location = new System.Drawing.Point(30, 186);
            this.textPath3.Size = new System.Drawing.Size(400, 20);
            this.buttonOK.Location = new System.Drawing.Point(274, 222);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = Ixreto.FolderConfig.ResUtil.getString("OK");
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(355, 222);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = Ixreto.FolderConfig.ResUtil.getString("Cancel");
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(442, 257);
            this.Controls.Add(this.radioType0);
            this.Controls.Add(this.textPath0);
            this.Controls.Add(this.radioType1);
            this.Controls.Add(this.labelPath1);
            this.Controls.Add(this.radioType2);
            this.Controls.Add(this.labelPath2);
            this.Controls.Add(this.radioType3);
            this.Controls.Add(this.textPath3);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioType0;
        private System.Windows.Forms.TextBox textPath0;
        private System.Windows.Forms.RadioButton radioType1;
        private System.Windows.Forms.Label labelPath1;
        private System.Windows.Forms.RadioButton radioType2;
        private System.Windows.Forms.Label labelPath2;
        private System.Windows.Forms.RadioButton radioType3;
        private System.Windows.Forms.TextBox textPath3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
