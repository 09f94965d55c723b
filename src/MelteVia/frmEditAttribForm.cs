/*
 * Modal dialog that shows an attribute's tag and an editable copy of its text. OK or Enter copies
 * the text box into newText and closes with DialogResult.OK, while Cancel or Escape closes with
 * DialogResult.Cancel.
 */
namespace MelteVia
{
    /// <summary>
    /// Edits the text of one attribute. newText holds the edited text after OK.
    /// </summary>
    public class frmEditAttribForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTag;
        internal System.Windows.Forms.TextBox txtText;
        internal System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        public string newText;

        public frmEditAttribForm(string tag, string text)
        {
            this.InitializeComponent();
            BE_Utility.FixCompatibleTextRendering(this);
            Opacity = BEMain.MainForm.Opacity;
            lblTag.Text = tag;
            // Seeding newText with the original means a caller reading it after Cancel gets the
            // text unchanged.
            txtText.Text = newText = text;
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            newText = txtText.Text;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            lblTag = new System.Windows.Forms.Label();
            txtText = new System.Windows.Forms.TextBox();
            cmdOK = new System.Windows.Forms.Button();
            cmdCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblTag
            // 
            lblTag.AutoSize = true;
            lblTag.Location = new System.Drawing.Point(12, 12);
            lblTag.Name = "lblTag";
            lblTag.TabIndex = 0;
            // 
            // txtText
            // 
            txtText.Location = new System.Drawing.Point(12, 32);
            txtText.Name = "txtText";
            txtText.Size = new System.Drawing.Size(260, 20);
            txtText.TabIndex = 1;
            // 
            // cmdOK
            // 
            cmdOK.Location = new System.Drawing.Point(116, 62);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 23);
            cmdOK.TabIndex = 2;
            cmdOK.Text = "OK";
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += new System.EventHandler(cmdOK_Click);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(197, 62);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 3;
            cmdCancel.Text = "Abbrechen";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
            // 
            // frmEditAttribForm
            // 
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 97);
            Controls.Add(lblTag);
            Controls.Add(txtText);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditAttribForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Attribut bearbeiten";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
