/*
 * Builds the "Marker Setup" menu, a set of toggle items that stay in two-way sync with the marker
 * model. In SubscribeEvents, the menu takes the system marker controller and the active trace's
 * marker collection and hooks their change events. It then calls updateLocalVariables, so every
 * toggle shows the current model state. Model events write the private properties, and each
 * property setter stores a backing field and moves its toggle. Toggle clicks go the other way:
 * they write the model and then raise SendCommit. Per-channel settings are read and written
 * through the controller indexed by ActiveChanNum, while marker mode and statistics belong to the
 * active trace's collection.
 */
using System;
using System.Collections.Generic;
using SolriFen.MenuComponents.Menus;
using AC_MiddleTierPublic;
using GUIEnum = SolriFen.GUIEnum;


namespace SolriFen.MenuComponents.Menus
{
    public class MarkerSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// Backing fields mirror model state and should be written only through the matching
        /// properties, so the field and its toggle item never drift apart.
        /// </summary>
        private bool showMarkerTable = false;
        /// <summary>
        /// Stays null until SubscribeEvents runs, so updateLocalVariables and the click handlers
        /// depend on that call having happened first.
        /// </summary>
        private IMarkerController markerController = null;
        private IMarkerCollection markerCollection = null;

        private bool isDiscrete = false;
        private bool isDisplayStatistic = false;
        private bool coupleMarkers = false;
        private bool displayMarkers = false;

        public MarkerSetupMenu()
        {
            // The code below runs after InitializeComponent, so it overrides the designer's
            // visibility. The marker mode and statistics rows, with their separators and the
            // per-trace header, are hidden even though their handlers remain wired.
            InitializeComponent();
            //Hide Marker Mode
            markerModeTO.Visible = false;
            markerModeTOSeparator.Visible = false;
            //Hide Statistic
            statisticsModeTO.Visible = false;
            statisticsModeTOSeparator.Visible = false;
            statisticsTO.Visible = false;
            statisticsTOSeparator.Visible = false;
            perTraceLabel.Visible = false;
            perTraceLabelSeparator.Visible = false;
            perTraceGrpSeparator.Visible = false;
            // Replaces the designer's "----Per Channel----" caption, because this assignment comes
            // after InitializeComponent.
            perChanLabel.ParamLabel = "--All Traces--";
        }

        #region Properties

