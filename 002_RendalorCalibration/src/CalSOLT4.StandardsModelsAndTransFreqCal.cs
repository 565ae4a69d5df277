/*
 * Holds the quad-calibration steps of CalSOLT4. Perform_12T_Quad_ThruUpdate_2port picks one of
 * three thru routines from the port's calibration method and whether a complex thru model exists.
 * copyAllTermsIn pulls named error terms in by string key. setupStandardsModels builds the
 * standard models and registers each one in ModelHashTable under a string key. checkPosQuad tests
 * a phase angle. The two TransFreqQuadCal methods write one transmission error term per point, and
 * each quad routine calls init_Quad for its port before it reads strPort and the thru model.
 */
using System.Collections.Generic;

using System.Windows;


using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using Rendalor.MMF.CalModels;

namespace Rendalor.Calibration
{
	internal partial class CalSOLT4 : BaseCal
	{
		#region Quad functions

		/// <summary>
		/// Selects the thru update for one port. The term list comes from CalPort.Mask, not from
		/// thisPort. deriveMTList is passed to the chosen routine still empty.
		/// </summary>
		private void Perform_12T_Quad_ThruUpdate_2port(MTEnum.CalPortBit thisPort)
		{
			DoubleVector Vzero = new DoubleVector(NPoints, 0.0);
			DoubleVector Vone = new DoubleVector(NPoints, 1.0);

			// load up the terms
			List<AC_MiddleTierPublic.MTEnum.ErrorTerms> calcTermList = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>();
			calcTermList = Load_Calc_Derive_Terms(CalPort.Mask);
			List<AC_MiddleTierPublic.MTEnum.ErrorTerms> deriveMTList = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>();

			MTEnum.CalMethod calMethod = MTEnum.CalMethod.SOLT1PortCal;

			init_Quad(thisPort);

			bool standardModel = GetCalStandardModelComplexThru(strPort);

			calMethod = myCalMethods[thisPort];

			// Decision table: with a complex thru model and a method other than TRL1PortCal,
			// doComplexModelThru runs. TRL1PortCal always goes to doSOLRThru, even when a model
			// exists. Every other method without a model goes to doSOLTThru.
			if (standardModel && (calMethod != MTEnum.CalMethod.TRL1PortCal))
			{
				doComplexModelThru(calcTermList, deriveMTList);
			}
			else
			{
				if (calMethod == MTEnum.CalMethod.TRL1PortCal)
				{
					doSOLRThru(calcTermList, deriveMTList, thisPort);
				}
				else
				{
					doSOLTThru(calcTermList, deriveMTList, thisPort);
				}
			}
		}

