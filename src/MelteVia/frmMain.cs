using System;
using System.Windows.Forms;

namespace MelteVia
{
    public partial class frmMain
    {

        /// <summary>
        /// Purges unused definitions and audits the drawing, then shows the new block count. The
        /// tree is rebuilt only when internal blocks are shown.
        /// </summary>
        private void cmdBereinigenUndPruefen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_function = 7;
            cmdExport.Text = cmdBereinigenUndPruefen.Tag.ToString();
            BEMain.dwg.PurgeAll();
            BEMain.dwg.AuditInfo(true);

            lbl_2_Blocks.Text = BEMain.dwg.Blocks.Count.ToString();

            // Falls die internen Blöcke angezeigt werden - Treeview neu laden
            if (BEMain.form_values.show_intern_blocks)
            {
                // Clear the tree and reset the current node before reloading, so no stale node
                // remains selected.
                trvBlocksTree.Nodes.Clear();
                BEMain.CurrentTreeNode = null;
                BEMain.search_blocks();
            }
        }

        private void cmdSetupInfo_Click(object sender, EventArgs e)
        {
            frmSetupInfoForm frm = new frmSetupInfoForm();

            frm.tabctlSetupInfo.SelectedIndex = 0;
            frm.ShowDialog();
        }

        private void cmdSettings_MouseDown(object sender, MouseEventArgs e)
        {
            frmSetupInfoForm frm = new frmSetupInfoForm();

            // A right click opens the second tab, any other button the first.
            frm.tabctlSetupInfo.SelectedIndex = e.Button == MouseButtons.Right ? 1 : 0;
            frm.ShowDialog();
        }

    }
}
