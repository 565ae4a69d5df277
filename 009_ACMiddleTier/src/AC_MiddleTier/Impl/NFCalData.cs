using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using AC_MiddleTier;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Base class for different types of noise figure calibration data that are serielizable
    /// </summary>
    /// <typeparam name="T">Data type of a specific cal</typeparam>
    [Serializable]
    internal abstract class NFCalData<T> : INFCalData<T>, ISerializable
    {
        #region Fields
        protected INFCalInfo calInfo;
        //Coefficient list
        protected List<T> coefficients;
        protected List<T> interpolatedCoefficients;
        protected List<T> currentCoefficients;
        protected bool isApply;
        protected MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan;
        protected AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass;
        protected NoiseFigureCollection parent;
        #endregion

        /// <summary>
        /// Gets or sets the parent collection of this class.
        /// </summary>
        protected internal NoiseFigureCollection Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Constructs a <see cref="NFCalData"/> object
        /// </summary>
        /// <param name="rcvrChan">Name of the receiver channel.</param>
        /// <param name="actionClass">Action class</param>
        /// <param name="ctrl">Parent object</param>
        /// <param name="info">Calibration information</param>
        public NFCalData(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan, AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass,
            NoiseFigureCollection ctrl, INFCalInfo info)
        {
            // The supplied info is used as given. SetToDefault and InitializeFromClone cast it to
            // NFCalInfo, so any other INFCalInfo implementation makes those calls throw
            // InvalidCastException.
            calInfo = info;
            CreateCoeffList(rcvrChan, actionClass, ctrl);
        }

        /// <summary>
        /// Constructs a <see cref="NFCalData"/> object
        /// </summary>
        /// <param name="rcvrChan">Name of the receiver channel.</param>
        /// <param name="actionClass">Action class</param>
        /// <param name="ctrl">Parent object</param>
        public NFCalData(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan,
            AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass, NoiseFigureCollection ctrl)
        {
            // A fresh NFCalInfo takes its start and stop frequencies from the system configuration
            // and starts with no cal present.
            calInfo = new NFCalInfo();
            CreateCoeffList(rcvrChan, actionClass, ctrl);
        }

        /// <summary>
        /// Method internal to this class to create the coefficient list
        /// </summary>
        /// <param name="rcvrChan">Reciever channel</param>
        /// <param name="actionClass">Action class</param>
        /// <param name="ctrl">Parent controller</param>
        private void CreateCoeffList(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan,
            AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass,
            NoiseFigureCollection ctrl)
        {
            // All three lists start empty and non-null, so the derived classes can resize them in
            // place without a null check.
            coefficients = new List<T>();
            interpolatedCoefficients = new List<T>();
            currentCoefficients = new List<T>();

            this.rcvrChan = rcvrChan;
            this.ActionClass = actionClass;
            this.parent = ctrl;
        }

        /// <summary>
        /// Constructor for serilization
        /// </summary>
        /// <param name="info">Seriliza info</param>
        /// <param name="context">Serilization context</param>
        protected NFCalData(SerializationInfo info, StreamingContext context)
        {
            // rcvrChan, ActionClass and parent are not in the stream and stay unset after
            // deserialization. Any entry missing from the stream leaves its field null, or false
            // for isApply. A failed cast is logged rather than thrown, so the object can come back
            // half-filled.
            try
            {
                foreach (SerializationEntry field in info)
                {
                    switch (field.Name)
                    {
                        case "Coefficients":
                            coefficients = (List<T>)field.Value;
                            break;
                        case "InterpolatedCoefficients":
                            interpolatedCoefficients = (List<T>)field.Value;
                            break;
                        case "CurrentCoefficients":
                            currentCoefficients = (List<T>)field.Value;
                            break;
                        case "IsApply":
                            isApply = (bool)field.Value;
                            break;
                        case "NFCalInfo":
                            calInfo = (INFCalInfo)field.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NFCorrelatedCals", ex);
            }
        }

        /// <summary>
        /// Implement SeriliaztionInfo method of ISerializable
        /// </summary>
        /// <param name="info">Seriliazation Info</param>
        /// <param name="context">Seriliazation context</param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These entry names must match the case labels in the deserialization constructor.
                // Renaming one on either side silently drops that value on load.
                info.AddValue("Coefficients", coefficients);
                info.AddValue("InterpolatedCoefficients", interpolatedCoefficients);
                info.AddValue("CurrentCoefficients", currentCoefficients);
                info.AddValue("IsApply", isApply);
                info.AddValue("NFCalInfo", calInfo);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of NFCalData<T>.", ex);
                // Unlike the deserialization constructor, a failure while saving is rethrown, so a
                // save never appears to succeed after it failed.
                throw;
            }
        }

        /// <summary>
        /// Gets the status of the calibration
        /// </summary>
        public IHardwareCalStatus Status { get { return this.CalInfo.Status; } }

        #region Methods
        /// <summary>
        /// Writes the calibration data to virtual memory
        /// </summary>
        /// <param name="param">Name of the parameter</param>
        /// <param name="data">Data to write</param>
        internal void WriteCoefficient(string param, List<FloatComplex> data)
        {
            try
            {
                // parent is only set by the normal constructors. A deserialized instance needs
                // Parent assigned before any coefficient is written.
                parent.WriteCoefficient(param, data);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the calibration data to virtual memory
        /// </summary>
        /// <param name="param">Name of the data</param>
        /// <param name="data">Data to write</param>
        internal void WriteCoefficient(string param, List<float> data)
        {
            try
            {
                parent.WriteCoefficient(param, data);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Initializes the data from that which was passed in.
        /// </summary>
        /// <param name="clone">The calibration data which we will initialize from.</param>
        internal virtual void InitializeFromClone(INFCalData<T> clone)
        {
            // A null clone resets this instance to defaults. A clone whose CalInfo is null leaves
            // this instance unchanged.
            if (clone != null)
            {
                if (clone.CalInfo != null)
                {
                    ((NFCalInfo)this.calInfo).InitializeFromClone(clone.CalInfo);

                    // The cal info, including its existence status, is copied before the data. The
                    // interpolation step below can then see the copied state.
                    CopyRcvrCal(clone);
                    // This assigns the field directly and bypasses the IsApply setter. There is no
                    // "cal exists" check and the parent is not notified here.
                    this.isApply = clone.IsApply;

                    // This runs last, so interpolation uses the copied frequencies, coefficients
                    // and apply flag.
                    InterpolatedFlatnessCal();
                }
            }
            else
            {
                SetToDefault();
            }
        }


        #region Helper Functions
        /// <summary>
        /// Sets everything to default.
        /// </summary>
        internal virtual void SetToDefault()
        {
            ((NFCalInfo)this.calInfo).SetToDefault();
            // isApply is cleared before the lists are emptied. The interpolation call below then
            // finds the correction off and has no empty cal data to work on.
            this.isApply = false;
            if (this.CalCoeffList != null)
                this.CalCoeffList.Clear();

            if (this.CurrentCoefficientsList != null)
                this.CurrentCoefficientsList.Clear();

            if (this.InterpolatedCalCoeffList != null)
                this.InterpolatedCalCoeffList.Clear();

            // With isApply now false, CombinerData's implementation does nothing here, so nothing
            // is written to instrument memory.
            InterpolatedFlatnessCal();
        }

        /// <summary>
        /// Interpolates the calibration onto the current frequency sweep
        /// </summary>
        internal abstract void InterpolateFlatnessCalFreqSweep();

        /// <summary>
        /// Copies the rcvr data
        /// </summary>
        /// <param name="fromirf">Source of the data</param>
        internal abstract void CopyRcvrCal(INFCalData<T> fromirf);

        /// <summary>
        /// Sets the calibration completion status
        /// </summary>
        /// <param name="calExist">True for calibration exists</param>
        /// <param name="date">Date of the calibration</param>
        internal abstract void SetCalCompletionStatus(bool calExist, DateTime date);
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Gets the correlated cal application access point.
        /// </summary>
        protected IIApplicationAccessPoint ChannelComponents { get { return ActionClass.ChannelComponents; } }

        /// <summary>
        /// Gets the interpolated data coefficients.
        /// </summary>
        public List<T> InterpolatedCalCoeffList { get { return this.interpolatedCoefficients; } internal set { this.interpolatedCoefficients = value; } }

        /// <summary>
        /// Gets a value indicating whether a cal exists&#x002e;
        /// </summary>
        public bool IsCalExist { get { return calInfo.Status.CalExist; } }

        /// <summary>
        /// Gets or sets the cal start frequency&#x002e;
        /// </summary>
        public double CalStartFreq { get { return this.CalInfo.CalStartFreq; } set { CalInfoClass.CalStartFreq = value; } }

        /// <summary>
        /// Gets or sets the cal stop frequency&#x002e;
        /// </summary>
        public double CalStopFreq { get { return this.CalInfo.CalStopFreq; } set { CalInfoClass.CalStopFreq = value; } }

        /// <summary>
        /// Gets the cal number of frequency points&#x002e;
        /// </summary>
        public int CalNumFreq { get { return this.CalInfo.CalNumFreq; } internal set { CalInfoClass.CalNumFreq = value; } }

        /// <summary>
        /// Gets the name of the Rcvr channel&#x002e;
        /// </summary>
        public MTEnum.DiffNoiseFigureRcvrChannelEnum RcvrChannel { get { return this.rcvrChan; } }

        /// <summary>
        /// Gets the cal frequency list&#x002e;
        /// </summary>
        public List<double> CalFreqList { get { return this.CalInfo.CalFreqList; } }

        /// <summary>
        /// Gets the cal coefficient list&#x002e;
        /// </summary>
        public List<T> CalCoeffList { get { return this.coefficients; } }

        /// <summary>
        /// Gets the current coefficient(Real and Imaginary) list&#x002e;
        /// </summary>
        public List<T> CurrentCoefficientsList { get { return this.currentCoefficients; } internal set { this.currentCoefficients = value; } }

        /// <summary>
        /// Gets the cal version number&#x002e;
        /// </summary>
        public uint CalVersionNum { get { return this.CalInfo.CalVersionNum; } }

        /// <summary>
        /// Gets the cal info as an object 
        /// </summary>                                                           
        internal PostProcessing.CalStatusWithoutDSPTimeStamp InternalCalInfo { get { return (PostProcessing.CalStatusWithoutDSPTimeStamp)CalInfo.Status; } }

        /// <summary>
        /// Gets or sets a value indicating whether a cal is applied&#x002e;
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
                    // Turning the correction on requires an existing cal. Turning it off is always
                    // allowed.
                    if (value && !this.IsCalExist)
                        throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidCalDataCommand, "Correlated cal does not exist.", "No Calibration.");

                    this.isApply = value;
                    // Switching on rebuilds the interpolated coefficients for the current sweep
                    // and writes them to the instrument. Switching off leaves the last written
                    // coefficients as they are.
                    InterpolatedFlatnessCal();
                }
                catch (VNAException.VNAArgumentException)
                {
                    // Only the "no cal" argument error reaches the caller. Any other failure is
                    // logged and swallowed, so isApply may already have changed when this happens.
                    throw;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting IsApply of NFCorrelated cal.", ex);
                }
                finally
                {
                    // The parent is notified on every path, including the rejected one, so its
                    // clients always re-read the flag.
                    this.Parent.InformClientToUpdateIsApply();
                }
            }
        }
        #endregion

        internal abstract void InterpolatedFlatnessCal();
        /// <summary>
        /// This cast requires calInfo to be an NFCalInfo. The frequency and count setters above go
        /// through it.
        /// </summary>
        private NFCalInfo CalInfoClass { get { return (NFCalInfo)calInfo; } }

        public abstract void Perform();
        public INFCalInfo CalInfo
        {
            get
            {
                return calInfo;
            }
            internal set
            {
                calInfo = value;
            }
        }
    }
}
