/*
 * Converts between the DECIBELS terminator prefix and its relative power display text, overriding
 * BaseTerminatorSel's encode and decode methods.
 */
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Tables
{
	/// <summary>
	/// Summary description for RelativePower.
	/// </summary>	
	internal class RelativePowerTerminatorSel : BaseTerminatorSel
	{
		/// <summary>
		/// Index 0 is the only non-empty text encodeTerminator returns.
		/// </summary>
		public string[] powerTerminatorSel = {"dB"};

		public RelativePowerTerminatorSel():base()
		{
		}

		public override string encodeTerminator(AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix code)
		{
			// Any prefix other than DECIBELS leaves this empty.
			string r = "";
			
			switch ((int)code)
			{
				case (int)AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DECIBELS:
				r = powerTerminatorSel[0];
				break;

				default: break;
			} 

			return r;
		}

		public override AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix decodeTerminator(string terminator)
		{
			// The only case also sets DECIBELS, so every string, null included, decodes to
			// DECIBELS.
			AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix r = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DECIBELS;

			switch (terminator)
			{
				case "dBm":
					r = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DECIBELS;
					break;
				
				default:break;

			}

			return r;
		}


	}
}