		/// <summary>
		/// The first twelve terms, OC1 to OC12, are copied for any port count. Only when NPorts is
		/// 4 are the 28 further terms OC13 to OC40 copied, in the grouped order below rather than
		/// numeric order. Any other port count, such as 3, gets only the first twelve.
		/// </summary>
		private void copyAllTermsIn()
		{
			copyTermIn("OC1", MTEnum.ErrorTerms.OC1);
			copyTermIn("OC2", MTEnum.ErrorTerms.OC2);
			copyTermIn("OC3", MTEnum.ErrorTerms.OC3);
			copyTermIn("OC4", MTEnum.ErrorTerms.OC4);
			copyTermIn("OC5", MTEnum.ErrorTerms.OC5);
			copyTermIn("OC6", MTEnum.ErrorTerms.OC6);
			copyTermIn("OC7", MTEnum.ErrorTerms.OC7);
			copyTermIn("OC8", MTEnum.ErrorTerms.OC8);
			copyTermIn("OC9", MTEnum.ErrorTerms.OC9);
			copyTermIn("OC10", MTEnum.ErrorTerms.OC10);
			copyTermIn("OC11", MTEnum.ErrorTerms.OC11);
			copyTermIn("OC12", MTEnum.ErrorTerms.OC12);

			if (NPorts == 4)
			{
				copyTermIn("OC13", MTEnum.ErrorTerms.OC13);
				copyTermIn("OC20", MTEnum.ErrorTerms.OC20);
				copyTermIn("OC18", MTEnum.ErrorTerms.OC18);
				copyTermIn("OC25", MTEnum.ErrorTerms.OC25);
				copyTermIn("OC34", MTEnum.ErrorTerms.OC34);
				copyTermIn("OC32", MTEnum.ErrorTerms.OC32);

				copyTermIn("OC19", MTEnum.ErrorTerms.OC19);
				copyTermIn("OC33", MTEnum.ErrorTerms.OC33);
				copyTermIn("OC16", MTEnum.ErrorTerms.OC16);
				copyTermIn("OC23", MTEnum.ErrorTerms.OC23);
				copyTermIn("OC26", MTEnum.ErrorTerms.OC26);
				copyTermIn("OC35", MTEnum.ErrorTerms.OC35);

				copyTermIn("OC17", MTEnum.ErrorTerms.OC17);
				copyTermIn("OC24", MTEnum.ErrorTerms.OC24);
				copyTermIn("OC28", MTEnum.ErrorTerms.OC28);
				copyTermIn("OC36", MTEnum.ErrorTerms.OC36);

				copyTermIn("OC14", MTEnum.ErrorTerms.OC14);
				copyTermIn("OC21", MTEnum.ErrorTerms.OC21);
				copyTermIn("OC15", MTEnum.ErrorTerms.OC15);
				copyTermIn("OC22", MTEnum.ErrorTerms.OC22);
				copyTermIn("OC30", MTEnum.ErrorTerms.OC30);
				copyTermIn("OC37", MTEnum.ErrorTerms.OC37);

				copyTermIn("OC27", MTEnum.ErrorTerms.OC27);
				copyTermIn("OC38", MTEnum.ErrorTerms.OC38);
				copyTermIn("OC29", MTEnum.ErrorTerms.OC29);
				copyTermIn("OC39", MTEnum.ErrorTerms.OC39);
				copyTermIn("OC31", MTEnum.ErrorTerms.OC31);
				copyTermIn("OC40", MTEnum.ErrorTerms.OC40);
			}
		}

		/// <summary>
		/// Fills m_calStandardModel and ModelHashTable in a fixed order, so array index and key
		/// stay paired. For NPorts = 4 the array holds 12 port standards plus 28 fixed entries,
		/// indices 0 to 39, and every slot is filled. The method is virtual, so a subclass can
		/// supply a different set.
		/// </summary>
		protected virtual void setupStandardsModels()
		{
			CalDeviceFactory calStandardsFactory = new CalDeviceFactory();
			int numExtraThru = 28; // number of extra SR_THRU, INT_THRU, EXT_THRU that are needed , These are the old style thru standards
			// Three slots per port hold Load, Short and Open; the 28 extra slots are 24 thru
			// models plus 4 assurance models.
			m_calStandardModel = new CalStandardModel[numExtraThru + NPorts * 3];

			int model = 0;
            // Port p takes indices 3(p-1) to 3(p-1)+2. For example, with NPorts = 2, port 2 gets
            // Load at 3, Short at 4 and Open at 5, and the thru entries begin at index 6.
            for (int thisPort = 1; thisPort <= NPorts; thisPort++)
            {
                // these are the Load, Short, Open for each port
                m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                // Keys are the standard letter followed by the 1-based port number, e.g. "L1",
                // "S2", "O4".
                ModelHashTable.Add("L" + thisPort.ToString(), m_calStandardModel[model]);
                model += 1;
                m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + thisPort.ToString(), m_calStandardModel[model]);
                model += 1;
                m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Open, NPoints);
                ModelHashTable.Add("O" + thisPort.ToString(), m_calStandardModel[model]);
                model += 1;
            }
            