        /// <summary>
        /// Setting true shows Selection2 ("ON"), and false shows Selection1 ("OFF"). The setter
        /// only updates the toggle and never writes to the model.
        /// </summary>
        private Boolean DisplayMarkers
        {
            get { return displayMarkers; }
            set 
            {
                displayMarkers = value;
                if (value)
                {
                    displayMarkersTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    displayMarkersTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }
            }
        }
        /// <summary>
        /// Same mapping as DisplayMarkers: true shows Selection2 ("ON"), false shows Selection1
        /// ("OFF").
        /// </summary>
        private Boolean CoupleMarkers
        {
            get { return coupleMarkers; }
            set
            {
                coupleMarkers = value;
                if (value)
                {
                    coupleMarkersTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    coupleMarkersTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Same mapping: true shows Selection2 ("ON").
        /// </summary>
        private Boolean IsDisplayStatistic
        {
            get { return isDisplayStatistic; }
            set
            {
                isDisplayStatistic = value;
                if (value)
                {
                    statisticsTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    statisticsTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Mapping is inverted compared with the other toggles. Here true means discrete mode,
        /// which is Selection1 ("Discrete"), and false shows Selection2 ("Continuous").
        /// </summary>
        private Boolean IsDiscrete
        {
            get { return isDiscrete; }
            set 
            {
                isDiscrete = value;
                if (value)
                {
                    markerModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    markerModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        /// <summary>
        /// Plain accessor; it is reassigned from ActiveTrace each time SubscribeEvents runs.
        /// </summary>
        private IMarkerCollection MarkerCollection
        {
            get { return markerCollection; }
            set { markerCollection = value; }
        }

        private IMarkerController MarkerController
        {
            get { return markerController; }
            set { markerController = value; }
        }

        private Boolean ShowMarkerTable
        {
            get { return showMarkerTable; }
            set 
            {
                showMarkerTable = value;
                if (value)
                {
                    markerTableTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    markerTableTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                }
            }
        }
        #endregion

        #region Anstract Methods
        //- update all local variables
        protected override void updateLocalVariables()
        {
            // Going through the setters refreshes each toggle as well as its field. Called from
            // SubscribeEvents(true) after the references are assigned; the shown code calls it
            // nowhere else.
            ShowMarkerTable = MarkerController.MarkerTable;
            IsDiscrete = MarkerCollection.IsDiscreteMode;
            //Statistics 
            IsDisplayStatistic = MarkerCollection.StatisticInfo.IsStatisticDisplay;
            // Couple and display settings are per channel, read from the controller entry for
            // ActiveChanNum.
            CoupleMarkers = MarkerController[ActiveChanNum].Couple;
            DisplayMarkers = MarkerController[ActiveChanNum].DisplayMarkerAndReadout;
        }

        //- subscribe or unsubscribe all events 
        protected override void SubscribeEvents(Boolean subscribe)
        {
            // The base call comes first, before this menu's own references are fetched and its
            // events hooked.
            base.SubscribeEvents(subscribe);
            // Both references are re-read on every call, including unsubscribe. Unhooking
            // therefore targets whatever the controller, active trace and channel are at that
            // moment.
            MarkerController = SystemControl.MarkerController;
            MarkerCollection = ActiveTrace.MarkerCollection;

            if (subscribe)
            {
                MarkerController.MarkerTableChangeEvent += new EventHandler<OneParamEventArg<Boolean>>(MarkerController_MarkerTableChangeEvent);
                MarkerCollection.IsDiscreteModeChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsDiscreteModeChangeEvent);
                MarkerCollection.IsStatisticDisplayChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsStatisticDisplayChangeEvent);
                MarkerController[ActiveChanNum].CoupleMarkerChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerSetupMenu_CoupleMarkerChangeEvent);
                MarkerController[ActiveChanNum].DisplayMarkerAndReadoutChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerSetupMenu_DisplayMarkerAndReadoutChangeEvent);
                // Refreshes the toggles right after hooking, so they show the current state even
                // if no change event fires while the menu is open.
                updateLocalVariables();
            }
            else
            {
                // Removing a freshly created delegate works because C# delegates compare equal
                // when they share the same target and method.
                MarkerController.MarkerTableChangeEvent -= new EventHandler<OneParamEventArg<Boolean>>(MarkerController_MarkerTableChangeEvent);
                MarkerCollection.IsDiscreteModeChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsDiscreteModeChangeEvent);
                MarkerCollection.IsStatisticDisplayChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsStatisticDisplayChangeEvent);
                MarkerController[ActiveChanNum].CoupleMarkerChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerSetupMenu_CoupleMarkerChangeEvent);
                MarkerController[ActiveChanNum].DisplayMarkerAndReadoutChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerSetupMenu_DisplayMarkerAndReadoutChangeEvent);
            }
        }
        #endregion

        #region Event Handles
        /// <summary>
        /// Model-to-view handler. Assigning the property updates only the field and the toggle, so
        /// the change is not written back to the model.
        /// </summary>
        private void MarkerSetupMenu_DisplayMarkerAndReadoutChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
             DisplayMarkers = e.ParamValue;
        }

