/*
 * Finishes a label edit in the block tree by either creating a block, for a node tagged "NEW", or
 * renaming the block behind the edited node in the AutoCAD drawing. The path depends on state held
 * in BEMain: the current definition, reference and tree node, the form options and IsOpenMode.
 * When the typed name already names a block, the user must confirm. The existing definition is
 * then either refilled with copies of the current entities or deleted so the current one can take
 * its name. Exceptions outside the creation step end in a message box with the exception text.
 */
#pragma warning disable CS0108
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoCAD;

namespace MelteVia
{
    public partial class frmMain : Form
    {

        //EVENTS
        internal void trvBlocksTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {

            // A null label means the edit was cancelled, so the node keeps its old text and
            // nothing in the drawing changes.
            if (e.Label == null) return;

            List<AcadEntity> saved_block_ent = new List<AcadEntity>();
            List<AcadEntity> saved_ent = new List<AcadEntity>();
            string active_block_layer;
            double[] points1;
            double[] newblockinsertpt;
            // The trimmed text is the block name used everywhere below; for example " Door " is
            // looked up and assigned as "Door".
            string active_label_text = e.Label.Trim();
            bool block_exist = false;


            try
            {
                if (!BEMain.form_values.show_intern_blocks)
                {
                    // This runs before the existence check, so the check and all later steps see
                    // BEMain's active block after the reset.
                    BEMain.set_act_block(BEMain.CurrentBlockModesEnum.ToOriState, null);
                }

                // The check comes before the NEW branch, so both creating and renaming share the
                // overwrite question.
                block_exist = BEMain.check_exist_block(active_label_text);

                if (block_exist)
                {
                    if (MessageBox.Show("Blockname schon vorhanden > " + active_label_text + " < Neu definieren ?", "ACHTUNG",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Cancelling the edit puts the previous text back on the node.
                        e.CancelEdit = true;

                        return;
                    }
                }

                // Nodes tagged "NEW" create a block instead of renaming one. The form is hidden
                // during creation and shown again afterwards; a cancelled prompt makes no block,
                // and the tree lists the drawing again without the NEW node.
                if (trvBlocksTree.SelectedNode.Tag.ToString() == "NEW")
                {

                    HideForm();

                    try
                    {
                        BEMain.CREATE_NEW(block_exist, active_label_text);
                    }
                    catch (Exception)
                    {
                        BEMain.autocad_prompt("Abbruch oder Fehler - Keine Änderungen", false);
                        // Listing the blocks again rebuilds the tree from the drawing after the
                        // failed creation.
                        BEMain.search_blocks();
                        ShowForm(false);
                        return;
                    }

                    ShowForm(true);

                    try
                    {
                        e.CancelEdit = false;
                        // Selecting the node again refreshes the form for the block that was just
                        // created.
                        NodeSelected(trvBlocksTree.SelectedNode);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                {

                    // The origin is read before any rename, so a cloned definition gets the same
                    // base point as the current one.
                    points1 = BEMain.BlockDefinition.Origin;

                    if (block_exist == false)
                    {
                        if (BEMain.form_values.show_intern_blocks)
                        {
                            // With internal blocks shown, the definition itself is renamed in
                            // place and the node text follows it.
                            BEMain.CurrentTreeNode.Text = active_label_text;
                            BEMain.BlockDefinition.Name = active_label_text;
                            e.CancelEdit = false;

                        }
                        else
                        {
                            // The layer, scales, rotation and insertion point of the current
                            // reference are stored before anything changes, because the
                            // re-insertion below rebuilds the reference from these values.
                            active_block_layer = BEMain.BlockRef.Layer;
                            BEMain.xscale = BEMain.BlockRef.XScaleFactor;
                            BEMain.yscale = BEMain.BlockRef.YScaleFactor;
                            BEMain.zscale = BEMain.BlockRef.ZScaleFactor;
                            BEMain.rotation = BEMain.BlockRef.Rotation;
                            newblockinsertpt = BEMain.BlockRef.InsertionPoint;


                            // Only a definition with entities is cloned. A new block is added at
                            // the old origin, the entities are copied into it, and BlockDefinition
                            // then points to the copy.
                            if (BEMain.BlockDefinition.Count > 0) // x copy the content of the definition
                            {

                                saved_block_ent.AddRange(BEMain.BlockDefinition.OfType<AcadEntity>());
                                var new_cloned_block = BEMain.dwg.Blocks.Add(points1, active_label_text);
                                BEMain.dwg.CopyObjects(saved_block_ent.ToArray(), new_cloned_block, Type.Missing);
                                BEMain.CurrentTreeNode.Text = active_label_text;
                                BEMain.BlockDefinition = BEMain.dwg.Blocks.Item(active_label_text);

                            }


                            // In open mode no reference is touched; only the clone above may have
                            // been made.
                            if (BEMain.IsOpenMode == false)
                            {
                                if (BEMain.CurrentTreeNode.Parent == null)
                                {
                                    // The reference is re-inserted under the new name with the
                                    // scales and rotation saved into BEMain before. The node tag
                                    // then takes the ObjectID of the new reference.
                                    BEMain.BlockRef = BEMain.insert_block(newblockinsertpt, active_block_layer, active_label_text, BEMain.xscale, BEMain.yscale, BEMain.zscale, BEMain.rotation, BEMain.BlockRef);
                                    BEMain.CurrentTreeNode.Tag = BEMain.BlockRef.ObjectID;
                                }
                                else
                                {
                                    // For a nested node, the parent node's text is the name of the
                                    // containing block, which is searched for the reference shown
                                    // by this node.
                                    BEMain.tempBlockDefinition = BEMain.dwg.Blocks.Item(BEMain.CurrentTreeNode.Parent.Text);

                                    for (int Counter = 0; Counter < BEMain.tempBlockDefinition.Count; Counter++)
                                    {
                                        if (BEMain.tempBlockDefinition.Item(Counter).ObjectName == "AcDbBlockReference")
                                        {

                                            BEMain.tempBlockref = BEMain.tempBlockDefinition.Item(Counter) as AcadBlockReference;

                                            // Only a reference equal to the current one in all
                                            // three insertion coordinates, rotation, all three
                                            // scales and name is renamed. The loop stops at the
                                            // first match; with no match the node text stays
                                            // unchanged.
                                            if (BEMain.tempBlockref.InsertionPoint[0] == BEMain.BlockRef.InsertionPoint[0] &&
                                                BEMain.tempBlockref.InsertionPoint[1] == BEMain.BlockRef.InsertionPoint[1] &&
                                                BEMain.tempBlockref.InsertionPoint[2] == BEMain.BlockRef.InsertionPoint[2] &&

                                                BEMain.tempBlockref.Rotation == BEMain.BlockRef.Rotation &&
                                                BEMain.tempBlockref.XScaleFactor == BEMain.BlockRef.XScaleFactor &&
                                                BEMain.tempBlockref.YScaleFactor == BEMain.BlockRef.YScaleFactor &&
                                                BEMain.tempBlockref.ZScaleFactor == BEMain.BlockRef.ZScaleFactor &&
                                            BEMain.tempBlockref.Name == BEMain.BlockRef.Name )
                                            {
                                                ((AcadBlockReference)BEMain.tempBlockDefinition.Item(Counter)).Name = active_label_text;
                                                BEMain.CurrentTreeNode.Text = active_label_text;
                                                break;
                                            }
                                        }
                                    }

                                    // The update runs whether or not a matching reference was
                                    // found.
                                    BEMain.BlockRef.Update();
                                }
                            }

                        }

                    }
                    else
                    {
                        //original blocks will be overwritten!	
                        if (BEMain.IsOpenMode == false)
                        {
                            if (BEMain.form_values.show_intern_blocks == false)
                            {
                                if (saved_ent == null) saved_ent = new List<AcadEntity>();
                                // The current entities are collected before the target definition
                                // is emptied, so the copy below still has its source.
                                saved_ent.AddRange(BEMain.BlockDefinition.OfType<AcadEntity>());
                                AcadBlock cur_block = BEMain.dwg.Blocks.Item(active_label_text);
                                // Deletes every entity of the target definition so that the copied
                                // entities replace its contents rather than adding to them. The
                                // index falls, as the entities behind a deleted one move down.
                                BE_Utility.SuppressEraseRule = true;
                                for (int Counter = cur_block.Count - 1; Counter >= 0; Counter--)
                                {
                                    cur_block.Item(Counter).Delete();
                                }
                                // The flag is set only around the deletions and cleared before the
                                // copy.
                                BE_Utility.SuppressEraseRule = false;

                                // The emptied target keeps its name, so references to it now show
                                // the copied contents.
                                BEMain.dwg.CopyObjects(saved_ent.ToArray(), cur_block, Type.Missing);

                                BEMain.CurrentTreeNode.Text = active_label_text;
                                e.CancelEdit = false;
                            }
                            else
                            {
                                // With internal blocks shown, the existing definition is deleted
                                // first, which frees its name for the rename of the current
                                // definition.
                                BEMain.dwg.Blocks.Item(active_label_text).Delete();
                                BEMain.CurrentTreeNode.Text = active_label_text;
                                BEMain.BlockDefinition.Name = active_label_text;
                                e.CancelEdit = false;
                            }
                        }
                    }
                    // All three conditions must hold. The single & evaluates every operand, which
                    // makes no difference here because each one is a plain flag.
                    if (BEMain.form_values.show_intern_blocks == false &
                        BEMain.form_values.rename_sub_struct == false &
                        BEMain.IsOpenMode == false)
                    {
                        BEMain.BlockRef.Update();
                        // Selecting the node again reloads the form from the changed drawing.
                        BEMain.node_selected(BEMain.CurrentTreeNode);
                    }
                }
            }
            catch (Exception ex)
            {

                // This catches failures from both branches, including those in the rename paths.
                // Only the creation step has its own handler.
                MessageBox.Show(ex.ToString());
            }
        }

    }
}
