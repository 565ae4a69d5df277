/*
 * Calibrates a two-port measurement from a large set of measured standards. It fixes the positions
 * of 34 standards in the raw data, builds a model for each one, and solves per-frequency error
 * terms into the OCX vectors. Reflection terms for each port come from complex least-squares fits
 * over five or eight standards, and the eight-standard fits are weighted. A thru solve then reads
 * those reflection terms to produce the transmission-side terms. In the full sequence the first
 * port fits run first, UpdateLoadThrus then rewrites the loaded-thru reflection models, and a
 * second weighted fit and a second thru solve follow. OCX[0..2] and OCX[6..8] hold the port 1 and
 * port 2 reflection terms, and OCX[3], OCX[4], OCX[9] and OCX[10] hold the thru terms; every write
 * goes element by element into these existing vectors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rendalor.Calibration;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
	/// <summary>
	/// Extends the SOLT calibration with extra loaded standards and thrus. The inherited hooks
	/// below fix the layout of the standards and the order of the solves.
	/// </summary>
	[Serializable()]
	internal class CalTopShelf : CalSOLT
	{
		
		
		/// <summary>
		/// Holds the exception from the most recent failed per-frequency least-squares solve. Each
		/// catch block overwrites it, so only the last failure is kept.
		/// </summary>
		private System.Exception exx_ts;
					 
		/// <summary>
		/// Runs after the base constructor, so it empties whatever StandardsKeynames holds at that
		/// point.
		/// </summary>
		public CalTopShelf()
			: base()
		{
			StandardsKeynames.Clear();
		}

        /// <summary>
        /// Fixes the index of each of the 34 standards within sData, loads the default fit weights
        /// and resets the per-pair thru flags. The names registered later in initCommon2 depend on
        /// these indices.
        /// </summary>
        protected override void initCommon(int npts)
		{
			// Must equal the number of index constants below. initCommon2 slices NStandards*npts
			// raw points using this value.
			NStandards = 34;
			
			// The indices run 0..33 with no gaps: the base SOLT standards come first, then the
			// loaded and offset standards, then the crosstalk and A/B entries.
			L1 = 0;
			L2 = 1;
			O1 = 2;
			O2 = 3;
			S1 = 4;
			S2 = 5;
			T11 = 6;
			T12 = 7;
			T21 = 8;
			T22 = 9;
			ASSUR11 = 10;
			ASSUR12 = 11;
			ASSUR21 = 12;
			ASSUR22 = 13;
			LL1 = 14;
			LL2 = 15;
			LLL1 = 16;
			LLL2 = 17;
			TL11 = 18;
			TL12 = 19;
			TL21 = 20;
			TL22 = 21;
			TLL11 = 22;
			TLL12 = 23;
			TLL21 = 24;
			TLL22 = 25;
			TLLL11 = 26;
			TLLL12 = 27;
			TLLL21 = 28;
			TLLL22 = 29;
			X12 = 30;
			X21 = 31;
			A1B1 = 32;
			A2B2 = 33;

			
			setupData();
			Rotate_init();
			// W1..W8 are row divisors for the L, O, S, LL, LLL, TL, TLL, TLLL standards. A suffix
			// of _1 or _2 selects the fit phase. A non-zero AUTOWEIGHT switches on per-frequency
			// ranking in Phase 2.
			m_CustomHashTable.Clear();
			// In the fits, Phase 1 overwrites W1_1 and W4_1, and Phase 2 overwrites W1_2 and W2_2,
			// using a reflect-magnitude comparison. When ranking is on, only W1_2 and W8_2 are
			// read in Phase 2.
			m_CustomHashTable.Add("W1_1", 2.0);
			m_CustomHashTable.Add("W2_1", 1.0);
			m_CustomHashTable.Add("W3_1", 1.0);
			m_CustomHashTable.Add("W4_1", 1.0);
			m_CustomHashTable.Add("W5_1", 2.0);
			m_CustomHashTable.Add("W6_1", 8.0);
			m_CustomHashTable.Add("W7_1", 8.0);
			m_CustomHashTable.Add("W8_1", 8.0);
			m_CustomHashTable.Add("W1_2", 2.0);
			m_CustomHashTable.Add("W2_2", 1.0);
			m_CustomHashTable.Add("W3_2", 1.0);
			m_CustomHashTable.Add("W4_2", 1.0);
			m_CustomHashTable.Add("W5_2", 2.0);
			m_CustomHashTable.Add("W6_2", 8.0);
			m_CustomHashTable.Add("W7_2", 8.0);
			m_CustomHashTable.Add("W8_2", 8.0);
			// Perform1PCal_Phase2 reads this entry to decide whether getWeight_Phase2 replaces the
			// weights at each frequency.
			m_CustomHashTable.Add("AUTOWEIGHT", 1.0);
			// Created with capacity npts and then filled by initListLoad.
			ifreqbinTS = new List<int>(npts);
			initListLoad(ifreqbinTS, npts);
			// Clear comes before the Adds so that a second initialisation does not meet keys that
			// are already present. Every one of the six port pairs starts with both flags false.
			myTrueThru.Clear();
			myTrueThru.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT12, false);
			myTrueThru.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT13, false);
			myTrueThru.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT14, false);
			myTrueThru.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT23, false);
			myTrueThru.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT24, false);
			myTrueThru.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT34, false);
			myInternalReciprocal.Clear();
			myInternalReciprocal.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT12, false);
			myInternalReciprocal.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT13, false);
			myInternalReciprocal.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT14, false);
			myInternalReciprocal.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT23, false);
			myInternalReciprocal.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT24, false);
			myInternalReciprocal.Add(AC_MiddleTierPublic.MTEnum.CalPort.PORT34, false);

		}

        /// <summary>
        /// Uses NStandards and the indices set in initCommon, so it must run after it. It slices
        /// the raw block, builds the models and registers each measured standard under its name.
        /// </summary>
        protected override void initCommon2(int npts)
		{
			// NMath Range bounds are inclusive. For example, with npts = 201 this takes 34*201 =
			// 6834 elements, indices 0 to 6833.
			m_RawCalStand = m_AllData[new Range(0, NStandards*npts - 1)];
			setupStandardsModels();
			// Each key maps to the sData vector at the matching index, so a lookup by name and a
			// lookup by index reach the same measured data.
			m_HashTable.Add("L1", sData[L1]);
			m_HashTable.Add("L2", sData[L2]);
			m_HashTable.Add("O1", sData[O1]);
			m_HashTable.Add("O2", sData[O2]);
			m_HashTable.Add("S1", sData[S1]);
			m_HashTable.Add("S2", sData[S2]);
			m_HashTable.Add("T11", sData[T11]);
			m_HashTable.Add("T12", sData[T12]);
			m_HashTable.Add("T21", sData[T21]);
			m_HashTable.Add("T22", sData[T22]);
			m_HashTable.Add("ASSUR11", sData[ASSUR11]);
			m_HashTable.Add("ASSUR12", sData[ASSUR12]);
			m_HashTable.Add("ASSUR21", sData[ASSUR21]);
			m_HashTable.Add("ASSUR22", sData[ASSUR22]);
			m_HashTable.Add("LL1", sData[LL1]);
			m_HashTable.Add("LL2", sData[LL2]);
			m_HashTable.Add("LLL1", sData[LLL1]);
			m_HashTable.Add("LLL2", sData[LLL2]);
			m_HashTable.Add("TL11", sData[TL11]);
			m_HashTable.Add("TL12", sData[TL12]);
			m_HashTable.Add("TL21", sData[TL21]);
			m_HashTable.Add("TL22", sData[TL22]);
			m_HashTable.Add("TLL11", sData[TLL11]);
			m_HashTable.Add("TLL12", sData[TLL12]);
			m_HashTable.Add("TLL21", sData[TLL21]);
			m_HashTable.Add("TLL22", sData[TLL22]);
			m_HashTable.Add("TLLL11", sData[TLLL11]);
			m_HashTable.Add("TLLL12", sData[TLLL12]);
			m_HashTable.Add("TLLL21", sData[TLLL21]);
			m_HashTable.Add("TLLL22", sData[TLLL22]);
			m_HashTable.Add("X12", sData[X12]);
			m_HashTable.Add("X21", sData[X21]);
			m_HashTable.Add("A1B1",sData[A1B1]);
			m_HashTable.Add("A2B2",sData[A2B2]);

		}

        /// <summary>
        /// Builds one model per standard and registers it in ModelHashTable. Within each port the
        /// order is L, S, O, then the four thrus and the four assurance standards, and finally the
        /// TopShelf-only loaded standards.
        /// </summary>
        protected override void setupStandardsModels()
		{
			CalDeviceFactory myFactory = new CalDeviceFactory();
			// The array sizes match the models created below. The base set is 3 per port plus 8;
			// TopShelf adds 2 per port plus 12. With NPorts = 2 that gives 30 slots for TopShelf
			// and 14 otherwise.
			if (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.TNA_TOPSHELF)
				m_calStandardModel = new CalStandardModel[(20 + NPorts * 5)];
			else
				m_calStandardModel = new CalStandardModel[(8 + NPorts * 3)];
			int modelIndex = 0;
			// For each port, creates the fixed load, short and open models named "L"+port,
			// "S"+port and "O"+port. These are the names the least-squares fits look up.
			for (int ir = 1; ir <= NPorts; ir++)
			{
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
				this.ModelHashTable.Add("L" + ir.ToString(), m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Short, NPoints);
				this.ModelHashTable.Add("S" + ir.ToString(), m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Open, NPoints);
				this.ModelHashTable.Add("O" + ir.ToString(), m_calStandardModel[modelIndex]);
				modelIndex++;
			}
			m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
			this.ModelHashTable.Add("T11", m_calStandardModel[modelIndex]);
			modelIndex++;
			m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
			this.ModelHashTable.Add("T12", m_calStandardModel[modelIndex]);
			modelIndex++;
			m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
			this.ModelHashTable.Add("T21", m_calStandardModel[modelIndex]);
			modelIndex++;
			m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
			this.ModelHashTable.Add("T22", m_calStandardModel[modelIndex]);
			modelIndex++;
			// UpdateLoadThrus later overwrites the data of these four assurance models with the
			// TLLL S-parameters.
			m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Assurance, NPoints);
			this.ModelHashTable.Add("ASSUR11", m_calStandardModel[modelIndex]);
			modelIndex++;
			m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Assurance, NPoints);
			this.ModelHashTable.Add("ASSUR12", m_calStandardModel[modelIndex]);
			modelIndex++;
			m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Assurance, NPoints);
			this.ModelHashTable.Add("ASSUR21", m_calStandardModel[modelIndex]);
			modelIndex++;
			m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Assurance, NPoints);
			this.ModelHashTable.Add("ASSUR22", m_calStandardModel[modelIndex]);
			modelIndex++;

			
			// Only TopShelf gets the LL and LLL loads and the TL, TLL and TLLL thru models. The
			// eight-standard fits and UpdateLoadThrus read these models.
			if (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.TNA_TOPSHELF)
			{
				for (int ir = 1; ir <= NPorts; ir++)
				{
					m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
					this.ModelHashTable.Add("LL" + ir.ToString(), m_calStandardModel[modelIndex]);
					modelIndex++;
					m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
					this.ModelHashTable.Add("LLL" + ir.ToString(), m_calStandardModel[modelIndex]);
					modelIndex++;
				}
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TL11", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TL12", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TL21", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TL22", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TLL11", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TLL12", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TLL21", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TLL22", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TLLL11", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TLLL12", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TLLL21", m_calStandardModel[modelIndex]);
				modelIndex++;
				m_calStandardModel[modelIndex] = myFactory.orderCalDevice(CalStandard.Thru, NPoints);
				this.ModelHashTable.Add("TLLL22", m_calStandardModel[modelIndex]);
				modelIndex++;
			}

		}

		/// <summary>
		/// Classifies the thru connection by comparing each plain-thru reflection with the
		/// loaded-thru reflections on the same port. The result is FORWARD, REVERSE or UNK.
		/// </summary>
		public override AC_MiddleTierPublic.MTEnum.ACOrient TestOrientation()
		{

			AC_MiddleTierPublic.MTEnum.ACOrient myOrientation = AC_MiddleTierPublic.MTEnum.ACOrient.UNK; //Initial value for test return
			// Reads only point index 1, so NPoints must be at least 2.
			FloatComplex fcT11 = this.sData[T11][1];
			FloatComplex fcT22 = this.sData[T22][1];
			FloatComplex fcTL11 = this.sData[TL11][1];
			FloatComplex fcTL22 = this.sData[TL22][1];
			FloatComplex fcTLL11 = this.sData[TLL11][1];
			FloatComplex fcTLL22 = this.sData[TLL22][1];
			// Each magnitude is the complex modulus. For example, 0.3 + 0.4j gives 0.5.
			double T11Mag = NMathFunctions.Sqrt(fcT11.Real * fcT11.Real + fcT11.Imag * fcT11.Imag); 
			double T22Mag = NMathFunctions.Sqrt(fcT22.Real * fcT22.Real + fcT22.Imag * fcT22.Imag); 
			double TL11Mag = NMathFunctions.Sqrt(fcTL11.Real * fcTL11.Real + fcTL11.Imag * fcTL11.Imag);
			double TL22Mag = NMathFunctions.Sqrt(fcTL22.Real * fcTL22.Real + fcTL22.Imag * fcTL22.Imag);
			double TLL11Mag = NMathFunctions.Sqrt(fcTLL11.Real * fcTLL11.Real + fcTLL11.Imag * fcTLL11.Imag);
			double TLL22Mag = NMathFunctions.Sqrt(fcTLL22.Real * fcTLL22.Real + fcTLL22.Imag * fcTLL22.Imag);
			// In double arithmetic a zero denominator gives +Infinity when the numerator is
			// positive, and NaN when both are zero. A NaN fails every comparison below, which
			// yields UNK.
			double R13 = T11Mag / TLL11Mag;
			double R24 = T22Mag / TLL22Mag;
			double R14 = T11Mag / TL11Mag;
			double R23 = T22Mag / TL22Mag;

			double cut = 1.258925412;
			double cut1 = 1.059253725;
			double threshold = cut;
			double threshold1 = cut1;
			// FORWARD needs R13 and R23 at or above the upper cut and R14 and R24 at or below the
			// lower cut; REVERSE needs the mirror pattern. For example, R13 = 1.5, R24 = 1.0, R14
			// = 1.02 and R23 = 1.4 gives FORWARD.
			if (R13 >= threshold && R24 <= threshold1 && R14 <= threshold1 && R23 >= threshold)
				myOrientation = AC_MiddleTierPublic.MTEnum.ACOrient.FORWARD;
			else if (R13 <= threshold1 && R24 >= threshold && R14 >= threshold && R23 <= threshold1)
				myOrientation = AC_MiddleTierPublic.MTEnum.ACOrient.REVERSE;
			else
				myOrientation = AC_MiddleTierPublic.MTEnum.ACOrient.UNK;

			return myOrientation;
		}
		
		//!!!DEBUG
		void writeDouble(String param, List<Double> data)
		{
			// Creates the directory if it is absent, then writes one tab-separated line of Freq[n]
			// and data[n] for each point.
			string mydir = "C:\\";
			if (Directory.Exists(mydir + "DJData") == false)
                Directory.CreateDirectory(mydir + @"DJData");
			String filenm = (mydir + "\\DJData\\");
			StreamWriter fout1 = new StreamWriter(filenm + param + ".txt");
			// data must hold at least NPoints entries; otherwise the indexer throws.
			for (int n = 0; n < NPoints; n++)
				fout1.WriteLine(String.Format("{0}\t{1}", Freq[n], data[n]));
			fout1.Close();
		}
		//DEBUG END !!!
		
        protected override void Perform_12TCal()
		{
			// The first-pass port fits fill OCX[0..2] and OCX[6..8], which the thru solve below
			// reads.
			Perform1PCal_8(1);                   
			Perform1PCal_8(2);
			PerformThruCal();
			// Rewrites the TL, TLL and TLLL reflection models using EP1L and EP2L. Phase 2 then
			// fits against these loaded values.
			UpdateLoadThrus();       
			// The second fit can use per-frequency ranked weights. PerformThruCal is rerun
			// afterwards so that the thru terms follow the updated port terms.
			Perform1PCal_Phase2(1);              
			Perform1PCal_Phase2(2);
			PerformThruCal();                  
			PerformIsolation();
		}
		
        /// <summary>
        /// Same first pass as Perform_12TCal, with the loaded-thru update, but without the Phase 2
        /// refit. It finishes with the SOLR thru solve.
        /// </summary>
        protected override void Perform_12TCal_SOLR()
		{
			Perform1PCal_8(1);                   
			Perform1PCal_8(2);
			UpdateLoadThrus();  
			
			PerformThruCal_SOLR();	
		}
		
         /// <summary>
         /// Solves the five-standard fit for one port, then the thru terms on that side only.
         /// CalType values other than PORT12 and PORT21 do nothing.
         /// </summary>
         protected override void Perform1P2PCal(AC_MiddleTierPublic.MTEnum.CalType myModel)
		{
			if (myModel == AC_MiddleTierPublic.MTEnum.CalType.PORT12)
			{
				Perform1PCal(1);
				PerformThruCal(myModel);
			}
			else if (myModel == AC_MiddleTierPublic.MTEnum.CalType.PORT21)
			{
				Perform1PCal(2);
				PerformThruCal(myModel);
			}
		}
		
        /// <summary>
        /// Computes the thru terms for both directions: OCX[10] and OCX[9] from the port 2 terms
        /// and T22/T12, and OCX[4] and OCX[3] from the port 1 terms and T11/T21.
        /// </summary>
        protected void PerformThruCal()
		{
			DoubleVector dvZero = new DoubleVector(NPoints, 0.0);
			DoubleVector dvOne = new DoubleVector(NPoints, 1.0);
			DoubleComplexVector GMAIA = null;
			DoubleComplexVector GMAIB = null;
			DoubleComplexVector GMBIA = null;
			DoubleComplexVector GMBIB = null;
			DoubleComplexVector ea, num, den, DET;
			DoubleComplexVector oneMinusGammaAGammaB = new DoubleComplexVector(NPoints);
			ea = new DoubleComplexVector(NPoints);
			num = new DoubleComplexVector(NPoints);
			den = new DoubleComplexVector(NPoints);
			DET = new DoubleComplexVector(NPoints);
			DoubleVector dTemp2 = new DoubleVector(NPoints);
			// The branch taken depends on UseTrueThru, on whether the T12 model is complex or
			// unknown, and on whether an S2P thru file is in use for PORT12.
			bool s12unk = GetCalStandardModelComplexThru("T12");
			bool s2pflag = UseS2PThruOn(AC_MiddleTierPublic.MTEnum.CalPort.PORT12);
			if ((UseTrueThru == true) && (s12unk == false) && (s2pflag == false) )
			{
				DoubleComplexVector exp2PLenToMeas = new DoubleComplexVector(NPoints);
				// dTemp2 is the phase θ of the thru length at each frequency. The three vectors
				// are e^{jθ}, e^{j2θ} and e^{-j2θ}.
				dTemp2 = (TwoPidC * ThruLength * FreqAdj);
				DoubleComplexVector ealMinusl = new DoubleComplexVector(dvZero, dTemp2);
				ealMinusl = NMathFunctions.Exp(ealMinusl);
				dTemp2 = 2.0 * dTemp2;
				DoubleComplexVector ea2l = new DoubleComplexVector(dvZero, dTemp2);
				ea2l = NMathFunctions.Exp(ea2l);
				dTemp2 = -dTemp2;
				DoubleComplexVector earel = new DoubleComplexVector(dvZero, dTemp2);
				earel = NMathFunctions.Exp(earel);
				
				// (M - ED)/(ER + ES·(M - ED)) inverts the one-port model with port 2's OCX[6],
				// OCX[7] and OCX[8]. With ED = 0, ER = 1 and ES = 0 it returns M unchanged, and
				// e^{j2θ} then rotates it by the thru length.
				num = (sData[T22] - OCX[6]);
				den = OCX[8] + OCX[7] * num;
				DET = num / den;
				exp2PLenToMeas = ea2l * DET;
				for (int inp = 0; inp < NPoints; inp++)
				{
					OCX[10][inp] = new FloatComplex((float)exp2PLenToMeas[inp].Real, (float)exp2PLenToMeas[inp].Imag);
				}
				num = (sData[T11] - OCX[0]);
				den = OCX[2] + OCX[1] * num;
				DET = num / den;
				exp2PLenToMeas = ea2l * DET;
				for (int inp = 0; inp < NPoints; inp++)
				{
					OCX[4][inp] = new FloatComplex((float)exp2PLenToMeas[inp].Real, (float)exp2PLenToMeas[inp].Imag);
				}
				// OCX[4] must be written before this line, because OCX[3] = e^{jθ}·T21·(1 -
				// ES1·OCX[4]·e^{-j2θ}) reads it.
				DET = (OCX[1] * OCX[4]);
				exp2PLenToMeas = ealMinusl * sData[T21] * (1.0 - DET * earel);
				for (int inp = 0; inp < NPoints; inp++)
				{
					OCX[3][inp] = new FloatComplex((float)exp2PLenToMeas[inp].Real, (float)exp2PLenToMeas[inp].Imag);
				}
				DET = (OCX[10] * OCX[7]);
				exp2PLenToMeas = ealMinusl * sData[T12] * (1.0 - DET * earel);
				for (int inp = 0; inp < NPoints; inp++)
				{
					OCX[9][inp] = new FloatComplex((float)exp2PLenToMeas[inp].Real, (float)exp2PLenToMeas[inp].Imag);
				}
				return;
			}
			else if ((UseTrueThru == true) && (UseS2PThruOn(AC_MiddleTierPublic.MTEnum.CalPort.PORT12) == true))
			{
				// Uses the four S-parameters of the thru taken from the S2P data instead of the
				// standard's model.
				GMAIA = (DoubleComplexVector)GetCalStandardModelS2PThru("T11");
				GMAIB = (DoubleComplexVector)GetCalStandardModelS2PThru("T12");
				GMBIA = (DoubleComplexVector)GetCalStandardModelS2PThru("T21");
				GMBIB = (DoubleComplexVector)GetCalStandardModelS2PThru("T22");
			}
			else if (s12unk == true)
			{
				// Builds a symmetric thru from the T12 model alone: its reflection serves as both
				// S11 and S22, and its transmission as both S21 and S12.
				GMAIA = (DoubleComplexVector) this.GetCalStandardModel_S11OR("T12"); 
				GMAIB = (DoubleComplexVector)this.GetCalStandardModelOR("T12");
				GMBIA = (DoubleComplexVector)this.GetCalStandardModelOR("T12");
				GMBIB = (DoubleComplexVector)this.GetCalStandardModel_S11OR("T12"); 
			}
			else
			{
				GMAIA = (DoubleComplexVector)this.GetCalStandardModel("T11");
				GMAIB = (DoubleComplexVector)this.GetCalStandardModel("T12");
				GMBIA = (DoubleComplexVector)this.GetCalStandardModel("T21");
				GMBIB = (DoubleComplexVector)this.GetCalStandardModel("T22");
			}

			// This is the determinant S11·S22 - S21·S12 of the thru model. For an ideal thru (S11
			// = S22 = 0, S21 = S12 = 1) it is -1.
			oneMinusGammaAGammaB = GMAIA * GMBIB - GMBIA * GMAIB;
			// For an ideal zero-length thru, den/DET reduces to (M - ED2)/(ER2 + ES2·(M - ED2)),
			// the same value the true-thru branch gives at θ = 0.
			num = (sData[T22] - OCX[6]);
			den = (num * (GMBIB * (DoubleComplexVector)OCX[7] - 1.0)) + (GMBIB * OCX[8]);
			DET = (num * (oneMinusGammaAGammaB * (DoubleComplexVector)OCX[7] - GMAIA)) + (oneMinusGammaAGammaB * OCX[8]);
			ea = den / DET;
			// Writes element by element, narrowing to float, so the existing OCX vector objects
			// keep their identity for any code holding them.
			for (int inp = 0; inp < NPoints; inp++)
			{
				OCX[10][inp] = new FloatComplex((float)ea[inp].Real, (float)ea[inp].Imag);
			}
			// This reuses the port 2 DET before the port 1 block replaces it. For the ideal thru
			// it gives T12·ER2/(ER2 + ES2·m), where m = T22 - ED2, which matches the true-thru
			// branch at θ = 0.
			den = -GMBIA * sData[T12] * OCX[8];
			ea = den / DET;
			for (int inp = 0; inp < NPoints; inp++)
			{
				OCX[9][inp] = new FloatComplex((float)ea[inp].Real, (float)ea[inp].Imag);
			}
			// Mirrors the port 2 block, with the roles of S11 and S22 swapped and port 1's OCX[0],
			// OCX[1] and OCX[2].
			num = (sData[T11] - OCX[0]);
			den = (num * (GMAIA * (DoubleComplexVector)OCX[1] - 1.0)) + (GMAIA * OCX[2]);
			DET = (num * (oneMinusGammaAGammaB * (DoubleComplexVector)OCX[1] - GMBIB)) + (oneMinusGammaAGammaB * OCX[2]);
			ea = den / DET;
			for (int inp = 0; inp < NPoints; inp++)
			{
				OCX[4][inp] = new FloatComplex((float)ea[inp].Real, (float)ea[inp].Imag);
			}
			den = -GMAIB * sData[T21] * OCX[2];
			ea = den / DET;
			for (int inp = 0; inp < NPoints; inp++)
			{
				OCX[3][inp] = new FloatComplex((float)ea[inp].Real, (float)ea[inp].Imag);
			}
		}

        /// <summary>
        /// Single-direction form of PerformThruCal. PORT12 writes only OCX[4] and OCX[3]; PORT21
        /// writes only OCX[10] and OCX[9]. The phase factors are computed before the branch even
        /// when it does not use them.
        /// </summary>
        protected void PerformThruCal(AC_MiddleTierPublic.MTEnum.CalType myModel)
		{
			DoubleVector dvZero = new DoubleVector(NPoints, 0.0);
			DoubleVector dvOne = new DoubleVector(NPoints, 1.0);
			DoubleComplexVector GMAIA = null;
			DoubleComplexVector GMAIB = null;
			DoubleComplexVector GMBIA = null;
			DoubleComplexVector GMBIB = null;
			DoubleComplexVector ea, num, den;
			
			ea = new DoubleComplexVector(NPoints);
			num = new DoubleComplexVector(NPoints);
			den = new DoubleComplexVector(NPoints);
			DoubleVector dTemp2 = new DoubleVector(NPoints);
			
			//TruePhaseThru Updates
			dTemp2 = (TwoPidC * ThruLength * FreqAdj);
			// e^{jθ}, e^{j2θ} and e^{-j2θ}, built as in the two-direction solve.
			DoubleComplexVector ealMinusl = new DoubleComplexVector(dvZero, dTemp2);
			ealMinusl = NMathFunctions.Exp(ealMinusl);
			dTemp2 = 2.0 * dTemp2;
			DoubleComplexVector ea2l = new DoubleComplexVector(dvZero, dTemp2);
			ea2l = NMathFunctions.Exp(ea2l);
			dTemp2 = -dTemp2;
			DoubleComplexVector earel = new DoubleComplexVector(dvZero, dTemp2);
			earel = NMathFunctions.Exp(earel);
			
			bool s12unk = GetCalStandardModelComplexThru("T12");
			bool s2pflag = UseS2PThruOn(AC_MiddleTierPublic.MTEnum.CalPort.PORT12);
			// Every sub-branch for PORT12 reads only T11, T21 and port 1's terms OCX[0..2].
			if (myModel == AC_MiddleTierPublic.MTEnum.CalType.PORT12)
			{

                if ((UseTrueThru == true) && (s12unk == false) && (s2pflag == false))
				{
					num = (sData[T11] - OCX[0]); //PC
					den = OCX[2] + OCX[1] * num; //PC
					DoubleComplexVector detThru = num / den; //PC
					ea = ea2l * detThru; //PC
					for (int inp = 0; inp < NPoints; inp++)
					{
						OCX[4][inp] = new FloatComplex((float)ea[inp].Real, (float)ea[inp].Imag);
					}
					// OCX[4] has just been written, and OCX[3] is derived from it.
					detThru = (OCX[1] * OCX[4]); //PC
					
					num = ealMinusl * sData[T21]; //PC
					den = (1.0 - detThru * earel); //PC
					ea = num * den; //PC
					for (int inp = 0; inp < NPoints; inp++)
					{
						OCX[3][inp] = new FloatComplex((float)ea[inp].Real, (float)ea[inp].Imag);
					}
					return;
				}
                else if (UseTrueThru && UseS2PThruOn(AC_MiddleTierPublic.MTEnum.CalPort.PORT12))
				{
					// Fetches the S2P thru by the names held in strPort11 to strPort22 rather than
					// by the T11 to T22 keys.
					GMAIA = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort11);
					GMAIB = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort12);
					GMBIA = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort21);
					GMBIB = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort22);
					
				}
				else if (s12unk == true)
				{
					GMAIA = (DoubleComplexVector)this.GetCalStandardModel_S11OR("T12"); 
					GMAIB = (DoubleComplexVector)this.GetCalStandardModelOR("T12");
					GMBIA = (DoubleComplexVector)this.GetCalStandardModelOR("T12");
					GMBIB = (DoubleComplexVector)this.GetCalStandardModel_S11OR("T12"); 
				}
				else
				{
					GMAIA = (DoubleComplexVector)this.GetCalStandardModel("T11");
					GMAIB = (DoubleComplexVector)this.GetCalStandardModel("T12");
					GMBIA = (DoubleComplexVector)this.GetCalStandardModel("T21");
					GMBIB = (DoubleComplexVector)this.GetCalStandardModel("T22");
				}
				
				// Same general formula as the port 1 block of the two-direction solve. DET is
				// shared by OCX[4] and OCX[3].
				DoubleComplexVector oneMinusGammaAGammaB = new DoubleComplexVector(NPoints);
				
				oneMinusGammaAGammaB = GMAIA * GMBIB - GMBIA * GMAIB; //PC
				num = (sData[T11] - OCX[0]); //PC
				den = (num * (GMAIA * (DoubleComplexVector)OCX[1] - 1.0)) + (GMAIA * OCX[2]); //PC
				DoubleComplexVector DET = (num * (oneMinusGammaAGammaB * (DoubleComplexVector)OCX[1] - GMBIB)) + (oneMinusGammaAGammaB * OCX[2]); //PC
				ea = den / DET; //PC
				for (int inp=0;inp<NPoints;inp++)
				{
					OCX[4][inp]=new FloatComplex((float)ea[inp].Real,(float)ea[inp].Imag);
				}
				den = -GMAIB * sData[T21] * OCX[2]; //PC
				ea = den / DET; //PC
				for (int inp=0;inp<NPoints;inp++)
				{
					OCX[3][inp]=new FloatComplex((float)ea[inp].Real,(float)ea[inp].Imag);
				}
			}
			else if (myModel == AC_MiddleTierPublic.MTEnum.CalType.PORT21)
			{
				// Every sub-branch for PORT21 reads only T22, T12 and port 2's terms OCX[6..8].
				if ((UseTrueThru == true) && (s12unk == false) && (s2pflag == false))
				{
					num = (sData[T22] - OCX[6]); //PC
					den = OCX[8] + OCX[7] * num; //PC
					DoubleComplexVector detThru = num / den; //PC
					ea = ea2l * detThru; //PC
					for (int inp=0;inp<NPoints;inp++)
					{
						OCX[10][inp]=new FloatComplex((float)ea[inp].Real,(float)ea[inp].Imag);
					}
					
					// OCX[10] is written just above and is needed here for OCX[9].
					detThru = (OCX[10] * OCX[7]);
					num = ealMinusl * sData[T12]; //PC
					den = (1.0 - detThru * earel); //PC
					ea = num*den; //PC
					for (int inp = 0; inp < NPoints; inp++)
					{
						OCX[9][inp] = new FloatComplex((float)ea[inp].Real, (float)ea[inp].Imag);
					}
					return;
				}
				else if (UseTrueThru && UseS2PThruOn(AC_MiddleTierPublic.MTEnum.CalPort.PORT12))
				{
				    GMAIA = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort11);
					GMAIB = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort12);
					GMBIA = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort21);
					GMBIB = (DoubleComplexVector)GetCalStandardModelS2PThru(strPort22);
					
					
				}
				else if (s12unk == true)
				{
					GMAIA = (DoubleComplexVector)this.GetCalStandardModel_S11OR("T12"); 
					GMAIB = (DoubleComplexVector)this.GetCalStandardModelOR("T12");
					GMBIA = (DoubleComplexVector)this.GetCalStandardModelOR("T12");
					GMBIB = (DoubleComplexVector)this.GetCalStandardModel_S11OR("T12"); 
				}
				else
				{
					GMAIA = (DoubleComplexVector)this.GetCalStandardModel("T11");
					GMAIB = (DoubleComplexVector)this.GetCalStandardModel("T12");
					GMBIA = (DoubleComplexVector)this.GetCalStandardModel("T21");
					GMBIB = (DoubleComplexVector)this.GetCalStandardModel("T22");
				}
				
				DoubleComplexVector den_alt = new DoubleComplexVector(NPoints);
				DoubleComplexVector DET = new DoubleComplexVector(NPoints);
				DoubleComplexVector oneMinusGammaAGammaB = new DoubleComplexVector(NPoints);
				
				oneMinusGammaAGammaB = GMAIA * GMBIB - GMBIA * GMAIB; //PC
				// Same general formula as the port 2 block of the two-direction solve. DET serves
				// both OCX[10] and OCX[9].
				num = (sData[T22] - OCX[6]); //PC
				den = (num * (GMBIB * (DoubleComplexVector)OCX[7] - 1.0)) + (GMBIB * OCX[8]); //PC
				DET = (num * (oneMinusGammaAGammaB * (DoubleComplexVector)OCX[7] - GMAIA)) + (oneMinusGammaAGammaB * OCX[8]); //PC
				den_alt = den / DET; //PC
				for (int inp = 0; inp < NPoints; inp++)
				{
					OCX[10][inp] = new FloatComplex((float)den_alt[inp].Real, (float)den_alt[inp].Imag);
				}
				den = -GMBIA * sData[T12] * OCX[8]; //PC
				den_alt = den / DET; //PC
				for (int inp = 0; inp < NPoints; inp++)
				{
					OCX[9][inp] = new FloatComplex((float)den_alt[inp].Real, (float)den_alt[inp].Imag);
				}
			}
		}

        /// <summary>
        /// Replaces the S11 and S22 data of each TL, TLL and TLLL thru model with the reflection
        /// seen when the far side is terminated by EP2L or EP1L. The S12 and S21 data are left as
        /// they were.
        /// </summary>
        protected void UpdateLoadThrus()  
		{
			DoubleVector dvZero = new DoubleVector(NPoints, 0.0);
			DoubleVector dvOne = new DoubleVector(NPoints, 1.0);
			// Held at zero, so the subtraction leaves ed1 and ed2 unchanged.
			double tlcar = 0.0;
			DoubleComplexVector GMAIA, GMAIB, GMBIA, GMBIB, loadedReflection, den;
			GMAIA = (DoubleComplexVector)this.GetCalStandardModel("TL11");
			GMAIB = (DoubleComplexVector)this.GetCalStandardModel("TL12");
			GMBIA = (DoubleComplexVector)this.GetCalStandardModel("TL21");
			GMBIB = (DoubleComplexVector)this.GetCalStandardModel("TL22");
			loadedReflection = new DoubleComplexVector(NPoints);
			// These are the terminations for the two sides: ed2 loads the port 2 end when
			// computing S11, and ed1 loads the port 1 end when computing S22.
			DoubleComplexVector ed2 = (DoubleComplexVector)this.DataOut("EP2L");
			DoubleComplexVector ed1 = (DoubleComplexVector)this.DataOut("EP1L");
			// Γ1 = S11 + S21·S12·Γ2/(1 - S22·Γ2). For example, an ideal thru (S11 = S22 = 0, S21 =
			// S12 = 1) with ed2 = 0.1 gives TL11 = 0.1.
			loadedReflection = GMAIA + GMBIA * GMAIB * (ed2 - tlcar) / (dvOne - GMBIB * (ed2 - tlcar));
			this.SetCalStandardModelData("TL11", loadedReflection);
			// Mirror form: Γ2 = S22 + S21·S12·Γ1/(1 - S11·Γ1), with ed1 as the port 1 termination.
			loadedReflection = GMBIB + GMBIA * GMAIB * (ed1 - tlcar) / (dvOne - GMAIA * (ed1 - tlcar));
			this.SetCalStandardModelData("TL22", loadedReflection);
			GMAIA = (DoubleComplexVector)this.GetCalStandardModel("TLL11");
			GMAIB = (DoubleComplexVector)this.GetCalStandardModel("TLL12");
			GMBIA = (DoubleComplexVector)this.GetCalStandardModel("TLL21");
			GMBIB = (DoubleComplexVector)this.GetCalStandardModel("TLL22");
			loadedReflection = GMAIA + GMBIA * GMAIB * (ed2 - tlcar) / (dvOne - GMBIB * (ed2 - tlcar));
			this.SetCalStandardModelData("TLL11", loadedReflection);
			loadedReflection = GMBIB + GMBIA * GMAIB * (ed1 - tlcar) / (dvOne - GMAIA * (ed1 - tlcar));
			this.SetCalStandardModelData("TLL22", loadedReflection);
			GMAIA = (DoubleComplexVector)this.GetCalStandardModel("TLLL11");
			GMAIB = (DoubleComplexVector)this.GetCalStandardModel("TLLL12");
			GMBIA = (DoubleComplexVector)this.GetCalStandardModel("TLLL21");
			GMBIB = (DoubleComplexVector)this.GetCalStandardModel("TLLL22");
			// The ASSUR models receive the TLLL S-parameters as read above, before TLLL11 and
			// TLLL22 are rewritten below.
			this.SetCalStandardModelData("ASSUR11", GMAIA);
			this.SetCalStandardModelData("ASSUR12", GMAIB);
			this.SetCalStandardModelData("ASSUR21", GMBIA);
			this.SetCalStandardModelData("ASSUR22", GMBIB);
			loadedReflection = GMAIA + GMBIA * GMAIB * (ed2 - tlcar) / (dvOne - GMBIB * (ed2 - tlcar));
			this.SetCalStandardModelData("TLLL11", loadedReflection);
			loadedReflection = GMBIB + GMBIA * GMAIB * (ed1 - tlcar) / (dvOne - GMAIA * (ed1 - tlcar));
			this.SetCalStandardModelData("TLLL22", loadedReflection);
		}

        /// <summary>
        /// This override routes single-port calibration to the five-standard fit, which has no
        /// weights.
        /// </summary>
        protected override void Perform1PCal(int port)
		{
			Perform1PLeastSquaresCal_5(port);
		}

        protected void Perform1PCal_8(int port)
		{
			Perform1PLeastSquaresCal_8_Phase1(port);
		}
		
        /// <summary>
        /// A non-zero AUTOWEIGHT lets getWeight_Phase2 pick the weights at each frequency.
        /// Otherwise the fixed W*_2 table is used with the reflect comparison.
        /// </summary>
        protected void Perform1PCal_Phase2(int port)
		{
			if (m_CustomHashTable["AUTOWEIGHT"] != 0)
			{
				Perform1PLeastSquaresCal_8_Phase2(port, true);
			}
			else
			{
				Perform1PLeastSquaresCal_8_Phase2(port, false);
			}
		}

        /// <summary>
        /// Fits ED, ES and ER at each frequency from five standards. The one-port model M = ED +
        /// ER·Γ/(1 - ES·Γ) is rearranged to M = ED + ES·(M·Γ) - (ED·ES - ER)·Γ, which is linear in
        /// three unknowns.
        /// </summary>
        public void Perform1PLeastSquaresCal_5(int port)
		{
			// START INIT
			FloatComplexVector A, B, C, D, E, F, G, H;
			FloatComplexMatrix U = new FloatComplexMatrix(5, 3);
			FloatComplexVector Z = new FloatComplexVector(5);
            #pragma warning disable 219
            FloatComplexVector Q = new FloatComplexVector(3);
            #pragma warning restore 219

            #pragma warning disable 219
            FloatComplexVector V = new FloatComplexVector(5);
            #pragma warning restore 219
			//******* END INITIALIZATION BLOCK

			A = sData[L1];
			// The measured L, O, S, LL and LLL vectors are taken for port 1. The G, H and F
			// references point at OCX[0], OCX[1] and OCX[2], so writing through them updates OCX
			// directly.
			C = sData[O1];
			B = sData[S1];
			D = sData[LL1];
			E = sData[LLL1];
			G = this.OCX[0];
			H = this.OCX[1];
			F = this.OCX[2];
			
			// Port 2 uses its own measurements and OCX[6], OCX[7] and OCX[8]. Any port value other
			// than 2 is treated as port 1.
			if (port == 2)
			{
				A = sData[L2];
				C = sData[O2];
				B = sData[S2];
				D = sData[LL2];
				E = sData[LLL2];
				G = this.OCX[6];
				H = this.OCX[7];
				F = this.OCX[8];
				
			}
		
			
			// Model names are built from the port number, for example "LL2" for port 2.
			FloatComplexVector s12t = this.GetCalStandardModel("S" + port.ToString());
			FloatComplexVector o12t = this.GetCalStandardModel("O" + port.ToString());
			FloatComplexVector l12t = this.GetCalStandardModel("L" + port.ToString());
			FloatComplexVector ll12t = this.GetCalStandardModel("LL" + port.ToString());
			FloatComplexVector lll12t = this.GetCalStandardModel("LLL" + port.ToString());
			for (int i = 0; i < NPoints; i++)
			{
				Z[0] = A[i];
				Z[1] = C[i];
				Z[2] = B[i];
				Z[3] = D[i];
				Z[4] = E[i];
				// Each row is [1, M·Γ, -Γ] with right-hand side M, one row per standard in the
				// order L, O, S, LL, LLL.
				U[0, 0] = (float)1.0;
				U[1, 0] = (float)1.0;
				U[2, 0] = (float)1.0;
				U[3, 0] = (float)1.0;
				U[4, 0] = (float)1.0;
				U[0, 1] = A[i] * l12t[i];
				U[1, 1] = C[i] * o12t[i];
				U[2, 1] = B[i] * s12t[i];
				U[3, 1] = D[i] * ll12t[i];
				U[4, 1] = E[i] * lll12t[i];
				U[0, 2] = -l12t[i];
				U[1, 2] = -o12t[i];
				U[2, 2] = -s12t[i];
				U[3, 2] = -ll12t[i];
				U[4, 2] = -lll12t[i];

				try
				{
					// Five rows and three unknowns give an overdetermined fit. X[2] is ED·ES - ER,
					// so ER is recovered as ES·ED - X[2].
					FloatComplexLeastSquares numObject = new FloatComplexLeastSquares(U, Z);
					G[i] = numObject.X[0];
					H[i] = numObject.X[1];
					F[i] = H[i] * G[i] - numObject.X[2];
				}
				catch (System.Exception exx_ts)
				{
					// When the solve fails, ED at this frequency falls back to the raw load
					// reading, ES and ER keep their previous values, and the loop continues.
					G[i] = A[i];
					this.exx_ts = exx_ts;
				}
			}
		}

        /// <summary>
        /// Same linear model as the five-standard fit, but with eight rows. The three extra rows
        /// are the loaded-thru reflections TL, TLL and TLLL, and each row is scaled by a weight.
        /// </summary>
        public void Perform1PLeastSquaresCal_8_Phase1(int port)
		{
			#region INITIALIZATION_BLOCK
			// START INIT
			FloatVector fvWeights;
			// Reads W1_1 to W8_1, in row order L, O, S, LL, LLL, TL, TLL, TLLL.
			getWeightArray(1, out fvWeights);
			FloatComplexVector A, B, C, D, E, F, G, H, I, J, K;
			FloatComplexMatrix X = new FloatComplexMatrix(8, 3);
			FloatComplexVector Y = new FloatComplexVector(8);
#pragma warning disable 219
            FloatComplexVector Z = new FloatComplexVector(3);
#pragma warning restore 219
			// Dividing a row by U[k] scales its residual by 1/U[k]. For example, W6_1 = 8 weighs
			// the TL row's squared residual at 1/64 of a weight-1 row.
			FloatVector U = new FloatVector(8);
			U[0] = fvWeights[0];
			U[1] = fvWeights[1];
			U[2] = fvWeights[2];
			U[3] = fvWeights[3];
			U[4] = fvWeights[4];
			U[5] = fvWeights[5];
			U[6] = fvWeights[6];
			U[7] = fvWeights[7];
			A = sData[L1];      //Linear Reflection Open or Short
			C = sData[O1];
			B = sData[S1];
			D = sData[LL1];     //Linear Non-Reflection Offset Short or Open
			E = sData[LLL1];
			F = sData[TL11];    //Thru
			G = sData[TLL11];   //Thru of Non Reflect
			H = sData[TLLL11];  //Thru of Non Reflect
			I = this.OCX[0];    //ED
			J = this.OCX[1];    //ES
			K = this.OCX[2];    //ER
			if (port == 2)
			{
				A = sData[L2];
				C = sData[O2];
				B = sData[S2];
				D = sData[LL2];
				E = sData[LLL2];
				F = sData[TL22];
				G = sData[TLL22];
				H = sData[TLLL22];
				I = this.OCX[6];
				J = this.OCX[7];
				K = this.OCX[8];
				
			}
			//******* END INITIALIZATION BLOCK
			#endregion
			double dRefA = NMathFunctions.Sum(NMathFunctions.Abs(A)); //Linear Reflection Open or Short
			double dRefD = NMathFunctions.Sum(NMathFunctions.Abs(D)); //Linear Non-Reflection Offset Short or Open
			// Compares the summed magnitudes of the measured L and LL across all frequencies. The
			// larger one gets weight 2 (less influence). For example, sums of 3.0 and 5.0 give the
			// L row weight 1 and the LL row weight 2.
			if (dRefA < dRefD)
			{
				U[0] = 1.0f;
				U[3] = 2.0f;
			}
			else
			{
				U[0] = 2.0f; //Weight Reflect
				U[3] = 1.0f; //Weight non-Reflect
			}
		
			
			// The TL, TLL and TLLL models here hold whatever UpdateLoadThrus last wrote, if it has
			// run.
			FloatComplexVector s12t = this.GetCalStandardModel("S" + port.ToString());
			FloatComplexVector o12t = this.GetCalStandardModel("O" + port.ToString());
			FloatComplexVector l12t = this.GetCalStandardModel("L" + port.ToString());
			FloatComplexVector ll12t = this.GetCalStandardModel("LL" + port.ToString());
			FloatComplexVector lll12t = this.GetCalStandardModel("LLL" + port.ToString());
			FloatComplexVector tl112t = this.GetCalStandardModel("TL" + port.ToString() + port.ToString());
			FloatComplexVector tll12t = this.GetCalStandardModel("TLL" + port.ToString() + port.ToString());
			FloatComplexVector lll12t2 = this.GetCalStandardModel("TLLL" + port.ToString() + port.ToString());
			#region PER_FREQUENCY_BLOCK
			for (int i = 0; i < NPoints; i++)
			{
				//TopShelf calls getWeight_Phase2 only in _Phase2, the non-TopShelf versions call it in _Phase1
				
				
				Y[0] = A[i] / U[0];
				// Both sides of each row are divided by the same U[k], so the unweighted solution
				// is unchanged when all weights are equal.
				Y[1] = C[i] / U[1];
				Y[2] = B[i] / U[2];
				Y[3] = D[i] / U[3];
				Y[4] = E[i] / U[4];
				Y[5] = F[i] / U[5];
				Y[6] = G[i] / U[6];
				Y[7] = H[i] / U[7];
				X[0, 0] = (FloatComplex)(1f / U[0]);
				X[1, 0] = (FloatComplex)(1f / U[1]);
				X[2, 0] = (FloatComplex)(1f / U[2]);
				X[3, 0] = (FloatComplex)(1f / U[3]);
				X[4, 0] = (FloatComplex)(1f / U[4]);
				X[5, 0] = (FloatComplex)(1f / U[5]);
				X[6, 0] = (FloatComplex)(1f / U[6]);
				X[7, 0] = (FloatComplex)(1f / U[7]);
				X[0, 1] = A[i] * l12t[i] / U[0];
				X[1, 1] = C[i] * o12t[i] / U[1];
				X[2, 1] = B[i] * s12t[i] / U[2];
				X[3, 1] = D[i] * ll12t[i] / U[3];
				X[4, 1] = E[i] * lll12t[i] / U[4];
				X[5, 1] = F[i] * tl112t[i] / U[5];
				X[6, 1] = G[i] * tll12t[i] / U[6];
				X[7, 1] = H[i] * lll12t2[i] / U[7];
				X[0, 2] = -l12t[i] / U[0];
				X[1, 2] = -o12t[i] / U[1];
				X[2, 2] = -s12t[i] / U[2];
				X[3, 2] = -ll12t[i] / U[3];
				X[4, 2] = -lll12t[i] / U[4];
				X[5, 2] = -tl112t[i] / U[5];
				X[6, 2] = -tll12t[i] / U[6];
				X[7, 2] = -lll12t2[i] / U[7];

				try
				{
					// ER is recovered from the third unknown in the same way as in the
					// five-standard fit.
					FloatComplexLeastSquares numObject = new FloatComplexLeastSquares(X, Y);
					I[i] = numObject.X[0]; //ED
					J[i] = numObject.X[1];
					K[i] = J[i] * I[i] - numObject.X[2];
				}
				catch (System.Exception exx_ts)
				{
					// Same fallback as the five-standard fit: ED takes the raw L reading, and ES
					// and ER stay as they were.
					I[i] = A[i];
					this.exx_ts = exx_ts;
				}
			}
			#endregion
		}
		
        /// <summary>
        /// Second-pass eight-standard fit. With rankWeights the whole weight vector is chosen again
        /// at each frequency.
        /// </summary>
        public void Perform1PLeastSquaresCal_8_Phase2(int port, bool rankWeights)
		{
			#region INITIALIZATION_BLOCK
			// START INIT
			FloatVector fvWeights;
			getWeightArray(2, out fvWeights);
			FloatComplexVector A, B, C, D, E, F, G, H, I, J, K;
			FloatComplexMatrix X = new FloatComplexMatrix(8, 3);
			FloatComplexVector Y = new FloatComplexVector(8);
			#pragma warning disable 219
			FloatComplexVector Z = new FloatComplexVector(3);
			#pragma warning restore 219
			FloatVector U = new FloatVector(8);
			U[0] = fvWeights[0];
			U[1] = fvWeights[1];
			U[2] = fvWeights[2];
			U[3] = fvWeights[3];
			U[4] = fvWeights[4];
			U[5] = fvWeights[5];
			U[6] = fvWeights[6];
			U[7] = fvWeights[7];
			A = sData[L1];      //Linear Reflection Open or Short
			C = sData[O1];
			B = sData[S1];
			D = sData[LL1];     //Linear Non-Reflection Offset Short or Open
			E = sData[LLL1];
			F = sData[TL11];    //Thru
			G = sData[TLL11];   //Thru of Non Reflect
			H = sData[TLLL11];  //Thru of Non Reflect
			I = this.OCX[0];    //ED
			J = this.OCX[1];    //ES
			K = this.OCX[2];    //ER
			if (port == 2)
			{
				A = sData[L2];
				C = sData[O2];
				B = sData[S2];
				D = sData[LL2];
				E = sData[LLL2];
				F = sData[TL22];
				G = sData[TLL22];
				H = sData[TLLL22];
				I = this.OCX[6];
				J = this.OCX[7];
				K = this.OCX[8];
				
			}
			//******* END INITIALIZATION BLOCK
			#endregion
			double dRefA = NMathFunctions.Sum(NMathFunctions.Abs(A)); //Linear Reflection Open or Short
			double dRefD = NMathFunctions.Sum(NMathFunctions.Abs(D)); //Linear Non-Reflection Offset Short or Open
			// Unlike Phase 1, this comparison sets the weights of the L and O rows, U[0] and U[1].
			if (dRefA < dRefD)
			{
				U[0] = 1.0f;
				U[1] = 2.0f;
			}
			else
			{
				U[0] = 2.0f; //Weight Reflect
				U[1] = 1.0f; //Weight non-Reflect
			}
		
			
			FloatComplexVector s12t = this.GetCalStandardModel("S" + port.ToString());
			FloatComplexVector o12t = this.GetCalStandardModel("O" + port.ToString());
			FloatComplexVector l12t = this.GetCalStandardModel("L" + port.ToString());
			FloatComplexVector ll12t = this.GetCalStandardModel("LL" + port.ToString());
			FloatComplexVector lll12t = this.GetCalStandardModel("LLL" + port.ToString());
			FloatComplexVector tl112t = this.GetCalStandardModel("TL" + port.ToString() + port.ToString());
			FloatComplexVector tll12t = this.GetCalStandardModel("TLL" + port.ToString() + port.ToString());
			FloatComplexVector lll12t2 = this.GetCalStandardModel("TLLL" + port.ToString() + port.ToString());
			#region PER_FREQUENCY_BLOCK
			for (int i = 0; i < NPoints; i++)
			{
				//TopShelf calls getWeight_Phase2 only in _Phase2, the non-TopShelf versions call it in _Phase1
				if (rankWeights)
				{
					// The out parameter replaces U with a new vector, so at this frequency the
					// reflect comparison above is discarded.
					this.getWeight_Phase2(l12t[i], ll12t[i], lll12t[i], tl112t[i], tll12t[i], lll12t2[i], this.Freq[i], out U);
				}
				
				Y[0] = A[i] / U[0];
				Y[1] = C[i] / U[1];
				Y[2] = B[i] / U[2];
				Y[3] = D[i] / U[3];
				Y[4] = E[i] / U[4];
				Y[5] = F[i] / U[5];
				Y[6] = G[i] / U[6];
				Y[7] = H[i] / U[7];
				X[0, 0] = (FloatComplex)(1f / U[0]);
				X[1, 0] = (FloatComplex)(1f / U[1]);
				X[2, 0] = (FloatComplex)(1f / U[2]);
				X[3, 0] = (FloatComplex)(1f / U[3]);
				X[4, 0] = (FloatComplex)(1f / U[4]);
				X[5, 0] = (FloatComplex)(1f / U[5]);
				X[6, 0] = (FloatComplex)(1f / U[6]);
				X[7, 0] = (FloatComplex)(1f / U[7]);
				X[0, 1] = A[i] * l12t[i] / U[0];
				X[1, 1] = C[i] * o12t[i] / U[1];
				X[2, 1] = B[i] * s12t[i] / U[2];
				X[3, 1] = D[i] * ll12t[i] / U[3];
				X[4, 1] = E[i] * lll12t[i] / U[4];
				X[5, 1] = F[i] * tl112t[i] / U[5];
				X[6, 1] = G[i] * tll12t[i] / U[6];
				X[7, 1] = H[i] * lll12t2[i] / U[7];
				X[0, 2] = -l12t[i] / U[0];
				X[1, 2] = -o12t[i] / U[1];
				X[2, 2] = -s12t[i] / U[2];
				X[3, 2] = -ll12t[i] / U[3];
				X[4, 2] = -lll12t[i] / U[4];
				X[5, 2] = -tl112t[i] / U[5];
				X[6, 2] = -tll12t[i] / U[6];
				X[7, 2] = -lll12t2[i] / U[7];

				try
				{
					FloatComplexLeastSquares numObject = new FloatComplexLeastSquares(X, Y);
					I[i] = numObject.X[0]; //ED
					J[i] = numObject.X[1];
					K[i] = J[i] * I[i] - numObject.X[2];
				}
				catch (System.Exception exx_ts)
				{
					I[i] = A[i];
					this.exx_ts = exx_ts;
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Builds the eight weights from W1 to W8 with suffix "_1" for phase 1. Any other phase
		/// value reads "_2".
		/// </summary>
		private void getWeightArray(int phase, out FloatVector myWeights)
        {
			myWeights = new FloatVector(8);
            String myString;
		    if (phase == 1)
            {
                for (int i = 1; i <= 8; i++)
                {
                    myString = "W" + i.ToString() + "_1";
                    myWeights[i - 1] = System.Convert.ToSingle(m_CustomHashTable[myString]);
                }
            }
            else
            {
                for (int i = 1; i <= 8; i++)
                {
                    myString = "W" + i.ToString() + "_2";
                    myWeights[i - 1] = System.Convert.ToSingle(m_CustomHashTable[myString]);
                }
            }
			
        }
		
		/// <summary>
		/// Chooses the eight row weights from the phase-2 table. The favoured rows get W1_2 and the
		/// rest get W8_2. Below a fixed frequency all five reflect rows are favoured; above it the
		/// three best-spread model reflections are found.
		/// </summary>
		void getWeight_Phase2(FloatComplex fc1, FloatComplex fc2, FloatComplex fc3, FloatComplex fc4, FloatComplex fc5, FloatComplex fc6, Double freqx, out FloatVector U)
        {
			      FloatComplexVector fcArray = new FloatComplexVector(6);
                  FloatVector Uin;
				  getWeightArray(2, out Uin);
                  // Every row starts at Uin[7]; only the rows assigned below move to Uin[0].
                  U = new FloatVector (8, Uin[7]);
                  // 10e9 is 1.0e10 in C#. In this branch rows 0 to 4 get Uin[0] and rows 5 to 7
                  // keep Uin[7].
                  if (freqx < 10e9)    
                  {
                      U[0] = Uin[0];     
					  U[1] = Uin[0];
					  U[2] = Uin[0];
					  U[3] = Uin[0];   
					  U[4] = Uin[0];    
					  return;
                  }
                  else
                  {
					// Candidate order: L, LL, LLL, TL, TLL, TLLL models, at indices 0 to 5.
					fcArray[0] = fc1;
                    fcArray[1] = fc2;
                    fcArray[2] = fc3;
                    fcArray[3] = fc4;
                    fcArray[4] = fc5;
                    fcArray[5] = fc6;
                    // Above the cutoff the O and S rows are always favoured.
                    U[1] = Uin[0];
                    U[2] = Uin[0];
                    int m1, m2, m3;
                    int wm1 = 0;
                    int wm2 = 0;
                    int wm3 = 0;
                    float wcan, da1, da2, da3, wc1, wc2, wc3;
                    float maxNum = 0.0f;
                    // Visits all 20 triples with m1 < m2 < m3 and keeps the one with the largest
                    // product of pairwise distances. For example, the real values 0, 1 and -1 give
                    // distances 1, 2 and 1, a product of 2.
                    for (m1 = 0; m1 < 4; m1++)
                    {
                        for (m2 = m1 + 1; m2 < 5; m2++)
                        {
                            for (m3 = m2 + 1; m3 < 6; m3++)
                            {
                                wc1 = 1.0f; wc2 = 1.0f; wc3 = 1.0f;
                                // Each thru-based index (3, 4 or 5) in the triple multiplies the
                                // score by 0.1. A triple with one such entry therefore needs ten
                                // times the spread of a triple with none to win.
                                if (m1 == 3 || m2 == 3 || m3 == 3)
                                {
                                    wc1 = 0.1f;
                                }
                                if (m1 == 4 || m2 == 4 || m3 == 4)
                                {
                                    wc2 = 0.1f;
                                }
                                if (m1 == 5 || m2 == 5 || m3 == 5)
                                {
                                    wc3 = 0.1f;
                                }
                                da1 = NMathFunctions.Abs(fcArray[m1] - fcArray[m3]);
                                da2 = NMathFunctions.Abs(fcArray[m2] - fcArray[m3]);
                                da3 = NMathFunctions.Abs(fcArray[m1] - fcArray[m2]);
                                wcan = da1 * da2 * da3 * wc1 * wc2 * wc3;
                                // The strict comparison keeps the earliest triple on ties. If
                                // every score is zero or NaN, all three indices stay 0.
                                if (wcan > maxNum)
                                {
                                    wm1 = m1;
                                    wm2 = m2;
                                    wm3 = m3;
                                    maxNum = wcan;
                                }
                            }
                        }
                    }
                    // Candidate 0 maps to row 0 and candidate m ≥ 1 maps to row m + 2, for example
                    // TL (3) to row 5. When all indices are 0, only rows 0 and 2 are set, which
                    // favours L, O and S.
                    if (wm1 == 0)
                    {
                        U[0] = Uin[0];
                    }
                    else
                    {
                        U[wm1 + 2] = Uin[0];
                    }
                    U[wm2 + 2] = Uin[0];
                    U[wm3 + 2] = Uin[0];
                }
        }
		
		 /// <summary>
		 /// Passes m_errorModel through unchanged in both directions.
		 /// </summary>
		 public override AC_MiddleTierPublic.MTEnum.CalType ErrorModel
        {
            get
            {
                return m_errorModel;
            }
            set
            {
                m_errorModel = value;
            }
        }
    }
}
