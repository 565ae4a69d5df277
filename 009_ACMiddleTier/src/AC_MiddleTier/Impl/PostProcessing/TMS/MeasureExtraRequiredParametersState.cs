using System;
using AC_MiddleTierPublic;
using Dsp_Const = RalleRa.DspConst;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// This State take care of reading the remaining raw sweep data for
    /// True Mode Stimulus
    /// From here it go to the ProcesssingState
    /// </summary>
    class MeasureExtraRequiredParametersState : CalPhaseAndAmplitudeBase, ITMSProcessingState
    {
        /// <summary>
        /// One shared instance serves all processors, so its sweep counter and table state are
        /// shared too.
        /// </summary>
        private static readonly ITMSProcessingState state = new MeasureExtraRequiredParametersState();

        private uint totalNumOfSweep;
        private Dsp_Const.MEAS_TRANSLATION_TABLE lastSendTranslationTable;

        TMSExtraRequiredMeasurementParameters stateParameterObject;
        /// <summary>
        /// Returns the Static instances of the Class
        /// </summary>
        /// <returns></returns>
        public static ITMSProcessingState Instance()
        {
            return state;
        }

        protected MeasureExtraRequiredParametersState()
        {

        }

        #region ITMSProcessingState Members

        public ITMSProcessor TMSProcessor
        {
            get
            {
                return tmsProcessor;
            }
            set
            {
                tmsProcessor = value;
            }
        }

        public int ConfigureSweep()
        {
            // we need to set the Sweep with the Parameter over here
            TMSProcessor.CurrentTmsSubSweepMeasurementParams = stateParameterObject.CurrentMeasurementParamObject;
            // Sends the table trimmed in extraSweepRequired, not the full one last sent, so only
            // the still-needed sweeps run.
            tmsProcessor.SendCurrentMeasurementTable(lastSendTranslationTable);
            TMSProcessor.InTmsProcessing = MTEnum.TMSSweepState.ProcessingSweepinProgress;
            return 0;
        }
        public int Sweep()
        {
            SweepControl();
            return 0;
        }
        public int Execute()
        {
            return 0;
        }
        public int EndOfSweep()
        {
            // Unsigned count: if EndOfSweep is called once too often at zero, it wraps to a large
            // value, and the <= 0 check then only fires on exactly zero.
            totalNumOfSweep--;
            if (totalNumOfSweep <= 0)
            {
                this.tmsProcessor.GoToNextTMSProcessingState();
            }
            return 0;
        }

        #endregion

        #region ITMSProcessingState Members

        /// <summary>
        /// This will go handle the Entry of teh State
        /// All the Functionlity wil be here preocess the state entry
        /// Need to verify it is possible call the Send command from here
        /// </summary>
        public void Enter()
        {
            // The processor's current parameter object must be a
            // TMSExtraRequiredMeasurementParameter or the cast throws. first() rewinds to its
            // first entry.
            stateParameterObject = ((TMSExtraRequiredMeasurementParameter)this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject).ExtraSweepMeasurementParam;
            stateParameterObject.first();
            if (extraSweepRequired())
            {
                TriggerSingleSweepAllowed = true;
                ConfigureSweep();
                Sweep();
            }
            else
            {
                // if nothing is needed to be swept then nothing should be configure and move up to the next state...
                this.tmsProcessor.GoToNextTMSProcessingState();
            }
        }
        private bool extraSweepRequired()
        {
            bool IsSweepRequired = false;
            bool sendTranslationConf = false;
            totalNumOfSweep = 0;
            ((TransmissionReflectionAction)this.tmsProcessor.ActionClass).handleSendMeasTranslationTableConfigAction(ref sendTranslationConf, true);
            // get last sent translation table configuration..
            // Delete the unwanted entry from the TMSMeasurement and Sweep count
            lastSendTranslationTable = ((TransmissionReflectionAction)TMSProcessor.ActionClass).LastSendTranslationTable;
            TMSExtraRequiredMeasurementParameter extraSweepParam = (TMSExtraRequiredMeasurementParameter)this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject;

            MTEnum.PortNumberEnum port1 = extraSweepParam.PortX;
            MTEnum.PortNumberEnum port2 = extraSweepParam.PortY;
            // Drops entries for ports that are not being driven before the already-done sweeps are
            // removed below.
            removeNonDrivingPortSweeps(port1, port2, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, ref lastSendTranslationTable);
            
            // DontCare marks a direction with no port to update.
            if (port1 != MTEnum.PortNumberEnum.DontCare)
            {
                TrueModeStimulusUtilities.UpdateTranslationTableBasedOnTMSMeasurementParameters(port1,
            extraSweepParam.AlreadyDoneTMSSweepList, ref lastSendTranslationTable);
            }

            if (port2 != MTEnum.PortNumberEnum.DontCare)
            {
                TrueModeStimulusUtilities.UpdateTranslationTableBasedOnTMSMeasurementParameters(port2,
            extraSweepParam.AlreadyDoneTMSSweepList, ref lastSendTranslationTable);
            }


            // Total sweeps equals the sum of both direction counts in the standard table plus the
            // port three and four table; zero means the state is skipped.
            for (int i = 0; i < 2; i++)
            {
                totalNumOfSweep = totalNumOfSweep + lastSendTranslationTable.Sweep_Count[i];
                totalNumOfSweep = totalNumOfSweep + lastSendTranslationTable.Sweep_Count_p3p4_mp[i];
            }

            // Stores the count so post-processing knows how many sweeps to expect.
            this.tmsProcessor.ChannelComponents.PostProcessingParam.ChSweepCountNeeded = (int)totalNumOfSweep;

            if (totalNumOfSweep > 0)
            {
                IsSweepRequired = true;
            }
            return IsSweepRequired;
        }

        /// <summary>
        /// This function checks all the possible "not-need" entries and delete them from the measurement table. Also sets the sweep count for those entries to 0.
        /// </summary>
        /// <param name="drivingPortX">Port number stimulated in the forward direction</param>
        /// <param name="drivingPortY">Port number stimulated in the reverse direction</param>
        /// <param name="fourPortSystem">Whether a four port system is connected to ENA</param>
        /// <param name="translationConf">The Dsp measurement table which is about to be sent to the DSP</param>
        private void removeNonDrivingPortSweeps(MTEnum.PortNumberEnum drivingPortX, MTEnum.PortNumberEnum drivingPortY, Boolean fourPortSystem, 
            ref Dsp_Const.MEAS_TRANSLATION_TABLE translationConf)
        {
            try
            {
                // The table is laid out as 16 entries per port slot; entry index = slot times 16
                // plus parameter. For example, slot one, parameter three is index 19.
                Int32 numEntries = 16;
                Int32 totNumOfPorts = 2; // Necessary for sweeping ONLY for the forward reverse directions 
                // The casts compare the slot index to the PortNumberEnum values, so that mapping
                // decides which slots count as driven.
                foreach (int port in new int[2] { 0, 1 }) 
                {
                    for (int measParamEntry = 0; measParamEntry < numEntries; measParamEntry++)
                    {
                        // if the entry is not what we need then clear it.
                        bool isPortNotNeeded = false;
                        if (port != (int)drivingPortX && port != (int)drivingPortY)
                        {
                            if (translationConf.Meas_trans_tbl[port * numEntries + measParamEntry] != Dsp_Const.MEAS_PARAM.INVALID_NUM
                                || translationConf.Ext_Analog_In[port * numEntries + measParamEntry] != Dsp_Const.DC_TYPE.DC_NONE)
                            {
                                translationConf.Ext_Analog_In[port * numEntries + measParamEntry] = Dsp_Const.DC_TYPE.DC_NONE;
                                translationConf.Meas_trans_tbl[port * numEntries + measParamEntry] = Dsp_Const.MEAS_PARAM.INVALID_NUM;
                                translationConf.Sweep_Count[port] = 0;
                                isPortNotNeeded = true;
                            }
                        }
                        // The port three and four table uses slots offset by two, so slot zero is
                        // checked as port two and slot one as port three in enum terms.
                        int quadPort = totNumOfPorts + port;
                        if (quadPort != (int)drivingPortX && quadPort != (int)drivingPortY)
                        {
                            if (translationConf.Meas_trans_tbl_p3p4_mp[port * numEntries + measParamEntry] != Dsp_Const.MEAS_PARAM.INVALID_NUM
                                || translationConf.Ext_Analog_In_p3p4_mp[port * numEntries + measParamEntry] != Dsp_Const.DC_TYPE.DC_NONE)
                            {
                                translationConf.Ext_Analog_In_p3p4_mp[port * numEntries + measParamEntry] = Dsp_Const.DC_TYPE.DC_NONE;
                                translationConf.Meas_trans_tbl_p3p4_mp[port * numEntries + measParamEntry] = Dsp_Const.MEAS_PARAM.INVALID_NUM;
                                translationConf.Sweep_Count_p3p4_mp[port] = 0;
                                isPortNotNeeded = true;
                            }
                        }
                        // Scanning a slot stops at the first entry that needed no clearing, so
                        // later entries in that slot are left untouched.
                        if (!isPortNotNeeded)
                        {
                            // if no change was made to the entry no other changes is necessary and we can move on to another port..
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the sweep count is still worked out from
                // whatever part of the table was changed.
                MtELWrapper.WriteErrorToEventLog("Error in Execute of MeasureExtraRequiredParameterState of TMS post Processing: " + e.Message);
            }
        }
        
        /// <summary>
        /// This is the Exit Function for the State where all the Exit Conditpon checkd for the thr state
        /// </summary>
        public void Exit()
        {
        }

        /// <summary>
        /// This will perform the SWeep Control
        /// </summary>
        /// <returns></returns>
        private int SweepControl()
        {
            if (this.TMSProcessor != null)
            {
                //this is the point where the Sweep need to be stared as the sweep will woke up un less the helper thread will return the Done
                //need to call only the Sweep function of the handler.
                TMSProcessor.StartSingleSweep();
                // Cleared once a sweep is started so another trigger is not allowed until Enter
                // sets it again.
                TriggerSingleSweepAllowed = false;
            }
            return 0;

        }
        #endregion

        #region ITMSProcessingState Members


        public bool TriggerSingleSweepAllowed
        {
            get
            {
                return triggerSingleSweepAllowed;
            }
            set
            {
                triggerSingleSweepAllowed = value;
            }
        }



        #endregion
    }
}