            // these are the haht table entries
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T11", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T12", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T21", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T22", m_calStandardModel[model]);
			model += 1;

			// Each port pair has four thru entries, keyed by the pair and by two four-digit
			// variants. The four-digit keys are formed from the pair plus a repeated port number,
			// as in "T1311" and "T1333".
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T1311", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T13", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T31", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T1333", m_calStandardModel[model]);
			model += 1;

			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T1411", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T14", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T41", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T1444", m_calStandardModel[model]);
			model += 1;

			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T2322", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T23", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T32", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T2333", m_calStandardModel[model]);
			model += 1;

			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T2422", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T24", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T42", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T2444", m_calStandardModel[model]);
			model += 1;

			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T3433", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T34", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T43", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Thru, NPoints);
			ModelHashTable.Add("T3444", m_calStandardModel[model]);
			model += 1;

			// The four assurance models are keyed by port pairs 11, 12, 21 and 22 only. The last
			// entry leaves model unincremented because no slot follows it.
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Assurance, NPoints);
			ModelHashTable.Add("ASSUR11", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Assurance, NPoints);
			ModelHashTable.Add("ASSUR12", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Assurance, NPoints);
			ModelHashTable.Add("ASSUR21", m_calStandardModel[model]);
			model += 1;
			m_calStandardModel[model] = calStandardsFactory.orderCalDevice(CalStandard.Assurance, NPoints);
			ModelHashTable.Add("ASSUR22", m_calStandardModel[model]);
		}

		/// <summary>
		/// Returns true when the angle in degrees, wrapped into [0, 360), lies in [0, 90] or [270,
		/// 360), that is, within 90 degrees of zero. NaN fails every comparison and returns false.
		/// </summary>
		private bool checkPosQuad(double del_ph)  // is in now Pos. Quad.
		{
			bool posQuad = false;
			// C# % keeps the sign of the dividend, so negative angles are shifted up by 360. For
			// example, -30 % 360 = -30, and adding 360 gives 330, which is true. For -100 the same
			// steps give 260, which is false. For -360 they give 360, which passes the >= 270
			// test.
			if (del_ph < 0.0)
			{
				if (((del_ph % 360.0) + 360.0) <= 90.0)
				{
					posQuad = true;
				}
				if (((del_ph % 360) + 360.0) >= 270.0)
				{
					posQuad = true;
				}
			}
			else
			{
				// Positive angles wrap directly. For example, 450 % 360 = 90, which is true, and
				// 180 gives false.
				if ((del_ph % 360.0) <= 90.0)
				{
					posQuad = true;
				}
				if ((del_ph % 360.0) >= 270.0)
				{
					posQuad = true;
				}
			}
			return posQuad;
		}

		/// <summary>
		/// Same calculation as PerformTransFreqQuadCal, but the port is fixed to CalPort1_3 instead
		/// of being taken from CalPort.Mask.
		/// </summary>
		public void PerformTransFreqQuadCal4p(MTEnum.CalType myModel)
		{
			DoubleVector Vzero = new DoubleVector(NPoints, 0.0);
			DoubleVector Vone = new DoubleVector(NPoints, 1.0);
			DoubleVector wl = new DoubleVector(NPoints);

			DoubleComplexVector tvec = new DoubleComplexVector(NPoints);
			DoubleComplexVector mst2 = new DoubleComplexVector(NPoints);

			DoubleComplexVector tempVec;

			MTEnum.CalPortBit thisPort = MTEnum.CalPortBit.CalPort1_3;

			init_Quad(thisPort);

			// wl is the per-point phase in radians: TwoPidC times this port's thru length times
			// the FreqAdj vector.
			wl = TwoPidC * myThruLength[thisPort] * FreqAdj;

			// Builds a vector with real part 0 and imaginary part wl. Exp of it gives cos(wl) + j
			// sin(wl), a unit-magnitude rotation. For example, wl = pi/2 gives a = j, which turns
			// the measured transmission by +90 degrees.
			DoubleComplexVector a = new DoubleComplexVector(Vzero, wl);
			a = NMathFunctions.Exp(a);

			// read in the standard model
			bool standardModel = GetCalStandardModelComplexThru(strPort);

			// TransFreqQuadCal1 fills ETyx from the Tyx measurement; any other CalType fills ETxy
			// from Txy.
			if (myModel == MTEnum.CalType.TransFreqQuadCal1)
			{
				if (standardModel)
				{
					// With a model, the error term is the measured transmission divided point by
					// point by the model. In that case the phase factor a is computed but not
					// used.
					tempVec = (DoubleComplexVector)GetCalStandardModel(strPort);
					mst2 = (DoubleComplexVector)sData[Tyx] / tempVec;
					for (int i = 0; i < NPoints; i++)
					{
						// Each double-precision result is narrowed to a single-precision
						// FloatComplex as it is stored.
						OCX[ETyx][i] = new FloatComplex(mst2[i].Real, mst2[i].Imag);
					}
				}
				else
				{
					// Without a model, the thru is treated as an ideal line of length
					// myThruLength. The measurement is multiplied by a, which counter-rotates the
					// phase that line adds.
					tvec = a * (DoubleComplexVector)sData[Tyx];
					for (int i = 0; i < NPoints; i++)
					{
						OCX[ETyx][i] = new FloatComplex(tvec[i].Real, tvec[i].Imag);
					}
				}
			}
			else
			{
				if (standardModel)
				{
					tempVec = (DoubleComplexVector)GetCalStandardModel(strPort);
					mst2 = (DoubleComplexVector)sData[Txy] / tempVec;
					for (int i = 0; i < NPoints; i++)
					{
						OCX[ETxy][i] = new FloatComplex(mst2[i].Real, mst2[i].Imag);
					}
				}
				else
				{
					tvec = a * (DoubleComplexVector)sData[Txy];
					for (int i = 0; i < NPoints; i++)
					{
						OCX[ETxy][i] = new FloatComplex(tvec[i].Real, tvec[i].Imag);
					}
				}
			}
		}

		/// <summary>
		/// Writes one transmission error term for the port in CalPort.Mask. The term is the
		/// measurement divided by the complex thru model when one exists, otherwise the measurement
		/// rotated by the thru-length phase factor.
		/// </summary>
		public void PerformTransFreqQuadCal(MTEnum.CalType myModel)
		{
			DoubleVector Vzero = new DoubleVector(NPoints, 0.0);
			DoubleVector Vone = new DoubleVector(NPoints, 1.0);
			DoubleVector wl = new DoubleVector(NPoints);

			DoubleComplexVector tvec = new DoubleComplexVector(NPoints);
			DoubleComplexVector mst2 = new DoubleComplexVector(NPoints);

			DoubleComplexVector tempVec;

			// The port comes from CalPort.Mask. The same value indexes myThruLength and is passed
			// to init_Quad.
			MTEnum.CalPortBit thisPort = CalPort.Mask;

			init_Quad(thisPort);

			wl = TwoPidC * myThruLength[thisPort] * FreqAdj;

			DoubleComplexVector a = new DoubleComplexVector(Vzero, wl);
			a = NMathFunctions.Exp(a);

			// read in the standard model
			bool standardModel = GetCalStandardModelComplexThru(strPort);

			// CalType picks direction: TransFreqQuadCal1 maps Tyx to ETyx, and every other value
			// maps Txy to ETxy.
			if (myModel == MTEnum.CalType.TransFreqQuadCal1)
			{
				if (standardModel)
				{
					// The model is fetched by strPort after init_Quad, and the division runs per
					// frequency point.
					tempVec = (DoubleComplexVector)GetCalStandardModel(strPort);
					mst2 = (DoubleComplexVector)sData[Tyx] / tempVec;
					for (int i = 0; i < NPoints; i++)
					{
						OCX[ETyx][i] = new FloatComplex(mst2[i].Real, mst2[i].Imag);
					}
				}
				else
				{
					// a * sData multiplies point by point. Each point keeps its measured magnitude
					// and only its phase changes, by wl radians.
					tvec = a * (DoubleComplexVector)sData[Tyx];
					for (int i = 0; i < NPoints; i++)
					{
						OCX[ETyx][i] = new FloatComplex(tvec[i].Real, tvec[i].Imag);
					}
				}
			}
			else
			{
				if (standardModel)
				{
					tempVec = (DoubleComplexVector)GetCalStandardModel(strPort);
					mst2 = (DoubleComplexVector)sData[Txy] / tempVec;
					for (int i = 0; i < NPoints; i++)
					{
						OCX[ETxy][i] = new FloatComplex(mst2[i].Real, mst2[i].Imag);
					}
				}
				else
				{
					tvec = a * (DoubleComplexVector)sData[Txy];
					for (int i = 0; i < NPoints; i++)
					{
						OCX[ETxy][i] = new FloatComplex(tvec[i].Real, tvec[i].Imag);
					}
				}
			}
		}

		#endregion
	}
}
