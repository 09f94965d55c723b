/*
 * Syncs the insertion and rotation boxes with the selected block reference both ways. BP_Click
 * fills X/Y/Z under bSettingValues so the *_Changed handlers skip those writes; each handler
 * parses its box, writes back to the block reference and calls UpdateSelectedBlock.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MelteVia
{
	public partial class frmMain : Form
	{
		private void BP_Click(Object sender, EventArgs e)
		{
			// Mini-Patch, da nach Anzeige-Änderungen die Edit-Felder gesperrt sind, solange nicht irgendwo ins Drawing geklickt wird.
			// => Bei BP_Click immer Flag zurücksetzen
			BEMain.ep_change(false);
			
			bSettingValues = true;
			if (BEMain.BlockDefinition != null)
			{
				// Each value is formatted with sFormat, then "." is swapped for the locale decimal
				// separator.
				txtInsertX.Text = string.Format(sFormat, BEMain.BlockRef.InsertionPoint[0]).Replace(".", BE_Utility.DezimalTrennzeichen);
				txtInsertY.Text = string.Format(sFormat, BEMain.BlockRef.InsertionPoint[1]).Replace(".", BE_Utility.DezimalTrennzeichen);
				txtInsertZ.Text = string.Format(sFormat, BEMain.BlockRef.InsertionPoint[2]).Replace(".", BE_Utility.DezimalTrennzeichen);
			}
			bSettingValues = false;
		}

		private void txtRotation_Changed()
		{
			if (bSettingValues)
				return;
			if (BEMain.BlockRef != null && Information.IsNumeric(txtRotation.Text))
			{
				// Entered degrees become radians, e.g. 90 gives 90 / 180 * π = π/2.
				BEMain.BlockRef.Rotation = Convert.ToDouble(txtRotation.Text.Replace(".", BE_Utility.DezimalTrennzeichen)) / 180.0 * Math.PI;
				UpdateSelectedBlock();
			}
		}

		private void txtInsertX_Changed()
		{
			if (bSettingValues)
				return;
			if (BEMain.BlockRef != null && Information.IsNumeric(txtInsertX.Text))
			{
				// Y and Z are copied from the current point so only X changes, and the whole array
				// is assigned.
				double[] value = new double[3]
				{
					Convert.ToDouble(txtInsertX.Text),
					BEMain.BlockRef.InsertionPoint[1],
					BEMain.BlockRef.InsertionPoint[2]
				};
				BEMain.BlockRef.InsertionPoint = value;
				UpdateSelectedBlock();
			}
		}

		private void UpdateSelectedBlock()
		{
			// The edited reference is updated before all block references and the tree view are
			// refreshed.
			BEMain.BlockRef.Update();
			BEMain.update_blockrefs();
			UpdateTreeView();
		}

		private void txtInsertY_Changed()
		{
			if (bSettingValues)
				return;
			if (BEMain.BlockRef != null && Information.IsNumeric(txtInsertY.Text))
			{
				double[] value = new double[3]
				{
					BEMain.BlockRef.InsertionPoint[0],
					Convert.ToDouble(txtInsertY.Text),
					BEMain.BlockRef.InsertionPoint[2]
				};
				BEMain.BlockRef.InsertionPoint = value;
				UpdateSelectedBlock();
			}
		}
	}
}
