using System;
using System.Linq;
using System.Windows.Forms;

namespace MelteVia
{
    public partial class frmMain
    {
        public frmMain()
        {
            InitializeComponent();
            BE_Utility.FixCompatibleTextRendering(this);
            MouseWheel += MouseWheelHandler;
            trvBlocksTree.BeforeSelect += trvBlocksTree_BeforeSelect;
        }

        /// <summary>
        /// Set when Mono selects the next node because Nodes.Clear() removed the selected one;
        /// Windows raises no selection then, so trvBlocksTree_AfterSelect does not hand it on.
        /// </summary>
        private bool bSelectedNodeRemoved;

        private void trvBlocksTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            bSelectedNodeRemoved = trvBlocksTree.SelectedNode != null && trvBlocksTree.SelectedNode.Index < 0;
        }

        /// <summary>
        /// Purges unused definitions and audits the drawing, then shows the new block count. The
        /// tree is rebuilt only when internal blocks are shown.
        /// </summary>
        private void cmdBereinigenUndPruefen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_function = 7;
            cmdExport.Text = cmdBereinigenUndPruefen.Tag.ToString();
            BEMain.dwg.PurgeAll();
            // PurgeAll also takes the editor's empty temporary layer, which lasts as long as the
            // editor is open: it is made again, as show_BE makes it.
            BEMain.tempLayer = BEMain.dwg.Layers.Add("BEtmpLayer");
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

