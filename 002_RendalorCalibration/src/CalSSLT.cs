/*
 * Runs a two-port calibration whose one-port step uses shorts in place of an open. Each port has a
 * load, a short and two further shorts (SS, SSS), for 16 standards in all, including four thru
 * terms, X21, X12, A1B1 and A2B2. The init overloads fix NPorts at two, set point counts and
 * frequencies, and call initCommon, which assigns the static standard indices; initCommon2 later
 * slices the raw data and registers measurements and models by name. Perform1PCal solves the
 * per-port error terms into OCX slots 0–2 for port 1 or 6–8 for port 2, by closed form or by the
 * 3×3 matrix solve. Perform1PResponseCal fills only the tracking term, from whichever short
 * measured largest.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using NMath = CenterSpace.NMath;
using NMathCore = CenterSpace.NMath.Core;
using Rendalor.Calibration;


namespace Rendalor.Calibration
{
	[Serializable]	  // CalSSLT
	class CalSSLT : CalSOLT
	{

		#region Initialization
		  
		/// <summary>
		/// Keeps the last exception from a failed per-point solve in Perform1PMatrixCal, whose loop
		/// carries on past it.
		/// </summary>
		private System.Exception exx_ss;

		/// <summary>
		/// Indices of the extra shorts within sData, assigned in initCommon; being static, they are
		/// shared by all instances.
		/// </summary>
		protected static int SS1;
		protected static int SS2;
		protected static int SSS1;
		protected static int SSS2;
		protected static int SS1X;
		protected static int SS2X;
		protected static int SSS1X;
		protected static int SSS2X;

		public CalSSLT() : base()
		{
			Trace.WriteLine("SSLT Cal constructor");
			StandardsKeynames.Clear();
		}

		/// <summary>
		/// The nPorts argument is not used: the port count is set to two, and data and frequencies
		/// are cleared until later input arrives.
		/// </summary>
		override public void init(int npts, int nPorts) // mathemetica cal protocol  base class
		{
			NPoints = npts;
			NAppPoints = npts;
			NPorts = 2;
			m_AllData = null;
			m_Freq = null;
			initCommon(npts);
		}

		override public void init(int npts) // mathemetica cal protocol base class
		{
			NPoints = npts;
			NAppPoints = npts;
			NPorts = 2;
			m_AllData = null;
			m_Freq = null;
			initCommon(npts);
		}

		override public void init(IChannelAccessPoint channelAccessPoint)
		{
			// NAppPoints keeps the application count even when CW mode below cuts NPoints to one;
			// with 201 application points and CW on, NPoints becomes 1 while NAppPoints stays 201.
			NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
			NAppPoints = NPoints;
			NPorts = 2;
			m_AllData = null;
			double[] frequency = null;
			ChannelAccessPoint = channelAccessPoint;
			if(channelAccessPoint.CwMode.IsCwOn ) 
			{
				NPoints = 1;
				frequency = new double[NPoints];
				for(int ii=0;ii<NPoints;ii++)
				{
					frequency[ii] = channelAccessPoint.CwMode.CwFrequency;
				}
			}
			else 
			{
				frequency = new double[NPoints];
				// A CW power sweep repeats the single frequency at PwrSwpFreqIndex for every
				// point; a normal sweep maps each point through FrequencyIndexes into
				// FrequencyList.
				if(channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.POWER_SWEEP_CW)
				{
					for (int ii=0; ii<NPoints; ii++)
					{
						frequency[ii] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
					}

				}
				else
				{
					for (int ii=0 ; ii<NPoints ; ii++)
					{
						frequency[ii] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[ii]];
					}
				}
			}
			m_Freq = null;
			// initCommon runs with the final point count, and the frequency vector is handed in
			// only afterwards through DataIn.
			initCommon(NPoints);
			DataIn("FREQ", frequency);
		}


		override protected void initCommon(int npts)
		{
			
			NStandards   = 16;
			
			// Indices run 0 to 15, one per standard, matching NStandards; the base-class ones are
			// static on CalSOLT, so these values replace whatever another subclass assigned.
			CalSOLT.L1 = 0;
			CalSOLT.L2 = 1;
			CalSOLT.S1 = 2;
			CalSOLT.S2 = 3;
			SS1  = 4;
			SS2  = 5;
			SSS1 = 6;
			SSS2 = 7;
			CalSOLT.T11 = 8;
			CalSOLT.T12 = 9;
			CalSOLT.T21 = 10;
			CalSOLT.T22 = 11;
			CalSOLT.X21 = 12;
			CalSOLT.X12 = 13;
			CalSOLT.A1B1 = 14;
			CalSOLT.A2B2 = 15;

			setupData();
			Rotate_init();

			// Every listed S-parameter path starts with its true-thru flag off.
			myTrueThru.Add(MTEnum.CalPortBit.S11, false);
			myTrueThru.Add(MTEnum.CalPortBit.S21, false);
			myTrueThru.Add(MTEnum.CalPortBit.S31, false);
			myTrueThru.Add(MTEnum.CalPortBit.S12, false);
			myTrueThru.Add(MTEnum.CalPortBit.S22, false);
			myTrueThru.Add(MTEnum.CalPortBit.S32, false);

			setSlidingLoad(MTEnum.CalPortBit.PORT1, false);
			setSlidingLoad(MTEnum.CalPortBit.PORT2, false);
		}

		override protected void initCommon2(int npts)
		{
			// NMath ranges include their end, so this takes 16*npts values, e.g. 0 to 1615 for 101
			// points.
			m_RawCalStand = m_AllData[new NMath.Core.Range(0,NStandards*npts-1)];			
			setupStandardsModels();
			m_HashTable.Add("L1",sData[CalSOLT.L1]);
			m_HashTable.Add("L2",sData[CalSOLT.L2]);
			m_HashTable.Add("S1",sData[CalSOLT.S1]);
			m_HashTable.Add("S2",sData[CalSOLT.S2]);
			m_HashTable.Add("SS1",sData[SS1]);
			m_HashTable.Add("SS2",sData[SS2]);
			m_HashTable.Add("SSS1",sData[SSS1]);
			m_HashTable.Add("SSS2",sData[SSS2]);
			m_HashTable.Add("T11",sData[CalSOLT.T11]);
			m_HashTable.Add("T12",sData[CalSOLT.T12]);
			m_HashTable.Add("T21",sData[CalSOLT.T21]);
			m_HashTable.Add("T22",sData[CalSOLT.T22]);
			m_HashTable.Add("X21",sData[CalSOLT.X21]);
			m_HashTable.Add("X12",sData[CalSOLT.X12]);
			m_HashTable.Add("A1B1",sData[CalSOLT.A1B1]);
			m_HashTable.Add("A2B2",sData[CalSOLT.A2B2]);
		}

		override public void init (double[] inFreq, int nPts, double refImp, double tLength, NMath.Core.FloatComplexVector allData)
		{
			NPoints = nPts;
			NAppPoints = nPts; 
			// for reduced point computation on fixed freqs when using OCX.  NAppPoints are used to compute the OCX.  NPoints
			// are used to cover the spectrum for computing MAG/PH values later and doing cal on the fixed freqs.
			int start = 0;
			int end = 16;
			// Blocks of NPoints: 16 for standards, then 4 raw and 4 corrected S-parameters;
			// allData must hold at least 24*NPoints values.
			m_AllData = allData[new NMathCore.Range(start*NPoints,end*NPoints-1)];
			// With 101 points, the three slices are 0–1615, 1616–2019 and 2020–2423.
			start = 16;
			end = 20;
			m_RawS = allData[new NMathCore.Range(start*NPoints,end*NPoints-1)];
			start = 20;
			end = 24;
			m_CorrS = allData[new NMathCore.Range(start*NPoints,end*NPoints-1)];

			m_Freq = new List<double> ();
			// m_Freq receives every entry of inFreq, whatever its length relative to nPts.
			for (int ii=0; ii<inFreq.Length; ii++)
			{
				m_Freq.Add(inFreq[ii]);
			}
			// ThruLength and RefImpedance are set before initCommon runs, and FREQ is passed
			// through DataIn only after it.
			ThruLength = tLength;
			RefImpedance = refImp;
			NPorts = 2;
			initCommon(nPts);
			DataIn("FREQ",inFreq);
		}


		#endregion


		/// <summary>
		/// The closed form here uses the SS short where an open would otherwise go. With EDx known,
		/// ERx = (Ss(GO−ED) − SSm(GS−ED)) / (SSm·Ss·(GO−GS)) and ETx = (GO−ED)(1 − SSm·ERx)/SSm.
		/// Here GO is the SS measurement, SSm its model and Ss the short model.
		/// </summary>
		protected override void Perform1PCal(int port)
		{
			char[] charSeparators = new char[] {' '};
			// An int's string form has no spaces, so tokens[0] is just the port number; for
			// example, "2" gives the keys L2, S2 and SS2.
			string[] tokens =  port.ToString().Split(charSeparators);

			Double loadLen = GetCalStandardModelParam("L"+tokens[0],"LOADIND"); // in context, determines if it's a Load fixed or Sliding
			bool isCharacterized = GetCalStandardModelCharacterized("L"+tokens[0]);

			NMath.Core.FloatComplexVector Gammaa = new NMath.Core.FloatComplexVector(NPoints);
			NMath.Core.FloatComplexVector Gammab = new NMath.Core.FloatComplexVector(NPoints);
			NMath.Core.FloatComplexVector A = new NMath.Core.FloatComplexVector(NPoints);
			NMath.Core.FloatComplexVector B = new NMath.Core.FloatComplexVector(NPoints);

			NMath.Core.FloatComplexVector GammaL, GammaO, GammaS, EDx, ERx, ETx;
			if(port == 2)
			{
				GammaL  = sData[CalSOLT.L2];
				GammaO  = sData[SS2];
				GammaS  = sData[CalSOLT.S2];
				EDx = OCX[6];
				ERx = OCX[7];
				ETx = OCX[8];
			}
			else 
			{
				GammaL  = sData[CalSOLT.L1];
				GammaO  = sData[SS1];
				GammaS  = sData[CalSOLT.S1];
				EDx = OCX[0];
				ERx = OCX[1];
				ETx = OCX[2];
			}
			NMath.Core.FloatComplexVector GammaSModel = GetCalStandardModel("S"+tokens[0]); 
			NMath.Core.FloatComplexVector GammaOModel = GetCalStandardModel("SS"+tokens[0]); 

			SetCalStandardModelParam("L"+tokens[0],"SlidingLoad",0.0);

			// With a sliding load, a CoaxTwoPointFourV of 1.0 or a true testS1P puts the
			// sliding-load directivity into the load measurement and runs the matrix solve;
			// otherwise that directivity becomes EDx for the closed form.
			if(getSlidingLoad(port))
			{
				SetCalStandardModelParam("L"+tokens[0],"SlidingLoad",1.0);

				NMath.Core.DoubleComplexVector EDx_SL = ComputeEDX_SL(port);
				double slTwoporFourport = GetCalStandardModelParam("L"+tokens[0],"CoaxTwoPointFourV");
				bool isS1P = testS1P(tokens[0]);

				if((slTwoporFourport == 1.0) || isS1P)
				{
					for (int ii = 0; ii < NPoints; ii++)
					{
						GammaL[ii] = new NMath.Core.FloatComplex(EDx_SL[ii].Real,EDx_SL[ii].Imag);
					}

					Perform1PMatrixCal(port);
					return;  /// if S-parameter only do short cut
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
				bool a = testLoadParamsZero(port);			// does not technically need this concept, but
				bool isOnePortProbe = testS1PSS(tokens[0]);
				// The matrix solve is also forced for the TRL_OMNILOAD_SSSL method and when
				// testS1PSS holds; the closed form, with the measured load as EDx, runs only when
				// none of the four conditions applies.
				if((a == false) || isCharacterized == true || calMethod == MTEnum.CalMethod.TRL_OMNILOAD_SSSL || isOnePortProbe)		// if ((GammaL==0) and (GammaO==0))  do it the long way
				{							// if Eo==0 and loadEs==loadEl
					Perform1PMatrixCal(port);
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
			Gammaa = GammaOModel*GammaSModel*(GammaO-GammaS);
		
			for (int ii = 0; ii < NPoints; ii++)
			{
				// A difference term at or below the smallest positive float gives EDx 0, ERx 0 and
				// ETx 1, so that point passes measurements through unchanged.
				if(NMathFunctions.Abs(Gammaa[ii]) > Single.Epsilon)
				{
					Gammab[ii] = (A[ii]-B[ii])/Gammaa[ii]; // temporary holder
					ERx[ii] = Gammab[ii];
					A[ii] = 1 - GammaOModel[ii]*ERx[ii];
					B[ii] = (GammaO[ii]-EDx[ii])*A[ii];
					ETx[ii] = B[ii]/GammaOModel[ii];
				}
				else
				{
					ERx[ii] = 0;
					ETx[ii] = 1;
					EDx[ii]  = 0;
				}
			}
		}
		
		/// <summary>
		/// Sets only the tracking term, using whichever of the three shorts has the largest summed
		/// magnitude over all points, with EDx read as already set. For sums 3.1, 5.2 and 4.0,
		/// MaxIndex gives 1, so SS and its model are used, and each point gets ETx = (GSS −
		/// EDx)/SSmodel.
		/// </summary>
		protected override void Perform1PResponseCal(int port)
		{
			char[] charSeparators = new char[] {' '};
			string[] tokens =  port.ToString().Split(charSeparators);

			NMath.Core.FloatComplexVector GammaL, GammaSS, GammaS, GammaSSS, EDx, ETx;
			if(port == 2)
			{
				GammaL   = sData[SSS2];  // no such thing, but just a place holder
				GammaS   = sData[CalSOLT.S2];
				GammaSS  = sData[SS2];
				GammaSSS = sData[SSS2];
				EDx = OCX[6];
				ETx = OCX[8];
			}
			else 
			{
				GammaL   = sData[SSS1]; 
				GammaSS  = sData[SS1];
				GammaSSS = sData[SSS1];
				GammaS   = sData[CalSOLT.S1];
				EDx = OCX[0];
				ETx = OCX[2];
			}

			NMath.Core.DoubleVector rms = new NMath.Core.DoubleVector(3);
			rms[0] = (Double)NMathFunctions.Sum(NMathFunctions.Abs(GammaS));
			rms[1] = (Double)NMathFunctions.Sum(NMathFunctions.Abs(GammaSS));
			rms[2] = (Double)NMathFunctions.Sum(NMathFunctions.Abs(GammaSSS));
			int whichOne = NMathFunctions.MaxIndex(rms);

			NMath.Core.FloatComplexVector GammaSModel = GetCalStandardModel("S"+tokens[0]); 
			if(whichOne == 1) GammaSModel = GetCalStandardModel("SS"+tokens[0]);
			else if(whichOne == 2) GammaSModel = GetCalStandardModel("SSS"+tokens[0]);

			for (int ii = 0; ii < NPoints; ii++)
			{
				if(whichOne == 0)	// 50 ohm select
				{
					ETx[ii] = (GammaS[ii]-EDx[ii])/GammaSModel[ii];
				}
				else if(whichOne == 1) // SS select
				{
					ETx[ii] = (GammaSS[ii]-EDx[ii])/GammaSModel[ii];
				}
				else if(whichOne == 2)  // SSS select
				{
					ETx[ii] = (GammaSSS[ii]-EDx[ii])/GammaSModel[ii];
				}
			}
		}

		/// <summary>
		/// For each point, rows for load, SS and short give x0 + Gm·G·x1 − G·x2 = Gm, so x0 is EDx,
		/// x1 is ERx, and ETx = ERx·EDx − x2. Under TRL_OMNILOAD_SSSL, the SSS short, both measured
		/// and modelled, takes the load's row.
		/// </summary>
		public override void Perform1PMatrixCal(int port)  // override
		{
			char[] charSeparators = new char[] {' '};
			string[] tokens =  port.ToString().Split(charSeparators);

			NMath.Core.FloatComplexVector GammaL, GammaO, GammaS, EDx, ERx, ETx;
			NMath.Core.FloatComplexMatrix M = new NMath.Core.FloatComplexMatrix(3,3);
			NMath.Core.FloatComplexVector Y = new NMath.Core.FloatComplexVector(3);
			NMath.Core.FloatComplexVector X = new NMath.Core.FloatComplexVector(3);
			if(port == 2)
			{
				GammaL = sData[SSS2];  // no such thing, but just a place holder
				if(calMethod != MTEnum.CalMethod.TRL_OMNILOAD_SSSL) GammaL = sData[CalSOLT.L2];
				GammaO   = sData[SS2];
				GammaS   = sData[CalSOLT.S2];
				EDx = OCX[6];
				ERx = OCX[7];
				ETx = OCX[8];
			}
			else 
			{
				GammaL = sData[SSS1];  // no such thing, but just a place holder
				if(calMethod != MTEnum.CalMethod.TRL_OMNILOAD_SSSL) GammaL = sData[CalSOLT.L1];
				GammaO   = sData[SS1];
				GammaS   = sData[CalSOLT.S1];
				EDx = OCX[0];
				ERx = OCX[1];
				ETx = OCX[2];
			}


			NMath.Core.FloatComplexVector GammaSModel = GetCalStandardModel("S"+tokens[0]); 
			NMath.Core.FloatComplexVector GammaOModel = GetCalStandardModel("SS"+tokens[0]); 
			NMath.Core.FloatComplexVector GammaLModel;	// either L or SSS depending on TRL vs. TRL/OmniloadSSSL
			if(calMethod == MTEnum.CalMethod.TRL_OMNILOAD_SSSL)
			{
				GammaLModel = GetCalStandardModel("SSS"+tokens[0]);
			}
			else
			{
				GammaLModel = GetCalStandardModel("L"+tokens[0]);
			}
			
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
					NMath.Core.FloatComplexLUFact LuFact = new NMath.Core.FloatComplexLUFact (M);
					X = LuFact.Solve(Y);

					EDx[ii] = X[0];
					ERx[ii] = X[1];
					ETx[ii] = ERx[ii]*EDx[ii] - X[2];
				
					}

				catch (System.Exception exx)
				{
					// A failed factorization or solve puts the row-0 measurement into that point's
					// EDx, leaves ERx and ETx untouched and stores the exception in exx_ss.
					EDx[ii] = GammaL[ii];
					exx_ss = exx;
				}
			}

		}

		protected override void setupStandardsModels()
		{
			CalDeviceFactory cdf = new CalDeviceFactory();
	
			// The array has 4 + 4·NPorts slots: four models per port (load, short, SS, SSS) plus
			// four thru models, 12 for two ports.
			m_calStandardModel = new CalStandardModel[4+NPorts*4];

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

				m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Short,NPoints);
				ModelHashTable.Add("SS"+i.ToString(),m_calStandardModel[cnt]);
				cnt++;

				m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Short,NPoints);
				ModelHashTable.Add("SSS"+i.ToString(),m_calStandardModel[cnt]);
				cnt++;
			}

			// The four thru models are keyed T11, T12, T21 and T22, the same names initCommon2
			// uses for the measurements.
			m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Thru,NPoints);
			ModelHashTable.Add("T11",m_calStandardModel[cnt]);
			cnt++;
			m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Thru,NPoints);
			ModelHashTable.Add("T12",m_calStandardModel[cnt]);
			cnt++;
			m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Thru,NPoints);
			ModelHashTable.Add("T21",m_calStandardModel[cnt]);
			cnt++;
			m_calStandardModel[cnt] = cdf.orderCalDevice(CalStandard.Thru,NPoints);
			ModelHashTable.Add("T22",m_calStandardModel[cnt]);
		}

		/// <summary>
		/// Reads and writes m_errorModel directly, with no check on the value.
		/// </summary>
		public override MTEnum.CalType ErrorModel
		{
			get {return m_errorModel;}
			set {m_errorModel = value;}
		}

	}
}
