/*
 * Holds one receiver channel's correlated noise-figure calibration: the measured frequency list
 * with its complex coefficients, a copy spline-interpolated onto the channel's current receiver
 * frequencies, and one CW frequency and measurement pair. Perform sizes the raw lists from the
 * active sweep, and SetCalCompletionStatus then marks the cal as present, turns IsApply on and
 * copies the raw coefficients into the interpolated and current lists. Setting IsApply, cloning
 * and resetting all run through InterpolatedFlatnessCal. When applied, it re-interpolates, and on
 * a noise-figure channel it flags the parent collection to resend this channel's coefficients.
 * State is saved through ISerializable as named entries that the deserializing constructor matches
 * by name, in any order.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using CenterSpace.NMath.Core;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    class NFCorrelatedCal : AC_MiddleTierPublic.INFCorrelatedCal, ISerializable
    {
        /// <summary>
        /// These defaults are replaced by the configured receiver range in the main constructor; a
        /// deserialized object keeps them unless the stream holds StartFreq or StopFreq.
        /// </summary>
        private double calStrtFreq = 70000.0;
        private double calStopFreq = 70e9;

        /// <summary>
        /// Count of valid cal points; after Perform the raw lists hold numFreq + 1 entries, and
        /// interpolation drops the entry at index numFreq.
        /// </summary>
        private int numFreq;
        protected uint calVersionNum = 1;
        /// <summary>
        /// The main constructor always creates a CalStatusWithoutDSPTimeStamp here, and
        /// InternalCalInfo casts back to that type, so it must hold that type.
        /// </summary>
        protected AC_MiddleTierPublic.IHardwareCalStatus calInfo;
        protected List<Double> freqList;
        protected List<FloatComplex> coefficients;
        protected List<FloatComplex> interpolatedCoefficients;
        /// <summary>
        /// Holds what the channel currently uses: the interpolated values after a sweep
        /// interpolation, or the raw coefficients after SetCalCompletionStatus.
        /// </summary>
        protected List<FloatComplex> currentCoefficients;
        protected bool isApply;
        /// <summary>
        /// Picks which of the parent's two send flags InterpolatedFlatnessCal sets, and forms part
        /// of the debug file names.
        /// </summary>
        private readonly DiffNoiseFigureRcvrChannelEnum rcvrChan;

        internal IIActionClass ActionClass;
        protected NoiseFigureCollection parent;
        protected internal NoiseFigureCollection Parent
        {
            set { parent = value; }
            get { return parent; }
        }
        private double cwFrequency;
        private FloatComplex cwMeasurement;
        /// <summary>
        /// Only when true does the internal WriteCoefficient overload write a file.
        /// </summary>
        protected bool Write_DEBUG;// named Write_DEBUG to not conflict with Debug class.

        public NFCorrelatedCal(DiffNoiseFigureRcvrChannelEnum rcvrChan, IIActionClass actionClass, NoiseFigureCollection ctrl)
        {
            this.calStrtFreq = SystemControl.Instance.Configuration.LowRcvrFreq;
            this.calStopFreq = SystemControl.Instance.Configuration.HighRcvrFreq;
            this.rcvrChan = rcvrChan;
            this.ActionClass = actionClass;
            this.calInfo = new CalStatusWithoutDSPTimeStamp();
            this.freqList = new List<Double>();
            this.coefficients = new List<FloatComplex>();
            this.interpolatedCoefficients = new List<FloatComplex>();
            this.currentCoefficients = new List<FloatComplex>();
            this.parent = ctrl;
            // CW items start at zero frequency and a zero measurement until a clone or a setter
            // supplies them.
            DefaultCWItems();
        }

        private void DefaultCWItems()
        {
            cwFrequency = 0.0;
            cwMeasurement = new FloatComplex(0, 0);
        }

        /// <summary>
        /// Entries are matched by name and unknown names are skipped; the lists are only assigned
        /// from their entries here, so an entry absent from the stream leaves that list null.
        /// </summary>
        protected NFCorrelatedCal(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry sEntry in info)
                {
                    switch (sEntry.Name)
                    {
                        case "StartFreq":
                            this.calStrtFreq = (Double)sEntry.Value;
                            break;
                        case "StopFreq":
                            this.calStopFreq = (Double)sEntry.Value;
                            break;
                        case "NumFreq":
                            this.numFreq = (int)sEntry.Value;
                            break;
                        case "FreqList":
                            this.freqList = (List<Double>)sEntry.Value;
                            break;
                        case "Coefficients":
                            this.coefficients = (List<FloatComplex>)sEntry.Value;
                            break;
                        case "InterpolatedCoefficients":
                            this.interpolatedCoefficients = (List<FloatComplex>)sEntry.Value;
                            break;
                        case "CurrentCoefficients":
                            this.currentCoefficients = (List<FloatComplex>)sEntry.Value;
                            break;
                        case "IsApply":
                            this.isApply = (bool)sEntry.Value;
                            break;
                        case "VersionNum":
                            this.calVersionNum = (uint)sEntry.Value;
                            break;
                        case "CalInfo":
                            this.calInfo = (AC_MiddleTierPublic.IHardwareCalStatus)sEntry.Value;
                            break;
                        case "CWFrequency":
                            cwFrequency = (Double)sEntry.Value;
                            break;
                        case "CWMeasurement":
                            cwMeasurement = (FloatComplex)sEntry.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
               // A failed cast is logged, and the entries after it are not read.
               MtELWrapper.WriteErrorToEventLog("Error in deserialize NFCorrelatedCals", ex);
            }
        }

        #region ISerializeable Members

        /// <summary>
        /// Entry names here must match the cases in the deserializing constructor, so a rename has
        /// to be made in both places.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("StartFreq", calStrtFreq);
                info.AddValue("StopFreq", calStopFreq);
                info.AddValue("NumFreq", this.numFreq);
                info.AddValue("FreqList", this.freqList);
                info.AddValue("Coefficients", this.coefficients);
                info.AddValue("InterpolatedCoefficients", this.interpolatedCoefficients);
                info.AddValue("CurrentCoefficients", this.currentCoefficients);
                info.AddValue("VersionNum", this.calVersionNum);
                info.AddValue("IsApply", this.isApply);
                info.AddValue("CalInfo", this.calInfo);
                info.AddValue("CWFrequency", cwFrequency);
                info.AddValue("CWMeasurement", cwMeasurement);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of NFCorrelatedCals.", ex);
                // Rethrown after logging so that serialization fails instead of going on without
                // this object's data.
                throw;
            }
        }
        #endregion

        #region IRcvrFlatnessCal Members

        public AC_MiddleTierPublic.IHardwareCalStatus Status
        {
            get { return this.calInfo; }            
        }
        #endregion

        #region INFCorrelatedCal Members
        /// <summary>
        /// Writes a header line with the CW frequency and the measurement's real and imaginary
        /// parts, then one tab-separated line per index with that entry's real and imaginary parts.
        /// </summary>
        internal void WriteCoefficient(string param, List<FloatComplex> data ,FloatComplex cwMeasurement,double cwFreq)
        {
            try
            {
                string fileprefix = param;
                if (Write_DEBUG)
                {
                    // Determine whether the directory exists.
                    string drivePath = "C:\\";
                    if (!System.IO.Directory.Exists(drivePath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drivePath + "DJData");
                    }
                    string directory = drivePath + "\\DJData\\";

                    // This StreamWriter constructor overwrites any existing file of the same name,
                    // so each call keeps only the latest coefficients for that prefix.
                    System.IO.StreamWriter file = new System.IO.StreamWriter(directory + fileprefix + ".txt");
                    int count = data.Count;
                    file.WriteLine("CW correlator info[Freq,values] {0}\t{1}\t{2}", cwFreq, cwMeasurement.Real, cwMeasurement.Imag);
                    for (int i = 0; i < count; i++)
                    {
                        file.WriteLine("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag);
                    }
                    file.Close();
                }
            }
            catch (Exception)
            {                
                throw;
            }
        }
        /// <summary>
        /// Passes the list to the parent collection's writer; unlike the overload above, no CW
        /// values are written.
        /// </summary>
        private void WriteCoefficient(string param, List<FloatComplex> data)
        {
            try
            {
                this.parent.WriteCoefficient(param, data);
            }
            catch (Exception)
            {           
                throw;
            }
        }

        private void InitializeFromCloneCWItems(AC_MiddleTierPublic.INFCorrelatedCal clone)
        {
            cwFrequency = clone.CWFrequency;
            cwMeasurement = clone.CWMeasurement;
        }
        /// <summary>
        /// A null clone resets to defaults. CopyRcvrCal must run before InterpolatedFlatnessCal,
        /// because interpolation reads CalFreqList, CalNumFreq and the coefficients. isApply is set
        /// on the field, not the property, which skips the cal-exists check and the client
        /// notification.
        /// </summary>
        internal virtual void InitializeFromClone(AC_MiddleTierPublic.INFCorrelatedCal clone)
        {
            if (clone == null)
            {
                this.SetToDefault();
                return;
            }

            this.calVersionNum = clone.CalVersionNum;
            this.CopyRcvrCal(clone);
            this.InternalCalInfo.InitializeFromClone(clone.Status);
            this.isApply = clone.IsApply;
            this.InterpolatedFlatnessCal();

            // CopyRcvrCal has already copied these, so the interpolation's debug write above
            // already sees the clone's CW values.
            InitializeFromCloneCWItems(clone);
        }

        /// <summary>
        /// Only the count is zeroed; the list contents stay. Because isApply is false,
        /// InterpolatedFlatnessCal skips interpolation but still raises the DSP send request.
        /// </summary>
        internal virtual void SetToDefault()
        {
            this.isApply = false;
            this.numFreq = 0;
            this.InternalCalInfo.CalExist = false;
            InterpolatedFlatnessCal();

            DefaultCWItems();
        }
      
        /// <summary>
        /// Re-interpolation happens only while applied. The send request is raised on a
        /// noise-figure channel whether applied or not, so turning the cal off also resends
        /// coefficients.
        /// </summary>
        internal void InterpolatedFlatnessCal()
        {
            if (this.IsApply)
            {
                this.InterpolatedFlatnessCalFreqSweep();               
            }

            // Parent.ActionClass.ChannelNumber indexes the system channel collection to check that
            // channel's measurement type.
            if (AC_MiddleTier.Impl.SystemControl.Instance.ChannelCollection[Parent.ActionClass.ChannelNumber].ApplicationMeasurementType ==
                                           AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.Noisefigure)
                {
                    if (RcvrChannel == DiffNoiseFigureRcvrChannelEnum.ReferenceChannel)
                    { Parent.NeedToSendDSPCorrCalVNAB1CalCoef = true; }
                    else
                    { Parent.NeedToSendDSPCorrCalVNAB2CalCoef = true; }
                   
                    Parent.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendNoiseFigureCalCoef);
                    // SettingChanges is called after the flag is set, so the pending DSP send is
                    // part of the change it processes.
                    Parent.ActionClass.SettingChanges();
                }
        }


        private IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                return this.ActionClass.ChannelComponents;
            }
        }
        /// <summary>
        /// Example: a receiver list of 201 frequencies gives stepSize 200; interpolatedCoefficients
        /// is sized with 200 and CurrentCoefficientsList with 201. The target frequency list drops
        /// its entry at index 200, and a cal with CalNumFreq 101 drops index 101 from its copied
        /// frequency and coefficient lists before the spline runs.
        /// </summary>
        internal void InterpolatedFlatnessCalFreqSweep()
        {
            try
            {
                List<double> listFreq = this.ChannelComponents.GetAppropriateRcvrFrequencyList;
                int stepSize = listFreq.Count - 1;

                HelperFunctions.ComputeNewListSize<FloatComplex>(stepSize, interpolatedCoefficients, 0.0f);
                HelperFunctions.ComputeNewListSize<FloatComplex>(stepSize + 1, this.CurrentCoefficientsList, 0.0f);

                // Working copies are trimmed so the stored cal lists keep their trailing entry.
                List<double> calFrequency = new List<double>(this.CalFreqList.ToArray());
                if (calFrequency.Count > this.CalNumFreq)
                {
                    calFrequency.RemoveAt(this.CalNumFreq);
                }

                List<double> frequency = new List<double>(listFreq.ToArray());
                if (frequency.Count > stepSize)
                {
                    frequency.RemoveAt(stepSize);
                }
                List<FloatComplex> coefficient = new List<FloatComplex>(this.coefficients);
                if (coefficient.Count > this.CalNumFreq)
                {
                    coefficient.RemoveAt(this.CalNumFreq);
                }

                this.ChannelComponents.BaseCalModule.interpSpline(calFrequency, frequency,
                                                                 coefficient, interpolatedCoefficients);
                // The current list receives the interpolated values, which are then written with
                // the CW pair to the debug file.
                ActionHelper.CopyList<FloatComplex>(this.CurrentCoefficientsList, this.interpolatedCoefficients);

                WriteCoefficient("CorrelatedCalInterpolated"+rcvrChan.ToString(), this.CurrentCoefficientsList,CWMeasurement,CWFrequency);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the IsApply setter and
                // InitializeFromClone still finish after a failed interpolation.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InterpolateFlatnessCalFreqSweep of NFCorrelatedCal.", ex);
            }
        }

      

        /// <summary>
        /// The size comes from the source's CalNumFreq, so the source lists must hold at least that
        /// many entries. Each coefficient is rebuilt from its real and imaginary parts into this
        /// object's own lists.
        /// </summary>
        internal void CopyRcvrCal(AC_MiddleTierPublic.INFCorrelatedCal fromirf)
        {
            int size = fromirf.CalNumFreq;
            HelperFunctions.ComputeNewListSize<Double>(size, this.CalFreqList, 0.0);
            HelperFunctions.ComputeNewListSize<FloatComplex>(size, this.CalCoeffList, 0.0f);
            this.numFreq = fromirf.CalNumFreq;
            this.calStrtFreq = fromirf.CalStartFreq;
            this.calStopFreq = fromirf.CalStopFreq;

            for (int i = 0; i < size; i++)
            {
                this.CalFreqList[i] = fromirf.CalFreqList[i];
                this.CalCoeffList[i] = new FloatComplex(fromirf.CalCoeffList[i].Real, fromirf.CalCoeffList[i].Imag);
            }

            cwFrequency = fromirf.CWFrequency;
            cwMeasurement = new FloatComplex(fromirf.CWMeasurement.Real, fromirf.CWMeasurement.Imag);
        }
        public List<FloatComplex> InterpolatedCalCoeffList
        {
            internal set { this.interpolatedCoefficients = value; }
            get { return this.interpolatedCoefficients; }
        }
        /// <summary>
        /// CalExist is set first, because the IsApply setter below throws when no cal exists.
        /// </summary>
        internal void SetCalCompletionStatus(bool calExist, DateTime date)
        {
            this.InternalCalInfo.CalExist = calExist;
            this.InternalCalInfo.LastCalPerformStatus = CalStatus.Success;
            //drop the ms.
            this.InternalCalInfo.TimeStamp = new DateTime(date.Year, date.Month, date.Day,
                date.Hour, date.Minute, date.Second);

            if (calExist)
            {
                // This assignment runs InterpolatedFlatnessCal and the client notification; the
                // copies below then overwrite the interpolated list with the raw coefficients.
                IsApply = true;
            }

            //Calculate the interpolated calibration values.

            HelperFunctions.ComputeNewListSize<FloatComplex>(CalNumFreq + 1, interpolatedCoefficients, 0.0f);
            // Both lists are sized with CalNumFreq + 1, matching the raw lists that Perform
            // creates.
            HelperFunctions.ComputeNewListSize<FloatComplex>(CalNumFreq + 1, currentCoefficients, 0.0f);

            ActionHelper.CopyList<FloatComplex>(InterpolatedCalCoeffList, CalCoeffList);
            ActionHelper.CopyList<FloatComplex>(CurrentCoefficientsList, InterpolatedCalCoeffList);

            WriteCoefficient("CorrelatedCal" + rcvrChan.ToString(), CurrentCoefficientsList);
        }
        #endregion

        #region IRcvrFlatnessCal Members

        public bool IsCalExist
        {
            get { return this.calInfo.CalExist; }
        }

        public double CalStartFreq
        {
            get { return this.calStrtFreq; }
        }

        public double CalStopFreq
        {
            get { return this.calStopFreq; }
        }

        public int CalNumFreq
        {
            get { return this.numFreq; }
        }

        public DiffNoiseFigureRcvrChannelEnum RcvrChannel
        {
            get { return this.rcvrChan; }
        }

        public List<double> CalFreqList
        {
            get { return this.freqList; }
        }

        public List<FloatComplex> CalCoeffList
        {
            get { return this.coefficients; }
        }
        public List<FloatComplex> CurrentCoefficientsList
        {
            internal set { this.currentCoefficients = value; }
            get { return this.currentCoefficients; }
        }
        #endregion

        /// <summary>
        /// Sizes the raw lists for a new measurement but fills no values. Example: a 201-point
        /// linear sweep gives 202 entries and numFreq 201; a CW time sweep gives 2 entries and
        /// numFreq 1. The start and stop are still taken from the linear sweep in CW mode.
        /// </summary>
        public void Perform()
        {
            SweepTypeEnum activeSweepType = this.ChannelComponents.ApplicationConfiguration.ActiveSweepType;
            int pointSize = this.ChannelComponents.LinearFrequencySweep.Frequency.NumPoints;
            if (activeSweepType == SweepTypeEnum.CwTimeSweep)
            {
                pointSize = 1;
            }
            HelperFunctions.ComputeNewListSize<Double>(pointSize + 1, this.freqList, 0.0);
            HelperFunctions.ComputeNewListSize<FloatComplex>(pointSize + 1, this.coefficients, 0.0f);


            this.calStopFreq = this.ChannelComponents.LinearFrequencySweep.Stop;
            this.calStrtFreq = this.ChannelComponents.LinearFrequencySweep.Start;
            this.numFreq = pointSize;

            // The CW pair is cleared so that values from a previous cal are not carried into the
            // new one.
            cwFrequency = 0;
            cwMeasurement = new FloatComplex(0, 0);
        }

        #region IRcvrFlatnessCal Members

        public uint CalVersionNum
        {
            get { return this.calVersionNum; }

        }

        /// <summary>
        /// Gets the underlying status for this calibration.
        /// </summary>
        internal CalStatusWithoutDSPTimeStamp InternalCalInfo
        {
            // This cast throws if calInfo holds any other implementation of the interface.
            get { return (CalStatusWithoutDSPTimeStamp)this.calInfo; }
        }
       
        /// <summary>
        /// The setter rejects turning the cal on when none exists, then re-runs
        /// InterpolatedFlatnessCal for either value.
        /// </summary>
        public bool IsApply
        {
            get 
            { 
                return this.isApply;
            }
      
            set
            {

                try
                {
                    if ((value == true) && !(this.IsCalExist))
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidOperationException,
                                  "Correlated cal does not exist.", "No Calibration.");                       
                    }

                    this.isApply = value;
                    InterpolatedFlatnessCal();
                }
                catch (VNAArgumentException)
                {
                    // The VNAArgumentException reaches the caller; any other exception is only
                    // logged, and isApply may already have changed.
                    throw;
                }
                catch (Exception ex)
                {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in setting IsApply of NFCorrelated cal.", ex);
                }
                finally
                {
                    // The finally block notifies the client on every path, including when the
                    // exception above is thrown.
                    this.Parent.InformClientToUpdateIsApply();
                }
            }
        }

        #endregion
        #region INFCorrelatedCal Members


        /// <summary>
        /// Setting these stores the value only; it does not re-interpolate or notify the parent.
        /// </summary>
        public FloatComplex CWMeasurement
        {
            set { cwMeasurement = value; }
            get { return cwMeasurement; }
        }
        public double CWFrequency
        {
            set { cwFrequency = value; }
            get { return cwFrequency; }
        }

        #endregion
    }

}
