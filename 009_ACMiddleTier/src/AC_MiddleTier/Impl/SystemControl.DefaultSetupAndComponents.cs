using System;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;
using Mobius_USB_Interface_ONEPort;
using AC_MiddleTierPublic.Utilities;
using System.Collections.Generic;
using BrireZo;
namespace AC_MiddleTier.Impl
{
    internal partial class SystemControl : MTSerializable, ISystemControl,
                               ISerializable
    {      
        /// <summary>
        /// Resets one channel to its preset state. Most steps run in their own try block so that a
        /// failure in one still lets the rest run; the last exception caught is kept in exSave for
        /// the caller. A VNAArgumentException from the model switch and an EmbeddingDeembedding
        /// failure are logged but not stored.
        /// </summary>
        private void DefaultChannelSetup(ChannelEnum ch, bool ForceCommit, ref Exception exSave)
        {
            MtELWrapper.WriteInfoToEventLog("Entering ForChannel loop of DefaultSetup for ." + ch.ToString());
			((AC_MiddleTier.Impl.Channel)this.channelCollection[ch]).SetToDefault();
			// Segments are cleared before SetToDefault is applied to the same sweep object.
			AC_MiddleTier.Impl.Sweep.LinearSegSweep segSweepToClear = (AC_MiddleTier.Impl.Sweep.LinearSegSweep)this.channelCollection[ch].TransmisionReflection.LinearSegmentedSweep;
			segSweepToClear.ClearAllSegmentsForPreset();
			AC_MiddleTier.Impl.Sweep.LinearSegSweep segSweepToDefault = (AC_MiddleTier.Impl.Sweep.LinearSegSweep)this.channelCollection[ch].TransmisionReflection.LinearSegmentedSweep;
			segSweepToDefault.SetToDefault();
			MtELWrapper.WriteInfoToEventLog("After Clearing for segmented Sweep DefaultSetup.");
            // The application type is set before CurrentApplication is read, so app below refers
            // to the TransReflection application.
            channelCollection[ch].ApplicationType =
                ApplicationEnum.TransReflection;
            IApplication app = channelCollection[ch].CurrentApplication;
            channelCollection[ch].TransmisionReflection.RFCalibrator.SetToDefault();
						if (this.m_ValleNor == ValleNor.NIVNA_5048) {
							AC_MiddleTier.Impl.PostProcessing.ImpedanceTransformation impedanceTransformation = (AC_MiddleTier.Impl.PostProcessing.ImpedanceTransformation)this.channelCollection[ch].TransmisionReflection.ImpedanceTransformation;
							impedanceTransformation.SetToDefault(); MtELWrapper.WriteInfoToEventLog("After SetToDefault of RFCalibrator DefaultSetup.");
						}
						AC_MiddleTier.Impl.PostProcessing.ReferencePlane referencePlane = (AC_MiddleTier.Impl.PostProcessing.ReferencePlane)app.ReferencePlane;
						referencePlane.SetToDefault();
						AC_MiddleTier.Impl.TraceCollection traceCollection = (AC_MiddleTier.Impl.TraceCollection)app.TraceCollection;
						traceCollection.SetToDefault();
						MtELWrapper.WriteInfoToEventLog("After setToDefault of traceCollection DefaultSetup.");

						if (m_ValleNor == ValleNor.NIVNA_5038)
						{
							app.SubChannelLayout = ChannelSubChannelLayoutEnum.SingleSubChannelLayout;
						}
						else
						{
							app.SubChannelLayout = ChannelSubChannelLayoutEnum.SingleSubChannelWTraceLayout;
						}
            app.SweepType = SweepTypeEnum.Freq; MtELWrapper.WriteInfoToEventLog("After Changing sweeptype.");
            app.LinearFrequencySweep.CwMode.IsCwOn = false;
            MtELWrapper.WriteInfoToEventLog("After Setting cwmode ot false DefaultSetup.");
            app.LinearFrequencySweep.CwMode.NumPoints = 1;
            // Every listed case just breaks, so this try block currently does nothing.
            try
            {
                switch(m_ValleNor)
                {
                    case ValleNor.ValleNorMobius:
                    case ValleNor.NIVNA_5038:
                    case ValleNor.NIVNA_5048:
                        break;
                } // end switch
            }
            catch (VNAArgumentException) { /* these errors are ignored */ }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default MS in defaultSetup() routine during Preset.", e);
            }
            MtELWrapper.WriteInfoToEventLog("Setting AppConfigType DefaultSetup.");
            app.AppConfigType = AppConfigType.Standard;
            MtELWrapper.WriteInfoToEventLog("After AppConfigType DefaultSetup.");
            if (ValleNor == ValleNor.ValleNorMobius ||
                (ValleNor == ValleNor.NIVNA_5048))
            {
                try
                {
                    MtELWrapper.WriteInfoToEventLog("Getting ready for MS DefaultSetup.");
                    // The multiple-source default applies only on Mobius or 5048 hardware with
                    // option 007 installed.
                    if (Configuration.OptionsAvailable.ReceiverOffset_007)	
					{
							AC_MiddleTier.Impl.MultipleSourceControl multipleSource = (AC_MiddleTier.Impl.MultipleSourceControl)app.MultipleSource;
							multipleSource.SetToDefault();
					} // end if Option_007 installed
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to default MS in defaultSetup() routine.", e);
                    exSave = e;
                } // end catch

                finally { MtELWrapper.WriteInfoToEventLog("After default MS in default setup."); }
            }  // end finally

            // Sweep Range based on the current SystemConfiguration objects values.
            try
            {
                FrequencySweep fs = (FrequencySweep)app.LinearFrequencySweep.Frequency;
                // The validator limits are widened first, using the fudged source limits, so that
                // the start and stop values assigned next pass validation.
                fs.StartFrequencyValidator.ValidationSpec.Min = ((SystemConfiguration)Configuration).GetLowSrcFreqFudge();
                fs.StopFrequencyValidator.ValidationSpec.Max = ((SystemConfiguration)Configuration).GetHighSrcFreqFudge();
                app.LinearFrequencySweep.Frequency.StartFreq = ((SystemConfiguration)Configuration).GetLowSrcFreq();
                app.LinearFrequencySweep.Frequency.StopFreq = ((SystemConfiguration)Configuration).GetHighSrcFreq();
                app.LinearFrequencySweep.CwMode.CwFrequency = ((SystemConfiguration)Configuration).GetLowSrcFreq();
                // Preset point count is 201.
                app.LinearFrequencySweep.Frequency.NumPoints = 201;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught when trying to set freq related items in defaultSetup() routine.", e);
                exSave = e;
            }
            finally { MtELWrapper.WriteInfoToEventLog("After setting freq. related items in defaultSetup routine."); }

            try
            {
                ((ChanMarker)((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ch]).DefaultSetup();
            }
            catch (Exception e)
            {
                exSave = e;
                MtELWrapper.WriteErrorToEventLog("Exception caught in default setup of Markers.", e);
            }
            finally { MtELWrapper.WriteInfoToEventLog("After setting markers related items in defaultSetup routine."); }

            // here for now, for consistency with serialization
            // must go AFTER source fudging per above statement
            if (m_ValleNor == ValleNor.ValleNorMobius ||
                m_ValleNor == ValleNor.NIVNA_5048 ||
                m_ValleNor == ValleNor.NIVNA_5038)
            {
                // Per the note above, the receiver cal module is reset after the source-frequency
                // limits have been changed.
                try
                {
                    AC_MiddleTier.Impl.PostProcessing.RcvrCalModule rcvrCalModule = (AC_MiddleTier.Impl.PostProcessing.RcvrCalModule)app.RcvrCalModule;
                    rcvrCalModule.SetToDefault();
                }
                catch (Exception e)
                {
                    exSave = e;
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set RcvrCalModule related items in defaultSetup routine.", e);
                }
                finally { MtELWrapper.WriteInfoToEventLog("After setting rcvr cal. related items in defaultSetup routine."); }
            }

            if (m_ValleNor == ValleNor.NIVNA_5048)
            {
                try
                {

                    ExtAnalogOut extAnalogOut = (ExtAnalogOut)channelCollection[ch].ExtAnalogOut;
                    extAnalogOut.SetToDefault();
                }
                catch (Exception e)
                {
                    exSave = e;
                    MtELWrapper.WriteErrorToEventLog("Exception caught in default setup of external analog out.", e);
                }
                finally { MtELWrapper.WriteInfoToEventLog("After setting ext. analog items in defaultSetup routine."); }

                try
                {
                    SweepTime sweepTime = (SweepTime)app.SweepTime;
                    sweepTime.SetToDefault();
                }
                catch (Exception e)
                {
                    exSave = e;
                    MtELWrapper.WriteErrorToEventLog("Exception caught in default setup of sweeptime objects.", e);
                }
                finally { MtELWrapper.WriteInfoToEventLog("After setting sweeptime related items in defaultSetup routine."); }

                if (Configuration.OptionsAvailable.ReceiverOffset_007)
                {
                    try
                    {
                        TestSetControl testSet = (TestSetControl)((IApplication)channelCollection[ch].TransmisionReflection).TestSet;
                        testSet.SetToDefault();
                    }
                    catch (Exception e)
                    {
                        exSave = e;
                        MtELWrapper.WriteErrorToEventLog("Exception caught in default setup of panorama.", e);
                    }
                }
            }


            try
            {
                AC_MiddleTier.Impl.PostProcessing.SParameterProcessing averaging = (AC_MiddleTier.Impl.PostProcessing.SParameterProcessing)app.Averaging;
                averaging.SetToDefault();
                // Preset IF bandwidth is 1000.
                app.IFBWVal = 1000;
                app.PostProcessingPriority = PostProcessingTypeEnum.SParamFirst;
                PortPowerCollection portPowerCollection = (PortPowerCollection)app.LinearFrequencySweep.PortPowerCollection;
                portPowerCollection.SetToDefault();
                SweepTime appSweepTime = (SweepTime)app.SweepTime;
                appSweepTime.SetToDefault();
            }
            catch (Exception e)
            {
                exSave = e;
                MtELWrapper.WriteErrorToEventLog("Exception caught in defaulting averaging", e);
            }
            finally
            {
                MtELWrapper.WriteInfoToEventLog(
                    "After setting averaging and power related items in defaultSetup routine.");
            }

            try
            {
								AC_MiddleTier.Impl.Sweep.LinearPowerSweep linearPowerSweep = (AC_MiddleTier.Impl.Sweep.LinearPowerSweep)channelCollection[ch].TransmisionReflection.LinearPowerSweep;
                linearPowerSweep.SetToDefault();
            }
            catch (Exception e)
            {
                exSave = e;
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set LinearPowerSweep related items in defaultSetup routine.", e);
            }
            finally { MtELWrapper.WriteInfoToEventLog("After setting linearpowersweep related items in defaultSetup routine."); } // end finally

            try
            {
                AC_MiddleTierPublic.IApplication transRefl = channelCollection[ch].TransmisionReflection;
                transRefl.PostProcessingPriority = PostProcessingTypeEnum.SParamFirst;
                transRefl.GroupDelayPriority = GroupDelayOrderTypeEnum.GroupDelayAfterSmoothing;		
            }
            catch (Exception e)
            {
                exSave = e;
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set postprocessing related items in defaultSetup routine.", e);
            }
            finally { MtELWrapper.WriteInfoToEventLog("After setting postprocessing related items in defaultSetup routine."); } // end finally
						if (m_ValleNor == ValleNor.NIVNA_5048)
						{
							try
							{
								AC_MiddleTier.Impl.PostProcessing.NByN nByN = (AC_MiddleTier.Impl.PostProcessing.NByN)app.NByNApp;
								nByN.SetToDefault();
							}
							catch (Exception e)
							{
								exSave = e;
								MtELWrapper.WriteErrorToEventLog("Exception caught in defaulting NByN", e);
							}
						}
						try
						{
							AC_MiddleTier.Impl.GainRanging gainRanging = (AC_MiddleTier.Impl.GainRanging)app.GainRanging;
							gainRanging.SetToDefault();
						}
						catch (Exception e)
						{
							exSave = e;
							MtELWrapper.WriteErrorToEventLog("Exception caught in defaulting GainRanging", e);
						}
						if (ValleNor == ValleNor.ValleNorMobius ||
								(ValleNor == ValleNor.NIVNA_5048) ||
								ValleNor == ValleNor.NIVNA_5038)
						{
							try
							{
								AC_MiddleTier.Impl.PostProcessing.EmbeddingDeembedding embedding = (AC_MiddleTier.Impl.PostProcessing.EmbeddingDeembedding)channelCollection[ch].TransmisionReflection.EmbeddingDeembedding;
								embedding.DefaultSetup();
							}
							catch (Exception e)
							{
								MtELWrapper.WriteErrorToEventLog("Exception caught in defaulting EmbeddingDeembedding", e);
							}
						}
						// Only the active channel is committed here; DefaultSetup commits the
						// others through the final ForceCommit.
						if (ForceCommit) {
							app.Commit();
						}
        }
        /// <summary>
        /// System-wide preset. Exceptions from the steps are collected in exSave and rethrown at
        /// the end; the outer catch then only logs them, so callers never see the failure. The 10
        /// MHz reference is set outside that try, so it still runs after an error.
        /// </summary>
        private void DefaultSetup()
        {
            Exception exSave=null;
            try
            {
                MtELWrapper.WriteInfoToEventLog("Entering DefaultSetup.");
                try
                {
                    // Troubleshooting mode is left before the preset, without restoring the saved
                    // state.
                    if (Diagnostics.TroubleShooting.InTroubleShootingMode)
						{
							AC_MiddleTier.Impl.TroubleShooting troubleShooting = (AC_MiddleTier.Impl.TroubleShooting)Diagnostics.TroubleShooting;
							troubleShooting.ExitTroubleshootingWithoutDeserialization();
						}
                }
                catch (Exception e)
                {
                    exSave = e;
                    MtELWrapper.WriteErrorToEventLog("Exception caught in deserialization for troubleshooting in DefaultSetup.", e);
                }


                SetToDefault();
                channelCollection.ChannelLayout = ChannelSubChannelLayoutEnum.SingleSubChannelLayout;
                // The active channel is fixed to Channel1 before the loop, so Channel1 is the one
                // committed inside DefaultChannelSetup.
                channelCollection.ActiveChannelNumber = ChannelEnum.Channel1;
                MtELWrapper.WriteInfoToEventLog("After SettingActiveChan DefaultSetup.");

                // Covers every channel from Channel1 up to but excluding NumOfValidChannels.
                for (ChannelEnum ch = ChannelEnum.Channel1; ch < ChannelEnum.NumOfValidChannels; ch++)
                {
                    bool ForceCommitOnThisChannel =
                        (channelCollection.ActiveChannelNumber == ch);
                    DefaultChannelSetup(ch, ForceCommitOnThisChannel, ref exSave);
                    MtELWrapper.WriteInfoToEventLog("After first force commit called in default setup.");
                } // end for

                // On 5038, the number of display channels is taken from the hardware when the
                // mobius2 interface reports channel support.
                if ((m_ValleNor == ValleNor.NIVNA_5038) &&
                    (mobius2 != null) && (mobius2.ChannelsSupported))
                {
                    channelCollection.NumOfDisplayChannels = (int)((DataFilter)mobius2).ChannelsAvailable;
                } // end if

                // Cal kits are reset on UNK. Under NOSAVE during initialization, they are reset
                // only when loading from the cache fails. Any other preset type leaves them
                // unchanged.
                if (PresetSetting.Type == PresetSetupEnum.UNK)
                { // Do the later part of defaultSetup() ONLY if shutdown was successful.
                    CalKitAccess.SetToDefault();
                } // end if
                else if ((PresetSetting.Type == PresetSetupEnum.NOSAVE) &&
                         (InitializationPhase))
                { // NOSAVE case is added in so that VNA will recover from a bad cal file.
                  // In NOSAVE case, offset data will be loaded from saves state only if it
                  // is found in the .htm file.  Return NO_FILE on failure.
                  // InitFromCache() will also load the cal set name.
                    if (!((AC_MiddleTier.Impl.PostProcessing.Calibration.CalKitAccessPoint) calKitAccess).InitFromCache())
                    {
                        CalKitAccess.SetToDefault();
                    } // end if
                } // end else
                if (m_ValleNor == ValleNor.NIVNA_5048)
                {
                    try
                    {
                        FactoryCal factoryCalibration = (FactoryCal)factoryCal;
                        factoryCalibration.DefaultSetup();
                    }  // end try
                    catch (Exception e)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in DefaultSetup when trying to default factory cal.", e);
                    }  // end catch
										GpibData gpib = (GpibData)gpibData;
										gpib.DefaultSetup();
                } // end if

                try
                {

										// Only the first two ports, indexes 0 and 1, have their
										// attenuators zeroed.
										for (int i = 0; i < 2; i++)
										{
											this.SystemPortCollection[(PortNumberEnum)i].Attenuation.TestAttenuator = 0; //# The attenuator value flag.
											this.SystemPortCollection[(PortNumberEnum)i].Attenuation.RefAttenuator = 0; //# The attenuator value flag.
											this.SystemPortCollection[(PortNumberEnum)i].Attenuation.Attenuator3 = 0; //# The attenuator value flag.
											this.SystemPortCollection[(PortNumberEnum)i].Attenuation.Attenuator4 = 0; //# The attenuator value flag.
										}

                    
                } // end try
                catch (Exception e)
                {
                    exSave = e; 
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set attenuator related items in defaultSetup routine.", e);
                }
                finally { MtELWrapper.WriteInfoToEventLog("After setting attenuations related items in defaultSetup routine."); }

                TouchScreenEnable = true;
                if (colorConfiguration != null)
                {
                    colorConfiguration.ResetColorToDefault();
                }
                Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = true;
                MarkerController.MarkerTable = false;
								AC_MiddleTier.Impl.Sweep.HoldConfiguration holdConfiguration = (AC_MiddleTier.Impl.Sweep.HoldConfiguration)HoldSetup;
								holdConfiguration.SetToDefault();
                if (GpibSetup != null)
                {
									GPIBConfiguration gpibConfiguration = (GPIBConfiguration)GpibSetup;
									gpibConfiguration.DefaultSetup(false);
                } // end if
                // The cast must match the model: 5048, 5038 and WildCat hold a plain Trigger,
                // Mobius holds a TriggerEnhanced. Other models leave the trigger untouched.
                if (m_ValleNor == ValleNor.NIVNA_5048 ||
                    m_ValleNor == ValleNor.NIVNA_5038 ||
                    m_ValleNor == ValleNor.ValleNorWildCat)
                {
                    // Trigger
                    Trigger standardTrigger = (Trigger)Trigger;
                    standardTrigger.SetToDefault();  
                }
								else if (m_ValleNor == ValleNor.ValleNorMobius)
								{
										TriggerEnhanced enhancedTrigger = (TriggerEnhanced)Trigger;
										enhancedTrigger.SetToDefault();
								} 
                TriggerOut.SetToDefault();
                // Turn DisplayFrequencyLabel to ON
                isDisplayFreqLabel = true;
                if (DisplayFrequencyLabelEvent != null)
                {
                    DisplayFrequencyLabelEvent(this, new OneParamEventArg<bool>(isDisplayFreqLabel));
                } // end if

                // Turn off Frequency Blanking 
                isFrequencyBlanking = false;
                // The backing field is written directly, which bypasses the setter's one-way rule,
                // and listeners are told about the change.
                if (BlankFrequencyEvent != null)
                {
                    BlankFrequencyEvent
                        (this,
                         new ThreeParamEventArgs <bool, ChannelEnum, ApplicationEnum >
                         (isFrequencyBlanking, ChannelEnum.SystemChannel, ApplicationEnum.SystemApplication));
                } // end if

                SystemState = SystemStateEnum.Default;
                
                // Commits the current application of the active channel once all settings are in
                // place.
                ForceCommit(this.channelCollection.ActiveChannel.CurrentApplication.ChannelNumber); //This specific case will always set the current app on the active channel.
                MtELWrapper.WriteInfoToEventLog("After 2nd Forcecommit in DefaultSetup.");
                // For exception mechanism and sync problems break.
                if (exSave != null)
                {
                    // Rethrown only so that the catch below logs it.
                    throw exSave;
                } // end if
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Default setup of systemcontrol", e);
            }
            finally { MtELWrapper.WriteInfoToEventLog("Exiting DefaultSetup."); }
            // For 5048 and 5038
            if (m_ValleNor == ValleNor.NIVNA_5048 ||
                m_ValleNor == ValleNor.NIVNA_5038)
            {
                try
                {
									SetTenMHzReference(TenMHzReference.Internal);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error setting frequency reference to Internal during Preset",e);
                }
            }
        }
        /// <summary>
        ///  Set system limit controller to defaults
        /// </summary>
        private void DefaultLimitLines()
        {

            // Turns off the rear-panel output and the fail indicator, then clears, disables and
            // hides every limit line of every channel.
            SystemLimitController sysLimitController = (SystemLimitController)SystemLimitController;
            sysLimitController.SetRearPanelOutputToDefault();
            SystemLimitController.HideFailSign();
            foreach (IChannelLimitController cntrlr in SystemLimitController.ChannelLimitControllers)
            {
                foreach (ILimitController limitController in cntrlr)
                {
                    limitController.ClearAll();
                    limitController.TestOff();
                    limitController.Hide();
                } // end foreach loop in channel
            } // end foreach loop in system
        }
        /// <summary>
        /// Sets User defined power on file
        /// </summary>
        /// <param name="path"> file of the user created power on dat</param>
        /// <returns>True if the operation was successfull else false</returns>
        public bool SetUserdefPowerOnFile(string path)
        {
            bool rVal = true;       
            try
                {
                    // The path is stored only when the file passes the compatibility check against
                    // the serialization path. A failed check or any exception returns false.
                    if (SerializerDeserializerFilesHandler.VerifyCompatibility (SystemPath.SerializationPath, path, this )) 
                    {
                        PowerOnSetting.SetUserSavedSetupPath(path); 
                    }
                    else
                    {
                        rVal = false;
                    }
                    
                } // end try
            catch(Exception)
                {
                    rVal = false;
                }
            return rVal;
            } // end SetUserdefPowerOnFile

