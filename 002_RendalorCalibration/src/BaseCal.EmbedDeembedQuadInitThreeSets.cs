/*
 * Loads three four-port S-parameter sets into 48 fields, reordering each set's ports so the
 * selected port pair comes first. The myEDEPort value picks one of six port pairs. Ports a and b
 * are that pair in ascending order, and ports c and d are the other two ports in ascending order.
 * Each field, named by a set letter plus two port letters, takes the S-parameter between those
 * physical ports. The same reordering is applied to SA, SB and SC, so the three sets line up
 * element for element.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
namespace Rendalor.Calibration
{
	public partial class BaseCal
	{
		/// <summary>
		/// The first letter of each field picks the set: A from SA, B from SB, C from SC. The
		/// second and third letters pick the row and column port after reordering. S11 to S33 are
		/// reached through casts to IS2PData and IS3PData. S14, S24, S34 and S41 to S44 are read
		/// directly from IS4PData. An object that does not implement a cast interface raises
		/// InvalidCastException at that line.
		/// </summary>
		private void init_EDE_Quad(IS4PData SA, IS4PData SB, IS4PData SC, CalPortBit myEDEPort)
		{
			// The point count comes from SA alone, through a cast to IMTSXPData. It is written
			// even when myEDEPort matches none of the branches below.
			this.ede_points = ((IMTSXPData)SA).NumPoints;
			// PORT12 keeps the native order, with a, b, c and d being ports 1, 2, 3 and 4. Every
			// field therefore copies the S-parameter with the same indices; for example, Abc takes
			// S23.
			if (myEDEPort == CalPortBit.PORT12)
			{
				this.Aaa = ((IS2PData)SA).S11;
				this.Aab = ((IS2PData)SA).S12;
				this.Aac = ((IS3PData)SA).S13;
				this.Aad = SA.S14;
				this.Aba = ((IS2PData)SA).S21;
				this.Abb = ((IS2PData)SA).S22;
				this.Abc = ((IS3PData)SA).S23;
				this.Abd = SA.S24;
				this.Aca = ((IS3PData)SA).S31;
				this.Acb = ((IS3PData)SA).S32;
				this.Acc = ((IS3PData)SA).S33;
				this.Acd = SA.S34;
				this.Ada = SA.S41;
				this.Adb = SA.S42;
				this.Adc = SA.S43;
				this.Add = SA.S44;
				// The B and C blocks repeat the A block's mapping on SB and SC. A change to one
				// block's permutation must be made in all three, or the sets stop lining up.
				this.Baa = ((IS2PData)SB).S11;
				this.Bab = ((IS2PData)SB).S12;
				this.Bac = ((IS3PData)SB).S13;
				this.Bad = SB.S14;
				this.Bba = ((IS2PData)SB).S21;
				this.Bbb = ((IS2PData)SB).S22;
				this.Bbc = ((IS3PData)SB).S23;
				this.Bbd = SB.S24;
				this.Bca = ((IS3PData)SB).S31;
				this.Bcb = ((IS3PData)SB).S32;
				this.Bcc = ((IS3PData)SB).S33;
				this.Bcd = SB.S34;
				this.Bda = SB.S41;
				this.Bdb = SB.S42;
				this.Bdc = SB.S43;
				this.Bdd = SB.S44;
				this.Caa = ((IS2PData)SC).S11;
				this.Cab = ((IS2PData)SC).S12;
				this.Cac = ((IS3PData)SC).S13;
				this.Cad = SC.S14;
				this.Cba = ((IS2PData)SC).S21;
				this.Cbb = ((IS2PData)SC).S22;
				this.Cbc = ((IS3PData)SC).S23;
				this.Cbd = SC.S24;
				this.Cca = ((IS3PData)SC).S31;
				this.Ccb = ((IS3PData)SC).S32;
				this.Ccc = ((IS3PData)SC).S33;
				this.Ccd = SC.S34;
				this.Cda = SC.S41;
				this.Cdb = SC.S42;
				this.Cdc = SC.S43;
				this.Cdd = SC.S44;
				// Each branch returns once its 48 fields are set, so at most one mapping runs per
				// call.
				return;
			}
			// PORT13 puts ports 1 and 3 first and ports 2 and 4 after them, so a, b, c and d are
			// ports 1, 3, 2 and 4. Traced: Aba is row 3, column 1, which gives S31, and Acb is row
			// 2, column 3, which gives S23.
			if (myEDEPort == CalPortBit.PORT13)
			{
				this.Aaa = ((IS2PData)SA).S11;
				this.Aab = ((IS3PData)SA).S13;
				this.Aac = ((IS2PData)SA).S12;
				this.Aad = SA.S14;
				this.Aba = ((IS3PData)SA).S31;
				this.Abb = ((IS3PData)SA).S33;
				this.Abc = ((IS3PData)SA).S32;
				this.Abd = SA.S34;
				this.Aca = ((IS2PData)SA).S21;
				this.Acb = ((IS3PData)SA).S23;
				this.Acc = ((IS2PData)SA).S22;
				this.Acd = SA.S24;
				this.Ada = SA.S41;
				this.Adb = SA.S43;
				this.Adc = SA.S42;
				this.Add = SA.S44;
				this.Baa = ((IS2PData)SB).S11;
				this.Bab = ((IS3PData)SB).S13;
				this.Bac = ((IS2PData)SB).S12;
				this.Bad = SB.S14;
				this.Bba = ((IS3PData)SB).S31;
				this.Bbb = ((IS3PData)SB).S33;
				this.Bbc = ((IS3PData)SB).S32;
				this.Bbd = SB.S34;
				this.Bca = ((IS2PData)SB).S21;
				this.Bcb = ((IS3PData)SB).S23;
				this.Bcc = ((IS2PData)SB).S22;
				this.Bcd = SB.S24;
				this.Bda = SB.S41;
				this.Bdb = SB.S43;
				this.Bdc = SB.S42;
				this.Bdd = SB.S44;
				this.Caa = ((IS2PData)SC).S11;
				this.Cab = ((IS3PData)SC).S13;
				this.Cac = ((IS2PData)SC).S12;
				this.Cad = SC.S14;
				this.Cba = ((IS3PData)SC).S31;
				this.Cbb = ((IS3PData)SC).S33;
				this.Cbc = ((IS3PData)SC).S32;
				this.Cbd = SC.S34;
				this.Cca = ((IS2PData)SC).S21;
				this.Ccb = ((IS3PData)SC).S23;
				this.Ccc = ((IS2PData)SC).S22;
				this.Ccd = SC.S24;
				this.Cda = SC.S41;
				this.Cdb = SC.S43;
				this.Cdc = SC.S42;
				this.Cdd = SC.S44;
				return;
			}
			// PORT14 gives a, b, c and d as ports 1, 4, 2 and 3. For example, Abc is row 4, column
			// 2, which gives S42, and Add is row 3, column 3, which gives S33. The port-4
			// reflection therefore lands in Abb, not in Add.
			if (myEDEPort == CalPortBit.PORT14)
			{
				this.Aaa = ((IS2PData)SA).S11;
				this.Aab = SA.S14;
				this.Aac = ((IS2PData)SA).S12;
				this.Aad = ((IS3PData)SA).S13;
				this.Aba = SA.S41;
				this.Abb = SA.S44;
				this.Abc = SA.S42;
				this.Abd = SA.S43;
				this.Aca = ((IS2PData)SA).S21;
				this.Acb = SA.S24;
				this.Acc = ((IS2PData)SA).S22;
				this.Acd = ((IS3PData)SA).S23;
				this.Ada = ((IS3PData)SA).S31;
				this.Adb = SA.S34;
				this.Adc = ((IS3PData)SA).S32;
				this.Add = ((IS3PData)SA).S33;
				this.Baa = ((IS2PData)SB).S11;
				this.Bab = SB.S14;
				this.Bac = ((IS2PData)SB).S12;
				this.Bad = ((IS3PData)SB).S13;
				this.Bba = SB.S41;
				this.Bbb = SB.S44;
				this.Bbc = SB.S42;
				this.Bbd = SB.S43;
				this.Bca = ((IS2PData)SB).S21;
				this.Bcb = SB.S24;
				this.Bcc = ((IS2PData)SB).S22;
				this.Bcd = ((IS3PData)SB).S23;
				this.Bda = ((IS3PData)SB).S31;
				this.Bdb = SB.S34;
				this.Bdc = ((IS3PData)SB).S32;
				this.Bdd = ((IS3PData)SB).S33;
				this.Caa = ((IS2PData)SC).S11;
				this.Cab = SC.S14;
				this.Cac = ((IS2PData)SC).S12;
				this.Cad = ((IS3PData)SC).S13;
				this.Cba = SC.S41;
				this.Cbb = SC.S44;
				this.Cbc = SC.S42;
				this.Cbd = SC.S43;
				this.Cca = ((IS2PData)SC).S21;
				this.Ccb = SC.S24;
				this.Ccc = ((IS2PData)SC).S22;
				this.Ccd = ((IS3PData)SC).S23;
				this.Cda = ((IS3PData)SC).S31;
				this.Cdb = SC.S34;
				this.Cdc = ((IS3PData)SC).S32;
				this.Cdd = ((IS3PData)SC).S33;
				return;
			}
			// PORT23 gives a, b, c and d as ports 2, 3, 1 and 4. Aaa takes S22 and Acc takes S11,
			// so port 1 moves to the c position.
			if (myEDEPort == CalPortBit.PORT23)
			{
				this.Aaa = ((IS2PData)SA).S22;
				this.Aab = ((IS3PData)SA).S23;
				this.Aac = ((IS2PData)SA).S21;
				this.Aad = SA.S24;
				this.Aba = ((IS3PData)SA).S32;
				this.Abb = ((IS3PData)SA).S33;
				this.Abc = ((IS3PData)SA).S31;
				this.Abd = SA.S34;
				this.Aca = ((IS2PData)SA).S12;
				this.Acb = ((IS3PData)SA).S13;
				this.Acc = ((IS2PData)SA).S11;
				this.Acd = SA.S14;
				this.Ada = SA.S42;
				this.Adb = SA.S43;
				this.Adc = SA.S41;
				this.Add = SA.S44;
				this.Baa = ((IS2PData)SB).S22;
				this.Bab = ((IS3PData)SB).S23;
				this.Bac = ((IS2PData)SB).S21;
				this.Bad = SB.S24;
				this.Bba = ((IS3PData)SB).S32;
				this.Bbb = ((IS3PData)SB).S33;
				this.Bbc = ((IS3PData)SB).S31;
				this.Bbd = SB.S34;
				this.Bca = ((IS2PData)SB).S12;
				this.Bcb = ((IS3PData)SB).S13;
				this.Bcc = ((IS2PData)SB).S11;
				this.Bcd = SB.S14;
				this.Bda = SB.S42;
				this.Bdb = SB.S43;
				this.Bdc = SB.S41;
				this.Bdd = SB.S44;
				this.Caa = ((IS2PData)SC).S22;
				this.Cab = ((IS3PData)SC).S23;
				this.Cac = ((IS2PData)SC).S21;
				this.Cad = SC.S24;
				this.Cba = ((IS3PData)SC).S32;
				this.Cbb = ((IS3PData)SC).S33;
				this.Cbc = ((IS3PData)SC).S31;
				this.Cbd = SC.S34;
				this.Cca = ((IS2PData)SC).S12;
				this.Ccb = ((IS3PData)SC).S13;
				this.Ccc = ((IS2PData)SC).S11;
				this.Ccd = SC.S14;
				this.Cda = SC.S42;
				this.Cdb = SC.S43;
				this.Cdc = SC.S41;
				this.Cdd = SC.S44;
				return;
			}
			// PORT24 gives a, b, c and d as ports 2, 4, 1 and 3. For instance, Ada is row 3,
			// column 2, which gives S32, and Acd is row 1, column 3, which gives S13.
			if (myEDEPort == CalPortBit.PORT24)
			{
				this.Aaa = ((IS2PData)SA).S22;
				this.Aab = SA.S24;
				this.Aac = ((IS2PData)SA).S21;
				this.Aad = ((IS3PData)SA).S23;
				this.Aba = SA.S42;
				this.Abb = SA.S44;
				this.Abc = SA.S41;
				this.Abd = SA.S43;
				this.Aca = ((IS2PData)SA).S12;
				this.Acb = SA.S14;
				this.Acc = ((IS2PData)SA).S11;
				this.Acd = ((IS3PData)SA).S13;
				this.Ada = ((IS3PData)SA).S32;
				this.Adb = SA.S34;
				this.Adc = ((IS3PData)SA).S31;
				this.Add = ((IS3PData)SA).S33;
				this.Baa = ((IS2PData)SB).S22;
				this.Bab = SB.S24;
				this.Bac = ((IS2PData)SB).S21;
				this.Bad = ((IS3PData)SB).S23;
				this.Bba = SB.S42;
				this.Bbb = SB.S44;
				this.Bbc = SB.S41;
				this.Bbd = SB.S43;
				this.Bca = ((IS2PData)SB).S12;
				this.Bcb = SB.S14;
				this.Bcc = ((IS2PData)SB).S11;
				this.Bcd = ((IS3PData)SB).S13;
				this.Bda = ((IS3PData)SB).S32;
				this.Bdb = SB.S34;
				this.Bdc = ((IS3PData)SB).S31;
				this.Bdd = ((IS3PData)SB).S33;
				this.Caa = ((IS2PData)SC).S22;
				this.Cab = SC.S24;
				this.Cac = ((IS2PData)SC).S21;
				this.Cad = ((IS3PData)SC).S23;
				this.Cba = SC.S42;
				this.Cbb = SC.S44;
				this.Cbc = SC.S41;
				this.Cbd = SC.S43;
				this.Cca = ((IS2PData)SC).S12;
				this.Ccb = SC.S14;
				this.Ccc = ((IS2PData)SC).S11;
				this.Ccd = ((IS3PData)SC).S13;
				this.Cda = ((IS3PData)SC).S32;
				this.Cdb = SC.S34;
				this.Cdc = ((IS3PData)SC).S31;
				this.Cdd = ((IS3PData)SC).S33;
				return;
			}
			// PORT34 gives a, b, c and d as ports 3, 4, 1 and 2, a full swap of the two pairs, so
			// Aaa is S33 and Acc is S11. This last branch needs no return because the method ends
			// after it. A myEDEPort value outside the six pairs tested here assigns none of the 48
			// fields and leaves their earlier values in place.
			if (myEDEPort == CalPortBit.PORT34)
			{
				this.Aaa = ((IS3PData)SA).S33;
				this.Aab = SA.S34;
				this.Aac = ((IS3PData)SA).S31;
				this.Aad = ((IS3PData)SA).S32;
				this.Aba = SA.S43;
				this.Abb = SA.S44;
				this.Abc = SA.S41;
				this.Abd = SA.S42;
				this.Aca = ((IS3PData)SA).S13;
				this.Acb = SA.S14;
				this.Acc = ((IS2PData)SA).S11;
				this.Acd = ((IS2PData)SA).S12;
				this.Ada = ((IS3PData)SA).S23;
				this.Adb = SA.S24;
				this.Adc = ((IS2PData)SA).S21;
				this.Add = ((IS2PData)SA).S22;
				this.Baa = ((IS3PData)SB).S33;
				this.Bab = SB.S34;
				this.Bac = ((IS3PData)SB).S31;
				this.Bad = ((IS3PData)SB).S32;
				this.Bba = SB.S43;
				this.Bbb = SB.S44;
				this.Bbc = SB.S41;
				this.Bbd = SB.S42;
				this.Bca = ((IS3PData)SB).S13;
				this.Bcb = SB.S14;
				this.Bcc = ((IS2PData)SB).S11;
				this.Bcd = ((IS2PData)SB).S12;
				this.Bda = ((IS3PData)SB).S23;
				this.Bdb = SB.S24;
				this.Bdc = ((IS2PData)SB).S21;
				this.Bdd = ((IS2PData)SB).S22;
				this.Caa = ((IS3PData)SC).S33;
				this.Cab = SC.S34;
				this.Cac = ((IS3PData)SC).S31;
				this.Cad = ((IS3PData)SC).S32;
				this.Cba = SC.S43;
				this.Cbb = SC.S44;
				this.Cbc = SC.S41;
				this.Cbd = SC.S42;
				this.Cca = ((IS3PData)SC).S13;
				this.Ccb = SC.S14;
				this.Ccc = ((IS2PData)SC).S11;
				this.Ccd = ((IS2PData)SC).S12;
				this.Cda = ((IS3PData)SC).S23;
				this.Cdb = SC.S24;
				this.Cdc = ((IS2PData)SC).S21;
				this.Cdd = ((IS2PData)SC).S22;
			}
		}
	}
}
