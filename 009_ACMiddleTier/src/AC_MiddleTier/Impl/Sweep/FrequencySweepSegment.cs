/*
 * Models one segment of a segmented frequency sweep as an abstract base. It holds the segment's
 * start and stop frequencies, step size, point counts, CW settings, averaging factor, IFBW and a
 * per-port source power collection, plus links to the neighbouring segments. Constructors fill
 * these from explicit values, a previous segment, another segment or a BlankFrequencySweepSegment.
 * Where a segment is copied, point counts are first clamped to a ceiling chosen by m_ValleNor,
 * then CalculateStepSize derives the step size and may adjust the count. Public setters check with
 * the parent SegmentedSweepBase and hand range checks to abstract Validate and Set methods in
 * subclasses. They then call InformParentOfChange with Flag bits so the parent can pass the change
 * on. Setters such as NumPoints, StartFreq, StopFreq, StepSize and IsOn call into Parent directly,
 * so Parent must be assigned before they are used.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic.Sweep;


using MTEnum = AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;
using static AC_MiddleTier.Impl.ActionClass.ActionBitField;
using AC_MiddleTierPublic;
namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// Contains properties that define a frequency segment, and also contains
    /// the port powers associated with this segment.
    /// Validates the input properties.
    /// </summary>
    [Serializable]
    abstract internal class FrequencySweepSegment : IFrequencySweepSegment, ISerializable
    {
        /// <summary>
        /// Whether the segment takes part in the sweep; the IsOn setter refuses to turn off a
        /// segment while the parent reports only one active segment.
        /// </summary>
        private bool isOn;

        /// <summary>
        /// Kept in step with start, stop and freqNumPoints through CalculateStepSize. StepSize
        /// reports 0 in CW mode, while ActualStepSize returns this raw value.
        /// </summary>
        protected double stepSize;

        private int averagingFactor;

        private double iFBWVal;

        private MTEnum.IFBWEnum iFBW;

        private MTEnum.VariableSpanTypeEnum spanType;

        /// <summary>
        /// Accepts averaging factors from 1 to 1024; the AveragingFactor setter stores whatever
        /// this validator writes back.
        /// </summary>
        private AC_MiddleTier.Impl.Validation.Validator<int> averagingFactorValidator =
            new RangeValidator<int>(new ValidationSpec<int>(1, 1024));

        /// <summary>
        /// No initializer, so this stays null until something assigns it through StepSizeValidator.
        /// </summary>
        private AC_MiddleTier.Impl.Validation.Validator<double> stepSizeValidator;

        /// <summary>
        /// Selects the per-model limits: the point ceiling in the copy constructors, MinStepSize,
        /// the step-size helper used by CalculateStepSize, and the IFBW validator's model. Every
        /// ordinary constructor overwrites this default. The serialization constructor does not, so
        /// a deserialized segment keeps NineHundradGhzModel.
        /// </summary>
        public MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.NineHundradGhzModel;

        /// <summary>
        /// Bounds a numeric IFBW to 10 through 500000. Each ordinary constructor replaces this
        /// instance with a new one whose ValleNor is set. The serialization constructor keeps this
        /// instance and leaves its ValleNor property untouched.
        /// </summary>
        private IFBWNumValidator iFBWValValidator =
            new IFBWNumValidator(new ValidationSpec<double>(10, 500000));

        /// <summary>
        /// Limits the enum form of the IFBW to the range from Hz10 to Hz500KHz.
        /// </summary>
        private AC_MiddleTier.Impl.Validation.Validator<MTEnum.IFBWEnum> iFBWValidator =
            new RangeValidator<MTEnum.IFBWEnum>(
            new ValidationSpec<MTEnum.IFBWEnum>(
            MTEnum.IFBWEnum.Hz10, MTEnum.IFBWEnum.Hz500KHz));

        /// <summary>
        /// Segment numbers start at 1; SetDiscreteToFalseIfNeeded treats segment 1 as the first
        /// segment.
        /// </summary>
        private uint segNum = 1;

        /// <summary>
        /// Every constructor leaves both links null, so the owning sweep must chain the segments
        /// itself.
        /// </summary>
        protected FrequencySweepSegment prevSegment;

        protected FrequencySweepSegment nextSegment;

        protected double startFrequency;

        protected double stopFrequency;

        protected double centerFrequency;

        protected double spanFrequency;

        /// <summary>
        /// Frequency used while cwMode is set. CenterFreq returns it in CW mode, and StopFreq
        /// writes to it in CW mode for a frequency-type segmented sweep.
        /// </summary>
        protected double cwFreq;

        protected bool cwMode;

        /// <summary>
        /// Point count used when cwMode is off; GetNumPoints switches to cwPoints while cwMode is
        /// on.
        /// </summary>
        protected int freqNumPoints;

        protected int cwPoints;

        private SegmentedSweepBase parent;

        private ISegPortPowerCollection powerCollections;

        /// <summary>
        /// Only when this is true does SetFreqNumPoints write freqNumPoints; the frequency setters
        /// clear the parent's discrete mode through SetDiscreteToFalseIfNeeded.
        /// </summary>
        private bool isDiscrete;

        /// <summary>
        /// According to ValleNor. these values are pre-set for each constructors.
        /// </summary>
        public FrequencySweepSegment(SegmentedSweepBase parent,
            uint num, MTEnum.ValleNor enumValleNor, IIApplicationAccessPoint appAp)
        {
            // This constructor sets only the number, parent, links and model. Frequencies, points,
            // averaging and IFBW stay at their default values, isOn is false and powerCollections
            // stays null until assigned.
            segNum = num;
            Parent = parent;
            this.prevSegment = null;
            this.nextSegment = null;

            //Set ValleNor.
            this.m_ValleNor = enumValleNor;
            // Replaced here so that the validator carries the model passed in, rather than the
            // field initializer's instance with no model assigned.
            iFBWValValidator = new IFBWNumValidator(
             new ValidationSpec<double>(10, 500000));
            iFBWValValidator.ValleNor = m_ValleNor;
        }

        /// <summary>
        /// Builds a fresh segment with defaults: StopFreq span type, CW off with one CW point at
        /// the start frequency, averaging 1 and an IFBW of 100000 paired with KHz100.
        /// </summary>
        public FrequencySweepSegment(SegmentedSweepBase parent, uint num, double start, 
            double stop, int points, int maxPorts, MTEnum.ValleNor enumValleNor, IIApplicationAccessPoint appAp)
        {
            //Set ValleNor.
            this.m_ValleNor = enumValleNor;

            segNum = num;
            Parent = parent;
            startFrequency = start;
            stopFrequency = stop;
            spanType = MTEnum.VariableSpanTypeEnum.StopFreq;
            freqNumPoints = points;
            cwPoints = 1;
            cwMode = false;
            cwFreq = start;
            this.prevSegment = null;
            this.nextSegment = null;
            isOn = true;
            averagingFactor = 1;
            iFBWVal = 100000;
            iFBW = MTEnum.IFBWEnum.KHz100;
            // Runs after m_ValleNor is set because CalculateStepSize picks its helper from it. The
            // point count goes in by ref, so the helper may change freqNumPoints while deriving
            // the step.
            stepSize = CalculateStepSize(start, stop, ref freqNumPoints);
            // The collection receives this segment, so it is created only after the frequency
            // fields are in place.
            powerCollections = new SegPortPowerCollection(maxPorts, this, appAp);
            isDiscrete = false;

            iFBWValValidator = new IFBWNumValidator(new ValidationSpec<double>(10, 500000));
            iFBWValValidator.ValleNor = m_ValleNor;
        }

        /// <summary>
        /// Starts from the given range but inherits averaging, IFBW and per-port source powers from
        /// prev, which must not be null.
        /// </summary>
        public FrequencySweepSegment(SegmentedSweepBase parent, uint num, double start, double stop, int points,
            int maxPorts, FrequencySweepSegment prev, MTEnum.ValleNor enumValleNor, IIApplicationAccessPoint appAp)
        {
            //Set ValleNor.
            this.m_ValleNor = enumValleNor;
            segNum = num;
            Parent = parent;
            startFrequency = start;
            stopFrequency = stop;
            spanType = MTEnum.VariableSpanTypeEnum.StopFreq;
            freqNumPoints = points;
            cwPoints = 1;
            cwMode = false;
            cwFreq = start;
            this.prevSegment = null;
            this.nextSegment = null;
            isOn = true;
            averagingFactor = prev.averagingFactor;
            iFBWVal = prev.iFBWVal;
            iFBW = prev.iFBW;
            stepSize = CalculateStepSize(start, stop, ref freqNumPoints);
            powerCollections = new SegPortPowerCollection(maxPorts, this, appAp);
            // Copies each port's source power from prev by the entry's Port. It skips validation,
            // so a value prev already holds is taken even if it lies outside this collection's
            // limits. prev must have an entry for every port created here.
            foreach (SegPortPower powerCollection in powerCollections)
            {
                powerCollection.SetSrcPowerWithoutValidation(prev.PowerCollections[powerCollection.Port].SrcPower);
            }
            isDiscrete = false;

            iFBWValValidator = new IFBWNumValidator(new ValidationSpec<double>(10, 500000));
            iFBWValValidator.ValleNor = m_ValleNor;
        }

        /// <summary>
        /// Builds a segment with no parent and a power collection made from maxPorts alone. Parent
        /// stays null, so setters that reach Parent cannot be used until it is assigned.
        /// </summary>
        public FrequencySweepSegment(uint num, double start, double stop, int points,
            int maxPorts, MTEnum.ValleNor enumValleNor, IIApplicationAccessPoint appAp)
        {
            //Set ValleNor.
            this.m_ValleNor = enumValleNor;
            segNum = num;

            startFrequency = start;
            stopFrequency = stop;
            spanType = MTEnum.VariableSpanTypeEnum.StopFreq;
            freqNumPoints = points;
            cwPoints = 1;
            cwMode = false;
            cwFreq = start;
            this.prevSegment = null;
            this.nextSegment = null;
            isOn = true;
            averagingFactor = 1;
            iFBWVal = 100000;
            iFBW = MTEnum.IFBWEnum.KHz100;
            stepSize = CalculateStepSize(start, stop, ref freqNumPoints);
            powerCollections = new SegPortPowerCollection(maxPorts);
            isDiscrete = false;

            iFBWValValidator = new IFBWNumValidator(new ValidationSpec<double>(10, 500000));
            iFBWValValidator.ValleNor = m_ValleNor;
        }
        //for pending segments only
        public FrequencySweepSegment(uint num, int maxPorts, MTEnum.ValleNor enumValleNor, IIApplicationAccessPoint appAp)
        {
            //Set ValleNor.
            this.m_ValleNor = enumValleNor;

            segNum = num;

            this.prevSegment = null;
            this.nextSegment = null;
            powerCollections = new SegPortPowerCollection(maxPorts, this, appAp);

            isDiscrete = false;

            iFBWValValidator = new IFBWNumValidator(new ValidationSpec<double>(10, 500000));
            iFBWValValidator.ValleNor = m_ValleNor;
        }

        /// <summary>
        /// Copies seg under a new parent and model. The span type is reset to StopFreq whatever seg
        /// used, and the links are left null.
        /// </summary>
        public FrequencySweepSegment(SegmentedSweepBase parent, FrequencySweepSegment seg, int maxPorts,
            MTEnum.ValleNor enumValleNor, IIApplicationAccessPoint appAp)
        {
            //Set ValleNor.
            this.m_ValleNor = enumValleNor;
            this.parent = parent;
            segNum = seg.SegmentNum;
            startFrequency = seg.StartFreq;
            stopFrequency = seg.StopFreq;
            spanType = MTEnum.VariableSpanTypeEnum.StopFreq;

            iFBWValValidator = new IFBWNumValidator(new ValidationSpec<double>(10, 500000));
            iFBWValValidator.ValleNor = m_ValleNor;

            // Point ceiling per model: OnePortModel 3201, FiftyGhzModel 20001, TwelveKModel 16001,
            // KittyHawkModel 20001, any other model 25000. For example, a 20001-point segment
            // copied under TwelveKModel becomes 16001 points.
            int maxAllow;
            if (m_ValleNor == MTEnum.ValleNor.OnePortModel)
            {
                maxAllow = 3201;
            }
            else if (m_ValleNor == MTEnum.ValleNor.FiftyGhzModel)
            {
                maxAllow = 20001;
            }
            else if (m_ValleNor == MTEnum.ValleNor.TwelveKModel)
            {
                maxAllow = 16001;
            }
            else if (m_ValleNor == MTEnum.ValleNor.KittyHawkModel)
            {
                maxAllow = 20001;
            }
            else
            {
                maxAllow = 25000;
            }

            if (seg.freqNumPoints > maxAllow)
            {
                freqNumPoints = maxAllow;
            }
            else
            {
                freqNumPoints = seg.freqNumPoints;
            }

            // The CW point count is clamped against the same ceiling as the frequency point count.
            if (seg.cwPoints > maxAllow)
            {
                cwPoints = maxAllow;
            }
            else
            {
                cwPoints = seg.cwPoints;
            }
            cwMode = seg.cwMode;
            cwFreq = seg.cwFreq;
            this.prevSegment = null;
            this.nextSegment = null;
            isOn = seg.isOn;
            averagingFactor = seg.averagingFactor;
            // GetClosestIFBW snaps the copied bandwidth to a supported value and writes the
            // matching enum into iFBW through the ref argument.
            iFBWVal = HelperFunctions.GetClosestIFBW(seg.iFBWVal, ref iFBW);
            // Recomputed from the clamped count rather than copied, so the step matches the new
            // point count. The helper may adjust freqNumPoints again.
            stepSize = CalculateStepSize(this.startFrequency, this.stopFrequency, ref freqNumPoints);
            powerCollections = new SegPortPowerCollection(maxPorts, this, appAp);
            // Copies the source power for ports 0 through maxPorts - 1 with SetSrcPowerOnInit.
            // seg's collection must have an entry for each of these ports.
            for (MTEnum.PortNumberEnum port = (MTEnum.PortNumberEnum)0; port < (MTEnum.PortNumberEnum)maxPorts; port++)
            {
                ((SegPortPower)powerCollections[port]).SetSrcPowerOnInit(seg.PowerCollections[port].SrcPower);
            }
            isDiscrete = seg.isDiscrete;
        }

        /// <summary>
        /// Same clamping and copying as the segment-copy constructor, but the source power limits
        /// come from minSrcPwr and maxSrcPwr, and no parent is assigned.
        /// </summary>
        public FrequencySweepSegment(BlankFrequencySweepSegment seg, int maxPorts, float minSrcPwr,
            float maxSrcPwr, MTEnum.ValleNor enumValleNor, IIApplicationAccessPoint appAP)
        {
            //Set ValleNor.
            this.m_ValleNor = enumValleNor;
            
            segNum = seg.SegmentNum;
            startFrequency = seg.StartFreq;
            stopFrequency = seg.StopFreq;
            spanType = MTEnum.VariableSpanTypeEnum.StopFreq;

            iFBWValValidator = new IFBWNumValidator(new ValidationSpec<double>(10, 500000));
            iFBWValValidator.ValleNor = m_ValleNor;

            int maxAllow;
            if (m_ValleNor == MTEnum.ValleNor.OnePortModel)
            {
                maxAllow = 3201;
            }
            else if (m_ValleNor == MTEnum.ValleNor.FiftyGhzModel)
            {
                maxAllow = 20001;
            }
            else if (m_ValleNor == MTEnum.ValleNor.TwelveKModel)
            {
                maxAllow = 16001;
            }
            else if (m_ValleNor == MTEnum.ValleNor.KittyHawkModel)
            {
                maxAllow = 20001;
            }
            else
            {
                maxAllow = 25000;
            }

            if (seg.FreqNumPoints > maxAllow)
            {
                freqNumPoints = maxAllow;
            }
            else
            {
                freqNumPoints = seg.FreqNumPoints;
            }

            if (seg.CwNumPoints > maxAllow)
            {
                cwPoints = maxAllow;
            }
            else
            {
                cwPoints = seg.CwNumPoints;
            }
            cwMode = seg.CwMode;
            cwFreq = seg.CwFreq;
            this.prevSegment = null;
            this.nextSegment = null;
            isOn = seg.IsOn;
            averagingFactor = seg.AveragingFactor;
            iFBWVal = HelperFunctions.GetClosestIFBW(seg.SegmentIFBW, ref iFBW);
            stepSize = CalculateStepSize(this.startFrequency, this.stopFrequency, ref freqNumPoints);
            powerCollections = new SegPortPowerCollection(maxPorts, this, minSrcPwr, maxSrcPwr);
            for (MTEnum.PortNumberEnum port = (MTEnum.PortNumberEnum)0; port < (MTEnum.PortNumberEnum)maxPorts; port++)
            {
                ((SegPortPower)powerCollections[port]).SetSrcPowerOnInit(seg.PowerCollections[port].SrcPower);
            }
            isDiscrete = seg.IsDiscrete;
        }

        #region Serialization code here
        /// <summary>
        /// Reads the same keys that GetObjectData writes; only the names matter, not the order. Any
        /// exception is logged and swallowed, so fields after the failing read keep their default
        /// values. Parent, the links, centerFrequency, spanFrequency and m_ValleNor are not
        /// restored.
        /// </summary>
        protected FrequencySweepSegment(SerializationInfo info, StreamingContext context)
        {
            try
            {
                segNum = info.GetUInt16("SegNum");
                startFrequency = info.GetDouble("StartFrequency");
                stopFrequency = info.GetDouble("StopFrequency");
                stepSize = info.GetDouble("StepSize");
                cwPoints = info.GetInt16("CwPoints");
                freqNumPoints = info.GetInt16("FreqNumPoints");
                iFBWVal = info.GetDouble("IFBW");
                iFBW = (MTEnum.IFBWEnum)info.GetValue("IFBWEnum", typeof(MTEnum.IFBWEnum));
                isOn = info.GetBoolean("IsOn");
                spanType = (MTEnum.VariableSpanTypeEnum)info.GetValue("SpanType", typeof(MTEnum.VariableSpanTypeEnum));
                cwMode = info.GetBoolean("CwMode");
                cwFreq = info.GetDouble("CwFreq");
                averagingFactor = info.GetInt16("AveragingFactor");
                // The stored collection is cast to the concrete SegPortPowerCollection type.
                powerCollections = (SegPortPowerCollection)info.GetValue("PowerCollections", typeof(SegPortPowerCollection));
                this.isDiscrete = info.GetBoolean("IsDiscrete");
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of FrequencySweepSegment.", ex);
            }
        }

        /// <summary>
        /// Writes each persisted field under a fixed key that the serialization constructor reads
        /// back, so renaming a key breaks reading older data. Exceptions are logged, not rethrown,
        /// so info may end up partly filled.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("SegNum", segNum);
                info.AddValue("StartFrequency", startFrequency);
                info.AddValue("StopFrequency", stopFrequency);
                info.AddValue("StepSize", stepSize);
                info.AddValue("CwPoints", cwPoints);
                info.AddValue("FreqNumPoints", freqNumPoints);
                info.AddValue("IFBW", iFBWVal);
                info.AddValue("IFBWEnum", iFBW);
                info.AddValue("IsOn", isOn);
                info.AddValue("SpanType", spanType);
                info.AddValue("CwMode", cwMode);
                info.AddValue("CwFreq", cwFreq);
                info.AddValue("AveragingFactor", averagingFactor);
                info.AddValue("PowerCollections", powerCollections);
                info.AddValue("IsDiscrete", isDiscrete);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of FrequencySweepSegment.cs", ex);
            }
        }
        #endregion

        /// <summary>
        /// The validator properties let the owning sweep swap in different limits after
        /// construction.
        /// </summary>
        internal Validator<int> AveragingFactorValidator
        {
            get { return averagingFactorValidator; }
            set { averagingFactorValidator = value; }
        }

        internal Validator<double> StepSizeValidator
        {
            get { return stepSizeValidator; }
            set { stepSizeValidator = value; }
        }

        internal Validator<MTEnum.IFBWEnum> IFBWValidator
        {
            get { return iFBWValidator; }
            set { iFBWValidator = value; }
        }

        /// <summary>
        /// A validator assigned here replaces the one built for m_ValleNor, so the caller is
        /// responsible for setting its ValleNor.
        /// </summary>
        internal IFBWNumValidator IFBWValValidator
        {
            get
            {
                return iFBWValValidator;
            }
            set
            {
                iFBWValValidator = value;
            }
        }

        internal SegmentedSweepBase Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Reads the coupling flag from the parent's linear frequency sweep power collection;
        /// returns false when the segment has no parent.
        /// </summary>
        private bool CouplePwrSetting
        {
            get
            {
                bool value = false;
                if (Parent != null)
                {
                    value = Parent.ActionClass.ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
                }
                return value;
            }
        }

        /// <summary>
        /// Subclasses supply the largest allowed step, which is exposed through MaxStepSize.
        /// </summary>
        abstract protected double GetMaxStepSize();

        protected void InformOfSrcPwrChange(MTEnum.PortNumberEnum portNum)
        {
        }

        /// <summary>
        /// Does nothing when Parent is null. Otherwise it forwards the segment, the DSP flag and
        /// the change flags to the parent, always with false as the last argument.
        /// </summary>
        protected void InformParentOfChange(bool informDSP, Flag flag)
        {
            if (Parent != null)
            {
                Parent.InformClientOfChange(this, informDSP, flag, false);
            }
        }
        /// <summary>
        /// Copies the sweep settings but not the segment number, parent, links or power collection,
        /// and notifies nobody. Because it casts to FrequencySweepSegment, an argument of any other
        /// IFrequencySweepSegment type raises InvalidCastException.
        /// </summary>
        internal void CloneSegment(
            IFrequencySweepSegment cloneThis)
        {
            this.averagingFactor = cloneThis.AveragingFactor;
            this.startFrequency = cloneThis.StartFreq;
            this.stopFrequency = cloneThis.StopFreq;
            // This copies the StepSize property, which returns 0 in CW mode, so cloning a CW
            // segment sets stepSize to 0.
            this.stepSize = cloneThis.StepSize;
            this.cwFreq = cloneThis.CwFreq;
            this.cwMode = cloneThis.CwMode;
            this.iFBWVal = HelperFunctions.GetClosestIFBW(((FrequencySweepSegment)cloneThis).iFBWVal, ref this.iFBW);
            this.freqNumPoints = ((FrequencySweepSegment)cloneThis).freqNumPoints;
            this.cwPoints = ((FrequencySweepSegment)cloneThis).cwPoints;
            this.centerFrequency = ((FrequencySweepSegment)cloneThis).centerFrequency;
            this.isOn = cloneThis.IsOn;
            this.spanFrequency = ((FrequencySweepSegment)cloneThis).spanFrequency;
            this.spanType = cloneThis.VariableSpanType;
            this.isDiscrete = cloneThis.IsDiscrete;
        }

        /// <summary>
        /// Smallest allowed step: 1 for KittyHawkModel and TwelveKModel, 10 for every other model.
        /// </summary>
        protected virtual double MinStepSize
        {
            get
            {
                if (m_ValleNor == MTEnum.ValleNor.KittyHawkModel || m_ValleNor == MTEnum.ValleNor.TwelveKModel)
                {
                    return 1;
                }
                else
                {
                    return 10;
                }
            }
        }

        protected double MaxStepSize
        {
            get { return this.GetMaxStepSize(); }
        }

        abstract protected int GetMinPoint();

        protected int MinPoint
        {
            get { return this.GetMinPoint(); }
        }

        /// <summary>
        /// Points still free in the whole sweep. For example, with MaxPointsAllow at 20001 and
        /// 15000 points in use, 5001 remain.
        /// </summary>
        protected virtual int MaxPoint
        {
            get { return Parent.MaxPointsAllow - Parent.TotalNumPoints; }
        }

        abstract protected bool ValidateStart(double value, ref double start, ref double stop);

        abstract protected bool ValidateStop(double value, ref double start, ref double stop);

        abstract protected bool ValidateStepSize(double value, ref double stepSize);

        /// <summary>
        /// Clamps instead of rejecting and always returns true. The incoming value of result is
        /// added to MaxPoint before being overwritten, so callers pass the segment's current count
        /// in it. Example: MaxPoint 5001 and result 201 give a ceiling of 5202, so a request for
        /// 6000 becomes 5202 and a request below MinPoint becomes MinPoint.
        /// </summary>
        protected bool ValidateNumPoint(int point, ref int result)
        {
            bool ret = true;
            int maxPoints = MaxPoint + result;
            result = point;
            if (point < MinPoint)
            {
                result = MinPoint;
            }
            else if (point > maxPoints)
            {
                result = maxPoints;
            }
            // A result of one point turns on cwMode directly, without going through SetCwMode and
            // without notifying the parent.
            if ((result == 1) &&
                (this.cwMode == false))
            {
                this.cwMode = true;
            }
            return ret;
        }

        public FrequencySweepSegment PrevSegment
        {
            get { return prevSegment; }
            set { prevSegment = value; }
        }

        public FrequencySweepSegment NextSegment
        {
            get { return nextSegment; }
            set { nextSegment = value; }
        }

        /// <summary>
        /// Passes numPoints - 1 as the interval count and numPoints by ref, so the helper can
        /// revise the point count along with the step. KittyHawkModel and TwelveKModel use
        /// FindStepSizeKittyHawk; every other model uses FindStepSize.
        /// </summary>
        virtual protected double CalculateStepSize(double start, double stop, ref int numPoints)
        {
            double stepSize = 0;

            if (m_ValleNor == MTEnum.ValleNor.KittyHawkModel || m_ValleNor == MTEnum.ValleNor.TwelveKModel)
            {
                ActionHelper.FindStepSizeKittyHawk(start, stop, numPoints - 1, ref numPoints, ref stepSize);
            }
            else
            {
                ActionHelper.FindStepSize(start, stop, numPoints - 1, ref numPoints, ref stepSize);
            }
            return stepSize;
        }

        /// <summary>
        /// Returns the interval count span / step as a double, neither rounded nor increased by
        /// one. For example, start 1e9, stop 2e9 and step 1000000 give 1000. A step of 0 yields
        /// infinity, because the division is done in double.
        /// </summary>
        virtual protected double CalculateNumPointBaseOnStepSize(double start, double stop, int stepSize)
        {
            double numPoints = 0;
            double span = stop - start;
            numPoints = span / stepSize;
            return numPoints;
        }

        /// <summary>
        /// Only under StartStepSize does the stop frequency follow the step; other span types keep
        /// their stop frequency.
        /// </summary>
        protected virtual void PerformNeededActionBaseOnVariableSpan()
        {
            if (this.VariableSpanType == MTEnum.VariableSpanTypeEnum.StartStepSize)
            {
                stopFrequency = CalculateStopBaseOnNumAndStep(startFrequency, freqNumPoints - 1, stepSize);
            }
        }

        /// <summary>
        /// Example: start 1e9 with 200 intervals of 5e6 gives a stop of 2e9.
        /// </summary>
        virtual protected double CalculateStopBaseOnNumAndStep(double start, int num, double step)
        {
            double stop = step * ((double)num) + start;
            return stop;
        }

        public uint SegmentNum
        {
            get { return segNum; }
            set { segNum = value; }
        }

        /// <summary>
        /// Returns freqNumPoints whether or not CW mode is on, unlike NumPoints.
        /// </summary>
        internal int NonCwNumPoints
        {
            get { return freqNumPoints; }
        }


        protected int GetNumPoints()
        {
            if (cwMode)
                return cwPoints;
            return freqNumPoints;
        }

        /// <summary>
        /// Writes are ignored unless the segment is discrete.
        /// </summary>
        internal void SetFreqNumPoints(int numPoints)
        {
            if (isDiscrete)
                freqNumPoints = numPoints;
        }
        /// <summary>
        /// Obtain number of point of a segment
        /// </summary>
        public int NumPoints
        {
            get { return GetNumPoints(); }
            set
            {
                try
                {
                    // The calibration check runs first, so a refused change leaves everything
                    // untouched. After it come the first-segment discrete reset and then the
                    // subclass's SetNumPoints.
                    Parent.CheckIfAllowWithCalAndThrowException();
                    SetDiscreteToFalseIfNeeded();                    
                    SetNumPoints(value);                    
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        abstract protected void SetNumPoints(int val);

        /// <summary>
        /// Returns the stored start and stop fields directly, the same values the StartFreq and
        /// StopFreq getters return.
        /// </summary>
        public double ActualStartFreq
        {
            get
            {
                return startFrequency;
            }
        }

        public double ActualStopFreq
        {
            get
            {
                return stopFrequency;
            }
        }

        private double GetStartFreq()
        {
            return startFrequency;
        }

        abstract protected void SetStartFreq(double value);

        public double StartFreq
        {
            get { return GetStartFreq(); }
            set
            {
                try
                {
                    Parent.CheckIfAllowWithCalAndThrowException();
                    SetDiscreteToFalseIfNeeded();
                    SetStartFreq(value);
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
            }            
        }
        /// <summary>
        /// Only segment 1 clears the parent's discrete mode. segNum is unsigned, so segment 0 wraps
        /// to a large value here rather than matching.
        /// </summary>
        private void SetDiscreteToFalseIfNeeded()
        {
            if (segNum - 1 == 0)
                Parent.SetIsDiscreteMode(false);
        }
        public double StopFreq
        {
            get { return stopFrequency; }
            set
            {
                try
                {
                    Parent.CheckIfAllowWithCalAndThrowException();
                    SetDiscreteToFalseIfNeeded();                              
                    // For a frequency-type segmented sweep in CW mode, a new stop value moves the
                    // CW frequency instead, and only when it differs from the current one.
                    if ((cwMode)&&(Parent.SegmentedSweepType == MTEnum.SegSweepType.SweepTypeFrequency))
                    {
                        if (cwFreq != value)
                        {
                            this.CwFreq = value;
                        }
                    }
                    else
                    {
                        bool validated = true;
                        // The snapshot lets the finally block tell whether the stop frequency
                        // really moved.
                        double currentStopFrequency = stopFrequency;

                        try
                        {
                            // Under StartStepSize the stop frequency is derived from start and
                            // step, so it cannot be set directly. Throwing here leaves stop
                            // unchanged, so no notification follows.
                            if (this.VariableSpanType == MTEnum.VariableSpanTypeEnum.StartStepSize)
                            {
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.PropertyNotAllowed,
                                    "Not allowed with StartStepSize variable span.", "Not Allowed.");
                            }
                            // Start and stop go in by ref, so the subclass may move either field
                            // while validating.
                            validated = ValidateStop(value, ref startFrequency, ref stopFrequency);
                            // This runs before the validity check, so any adjustment ValidateStop
                            // made is reflected in stepSize and freqNumPoints even when the setter
                            // then throws.
                            stepSize = CalculateStepSize(startFrequency, stopFrequency, ref freqNumPoints);
                            if (!validated)
                            {
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.ValueOutOfRange, "Stop entered is not valid.", "GenRange Error.");
                            }
                        }

                        catch (VNAException.VNAArgumentException ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            // Notifies the parent whenever the stop field changed, on the success
                            // path and the thrown path alike.
                            if (stopFrequency != currentStopFrequency)
                            {
                                InformParentOfChange(true, Flag.SegSweepFreqAction);
                            }
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// In CW mode both directions route to the CW frequency. Otherwise the setter stores
        /// centerFrequency and notifies without changing start or stop.
        /// </summary>
        public double CenterFreq
        {
            get
            {
                if (cwMode)
                    return cwFreq;
                return centerFrequency;
            }
            set
            {
                if (cwMode)
                {
                    CwFreq = value;
                }
                else
                {
                    centerFrequency = value;
                    InformParentOfChange(true, Flag.SegSweepFreqAction);
                }
            }
        }

        /// <summary>
        /// Reports 0 in CW mode, and assignments are ignored there. Otherwise the setter stores
        /// spanFrequency and notifies without changing start or stop.
        /// </summary>
        public double SpanFreq
        {
            get
            {
                if (cwMode)
                    return 0;
                return spanFrequency;
            }
            set
            {
                if (cwMode == false)
                {
                    spanFrequency = value;
                    InformParentOfChange(true, Flag.SegSweepFreqAction);
                }
            }
        }

        abstract internal void SetCwFreq(double value);

        /// <summary>
        /// Unlike StartFreq and StopFreq, this setter does no calibration check before the discrete
        /// reset and the subclass's SetCwFreq.
        /// </summary>
        public double CwFreq
        {
            get { return cwFreq; }
            set
            {
                try
                {
                    SetDiscreteToFalseIfNeeded();                    
                    SetCwFreq(value);
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
            }            
        }

        abstract internal void SetCwMode(bool mode);

        public bool CwMode
        {
            get { return cwMode; }
            set
            {
                try
                {
                    SetDiscreteToFalseIfNeeded();                    
                    SetCwMode(value);
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        public bool IsOn
        {
            get { return isOn; }
            set
            {
                try
                {
                    // Turning a segment off is refused while the parent counts exactly one active
                    // segment.
                    if ((value == false) &&
                        (Parent.NumActiveSegments() == 1))
                    {
                        throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.PropertyNotAllowed,
                            "Must have one active segment", "Not Allowed.");
                    }
                    isOn = value;
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs even when the change was refused, sending the full set of list, sweep,
                    // buffer and averaging flags.
                    InformParentOfChange(true, Flag.UpdateFreqList | Flag.SendFreqList |
                        Flag.SendStopSweep | Flag.SendStartSweep | Flag.SendSegSweepConfig | Flag.SendFreqIndex |
                        Flag.ClearDataBuffer | Flag.ReconfigureDataBuffer | Flag.ResetAvgCount | Flag.UpdateRcvrFreqList);
                }
            }
        }

        public double ActualStepSize
        {
            get { return stepSize; }
        }

        /// <summary>
        /// Returns 0 in CW mode; ActualStepSize gives the stored value.
        /// </summary>
        public double StepSize
        {
            get
            {
                if (cwMode)
                    return 0;
                return stepSize;
            }
            set
            {
                try
                {
                    Parent.CheckIfAllowWithCalAndThrowException();
                    SetDiscreteToFalseIfNeeded();
                    // In CW mode the assignment is dropped after the discrete reset, with no
                    // notification.
                    if (cwMode)
                        return;
                    double newStepSize = 0;
                    bool validated = true;
                    try
                    {
                        validated = ValidateStepSize(value, ref newStepSize);
                        if (!validated)
                        {
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.ValueOutOfRange,
                                "Stepsize exceed max or min allowed.", "GenRange");
                        }
                    }
                    catch (VNAException.VNAArgumentException ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // When the validated step differs, stepSize is replaced and, under
                        // StartStepSize, the stop frequency is recomputed. The parent is notified
                        // either way.
                        if (stepSize != newStepSize)
                        {
                            stepSize = newStepSize;
                            PerformNeededActionBaseOnVariableSpan();                            
                        }
                        InformParentOfChange(true, Flag.SegSweepFreqAction);
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The validator writes the accepted value into newAveragingFactor; the finally block
        /// stores it and tells the parent's DSP configuration.
        /// </summary>
        public int AveragingFactor
        {
            get { return averagingFactor; }
            set
            {
                int newAveragingFactor = 0;
                try
                {                    
                    this.AveragingFactorValidator.Validate(value, ref newAveragingFactor);
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    averagingFactor = newAveragingFactor;
                    InformParentOfChange(true, Flag.DSPSegSweepConfig);
                }
            }
        }
        /// <summary>
        /// Stored without validation and without recomputing stop. The span type later decides
        /// whether StopFreq may be set and whether a step change moves the stop frequency.
        /// </summary>
        public MTEnum.VariableSpanTypeEnum VariableSpanType
        {
            get { return spanType; }
            set
            {
                spanType = value;
                InformParentOfChange(true, Flag.DSPSegSweepConfig);
            }
        }

        /// <summary>
        /// Changes only the enum, leaving the numeric iFBWVal as it was, and sends no notification
        /// to the parent.
        /// </summary>
        public MTEnum.IFBWEnum IFBWEnum
        {
            get
            {
                return iFBW;
            }
            set
            {
                MTEnum.IFBWEnum newIFBW = 0;
                try
                {
                    this.iFBWValidator.Validate(value, ref newIFBW);
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    iFBW = newIFBW;
                }
            }
        }

        public double SegmentIFBW
        {
            get { return iFBWVal; }
            set
            {
                // The validator converts the number to a supported bandwidth and its matching enum
                // together, so both fields are updated as a pair. The model-specific limits come
                // from IFBWNumValidator.ValleNor.
                double segIFBW = 1.0;
                MTEnum.IFBWEnum segIFBWEnum = MTEnum.IFBWEnum.KHz1;
                try
                {
                    this.iFBWValValidator.Validate(value, ref segIFBW, ref segIFBWEnum);
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    iFBWVal = segIFBW;
                    iFBW = segIFBWEnum;
                    // Restarts the sweep and resends the segment configuration and data point
                    // attributes, but not the frequency list, unlike IsOn.
                    InformParentOfChange(true, Flag.SendStopSweep | Flag.SendStartSweep | Flag.SendSegSweepConfig |
                        Flag.SendDataPointAttributes);
                }
            }
        }

        public ISegPortPowerCollection PowerCollections
        {
            get { return this.powerCollections; }
            internal set { this.powerCollections = value; }
        }

        /// <summary>
        /// Sets the source power limits that each port's power is checked against. The collection
        /// must be a SegPortPowerCollection or the cast throws.
        /// </summary>
        internal void SetSegPortPowerValidatorSpec(float min, float max)
        {
            SegPortPowerCollection spc = (SegPortPowerCollection)this.PowerCollections;
            spc.SetPowerValidationSpec(min, max);
        }

        virtual public int StartIndex
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        virtual public int StopIndex
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// The internal setter writes the count directly, with no clamping and no step-size
        /// recomputation.
        /// </summary>
        virtual public int FreqNumPoints
        {
            get
            {
                return freqNumPoints;
            }
            internal set
            {
                freqNumPoints = value;
            }
        }

        /// <summary>
        /// The internal setter writes cwPoints directly, skipping the ceiling applied in the copy
        /// constructors.
        /// </summary>
        virtual public int CwNumPoints
        {
            get
            {
                return cwPoints;
            }
            internal set
            {
                cwPoints = value;
            }
        }
        #region IFrequencySweepSegment Members

        /// <summary>
        /// The internal setter changes the flag without notifying the parent; the flag decides
        /// whether SetFreqNumPoints has any effect.
        /// </summary>
        public bool IsDiscrete
        {
            get
            {
                return this.isDiscrete;
            }
            internal set
            {
                this.isDiscrete = value;
            }
        }
        #endregion
    }
}