        /// <summary>
        /// No operation here
        /// </summary>
        /// <param name="FileName">the file which contains the systemcontrol object</param>
        public void SaveState(string FileName)
        {
           // nothing to do
        }

        /// <summary>
        /// No operation here
        /// </summary>
        /// <param name="FileName">the file which contains the systemcontrol object</param>
        public void RecallState(string FileName)
        {
           // nothing to do
        }

				void ISystemControl.RecallState(string FileName)
				{

				}

				void ISystemControl.SaveState(string FileName)
				{

				}



        /// <summary>
        /// Status of iflog amp gain correction
        /// </summary>
        public bool IsGaining
        {
            get
            {
                return isGaining;
            }
            set { isGaining = value; }
        } // end IsGaining

        /// <summary>
        /// get/set to on/off the frequency blanking 
        /// </summary>
        public bool IsBlankFrequency
        {
            get
            {
                return isFrequencyBlanking;
            }  // end get
            set
            {

                try
                {
                    // The flag is one-way: once true, any set throws a warning exception,
                    // including a set back to true. The finally block still raises the action flag
                    // and the event, carrying the unchanged value.
                    if (isFrequencyBlanking == false)
                    {   // Frequency Blanking flag can only be turned from false to true. 
                        isFrequencyBlanking = value;
                    
                    } // end if
                    else
                    {
                        throw new VNASystemException
                            (ExceptionEnum.WarmingException,
                             "Must Reboot to change FrequencyBlanking",
                             "IsFrequencyBlanking");
                    } // end else

                }  // end try
                finally
                { //non-changeable objects

									// Runs even when the setter throws, so listeners always
									// receive the current state.
									ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSystemMeasConfig);
									if (BlankFrequencyEvent != null)
									{
													ThreeParamEventArgs<bool, ChannelEnum, ApplicationEnum> blankingArgs = new ThreeParamEventArgs<bool, ChannelEnum, ApplicationEnum>(isFrequencyBlanking, ChannelEnum.SystemChannel, ApplicationEnum.SystemApplication);
													BlankFrequencyEvent(this, blankingArgs);
									} 
                } // end finally
            }  // end set
        } // end IsBlankFrequency
        
        /// <summary>
        /// Define whether we display frequency display label or not.
        /// </summary>
        public bool IsDisplayFrequencyLabel
        {
            get
            {
                return isDisplayFreqLabel;
            }  // end get

            set
            {
                try
                {
                    // The event in the finally block fires on every set, even when the value does
                    // not change.
                    isDisplayFreqLabel = value;

                }  // end try
                finally
                {
                    if (DisplayFrequencyLabelEvent != null)
                    {
                        DisplayFrequencyLabelEvent
                            (this,
                             new OneParamEventArg<bool>(isDisplayFreqLabel));
                    } // end if
 
                } // end finally

            }  // end set
        } // end IsDisplayFrequencyLabel


				public bool IsIFBWEnhancer
				{
					get
					{
						return isIFBWEnhancer;
					} // end get
					set
					{
						try
						{
							// Besides the action flag, SettingChanges is needed so the new value
							// reaches the collection.
							isIFBWEnhancer = value;
						} // end try

						finally
						{
							// non-changeable objects
							ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSystemMeasConfig);

							//The most recent experiments showed that ActionFlag alone is not sufficient to ensure that this flag passes from UI to the collection.
							ActionClass.SettingChanges();

							// Volatile 
							if (IsIFBWEnhancerChangeEvent != null)
							{
								OneParamEventArg<bool> enhancerArgs = new OneParamEventArg<bool>(isIFBWEnhancer);
								IsIFBWEnhancerChangeEvent(this, enhancerArgs);
							} // end if
						} // end finally

					}  // end set
				} // end IsIFBWEnhancer

        // inheritdoc ISystemControl
        public ISystemPortCollection SystemPortCollection
        {
            get { return systemPortCollection; }
						set{systemPortCollection = value;}
        }

        /// <summary>
        /// Gets the cal kit access point
        /// </summary>
        public ICalKitAccessPoint CalKitAccess
        {
            get
            {
                // Created on first access and reused afterwards; without a lock, concurrent first
                // access could create two instances.
                if (calKitAccess == null)
                {
                    calKitAccess =
                        new CalKitAccessPoint(this);
                } // end if

                return calKitAccess;
            }  // end get
        } // end CalKitAccess
        /// <summary>
        /// Used to provide access to Characterization object on a per-channel basis
        /// </summary>
        public ICharacterization Characterization
        {
            get
            {
                if (characterization == null)
                {
                    // Created lazily from the autocal and default-data paths.
                    characterization = new Characterization(
                        SystemPath.AutocalPath,
                        SystemPath.DefaultData,
                        SysCtrl);
                } // end if
                                                                
                return characterization;
            } // end get
            
        } // end Characterization




        /// <summary>Gets or sets ChannelCollection</summary>
        public IChannelCollection ChannelCollection
        {
            get { return channelCollection; }
			internal set {channelCollection = value;
							// Subscribe this control method event to the fire chanels change event.
							if ((ValleNor == ValleNor.NIVNA_5038) && (channelCollection != null))
							{
								this.channelCollection.ActiveChannelChangeEvent += new EventHandler(this.channels_ActiveChannelChangeEvent);
							}
						}
        } // end ChannelCollection

        /// <summary>Gets or sets ActionClass</summary>
				public IIActionClass ActionClass
				{
					get {
							return this.systemAction;
					}
				   set {
							this.systemAction = value;
							if (systemAction != null)
							{
								// Each assignment adds a handler and none is removed, so assigning
								// the same object twice makes the handler fire twice.
								systemAction.OnSettingChanges += new EventHandler(systemAction_OnSettingChanges);
							}
					}
				}

        ///<summary>
        /// Event handler for IActionClass.OnSettingChanges
        /// </summary>
        /// <param name="sender">IIActionClass Event Source</param>
        void systemAction_OnSettingChanges(object sender, EventArgs e)
        {
            if (OnSettingChange != null)
            {
                // Reports the active channel's application type under the system channel after
                // each settings change.
                OnSettingChange
                    (this,
                     new TwoParamEventArgs <ChannelEnum ,ApplicationEnum>
                     (ChannelEnum.SystemChannel, ChannelCollection.ActiveChannel.ApplicationType));
            } // end if
        } // end systemAction_OnSettingChanges

        /// <summary>Gets or sets Trigger</summary>
        public ITrigger Trigger
        {
            get { return trigger; }
            set { trigger = value; }
        } // end Trigger

        /// <summary>Gets or sets TriggerOut</summary>
        public ITriggerOut TriggerOut
        {
            get { return triggerOut; }
            set { triggerOut = value; }
        } // end TriggerOut

        /// <summary>Gets or sets SystemConfiguration</summary>
        public ISystemConfiguration Configuration
        {
            get { return systemConfiguration; }
            set
            {
                systemConfiguration = value;
                if (systemConfiguration != null)
                {
                    // Removing each handler before adding it keeps repeated assignment of the same
                    // configuration from subscribing twice.
                    systemConfiguration.SerialNumChangeEvent -= new EventHandler(ChangeUsbSerialNum);
                    systemConfiguration.SystemPortConnectorChangeEvent -= new EventHandler(systemConfiguration_SystemPortConnectorChangeEvent);
                    systemConfiguration.SerialNumChangeEvent += new EventHandler(ChangeUsbSerialNum);
                    systemConfiguration.SystemPortConnectorChangeEvent += new EventHandler(systemConfiguration_SystemPortConnectorChangeEvent);
                } // end if
            }
        } // end Configuration

        /// <summary>Gets or sets ColorConfig</summary>
        public ISystemColorConfig ColorConfig
        {
            get { return colorConfiguration; }
            set { colorConfiguration = value; }
        } // end ColorConfig

        public float SimulatedTemperature
        {
            get
            {
                return m_SimulatedTemperature;
            }
            set
            {
                // Pushing the last read time back means the next LEDControl call finds more than
                // 30 seconds elapsed and reads again. One minute is enough for that, though the
                // computed time difference depends on the clock.
                m_SimulatedTemperature = value;
                // Move the time of the last read back by one minute so that the
                // next check reads the temperature from the ham board again.
                TimeofLastTemperatureRead = 
                    System.DateTime.Now.Subtract(new TimeSpan(0, 1, 0)); 
            }
        } // end SimulatedTemperature


				/// <summary>
				/// Check this function to see if the fan speed has to be changed according to the hysteresis and the speeds of the fan. 
				/// </summary>
				/// <param name="currentTemp"></param>
				/// <param name="fanState"></param>
				/// <returns></returns>
				private bool CheckForHysteresis(float currentTemp, byte fanState)
				{
					// True when the reading lies within 4 degrees of the stored reference in
					// either direction; the fan-state lookups then keep the previous state.
					// Example: reference 26.5, reading 29 gives a difference of 2.5, so the state
					// is held; a reading of 31 gives 4.5, so the state may change. The fanState
					// argument is not used.
					bool isHysteresis = false;
					float hysteresis = 4; // Set the hysteresis Temperature to 4 degrees. 
					float differenceInTemp = (m_HysteresisTemperatrue - currentTemp); 
					if (Math.Abs(differenceInTemp) <= hysteresis)
					{
						isHysteresis =  true;
					}

					return isHysteresis;
				}


        /// <summary>
        /// Get fan state appropriate to a given temperature for test sets with 4 external test ports
        /// </summary>
        /// <param name="temperature">temperature to use for lookup</param>
        /// <param name="fanState">resulting fan current state</param>
        private void GetFanState(float temperature, out byte fanState)
        {
          /* Fan Speed Table
             Fan Status, No Ext Ports    With Ext Ports   Temperature range:  
             Bit3Bit2Bit1Bit0   Speed	  	  speed=0,8,40	 speed=16,50		CELSIUS
             0	0	0	0	        Idle	  	       Idle	        f<20	  	
             0	0	0	1	        Slow	  	       Slow	        20=f=26.5	
             0	0	1	0	        Slow+	  	       Slow+	      26.6=f=30.5	
             0	0	1	1	        Slow++	      	  n/a	        30.6=f=35.5	
             0	1	0	0	        Medium	  	                   35.6=f=40.5	
             0	1	0	1	        Medium+	  	                   40.6=f=46.5	
             0	1	1	0	        Medium++	  	                 47.6=f=51.5	
             0	1	1	1	        Max	  	                       52.6=f		        
           
           * Fan State, no ext ports, no bit0 
           * 0000 0000
           * 0010 0000 32=f<37.5C
           * 0100 0000 37.6=f<TBD
           * 0110 0000 TBD=f<52.5
           * 
          Fan state with external ports and no bit0
           * 0001 0000 16=f<21.5
           * 0011 0000 21.6=f<=26.5
           * 0101 0000 26.6=f<=35.5
           * 0111 0000 35.6=f<=40.5
           * 1001 0000 40.6=f<=46.5
           * 1011 0000 46.6=f<47.5C
           * 1101 0000 47.6=f<52.5
           * 1111 0000 52.7=f<60C
           */

            if ((temperature < lstTempThd4p[0]) &&
                (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 0;
            } //End of If-statement- set idle for temperature <=20C
            else if ((temperature >= lstTempThd4p[0]) && (temperature < lstTempThd4p[1])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                    fanState = 8;
            } //End of Else if-statement- set Slow for temperature<=26.5C
            else if ((temperature >= lstTempThd4p[1]) && (temperature < lstTempThd4p[2])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 16;
            } //End of Else If-Statement- set Slow+ for 26.6<=temperature<=30.5C
            else if ((temperature >= lstTempThd4p[2]) && (temperature < lstTempThd4p[3])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 24;
            } //End of Else If-Statement- set Slow++ for 30.6 = temperature <= 35.5.
            else if ((temperature >= lstTempThd4p[3]) && (temperature < lstTempThd4p[4])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 32;
            } //End of Else If-Statement- set Medium for 35.6 = temperature <= 40.5.
            else if ((temperature >= lstTempThd4p[4]) && (temperature < lstTempThd4p[5])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 40;
            } //End of Else If-statement- set Medium+ for 40.6 = temperature <= 47.5.
            else if ((temperature >= lstTempThd4p[5]) && (temperature < lstTempThd4p[6])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 48;
            } //End of Else If-statement- set Medium++ for 47.6 = temperature <= 52.5.
            else if ((temperature >= lstTempThd4p[6]) 
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 56;
            } //End of Else If-statement- set Max for temperature > 52.5.
            else
            {
                // Reached only when CheckForHysteresis held, because the bands above cover every
                // temperature except NaN, which also ends here.
                fanState = m_LastFanState;
            }
        }

        /// <summary>
        /// Get fan state appropriate to a given temperature for test sets with 2 external test ports
        /// </summary>
        /// <param name="temperature">temperature to use for lookup</param>
        /// <param name="fanState">resulting fan current state</param>
        private void GetFanState2p(float temperature, out byte fanState)
        {
            /* Fan Speed Table
               Fan Status, No Ext Ports    With Ext Ports   Temperature range:  No and with non-option 002 TS:
               Bit3Bit2Bit1Bit0   Speed	  	  speed=0,8,40	 speed=16,50		CELSIUS
               0	0	0	0	        Idle	  	       Idle	        f<20	  	
               0	0	0	1	        Slow	  	       Slow	        20=f=26.5	
               0	0	1	0	        Slow+	  	       Slow+	      26.6=f=30.5	
               0	0	1	1	        Slow++	      	  n/a	        30.6=f=35.5	
               0	1	0	0	        Medium	  	                   35.6=f=40.5	
               0	1	0	1	        Medium+	  	                   40.6=f=46.5	
               0	1	1	0	        Medium++	  	                 47.6=f=51.5	
               0	1	1	1	        Max	  	                       52.6=f		  
                 * 
               //KITTY1U, setting new speeds
               * 
Fan Status, No Ext Ports    With Ext Ports
Bit3Bit2Bit1Bit0   Speed	  	  speed=0,8,40	 speed=16,50		CELSIUS				DELTAS		brochuretemps   dashboardtemps
0	0	0	0	        Idle	  	       Idle	        f<20	  	
0	0	0	1	        Slow	  	       Slow	        20=f=26.5		        	              266     543 
0	0	1	0	        Slow+	  	       Slow+	      26.6=f<30.5		        	              39      503 
0	0	1	1	        Slow++	      	  n/a	        30.6=f=35.5	                                5       463
0	1	0	0	        Medium	  	                   35.6=f=40.5	                                5       420     
0	1	0	1	        Medium+	  	                   40.6=f=46.5                                 6       380     
0	1	1	0	        Medium++	  	                 47.6=f=51.5                                 5       330
0	1	1	1	        Max	  	                       52.6=f	
4248  334
4000  295
3740  251
3480  205.5
3210  162
2926  117
2606  50?
2001 - 13.9
_______________________________

with 2-port test-set configuration, lower fan speed, non-bit0-fan speeds:
        * 
        * Fan state, no ext ports, no bit0 
        * 0000 0000
        * 0010 0000 32=f<50C
        * 0100 0000 50.6=f<61.5C
        * 0110 0000 61.6=f<251.5C
        * previously:
        * 0010 0000 32=f<35.5C
        * 0100 0000 35.6=f<40.5C
        * 0110 0000 40.6=f<51.5C
        * 
Fan state with external ports and no bit0
        * 0001 0000 16=f<26.5C
        * 0011 0000 26.6=f<30.5C
        * 0101 0000 30.6=f<35.5C
        * 0111 0000 35.6=f<40.5C
        * 1001 0000 40.6=f<46.5C
        * previously:
        * 1101 0000 47.6=f<52.5C
        * 1111 0000 52.7=f<60C
    */

            if ((temperature < lstTempThd2p[0]) &&
                 (!CheckForHysteresis(temperature, m_LastFanState)))
            {
                fanState = 0;

            } //End of If-statement- set idle for temperature <=20C
            else if ((temperature >= lstTempThd2p[0]) && (temperature < lstTempThd2p[1])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 8;
            } //End of Else if-statement- set Slow for temperature<=26.5C
            else if ((temperature >= lstTempThd2p[1]) && (temperature < lstTempThd2p[2])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 16;
            } //End of Else If-Statement- set Slow+ for 26.6<=temperature<=30.5C
            else if ((temperature >= lstTempThd2p[2]) && (temperature < lstTempThd2p[3])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 24;
            } //End of Else If-Statement- set Slow++ for 30.6 = temperature <= 35.5.
            else if ((temperature >= lstTempThd2p[3]) && (temperature < lstTempThd2p[4])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 32;
            } //End of Else If-Statement- set Medium for 35.6 = temperature <= 40.5.
            else if ((temperature >= lstTempThd2p[4]) && (temperature < lstTempThd2p[5])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 40;
            } //End of Else If-statement- set Medium+ for 40.6 = temperature <= 47.5.
            else if ((temperature >= lstTempThd2p[5]) && (temperature < lstTempThd2p[6])
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 48;
            } //End of Else If-statement- set Medium++ for 47.6 = temperature <= 52.5.
            else if ((temperature >= lstTempThd2p[6]) 
                && (!CheckForHysteresis(temperature, m_LastFanState))) 
            {
                fanState = 56;
            } //End of Else If-statement- set Max for temperature > 52.5.
            else
            {
                fanState = m_LastFanState;
            }

        }

        /// <summary>
        /// Routine to Control fan speed automatically based on PA and VCO temperatures.
        /// </summary>

        public void LEDControl(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            if (SysConfig.IsKitty1U || (ValleNor == ValleNor.NIVNA_5038)) return;
						try
						{

							float currentTemperature = 0.0F;
							// Only used when no temperature read happens in this call.
							byte fanState = 16;
							TimeSpan difflastStateTime = System.DateTime.Now.Subtract(TimeofLastTemperatureRead);

							bool bChanged = false;
							if (difflastStateTime.TotalSeconds > 30)
							{
								TimeofLastTemperatureRead = System.DateTime.Now;
								currentTemperature = GetTemperature();
								if (Configuration.IsExternalPortsTestSetOn)
								{
									GetFanState(currentTemperature, out fanState);
								}
								else
								{
									GetFanState2p(currentTemperature, out fanState);
								}

								// The reading is kept and bChanged is set only on a state change,
								// so the worker knows a new fan speed must be written.
								if (fanState != m_LastFanState)
								{
									m_LastTemperatureReading = currentTemperature;
									bChanged = true;
									m_LastFanState = fanState;
								}
								// Runs after each read, even without a state change, so the
								// reference follows the current direction of temperature movement.
								SetHysteresisTemperatrue(currentTemperature);
							}

							String sHeader = "LEDProcessor ";
							SpawnWorker(sHeader, port, fanState, bChanged, MTEnum.FTDIThreadFunc.PortLED, false);
						}
						catch (Exception)
						{
							EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.MessageToScreenLog, "Unable to perform led, fan control function");
						}//End of Catch
        }

				/// <summary>
				/// Tracks the reference temperature used by CheckForHysteresis. The direction comes
				/// from the previous tracked sample; an unchanged temperature (delta of zero)
				/// leaves the reference as it was. Example with the first threshold at 20: a
				/// reading of 18 while falling sets the reference to 20, and 18 while rising sets
				/// it to 0.
				/// </summary>
				private void SetHysteresisTemperatrue(float temperature)
				{
					List<float> lstTempThd = 
						Configuration.IsExternalPortsTestSetOn
						? lstTempThd4p : lstTempThd2p;
					float minHysteresis = lstTempThd[0];

					float delta = temperature - m_LastTrackingTemperature;
					if (temperature < minHysteresis)
					{
						if (delta < 0)
						{
							//when temp is below the min threshold, and cooling, the hysteresis temperature should be boundary 
							//,which is the min threshold temperature.
							m_HysteresisTemperatrue = minHysteresis;
						}
						else if (delta > 0)
						{
							//when temp is below the min threshold, and heating, the hysteresis temp is set to zero always
							m_HysteresisTemperatrue = 0;
						}
					}
					else//be above the min threshold
					{
						if (delta < 0)
						{
							if (m_HysteresisTemperatrue < temperature)
							{
								//if now is cooling
								//If the last sample of temperatrue is below current, the hysteresis temperatrue should be [below]current
								m_HysteresisTemperatrue = GetTempThreshold(lstTempThd, temperature, true);
							}
							else
							{
								//if the last sample of temperatrue is above the current temperatrue, hysteresis temperature should be [above/equal]current
								m_HysteresisTemperatrue = GetTempThreshold(lstTempThd, temperature, false);
							}
						}
						else if (delta > 0)
						{
							//if now is heating, the hysteresis temeprature should be [below/equal]current temperatrue
							m_HysteresisTemperatrue = GetTempThreshold(lstTempThd, temperature, true);
						}
						
					}
					// Must be updated after the direction is computed above, otherwise the next
					// call would always see a delta of zero.
					m_LastTrackingTemperature = temperature;

					// Subscribers receive the reading, the fan state stored last and the new
					// reference, in that order.
					if (TemperatureEvent != null)
					{
						ThreeParamEventArgs<float, byte,float> parm =
							new ThreeParamEventArgs<float,byte,float>(temperature, m_LastFanState,m_HysteresisTemperatrue);
						TemperatureEvent(this, parm);
					}
				}
				/// <summary>
				/// Maps a temperature to a threshold from the ascending list: an exact match
				/// returns that threshold; below the first entry returns the first; otherwise
				/// bFloor picks the threshold just below, else the one just above. Example with
				/// thresholds 20, 26.5, 30.5: 28 gives 26.5 with bFloor and 30.5 without. Above the
				/// last entry no break happens, so the temperature itself is returned.
				/// </summary>
				private float GetTempThreshold(List<float> lstTempThd,float temperature,bool bFloor)
				{
					float hysteresis = temperature;
					for (int iTemp = 0; iTemp < lstTempThd.Count; iTemp++)
					{
						if (temperature == lstTempThd[iTemp])
						{
							hysteresis = lstTempThd[iTemp];
							break;
						}
						if (temperature < lstTempThd[iTemp])
						{
							if (iTemp < 1)
							{
								hysteresis = lstTempThd[0];
								break;
							}
							else
							{
								if (bFloor)
								{
									hysteresis = lstTempThd[iTemp - 1];
								}
								else
								{
									hysteresis = lstTempThd[iTemp];
								}
								break;
							}
						}
					}//end of for
					return hysteresis;
				}

    } // end class
} // end namespace
