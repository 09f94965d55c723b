/*
 * Part of the main form that writes values typed into the insertion and scale text boxes to
 * BEMain.BlockRef, hides and shows the window, and changes its opacity. An edit is applied only
 * when Enter is pressed in a box or the box loses focus; each handler checks the text and, if it
 * is valid, writes the value and then calls UpdateSelectedBlock. While bSettingValues is set, the
 * handlers write nothing. Showing the form calls EraseOverrule.eraseOverrule with true, and hiding
 * or closing it calls it with false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MelteVia
{
    public partial class frmMain : Form
    {
        #region Event Handlers
        private void txtInsertZ_Changed()
        {
            // While bSettingValues is set, the change handlers return at once, so the form filling
            // its own boxes is not written back to the block.
            if (bSettingValues) return;

            // Text that is not numeric, or no block reference, leaves the block untouched, but the
            // box keeps the rejected text.
            if (BEMain.BlockRef != null && Information.IsNumeric(txtInsertZ.Text))
            {
                // Only Z is replaced and the current X and Y are kept, e.g. point (10, 20, 0) with
                // "5" typed becomes (10, 20, 5).
                double[] value = { BEMain.BlockRef.InsertionPoint[0], BEMain.BlockRef.InsertionPoint[1], Convert.ToDouble(txtInsertZ.Text) };
                BEMain.BlockRef.InsertionPoint = value;
                UpdateSelectedBlock();
            }
        }

        private void txtScaleX_Changed()
        {
            if (bSettingValues) return;

            // A zero scale factor is never written. The text is read in the culture's format, in
            // which the fields are filled in.
            if (BEMain.BlockRef != null && Information.IsNumeric(txtScaleX.Text) && Convert.ToDouble(txtScaleX.Text) != 0d)
            {
                BEMain.BlockRef.XScaleFactor = Convert.ToDouble(txtScaleX.Text);
                UpdateSelectedBlock();
            }
        }

        private void txtScaleY_Changed()
        {
            if (bSettingValues) return;

            // Same rule as X: a zero or non-numeric Y scale is ignored.
            if (BEMain.BlockRef != null && Information.IsNumeric(txtScaleY.Text) && Convert.ToDouble(txtScaleY.Text) != 0d)
            {
                BEMain.BlockRef.YScaleFactor = Convert.ToDouble(txtScaleY.Text);
                UpdateSelectedBlock();
            }
        }

        private void txtScaleZ_Changed()
        {
            if (bSettingValues) return;

            if (BEMain.BlockRef != null && Information.IsNumeric(txtScaleZ.Text) && Convert.ToDouble(txtScaleZ.Text) != 0d)
            {
                BEMain.BlockRef.ZScaleFactor = Convert.ToDouble(txtScaleZ.Text);
                UpdateSelectedBlock();
            }
        }

        /// <summary>
        /// Besides being minimized and made fully transparent, the container is disabled so its
        /// controls take no input while hidden.
        /// </summary>
        internal void HideForm()
        {
            WindowState = FormWindowState.Minimized;
            Opacity = 0;
            pnlContainer.Enabled = false;
            EraseOverrule.eraseOverrule(false);
        }

        /// <summary>
        /// Undoes HideForm in the same steps; the tree view is refreshed unless bUpdateBrowser is
        /// false.
        /// </summary>
        internal void ShowForm(bool bUpdateBrowser = true )
        {
            WindowState = FormWindowState.Normal;
            pnlContainer.Enabled = true;
            Opacity = 1;
            EraseOverrule.eraseOverrule(true);

            if (bUpdateBrowser)
                UpdateTreeView();
        }

        private void Textbox_Leave(object sender, EventArgs e)
        {
            // Leaving a box and pressing Enter route to the same handlers; a sender not listed
            // here does nothing.
            if (sender == txtInsertX)
            {
                txtInsertX_Changed();
            }
            else if (sender == txtInsertY)
            {
                txtInsertY_Changed();
            }
            else if (sender == txtInsertZ)
            {
                txtInsertZ_Changed();
            }
            else if (sender == txtRotation)
            {
                txtRotation_Changed();
            }
            else if (sender == txtScaleX)
            {
                txtScaleX_Changed();
            }
            else if (sender == txtScaleY)
            {
                txtScaleY_Changed();
            }
            else if (sender == txtScaleZ)
            {
                txtScaleZ_Changed();
            }
        }

        private void Textbox_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Return is ignored, so typing alone never writes to the block.
            if (e.KeyCode == Keys.Return)
            {
                if (sender == txtInsertX)
                {
                    txtInsertX_Changed();
                }
                else if (sender == txtInsertY)
                {
                    txtInsertY_Changed();
                }
                else if (sender == txtInsertZ)
                {
                    txtInsertZ_Changed();
                }
                else if (sender == txtRotation)
                {
                    txtRotation_Changed();
                }
                else if (sender == txtScaleX)
                {
                    txtScaleX_Changed();
                }
                else if (sender == txtScaleY)
                {
                    txtScaleY_Changed();
                }
                else if (sender == txtScaleZ)
                {
                    txtScaleZ_Changed();
                }
            }
        }

        private void picSelectPlus_Click(object sender, EventArgs e)
        {
            // The three selection controls differ only in the mode passed: Add, Remove or Ask.
            BEMain.selection_set(BEMain.SelectsetModesEnum.Add);
        }

        private void picSelectMinus_Click(object sender, EventArgs e)
        {
            BEMain.selection_set(BEMain.SelectsetModesEnum.Remove);
        }

        private void lblAuswahlsatz_Click(object sender, EventArgs e)
        {
            BEMain.selection_set(BEMain.SelectsetModesEnum.Ask);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box runs the search-button handler, passing null as its
                // event args.
                cmdSearch_Click(sender, null);
            }
        }

        #endregion

        #region Form Functionality

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Opacity is restored to full and Update repaints at once, after the base handler has
            // run.
            EraseOverrule.eraseOverrule(true);
            Opacity = 1.0;
            this.Update();
        }

        /// <summary>The opacity the form had when closing began.</summary>
        private double dOpacityBeforeClosing = 1d;

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The base handler runs first, so the overrule is switched off and the form goes
            // transparent even if closing is then cancelled. The opacity it had is kept for the
            // small form that OnFormClosing shows instead while a block is open.
            base.OnClosing(e);
            EraseOverrule.eraseOverrule(false);
            dOpacityBeforeClosing = Opacity;
            Opacity = 0d;
            this.Update();
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Closing from Escape runs OnClosing, which saves the opacity and hides the form.
                Close();
            }
        }

        private void MouseWheelHandler(object sender, MouseEventArgs e)
        {

            // Only Control on its own matches; Ctrl+Shift with the wheel does nothing.
            if (ModifierKeys == Keys.Control)
            {
                // Scrolling down (negative delta) makes the form more opaque and scrolling up
                // makes it more transparent, in steps of 0.2.
                if (e.Delta < 0)
                {
                    if (Opacity == 1d)
                    {
                        return;
                    }

                    // At 1.0 the early return above stops any further increase.
                    Opacity += 0.2;
                }
                else
                {
                    if (Opacity == 0.2d)
                    {
                        return;
                    }

                    // From 1.0, repeated scrolling up gives 0.8, 0.6, 0.4, 0.2. The clamp below
                    // stops rounding error from taking the value under 0.2, so the form never
                    // becomes fully invisible this way.
                    Opacity -= 0.2d;
                    if (Opacity < 0.2d)
                        Opacity = 0.2d;
                }
            }
        }

        #endregion

        //Form overrides Dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose and only if one was
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

    }
}