        /// <summary>
        /// Model-to-view: the coupling flag for the subscribed channel goes to the property.
        /// </summary>
        private void MarkerSetupMenu_CoupleMarkerChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            CoupleMarkers = e.ParamValue;
        }

        /// <summary>
        /// Model-to-view: the statistics display flag of the subscribed trace goes to the property.
        /// </summary>
        private void MarkerCollection_IsStatisticDisplayChangeEvent(Object sender, ThreeParamEventArgs<Boolean> e)
        {
            IsDisplayStatistic = e.ParamValue;
        }

        /// <summary>
        /// Model-to-view: the discrete flag goes through the inverted IsDiscrete mapping.
        /// </summary>
        private void MarkerCollection_IsDiscreteModeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            IsDiscrete = e.ParamValue;
        }

        /// <summary>
        /// The controller raises a one-parameter event here, so the value is read from Arg1, not
        /// ParamValue.
        /// </summary>
        private void MarkerController_MarkerTableChangeEvent(object sender, OneParamEventArg<Boolean> e)
        {
            ShowMarkerTable = e.Arg1;
        }

        /// <summary>
        /// View-to-model handler. It reads the clicked toggle's current selection and maps
        /// Selection1 to false and anything else to true. The model's change event then brings the
        /// menu's field back into step.
        /// </summary>
        private void displayMarkersTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                if (tmp == GUIEnum.ToggleSel.Selection1)
                    MarkerController[ActiveChanNum].DisplayMarkerAndReadout = false;
                else
                    MarkerController[ActiveChanNum].DisplayMarkerAndReadout = true;
            }
            catch(Exception err)
            {
                // Failures are only written to the console, so the toggle may show a value the
                // model did not take.
                System.Console.WriteLine(err.Message);
            }
            finally
            {
                // SendCommit is set in finally, so it is raised even when the model setter throws.
                SendCommit = true;
            }
        }

        private void markerTableTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                // The marker table is global, so it is written on the controller itself and not on
                // a channel entry.
                if (tmp == GUIEnum.ToggleSel.Selection1)
                    MarkerController.MarkerTable = false;
                else
                    MarkerController.MarkerTable = true;
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void markerModeTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                // Selection1 maps to true here, the opposite of the other toggles. For example,
                // picking "Continuous" (Selection2) sets IsDiscreteMode to false.
                if (tmp == GUIEnum.ToggleSel.Selection1)    //Discrete
                    MarkerCollection.IsDiscreteMode = true;
                else
                    MarkerCollection.IsDiscreteMode = false;//"Continuous"
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void statisticsTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                // Writes into the collection's StatisticInfo object, the same object
                // updateLocalVariables reads.
                if (tmp == GUIEnum.ToggleSel.Selection1)
                    MarkerCollection.StatisticInfo.IsStatisticDisplay = false;
                else
                    MarkerCollection.StatisticInfo.IsStatisticDisplay = true;
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void coupleMarkersTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tmp = ((ToggleRMenuItem)sender).ToggleValue;
                // Coupling is written only on the ActiveChanNum entry.
                if (tmp == GUIEnum.ToggleSel.Selection1)
                    MarkerController[ActiveChanNum].Couple = false;
                else
                    MarkerController[ActiveChanNum].Couple = true;
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void allMarkerOffFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // Turns every marker off on the active channel. Unlike the toggles, this handler
                // does not set SendCommit and logs failures to the event log, not the console.
                MarkerController[ActiveChanNum].SetAllMarkerOnOrOff(false);
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Exception caught in allMarkerOffFunc of MarkerSetupMenu.", err);
            }
        }
        private void allMarkerOnFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // Counterpart of allMarkerOffFunc_Click, turning every marker on. It has the same
                // logging and also leaves SendCommit unset.
                MarkerController[ActiveChanNum].SetAllMarkerOnOrOff(true);
            }
            catch (Exception err)
            {
                WriteErrorToEventLog("Exception caught in allMarkerOnFunc of MarkerSetupMenu.", err);
            }
        }
        #endregion

        #region MarkerSetupMenu Form Designer
        /// <summary>
        /// Menu items created in InitializeComponent. rMenuStrip lists them in this order: the
        /// marker table, a group line, the per-channel block with couple, display and all-off/on
        /// items, then the per-trace block.
        /// </summary>
        ToggleRMenuItem markerTableTO;
        System.Windows.Forms.ToolStripSeparator markerTableTOSeparator;
        ToggleRMenuItem coupleMarkersTO;
        System.Windows.Forms.ToolStripSeparator coupleMarkersTOSeparator;
        ToggleRMenuItem displayMarkersTO;
        System.Windows.Forms.ToolStripSeparator displayMarkersTOSeparator;
        GroupSeparator chanGrpSeparator;
        MenuLabel perTraceLabel;
        System.Windows.Forms.ToolStripSeparator perTraceLabelSeparator;
        ToggleRMenuItem markerModeTO;
        System.Windows.Forms.ToolStripSeparator markerModeTOSeparator;
        ToggleRMenuItem statisticsTO;
        System.Windows.Forms.ToolStripSeparator statisticsTOSeparator;
        ToggleRMenuItem statisticsModeTO;
        System.Windows.Forms.ToolStripSeparator statisticsModeTOSeparator;
        GroupSeparator perTraceGrpSeparator;
        GroupSeparator mkTableGrpSeparator;

        MenuLabel perChanLabel;
        System.Windows.Forms.ToolStripSeparator perChanLabelSeparator;
        
        SubRMenuItem allMarkerOffFunc;
        System.Windows.Forms.ToolStripSeparator allMarkerOffFuncSeparator;
        SubRMenuItem allMarkerOnFunc;
        System.Windows.Forms.ToolStripSeparator allMarkersOnFuncSeparator;
  
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released only when disposing
            // is true and the container was created. The base class then disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.markerTableTO.Click += new System.EventHandler(this.markerTableTO_Click);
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
            this.displayMarkersTO.Click += new System.EventHandler(this.displayMarkersTO_Click);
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
            this.coupleMarkersTO.Click += new System.EventHandler(this.coupleMarkersTO_Click);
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
            this.perTraceLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.markerModeTO.Click += new System.EventHandler(this.markerModeTO_Click);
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
            this.statisticsTO.Click += new System.EventHandler(this.statisticsTO_Click);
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
            this.perChanLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.allMarkerOffFunc.Click += new System.EventHandler(this.allMarkerOffFunc_Click);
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
            this.allMarkerOnFunc.Click += new System.EventHandler(this.allMarkerOnFunc_Click);
            // 
            // allMarkersOnFuncSeparator
            // 
            this.allMarkersOnFuncSeparator.Name = "allMarkersOnFuncSeparator";
            this.allMarkersOnFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // MarkerSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerSetupMenu";
            this.Name = "MarkerSetupMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Marker Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
