/*
 * Connects the block tree, the selection list and several input controls to the static state and
 * operations on BEMain. When the form is shown, it records its position and title, and then
 * UpdateTreeView either resumes open-block mode or finds and selects the tree nodes tagged with
 * the current block reference IDs. Tree selection, zoom changes and list clicks reach BEMain only
 * outside open mode. If the form is closed while a block is open, the close is cancelled and the
 * small form is shown instead. Otherwise the block is restored and settings are saved, and after
 * closing the temporary objects are deleted and the shared references are set to null.
 */
using System;
using System.Windows.Forms;
using AutoCAD;

namespace MelteVia
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        private void frmMain_Shown(object sender, EventArgs e)
        {
            BEMain.form_values.top = this.Top;
            BEMain.form_values.left = this.Left;

            this.Text = BEMain.form_caption + " -- I S O P E N --";
            BEMain.init_form();

            UpdateTreeView();
        }
        internal void UpdateTreeView()
        {

            // Open-block handling needs both an open block and the IsOpenMode flag; if either is
            // missing, the normal path below runs.
            if (BEMain.OpenBlock != null && BEMain.IsOpenMode)
            {
                // When a node change is pending, CurrentTreeNode is reselected and put into label
                // editing. Clearing the flag sends the next update to ini_cmd instead.
                if (BEMain.WillNodeChange && trvBlocksTree.SelectedNode != null)
                {
                    trvBlocksTree.SelectedNode = BEMain.CurrentTreeNode;
                    trvBlocksTree.Focus();
                    trvBlocksTree.SelectedNode.BeginEdit();
                    BEMain.WillNodeChange = false;
                } else
                {
                    BEMain.ini_cmd(BEMain.ApplicationInitModesEnum.is_open_mode);
                }
            }
            else
            {
                if (BEMain.BlockRef != null)
                {
                    // NodeSelected is called directly and the node is not made the selected node,
                    // so AfterSelect does not run for it.
                    System.Windows.Forms.TreeNode node = GetNodeRecursive(trvBlocksTree.Nodes, BEMain.BlockRef.ObjectID);
                    trvBlocksTree.SelectedNode = null;
                    if (node != null)
                    {
                        node.EnsureVisible();
                        NodeSelected(node);
                    }
                    // DisplayBlockRef is handled after BlockRef, so its node is the last one
                    // passed to NodeSelected. It is set to null so it applies to this update only.
                    if (BEMain.DisplayBlockRef != null)
                    {
                        node = GetNodeRecursive(trvBlocksTree.Nodes, BEMain.DisplayBlockRef.ObjectID);
                        trvBlocksTree.SelectedNode = null;
                        if (node != null)
                        {
                            node.EnsureVisible();
                            NodeSelected(node);
                        }
                        
                        BEMain.DisplayBlockRef = null;
                    }
                }
                else
                {
                    // With no block reference, the blocks are searched again and the active block
                    // is returned to its original state.
                    BEMain.search_blocks();
                    BEMain.set_act_block(BEMain.CurrentBlockModesEnum.ToOriState, null);
                }
            }



        }

        /// <summary>
        /// Depth-first search that checks each node before its children and returns the first match
        /// in collection order, or null if there is none. Only a Tag that is a boxed long can
        /// match, so string tags such as "NEW" are passed over. Example: when searching for 7 under
        /// root A (tag 5) with child B (tag 7), A fails and the recursion into A.Nodes returns B.
        /// </summary>
        private TreeNode GetNodeRecursive(System.Windows.Forms.TreeNodeCollection treeNodeCollection, long taggedObjectID)
        {
            TreeNode checkedNode = null;
            TreeNode node = null;

            foreach (TreeNode curNode in treeNodeCollection)
            {

                if (curNode.Tag is long && (long)curNode.Tag == taggedObjectID)
                {
                    checkedNode = curNode;
                    break;
                }
                else if (curNode.Nodes != null)
                {
                    node = GetNodeRecursive(curNode.Nodes, taggedObjectID);
                    if (node != null)
                    {
                        checkedNode = node;
                        break;
                    }
                }
            }
            return checkedNode;
        }
        private void trvBlocksTree_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
        }

        private void trvBlocksTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // While bSelectedNodeRemoved is set, selection changes are ignored.
            if (bSelectedNodeRemoved) return;
            NodeSelected(e.Node);

        }

        public static void NodeSelected(System.Windows.Forms.TreeNode treeNode)
        {
            if (!BEMain.IsOpenMode)
            {
                BEMain.node_selected(treeNode);
            }

        }

        private void ctlZoomScrollbar_ValueChanged(object sender, System.EventArgs e)
        {

            if (!BEMain.IsOpenMode)
            {
                BEMain.zoom_function();
            }

        }

        public void ClearList()
        {
            // bSettingValues stays set while the fields are written, so change handlers such as
            // the layer combo's ignore these programmatic edits. Insertion and rotation are reset
            // to 0 and all scales to 1.
            bSettingValues = true;
            lvwSelection.Items.Clear();

            txtRotation.Text = txtInsertZ.Text = txtInsertY.Text = txtInsertX.Text = "0";
            txtScaleZ.Text = txtScaleY.Text = txtScaleX.Text = "1";

            bSettingValues = false;
        }

        protected override void OnFormClosing(
            System.Windows.Forms.FormClosingEventArgs e)
        {
            // When a block is open, closing is cancelled: the earlier opacity is restored, the
            // small form is shown and open mode is initialised again.
            base.OnFormClosing(e);
            if (BEMain.IsOpenMode && BEMain.OpenBlock != null)
            {
                // The small form copies the opacity that the form had before closing began.
                Opacity = dOpacityBeforeClosing;
                BEMain.small_form();
                BEMain.ini_cmd(BEMain.ApplicationInitModesEnum.is_open_mode);
                e.Cancel = true;
            }
            else
            {

                BEMain.set_act_block(BEMain.CurrentBlockModesEnum.ToOriState, null);
                BEMain.save_setting();
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {

            // The outer try swallows any failure, so teardown cannot throw from FormClosed, but a
            // failure skips the remaining steps. The inner tries let a failed deletion of the
            // layer or UCS continue with the later steps. The temporary layer is deleted only when
            // it is not Used.
            try
            {
                BEMain.set_act_block(BEMain.CurrentBlockModesEnum.ToOriState, null);
                BEMain.CurrentTreeNode = null;
                BEMain.BlockRef = null;
                BEMain.BlockDefinition = null;
                BEMain.bl_name = null;
                if (BEMain.SelectionSet != null) BEMain.SelectionSet.Delete();
                if (BEMain.SelectionSetOpenBlock != null) BEMain.SelectionSetOpenBlock.Delete();
                try
                {
                    if (BEMain.tempLayer != null && !BEMain.tempLayer.Used) BEMain.tempLayer.Delete();
                }
                catch
                {
                }


                BEMain.set_ori_bks();
                try
                {
                    if (BEMain.tempUCS != null) BEMain.tempUCS.Delete();
                }
                catch
                {
                }

                // These are set to null even when a deletion above failed.
                BEMain.tempLayer = null;
                BEMain.tempUCS = null;
                BEMain.SelectionSet = null;
                BEMain.SelectionSetOpenBlock = null;
                BEMain.dwg = null;

            }
            catch (System.Exception)
            {


            }
        }


        private void trvBlocksTree_KeyUp(object sender, KeyEventArgs e)
        {
            // A Return pressed while no edit is active, on a node tagged "NEW", replays
            // AfterLabelEdit with the node's current text and a null sender.
            if (trvBlocksTree.Nodes.Count > 0 && trvBlocksTree.SelectedNode != null) {
                // Mono hands the tree the Return that ends a label edit before the edit is done;
                // Windows after it, when AfterLabelEdit has already taken the typed name.
                if (e.KeyCode == Keys.Return && !trvBlocksTree.SelectedNode.IsEditing)
                    if (trvBlocksTree.SelectedNode.Tag.ToString() == "NEW")
                        trvBlocksTree_AfterLabelEdit(null, new NodeLabelEditEventArgs(trvBlocksTree.SelectedNode, trvBlocksTree.SelectedNode.Text));
            }
        }

        private void lvwSelection_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
        }

        private void lvwSelection_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
        }
        private void lvwSelection_Click(object sender, EventArgs e)
        {
            // Click carries no coordinates, so the item is found by hit-testing the current mouse
            // position.
            ListViewHitTestInfo info = lvwSelection.HitTest(lvwSelection.PointToClient(Control.MousePosition));
            if (info.Item != null)
            {
                // Only clicks in the first column toggle anything. The item Tag holds the entity
                // ObjectID as a long, and the image index records the state: 23 hides the entity
                // and switches to 24, while 24 shows and highlights it and switches back to 23.
                // Any other index does nothing.
                if (info.Item.SubItems.IndexOf(info.SubItem) == 0)

                {
                    AutoCAD.AcadEntity entity = (AutoCAD.AcadEntity)BEMain.dwg.ObjectIdToObject((long)info.Item.Tag);
                    if (info.Item.ImageIndex == 23)
                    {
                        entity.Visible = false;
                        info.Item.ImageIndex = 24;
                        // The viewport is regenerated and the application updated so the drawing
                        // shows the change at once.
                        BEMain.dwg.Regen(AcRegenType.acActiveViewport);
                        BEMain.dwg.Application.Update();
                        lvwSelection.Invalidate();
                    }
                    else if (info.Item.ImageIndex == 24)
                    {
                        entity.Visible = true;
                        entity.Highlight(true);
                        info.Item.ImageIndex = 23;
                        BEMain.dwg.Regen(AcRegenType.acActiveViewport);
                        BEMain.dwg.Application.Update();
                        lvwSelection.Invalidate();
                    }
                }
            }
        }
        private void lvwSelection_DoubleClick(object sender, EventArgs e)
        {


            ListViewHitTestInfo info = lvwSelection.HitTest(lvwSelection.PointToClient(Control.MousePosition));
            if (info.Item != null)
            {
                // Only items with image index 19 are edited. The third subitem's Tag holds the
                // attribute reference ObjectID. On OK, the new text is written to both the
                // attribute and the list, and then the block reference is updated.
                if (info.Item.ImageIndex == 19)
                {
                    AutoCAD.AcadAttributeReference attribref = (AutoCAD.AcadAttributeReference)BEMain.dwg.ObjectIdToObject((long)info.Item.SubItems[2].Tag);
                    frmEditAttribForm editForm = new frmEditAttribForm(attribref.TagString, attribref.TextString);
                    if (editForm.ShowDialog(this) == DialogResult.OK)
                    {
                        info.Item.SubItems[2].Text = attribref.TextString = editForm.newText;
                        BEMain.BlockRef.Update();
                    }

                }
            }
        }

        private void cmbLayers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Programmatic changes are ignored. A user choice moves the block reference to that
            // layer, and the current node is then processed again so the display reflects the
            // change.
            if (bSettingValues) return;

            BEMain.BlockRef.Layer = cmbLayers.Text;

            BEMain.node_selected(BEMain.CurrentTreeNode);
        }
        private void EP_Click(object sender, EventArgs e)
        {
            // After ep_change, the insertion fields are refilled from the block reference using
            // sFormat, and any "." is replaced with BE_Utility.DezimalTrennzeichen. For example,
            // "12.5" becomes "12,5" when that separator is a comma. bSettingValues guards the
            // writes.
            BEMain.ep_change(true);
            bSettingValues = true;
            if (BEMain.BlockRef != null) {
                this.txtInsertX.Text = String.Format(sFormat, BEMain.BlockRef.InsertionPoint[0]).Replace(".", BE_Utility.DezimalTrennzeichen);
                this.txtInsertY.Text = String.Format(sFormat, BEMain.BlockRef.InsertionPoint[1]).Replace(".", BE_Utility.DezimalTrennzeichen);
                this.txtInsertZ.Text = String.Format(sFormat, BEMain.BlockRef.InsertionPoint[2]).Replace(".", BE_Utility.DezimalTrennzeichen);
            }
            bSettingValues = false;
        }

    }
}
