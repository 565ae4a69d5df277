/*
 * Builds lookup data for mixed-mode calibration port pairs. getNot maps a mixed-mode port pair and
 * a single-ended port to a counterpart pair. initPairAssignments refills myMM with sixteen keyed
 * S-parameter table entries per index, using a table that depends on NPorts.
 */
using series = System.Collections.Specialized;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Xml.Serialization;

using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
	public partial class BaseCal
	{
		/// <summary>
		/// Each branch accepts two pair values, and the single-ended port picks the target's
		/// variant. For example, SC2021 with C1 gives SS3021, and with any other port it gives
		/// SS3111. Any pair that matches no branch returns DC12.
		/// </summary>
		private MixedModePortPairEnum getNot(MTEnum.MixedModePortPairEnum mm1, MTEnum.MixedModeSingleEndedPortEnum mmSingle1)
		{
			var myNot = MixedModePortPairEnum.DC12;

			if (mm1 == MixedModePortPairEnum.SC0021 || mm1 == MixedModePortPairEnum.SC0111)
			{
				// The 021 or 111 suffix of the result comes only from mmSingle1, not from the
				// suffix of mm1.
				if(mmSingle1 == MixedModeSingleEndedPortEnum.D2)
					myNot = MixedModePortPairEnum.SS2021;
				else
					myNot = MixedModePortPairEnum.SS2111;
			}
			else if (mm1 == MixedModePortPairEnum.SC2021 || mm1 == MixedModePortPairEnum.SC2111)
			{
				if(mmSingle1 == MixedModeSingleEndedPortEnum.C1)
					myNot = MixedModePortPairEnum.SS3021;
				else
					myNot = MixedModePortPairEnum.SS3111;
			}
			else if (mm1 == MixedModePortPairEnum.SD2021 || mm1 == MixedModePortPairEnum.SD2111)
			{
				if(mmSingle1 == MixedModeSingleEndedPortEnum.C1)
					myNot = MixedModePortPairEnum.SD1021;
				else
					myNot = MixedModePortPairEnum.SD1111;
			}
			else if (mm1 == MixedModePortPairEnum.SD1021 || mm1 == MixedModePortPairEnum.SD1111)
			{
				if(mmSingle1 == MixedModeSingleEndedPortEnum.D1)
					myNot = MixedModePortPairEnum.SD2021;
				else
					myNot = MixedModePortPairEnum.SD2111;
			}
			else if (mm1 == MixedModePortPairEnum.SS3021 || mm1 == MixedModePortPairEnum.SS3111)
			{
				if(mmSingle1 == MixedModeSingleEndedPortEnum.D1)
					myNot = MixedModePortPairEnum.SC2021;
				else
					myNot = MixedModePortPairEnum.SC2111;
			}
			else if (mm1 == MixedModePortPairEnum.SS2021 || mm1 == MixedModePortPairEnum.SS2111)
			{
				if(mmSingle1 == MixedModeSingleEndedPortEnum.D1)
					myNot = MixedModePortPairEnum.SC0021;
				else
					myNot = MixedModePortPairEnum.SC0111;
			}
			return myNot;
		}

		protected void initPairAssignments()
		{
            // Clearing first lets the method be called again without re-adding keys from an
            // earlier call.
            myMM.Clear();
			string s = "";
			// Each index adds sixteen keys, a two-letter prefix plus the index (i = 3 gives "aa3"
			// through "dd3"), so the map ends with 16 × ET23 entries.
			for (int i = 0; i < ET23; ++i)
			{

				if (NPorts == 2)
				{
					s = i.ToString();
					myMM.Add("aa" + s, SparamTableEnum.ET21);
					myMM.Add("ab" + s, SparamTableEnum.ED2);
					myMM.Add("ac" + s, SparamTableEnum.ET20);
					myMM.Add("ad" + s, SparamTableEnum.ER0);

					myMM.Add("ba" + s, SparamTableEnum.ET24);
					myMM.Add("bb" + s, SparamTableEnum.ET23);
					myMM.Add("bc" + s, SparamTableEnum.ET12);
					myMM.Add("bd" + s, SparamTableEnum.ER1);

					myMM.Add("ca" + s, SparamTableEnum.ET11);
					myMM.Add("cb" + s, SparamTableEnum.ET13);
					// In the two-port table, the cc, cd, dc and dd entries repeat the aa, ab, ba
					// and bb values.
					myMM.Add("cc" + s, SparamTableEnum.ET21);
					myMM.Add("cd" + s, SparamTableEnum.ED2);

					myMM.Add("da" + s, SparamTableEnum.ER2);
					myMM.Add("db" + s, SparamTableEnum.ER3);
					myMM.Add("dc" + s, SparamTableEnum.ET24);
					myMM.Add("dd" + s, SparamTableEnum.ET23);
				}
				else
				{
					s = i.ToString();
					myMM.Add("aa" + s, SparamTableEnum.ET21);
					myMM.Add("ab" + s, SparamTableEnum.ED2);
					myMM.Add("ac" + s, SparamTableEnum.ET20);
					myMM.Add("ad" + s, SparamTableEnum.ER0);

					myMM.Add("ba" + s, SparamTableEnum.ET24);
					myMM.Add("bb" + s, SparamTableEnum.ET23);
					myMM.Add("bc" + s, SparamTableEnum.ET12);
					myMM.Add("bd" + s, SparamTableEnum.ER1);

					myMM.Add("ca" + s, SparamTableEnum.ET11);
					myMM.Add("cb" + s, SparamTableEnum.ET13);
					// Only cc, cd, dc and dd differ from the two-port table. The other twelve keys
					// map identically.
					myMM.Add("cc" + s, SparamTableEnum.ET34);
					myMM.Add("cd" + s, SparamTableEnum.ER4);

					myMM.Add("da" + s, SparamTableEnum.ER2);
					myMM.Add("db" + s, SparamTableEnum.ER3);
					myMM.Add("dc" + s, SparamTableEnum.ER5);
					myMM.Add("dd" + s, SparamTableEnum.ER6);
				}
			}
		}
	}
}
