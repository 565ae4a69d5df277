/*
 * Keeps a marker setup menu's toggles in step with the instrument's marker settings and writes the
 * user's choices back. SubscribeEvents fetches the system marker controller and the active trace's
 * marker collection, hooks their change events plus those of the active channel's marker table
 * entry, then pulls current values through updateLocalVariables. Each change event sets a bool
 * property whose setter stores the value and moves the matching toggle. Each toggle's Click
 * handler reads the toggle's new selection, writes it to the model, then sets SendCommit. The two
 * all-markers items call the channel entry's SetAllMarkerOnOrOff and log failures to the event
 * log.
 */
using System;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// This UserControl represents marker setup menu for VectorStar behavior.
    /// </summary>
    public partial class MarkerSetupMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Cached copies of model state; each is written through its property, so the matching
        /// toggle moves with it.
        /// </summary>
        private bool showMarkerTable = false;
        /// <summary>
        /// Both references are replaced on every SubscribeEvents call, from SystemControl and from
        /// ActiveTrace respectively.
        /// </summary>
        private AC_MiddleTierPublic.IMarkerController markerController = null;
        private AC_MiddleTierPublic.IMarkerCollection markerCollection = null;
        private bool isDiscrete = false;
        private bool isDisplayStatistic = false;

        /// <summary>
        /// Per-channel values, read from the marker table entry at ActiveChanNum rather than from
        /// the trace.
        /// </summary>
        private bool coupleMarkers = false;

        private bool displayMarkers = false;

        /// <summary>
        /// This constructor initializes required data.
        /// </summary>
        public MarkerSetupMenuVectorStar()
        {
            // The visibility changes below run after InitializeComponent because they act on items
            // it creates.
            InitializeComponent();

            // On IsVesuvius the per-trace heading and its separators are hidden and the
            // per-channel heading is relabeled, so the remaining items read as one group covering
            // all traces.
            if (IsVesuvius)
            {
                // Without IsKrakatoa the trace-level mode and statistics toggles are hidden as
                // well, each together with its separator, so no separator is left standing alone.
                if (!IsKrakatoa)
                {
                    markerModeTO.Visible = false;
                    markerModeTOSeparator.Visible = false;

                    statisticsModeTO.Visible = false;
                    statisticsModeTOSeparator.Visible = false;

                    statisticsTO.Visible = false;
                    statisticsTOSeparator.Visible = false;
                }

                perTraceLabel.Visible = false;
                perTraceLabelSeparator.Visible = false;
                perTraceGrpSeparator.Visible = false;
                perChanLabel.ParamLabel = "--All Traces--";
            }//End if (IsVesuvius)
        }//End MarkerSetupMenuVectorStar constructor

        /// <summary>
        /// Brings the object into a known state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Pulls every mirrored value from the model through the properties, so each toggle is
            // set even when the value matches the cached one. MarkerController and
            // MarkerCollection must already be assigned, as SubscribeEvents does before calling
            // this.
            ShowMarkerTable = MarkerController.MarkerTable;
            IsDiscrete = MarkerCollection.IsDiscreteMode;
            IsDisplayStatistic = MarkerCollection.StatisticInfo.IsStatisticDisplay;
            // The controller is cast to IMarkerTable and indexed by ActiveChanNum to reach the
            // active channel's entry.
            CoupleMarkers = ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].Couple;
            DisplayMarkers = ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].DisplayMarkerAndReadout;
        }//End updateLocalVariables()

        /// <summary>
        /// Subscribes or Unsubscribe the events related to this object.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscriptions run first. The controller and collection are then re-read on both
            // passes, so unsubscribing acts on the collection of the trace active at that moment
            // and the entry at the current ActiveChanNum.
            base.SubscribeEvents(subscribe);
            MarkerController = SystemControl.MarkerController;
            MarkerCollection = ActiveTrace.MarkerCollection;

            if (subscribe)
            {
                // Five handlers are attached: one on the controller, two on the trace's collection
                // and two on the channel entry.
                MarkerController.MarkerTableChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(MarkerController_MarkerTableChangeEvent);
                MarkerCollection.IsDiscreteModeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsDiscreteModeChangeEvent);
                MarkerCollection.IsStatisticDisplayChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsStatisticDisplayChangeEvent);
                ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].CoupleMarkerChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerSetupMenuVectorStar_CoupleMarkerChangeEvent);
                ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].DisplayMarkerAndReadoutChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerSetupMenuVectorStar_DisplayMarkerAndReadoutChangeEvent);
                // Called after attaching, so the toggles show the current state at once instead of
                // waiting for the next change event.
                updateLocalVariables();
            }//End if (subscribe)
            else
            {
                // Removing with a freshly built delegate works because delegates compare equal
                // when their target and method match.
                MarkerController.MarkerTableChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(MarkerController_MarkerTableChangeEvent);
                MarkerCollection.IsDiscreteModeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsDiscreteModeChangeEvent);
                MarkerCollection.IsStatisticDisplayChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerCollection_IsStatisticDisplayChangeEvent);
                ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].CoupleMarkerChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerSetupMenuVectorStar_CoupleMarkerChangeEvent);
                ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].DisplayMarkerAndReadoutChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MarkerSetupMenuVectorStar_DisplayMarkerAndReadoutChangeEvent);
            }//Else [Not subscribe]
        }//End SubscribeEvents()

        /// <summary>
        /// The change handlers only route the event's new value into the matching property.
        /// ThreeParamEventArgs carry it as ParamValue, and OneParamEventArg carries it as Arg1.
        /// </summary>
        void MarkerSetupMenuVectorStar_DisplayMarkerAndReadoutChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            DisplayMarkers = e.ParamValue;
        }//End MarkerSetupMenuVectorStar_DisplayMarkerAndReadoutChangeEvent

        void MarkerSetupMenuVectorStar_CoupleMarkerChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            CoupleMarkers = e.ParamValue;
        }//End MarkerSetupMenuVectorStar_CoupleMarkerChangeEvent

        void MarkerCollection_IsStatisticDisplayChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            IsDisplayStatistic = e.ParamValue;
        }//End MarkerCollection_IsStatisticDisplayChangeEvent

        void MarkerCollection_IsDiscreteModeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            IsDiscrete = e.ParamValue;
        }//End MarkerCollection_IsDiscreteModeChangeEvent

        /// <summary>
        /// For example, Arg1 true sets ShowMarkerTable true, and markerTableTO then shows
        /// Selection2, labeled ON.
        /// </summary>
        void MarkerController_MarkerTableChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            ShowMarkerTable = e.Arg1;
        }//End MarkerController_MarkerTableChangeEvent()

        /// <summary>
        /// The setter stores the flag and shows it on displayMarkersTO: true maps to Selection2
        /// (ON) and false to Selection1 (OFF).
        /// </summary>
        bool DisplayMarkers
        {
            get { return displayMarkers; }
            set
            {
                displayMarkers = value;
                if (value)
                {
                    displayMarkersTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    displayMarkersTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }//End DisplayMarkers

        /// <summary>
        /// Same mapping for coupling on coupleMarkersTO: true is Selection2, false is Selection1.
        /// </summary>
        bool CoupleMarkers
        {
            get { return coupleMarkers; }
            set
            {
                coupleMarkers = value;
                if (value)
                {
                    coupleMarkersTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    coupleMarkersTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }//End CoupleMarkers

        /// <summary>
        /// Same mapping for the statistics display flag on statisticsTO.
        /// </summary>
        bool IsDisplayStatistic
        {
            get { return isDisplayStatistic; }
            set
            {
                isDisplayStatistic = value;
                if (value)
                {
                    statisticsTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }//End if (value)
                else
                {
                    statisticsTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }//End else [Not value]
            }
        }//End IsDisplayStatistic

        /// <summary>
        /// The mapping here is reversed from the other toggles. True (discrete) selects Selection1,
        /// labeled Discrete, and false selects Selection2, labeled Continuous.
        /// </summary>
        bool IsDiscrete
        {
            get { return isDiscrete; }
            set
            {
                isDiscrete = value;
                if (value)
                {
                    markerModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }//End if (value)
                else
                {
                    markerModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }//End else [Not value]
            }
        }//End IsDiscrete

        /// <summary>
        /// Gets or sets Marker Collection.
        /// </summary>
        AC_MiddleTierPublic.IMarkerCollection MarkerCollection
        {
            get { return markerCollection; }
            set { markerCollection = value; }
        }//End MarkerCollection

        /// <summary>
        /// Gets/Sets IMarkerController reference
        /// </summary>
        AC_MiddleTierPublic.IMarkerController MarkerController
        {
            get { return markerController; }
            set { markerController = value; }
        }//End MarkerController

        /// <summary>
        /// Same on/off pattern for the marker table flag on markerTableTO.
        /// </summary>
        bool ShowMarkerTable
        {
            get { return showMarkerTable; }
            set
            {
                showMarkerTable = value;
                if (value)
                {
                    markerTableTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    markerTableTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }//End ShowMarkerTable

        /// <summary>
        /// Handles the Click event on displayMarkerTO. Sets the MarkerAndReadout display on or off, per channel.
        /// </summary>
        void displayMarkersTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The toggle's value is read after the click and written to the channel entry:
                // Selection1 means off, and any other value means on.
                GUIEnum.ToggleSel opt = (sender as ToggleRMenuItem).ToggleValue;

                if (opt == GUIEnum.ToggleSel.Selection1)
                    ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].DisplayMarkerAndReadout = false;
                else
                    ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].DisplayMarkerAndReadout = true;
            }//End try
            catch (Exception ex)
            {
                // Failures are only printed to the console and are not rethrown.
                System.Console.WriteLine(ex.Message);
            }//End catch
            finally
            {
                // SendCommit is set in finally, so it is raised whether or not the write
                // succeeded.
                SendCommit = true;
            }
        }//End displayMarkersTO_Click

        /// <summary>
        /// Handles the Click event on markerTableTO.
        /// </summary>
        void markerTableTO_Click(object sender, EventArgs e)
        {

            try
            {
                // Selection1 turns the marker table off on the shared controller. This setting is
                // held by the controller itself, not by a channel entry.
                GUIEnum.ToggleSel opt = (sender as ToggleRMenuItem).ToggleValue;

                if (opt == GUIEnum.ToggleSel.Selection1)
                    MarkerController.MarkerTable = false;//Off
                else
                    MarkerController.MarkerTable = true;
            }//End try
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }//End catch
            finally
            {
                SendCommit = true;
            }
        }//End markerTableTO_Click

        /// <summary>
        /// Handles the Click event on markerModeTO.
        /// </summary>
        void markerModeTO_Click(object sender, EventArgs e)
        {

            try
            {
                // Here Selection1 means discrete: leaving the toggle on Discrete writes
                // IsDiscreteMode true, matching the reversed mapping in IsDiscrete.
                GUIEnum.ToggleSel opt = (sender as ToggleRMenuItem).ToggleValue;

                if (opt == GUIEnum.ToggleSel.Selection1)
                    MarkerCollection.IsDiscreteMode = true;//Discrete
                else
                    MarkerCollection.IsDiscreteMode = false;//Continuous
            }//End try
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }//End catch
            finally
            {
                SendCommit = true;
            }
        }//End markerModeTO_Click

        /// <summary>
        /// Handles the Click event on the statisticsTO.
        /// </summary>
        void statisticsTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes through StatisticInfo of the active trace's collection, as cached by the
                // last SubscribeEvents call.
                GUIEnum.ToggleSel opt = (sender as ToggleRMenuItem).ToggleValue;

                if (opt == GUIEnum.ToggleSel.Selection1)
                    MarkerCollection.StatisticInfo.IsStatisticDisplay = false;//OFF
                else
                    MarkerCollection.StatisticInfo.IsStatisticDisplay = true;
            }//End try
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }//End catch
            finally
            {
                SendCommit = true;
            }
        }//End statisticsTO_Click

        /// <summary>
        /// Handles the Click event on the coupleMarkersTO.
        /// </summary>
        void coupleMarkersTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Coupling is set on the entry at ActiveChanNum, the same entry whose
                // CoupleMarkerChangeEvent this menu watches.
                GUIEnum.ToggleSel opt = (sender as ToggleRMenuItem).ToggleValue;

                if (opt == GUIEnum.ToggleSel.Selection1)
                    ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].Couple = false;//OFF
                else
                    ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].Couple = true;
            }//End try
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }//End catch
            finally
            {
                SendCommit = true;
            }
        }//End coupleMarkersTO_Click

        /// <summary>
        /// Unlike the toggle handlers, this one reads no toggle and does not set SendCommit. It
        /// reports failures through WriteErrorToEventLog instead of the console.
        /// </summary>
        void allMarkerOffFunc_Click(object sender, EventArgs e)
        {
            try
            {
                ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].SetAllMarkerOnOrOff(false);
            }//End try
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in allMarkerOffFunc of MarkerSetupMenuVectorStar.", ex);
            }//End catch
        }//End allMarkerOffFunc_Click

        /// <summary>
        /// Same as allMarkerOffFunc_Click but passes true, turning all markers on for the active
        /// channel.
        /// </summary>
        void allMarkerOnFunc_Click(object sender, EventArgs e)
        {
            try
            {
                ((AC_MiddleTierPublic.IMarkerTable)MarkerController)[ActiveChanNum].SetAllMarkerOnOrOff(true);
            }//End try
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in allMarkerOnFunc of MarkerSetupMenuVectorStar.", ex);
            }//End catch
        }//End allMarkerOnFunc_Click

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only if it was created.
            // Base disposal always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.markerTableTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.markerTableTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayMarkersTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayMarkersTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.coupleMarkersTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.coupleMarkersTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.chanGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.perTraceLabel = new SolriFen.MenuComponents.MenuLabel();
            this.perTraceLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.markerModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.markerModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.statisticsTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.statisticsModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.perTraceGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.mkTableGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.perChanLabel = new SolriFen.MenuComponents.MenuLabel();
            this.perChanLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMarkerOffFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMarkerOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMarkerOnFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMarkersOnFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Marker Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.markerTableTO,
            this.markerTableTOSeparator,
            this.mkTableGrpSeparator,
            this.perChanLabel,
            this.perChanLabelSeparator,
            this.coupleMarkersTO,
            this.coupleMarkersTOSeparator,
            this.displayMarkersTO,
            this.displayMarkersTOSeparator,
            this.allMarkerOffFunc,
            this.allMarkerOffFuncSeparator,
            this.allMarkerOnFunc,
            this.allMarkersOnFuncSeparator,
            this.chanGrpSeparator,
            this.perTraceLabel,
            this.perTraceLabelSeparator,
            this.markerModeTO,
            this.markerModeTOSeparator,
            this.statisticsTO,
            this.statisticsTOSeparator,
            this.statisticsModeTO,
            this.statisticsModeTOSeparator,
            this.perTraceGrpSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 612);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // markerTableTO
            // 
            this.markerTableTO.ActiveItem = false;
            this.markerTableTO.AutoSize = false;
            this.markerTableTO.HasAssociatedTable = false;
            this.markerTableTO.Name = "markerTableTO";
            this.markerTableTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.markerTableTO.ParamLabel = "Marker Table";
            this.markerTableTO.RadioGroupName = null;
            this.markerTableTO.RadioSelected = false;
            this.markerTableTO.Rollover = false;
            this.markerTableTO.ShowChecked = false;
            this.markerTableTO.ShowHasSubMenu = false;
            this.markerTableTO.Size = new System.Drawing.Size(198, 58);
            this.markerTableTO.SubMenuName = null;
            this.markerTableTO.TableName = null;
            this.markerTableTO.Text = "Marker Table";
            this.markerTableTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.markerTableTO.ToggleSel1 = "OFF";
            this.markerTableTO.ToggleSel2 = "ON";
            this.markerTableTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.markerTableTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.markerTableTO.Click += new EventHandler(this.markerTableTO_Click);
            // 
            // markerTableTOSeparator
            // 
            this.markerTableTOSeparator.Name = "markerTableTOSeparator";
            this.markerTableTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // displayMarkersTO
            // 
            this.displayMarkersTO.ActiveItem = false;
            this.displayMarkersTO.AutoSize = false;
            this.displayMarkersTO.HasAssociatedTable = false;
            this.displayMarkersTO.Name = "displayMarkersTO";
            this.displayMarkersTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayMarkersTO.ParamLabel = "Display Markers";
            this.displayMarkersTO.RadioGroupName = null;
            this.displayMarkersTO.RadioSelected = false;
            this.displayMarkersTO.Rollover = false;
            this.displayMarkersTO.ShowChecked = false;
            this.displayMarkersTO.ShowHasSubMenu = false;
            this.displayMarkersTO.Size = new System.Drawing.Size(198, 58);
            this.displayMarkersTO.SubMenuName = null;
            this.displayMarkersTO.TableName = null;
            this.displayMarkersTO.Text = "Display Markers";
            this.displayMarkersTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayMarkersTO.ToggleSel1 = "OFF";
            this.displayMarkersTO.ToggleSel2 = "ON";
            this.displayMarkersTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.displayMarkersTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.displayMarkersTO.Click += new EventHandler(this.displayMarkersTO_Click);
            // 
            // displayMarkersTOSeparator
            // 
            this.displayMarkersTOSeparator.Name = "displayMarkersTOSeparator";
            this.displayMarkersTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // coupleMarkersTO
            // 
            this.coupleMarkersTO.ActiveItem = false;
            this.coupleMarkersTO.AutoSize = false;
            this.coupleMarkersTO.HasAssociatedTable = false;
            this.coupleMarkersTO.Name = "coupleMarkersTO";
            this.coupleMarkersTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.coupleMarkersTO.ParamLabel = "Coupled Markers";
            this.coupleMarkersTO.RadioGroupName = null;
            this.coupleMarkersTO.RadioSelected = false;
            this.coupleMarkersTO.Rollover = false;
            this.coupleMarkersTO.ShowChecked = false;
            this.coupleMarkersTO.ShowHasSubMenu = false;
            this.coupleMarkersTO.Size = new System.Drawing.Size(198, 58);
            this.coupleMarkersTO.SubMenuName = null;
            this.coupleMarkersTO.TableName = null;
            this.coupleMarkersTO.Text = "Coupled Markers";
            this.coupleMarkersTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.coupleMarkersTO.ToggleSel1 = "OFF";
            this.coupleMarkersTO.ToggleSel2 = "ON";
            this.coupleMarkersTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.coupleMarkersTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.coupleMarkersTO.Click += new EventHandler(this.coupleMarkersTO_Click);
            // 
            // coupleMarkersTOSeparator
            // 
            this.coupleMarkersTOSeparator.Name = "coupleMarkersTOSeparator";
            this.coupleMarkersTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // chanGrpSeparator
            // 
            this.chanGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.chanGrpSeparator.Name = "chanGrpSeparator";
            this.chanGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // perTraceLabel
            // 
            this.perTraceLabel.AutoSize = false;
            this.perTraceLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.perTraceLabel.ForeColor = System.Drawing.Color.Blue;
            this.perTraceLabel.Name = "perTraceLabel";
            this.perTraceLabel.ParamLabel = "----Per Trace----";
            this.perTraceLabel.Size = new System.Drawing.Size(196, 19);
            this.perTraceLabel.Text = "----Per Trace----";
            // 
            // perTraceLabelSeparator
            // 
            this.perTraceLabelSeparator.Name = "perTraceLabelSeparator";
            this.perTraceLabelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // markerModeTO
            // 
            this.markerModeTO.ActiveItem = false;
            this.markerModeTO.AutoSize = false;
            this.markerModeTO.HasAssociatedTable = false;
            this.markerModeTO.Name = "markerModeTO";
            this.markerModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.markerModeTO.ParamLabel = "Marker Mode";
            this.markerModeTO.RadioGroupName = null;
            this.markerModeTO.RadioSelected = false;
            this.markerModeTO.Rollover = false;
            this.markerModeTO.ShowChecked = false;
            this.markerModeTO.ShowHasSubMenu = false;
            this.markerModeTO.Size = new System.Drawing.Size(198, 58);
            this.markerModeTO.SubMenuName = null;
            this.markerModeTO.TableName = null;
            this.markerModeTO.Text = "Marker Mode";
            this.markerModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.markerModeTO.ToggleSel1 = "Discrete";
            this.markerModeTO.ToggleSel2 = "Continuous";
            this.markerModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.markerModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.markerModeTO.Click += new EventHandler(this.markerModeTO_Click);
            // 
            // markerModeTOSeparator
            // 
            this.markerModeTOSeparator.Name = "markerModeTOSeparator";
            this.markerModeTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // statisticsTO
            // 
            this.statisticsTO.ActiveItem = false;
            this.statisticsTO.AutoSize = false;
            this.statisticsTO.HasAssociatedTable = false;
            this.statisticsTO.Name = "statisticsTO";
            this.statisticsTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.statisticsTO.ParamLabel = "Statistics Display";
            this.statisticsTO.RadioGroupName = null;
            this.statisticsTO.RadioSelected = false;
            this.statisticsTO.Rollover = false;
            this.statisticsTO.ShowChecked = false;
            this.statisticsTO.ShowHasSubMenu = false;
            this.statisticsTO.Size = new System.Drawing.Size(198, 58);
            this.statisticsTO.SubMenuName = null;
            this.statisticsTO.TableName = null;
            this.statisticsTO.Text = "Statistics Display";
            this.statisticsTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.statisticsTO.ToggleSel1 = "OFF";
            this.statisticsTO.ToggleSel2 = "ON";
            this.statisticsTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.statisticsTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.statisticsTO.Click += new EventHandler(this.statisticsTO_Click);
            // 
            // statisticsTOSeparator
            // 
            this.statisticsTOSeparator.Name = "statisticsTOSeparator";
            this.statisticsTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // statisticsModeTO
            // 
            this.statisticsModeTO.ActiveItem = false;
            this.statisticsModeTO.AutoSize = false;
            this.statisticsModeTO.HasAssociatedTable = false;
            this.statisticsModeTO.Name = "statisticsModeTO";
            this.statisticsModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.statisticsModeTO.ParamLabel = "Statistics Range";
            this.statisticsModeTO.RadioGroupName = null;
            this.statisticsModeTO.RadioSelected = false;
            this.statisticsModeTO.Rollover = false;
            this.statisticsModeTO.ShowChecked = false;
            this.statisticsModeTO.ShowHasSubMenu = false;
            this.statisticsModeTO.Size = new System.Drawing.Size(198, 58);
            this.statisticsModeTO.SubMenuName = null;
            this.statisticsModeTO.TableName = null;
            this.statisticsModeTO.Text = "Statistics Range";
            this.statisticsModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.statisticsModeTO.ToggleSel1 = "Entire Sweep";
            this.statisticsModeTO.ToggleSel2 = "Actv. Mkr to Ref";
            this.statisticsModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.statisticsModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.statisticsModeTO.Visible = false;
            // 
            // statisticsModeTOSeparator
            // 
            this.statisticsModeTOSeparator.Name = "statisticsModeTOSeparator";
            this.statisticsModeTOSeparator.Size = new System.Drawing.Size(179, 6);
            this.statisticsModeTOSeparator.Visible = false;
            // 
            // perTraceGrpSeparator
            // 
            this.perTraceGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.perTraceGrpSeparator.Name = "perTraceGrpSeparator";
            this.perTraceGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // mkTableGrpSeparator
            // 
            this.mkTableGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.mkTableGrpSeparator.Name = "mkTableGrpSeparator";
            this.mkTableGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // perChanLabel
            // 
            this.perChanLabel.AutoSize = false;
            this.perChanLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.perChanLabel.ForeColor = System.Drawing.Color.Blue;
            this.perChanLabel.Name = "perChanLabel";
            this.perChanLabel.ParamLabel = "----Per Channel----";
            this.perChanLabel.Size = new System.Drawing.Size(196, 19);
            this.perChanLabel.Text = "----Per Channel----";
            // 
            // perChanLabelSeparator
            // 
            this.perChanLabelSeparator.Name = "perChanLabelSeparator";
            this.perChanLabelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // allMarkerOffFunc
            // 
            this.allMarkerOffFunc.ActiveItem = false;
            this.allMarkerOffFunc.AutoSize = false;
            this.allMarkerOffFunc.HasAssociatedTable = false;
            this.allMarkerOffFunc.Name = "allMarkerOffFunc";
            this.allMarkerOffFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMarkerOffFunc.ParamLabel = "All Markers Off";
            this.allMarkerOffFunc.RadioGroupName = null;
            this.allMarkerOffFunc.RadioSelected = false;
            this.allMarkerOffFunc.Rollover = false;
            this.allMarkerOffFunc.ShowChecked = false;
            this.allMarkerOffFunc.ShowHasSubMenu = false;
            this.allMarkerOffFunc.Size = new System.Drawing.Size(198, 58);
            this.allMarkerOffFunc.SubMenuName = null;
            this.allMarkerOffFunc.TableName = null;
            this.allMarkerOffFunc.Text = "All Markers Off";
            this.allMarkerOffFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMarkerOffFunc.Click += new EventHandler(this.allMarkerOffFunc_Click);
            // 
            // allMarkerOffFuncSeparator
            // 
            this.allMarkerOffFuncSeparator.Name = "allMarkerOffFuncSeparator";
            this.allMarkerOffFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // allMarkerOnFunc
            // 
            this.allMarkerOnFunc.ActiveItem = false;
            this.allMarkerOnFunc.AutoSize = false;
            this.allMarkerOnFunc.HasAssociatedTable = false;
            this.allMarkerOnFunc.Name = "allMarkerOnFunc";
            this.allMarkerOnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMarkerOnFunc.ParamLabel = "All Markers On";
            this.allMarkerOnFunc.RadioGroupName = null;
            this.allMarkerOnFunc.RadioSelected = false;
            this.allMarkerOnFunc.Rollover = false;
            this.allMarkerOnFunc.ShowChecked = false;
            this.allMarkerOnFunc.ShowHasSubMenu = false;
            this.allMarkerOnFunc.Size = new System.Drawing.Size(198, 58);
            this.allMarkerOnFunc.SubMenuName = null;
            this.allMarkerOnFunc.TableName = null;
            this.allMarkerOnFunc.Text = "All Markers On";
            this.allMarkerOnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMarkerOnFunc.Click += new EventHandler(this.allMarkerOnFunc_Click);
            // 
            // allMarkersOnFuncSeparator
            // 
            this.allMarkersOnFuncSeparator.Name = "allMarkersOnFuncSeparator";
            this.allMarkersOnFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // MarkerSetupMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerSetupMenuVectorStar";
            this.Name = "MarkerSetupMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Marker Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }//End class

}//End namespace
