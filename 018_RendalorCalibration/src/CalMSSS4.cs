/*
 * Extends the four-port CalSOLT4 calibration with one-port error terms for each port, solved from
 * several measured shorts and an optional match. An init overload sets the point count and
 * frequency list. initCommon numbers every standard's data row and sizes NStandards, initCommon2
 * maps names and "_base" aliases to those rows, and setupStandardsModels creates the model
 * vectors. Perform1PCal first calls Setup_1PCal_MSSS, which copies one port's settings, row
 * numbers and models into static fields. It then fits three error terms at each frequency point
 * and writes them into OCX. Being static, those fields hold whichever port was set up last.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.IO;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;


namespace Rendalor.Calibration
{
	#region IMSSS4

	[Serializable()]
	class CalMSSS4 : CalSOLT4
	{
		/// <summary>
		/// Ten short slots per port are always reserved in the data layout and the model table. How
		/// many of them Perform1PCal actually fits comes from the port's connector as
		/// MSSSNumShorts.
		/// </summary>
		const int MAX_NUM_MSSS_SHORTS = 10;

		#region Variables

		/// <summary>
		/// sData row of each short for the port last passed to Setup_1PCal_MSSS. Perform1PCal reads
		/// entries 0 to MSSSNumShorts-1.
		/// </summary>
		protected static int[] ShortX = new int[MAX_NUM_MSSS_SHORTS];
		private static int numArraysPerDeviceShortPort = 1;
		/// <summary>
		/// Static initializers run in textual order, so this copies the value 1 set above, and each
		/// short takes one data row in the NStandards count.
		/// </summary>
		private static int numDeviceArraysPerShort = numArraysPerDeviceShortPort; // number of array per device

		/// <summary>
		/// sData row of the set-up port's measured match, parsed from its "_base" alias.
		/// </summary>
		protected static int Mx;
		/// <summary>
		/// Model reflection vectors of the set-up port's shorts, indexed like ShortX.
		/// </summary>
		private static FloatComplexVector[] GLShortX = new FloatComplexVector[MAX_NUM_MSSS_SHORTS];
		/// <summary>
		/// Model vector of the set-up port's match standard.
		/// </summary>
		private static DoubleComplexVector rm;

		/// <summary>
		/// Settings copied from the port's connector by Setup_1PCal_MSSS. They keep their values
		/// until the next port is set up.
		/// </summary>
		private static int MSSSNumShorts;
		private static bool MSSSUseMatch;
		private static double MSSSMatchElectricalLineDelta;
		private static bool MSSSApplyWeights;
		/// <summary>
		/// OCX rows that receive the ED, EP/S and ET terms for the set-up port, chosen by port
		/// number in Setup_1PCal_MSSS.
		/// </summary>
		private static int EDport;
		private static int EPportS;
		private static int ETport;

		#endregion

		public CalMSSS4()
		: base()
		{
		}

		/// <summary>
		/// NPorts is always 4 whatever nPorts holds. m_Freq is left null, unlike the channel
		/// overload, which loads frequencies through DataIn.
		/// </summary>
		public override void init(int npts, int nPorts)
		{
			NPoints = npts;
			NAppPoints = npts;
			NPorts = 4;
			m_AllData = null;
			m_Freq = null;
			initCommon(npts);
		}

		/// <summary>
		/// Same setup as the two-argument overload.
		/// </summary>
		public override void init(int npts)
		{
			NPoints = npts;
			NAppPoints = npts;
			NPorts = 4;
			m_AllData = null;
			m_Freq = null;
			initCommon(npts);
		}

		/// <summary>
		/// Sets up from the channel's sweep state. Any failure other than a CalException is
		/// rethrown as a CalException carrying the original message.
		/// </summary>
		public override void init(IChannelAccessPoint channelAccessPoint)
		{
			try
			{
				NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
				// NAppPoints keeps the application point count even when the branches below change
				// NPoints for profiling or CW mode.
				NAppPoints = NPoints;   // Don't change anything ehibited from original initialization.
				NPorts = 4;
				m_AllData = null;
				double[] freqVals = null;

				ChannelAccessPoint = channelAccessPoint;

				// Profiling mode uses the display point count and the profiling frequency list;
				// the array allocated first is replaced by that list.
				if (channelAccessPoint.IsCProfileDigitizerMode == true)
				{
					NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
					freqVals = new double[NPoints];
					freqVals = channelAccessPoint.GetCProfilingFreqList().ToArray();
				}
				else if (channelAccessPoint.CwMode.IsCwOn == true && !channelAccessPoint.IsCwDigitizerApp)
				{
					// CW mode outside a CW digitizer app collapses the sweep to one point at the
					// CW frequency.
					NPoints = 1;
					freqVals = new double[NPoints];
					for (int i = 0; i < NPoints; i++)
					{
						freqVals[i] = channelAccessPoint.CwMode.CwFrequency;
					}
				}
				else
				{
					freqVals = new double[NPoints];
					// In a power sweep every point shares the single frequency at PwrSwpFreqIndex.
					// Otherwise each point i maps through FrequencyIndexes into FrequencyList.
					if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSweep)
					{
						for (int k = 0; k < NPoints; k++)
						{
							freqVals[k] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
						}
					}
					else
					{
						for (int i = 0; i < NPoints; i++)
						{
							freqVals[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
						}
					}
				}

				m_Freq = null;
				// initCommon uses the final NPoints chosen above.
				initCommon(NPoints);
				DataIn("FREQ", freqVals);
			}
			catch (CalException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new CalException("Exception occurred in CalMSSS4.init: " + exp.Message);
			}
		}

		/// <summary>
		/// Numbers every calibration-standard row in one fixed sequence and stores the numbers in
		/// static CalSOLT4 fields. initCommon2 and Setup_1PCal_MSSS find each standard's row by the
		/// same order.
		/// </summary>
		protected override void initCommon(int npts)
		{
			try
			{
				// The 32 thru-related rows take numbers 0 to 31 and the 16 reflect-related rows 32
				// to 47, so k is 48 after R2444.
				int k = 0;

				// Initialize all calibration-stantard array sequence numbers

				CalSOLT4.T11 = k++;
				CalSOLT4.T12 = k++;
				CalSOLT4.T21 = k++;
				CalSOLT4.T22 = k++;
				CalSOLT4.T1311 = k++;
				CalSOLT4.T13 = k++;
				CalSOLT4.T31 = k++;
				CalSOLT4.T1333 = k++;
				CalSOLT4.T13A1B1 = k++;
				CalSOLT4.T13A3B3 = k++;
				CalSOLT4.T1411 = k++;
				CalSOLT4.T14 = k++;
				CalSOLT4.T41 = k++;
				CalSOLT4.T1444 = k++;
				CalSOLT4.T14A1B1 = k++;
				CalSOLT4.T14A4B4 = k++;
				CalSOLT4.T2322 = k++;
				CalSOLT4.T23 = k++;
				CalSOLT4.T32 = k++;
				CalSOLT4.T2333 = k++;
				CalSOLT4.T23A2B2 = k++;
				CalSOLT4.T23A3B3 = k++;
				CalSOLT4.T2422 = k++;
				CalSOLT4.T24 = k++;
				CalSOLT4.T42 = k++;
				CalSOLT4.T2444 = k++;
				CalSOLT4.T24A2B2 = k++;
				CalSOLT4.T24A4B4 = k++;
				CalSOLT4.T3433 = k++;
				CalSOLT4.T34 = k++;
				CalSOLT4.T43 = k++;
				CalSOLT4.T3444 = k++;

				CalSOLT4.R1311 = k++;
				CalSOLT4.R13 = k++;
				CalSOLT4.R31 = k++;
				CalSOLT4.R1333 = k++;

				CalSOLT4.R1411 = k++;
				CalSOLT4.R14 = k++;
				CalSOLT4.R41 = k++;
				CalSOLT4.R1444 = k++;

				CalSOLT4.R2322 = k++;
				CalSOLT4.R23 = k++;
				CalSOLT4.R32 = k++;
				CalSOLT4.R2333 = k++;

				CalSOLT4.R2422 = k++;
				CalSOLT4.R24 = k++;
				CalSOLT4.R42 = k++;
				CalSOLT4.R2444 = k++;

				NStandards = k;  // T.U. calibration set completed.

				// Worked total for four ports: 48 + 4 match rows + 4 × 10 short rows + 2 × 6
				// off-diagonal rows (6 = 1 + 2 + 3 port pairs) = 104. This must match the order
				// initCommon2 walks, which ends at row 103.
				int i = NStandards;
				i += NPorts;	// MSSS match.
				i += NPorts * (MAX_NUM_MSSS_SHORTS * numDeviceArraysPerShort); // MSSS shorts.
				int j = 0;
				for (int l = 2; l <= NPorts; l++)
				{
					j += l - 1;
				}
				i += j * 2;	 // off-diagonal.
				NStandards = i;

				// NStandards is final before setupData and Rotate_init run.
				setupData();

				Rotate_init();

				ADET = new FloatComplexMatrix(4, 4);
				ADET1 = new FloatComplexMatrix(3, 3);

				// The pair tables are cleared before re-adding, so repeated init calls start again
				// from the six pairs CP12 to CP34 with zero thru length and no true thru.
				myThruPorts.Clear();
				myThruLength.Clear();
				myThruLength.Add(CalPort.CP12, 0);
				myThruLength.Add(CalPort.CP13, 0);
				myThruLength.Add(CalPort.CP14, 0);
				myThruLength.Add(CalPort.CP23, 0);
				myThruLength.Add(CalPort.CP24, 0);
				myThruLength.Add(CalPort.CP34, 0);
				myCalPorts.Clear();
				myCalTypes.Clear();
				myTrueThru.Clear();
				myTrueThru.Add(CalPort.CP12, false);
				myTrueThru.Add(CalPort.CP13, false);
				myTrueThru.Add(CalPort.CP14, false);
				myTrueThru.Add(CalPort.CP23, false);
				myTrueThru.Add(CalPort.CP24, false);
				myTrueThru.Add(CalPort.CP34, false);

			}
			catch (CalException)
			{
				throw;
			}
			catch (System.Exception exp)
			{
				throw new CalException("Exception occurred in CalMSSS4.initCommon: " + exp.ToString());
			}
		}

		/// <summary>
		/// Takes the first NStandards × npts values of m_AllData as raw standard data. It then
		/// registers each standard's sData row by name, in the same order initCommon numbered them.
		/// </summary>
		protected override void initCommon2(int npts)
		{
			try
			{
				m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];
				setupStandardsModels();

				// Create hash table references to calibration-standard arrays -------

				m_HashTable.Add("T11", sData[CalSOLT4.T11]);
				m_HashTable.Add("T12", sData[CalSOLT4.T12]);
				m_HashTable.Add("T21", sData[CalSOLT4.T21]);
				m_HashTable.Add("T22", sData[CalSOLT4.T22]);
				m_HashTable.Add("T1311", sData[CalSOLT4.T1311]);
				m_HashTable.Add("T13", sData[CalSOLT4.T13]);
				m_HashTable.Add("T31", sData[CalSOLT4.T31]);
				m_HashTable.Add("T1333", sData[CalSOLT4.T1333]);
				m_HashTable.Add("T13A1B1", sData[CalSOLT4.T13A1B1]);
				m_HashTable.Add("T13A3B3", sData[CalSOLT4.T13A3B3]);
				m_HashTable.Add("T1411", sData[CalSOLT4.T1411]);
				m_HashTable.Add("T14", sData[CalSOLT4.T14]);
				m_HashTable.Add("T41", sData[CalSOLT4.T41]);
				m_HashTable.Add("T1444", sData[CalSOLT4.T1444]);
				m_HashTable.Add("T14A1B1", sData[CalSOLT4.T14A1B1]);
				m_HashTable.Add("T14A4B4", sData[CalSOLT4.T14A4B4]);
				m_HashTable.Add("T2322", sData[CalSOLT4.T2322]);
				m_HashTable.Add("T23", sData[CalSOLT4.T23]);
				m_HashTable.Add("T32", sData[CalSOLT4.T32]);
				m_HashTable.Add("T2333", sData[CalSOLT4.T2333]);
				m_HashTable.Add("T23A2B2", sData[CalSOLT4.T23A2B2]);
				m_HashTable.Add("T23A3B3", sData[CalSOLT4.T23A3B3]);
				m_HashTable.Add("T2422", sData[CalSOLT4.T2422]);
				m_HashTable.Add("T24", sData[CalSOLT4.T24]);
				m_HashTable.Add("T42", sData[CalSOLT4.T42]);
				m_HashTable.Add("T2444", sData[CalSOLT4.T2444]);
				m_HashTable.Add("T24A2B2", sData[CalSOLT4.T24A2B2]);
				m_HashTable.Add("T24A4B4", sData[CalSOLT4.T24A4B4]);
				m_HashTable.Add("T3433", sData[CalSOLT4.T3433]);
				m_HashTable.Add("T34", sData[CalSOLT4.T34]);
				m_HashTable.Add("T43", sData[CalSOLT4.T43]);
				m_HashTable.Add("T3444", sData[CalSOLT4.T3444]);

				m_HashTable.Add("R1311", sData[CalSOLT4.R1311]);
				m_HashTable.Add("R13", sData[CalSOLT4.R13]);
				m_HashTable.Add("R31", sData[CalSOLT4.R31]);
				m_HashTable.Add("R1333", sData[CalSOLT4.R1333]);
				m_HashTable.Add("R1411", sData[CalSOLT4.R1411]);
				m_HashTable.Add("R14", sData[CalSOLT4.R14]);
				m_HashTable.Add("R41", sData[CalSOLT4.R41]);
				m_HashTable.Add("R1444", sData[CalSOLT4.R1444]);
				m_HashTable.Add("R2322", sData[CalSOLT4.R2322]);
				m_HashTable.Add("R23", sData[CalSOLT4.R23]);
				m_HashTable.Add("R32", sData[CalSOLT4.R32]);
				m_HashTable.Add("R2333", sData[CalSOLT4.R2333]);
				m_HashTable.Add("R2422", sData[CalSOLT4.R2422]);
				m_HashTable.Add("R24", sData[CalSOLT4.R24]);
				m_HashTable.Add("R42", sData[CalSOLT4.R42]);
				m_HashTable.Add("R2444", sData[CalSOLT4.R2444]);

				// add for MSSS
				int k = CalSOLT4.R2444;
				// MSSS rows start right after R2444 (47). Port 1 has match 48 and shorts 49 to 58,
				// port 2 has match 59 and shorts 60 to 69, and so on to 91. Each "_base" alias
				// stores the row number as text for Setup_1PCal_MSSS to parse.
				k++;
				for (int i = 1; i <= NPorts; i++)
				{
					m_aliasTable.Add("MSSSMatchPort" + i.ToString() + "_base", k.ToString());
					m_HashTable.Add("MSSSMatchPort" + i.ToString(), sData[k]);	// match.
					k++;
					int j = 0;
					for (ShortNum shortNum = ShortNum.SHORT_1;
						shortNum < ShortNum.SHORT_1 + MAX_NUM_MSSS_SHORTS;
						shortNum++)
					{
						j++;
						string shortport = "MSSSShort" + j.ToString();
						m_aliasTable.Add(shortport + "Port" + i.ToString() + "_base", k.ToString());
						m_HashTable.Add(shortport + "Port" + i.ToString(), sData[k]);	// shorts.
						k++;
					}
				}

				// Off-diagonal rows come in pairs for each port pair, Xij then Xji: X21 and X12
				// get 92 and 93, through X43 and X34 at 102 and 103.
				for (int i = 2; i <= NPorts; i++)  // off-diagonal.
				{
					for (int j = 1; j <= i - 1; j++)
					{
						m_aliasTable.Add("X" + i.ToString() + j.ToString() + "_base", k.ToString());
						m_HashTable.Add("X" + i.ToString() + j.ToString(), sData[k]);
						k++;
						m_aliasTable.Add("X" + j.ToString() + i.ToString() + "_base", k.ToString());
						m_HashTable.Add("X" + j.ToString() + i.ToString(), sData[k]);
						k++;
					}
				}
			}
			catch (CalException)
			{
				throw;
			}
			catch (System.Exception exp)
			{
				throw new CalException("Exception occurred in CalMSSS4.initCommon2: " + exp.ToString());
			}
		}

		/// <summary>
		/// Builds one model vector of NPoints values per named standard and registers it in
		/// ModelHashTable. Any exception, CalException included, is wrapped in a new CalException.
		/// </summary>
		protected override void setupStandardsModels()
		{
			try
			{
				CalDeviceFactory device = new CalDeviceFactory();

				// 24 thru models plus, per port, one fixed load and ten shorts: 24 + 4 + 40 = 68
				// for four ports. Unlike initCommon2, the thru names with A/B suffixes get no
				// model.
				int i = 24;
				i += NPorts;
				i += NPorts * MAX_NUM_MSSS_SHORTS;
				m_calStandardModel = new CalStandardModel[i];
				int j = 0;

				// Add CalStandardModel references to an array. ----------------------

				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T11", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T12", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T21", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T22", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T1311", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T13", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T31", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T1333", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T1411", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T14", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T41", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T1444", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T2322", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T23", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T32", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T2333", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T2422", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T24", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T42", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T2444", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T3433", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T34", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T43", m_calStandardModel[j]);
				j++;
				m_calStandardModel[j] = device.orderCalDevice(CalStandard.Thru, NPoints);
				ModelHashTable.Add("T3444", m_calStandardModel[j]);
				j++;

				// add for MSSS.
				for (int k = 1; k <= NPorts; k++)
				{
					m_calStandardModel[j] = device.orderCalDevice(CalStandard.Load_Fixed, NPoints);
					ModelHashTable.Add("MSSSMatchPort" + k.ToString(), m_calStandardModel[j]);	// match.
					j++;
					int m = 0;
					for (ShortNum shortNum = ShortNum.SHORT_1;
						shortNum < ShortNum.SHORT_1 + MAX_NUM_MSSS_SHORTS;
						shortNum++)
					{
						m++;
						m_calStandardModel[j] = device.orderCalDevice(CalStandard.Short, NPoints);
						ModelHashTable.Add("MSSSShort" + m.ToString() + "Port" + k.ToString(), m_calStandardModel[j]);	// shorts.
						j++;
					}
				}
			}
			catch (Exception exp)
			{
				throw new CalException("Exception occurred in CalMSSS4.setupStandardsModels: " + exp.Message);
			}
		}

		/// <summary>
		/// Loads one port's settings into the static fields that Perform1PCal reads; port runs 1 to
		/// 4, since PortConnectors is indexed with port - 1. All ten short slots are filled
		/// whatever the connector's short count.
		/// </summary>
		protected void Setup_1PCal_MSSS(int port)
		{
			try
			{
				IMSSSTCalPort connector = ChannelAccessPoint.TrCalibrator.MSSSTParams.PortConnectors[port - 1];
				MSSSNumShorts = (int)connector.NumberOfShorts;
				MSSSUseMatch = connector.UseMatch;
				MSSSMatchElectricalLineDelta = connector.MatchInfo.ElectricalLineDelta;
				MSSSApplyWeights = connector.UseOptimalLength;

				string s = "Port" + port.ToString();
				Mx = int.Parse(m_aliasTable["MSSSMatch" + s + "_base"]);
				rm = (DoubleComplexVector)GetCalStandardModel("MSSSMatch" + s);

				int z = 0;
				for (ShortNum shortNum = ShortNum.SHORT_1;
					shortNum < ShortNum.SHORT_1 + MAX_NUM_MSSS_SHORTS;
					shortNum++)
				{
					z++;
					// Entries are stored at the integer value of the ShortNum member.
					int shortIndex = (int)shortNum;
					string shortport = "MSSSShort" + z.ToString();
					int x = int.Parse(m_aliasTable[shortport + s + "_base"]);
					ShortX[shortIndex] = x++;
					GLShortX[shortIndex] = GetCalStandardModel(shortport + s);
				}

				// OCX rows per port: 1 → 0, 1, 2; 2 → 6, 7, 8; 3 → 12, 19, 17; any other value →
				// 24, 33, 31.
				if (port == 1)
				{
					EDport = 0; EPportS = 1; ETport = 2;
				}
				else if (port == 2)
				{
					EDport = 6; EPportS = 7; ETport = 8;
				}
				else if (port == 3)
				{
					EDport = 12; EPportS = 19; ETport = 17;
				}
				else
				{
					EDport = 24; EPportS = 33; ETport = 31;
				}
			}
			catch (CalException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new CalException("Exception occurred in CalMSSS4.Setup_1PCal_MSSS: " + exp.Message);
			}
		}


		/// <summary>
		/// Fits one port's error terms at every point. With measured reflection X and model
		/// reflection g of each short, each short gives the linear row x0·g + x1 − x2·g·X = X. That
		/// row is the bilinear form X = (x1 + x0·g)/(1 + x2·g), and a used match adds one more row
		/// of the same form.
		/// </summary>
		protected override void Perform1PCal(int port)
		{
			try
			{
				Setup_1PCal_MSSS(port);
				IMSSSTCalPort connector = ChannelAccessPoint.TrCalibrator.MSSSTParams.PortConnectors[port - 1];
				// Display flags are cleared once per call and the loop below only sets them. A
				// raised flag therefore means at least one point failed that check.
				connector.ClearDisplayConditions();
				double feps_test = 1.0e-06; // fix MIij error problem due to LSQ failure in MSSSOCL calculation when SW is the same as the LSQ convergence test value.
				double feps_test2 = 1.0e-08;
				DoubleComplex dzero = new DoubleComplex(0, 0);
				DoubleComplex done = new DoubleComplex(1, 0);
				DoubleComplex data_in;

				// First part of er3, ed3, es3
				int NumComplexSets = MSSSNumShorts * (MSSSNumShorts - 1) * (MSSSNumShorts - 2) / 6;
				// All three-short combinations, n choose 3. For n = 4 that is 4 triples, {0,1,2},
				// {0,1,3}, {0,2,3} and {1,2,3}, listed in that order; the Count check stops the
				// innermost loop once the list is full.
				List<int[]> SOLTidx = new List<int[]>();
				for (int i = 0; i < MSSSNumShorts - 2; i++)
				{
					for (int j = i + 1; j < MSSSNumShorts - 1; j++)
					{
						for (int k = j + 1; k < MSSSNumShorts; k++)
						{
							if (SOLTidx.Count >= NumComplexSets)
								break;
							int[] temp = new int[]{ i, j, k };
							SOLTidx.Add(temp);
						}
					}
				}

				for (int l = 0; l < NPoints; l++)
				{
					DoubleComplex M;
					DoubleComplex MM;
					// Without a match, M and MM stay zero. M is still used as the ED fallback when
					// the fit is not usable.
					if (MSSSUseMatch)
					{
						M = (DoubleComplex)sData[Mx][l]; // match measured.
						MM = rm[l]; // match standard.
					}
					else
					{
						M = dzero;
						MM = dzero;
					}
					DoubleComplexVector Xs = new DoubleComplexVector(MSSSNumShorts); // Short
					DoubleComplexVector GDXs = new DoubleComplexVector(MSSSNumShorts);  // Gamma_F * GDL for Short
					for (int ks = 0; ks < MSSSNumShorts; ks++)
					{
						data_in = (DoubleComplex)sData[ShortX[ks]][l]; // short measured
						Xs[ks] = data_in;
						data_in = (DoubleComplex)GLShortX[ks][l]; // short guessed length
						GDXs[ks] = data_in;
					}

					// Weights start at 1 for every short and change only when optimal-length
					// weighting is on.
					DoubleVector Weights = new DoubleVector(MSSSNumShorts, 1);
					if (MSSSApplyWeights)
					{
						DoubleVector det = new DoubleVector(NumComplexSets);
						for (int iSOLT = 0; iSOLT < NumComplexSets; iSOLT++)
						{
							DoubleComplexMatrix matrix = 3 * DoubleComplexMatrix.Identity(3);
							for (int iShort = 0; iShort < MSSSNumShorts; iShort++)
							{
								if ((SOLTidx[iSOLT][0].Equals(iShort)) || (SOLTidx[iSOLT][1].Equals(iShort)) || (SOLTidx[iSOLT][2].Equals(iShort)))
								{
									// Condition the Gamma_F * GDL, which is demoninator when deriving S11_O.
									data_in = GDXs[iShort];
									// g is floored to magnitude 1e-6 so that 1/g and 1/g² stay
									// finite.
									data_in = LimitFEPS(feps_test, data_in);
									matrix[0, 1] = matrix[0, 1] + (1.0 / data_in);
									matrix[1, 0] = matrix[1, 0] + data_in;
									matrix[1, 2] = matrix[0, 1];
									matrix[2, 1] = matrix[1, 0];
									matrix[0, 2] = matrix[0, 2] + (1.0 / (data_in * data_in));
									matrix[2, 0] = matrix[2, 0] + (data_in * data_in);
								}
							}

							matrix = matrix / 3.0;
							det[iSOLT] = NMathFunctions.Abs(NMathFunctions.Determinant(matrix));
						}
						// Each short's weight is the sum of determinants over the triples
						// containing it, divided by the mean of those sums. With three shorts
						// there is one triple, every sum equals its determinant, and each weight
						// is 1.
						DoubleVector tempvec = new DoubleVector(MSSSNumShorts, 0);
						for (int iShort = 0; iShort < MSSSNumShorts; iShort++)
						{
							for (int iSOLT = 0; iSOLT < NumComplexSets; iSOLT++)
							{
								if ((SOLTidx[iSOLT][0].Equals(iShort)) || (SOLTidx[iSOLT][1].Equals(iShort)) || (SOLTidx[iSOLT][2].Equals(iShort)))
								{
									tempvec[iShort] = tempvec[iShort] + det[iSOLT];
								}
							}
						}
						double meandet = NMathFunctions.Mean(tempvec);
						for (int iShort = 0; iShort < MSSSNumShorts; iShort++)
						{
							Weights[iShort] = tempvec[iShort] / meandet;
						}
					}

					// Derive eD,eP/S,eT.
					DoubleComplexMatrix A = new DoubleComplexMatrix(MSSSNumShorts + 1, 3, dzero);
					DoubleComplexVector B = new DoubleComplexVector(MSSSNumShorts + 1, dzero);
					// Row i is short i's equation scaled by its weight. The last row stays all
					// zero unless the match row is added, and a zero row leaves the least-squares
					// solution unchanged.
					for (int i = 0; i < MSSSNumShorts; i++)
					{
						A[i, 0] = GDXs[i] * Weights[i];
						A[i, 1] = new DoubleComplex(Weights[i], 0);
						A[i, 2] = (-1.0) * GDXs[i] * Weights[i] * Xs[i];
						B[i] = Xs[i] * Weights[i];
					}
					// The match row is added only when no triple has all three model values at
					// least Mcutoff apart. minvec holds each triple's closest-pair distance, and
					// maxmin is the largest of these.
					if (MSSSUseMatch)
					{
						DoubleVector minvec = new DoubleVector(NumComplexSets);
						for (int iSOLT = 0; iSOLT < NumComplexSets; iSOLT++)
						{
							DoubleVector tempvec = new DoubleVector(3);
							tempvec[0] = NMathFunctions.Abs(GDXs[SOLTidx[iSOLT][0]] - GDXs[SOLTidx[iSOLT][1]]);
							tempvec[1] = NMathFunctions.Abs(GDXs[SOLTidx[iSOLT][0]] - GDXs[SOLTidx[iSOLT][2]]);
							tempvec[2] = NMathFunctions.Abs(GDXs[SOLTidx[iSOLT][1]] - GDXs[SOLTidx[iSOLT][2]]);
							minvec[iSOLT] = NMathFunctions.MinValue(tempvec);
						}

						double maxmin = NMathFunctions.MaxValue(minvec);
						// Mcutoff is the chord between two unit-circle points separated by the
						// electrical delta in degrees; for 60° it is 2·sin(30°) = 1.
						double temp = MSSSMatchElectricalLineDelta * Math.PI / 180;
						double Mcutoff = 2 * Math.Sin(temp / 2);
						if (maxmin < Mcutoff)
						{
							int iShorts = MSSSNumShorts;
							// The match row gets twice the largest short weight, so it counts more
							// than any single short.
							double MW = 2 * NMathFunctions.MaxValue(Weights);
							A[iShorts, 0] = MM * MW;
							A[iShorts, 1] = new DoubleComplex(MW, 0);
							A[iShorts, 2] = (-1.0) * MM * MW * M;
							B[iShorts] = M * MW;
						}
					}

					DoubleComplexSVDLeastSq SVD = new DoubleComplexSVDLeastSq(A);
					if (SVD.IsGood)
					{
						// Mapping back from the bilinear form gives ED = x1, EP/S = −x2 and ET =
						// x0 − x1·x2. ET is then floored to magnitude 1e-8.
						DoubleComplexVector x = SVD.Solve(B);
						data_in = x[1];
						OCX[EDport][l] = new FloatComplex(data_in.Real, data_in.Imag);
						data_in = (-1.0) * x[2];
						OCX[EPportS][l] = new FloatComplex(data_in.Real, data_in.Imag);
						data_in = x[0] - x[1] * x[2];
						data_in = LimitFEPS(feps_test2, data_in);
						OCX[ETport][l] = new FloatComplex(data_in.Real, data_in.Imag);
						// Calcuate residual
						DoubleComplexVector Res = SVD.ResidualVector(B);
						// A relative residual ‖r‖/‖B‖ above 0.1 flags large calibration conditions
						// for the port. ‖B‖ is floored at 1e-6 before the division.
						double nRes = Res.TwoNorm();
						double nB = B.TwoNorm();
						nB = LimitFEPS(feps_test, nB);
						double norm = NMathFunctions.Abs(nRes / nB);
						if (norm > 0.1)
						{
							connector.DisplayCalConditionsIsLarge = true;
						}
					}
					else
					{
						// When the SVD is not usable, the point falls back to ED = measured match
						// (zero without one), EP/S = 0 and ET = 1, and the LSQ flag is raised.
						data_in = M;
						OCX[EDport][l] = new FloatComplex(data_in.Real, data_in.Imag);
						data_in = dzero;
						OCX[EPportS][l] = new FloatComplex(data_in.Real, data_in.Imag);
						data_in = done;
						OCX[ETport][l] = new FloatComplex(data_in.Real, data_in.Imag);
						connector.DisplayLSQNotGood = true;
					}
				}
			}
			catch (CalException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new CalException("Exception occurred in CalMSSS4.Perform1PCal: " + exp.Message);
			}
		}

		/// <summary>
		/// Writes only when DJ_DEBUG is set: one tab-separated line per point, the frequency
		/// followed by column 0 of every row of data[i]. data must hold at least NPoints matrices,
		/// and any failure, I/O included, is swallowed.
		/// </summary>
		private void writeMSSSListRows(string param, List<DoubleMatrix> data)
		{
			try
			{
				if (DJ_DEBUG == true)
				{
					string tsDriveId = "C:\\";
					string folderPath = tsDriveId + "DJData";
					if (!Directory.Exists(folderPath))
					{
						Directory.CreateDirectory(folderPath);
					}
					string filePath = tsDriveId + "\\" + "DJData" + "\\";
					StreamWriter writer = new StreamWriter(filePath + param + ".txt");
					for (int i = 0; i < NPoints; i++)
					{
						string line = String.Format("{0}", Freq[i]);
						for (int j = 0; j < data[i].Rows; j++)
						{
							line += String.Format("\t{0}", data[i][j, 0]);
						}
						writer.WriteLine(line);
					}
					writer.Close();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same layout as the real overload, but each value is written as its real and imaginary
		/// parts.
		/// </summary>
		private void writeMSSSListRows(string param, List<DoubleComplexMatrix> data)
		{
			try
			{
				if (DJ_DEBUG == true)
				{
					string tsDriveId = "C:\\";
					string folderPath = tsDriveId + "DJData";
					if (!Directory.Exists(folderPath))
					{
						Directory.CreateDirectory(folderPath);
					}
					string filePath = tsDriveId + "\\" + "DJData" + "\\";
					StreamWriter writer = new StreamWriter(filePath + param + ".txt");
					for (int i = 0; i < NPoints; i++)
					{
						string line = String.Format("{0}", Freq[i]);
						for (int j = 0; j < data[i].Rows; j++)
						{
							line += String.Format("\t{0}\t{1}", data[i][j, 0].Real, data[i][j, 0].Imag);
						}
						writer.WriteLine(line);
					}
					writer.Close();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// A value whose magnitude is below feps_test becomes the positive threshold itself, so a
		/// small negative value turns positive. Larger values pass unchanged, and an exception
		/// returns the input.
		/// </summary>
		private float LimitFEPS(double feps_test, float data_in)
		{
			try
			{
				float data_out = data_in;
				if (NMathFunctions.Abs(data_out) < feps_test)
				{
					data_out = (float)feps_test;
				}
				return data_out;
			}
			catch
			{
				return data_in;
			}
		}
		/// <summary>
		/// Double version of the same floor; here it keeps ‖B‖ away from zero in the residual
		/// ratio.
		/// </summary>
		private double LimitFEPS(double feps_test, double data_in)
		{
			try
			{
				double data_out = data_in;
				if (NMathFunctions.Abs(data_out) < feps_test)
				{
					data_out = (double)feps_test;
				}
				return data_out;
			}
			catch
			{
				return data_in;
			}
		}

		/// <summary>
		/// The complex overloads replace a small value by feps_test + 0i, dropping its phase. For
		/// example, 1e-9 at 90° with threshold 1e-8 becomes 1e-8 + 0i.
		/// </summary>
		private FloatComplex LimitFEPS(double feps_test, FloatComplex data_in)
		{
			try
			{
				FloatComplex data_out = data_in;
				if (NMathFunctions.Abs(data_out) < feps_test)
				{
					data_out = new FloatComplex(feps_test, 0);
				}
				return data_out;
			}
			catch
			{
				return data_in;
			}
		}

		private DoubleComplex LimitFEPS(double feps_test, DoubleComplex data_in)
		{
			try
			{
				DoubleComplex data_out = data_in;
				if (NMathFunctions.Abs(data_out) < feps_test)
				{
					data_out = new DoubleComplex(feps_test, 0);
				}
				return data_out;
			}
			catch
			{
				return data_in;
			}
		}
	}

	#endregion
}
