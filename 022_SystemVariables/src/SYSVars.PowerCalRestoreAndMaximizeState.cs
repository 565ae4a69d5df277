/*
 * Drives analyzer power, calibration, marker and display state for the remote command layer. It
 * keeps cached user-facing values in mts.gpibData beside the hardware settings reached through the
 * svs_*ptr accessors. In SPGCA mode several getters answer from that cache, and port powers are
 * written as the user level plus an offset (reference attenuation minus power offset), so changing
 * either term re-applies the cached powers. Calibration helpers load flatness and linearity files,
 * run or receive a calibration and derive divided ET21 coefficients; svs_restore_gaincompression
 * reloads those pieces. Channel and trace helpers convert 1-based numbers to the 0-based active
 * channel and trace, and several put the previously active channel back.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;

using CenterSpace.NMath.Core;


namespace SystemVariables
{
   public partial class SYSVars
	{
		// private - methods
		#region private - methods
		private void svs_set_gcmarkers()
		{
			//--------
			// normal gc
			//--------
			// turn 4 reference markers on trace4 or 3 for normS21 on
			double pstart = (double) mts.gpibData.PowStart;
			// Trace 4 carries the gain-compression markers unless normalized S21 is selected, in
			// which case trace 3 is used instead.
			int tracenum = 4;
			if (mts.gpibData.isNormS21)
			{
				tracenum = 3;
			}
			// Coupling is switched on before the markers are placed, and each step is committed
			// before the next one reads or depends on it.
			svs_channelptr(0).CurrentApplication.Markers.Couple = true;
			svs_commit();
			svs_traceptr(0,tracenum).MarkerCollection.IsDiscreteMode = false;
			svs_commit();
			// Marker 1 on traces 1 to 4 is parked at the start power, so every trace starts from
			// the same reference point.
			svs_markerptr(0,1,1).MarkerPosition = pstart;
			svs_markerptr(0,2,1).MarkerPosition = pstart;
			svs_markerptr(0,3,1).MarkerPosition = pstart;
			svs_markerptr(0,4,1).MarkerPosition = pstart;
			svs_markerptr(0,tracenum,2).MarkerPosition = pstart;
			svs_commit();
			svs_setmarker_active(0,tracenum,1,true);
			svs_commit();
			svs_setmarker_active(0,tracenum,2,true);
			svs_commit();
			// Marker 2 on the chosen trace searches for compression. Its target is the negated
			// GainCompressionPt, and tracking keeps re-running the search on each sweep.
			svs_markerptr(0,tracenum,2).MarkerSearch.SearchType = MarkerSearchType.Compression;
			svs_commit();
			svs_markerptr(0,tracenum,2).MarkerTarget.TargetValue = -svs_traceptr(0,tracenum).GainCompression.GainCompressionPt;
			svs_commit();
			svs_markerptr(0,tracenum,2).MarkerSearch.Tracking = true;
			svs_commit();    
		}
		private void svs_setlincalon(int channel, int port, bool value)
		{
			// In SPGCA mode the port is not written and only the cached flag changes.
			// svs_getlincalon reads the same cache back in that mode.
			if (!mts.gpibData.isSPGCA)
			{
				svs_pswpportptr(channel,port).IsLinearCalOn = value;
			}
			// save the internal value
			mts.gpibData.isLincalOn = value;
		}
		private bool svs_getlincalon(int channel, int port)
		{
			bool returnvalue = false;
			// The source matches svs_setlincalon: the cached flag in SPGCA, the port setting
			// otherwise.
			if (mts.gpibData.isSPGCA)
			{
				returnvalue = mts.gpibData.isLincalOn;
			}
			else
			{
				returnvalue = svs_pswpportptr(channel,port).IsLinearCalOn;
			}
			return returnvalue;
		}
	
		public CalStatus svs_lightning_sfc(int channel, int port)
		{
			//------------
			// SPGCA has to thin out the stimulus points used in measuring
			// ET 21 of calset1
			// duplicated GPIB command for Lightning
			// 
			//------------
         
			CalStatus returnstatus = CalStatus.NotCalibrated;
			bool tofixit = true;
			int newnumpoints = 1;
			int nutnumpoints = svs_channelptr(channel).CurrentApplication.GetActiveSweepNumPoints();
         
			// Points are thinned only for SPGCA with a linear sweep; any other case calibrates
			// with the sweep unchanged.
			if (mts.GpibSetup.Language != RemoteLanguageSel.SPGCA)
			{
				tofixit = false;
			}
			if (svs_channelptr(channel).CurrentApplication.SweepType != SweepTypeEnum.Linear)
			{
				tofixit = false;
			}
         
			// Forcing SkipPoints to at least 1 keeps the division below from dividing by zero or
			// by a negative value.
			if (mts.gpibData.SkipPoints < 1)
			{
				mts.gpibData.SkipPoints = 1;
			}
			if (tofixit)
			{
				// reduce the number of frequency points here                  
				newnumpoints = (nutnumpoints / mts.gpibData.SkipPoints);
				// Example: 201 points with SkipPoints 10 gives 20 points, but 20 points with
				// SkipPoints 10 gives 2, which is raised to the floor of 3.
				if (newnumpoints < 3)
				{
					// because this is the interval
					// we need more points that we skip 
					newnumpoints = 3;
				}
				svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.NumPoints = newnumpoints;
				svs_commit();
			}
			// do cal
			returnstatus = svs_fpccal(channel, port);
         
			// The original point count, read before thinning, is written back once the flatness
			// calibration returns its status.
			if (tofixit)
			{
				// restore the number of frequency points here                  
				svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.NumPoints = nutnumpoints;
				svs_commit();
			}
         
			return returnstatus;
		}
   
		public AC_MiddleTierPublic.MTEnum.CalStatus svs_perform_calr()
		{
			CalStatus returnstatus = CalStatus.NotCalibrated;

			// check for secondary flatness cal
			if ( (svs_get_isFlatCalExist()) && ( File.Exists(svs_fpcpath()) ))
			{
				// then we have a flatness cal
				svs_channelptr(0).CurrentApplication.LinearFrequencySweep.PortPowerCollection.LoadFlatnessCal(svs_fpcpath());
				svs_commit();
				// for now this just needs to be here
				// since all the data collection is on port 1
				// at some point this may have to be adjusted
				// to match the port on which the tuner collection is done
				svs_set_flatcal(true);
				svs_commit();
				}
			// end fpc check

			returnstatus = svs_recvcal(0,32,1,false,false);

			// In SPGCA mode the sweep is moved to CW time and the flatness flag is cleared once
			// the calibration has been received.
			if (mts.gpibData.isSPGCA)
			{
				// turn off FPC from the trace menu
				svs_channelptr(0).CurrentApplication.SweepType = SweepTypeEnum.CWTime;
				svs_commit();
				// turn off any flatness cal in memory
				svs_set_flatcal(false);
				svs_commit();
			}

			// When no calibration was received, a coaxial one-port calibration is configured and
			// its steps are set up, measured and advanced here.
			if (returnstatus == CalStatus.NotCalibrated)
			{
				// set_carcoeff
				svs_rfcalibratorptr(0).LineType = LineType.Coaxial;
				svs_rfcalibratorptr(0).CalMethod = CalMethod.OnePort;
				svs_settfrcal(0,4);
				svs_soltportpairptr(0,12).Length = 0.0;
				svs_setupcalsteps(0);
				svs_takecaldata(0,1);
				svs_donextcalstep(0);
			}
         
			List<CenterSpace.NMath.Core.FloatComplex> test = 
				svs_appaccessptr(0).RFCalCoefficientsTable[ErrorTerms.ET21].DataValue;
         
			// invert the et21 coeff.
			mts.gpibData.coeffET21.Clear();
			// Each ET21 term becomes FComplexOne divided by that term, kept in the same order; the
			// first result becomes the active coefficient.
			for (int i = 0, loopTo = test.Count; i < loopTo; i++)
			{
				mts.gpibData.coeffET21.Add(FComplexOne / test[i]);
			}
			mts.gpibData.coeffActive = mts.gpibData.coeffET21[0];
			if (mts.gpibData.isSPGCA)
			{
				// SPGCA turns the calibrator status off after the coefficients have been captured.
				svs_rfcalibratorptr(0).CalStatus = false;
				svs_commit();
			}
         
			return returnstatus;
		}
		private void svs_set_flatcal(bool onoff)
		{
			// The port flag is always written, and the cached copy goes to one of three fields
			// chosen by language mode. svs_restore_flatcalon and svs_restore_flatpowercal read
			// back from the same field.
			svs_portptr(0,1).IsFlatnessCal = onoff;
			if (mts.gpibData.isSPGCA)
			{
				mts.gpibData.isFlatCalOn = onoff;
			}
			else if (mts.gpibData.isSFGCA)
			{
				mts.gpibData.isFlatCal2On = onoff;
			}
			else
			{
				// sr override
				mts.gpibData.isFlatCal1On = onoff;
			}
			svs_commit();
		}
		private void svs_restore_flatcalon()
		{
			bool returnvalue = false;
         
			// Restores the port flatness flag from whichever cached field svs_set_flatcal wrote
			// for the current mode.
			if (mts.gpibData.isSPGCA)
			{
				returnvalue = mts.gpibData.isFlatCalOn;
			}
			else if (mts.gpibData.isSFGCA)
			{
				returnvalue = mts.gpibData.isFlatCal2On;
			}
			else
			{
				returnvalue = mts.gpibData.isFlatCal1On;
			}
			svs_portptr(0,1).IsFlatnessCal = returnvalue;
			svs_commit();
		}

		private void svs_set_startpower(float level)
		{
			// The hardware gets the user level plus svs_get_offset(), while PowStart keeps the
			// plain user level. Example: attenuator 10 and power offset 3 give an offset of 7, so
			// a level of -5 writes StartPower 2.
			svs_pswpportptr(0,1).StartPower = level + svs_get_offset();
			mts.gpibData.PowStart = level;
		}

		private float svs_get_startpower()
		{
			// return for vs_start
			float returnvalue = 0;
         
			// SPGCA answers with the cached user level, without the offset; other modes report the
			// instrument's effective start power.
			if (mts.gpibData.isSPGCA)
			{
				returnvalue = mts.gpibData.PowStart;
			}
			else
			{
				returnvalue = svs_pswpportptr(0,1).EffStartPower;
			}
			return returnvalue;
		}
		private void svs_set_stoppower(float level)
		{
			svs_pswpportptr(0,1).StopPower = level + svs_get_offset();
			// Hold power follows the stop power, including the same offset.
			mts.HoldSetup.HoldCondition.HoldPower = level  + svs_get_offset();
			mts.gpibData.PowStop = level;
		}
		private float svs_get_stoppower()
		{
			float returnvalue = 0;
         
			if (mts.gpibData.isSPGCA)
			{
				returnvalue = mts.gpibData.PowStop;
			}
			else
			{
				returnvalue = svs_pswpportptr(0,1).EffStopPower;
			}
			return returnvalue;
		}
		private void svs_set_poweroffpower(float level)
		{
			// The cache is updated before the hardware write, so PspPow holds the new level even
			// if the instrument rejects the value and the exception is swallowed.
			mts.gpibData.PspPow = level;
			try
			{
				svs_pswpportptr(0,1).SinglePowerValue = level + svs_get_offset();
			}
			catch (Exception)
			{
			}
		}
		private float svs_get_poweroffpower()
		{
			float returnvalue = 0;
         
			if (mts.gpibData.isSPGCA)
			{
				returnvalue = mts.gpibData.PspPow;
			}
			else
			{
				returnvalue = svs_pswpportptr(0,1).EffSinglePowerValue;
			}
			return returnvalue;
		}
		private void svs_set_nominaloffset(float level)
		{
			svs_pswpportptr(0,1).PowerOffset = level;
			// In SPGCA mode a new power offset changes svs_get_offset(), so the cached user levels
			// are re-applied to keep them constant while the hardware powers shift.
			if (mts.gpibData.isSPGCA)
			{
				// update pow_start, pow_stop and psp_pow
				svs_update_vs_powers();
			}
		}

		private void svs_set_refattenuator1(int level)
		{
			svs_sysportptr(1).Attenuation.RefAttenuator = level;
			// Same re-application as svs_set_nominaloffset, because the reference attenuator is
			// the other term of the offset.
			if (mts.gpibData.isSPGCA)
			{
				// update pow_start, pow_stop and psp_pow
				svs_update_vs_powers();
			}
		}
		private float svs_get_offset()
		{
			float returnvalue = 0;
			// The offset is non-zero only in SPGCA; other modes write user levels to the hardware
			// unchanged.
			if (mts.gpibData.isSPGCA)
			{
				returnvalue = (float) (svs_sysportptr(1).Attenuation.RefAttenuator - svs_pswpportptr(0,1).PowerOffset);
			}
			return returnvalue;
		}
		private int svs_GetRFLevelDip()
		{
			// Maps the dip setting to 0 for Enable and to 1 for any other value.
			if (mts.RFLevelDip == RFLevelDip.Enable)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}
   
		private void svs_update_l3_powers(int level)
		{
			// The offset is captured before the attenuator changes, so the cached user levels are
			// derived from the hardware powers with the offset that was in force when those powers
			// were written.
			float powoffset = svs_get_offset();
			svs_sysportptr(1).Attenuation.RefAttenuator = level;
			IPowerSweepPortPower psptr = svs_pswpportptr(0,1);
         
			if (mts.gpibData.isSPGCA)
			{
				mts.gpibData.PowStart = psptr.StartPower - powoffset;
				mts.gpibData.PowStop = psptr.StopPower - powoffset;
				mts.gpibData.PspPow = psptr.SinglePowerValue - powoffset;
			}
		}
		private void svs_update_vs_powers()
		{
			IPowerSweepPortPower psptr = svs_pswpportptr(0,1);
			float powoffset = svs_get_offset();

			// Each write has its own try block, so a rejected start value does not stop the stop
			// and single powers from being applied.
			try
			{
				psptr.StartPower = mts.gpibData.PowStart + powoffset;;
			}
			catch (Exception)
			{
			}
			try
			{
				psptr.StopPower = mts.gpibData.PowStop + powoffset;;
				// Hold power is copied from the StopPower read back after the write, not from the
				// requested value.
				mts.HoldSetup.HoldCondition.HoldPower = psptr.StopPower;
			}
			catch (Exception)
			{
			}

			try
			{
				psptr.SinglePowerValue = mts.gpibData.PspPow + powoffset;;
			}
			catch (Exception)
			{
			}
		}
 
		private string svs_l3comdatetime()
		{
			string returnvalue = "";
			returnvalue = mts.gpibData.DateStr + "  " + mts.gpibData.TimeStr;
			returnvalue = returnvalue.Trim();
			if (returnvalue == "  ")
			{
				returnvalue = "";
			}
			return returnvalue;
		}
		private void svs_forml3comdate (int mm, int dd, int yy)
		{
			// yy always outputs 4 digits
			if (yy < 0)
			{
				// The year always ends up as 4 digits: negative gives TM2000MS, 0–79 is added to
				// TM2000MS, 80–99 becomes 1980–1999, 100–1979 is raised to 1980, and 1980 or later
				// is kept.
				yy = TM2000MS;
			}
			else if ((yy >= 0) && (yy < 80))
			{
				yy = yy + TM2000MS;
			}
			else if ((yy >= 80) && (yy <= 99))
			{
				yy = yy + 1900;
			}
			else if (yy < 1980)
			{
				yy = 1980;
			}
			// Day is clamped to 1–31 and month to 1–12, each zero-padded to two digits. Example:
			// (3, 7, 95) gives "03/07/1995".
			if (dd < 1)
			{
				dd = 1;
			}
			if (dd > 31)
			{
				dd = 31;
			}
			string tmpstr1 = Convert.ToString(dd);
			if (tmpstr1.Length == 1)
			{
				tmpstr1 = "0" + tmpstr1;
			}

			if (mm < 1)
			{
				mm = 1;
			}
			if (mm > 12)
			{
				mm = 12;
			}
			string tmpstr0 = Convert.ToString(mm);
			if (tmpstr0.Length == 1)
			{
				tmpstr0 = "0" + tmpstr0;
			}
			mts.gpibData.DateStr = tmpstr0 + "/" + tmpstr1 + "/" + Convert.ToString(yy);
		}
		private void svs_forml3comtime (int hh, int mm)
		{
			// Minutes are clamped to 0–59 and zero-padded, so mm = 7 becomes "07".
			if (mm < 0)
			{
				mm = 0;
			}
			else if (mm > 59)
			{
				mm = 59;
			}
			string tmpstr1 = Convert.ToString(mm);
			if (tmpstr1.Length == 1)
			{
				tmpstr1 = "0" + tmpstr1;
			}

			if (hh < 0)
			{
				hh = 0;
			}
			else if (hh >= NUMLIMITS)
			{
				hh = NUMLIMITS;
				if (mm > 1)
				{
					hh = 0;
				}
			}
			string tmpstr0 = Convert.ToString(hh);
			if (tmpstr0.Length == 1)
			{
				tmpstr0 = "0" + tmpstr0;
			}
			mts.gpibData.TimeStr = tmpstr0 + ":" + tmpstr1;
		}
      
		private void svs_setupsfgct()
		{
			//---------
			// setup limits on trace 3
			//---------
     
			svs_turn_simplelimit(0,3,1,1);
			// Limit 1 on trace 3 is switched with argument 1 and limit 2 with argument 0, then the
			// limit display is turned on.
			svs_turn_simplelimit(0,3,2,0);
			svs_turnlimdisplay(0,3,true);
			svs_channelptr(0).CurrentApplication.Markers.Couple = true;
			svs_commit();
			svs_traceptr(0,3).MarkerCollection.IsDiscreteMode = false;
			svs_commit();
			svs_setmarker_active(0,3,1,true);
			svs_commit();
			svs_traceptr(0,3).Scaling.Resolution = 1.0F;
			svs_commit();
			double start_freq = svs_channelptr(0).CurrentApplication.LinearFrequencySweep.Frequency.StartFreq;
			// Marker 1 on traces 1 to 4 is placed at the sweep start frequency; the isSFGCT flag
			// is set only after every step has run.
			svs_markerptr(0,1,1).MarkerPosition = start_freq;
			svs_markerptr(0,2,1).MarkerPosition = start_freq;
			svs_markerptr(0,3,1).MarkerPosition = start_freq;
			svs_markerptr(0,4,1).MarkerPosition = start_freq;
			svs_commit();
			mts.gpibData.isSFGCT = true;
		}
		private void svs_restore_gaincompression()
		{
			// The correction is marked invalid and the active coefficient is reset to FComplexOne
			// before anything is restored.
			mts.gpibData.gcCorrectionisOK =  false;
			mts.gpibData.coeffActive = FComplexOne;
         
			//---------
			// restore tons of stuff
			//---------                  
			if (mts.gpibData.isSPGCA)
			{
				// linearity first
				try
				{
					// Linearity is restored first. Any failure is swallowed so the
					// gain-compression mode restore below still runs.
					svs_restore_linearitycal();
				}
				catch (Exception)
				{
				}
				//restore gct
				if (mts.gpibData.isSPGCT)
				{
					//SPGGCT
					try
					{
						svs_set_spgct(1, false);
					}
					catch (Exception)
					{
						svs_debugmsg("SVS: Error setting SPGCT");
					}
				}
				else if (mts.gpibData.isSPAMPMT)
				{
					// SPAMPMT
					try
					{
						svs_set_spgct(2, false);
					}
					catch (Exception)
					{
						svs_debugmsg("SVS: Error setting SPAMPMT");
					}
				}
				else if (mts.gpibData.isMFGCT)
				{
					//MFGCT
					try
					{
						svs_set_spgct(3, false);
					}
					catch (Exception)
					{
						svs_debugmsg("SVS: Error setting MFGCT");
					}
				}
			}
			else if (mts.gpibData.isSFGCA)
			{
				// SFGCT
				//restore flat pow cal
				try
				{
					// The flatness file is reloaded and the cached flag re-applied; errors from
					// either call are swallowed before the SFGCT setup is retried.
					svs_restore_flatpowercal();
					svs_restore_flatcalon();
				}
				catch
				{
				}
				if (mts.gpibData.isSFGCT)
				{
					try
					{
						svs_setupsfgct();
					}
					catch (Exception)
					{
						svs_debugmsg("SVS: Error setting SFGCT");
					}
				}
			}
		}
   
		private void svs_restore_flatpowercal()
		{
			bool returnvalue = false;
			// Unlike svs_restore_flatcalon, the port flag is written only when the flatness file
			// exists and was loaded.
			if ( (svs_get_isFlatCalExist()) && ( File.Exists(svs_fpcpath()) ))
			{
				// then we have a flatness cal
				svs_channelptr(0).CurrentApplication.LinearFrequencySweep.PortPowerCollection.LoadFlatnessCal(svs_fpcpath());
				svs_commit();
				// for now this just needs to be here
				// since all the data collection is on port 1
				// at some point this may have to be adjusted
				// to match the port on which the tuner collection is done
				if (mts.gpibData.isSPGCA)
				{
					returnvalue = mts.gpibData.isFlatCalOn;
				}
				else if (mts.gpibData.isSFGCA)
				{
					returnvalue = mts.gpibData.isFlatCal2On;
				}
				else
				{
					// should be sr
					returnvalue = mts.gpibData.isFlatCal1On;
				}
				svs_portptr(0,1).IsFlatnessCal = returnvalue;
				svs_commit();
			}
		}
   
		private void svs_restore_linearitycal()
		{
			// Needs both the cached isLincalExist flag and the file on disk; otherwise nothing is
			// loaded.
			if ((mts.gpibData.isLincalExist) && ( File.Exists(svs_lpcpath()) ))
			{
				// then we have a linearity cal
				svs_channelptr(0).CurrentApplication.AppAccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection.LoadLinearCal(svs_lpcpath());
				svs_commit();
			}
		}
		private void svs_set_channelmaxstate(int channel, int onoffint)
		{
			Boolean onoffbool = false;
			// Only 1 means on; any other value, including 2 or -1, means off.
			if (onoffint == 1)
			{
				onoffbool = true;
			}
			// The requested channel is left active afterwards; channel 0 keeps the current active
			// channel.
			svs_setactivchannel(channel);
			mts.gpibData.setChannelMax(onoffbool);
		}
		private int svs_get_channelmaxstate(int channel)
		{
			int returnvalue = 0;
			// ActiveChannelNumber is 0-based and converted here to the 1-based numbering used by
			// callers.
			int current_active_channel = (Int32) mts.ChannelCollection.ActiveChannelNumber + 1;
			// Only the active channel is queried. Any other channel reports 0 without being
			// checked.
			if (channel == current_active_channel)
			{
				mts.gpibData.GetChannelMaxState();
				if (mts.gpibData.isChannelMaximized)
				{
					returnvalue = 1;
				}
			}
			return returnvalue;
		}

		private void svs_set_tracemaxstate(int channel, int trace, int onoffint)
		{
			Boolean onoffbool = false;
			if (onoffint == 1)
			{
				onoffbool = true;
			}
			// The active channel is saved first and restored after the trace is maximized, so the
			// caller's channel selection survives. Channel 0 and trace 0 keep the current
			// selection.
			int current_active_channel = (Int32) mts.ChannelCollection.ActiveChannelNumber + 1;
			svs_setactivchantrace(channel,trace);
			mts.gpibData.setTraceMax(onoffbool);
			if (channel != current_active_channel)
			{
				mts.ChannelCollection.ActiveChannelNumber = (ChannelEnum) current_active_channel - 1;
			}
		}

		private void svs_setactivchannel(int channel)
		{
			// Zero means keep the current channel; other values are 1-based and stored as the
			// 0-based enum.
			if (channel != 0)
			{
				mts.ChannelCollection.ActiveChannelNumber = (ChannelEnum)(channel - 1);
			}
		}
   
		private void svs_setactivchantrace(int channel, int trace)
		{
			// select the channel if needed
			svs_setactivchannel(channel);
			// Trace 0 leaves the active trace unchanged; other values are 1-based.
			if (trace != 0)
			{
				svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTraceNum = (TraceEnum) (trace - 1);
			}
		}
		private int svs_get_tracemaxstate(int channel, int trace)
		{
			int returnvalue = 0;
			int current_active_channel = (Int32) mts.ChannelCollection.ActiveChannelNumber + 1;
			int current_active_trace = (Int32) (svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTraceNum + 1);
			// Only the active trace of the given channel is queried; a non-active trace reports 0.
			// The active channel is switched temporarily and put back afterwards.
			if (trace == current_active_trace)
			{
				// here we choose the active trace
				svs_setactivchannel(channel);
				// then we go for the gold
				mts.gpibData.GetTraceMaxState();
				if (mts.gpibData.isMaximized)
				{
					returnvalue = 1;
				}
				// put the channel back to what it was
				if (channel != current_active_channel)
				{
					mts.ChannelCollection.ActiveChannelNumber = (ChannelEnum) current_active_channel - 1;
				}
			}
			return returnvalue;
		}

		private bool svs_get_tracemaxbool()
		{
			// this assumes that the correct trace and channel are active
			mts.gpibData.GetTraceMaxState();
			return mts.gpibData.isMaximized;
		}
   
		private void svs_set_windowmaxstate(int onoffint)
		{
			// Same mapping as the other state setters: only 1 turns maximize on.
			Boolean onoffbool = false;
			if (onoffint == 1)
			{
				onoffbool = true;
			}
			mts.gpibData.setwindowsMaxmin(onoffbool);
		}
		private int svs_get_windowmaxstate()
		{
			bool testbool = svs_get_windowmaxbool();
			int returnvalue = 0;
			if (testbool)
			{
				returnvalue = 1;
			}
			return returnvalue;
		}
		private bool svs_get_windowmaxbool()
		{
			// The state is refreshed before the cached flag is read, so the result reflects the
			// current window.
			mts.gpibData.GetWindowMaxState();
			return mts.gpibData.isWindowMaximized;
		}
  
		private void svs_set_fourtrace_display(int channel, int tracecount, int layout)
		{
			// for SPGCA/T only
			// support 4 trace on channel 1
			// go to to channel
			// if 1 special stuff
			IApplication channelptr = svs_channelptr(channel).CurrentApplication;
			ITraceCollection tracecollectionptr = channelptr.TraceCollection;
			ChannelSubChannelLayoutEnum layoutvalue = (ChannelSubChannelLayoutEnum) layout;
			Boolean isSinglePtrSelected = false;
			// see how many traces we are currently supporting
			if (1 == tracecount)
			{
				// this is a 1 trace selection, figure out which number
				tracecount = tracecollectionptr.NumberOfDisplayTrace;
				if ((tracecollectionptr.NumberOfDisplayTrace != 2) && (tracecollectionptr.NumberOfDisplayTrace != 4))
				{
					tracecount = 4;
					layout = 11;
					layoutvalue = (ChannelSubChannelLayoutEnum) layout;
					svs_setactivchantrace(channel,1);
				}
				// set up a global flag for use in other functions
				mts.gpibData.isDSPDisplay = true;
				// we need to pick out which ptr to make
				isSinglePtrSelected = true;
			}
			else
			{
				// we are never in single ptr mode unless it appears here
				if (mts.gpibData.isDSPDisplay)
				{
					svs_set_tracemaxstate(channel,0,0);
					mts.gpibData.isDSPDisplay = false;
				}
				// make sure that we are not picking a trace that is to large
				if ((int) tracecollectionptr.ActiveTraceNum >= tracecount)
				{
					svs_setactivchantrace(channel,1);
				}
			}
			// we need to make sure that the current state is not equal to the desired state
			if (tracecollectionptr.NumberOfDisplayTrace != tracecount)
			{
				tracecollectionptr.NumberOfDisplayTrace = tracecount;
			}
			if (channelptr.SubChannelLayout != layoutvalue)
			{
				channelptr.SubChannelLayout = (ChannelSubChannelLayoutEnum) layoutvalue;
			}
         
			// In single-trace mode the active trace is maximized last, after the display count and
			// layout have been settled.
			if (isSinglePtrSelected)
			{
				// we need to maximize the trace here
				svs_set_tracemaxstate(channel,0,1);
			}
		}

		private void svs_set_chx(int channel, int trace)
		{
			// SPGCA
			// supoprt selecting a single trace or quad trace on active channel
      
			// first find out the quad settings on the active channel
			IApplication channelptr = svs_channelptr(channel).CurrentApplication;
			ITraceCollection tracecollectionptr = channelptr.TraceCollection;
         
			// Displays that are not 2 or 4 traces are reset to 4 traces with layout 11 before the
			// requested trace is range-checked.
			if ((tracecollectionptr.NumberOfDisplayTrace != 2) && (tracecollectionptr.NumberOfDisplayTrace != 4))
			{
				tracecollectionptr.NumberOfDisplayTrace = 4;
				channelptr.SubChannelLayout = (ChannelSubChannelLayoutEnum) 11;
			}
         
			// A trace above the displayed count throws. Trace 0 passes and leaves the active trace
			// unchanged.
			if (trace > tracecollectionptr.NumberOfDisplayTrace)
			{
				throw new Exception("Trace number is out of range");
			}
			// select the active trace
			svs_setactivchantrace(channel,trace);
			// see if we are in maximized mode
			if (mts.gpibData.isDSPDisplay)
			{
				svs_set_tracemaxstate(channel,trace,1);
			}
		}
		private void svs_set_amkr(int channel)
		{
			// The active marker is read from trace 1 and converted from 0-based to 1-based before
			// the other markers are switched off.
			int activemarker = 1 + (Int32) svs_traceptr(channel,1).MarkerCollection.ActiveMarkerNum;
			svs_channelptr(channel).CurrentApplication.Markers.Couple = true;
			svs_commit();
			mts.gpibData.isAMKR = true;
			// turn off all markers that need turning off
			svs_turn_amkr(channel,activemarker);
		}
		private void svs_turn_amkr(int channel, int activemarker)
		{
			// Does nothing unless the SPGCA language is selected and the active-marker mode flag
			// is set.
			if ((mts.GpibSetup.Language == RemoteLanguageSel.SPGCA) && (mts.gpibData.isAMKR))
			{
				//  need to turn off all the markers that we dont want
				int numtraces = svs_channelptr(channel).CurrentApplication.TraceCollection.NumberOfDisplayTrace;

				// Traces 1 to the displayed count and markers 1 to 12 are scanned, and every
				// marker that is on, other than the active one, is switched off. Per-marker errors
				// are ignored so the scan continues.
				for (int i = 1, loopTo = numtraces; i <= loopTo; i++)
				{
					for (int j = 1; j <= 12; j++)
					{
						if (j != activemarker)
						{
							try
							{
								if (svs_markerptr(0,i,j).IsOn)
								{
									svs_markerptr(0,i,j).IsOn = false;
									svs_commit();
								}
							}
							catch (Exception)
							{
							}
						}
					}
				}

				svs_channelptr(channel).CurrentApplication.Markers.Couple = true;
				svs_commit();
			}
		}
		private void svs_set_nmkr(int channel)
		{
			svs_channelptr(channel).CurrentApplication.Markers.Couple = true;
			svs_commit();
			// Clearing isAMKR makes svs_turn_amkr a no-op until svs_set_amkr is called again.
			mts.gpibData.isAMKR = false;
		}
   
		void svs_abortcal(int channel)
		{
			// IsNiDeviceCtrl is set before the calibrator abort, and the marker table is turned
			// off before the commit.
			mts.IsNiDeviceCtrl = true;
			svs_rfcalibratorptr(channel).AbortCal();
			mts.MarkerController.MarkerTable = false;
			svs_commit();
		}
		void svs_holdcont(int channel)
		{
			svs_channelptr(channel).Hold.ContinueChannel();
			// The isCtnSent flag is recorded only when both SPGCA and SPGCT are active.
			if ((mts.gpibData.isSPGCA) && (mts.gpibData.isSPGCT))
			{
				mts.gpibData.isCtnSent = true;
			}
		}
		private void svs_move_reference_light(int channel, int trace, int value)
		{
			ITrace traceptr = svs_traceptr(channel,trace);
			traceptr.Scaling.ReferenceLine = value;

			// SM6449 only
			if ((mts.gpibData.isSM6449) && (value == 0))
			{
				bool isxvalue = true;
				GraphDither grafdither = svs_channelptr(channel).CurrentApplication.GetGraphDither(trace);
				if (grafdither == GraphDither.L_c)
				{
					// this is a imaginary display
					isxvalue = false;
				}
				float minvalue = svs_find_minvalue(traceptr,isxvalue);
				traceptr.Scaling.ReferenceValue = minvalue;
			}
		}
		private float svs_find_minvalue(ITrace tcptr, bool isxvalue)
		{
			// find the lowest value in the final display data of the trace,
			// real part or imaginary part
			float returnvalue = 0;
			float tempvalue = 0;
			IFinalData fddata = tcptr.FinalData;
			int stsize = fddata.NumPoints;
			// An empty trace returns 0. Otherwise this is a linear scan for the smallest value,
			// e.g. [3, -1, 2] gives -1.
			if (stsize > 0)
			{
				if (isxvalue)
				{
					returnvalue = fddata.RealValues[0];
					for (int i = 1, loopTo = stsize; i < loopTo; i++)
					{
						tempvalue = fddata.RealValues[i];
						if (returnvalue > tempvalue)
						{
							returnvalue = tempvalue;
						}
					}
				}
				else
				{
					returnvalue = fddata.ImagValue[0];
					for (int i = 1, loopTo1 = stsize; i < loopTo1; i++)
					{
						tempvalue = fddata.ImagValue[i];
						if (returnvalue > tempvalue)
						{
							returnvalue = tempvalue;
						}
					}
				}
			}
			return returnvalue;
		}
		private float svs_adjust_reflevel(ITrace tcptr, float reflevel, bool isxvalue)
		{
			// The upper resolution is used for real data and the lower one for imaginary data.
			double resolution = tcptr.Scaling.Resolution;
			if (!isxvalue)
			{
				resolution = tcptr.Scaling.LowerResolution;
			}
         
			// Rounds down to a multiple of the resolution. Example: resolution 10 and level -23
			// gives floor(-2.3) = -3, so -30.
			float returnvalue = (float) (resolution * Math.Floor(reflevel / resolution));
         
			return returnvalue;
		}
   
      
		private void svs_move_reference2_light(int channel, int trace, int value)
		{
			// The lower reference always works on imaginary values.
			bool isxvalue = false;
			ITrace traceptr = svs_traceptr(channel,trace);
			traceptr.Scaling.LowerReferenceLine = value;
         
			if ((mts.gpibData.isSM6449) && (value == 0))
			{
				float minvalue = svs_find_minvalue(traceptr,isxvalue);
				traceptr.Scaling.LowerReferenceValue = minvalue;
			}
		}
	
		//
		// S4P
		//
		private void svs_set_s4pportassign(int channel, int index, int port1, int port2, int port3, int port4)
		{
			//
			// Port assignment for S4P
			//
			
			IEmbeddingDeembedding mtptr = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding;
			// The four S4P positions for the given index are set, one per port argument.
			mtptr.SetS4PPortAssignmentX(index, enport1, (PortNumberEnum) port1);
			mtptr.SetS4PPortAssignmentX(index, enport2, (PortNumberEnum) port2);
			mtptr.SetS4PPortAssignmentX(index, enport3, (PortNumberEnum) port3);
			mtptr.SetS4PPortAssignmentX(index, enport4, (PortNumberEnum) port4);
		}
		private void svs_set_s4pfileportassign(int channel, int index, int port1, int port2, int port3, int port4)
		{
			// All four embed/de-embed entries are written first, then the S4P event is raised
			// once.
			IDictionary<PortNumberEnum,PortNumberEnum> S4Passignmentptr = svs_channelptr(channel).TransmisionReflection.SnPSetups.S4PPortsAssignment;
			S4Passignmentptr[PortNumberEnum.enEmbedDeEmbedPort1] = (PortNumberEnum) port1;
			S4Passignmentptr[PortNumberEnum.enEmbedDeEmbedPort2] = (PortNumberEnum) port2;
			S4Passignmentptr[PortNumberEnum.enEmbedDeEmbedPort3] = (PortNumberEnum) port3;
			S4Passignmentptr[PortNumberEnum.enEmbedDeEmbedPort4] = (PortNumberEnum) port4;
			svs_channelptr(channel).TransmisionReflection.SnPSetups.TriggerS4PPortEvent();

		}
		private void svs_set_s3pfileportassign(int channel, int index, int portx, int porty, int portz)
		{
			// The index is cast directly to the S3P setup, which selects the dictionary to fill
			// and the event to raise.
			S3PPortEnum s3psetup = (S3PPortEnum) index;
			
			IDictionary<PortNumberPlacement,PortNumberEnum> S3Passignmentptr = svs_channelptr(channel).TransmisionReflection.SnPSetups.S3PPortsAssignment[s3psetup];
			S3Passignmentptr[PortNumberPlacement.enPort1] = (PortNumberEnum) portx;
			S3Passignmentptr[PortNumberPlacement.enPort2] = (PortNumberEnum) porty;
			S3Passignmentptr[PortNumberPlacement.enPort3] = (PortNumberEnum) portz;
			svs_channelptr(channel).TransmisionReflection.SnPSetups.TriggerS3PPortEvent(s3psetup);
		}
      
		private string svs_query_s3pfileportassign(int channel, int port)
		{
			// Port values other than the four listed fall back to the same setup as 123.
			S3PPortEnum mts_port = (S3PPortEnum) 123;
			if (port == 123)
			{
				mts_port = (S3PPortEnum) 123;
			}
			else if (port == 124)
			{
				mts_port = (S3PPortEnum) 124;
			}
			else if (port == 134)
			{
				mts_port = (S3PPortEnum) 134;
			}
			else if (port == 234)
			{
				mts_port = (S3PPortEnum) 234;
			}

			// GetCurrentS3PPortAssignment = Current s3p port setup
			string returnvalue = svs_channelptr(channel).TransmisionReflection.SnPSetups.GetCurrentS3PPortAssignment(mts_port);
			return returnvalue;
		}
      
		private string svs_query_s4pfileportassign(int channel)
		{
			// return the current port assignments of the S4P setup
			string returnvalue = svs_channelptr(channel).TransmisionReflection.SnPSetups.GetCurrentS4PPortAssignment();

			return returnvalue;
		}
		private string svs_query_s4pportassign(int channel, int index)
		{
			// get the current port names
			string returnvalue = "";
			IEmbeddingDeembedding EmbeddingDeembedptr = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding;
			// The four assignments are joined with commas and upper-cased.
			returnvalue = Convert.ToString(EmbeddingDeembedptr.GetS4PPortAssignmentX(index,enport1)) + ",";
			returnvalue = returnvalue + Convert.ToString(EmbeddingDeembedptr.GetS4PPortAssignmentX(index,enport2)) + ",";
			returnvalue = returnvalue + Convert.ToString(EmbeddingDeembedptr.GetS4PPortAssignmentX(index,enport3)) + ",";
			returnvalue += Convert.ToString(EmbeddingDeembedptr.GetS4PPortAssignmentX(index,enport4));
			returnvalue = returnvalue.ToUpper();

			return returnvalue;
		}
		private void svs_set_ignoreclear(int channel, int index)
		{
			IEmbeddingDeembedding embeddingdeembedptr = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding;

			// Clears the ignore flag for all sixteen terms, enum values 0 to 15, of the given
			// index.
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 0,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 1,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 2,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 3,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 4,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 5,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 6,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 7,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 8,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 9,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 10,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 11,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 12,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 13,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 14,false);
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) 15,false);
		}
		private void svs_send_ignoreitem(int channel, int index, int key)
		{
			IEmbeddingDeembedding embeddingdeembedptr = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding;

			// Marks one term, given by its enum value, as ignored; svs_set_ignoreclear undoes all
			// of them.
			embeddingdeembedptr.SetIsS4PTermsIgnore(index,(SparamSXPEnum) key,true);
		}      
		#endregion
	}
}