        private void cmdExport_ButtonClick(object sender, EventArgs e)
        {
            // Repeats the last chosen EXPORT function, as init_form maps act_function to the text.
            switch (BEMain.form_values.act_function)
            {
                case 1:
                    cmdNeuenBlockErstellen_Click(sender, e);
                    break;

                case 3:
                    cmdExternenBlockEinfuegen_Click(sender, e);
                    break;

                case 7:
                    cmdBereinigenUndPruefen_Click(sender, e);
                    break;

                default:
                    cmdBlockStrukturExport_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Adds a node tagged "NEW" and puts it into label edit; the typed name ends in
        /// trvBlocksTree_AfterLabelEdit, which creates the block.
        /// </summary>
        private void cmdNeuenBlockErstellen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_function = 1;
            cmdExport.Text = cmdNeuenBlockErstellen.Tag.ToString();
            TreeNode node = trvBlocksTree.Nodes.Add("NEW", "NEW", 21, 21);
            node.Tag = "NEW";
            trvBlocksTree.SelectedNode = node;
            node.BeginEdit();
        }

        /// <summary>
        /// Inserts a drawing file as a block at a picked point and shows it in the tree.
        /// </summary>
        private void cmdExternenBlockEinfuegen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_function = 3;
            cmdExport.Text = cmdExternenBlockEinfuegen.Tag.ToString();
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Zeichnung (*.dwg)|*.dwg";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                HideForm();
                try
                {
                    double[] point = BEMain.dwg.Utility.GetPoint(Type.Missing, "Einfügepunkt bitte Wählen: ");
                    BEMain.set_act_block(BEMain.CurrentBlockModesEnum.ToOriState, null);
                    BEMain.BlockRef = BEMain.insert_block(point, "0", dialog.FileName);
                    trvBlocksTree.Nodes.Clear();
                    ClearList();
                    BEMain.CurrentTreeNode = null;
                    BEMain.search_blocks_sub(BEMain.BlockRef as AutoCAD.AcadEntity);
                }
                catch (Exception)
                {
                    BEMain.autocad_prompt("Abbruch oder Fehler - Keine Änderungen", false);
                }
                ShowForm(true);
            }
        }

        private void cmdBlockStrukturExport_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_function = 5;
            cmdExport.Text = cmdBlockStrukturExport.Tag.ToString();
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Text (*.txt)|*.txt";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    BEMain.log_txt(dialog.FileName);
                }
            }
        }

        private void cmdWBlock_ButtonClick(object sender, EventArgs e)
        {
            // Repeats the last chosen WBLOCK function, as init_form maps act_functionBL to the text,
            // unless ini_cmd has disabled that item for the selection.
            switch (BEMain.form_values.act_functionBL)
            {
                case 1:
                    if (cmdKopierenEinfuegen.Enabled) cmdKopierenEinfuegen_Click(sender, e);
                    break;

                case 3:
                    if (cmdBlockUrsprung.Enabled) cmdBlockUrsprung_Click(sender, e);
                    break;

                case 4:
                    if (cmdSubUrsprung.Enabled) cmdSubUrsprung_Click(sender, e);
                    break;

                case 6:
                    if (cmdBlockLoeschen.Enabled) cmdBlockLoeschen_Click(sender, e);
                    break;

                default:
                    if (cmdWBlockErstellen.Enabled) cmdWBlockErstellen_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Inserts a copy of the selected block at a picked point, on its layer, with its scales
        /// and rotation.
        /// </summary>
        private void cmdKopierenEinfuegen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_functionBL = 1;
            cmdWBlock.Text = cmdKopierenEinfuegen.Tag.ToString();
            HideForm();
            try
            {
                double[] point = BEMain.dwg.Utility.GetPoint(Type.Missing, "Einfügepunkt der Kopie bitte Wählen: ");
                // In the definitions view the selected definition is inserted as it is, on layer 0.
                if (BEMain.form_values.show_intern_blocks)
                    BEMain.insert_block(point, "0", BEMain.BlockDefinition.Name);
                else
                    BEMain.insert_block(point, BEMain.BlockRef.Layer, BEMain.BlockRef.Name, BEMain.BlockRef.XScaleFactor, BEMain.BlockRef.YScaleFactor, BEMain.BlockRef.ZScaleFactor, BEMain.BlockRef.Rotation);
            }
            catch (Exception)
            {
                BEMain.autocad_prompt("Abbruch oder Fehler - Keine Änderungen", false);
            }
            ReloadBlocks();
            ShowForm(false);
        }

        private void cmdBlockUrsprung_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_functionBL = 3;
            cmdWBlock.Text = cmdBlockUrsprung.Tag.ToString();
            BEMain.GoThroughTheStructure_action(BEMain.RecurseModesEnum.explode_block, BEMain.CurrentTreeNode);
            ReloadBlocks();
        }

        /// <summary>
        /// Explodes every nested reference of the selected block, at any depth, into the selected
        /// block's own definition: each pass lists the definition's own references and explodes
        /// the unlocked ones, whose parts the next pass finds there. Locked references stay.
        /// </summary>
        private void cmdSubUrsprung_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_functionBL = 4;
            cmdWBlock.Text = cmdSubUrsprung.Tag.ToString();
            TreeNode node = BEMain.CurrentTreeNode;
            do
            {
                node.Nodes.Clear();
                BEMain.get_node_struct(node);
                foreach (TreeNode child in node.Nodes) BEMain.GoThroughTheStructure_action(BEMain.RecurseModesEnum.explode_block, child);
            }
            while (node.Nodes.Cast<TreeNode>().Any(child => child.SelectedImageIndex != 2));
            ReloadBlocks();
        }

        private void cmdBlockLoeschen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_functionBL = 6;
            cmdWBlock.Text = cmdBlockLoeschen.Tag.ToString();
            BE_Utility.SuppressEraseRule = true;
            BEMain.BlockRef.Delete();
            BE_Utility.SuppressEraseRule = false;
            ReloadBlocks();
        }

        /// <summary>
        /// Writes the selected block to a drawing file chosen in a save dialog. In the definitions
        /// view the file holds the selected definition's content: a reference of it at the origin
        /// is exploded for the file, and the reference and its parts are erased again.
        /// </summary>
        private void cmdWBlockErstellen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.act_functionBL = 8;
            cmdWBlock.Text = cmdWBlockErstellen.Tag.ToString();
            bool definition = BEMain.form_values.show_intern_blocks;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Zeichnung (*.dwg)|*.dwg";
                dialog.FileName = definition ? BEMain.BlockDefinition.Name : BEMain.BlockRef.Name;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                BEMain.SelectionSet.Clear();
                AutoCAD.AcadBlockReference block = definition ? BEMain.insert_block(new double[3], "0", BEMain.BlockDefinition.Name) : BEMain.BlockRef;
                BEMain.SelectionSet.AddItems(definition ? ((object[])block.Explode()).Cast<AutoCAD.AcadEntity>().ToArray() : new AutoCAD.AcadEntity[] { block });
                BEMain.dwg.Wblock(dialog.FileName, BEMain.SelectionSet);
                if (definition)
                {
                    BE_Utility.SuppressEraseRule = true;
                    block.Delete();
                    BEMain.SelectionSet.Erase();
                    BE_Utility.SuppressEraseRule = false;
                }
                BEMain.SelectionSet.Clear();
            }
        }

        /// <summary>
        /// Removes the highlight copy and lists the drawing's references again after it changed.
        /// </summary>
        private void ReloadBlocks()
        {
            BEMain.set_act_block(BEMain.CurrentBlockModesEnum.ToOriState, null);
            BEMain.search_blocks();
        }

        private void cmdRename_ButtonClick(object sender, EventArgs e)
        {
            if (BEMain.form_values.autoname)
            {
                cmdAutomatischUmbenennen_Click(sender, e);
            }
            else
            {
                cmdManuellUmbenennen_Click(sender, e);
            }
        }

        /// <summary>
        /// Puts the selected node into label edit; the typed name ends in
        /// trvBlocksTree_AfterLabelEdit.
        /// </summary>
        private void cmdManuellUmbenennen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.autoname = false;
            cmdRename.Text = cmdManuellUmbenennen.Tag.ToString();
            trvBlocksTree.SelectedNode.BeginEdit();
        }

        private void cmdAutomatischUmbenennen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.autoname = true;
            cmdRename.Text = cmdAutomatischUmbenennen.Tag.ToString();
            BEMain.GoThroughTheStructure_action(BEMain.RecurseModesEnum.rename_block, BEMain.CurrentTreeNode);
        }

        /// <summary>
        /// Gives every nested reference of the selected block a definition of its own.
        /// </summary>
        private void cmdAlleSubUmbenennen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.rename_sub_struct = true;
            BEMain.RenameBlocks(BEMain.BlockDefinition.Name);
            BEMain.form_values.rename_sub_struct = false;
        }

        /// <summary>
        /// Renames the selected block and every parent up to the top.
        /// </summary>
        private void cmdAlleTopUmbenennen_Click(object sender, EventArgs e)
        {
            BEMain.GoThroughTheStructure(BEMain.RecurseModesEnum.bottom_up, BEMain.CurrentTreeNode);
        }

        private void cmdOpenClose_ButtonClick(object sender, EventArgs e)
        {
            if (BEMain.IsOpenMode)
            {
                BEMain.close_block();
            }
            else
            {
                BEMain.open_block();
            }
        }

        /// <summary>
        /// Abandons the edit: the exploded parts are erased, the original reference is shown
        /// again and the tree is rebuilt.
        /// </summary>
        private void cmdResetBe_Click(object sender, EventArgs e)
        {
            BE_Utility.SuppressEraseRule = true;
            BEMain.SelectionSetOpenBlock.Erase();
            BE_Utility.SuppressEraseRule = false;
            BEMain.set_act_block(BEMain.CurrentBlockModesEnum.ToOriState, BEMain.BlockRef);
            BEMain.IsOpenMode = false;
            BEMain.OpenBlock = null;
            BEMain.search_blocks();
        }

        private void cmdSelectSet_Click(object sender, EventArgs e)
        {
            BEMain.selection_set(BEMain.SelectsetModesEnum.Ask);
        }

        private void cmdSelectBlock_ButtonClick(object sender, EventArgs e)
        {
            BEMain.form_values.show_intern_blocks = false;
            ReloadBlocks();
        }

        private void cmdAlleInternenAnzeigen_Click(object sender, EventArgs e)
        {
            BEMain.form_values.show_intern_blocks = true;
            ReloadBlocks();
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            BEMain.search_in_tree(txtSearch.Text);
        }

        /// <summary>
        /// When the splitter moves, the tree takes the height and the properties panel keeps its
        /// place at the bottom of the upper panel.
        /// </summary>
        private void splitContainer1_Panel1_SizeChanged(object sender, EventArgs e)
        {
            pnlProperties.Top = splitContainer1.Panel1.Height - pnlProperties.Height - 3;
            trvBlocksTree.Height = pnlProperties.Top - trvBlocksTree.Top - 6;
        }

        private void cmdSetupInfo_Click(object sender, EventArgs e)
        {
            frmSetupInfoForm frm = new frmSetupInfoForm();

            frm.tabctlSetupInfo.SelectedIndex = 0;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void cmdSettings_MouseDown(object sender, MouseEventArgs e)
        {
            frmSetupInfoForm frm = new frmSetupInfoForm();

            // A right click opens the second tab, any other button the first.
            frm.tabctlSetupInfo.SelectedIndex = e.Button == MouseButtons.Right ? 1 : 0;
            frm.ShowDialog();
            frm.Dispose();
        }

    }
}
