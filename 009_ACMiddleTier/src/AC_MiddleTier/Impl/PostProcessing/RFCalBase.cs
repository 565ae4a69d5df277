/*
 * Base class for RF calibration objects, which prepares each calibration step and loads
 * calibration kit data. Each Measure method points the display traces at the responses a standard
 * needs and then assigns CurrentMeasurement, whose setter runs CalInit to size buffers and tables
 * and restart the sweep in calibration state. It then records the measured port. Nearly every
 * property forwards to the object in CommonRFStructures, so that object must be set before any
 * call, and anything else holding it sees the same state. Only the sweep type, the response-cal
 * type and the measurement table are held here and serialized. The Setup methods push port
 * standards and thru data into a BaseCal through abstract hooks that derived calibrations supply.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Rendalor.Calibration;
using CenterSpace.NMath.Core;

using ACMT = AC_MiddleTierPublic;
using ACMTEnum = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    #region Serialization

    [Serializable]
    abstract internal partial class RFCalBase : AC_MiddleTierPublic.PostProcessing.Calibration.IRFCalBase, AC_MiddleTier.Impl.PostProcessing.Calibration.IIRFCalBase, IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) and read only there; no other member of this class checks it before
        /// doing work.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Stored sweep type: LinearFrequency after the main constructor, and restored by
        /// serialization. The point-count and CW checks below read the channel's live sweep type
        /// through ChannelSweepType, not this field.
        /// </summary>
        protected ACMTEnum.SweepTypeEnum sweepType;
        /// <summary>
        /// Backing store of CommonRFStructures. Neither the parameterless constructor nor the
        /// deserializing constructor sets it, so it stays null until the property is assigned.
        /// Until then, every forwarding accessor throws when it dereferences it.
        /// </summary>
        private IICommonRFCalParamAccess commonRFStructures;
        /// <summary>
        /// Table of per-port measurement records, keyed by measurement type. Derived classes build
        /// it through CreateMeasurementCompletedTable, and it is serialized under the
        /// MeasurementTable key. The thru-update, clean-up and clear methods read or reset the
        /// entries inside it.
        /// </summary>
        protected IDictionary<ACMTEnum.CalMeasurementType, ICalMeasurementCollection> measurementsCompleted;
        /// <summary>
        /// Held locally rather than in the shared structure, exposed through the virtual
        /// ResponseCalType property and serialized with the other two fields.
        /// </summary>
        private ACMTEnum.ResponseCalType responseCalType;

        /// <summary>
        /// Derived classes build measurementsCompleted here for numPorts ports; the parameterless
        /// overload near the end of the class passes the port count with the external test set.
        /// </summary>
        public abstract void CreateMeasurementCompletedTable(int numPorts);
        /// <summary>
        /// Hook that loads the kit standards of one port into cal. The one-port, full and two-port
        /// setup methods call it once per port, passing the CalPort and the port number of that
        /// same port.
        /// </summary>
        public abstract void CalKitDataIn(Rendalor.Calibration.BaseCal cal, ACMTEnum.CalPort calPort, ACMTEnum.PortNumberEnum port);
        /// <summary>
        /// Hook that applies connector settings for a line type; the parameterless UpdateConnectors
        /// forwards the current LineType here.
        /// </summary>
        public abstract void UpdateConnectors(ACMTEnum.LineType type);
        /// <summary>
        /// Hook through which a derived calibration reports the cal type that fits its setup;
        /// nothing in this class calls it.
        /// </summary>
        public abstract ACMTEnum.CalType CheckAppropriateCalType();
        /// <summary>
        /// Called by SetupLineTypeParameters only when LineType is MicroStrip.
        /// </summary>
        public abstract void SetupMicrostripParameter(Rendalor.Calibration.BaseCal cal);
        /// <summary>
        /// Called by SetupLineTypeParameters only when LineType is WaveGuide.
        /// </summary>
        public abstract void SetupWaiveGuideParameter(Rendalor.Calibration.BaseCal cal);

        #region Constructors

        /// <summary>
        /// Leaves CommonRFStructures null and sweepType at the enum's default value. The caller
        /// must assign CommonRFStructures before using any forwarding member.
        /// </summary>
        public RFCalBase()
        {
        }

        /// <summary>
        /// Normal construction path: it sets the stored sweep type and binds the shared parameter
        /// object through the virtual property. A derived override of CommonRFStructures therefore
        /// runs here, before the derived constructor body.
        /// </summary>
        public RFCalBase(AC_MiddleTier.Impl.PostProcessing.Calibration.IICommonRFCalParamAccess commonRFStruc)
        {
            sweepType = ACMTEnum.SweepTypeEnum.LinearFrequency;
            CommonRFStructures = commonRFStruc;
        }

        /// <summary>
        /// Serialization constructor that reads back the three values GetObjectData writes, using
        /// the same keys. CommonRFStructures is not restored here and stays null after
        /// deserialization unless a derived constructor sets it.
        /// </summary>
        protected RFCalBase(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetValue throws when a key is absent, so data written without any
            // one of these three keys cannot be loaded through this constructor.
            try
            {
                sweepType = (ACMTEnum.SweepTypeEnum)info.GetValue("SweepType", typeof(ACMTEnum.SweepTypeEnum));
                responseCalType = (ACMTEnum.ResponseCalType)info.GetValue("ResponseCalType", typeof(ACMTEnum.ResponseCalType));
                measurementsCompleted = (IDictionary<ACMTEnum.CalMeasurementType, ICalMeasurementCollection>)info.GetValue("MeasurementTable", typeof(IDictionary<ACMTEnum.CalMeasurementType, ICalMeasurementCollection>));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region Serialization
        /// <summary>
        /// Writes the same three keys the serialization constructor reads. A derived override that
        /// adds keys has to call this base method, or the constructor will not find its keys.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("SweepType", this.sweepType);
            info.AddValue("ResponseCalType", this.responseCalType);
            info.AddValue("MeasurementTable", this.measurementsCompleted);
        }

        #endregion
        #region IDisposable Members
        /// <summary>
        /// Empties the per-port measurement dictionary inside every collection of the table but
        /// keeps the table's own keys. A null table, or a Clear that throws, is written to the
        /// event log instead of being thrown, and the loop ends at that point.
        /// </summary>
        internal virtual void CleanUpObjects()
        {
            try
            {
                foreach(KeyValuePair<ACMTEnum.CalMeasurementType, ICalMeasurementCollection> value in measurementsCompleted)
                {
                    value.Value.Measurement.Clear();                       
                }      
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in DisposeMeasurementTable.", ex);
            }
        }

        /// <summary>
        /// Standard dispose entry point: runs Dispose(true) and then keeps the finalizer from
        /// running for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);           
        }

        /// <summary>
        /// Records that disposal happened and releases nothing else at this level. Repeated calls
        /// are harmless because the flag only ever moves to true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {         
            if (!this.disposed)
            {
            }
            disposed = true;
        }

        #endregion

        #region Accessors

        /// <summary>
        /// System control of the channel, reached through ChannelComponents of the shared
        /// structure.
        /// </summary>
        protected ACMT.ISystemControl SysCtrl
        {
            get { return ChannelComponents.SysControl; }
        }

        /// <summary>
        /// Configuration of that system control; this class uses it for the external test set check
        /// and for the maximum port count.
        /// </summary>
        protected ACMT.ISystemConfiguration SysConfig
        {
            get { return SysCtrl.Configuration; }
        }

        protected ACMT.PostProcessing.Calibration.ICalKitAccessPoint KitAccess
        {
            get { return ChannelComponents.SysControl.CalKitAccess; }
        }

        /// <summary>
        /// Virtual so a derived calibration can react when the response-cal type is set; the base
        /// only stores the value.
        /// </summary>
        public virtual ACMTEnum.ResponseCalType ResponseCalType
        {
            get { return responseCalType; }
            set
            {
                responseCalType = value;
            }
        }

        /// <summary>
        /// Gate for the one-time part of CalInit. While it is false, CalInit skips buffer
        /// allocation, engine initialization and coefficient table sizing, but still runs its
        /// restart-sweep steps. Derived classes can clear it.
        /// </summary>
        protected bool bContinueBaseCalInit = true;        

        #endregion

        #region Sweep Stuffs

        /// <summary>
        /// CW mode settings of the channel; CheckForCWSinglePwrMode reads IsCwOn and NumPoints here
        /// and may force NumPoints to 1.
        /// </summary>
        public virtual ICwMode CwFreq
        {
            get { return ChannelComponents.CwMode; }
        }

        /// <summary>
        /// Linear power sweep of the channel; its NumPoints is saved and forced to 1 when every
        /// port is in single-power mode.
        /// </summary>
        public virtual ILinearPowerSweep PowerSweep
        {
            get { return ChannelComponents.LinearPowerSweep; }
        }

        /// <summary>
        /// Cal method kept in the shared structure. CalInit and the thru-update check compare it
        /// against OnePPMatArbSlidingTrm, OnePPMatArbFixedTrm and OnePortTwoDrivingPoints, which
        /// change how the cal state and the IsDone flags are set.
        /// </summary>
        public virtual ACMTEnum.CalMethod CalMethod
        {
            get { return CommonRFStructures.CalMethod; }
            set { CommonRFStructures.CalMethod = value; }
        }

        /// <summary>
        /// Chooses between the microstrip and waveguide hooks in SetupLineTypeParameters, is
        /// forwarded by UpdateConnectors, and is copied into BaseCal by SetupCalKit.
        /// </summary>
        public virtual ACMTEnum.LineType LineType
        {
            get { return CommonRFStructures.LineType; }
            set { CommonRFStructures.LineType = value; }
        }

        /// <summary>
        /// Cal type shared with the structure. The thru setup methods load thru data only when
        /// RFCalibratorHelper.RequireThruRecip accepts it, and IsInMixerCalType tests it.
        /// </summary>
        public ACMTEnum.CalType CalType
        {
            get { return CommonRFStructures.CalType; }
            set { CommonRFStructures.CalType = value; }
        }

        public ACMTEnum.CalType MainCalType
        {
            get { return CommonRFStructures.MainCalType; }
            set { CommonRFStructures.MainCalType = value; }
        }

        public bool IncludeIsolation
        {
            get { return CommonRFStructures.IncludeIsolation; }
            set { CommonRFStructures.IncludeIsolation = value; }
        }

        /// <summary>
        /// Read-only view of the structure's CalPoints; this class never writes it. CalInit sizes
        /// the coefficient table from the live sweep instead.
        /// </summary>
        public int CalNumPoints
        {
            get { return CommonRFStructures.CalPoints; }
        }

        /// <summary>
        /// Trace collection whose display count and responses every Measure method rewrites before
        /// it sets CurrentMeasurement.
        /// </summary>
        private ACMT.ITraceCollection TraceCollection
        {
            get { return CommonRFStructures.TraceCollection; }
        }

        /// <summary>
        /// Set by CalInit after its first full initialization. While it is true, later CalInit
        /// calls skip the allocation and table-sizing block.
        /// </summary>
        protected bool CalInitiated
        {
            get { return CommonRFStructures.CalInitiated; }
            set { CommonRFStructures.CalInitiated = value; }
        }

        /// <summary>
        /// Action object whose flags schedule sweep work; CalInit and the second-stage method set
        /// RestartSweep on it, and the thru paths can add stop-sweep and Q-data requests.
        /// </summary>
        protected IIActionClass ActionClass
        {
            get { return CommonRFStructures.ActionClass; }
            set { CommonRFStructures.ActionClass = value; }
        }

        /// <summary>
        /// CalInit sets it for every cal method except the three driving-point methods, and the
        /// second stage of the two-measurement path sets it in every case; nothing in this class
        /// clears it.
        /// </summary>
        protected bool InRFCalMeasurementState
        {
            get { return CommonRFStructures.InRFCalMeasurementState; }
            set { CommonRFStructures.InRFCalMeasurementState = value; }
        }

        protected bool StartDataCollection
        {
            get { return CommonRFStructures.DoneDataCollection; }
            set { CommonRFStructures.DoneDataCollection = false; }
        }

        /// <summary>
        /// Set to true by CalInit and by the second-stage method; this class never sets it to
        /// false.
        /// </summary>
        protected bool InRFCalState
        {
            get { return CommonRFStructures.InRFCalState; }
            set { CommonRFStructures.InRFCalState = value; }
        }



        #region Special Access SubStructures

        /// <summary>
        /// Calibration engine object held in the shared structure; SetupCalKit writes the reference
        /// impedance and the line type into it.
        /// </summary>
        internal Rendalor.Calibration.BaseCal BaseCal
        {
            get { return CommonRFStructures.BaseCal; }
            set { CommonRFStructures.BaseCal = value; }
        }

        internal Rendalor.Calibration.CalFactory CalFactory
        {
            get { return CommonRFStructures.CalFactory; }
            set { CommonRFStructures.CalFactory = value; }
        }

        /// <summary>
        /// CalPort that the single-argument SetupThruCalKit passes as the port for every thru
        /// parameter it loads.
        /// </summary>
        internal ACMTEnum.CalPort PortSelection
        {
            get { return CommonRFStructures.PortSelection; }
            set { CommonRFStructures.PortSelection = value; }
        }

        /// <summary>
        /// Read-only root of the channel components reached here, such as sweeps, S-parameter
        /// tables, averaging and coefficient tables. It is taken from the shared structure on every
        /// access.
        /// </summary>
        internal IIApplicationAccessPoint ChannelComponents
        {
            get { return CommonRFStructures.ChannelComponents; }
        }
        #endregion

        #endregion

        #region Cal Action

        /// <summary>
        /// Virtual so a derived calibration can change how its engine is initialized; CalInit skips
        /// this call while a hybrid cal is measuring its thru.
        /// </summary>
        internal virtual void InitializeBaseCal()
        {
            CommonRFStructures.InitializeBaseCal();
        }

        /// <summary>
        /// Channel index that CalInit uses to pick this channel's hold setup.
        /// </summary>
        private ACMTEnum.ChannelEnum ChanNum
        {
            get { return CommonRFStructures.ChanNum; }
        }

        /// <summary>
        /// Point count the coefficient table must cover for the active sweep type. It is 1 under
        /// CW, the frequency sweep's count for linear or log sweeps, the segment table's total
        /// display points for segmented sweeps, and the power sweep's count for power or data
        /// sweeps. Any other sweep type keeps 1; for example, a 201-point log sweep with CW off
        /// returns 201.
        /// </summary>
        private int GetAppropriateNumPointsUsed()
        {
            ACMTEnum.SweepTypeEnum type =
                ChannelComponents.ApplicationConfiguration.ActiveSweepType;
            int numPts = 1;

            switch (type)
            {
                case ACMTEnum.SweepTypeEnum.LinearFrequency:
                case ACMTEnum.SweepTypeEnum.Log:
                    if (ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn) // CW frequency mode, 1 point 
                    {
                        numPts = 1;
                    }
                    else
                    {
                        numPts = ChannelComponents.FrequencySweep.NumPoints;
                    }
                    break;
                // Segmented sweeps take the total display points of the frequency-based or the
                // index-based segment table, cast to ISegmentedSweep to reach that count.
                case ACMTEnum.SweepTypeEnum.Segmented:
                    numPts = ((ACMT.Sweep.ISegmentedSweep)ChannelComponents.LinearSegmentedSweep.FreqBased).TotalDisplayPoints;
                    break;
                case ACMTEnum.SweepTypeEnum.Segmented_ByIndex:
                    numPts = ((ACMT.Sweep.ISegmentedSweep)ChannelComponents.LinearSegmentedSweep.IndexBased).TotalDisplayPoints;
                    break;
                case ACMTEnum.SweepTypeEnum.LinearPower:
                case ACMTEnum.SweepTypeEnum.Data:
                    numPts = ChannelComponents.LinearPowerSweep.NumPoints;
                    break;
            }

            return numPts;
        }

        /// <summary>
        /// This is just an interface do not use this after.
        /// </summary>
        public virtual void RFCalInit()
        {
            // Forwards to the virtual CalInit, so an override of either method changes this path.
            CalInit();
        }

        /// <summary>
        /// True only when the parent is an RFCalibrator with a hybrid cal that can measure the thru
        /// and the calibrator reports InHybridCal. The parent is cast directly, so a parent of
        /// another type throws InvalidCastException, while a null parent gives false.
        /// </summary>
        internal bool IsInHybridCal
        {
            get
            {
                bool isInHybridCal = false;
                RFCalibrator br = (RFCalibrator)CommonRFStructures.Parent;
                if (br != null && br.HybridCal != null)
                {
                    // The hybrid cal object is also cast directly, so it must be a HybridCal for
                    // this check to return at all.
                    HybridCal hbCal = (HybridCal)br.HybridCal;
                    if (hbCal.CanMeasureThru && br.InHybridCal)
                    {
                        isInHybridCal = true;
                    }
                }
                return isInHybridCal;
            }
        }
        
        /// <summary>
        /// Prepares a calibration sweep; every Measure method reaches it through the
        /// CurrentMeasurement setter. The first block runs only while CalInitiated is false and
        /// bContinueBaseCalInit is true. The rest runs on every call: it releases a held channel,
        /// restarts the sweep and sets the cal state flags.
        /// </summary>
        public virtual void CalInit()
        {
            if (!CalInitiated && bContinueBaseCalInit)
            {
                int numPts;
                // The corrected data tables are resized to the channel's S-parameter point count
                // before the engine and the coefficient table are prepared.
                AllocateCorrectedDataBuffers();
                // During a hybrid cal thru measurement the existing engine object is kept instead
                // of being initialized again.
                if (!IsInHybridCal)
                {
                    InitializeBaseCal();
                }
                numPts = GetAppropriateNumPointsUsed(); // Critical to determine the NumPoints used in calibration matrix. 
                ((RFCalCoefficientCollection)ChannelComponents.RFCalNonInterpolativeCoefficientsTable)
                    .CreateCoefficientTable(CommonRFStructures.GetMaxErrorTermsNeeded(), numPts);
                // The coefficient table has just been sized from GetMaxErrorTermsNeeded() and
                // numPts; setting CalInitiated now keeps later CalInit calls in the same cal from
                // resizing it again.
                CalInitiated = true;
            }

            // Records whether this call released a hold: Off if the channel was already running,
            // and HoldOneSweep if it was held and has just been continued.
            CommonRFStructures.HoldStateBeforeMeasurement = ACMTEnum.HoldFunctionEnum.Off; 
            if (SysCtrl.HoldSetup[ChanNum].Function != ACMTEnum.HoldFunctionEnum.Off) 
            {
                CommonRFStructures.HoldStateBeforeMeasurement =
                    ACMTEnum.HoldFunctionEnum.HoldOneSweep;
                SysCtrl.HoldSetup[ChanNum].ContinueChannel();
            }

            // Flags a sweep restart and then tells the action object that settings changed, so the
            // restart is picked up with the traces the Measure method has just set.
            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.RestartSweep);
            ActionClass.SettingChanges();

            // The three driving-point methods do not enter the measurement state here; every other
            // cal method does.
            if (CalMethod != ACMTEnum.CalMethod.OnePPMatArbSlidingTrm && CalMethod != ACMTEnum.CalMethod.OnePPMatArbFixedTrm &&
                CalMethod != ACMTEnum.CalMethod.OnePortTwoDrivingPoints)
            {
                InRFCalMeasurementState = true;
            }
            InRFCalState = true;

            // With normal averaging on, the averaging processor is told to reset its count; other
            // averaging types and averaging off are left alone.
            ACMT.IAveraging avg = this.ChannelComponents.AveragingControl;
            if (avg.AveragingIsOn && avg.Type == ACMTEnum.AveragingTypeEnum.Normal)
            {
                ((SParameterProcessing)ChannelComponents.ApplicationConfiguration.Averaging).SetNeedToResetAvgCount();
            }
            // SweepCount restarts at 0 so sweeps are counted from this calibration step.
            SweepCount = 0;
        }
        
        /// <summary>
        /// Resizes eight consecutive S-parameter tables, from Corrected_RawA through Corrected_RawA
        /// + 7 by enum value, to the channel's current point count.
        /// </summary>
        internal  void AllocateCorrectedDataBuffers()
        {
            int numCount = ChannelComponents.SparamData.NumPoints;
            
            for (ACMTEnum.SparamTableEnum index = ACMTEnum.SparamTableEnum.Corrected_RawA;
                index <= ACMTEnum.SparamTableEnum.Corrected_RawA + 7;
                index++)
            {
                AllocateBuffers(numCount, index);
            }
        }

        /// <summary>
        /// Makes one table's buffer exactly numCount long while holding that table's lock, then
        /// sets its point count and resets its start and stop indices. For example, a 5-entry
        /// buffer with numCount 8 gets 3 entries appended, and a 10-entry buffer with numCount 4
        /// loses entries 4 to 9.
        /// </summary>
        private  void AllocateBuffers(int numCount, ACMTEnum.SparamTableEnum i)
        {
            // Locking on the table object keeps this resize from interleaving with other code that
            // locks the same table.
            lock (ChannelComponents.SparamData[i])
            {
                AC_MiddleTierPublic.IRatioData ratio = this.ChannelComponents.SparamData[i];
                List<FloatComplex> buffer = ratio.DataBuffer;
                if (numCount > buffer.Count)
                {
                    int delta = numCount - buffer.Count;
                    FloatComplex zero = new FloatComplex(1.0f);
                    for (int k = 0; k < delta; k++)
                    {
                        buffer.Add(zero);
                    }
                }
                // A buffer already at numCount passes both checks unchanged; only the fields below
                // are updated.
                if (numCount < buffer.Count)
                {
                    int count = buffer.Count - numCount;
                    int index = numCount;

                    buffer.RemoveRange(index, count);
                    // Capacity is trimmed only when the helper allows it; otherwise a shrunken
                    // buffer keeps its larger allocation.
                    if (HelperFunctions.CallTrimExcess(buffer))
                    {
                        buffer.TrimExcess();
                        buffer.Capacity = buffer.Count;
                    }
                }
                // After every resize the point count equals numCount and both the start and the
                // stop index are 0.
                ratio.NumPoints = numCount;
                ratio.StartIndex = 0;
                ratio.StopIndex = 0;
            }
        }
        #endregion

        #region Action Class

        /// <summary>
        /// This is to determine if actions should be taken on the next sweep.
        /// </summary>
        public virtual ACMTEnum.CalMeasurementType CurrentMeasurement
        {
            get { return CommonRFStructures.CurrentMeasurement; }
            set
            {
                CommonRFStructures.CurrentMeasurement = value;
                // Every value except OnePortCalDone runs CalInit, so assigning a measurement type
                // both records it and starts a calibration sweep. Each Measure method therefore
                // sets its traces first and this property next to last.
                if (value != ACMTEnum.CalMeasurementType.OnePortCalDone)
                {
                    CalInit();
                }
            }
        }

        /// <summary>
        /// Measurement port selection for the One Path Three Term.
        /// </summary>
        protected ACMTEnum.CalPort CurrentMeasuredPort
        {
            // The second stage of the two-measurement path decodes this value back into a port
            // pair, so at that point it must hold a transmission CalPort.
            get { return CommonRFStructures.CurrentMeasuredPort; }
            set { CommonRFStructures.CurrentMeasuredPort = value; }
        }
        #endregion

        #region Port/Trace Selection

        /// <summary>
        /// Maps a port number to the reflection CalPort with the same number; any value other than
        /// Port1 to Port4 yields Port1.
        /// </summary>
        protected ACMTEnum.CalPort DecodeCalPortReflection(ACMTEnum.PortNumberEnum port)
        {
            ACMTEnum.CalPort calPort = ACMTEnum.CalPort.Port1;
            switch (port)
            {
                case ACMTEnum.PortNumberEnum.Port1:
                    calPort = ACMTEnum.CalPort.Port1;
                    break;
                case ACMTEnum.PortNumberEnum.Port2:
                    calPort = ACMTEnum.CalPort.Port2;
                    break;
                case ACMTEnum.PortNumberEnum.Port3:
                    calPort = ACMTEnum.CalPort.Port3;
                    break;
                case ACMTEnum.PortNumberEnum.Port4:
                    calPort = ACMTEnum.CalPort.Port4;
                    break;
            }
            return calPort;
        }

        /// <summary>
        /// Splits a transmission CalPort into its two port numbers, lower port first; for example,
        /// Transmission23 gives Port2 and Port3. Any value not listed falls back to Port1 and Port2
        /// and writes an error to the service log.
        /// </summary>
        protected void DecodeTwoPort(ACMTEnum.CalPort port, 
            out ACMTEnum.PortNumberEnum portX, out ACMTEnum.PortNumberEnum portY)
        {
            switch (port)
            {
                case ACMTEnum.CalPort.Transmission12:
                    portX = ACMTEnum.PortNumberEnum.Port1;
                    portY = ACMTEnum.PortNumberEnum.Port2;
                    break;
                case ACMTEnum.CalPort.Transmission13:
                    portX = ACMTEnum.PortNumberEnum.Port1;
                    portY = ACMTEnum.PortNumberEnum.Port3;
                    break;
                case ACMTEnum.CalPort.Transmission14:
                    portX = ACMTEnum.PortNumberEnum.Port1;
                    portY = ACMTEnum.PortNumberEnum.Port4;
                    break;
                case ACMTEnum.CalPort.Transmission23:
                    portX = ACMTEnum.PortNumberEnum.Port2;
                    portY = ACMTEnum.PortNumberEnum.Port3;
                    break;
                case ACMTEnum.CalPort.Transmission24:
                    portX = ACMTEnum.PortNumberEnum.Port2;
                    portY = ACMTEnum.PortNumberEnum.Port4;
                    break;
                default:
                    portX = ACMTEnum.PortNumberEnum.Port1;
                    portY = ACMTEnum.PortNumberEnum.Port2;
                    MtELWrapper.WriteErrorToServiceLog("Wrong calport type for two port cal.");
                    break;
            }
        }

        /// <summary>
        /// The same split, from a TransmissionPort to two reflection CalPorts; for example,
        /// Transmission14 gives Port1 and Port4. It has the same fallback and the same log entry.
        /// </summary>
        protected void DecodeTwoPort(ACMTEnum.TransmissionPort port, 
            out ACMTEnum.CalPort portX, out ACMTEnum.CalPort portY)
        {
            switch (port)
            {
                case ACMTEnum.TransmissionPort.Transmission12:
                    portX = ACMTEnum.CalPort.Port1;
                    portY = ACMTEnum.CalPort.Port2;
                    break;
                case ACMTEnum.TransmissionPort.Transmission13:
                    portX = ACMTEnum.CalPort.Port1;
                    portY = ACMTEnum.CalPort.Port3;
                    break;
                case ACMTEnum.TransmissionPort.Transmission14:
                    portX = ACMTEnum.CalPort.Port1;
                    portY = ACMTEnum.CalPort.Port4;
                    break;
                case ACMTEnum.TransmissionPort.Transmission23:
                    portX = ACMTEnum.CalPort.Port2;
                    portY = ACMTEnum.CalPort.Port3;
                    break;
                case ACMTEnum.TransmissionPort.Transmission24:
                    portX = ACMTEnum.CalPort.Port2;
                    portY = ACMTEnum.CalPort.Port4;
                    break;
                default:
                    portX = ACMTEnum.CalPort.Port1;
                    portY = ACMTEnum.CalPort.Port2;
                    MtELWrapper.WriteErrorToServiceLog("Wrong calport type for two port cal.");
                    break;
            }
        }

        /// <summary>
        /// CalPort-to-CalPort form of the split, for callers that hold a transmission CalPort and
        /// need the reflection ports at its two ends.
        /// </summary>
        protected void DecodeTwoPort(ACMTEnum.CalPort port,
            out ACMTEnum.CalPort portX, out ACMTEnum.CalPort portY)
        {
            switch (port)
            {
                case ACMTEnum.CalPort.Transmission12:
                    portX = ACMTEnum.CalPort.Port1;
                    portY = ACMTEnum.CalPort.Port2;
                    break;
                case ACMTEnum.CalPort.Transmission13:
                    portX = ACMTEnum.CalPort.Port1;
                    portY = ACMTEnum.CalPort.Port3;
                    break;
                case ACMTEnum.CalPort.Transmission14:
                    portX = ACMTEnum.CalPort.Port1;
                    portY = ACMTEnum.CalPort.Port4;
                    break;
                case ACMTEnum.CalPort.Transmission23:
                    portX = ACMTEnum.CalPort.Port2;
                    portY = ACMTEnum.CalPort.Port3;
                    break;
                case ACMTEnum.CalPort.Transmission24:
                    portX = ACMTEnum.CalPort.Port2;
                    portY = ACMTEnum.CalPort.Port4;
                    break;
                default:
                    portX = ACMTEnum.CalPort.Port1;
                    portY = ACMTEnum.CalPort.Port2;
                    MtELWrapper.WriteErrorToServiceLog("Wrong calport type for two port cal.");
                    break;
            }
        }

        /// <summary>
        /// Converts a TransmissionPort into the CalPort of the same pair, from Transmission12
        /// through Transmission34; unlisted values give Transmission12 without a log entry.
        /// </summary>
        protected ACMTEnum.CalPort DecodeCalPortTransmission(ACMTEnum.TransmissionPort ports)
        {
            ACMTEnum.CalPort calPort = ACMTEnum.CalPort.Transmission12;
            switch (ports)
            {
                case ACMTEnum.TransmissionPort.Transmission12:
                    calPort = ACMTEnum.CalPort.Transmission12;
                    break;
                case ACMTEnum.TransmissionPort.Transmission13:
                    calPort = ACMTEnum.CalPort.Transmission13;
                    break;
                case ACMTEnum.TransmissionPort.Transmission14:
                    calPort = ACMTEnum.CalPort.Transmission14;
                    break;
                case ACMTEnum.TransmissionPort.Transmission23:
                    calPort = ACMTEnum.CalPort.Transmission23;
                    break;
                case ACMTEnum.TransmissionPort.Transmission24:
                    calPort = ACMTEnum.CalPort.Transmission24;
                    break;
                case ACMTEnum.TransmissionPort.Transmission34:
                    calPort = ACMTEnum.CalPort.Transmission34;
                    break;
                default:
                    calPort = ACMTEnum.CalPort.Transmission12;
                    break;
            }
            return calPort;
        }

        /// <summary>
        /// Inverse of DecodeCalPortReflection for the four reflection ports; a transmission CalPort
        /// or any other value yields Port1.
        /// </summary>
        protected ACMTEnum.PortNumberEnum DecodePortNumber(ACMTEnum.CalPort port)
        {
            ACMTEnum.PortNumberEnum portNumber = ACMTEnum.PortNumberEnum.Port1;
            switch (port)
            {
                case ACMTEnum.CalPort.Port1:
                    portNumber = ACMTEnum.PortNumberEnum.Port1;
                    break;
                case ACMTEnum.CalPort.Port2:
                    portNumber = ACMTEnum.PortNumberEnum.Port2;
                    break;
                case ACMTEnum.CalPort.Port3:
                    portNumber = ACMTEnum.PortNumberEnum.Port3;
                    break;
                case ACMTEnum.CalPort.Port4:
                    portNumber = ACMTEnum.PortNumberEnum.Port4;
                    break;
            }
            return portNumber;
        }

        /// <summary>
        /// Chooses the short measurement type from the short model. The plain short and offset
        /// short 1 share one type, and offset shorts 2 and 3 each have their own. A model outside
        /// these four keeps the initial Port1ShortDone.
        /// </summary>
        private ACMTEnum.CalMeasurementType FindProperShortStandardMeasurement(ACMTEnum.PortNumberEnum port,
                                                ACMTEnum.CalStandardModel std)
        {
            ACMTEnum.CalMeasurementType type = ACMTEnum.CalMeasurementType.Port1ShortDone;
            switch (port)
            {
                case ACMTEnum.PortNumberEnum.Port1:
                    switch (std)
                    {
                        case ACMTEnum.CalStandardModel.CalStd_Short:
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short1:
                            type = ACMTEnum.CalMeasurementType.Port1ShortDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short2:
                            type = ACMTEnum.CalMeasurementType.Port1OffsetShort2Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short3:
                            type = ACMTEnum.CalMeasurementType.Port1OffsetShort3Done;
                            break;
                    }
                    break;
                case ACMTEnum.PortNumberEnum.Port2:
                    switch (std)
                    {
                        case ACMTEnum.CalStandardModel.CalStd_Short:
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short1:
                            type = ACMTEnum.CalMeasurementType.Port1ShortDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short2:
                            type = ACMTEnum.CalMeasurementType.Port1OffsetShort2Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short3:
                            type = ACMTEnum.CalMeasurementType.Port1OffsetShort3Done;
                            break;
                    }
                    break;
                case ACMTEnum.PortNumberEnum.Port3:
                    switch (std)
                    {
                        case ACMTEnum.CalStandardModel.CalStd_Short:
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short1:
                            type = ACMTEnum.CalMeasurementType.Port1ShortDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short2:
                            type = ACMTEnum.CalMeasurementType.Port1OffsetShort2Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short3:
                            type = ACMTEnum.CalMeasurementType.Port1OffsetShort3Done;
                            break;
                    }
                    break;
                case ACMTEnum.PortNumberEnum.Port4:
                    switch (std)
                    {
                        case ACMTEnum.CalStandardModel.CalStd_Short:
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short1:
                            type = ACMTEnum.CalMeasurementType.Port1ShortDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short2:
                            type = ACMTEnum.CalMeasurementType.Port1OffsetShort2Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Offset_Short3:
                            type = ACMTEnum.CalMeasurementType.Port1OffsetShort3Done;
                            break;
                    }
                    break;
            }
            return type;
        }

        private ACMTEnum.CalMeasurementType FindProperOpenStandardMeasurement(ACMTEnum.PortNumberEnum port)
        {
            ACMTEnum.CalMeasurementType type = ACMTEnum.CalMeasurementType.Port1OpenDone;

            return type;
        }

        /// <summary>
        /// Chooses the load measurement type from the load model: CalStd_Load,
        /// CalStd_ThreeKOhmLoad, CalStd_Fifty_Ohm_Load and sliding loads 1 to 6 each have their own
        /// type. An unlisted model keeps Port1LoadDone.
        /// </summary>
        private ACMTEnum.CalMeasurementType FindProperLoadStandardMeasurement(ACMTEnum.PortNumberEnum port,
                                                ACMTEnum.CalStandardModel std)
        {
            ACMTEnum.CalMeasurementType type = ACMTEnum.CalMeasurementType.Port1LoadDone;
            switch (port)
            {
                case ACMTEnum.PortNumberEnum.Port1:
                    switch (std)
                    {
                        case ACMTEnum.CalStandardModel.CalStd_Load:
                            type = ACMTEnum.CalMeasurementType.Port1LoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_ThreeKOhmLoad:
                            type = ACMTEnum.CalMeasurementType.Port1ThreeKOhmLoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Fifty_Ohm_Load:
                            type = ACMTEnum.CalMeasurementType.Port1FiftyOhmLoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load1:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad1Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load2:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad2Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load3:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad3Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load4:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad4Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load5:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad5Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load6:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad6Done;
                            break;
                    }
                    break;
                case ACMTEnum.PortNumberEnum.Port2:
                    switch (std)
                    {
                        case ACMTEnum.CalStandardModel.CalStd_Load:
                            type = ACMTEnum.CalMeasurementType.Port1LoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_ThreeKOhmLoad:
                            type = ACMTEnum.CalMeasurementType.Port1ThreeKOhmLoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Fifty_Ohm_Load:
                            type = ACMTEnum.CalMeasurementType.Port1FiftyOhmLoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load1:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad1Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load2:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad2Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load3:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad3Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load4:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad4Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load5:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad5Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load6:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad6Done;
                            break;
                    }
                    break;
                case ACMTEnum.PortNumberEnum.Port3:
                    switch (std)
                    {
                        case ACMTEnum.CalStandardModel.CalStd_Load:
                            type = ACMTEnum.CalMeasurementType.Port1LoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_ThreeKOhmLoad:
                            type = ACMTEnum.CalMeasurementType.Port1ThreeKOhmLoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Fifty_Ohm_Load:
                            type = ACMTEnum.CalMeasurementType.Port1FiftyOhmLoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load1:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad1Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load2:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad2Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load3:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad3Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load4:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad4Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load5:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad5Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load6:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad6Done;
                            break;
                    }
                    break;
                case ACMTEnum.PortNumberEnum.Port4:
                    switch (std)
                    {
                        case ACMTEnum.CalStandardModel.CalStd_Load:
                            type = ACMTEnum.CalMeasurementType.Port1LoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_ThreeKOhmLoad:
                            type = ACMTEnum.CalMeasurementType.Port1ThreeKOhmLoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Fifty_Ohm_Load:
                            type = ACMTEnum.CalMeasurementType.Port1FiftyOhmLoadDone;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load1:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad1Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load2:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad2Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load3:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad3Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load4:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad4Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load5:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad5Done;
                            break;
                        case ACMTEnum.CalStandardModel.CalStd_Sliding_Load6:
                            type = ACMTEnum.CalMeasurementType.Port1SlidingLoad6Done;
                            break;
                    }
                    break;
            }
            return type;
        }

        /// <summary>
        /// The match type follows the match standard's number: Match1 gives Port1MatchDone, through
        /// Match4, which gives Port4MatchDone. The port argument is not read, and an unlisted
        /// standard gives Port2MatchDone.
        /// </summary>
        private ACMTEnum.CalMeasurementType FindProperMatchStandardMeasurement(ACMTEnum.PortNumberEnum port,
                                                ACMTEnum.CalStandardModel std)
        {
            ACMTEnum.CalMeasurementType type = ACMTEnum.CalMeasurementType.Port2MatchDone;
            switch (std)
            {
                case ACMTEnum.CalStandardModel.CalStd_Match1:
                    type = ACMTEnum.CalMeasurementType.Port1MatchDone;
                    break;
                case ACMTEnum.CalStandardModel.CalStd_Match2:
                    type = ACMTEnum.CalMeasurementType.Port2MatchDone;
                    break;
                case ACMTEnum.CalStandardModel.CalStd_Match3:
                    type = ACMTEnum.CalMeasurementType.Port3MatchDone;
                    break;
                case ACMTEnum.CalStandardModel.CalStd_Match4:
                    type = ACMTEnum.CalMeasurementType.Port4MatchDone;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Routes a standard to the helper for its family: loads, open, shorts or matches.
        /// Standards outside these families give Port1OpenDone.
        /// </summary>
        private ACMTEnum.CalMeasurementType FindProperReflectionMeasurement(ACMTEnum.PortNumberEnum port,
                                                                            ACMTEnum.CalStandardModel std)
        {
            ACMTEnum.CalMeasurementType type = ACMTEnum.CalMeasurementType.Port1OpenDone;
            switch (std)
            {
                case ACMTEnum.CalStandardModel.CalStd_Load:
                case ACMTEnum.CalStandardModel.CalStd_ThreeKOhmLoad:
                case ACMTEnum.CalStandardModel.CalStd_Fifty_Ohm_Load:
                case ACMTEnum.CalStandardModel.CalStd_Sliding_Load1:
                case ACMTEnum.CalStandardModel.CalStd_Sliding_Load2:
                case ACMTEnum.CalStandardModel.CalStd_Sliding_Load3:
                case ACMTEnum.CalStandardModel.CalStd_Sliding_Load4:
                case ACMTEnum.CalStandardModel.CalStd_Sliding_Load5:
                case ACMTEnum.CalStandardModel.CalStd_Sliding_Load6:
                    type = FindProperLoadStandardMeasurement(port, std);
                    break;
                case ACMTEnum.CalStandardModel.CalStd_Open:
                    type = FindProperOpenStandardMeasurement(port);
                    break;
                case ACMTEnum.CalStandardModel.CalStd_Short:
                case ACMTEnum.CalStandardModel.CalStd_Offset_Short1:
                case ACMTEnum.CalStandardModel.CalStd_Offset_Short2:
                case ACMTEnum.CalStandardModel.CalStd_Offset_Short3:
                    type = FindProperShortStandardMeasurement(port, std);
                    break;
                case ACMTEnum.CalStandardModel.CalStd_Match1:
                case ACMTEnum.CalStandardModel.CalStd_Match2:
                case ACMTEnum.CalStandardModel.CalStd_Match3:
                case ACMTEnum.CalStandardModel.CalStd_Match4:
                    type = FindProperMatchStandardMeasurement(port, std);
                    break;
            }
            return type;
        }

        /// <summary>
        /// Reflection S-parameter of a port, from S11 for Port1 to S44 for Port4; unlisted values
        /// give S11.
        /// </summary>
        protected ACMTEnum.ResponseEnum FindProperReflectionSparam(ACMTEnum.PortNumberEnum port)
        {
            ACMTEnum.ResponseEnum resp = ACMTEnum.ResponseEnum.S11;
            switch (port)
            {
                case ACMTEnum.PortNumberEnum.Port1:
                    resp = ACMTEnum.ResponseEnum.S11;
                    break;
                case ACMTEnum.PortNumberEnum.Port2:
                    resp = ACMTEnum.ResponseEnum.S22;
                    break;
                case ACMTEnum.PortNumberEnum.Port3:
                    resp = ACMTEnum.ResponseEnum.S33;
                    break;
                case ACMTEnum.PortNumberEnum.Port4:
                    resp = ACMTEnum.ResponseEnum.S44;
                    break;
            }
            return resp;
        }

        /// <summary>
        /// Four responses of a port pair X,Y, in the order Sxx, Syx, Sxy, Syy; for example,
        /// Transmission24 gives S22, S42, S24, S44. An unlisted pair leaves all four at S11.
        /// MeasureThrough and its variants show only the first and third of these on Model28.
        /// </summary>
        protected void FindProperTransmissionSparam(ACMTEnum.TransmissionPort port,
            out ACMTEnum.ResponseEnum tr1, out ACMTEnum.ResponseEnum tr2,
            out ACMTEnum.ResponseEnum tr3, out ACMTEnum.ResponseEnum tr4)
        {
            tr1 = tr2 = tr3 = tr4 = ACMTEnum.ResponseEnum.S11;
            switch (port)
            {
                case ACMTEnum.TransmissionPort.Transmission12:
                    tr1 = ACMTEnum.ResponseEnum.S11;
                    tr2 = ACMTEnum.ResponseEnum.S21;
                    tr3 = ACMTEnum.ResponseEnum.S12;
                    tr4 = ACMTEnum.ResponseEnum.S22;
                    break;
                case ACMTEnum.TransmissionPort.Transmission13:
                    tr1 = ACMTEnum.ResponseEnum.S11;
                    tr2 = ACMTEnum.ResponseEnum.S31;
                    tr3 = ACMTEnum.ResponseEnum.S13;
                    tr4 = ACMTEnum.ResponseEnum.S33;
                    break;
                case ACMTEnum.TransmissionPort.Transmission14:
                    tr4 = ACMTEnum.ResponseEnum.S11;
                    tr2 = ACMTEnum.ResponseEnum.S41;
                    tr3 = ACMTEnum.ResponseEnum.S14;
                    tr4 = ACMTEnum.ResponseEnum.S44;
                    break;
                case ACMTEnum.TransmissionPort.Transmission23:
                    tr1 = ACMTEnum.ResponseEnum.S22;
                    tr2 = ACMTEnum.ResponseEnum.S32;
                    tr3 = ACMTEnum.ResponseEnum.S23;
                    tr4 = ACMTEnum.ResponseEnum.S33;
                    break;
                case ACMTEnum.TransmissionPort.Transmission24:
                    tr1 = ACMTEnum.ResponseEnum.S22;
                    tr2 = ACMTEnum.ResponseEnum.S42;
                    tr3 = ACMTEnum.ResponseEnum.S24;
                    tr4 = ACMTEnum.ResponseEnum.S44;
                    break;
                case ACMTEnum.TransmissionPort.Transmission34:
                    tr1 = ACMTEnum.ResponseEnum.S33;
                    tr2 = ACMTEnum.ResponseEnum.S43;
                    tr3 = ACMTEnum.ResponseEnum.S34;
                    tr4 = ACMTEnum.ResponseEnum.S44;
                    break;
            }
        }

        /// <summary>
        /// Six-output form used by PerformTwoMeasurements. It returns the same four responses as
        /// the overload above, plus tr5 and tr6, which every branch sets to None. An unlisted pair
        /// gives the Transmission12 set.
        /// </summary>
        private void FindProperTransmissionSparam(ACMTEnum.TransmissionPort port,
            out ACMTEnum.ResponseEnum tr1, out ACMTEnum.ResponseEnum tr2,
            out ACMTEnum.ResponseEnum tr3, out ACMTEnum.ResponseEnum tr4,
            out ACMTEnum.ResponseEnum tr5, out ACMTEnum.ResponseEnum tr6)
        {
            tr1 = ACMTEnum.ResponseEnum.S11;
            tr2 = ACMTEnum.ResponseEnum.S21;
            tr3 = ACMTEnum.ResponseEnum.S12;
            tr4 = ACMTEnum.ResponseEnum.S22;
            tr5 = ACMTEnum.ResponseEnum.None;
            tr6 = ACMTEnum.ResponseEnum.None;
            switch (port)
            {
                case ACMTEnum.TransmissionPort.Transmission12:
                    tr1 = ACMTEnum.ResponseEnum.S11;
                    tr2 = ACMTEnum.ResponseEnum.S21;
                    tr3 = ACMTEnum.ResponseEnum.S12;
                    tr4 = ACMTEnum.ResponseEnum.S22;
                    tr5 = ACMTEnum.ResponseEnum.None;
                    tr6 = ACMTEnum.ResponseEnum.None;
                    break;
                case ACMTEnum.TransmissionPort.Transmission13:
                    tr1 = ACMTEnum.ResponseEnum.S11;
                    tr2 = ACMTEnum.ResponseEnum.S31;
                    tr3 = ACMTEnum.ResponseEnum.S13;
                    tr4 = ACMTEnum.ResponseEnum.S33;
                    tr5 = ACMTEnum.ResponseEnum.None;
                    tr6 = ACMTEnum.ResponseEnum.None;
                    break;
                case ACMTEnum.TransmissionPort.Transmission14:
                    tr4 = ACMTEnum.ResponseEnum.S11;
                    tr2 = ACMTEnum.ResponseEnum.S41;
                    tr3 = ACMTEnum.ResponseEnum.S14;
                    tr4 = ACMTEnum.ResponseEnum.S44;
                    tr5 = ACMTEnum.ResponseEnum.None;
                    tr6 = ACMTEnum.ResponseEnum.None;
                    break;
                case ACMTEnum.TransmissionPort.Transmission23:
                    tr1 = ACMTEnum.ResponseEnum.S22;
                    tr2 = ACMTEnum.ResponseEnum.S32;
                    tr3 = ACMTEnum.ResponseEnum.S23;
                    tr4 = ACMTEnum.ResponseEnum.S33;
                    tr5 = ACMTEnum.ResponseEnum.None;
                    tr6 = ACMTEnum.ResponseEnum.None;
                    break;
                case ACMTEnum.TransmissionPort.Transmission24:
                    tr1 = ACMTEnum.ResponseEnum.S22;
                    tr2 = ACMTEnum.ResponseEnum.S42;
                    tr3 = ACMTEnum.ResponseEnum.S24;
                    tr4 = ACMTEnum.ResponseEnum.S44;
                    tr5 = ACMTEnum.ResponseEnum.None;
                    tr6 = ACMTEnum.ResponseEnum.None;
                    break;
                case ACMTEnum.TransmissionPort.Transmission34:
                    tr1 = ACMTEnum.ResponseEnum.S33;
                    tr2 = ACMTEnum.ResponseEnum.S43;
                    tr3 = ACMTEnum.ResponseEnum.S34;
                    tr4 = ACMTEnum.ResponseEnum.S44;
                    tr5 = ACMTEnum.ResponseEnum.None;
                    tr6 = ACMTEnum.ResponseEnum.None;
                    break;
            }
        }

        /// <summary>
        /// Returns only the two transmission responses of a pair, forward then reverse; for
        /// example, Transmission34 gives S43 and S34. For an unlisted pair both ref arguments keep
        /// the caller's values, which is why MeasureIsolation seeds them first.
        /// </summary>
        private void FindProperTransmissionSparam(ACMTEnum.TransmissionPort port,
            ref ACMTEnum.ResponseEnum tr1, ref ACMTEnum.ResponseEnum tr2)
        {
            switch (port)
            {
                case ACMTEnum.TransmissionPort.Transmission12:
                    tr1 = ACMTEnum.ResponseEnum.S21;
                    tr2 = ACMTEnum.ResponseEnum.S12;
                    break;
                case ACMTEnum.TransmissionPort.Transmission13:
                    tr1 = ACMTEnum.ResponseEnum.S31;
                    tr2 = ACMTEnum.ResponseEnum.S13;
                    break;
                case ACMTEnum.TransmissionPort.Transmission14:
                    tr1 = ACMTEnum.ResponseEnum.S41;
                    tr2 = ACMTEnum.ResponseEnum.S14;
                    break;
                case ACMTEnum.TransmissionPort.Transmission23:
                    tr1 = ACMTEnum.ResponseEnum.S32;
                    tr2 = ACMTEnum.ResponseEnum.S23;
                    break;
                case ACMTEnum.TransmissionPort.Transmission24:
                    tr1 = ACMTEnum.ResponseEnum.S42;
                    tr2 = ACMTEnum.ResponseEnum.S24;
                    break;
                case ACMTEnum.TransmissionPort.Transmission34:
                    tr1 = ACMTEnum.ResponseEnum.S43;
                    tr2 = ACMTEnum.ResponseEnum.S34;
                    break;
            }
        }



        /// <summary>
        /// Maps a port pair to four corrected data tables; for example, Transmission12 gives
        /// Corrected_RawA, Corrected_RawB, Corrected_RawC and Corrected_RawD. An unlisted pair
        /// leaves all four at Corrected_RawA.
        /// </summary>
        protected void FindProperTransmissionSparam(ACMTEnum.TransmissionPort port,
            out ACMTEnum.SparamTableEnum s1, out ACMTEnum.SparamTableEnum s2,
            out ACMTEnum.SparamTableEnum s3, out ACMTEnum.SparamTableEnum s4)
        {
            s1 = s2 = s3 = s4 = ACMTEnum.SparamTableEnum.Corrected_RawA;
            switch (port)
            {
                case ACMTEnum.TransmissionPort.Transmission12:
                    s1 = ACMTEnum.SparamTableEnum.Corrected_RawA;
                    s2 = ACMTEnum.SparamTableEnum.Corrected_RawB;
                    s3 = ACMTEnum.SparamTableEnum.Corrected_RawC;
                    s4 = ACMTEnum.SparamTableEnum.Corrected_RawD;
                    break;
                case ACMTEnum.TransmissionPort.Transmission13:
                    s1 = ACMTEnum.SparamTableEnum.Corrected_RawA;
                    s2 = ACMTEnum.SparamTableEnum.Corrected_RawE;
                    s3 = ACMTEnum.SparamTableEnum.Corrected_RawG;
                    s4 = ACMTEnum.SparamTableEnum.Corrected_RawI;
                    break;
                case ACMTEnum.TransmissionPort.Transmission14:
                    s4 = ACMTEnum.SparamTableEnum.Corrected_RawA;
                    s2 = ACMTEnum.SparamTableEnum.Corrected_RawJ;
                    s3 = ACMTEnum.SparamTableEnum.Corrected_RawM;
                    s4 = ACMTEnum.SparamTableEnum.Corrected_RawP;
                    break;
                case ACMTEnum.TransmissionPort.Transmission23:
                    s1 = ACMTEnum.SparamTableEnum.Corrected_RawD;
                    s2 = ACMTEnum.SparamTableEnum.Corrected_RawF;
                    s3 = ACMTEnum.SparamTableEnum.Corrected_RawH;
                    s4 = ACMTEnum.SparamTableEnum.Corrected_RawI;
                    break;
                case ACMTEnum.TransmissionPort.Transmission24:
                    s1 = ACMTEnum.SparamTableEnum.Corrected_RawD;
                    s2 = ACMTEnum.SparamTableEnum.Corrected_RawK;
                    s3 = ACMTEnum.SparamTableEnum.Corrected_RawN;
                    s4 = ACMTEnum.SparamTableEnum.Corrected_RawP;
                    break;
                case ACMTEnum.TransmissionPort.Transmission34:
                    s1 = ACMTEnum.SparamTableEnum.Corrected_RawI;
                    s2 = ACMTEnum.SparamTableEnum.Corrected_RawL;
                    s3 = ACMTEnum.SparamTableEnum.Corrected_RawO;
                    s4 = ACMTEnum.SparamTableEnum.Corrected_RawP;
                    break;
            }
        }

        /// <summary>
        /// Turns a trace into a user-defined ratio: numer over denom, measured while drivingPort
        /// drives. The trace's response must implement IResponseSetting, or the cast throws.
        /// </summary>
        private void SetUserDefineTrace(ACMTEnum.TraceEnum traceNum, ACMTEnum.PortNumberEnum drivingPort,
            ACMTEnum.ParamDefEnum numer, ACMTEnum.ParamDefEnum denom)
        {
            ACMT.IResponse resp = TraceCollection[(int)traceNum].Response;
            ((ACMT.IResponseSetting)resp).DrivingPort = drivingPort;
            ((ACMT.IResponseSetting)resp).Numerator = numer;
            ((ACMT.IResponseSetting)resp).Denominator = denom;
        }
        
        /// <summary>
        /// Default CW frequency or Single Power Mode is one trace per measurement.
        /// </summary>
        private void CheckForCWSinglePwrMode()
        {
            // Decided on the channel's live sweep type. Frequency, log and data sweeps are forced
            // to one point only when CW is on, and segmented sweeps are never changed here.
            if (ChannelSweepType == ACMTEnum.SweepTypeEnum.LinearFrequency ||
                ChannelSweepType == ACMTEnum.SweepTypeEnum.Log || 
                ChannelSweepType == ACMTEnum.SweepTypeEnum.Data)
            {
                if (CwFreq.IsCwOn && CwFreq.NumPoints != 1)
                {
                    CwFreq.NumPoints = 1;
                    // ForceCommit pushes the point change to the channel before the trace setup
                    // that follows in the calling Measure method.
                    ChannelComponents.ForceCommit();
                }
            }
            else if (ChannelSweepType == ACMTEnum.SweepTypeEnum.LinearPower)
            {
                // In single-power mode the old point count is saved in NonSinglePwrPoints before
                // it is forced to 1. For example, a 51-point power sweep stores 51 and then runs
                // at 1 point.
                if (ChannelComponents.LinearPowerSweep.AllPortInSinglePower &&
                    PowerSweep.NumPoints != 1)
                {
                    CommonRFStructures.NonSinglePwrPoints = PowerSweep.NumPoints;
                    PowerSweep.NumPoints = 1;
                    ChannelComponents.ForceCommit();
                }
            }
        }

        /// <summary>
        /// The four device-line measurements share the two-measurement path and differ only in the
        /// measurement type they record.
        /// </summary>
        public virtual void MeasureDevice1Line(ACMTEnum.TransmissionPort port)
        {
            PerformTwoMeasurements(port, ACMTEnum.CalMeasurementType.Device1LineDone);
        }

        public virtual void MeasureDevice2Line(ACMTEnum.TransmissionPort port)
        {
            PerformTwoMeasurements(port, ACMTEnum.CalMeasurementType.Device2LineDone);
        }

        public virtual void MeasureDevice3Line(ACMTEnum.TransmissionPort port)
        {
            PerformTwoMeasurements(port, ACMTEnum.CalMeasurementType.Device3LineDone);
        }

        public virtual void MeasureDevice4Line(ACMTEnum.TransmissionPort port)
        {
            PerformTwoMeasurements(port, ACMTEnum.CalMeasurementType.Device4LineDone);
        }

        /// <summary>
        /// Match standards are measured one port at a time on a single reflection trace. The
        /// standard number, not the port, picks the measurement type through
        /// FindProperMatchStandardMeasurement.
        /// </summary>
        public virtual void MeasureDevice1Match(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[0].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port, ACMTEnum.CalStandardModel.CalStd_Match1);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// With Match2, the recorded type is Port2MatchDone whichever port is measured.
        /// </summary>
        public virtual void MeasureDevice2Match(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[0].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port, ACMTEnum.CalStandardModel.CalStd_Match2);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// With Match3, the recorded type is Port3MatchDone whichever port is measured.
        /// </summary>
        public virtual void MeasureDevice3Match(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[0].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port, ACMTEnum.CalStandardModel.CalStd_Match3);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// With Match4, the recorded type is Port4MatchDone whichever port is measured.
        /// </summary>
        public virtual void MeasureDevice4Match(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[0].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port, ACMTEnum.CalStandardModel.CalStd_Match4);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        //for normal two port cals                
        public virtual void MeasureRecip(ACMTEnum.TransmissionPort port)
        {
            // The reciprocal measurement also takes the two-stage path and is recorded as
            // RecipDone.
            PerformTwoMeasurements(port, ACMTEnum.CalMeasurementType.RecipDone);
        }

        /// <summary>
        /// Second stage without an external test set: two user-defined ratio traces, one for each
        /// end of the pair, each read while the opposite end drives. Their data interfaces are
        /// handed to the RecipOrthoData collection. For X = Port1 and Y = Port2, trace 1 shows
        /// a2/__b2 driven from Port1 and trace 2 shows a1/__b1 driven from Port2.
        /// </summary>
        private void PerformTwoMeasurements2ndStageNoTestSet(
            ACMTEnum.PortNumberEnum portX, ACMTEnum.PortNumberEnum portY)
        {
            // Both traces are cleared to None before they are redefined as user-defined ratios.
            TraceCollection[0].SetResponse(ACMTEnum.ResponseEnum.None);
            TraceCollection[1].SetResponse(ACMTEnum.ResponseEnum.None);

            ACMTEnum.ParamDefEnum tmpNum = ACMTEnum.ParamDefEnum.b1;
            ACMTEnum.ParamDefEnum tmpDenom = ACMTEnum.ParamDefEnum.__1_;
            // The ratio of the far port Y goes on trace 1, driven from X, and its data interface
            // becomes AyBy_XDriving.
            GetProperUserDefineParam(portY, out tmpNum, out tmpDenom);
            
            SetUserDefineTrace(ACMTEnum.TraceEnum.Trace1, portX,
                tmpNum, tmpDenom);

            ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).AyBy_XDriving =
                TraceCollection[ACMTEnum.TraceEnum.Trace1].Response.DataInterface;

            // Then the ratio of X goes on trace 2, driven from Y, and its data interface becomes
            // AxBx_YDriving.
            GetProperUserDefineParam(portX, out tmpNum, out tmpDenom);
            SetUserDefineTrace(ACMTEnum.TraceEnum.Trace2, portY,
                tmpNum, tmpDenom);
            ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).AxBx_YDriving =
                TraceCollection[ACMTEnum.TraceEnum.Trace2].Response.DataInterface;

            

            // On Model45 both stored buffers are overwritten with the zero constant over the AyBy
            // buffer's NumPoints entries. The AxBx buffer must be at least that long.
            if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model45)
            {
                int nPoints = ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).AyBy_XDriving.NumPoints;
                for (int i = 0; i < nPoints; i++)
                {
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).AyBy_XDriving.DataBuffer[i] = IntMTConstants.ZeroComplex;
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).AxBx_YDriving.DataBuffer[i] = IntMTConstants.ZeroComplex;
                }
            }
        }

        /// <summary>
        /// With an external test set, the two ratio traces above are set first. Traces 3 to 6 then
        /// become user-defined ratios stored as SXX, SXY, SYX and SYY; traces 3 and 5 are driven
        /// from X, and traces 4 and 6 from Y.
        /// </summary>
        private void PerformTwoMeasurements2ndStageWithExtTestSet(
            ACMTEnum.PortNumberEnum portX, ACMTEnum.PortNumberEnum portY)
        {
            PerformTwoMeasurements2ndStageNoTestSet(portX, portY);

            TraceCollection[2].SetResponse(ACMTEnum.ResponseEnum.None);
            TraceCollection[3].SetResponse(ACMTEnum.ResponseEnum.None);
            TraceCollection[4].SetResponse(ACMTEnum.ResponseEnum.None);
            TraceCollection[5].SetResponse(ACMTEnum.ResponseEnum.None);

            // The port pair is turned back into a TransmissionPort to choose each trace's
            // parameters; a pair the switch does not list leaves traces 3 to 6 with response None.
            ACMT.MTEnum.TransmissionPort tranPort = HelperFunctions.ConvertTwoPortToTransmissionPort(portX, portY);
            switch (tranPort)
            {
                case ACMTEnum.TransmissionPort.Transmission12:
                    // For the 1-2 pair, traces 3 and 5 are b2/__b1 and b3/__b1, driven from Port1,
                    // and traces 4 and 6 are b2/__b2 and b3/__b2, driven from Port2.
                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace3, portX, ACMTEnum.ParamDefEnum.b2, ACMTEnum.ParamDefEnum.__b1);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace3].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace4, portY, ACMTEnum.ParamDefEnum.b2, ACMTEnum.ParamDefEnum.__b2);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace4].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace5, portX, ACMTEnum.ParamDefEnum.b3, ACMTEnum.ParamDefEnum.__b1);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace5].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace6, portY, ACMTEnum.ParamDefEnum.b3, ACMTEnum.ParamDefEnum.__b2);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace6].Response.DataInterface;
                    break;
                case ACMTEnum.TransmissionPort.Transmission13:
                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace3, portX, ACMTEnum.ParamDefEnum.b2, ACMTEnum.ParamDefEnum.__b1);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace3].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace4, portY, ACMTEnum.ParamDefEnum.b2, ACMTEnum.ParamDefEnum.__b4);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace4].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace5, portX, ACMTEnum.ParamDefEnum.b4, ACMTEnum.ParamDefEnum.__b1);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace5].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace6, portY, ACMTEnum.ParamDefEnum.b4, ACMTEnum.ParamDefEnum.__b4);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace6].Response.DataInterface;
                    break;
                case ACMTEnum.TransmissionPort.Transmission14:
                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace3, portX, ACMTEnum.ParamDefEnum.b2, ACMTEnum.ParamDefEnum.__b1);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace3].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace4, portY, ACMTEnum.ParamDefEnum.b2, ACMTEnum.ParamDefEnum.__b8);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace4].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace5, portX, ACMTEnum.ParamDefEnum.b8, ACMTEnum.ParamDefEnum.__b1);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace5].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace6, portY, ACMTEnum.ParamDefEnum.b8, ACMTEnum.ParamDefEnum.__b8);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace6].Response.DataInterface;
                    break;
                case ACMTEnum.TransmissionPort.Transmission23:
                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace3, portX, ACMTEnum.ParamDefEnum.b3, ACMTEnum.ParamDefEnum.__b2);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace3].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace4, portY, ACMTEnum.ParamDefEnum.b3, ACMTEnum.ParamDefEnum.__b4);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace4].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace5, portX, ACMTEnum.ParamDefEnum.b4, ACMTEnum.ParamDefEnum.__b2);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace5].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace6, portY, ACMTEnum.ParamDefEnum.b4, ACMTEnum.ParamDefEnum.__b4);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace6].Response.DataInterface;
                    break;
                case ACMTEnum.TransmissionPort.Transmission24:
                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace3, portX, ACMTEnum.ParamDefEnum.b3, ACMTEnum.ParamDefEnum.__b2);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace3].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace4, portY, ACMTEnum.ParamDefEnum.b3, ACMTEnum.ParamDefEnum.__b8);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace4].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace5, portX, ACMTEnum.ParamDefEnum.b8, ACMTEnum.ParamDefEnum.__b2);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace5].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace6, portY, ACMTEnum.ParamDefEnum.b8, ACMTEnum.ParamDefEnum.__b8);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace6].Response.DataInterface;
                    break;
                case ACMTEnum.TransmissionPort.Transmission34:
                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace3, portX, ACMTEnum.ParamDefEnum.b4, ACMTEnum.ParamDefEnum.__b4);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace3].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace4, portY, ACMTEnum.ParamDefEnum.b4, ACMTEnum.ParamDefEnum.__b8);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SXY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace4].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace5, portX, ACMTEnum.ParamDefEnum.b8, ACMTEnum.ParamDefEnum.__b4);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYX =
                        TraceCollection[ACMTEnum.TraceEnum.Trace5].Response.DataInterface;

                    SetUserDefineTrace(ACMTEnum.TraceEnum.Trace6, portY, ACMTEnum.ParamDefEnum.b8, ACMTEnum.ParamDefEnum.__b8);
                    ((RecipOrthoCollection)ChannelComponents.RecipOrthoData).SYY =
                        TraceCollection[ACMTEnum.TraceEnum.Trace6].Response.DataInterface;
                    break;
            }
        }

        /// <summary>
        /// Second stage of the two-measurement path. It decodes CurrentMeasuredPort into the port
        /// pair, shows 6 traces with an external test set or 2 without, and restarts the sweep in
        /// measurement state. It does not go through CurrentMeasurement, so CalInit is not run
        /// again; it sets the flags and SweepCount itself and commits with ForceCommit instead of
        /// SettingChanges.
        /// </summary>
        public void PerformTwoMeasurements2ndStage()
        {
            ACMTEnum.PortNumberEnum portX, portY;
            // PerformTwoMeasurements stored the pair's transmission CalPort here; any other value
            // is logged and decoded as Port1 and Port2.
            DecodeTwoPort(CurrentMeasuredPort, out portX, out portY);
            if (this.SysConfig.IsExternalPortsTestSetOn)//With ext test set
            {
                // This path writes traces up to index 5, so six traces are shown before they are
                // defined.
                TraceCollection.NumberOfDisplayTrace = 6;
                PerformTwoMeasurements2ndStageWithExtTestSet(portX, portY);
            }
            else
            {
                TraceCollection.NumberOfDisplayTrace = 2;
                PerformTwoMeasurements2ndStageNoTestSet(portX, portY);
            }

            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.RestartSweep);
            InRFCalMeasurementState = true;
            InRFCalState = true;
            SweepCount = 0;
            ChannelComponents.ForceCommit();
        }

        /// <summary>
        /// First stage shared by the recip and device-line measurements. It shows the pair's
        /// responses (2 on Model28, 4 otherwise) and sets the measurement type, which runs CalInit.
        /// It then stores the pair as CurrentMeasuredPort for the second stage and puts the shared
        /// structure into two-measurement mode.
        /// </summary>
        private void PerformTwoMeasurements(ACMTEnum.TransmissionPort port, 
                                            ACMTEnum.CalMeasurementType type)
        {
            CheckForCWSinglePwrMode();

            ACMTEnum.ResponseEnum sparam1, sparam2, sparam3, sparam4, sparam5, sparam6;
            FindProperTransmissionSparam(port,
                out sparam1, out sparam2, out sparam3, out sparam4, out sparam5, out sparam6);
            // On Model28 this path shows Sxx and Syx, while MeasureThrough shows Sxx and Sxy.
            if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model28)
            {
                TraceCollection.NumberOfDisplayTrace = 2;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam2);

            }
            else
            {
                TraceCollection.NumberOfDisplayTrace = 4;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam2);
                TraceCollection[ACMTEnum.TraceEnum.Trace3].SetResponse(sparam3);
                TraceCollection[ACMTEnum.TraceEnum.Trace4].SetResponse(sparam4);
            }
            CurrentMeasurement = type;
            CurrentMeasuredPort = DecodeCalPortTransmission(port);
            // The mode flag is set after CurrentMeasurement, so CalInit has already run by the
            // time it turns on.
            CommonRFStructures.InTwoMeasurementsMode = true;
        }

        /// <summary>
        /// Thru measurement of a pair: four responses, Sxx, Syx, Sxy and Syy, or only Sxx and Sxy
        /// on Model28. It records ThroughDone, which runs CalInit.
        /// </summary>
        public virtual void MeasureThrough(ACMTEnum.TransmissionPort port)
        {
            CheckForCWSinglePwrMode();
            
            ACMTEnum.ResponseEnum sparam1, sparam2, sparam3, sparam4;
            FindProperTransmissionSparam(port,
                out sparam1, out sparam2, out sparam3, out sparam4);
            if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model28)
            {
                TraceCollection.NumberOfDisplayTrace = 2;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam3);
                // On Model28 with high sensitivity, stop-sweep and Q-data collection are requested
                // before CurrentMeasurement triggers the restart in CalInit.
                if (CommonRFStructures.HighSensitivity)
                {
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep | 
                        ActionBitField.Flag.CollectQData);
                    ActionClass.SettingChanges();
                }
            }
            else
            {
                TraceCollection.NumberOfDisplayTrace = 4;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam2);
                TraceCollection[ACMTEnum.TraceEnum.Trace3].SetResponse(sparam3);
                TraceCollection[ACMTEnum.TraceEnum.Trace4].SetResponse(sparam4);
            }

            CurrentMeasurement = ACMTEnum.CalMeasurementType.ThroughDone;
            CurrentMeasuredPort = DecodeCalPortTransmission(port);
        }

        /// <summary>
        /// Same trace setup as MeasureThrough but without the high-sensitivity step, recorded as
        /// Through2Done.
        /// </summary>
        public virtual void MeasureThrough2(ACMTEnum.TransmissionPort port)
        {
            CheckForCWSinglePwrMode();
            
            ACMTEnum.ResponseEnum sparam1, sparam2, sparam3, sparam4;
            FindProperTransmissionSparam(port,
                out sparam1, out sparam2, out sparam3, out sparam4);
            if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model28)
            {
                TraceCollection.NumberOfDisplayTrace = 2;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam3);
            }
            else
            {
                TraceCollection.NumberOfDisplayTrace = 4;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam2);
                TraceCollection[ACMTEnum.TraceEnum.Trace3].SetResponse(sparam3);
                TraceCollection[ACMTEnum.TraceEnum.Trace4].SetResponse(sparam4);
            }

            CurrentMeasurement = ACMTEnum.CalMeasurementType.Through2Done;
            CurrentMeasuredPort = DecodeCalPortTransmission(port);
        }

        /// <summary>
        /// Same trace setup as MeasureThrough2, recorded as Through3Done.
        /// </summary>
        public virtual void MeasureThrough3(ACMTEnum.TransmissionPort port)
        {
            CheckForCWSinglePwrMode();
            
            ACMTEnum.ResponseEnum sparam1, sparam2, sparam3, sparam4;
            FindProperTransmissionSparam(port,
                out sparam1, out sparam2, out sparam3, out sparam4);
            if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model28)
            {
                TraceCollection.NumberOfDisplayTrace = 2;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam3);
            }
            else
            {
                TraceCollection.NumberOfDisplayTrace = 4;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam2);
                TraceCollection[ACMTEnum.TraceEnum.Trace3].SetResponse(sparam3);
                TraceCollection[ACMTEnum.TraceEnum.Trace4].SetResponse(sparam4);
            }

            CurrentMeasurement = ACMTEnum.CalMeasurementType.Through3Done;
            CurrentMeasuredPort = DecodeCalPortTransmission(port);
        }

        /// <summary>
        /// Through4Done variant. On Model45 it shows a single S11 trace whatever the pair, while
        /// the pair still goes into CurrentMeasuredPort.
        /// </summary>
        public virtual void MeasureThrough4(ACMTEnum.TransmissionPort port)
        {
            CheckForCWSinglePwrMode();
            ACMTEnum.ResponseEnum sparam1, sparam2, sparam3, sparam4;
            FindProperTransmissionSparam(port,
                out sparam1, out sparam2, out sparam3, out sparam4);

            if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model28)
            {
                TraceCollection.NumberOfDisplayTrace = 2;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam3);
            }
            else if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model45)
            {
                TraceCollection.NumberOfDisplayTrace = 1;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(ACMTEnum.ResponseEnum.S11);
            }
            else
            {
                TraceCollection.NumberOfDisplayTrace = 4;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam2);
                TraceCollection[ACMTEnum.TraceEnum.Trace3].SetResponse(sparam3);
                TraceCollection[ACMTEnum.TraceEnum.Trace4].SetResponse(sparam4);
            }
            CurrentMeasurement = ACMTEnum.CalMeasurementType.Through4Done;
            CurrentMeasuredPort = DecodeCalPortTransmission(port);

        }

        /// <summary>
        /// Shows the same trace layout as the thru measurements and records AssuranceDone, which
        /// runs CalInit.
        /// </summary>
        public virtual void MeasureAssurance(ACMTEnum.TransmissionPort port)
        {
            #region CPackage2 Code
            ACMTEnum.ResponseEnum sparam1, sparam2, sparam3, sparam4;
            FindProperTransmissionSparam(port,
                out sparam1, out sparam2, out sparam3, out sparam4);
            if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model28)
            {
                TraceCollection.NumberOfDisplayTrace = 2;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam3);
            }
            else
            {
                TraceCollection.NumberOfDisplayTrace = 4;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam2);
                TraceCollection[ACMTEnum.TraceEnum.Trace3].SetResponse(sparam3);
                TraceCollection[ACMTEnum.TraceEnum.Trace4].SetResponse(sparam4);
            }

            CurrentMeasurement = ACMTEnum.CalMeasurementType.AssuranceDone;
            CurrentMeasuredPort = DecodeCalPortTransmission(port);
            #endregion
        }

        /// <summary>
        /// The transmission methods are aliases: each one forwards to the matching thru
        /// measurement, so an override of MeasureThrough also changes MeasureTransmission.
        /// </summary>
        public virtual void MeasureTransmission(ACMTEnum.TransmissionPort port)
        {
            MeasureThrough(port);
        }

        public virtual void MeasureTransmission2(ACMTEnum.TransmissionPort port)
        {
            MeasureThrough2(port);
        }

        public virtual void MeasureTransmission3(ACMTEnum.TransmissionPort port)
        {
            MeasureThrough3(port);
        }

        public virtual void MeasureTransmission4(ACMTEnum.TransmissionPort port)
        {
            MeasureThrough4(port);
        }

        #region True Thru Hybrid Mech Cal

        /// <summary>
        /// True-thru step of the hybrid cal: same trace setup and Model28 high-sensitivity handling
        /// as MeasureThrough, recorded as TrueThroughDone.
        /// </summary>
        public virtual void MeasureTrueThrough(ACMTEnum.TransmissionPort port)
        {
            CheckForCWSinglePwrMode();

            ACMTEnum.ResponseEnum sparam1, sparam2, sparam3, sparam4;
            FindProperTransmissionSparam(port,
                out sparam1, out sparam2, out sparam3, out sparam4);

            if (SysCtrl.ValleNor == ACMTEnum.ValleNor.Model28)
            {
                TraceCollection.NumberOfDisplayTrace = 2;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam3);
                if (CommonRFStructures.HighSensitivity)
                {
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.CollectQData);
                    ActionClass.SettingChanges();
                }
            }
            else
            {
                TraceCollection.NumberOfDisplayTrace = 4;
                TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(sparam1);
                TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(sparam2);
                TraceCollection[ACMTEnum.TraceEnum.Trace3].SetResponse(sparam3);
                TraceCollection[ACMTEnum.TraceEnum.Trace4].SetResponse(sparam4);
            }

            CurrentMeasurement = ACMTEnum.CalMeasurementType.TrueThroughDone;
            CurrentMeasuredPort = DecodeCalPortTransmission(port);
        }

        #endregion

        /// <summary>
        /// Each reflection standard uses one trace on the port's reflection S-parameter, and the
        /// measurement type comes from FindProperReflectionMeasurement with the open model.
        /// </summary>
        public virtual void MeasureOpen(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Open);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// The plain short shares its measurement type with offset short 1 in
        /// FindProperShortStandardMeasurement.
        /// </summary>
        public virtual void MeasureShort(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Short);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// Offset short 1 therefore records the same measurement type as MeasureShort.
        /// </summary>
        public virtual void MeasureOffsetShort1(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Offset_Short1);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// Offset shorts 2 and 3 each get their own measurement type.
        /// </summary>
        public virtual void MeasureOffsetShort2(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Offset_Short2);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        public virtual void MeasureOffsetShort3(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Offset_Short3);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// Isolation: on Model28, one S12 trace whatever the pair, with RegeneratePCFromZero
        /// switched off. Otherwise it shows the pair's two transmission responses; for example,
        /// Transmission13 shows S31 and S13.
        /// </summary>
        public virtual void MeasureIsolation(ACMTEnum.TransmissionPort port)
        {
            CheckForCWSinglePwrMode();

            switch (SysCtrl.ValleNor)
            {
                case ACMTEnum.ValleNor.Model28:
                    TraceCollection.NumberOfDisplayTrace = 1;
                    ACMTEnum.ResponseEnum isolationResponse = ACMTEnum.ResponseEnum.S12;
                    TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse( isolationResponse );
                    ActionClass.ActionFlag.SetOff(ActionBitField.Flag.RegeneratePCFromZero);
                    break;
                default:
                    TraceCollection.NumberOfDisplayTrace = 2;
                    // Seeded with S11 because the ref overload leaves both values unchanged for a
                    // pair it does not list.
                    ACMTEnum.ResponseEnum tr1 = ACMTEnum.ResponseEnum.S11;
                    ACMTEnum.ResponseEnum tr2 = ACMTEnum.ResponseEnum.S11;
                    FindProperTransmissionSparam(port, ref tr1, ref tr2);
                    TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(tr1);
                    TraceCollection[ACMTEnum.TraceEnum.Trace2].SetResponse(tr2);
                    break;
            }
            

            CurrentMeasurement = ACMTEnum.CalMeasurementType.IsolationDone;
            CurrentMeasuredPort = DecodeCalPortTransmission(port);
        }

        /// <summary>
        /// Fixed load, mapped through the CalStd_Load model.
        /// </summary>
        public virtual void MeasureLoad(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Load);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// MeasureLoad2 uses the CalStd_Fifty_Ohm_Load model and MeasureLoad3 the
        /// CalStd_ThreeKOhmLoad model, each with its own measurement type.
        /// </summary>
        public virtual void MeasureLoad2(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Fifty_Ohm_Load);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        public virtual void MeasureLoad3(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_ThreeKOhmLoad);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// Sliding load positions 1 to 6 each map to their own SlidingLoad measurement type; the
        /// six methods differ only in the model they pass.
        /// </summary>
        public virtual void MeasureSlidingLoad1(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Sliding_Load1);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        public virtual void MeasureSlidingLoad2(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Sliding_Load2);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        public virtual void MeasureSlidingLoad3(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Sliding_Load3);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        public virtual void MeasureSlidingLoad4(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Sliding_Load4);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        public virtual void MeasureSlidingLoad5(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Sliding_Load5);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        public virtual void MeasureSlidingLoad6(ACMTEnum.PortNumberEnum port)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = FindProperReflectionMeasurement(port,
                ACMTEnum.CalStandardModel.CalStd_Sliding_Load6);
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }
        #endregion

        /// <summary>
        /// Only changes the display trace count to 4; the responses on those traces are left
        /// unchanged.
        /// </summary>
        public void setnumberoftraces4()
        {
            TraceCollection.NumberOfDisplayTrace = 4;
        }
        
        public virtual ACMTEnum.LoadType LoadType
        {
            get { return this.CommonRFStructures.LoadType; }
            set { this.CommonRFStructures.LoadType = value; }
        }

        /// <summary>
        /// Reference impedance that SetupCalKit copies into BaseCal.
        /// </summary>
        public double ReferenceImpedance
        {
            get { return CommonRFStructures.RefImpedance; }
            set { CommonRFStructures.RefImpedance = value; }
        }

        /// <summary>
        /// Stored sweep type from the field; this differs from ChannelSweepType, which reads the
        /// channel's active sweep type live.
        /// </summary>
        public ACMTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set { sweepType = value; }
        }

        private ACMTEnum.SweepTypeEnum ChannelSweepType
        {
            get { return ChannelComponents.ApplicationConfiguration.ActiveSweepType; }
        }

        /// <summary>
        /// Every forwarding property goes through this virtual getter, so a derived override
        /// redirects all shared state at once.
        /// </summary>
        public virtual IICommonRFCalParamAccess CommonRFStructures
        {
            get { return commonRFStructures; }
            set { commonRFStructures = value; }
        }

        /// <summary>
        /// Table of thru and recip models. The thru setup methods index it by TransmissionPort and
        /// cast entries to ICalModel to read the length.
        /// </summary>
        public IDictionary<ACMTEnum.TransmissionPort, IThruRecipModel> TransmissionPorts
        {
            get { return CommonRFStructures.TransmissionPorts; }
        }

        public ACMT.PostProcessing.Calibration.IMicroStripKit MicrostripParams
        {
            get { return CommonRFStructures.MicrostripParams; }
        }

        /// <summary>
        /// Measurement table held by this object itself, not by the shared structure, and therefore
        /// the one that is serialized.
        /// </summary>
        public IDictionary<ACMTEnum.CalMeasurementType, ICalMeasurementCollection>
            MeasurementsCompleted
        {
            get { return measurementsCompleted; }
            set { measurementsCompleted = value; }
        }

        /// <summary>
        /// Shared sweep counter that CalInit and the second stage reset to 0.
        /// </summary>
        internal int SweepCount
        {
            get { return CommonRFStructures.SweepCount; }
            set { CommonRFStructures.SweepCount = value; }
        }

        #region Setups
        /// <summary>
        /// Writes the impedance and line type into the shared BaseCal, not into cal, and then runs
        /// the line-type hook on cal.
        /// </summary>
        public virtual void SetupCalKit(Rendalor.Calibration.BaseCal cal)
        {
            BaseCal.RefImpedance = this.ReferenceImpedance;
            BaseCal.LineType = LineType;
            SetupLineTypeParameters(cal);
        }

        /// <summary>
        /// Turns the sliding load off on Ports 1 and 2 of cal, and also on Ports 3 and 4 when the
        /// external test set is on.
        /// </summary>
        public virtual void SetSlidingLoad(Rendalor.Calibration.BaseCal cal)
        {
            bool useSlidingLoad = false;
            cal.setSlidingLoad(ACMTEnum.CalPort.Port1, useSlidingLoad);
            cal.setSlidingLoad(ACMTEnum.CalPort.Port2, useSlidingLoad);
            if (SysConfig.IsExternalPortsTestSetOn)
            {
                cal.setSlidingLoad(ACMTEnum.CalPort.Port3, useSlidingLoad);
                cal.setSlidingLoad(ACMTEnum.CalPort.Port4, useSlidingLoad);
            }
        }

        public virtual void UpdateConnectors()
        {
            UpdateConnectors(LineType);
        }

        private void SetupWaveGuideParameters(Rendalor.Calibration.BaseCal cal)
        {
        }

        /// <summary>
        /// Other line types need no extra setup and pass through both branches.
        /// </summary>
        public void SetupLineTypeParameters(Rendalor.Calibration.BaseCal cal)
        {
            if (LineType == ACMTEnum.LineType.MicroStrip)
            {
                SetupMicrostripParameter(cal);
            }
            else if (LineType == ACMTEnum.LineType.WaveGuide)
            {
                SetupWaiveGuideParameter(cal);
            }
        }

        //used by one path and one port cals
        public virtual void SetupOnePortCalKit(Rendalor.Calibration.BaseCal cal)
        {
            // For each port in the structure's port list, loads the port's standards and registers
            // the port as OnePortTwoError in cal. The loop ends at the first port that
            // HelperFunctions.IsPortValid rejects.
            List<int> portLs = CommonRFStructures.GetPortLists();
            foreach (int intPort in portLs)
            {
                ACMT.MTEnum.PortNumberEnum port = (ACMT.MTEnum.PortNumberEnum)intPort;
                ACMT.MTEnum.CalPort calPort = HelperFunctions.ConvertPortNumToCalPort(port);
                if (!HelperFunctions.IsPortValid(port))
                {
                    break;
                }

                CalKitDataIn(cal, calPort, port);
                cal.addPortType(calPort, ACMTEnum.CalType.OnePortTwoError);
            }
        }

        /// <summary>
        /// Loads thru data for every pair marked IsIncluded. The CalPort comes from the model's
        /// PortId, while the table key selects the model.
        /// </summary>
        public virtual void CheckAndSetThruCalKit(Rendalor.Calibration.BaseCal cal)
        {
            foreach (KeyValuePair<ACMTEnum.TransmissionPort, IThruRecipModel> pairThru in TransmissionPorts)
            {
                if (pairThru.Value.IsIncluded)
                {
                    SetupThruCalKit(cal,
                        HelperFunctions.ConvertTransmissionPortToCalPort(pairThru.Value.PortId),
                        pairThru.Key);
                }
            }
        }

        /// <summary>
        /// This function is used to setup Thru flat factors ONLY after Thru or Recip completed.
        /// </summary>
        /// <param name="cal"></param>
        public virtual void CheckAndSetThruCalKitForThruUpdate(Rendalor.Calibration.BaseCal cal)
        {
            // Thru results are applied from ThroughDone first and then from RecipDone. A pair done
            // in both tables gets its thru data set twice, with the recip pass last.
            IDictionary<ACMTEnum.CalPort, ICalMeasurement> meas = null;
            if (MeasurementsCompleted.ContainsKey(ACMTEnum.CalMeasurementType.ThroughDone))
            {
                meas = MeasurementsCompleted[ACMTEnum.CalMeasurementType.ThroughDone].Measurement;
                foreach (KeyValuePair<ACMTEnum.TransmissionPort, IThruRecipModel> pairThru in TransmissionPorts)
                {
                    ACMTEnum.CalPort key = HelperFunctions.ConvertTransmissionPortToCalPort(pairThru.Key);
                    // A pair missing from the measured table ends the scan of that table.
                    if (!meas.ContainsKey(key) )
                    {
                        break;
                    }
                    if (meas[key].IsDone)
                    {
                        SetupThruCalKit(cal, key, pairThru.Key);
                        // For the three driving-point methods the applied IsDone flag is cleared,
                        // so a later thru update applies only pairs that were measured again.
                        if (CalMethod == ACMTEnum.CalMethod.OnePPMatArbSlidingTrm || 
                            CalMethod == ACMTEnum.CalMethod.OnePPMatArbFixedTrm ||
                            CalMethod == ACMTEnum.CalMethod.OnePortTwoDrivingPoints)
                        {
                            meas[key].IsDone = false;
                        }
                    }
                }
            }

            if (MeasurementsCompleted.ContainsKey(ACMTEnum.CalMeasurementType.RecipDone))
            {
                meas = MeasurementsCompleted[ACMTEnum.CalMeasurementType.RecipDone].Measurement;
                foreach (KeyValuePair<ACMTEnum.TransmissionPort, IThruRecipModel> pairThru in TransmissionPorts)
                {
                    ACMTEnum.CalPort key = HelperFunctions.ConvertTransmissionPortToCalPort(pairThru.Key);
                    if (!meas.ContainsKey(key))
                    {
                        break;
                    }
                    if (meas[key].IsDone)
                    {
                        SetupThruCalKit(cal, key, pairThru.Key);
                        if (CalMethod == ACMTEnum.CalMethod.OnePPMatArbSlidingTrm || 
                            CalMethod == ACMTEnum.CalMethod.OnePPMatArbFixedTrm ||
                            CalMethod == ACMTEnum.CalMethod.OnePortTwoDrivingPoints)
                        {
                            meas[key].IsDone = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads each port's standards, stopping at the first invalid port, and then thru data. An
        /// RFCalSolX with a factory cal in progress gets the factory thru kit; every other case
        /// gets the included pairs.
        /// </summary>
        public virtual void SetupFullCalCalKit(Rendalor.Calibration.BaseCal cal)
        {
            List<int> portLs = CommonRFStructures.GetPortLists();

            foreach (int intPort in portLs)
            {
                ACMT.MTEnum.PortNumberEnum port = (ACMT.MTEnum.PortNumberEnum)intPort;
                ACMT.MTEnum.CalPort calPort = HelperFunctions.ConvertPortNumToCalPort(port);
                if (!HelperFunctions.IsPortValid(port))
                {
                    break;
                }

                CalKitDataIn(cal, calPort, port);
            }
            if (this is RFCalSolX)
            {
                RFCalSolX solX = this as RFCalSolX;
                if (solX.FactoryCalInProgress())
                {
                    solX.SetupFactoryCalThruCalKit(cal);
                }
                else
                {
                    CheckAndSetThruCalKit(cal);
                }
            }
            else
            {
                CheckAndSetThruCalKit(cal);
            }            
        }

        /// <summary>
        /// Single-pair form: loads the Port12 model's length, reference frequency, impedance and
        /// loss under PortSelection, and only when the cal type requires a thru or recip.
        /// </summary>
        public virtual void SetupThruCalKit(Rendalor.Calibration.BaseCal cal)
        {
            if (RFCalibratorHelper.RequireThruRecip(CalType))
            {
                // The length is read through the ICalModel interface, so the Port12 entry must
                // implement it or the cast throws.
                cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruLength,
                    PortSelection, ((ICalModel)TransmissionPorts[ACMTEnum.TransmissionPort.Port12]).Length);
                cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruRefFreq,
                    PortSelection, TransmissionPorts[ACMTEnum.TransmissionPort.Port12].RefFrequency);
                cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruHeadZ0,
                    PortSelection, TransmissionPorts[ACMTEnum.TransmissionPort.Port12].Impedance);
                cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruLoss,
                    PortSelection, TransmissionPorts[ACMTEnum.TransmissionPort.Port12].LineLoss);
            }
        }

        /// <summary>
        /// Per-pair form. For an RFCalSolX with an S2P thru, the characterized thru's four
        /// S-parameters are stored under ThroughDone and Transmission12, whatever portSelection and
        /// thruPort are. Otherwise, when the cal type requires it, the four model values of
        /// thruPort are loaded.
        /// </summary>
        public virtual void SetupThruCalKit(Rendalor.Calibration.BaseCal cal,
            ACMTEnum.CalPort portSelection, ACMTEnum.TransmissionPort thruPort)
        {
            if (this is RFCalSolX)
            {
                RFCalSolX solX = this as RFCalSolX;
                if (solX.UseS2PThru)
                {
                    //SetUp S-Parameters for .s2p cals
                    cal.UseS2PThru = true;
                    cal.SetCharData(ACMT.MTEnum.CalMeasurementType.ThroughDone, ACMT.MTEnum.CalPort.Transmission12,
                        ACMT.MTEnum.ResponseEnum.S11, solX.CharacterizedThru.ThruS11);
                    cal.SetCharData(ACMT.MTEnum.CalMeasurementType.ThroughDone, ACMT.MTEnum.CalPort.Transmission12,
                        ACMT.MTEnum.ResponseEnum.S21, solX.CharacterizedThru.ThruS21);
                    cal.SetCharData(ACMT.MTEnum.CalMeasurementType.ThroughDone, ACMT.MTEnum.CalPort.Transmission12,
                        ACMT.MTEnum.ResponseEnum.S12, solX.CharacterizedThru.ThruS12);
                    cal.SetCharData(ACMT.MTEnum.CalMeasurementType.ThroughDone, ACMT.MTEnum.CalPort.Transmission12,
                        ACMT.MTEnum.ResponseEnum.S22, solX.CharacterizedThru.ThruS22);
                }
                else if (RFCalibratorHelper.RequireThruRecip(CalType))
                {
                    cal.UseS2PThru = false;
                    cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruLength,
                        portSelection, ((ICalModel)TransmissionPorts[thruPort]).Length);
                    cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruRefFreq,
                        portSelection, TransmissionPorts[thruPort].RefFrequency);
                    cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruHeadZ0,
                        portSelection, TransmissionPorts[thruPort].Impedance);
                    cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruLoss,
                        portSelection, TransmissionPorts[thruPort].LineLoss);
                }
            }
            else if (RFCalibratorHelper.RequireThruRecip(CalType))
            {
                // Only the RFCalSolX branch sets UseS2PThru; this branch loads the model values
                // and leaves whatever value cal already holds.
                cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruLength,
                    portSelection, ((ICalModel)TransmissionPorts[thruPort]).Length);
                cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruRefFreq,
                    portSelection, TransmissionPorts[thruPort].RefFrequency);
                cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruHeadZ0,
                    portSelection, TransmissionPorts[thruPort].Impedance);
                cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruLoss,
                    portSelection, TransmissionPorts[thruPort].LineLoss);
            }
        }

        /// <summary>
        /// Unlike CheckAndSetThruCalKit, this visits every pair, whether or not it is included.
        /// </summary>
        public virtual void CheckAndSetFactoryThruCalKit(Rendalor.Calibration.BaseCal cal)
        {
            foreach (KeyValuePair<ACMTEnum.TransmissionPort, IThruRecipModel> pairThru in TransmissionPorts)
            {
                SetupFactoryThruCalKit(cal,
                    HelperFunctions.ConvertTransmissionPortToCalPort(pairThru.Value.PortId),
                    pairThru.Key);
            }
        }

        /// <summary>
        /// Acts only for an RFCalSolX whose factory cal is in progress and whose cal type requires
        /// a thru. In that case every pair gets the factory Port12 thru values under its own
        /// portSelection.
        /// </summary>
        public virtual void SetupFactoryThruCalKit(Rendalor.Calibration.BaseCal cal,
                                            ACMTEnum.CalPort portSelection, ACMTEnum.TransmissionPort thruPort)
        {
            if (RFCalibratorHelper.RequireThruRecip(CalType) && this is RFCalSolX)
            {
                RFCalSolX solX = this as RFCalSolX;
                if (solX.FactoryCalInProgress())
                {
                    cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruLength,
                        portSelection, solX.FactoryRFCal.Thrus[ACMTEnum.TransmissionPort.Port12].Length);
                    cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruRefFreq,
                        portSelection, solX.FactoryRFCal.Thrus[ACMTEnum.TransmissionPort.Port12].RefFrequency);
                    cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruHeadZ0,
                        portSelection, solX.FactoryRFCal.Thrus[ACMTEnum.TransmissionPort.Port12].Impedance);
                    cal.CalKitDataIn(ACMTEnum.StdType.ThruCal, ACMTEnum.StdParam.ThruLoss,
                        portSelection, solX.FactoryRFCal.Thrus[ACMTEnum.TransmissionPort.Port12].LineLoss);
                }
            }
        }

        /// <summary>
        /// Loads standards for the two ports of sub-set Cal_1, then for Cal_2 when it is used, and
        /// then thru data for the included pairs. PortX and PortY start from the shared structure
        /// and are replaced through the ref helper from each sub-set's PortSelection.
        /// </summary>
        public virtual void SetupTwoPortCalKit(Rendalor.Calibration.BaseCal cal)
        {
            ITwoPortCalSubSet sub = CommonRFStructures.TwoPortSubSets[ACMTEnum.CalNum.Cal_1];
            ACMTEnum.PortNumberEnum portX = CommonRFStructures.PortX;
            ACMTEnum.PortNumberEnum portY = CommonRFStructures.PortY;
            HelperFunctions.GetPortEnumPairFromTransmissionPort(ref portX, ref portY, sub.PortSelection);
            CalKitDataIn(cal, HelperFunctions.ConvertPortNumToCalPort(portX), portX);
            CalKitDataIn(cal, HelperFunctions.ConvertPortNumToCalPort(portY), portY);
            sub = CommonRFStructures.TwoPortSubSets[ACMTEnum.CalNum.Cal_2];
            if (sub.IsUsed)
            {
                HelperFunctions.GetPortEnumPairFromTransmissionPort(ref portX, ref portY, sub.PortSelection);
                CalKitDataIn(cal, HelperFunctions.ConvertPortNumToCalPort(portX), portX);
                CalKitDataIn(cal, HelperFunctions.ConvertPortNumToCalPort(portY), portY);
            }
            CheckAndSetThruCalKit(cal);
        }

        /// <summary>
        /// This setup loads only the thru data of the included pairs, with no per-port standards.
        /// </summary>
        public virtual void SetupTwoPortTFR(Rendalor.Calibration.BaseCal cal)
        {
            CheckAndSetThruCalKit(cal);
        }

        /// <summary>
        /// Marks every entry as not done but keeps all entries and keys, unlike CleanUpObjects,
        /// which empties the per-port dictionaries. A null table is skipped.
        /// </summary>
        public virtual void ClearMeasurementCompletedTable()
        {
            if (MeasurementsCompleted != null)
            {
                foreach (KeyValuePair<ACMTEnum.CalMeasurementType, ICalMeasurementCollection> outPair in MeasurementsCompleted)
                {
                    foreach (KeyValuePair<ACMTEnum.CalPort, ICalMeasurement> inPair in outPair.Value.Measurement)
                    {
                        inPair.Value.IsDone = false;
                    }
                }
            }
        }

        #region Old Code
        /// <summary>
        /// False for Normalization, WithErr, TRLLine and OnePortTwoError; every other cal type
        /// gives true.
        /// </summary>
        protected bool ReciprocalAllow(ACMTEnum.CalType type)
        {
            bool allow = true;
            switch (type)
            {
                case ACMTEnum.CalType.Normalization:
                case ACMTEnum.CalType.WithErr:
                case ACMTEnum.CalType.TRLLine:
                case ACMTEnum.CalType.OnePortTwoError:
                    allow = false;
                    break;
                default:
                    allow = true;
                    break;
            }
            return allow;
        }
        #endregion
        #endregion

        /// <summary>
        /// The user-defined ratio that shows the switch term of port: a over b of that port, read
        /// while the other port drives.
        /// </summary>
        protected void GetProperUserDefineParam(ACMTEnum.PortNumberEnum port,
            out ACMTEnum.ParamDefEnum numerator, out ACMTEnum.ParamDefEnum denominator)
        {
            // Port1, and any port not listed, takes the default a1/__b1; for example, Port2 gives
            // a2/__b2.
            switch (port)
            {
                case ACMTEnum.PortNumberEnum.Port2:
                    numerator = ACMTEnum.ParamDefEnum.a2;
                    denominator = ACMTEnum.ParamDefEnum.__b2;
                    break;
                case ACMTEnum.PortNumberEnum.Port3:
                    numerator = ACMTEnum.ParamDefEnum.a3;
                    denominator = ACMTEnum.ParamDefEnum.b3;
                    break;
                case ACMTEnum.PortNumberEnum.Port4:
                    numerator = ACMTEnum.ParamDefEnum.a4;
                    denominator = ACMTEnum.ParamDefEnum.__b4;
                    break;
                default:
                    numerator = ACMTEnum.ParamDefEnum.a1;
                    denominator = ACMTEnum.ParamDefEnum.__b1;
                    break;
            }
        }

        /// <summary>
        /// True while the channel's cal type is one of the mixer cal types.
        /// </summary>
        protected bool IsInMixerCalType()
        {
            return HelperFunctions.IsMixerCalType(CalType);
        }

        /// <summary>
        /// True when the thru of this pair is not measured here because the autocal module
        /// updates it: a thru update in progress with an autocal method.
        /// </summary>
        protected bool IsHandlingThruUpdateUsingAutocal(ACMTEnum.TransmissionPort port)
        {
            // Because of the as cast, a null parent or a parent that is not an RFCalibrator gives
            // false instead of throwing, unlike the direct cast in IsInHybridCal.
            RFCalibrator br = CommonRFStructures.Parent as RFCalibrator;
            ACMTEnum.CalMethod method = CommonRFStructures.CalMethod;
            return br != null && br.InThruUpdate &&
                (method == ACMTEnum.CalMethod.AUTOCAL_2P1T || method == ACMTEnum.CalMethod.AUTOCAL_2P2T ||
                 method == ACMTEnum.CalMethod.AUTOCAL_3);
        }

        /// <summary>
        /// Offset short shortNum of a multi-short (MSSST) cal at port; the shorts are
        /// MSSSTOffsetShort1 upwards in the measurement table.
        /// </summary>
        public virtual void MeasureMSSSTOffsetShort(ACMTEnum.PortNumberEnum port, ACMTEnum.MSSSShortNum shortNum)
        {
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            // Enum arithmetic: the result is the member whose underlying value equals
            // MSSSTOffsetShort1's value plus shortNum's. The short types must stay consecutive and
            // in MSSSShortNum order; for example, a shortNum of value 2 picks the member two
            // places after MSSSTOffsetShort1.
            CurrentMeasurement = ACMTEnum.CalMeasurementType.MSSSTOffsetShort1 + (int)shortNum;
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }

        /// <summary>
        /// Builds the measurement table for every port the instrument has (with the external
        /// test set); cals that size their table themselves override this.
        /// </summary>
        public virtual void CreateMeasurementCompletedTable()
        {
            // Passes the maximum port count with the external test set to the abstract table
            // builder.
            CreateMeasurementCompletedTable(SysConfig.MaxPortsAvailableWithExtTestSetIntVal);
        }

        /// <summary>
        /// The match standard of a multi-short (MSSST) cal at port.
        /// </summary>
        public virtual void MeasureMSSSTMatch(ACMTEnum.PortNumberEnum port)
        {
            // Same single-trace reflection setup as the other standards, recorded as MSSSTMatch
            // for every port.
            CheckForCWSinglePwrMode();

            TraceCollection.NumberOfDisplayTrace = 1;
            TraceCollection[ACMTEnum.TraceEnum.Trace1].SetResponse(FindProperReflectionSparam(port));
            CurrentMeasurement = ACMTEnum.CalMeasurementType.MSSSTMatch;
            CurrentMeasuredPort = DecodeCalPortReflection(port);
        }
    }
    #endregion
}
