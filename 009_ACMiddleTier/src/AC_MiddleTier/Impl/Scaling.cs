/*
 * Keeps a trace's display scale as one scale factor per graph type in a dictionary, plus cached
 * copies of the active type's reference line, reference value and resolution for the upper and
 * lower halves of a stacked plot. Each public setter writes the active factor and then, in a
 * finally block, reloads the cache from it. It then copies the cache onto the graph types that
 * share a plot, through SetUpperLowerIfNeeded, and raises an event tagged with the action class's
 * channel number and application name. Changing the graph type reloads the cache from the new
 * type's factor through those same setters, so listeners hear the new scale. The factor
 * dictionary, action class, parent trace and phase offset validator are supplied from outside and
 * must be set before the members that use them. Serialization keeps only the factors, phase
 * offset, unwrapping mode and Smith scalings.
 */
#region Using Directives

using System;
using AC_MiddleTierPublic;
using AC_IntCommonInterfaces;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;

#endregion Using Directives

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    internal class Scaling : IScaling, ISerializable, IDisposable
    {
        /// <summary>
        /// Exclusive upper bound of the enum range walked by the loops below, which start at LOGMAG
        /// and step one value at a time. Every value in that range must be a key in scaleFactors,
        /// since NumberOfDivisionChanged and SetToDefault index the dictionary without checking.
        /// </summary>
        private const int GraphTypeCount = 32;

        /// <summary>
        /// Set by the first Dispose call of either kind, so any later call does nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Runs only if Dispose() was never called, since that suppresses finalization. Passing
        /// false leaves the scale factor objects alone on the finalizer thread.
        /// </summary>
        ~Scaling()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the dictionary's values only when called from Dispose(). The as cast gives null
        /// for any IScaleFactor that is not a ScaleFactor, so such values are skipped. The flag is
        /// set on both paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!(disposed))
            {
                if (disposing)
                {
                    foreach (KeyValuePair<MTEnum.GraphTypeEnum,IScaleFactor> pair in scaleFactors)
                    {
                        ScaleFactor scalef = pair.Value as ScaleFactor;
                        if (null != scalef) {scalef.Dispose();}
                    }
                }
            }
            disposed = true;
        }

        #region Private Members
        #region Events
        /// <summary>
        /// These handler lists are not written by GetObjectData, so a deserialized instance starts
        /// with no listeners and each one must subscribe again.
        /// </summary>
        [NonSerialized()]
        private System.EventHandler resolutionEvent;
        [NonSerialized()]
        private System.EventHandler refValueEvent;
        [NonSerialized()]
        private System.EventHandler phaseOffsetEvent;
        [NonSerialized()]
        private System.EventHandler refLineEvent;
        [NonSerialized()]
        private System.EventHandler<ThreeParamEventArgs<bool>> phaseUnWrappingEvent;
        [NonSerialized()]
        private System.EventHandler<TwoParamEventArgs<MTEnum.SmithChartScaling,MTEnum.SmithType>> smithChartScalingEvent;

        [NonSerialized()]
        private System.EventHandler lowerResolutionEvent;
        [NonSerialized()]
        private System.EventHandler lowerRefValueEvent;
        [NonSerialized()]
        private System.EventHandler lowerRefLineEvent;
        #endregion

        /// <summary>
        /// Source of the channel number and application name put into every event payload. It must
        /// be set before any setter runs while a handler is subscribed.
        /// </summary>
        private IIActionClass actionClass;     

        /// <summary>
        /// Graph type whose factor the public properties read and write. It is changed only through
        /// TraceGraphType, which also reloads the cache.
        /// </summary>
        private MTEnum.GraphTypeEnum traceGraphType;
        /// <summary>
        /// One factor per graph type. Several members cast the values to ScaleFactor, so entries
        /// are expected to be that class. The constructor does not create the dictionary; it comes
        /// from the ScaleFactors setter or from deserialization.
        /// </summary>
        private IDictionary<MTEnum.GraphTypeEnum,IScaleFactor> scaleFactors;
        /// <summary>
        /// Group of traceGraphType, set together with it. When it is not REGULAR,
        /// AssignActiveGraphTypeLocal also loads the lower half's values.
        /// </summary>
        private MTEnum.GraphTypeGroup activeGraphGroup;
        /// <summary>
        /// refValue and lowerRefValue, with the resolution and reference line fields declared
        /// further down, cache the active factor's values. SetUpperLowerIfNeeded copies from these
        /// fields rather than from the factor, so each setter refreshes them first.
        /// </summary>
        private float refValue;
        private float lowerRefValue;
        /// <summary>
        /// Held here for all graph types, not in the factors. PhaseOffset changes it through the
        /// validator, while InitializeFromClone copies it directly.
        /// </summary>
        private float phaseOffset;
        private bool phaseUnWrappingMode;
        /// <summary>
        /// Must be assigned before the PhaseOffset setter is used.
        /// </summary>
        private Validator<float> phaseOffsetValidator;
        /// <summary>
        /// Receives the PerformNeededActionForPhaseOffsetChange calls and supplies the graph type
        /// that SetToDefault reads its resolution from.
        /// </summary>
        private IIParentTrace parentTrace;
        /// <summary>
        /// One scaling per Smith chart type, reported through smithChartScalingEvent tagged
        /// IMPEDANCE or ADMITTANCE.
        /// </summary>
        private MTEnum.SmithChartScaling smithAdmittanceScaling;
        private MTEnum.SmithChartScaling smithImpedanceScaling;

        /// <summary>
        /// Pushes a new division count into every factor's reference line validator. The code
        /// allows that resetting a validator moves a factor's reference line, so the active line is
        /// sampled before and compared after. Only when it moved is the cache refreshed, mirrored
        /// and the reference line event raised. Other factors whose lines moved raise nothing.
        /// </summary>
        internal void NumberOfDivisionChanged(ushort divisions)
        {
            int refLineUsed = scaleFactors[this.TraceGraphType].ReferenceLine;

            for (MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.LOGMAG; (int)graphType < GraphTypeCount; graphType++)
            {
                ((ScaleFactor)scaleFactors[graphType]).SetMaxRefLineValidator(divisions);
            }
            

            if (refLineUsed != scaleFactors[this.TraceGraphType].ReferenceLine)
            {
                // Only the upper reference line is compared and recached here. A moved lower line
                // on the active factor is not copied into lowerRefLine.
                this.refLine = scaleFactors[this.TraceGraphType].ReferenceLine;
                SetUpperLowerIfNeeded();
                if (this.refLineEvent != null)
                {
                    this.refLineEvent(this, new ThreeParamEventArgs<int>(this.refLine, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>
        /// Reloads the cache for a graph type by feeding its factor's values back through the
        /// public setters, so each value is written again, mirrored and announced. Order matters
        /// for the linear polar types. If a factor holds reference 5 and resolution 2, the
        /// ReferenceValue setter first rewrites the resolution to 1, and Resolution then reads that
        /// 1 back, which keeps the reference at 5. activeGraphGroup must already match type, since
        /// it decides whether lower values load.
        /// </summary>
        private void AssignActiveGraphTypeLocal(MTEnum.GraphTypeEnum type)
        {
            this.ReferenceLine = scaleFactors[type].ReferenceLine;
            this.ReferenceValue = scaleFactors[type].ReferenceValue;
            this.Resolution = scaleFactors[type].Resolution;
            if (activeGraphGroup != MTEnum.GraphTypeGroup.REGULAR)
            {
                this.LowerReferenceLine = scaleFactors[type].LowerReferenceLine;
                this.LowerReferenceValue = scaleFactors[type].LowerReferenceValue;
                this.LowerResolution = scaleFactors[type].LowerResolution;
            }

            // Each setter has already mirrored. This final call repeats it once the whole cache,
            // including the lower values, is current.
            SetUpperLowerIfNeeded();
        }
        /// <summary>
        /// Copies the active graph type's cached scale onto the graph types that share its plot, so
        /// single and stacked views stay in step. A single-plot type keeps its scale in its upper
        /// factors. The lower half of a stacked type is therefore written into the single type's
        /// upper factors, and the reverse. Example: with Phase active, LogMagAndPhase and
        /// LinMagAndPhase get it as their lower scale. Graph types without a case are left alone.
        /// </summary>
        private void SetUpperLowerIfNeeded()
        {
            // Reads only the cached fields, never the active factor, so callers must refresh the
            // cache before calling.
            switch (traceGraphType)
            {
                case MTEnum.GraphTypeEnum.LOGMAG:
                    (scaleFactors[MTEnum.GraphTypeEnum.LogMagAndPhase] as ScaleFactor).SetUpperScaleFactors(refLine, resolution, refValue);
                    break;
                case MTEnum.GraphTypeEnum.LogMagAndPhase:
                    (scaleFactors[MTEnum.GraphTypeEnum.LOGMAG] as ScaleFactor).SetUpperScaleFactors(refLine, resolution, refValue);
                    (scaleFactors[MTEnum.GraphTypeEnum.PHASE] as ScaleFactor).SetUpperScaleFactors(lowerRefLine, lowerResolution, lowerRefValue);
                    break;
                case MTEnum.GraphTypeEnum.PHASE:
                    (scaleFactors[MTEnum.GraphTypeEnum.LogMagAndPhase] as ScaleFactor).SetLowerScaleFactors(refLine, resolution, refValue);
                    (scaleFactors[MTEnum.GraphTypeEnum.LinMagAndPhase] as ScaleFactor).SetLowerScaleFactors(refLine, resolution, refValue);
                    break;
                case MTEnum.GraphTypeEnum.LinMag:
                    (scaleFactors[MTEnum.GraphTypeEnum.LinMagAndPhase] as ScaleFactor).SetUpperScaleFactors(refLine, resolution, refValue);
                    break;
                case MTEnum.GraphTypeEnum.LinMagAndPhase:
                    (scaleFactors[MTEnum.GraphTypeEnum.LinMag] as ScaleFactor).SetUpperScaleFactors(refLine, resolution, refValue);
                    (scaleFactors[MTEnum.GraphTypeEnum.PHASE] as ScaleFactor).SetUpperScaleFactors(lowerRefLine, lowerResolution, lowerRefValue);
                    break;
                case MTEnum.GraphTypeEnum.Real:
                    (scaleFactors[MTEnum.GraphTypeEnum.RealAndImag] as ScaleFactor).SetUpperScaleFactors(refLine, resolution, refValue);
                    break;
                case MTEnum.GraphTypeEnum.Imag:
                    (scaleFactors[MTEnum.GraphTypeEnum.RealAndImag] as ScaleFactor).SetLowerScaleFactors(refLine, resolution, refValue);
                    break;
                case MTEnum.GraphTypeEnum.RealAndImag:
                    (scaleFactors[MTEnum.GraphTypeEnum.Real] as ScaleFactor).SetUpperScaleFactors(refLine, resolution, refValue);
                    (scaleFactors[MTEnum.GraphTypeEnum.Imag] as ScaleFactor).SetUpperScaleFactors(lowerRefLine, lowerResolution, lowerRefValue);
                    break;
            }
        }
        #endregion Private Members

        #region Internal Members

        internal IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }
        #region Events
        /// <summary>
        /// Declared as a plain EventHandler but raised with a ThreeParamEventArgs&lt;float&gt; of
        /// the resolution, channel number and application name, so handlers must cast the args. The
        /// Synchronized add and remove accessors lock on this instance while changing the handler
        /// list.
        /// </summary>
        public event System.EventHandler ResolutionEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                resolutionEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                resolutionEvent -= value;
            }
        }
        /// <summary>
        /// Same pattern as ResolutionEvent; the float args carry the reference value.
        /// </summary>
        public event System.EventHandler ReferenceValueEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                refValueEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                refValueEvent -= value;
            }
        }
        /// <summary>
        /// Raised on every PhaseOffset assignment with a ThreeParamEventArgs&lt;float&gt; holding
        /// the offset actually kept.
        /// </summary>
        public event System.EventHandler PhaseOffsetEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                phaseOffsetEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                phaseOffsetEvent -= value;
            }
        }
        /// <summary>
        /// The args are ThreeParamEventArgs&lt;int&gt; and carry the reference line.
        /// </summary>
        public event System.EventHandler ReferenceLineEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                refLineEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                refLineEvent -= value;
            }
        }

        /// <summary>
        /// Raised by the PhaseUnWrappingMode setter and by SetToDefault with the mode, channel
        /// number and application name.
        /// </summary>
        public event System.EventHandler<ThreeParamEventArgs<bool>> PhaseUnWrappingModeEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                phaseUnWrappingEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                phaseUnWrappingEvent -= value;
            }
        }

        /// <summary>
        /// Each setter raises it once with the scaling and the Smith chart it belongs to.
        /// InitializeFromClone and SetToDefault raise it twice, impedance first.
        /// </summary>
        public event System.EventHandler<TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>> SmithChartScalingEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                smithChartScalingEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                smithChartScalingEvent -= value;
            }
        }

        /// <summary>
        /// Lower-half counterparts of the events above, with the same payload types. Only the lower
        /// setters and SetToDefault raise them.
        /// </summary>
        public event System.EventHandler LowerResolutionEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                lowerResolutionEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                lowerResolutionEvent -= value;
            }
        }
        public event System.EventHandler LowerReferenceValueEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                lowerRefValueEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                lowerRefValueEvent -= value;
            }
        }
        public event System.EventHandler LowerReferenceLineEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                lowerRefLineEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                lowerRefLineEvent -= value;
            }
        }
 
        #endregion
        #endregion Internal Members

        #region Private Members

        /// <summary>
        /// Must be set before PhaseOffset, PhaseUnWrappingMode or SetToDefault runs.
        /// Deserialization does not restore it.
        /// </summary>
        internal IIParentTrace ParentTrace
        {
            get { return this.parentTrace; }
            set { parentTrace = value; }
        }

        private MTEnum.GraphTypeGroup ActiveGraphGroup
        {
            get { return this.activeGraphGroup; }
            set { this.activeGraphGroup = value; }
        }

       
        #endregion Private Members

        #region Constructor
        /// <summary>
        /// These initializers run for both constructors. The public constructor overrides them, but
        /// the serialization constructor does not. After deserialization the cache therefore holds
        /// reference lines of 4 and resolutions of 10 until it is reloaded.
        /// </summary>
        private float resolution = 10.0f;
        private int refLine = 4;
        private float lowerResolution = 10.0f;
        private int lowerRefLine = 4;
        /// <summary>
        /// Set from the constructor argument and not written by GetObjectData, so a deserialized
        /// instance holds NAModel.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.NAModel;

        /// <summary>
        /// Seeds the cache only. The factor-backed properties cannot be used until scaleFactors is
        /// assigned. ActionClass, the validator and the graph type are also set afterwards.
        /// </summary>
        public Scaling(IIParentTrace parent, MTEnum.ValleNor enumValleNor)
        {
            refLine = 5;
            resolution = 10f;
            refValue = 0f;
            lowerRefLine = 5;
            lowerResolution = 10f;
            lowerRefValue = 0f;
            parentTrace = parent;
            phaseUnWrappingMode = false;
            m_ValleNor = enumValleNor;
        }
        #endregion Constructor

        #region Serialization.

        /// <summary>
        /// Reads the names written by GetObjectData. The factors and phase offset are required, and
        /// a failure reading them is logged to the event log and rethrown. The other three sit in
        /// an inner try whose failure is ignored, so data lacking them still loads. If
        /// PhaseWrappingMode is missing, both Smith scalings are skipped as well and keep their
        /// zero enum values.
        /// </summary>
        private Scaling(SerializationInfo info, StreamingContext context)
        {
            try
            {
                scaleFactors = (IDictionary<MTEnum.GraphTypeEnum, IScaleFactor>)info.GetValue("ScaleFactors",typeof(IDictionary<MTEnum.GraphTypeEnum, IScaleFactor>));                
                phaseOffset = info.GetSingle("PhaseOffset");
                try
                {
                    this.phaseUnWrappingMode = info.GetBoolean("PhaseWrappingMode");
                    this.smithImpedanceScaling = (MTEnum.SmithChartScaling)info.GetValue("SmithImpedanceScaling", typeof(MTEnum.SmithChartScaling));
                    this.smithAdmittanceScaling = (MTEnum.SmithChartScaling)info.GetValue("SmithAdmittanceScaling", typeof(MTEnum.SmithChartScaling));
                }
                catch (Exception)
                {                    
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of Scaling.", e);
                throw e;
            }
        }

        /// <summary>
        /// Writes only the factors, phase offset, unwrapping mode and Smith scalings, under the
        /// names the serialization constructor reads. A key renamed on one side only makes that
        /// reader throw for the factors or offset, or silently skip the rest. Smith centres, the
        /// cache and collaborators are not stored.
        /// </summary>
        void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ScaleFactors", scaleFactors);                
                info.AddValue("PhaseOffset", phaseOffset);
                try
                {
                    info.AddValue("PhaseWrappingMode",this.phaseUnWrappingMode);
                    info.AddValue("SmithImpedanceScaling", this.smithImpedanceScaling);
                    info.AddValue("SmithAdmittanceScaling", this.smithAdmittanceScaling);
                }
                catch (Exception)
                {                    
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Scaling.", e);
                throw e;
            }
        }

        /// <summary>
        /// Copies another instance's state into this one, and this instance keeps its own factor
        /// objects. The clone must be a Scaling. Factors are copied per graph type only where the
        /// clone has one, and this dictionary must already hold that key. The phase offset is
        /// copied without validation or event. The cache is then reloaded for the current type,
        /// which raises the scale events, and the Smith event fires twice. The unwrapping mode is
        /// copied without its event or parent action.
        /// </summary>
        internal void InitializeFromClone(IScaling clone)
        {
            this.phaseOffset = clone.PhaseOffset;
            Scaling cloneScale = clone as Scaling;
            for (MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.LOGMAG ; (int)graphType < GraphTypeCount ; graphType++)
            {
                if (cloneScale.scaleFactors.ContainsKey(graphType))
                    ((ScaleFactor)scaleFactors[graphType]).InitializeFromClone(cloneScale.scaleFactors[graphType]);
            }

            AssignActiveGraphTypeLocal(this.TraceGraphType);

            this.phaseUnWrappingMode = clone.PhaseUnWrappingMode;
            this.smithImpedanceScaling = clone.SmithImpedanceScaling;
            this.smithAdmittanceScaling = clone.SmithAdmittanceScaling;
            if (smithChartScalingEvent != null)
            { 
                smithChartScalingEvent(this, new TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>(this.smithImpedanceScaling, MTEnum.SmithType.IMPEDANCE));
                smithChartScalingEvent(this, new TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>(this.smithAdmittanceScaling, MTEnum.SmithType.ADMITTANCE));
            }
        }

        #endregion Serialization.

        /// <summary>
        /// Restores default scales. It resets the cache, then every factor, then selected per-type
        /// values. It announces the cache, clears phase unwrapping and resets both Smith scalings
        /// to Default. The phase offset and Smith centres are left unchanged. Any exception is
        /// written to the event log and swallowed, so a failure part way leaves the later steps
        /// undone.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {                
                refLine = 5;
                resolution = 10.0f;
                refValue = 0.0f;
                lowerRefLine = 5;
                // 45 matches the lower resolution given to the magnitude-and-phase types below.
                lowerResolution = 45.0f;
                lowerRefValue = 0.0f;
                // Each factor's own default comes first; the lines after the loop override
                // selected types.
                for (MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.LOGMAG; (int)graphType < GraphTypeCount; graphType++)
                {
                    ((ScaleFactor)scaleFactors[graphType]).SetToDefault();
                }

                // Written straight into the factors, so the setters' mirroring, events and
                // linear polar coupling do not run for these values.
                scaleFactors[MTEnum.GraphTypeEnum.Imag].Resolution = 1.0f;
                scaleFactors[MTEnum.GraphTypeEnum.Imag].LowerResolution = 1.0f;
                scaleFactors[MTEnum.GraphTypeEnum.Real].Resolution = 1.0f;
                scaleFactors[MTEnum.GraphTypeEnum.Real].LowerResolution = 1.0f;
                scaleFactors[MTEnum.GraphTypeEnum.RealAndImag].Resolution = 1.0f;
                scaleFactors[MTEnum.GraphTypeEnum.RealAndImag].LowerResolution = 1.0f;

                scaleFactors[MTEnum.GraphTypeEnum.PHASE].Resolution = 45.0f;
                scaleFactors[MTEnum.GraphTypeEnum.PHASE].LowerResolution = 45.0f;
                scaleFactors[MTEnum.GraphTypeEnum.LogMagAndPhase].LowerResolution = 45.0f;
                scaleFactors[MTEnum.GraphTypeEnum.LinMagAndPhase].LowerResolution = 45.0f;


                
                // Linear polar reference 5 with resolution 1 keeps reference = 5 × resolution.
                scaleFactors[MTEnum.GraphTypeEnum.LinearPolar].ReferenceValue = 5.0f;
                scaleFactors[MTEnum.GraphTypeEnum.LinearPolarRealImag].ReferenceValue = 5.0f;
                scaleFactors[MTEnum.GraphTypeEnum.LinearPolarRealImag].Resolution = 1.0f;

                // group delay 1E-06 s, inductance 1E-09 H and capacitance 1E-12 F per division
                scaleFactors[MTEnum.GraphTypeEnum.GroupDelay].Resolution = 1e-06f;
                
                scaleFactors[MTEnum.GraphTypeEnum.GroupDelay].LowerResolution = 1e-06f;
                scaleFactors[MTEnum.GraphTypeEnum.Inductance].Resolution = 1e-09f;
                scaleFactors[MTEnum.GraphTypeEnum.Inductance].LowerResolution = 1e-09f;
                scaleFactors[MTEnum.GraphTypeEnum.Capacitance].Resolution = 1e-12f;
                scaleFactors[MTEnum.GraphTypeEnum.Capacitance].LowerResolution = 1e-12f;
                
                
                // The resolution cache is taken from the parent trace's graph type rather than
                // traceGraphType. The other cached values keep the literals set above, and
                // SetUpperLowerIfNeeded is not called here.
                this.resolution = scaleFactors[ParentTrace.GraphType].Resolution;


                // Each event reports a cached value. They fire in this order: reference line,
                // lower reference line, lower reference value, reference value, lower resolution,
                // resolution.
                if (refLineEvent != null)
                {
                    refLineEvent(this, new ThreeParamEventArgs<int>(this.refLine, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
                if (lowerRefLineEvent != null)
                {
                    lowerRefLineEvent(this, new ThreeParamEventArgs<int>(this.lowerRefLine, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
                if (lowerRefValueEvent != null)
                {
                    lowerRefValueEvent(this, new ThreeParamEventArgs<float>(this.lowerRefValue, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
                if (refValueEvent != null)
                {
                    refValueEvent(this, new ThreeParamEventArgs<float>(this.refValue, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
                if (lowerResolutionEvent != null)
                {
                    lowerResolutionEvent(this, new ThreeParamEventArgs<float>(this.lowerResolution, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
                if (resolutionEvent != null)
                {
                    resolutionEvent(this, new ThreeParamEventArgs<float>(this.resolution, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }

               
                // Unlike the PhaseUnWrappingMode setter, this reset does not call the parent
                // trace's phase offset action.
                phaseUnWrappingMode = false;
                if (phaseUnWrappingEvent != null)
                {
                    phaseUnWrappingEvent(this, new ThreeParamEventArgs<bool>(this.phaseUnWrappingMode, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
                smithAdmittanceScaling = MTEnum.SmithChartScaling.Default;
                smithImpedanceScaling = MTEnum.SmithChartScaling.Default;
                if (smithChartScalingEvent != null)
                {
                    smithChartScalingEvent(this, new TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>(this.smithImpedanceScaling, MTEnum.SmithType.IMPEDANCE));
                    smithChartScalingEvent(this, new TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>(this.smithAdmittanceScaling, MTEnum.SmithType.ADMITTANCE));
                }
               
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault() of Scale.cs.", e);
            }
        }

        /// <summary>
        /// Only the two linear polar types count here, not the log polar ones.
        /// </summary>
        private bool IsLinearPolar(MTEnum.GraphTypeEnum type)
        {
           bool isLinearPolar= false;               
           if (type == MTEnum.GraphTypeEnum.LinearPolarRealImag || type == MTEnum.GraphTypeEnum.LinearPolar)
               isLinearPolar =  true;
           return isLinearPolar;
        }

        private void HandleResolutionChange(float val)
        {
            if (IsLinearPolar(traceGraphType))
            {
                // The linear polar types tie the reference value to five divisions. Example: resolution 0.2
                // gives reference 1.0. The factor is written directly, so the ReferenceValue
                // setter's validation, mirroring and event are bypassed. This method raises its
                // own event instead.
                float reference = 5 * val;
                this.refValue = scaleFactors[traceGraphType].ReferenceValue = reference;

                if (refValueEvent != null)
                {
                    refValueEvent(this, new ThreeParamEventArgs<float>(reference, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }

        }

        /// <summary>
        /// The inverse of HandleResolutionChange. For the linear polar types the resolution becomes
        /// a fifth of the reference value, so reference 2.5 gives 0.5. It writes the factor
        /// directly, bypassing the Resolution setter's validation and mirroring. It raises the
        /// resolution event itself, so listeners hear that event before the reference value event.
        /// </summary>
        private void HandleReferenceValueChange(float val)
        {
            if (IsLinearPolar(traceGraphType))
            {
                float resolution1 = val / 5;
                this.resolution = scaleFactors[traceGraphType].Resolution = resolution1;
                if (resolutionEvent != null)
                {
                    resolutionEvent(this, new ThreeParamEventArgs<float>(resolution1, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }

        }

        #region IScale Member
        /// <summary>
        /// The getter reads the active factor, not the cache. The setter lets the factor validate
        /// the value. On a VNAArgumentException, or any other exception, finally still runs first,
        /// so the cache is reloaded from whatever the factor kept, mirrored and announced before
        /// the exception reaches the caller. The event fires even when the value did not change.
        /// </summary>
        public float Resolution
        {
            get { return scaleFactors[this.TraceGraphType].Resolution; }
            set
            {
                try
                {
                    scaleFactors[TraceGraphType].Resolution = value;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    // Read back from the factor instead of taken from value, so the cache matches
                    // what the factor kept, including after a rejected value.
                    this.resolution = scaleFactors[TraceGraphType].Resolution;
                    // Must run before SetUpperLowerIfNeeded so the mirrored reference value is the
                    // recomputed one. For the linear polar types, listeners therefore get the reference
                    // value event before the resolution event.
                    HandleResolutionChange(this.resolution);
                    SetUpperLowerIfNeeded();
                    if (resolutionEvent != null)
                    {
                        resolutionEvent(this, new ThreeParamEventArgs<float>(this.resolution, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }

      
        /// <summary>
        /// Same flow as Resolution for the lower half, without the linear polar coupling.
        /// </summary>
        public float LowerResolution
        {
            get { return scaleFactors[this.TraceGraphType].LowerResolution; }
            set
            {
                try
                {
                    scaleFactors[TraceGraphType].LowerResolution = value;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    this.lowerResolution = scaleFactors[TraceGraphType].LowerResolution;                   
                    SetUpperLowerIfNeeded();
                    if (lowerResolutionEvent != null)
                    {
                        lowerResolutionEvent(this, new ThreeParamEventArgs<float>(this.lowerResolution, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as Resolution. For linear polar types HandleReferenceValueChange runs before
        /// mirroring and before this setter's event, so the resolution event reaches listeners
        /// first.
        /// </summary>
        public float ReferenceValue
        {
            get { return scaleFactors[this.TraceGraphType].ReferenceValue; }
            set
            {
                try
                {
                    scaleFactors[TraceGraphType].ReferenceValue = value;

                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    this.refValue = scaleFactors[TraceGraphType].ReferenceValue;
                    HandleReferenceValueChange(this.refValue);
                    SetUpperLowerIfNeeded(); 
                    if (refValueEvent != null)
                    {
                        refValueEvent(this, new ThreeParamEventArgs<float>(this.refValue, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }
 

        /// <summary>
        /// Same flow as LowerResolution, applied to the lower reference value.
        /// </summary>
        public float LowerReferenceValue
        {
            get { return scaleFactors[this.TraceGraphType].LowerReferenceValue; }
            set
            {
                try
                {
                    scaleFactors[TraceGraphType].LowerReferenceValue = value;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    this.lowerRefValue = scaleFactors[TraceGraphType].LowerReferenceValue;
                    SetUpperLowerIfNeeded();
                    if (lowerRefValueEvent != null)
                    {
                        lowerRefValueEvent(this, new ThreeParamEventArgs<float>(this.lowerRefValue, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }
 


        /// <summary>
        /// The setter hands the current offset to the validator by reference. The offset becomes
        /// whatever that variable holds once Validate returns or throws, so a rejection that leaves
        /// it untouched keeps the old offset. The event fires either way. The parent's phase offset
        /// action runs only while phase unwrapping is off, and it runs before any exception
        /// propagates.
        /// </summary>
        public float PhaseOffset
        {
            get
            {
                return phaseOffset;
            }
            set
            {
                float actualChanged = this.phaseOffset;
                try
                {
                    PhaseOffsetValidator.Validate(value, ref actualChanged);
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;

                }
                finally
                {
                    if (phaseOffset != actualChanged)
                        phaseOffset = actualChanged;
                    if (this.phaseOffsetEvent != null)
                    { 
                        phaseOffsetEvent(this, new ThreeParamEventArgs<float>(this.phaseOffset,this.ActionClass.ChannelNumber,this.ActionClass.AppName)); 
                    }               
                    if (!PhaseUnWrappingMode)
                    {
                        ParentTrace.PerformNeededActionForPhaseOffsetChange();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as Resolution for the reference line, with no linear polar coupling.
        /// </summary>
        public int ReferenceLine
        {
            get
            {
                return scaleFactors[this.TraceGraphType].ReferenceLine;
            }
            set
            {
                try
                {
                    scaleFactors[this.TraceGraphType].ReferenceLine = value;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    this.refLine = this.scaleFactors[this.TraceGraphType].ReferenceLine;
                    SetUpperLowerIfNeeded();
                    if (refLineEvent != null)
                    {
                        refLineEvent(this, new ThreeParamEventArgs<int>(this.refLine, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }

                }
            }
        }

        /// <summary>
        /// Indexes by the traceGraphType field rather than the property, and both give the same
        /// type.
        /// </summary>
        public int LowerReferenceLine
        {
            get
            {
                return scaleFactors[this.traceGraphType].LowerReferenceLine;
            }
            set
            {
                try
                {
                    scaleFactors[this.traceGraphType].LowerReferenceLine = value;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    this.lowerRefLine = this.scaleFactors[this.traceGraphType].LowerReferenceLine;
                    SetUpperLowerIfNeeded();
                    if (lowerRefLineEvent != null)
                    {
                        lowerRefLineEvent(this, new ThreeParamEventArgs<int>(this.lowerRefLine, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }

        public void Autoscale()
        {

        }
        #endregion

        #region IScaling
        #region Data Transfer Members
        /// <summary>
        /// Replacing the dictionary reloads nothing. The cache, the mirrored copies and the
        /// listeners stay as they were until a setter, a graph type change or InitializeFromClone
        /// runs.
        /// </summary>
        public IDictionary<MTEnum.GraphTypeEnum, IScaleFactor> ScaleFactors
        {
            get
            {
                return scaleFactors;
            }
            set
            {
                scaleFactors = value;
            }
        }

        /// <summary>
        /// Assigning the current type does nothing, so it cannot be used to force a reload. A new
        /// type sets the group first, which AssignActiveGraphTypeLocal needs to decide on lower
        /// values, then reloads and announces the cache.
        /// </summary>
        public MTEnum.GraphTypeEnum TraceGraphType
        {
            get
            {
                return this.traceGraphType;
            }
            set
            {
                if (value != this.traceGraphType)
                {
                    this.traceGraphType = value;
                    this.activeGraphGroup = HelperFunctions.GetGraphTypeGroup(traceGraphType);
                    AssignActiveGraphTypeLocal(value);
                }
            }
        }

       
        #endregion Data Transfer Members

        #region DataMembers
     
        /// <summary>
        /// The event and the parent's phase offset action run on every assignment, whatever the
        /// value. PhaseOffset, by contrast, skips the action while unwrapping is on.
        /// </summary>
        public bool PhaseUnWrappingMode
        {
            get { return phaseUnWrappingMode; }
            set
            {
                try
                {
                    phaseUnWrappingMode = value;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    if (phaseUnWrappingEvent != null) {
                        phaseUnWrappingEvent(this, new ThreeParamEventArgs<bool>(phaseUnWrappingMode, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                    ParentTrace.PerformNeededActionForPhaseOffsetChange();
                }
            }
        }
        /// <summary>
        /// Assigned from outside and not serialized, so it must be set again after deserialization
        /// before PhaseOffset is written.
        /// </summary>
        internal Validator<float> PhaseOffsetValidator
        {
            get { return this.phaseOffsetValidator; }
            set { this.phaseOffsetValidator = value; }
        }
        /// <summary>
        /// The event carries the assigned value tagged IMPEDANCE and fires even if the value did
        /// not change.
        /// </summary>
        public MTEnum.SmithChartScaling SmithImpedanceScaling
        {
            get { return smithImpedanceScaling; }
            set
            {
                try
                {
                    smithImpedanceScaling = value;
                }
                catch (Exception)
                {                    
                }
                finally
                {
                    if (smithChartScalingEvent != null)
                    {
                        smithChartScalingEvent(this, new TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>(value, MTEnum.SmithType.IMPEDANCE));
                    }
                }
            }
        }

        /// <summary>
        /// Admittance counterpart of SmithImpedanceScaling; the event is tagged ADMITTANCE.
        /// </summary>
        public MTEnum.SmithChartScaling SmithAdmittanceScaling
        {
            get { return smithAdmittanceScaling; }
            set
            {
                try
                {
                    smithAdmittanceScaling = value;
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (smithChartScalingEvent != null)
                    {
                        smithChartScalingEvent(this, new TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>(value, MTEnum.SmithType.ADMITTANCE));
                    }
                }
            }
        }
        
        #endregion DataMembers
        #endregion IScaling

        /// <summary>
        /// Not written by GetObjectData and created lazily by SetSmithCenterforGraphType. A new or
        /// deserialized instance therefore has no stored centres, and every lookup gives (0, 0).
        /// </summary>
        [NonSerialized]
        private Dictionary<MTEnum.GraphTypeEnum, System.Drawing.PointF> smithCenters;

        /// <summary>
        /// The Smith chart's centre for the trace's graph type; the default centre (0, 0) when
        /// asked for, or when none was set for the graph type.
        /// </summary>
        public System.Drawing.PointF GetSmithCenterforGraphType(bool isDefault)
        {
            // On a miss, TryGetValue sets center to default(PointF), which is also (0, 0), so both
            // paths return the same default.
            System.Drawing.PointF center = new System.Drawing.PointF(0f, 0f);
            if (!isDefault && smithCenters != null)
                smithCenters.TryGetValue(this.TraceGraphType, out center);
            return center;
        }

        /// <summary>
        /// Stores a centre for any graph type, not only the active one, and replaces an earlier
        /// centre for that type.
        /// </summary>
        public void SetSmithCenterforGraphType(System.Drawing.PointF center, MTEnum.GraphTypeEnum graphType)
        {
            if (smithCenters == null)
                smithCenters = new Dictionary<MTEnum.GraphTypeEnum, System.Drawing.PointF>();
            smithCenters[graphType] = center;
        }

        /// <summary>
        /// A new trace impedance renormalizes the chart, so every graph type goes back to the
        /// default centre.
        /// </summary>
        public void UpdateSmithCenterforChangesinImpedance()
        {
            if (smithCenters != null)
                smithCenters.Clear();
        }
    }
}
