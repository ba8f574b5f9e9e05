/*
 * Parses "key = value" lines with // comments into a lower-cased key and a trimmed value, and
 * defines the form's toolbar numbering; the save dialog's OK handler is empty.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
namespace TG.Forms
{
	public partial class frmTerraGen : System.Windows.Forms.Form
	{
		#region Private stuff
		
		#region GetLine
		
		/// <summary>
		/// Splits at the first '=' after dropping any // tail, so " Size = 512 // x" gives "size"
		/// and "512"; blank, comment-only or '='-less lines return false.
		/// </summary>
		private bool GetLine(string sLine, out string sArg, out string sVal)
		{
			// Both outputs are nulled first, so they are set even on a false return.
			sArg = null;
			sVal = null;
			sLine = sLine.Trim();
			if (sLine.Length == 0) { return false; }
			if (sLine.IndexOf("//") != -1)
			{
				sLine = sLine.Remove(sLine.IndexOf("//")).Trim();
				if (sLine.Length == 0) { return false; }
			}
			if (sLine.IndexOf("=") == -1) { return false; }
			sArg = sLine.Substring(0, sLine.IndexOf("=")).Trim().ToLower();
			sVal = sLine.Substring(sLine.IndexOf("=") + 1).Trim();
			return true;
		}
		
		#endregion
		
		#region Save and load course dialogs
		
		void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
		}

		#endregion
		#endregion
		#region Enum

		/// <summary>
		/// The values skip 3, 6, 18, 21 and 23.
		/// </summary>
		enum enmToolBar : int
		{
			numNew = 0,
			numOpen = 1,
			numSave = 2,
			numUndo = 4,
			numRedo = 5,
			numPointer = 7,
			numRaiseLower = 8,
			numMountainValley = 9,
			numSmooth = 10,
			numNoise = 11,
			numFlatten = 12,
			numCopy = 13,
			numTouchUp = 14,
			numPaintbrush = 15,
			numLock = 16,
			numUnLock = 17,
			numGrid = 19,
			numRadius = 20,
			numOptions = 22,
			numUpdateLightmap = 24
		}

		#endregion
	}
}
