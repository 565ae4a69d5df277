/*
 * Runs phase-localized and multi-standard network extraction measurements, manages limit-line
 * segments on traces, and copies S-parameter data into temp files, DefMx memory slots and trace
 * memory; it also exposes fast-CW buffer access, an error-queue report, a statistics string and
 * manual adapter removal. Each measurement sets its flags, makes the channel active, and
 * subscribes a status handler to the chosen extraction object before calling Measure. Only Valid
 * and ValidWithWarning results wait for completion; every path ends by unregistering the handler,
 * and failures are rethrown with an "SVS:" prefix. CalMeasurementComplete and mts.IsNiDeviceCtrl
 * are shared between the start, wait and end-registration steps.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using Microsoft.Win32;

namespace SystemVariables
{
	public partial class SYSVars
	{
		// Phase Localized Measurement
		public void svs_CollectPhaseLocalizedData(int channel, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType type, AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard measureType)
		{
			
			// Both the success return and the thrown status message below pass through this try,
			// so the end-of-measurement registration in the catch also covers a non-valid status.
			try
			{
				AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus status;
                // Cleared before Measure is started; the multi-standard status handler in this
                // class sets this flag to true on completion.
                CalMeasurementComplete = false;
                mts.IsNiDeviceCtrl = true;
				svs_setactivchannel(channel);  // set active channel in middle tier
				
				
				// The handler is attached before Measure is called, so a status event raised while
				// Measure runs is not missed. TypeG and any value not listed use the TypeG
				// extraction object.
				switch(type)
				{
					case (AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.TypeD):
						   ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard>>(PhaseLocalized_MeasurementStatusEvent);
                           status = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).Measure(measureType);
						break;
					case (AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.TypeF):
						((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard>>(PhaseLocalized_MeasurementStatusEvent);
                        status = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).Measure(measureType);
						break;					
					case (AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.TypeG):
					default:
						((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard>>(PhaseLocalized_MeasurementStatusEvent);
                        status = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).Measure(measureType);
						break;
				}
				
				// Any status other than Valid or ValidWithWarning skips the wait, is turned into
				// the extraction's own message text, and is thrown into the catch below.
				switch(status)
				{
					case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Valid:
					case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.ValidWithWarning:
						WaitForPhaseLocalizedMeasurement();
						// The handler subscribed above is attached to the same extraction type
						// that is passed here, so the registration step gets the type that
						// selected the object.
						svs_registerEndOfPhaseLocalizedMeasurementEvent(channel, type);
						return;
				}
				string statusMessage = svs_rfcalibratorptr(channel).NtwkExtraction.GetNetworkExtractionMessage(status);
				throw new Exception(statusMessage);
			}  // end of try
			
			catch(Exception ex)
			{
				// Runs for any exception, including the status exception above. The new exception
				// carries only the prefixed message, e.g. "SVS:Error in measuring Phase Localized
				// Standard,<status text>"; the original exception type and stack are not kept.
				svs_registerEndOfPhaseLocalizedMeasurementEvent(channel, type);
				string errMessage = "SVS:Error in measuring Phase Localized Standard," + ex.Message;
				throw new Exception(errMessage);
			}  // end of catch
		}
		
		
		/// <summary>
		/// Picks the same extraction object as svs_CollectPhaseLocalizedData, with TypeG used for
		/// any unlisted type. Trace 1 asks about the Reflect standard, and any other trace number
		/// asks about Line: trace 2 → Line.
		/// </summary>
		public bool svs_IsPhaseLocalizedReflectDataMeasured(int channel, int trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType type)
		{
			AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType phaseLocalizedNtwkExtraction;
			switch(type)
			{
				case (AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.TypeD):
					phaseLocalizedNtwkExtraction = svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD;
					break;
				case (AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.TypeF):
					phaseLocalizedNtwkExtraction = svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF;
					break;
				case (AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.TypeG):
				default:
					phaseLocalizedNtwkExtraction = svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG;
					break;
			}
			if (trace  == 1)
			{
			  return(phaseLocalizedNtwkExtraction.IsMeasured(AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard.Reflect));
			}
			else
			{
			  return(phaseLocalizedNtwkExtraction.IsMeasured(AC_MiddleTierPublic.MTEnum.PhaseLocalizedStandard.Line));			
			}
		}
		
		
		// Multi-Standard Measurement
		public void svs_CollectLineMultiStandardData(int channel, int trace, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType type)
		{
			// Trace 0 is measured as the through standard, and every other trace is measured as a
			// Line standard: trace 0 → Throughthru, trace 1 or 2 → Line.
			if (trace == 0)
			{
				svs_CollectMultiStandardData(channel, trace, type, AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.Throughthru);
			}
			else
			{
				svs_CollectMultiStandardData(channel, trace, type, AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.Line);
			}
		}
		
		/// <summary>
		/// The standard is always Reflect, whatever the trace. The trace is only passed on to
		/// svs_CollectMultiStandardData.
		/// </summary>
		public void svs_CollectReflectMultiStandardData(int channel, int trace, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType type)
		{
			svs_CollectMultiStandardData(channel, trace, type, AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType.Reflect);
		}
		
		/// <summary>
		/// Shared body for the line, through and reflect entry points. It subscribes
		/// MultiStandardSetup_MeasurementStatusEvent, starts the measurement, commits on a valid
		/// status and then polls CalMeasurementComplete until the handler fires or a device clear
		/// is seen. It unsubscribes through svs_registerEndOfMSTDMeasurementEvent on every exit.
		/// </summary>
		public void svs_CollectMultiStandardData(int channel, int trace, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType type, AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType measureType)
		{
			
			try
			{
				AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus status;
				svs_setactivchannel(channel); // set active channel in middle tier
                mts.IsNiDeviceCtrl = true;
                CalMeasurementComplete = false;
                mts.IsNiDeviceCtrl = true;

				// TypeD2P, TypeD4P and any other unlisted value all go to the default branch.
				// There the external-ports test set decides between the D4P and D2P objects, so
				// the type argument alone does not pick D4P.
				switch(type)
				{
					case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF):
						((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType>>(MultiStandardSetup_MeasurementStatusEvent);
						status = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Measure(measureType);
						break;
					case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG):
						((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(
                        channel).NtwkExtraction.MultiStandardTypeG).MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType>>(MultiStandardSetup_MeasurementStatusEvent);
						status = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Measure(measureType);
						break;
					case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P):
					default:
						if(mts.Configuration.IsExternalPortsTestSetOn)
						{
							((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD4P).MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType>>(MultiStandardSetup_MeasurementStatusEvent);
							status = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD4P).Measure(measureType);
                        }
						else
						{
							((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P).MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType>>(MultiStandardSetup_MeasurementStatusEvent);
							status = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P).Measure(measureType);
						}
						break;
				}
				
				// Only the two valid statuses reach the commit and wait. Any other status becomes
				// the extraction message and is thrown into the catch.
				switch(status)
				{
					case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.Valid:
					case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.ValidWithWarning:
                        CalMeasurementComplete = false;
						svs_commit();
                        mts.SetDrawOnIdleFlag(true);
                        // Polls every 20 ms until the status handler sets CalMeasurementComplete
                        // or a device clear occurs. The flag is reset before the commit so a
                        // completion left over from an earlier run cannot end this wait early,
                        // and one raised during or right after the commit is not lost.
                        while (!CalMeasurementComplete && !dcloccurred)
                        {
                            System.Threading.Thread.Sleep(20);
                        }
                        // A device clear ends the wait without throwing. The method still
                        // unregisters the handler and returns normally, so callers cannot tell it
                        // apart from a completed measurement except through this debug message.
                        if (dcloccurred)
                        {
                            svs_debugmsg("SVS:MultiStandard measurement aborted due to DCL");
                        }
						svs_registerEndOfMSTDMeasurementEvent(channel, type);
						return;
				}
				string statusMessage = svs_rfcalibratorptr(channel).NtwkExtraction.GetNetworkExtractionMessage(status);
				throw new Exception(statusMessage);
			}  // end of try
			catch(Exception ex)
			{
				// Covers the status exception thrown above as well as failures in Measure or the
				// commit. The handler is removed before rethrowing with the "SVS:Error in
				// measuring MSTD Standard," prefix and the original message.
				svs_registerEndOfMSTDMeasurementEvent(channel, type);
				string errMessage = "SVS:Error in measuring MSTD Standard," + ex.Message;
				throw new Exception(errMessage);
			}  // end of catch
		}
		/// <summary>
		/// Ignores the sender and the arguments, so any status event from the subscribed object
		/// counts as completion and ends the 20 ms polling loop in svs_CollectMultiStandardData.
		/// </summary>
		private void MultiStandardSetup_MeasurementStatusEvent(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType> e)
        {
            CalMeasurementComplete = true;
	   }
		
		
		/// <summary>
		/// Must remove the handler from the same object it was added to, so it repeats the type
		/// switch and the IsExternalPortsTestSetOn test of svs_CollectMultiStandardData. That
		/// setting must keep its value between the start and the end of a measurement. Removing
		/// with a new delegate works because delegates with the same target and method compare
		/// equal.
		/// </summary>
		private void svs_registerEndOfMSTDMeasurementEvent(int channel, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType type)
		{
			// Clears the completion flag so the next measurement starts from false even if the
			// handler fired late.
			CalMeasurementComplete = false;
			switch(type)
			{
				case(AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF):
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType>>(MultiStandardSetup_MeasurementStatusEvent);
				break;
				case(AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG):
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType>>(MultiStandardSetup_MeasurementStatusEvent);
				break;
				case(AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P):
				default:
					if(mts.Configuration.IsExternalPortsTestSetOn )
					{
						((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD4P).MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType>>(MultiStandardSetup_MeasurementStatusEvent);
					}
					else
					{
						((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P).MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MultiStandardMeasureType>>(MultiStandardSetup_MeasurementStatusEvent);
					}
				break;
			}
            // Ends the NI device control that svs_CollectMultiStandardData turned on at its start.
            mts.IsNiDeviceCtrl = false;
        }
						
		
		
		/// <summary>
		/// Trace 0 is Line1 and is fixed, so any attempt to change it throws. For other traces the
		/// value goes to UseLine2 on the object named by the type. Here D4P is chosen by the type
		/// itself, not by the test-set setting, and a type value not listed changes nothing.
		/// </summary>
		private void svs_set_line_state(int channel,int trace, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType type, bool value)
		{
			if (trace == 0)
			{
				throw new Exception("Line1 cannot be modified.");
			}
			
			switch(type)
			{
				case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF):
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).UseLine2 = value;
				break;
				case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG):
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).UseLine2 = value;
				break;
				case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P):
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P).UseLine2 = value;
				break;
				case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P):
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD4P).UseLine2 = value;
				break;
			}
			return;
		}
		
		
		/// <summary>
		/// Mirrors svs_set_line_state: trace 0 (Line1) always reports true. Other traces read
		/// UseLine2, and any unlisted type falls back to the D2P object.
		/// </summary>
		private bool svs_get_line_state(int channel, int trace, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType type)
		{
			if (trace == 0)
			{
				return(true);
			}
			switch(type)
			{
				case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeF):
				return(((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).UseLine2);
				case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeG):
				return(((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).UseLine2);
				case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD4P):
				return(((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD4P).UseLine2);					
				case (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.TypeD2P):
				default:
				return(((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P).UseLine2);
			}
		}
		
		
		
		
		// The following are for Limit Support
		
		//**********************
		// Limit Support
		//**********************
		public void  svs_addLimitSegment(int channel, int trace, int type, double X1, double X2)
		{
			// On a round graph the X range is forced to 0..1e12 and X1/X2 are ignored. Otherwise
			// the segment spans X1..X2. Every Y is set to 0 here and is filled in later by
			// svs_defineLimitLine on this last segment. The int type is cast to LimitTestType
			// without a range check.
			if (svs_graphisround(channel, trace))
			{
				
				svs_traceptr(channel, trace).LimitController.AddLimitSegment(0,0,1e12, 0, 0, 0,(AC_MiddleTierPublic.MTEnum.LimitTestType) type);
			}
			else
			{
				svs_traceptr(channel, trace).LimitController.AddLimitSegment(X1,0, X2, 0, 0, 0, (AC_MiddleTierPublic.MTEnum.LimitTestType) type);
			}
		}
		
		
		/// <summary>
		/// Appends a segment using the controller's own parameterless AddLimitSegment.
		/// </summary>
		public void svs_addLimitSegment(int channel, int trace, int LimitMode) 
		{
			svs_traceptr(channel, trace).LimitController.AddLimitSegment();
		}
		
		/// <summary>
		/// Zero-based index of the last segment: 3 segments → 2; an empty collection gives -1.
		/// </summary>
		public int svs_limlineidx(int channel, int trace)
		{
			return(svs_traceptr(channel, trace).LimitController.Count - 1);
		}
		
		/// <summary>
		/// Works on the last segment, normally the one just appended by svs_addLimitSegment, so at
		/// least one segment must exist. On a round graph only Y1 is used, as the radius. Otherwise
		/// Y1/Y2 go to the upper segment and Y12/Y22 to the lower-trace segment at the same index,
		/// so both collections must stay the same length.
		/// </summary>
		public void svs_defineLimitLine(int channel, int trace, float Y1, float Y2, float Y12, float Y22)
		{
		    AC_MiddleTierPublic.ITrace tmpptr = svs_traceptr(channel, trace); //temporarily store trace ptr
		    
			int idx = tmpptr.LimitController.Count - 1; //set idx to last segment
			AC_MiddleTierPublic.ILimitSegment tmpLimItem = tmpptr.LimitController.LimitCollection[idx]; // get item at index
			
			if (svs_graphisround(channel, trace))  // graph is a circle
			{
				tmpLimItem.CircleRadius = Y1; // sets circle radius
			}
			else
			{
				//this is a regular line
				tmpLimItem.Y1 = Y1; // set initial point on axis
				tmpLimItem.Y2 = Y2; // set point on axis corresponding to final point
									
				//if there's a second trace that found, set the Y coordinates
				if (svs_haslowergraph(channel, trace)) // lower graph found
				{
					//get the lower trace limit segment
					AC_MiddleTierPublic.ILimitSegment tmpLimItem2  = tmpptr.LimitController.LowerTraceLimitCollection[idx];
					tmpLimItem2.Y1 = Y12; //any floating point number
					tmpLimItem2.Y2 = Y22; //any floating point number
				}
			}		
		}
		
		/// <summary>
		/// Reads back what svs_defineLimitLine set on the last segment. A round graph gives a
		/// single radius value. A flat graph gives "Y1,Y2", or "Y1,Y2,Y12,Y22" when there is a
		/// lower graph, with each number formatted by svs_convertfloat.
		/// </summary>
		public string svs_querylimitline(int channel, int trace)
		{
		    AC_MiddleTierPublic.ITrace tmpptr = svs_traceptr(channel, trace); // temporarily store trace ptr
			int idx = tmpptr.LimitController.Count - 1; // set idx to last segment
			AC_MiddleTierPublic.ILimitSegment tmpLimItem = tmpptr.LimitController.LimitCollection[idx];

			string retstring = ""; 
			
			if (svs_graphisround(channel, trace)) // graph is a circle
			{
			  retstring += svs_convertfloat(tmpLimItem.CircleRadius, true);
			}
			else
			{
			  retstring = retstring + svs_convertfloat(tmpLimItem.Y1,true) + ",";
			  retstring += svs_convertfloat(tmpLimItem.Y2,true);
			  
			  //if there's a second trace, query the Y coordinates
			  if (svs_haslowergraph(channel, trace)) // lower graph found
			  {			  
				 AC_MiddleTierPublic.ILimitSegment tmpLimItem2 = tmpptr.LimitController.LowerTraceLimitCollection[idx];
				 retstring += ",";
				 retstring = retstring + svs_convertfloat(tmpLimItem2.Y1,true) + ",";	
				 retstring += svs_convertfloat(tmpLimItem2.Y2,true);
			  }
			}
			return retstring;
		}
		
		/// <summary>
		/// Same as svs_defineLimitLine but for a 1-based index: index 1 → element 0, index 3 →
		/// element 2. Index 0 or one past Count is out of range.
		/// </summary>
		public void svs_defineindexedline(int channel, int trace, int index, float Y1, float Y2, float Y12, float Y22)
		{
		    AC_MiddleTierPublic.ITrace tmpptr = svs_traceptr(channel, trace); // temporarily store trace ptr
		    AC_MiddleTierPublic.ILimitSegment tmpLimItem = tmpptr.LimitController.LimitCollection[index - 1]; // get limit segment at given index
			
			if (svs_graphisround(channel, trace)) // set circle radius
			{
				tmpLimItem.CircleRadius = Y1; // sets circle radius
			}
			else
			{
				//this is a regular line
				tmpLimItem.Y1 = Y1; // set initial point on axis
				tmpLimItem.Y2 = Y2; // set point on axis corresponding to final point
				
				//if there's a second trace that found, set the Y coordinates
				if (svs_haslowergraph(channel, trace)) // lower graph found
				{
					//get the lower trace limit segment
					AC_MiddleTierPublic.ILimitSegment tmpLimItem2 = tmpptr.LimitController.LowerTraceLimitCollection[index - 1];
					tmpLimItem2.Y1 = Y12; //any floating point number
					tmpLimItem2.Y2 = Y22; //any floating point number
				}
			}
		}
		
		/// <summary>
		/// The 1-based counterpart of svs_querylimitline, with the same field order: radius alone,
		/// or Y1,Y2 followed by the lower Y1,Y2 when a lower graph exists.
		/// </summary>
		public string svs_queryindexedline(int channel, int trace, int index)
		{
			AC_MiddleTierPublic.ITrace tmpptr = svs_traceptr(channel, trace); // temporarily store trace ptr
			AC_MiddleTierPublic.ILimitSegment tmpLimItem = tmpptr.LimitController.LimitCollection[index - 1]; // get limit segment at given index
			
			string retstring = ""; 
			
			if (svs_graphisround(channel, trace)) // graph is round
			{
			  retstring += svs_convertfloat(tmpLimItem.CircleRadius,true);
			}
			else
			{
			  retstring = retstring + svs_convertfloat(tmpLimItem.Y1,true) + ",";
			  retstring += svs_convertfloat(tmpLimItem.Y2,true);
			  //if there's a second trace get Y .
			  if (svs_haslowergraph(channel, trace)) // lower graph found
			  {  
			     AC_MiddleTierPublic.ILimitSegment tmpLimItem2 = tmpptr.LimitController.LowerTraceLimitCollection[index - 1];
				 retstring += ",";
				 retstring = retstring + svs_convertfloat(tmpLimItem2.Y1,true) + ",";	
				 retstring += svs_convertfloat(tmpLimItem2.Y2,true);
			  }
			}		
			return retstring;
		}

		

		/// <summary>
		/// Always reads the parameter from channel 0, after svs_getrawsparamptr clamps and remaps
		/// it. The same list then goes to three places: a temp file, DefMx slot memnum, and the
		/// memory data of trace on channel 0.
		/// </summary>
		private void svs_writesparamtodefmem(int trace, int param, int memnum)
		{
			System.Collections.Generic.List<FloatComplex> sparamarray = svs_getrawsparamptr(0, param, 0, 0, 0);
			svs_writesparamtofile(sparamarray, memnum);
			svs_writesparmtomem(sparamarray, memnum);
			svs_writesparmtotracemem(sparamarray, trace);
		}
		
		
		private void svs_writesparamtofile(System.Collections.Generic.List<FloatComplex> parm, int memnum)
		{
			// The name is TempPath followed directly by "mem" and the number, e.g. memnum 3 →
			// "<TempPath>mem3", so TempPath must already end in a separator. FileMode.Create
			// replaces any older file.
			string spath = string.Format("{0}mem{1}", mts.SystemPath.TempPath, memnum);

			using (FileStream s1 = new FileStream(spath, FileMode.Create, FileAccess.Write))
			{
				using (BinaryWriter wfile = new BinaryWriter(s1))
				{
					// Each point is written as two 4-byte floats, Real then Imag, in
					// BinaryWriter's little-endian layout: 201 points → 1608 bytes, with no header
					// or count.
					for (int i = 0, z = (int)parm.Count; i < z; i++)
					{
						FloatComplex fcx = parm[i];
						wfile.Write(fcx.Real);
						wfile.Write(fcx.Imag);
					}
				}
			}
    }
		
		private void svs_writesparmtomem(System.Collections.Generic.List<FloatComplex> parm, int memnum)
		{
		  // Memory numbers are 1-based: 1 → DefMx[0], 2 → DefMx[1]. 0 is not decremented and also
		  // maps to DefMx[0]. A negative number is not corrected.
		  if (memnum  > 0)
		  {
		    memnum--;
		  }
		  
		  // The list already stored in DefMx is cleared and refilled rather than replaced. Any
		  // reference handed out earlier by svs_getmemsparam therefore sees the new data.
		  System.Collections.Generic.List<FloatComplex> memparm = DefMx[memnum];
		  
		  // clear out memmory array if it has values
		  if (memparm.Count > 0)
		    memparm.Clear();
		    
		  
		  System.Diagnostics.Debug.Assert(memparm.Count == 0);
		  
		  int i = 0;
		  int j = parm.Count;
		  
		  // Copies every point in order, so the slot ends with exactly parm.Count entries.
		  while(j-- > 0)
		    memparm.Add(parm[i++]);
		}

		/// <summary>
		/// Flattens the points into interleaved floats [Re0, Im0, Re1, Im1, …] of length 2n: 3
		/// points → 6 floats. The result is written to trace memory on channel 0.
		/// </summary>
		private void svs_writesparmtotracemem(System.Collections.Generic.List<FloatComplex> parm, int trace)
		{
		  int j = 0, k = 0;
		  int n = parm.Count;
		  FloatComplex fc;
		  float[] fca = new float[2 * n];
		  
		  while(k < n)
		  {
		    fc = parm[k];
		    k++;
		    fca[j] = fc.Real;
		    j++;
		    fca[j] = fc.Imag;
		    j++;
		  }
		  
	  	  svs_traceptr(0, trace).SetTraceDataBeforeMemMath(fca);
		}
		
		/// <summary>
		/// Loads a DefMx slot into trace memory on channel 0, using the same 1-based mapping and
		/// interleaved layout. An empty slot leaves the trace data as it was.
		/// </summary>
		private void svs_writedefmxtotracemem(int trace, int memnum)
		{
		  if (memnum  > 0)
		  {
		    memnum--;
		  }
		  
		  System.Collections.Generic.List<FloatComplex> memparm = DefMx[memnum];
		  
		  int siz = memparm.Count;
		  
		  if(siz > 0)
		  {
            int j = 0,k = 0;
            FloatComplex fc;
            float[] fca = new float[2 * siz];

            while (k < siz)
            {
                fc = memparm[k];
                k++;
                fca[j] = fc.Real;
                j++;
                fca[j] = fc.Imag;
                j++;
            }
            
		   	svs_traceptr(0, trace).SetTraceDataBeforeMemMath(fca);
		  }

		}
		
		
		//***************************************
		// Remote Fast CW Data Buffer Retrieval
		//***************************************
		public System.Collections.Generic.List<FloatComplex> svs_getremotefastcwdataptr(int channel, int sparamnum,
		                                                                       int marker, int port, int reg)
		{
           // The buffer is selected by reg alone, and the list held by the internal buffer storage
           // is returned.
           return svs_internalbufferstorage().DataBufferPtr(reg);
		}
		
		/// <summary>
		/// Reports the first point of the streaming buffer that the internal storage currently
		/// marks as ready.
		/// </summary>
		public int svs_getremotefastcwdatafirstindex()
		{
		  int retval = 0;
		  retval = svs_internalbufferstorage().FirstPointOfReadyStreamingBuffer;
		  return(retval);
		}
		
		/// <summary>
		/// Reports the first index of the ready internal buffer. This is a separate value from the
		/// streaming-buffer point returned above.
		/// </summary>
		public int svs_getfirstindexofreadyintbuffer()
		{
		  int retval = 0;
		  retval = svs_internalbufferstorage().FirstIndexOfReadyInternalBuffer;
		  return(retval);
		}
		
		/// <summary>
		/// Passes the index to the internal buffer storage so it can record that data as read.
		/// </summary>
		public void svs_setremotefastcwdatahasbeenread(int index)
		{
		      svs_internalbufferstorage().DataHasBeenRead(index);
		}
		
		// Returns Streaming Buffer
		private System.Collections.Generic.List<FloatComplex> svs_getrawsparamptr(int channel, int sparamnum, int marker, int port, int reg)
		{
		  // Clamps the requested number into 1..43 before casting it to SparamTableEnum: 50 → 43,
		  // 0 or -2 → 1. When neither factory cal nor RF factory cal is active, cal and related
		  // entries are redirected to their raw-sweep counterparts; otherwise the cast value is
		  // used as is.
		  System.Collections.Generic.List<FloatComplex> retptr = null;
		  
		  bool IsFactoryCalOn = svs_appaccessptr(channel).TrCalibrator.CalStatus; // is factory cal on?
		  bool RFFacCalBeingApplied = svs_appaccessptr(channel).TrCalibrator.IsRFFactoryCalBeingApplied;	  
		  
		  // intercepts Raw Sweep Data if user attempts to access Cal data (?SPTC <channel> <n>)
		  if(sparamnum > 43)
		    sparamnum = 43;
		  else if(sparamnum < 1)
		    sparamnum = 1;
		    
		  AC_MiddleTierPublic.MTEnum.SparamTableEnum StreamData = ( AC_MiddleTierPublic.MTEnum.SparamTableEnum) sparamnum;
		  
		  // Returns Streaming Buffer
          if((!IsFactoryCalOn) && (!RFFacCalBeingApplied))
		  {
		    switch(StreamData) //  convert Cal (SPTC) section to Raw Sweep Sect. (SPTC)
		    {
		      case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_TRCALA:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_A;
		      break;
		      case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_TRCALB:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_B;
		      break;
		      case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_TRCALR1:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_R1;
		      break;
		      case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_TRCALR2:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_R2;
		      break;
              case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_P1CALA:
                  StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_P1A;
                  break;
              case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_P2CALA:
                  StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_P2A;
                  break;
              case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_P3CALA:
                  StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_P3;
                  break;
              case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_P4CALA:
                  StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_P4;
                  break;		      
		      case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_INTA1:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_INTA;
		      break;
              case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_4R1:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_1RAW;
		      break;
              case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_4R2:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_2RAW;
		      break;
              case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_4R3:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_3RAW;
		      break;
              case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_4R4:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_4RAW;
		      break;
		      case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_MX1:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_LIMX;
		      break;
		      case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_MY1:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_LIMY;
		      break;
		      case AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_ADC:
		        StreamData = AC_MiddleTierPublic.MTEnum.SparamTableEnum.SPT_ADC1;
		      break;
		      default:		      
		         // nothing for the rest we just return ptr
		      break;
		    }
          }
          // The DataBuffer list itself is returned, so callers share it with the channel's
          // S-parameter table.
          retptr = svs_appaccessptr(channel).SparamData[StreamData].DataBuffer;
          return(retptr);
		}
		
		
		/// <summary>
		/// Returns the stored DefMx list itself, using the 1-based mapping (0 and 1 both → slot 0).
		/// Later writes by svs_writesparmtomem show up in the returned list.
		/// </summary>
		public System.Collections.Generic.List<FloatComplex> svs_getmemsparam(int memnum)
		{
		  if (memnum > 0)
		  { 
		    memnum--;
		  }
		  return(DefMx[memnum]);
		}
		
		
		/// <summary>
		/// Point count of a memory slot, with the same number mapping as svs_getmemsparam.
		/// </summary>
		private int svs_getmemsparamcount(int memnum)
		{
		  if (memnum > 0)
		  { 
		    memnum--;
		  }
		  
		  return(DefMx[memnum].Count);
		}
		
		/// <summary>
		/// Builds a text report in TempPath + "image.txt", overwritten on each call and written as
		/// ASCII. It holds the current time in the "G" format, model and options, version and
		/// serial number, a blank line, and then either "No Error" or each queued message from
		/// index 0 to count-1. The file path is returned.
		/// </summary>
		public string svs_geterrorqueue()
		{
			string fullname = mts.SystemPath.TempPath + "image.txt";
			
			using(FileStream exstream = new FileStream(fullname, FileMode.Create, FileAccess.Write))
			{
			
				using(StreamWriter exfile = new StreamWriter(exstream, Encoding.ASCII))
				{
				
					
					exfile.WriteLine(DateTime.Now.ToString("G")); // prints time and date
					exfile.WriteLine("MODEL: " + mts.Configuration.ModelType.ToString() + "  OPTIONS: " + svs_CreateOptionString(false));
					exfile.WriteLine("SOFTWARE VER: " + mts.Configuration.VersionNumber + "  SER NUM: " + mts.Configuration.SerialNum);
					exfile.WriteLine();
				
					int count;
				
					count = svserq.error_count(); // how many errors in queue
					if (count == 0)
					{
						// There was no error in the Queue
						exfile.WriteLine("No Error");
					}
					else
					{
						// print out error messages in Queue
						for (int k = 0; k < count; k++)
						{
							exfile.WriteLine(svserq.read_message(k));  
						}
					}
				}  // End using StreamWriter exfile
			} // End using exstream

            return(fullname);
        }
		
		
		/// <summary>
		/// Returns three fields (mean, standard deviation, peak-to-peak), each right-aligned in 14
		/// characters with six decimals in exponent form: 1.5 → " 1.500000E+000". With statistics
		/// display off, or with an upper graph, getupper false and a dither other than
		/// TopBottomAndLowerGraph, all three stay 0.
		/// </summary>
		public string svs_formstatisticsstring(int channel, int trace, bool getupper)
		{
			string retstring = "";
			float meanval = 0;
			float devval = 0;
			float pktopkval = 0;
			
			IStatistic statptr = svs_traceptr(channel, trace).MarkerCollection.StatisticInfo; // points to statistic Info associated with a marker ptr
			AC_MiddleTierPublic.MTEnum.GraphDither dith = ((IApplication)svs_channelptr(channel).TransmisionReflection).GetGraphDither(trace); // gets graph dither
			bool statdisplay = svs_traceptr(channel, trace).MarkerCollection.StatisticInfo.IsStatisticDisplay; // is statistic display on
			AC_MiddleTierPublic.MTEnum.GraphTypeEnum topgraphtype = svs_traceptr(channel, trace).GraphType; // the graph type that we are looking at
			
			if (statdisplay) // statistics are being displayed
			{
				// A lower graph type always selects the lower statistics, so getupper has no
				// effect when the trace shows one of these five lower graphs.
				if (topgraphtype == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag_Lower
					     || topgraphtype ==  AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Delay_Lower
					     || topgraphtype ==  AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar_Lower
					     || topgraphtype ==  AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_Lower
					     || topgraphtype ==  AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase_Lower) // a lower graph type is seen
				{
					meanval = statptr.LowerMeanValue;
					devval = statptr.LowerStdDeviationValue;
					pktopkval = statptr.LowerPeakToPeakValue;
				}	
				else if (getupper) // want stats upper trace
				{
					meanval = statptr.UpperMeanValue;
					devval = statptr.UpperStdDeviationValue;
					pktopkval = statptr.UpperPeakToPeakValue;
				}
				else if (dith == AC_MiddleTierPublic.MTEnum.GraphDither.TopBottomAndLowerGraph)
				{
					meanval = statptr.LowerMeanValue;
					devval = statptr.LowerStdDeviationValue;
					pktopkval = statptr.LowerPeakToPeakValue;			
				}		
			}
			
			retstring = String.Format("{0,14:E6},{1,14:E6},{2,14:E6}", meanval,devval,pktopkval);
			return(retstring);
		}


		/// <summary>
		/// Uses the class fields svs_innerFile, svs_outerFile and svs_adapterlength as they
		/// currently stand. They must be set before this is called, and the removal runs on the
		/// channel's RF calibrator.
		/// </summary>
		private void svs_removeadapter(int channel)
		{
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator xrfcal = svs_rfcalibratorptr(channel);
            string fspfilea = svs_innerFile;
            string fspfileb = svs_outerFile;
            double leng = svs_adapterlength;
            xrfcal.PerformManualAdapterRemoval(fspfilea, fspfileb, leng);
		}
	}

}
