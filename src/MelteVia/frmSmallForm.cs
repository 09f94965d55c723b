/*
 * A small topmost tool window; its back button and closing both return control to
 * BEMain.normal_form.
 */
namespace MelteVia
{
    public partial class frmSmallForm : System.Windows.Forms.Form
    {
        public frmSmallForm()
        {
            this.InitializeComponent();
            // BEMain.MainForm must already exist when this form is built, or this line throws.
            Opacity = BEMain.MainForm.Opacity;
        }

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            BEMain.normal_form();
        }

        private void txtBlockRef_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Closing the window also restores the normal form, just as the back button does.
        /// </summary>
        private void frmSmallForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            BEMain.normal_form();
        }
    }
}
