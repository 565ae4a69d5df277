/*
 * Runs a factory phase calibration. PerformCal checks that channel 1 holds a suitable two-port RF
 * cal, saves the current setup and initializes the hardware, then hands control to a
 * PhaseCalStateMachine. The state machine reports its state changes back through an event, and
 * those are mapped onto the public status events. It also calls back into CalculatePhaseOffset and
 * CalculateCalCoefficient, which pass the shared frequency list and the zero and adjusted phase
 * lists to the calculation object picked by SetPhaseCalCalculationPointer. The coefficient
 * dictionary and calculation object are set only through the protected initializers and that
 * setter, so they must be set before PerformCal, SaveCal or RecallCal use them.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    //Representation of single part of calibration.
    public class PhaseCal : IFactoryPhaseCal
    {
        #region Private Members
        /// <summary>
        /// Null until Initialize assigns it from PhaseCalHardwareControl or RecallCal fills it by
        /// reference.
        /// </summary>
        private List<double> frequencyList;                       // Measurements frequency for the cal

        /// <summary>
        /// Holds one coefficient list per port-pair key. CalculateCalCoefficient looks a list up by
        /// key, so an InitializeCoefficientListDictionary overload must have added that key first,
        /// or the indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> coefficientListDictionary;
        /// <summary>
        /// Port-pair specific calculation set in SetPhaseCalCalculationPointer; it is null for any
        /// pair that method does not handle.
        /// </summary>
        private PhaseCalCalculation phaseCalCalculation;
        /// <summary>
        /// Protected so subclasses can hand the state machine their port pair.
        /// </summary>
        protected PhaseCalStateMachine phaseCalStateMachine;

        /// <summary>
        /// True from Initialize until DoneCal. Across several single cals this makes Initialize
        /// save the setup only once, and DoneCal recall it only when one was saved.
        /// </summary>
        private bool inCalSetup;
        #endregion Private Members

        #region concreteVariableNeeded
        //Data members that may be different in concrete implementation
        private List<double> zeroPhaseMeasuredList;               // Zero phase values measured during the cal.
        private List<double> adjustedPhaseMeasuredList;        // Measured output phase values from the cal using the zero phase list.
        #endregion concreteVariableNeeded

        #region Construction
        public PhaseCal()
        {
            // The state machine receives this instance so it can call back into the calculation
            // and measurement methods.
            phaseCalStateMachine = new PhaseCalStateMachine(this);
            // Every state change is routed through MapStateChangeToCalEvent to the matching public
            // event.
            phaseCalStateMachine.StateChangeEvent +=new EventHandler<PhaseCalStateMachineBase.StateChangeEventArgs>(phaseCalStateMachine_StateChangeEventHandler);

            inCalSetup = false;
        }
        #endregion Construction

        #region Public Interface To Phase Cal 
        public bool InCalSetup
        {
            get
            {
                return inCalSetup;
            }
        }

        #region AC_MiddleTierPublic.IFactoryPhaseCal

        #region calEventHandlers
        public event EventHandler<CalStatusEventArgs> MeasuringCalStatusEvent;
        public event EventHandler<CalStatusEventArgs> CalDoneStatusEvent;
        public event EventHandler<CalStatusEventArgs> IdleCalStatusEvent;
        public event EventHandler<PercentCompleteCalStatusEventArgs> PercentCompleteCalStatusEvent;
        public event EventHandler<CalStatusEventArgs> CalStatusEvent;

        /// <summary>
        /// The caller picks which event to raise, so one helper serves all the CalStatusEventArgs
        /// events. Nothing is raised when no handler is attached.
        /// </summary>
        public void RaiseCalStatusEvent(EventHandler<CalStatusEventArgs> eventToRaise, String calStatus)
        {
            if (eventToRaise != null)
                eventToRaise(this, new CalStatusEventArgs(calStatus));
        }
        public void RaisePercentCompleteCalStatusEvent(int percentComplete, String calStatus)
        {
            if (PercentCompleteCalStatusEvent != null)
                PercentCompleteCalStatusEvent(this, new PercentCompleteCalStatusEventArgs(percentComplete, calStatus));
        }

        #endregion calEventHandlers

        /// <summary>
        /// Pushes the current frequencies and coefficients to the DSP without writing them to
        /// non-volatile storage.
        /// </summary>
        public void SendCalDataToDsp()
        {
                PhaseCalPersistence.Instance.SendAllCalDataToDsp(frequencyList, coefficientListDictionary);

        }

        public virtual void PerformCal()
        {
                // Only the active application on channel 1 is checked for an existing RF cal.
                IIApplicationAccessPoint AAP = ChannelAccessPointsCollection.Instance[MTEnum.ChannelEnum.CHANNEL_1].ActiveAppAccessPointObj;
                bool performCal = false;
                // A two-port cal must exist. With the external ports test set on, a
                // TWOPORTCALFREQSWEEP cal qualifies, and so does an EXTPORT cal covering ports one
                // and two. With the test set off, any EXTPORT cal qualifies. For example, an
                // EXTPORT cal on port 1 only with the test set on leaves performCal false.
                if (AAP.TrCalibrator.CalExist && AAP.TrCalibrator.CalMethod == MTEnum.CalMethod.TWOPORT)
                {
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (AAP.TrCalibrator.CalType == MTEnum.CalType.TWOPORTCALFREQSWEEP)
                            performCal = true;
                        else if (AAP.TrCalibrator.CalType == MTEnum.CalType.EXTPORT && AAP.TrCalibrator.ExistingCal.PortSelection == MTEnum.CalPort.ONEANDTWO)
                            performCal = true;
                    }
                    else if (AAP.TrCalibrator.CalType == MTEnum.CalType.EXTPORT)
                        performCal = true;
                }

                if (performCal)
                {
                    RaiseCalStatusEvent(CalStatusEvent, "Initializing");
                    // Initialize runs before the state machine starts, so frequencyList and fresh
                    // measurement lists exist before any measurement is stored.
                    Initialize();
                    phaseCalStateMachine.PerformCal();
                }
                else
                {
                    // Reports the missing RF cal through the idle event together with the port
                    // pair name.
                    RaiseCalStatusEvent(IdleCalStatusEvent, ": Require full 2-Port RF Cal: " + phaseCalCalculation.PortPairName);
                }

                return;
        }

        public virtual void AbortCal()
        {
            phaseCalStateMachine.AbortCal();

            // After aborting, the DSP is told to stop using the phase offset list.
            PhaseCalPersistence.Instance.SetPhaseOffsetListUseState(false);
        }

        public virtual void SaveCal()
        {
                // Saves under the port pair name, pushes the same data to the DSP and reports.
                // Only then does it tell the state machine the data was saved.
                PhaseCalPersistence.Instance.SaveCalDataToNonVolatile(phaseCalCalculation.PortPairName, frequencyList, coefficientListDictionary);

                PhaseCalPersistence.Instance.SendAllCalDataToDsp(frequencyList, coefficientListDictionary);
                RaiseCalStatusEvent(CalStatusEvent, "Saved data.");

                phaseCalStateMachine.Save();
        }

        public virtual void RecallCal()
        {
                // Both fields are passed by reference, so whatever the recall assigns replaces
                // this instance's frequency list and coefficient dictionary.
                PhaseCalPersistence.Instance.RecallCalDataFromNonVolatile(phaseCalCalculation.PortPairName, ref frequencyList, ref coefficientListDictionary);

                PhaseCalPersistence.Instance.SendAllCalDataToDsp(frequencyList, coefficientListDictionary);
                // After sending the recalled data, it flags a sweep start and forces a commit on
                // channel 1.
                SystemControl.Instance.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.SendStartSweep);
                SystemControl.Instance.ForceCommit(MTEnum.ChannelEnum.CHANNEL_1);
        }
        public virtual void EndOfSweep()
        {
            // Forwarded unchanged; the state machine decides what the finished sweep means for the
            // current state.
            phaseCalStateMachine.EndOfSweep();
        }
        #endregion AC_MiddleTierPublic.IFactoryPhaseCal
        #endregion Public Interface To Phase Cal

        #region GetInternalData

        public List<double> FrequencyList
        {
            get
            {
                return frequencyList;
            }
        }
        public List<double> ZeroMeasuredPhaseList
        {
            get
            {
                // Returns the live list, so callers see later measurements added to it.
                return zeroPhaseMeasuredList;
            }
        }


        public Dictionary<RalleRa.DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> CoefficientListDictionary
        {
             get
             {
                 return coefficientListDictionary;
             }
             set
             {
                 // Replaces the whole dictionary; the keys used later by CalculateCalCoefficient
                 // must exist in the new one.
                 coefficientListDictionary= value;
             }
      }
        #endregion GetInternalData


        #region Private and Protected Methods

        #region Initialization

        protected void InitializeCoefficientListDictionary(PortPair portPair)
        {
            // A fresh dictionary is built on each call, so coefficients from an earlier run are
            // discarded.
            coefficientListDictionary = new Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>>();
            coefficientListDictionary.Add(portPair.GetPortPairConst(), new List<double>());
        }
        //Generic Version
        protected void InitializeCoefficientListDictionary(List<PortPair> portPairs)
        {
            // Dictionary.Add throws ArgumentException if two port pairs map to the same constant.
            coefficientListDictionary = new Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>>();
            foreach (PortPair portPair in portPairs)
                coefficientListDictionary.Add(portPair.GetPortPairConst(), new List<double>());
        }
        #region Calculating
        public void CalculateCalCoefficient(PortPair portPair)
        {
            // Throws KeyNotFoundException if the dictionary was not initialized for this pair.
            List<double> coefficientList = CoefficientListDictionary[portPair.GetPortPairConst()];

            // The dictionary's own list object is passed, so anything the calculation adds to it
            // is what SaveCal and SendCalDataToDsp later send.
            phaseCalCalculation.CalculateFinalPhaseCalCoefficient(zeroPhaseMeasuredList, adjustedPhaseMeasuredList, coefficientList);
        }

        public void CalculatePhaseOffset(PhaseCalStateMachineBase.CalibrationState calState)
        {
            // Any state other than the two measure states leaves this null, and null is then
            // passed to the calculation.
            List<double> phaseMeasuredList = null;

            if (calState == PhaseCalStateMachineBase.CalibrationState.MeasureZeroPhase)
            {
                RaiseCalStatusEvent(CalStatusEvent,"Calculating zero phase offsets...");
                phaseMeasuredList = zeroPhaseMeasuredList;
            }
            else if (calState == PhaseCalStateMachineBase.CalibrationState.MeasureAdjustedPhase)
            {
                RaiseCalStatusEvent(CalStatusEvent, "Calculating adjusted phase offsets...");
                phaseMeasuredList = adjustedPhaseMeasuredList;
            }

            phaseCalCalculation.CalculatePhaseOffset(calState, frequencyList, phaseMeasuredList);

        }
        #endregion Calculating
        public void SetPhaseCalCalculationPointer(PortPair portPair)
        {
			// PORT_1 to PORT_2 always gets a calculation. PORT_1 to PORT_3 gets one only with the
			// external ports test set on. For example, PORT_1 to PORT_3 with the test set off sets
			// the field to null.
			if (portPair.PortA==MTEnum.PortNumberEnum.PORT_1 && portPair.PortB == MTEnum.PortNumberEnum.PORT_2)
				phaseCalCalculation=new Port1Port2Calculation();
			else if (portPair.PortA==MTEnum.PortNumberEnum.PORT_1 && portPair.PortB == MTEnum.PortNumberEnum.PORT_3
				&& SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
				phaseCalCalculation=new Port1Port3Calculation();
			else
				phaseCalCalculation = null;
        }
        #endregion Initialization

        #region CallBacksFunction

        


        private void phaseCalStateMachine_StateChangeEventHandler(object sender, PhaseCalStateMachineBase.StateChangeEventArgs e)
        {
            MapStateChangeToCalEvent(e.State,e.PortPairCurrent);
        }
        #endregion CallBacksFunction

        #endregion Private and Protected Methods

        #region Private Methods
        private void MapStateChangeToCalEvent(PhaseCalStateBase calibrationState, PortPair portPair)
        {
            // Sweeping and both measure states share MeasuringCalStatusEvent with the text "state
            // name : port pair name". Idle and CalDone send empty text, and any other state raises
            // nothing.
            switch (calibrationState.State)
            {
                case PhaseCalStateMachineBase.CalibrationState.Idle:
                    RaiseCalStatusEvent(IdleCalStatusEvent, "");
                    return;
                case PhaseCalStateMachineBase.CalibrationState.Sweeping:
                case PhaseCalStateMachineBase.CalibrationState.MeasureZeroPhase:
                case PhaseCalStateMachineBase.CalibrationState.MeasureAdjustedPhase:
                    RaiseCalStatusEvent(MeasuringCalStatusEvent, calibrationState.Name + " : " + portPair.Name);
                    return;
                case PhaseCalStateMachineBase.CalibrationState.CalDone:
                    RaiseCalStatusEvent(CalDoneStatusEvent, "");
                    return;
                default:
                    return;
            }
        }
        #region OverrideInitialization
        protected virtual void Initialize()
        {
            // The user's setup is written to PhaseCalSetup.zip only on the first Initialize after
            // a DoneCal or after construction.
            if (inCalSetup == false)
            {
                ////Initialize is getting called in each single cal...
                RaiseCalStatusEvent(CalStatusEvent,"Saving current setup...");
                SystemControl.Instance.SaveAllChannelSetupAndCal("PhaseCalSetup.zip");
            }

            RaiseCalStatusEvent(CalStatusEvent,"Initializing hardware...");
            // Set after the save so later Initialize calls in the same run skip it.
            inCalSetup = true;
            PhaseCalHardwareControl.Instance.Initialize();

            // Takes the hardware's frequency list as the cal's frequency grid.
            frequencyList = PhaseCalHardwareControl.Instance.FrequencyList; 
            // New lists on each Initialize drop measurements from any previous run.
            zeroPhaseMeasuredList = new List<double>();
            adjustedPhaseMeasuredList = new List<double>();


            
        }
        #endregion OverrideInitialization

        public virtual void DoneCal()
        {
            // Clearing the flag first means the next PerformCal saves the setup again. The recall
            // happens only if a setup was saved.
            if (inCalSetup == true)
            {
                inCalSetup = false;
                RaiseCalStatusEvent(CalStatusEvent,"Recalling last setup...");
                SystemControl.Instance.RecallAllChannelSetupAndCal("PhaseCalSetup.zip");
            }
        }
        #endregion Private Methods


    }
}
