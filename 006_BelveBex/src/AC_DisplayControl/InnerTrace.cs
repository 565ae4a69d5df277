/*
 * Holds the drawing parts of one trace and routes resize, axis, mouse and data events to them. The
 * parts are scaling, graticule, annotation, reference-level indicator, and the data, memory and
 * gate drawers. A derived class supplies Init, UpdateBackground and Render; UpdateResource runs
 * Init once on first use and then passes the rendering sources to the scaling. SetCurrentGraphType
 * picks polar, Smith, admittance or rectangular drawers and points the doDrawGrids and
 * doDrawDataTrace delegates at the matching draw methods. On the rectangular path, DrawLinearTrace
 * rebuilds the data and memory drawers when the channel's segment sweep type differs from the one
 * recorded in currentSegmentType.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    /// <summary>
    /// Abstract: Init, UpdateBackground and Render are left to subclasses, and the draw helpers and
    /// doDraw delegates are protected so a subclass's Render can call them.
    /// </summary>
    abstract class InnerTrace : IWindowEventHandler
    {
        #region Fields

        /// <summary>
        /// Resized in HosControl_Resize and notified by the vertical-scaling setters, none of which
        /// check it for null.
        /// </summary>
        private AnnotationObject annotation = null;

        /// <summary>
        /// Shared by every drawer created here; HosControl_Resize and the ReferencePosition setter
        /// cast it with as BasicScaling and use the result directly.
        /// </summary>
        private Scaling scaling;
        private ReferenceLevelPositionIndicator referenceLevelPositionIndicator;
        /// <summary>
        /// Replaced with a new instance on each graph type change and whenever ConfigGraticule
        /// switches between linear and log. ConfigGraticule reads its runtime type, so it must be
        /// set before DrawLinearTrace runs.
        /// </summary>
        private Graticule grids = null;

        protected AC_MiddleTierPublic.MTEnum.GraphTypeEnum currentGraphType;

        /// <summary>
        /// Null-checked in the mouse handlers and the IsShowMarkerReadout setter.
        /// CreateRectanglarGraphicObject, DrawMarkers, DrawGcMarker and DrawBwNotchMarkers use it
        /// without a check.
        /// </summary>
        protected MarkerController markerController = null;
        protected LimitLine.LimitLineController limitController = null;

        /// <summary>
        /// Set by the Create*GraphicObject methods so a subclass can draw without knowing the graph
        /// type; doDrawBackground is assigned only on the Smith path and otherwise keeps its
        /// previous value.
        /// </summary>
        protected DrawDelegateWithParam doDrawDataTrace;
        protected DrawDelegateWithParam doDrawGrids;
        protected DrawDelegateWithParam doDrawBackground;

        /// <summary>
        /// Recreated on every graph type change and on segment type switches; receives data through
        /// traceData_DataReady and marker points through UpateMarkerPoints.
        /// </summary>
        private TraceDrawingClass dataTrace = null;
        private TraceDrawingClass memoryTrace = null;
        private TraceDrawingClass gateTrace = null;

        /// <summary>
        /// Set after the first UpdateResource call has run Init; DrawGradicule, DrawGcMarker and
        /// DrawBwNotchMarkers do nothing until then.
        /// </summary>
        protected bool isInitiated = false;

        /// <summary>
        /// Stored by the TraceView setter after SetTraceView runs, so it changes even when
        /// SetTraceView returns early because no data drawer exists.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ViewTraceEnum view;

        /// <summary>
        /// Tracks whether the data drawer is shown; DrawLinearTrace passes it to each new
        /// OrderBasedDrawingTrace so a rebuilt drawer keeps the visibility chosen through
        /// TraceView.
        /// </summary>
        private bool viewData = true;
        private bool viewMemory = false;
        private bool isDecimated = false;

        /// <summary>
        /// Final-data selection recorded by CreateRectanglarGraphicObject, so DrawLinearTrace can
        /// rebuild the data and memory drawers for the same S-parameter after a segment type
        /// switch.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.FinalDataEnum dataEnumCache;

        /// <summary>
        /// Segment sweep type the current data drawer was built for. It starts as OrderBased to
        /// match the OrderBasedDrawingTrace made by CreateRectanglarGraphicObject, and each linear
        /// draw compares it with the channel's type.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SegSweepType currentSegmentType = AC_MiddleTierPublic.MTEnum.SegSweepType.OrderBased;

        #endregion

        #region Trace's Components

        public MarkerController MarkerController
        {
            get
            {
                return markerController;
            }
            set
            {
                this.markerController = value;
            }
        }

        public LimitLine.LimitLineController LimitController
        {
            get
            {
                return limitController;
            }
            set
            {
                this.limitController = value;
            }
        }

        public TraceDrawingClass MemoryTrace
        {
            get { return memoryTrace; }
            set { memoryTrace = value; }
        }
        public TraceDrawingClass GateTrace
        {
            get { return gateTrace; }
            set { gateTrace = value; }
        }

        public AnnotationObject Annotation
        {
            get { return annotation; }
            set { annotation = value; }
        }

        #region Cursor Members

        public TraceDrawingClass DataTrace
        {
            get { return dataTrace; }
            set { dataTrace = value; }
        }

        public Scaling Scaling
        {
            get { return scaling; }
            set { scaling = value; }
        }

        public ReferenceLevelPositionIndicator RefLevelPositionIndicator
        {
            get { return referenceLevelPositionIndicator; }
            set { referenceLevelPositionIndicator = value; }
        }

        #endregion

        #region Graticule Members

        public Graticule Graticule
        {
            get { return grids; }
            set { grids = value; }
        }
        #endregion
        #region Marker Readout Members

        /// <summary>
        /// The setter does nothing when no marker controller is attached.
        /// </summary>
        public bool IsShowMarkerReadout
        {
            get { return this.MarkerController.IsShowMarkerReadout; }
            set
            {
                if (MarkerController != null)
                    MarkerController.IsShowMarkerReadout = value;
            }
        }

        #endregion
        #endregion

        #region Event Handling

        /// <summary>
        /// Resizes the scaling and the annotation first. It then flags the graticule and each
        /// existing drawer as resized so they pick up the new size on their next draw. The scaling
        /// must be a BasicScaling and the annotation must be set.
        /// </summary>
        public void HosControl_Resize(object sender, EventArgs e)
        {
            BasicScaling scale = scaling as BasicScaling;
            scale.HosControl_Resize(sender, e);
            annotation.OnSizeChanged();

            if (Graticule != null)
                Graticule.IsSizeChanged = true;
            if (DataTrace != null)
                DataTrace.IsSizeChanged = true;
            if (MemoryTrace != null)
                MemoryTrace.IsSizeChanged = true;
            if (GateTrace != null)
                GateTrace.IsSizeChanged = true;
        }

        /// <summary>
        /// Passes the flag to whichever of the data, memory and gate drawers exist; the graticule
        /// is not flagged here.
        /// </summary>
        public void OnXAxisChanged(bool value)
        {
            if (DataTrace != null)
                DataTrace.IsXAxisChanged = value;
            if (MemoryTrace != null)
                MemoryTrace.IsXAxisChanged = value;
            if (GateTrace != null)
                GateTrace.IsXAxisChanged = value;
        }
        #endregion

        #region Properties

        #region Resource Management

        protected List<IRenderingSources> RenderingSourcesCollection = new List<IRenderingSources>(3);

        /// <summary>
        /// On the first call the subclass's Init runs with the host trace before any rendering
        /// sources reach the scaling, and scaling must be non-null once Init returns because it is
        /// used straight after. Later calls only forward rc to the scaling.
        /// </summary>
        public void UpdateResource(Trace hostTrace, IRenderingSources rc)
        {
            if (!this.isInitiated)
            {
                this.Init(hostTrace);
                this.isInitiated = true;
            }
            scaling.UpdateResource(rc);
        }

        #endregion

        public AC_MiddleTierPublic.MTEnum.GraphTypeEnum CurrentGraphType
        {
            get { return currentGraphType; }
            set { currentGraphType = value; }
        }

        #region Vertical Scaling Related

        /// <summary>
        /// After storing the count, the setter refreshes the annotation's reference position. It
        /// then raises the host trace's reference-position event with the position read back from
        /// the scaling.
        /// </summary>
        public int NumberOfDivision
        {
            set
            {
                this.Scaling.NumberOfDivision = value;
                Annotation.OnReferencePositionChanged();
                this.Scaling.HostTrace.FireReferencePositionChangedEvent(this.Scaling.ReferencePosition);
            }
            get 
            {
                return this.Scaling.NumberOfDivision;
            }
        }

        /// <summary>
        /// Reads Scaling.ReferencePosition but writes BasicScaling.ReferencLeveIndicatorPosition.
        /// Unlike the NumberOfDivision setter, it does not raise the host trace's
        /// reference-position event.
        /// </summary>
        public Int32 ReferencePosition
        {
            get
            {
                return this.Scaling.ReferencePosition;
            }
            set
            {
                BasicScaling scale = scaling as BasicScaling;

                scale.ReferencLeveIndicatorPosition = value;
                Annotation.OnReferencePositionChanged();
            }
        }

        /// <summary>
        /// Like ScalePerDivision below, the setter stores the value on the scaling before notifying
        /// the annotation, so the annotation is told only after the scaling holds the new value.
        /// </summary>
        public float ReferenceValue
        {
            get { return this.Scaling.ReferenceValue; }
            set 
            {
                this.Scaling.ReferenceValue = value;
                Annotation.OnReferenceLevelChanged();
            }
        }

        public float ScalePerDivision
        {
            get { return this.Scaling.ScalePerDivision; }
            set 
            {
                this.Scaling.ScalePerDivision = value;
                Annotation.OnScalePerDivisionChanged();
            }
        }

        #endregion

        #region Horizontal Scaling Related

        /// <summary>
        /// Pure pass-through to the scaling's point count; no drawer or annotation is notified
        /// here.
        /// </summary>
        public int NumerOfPoint
        {
            get { return this.Scaling.NumberOfPoint; }
            set { this.Scaling.NumberOfPoint = value; }
        }

        #endregion

        /// <summary>
        /// Applies visibility through SetTraceView before storing the mode; the getter returns the
        /// stored mode even if SetTraceView skipped its work because DataTrace was null.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ViewTraceEnum TraceView
        {
            set
            {
                SetTraceView(value);
                view = value;
            }
            get { return view; }
        }

        #endregion

        #region Traces Events

        #region Mouse Interactions

        /// <summary>
        /// The scaling always sees the release and its result is ignored. The return value starts
        /// true, becomes the marker controller's result, then is ORed with the limit controller's.
        /// With neither controller it returns true; with marker false and limit true it returns
        /// true.
        /// </summary>
        public bool OnMouseUpEvent(Trace hostTrace, System.Drawing.Point mousePoint)
        {
            scaling.OnMouseUpEvent(hostTrace, mousePoint);
            
            bool w = true;
            if (this.markerController != null)
            {
                w = this.markerController.OnMouseUpEvent(hostTrace, mousePoint);
            }
            if (this.limitController != null)
            {
                w |= this.limitController.OnMouseUpEvent(hostTrace, mousePoint);
            }
            return w;
        }

        /// <summary>
        /// Same routing and combining rule as OnMouseUpEvent: scaling first with its result
        /// ignored, then the marker result ORed with the limit result.
        /// </summary>
        public bool OnMouseMoveEvent(Trace hostTrace, System.Drawing.Point mousePoint)
        {
            scaling.OnMouseMoveEvent(hostTrace, mousePoint);

            bool w = true;
            if (this.markerController != null)
            {
                w = this.markerController.OnMouseMoveEvent(hostTrace, mousePoint);
            }
            if (this.limitController != null)
            {
                w |= this.limitController.OnMouseMoveEvent(hostTrace, mousePoint);
            }
            return w;
        }

        /// <summary>
        /// If the scaling handles the press, the controllers are not consulted and true is
        /// returned. Otherwise the marker and limit controllers both receive the press, and the
        /// method returns false whatever they report.
        /// </summary>
        public bool OnMouseDownEvent(Trace hostTrace, System.Drawing.Point mousePoint)
        {
            bool didItOnAxis = scaling.OnMouseDownEvent(hostTrace, mousePoint);
            if (didItOnAxis == true)
            {
                return didItOnAxis;
            }
            if (this.markerController != null)
            {
                didItOnAxis = this.markerController.OnMouseDownEvent(hostTrace, mousePoint);
            }
            if (this.limitController != null)
            {
                didItOnAxis |= this.limitController.OnMouseDownEvent(hostTrace, mousePoint);
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Delegates to the data drawer and returns 0 when there is none; GetClosetScreenX below
        /// follows the same rule.
        /// </summary>
        public float GetClosetLogicalX(int screenX)
        {
            if (DataTrace != null)
                return DataTrace.GetClosetLogicalX(screenX);
            else
                return 0;
        }

        public float GetClosetScreenX(float logicalX)
        {
            if (DataTrace != null)
                return DataTrace.GetClosetScreenX(logicalX);
            else
                return 0;
        }

        /// <summary>
        /// Write-only; ignored until CreateRectanglarGraphicObject has created a gate drawer.
        /// </summary>
        public bool IsDrawGate
        {
            set
            {
                if (GateTrace != null) 
                    this.GateTrace.IsOn = value;
            }
        }

        #endregion

        #region Helper Method using internal logic

        private int viewDataPosition = 0;
        private int viewMemoryPosition = 0;
        private int gatePosition = 0;

        /// <summary>
        /// Maps a view mode to the on/off state of the data and memory drawers and the
        /// reference-level indicator. Tr1 and Tr1Only give the same state, and an unlisted value
        /// changes nothing. Only DataTrace is null-checked, so MemoryTrace and
        /// RefLevelPositionIndicator must already exist.
        /// </summary>
        private void SetTraceView(AC_MiddleTierPublic.MTEnum.ViewTraceEnum value)
        {
            if (DataTrace == null)
                return;
            switch (value)
            {
                case AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Tr1:
                    DataTrace.IsOn = true;
                    MemoryTrace.IsOn = false;
                    viewData = true;
                    viewMemory = false;

                    RefLevelPositionIndicator.IsOn = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Tr1AndMemory:
                    DataTrace.IsOn = true;
                    MemoryTrace.IsOn = true;
                    viewData = true;
                    viewMemory = true;

                    RefLevelPositionIndicator.IsOn = true;
                    break;
                // Off is the only mode that hides the reference-level indicator; MemoryOnly keeps
                // it visible while hiding the data drawer.
                case AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Off:
                    DataTrace.IsOn = false;
                    MemoryTrace.IsOn = false;

                    viewData = false;
                    viewMemory = false;

                    RefLevelPositionIndicator.IsOn = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Tr1Only:
                    DataTrace.IsOn = true;
                    MemoryTrace.IsOn = false;
                    viewData = true;
                    viewMemory = false;

                    RefLevelPositionIndicator.IsOn = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.ViewTraceEnum.MemoryOnly:
                    DataTrace.IsOn = false;
                    MemoryTrace.IsOn = true;
                    viewData = false;
                    viewMemory = true;

                    RefLevelPositionIndicator.IsOn = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true only for a log-frequency sweep that is not in CW mode and whose time-domain
        /// mode is low-pass impulse or low-pass step; every other combination, including any linear
        /// sweep, gives false. Example: LogFrequency, CW off, LowpassStep gives true, while the
        /// same with FrequencyDomain gives false.
        /// </summary>
        private bool UseLogGraticule(Trace hostTrace)
        {
            bool logGraticule = false;

            if (hostTrace.ChannelController.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LogFrequency)
            {
                if (hostTrace.ChannelController.IsCwMode == true)
                {
                    logGraticule = false;
                    return logGraticule;
                }

                switch (hostTrace.TimeDomainMode)
                {
                    case AC_MiddleTierPublic.MTEnum.TDModeEnum.Lowpassimpulse:
                        logGraticule = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.TDModeEnum.LowpassStep:
                        logGraticule = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.TDModeEnum.FrequencyDomain:
                        logGraticule = false;
                        break;
                    case AC_MiddleTierPublic.MTEnum.TDModeEnum.None:
                        logGraticule = false;
                        break;
                    default:
                        logGraticule = false;
                        break;
                }
            }

            return logGraticule;
        }

        /// <summary>
        /// Replaces the graticule only when its runtime type disagrees with UseLogGraticule, so
        /// repeated draws keep the same instance. A replacement is flagged IsFrequencyChanged
        /// before its first render. The exact type test means a polar or Smith graticule is never
        /// swapped here.
        /// </summary>
        private Graticule ConfigGraticule(Trace hostTrace)
        {
            if (UseLogGraticule(hostTrace))
            {
                if (Graticule.GetType() == typeof(LinearGraticule))
                {
                    Graticule = new LogGradicule(Scaling);
                    Graticule.IsFrequencyChanged = true;
                }
            }
            else
            {
                if (Graticule.GetType() == typeof(LogGradicule))
                {
                    Graticule = new LinearGraticule(Scaling);
                    Graticule.IsFrequencyChanged = true;
                }
            }

            return Graticule;
        }

        /// <summary>
        /// Rectangular draw path, installed as doDrawDataTrace. It settles the graticule type and
        /// draws the reference indicator. It rebuilds drawers when the channel's segment sweep type
        /// differs from currentSegmentType. Finally it draws the data, memory and gate drawers in
        /// that order, so the gate is drawn last.
        /// </summary>
        protected void DrawLinearTrace(Trace hostTrace)
        {
            ConfigGraticule(hostTrace);

            RefLevelPositionIndicator.Draw(hostTrace);

            switch (hostTrace.ChannelController.SegSweepType)
            {
                case AC_MiddleTierPublic.MTEnum.SegSweepType.FrequencyBased:
                    // Runs only on the switch from order-based. The new data drawer is created
                    // visible, and the memory drawer is replaced only if it is still order-based,
                    // keeping its previous IsOn and taking the host's first memory-trace colour.
                    if (currentSegmentType == AC_MiddleTierPublic.MTEnum.SegSweepType.OrderBased)
                    {
                        DataTrace = new FrequencyBasedDrawingTrace(this.Scaling, dataEnumCache, hostTrace.Color, true);
                        currentSegmentType = AC_MiddleTierPublic.MTEnum.SegSweepType.FrequencyBased;
                        DataTrace.ShowCursor();

                        bool status = MemoryTrace.IsOn;
                        System.Drawing.Color memoryColor = hostTrace.MemoryTraceColor[MTEnum.MemoryTraceEnum.Mem1];
                        if (MemoryTrace is OrderBasedDrawingTrace)
                        {
                            MemoryTrace = new RectangularFrequencyBasedMemoryTrace(this.Scaling, dataEnumCache, memoryColor, status);
                        }
                    }
                    // In frequency-domain time mode the data drawer becomes the time-domain
                    // variant unless it already is one, so after the first swap this is skipped on
                    // later draws. The memory drawer is left as it is.
                    if (hostTrace.TimeDomainMode == AC_MiddleTierPublic.MTEnum.TDModeEnum.FrequencyDomain)
                    {
                        if (DataTrace is FrequencyBasedTimeDomainDrawingTrace == false)
                        {
                            DataTrace = new FrequencyBasedTimeDomainDrawingTrace(this.Scaling, dataEnumCache, hostTrace.Color, true);
                            currentSegmentType = AC_MiddleTierPublic.MTEnum.SegSweepType.FrequencyBased;
                            DataTrace.ShowCursor();

                            bool status = MemoryTrace.IsOn;
                            System.Drawing.Color memoryColor = hostTrace.MemoryTraceColor[MTEnum.MemoryTraceEnum.Mem1];
                        }
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.SegSweepType.OrderBased:
                    {
                        // Reverse switch: the data drawer is rebuilt order-based with the current
                        // viewData visibility, and a frequency-based memory drawer becomes a
                        // rectangular one carrying over its IsOn.
                        if (currentSegmentType == AC_MiddleTierPublic.MTEnum.SegSweepType.FrequencyBased)
                        {
                            DataTrace = new OrderBasedDrawingTrace(this.Scaling, dataEnumCache, hostTrace.Color, viewData);
                            currentSegmentType = AC_MiddleTierPublic.MTEnum.SegSweepType.OrderBased;

                            DataTrace.ShowCursor();

                            bool status = MemoryTrace.IsOn;
                            System.Drawing.Color memoryColor = hostTrace.MemoryTraceColor[MTEnum.MemoryTraceEnum.Mem1];
                            if (MemoryTrace is FrequencyBasedDrawingTrace)
                            {
                                MemoryTrace = new RectangularMemoryTrace(this.Scaling, dataEnumCache, memoryColor, status);
                            }
                        }

                        // With a window size option on, a set isDecimated flag forces one fresh
                        // order-based data drawer and is then cleared. With the option off, only
                        // the listed graph types go through SwitchDecimationOnOff.
                        if (hostTrace.WindowSizeOption != MTEnum.WindowSizeEnum.Off)
                        {
                            if (isDecimated == true)
                            {
                                DataTrace = new OrderBasedDrawingTrace(this.Scaling, dataEnumCache, hostTrace.Color, viewData);
                                DataTrace.ShowCursor();

                                this.isDecimated = false;
                            }
                        }
                        else
                        {
                            if
                            (
                                hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.CompressionMag
                                || hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance
                                || hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealImpedance
                                || hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag
                                || hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AdmittancePhase
                                || hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AdmittanceMag
                                || hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Reflection_Unnormalized
                                || hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceMag
                                || hostTrace.CurrentGraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase
                            )
                            {
                                SwitchDecimationOnOff(hostTrace);
                            }
                             
                        }
                        break;
                    }
                default:
                    break;
            }

            DataTrace.Draw(hostTrace);
            MemoryTrace.Draw(hostTrace);

            GateTrace.Draw(hostTrace);
        }

        /// <summary>
        /// Clears isDecimated; hostTrace is not read.
        /// </summary>
        private void SwitchDecimationOnOff(Trace hostTrace)
        {
            this.isDecimated = false;
        }

        /// <summary>
        /// Draw path for polar, Smith and admittance graphs: data drawer, then memory drawer, then
        /// markers on top; the gate drawer is not drawn here.
        /// </summary>
        protected void DrawCircularTrace(Trace hostTrace)
        {
            DataTrace.Draw(hostTrace);
            MemoryTrace.Draw(hostTrace);

            DrawMarkers(hostTrace);
        }

        /// <summary>
        /// Returns without drawing if any of the annotation, reference indicator or graticule is
        /// missing. The non-short-circuit | evaluates all three tests but gives the same result as
        /// ||. Markers are drawn after the grid so they appear over it.
        /// </summary>
        protected void DrawRectangularGridWithAnnotation(Trace hostTrace)
        {
            if (Annotation == null | RefLevelPositionIndicator == null | Graticule == null)
                return;

            Annotation.Draw(hostTrace);
            RefLevelPositionIndicator.Draw(hostTrace);

            this.Graticule.Render(hostTrace);

            DrawMarkers(hostTrace);
        }

        /// <summary>
        /// Installed as doDrawGrids by the polar, Smith and admittance builders.
        /// </summary>
        protected void DrawCircluarGrids(Trace hostTrace)
        {
            this.Graticule.Render(hostTrace);

        }

        /// <summary>
        /// Assigned to doDrawBackground only by CreateSmithGraphicObject.
        /// </summary>
        protected void DrawCircularBackground(Trace hostTrace)
        {
            this.Graticule.UpdateBackground(hostTrace);
        }

        /// <summary>
        /// Sets the Direct3D viewport to the host control's whole client rectangle before drawing,
        /// so markers use the full area whatever viewport earlier drawing left. Readouts are drawn
        /// before the markers themselves.
        /// </summary>
        private void DrawMarkers(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;

            TORVATIA.D3DControls.Util.SetViewPort(rc.D3dDevice, rc.hostControl.ClientRectangle);

            markerController.DrawMarkerReadouts(hostTrace);
            markerController.DrawMarkers(hostTrace);
        }

        /// <summary>
        /// Only the data drawer's cursor is affected; the memory drawer's cursor stays as its
        /// builder left it. ShowCursor below works the same way.
        /// </summary>
        public void HideCursor()
        {
            DataTrace.HideCursor();
        }

        public void ShowCursor()
        {
            DataTrace.ShowCursor();
        }

        /// <summary>
        /// No-op installed as doDrawGrids for rectangular graphs, where
        /// DrawRectangularGridWithAnnotation draws the grid instead.
        /// </summary>
        protected void DrawNothing(Trace hostTrace)
        {
        }

        /// <summary>
        /// Records the type and rebuilds every drawer for its family; the CurrentGraphType property
        /// setter only records the type. Polar, Smith and admittance types use S11. Rectangular
        /// types use S21 for LogMag, Phase, UnwrappedPhase, Reflection_Normalized and Inductance,
        /// and S11 otherwise, including any unlisted type. Example: Phase leads to
        /// CreateRectanglarGraphicObject with S21.
        /// </summary>
        protected void SetCurrentGraphType(Trace hostTrace, AC_MiddleTierPublic.MTEnum.GraphTypeEnum value)
        {
            currentGraphType = value;

            switch (value)
            {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_LinMag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_LogMag:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_Phase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Polar_UnwrappedPhase:
                    CreatePolarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Smith_R_Imaginary:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Smith_Real_Imaginary:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Smith_R_Phase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Smith_Real_Phase:
                    CreateSmithGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance_R_Imaginary:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance_R_Phase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance_Real_Imaginary:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance_Real_Phase:
                    CreateAdmittanceGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Groupdelay:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S21);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S21);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrappedPhase:
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Reflection_Normalized:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S21);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Reflection_Unnormalized:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Transmission:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.CompressionMag:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.CrosstalkPhase:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AdmittanceMag:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AdmittancePhase:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceMag:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedancePhase:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealImpedance:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S21);
                    break;
                default:
                    CreateRectanglarGraphicObject(hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum.S11);
                    break;
            }
        }

        /// <summary>
        /// Virtual so a subclass can draw a different grid; the base draws nothing until Init has
        /// run through UpdateResource.
        /// </summary>
        public virtual void DrawGradicule(Trace hostTrace)
        {
            if (isInitiated)
            {
                this.DrawRectangularGridWithAnnotation(hostTrace);
            }
        }

        /// <summary>
        /// Guarded by isInitiated like DrawGradicule, and needs a marker controller;
        /// DrawBwNotchMarkers below follows the same pattern.
        /// </summary>
        public virtual void DrawGcMarker(Trace hostTrace)
        {
            if (isInitiated)
            {
                this.markerController.DrawGcMarker(hostTrace);
            }
        }

        public virtual void DrawBwNotchMarkers(Trace hostTrace)
        {
            if (isInitiated)
            {
                this.markerController.DrawBandWidthNotchMarkers(hostTrace);
            }
        }



        /// <summary>
        /// Builds a polar graticule and data drawer and sets the circular grid and trace delegates.
        /// The memory drawer takes the default memory colour for this trace id and starts hidden
        /// without a cursor, then visibility follows the host's TraceView. Unlike the rectangular
        /// path, dataEnumCache and the marker controller's data type are left unchanged.
        /// </summary>
        private void CreatePolarGraphicObject(Trace hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum dataEnum)
        {
            Graticule = new PolarGraticule(hostTrace, false);

            DataTrace = new PolarTraceDrawingClass(this.Scaling, dataEnum, hostTrace.Color, true);
            DataTrace.ShowCursor();
            doDrawGrids = this.DrawCircluarGrids;
            doDrawDataTrace = this.DrawCircularTrace;

            System.Drawing.Color colorOfMemoryTrace = MTConstants.DfltMemoryTraceColor[(int)hostTrace.TraceId];
            MemoryTrace = new PolarMemoryTraceDrawingClass(this.Scaling, dataEnum, colorOfMemoryTrace, false);
            MemoryTrace.HideCursor();

            SetTraceView(hostTrace.TraceView);
        }

        /// <summary>
        /// Same sequence as the polar builder but with a Smith graticule built with false; this is
        /// the only builder that also sets doDrawBackground.
        /// </summary>
        private void CreateSmithGraphicObject(Trace hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum dataEnum)
        {
            Graticule = new SmithGraticule(hostTrace, false);
            DataTrace = new CircularTraceDrawingClass(this.Scaling, dataEnum, hostTrace.Color, true);
            DataTrace.ShowCursor();

            doDrawGrids = this.DrawCircluarGrids;
            doDrawDataTrace = this.DrawCircularTrace;
            doDrawBackground = this.DrawCircularBackground;

            System.Drawing.Color colorOfMemoryTrace = MTConstants.DfltMemoryTraceColor[(int)hostTrace.TraceId];
            MemoryTrace = new CircularMemoryTrace(this.Scaling, dataEnum, colorOfMemoryTrace, false);
            MemoryTrace.HideCursor();

            SetTraceView(hostTrace.TraceView);
        }

        /// <summary>
        /// Reuses SmithGraticule, here built with true, with admittance data and memory drawers;
        /// doDrawBackground is left as it was.
        /// </summary>
        private void CreateAdmittanceGraphicObject(Trace hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum dataEnum)
        {
            Graticule = new SmithGraticule(hostTrace, true);
            DataTrace = new AdmittanceTraceDrawingClass(this.Scaling, dataEnum, hostTrace.Color, true);
            DataTrace.ShowCursor();
            doDrawGrids = this.DrawCircluarGrids;
            doDrawDataTrace = this.DrawCircularTrace;

            System.Drawing.Color colorOfMemoryTrace = MTConstants.DfltMemoryTraceColor[(int)hostTrace.TraceId];
            MemoryTrace = new AdmittanceMemoryTrace(this.Scaling, dataEnum, colorOfMemoryTrace, false);
            MemoryTrace.HideCursor();

            SetTraceView(hostTrace.TraceView);
        }

        /// <summary>
        /// Caches dataEnum for DrawLinearTrace rebuilds and gives it to the marker controller,
        /// which must exist. It resets currentSegmentType to OrderBased to match the new
        /// order-based data drawer. The gate drawer is created after SetTraceView, shares the
        /// memory colour and always starts off until IsDrawGate turns it on.
        /// </summary>
        private void CreateRectanglarGraphicObject(Trace hostTrace, AC_MiddleTierPublic.MTEnum.FinalDataEnum dataEnum)
        {
            this.dataEnumCache = dataEnum;
            this.markerController.FinalDataType = dataEnum;

            Graticule = new LinearGraticule(Scaling);
            DataTrace = new OrderBasedDrawingTrace(this.Scaling, dataEnum, hostTrace.Color, true);
            currentSegmentType = AC_MiddleTierPublic.MTEnum.SegSweepType.OrderBased;
            DataTrace.ShowCursor();
            doDrawGrids = this.DrawNothing;
            doDrawDataTrace = this.DrawLinearTrace;

            System.Drawing.Color colorOfMemoryTrace = MTConstants.DfltMemoryTraceColor[(int)hostTrace.TraceId];
            MemoryTrace = new RectangularMemoryTrace(this.Scaling, dataEnum, colorOfMemoryTrace, false);
            MemoryTrace.HideCursor();

            SetTraceView(hostTrace.TraceView);

            GateTrace = new GraphObjects.GatingTrace(this.Scaling, dataEnum, colorOfMemoryTrace, false);
            GateTrace.HideCursor();
            GateTrace.IsOn = false;
        }

        #endregion

        /// <summary>
        /// Common signature for the draw methods so they can be stored in the doDraw fields.
        /// </summary>
        protected delegate void DrawDelegateWithParam(Trace hosTrace);

        /// <summary>
        /// Forwards data-ready events only to the current data drawer, not to the memory or gate
        /// drawers.
        /// </summary>
        public void traceData_DataReady(Object sender, TraceDataventArgs e)
        {
            DataTrace.traceData_DataReady(sender, e);
        }
        
        #region Abstract Methods

        /// <summary>
        /// Called once by UpdateResource before isInitiated is set, and scaling must be non-null
        /// when it returns.
        /// </summary>
        protected abstract void Init(Trace hostTrace);
        public abstract void UpdateBackground(Trace hostTrace);
        public abstract void Render(Trace hostTrace);
        /// <summary>
        /// Passes marker points only to the current data drawer.
        /// </summary>
        public void UpateMarkerPoints(List<System.Drawing.PointF> markerPoints)
        {
            DataTrace.UpateMarkerPoints(markerPoints);
        }
        #endregion
    }
}
