namespace FCIVShell
{
    partial class FCIV_Shell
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
            this.textBoxDirectory = new System.Windows.Forms.TextBox();
            this.buttonChangeDirectory = new System.Windows.Forms.Button();
            this.buttonVerifySelectedDirectory = new System.Windows.Forms.Button();
            this.checkBoxUseMD5 = new System.Windows.Forms.CheckBox();
            this.checkBoxUseSha1 = new System.Windows.Forms.CheckBox();
            this.buttonCreateVerificationFile = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.textBoxStandardError = new System.Windows.Forms.TextBox();
            this.textBoxStandardOutput = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxCreateRecursively = new System.Windows.Forms.CheckBox();
            this.buttonFilenameToTest = new System.Windows.Forms.Button();
            this.textBoxFilenameToTest = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxTestWithMD5 = new System.Windows.Forms.CheckBox();
            this.checkBoxTestWithSha1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxDirectory
            // 
            this.textBoxDirectory.Location = new System.Drawing.Point(12, 43);
            this.textBoxDirectory.Name = "textBoxDirectory";
            this.textBoxDirectory.Size = new System.Drawing.Size(223, 20);
            this.textBoxDirectory.TabIndex = 0;
            // 
            // buttonChangeDirectory
            // 
            this.buttonChangeDirectory.Location = new System.Drawing.Point(241, 43);
            this.buttonChangeDirectory.Name = "buttonChangeDirectory";
            this.buttonChangeDirectory.Size = new System.Drawing.Size(28, 23);
            this.buttonChangeDirectory.TabIndex = 1;
            this.buttonChangeDirectory.Text = "*";
            this.buttonChangeDirectory.UseVisualStyleBackColor = true;
            this.buttonChangeDirectory.Click += new System.EventHandler(this.buttonChangeDirectory_Click);
            // 
            // buttonVerifySelectedDirectory
            // 
            this.buttonVerifySelectedDirectory.Location = new System.Drawing.Point(396, 57);
            this.buttonVerifySelectedDirectory.Name = "buttonVerifySelectedDirectory";
            this.buttonVerifySelectedDirectory.Size = new System.Drawing.Size(162, 23);
            this.buttonVerifySelectedDirectory.TabIndex = 2;
            this.buttonVerifySelectedDirectory.Text = "Verify Selected Directory";
            this.buttonVerifySelectedDirectory.UseVisualStyleBackColor = true;
            this.buttonVerifySelectedDirectory.Click += new System.EventHandler(this.buttonVerifySelectedDirectory_Click);
            // 
            // checkBoxUseMD5
            // 
            this.checkBoxUseMD5.AutoSize = true;
            this.checkBoxUseMD5.Checked = true;
            this.checkBoxUseMD5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseMD5.Location = new System.Drawing.Point(336, 29);
            this.checkBoxUseMD5.Name = "checkBoxUseMD5";
            this.checkBoxUseMD5.Size = new System.Drawing.Size(49, 17);
            this.checkBoxUseMD5.TabIndex = 3;
            this.checkBoxUseMD5.Text = "MD5";
            this.checkBoxUseMD5.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseSha1
            // 
            this.checkBoxUseSha1.AutoSize = true;
            this.checkBoxUseSha1.Checked = true;
            this.checkBoxUseSha1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseSha1.Location = new System.Drawing.Point(336, 51);
            this.checkBoxUseSha1.Name = "checkBoxUseSha1";
            this.checkBoxUseSha1.Size = new System.Drawing.Size(54, 17);
            this.checkBoxUseSha1.TabIndex = 4;
            this.checkBoxUseSha1.Text = "SHA1";
            this.checkBoxUseSha1.UseVisualStyleBackColor = true;
            // 
            // buttonCreateVerificationFile
            // 
            this.buttonCreateVerificationFile.Location = new System.Drawing.Point(396, 28);
            this.buttonCreateVerificationFile.Name = "buttonCreateVerificationFile";
            this.buttonCreateVerificationFile.Size = new System.Drawing.Size(162, 23);
            this.buttonCreateVerificationFile.TabIndex = 5;
            this.buttonCreateVerificationFile.Text = "Create Verification File";
            this.buttonCreateVerificationFile.UseVisualStyleBackColor = true;
            this.buttonCreateVerificationFile.Click += new System.EventHandler(this.buttonCreateVerificationFile_Click);
            // 
            // textBoxStandardError
            // 
            this.textBoxStandardError.Location = new System.Drawing.Point(12, 86);
            this.textBoxStandardError.Multiline = true;
            this.textBoxStandardError.Name = "textBoxStandardError";
            this.textBoxStandardError.ReadOnly = true;
            this.textBoxStandardError.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxStandardError.Size = new System.Drawing.Size(544, 48);
            this.textBoxStandardError.TabIndex = 6;
            // 
            // textBoxStandardOutput
            // 
            this.textBoxStandardOutput.Location = new System.Drawing.Point(12, 140);
            this.textBoxStandardOutput.Multiline = true;
            this.textBoxStandardOutput.Name = "textBoxStandardOutput";
            this.textBoxStandardOutput.ReadOnly = true;
            this.textBoxStandardOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxStandardOutput.Size = new System.Drawing.Size(544, 240);
            this.textBoxStandardOutput.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "FCIV Shell 1.2 (c)2012-2014 Jordan Sample All Rights Reserved";
            // 
            // checkBoxCreateRecursively
            // 
            this.checkBoxCreateRecursively.AutoSize = true;
            this.checkBoxCreateRecursively.Checked = true;
            this.checkBoxCreateRecursively.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCreateRecursively.Location = new System.Drawing.Point(336, 7);
            this.checkBoxCreateRecursively.Name = "checkBoxCreateRecursively";
            this.checkBoxCreateRecursively.Size = new System.Drawing.Size(115, 17);
            this.checkBoxCreateRecursively.TabIndex = 9;
            this.checkBoxCreateRecursively.Text = "Create Recursively";
            this.checkBoxCreateRecursively.UseVisualStyleBackColor = true;
            // 
            // buttonFilenameToTest
            // 
            this.buttonFilenameToTest.Location = new System.Drawing.Point(417, 26);
            this.buttonFilenameToTest.Name = "buttonFilenameToTest";
            this.buttonFilenameToTest.Size = new System.Drawing.Size(29, 23);
            this.buttonFilenameToTest.TabIndex = 10;
            this.buttonFilenameToTest.Text = "*";
            this.buttonFilenameToTest.UseVisualStyleBackColor = true;
            this.buttonFilenameToTest.Click += new System.EventHandler(this.buttonFilenameToTest_Click);
            // 
            // textBoxFilenameToTest
            // 
            this.textBoxFilenameToTest.Location = new System.Drawing.Point(17, 28);
            this.textBoxFilenameToTest.Name = "textBoxFilenameToTest";
            this.textBoxFilenameToTest.Size = new System.Drawing.Size(394, 20);
            this.textBoxFilenameToTest.TabIndex = 11;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // checkBoxTestWithMD5
            // 
            this.checkBoxTestWithMD5.AutoSize = true;
            this.checkBoxTestWithMD5.Checked = true;
            this.checkBoxTestWithMD5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTestWithMD5.Location = new System.Drawing.Point(468, 20);
            this.checkBoxTestWithMD5.Name = "checkBoxTestWithMD5";
            this.checkBoxTestWithMD5.Size = new System.Drawing.Size(49, 17);
            this.checkBoxTestWithMD5.TabIndex = 14;
            this.checkBoxTestWithMD5.Text = "MD5";
            this.checkBoxTestWithMD5.UseVisualStyleBackColor = true;
            // 
            // checkBoxTestWithSha1
            // 
            this.checkBoxTestWithSha1.AutoSize = true;
            this.checkBoxTestWithSha1.Checked = true;
            this.checkBoxTestWithSha1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTestWithSha1.Location = new System.Drawing.Point(468, 43);
            this.checkBoxTestWithSha1.Name = "checkBoxTestWithSha1";
            this.checkBoxTestWithSha1.Size = new System.Drawing.Size(54, 17);
            this.checkBoxTestWithSha1.TabIndex = 15;
            this.checkBoxTestWithSha1.Text = "SHA1";
            this.checkBoxTestWithSha1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxFilenameToTest);
            this.groupBox1.Controls.Add(this.checkBoxTestWithSha1);
            this.groupBox1.Controls.Add(this.buttonFilenameToTest);
            this.groupBox1.Controls.Add(this.checkBoxTestWithMD5);
            this.groupBox1.Location = new System.Drawing.Point(15, 386);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(541, 70);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Verify one file:";
            // 
            // FCIV_Shell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 468);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxCreateRecursively);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxStandardOutput);
            this.Controls.Add(this.textBoxStandardError);
            this.Controls.Add(this.buttonCreateVerificationFile);
            this.Controls.Add(this.checkBoxUseSha1);
            this.Controls.Add(this.checkBoxUseMD5);
            this.Controls.Add(this.buttonVerifySelectedDirectory);
            this.Controls.Add(this.buttonChangeDirectory);
            this.Controls.Add(this.textBoxDirectory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "FCIV Shell";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxDirectory;
        private System.Windows.Forms.Button buttonChangeDirectory;
        private System.Windows.Forms.Button buttonVerifySelectedDirectory;
        private System.Windows.Forms.CheckBox checkBoxUseMD5;
        private System.Windows.Forms.CheckBox checkBoxUseSha1;
        private System.Windows.Forms.Button buttonCreateVerificationFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TextBox textBoxStandardError;
        private System.Windows.Forms.TextBox textBoxStandardOutput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxCreateRecursively;
        private System.Windows.Forms.Button buttonFilenameToTest;
        private System.Windows.Forms.TextBox textBoxFilenameToTest;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox checkBoxTestWithMD5;
        private System.Windows.Forms.CheckBox checkBoxTestWithSha1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
