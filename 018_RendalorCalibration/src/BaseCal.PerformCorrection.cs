/*
 * Applies calibration error correction to the channel's S-parameter buffers. Each public entry
 * point first works out a start index and point count from the channel's sweep mode, then calls
 * correction routines chosen by a response type or by ErrorModel. The routines take only that
 * range; they read their data from shared fields (Snnr/Snnc, Smnr/Smnc, the Sxx..Syy set, the
 * Saa..Scc set), so each assignment to those fields must come before the call that reads it.
 * init_24Quad and init_Quad_SP map a port trio or pair onto these generic fields, and
 * Incorporate4PortDUTMatrix runs after the multi-port corrections. Any exception inside either
 * entry point is rethrown as CalException.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;


// Internal postfix standard
// _r = real part
// _i = imag part
// _c = complex
// _a = array
// _m = mixer

namespace Rendalor.Calibration
{
	public partial class BaseCal
	{
		/// <summary>
		/// Reloads the S11..S22 buffer fields, picks the point count by channel mode and calls
		/// rf_FactoryCorrection with the response type and range. The mode tests run in order and
		/// the first match wins; digitizer mode, for example, beats power sweep.
		/// </summary>
		public void PerformFactoryCorrection(MTEnum.ResponseEnum sptype) // No Polymorphism
		{
			try
			{
				// Buffers are fetched from the channel's table on every call, so these fields
				// refer to whatever the table holds now rather than to what it held at an earlier
				// call.
				S11r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11r].DataBuffer;
				S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12r].DataBuffer;
				S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21r].DataBuffer;
				S22r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22r].DataBuffer;

				S11c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11c].DataBuffer;
				S12c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12c].DataBuffer;
				S21c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21c].DataBuffer;
				S22c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22c].DataBuffer;
				// StartIndex is the default start; only the CW branch below replaces it.
				int myStart = channelAccessPoint.PostProcessingParam.StartIndex;
				int myStop = channelAccessPoint.PostProcessingParam.StopIndex;
				int myPts;
                // Same ladder as in PerformCorrection, except that the power-sweep branch here
                // also fills the frequency map.
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    myPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                else if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.POWER_SWEEP)
                {
                    myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    // Every one of the first m_AppNumberPoints map entries gets the same index, so
                    // all points of a power sweep share one frequency; with PwrSwpFreqIndex 5 the
                    // map starts 5, 5, 5, ...
                    for (int i = 0; i < m_AppNumberPoints; i++)
                    {
                        m_freqMap[i] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                    }
                }
                else if (channelAccessPoint.CwMode.IsCwOn)
                {
                    // In CW mode the count comes from CwMode and the start is forced to 0, so
                    // StartIndex is ignored.
                    myPts = channelAccessPoint.CwMode.NumPoints;
                    myStart = 0;
                }
                else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= this.NPoints)
                {
                    myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else if (channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
                {
                    myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else
                {
                    // Reached only when no earlier mode applies, the application point count
                    // exceeds NPoints and no port is in single power; only this branch calls
                    // AppFreqChanged, and it does so before TotalNumPoints is read.
                    AppFreqChanged();
                    myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }

	            rf_FactoryCorrection(sptype, myStart, myPts);
			}

			catch (System.Exception e)
			{
				// Whatever fails above, the caller sees only a CalException with this fixed
				// message.
				throw new CalException("BaseCal.PerformFactoryCorrection: Problem in cal class");
			}
		}

		/// <summary>
		/// Works out the range, then corrects the data with the routine set chosen by ErrorModel.
		/// With no channel, start stays 0 and the count stays NAppPoints.
		/// </summary>
		public void PerformCorrection()
		{
			try
			{
				int myStart = 0;
				int myStop = NAppPoints;
				int myPts  = NAppPoints;

				if (channelAccessPoint != null)
				{
					// PerformCorrectionInit runs before the indexes are read.
					PerformCorrectionInit();
	                myStart = channelAccessPoint.PostProcessingParam.StartIndex;
	                myStop = channelAccessPoint.PostProcessingParam.StopIndex;

                    // Same ladder as PerformFactoryCorrection: digitizer, power sweep, CW,
                    // application points within NPoints, single-power port, else AppFreqChanged;
                    // the first match wins.
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        myPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    }
                    else if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.POWER_SWEEP)
                    {
                        myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else if (channelAccessPoint.CwMode.IsCwOn)
                    {
                        myPts = channelAccessPoint.CwMode.NumPoints;
                        myStart = 0;
                    }
                    else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= this.NPoints)
                    {
                        myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else if (channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
                    {
                        myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else
                    {
                        AppFreqChanged();
                        myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
				}

				// An ErrorModel with no case below leaves the data untouched.
				switch (ErrorModel)
				{
					// Any TMS state other than OFF selects the TMS variant. The embedding step
					// runs afterwards, so it works on the corrected data.
					case MTEnum.CalType.ED3TL:
					if (channelAccessPoint.TMSMode != MTEnum.TMSState.OFF)
					{
                        rf_40_term_correctionTMS(myStart, myPts);
					}
					else
					{
						rf_40_term_correction(myStart, myPts);
					}
	                Incorporate4PortDUTMatrix(myStart, myPts);
					break;

					// CalPort is refreshed from the existing cal's port selection. init_24Quad
					// must run before the _q routines, because they read the generic a/b/c fields
					// it sets; a CalPort that is not one of its four trios leaves those fields as
					// they were.
					case MTEnum.CalType.ET31:
					// This is like ED3TL, but with a different numbering
						if (channelAccessPoint != null)
						{
	                       CalPort = this.channelAccessPoint.TrCalibrator.ExistingCal.PortSelection;
						}
						init_24Quad(CalPort);
						if (channelAccessPoint.TMSMode != MTEnum.TMSState.OFF)
						{
                            rf_24_term_correctionTMS_q(myStart, myPts);
						}
						else
						{
							rf_24_term_correction_q(myStart, myPts);
						}
						
						Incorporate4PortDUTMatrix(myStart, myPts);
					break;

                    // Each port listed in myCalTypes gets its own pass, run in the order the keys
                    // come out. init_Quad and init_Quad_SP first point the shared fields at that
                    // port, then the routine for the port's stored type runs. Types not matched
                    // below are skipped.
                    case MTEnum.CalType.CROSSFREQ:
						var myKeys = new List<MTEnum.CalPort>(myCalTypes.Keys); 
						for (int i = 0; i < myKeys.Count; i++)
						{
                 			CalPort = myKeys[i];
							MTEnum.CalType myType = myCalTypes[myKeys[i]];
							init_Quad(CalPort);
							init_Quad_SP(CalPort);
							if (myType == MTEnum.CalType.ONEPORT)
							{
								// For a ONEPORT entry only ON_12 or ON_T selects the TMS variant,
								// whereas a CROSSFREQ entry uses it for any state other than OFF.
								if (channelAccessPoint.TMSMode == MTEnum.TMSState.ON_12 ||
									channelAccessPoint.TMSMode == MTEnum.TMSState.ON_T)
								{
									rf_12_term_correctionTMS_q(myStart, myPts);
								}
								else
								{
									rf_12_term_correction_q(myStart, myPts);
								}
							}
							else if (myType == MTEnum.CalType.CROSSFREQ)
							{
								if (channelAccessPoint.TMSMode != MTEnum.TMSState.OFF)
								{
									rf_12_term_correctionTMS_q(myStart, myPts);
								}
								else
								{
									rf_12_term_correction_q(myStart, myPts);
								}
							}
							else if (myType == MTEnum.CalType.TWOPORT)
							{
								// TWOPORT feeds the Sxx and Syx pair in; for TE13 that means S11
								// and S31. TWOPORT2 below uses Syy and Sxy, which are S33 and S13
								// for the same pair.
								Snnr = Sxxr;
								Snnc = Sxxc;
								Smnr = Syxr;
								Smnc = Syxc;
								rf_1P2P_correction_q(MTEnum.CalType.TWOPORT, myStart, myPts);
							}
							else if (myType == MTEnum.CalType.TWOPORT2)
							{
								Snnr = Syyr;
								Snnc = Syyc;
								Smnr = Sxyr;
								Smnc = Sxyc;
								rf_1P2P_correction_q(MTEnum.CalType.TWOPORT2, myStart, myPts);
							}
							else if (myType == MTEnum.CalType.TRANSFREQ)
							{
								Smnr = Syxr;
								Smnc = Syxc;
								rf_TransFreq_correction_q(MTEnum.CalType.TRANSFREQ, myStart, myPts);
							}
							else if (myType == MTEnum.CalType.TRANSFREQ2)
							{
								Smnr = Sxyr;
								Smnc = Sxyc;
								rf_TransFreq_correction_q(MTEnum.CalType.TRANSFREQ2, myStart, myPts);
							}
							else if (myType == MTEnum.CalType.BOTH_XTRS)
							{
								// Both calls read Smnr/Smnc, so the fields are swapped between
								// them: TRANSFREQ2 runs first on Sxy, then TRANSFREQ runs on Syx.
								Smnr = Sxyr;
								Smnc = Sxyc;
								rf_TransFreq_correction_q(MTEnum.CalType.TRANSFREQ2, myStart, myPts);
								Smnr = Syxr;
								Smnc = Syxc;
								rf_TransFreq_correction_q(MTEnum.CalType.TRANSFREQ, myStart, myPts);
							}
						}

					break;

					// The switch sections share one scope, so myKeys from the CROSSFREQ case is
					// reassigned here rather than declared again. Only transmission types are
					// handled; a reflection type stored for a port does nothing.
					case MTEnum.CalType.EX31:
						myKeys = new List<MTEnum.CalPort>(myCalTypes.Keys); 
						for (int i = 0; i < myKeys.Count; i++)
						{
                 			CalPort = myKeys[i];
							MTEnum.CalType myType = myCalTypes[myKeys[i]];
							init_Quad(CalPort);
							init_Quad_SP(CalPort);
							if (myType == MTEnum.CalType.TRANSFREQ)
							{
								Smnr = Syxr;
								Smnc = Syxc;
								rf_TransFreq_correction_q(MTEnum.CalType.TRANSFREQ, myStart, myPts);
							}
							else if (myType == MTEnum.CalType.TRANSFREQ2)
							{
								Smnr = Sxyr;
								Smnc = Sxyc;
								rf_TransFreq_correction_q(MTEnum.CalType.TRANSFREQ2, myStart, myPts);
							}
							else if (myType == MTEnum.CalType.BOTH_XTRS)
							{
								Smnr = Sxyr;
								Smnc = Sxyc;
								rf_TransFreq_correction_q(MTEnum.CalType.TRANSFREQ2, myStart, myPts);
								Smnr = Syxr;
								Smnc = Syxc;
								rf_TransFreq_correction_q(MTEnum.CalType.TRANSFREQ, myStart, myPts);
							}
						}
					break;

					// One reflection correction runs per listed port TL1 to TL4, using that port's
					// diagonal buffer and the port number 1 to 4. Any other key is skipped.
					case MTEnum.CalType.EP3L:
                            var myKeys4 = new List<MTEnum.CalPort>(myCalTypes.Keys);
                            for (int i = 0; i < myKeys4.Count; i++)
                            {
                                if (myKeys4[i] == MTEnum.CalPort.TL1)
                                {
                                    Snnr = S11r;
                                    Snnc = S11c;
                                    rf_1P_correction(1, myStart, myPts);
                                }
                                else if (myKeys4[i] == MTEnum.CalPort.TL2)
                                {
                                    Snnr = S22r;
                                    Snnc = S22c;
                                    rf_1P_correction(2, myStart, myPts);
                                }
                                else if (myKeys4[i] == MTEnum.CalPort.TL3)
                                {
                                    Snnr = S33r;
                                    Snnc = S33c;
                                    rf_1P_correction(3, myStart, myPts);
                                }
                                else if (myKeys4[i] == MTEnum.CalPort.TL4)
                                {
                                    Snnr = S44r;
                                    Snnc = S44c;
                                    rf_1P_correction(4, myStart, myPts);
                                }
                            }
                        break;
                    // Same port loop as EP3L, but each port goes through the response correction
                    // instead.
                    case MTEnum.CalType.EP3T:
                            var myKeys5 = new List<MTEnum.CalPort>(myCalTypes.Keys);
                            for (int i = 0; i < myKeys5.Count; i++)
                            {
                                if (myKeys5[i] == MTEnum.CalPort.TL1)
                                {
                                    Snnr = S11r;
                                    Snnc = S11c;
                                    rf_1P_ResponseCorrection(1, myStart, myPts);
                                }
                                else if (myKeys5[i] == MTEnum.CalPort.TL2)
                                {
                                    Snnr = S22r;
                                    Snnc = S22c;
                                    rf_1P_ResponseCorrection(2, myStart, myPts);
                                }
                                else if (myKeys5[i] == MTEnum.CalPort.TL3)
                                {
                                    Snnr = S33r;
                                    Snnc = S33c;
                                    rf_1P_ResponseCorrection(3, myStart, myPts);
                                }
                                else if (myKeys5[i] == MTEnum.CalPort.TL4)
                                {
                                    Snnr = S44r;
                                    Snnc = S44c;
                                    rf_1P_ResponseCorrection(4, myStart, myPts);
                                }
                            }
                        break;

					// CharacterizeP1 or P2 forces a single-port correction on port 1 or 2. Any
					// other flag falls to the 12-term correction, which uses its TMS variant for
					// any state other than OFF.
					case MTEnum.CalType.ONEPORT:
						switch (CharacterizeFlag)
						{
							case CharacterizeEnum.CharacterizeP1:
								Snnr = S11r;
								Snnc = S11c;
								rf_1P_correction(1, myStart, myPts);
								break;
							case CharacterizeEnum.CharacterizeP2:
								Snnr = S22r;
								Snnc = S22c;
								rf_1P_correction(2, myStart, myPts);
								break;
							case CharacterizeEnum.NoCharacterize:
							default:
									if (channelAccessPoint.TMSMode != MTEnum.TMSState.OFF)
									{
										rf_12_term_correctionTMS(myStart, myPts);
									}
									else
									{
										rf_12_term_correction(myStart, myPts);
									}
								break;
						}
						break;

					// Only TL1 and TL2 are handled; any other CalPort leaves the data untouched.
					case MTEnum.CalType.ONEPORT_T:
						if (CalPort == MTEnum.CalPort.TL1)
						{
							Snnr = S11r;
							Snnc = S11c;
							rf_1P_correction(1, myStart, myPts);
						}
						else if (CalPort == MTEnum.CalPort.TL2)
						{
							Snnr = S22r;
							Snnc = S22c;
							rf_1P_correction(2, myStart, myPts);
						}
						break;


					// Both ports are corrected in turn, with Snn pointed at the second port's
					// buffers between the two calls.
					case MTEnum.CalType.BOTHPORTS:
						Snnr = S11r;
						Snnc = S11c;
						rf_1P_correction(1, myStart, myPts);
						Snnr = S22r;
						Snnc = S22c;
						rf_1P_correction(2, myStart, myPts);
						break;

					// TRANSFREQ corrects S21; TRANSFREQ2 below corrects S12.
					case MTEnum.CalType.TRANSFREQ:
						Smnr = S21r;
						Smnc = S21c;
	                    rf_TransFreq_correction(MTEnum.CalType.TRANSFREQ, myStart, myPts);
						break;
					case MTEnum.CalType.TRANSFREQ2:
						Smnr = S12r;
						Smnc = S12c;
	                    rf_TransFreq_correction(MTEnum.CalType.TRANSFREQ2, myStart, myPts);
						break;

					// Forward pair S11 and S21. TWOPORT2 uses the reverse pair S22 and S12.
					case MTEnum.CalType.TWOPORT:
						Snnr = S11r;
						Snnc = S11c;
						Smnr = S21r;
						Smnc = S21c;
						rf_1P2P_correction(MTEnum.CalType.TWOPORT, myStart, myPts);
						break;

					case MTEnum.CalType.TWOPORT2:
						Snnr = S22r;
						Snnc = S22c;
						Smnr = S12r;
						Smnc = S12c;
						rf_1P2P_correction(MTEnum.CalType.TWOPORT2, myStart, myPts);
						break;

					// Same as the cross-frequency BOTH_XTRS branch, but the order is reversed (S21
					// then S12) and the non-quad routine is used.
					case MTEnum.CalType.BOTH_XTRS:
						Smnr = S21r;
						Smnc = S21c;
						rf_TransFreq_correction(MTEnum.CalType.TRANSFREQ, myStart, myPts);
						Smnr = S12r;
						Smnc = S12c;
						rf_TransFreq_correction(MTEnum.CalType.TRANSFREQ2, myStart, myPts);
						break;

					// Response correction on the single port named by CalPort; only TL1 and TL2
					// are handled.
					case MTEnum.CalType.TOM1PORT21_IN:
						if (CalPort == MTEnum.CalPort.TL1)
						{
							Snnr = S11r;
							Snnc = S11c;
							rf_1P_ResponseCorrection(1, myStart, myPts);
						}
						else if (CalPort == MTEnum.CalPort.TL2)
						{
							Snnr = S22r;
							Snnc = S22c;
							rf_1P_ResponseCorrection(2, myStart, myPts);
						}
						break;

					case MTEnum.CalType.TOM1PORT:
						Snnr = S11r;
						Snnc = S11c;
						rf_1P_ResponseCorrection(1, myStart, myPts);
						Snnr = S22r;
						Snnc = S22c;
						rf_1P_ResponseCorrection(2, myStart, myPts);
						break;

					// PerformCorrectionMixerInit runs before the mixer gain correction, which
					// reads S21 through Smn.
					case MTEnum.CalType.OHM2PORT21_IN:
						PerformCorrectionMixerInit();
						Smnr = S21r;
						Smnc = S21c;
						rf_MixerGain_correction(MTEnum.CalType.OHM2PORT21_IN, myStart, myPts);
						break;
					case MTEnum.CalType.OHM2PORT12_IN:
						PerformCorrectionMixerInit();
						Smnr = S12r;
						Smnc = S12c;
	                    rf_MixerGain_correction(MTEnum.CalType.OHM2PORT12_IN, myStart, myPts);
						break;
					// The steps run in a fixed order: the match init, reflection corrections on
					// ports 1 and 2, the mixer init, then the mixer match step on S21.
					// OHM2PORT12_OUT below follows the same order with S12.
					case MTEnum.CalType.OHM2PORT21_OUT:
						PerformCorrectionMixerMatchInit();
						Snnr = S11r;
						Snnc = S11c;
						rf_1P_correction(1, myStart, myPts);
						Snnr = S22r;
						Snnc = S22c;
						rf_1P_correction(2, myStart, myPts);
						PerformCorrectionMixerInit();
						Smnr = S21r;
						Smnc = S21c;
                        rf_MixerMatch_correction(MTEnum.CalType.OHM2PORT21_OUT, myStart, myPts);
						break;

					case MTEnum.CalType.OHM2PORT12_OUT:
						PerformCorrectionMixerMatchInit();
						Snnr = S11r;
						Snnc = S11c;
						rf_1P_correction(1, myStart, myPts);
						Snnr = S22r;
						Snnc = S22c;
						rf_1P_correction(2, myStart, myPts);
						PerformCorrectionMixerInit();
						Smnr = S12r;
						Smnc = S12c;
						rf_MixerMatch_correction(MTEnum.CalType.OHM2PORT12_OUT, myStart, myPts);
						break;
				}
			}
			catch (System.Exception ce)
			{
				// As in the factory path, any failure reaches the caller only as a CalException
				// with this fixed message.
				throw new CalException("BaseCal.PerformCorrection: Problem in cal class");
			}
		}

		/// <summary>
		/// Does nothing unless a channel is present and embedding/de-embedding is on. Each
		/// transmission port key in FourPortDUTMatrix is processed, except while inEDESetup is set.
		/// init_EDE_Quad loads that port's matrix data, then star4 is called with true when myEDE4
		/// marks the port EMBED and false for any other value.
		/// </summary>
		private void Incorporate4PortDUTMatrix(int myStart, int myPts)
		{
			if (channelAccessPoint != null)
			{
                if (channelAccessPoint.EmbeddingDeembedding.IsOn)
                {
					// The keys are copied to a list so the loop can index them.
					var myKeys = new List<AC_MiddleTierPublic.MTEnum.TransmissionPort>(channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix.Keys); 
					for (int i = 0; i < myKeys.Count; i++)
					{
						var myData = channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[myKeys[i]];
						if (!inEDESetup)
						{
							// The enum cast converts by underlying numeric value, so it assumes
							// TransmissionPort and CalPort values line up.
							init_EDE_Quad(myData, (AC_MiddleTierPublic.MTEnum.CalPort)myKeys[i]);
							if (myEDE4[myKeys[i]] == AC_MiddleTierPublic.MTEnum.EmbedType.EMBED)
							{
								star4(true, myStart, myPts);
							}
							else
							{
								star4(false, myStart, myPts);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The base version does nothing, so the TMS branches of CROSSFREQ only have an effect in a
		/// class that overrides it.
		/// </summary>
		protected virtual void rf_12_term_correctionTMS_q(int myStart, int myPts)
		{
		}


		/// <summary>
		/// Maps a three-port trio onto the generic a, b and c fields read by the 24-term routines.
		/// Error-term slots take literal values or named fields, and S fields take buffer
		/// references; for TE134, a, b and c stand for ports 1, 3 and 4, so Sabr is S13r and Scbr
		/// is S43r. A port outside the four trios changes nothing.
		/// </summary>
		protected void init_24Quad(AC_MiddleTierPublic.MTEnum.CalPort thisPort)
		{
			if (thisPort == MTEnum.CalPort.TE123)
			{
				EDa = 0;
				EDb = 6;
				EDc = ED3;
				EPaS = 1;
				EPbS = 7;
				EPcS = EP3S;
				EPaL = EP1L;
				EPbL = 4;
				EPcL = EP3L;
				ETaa = 2;
				ETab = 9;
				ETac = 15;
				ETba = 3;
				ETbb = 8;
				ETbc = ET23;
				ETca = ET31;
				ETcb = ET32;
				ETcc = 17;
				EXab = EX12;
				EXba = 5;
				EXac = EX13;
				EXca = EX31;
				EXbc = EX23;
				EXcb = EX32;
				// The nine S fields cover every ordered pair of the trio; the first letter is the
				// receiving port and the second the source, as the S numbering does.
				Saar = S11r;
				Sabr = S12r;
				Sacr = S13r;
				Sbar = S21r;
				Sbbr = S22r;
				Sbcr = S23r;
				Scar = S31r;
				Scbr = S32r;
				Sccr = S33r;
				Saac = S11c;
				Sabc = S12c;
				Sacc = S13c;
				Sbac = S21c;
				Sbbc = S22c;
				Sbcc = S23c;
				Scac = S31c;
				Scbc = S32c;
				Sccc = S33c;
			}
			else if (thisPort == MTEnum.CalPort.TE124)
			{
				EDa = 0;
				EDb = 6;
				EDc = ED4;
				EPaS = 1;
				EPbS = 7;
				EPcS = EP4S;
				EPaL = EP1L;
				EPbL = 4;
				EPcL = EP4L;
				ETaa = 2;
				ETab = 9;
				ETac = ET14;
				ETba = 3;
				ETbb = 8;
				ETbc = ET24;
				ETca = ET41;
				ETcb = ET42;
				ETcc = ET44;
				EXab = EX12;
				EXba = 5;
				EXac = EX14;
				EXca = EX41;
				EXbc = EX24;
				EXcb = EX42;
				Saar = S11r;
				Sabr = S12r;
				Sacr = S14r;
				Sbar = S21r;
				Sbbr = S22r;
				Sbcr = S24r;
				Scar = S41r;
				Scbr = S42r;
				Sccr = S44r;
				Saac = S11c;
				Sabc = S12c;
				Sacc = S14c;
				Sbac = S21c;
				Sbbc = S22c;
				Sbcc = S24c;
				Scac = S41c;
				Scbc = S42c;
				Sccc = S44c;
			}
			else if (thisPort == MTEnum.CalPort.TE134)
			{
				// Port 2 is absent here, so every slot that names port 2 in the trios above takes
				// a port-3 or port-4 term instead.
				EDa = 0;
				EDb = ED3;
				EDc = ED4;
				EPaS = 1;
				EPbS = EP3S;
				EPcS = EP4S;
				EPaL = EP1L;
				EPbL = EP3L;
				EPcL = EP4L;
				ETaa = 2;
				ETab = 15;
				ETac = ET14;
				ETba = ET31;
				ETbb = 17;
				ETbc = ET34;
				ETca = ET41;
				ETcb = ET43;
				ETcc = ET44;
				EXab = EX13;
				EXba = EX31;
				EXac = EX14;
				EXca = EX41;
				EXbc = EX34;
				EXcb = EX43;
				Saar = S11r;
				Sabr = S13r;
				Sacr = S14r;
				Sbar = S31r;
				Sbbr = S33r;
				Sbcr = S34r;
				Scar = S41r;
				Scbr = S43r;
				Sccr = S44r;
				Saac = S11c;
				Sabc = S13c;
				Sacc = S14c;
				Sbac = S31c;
				Sbbc = S33c;
				Sbcc = S34c;
				Scac = S41c;
				Scbc = S43c;
				Sccc = S44c;
			}
			else if (thisPort == MTEnum.CalPort.TE234)
			{
				// In this trio, port a is port 2, so the a slots take values that sit in the b
				// slots of the trios above.
				EDa = 6;
				EDb = ED3;
				EDc = ED4;
				EPaS = 7;
				EPbS = EP3S;
				EPcS = EP4S;
				EPaL = 4;
				EPbL = EP3L;
				EPcL = EP4L;
				ETaa = 8;
				ETab = ET23;
				ETac = ET24;
				ETba = ET32;
				ETbb = 17;
				ETbc = ET34;
				ETca = ET42;
				ETcb = ET43;
				ETcc = ET44;
				EXab = EX23;
				EXba = EX32;
				EXac = EX24;
				EXca = EX42;
				EXbc = EX34;
				EXcb = EX43;
				Saar = S22r;
				Sabr = S23r;
				Sacr = S24r;
				Sbar = S32r;
				Sbbr = S33r;
				Sbcr = S34r;
				Scar = S42r;
				Scbr = S43r;
				Sccr = S44r;
				Saac = S22c;
				Sabc = S23c;
				Sacc = S24c;
				Sbac = S32c;
				Sbbc = S33c;
				Sbcc = S34c;
				Scac = S42c;
				Scbc = S43c;
				Sccc = S44c;
			}
		}

	    /// <summary>
	    /// Maps a port pair onto Sxx, Sxy, Syx and Syy, with x the lower-numbered port and y the
	    /// higher. For TE24, Sxx is S22, Sxy is S24, Syx is S42 and Syy is S44. The buffers are
	    /// read straight from the channel's table, not from the S fields of this class.
	    /// </summary>
	    private void init_Quad_SP(AC_MiddleTierPublic.MTEnum.CalPort thisPort)
		{
			//*******************************Set Quad************************************
            if (channelAccessPoint != null)
            {
                if (thisPort == MTEnum.CalPort.TE12)
                {
                    Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11r].DataBuffer;
                    Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12r].DataBuffer;
                    Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21r].DataBuffer;
                    Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22r].DataBuffer;
                    Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11c].DataBuffer;
                    Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12c].DataBuffer;
                    Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21c].DataBuffer;
                    Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22c].DataBuffer;
                }
                else if (thisPort == MTEnum.CalPort.TE13)
                {
                    Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11r].DataBuffer;
                    Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S13r].DataBuffer;
                    Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S31r].DataBuffer;
                    Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33r].DataBuffer;
                    Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11c].DataBuffer;
                    Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S13c].DataBuffer;
                    Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S31c].DataBuffer;
                    Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33c].DataBuffer;
                }
                else if (thisPort == MTEnum.CalPort.TE14)
                {
                    Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11r].DataBuffer;
                    Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S14r].DataBuffer;
                    Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S41r].DataBuffer;
                    Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44r].DataBuffer;
                    Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11c].DataBuffer;
                    Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S14c].DataBuffer;
                    Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S41c].DataBuffer;
                    Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44c].DataBuffer;
                }
                else if (thisPort == MTEnum.CalPort.TE23)
                {
                    Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22r].DataBuffer;
                    Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S23r].DataBuffer;
                    Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S32r].DataBuffer;
                    Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33r].DataBuffer;
                    Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22c].DataBuffer;
                    Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S23c].DataBuffer;
                    Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S32c].DataBuffer;
                    Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33c].DataBuffer;
                }
                else if (thisPort == MTEnum.CalPort.TE24)
                {
                    Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22r].DataBuffer;
                    Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S24r].DataBuffer;
                    Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S42r].DataBuffer;
                    Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44r].DataBuffer;
                    Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22c].DataBuffer;
                    Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S24c].DataBuffer;
                    Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S42c].DataBuffer;
                    Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44c].DataBuffer;
                }
                else if (thisPort == MTEnum.CalPort.TE34)
                {
                    Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33r].DataBuffer;
                    Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S34r].DataBuffer;
                    Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S43r].DataBuffer;
                    Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44r].DataBuffer;
                    Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33c].DataBuffer;
                    Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S34c].DataBuffer;
                    Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S43c].DataBuffer;
                    Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44c].DataBuffer;
                }
            }
            else
            {
                // With no channel, the same port is handed to _nUnit_init_Quad_SP.
                _nUnit_init_Quad_SP(thisPort);
            }
		}
	}
}
