/*
 * A WinForms menu panel that shows and edits averaging, IFBW and trace-smoothing settings, kept in
 * step with CurrentApp and ActiveTrace in both directions. Model events feed the private
 * properties, whose setters hold a backing field and update the matching menu items. Clicks and
 * numeric edits write back to the model, and each such handler sets SendCommit in its finally
 * block. SubscribeEvents(true) attaches every handler and then pulls the current values through
 * updateLocalVariables, so the menu starts in step before any event arrives.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{


    public class AveragingMenuKrakatoa : BaseMenuControl
    {
        #region "fields"

        /// <summary>
        /// Backing fields for the private properties below; each is written only through its
        /// property setter, which also refreshes the matching menu item.
        /// </summary>
        private bool averagingIsOn;
        private bool smoothingIsOn;
        private AC_MiddleTierPublic.MTEnum.AveragingTypeEnum avgType;
        /// <summary>
        /// Cached only in updateLocalVariables; Averaging_AveragingCountEvent writes the count
        /// straight to the reset item's label without touching this field.
        /// </summary>
        private int averagingSweepCount;
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType;
        int smoothingPoints = 1;
        float smoothingPercentage = 0f;
        #endregion
        #region "properties"
        /// <summary>
        /// Setting this records the sweep type and re-applies item visibility through
        /// disableEnableAveragingBaseOnSweepType.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set
            {
                sweepType = value;
                switch (value)
                {
                    case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.FrequencyCW:
                    case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power:
                        disableEnableAveragingBaseOnSweepType(true);
                        break;
                    default:
                        disableEnableAveragingBaseOnSweepType(true);
                        break;
                }


            }

        }
        /// <summary>
        /// True shows the averaging and IFBW items and their separators and hides AvgNoteGrpBox;
        /// false does the reverse, so the note box and those items are never visible together.
        /// </summary>
        private void disableEnableAveragingBaseOnSweepType(bool val)
        {
            averageFactorPE.Visible = val;
            averageFactorPESeparator.Visible = val;
            ifbwPE.Visible = val;
            ifbwPESeparator.Visible = val;
            averagingTO.Visible = val;
            averagingTOSeparator.Visible = val;
            averagingTypeTOSeparator.Visible = val;
            averagingSeparator.Visible = val;
            resetAvgCntFunc.Visible = val;
            resetAvgCntFuncSeparator.Visible = val;
            averagingTypeTO.Visible = val;
            averagingTypeTOSeparator.Visible = val;
            AvgNoteGrpBox.Visible = !val;

        }
        /// <summary>
        /// Selection2 is the item's "ON" state and Selection1 its "OFF" state, as set in
        /// InitializeComponent.
        /// </summary>
        private bool SmoothingIsOn
        {
            get { return smoothingIsOn; }
            set
            {
                smoothingIsOn = value;
                if (value)
                {
                    traceSmoothingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    traceSmoothingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }
        /// <summary>
        /// Also writes the value into smoothingPercentagePE as a double before UpdateTextBox runs,
        /// so the numeric item shows the stored value.
        /// </summary>
        private float SmoothingPercentage
        {
            get { return smoothingPercentage; }
            set
            {
                smoothingPercentage = value;
                smoothingPercentagePE.DNumericVal = Convert.ToDouble(smoothingPercentage);
                UpdateTextBox();
            }
        }
        /// <summary>
        /// Only the label changes here; for 5 points it reads "5 Point(s)".
        /// </summary>
        private int SmoothingPoints
        {
            get { return smoothingPoints; }
            set
            {
                smoothingPoints = value;
                smoothingPointsLO.ParamLabel = smoothingPoints.ToString() + " Point(s)";

            }

        }

        /// <summary>
        /// The reset-count item is enabled only when averaging is on and the type is PerSweep. The
        /// check reads avgType, so when both values change it is the later AveragingType setter
        /// that settles the final state.
        /// </summary>
        private bool AveragingIsOn
        {
            get { return averagingIsOn; }
            set
            {
                averagingIsOn = value;
                if (value == true)
                    averagingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    averagingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                if (averagingIsOn && this.AveragingType == AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.PerSweep)
                {
                    resetAvgCntFunc.Enabled = true;
                }
                else
                    resetAvgCntFunc.Enabled = false;
            }
        }
        /// <summary>
        /// PerPoint always disables the reset item. PerSweep enables it only if averaging is
        /// already on and otherwise leaves its enabled state as it was.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.AveragingTypeEnum AveragingType
        {
            get { return avgType; }
            set
            {
                avgType = value;

                if (value == AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.PerPoint)
                {
                    resetAvgCntFunc.Enabled = false;
                    this.averagingTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    if (averagingIsOn)
                    {
                        resetAvgCntFunc.Enabled = true;
                    }
                    this.averagingTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        #endregion
        #region "private"

        #region override functions/ events

        public AveragingMenuKrakatoa()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Averaging must be set before AveragingType. Example: with averaging on and the type
        /// moving from PerPoint to PerSweep, the AveragingIsOn setter still sees PerPoint and
        /// disables reset. The AveragingType setter then sees averagingIsOn true and enables it.
        /// The base implementation runs last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SweepType = CurrentApp.SweepType;
            this.AveragingIsOn = CurrentApp.Averaging.AveragingIsOn;
            averageFactorPE.DNumericVal = CurrentApp.Averaging.AveragingFactor;
            ifbwPE.DNumericVal = CurrentApp.IFBWVal;
            this.AveragingType = CurrentApp.Averaging.Type;
            averagingSweepCount = CurrentApp.Averaging.AveragingSweepCount;
            resetAvgCntFunc.Selection = averagingSweepCount.ToString();
            SmoothingIsOn = ActiveTrace.Smoothing.IsOn;
            SmoothingPercentage = ActiveTrace.Smoothing.Percentage;
            SmoothingPoints = ActiveTrace.Smoothing.SmoothingPoints;
            base.updateLocalVariables();
        }
        /// <summary>
        /// Removing works with fresh delegate instances because delegates compare equal by target
        /// and method. Once subscription is done, updateLocalVariables pulls state that may have
        /// changed while the menu was detached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {

                CurrentApp.IFBWValEvent += new EventHandler <AC_MiddleTierPublic.ThreeParamEventArgs<double>>(CurrentApp_IFBWValEvent);
                CurrentApp.Averaging.AveragingCountEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingCountEvent);
                CurrentApp.Averaging.AveragingModeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Averaging_AveragingModeEvent);
                CurrentApp.Averaging.AveragingFactorEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingFactorEvent);
                CurrentApp.Averaging.AveragingTypeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.AveragingTypeEnum>>(Averaging_AveragingTypeEvent);
                ActiveTrace.Smoothing.SmoothingPercentageEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(Smoothing_SmoothingPercentageEvent);
                ActiveTrace.Smoothing.SmoothingIsOnChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Smoothing_SmoothingIsOnChangedEvent);
                ActiveTrace.Smoothing.SmoothingPointsChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Smoothing_SmoothingPointsChangedEvent);
                CurrentApp.SweepTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                updateLocalVariables();
            }
            else
            {

                CurrentApp.IFBWValEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(CurrentApp_IFBWValEvent);
                CurrentApp.Averaging.AveragingCountEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingCountEvent);
                CurrentApp.Averaging.AveragingModeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Averaging_AveragingModeEvent);
                CurrentApp.Averaging.AveragingFactorEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingFactorEvent);
                CurrentApp.Averaging.AveragingTypeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.AveragingTypeEnum>>(Averaging_AveragingTypeEvent);
                ActiveTrace.Smoothing.SmoothingPercentageEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(Smoothing_SmoothingPercentageEvent);
                ActiveTrace.Smoothing.SmoothingIsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Smoothing_SmoothingIsOnChangedEvent);
                ActiveTrace.Smoothing.SmoothingPointsChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Smoothing_SmoothingPointsChangedEvent);
                CurrentApp.SweepTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            }
        }

        /// <summary>
        /// Model-to-menu handlers: each passes the event's ParamValue into a property setter or
        /// menu item, so the model is not written back from here.
        /// </summary>
        void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
        }


        void Averaging_AveragingTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.AveragingTypeEnum> e)
        {
            AveragingType = e.ParamValue;

        }

        /// <summary>
        /// The factor is written straight to the numeric item because there is no backing field for
        /// it; UpdateTextBox follows as it does after the smoothing percentage changes.
        /// </summary>
        void Averaging_AveragingFactorEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            averageFactorPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        void Averaging_AveragingModeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            AveragingIsOn = e.ParamValue;

        }

        /// <summary>
        /// Shows the running sweep count as the reset item's selection text.
        /// </summary>
        void Averaging_AveragingCountEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            this.resetAvgCntFunc.Selection = e.ParamValue.ToString();

        }

        void CurrentApp_IFBWValEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            ifbwPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }
        #endregion

        #region ActiveTrace Events
        void Smoothing_SmoothingPointsChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            SmoothingPoints = e.ParamValue;
        }
        void Smoothing_SmoothingIsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            SmoothingIsOn = e.ParamValue;
        }
        void Smoothing_SmoothingPercentageEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float> e)
        {
            SmoothingPercentage = e.ParamValue;
        }
        #endregion
        #region "Events/ Methods"
        #region Local Events
        /// <summary>
        /// Selection1 ("OFF") turns averaging off and any other value turns it on. An exception,
        /// including a failed cast of sender, is printed to the console and swallowed. SendCommit
        /// is set in every case.
        /// </summary>
        private void averagingTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel b = ((ToggleRMenuItem)sender).ToggleValue;
                if (b == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.Averaging.AveragingIsOn = false;
                else
                    CurrentApp.Averaging.AveragingIsOn = true;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);

            }
            finally
            {
                this.SendCommit = true;
            }
        }




        /// <summary>
        /// Selection1 maps to PerPoint and the other selection to PerSweep. The model then raises
        /// AveragingTypeEvent, which updates this menu through AveragingType.
        /// </summary>
        private void averagingTypeTO_Click(object sender, EventArgs e)
        {
            try
            {

                GUIEnum.ToggleSel b = ((ToggleRMenuItem)sender).ToggleValue;
                if (b == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.Averaging.Type = AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.PerPoint;
                else
                    CurrentApp.Averaging.Type = AC_MiddleTierPublic.MTEnum.AveragingTypeEnum.PerSweep;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Errors here go to WriteErrorToEventLog rather than the console; SendCommit is still set
        /// in finally.
        /// </summary>
        private void traceSmoothingTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel b = ((ToggleRMenuItem)sender).ToggleValue;
                if (b == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.Smoothing.IsOn = false;
                else
                    ActiveTrace.Smoothing.IsOn = true;
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// EventArgs is cast through object to NumericItemEvent; if it is another type, the
        /// InvalidCastException is caught and logged. Convert.ToInt32 rounds to the nearest integer
        /// instead of truncating, so 2.6 becomes 3.
        /// </summary>
        private void averageFactorPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent evt = (NumericItemEvent)(object)e;
                CurrentApp.Averaging.AveragingFactor = Convert.ToInt32(evt.NumericVal);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// The percentage is narrowed to float before it reaches the trace's smoothing settings, so
        /// digits beyond float precision are dropped.
        /// </summary>
        private void smoothingPercentagePE_NumericValueChanged(object sender, EventArgs e)
        {

            try
            {
                NumericItemEvent evt = (NumericItemEvent)(object)e;
                ActiveTrace.Smoothing.Percentage = (float)evt.NumericVal;
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Asks the model to reset its averaging count; the new count reaches the label through
        /// AveragingCountEvent rather than being set here.
        /// </summary>
        private void resetAvgCntFunc_Click(object sender, EventArgs e)
        {
            try
            {
                CurrentApp.Averaging.ResetAvgCount();
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Converts the entered value to double and assigns it as the application IFBW; as with
        /// averaging, any failure is written to the console only.
        /// </summary>
        private void ifbwPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent evt = (NumericItemEvent)(object)e;
                double newVal = Convert.ToDouble(evt.NumericVal);
                CurrentApp.IFBWVal = newVal;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);

            }
            finally
            {
                this.SendCommit = true;
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container when it exists and disposing is true; the base
            // class then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-created items. Their order in rMenuStrip.Items, set in InitializeComponent,
        /// fixes the on-screen order: averaging, IFBW, then smoothing.
        /// </summary>
        private IContainer components = null;
        private ToggleRMenuItem averagingTO;
        private ToolStripSeparator averagingTOSeparator;
        private NumericRMenuItem averageFactorPE;
        private ToolStripSeparator averageFactorPESeparator;
        private ToggleRMenuItem averagingTypeTO;
        private ToolStripSeparator averagingTypeTOSeparator;
        private ToolStripSeparator resetAvgCntFuncSeparator;
        private GroupSeparator averagingSeparator;
        private ToggleRMenuItem traceSmoothingTO;
        private ToolStripSeparator traceSmoothingTOSeparator;
        private NumericRMenuItem smoothingPercentagePE;
        private ToolStripSeparator smoothingPercentagePESeparator;
        private GroupSeparator smoothingSeparator;
        /// <summary>
        /// This selection item serves as both the reset button and the display of the current sweep
        /// count.
        /// </summary>
        private SelectionRMenuItem resetAvgCntFunc;
        private NumericRMenuItem ifbwPE;
        private ToolStripSeparator ifbwPESeparator;
        private GroupSeparator ifbwGrpSeparator;
        /// <summary>
        /// Holds the read-only note text box; its visibility is always the opposite of the
        /// averaging items.
        /// </summary>
        private GroupBox AvgNoteGrpBox;
        private TextBox referToNewMenuNote;
        private MenuLabel smoothingPointsLO;

        /// <summary>
        /// Designer-generated layout: it builds each item, sets labels, limits and toggle captions,
        /// wires the click and value-changed handlers, and brackets the work with SuspendLayout and
        /// ResumeLayout. The Selection1 and Selection2 captions set here define what the click
        /// handlers and property setters mean by each toggle state.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AveragingMenuKrakatoa));
            this.averagingTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.averagingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.averageFactorPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.averageFactorPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.averagingTypeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.averagingTypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resetAvgCntFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.averagingSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.traceSmoothingTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.traceSmoothingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smoothingPercentagePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.smoothingPercentagePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smoothingSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.resetAvgCntFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.ifbwPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.ifbwPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ifbwGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.AvgNoteGrpBox = new System.Windows.Forms.GroupBox();
            this.referToNewMenuNote = new System.Windows.Forms.TextBox();
            this.smoothingPointsLO = new SolriFen.MenuComponents.MenuLabel();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.AvgNoteGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Averaging";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.averagingTO,
            this.averagingTOSeparator,
            this.averageFactorPE,
            this.averageFactorPESeparator,
            this.averagingTypeTO,
            this.averagingTypeTOSeparator,
            this.resetAvgCntFunc,
            this.resetAvgCntFuncSeparator,
            this.averagingSeparator,
            this.ifbwPE,
            this.ifbwPESeparator,
            this.ifbwGrpSeparator,
            this.traceSmoothingTO,
            this.traceSmoothingTOSeparator,
            this.smoothingPercentagePE,
            this.smoothingPointsLO,
            this.smoothingPercentagePESeparator,
            this.smoothingSeparator});
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Controls.Add(this.AvgNoteGrpBox);
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            this.scrollablePanel1.Controls.SetChildIndex(this.rMenuStrip, 0);
            this.scrollablePanel1.Controls.SetChildIndex(this.AvgNoteGrpBox, 0);
            // 
            // averagingTO
            // 
            this.averagingTO.ActiveItem = false;
            resources.ApplyResources(this.averagingTO, "averagingTO");
            this.averagingTO.HasAssociatedTable = false;
            this.averagingTO.Name = "averagingTO";
            this.averagingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.averagingTO.ParamLabel = "Averaging";
            this.averagingTO.RadioGroupName = null;
            this.averagingTO.RadioSelected = false;
            this.averagingTO.Rollover = false;
            this.averagingTO.ShowChecked = false;
            this.averagingTO.ShowHasSubMenu = false;
            this.averagingTO.ShowRadio = true;
            this.averagingTO.SubMenuName = null;
            this.averagingTO.TableName = null;
            this.averagingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.averagingTO.ToggleSel1 = "OFF";
            this.averagingTO.ToggleSel2 = "ON";
            this.averagingTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.averagingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.averagingTO.Click += new System.EventHandler(this.averagingTO_Click);
            // 
            // averagingTOSeparator
            // 
            this.averagingTOSeparator.Name = "averagingTOSeparator";
            resources.ApplyResources(this.averagingTOSeparator, "averagingTOSeparator");
            // 
            // averageFactorPE
            // 
            this.averageFactorPE.ActiveItem = false;
            resources.ApplyResources(this.averageFactorPE, "averageFactorPE");
            this.averageFactorPE.DecimalPlaces = 0;
            this.averageFactorPE.DecimalPlacesStr = "N0";
            this.averageFactorPE.DielectricVal = 1.000649;
            this.averageFactorPE.DNumericVal = 1D;
            this.averageFactorPE.HasAssociatedTable = false;
            this.averageFactorPE.LabelTrailingString = "";
            this.averageFactorPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.averageFactorPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.averageFactorPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averageFactorPE.Name = "averageFactorPE";
            this.averageFactorPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.averageFactorPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.averageFactorPE.ParamLabel = "Number of Averages";
            this.averageFactorPE.ParamLabelVal = "";
            this.averageFactorPE.PreceedingString = "";
            this.averageFactorPE.RadioGroupName = null;
            this.averageFactorPE.RadioSelected = false;
            this.averageFactorPE.Rollover = false;
            this.averageFactorPE.ShowChecked = false;
            this.averageFactorPE.ShowHasSubMenu = false;
            this.averageFactorPE.ShowRadio = true;
            this.averageFactorPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averageFactorPE.SubMenuName = null;
            this.averageFactorPE.TableName = null;
            this.averageFactorPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.averageFactorPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DefaultTerminationMode;
            this.averageFactorPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.averageFactorPE.TrailingString = "";
            this.averageFactorPE.NumericValueChanged += new System.EventHandler(this.averageFactorPE_NumericValueChanged);
            // 
            // averageFactorPESeparator
            // 
            this.averageFactorPESeparator.Name = "averageFactorPESeparator";
            resources.ApplyResources(this.averageFactorPESeparator, "averageFactorPESeparator");
            // 
            // averagingTypeTO
            // 
            this.averagingTypeTO.ActiveItem = false;
            resources.ApplyResources(this.averagingTypeTO, "averagingTypeTO");
            this.averagingTypeTO.HasAssociatedTable = false;
            this.averagingTypeTO.Name = "averagingTypeTO";
            this.averagingTypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.averagingTypeTO.ParamLabel = "Averaging Type";
            this.averagingTypeTO.RadioGroupName = null;
            this.averagingTypeTO.RadioSelected = false;
            this.averagingTypeTO.Rollover = false;
            this.averagingTypeTO.ShowChecked = false;
            this.averagingTypeTO.ShowHasSubMenu = false;
            this.averagingTypeTO.ShowRadio = true;
            this.averagingTypeTO.SubMenuName = null;
            this.averagingTypeTO.TableName = null;
            this.averagingTypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.averagingTypeTO.ToggleSel1 = "Per Point";
            this.averagingTypeTO.ToggleSel2 = "Per Sweep";
            this.averagingTypeTO.ToggleType = GUIEnum.ToggleType.PerPointPerSweep;
            this.averagingTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.averagingTypeTO.Click += new System.EventHandler(this.averagingTypeTO_Click);
            // 
            // averagingTypeTOSeparator
            // 
            this.averagingTypeTOSeparator.Name = "averagingTypeTOSeparator";
            resources.ApplyResources(this.averagingTypeTOSeparator, "averagingTypeTOSeparator");
            // 
            // resetAvgCntFuncSeparator
            // 
            this.resetAvgCntFuncSeparator.Name = "resetAvgCntFuncSeparator";
            resources.ApplyResources(this.resetAvgCntFuncSeparator, "resetAvgCntFuncSeparator");
            // 
            // averagingSeparator
            // 
            this.averagingSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.averagingSeparator.Name = "averagingSeparator";
            resources.ApplyResources(this.averagingSeparator, "averagingSeparator");
            // 
            // traceSmoothingTO
            // 
            this.traceSmoothingTO.ActiveItem = false;
            resources.ApplyResources(this.traceSmoothingTO, "traceSmoothingTO");
            this.traceSmoothingTO.HasAssociatedTable = false;
            this.traceSmoothingTO.Name = "traceSmoothingTO";
            this.traceSmoothingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceSmoothingTO.ParamLabel = "Trace Smoothing";
            this.traceSmoothingTO.RadioGroupName = null;
            this.traceSmoothingTO.RadioSelected = false;
            this.traceSmoothingTO.Rollover = false;
            this.traceSmoothingTO.ShowChecked = false;
            this.traceSmoothingTO.ShowHasSubMenu = false;
            this.traceSmoothingTO.ShowRadio = true;
            this.traceSmoothingTO.SubMenuName = null;
            this.traceSmoothingTO.TableName = null;
            this.traceSmoothingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceSmoothingTO.ToggleSel1 = "OFF";
            this.traceSmoothingTO.ToggleSel2 = "ON";
            this.traceSmoothingTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.traceSmoothingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.traceSmoothingTO.Click += new System.EventHandler(this.traceSmoothingTO_Click);
            // 
            // traceSmoothingTOSeparator
            // 
            this.traceSmoothingTOSeparator.Name = "traceSmoothingTOSeparator";
            resources.ApplyResources(this.traceSmoothingTOSeparator, "traceSmoothingTOSeparator");
            // 
            // smoothingPercentagePE
            // 
            this.smoothingPercentagePE.ActiveItem = false;
            resources.ApplyResources(this.smoothingPercentagePE, "smoothingPercentagePE");
            this.smoothingPercentagePE.DecimalPlaces = 2;
            this.smoothingPercentagePE.DecimalPlacesStr = "N2";
            this.smoothingPercentagePE.DielectricVal = 1.000649;
            this.smoothingPercentagePE.DNumericVal = 1D;
            this.smoothingPercentagePE.HasAssociatedTable = false;
            this.smoothingPercentagePE.LabelTrailingString = "%";
            this.smoothingPercentagePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.smoothingPercentagePE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.smoothingPercentagePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.smoothingPercentagePE.Name = "smoothingPercentagePE";
            this.smoothingPercentagePE.NumericVal = new decimal(new int[] {
            276447232,
            23283,
            0,
            917504});
            this.smoothingPercentagePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smoothingPercentagePE.ParamLabel = "Smoothing ";
            this.smoothingPercentagePE.ParamLabelVal = "";
            this.smoothingPercentagePE.PreceedingString = "";
            this.smoothingPercentagePE.RadioGroupName = null;
            this.smoothingPercentagePE.RadioSelected = false;
            this.smoothingPercentagePE.Rollover = false;
            this.smoothingPercentagePE.ShowChecked = false;
            this.smoothingPercentagePE.ShowHasSubMenu = false;
            this.smoothingPercentagePE.ShowRadio = true;
            this.smoothingPercentagePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.smoothingPercentagePE.SubMenuName = null;
            this.smoothingPercentagePE.TableName = null;
            this.smoothingPercentagePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.smoothingPercentagePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DefaultTerminationMode;
            this.smoothingPercentagePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.smoothingPercentagePE.TrailingString = "% of sweep";
            this.smoothingPercentagePE.NumericValueChanged += new System.EventHandler(this.smoothingPercentagePE_NumericValueChanged);
            // 
            // smoothingPercentagePESeparator
            // 
            this.smoothingPercentagePESeparator.Name = "smoothingPercentagePESeparator";
            resources.ApplyResources(this.smoothingPercentagePESeparator, "smoothingPercentagePESeparator");
            // 
            // smoothingSeparator
            // 
            this.smoothingSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.smoothingSeparator.Name = "smoothingSeparator";
            resources.ApplyResources(this.smoothingSeparator, "smoothingSeparator");
            // 
            // resetAvgCntFunc
            // 
            this.resetAvgCntFunc.ActiveItem = false;
            resources.ApplyResources(this.resetAvgCntFunc, "resetAvgCntFunc");
            this.resetAvgCntFunc.HasAssociatedTable = false;
            this.resetAvgCntFunc.Name = "resetAvgCntFunc";
            this.resetAvgCntFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.resetAvgCntFunc.ParamLabel = "Reset Avg Count";
            this.resetAvgCntFunc.RadioGroupName = null;
            this.resetAvgCntFunc.RadioSelected = false;
            this.resetAvgCntFunc.Rollover = false;
            this.resetAvgCntFunc.Selection = "0";
            this.resetAvgCntFunc.ShowChecked = false;
            this.resetAvgCntFunc.ShowHasSubMenu = false;
            this.resetAvgCntFunc.ShowRadio = true;
            this.resetAvgCntFunc.SubMenuName = null;
            this.resetAvgCntFunc.TableName = null;
            this.resetAvgCntFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.resetAvgCntFunc.Click += new System.EventHandler(this.resetAvgCntFunc_Click);
            // 
            // ifbwPE
            // 
            this.ifbwPE.ActiveItem = false;
            resources.ApplyResources(this.ifbwPE, "ifbwPE");
            this.ifbwPE.DecimalPlaces = 0;
            this.ifbwPE.DecimalPlacesStr = "N0";
            this.ifbwPE.DielectricVal = 1.000649;
            this.ifbwPE.DNumericVal = 1D;
            this.ifbwPE.HasAssociatedTable = false;
            this.ifbwPE.LabelTrailingString = "";
            this.ifbwPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ifbwPE.MaximumVal = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ifbwPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ifbwPE.Name = "ifbwPE";
            this.ifbwPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.ifbwPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ifbwPE.ParamLabel = "IFBW";
            this.ifbwPE.ParamLabelVal = "";
            this.ifbwPE.PreceedingString = "";
            this.ifbwPE.RadioGroupName = null;
            this.ifbwPE.RadioSelected = false;
            this.ifbwPE.Rollover = false;
            this.ifbwPE.ShowChecked = false;
            this.ifbwPE.ShowHasSubMenu = false;
            this.ifbwPE.ShowRadio = true;
            this.ifbwPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ifbwPE.SubMenuName = null;
            this.ifbwPE.TableName = null;
            this.ifbwPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.ifbwPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
            this.ifbwPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ifbwPE.TrailingString = "";
            this.ifbwPE.NumericValueChanged += new System.EventHandler(this.ifbwPE_NumericValueChanged);
            // 
            // ifbwPESeparator
            // 
            this.ifbwPESeparator.Name = "ifbwPESeparator";
            resources.ApplyResources(this.ifbwPESeparator, "ifbwPESeparator");
            // 
            // ifbwGrpSeparator
            // 
            this.ifbwGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ifbwGrpSeparator.Name = "ifbwGrpSeparator";
            resources.ApplyResources(this.ifbwGrpSeparator, "ifbwGrpSeparator");
            // 
            // AvgNoteGrpBox
            // 
            this.AvgNoteGrpBox.Controls.Add(this.referToNewMenuNote);
            resources.ApplyResources(this.AvgNoteGrpBox, "AvgNoteGrpBox");
            this.AvgNoteGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AvgNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
            this.AvgNoteGrpBox.Name = "AvgNoteGrpBox";
            this.AvgNoteGrpBox.TabStop = false;
            // 
            // referToNewMenuNote
            // 
            resources.ApplyResources(this.referToNewMenuNote, "referToNewMenuNote");
            this.referToNewMenuNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.referToNewMenuNote.ForeColor = System.Drawing.Color.Blue;
            this.referToNewMenuNote.Name = "referToNewMenuNote";
            this.referToNewMenuNote.ReadOnly = true;
            this.referToNewMenuNote.TabStop = false;
            // 
            // smoothingPointsLO
            // 
            resources.ApplyResources(this.smoothingPointsLO, "smoothingPointsLO");
            this.smoothingPointsLO.ForeColor = System.Drawing.Color.Blue;
            this.smoothingPointsLO.Name = "smoothingPointsLO";
            this.smoothingPointsLO.ParamLabel = " Points(s)";
            // 
            // AveragingMenuKrakatoa
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = GUIEnum.FrontPanelKeys.Average;
            this.MenuName = "AveragingMenuKrakatoa";
            this.Name = "AveragingMenuKrakatoa";
            this.Title = "Averaging";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.AvgNoteGrpBox.ResumeLayout(false);
            this.AvgNoteGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
