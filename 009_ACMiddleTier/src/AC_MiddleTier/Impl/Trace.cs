using System;
using System.Collections.Generic;
using System.Drawing;

using CenterSpace.NMath.Core;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This class is used to store an individual trace, i.e. Ch1Trace1, Ch2Trace3, etc.
    /// </summary>
    internal partial class Trace : ITrace, ISerializable, IIParentTrace, IDisposable
    {
        #region IDisposable Members

        /// <summary>
        /// This guards Dispose(bool) so the scaling is disposed once, even if Dispose is called
        /// repeatedly or the finalizer runs after a failed explicit Dispose.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// This releases the scaling owned by this trace and suppresses the finalizer. Calls after
        /// the first do nothing further.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) runs first. If disposing the scaling throws, finalization is not
            // suppressed, and the finalizer later calls Dispose(false), which leaves the scaling
            // alone and only marks the trace disposed.
            Dispose(true);
            // Use SupressFinalize in case a subclass
            // of this type implements a finalizer.
            GC.SuppressFinalize(this);
        }

        // Free the instance variable resources
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing is true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    ((Scaling)this.scaling).Dispose();
                }
            }
            // This is set outside the check, so every call after the first, whether explicit or
            // from the finalizer, skips disposal and the scaling is disposed at most once.
            disposed = true;
        }

        // Use C# destructor syntax for finalization code.
        ~Trace()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }
        #endregion

        #region Member variables

        /// <summary>
        /// Because the class implements ISerializable, the formatter stores these fields only as
        /// GetObjectData writes them, not by copying every field. A new field added here is not
        /// persisted until it is written there and read back in the deserialization constructor.
        /// </summary>
        private INoiseFigureTracePostProcessing noiseFigure;
        private IEyeDiagram eyeDiagram;
        private ISmoothing smoothing;
        private IGroupDelay groupDelay;
        private IDifferentialAmPm diffAmPm;
        private ITimeDomain timeDomain;
        private ITimeDomainEquationEditor timeDomainEquationEditor;
        private ITimeDomain secondaryMatchCorr;
        /// <summary>
        /// Changes to the graph type are reported to the GUI through GraphTypeEvent, so the GUI
        /// display stays consistent with this value.
        /// </summary>
        private MTEnum.GraphTypeEnum graphType;
        private bool isActive;
        private bool isDisplay;
        private IMarkerCollection markerCollection;
        private IGainCompression gainCompression;
        private IMFGC mfgc;
        /// <summary>
        /// Dispose casts this field to Scaling without a check. It must therefore hold a non-null
        /// Scaling instance whenever Dispose(true) runs, or disposal throws and the trace is not
        /// marked disposed.
        /// </summary>
        private IScaling scaling;
        /// <summary>
        /// Colour changes are reported through TraceColorChangeEvent. The GUI relies on that event,
        /// not on polling this field.
        /// </summary>
        private Color traceColor;
        private PostProcessingController tracePostProcessingController;
        private MTEnum.TraceEnum traceNum;
        private IResponse response;
        private ITraceResponseCollection responseCollection;
        private ILimitController limitController;
        private IIActionClass actionClass;
        private GraphTypeConversion graphTypeConversion;
        private bool displayAnnotation;
        private List<IFinalData> finalDataBuffers;
        private List<IFinalData> memoryDataBuffers;
        private List<IFinalData> gateDataBuffers;
        private MTEnum.TraceBuffEnum currentBuffId;
        private List<FloatComplex> dataBeforeRefPlane;
        private GetDataBeforeMemMath dataBeforeTraceMathBlock;
        private StartTracePostProcessingBlock tracePostProcessingStartBlock;
        private TraceDataBuff traceBuffers;
        private TraceMemoryBuff memoryBuffers;
        private string traceName;
        private string traceMemMathInfo;
        /// <summary>
        /// The GUI is told about view mode changes, between Trace and Memory, through
        /// ViewTraceModeChangeEvent.
        /// </summary>
        private MTEnum.ViewTraceEnum viewTraceMode;
        private ITraceConversion traceConversion;
        /// <summary>
        /// Changes to memory trace availability are reported to the GUI through
        /// MemoryTraceAvailableChangeEvent.
        /// </summary>
        private bool memoryTraceAvailable;
        private TraceMathOperation mathOperation;
        private bool calcTDGate;
        private TraceHelper helper;
        private bool finalDataRecall;
        private bool regenerateMemoryTrace;
        private bool traceMathSaveWithMemoryTrace;
        private MTEnum.GraphTypeEnum memoryFormattedRecalledGraphType;
        private bool doNotOverrideRawMemory;
        private bool spcGrpDelayAndHold;
        /// <summary>
        /// Changes to whether the alt trace name is displayed are reported through
        /// DisplayAltTraceNameChangeEvent.
        /// </summary>
        private bool displayAltTraceName;
        private IMDViewCalc imdCalc;
        private IEquationEditorParser equationEditorParser;
        private MTEnum.NoiseFigureResponseConfigurationEnum noiseFigureResponseConfiguration;
        private MTEnum.GraphFormatCouplingGroup traceCouplingGroup;
        private bool clearCoupledInfo;
        private ITraceMemoryConfiguation memoryTraceConfiguration;
        private ISMCMemorySetup smcMemorySetup;
        private MTEnum.ResponseEnum _responseType;
        private bool _responseChanged;

        #endregion

        #region Public properties available to GUI

        #region GraphType Event
        /// <summary>
        /// This event is triggered when the GraphType property is changed.
        /// It is connected to the gui and enables the labview gui to remain
        /// consistent with the middle tier.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>> GraphTypeEvent;
        #endregion

        #region ResponseEvent
        /// <summary>
        /// This event is triggered when the Response property is changed.
        /// It is connected to the gui and enables the labview gui to remain
        /// consistent with the middle tier.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>> ResponseEvent;
        #endregion

        #region TraceColorChangedEvent
        /// <summary>
        /// This event is triggered when the color is changed for a trace.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<System.Drawing.Color>> TraceColorChangeEvent;

        #endregion

        #region ViewTraceModeChangeEvent
        /// <summary>
        /// This event is triggered when the view trace mode changes.
        /// Choices are Trace and Memory.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.ViewTraceEnum>> ViewTraceModeChangeEvent;

        #endregion

        #region MemoryTraceAvailableChangeEvent
        /// <summary>
        /// This event notifies the GUI that the
        /// memory trace is now available.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> MemoryTraceAvailableChangeEvent;
        #endregion

        #region TraceImpedanceChange
        /// <summary>
        /// This event notifies the GUI that the trace impedance changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<float>> TraceImpedanceChangeEvent;
        #endregion

        #region TraceMathAvailableChange
        /// <summary>
        /// This event notifies the GUI that the
        /// available trace math operations have changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> TraceMathAvailableChangeEvent;
        #endregion

        #region UpdateMixedModePortEvent
        /// <summary>
        /// This event notifies the GUI that it needs 
        /// to check for existence of a 4-port calibration.
        /// Triggered when a trace's response mixed mode status is changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler UpdateMixedModePortEvent;

        #endregion

        #region TraceImpedanceReactiveChangeEvent
        /// <summary>
        /// This event notifies the GUI that the port impedance
        /// has changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<float>> TraceImpedanceReactiveChangeEvent;
        #endregion

        #region DisplayAltTraceNameChangeEvent
        /// <summary>
        /// This event notifies the GUI that the alt trace name display has changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> DisplayAltTraceNameChangeEvent;

        #endregion

        #region TraceNameChangeEvent
        /// <summary>
        /// This event notifies the GUI that the trace name has changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<String>> TraceNameChangeEvent;

        #endregion

        #region NoiseFigurePostProcessingEvent
        /// <summary>
        /// This event notifies the GUI that the noise figure post processing has changed.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.NoiseFigurePostProcessingEnum>> NoiseFigurePostProcessingEvent;

        #endregion

        #region NoiseFigureResponseConfigurationEvent
        /// <summary>
        /// This event notifies the GUI that the noise figure response configuration has changed.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.NoiseFigureResponseConfigurationEnum>> NoiseFigureResponseConfigurationEvent;

        #endregion

        #endregion
    }
}
