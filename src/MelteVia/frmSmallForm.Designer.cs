namespace MelteVia
{
    partial class frmSmallForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdBack = new System.Windows.Forms.Button();
            txtBlockName = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // cmdBack
            // 
            cmdBack.Image = Properties.Resources.BlockNodeActive;
            cmdBack.Location = new System.Drawing.Point(158, 4);
            cmdBack.Name = "cmdBack";
            cmdBack.Size = new System.Drawing.Size(28, 26);
            cmdBack.TabIndex = 1;
            cmdBack.UseVisualStyleBackColor = true;
            cmdBack.Click += new System.EventHandler(cmdBack_Click);
            // 
            // txtBlockName
            // 
            txtBlockName.Location = new System.Drawing.Point(12, 8);
            txtBlockName.Name = "txtBlockName";
            txtBlockName.ReadOnly = true;
            txtBlockName.Size = new System.Drawing.Size(140, 20);
            txtBlockName.TabIndex = 3;
            // 
            // frmSmallForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(189, 38);
            Controls.Add(txtBlockName);
            Controls.Add(cmdBack);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSmallForm";
            ShowInTaskbar = false;
            Text = "BE small form";
            TopMost = true;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmSmallForm_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button cmdBack;
        internal System.Windows.Forms.TextBox txtBlockName;
    }
}
