/*
 * Holds the frequency sweep settings of one spectrum analysis setup: point count, start and stop,
 * center and span, and zero-span state. Defaults come from the configured source range, and only
 * SetToDefault derives center and span from start and stop. Every setter raises
 * UpdateFrequencyControlEvent. Only the point count is validated, against a range whose upper
 * bound is reset from the configuration and halved when the parent has image rejection on. Values
 * are written through ISerializable under fixed names and copied field by field in
 * InitializeFromClone.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.Validation;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    class SpectrumAnalysisFrequencyControl : ISpectrumAnalysisFrequencyControl, ISerializable
    {
        #region Private fields
        /// <summary>
        /// The range starts at 2 to 25000, but ValidateNumPoints overwrites Max before every
        /// validation.
        /// </summary>
        private Validator<UInt32> numPointsValidator = new RangeValidator<uint>(new ValidationSpec<uint>(2, 25000));
        #endregion

        #region Protected fields
        /// <summary>
        /// The normal constructor replaces these through SetToDefault. The deserialization
        /// constructor does not, so any name missing from the stream keeps these values. For
        /// example, data without ZeroSpanFreq leaves 70e3, and a missing CenterFreq leaves 0.
        /// </summary>
        protected UInt32 numPoints = 201;
        protected double startFreq = 70e3, stopFreq = 70e9, centerFreq, spanFreq, zeroSpanFreq = 70e3;
        protected bool isZeroSpan;
        protected SpectrumAnalysis parent;
        #endregion

        public event EventHandler UpdateFrequencyControlEvent;

        public SpectrumAnalysisFrequencyControl(SpectrumAnalysis parent)
        {
            this.parent = parent;

            // Overwrites the field initializers with the configured source range.
            SetToDefault();
        }
        
        #region Private function
        private void SetValidSpanCntrFreq()
        {
            // Runs only when stop is above start. For example, start 1e6 and stop 3e6 give center
            // 2e6 and span 2e6. Equal or reversed values leave center and span unchanged.
            if (stopFreq > startFreq)
            {
                centerFreq = (startFreq + stopFreq) / 2;
                spanFreq = stopFreq - startFreq;
            }
        }
        #endregion

        #region Protected function
        protected SpectrumAnalysisFrequencyControl(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Matching entries by name tolerates missing and unknown names. A value of the
                // wrong type throws InvalidCastException, which is logged and skips the remaining
                // entries.
                foreach (SerializationEntry se in info)
                {
                    switch (se.Name)
                    {
                        case "NumberOfPoints":
                            numPoints = (UInt32)se.Value;
                            break;
                        case "StartFreq":
                            startFreq = (double)se.Value;
                            break;
                        case "StopFreq":
                            stopFreq = (double)se.Value;
                            break;
                        case "CenterFreq":
                            centerFreq = (double)se.Value;
                            break;
                        case "SpanFreq":
                            spanFreq = (double)se.Value;
                            break;
                        case "ZeroSpan":
                            isZeroSpan = (bool)se.Value;
                            break;
                        case "ZeroSpanFreq":
                            zeroSpanFreq = (double)se.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumAnalysisFrequencyControl", ex);
            }
        }
        #endregion

        #region ISerializable Members
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These names must match the cases in the deserialization constructor, or the
                // values are dropped on reload.
                info.AddValue("StartFreq", startFreq);
                info.AddValue("StopFreq", stopFreq);
                info.AddValue("CenterFreq", centerFreq);
                info.AddValue("SpanFreq", spanFreq);
                info.AddValue("NumberOfPoints", numPoints);
                info.AddValue("ZeroSpan", isZeroSpan);
                info.AddValue("ZeroSpanFreq", zeroSpanFreq);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SpectrumAnalysisFrequencyControl", ex);
            }
        }
        #endregion

        #region Internal function
        internal virtual void InitializeFromClone(ISpectrumAnalysisFrequencyControl clone)
        {
            try
            {
                // A null clone resets to defaults instead of copying.
                if (clone != null)
                {
                    numPoints = clone.NumberOfPoints;
                    startFreq = clone.StartFrequency;
                    stopFreq = clone.StopFrequency;
                    centerFreq = clone.CenterFrequency;
                    spanFreq = clone.SpanFrequency;
                    isZeroSpan = clone.IsZeroSpanOn;
                    zeroSpanFreq = clone.ZeroSpanFreq;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of SpectrumAnalysisFrequencyControl", ex);
            }
        }
        internal void SetToDefault()
        {
            try
            {
                numPoints = 201;
                startFreq = SystemControl.Instance.Configuration.LowSrcFreq;
                stopFreq = SystemControl.Instance.Configuration.HighSrcFreq;
                SetValidSpanCntrFreq();
                isZeroSpan = false;
                // Zero span starts at the configured low source frequency.
                zeroSpanFreq = startFreq;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of SpectrumAnalysisFrequencyControl", ex);
            }
        }
        #endregion

        #region Internal property
        internal Validator<UInt32> NumPointsValidator
        {
            get { return numPointsValidator; }
            set { numPointsValidator = value; }
        }
        #endregion

        #region Internal function
        internal void ValidateNumPoints(UInt32 value, ref UInt32 result)
        {
            try
            {
                // The maximum comes from the configuration and is halved with integer division
                // when image rejection is on. For example, 20001 becomes 10000.
                UInt32 previousValidMaxPts = (UInt32)SystemControl.Instance.Configuration.MaxNumPointAvailable;

                if (parent != null && parent.IsImageRejectionOn == true)
                {
                    previousValidMaxPts /= 2;
                }

                // Writes into the shared spec, so the new maximum stays in place for later
                // validations.
                NumPointsValidator.ValidationSpec.Max = previousValidMaxPts;

                // The validator writes the accepted value into result; VNA system and argument
                // exceptions are passed on to the caller.
                NumPointsValidator.Validate(value, ref result);
            }

            #region Catch Block
            catch (VNAException.VNASystemException)
            {
                throw;
            }
            catch (VNAException.VNAArgumentException)
            {
                throw;
            }
            #endregion Catch Block
        }
        #endregion

        #region Private function
        private void FireUpdateFrequencyEvent()
        {
            if (UpdateFrequencyControlEvent != null)
            {
                // EventArgs is null, so handlers cannot rely on the event argument.
                UpdateFrequencyControlEvent(this, null);
            }
        }
        #endregion

        #region Public implementation of ISpectrumAnalysisFrequencyControl
        public virtual UInt32 NumberOfPoints
        {
            get { return numPoints; }
            set { SetNumPoints(value); }
        }
        private void SetNumPoints(UInt32 value)
        {
            UInt32 s = numPoints;
            // An unchanged value returns without validating or raising the event.
            if (value != s)
            {
                UInt32 r = 0;
                try
                {
                    // The stored count is the validator's result, not the requested value.
                    // numPoints is written only when that result differs from the old count.
                    ValidateNumPoints(value, ref r);

                    if (s != r)
                        numPoints = r;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // In finally, so listeners are notified even when validation throws.
                    FireUpdateFrequencyEvent();
                }
            }
        }

        public virtual double StartFrequency
        {
            get
            {
                return startFreq;
            }
            set
            {
                // Stored as given, with no validation and no recomputation of center or span.
                startFreq = value;

                FireUpdateFrequencyEvent();
            }
        }

        public virtual double StopFrequency
        {
            get
            {
                return stopFreq;
            }
            set
            {
                stopFreq = value;

                FireUpdateFrequencyEvent();
            }
        }

        public virtual double CenterFrequency
        {
            get
            {
                return centerFreq;
            }
            set
            {
                // Stored as given; start and stop are not recomputed here.
                centerFreq = value;
                FireUpdateFrequencyEvent();
            }
        }

        public virtual double SpanFrequency
        {
            get
            {
                return spanFreq;
            }
            set
            {
                spanFreq = value;
                FireUpdateFrequencyEvent();
            }
        }

        public virtual bool IsZeroSpanOn
        {
            get
            {
                return isZeroSpan;
            }
            set
            {
                isZeroSpan = value;

                FireUpdateFrequencyEvent();
            }
        }

        public virtual double ZeroSpanFreq
        {
            get
            {
                return zeroSpanFreq;
            }
            set
            {
                zeroSpanFreq = value;

                FireUpdateFrequencyEvent();
            }
        }
        #endregion

        #region ISpectrumAnalysisFrequencyControl Members

        protected ISpectrumAnalysisFrequencyControl Counter
        {
            // Reads the frequency control of the parent's CounterSA setup.
            get { return (this.parent.CounterSA.FrequencyControl); }
        }

        #endregion
    }
}
