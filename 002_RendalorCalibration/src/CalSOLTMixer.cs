/*
 * Runs one-port and mixer calibrations for a two-port setup with 17 measured standards. Besides
 * the usual load, open and short measurements, it keeps cross-frequency copies of them (L1X, O1X,
 * S1X and the port-2 set). initCommon fixes the standard indices, initCommon2 slices the raw data
 * and registers each measurement and model by name, and PerformCal then dispatches on ErrorModel.
 * For match models, the one-port error terms are solved first at the other port's mixer frequency
 * list, then at each port's own list, before the mixer match step; gain/phase models go straight
 * to the mixer gain step. Each one-port solve uses either a closed form built from the short and
 * open or a per-point 3×3 linear solve, and its results go either into OCX or on through
 * NewDataIn.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using NMath = CenterSpace.NMath;
using NMathCore = CenterSpace.NMath.Core;
using Rendalor.Calibration;
namespace Rendalor.Calibration
{
	[Serializable]
	class CalSOLTMixer : CalSOLT 
	{
    #region Initialization
    public CalSOLTMixer()
    {

    }

    protected override void initCommon(int npts)
		{
			
			NStandards   = 17;
      
      // These indices are static on CalSOLT, so every instance shares them and they stay as set
      // here until another initCommon rewrites them; they run 0 to 16, one per standard, matching
      // NStandards.
      CalSOLT.L1 = 0;
      CalSOLT.L2 = 1;
      CalSOLT.O1 = 2;
      CalSOLT.O2 = 3;
      CalSOLT.S1 = 4;
      CalSOLT.S2 = 5;
      CalSOLT.TXXP1 = 6;
      CalSOLT.TXXP2 = 7;
      CalSOLT.BX_1 = 8;
      CalSOLT.X21 = 9;
      CalSOLT.X12 = 10;
      CalSOLT.L1X = 11;
      CalSOLT.L2X = 12;
      CalSOLT.S1X = 13;
      CalSOLT.S2X = 14;
      CalSOLT.O1X = 15;
      CalSOLT.O2X = 16;
		
			setupData();
			Rotate_init();	

			// Both ports start with the fixed load; common1PCal reads these flags back through
			// getSlidingLoad.
			setSlidingLoad(MTEnum.CalPortBit.PORT1, false);
			setSlidingLoad(MTEnum.CalPortBit.PORT2, false);
		}

		protected override void initCommon2(int npts)
		{
			// NMath ranges include their end, so this takes exactly NStandards*npts values; with
			// 201 points that is indices 0 to 3416.
			m_RawCalStand = m_AllData[new NMath.Core.Range(0,NStandards*npts-1)];			
			setupStandardsModels();
			// The X entries have measured data only; their models come from the plain L, O and S
			// models, evaluated at another frequency list in GetCalStandardModel_Mixer.
			m_HashTable.Add("L1",sData[CalSOLT.L1]);
			m_HashTable.Add("L2",sData[CalSOLT.L2]);
			m_HashTable.Add("O1",sData[CalSOLT.O1]);
			m_HashTable.Add("O2",sData[CalSOLT.O2]);
			m_HashTable.Add("S1",sData[CalSOLT.S1]);
			m_HashTable.Add("S2",sData[CalSOLT.S2]);
			m_HashTable.Add("TXXP1",sData[CalSOLT.TXXP1]);
			m_HashTable.Add("TXXP2",sData[CalSOLT.TXXP2]);
			m_HashTable.Add("BX_1",sData[CalSOLT.BX_1]);
			m_HashTable.Add("X12",sData[CalSOLT.X12]);
			m_HashTable.Add("X21",sData[CalSOLT.X21]);
			m_HashTable.Add("L1X",sData[CalSOLT.L1X]);
			m_HashTable.Add("L2X",sData[CalSOLT.L2X]);
			m_HashTable.Add("O1X",sData[CalSOLT.O1X]);
			m_HashTable.Add("O2X",sData[CalSOLT.O2X]);
			m_HashTable.Add("S1X",sData[CalSOLT.S1X]);
			m_HashTable.Add("S2X",sData[CalSOLT.S2X]);
		}

		protected override void setupStandardsModels()
		{
			// The size assumes two ports: three models per port plus three thru models, 2×3 + 3 =
			// 9.
			int nnn = 9;
			CalDeviceFactory cdf = new CalDeviceFactory();
			m_calStandardModel = new CalStandardModel[nnn];

			//  Ports one and two
			int cnt = 0;
			for(int i=1;i<=NPorts;i++)
			{
				// Load
				m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Load_Fixed,NPoints);
				ModelHashTable.Add("L"+i.ToString(),m_calStandardModel[cnt]);
				cnt++;

				// Short
				m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Short,NPoints);
				ModelHashTable.Add("S"+i.ToString(),m_calStandardModel[cnt]);
				cnt++;

				// Open
				m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Open,NPoints);
				ModelHashTable.Add("O"+i.ToString(),m_calStandardModel[cnt]);
				cnt++;
			}

			// TXXP1, TXXP2 and BX_1 all use the thru model; the LENGTH parameter of BX_1 is what
			// PerformCal reads as ThruLength.
			m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Thru,NPoints);
			ModelHashTable.Add("TXXP1",m_calStandardModel[cnt]);
			cnt++;
			m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Thru,NPoints);
			ModelHashTable.Add("TXXP2",m_calStandardModel[cnt]);
			cnt++;
			// BxB
			m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Thru,NPoints);
			ModelHashTable.Add("BX_1",m_calStandardModel[cnt]);

		}
   
    

			
		#endregion

		public override void PerformCal()   // override
		{
			AdjustFreqNow();
			ThruLength = GetCalStandardModelParam("BX_1","LENGTH");				// ONLY way to get correct LENGTH

			// An ErrorModel that matches none of these cases computes nothing here and only copies
			// the existing OCX terms on.
			switch(ErrorModel)
			{

				case MTEnum.CalType.MIXER_MATCH_X_P1:
				{
					// Because port and list port differ here, this solve works in fresh vectors
					// and hands its terms to NewDataIn, leaving OCX for the next two calls to
					// fill.
					Perform1PCal_Mixer(1, 2);  // must do fixed freq caks first
					Perform1PCal(1);
					Perform1PCal(2);
					PerformMixerMatchCal(MTEnum.CalType.MIXER_MATCH_X_P1);
					break;
				}
				case MTEnum.CalType.MIXER_MATCH_X_P2:
				{
					Perform1PCal_Mixer(2, 1);  // must do fixed freq caks first
					Perform1PCal(1);
					Perform1PCal(2);
					PerformMixerMatchCal(MTEnum.CalType.MIXER_MATCH_X_P2);
					break;
				}
				case MTEnum.CalType.MIXER_GAINPHASE_X_P1:
				{
					PerformMixerGainCal(MTEnum.CalType.MIXER_GAINPHASE_X_P1);
										
					break;
				}
				case MTEnum.CalType.MIXER_GAINPHASE_X_P2:
				{
					PerformMixerGainCal(MTEnum.CalType.MIXER_GAINPHASE_X_P2);
					break;
				}

			}
			copyOCXtoMT();					// move OCX's to MT
		}
	
		protected override void Perform1PCal(int port)
		{
			common1PCal(port,port);
		}

		protected void Perform1PCal_Mixer(int port, int FreqListPort)
		{
			common1PCal(port,FreqListPort);
		}
	
		/// <summary>
		/// Picks the measured standards and OCX slots for a port, then either delegates to the
		/// matrix solve or uses the closed form. With directivity EDx known, the short and open
		/// give ERx = (Os(GS−ED) − Ss(GO−ED)) / (Os·Ss·(GS−GO)) and ETx = (GS−ED)(1−Ss·ERx)/Ss.
		/// This solves Gm = ED + ET·G/(1 − ERx·G) for both standards, with Os and Ss the model
		/// values and GS and GO the measured ones.
		/// </summary>
		private void common1PCal(int port ,int freqListPort)
		{
		

			double loadLen = GetCalStandardModelParam("L"+port.ToString(),"LOADIND"); // in context, determines if it's a Load fixed or Sliding
			bool isCharacterized = GetCalStandardModelCharacterized("L"+port.ToString());

			NMath.Core.FloatComplexVector Gammaa = new NMath.Core.FloatComplexVector(NPoints);
			NMath.Core.FloatComplexVector Gammab = new NMath.Core.FloatComplexVector(NPoints);
			NMath.Core.FloatComplexVector A = new NMath.Core.FloatComplexVector(NPoints);
			NMath.Core.FloatComplexVector B = new NMath.Core.FloatComplexVector(NPoints);

			NMath.Core.FloatComplexVector GammaL, GammaO, GammaS;
			int ll,oo,ss;					// frequency list indicies

			// The X indices are chosen only when port and list port differ: port 1 on list 2 uses
			// L1X, O1X and S1X, and port 2 on list 1 uses L2X, O2X and S2X.
			if(port == 1 && freqListPort == 2)  // L1X, O1X, S1X
			{
				ll = CalSOLT.L1X;
				oo = CalSOLT.O1X;
				ss = CalSOLT.S1X;
			}
			else
			{											// L1,O1,S1
				ll = CalSOLT.L1;
				oo = CalSOLT.O1;
				ss = CalSOLT.S1;
			}

			// Port 1 terms live in OCX slots 0 to 2, and port 2 terms in slots 6 to 8.
			NMath.Core.FloatComplexVector EDx = OCX[0];
			NMath.Core.FloatComplexVector ERx = OCX[1];
			NMath.Core.FloatComplexVector ETx = OCX[2];
			
			if(port == 2)
			{
				if(freqListPort == 1)			// L2X, O2X, S2X
				{
					ll = CalSOLT.L2X;
					oo = CalSOLT.O2X;
					ss = CalSOLT.S2X;
				}
				else
				{	
					ll = CalSOLT.L2;		// L2,O2,S2
					oo = CalSOLT.O2;
					ss = CalSOLT.S2;
				}

				EDx = OCX[6];
				ERx = OCX[7];
				ETx = OCX[8];
			}

			// Swapping in new vectors keeps a cross-frequency solve from writing over the port's
			// own OCX terms.
			if(port != freqListPort)  // zero out the OCX's
			{
				EDx = new NMath.Core.FloatComplexVector(NPoints);
				ERx = new NMath.Core.FloatComplexVector(NPoints);
				ETx = new NMath.Core.FloatComplexVector(NPoints);
			}

			GammaL = sData[ll];
			GammaO = sData[oo];
			GammaS = sData[ss];
			// Models are evaluated at the frequency list of freqListPort, so a cross-frequency
			// solve pairs the X measurements with models at the other port's mixer frequencies.
			NMath.Core.FloatComplexVector GammaSModel = GetCalStandardModel_Mixer("S"+port.ToString(),freqListPort); 
			NMath.Core.FloatComplexVector GammaOModel = GetCalStandardModel_Mixer("O"+port.ToString(),freqListPort); 


			// The flag is cleared first so that a value of 1.0 left by an earlier sliding-load run
			// does not carry over.
			SetCalStandardModelParam("L"+port,"SlidingLoad",0.0);

			if(getSlidingLoad(port))
			{
				SetCalStandardModelParam("L"+port,"SlidingLoad",1.0);

				NMath.Core.DoubleComplexVector EDx_SL = ComputeEDX_SL(port);
				double slTwoporFourport = GetCalStandardModelParam("L"+port.ToString(),"CoaxTwoPointFourV");

				// With CoaxTwoPointFourV at 1.0, the sliding-load directivity replaces the load
				// values and the matrix solve follows; otherwise it becomes EDx directly and the
				// closed form below runs.
				if(slTwoporFourport == 1.0)
				{
					for (int ii = 0; ii < NPoints; ii++)
					{
						GammaL[ii] = new NMath.Core.FloatComplex(EDx_SL[ii].Real,EDx_SL[ii].Imag);
					}

					Perform1PMatrixCal(port, freqListPort);
					return;
				}
				else
				{
					for (int ii = 0; ii < NPoints; ii++)
					{
						EDx[ii] = new NMath.Core.FloatComplex(EDx_SL[ii].Real,EDx_SL[ii].Imag);
					}
				}
			}
			else 
			{
				bool a = testLoadParamsZero(port);									// does not technically need this concept, but
				// The closed form is used only when the load parameters test as zero and the load
				// is uncharacterized; then the measured load itself is taken as directivity.
				if((a == false) || isCharacterized == true)		// if ((GammaL==0) and (GammaO==0))  do it the long way
				{							// if Eo==0 and loadEs==loadEl
				Perform1PMatrixCal(port, freqListPort);
				return;
				}
				else	// shortcut - loadInd != 0
				{
					for (int ii = 0; ii < NPoints; ii++)
					{
						EDx[ii] = new NMath.Core.FloatComplex(GammaL[ii].Real,GammaL[ii].Imag);
					}
				}
			}


			B  = GammaOModel*(GammaS-EDx);	
			A  = GammaSModel*(GammaO-EDx);  
			Gammaa = GammaOModel*GammaSModel*(GammaS-GammaO);
		
			for (int ii = 0; ii < NPoints; ii++)
			{
				// Where the short–open difference term is at or below the smallest positive float,
				// the point gets EDx 0, ERx 0 and ETx 1, which passes its measurement through
				// unchanged.
				if(NMathFunctions.Abs(Gammaa[ii]) > Single.Epsilon)
				{
					Gammab[ii] = (B[ii]-A[ii])/Gammaa[ii]; // temporary holder
					ERx[ii] = Gammab[ii];
					B[ii] = 1 - GammaSModel[ii]*ERx[ii];
					A[ii] = (GammaS[ii]-EDx[ii])*B[ii];
					ETx[ii] = A[ii]/GammaSModel[ii];
				}
				else
				{
					ERx[ii] = 0;
					ETx[ii] = 1;
					EDx[ii]  = 0;
				}
			}
	
			if(port != freqListPort)  // for convert port1 to port 2 and visa versa
			{
				// Cross-frequency results leave under the names EDx, EPxS and ETxx instead of
				// staying in OCX.
				NewDataIn("EDx", ref EDx);
				NewDataIn("EPxS", ref ERx);
				NewDataIn("ETxx", ref ETx);
			}
		}

		public override void Perform1PMatrixCal(int port)
		{
			common1PMatrixCal(port,port);
		}

		public void Perform1PMatrixCal(int port, int FreqListPort)
		{
			common1PMatrixCal(port,FreqListPort);
		}

		public void Perform1PMatrixCal_Mixer(int port, int FreqListPort)
		{
			common1PMatrixCal(port,FreqListPort);
		}

		/// <summary>
		/// For each point, solves the 3×3 system x0 + Gm·G·x1 − G·x2 = Gm, with one row each for
		/// load, open and short, Gm measured and G the model. It follows from Gm = ED + ET·G/(1 −
		/// ER·G), so x0 is EDx, x1 is ERx, and ETx = ERx·EDx − x2.
		/// </summary>
		private void common1PMatrixCal(int port, int freqListPort)
		{
			NMath.Core.FloatComplexVector GammaL, GammaO, GammaS;
			NMath.Core.FloatComplexMatrix M = new NMath.Core.FloatComplexMatrix(3,3);
			NMath.Core.FloatComplexVector Y = new NMath.Core.FloatComplexVector(3);
			NMath.Core.FloatComplexVector X = new NMath.Core.FloatComplexVector(3);

			int ll,oo,ss;					// frequency list indicies

			if(port == 1 && freqListPort == 2)  // L1X, O1X, S1X
			{
				ll = CalSOLT.L1X;
				oo = CalSOLT.O1X;
				ss = CalSOLT.S1X;
			}
			else
			{											// L1,O1,S1
				ll = CalSOLT.L1;
				oo = CalSOLT.O1;
				ss = CalSOLT.S1;
			}

			NMath.Core.FloatComplexVector EDx = OCX[0];
			NMath.Core.FloatComplexVector ERx = OCX[1];
			NMath.Core.FloatComplexVector ETx = OCX[2];
			
			if(port == 2)
			{
				if(freqListPort == 1)			// L2X, O2X, S2X
				{
					ll = CalSOLT.L2X;
					oo = CalSOLT.O2X;
					ss = CalSOLT.S2X;
				}
				else
				{	
					ll = CalSOLT.L2;		// L2,O2,S2
					oo = CalSOLT.O2;
					ss = CalSOLT.S2;
				}

				EDx = OCX[6];
				ERx = OCX[7];
				ETx = OCX[8];
			}

			if(port != freqListPort)  // keep the port's own OCX's
			{
				EDx = new NMath.Core.FloatComplexVector(NPoints);
				ERx = new NMath.Core.FloatComplexVector(NPoints);
				ETx = new NMath.Core.FloatComplexVector(NPoints);
			}

			GammaL = sData[ll];
			GammaO = sData[oo];
			GammaS = sData[ss];
			NMath.Core.FloatComplexVector GammaSModel = GetCalStandardModel_Mixer("S"+port.ToString(),freqListPort); 
			NMath.Core.FloatComplexVector GammaOModel = GetCalStandardModel_Mixer("O"+port.ToString(),freqListPort); 
			NMath.Core.FloatComplexVector GammaLModel = GetCalStandardModel_Mixer("L"+port.ToString(),freqListPort); 
			
			for (int ii = 0; ii < NPoints; ii++)
			{
				Y[0] = GammaL[ii];
				Y[1] = GammaO[ii];
				Y[2] = GammaS[ii];

				M[0,0] =  1;
				M[1,0] =  1;
				M[2,0] =  1;

				M[0,1] =  GammaL[ii]*GammaLModel[ii];
				M[1,1] =  GammaO[ii]*GammaOModel[ii];
				M[2,1] =  GammaS[ii]*GammaSModel[ii];

				M[0,2] = -GammaLModel[ii];
				M[1,2] = -GammaOModel[ii];
				M[2,2] = -GammaSModel[ii];
				
				try
				{
					{
						NMath.Core.FloatComplexLUFact LuFact = new NMath.Core.FloatComplexLUFact (M);
						X = LuFact.Solve(Y);

						EDx[ii] = X[0];
						ERx[ii] = X[1];
						ETx[ii] = ERx[ii]*EDx[ii] - X[2];
				
					}
				}

				catch (Exception exx)
				{
					// A failed factorization or solve sets that point's EDx to the measured load,
					// leaves ERx and ETx as they were and keeps the exception in ex; the loop then
					// carries on with the next point.
					EDx[ii] = GammaL[ii];
					ex = exx;
				}
			}

			if(port != freqListPort)  // for convert port1 to port 2 and visa versa
			{
				NewDataIn("EDx", ref EDx);
				NewDataIn("EPxS", ref ERx);
				NewDataIn("ETxx", ref ETx);
			}
		}
		/// <summary>
		/// Evaluates a named model at the mixer frequency list of freqListPort; for example, "S1"
		/// with list 2 reads "MixerFreq2". getAdjustedFrequency is applied to that list before
		/// ModelOut, and a name missing from the model table raises CalException.
		/// </summary>
		protected NMath.Core.FloatComplexVector GetCalStandardModel_Mixer(string type_port, int freqListPort)
		{
			if (m_ModelHashTable.ContainsKey(type_port))
			{
				List <Double> f = DataFreqListOut("MixerFreq"+freqListPort);
				getAdjustedFrequency(f);

				return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOut(f);
			}
			throw new CalException("GetStandardModel function does not know "+type_port);
		}


	}
}
