/*
 * Keeps the factory RF calibration for channel 1 and runs the steps of a new one. The constructor
 * builds a 1601-point coefficient table, with six or twenty error terms depending on the external
 * ports test set, and fills it from the saved factory file if that file passes the serial-number
 * checks. StartCal sets CalStarted to true, which saves the message-suppress flags, reconfigures
 * channel 1 for a frequency-sweep SxParams calibration, puts the system into the Calibration state
 * and subscribes to calibrator events. The Measure methods forward to channel 1's RFCalibrator
 * only while a cal is started. SetCalComplete copies the calibrator's coefficients into this
 * object, writes them to disk and sets CalStarted to false, which restores the flags, returns the
 * system to Measure and recalls the last setup. Events from the calibrator are raised again with
 * this object as sender.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Custom serialization writes only the base data, ApplyCal, Thrus and Ports. The coefficient
    /// table, spline grids, serial numbers and calStarted are not written, so a deserialized
    /// instance starts with these fields at their declared initial values.
    /// </summary>
    [Serializable()]
    internal class FactoryRFCal : MTObjectsWithSystemControl, IFactoryRFCal, ISerializable
    {
        # region members

        /// <summary>
        /// Marker for "no serial number". It is stored as the K2 serial when there is no external
        /// test set. In RecallCoefficients, a stored serial equal to it passes the match check
        /// whatever the instrument's own serial is.
        /// </summary>
        const string DEFAULTSERIALNUM = "NONE";
        /// <summary>
        /// Table that holds the factory coefficients. The constructor fills it from the file, and
        /// SetCalComplete copies new values into it. The setter replaces the reference.
        /// SaveCoefficients and the constructor cast it to RFCalCoefficientCollection, so a value
        /// of another type fails there.
        /// </summary>
        private IRFCalCoefficientCollection coefficientsCollection = null;
        private IFactoryRFCalPortCollection ports = null;
        private IFactoryRFCalThruModelCollection thrus = null;
        /// <summary>
        /// Serialized with the object. Writes through the ApplyCal property raise
        /// ApplyCalChangedEvent. Direct field writes in InitializeFromClone and DefaultSetup do not
        /// raise it.
        /// </summary>
        private bool applyCal = true;
        /// <summary>
        /// Gates every Measure method. It becomes true inside ConfigureSettingOnEntering. It is
        /// cleared by the CalStarted setter and by direct writes in InitializeFromClone and
        /// DefaultSetup.
        /// </summary>
        private bool calStarted = false;
        /// <summary>
        /// Created on first use by the TempHoldCondition getter. DefaultSetupOnEntering fills it
        /// with the bias tee, RF and DutAut hold values that were in effect before it changes them.
        /// </summary>
        private IHoldCondition tempHoldCondition = null;
        /// <summary>
        /// Index used for the hold setup, action collection and ForceCommit lookups during cal
        /// entry.
        /// </summary>
        private MTEnum.ChannelEnum channelNumToUse = MTEnum.ChannelEnum.ch1;
        private string m_strSerialNumber = String.Empty;
        private string m_strSerialNumberK2 = String.Empty;
        /// <summary>
        /// Magnitude and phase spline grids exposed through FC_SMag and FC_SPhase. The constructor
        /// allocates them with every cell null. The row count depends on whether the external ports
        /// test set is on.
        /// </summary>
        private NaturalCubicSpline[,] fc_smag = null;
        private NaturalCubicSpline[,] fc_sphase = null;

        // variables to store temporary values of measure mode
        // and send gc system message
        private bool savedSuppressSystemMsg = false;
        /// <summary>
        /// Hold the values of SuppressStatusMessage and DoNotSendGCSystemMsg that were in effect
        /// when a cal started. They are written back on stop, or when a start is refused.
        /// </summary>
        private bool savedSuppressGCMsg = false;


        #endregion

        /// <summary>
        /// The collections are created first. The coefficient table must exist before
        /// RecallCoefficients runs, because the recall copies into it rather than replacing it.
        /// </summary>
        internal FactoryRFCal(MTEnum.PortNumberEnum maxPorts, ISystemControl sysCtrl)
            :base(sysCtrl)
	    {
            // Both collections are sized by maxPorts. Thrus later supplies the Port12 thru model
            // that DefaultCalibrationSetup copies into the calibrator.
            thrus = new FactoryRFCalThruModelCollection( maxPorts, sysCtrl);
            ports = new FactoryRFCalPortCollection(maxPorts, sysCtrl);
            
            // The serial numbers are read once here. RecallCoefficients reads the configuration
            // again directly for its own checks.
            m_strSerialNumber = sysCtrl.Configuration.SerialNum;

            // Without the external test set, the K2 serial is set to the "NONE" marker instead of
            // being read from the configuration.
            if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
                m_strSerialNumberK2 = sysCtrl.Configuration.SerialNumK2;
            else
                m_strSerialNumberK2 = DEFAULTSERIALNUM;


            // The table is tied to the fact1 channel, not to ch1, which is the channel the
            // calibration is measured on.
            coefficientsCollection = new RFCalCoefficientCollection(MTEnum.ChannelEnum.fact1, sysCtrl);

            // Six error terms without the external ports test set and twenty with it. Both tables
            // have 1601 points, which matches the NumPoints that SetSystemMaxMinFreq forces on the
            // channel.
            if (sysCtrl.Configuration.IsExternalPortsTestSetOn == false)
            {
              ((RFCalCoefficientCollection)coefficientsCollection).CreateCoefficientTable(MTEnum.ErrorTerms.six, 1601);
            }
            else
            {
                ((RFCalCoefficientCollection)coefficientsCollection).CreateCoefficientTable(MTEnum.ErrorTerms.twenty, 1601);
            }
            ((RFCalCoefficientCollection)coefficientsCollection).CreateFreqListWithIncreasingValue(1601);


            // The recall is attempted only if the factory file exists. Otherwise the freshly
            // created default table is kept.
            if (System.IO.File.Exists(IntMTConstants.FactoryRFCalFilePath))
            {
                // Any failure in the recall is dropped here, so construction still completes with
                // the default table. By this point RecallCoefficients has already deleted a file
                // it could not read or check.
                try { RecallCoefficients(sysCtrl); }
                catch (Exception) { }
            }

            // Spline grid size follows the same test-set switch as the error-term count. The
            // second dimension is the same in both cases.
            if (sysCtrl.Configuration.IsExternalPortsTestSetOn == false)
            {
                // Without the external test set the grids get 8 rows.
                fc_smag = new NaturalCubicSpline[8, 17];
                fc_sphase = new NaturalCubicSpline[8, 17];
            }
            else
            {
                // With the external test set the grids get 40 rows.
                fc_smag = new NaturalCubicSpline[40, 17];
                fc_sphase = new NaturalCubicSpline[40, 17];
            }
        
        }

        // implement deserialization construct
        protected FactoryRFCal
              (SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Fields are read in the same order GetObjectData writes them. If any read fails, the
            // fields after it keep their initial null or true values and the failure is dropped.
            try
            {
                try
                {
                    
                    // The key names must stay identical to those used in GetObjectData, or
                    // deserialization silently leaves the defaults.
                    applyCal = info.GetBoolean(@"ApplyCal");
                    thrus = (IFactoryRFCalThruModelCollection)info.GetValue("Thrus",
                        typeof(IFactoryRFCalThruModelCollection));
                    ports = (IFactoryRFCalPortCollection)info.GetValue("Ports",
                        typeof(IFactoryRFCalPortCollection));
                }
                catch (Exception) { }                
            }
            catch (System.Exception c)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of FactoryRFCal.", c);
            }
        }

        #region ISerializable Members

        //custom serialization
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, then the three keys that the deserialization constructor
            // reads. An exception part way through leaves only the entries added so far.
            try
            {
                try
                {

                    // The base class writes its own entries before this class adds its keys.
                    base.GetObjectData(info, context);

                    // The key name must stay identical to the one the deserialization constructor
                    // reads.
                    info.AddValue(@"ApplyCal", applyCal);
                    // The collections are stored as whole objects, so their own serialization
                    // decides what is kept.
                    info.AddValue("Thrus", thrus);
                    // The deserialization constructor reads this key with the same name.
                    info.AddValue("Ports", ports);
                }
                catch (Exception) { }
            }
            catch (System.Exception c)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of FactoryRFCal", c);
            }

        }


        #endregion

        /// <summary>
        /// Copies ApplyCal, Thrus and ResponsePorts from another instance. The coefficient table is
        /// not copied. Setting the fields directly means ApplyCalChangedEvent is not raised. It
        /// also skips the flag restore and state change that the CalStarted setter would do.
        /// </summary>
        internal void InitializeFromClone(IFactoryRFCal clone)
        {
            // Errors are logged and not rethrown. A failure in one collection can leave the other
            // one not copied.
            try
            {
                // The field is written directly, so ApplyCalChangedEvent is not raised for the
                // copied value.
                applyCal = clone.ApplyCal;

                //stopping an existing Cal
                calStarted = false;

                ((FactoryRFCalThruModelCollection)thrus).InitializeFromClone(clone.Thrus);
                ((FactoryRFCalPortCollection)ports).InitializeFromClone( clone.ResponsePorts );
                
            }
            catch (System.Exception c)
            {
                // The caller is not told about a failed copy. It only reaches the event log.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of FactoryRFCal.", c);
            }
        }

        /// <summary>
        /// Resets apply to true and clears calStarted through the fields, so no event is raised and
        /// no system state is restored. It then defaults both collections. Errors are logged only.
        /// </summary>
        internal void DefaultSetup()
        {
            // A failure in the thru collection stops the port collection from being defaulted,
            // because both calls share this one try block.
            try
            {
                // Direct field writes: no ApplyCalChangedEvent is raised and no flags or system
                // state are restored.
                applyCal = true;
                calStarted = false;

                ((FactoryRFCalThruModelCollection)thrus).DefaultSetup();
                ((FactoryRFCalPortCollection)ports).DefaultSetup();
            }
            catch (System.Exception c)
            {
                // Failures are logged only and not passed to the caller.
                MtELWrapper.WriteErrorToEventLog("Exception caught in DefaultSetup of FactoryRFCal.", c);
            }
        }


        #region IFactoryRFCal Members

        /// <summary>
        /// Returns the coefficient table that SaveCoefficients writes and that CalInfo reads.
        /// </summary>
        public IRFCalCoefficientCollection CoefficientsCollection
        {
            // The stored reference is returned as is.
            get { return coefficientsCollection; }
            // Replaces the reference. SaveCoefficients and RecallCoefficients work on whatever
            // table is set here.
            set { coefficientsCollection = value; }
        }
 

        /// <summary>
        /// Exposes the port collection that InitializeFromClone and DefaultSetup update.
        /// </summary>
        public IFactoryRFCalPortCollection ResponsePorts
        {
            // The port collection is created once and never replaced.
            get { return ports; }
        }

        /// <summary>
        /// Source of the Port12 thru model that DefaultCalibrationSetup copies into the calibrator.
        /// </summary>
        public IFactoryRFCalThruModelCollection Thrus
        {
            // The thru collection is created once and never replaced.
            get { return thrus; }
        }

        /// <summary>
        /// MEasure open or short
        /// </summary>
        /// <param name="port"></param>
        /// <param name="type"></param>
        public void MeasureOpenOrShort(MTEnum.PortNumberEnum port, MTEnum.FactoryRFCalResponseType type)
        {
            // Every Measure method follows the same pattern. A VNASystemException, including the
            // "not started" one, is passed to the caller. Any other exception from the calibrator
            // is only logged, so the call appears to succeed.
            try
            {
                // Measuring is refused until StartCal has gone through ConfigureSettingOnEntering.
                // That sets calStarted and prepares the calibrator.
                if (calStarted == false)
                {
                    // Thrown inside the try so that the catch below can pass it to the caller.
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNASystemError,
                                                              "Attempting to start measuring without starting cal.",
                                                              "Not Allowed.");
                }

                // Any value other than open takes the short branch.
                if (type == MTEnum.FactoryRFCalResponseType.open)
                {
                    // Measures an open standard on the given port.
                    this.Calibrator.MeasureOpen(port);
                }
                else
                {
                    // Measures a short standard on the given port.
                    this.Calibrator.MeasureShort(port);
                }
            }
            catch (VNAException.VNASystemException ex)
            {
                // Passes VNASystemException on to the caller.
                throw ex;
            }
            catch (System.Exception c)
            {
                // Other exceptions stop here and are only written to the event log.
                MtELWrapper.WriteErrorToEventLog("Exception caught in MeasureTransmission of FactoryRFCal.", c);
            }
        }

        /// <summary>
        /// MEasure Load
        /// </summary>
        /// <param name="port"></param>
        public void MeasureLoad( MTEnum.PortNumberEnum port )
        {
            // Same guard and exception handling as MeasureOpenOrShort.
            try
            {
                // Measuring is refused until a cal has been started.
                if (calStarted == false)
                {
                    // Passed on to the caller by the catch below.
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNASystemError,
                                                              "Attempting to start measuring without starting cal.",
                                                              "Not Allowed.");
                }

                // The calibrator is resolved again on each access, so the load measurement goes to
                // ch1's current RFCalibrator.
                this.Calibrator.MeasureLoad(port);
            }
            catch (VNAException.VNASystemException ex)
            {
                // Passes VNASystemException on to the caller.
                throw ex;
            }
            catch (System.Exception c)
            {
                // Other exceptions are only logged here.
                MtELWrapper.WriteErrorToEventLog("Exception caught in MeasureTransmission of FactoryRFCal.", c);
            }
        }

        /// <summary>
        /// Measure Open
        /// </summary>
        /// <param name="port"></param>
        public void MeasureOpen( MTEnum.PortNumberEnum port )
        {
            // Same guard and exception handling as MeasureOpenOrShort.
            try
            {
                // Measuring is refused until a cal has been started.
                if (calStarted == false)
                {
                    // Passed on to the caller by the catch below.
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNASystemError,
                                                              "Attempting to start measuring without starting cal.",
                                                              "Not Allowed.");
                }

                // Same call as the open branch of MeasureOpenOrShort.
                this.Calibrator.MeasureOpen(port);
            }
            catch (VNAException.VNASystemException ex)
            {
                // Passes VNASystemException on to the caller.
                throw ex;
            }
            catch (System.Exception c)
            {
                // Other exceptions are only logged here.
                MtELWrapper.WriteErrorToEventLog("Exception caught in MeasureTransmission of FactoryRFCal.", c);
            }
        }

        /// <summary>
        /// Measure Short
        /// </summary>
        /// <param name="port"></param>
        public void MeasureShort( MTEnum.PortNumberEnum port )
        {
            // Same guard and exception handling as MeasureOpenOrShort.
            try
            {
                // Measuring is refused until a cal has been started.
                if (calStarted == false)
                {
                    // Passed on to the caller by the catch below.
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNASystemError,
                                                              "Attempting to start measuring without starting cal.",
                                                              "Not Allowed.");
                }

                // Same call as the short branch of MeasureOpenOrShort.
                this.Calibrator.MeasureShort(port);
            }
            catch (VNAException.VNASystemException ex)
            {
                // Passes VNASystemException on to the caller.
                throw ex;
            }
            catch (System.Exception c)
            {
                // Other exceptions are only logged here.
                MtELWrapper.WriteErrorToEventLog("Exception caught in MeasureTransmission of FactoryRFCal.", c);
            }
        }

        /// <summary>
        /// MEasure transmission
        /// </summary>
        /// <param name="port"></param>
        public void MeasureTransmission( MTEnum.TransmissionPort port )
        {
            // Same guard and exception handling as MeasureOpenOrShort, but it takes a port pair
            // instead of a single port.
            try
            {
                // Measuring is refused until a cal has been started.
                if (calStarted == false)
                {
                    // Passed on to the caller by the catch below.
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNASystemError,
                                                              "Attempting to start measuring without starting cal.",
                                                              "Not Allowed.");
                }
                
                // The pair's thru parameters were set into SolxParams by DefaultCalibrationSetup
                // when the cal started.
                this.Calibrator.MeasureTransmission(port);
            }
            catch (VNAException.VNASystemException ex)
            {
                // Passes VNASystemException on to the caller.
                throw ex;
            }
            catch (System.Exception c)
            {
                // Other exceptions are only logged here.
                MtELWrapper.WriteErrorToEventLog("Exception caught in MeasureTransmission of FactoryRFCal.", c);
            }
        }


        /// <summary>
        /// The calibrator is aborted first, then the full stop path runs through the CalStarted
        /// setter. If no cal was started, the setter sees an unchanged value and does nothing more.
        /// </summary>
        public void AbortCal()
        {

            // There is no try here. If the abort throws, CalStarted is not cleared and the system
            // stays in its current state.
            this.Calibrator.AbortCal();
            // Uses the property, not the field, so flag restore, Measure state, event
            // unsubscription and recall of the last setup all run.
            CalStarted = false;
            
            
        }


        /// <summary>
        /// Channel to use when defaulting system
        /// and processing measurement
        /// </summary>
        public IChannel ChannelToUse
        {
            // Always channel 1, whatever channelNumToUse holds.
            get { return this.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.ch1]; }
        }


        /// <summary>
        /// Temp hold condition object
        /// used to capture hold condition and restore them
        /// when cal is complete
        /// </summary>
        private IHoldCondition TempHoldCondition
        {
            // The object is created on first read, so callers never see null.
            get
            {
                // Created on first read, so DefaultSetupOnEntering can write into it without a
                // null check.
                if (this.tempHoldCondition == null)
                {
                    // Built from the system control.
                    tempHoldCondition = new HoldCondition(this.SysCtrl);
                }
                // Later reads return the same instance until the setter replaces it.
                return tempHoldCondition;
            }

            // Allows the stored instance to be replaced. A later null makes the getter create a
            // fresh one.
            set
            {
                // Stores the value given.
                tempHoldCondition = value; 
            }
        }
        #endregion

        /// <summary>
        /// returns the RF calibrator of the channel used by the factory RF cal
        /// </summary>
        private IRFCalibrator Calibrator
        {
            // Resolved through ChannelToUse each time, so it follows whatever RFCalibrator channel
            // 1's TransmisionReflection application holds at that moment.
            get
            {
                // Every calibrator call in this class goes through this lookup.
                return this.ChannelToUse.TransmisionReflection.RFCalibrator;
            }
        }


        /// <summary>
        /// Clears the cal status and turns CW mode off before applying the full source range to the
        /// action object. It then forces 1601 points to match the coefficient table.
        /// </summary>
        private void SetSystemMaxMinFreq()
        {
            // Lower end of the source range, read from the concrete SystemConfiguration.
            double lowFreq = ((SystemConfiguration)this.SysConfig).GetLowSrcFreq();

            // Upper end of the source range.
            double highFreq = ((SystemConfiguration)this.SysConfig).GetHighSrcFreq();

            //Uncalibrating the fact rf cal channel
            this.ChannelToUse.TransmisionReflection.RFCalibrator.CalStatus = false;

            //turning off cw off
            this.ChannelToUse.TransmisionReflection.LinearFrequencySweep.CwMode.IsCwOn = false;

            // Applied through channelNumToUse's action object. The other settings here go through
            // ChannelToUse.
            SysCtrl.ActionCollectionInstance[channelNumToUse].ActiveAppActionObj.AdjustFreqs(lowFreq, highFreq);

            // 1601 is the same point count used when the coefficient table was created in the
            // constructor.
            this.ChannelToUse.TransmisionReflection.LinearFrequencySweep.Frequency.NumPoints = 1601;

           
        }
        /// <summary>
        /// Restores the calibrator's defaults and loads the Port12 thru model into SolxParams. With
        /// the external test set, it copies the same Port12 values to five more port pairs. It then
        /// turns time domain off on the traces and subscribes to calibrator events.
        /// </summary>
        private void DefaultCalibrationSetup()
        {
            //Defaulting the cal
            ((RFCalibrator)this.Calibrator).DefaultSetup();


            //Setting Length
            Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port12].Length = this.Thrus[MTEnum.TransmissionPort.Port12].Length;

            //Setting Line loss
            Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port12].LineLoss = this.Thrus[MTEnum.TransmissionPort.Port12].LineLoss;

            //setting ref frequency
            Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port12].RefFrequency = this.Thrus[MTEnum.TransmissionPort.Port12].RefFrequency;

            //setting imepdance
            Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port12].Impedance = this.Thrus[MTEnum.TransmissionPort.Port12].Impedance;


            // With the test set on, Port13, Port14, Port23, Port24 and Port34 all get Port12's
            // values. For example, a Port12 length of 0.1 gives all six pairs a length of 0.1.
            // Without the test set, only Port12 is set.
            if (SysConfig.IsExternalPortsTestSetOn == true)
            {
                // Length for Port13, copied from the Port12 thru model.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port13].Length = this.Thrus[MTEnum.TransmissionPort.Port12].Length;
                // Line loss for Port13, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port13].LineLoss = this.Thrus[MTEnum.TransmissionPort.Port12].LineLoss;
                // Reference frequency for Port13, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port13].RefFrequency = this.Thrus[MTEnum.TransmissionPort.Port12].RefFrequency;
                // Impedance for Port13, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port13].Impedance = this.Thrus[MTEnum.TransmissionPort.Port12].Impedance;


                // Length for Port14, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port14].Length = this.Thrus[MTEnum.TransmissionPort.Port12].Length;
                // Line loss for Port14, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port14].LineLoss = this.Thrus[MTEnum.TransmissionPort.Port12].LineLoss;
                // Reference frequency for Port14, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port14].RefFrequency = this.Thrus[MTEnum.TransmissionPort.Port12].RefFrequency;
                // Impedance for Port14, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port14].Impedance = this.Thrus[MTEnum.TransmissionPort.Port12].Impedance;
                

                // Length for Port23, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port23].Length = this.Thrus[MTEnum.TransmissionPort.Port12].Length;
                // Line loss for Port23, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port23].LineLoss = this.Thrus[MTEnum.TransmissionPort.Port12].LineLoss;
                // Reference frequency for Port23, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port23].RefFrequency = this.Thrus[MTEnum.TransmissionPort.Port12].RefFrequency;
                // Impedance for Port23, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port23].Impedance = this.Thrus[MTEnum.TransmissionPort.Port12].Impedance;


                // Length for Port24, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port24].Length = this.Thrus[MTEnum.TransmissionPort.Port12].Length;
                // Line loss for Port24, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port24].LineLoss = this.Thrus[MTEnum.TransmissionPort.Port12].LineLoss;
                // Reference frequency for Port24, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port24].RefFrequency = this.Thrus[MTEnum.TransmissionPort.Port12].RefFrequency;
                // Impedance for Port24, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port24].Impedance = this.Thrus[MTEnum.TransmissionPort.Port12].Impedance;


              
                // Length for Port34, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port34].Length = this.Thrus[MTEnum.TransmissionPort.Port12].Length;
                // Line loss for Port34, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port34].LineLoss = this.Thrus[MTEnum.TransmissionPort.Port12].LineLoss;
                // Reference frequency for Port34, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port34].RefFrequency = this.Thrus[MTEnum.TransmissionPort.Port12].RefFrequency;
                // Impedance for Port34, copied from Port12.
                Calibrator.SolxParams.TransmissionPorts[MTEnum.TransmissionPort.Port34].Impedance = this.Thrus[MTEnum.TransmissionPort.Port12].Impedance;
               
            }
         


            //Time domain not allowed in Factory cal
            foreach (ITrace trace in this.ChannelToUse.TransmisionReflection.TraceCollection)
            {
                // Only traces that offer time-domain options and are not already off are written.
                // Traces without the option are left untouched.
                if ((trace).TimeDomainOptionsAvailable == true && trace.TimeDomain.DomainType != MTEnum.TDModeEnum.TDOff)
                {
                    // Turns time domain off on this trace.
                    trace.TimeDomain.DomainType = MTEnum.TDModeEnum.TDOff;
                }
            }

         
            // Subscribes each time a cal is entered. The matching unsubscribe happens in the
            // CalStarted setter when the cal is stopped.
            SubscribeToCalEvents(true);
        }

        /// <summary>
        /// Prepares the system on entry: stops the last-setup zip files, disables automatic IF cal,
        /// forces the TransmisionReflection application, the one-by-one layout and manual
        /// triggering, and records the current hold condition. It then holds RF and releases the
        /// bias tee.
        /// </summary>
        private void DefaultSetupOnEntering()
        {
            //Turning off saving all sates
            SysCtrl.CreateLastSetupZipFiles(false);

            //Turning off auto if Cal
            this.SysCtrl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = false;

            //setting to regular application if not already
            if (this.ChannelToUse.ApplicationType != MTEnum.ApplicationEnum.TransmisionReflection)
            {
                // Switches channel 1 to the TransmisionReflection application if it is on another
                // one.
                this.ChannelToUse.ApplicationType = MTEnum.ApplicationEnum.TransmisionReflection;
            }

            //setting to 1 by 1
            SysCtrl.ChannelCollection.ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.OneByOne;


            //setting trigger mode off
            if (SysCtrl.Trigger.TriggerMode != MTEnum.TriggerMode.Manual)
                SysCtrl.Trigger.TriggerMode = MTEnum.TriggerMode.Manual;

            //capturing curr hold condition
            TempHoldCondition.BiasTee = SysCtrl.HoldSetup.HoldCondition.BiasTee;
            // Captured before the RF hold is changed below, so the prior value is kept.
            TempHoldCondition.RF = SysCtrl.HoldSetup.HoldCondition.RF;
            // DutAut is captured here but not changed by this method.
            TempHoldCondition.DutAut = SysCtrl.HoldSetup.HoldCondition.DutAut;

            //holding RF
            if (SysCtrl.HoldSetup.HoldCondition.RF == false)
            {
                // RF is held only if it was not already held.
                SysCtrl.HoldSetup.HoldCondition.RF = true;
            }

            //unholding Bias
            if (SysCtrl.HoldSetup.HoldCondition.BiasTee == true)
            {

                // The bias tee is released only if it was held.
                SysCtrl.HoldSetup.HoldCondition.BiasTee = false;
            }

        }

        /// <summary>
        /// Determines if sweep type should be defaulted
        /// </summary>
        /// <returns></returns>
        private bool NeedToDefaultSweepType()
        {
            // Returns false only for FrequencySweep. Any other sweep type makes
            // ConfigureSettingOnEntering switch to FrequencySweep and warn the client.
            bool result = true;

            // Read from channel 1's current application.
            MTEnum.SweepTypeEnum sweepTypeUsed = this.ChannelToUse.CurrentApplication.SweepType;

            // Only FrequencySweep leaves the sweep type as it is.
            switch (sweepTypeUsed)
            {
                // Already a frequency sweep, so no change is needed.
                case MTEnum.SweepTypeEnum.FrequencySweep:
                    // No change to the sweep type.
                    result = false;
                    // Leaves the switch.
                    break;
                // Every other sweep type falls here.
                default:
                // The caller will switch the channel to FrequencySweep.
                result = true;
                    // Leaves the switch.
                    break;
            }

            // True means ConfigureSettingOnEntering must switch the sweep type.
            return result;
        }

        /// <summary>
        /// Configures the system and application needed for FactoryRFCal on entering
        /// </summary>
        private void ConfigureSettingOnEntering()
        {

            // A channel whose hold function is Sweep is held before any settings change.
            if (SysCtrl.HoldSetup[channelNumToUse].Function == MTEnum.HoldFunctionEnum.Sweep)
            {
                // Holds the channel before the entry settings are applied.
                SysCtrl.HoldSetup[channelNumToUse].HoldChannel();
            }

            //Intiail setup when entering the Factory Rf Cal.
            DefaultSetupOnEntering();

            //attering sweep type if needed
            if (NeedToDefaultSweepType() == true)
            {
                // The client is warned before the sweep type is changed.
                SysCtrl.InformClientOfDisplayMessage("Switching to FrequencySweep when entering Factory RFCal.", MTEnum.DisplayInfoType.WarningMessage);
                // Forces the frequency sweep that the factory cal works on.
                this.ChannelToUse.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.FrequencySweep;
            }

            //changing the apptype to sxparams
            if (this.ChannelToUse.TransmisionReflection.AppConfigType != MTEnum.AppConfigType.SxParams)
            {
                // Switches the application to SxParams only if it is not already set.
                this.ChannelToUse.TransmisionReflection.AppConfigType = MTEnum.AppConfigType.SxParams;
            }

            
            //Start by turning the power slope off. When entering cal
            if( this.ChannelToUse.CurrentApplication.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn == true )
            {
                // Power slope is switched off only if it is on.
                this.ChannelToUse.CurrentApplication.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn = false;
            }

            //Setting the max-min frequency
            SetSystemMaxMinFreq();

            // Commits the channel after the frequency and point changes. Then calStarted is set
            // through the field, since the setter is the caller. After that the system goes to
            // Calibration, the calibrator is defaulted and subscribed, a restart action is
            // flagged, and the channel is marked MeasurementChanged.
            SysCtrl.ForceCommit(channelNumToUse);


            //Setting the branch to calstarted
            calStarted = true;

            //Turning off the update data to false
            SysCtrl.SystemState = MTEnum.SystemStateEnum.Calibration;

        
            //Going through the defaulting section
            DefaultCalibrationSetup();
            ((RFCalibrator)this.Calibrator).SetActionNeeded((ushort)CalActionBitField.ActionFlag.RestartAction);

            //Setting the chcannel to change app
            ((Channel)this.ChannelToUse).ChannelState = MTEnum.ChannelStateEnum.MeasurementChanged;

        }

        /// <summary>
        /// true adds both relay handlers and false removes them. Removing with a new delegate of
        /// the same method and instance detaches one matching subscription. Nothing happens when
        /// there is no calibrator.
        /// </summary>
        private void SubscribeToCalEvents(bool subscribe)
        {
            // Nothing is attached or removed when channel 1 has no calibrator.
            if (Calibrator != null)
            {

                // true attaches and false detaches.
                if (subscribe == true)
                {
                    // Attaches the handler that relays measurement completion.
                    Calibrator.CompleteNeededMeasurementEvent += new EventHandler( Calibrator_CompleteNeededMeasurementEvent );
                    // Attaches the handler that relays measurement table updates.
                    Calibrator.CalMeasureTableEvent += new EventHandler<ThreeParamEventArgs< CalMeasurementEventArgs >>(Calibrator_CalMeasureTableEvent);
                }
                else
                {
                    // Detaches one matching completion handler.
                    Calibrator.CompleteNeededMeasurementEvent -= new EventHandler(Calibrator_CompleteNeededMeasurementEvent);
                    // Detaches one matching table handler.
                    Calibrator.CalMeasureTableEvent -= new EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>>(Calibrator_CalMeasureTableEvent);
                }
            }

        }


        /// <summary>
        /// Unwraps ParamValue and raises CalMeasureTableEvent with this object as sender. It does
        /// nothing when no one has subscribed.
        /// </summary>
        private void Calibrator_CalMeasureTableEvent(object sender, ThreeParamEventArgs<CalMeasurementEventArgs> e)
        {
            // The copy is raised only when there is a subscriber.
            if (this.m_calMeasureTableEvent != null)
            {
                // The new args carry only ParamValue.
                m_calMeasureTableEvent(this, new OneParamEventArg<CalMeasurementEventArgs>(e.ParamValue));
            }
        }

        /// <summary>
        /// Relays the calibrator's completion notice as CompleteNeededMeasurementEvent with this
        /// object as sender.
        /// </summary>
        private void Calibrator_CompleteNeededMeasurementEvent(object sender, EventArgs e)
        {

            // The calibrator must send ThreeParamEventArgs<bool>. Any other EventArgs type throws
            // InvalidCastException here.
            ThreeParamEventArgs<bool> theEventData = (ThreeParamEventArgs<bool>)e;
            // The copy is raised only when there is a subscriber.
            if (m_compleNeededMeasurementEvent != null)
            {
                // Only the bool ParamValue is passed on.
                m_compleNeededMeasurementEvent(this, new OneParamEventArg<bool>(theEventData.ParamValue));
            }


        }
        /// <summary>
        /// Starting or stopping a factory cal. Setting the same value twice does nothing. Setting
        /// true saves the two message-suppress flags and then suppresses both. It is only allowed
        /// from the Measure state, or while an automatic IF cal is running, which is aborted first.
        /// From any other state it throws VNAArgumentException. Before that, the two flags are
        /// put back to their saved values. Setting false restores the saved flags and returns
        /// the system to Measure. It also unsubscribes from calibrator events and recalls the last
        /// setup. The saved flags are only meaningful if a true set came before.
        /// </summary>
        public bool CalStarted
        {
            // Returns the stored value.
            get { return calStarted; ; }
            // Only code in this assembly can set it. StartCal, SetCalComplete and AbortCal go
            // through this setter.
            internal set
            {
                // Only VNAArgumentException is caught, and it is rethrown. Other exceptions pass
                // to the caller unchanged.
                try
                {
                    // When the value is unchanged, none of the steps below run.
                    if (value != this.calStarted)
                    {
                        // starting a calibration
                        if (value == true)
                        {
                            // suppressing gc system messages
                            savedSuppressGCMsg = SysCtrl.DoNotSendGCSystemMsg;
                            // Set only after the previous value has been saved above.
                            SysCtrl.DoNotSendGCSystemMsg = true;

                            // The client sees this message before the channel is saved and
                            // reconfigured.
                            SysCtrl.InformClientOfDisplayMessage("Saving Setup and defaulting to appropriate value. Please Wait....", MTEnum.DisplayInfoType.WarningMessage, true);
                            //setting suppress status to true
                            savedSuppressSystemMsg = SysCtrl.SuppressStatusMessage;
                            // Suppresses status messages after saving the previous value.
                            SysCtrl.SuppressStatusMessage = true;


                            // If the channel has unsaved measurement changes, it is marked
                            // FullSystemDefault without an event, any cal collection is aborted
                            // and ch1 is serialized. All of this runs before the state check, so
                            // it is not undone when the start is refused.
                            if (this.ChannelToUse.ChannelState == MTEnum.ChannelStateEnum.MeasurementChanged)
                            {
                                ((Channel)this.ChannelToUse).SetChannelStateWithoutEvent( MTEnum.ChannelStateEnum.FullSystemDefault);

                                //Aborting calcollection in progress
                                ((RFCalibrator)this.ChannelToUse.TransmisionReflection.RFCalibrator).AbortCal(false);

                                // Saves channel 1's setup.
                                SysCtrl.SerializeSingleChannel(MTEnum.ChannelEnum.ch1);
                                
                            }


                       
                            // Read after the flags are saved. It decides whether the start is
                            // allowed.
                            MTEnum.SystemStateEnum systemState = SysCtrl.SystemState;

                            // Cast to the concrete IFCal so that CalType and AbortCal can be used.
                            IFCal ifCal = (IFCal)SysCtrl.Diagnostics.HardwareCal.IFCal;

                            // switching from Measure to cal t
                            if (systemState == MTEnum.SystemStateEnum.Measure)
                            {
                               
                                // From Measure, the system goes straight to the entry
                                // configuration.
                                this.ConfigureSettingOnEntering();
                            }
                            // switching from auto cal to factory cal
                            // abort auto cal and set to calstarted
                            else if (systemState == MTEnum.SystemStateEnum.IFCalInProgress &&
                                ifCal.CalType == MTEnum.IFCalType.Auto)
                            {
                                // A running automatic IF cal is aborted before the entry
                                // configuration. A manual IF cal, or any other state, falls to the
                                // refusal branch.
                                ifCal.AbortCal();
                                // Same entry configuration as from Measure.
                                this.ConfigureSettingOnEntering();
                            }
                            else
                            {
                                // The flags are put back before the exception so the refusal
                                // leaves them as they were.
                                SysCtrl.SuppressStatusMessage = savedSuppressSystemMsg;
                                SysCtrl.DoNotSendGCSystemMsg = savedSuppressGCMsg;
                                // Reports the refusal to the caller.
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VNASystemError,
                                    "Not allow in current state.",
                                    "Not Allowed");
                            }
                        }
                        // stopping a calibration
                        else if( this.calStarted == true )
                        {

                          
                          //restoring meseaure mode
                            SysCtrl.SuppressStatusMessage = savedSuppressSystemMsg;

                            // this part will get called from IFCalState::Enter or 
                            //StopCal

                            // resetting the variable to saved value
                            SysCtrl.DoNotSendGCSystemMsg = savedSuppressGCMsg;

                            // Cleared before the state change, so the flag is false even if the
                            // switch to Measure fails below.
                            calStarted = value;

                            // Errors here are only logged, so unsubscription and recall of the
                            // last setup still run.
                            try
                            {

                                // Returns the system to the Measure state.
                                SysCtrl.SystemState = MTEnum.SystemStateEnum.Measure;

                                ((Channel)this.ChannelToUse).ChannelState = MTEnum.ChannelStateEnum.FullSystemDefault;
                            }
                            catch (Exception c)
                            {
                                // The failure is logged, and the stop continues.
                                MtELWrapper.WriteErrorToEventLog("Unable to set the system to measurestate after a FactoryCal", c);
                            }
                            
                            // unsubscribe from the events
                            this.SubscribeToCalEvents(false);

                            // for other changes to be updated.
                            SysCtrl.RecallLastSetup();
                            
                        }
                        else
                        {
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VNASystemError,
                                                                        "Invalid state",
                                                                        "Bad State");
                        }
                    }

                }
                catch (VNAException.VNAArgumentException e)
                {
                    // Passes VNAArgumentException on to the caller.
                    throw e;
                }
            }
        }

        /// <summary>
        /// Start Factory RF cal
        /// </summary>
        public void StartCal()
        {
            // Goes through the setter, so every rule of CalStarted applies. It throws when the
            // system is neither in Measure nor running an automatic IF cal.
            this.CalStarted = true;
            

        }

        /// <summary>
        /// Set Cal Complete
        /// </summary>
        public void SetCalComplete()
        {
            // Order matters. ApplyCal raises its event first. HandleFactoryCalComplete runs before
            // the copy, so the saved file holds what that call leaves in the calibrator's
            // collection. The table is saved before CalStarted is set to false, which recalls the
            // last setup.
            this.ApplyCal = true;
            ((RFCalibrator)this.Calibrator).HandleFactoryCalComplete();
            
            //Storing the RF cal cal in this object
            RFCalCoefficientCollection.CopyRFCalCollection(this.CoefficientsCollection, Calibrator.CoefficientsCollection);

            //Saving the coefficients
            SaveCoefficients();
            

            //stop factory Cal
            this.CalStarted = false;
        }   

        /// <summary>
        /// False when there is no CalInfo. Otherwise it reports what the table's CalInfo says.
        /// </summary>
        public bool CalExist
        {
            // The null check comes first so that a missing CalInfo gives false.
            get { return this.CalInfo != null && this.CalInfo.CalExist; }
        }


        /// <summary>
        /// Setting the same value still raises ApplyCalChangedEvent.
        /// </summary>
        public bool ApplyCal
        {
            // Returns the stored value.
            get { return applyCal;}
            // The field is updated before the event, so handlers read the new value.
            set 
            { 
                // Stores the new value.
                applyCal = value;

                // Raised only when there is a subscriber.
                if (m_applyCalChangedEvent != null)
                {
                    // The event carries the new value.
                    m_applyCalChangedEvent(this, new OneParamEventArg<bool>(applyCal));
                }
            }
        }


        /// <summary>
        /// Writes the table under "FactoryRFCal" and then mirrors the file between the 25K and 100K
        /// paths. Any error is logged and not passed to the caller.
        /// </summary>
        internal void SaveCoefficients()
        {
            // An error in the write or the copy is caught below.
            try
            {
                //Storing in the default path
                ((RFCalCoefficientCollection)this.coefficientsCollection).SerializeCoefficientTable( "FactoryRFCal" );

                //copying in other folder as well
                CopyFilesIfNeeded( this.SysCtrl );
            }
            catch (System.Exception c)
            {
                // The failure reaches only the event log.
                MtELWrapper.WriteErrorToEventLog("Exception caught in SaveCoefficients call of FactoryRFCal.", c);
            }
        }

        /// <summary>
        /// Copies the current setup's factory file over the other setup's path, overwriting it. For
        /// example, with Is100KSetup true the 100K file replaces the 25K one. Nothing happens in
        /// simulation mode or when the source file is missing.
        /// </summary>
        internal static void CopyFilesIfNeeded(ISystemControl sysCtrl)
        {

            // A null system control asserts in debug builds and returns without copying.
            if (sysCtrl == null)
            {
                // Stops debug builds here.
                System.Diagnostics.Debug.Assert(false);
                // Release builds return without copying.
                return;
            }

            // Nothing is copied in simulation mode.
            if (sysCtrl.IsSimulationMode == false)
            {
                // The current setup decides which file is the source.
                if (sysCtrl.Configuration.Is100KSetup == true)
                {
                    // Copies only when the source file exists.
                    if (System.IO.File.Exists(IntMTConstants.FactoryRFCalFilePath100KPath) == true)
                    {
                        // The last argument true lets the copy overwrite an existing 25K file.
                        System.IO.File.Copy(IntMTConstants.FactoryRFCalFilePath100KPath, IntMTConstants.FactoryRFCalFilePath25KPath, true);
                    }
                }
                else
                {
                    // Copies only when the source file exists.
                    if (System.IO.File.Exists(IntMTConstants.FactoryRFCalFilePath25KPath) == true)
                    {
                        // The last argument true lets the copy overwrite an existing 100K file.
                        System.IO.File.Copy(IntMTConstants.FactoryRFCalFilePath25KPath, IntMTConstants.FactoryRFCalFilePath100KPath, true);
                    }
                }
            }

        }

        /// <summary>
        /// Shows a modal box over a temporary topmost owner form, so the message appears above
        /// other windows. The call blocks until it is closed.
        /// </summary>
        private void DisplayFactoryCalMessage()
        {
            // The owner form is disposed when the box closes.
            using (System.Windows.Forms.Form msgWin = new System.Windows.Forms.Form())
            {
                // TopMost on the owner keeps the box above other windows.
                msgWin.TopMost = true;
                // Blocks until the user closes the box.
                System.Windows.Forms.MessageBox.Show(msgWin, "Invalid Factory RF Cal Source!!. No Factory RF Cal will be applied", "Factory RF Calibration");
            }
        }


        /// <summary>
        /// Reads the factory file and checks its serial numbers against the instrument. If they
        /// match, it copies the contents into the existing table. On a mismatch it shows a message
        /// and keeps the current table without throwing. On a read or check failure it deletes the
        /// file, logs and rethrows.
        /// </summary>
        internal void RecallCoefficients(ISystemControl sysCtrl)
        {           
            // The outer catch logs and rethrows whatever the inner block throws.
            try
            {
                // Stays null unless the file is read and passes the checks.
                RFCalCoefficientCollection tempCalCoefficientCollection = null;
                // Any failure while reading or checking leads to the delete below.
                try
                {
                    // Reads and deserializes the factory file.
                    tempCalCoefficientCollection = SerializerDeserializerFilesHandler.GetRFCalCoefficient(IntMTConstants.FactoryRFCalFilePath);

                    // When IsKitty1U is true, no serial checks are done and any readable file is
                    // accepted.
                    if (sysCtrl.Configuration.IsKitty1U == false)
                    {
                        // With the external test set, both serials are checked. Without it, only
                        // the main serial is checked.
                        if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
                        {
                            // A stored "NONE" serial is accepted. For example, a file serial of
                            // "NONE" passes on any instrument. A file serial "A" on an instrument
                            // with serial "B" is rejected.
                            if (tempCalCoefficientCollection.SerialNumber != DEFAULTSERIALNUM &&
                                sysCtrl.Configuration.SerialNum != tempCalCoefficientCollection.SerialNumber)
                            {
                                // A main serial mismatch drops the file contents before the
                                // message is shown.
                                tempCalCoefficientCollection = null;
                                // Tells the user that no factory cal will be applied.
                                DisplayFactoryCalMessage();
                            }
                            else if (tempCalCoefficientCollection.SerialNumberK2 != DEFAULTSERIALNUM &&
                                sysCtrl.Configuration.SerialNumK2 != tempCalCoefficientCollection.SerialNumberK2)
                            {
                                // The K2 serial is checked only after the main serial has passed.
                                tempCalCoefficientCollection = null;
                                // Tells the user that no factory cal will be applied.
                                DisplayFactoryCalMessage();
                            }
                        }
                        else
                        {
                            // Same main-serial rule as the test-set branch.
                            if (tempCalCoefficientCollection.SerialNumber != DEFAULTSERIALNUM &&
                                sysCtrl.Configuration.SerialNum != tempCalCoefficientCollection.SerialNumber)
                            {
                                // A main serial mismatch drops the file contents.
                                tempCalCoefficientCollection = null;
                                // Tells the user that no factory cal will be applied.
                                DisplayFactoryCalMessage();
                            }

                        }
                    }
                }
                catch(Exception e)
                {
                    // Runs for any exception in the block above, including one from the message
                    // box, before the error is rethrown.
                    SerializerDeserializerFilesHandler.DeleteFile(IntMTConstants.FactoryRFCalFilePath);

                    // Passes the error to the outer catch.
                    throw e;
                }

                // On a mismatch nothing is copied, and the table keeps its current contents.
                if (tempCalCoefficientCollection != null)
                {
                    // Copies into the existing table, so the reference returned by
                    // CoefficientsCollection does not change.
                    RFCalCoefficientCollection.CopyRFCalCollection(this.CoefficientsCollection, tempCalCoefficientCollection);
                }
            }
            catch (System.Exception c)
            {
                // Logs the failure before passing it on.
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallCoefficients call of FactoryRFCal.", c);
                // The constructor catches and drops this rethrow. Other callers receive it.
                throw c;
            }
        }

        /// <summary>
        /// Exposes the magnitude spline grid. The setter replaces the whole array.
        /// </summary>
        public NaturalCubicSpline[,] FC_SMag
        {
            // Returns the stored array.
            get { return fc_smag; }
            // Replaces the whole array.
            set { fc_smag = value; }
        }

        /// <summary>
        /// Exposes the phase spline grid. The setter replaces the whole array.
        /// </summary>
        public NaturalCubicSpline[,] FC_SPhase
        {
            // Returns the stored array.
            get { return fc_sphase; }
            // Replaces the whole array.
            set { fc_sphase = value; }
        }

        #region IFactoryRFCal Members

        /// <summary>
        /// Read from the coefficient table, so it follows whatever table CoefficientsCollection
        /// holds. It throws if that table is null.
        /// </summary>
        public IHardwareCalStatus CalInfo
        {
            // CalExist depends on this value.
            get { return CoefficientsCollection.CalInfo; }
        }

        #endregion

        #region IFactoryRFCal Members
        #region Events
        /// <summary>
        /// Backing delegate that the ApplyCal setter invokes.
        /// </summary>
        private EventHandler<OneParamEventArg<bool>> m_applyCalChangedEvent;

        /// <summary>
        /// add and remove are synchronized on this instance, so concurrent subscriptions do not
        /// lose handlers.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> ApplyCalChangedEvent
        {
            // Synchronized locks on this instance for the duration of the add.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Adds the handler to the backing delegate.
                m_applyCalChangedEvent += value;
            }
            // Synchronized locks on this instance for the duration of the remove.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removes the handler from the backing delegate.
                m_applyCalChangedEvent -= value;
            }
        }

        /// <summary>
        /// Backing delegate invoked by Calibrator_CalMeasureTableEvent.
        /// </summary>
        private EventHandler<OneParamEventArg<CalMeasurementEventArgs>> m_calMeasureTableEvent;

        /// <summary>
        /// add and remove are synchronized on this instance.
        /// </summary>
        public event EventHandler<OneParamEventArg<CalMeasurementEventArgs>> CalMeasureTableEvent
        {
            // Synchronized locks on this instance for the duration of the add.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Adds the handler to the backing delegate.
                m_calMeasureTableEvent += value;
            }
            // Synchronized locks on this instance for the duration of the remove.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removes the handler from the backing delegate.
                m_calMeasureTableEvent -= value;
            }
        }

        /// <summary>
        /// Backing delegate invoked by Calibrator_CompleteNeededMeasurementEvent.
        /// </summary>
        private EventHandler<OneParamEventArg<bool>> m_compleNeededMeasurementEvent;

        /// <summary>
        /// add and remove are synchronized on this instance.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> CompleteNeededMeasurementEvent
        {
            // Synchronized locks on this instance for the duration of the add.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Adds the handler to the backing delegate.
                m_compleNeededMeasurementEvent += value;
            }
            // Synchronized locks on this instance for the duration of the remove.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removes the handler from the backing delegate.
                m_compleNeededMeasurementEvent -= value;
            }
        }
        #endregion
        #endregion
    }
}
