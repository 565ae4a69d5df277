/*
 * Mirrors the averaging, IFBW and trace-smoothing settings of CurrentApp and ActiveTrace into menu
 * items, and writes user edits back to them. Control runs both ways. Click and value-changed
 * handlers assign model properties and then set SendCommit. Model events come back through small
 * handlers that assign private properties, and those setters repaint the toggles, numeric items
 * and labels. SubscribeEvents(true) attaches every handler and then pulls the current values
 * through updateLocalVariables; SubscribeEvents(false) detaches the same handlers. The sweep type
 * decides whether the averaging and IFBW items are shown or replaced by a note group box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Private properties act as the display layer: their setters store the value and update the
    /// matching controls. They never write back to the model, which only the click and
    /// value-changed handlers do.
    /// </summary>
    public class AveragingMenu : BaseMenuControl
    {
        #region Private Data
        private bool averagingIsOn;
        private bool smoothingIsOn;
        private AveragingTypeEnum avgType;
        /// <summary>
        /// Set only in updateLocalVariables; later count events update the reset item's text
        /// directly and leave this field stale.
        /// </summary>
        private int averagingSweepCount;
        /// <summary>
        /// Starts at 1 until the first refresh replaces it with the active trace's point count.
        /// </summary>
        private int smoothingPoints = 1;
        private float smoothingPercentage = 0F;
        private SweepTypeEnum sweepType;

        #endregion

        #region Properties
        /// <summary>
        /// PhaseLockedLCA and InternalMixer hide the averaging and IFBW items and show the note
        /// box; every other sweep type shows the items and hides the box.
        /// </summary>
        private SweepTypeEnum SweepType
        {
            get
            {
                return sweepType;
            }
            set
            {
                sweepType = value;
                switch (value)
                {
                    case SweepTypeEnum.PhaseLockedLCA:
                    case SweepTypeEnum.InternalMixer:
                        this.disableEnableAveragingBaseOnSweepType(false);
                        break;
                    default:
                        this.disableEnableAveragingBaseOnSweepType(true);
                        break;

                }
            }
        }
        #region Enablers
        /// <summary>
        /// Passing true shows the averaging and IFBW items and hides AvgNoteGrpBox, while false
        /// does the reverse. The smoothing items are not touched, so they stay visible for every
        /// sweep type.
        /// </summary>
        private void disableEnableAveragingBaseOnSweepType(bool val)
        {
            this.averageFactorPE.Visible = val;
            this.averageFactorPESeparator.Visible = val;
            this.ifbwPE.Visible = val;
            this.ifbwPESeparator.Visible = val;
            this.averagingTO.Visible = val;
            this.averagingTOSeparator.Visible = val;
            this.averagingTypeTOSeparator.Visible = val;
            this.averagingSeparator.Visible = val;
            this.resetAvgCntFunc.Visible = val;
            this.resetAvgCntFuncSeparator.Visible = val;
            this.averagingTypeTO.Visible = val;
            this.averagingTypeTOSeparator.Visible = val;
            this.AvgNoteGrpBox.Visible = !val;
        }

        #endregion
        /// <summary>
        /// Per the designer labels, Selection2 is "ON" and Selection1 is "OFF", so true maps to
        /// Selection2.
        /// </summary>
        private bool SmoothingIsOn
        {
            get
            {
                return smoothingIsOn;
            }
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
        /// The float is widened to double for the numeric item, then UpdateTextBox is called so the
        /// shown text follows the new value.
        /// </summary>
        private float SmoothingPercentage
        {
            get
            {
                return smoothingPercentage;
            }
            set
            {
                smoothingPercentage = value;
                smoothingPercentagePE.DNumericVal = Convert.ToDouble(smoothingPercentage);
                UpdateTextBox();
            }
        }

        /// <summary>
        /// For example, a value of 5 makes the label read "5 Point(s)", replacing the designer text
        /// " Points(s)".
        /// </summary>
        private int SmoothingPoints
        {
            get
            {
                return smoothingPoints;
            }
            set
            {
                smoothingPoints = value;
                smoothingPointsLO.ParamLabel = smoothingPoints.ToString() + " Point(s)";
            }
        }

        /// <summary>
        /// The reset item is enabled only when averaging is on and the cached type is PerSweep.
        /// Because this reads avgType, the result depends on which of the two properties was set
        /// last.
        /// </summary>
        private bool AveragingIsOn
        {
            get
            {
                return averagingIsOn;
            }
            set
            {
                averagingIsOn = value;
                if (value)
                    averagingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    averagingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;

                if (averagingIsOn && AveragingType == AveragingTypeEnum.PerSweep)
                {
                    resetAvgCntFunc.Enabled = true;
                }
                else
                    resetAvgCntFunc.Enabled = false;
            }
        }

        /// <summary>
        /// PerPoint always disables the reset item. PerSweep enables it only if averaging is on and
        /// otherwise leaves Enabled as it was, relying on the AveragingIsOn setter to have disabled
        /// it when averaging is off.
        /// </summary>
        private AveragingTypeEnum AveragingType
        {
            get
            {
                return avgType;
            }
            set
            {
                avgType = value;

                if (value == AveragingTypeEnum.PerPoint)
                {
                    resetAvgCntFunc.Enabled = false;
                    averagingTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    if (averagingIsOn)
                    {
                        resetAvgCntFunc.Enabled = true;
                    }
                    averagingTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }
        #endregion

        #region Local

        /// <summary>
        /// Order matters here. SweepType runs first so visibility is settled, and AveragingIsOn is
        /// set before AveragingType so the type setter sees the current on/off state. Example: on,
        /// then PerSweep leaves reset enabled; off, then PerSweep leaves it disabled.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SweepType = CurrentApp.SweepType;
            this.AveragingIsOn = this.CurrentApp.Averaging.AveragingIsOn;
            this.averageFactorPE.DNumericVal = this.CurrentApp.Averaging.AveragingFactor;
            this.ifbwPE.DNumericVal = this.CurrentApp.IFBWVal;
            this.AveragingType = this.CurrentApp.Averaging.Type;
            this.averagingSweepCount = CurrentApp.Averaging.AveragingSweepCount;
            // The sweep count is shown as the reset item's selection text, so a count of 12
            // displays as "12".
            this.resetAvgCntFunc.Selection = averagingSweepCount.ToString();

            //Smoothing params
            this.SmoothingIsOn = ActiveTrace.Smoothing.IsOn;
            this.SmoothingPercentage = ActiveTrace.Smoothing.Percentage;
            this.SmoothingPoints = ActiveTrace.Smoothing.SmoothingPoints;
            base.updateLocalVariables();
        }

        /// <summary>
        /// Removal with fresh delegates works because C# delegate equality compares target and
        /// method. After subscribing, the refresh catches any changes made while the handlers were
        /// detached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.IFBWValEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(CurrentApp_IFBWValEvent);
                CurrentApp.Averaging.AveragingCountEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingCountEvent);
                CurrentApp.Averaging.AveragingModeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Averaging_AveragingModeEvent);
                CurrentApp.Averaging.AveragingFactorEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingFactorEvent);
                CurrentApp.Averaging.AveragingTypeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AveragingTypeEnum>>(Averaging_AveragingTypeEvent);
                ActiveTrace.Smoothing.SmoothingPercentageEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(Smoothing_SmoothingPercentageEvent);
                ActiveTrace.Smoothing.SmoothingIsOnChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Smoothing_SmoothingIsOnChangedEvent);
                ActiveTrace.Smoothing.SmoothingPointsChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Smoothing_SmoothingPointsChangedEvent);
                this.CurrentApp.SweepTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                // Runs after attaching, so a change raised during the refresh still reaches a
                // handler.
                updateLocalVariables();
            }
            else
            {
                CurrentApp.IFBWValEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(CurrentApp_IFBWValEvent);
                CurrentApp.Averaging.AveragingCountEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingCountEvent);
                CurrentApp.Averaging.AveragingModeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Averaging_AveragingModeEvent);
                CurrentApp.Averaging.AveragingFactorEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Averaging_AveragingFactorEvent);
                CurrentApp.Averaging.AveragingTypeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AveragingTypeEnum>>(Averaging_AveragingTypeEvent);
                ActiveTrace.Smoothing.SmoothingPercentageEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(Smoothing_SmoothingPercentageEvent);
                ActiveTrace.Smoothing.SmoothingIsOnChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(Smoothing_SmoothingIsOnChangedEvent);
                ActiveTrace.Smoothing.SmoothingPointsChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(Smoothing_SmoothingPointsChangedEvent);
                this.CurrentApp.SweepTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            }

        }

        /// <summary>
        /// Each of these handlers routes the event value through a private property or control so
        /// model changes repaint the menu.
        /// </summary>
        private void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
        }

        private void Averaging_AveragingTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.AveragingTypeEnum> e)
        {
            AveragingType = e.ParamValue;
        }

        /// <summary>
        /// No cached field exists for the factor; the numeric item itself holds the value.
        /// </summary>
        private void Averaging_AveragingFactorEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            this.averageFactorPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        private void Averaging_AveragingModeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            AveragingIsOn = e.ParamValue;
        }

        /// <summary>
        /// Only the displayed count changes here; averagingSweepCount keeps the value from the last
        /// refresh.
        /// </summary>
        private void Averaging_AveragingCountEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            resetAvgCntFunc.Selection = e.ParamValue.ToString();
        }

        private void CurrentApp_IFBWValEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            this.ifbwPE.DNumericVal = e.ParamValue;
            this.UpdateTextBox();
        }
        private void Smoothing_SmoothingPointsChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            SmoothingPoints = e.ParamValue;
        }

        private void Smoothing_SmoothingIsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            SmoothingIsOn = e.ParamValue;
        }

        private void Smoothing_SmoothingPercentageEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float> e)
        {
            SmoothingPercentage = e.ParamValue;
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// The sender is cast to read its toggle state: Selection1 ("OFF") turns averaging off, and
        /// any other value turns it on. A failed cast or model error is written to the console, and
        /// SendCommit is still set in the finally block.
        /// </summary>
        private void averagingTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel val = ((ToggleRMenuItem)sender).ToggleValue;
                if (val == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.Averaging.AveragingIsOn = false;
                else CurrentApp.Averaging.AveragingIsOn = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 ("Per Point") maps to PerPoint and anything else to PerSweep; the display
        /// updates when the model raises its type event.
        /// </summary>
        private void averagingTypeTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel val = ((ToggleRMenuItem)sender).ToggleValue;
                if (val == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.Averaging.Type = AveragingTypeEnum.PerPoint;
                else CurrentApp.Averaging.Type = AveragingTypeEnum.PerSweep;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Unlike the averaging handlers, errors here go to WriteErrorToEventLog rather than the
        /// console.
        /// </summary>
        private void traceSmoothingTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel val = ((ToggleRMenuItem)sender).ToggleValue;
                if (val == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.Smoothing.IsOn = false;
                else ActiveTrace.Smoothing.IsOn = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Convert.ToInt32 on a decimal rounds to nearest with ties to even, so 2.5 becomes 2 and
        /// 3.5 becomes 4. An exception, such as a failed cast of the event args, is logged.
        /// </summary>
        private void averageFactorPE_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                NumericItemEvent nie = (NumericItemEvent)e;
                CurrentApp.Averaging.AveragingFactor = Convert.ToInt32(nie.NumericVal);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Narrowing the decimal to float can change the last digits; the value stored is the
        /// nearest float.
        /// </summary>
        private void smoothingPercentagePE_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                NumericItemEvent nie = (NumericItemEvent)e;
                ActiveTrace.Smoothing.Percentage = (float)nie.NumericVal;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// The displayed count is not touched here; it changes only through
        /// Averaging_AveragingCountEvent.
        /// </summary>
        private void resetAvgCntFunc_Click(object sender, EventArgs e)
        {
            try
            {
                CurrentApp.Averaging.ResetAvgCount();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }


        /// <summary>
        /// The decimal from the event is converted to double before it is assigned to
        /// CurrentApp.IFBWVal.
        /// </summary>
        private void ifbwPE_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                NumericItemEvent nie = (NumericItemEvent)e;
                double ifbwVal = Convert.ToDouble(nie.NumericVal);
                CurrentApp.IFBWVal = ifbwVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// The designer container is disposed only on an explicit dispose; the base class handles
        /// the rest in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SolriFen.MenuComponents.ToggleRMenuItem averagingTO;
        private System.Windows.Forms.ToolStripSeparator averagingTOSeparator;
        private SolriFen.MenuComponents.NumericRMenuItem averageFactorPE;
        private System.Windows.Forms.ToolStripSeparator averageFactorPESeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem averagingTypeTO;
        private System.Windows.Forms.ToolStripSeparator averagingTypeTOSeparator;
        private System.Windows.Forms.ToolStripSeparator resetAvgCntFuncSeparator;
        private SolriFen.MenuComponents.GroupSeparator averagingSeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem traceSmoothingTO;
        private System.Windows.Forms.ToolStripSeparator traceSmoothingTOSeparator;
        private SolriFen.MenuComponents.NumericRMenuItem smoothingPercentagePE;
        private System.Windows.Forms.ToolStripSeparator smoothingPercentagePESeparator;
        private SolriFen.MenuComponents.GroupSeparator smoothingSeparator;
        /// <summary>
        /// Serves both as a count display, through its Selection text, and as the button that
        /// resets the count.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem resetAvgCntFunc;
        private SolriFen.MenuComponents.NumericRMenuItem ifbwPE;
        private System.Windows.Forms.ToolStripSeparator ifbwPESeparator;
        private SolriFen.MenuComponents.GroupSeparator ifbwGrpSeparator;
        /// <summary>
        /// Shown in place of the averaging items when the sweep type hides them; it holds a
        /// read-only text box.
        /// </summary>
        private System.Windows.Forms.GroupBox AvgNoteGrpBox;
        private System.Windows.Forms.TextBox referToNewMenuNote;
        private SolriFen.MenuComponents.MenuLabel smoothingPointsLO;

        /// <summary>
        /// Only builds the controls; model values are pulled later, when SubscribeEvents(true)
        /// runs.
        /// </summary>
        public AveragingMenu()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary>
        /// The AddRange order sets the on-screen order: the averaging group, then IFBW, then
        /// smoothing, each closed by a group separator.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AveragingMenu));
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
            this.averagingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.averagingTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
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
            this.averageFactorPE.DielectricVal = 1.000649D;
            this.averageFactorPE.DNumericVal = 1F;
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
            this.averageFactorPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Hex;
            this.averageFactorPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Quote;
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
            this.averagingTypeTO.ToggleType = SolriFen.GUIEnum.ToggleType.PerPointPerSweep;
            this.averagingTypeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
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
            this.traceSmoothingTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.traceSmoothingTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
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
            this.smoothingPercentagePE.DielectricVal = 1.000649D;
            this.smoothingPercentagePE.DNumericVal = 1F;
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
            this.smoothingPercentagePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Hex;
            this.smoothingPercentagePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Quote;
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
            this.ifbwPE.DielectricVal = 1.000649D;
            this.ifbwPE.DNumericVal = 1F;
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
            this.ifbwPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Hex;
            this.ifbwPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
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
            // AveragingMenu
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Average;
            this.MenuName = "AveragingMenu";
            this.Name = "AveragingMenu";
            this.Title = "Averaging";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.AvgNoteGrpBox.ResumeLayout(false);
            this.AvgNoteGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
