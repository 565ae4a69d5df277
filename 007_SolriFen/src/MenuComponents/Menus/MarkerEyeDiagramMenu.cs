/*
 * Drives an "Eye Statistics" menu for the active trace's eye diagram: amplitude and time
 * statistics toggles, a readout position item, and a rise/fall time low percentage entry beside a
 * read-only high percentage. User edits are written into the active trace's EyeDiagram statistic
 * objects, and the change events those objects raise come back through the private property
 * setters, which update the menu items. SubscribeEvents and TraceCollection_ActiveTraceChangeEvent
 * attach the eye handlers only when the eye option is available, and then reload state with
 * updateLocalVariables. A stored delegate removes handlers from the previous eye diagram before
 * they are attached to a new one. When the eye diagram is switched off, the menu controller moves
 * to "MarkerMenu".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class MarkerEyeDiagramMenu : BaseMenuControl
    {
        private System.ComponentModel.IContainer components = null;
        private ToggleRMenuItem amplitudeRelatedTO;
        private System.Windows.Forms.ToolStripSeparator amplitudeRelatedTOSeparator;
        private SubRMenuItem ampSetup;
        private System.Windows.Forms.ToolStripSeparator ampSetupSeparator;
        private ToggleRMenuItem timeRelatedTO;
        private System.Windows.Forms.ToolStripSeparator timeRelatedTOSeparator;
        private SubRMenuItem timeSetup;
        private System.Windows.Forms.ToolStripSeparator timeSetupSeparator;
        private SelectionRMenuItem displayReadoutsPos;
        private System.Windows.Forms.ToolStripSeparator readoutsPosSeparator;
        private SubRMenuItem mrkrSetupSub;
        private System.Windows.Forms.ToolStripSeparator mrkrSetupSubSeparator;
        private MenuLabel RiseFallTimeMenuLabel;
        private System.Windows.Forms.ToolStripSeparator RiseFallTimeMenuLabelSeparator;
        private NumericRMenuItem RiseFallTimeLowPercentagePE;
        private System.Windows.Forms.ToolStripSeparator RiseFallTimeLowPercentagePESeparator;
        private NumericRMenuItem RiseFallTimeHighPercentagePE;
        private System.Windows.Forms.ToolStripSeparator RiseFallTimeHighPercentagePESeparator;

        /// <summary>
        /// Backing fields that mirror the eye statistic settings; each one is written only through
        /// its property, so the matching menu item stays in step with it.
        /// </summary>
        private bool isAmpliudeDisplayStatistic = false;
        private bool isTimeDisplayStatistic = false;
        private MTEnum.MarkerLocation displayReadoutPos = MTEnum.MarkerLocation.UpperLeft;
        private float riseFallTimeHighPercentage;
        private float riseFallTimeLowPercentage;
        /// <summary>
        /// Holds the handler removal for the eye diagram last attached, or null when none is
        /// attached; it captures that object, so handlers come off the old trace even after
        /// ActiveTrace has moved on.
        /// </summary>
        private MethodInvoker detachEyeEvents;
        /// <summary>
        /// Unlike the low setter, this one pushes the value into the disabled display item but does
        /// not call UpdateTextBox.
        /// </summary>
        public float RiseFallTimeHighPercentage
        {
            get { return riseFallTimeHighPercentage; }
            set
            {
                riseFallTimeHighPercentage = value;
                RiseFallTimeHighPercentagePE.DNumericVal = Convert.ToDouble(riseFallTimeHighPercentage);
            }
        }
        /// <summary>
        /// Updates the editable low item and then calls UpdateTextBox; the event handler sets this
        /// after the high value so that call sees both new values.
        /// </summary>
        private float RiseFallTimeLowPercentage
        {
            get { return riseFallTimeLowPercentage; }
            set
            {
                riseFallTimeLowPercentage = value;
                RiseFallTimeLowPercentagePE.DNumericVal = Convert.ToDouble(riseFallTimeLowPercentage);
                UpdateTextBox();
            }
        }

		/// <summary>
		/// Maps true to Selection2 and false to Selection1, which InitializeComponent labels "ON"
		/// and "OFF".
		/// </summary>
		private bool IsAmpliudeDisplayStatistic
        {
            get { return isAmpliudeDisplayStatistic; }
            set 
            { 
                isAmpliudeDisplayStatistic = value;
                if (value)
                {
                    this.amplitudeRelatedTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    this.amplitudeRelatedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

		private bool IsTimeDisplayStatistic
        {
            get { return isTimeDisplayStatistic; }
            set 
            { 
                isTimeDisplayStatistic = value;
                if (value)
                {
                    this.timeRelatedTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    this.timeRelatedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Stores the location and then refreshes the selection text, so GetDisplayReadoutPosStr
        /// reads the new value.
        /// </summary>
        private MTEnum.MarkerLocation DisplayReadoutPos
        {
            get { return displayReadoutPos; }
            set
            {
                displayReadoutPos = value;
                this.displayReadoutsPos.Selection = GetDisplayReadoutPosStr();
            }
        }

        /// <summary>
        /// Turns the stored location into the selection label; any value not listed falls back to
        /// "Upper Left", the same text the item starts with.
        /// </summary>
        private String GetDisplayReadoutPosStr()
        {
            switch (displayReadoutPos)
            {
                case MTEnum.MarkerLocation.Off:
                    return "Display Off";
                case MTEnum.MarkerLocation.LowerLeft:
                    return "Lower Left";
                case MTEnum.MarkerLocation.LowerRight:
                    return "Lower Right";
                case MTEnum.MarkerLocation.UpperLeft:
                    return "Upper Left";
                case MTEnum.MarkerLocation.UpperRight:
                    return "Upper Right";
                case MTEnum.MarkerLocation.Custom:
                    return "Custom";

                default:
                    return "Upper Left";
            }

        }


		/// <summary>
		/// High % is shown but not editable; users change only the low value, and the label states
		/// how the high value relates to it.
		/// </summary>
		public MarkerEyeDiagramMenu()
        {
			InitializeComponent();

            this.RiseFallTimeMenuLabel.Text = "Rise/Fall Time" + Environment.NewLine + "% Definitions";
            this.RiseFallTimeHighPercentagePE.Enabled = false;
            this.RiseFallTimeHighPercentagePE.ParamLabel = "High % = 100-Low%";
		}

        /// <summary>
        /// Pulls current state from the active trace into the menu. Rise/fall values come from
        /// EyeStatisticInfo while the rest come from ActiveEyeStatisticInfo. Callers invoke it only
        /// after checking EyeDiagramOptionAvailable.
        /// </summary>
        protected override void updateLocalVariables()
        {
            IsAmpliudeDisplayStatistic = ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.IsAmplitudeStatisticDisplay;
            IsTimeDisplayStatistic = ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.IsTimeStatisticDisplay;
            DisplayReadoutPos = ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.DisplayReadoutPosition;
            RiseFallTimeHighPercentage= ActiveTrace.EyeDiagram.EyeStatisticInfo.RiseTimeHighPercentage;
            RiseFallTimeLowPercentage= ActiveTrace.EyeDiagram.EyeStatisticInfo.RiseTimeLowPercentage;
        }

        /// <summary>
        /// On subscribe it attaches eye handlers and refreshes when the option is available. On
        /// unsubscribe it removes them from whatever trace is active now; removing a new delegate
        /// works because delegates compare equal by target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += 
                    new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                if (ActiveTrace.EyeDiagramOptionAvailable)
                { 
                    AttachEyeEvents();
					updateLocalVariables();
                }
            }
            else
            {
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -=
                    new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                if(ActiveTrace.EyeDiagramOptionAvailable)
                { 
                    ActiveTrace.EyeDiagram.EyeDiagramIsOnChangedEvent -=
                        new EventHandler<TwoParamEventArgs<bool, MTEnum.TDModeEnum>>(EyeDiagram_EyeDiagramIsOnChangedEvent);
                    ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.IsAmplitudeStatisticDisplayChangeEvent -=
                        new EventHandler<OneParamEventArg<bool>>(EyeStatisticInfo_IsAmplitudeStatisticDisplayChangeEvent);
                    ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.IsTimeStatisticDisplayChangeEvent -= 
                        new EventHandler<OneParamEventArg<bool>>(EyeStatisticInfo_IsTimeStatisticDisplayChangeEvent);
                    ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.EyeMarkerLocationChangeEvent -= 
                        new EventHandler<MarkerEventArgs<MTEnum.MarkerLocation>>(EyeStatisticInfo_EyeMarkerLocationChangeEvent);
                    ActiveTrace.EyeDiagram.EyeStatisticInfo.RiseFallTimeDefinitionChangeEvent -=
                        new EventHandler<TwoParamEventArgs<float, float>>(EyeStatisticInfo_RiseFallTimeDefinitionChangeEvent);
                }
            }
        }

        /// <summary>
        /// The eye diagram is read once into a local so the detach delegate refers to the same
        /// object. ActiveEyeStatisticInfo, however, is looked up again when the delegate runs, so
        /// it resolves to that diagram's current statistic info at that time.
        /// </summary>
        private void AttachEyeEvents()
        {
            var eyeDiagram = ActiveTrace.EyeDiagram;
            eyeDiagram.EyeDiagramIsOnChangedEvent += 
                new EventHandler<TwoParamEventArgs<bool, MTEnum.TDModeEnum>>(EyeDiagram_EyeDiagramIsOnChangedEvent);
            eyeDiagram.ActiveEyeStatisticInfo.IsAmplitudeStatisticDisplayChangeEvent +=
                new EventHandler<OneParamEventArg<bool>>(EyeStatisticInfo_IsAmplitudeStatisticDisplayChangeEvent);
            eyeDiagram.ActiveEyeStatisticInfo.IsTimeStatisticDisplayChangeEvent += 
                new EventHandler<OneParamEventArg<bool>>(EyeStatisticInfo_IsTimeStatisticDisplayChangeEvent);
            eyeDiagram.ActiveEyeStatisticInfo.EyeMarkerLocationChangeEvent += 
                new EventHandler<MarkerEventArgs<MTEnum.MarkerLocation>>(EyeStatisticInfo_EyeMarkerLocationChangeEvent);
            eyeDiagram.EyeStatisticInfo.RiseFallTimeDefinitionChangeEvent +=
                new EventHandler<TwoParamEventArgs<float, float>>(EyeStatisticInfo_RiseFallTimeDefinitionChangeEvent);
            detachEyeEvents = delegate
            {
                eyeDiagram.EyeDiagramIsOnChangedEvent -=
                    new EventHandler<TwoParamEventArgs<bool, MTEnum.TDModeEnum>>(EyeDiagram_EyeDiagramIsOnChangedEvent);
                eyeDiagram.ActiveEyeStatisticInfo.IsAmplitudeStatisticDisplayChangeEvent -=
                    new EventHandler<OneParamEventArg<bool>>(EyeStatisticInfo_IsAmplitudeStatisticDisplayChangeEvent);
                eyeDiagram.ActiveEyeStatisticInfo.IsTimeStatisticDisplayChangeEvent -=
                    new EventHandler<OneParamEventArg<bool>>(EyeStatisticInfo_IsTimeStatisticDisplayChangeEvent);
                eyeDiagram.ActiveEyeStatisticInfo.EyeMarkerLocationChangeEvent -=
                    new EventHandler<MarkerEventArgs<MTEnum.MarkerLocation>>(EyeStatisticInfo_EyeMarkerLocationChangeEvent);
                eyeDiagram.EyeStatisticInfo.RiseFallTimeDefinitionChangeEvent -=
                    new EventHandler<TwoParamEventArgs<float, float>>(EyeStatisticInfo_RiseFallTimeDefinitionChangeEvent);
            };
        }

        /// <summary>
        /// Arg1 carries the low percentage and Arg2 the high; high is assigned first so the low
        /// setter's UpdateTextBox runs last.
        /// </summary>
        void EyeStatisticInfo_RiseFallTimeDefinitionChangeEvent(object sender, TwoParamEventArgs<float, float> e)
        {
            RiseFallTimeHighPercentage = e.Arg2;
            RiseFallTimeLowPercentage = e.Arg1;
        }

        void EyeStatisticInfo_IsAmplitudeStatisticDisplayChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            IsAmpliudeDisplayStatistic = e.Arg1;
        }

        void EyeStatisticInfo_IsTimeStatisticDisplayChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            IsTimeDisplayStatistic = e.Arg1;
        }

        void EyeStatisticInfo_EyeMarkerLocationChangeEvent(object sender, MarkerEventArgs<MTEnum.MarkerLocation> e)
        {
            DisplayReadoutPos = e.ParamValue;
        }


        /// <summary>
        /// Arg1 false means the eye diagram was turned off, which leaves this menu with nothing to
        /// show, so control returns to the marker menu.
        /// </summary>
        void EyeDiagram_EyeDiagramIsOnChangedEvent(object sender, TwoParamEventArgs<bool, MTEnum.TDModeEnum> e)
        {
            if (!e.Arg1)
            { 
                sMenuCntrller.ChangeActiveMenu("MarkerMenu");
            }
        }

        /// <summary>
        /// The plain EventArgs must be a ThreeParamEventArgs&lt;MTEnum.TraceEnum&gt;, or the cast
        /// throws. Old handlers are removed first so they don't fire twice. The new trace is looked
        /// up by ParamValue: if its eye diagram is off the menu switches and nothing is reattached,
        /// otherwise handlers are attached when ActiveTrace has the option.
        /// </summary>
        void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.TraceEnum> tArgs = (ThreeParamEventArgs<MTEnum.TraceEnum>)e;
            if (detachEyeEvents != null)
            {
                detachEyeEvents();
                detachEyeEvents = null;
            }
            if (CurrentApp.TraceCollection[tArgs.ParamValue].EyeDiagramOn == false)
            { 
                sMenuCntrller.ChangeActiveMenu("MarkerMenu");
            }
            else if (ActiveTrace.EyeDiagramOptionAvailable)
            {
                AttachEyeEvents();
                updateLocalVariables();
            }
        }

        /// <summary>
        /// Selection1 writes false and any other selection writes true. Failures are only printed
        /// to the console, and SendCommit is set in finally, so it is set even when the write
        /// throws.
        /// </summary>
        private void amplitudeRelatedTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleSelection = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleSelection == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.IsAmplitudeStatisticDisplay = false;
                else
                    ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.IsAmplitudeStatisticDisplay = true;
            }
            catch (Exception aex)
            {
                Console.WriteLine(aex.Message);
            }
            finally
            {
				SendCommit = true;
			}
        }

		/// <summary>
		/// Same pattern as the amplitude toggle, applied to the time statistics flag.
		/// </summary>
		private void timeRelatedTO_Click(object sender, EventArgs e)
		{
			try
			{
                GUIEnum.ToggleSel toggleSelection = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleSelection == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.IsTimeStatisticDisplay = false;
                else
                    ActiveTrace.EyeDiagram.ActiveEyeStatisticInfo.IsTimeStatisticDisplay = true;
			}
			catch (Exception aex)
			{
				Console.WriteLine(aex.Message);
			}
			finally
			{
				SendCommit = true;
			}
		}

        /// <summary>
        /// The decimal entered is narrowed to float and stored as the low rise time percentage; the
        /// item allows 1 to 49. An argument rejection is logged as info, and any other error is
        /// logged as an error; SendCommit is set either way.
        /// </summary>
        private void RiseFallTimeLowPercentagePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ne = (NumericItemEvent)e;
                ActiveTrace.EyeDiagram.EyeStatisticInfo.RiseTimeLowPercentage = (float)ne.NumericVal;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vnaArgEx)
            {
                WriteInfoToEventLog(vnaArgEx);
            }
            catch (Exception aex)
            {
                WriteErrorToEventLog(aex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the items. The strip order puts the rise/fall group ahead of display
        /// position and marker setup, which differs from the field order. Low ranges over 1 to 49
        /// and high over 50 to 99, which fits the label High = 100 − Low: low 1 pairs with 99, and
        /// low 10 pairs with the starting high of 90. Only the low item and the two toggles get
        /// handlers; the setup and position items open submenus by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.amplitudeRelatedTO = new ToggleRMenuItem();
            this.amplitudeRelatedTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ampSetup = new SubRMenuItem();
            this.ampSetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeRelatedTO = new ToggleRMenuItem();
            this.timeRelatedTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeSetup = new SubRMenuItem();
            this.timeSetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.displayReadoutsPos = new SelectionRMenuItem();
            this.readoutsPosSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkrSetupSub = new SubRMenuItem();
            this.mrkrSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.RiseFallTimeMenuLabel = new MenuLabel();
            this.RiseFallTimeMenuLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.RiseFallTimeLowPercentagePE = new NumericRMenuItem();
            this.RiseFallTimeLowPercentagePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.RiseFallTimeHighPercentagePE = new NumericRMenuItem();
            this.RiseFallTimeHighPercentagePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Eye Statistics";
            this.menuTitleStrip.Size = new System.Drawing.Size(263, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.amplitudeRelatedTO,
            this.amplitudeRelatedTOSeparator,
            this.ampSetup,
            this.ampSetupSeparator,
            this.timeRelatedTO,
            this.timeRelatedTOSeparator,
            this.timeSetup,
            this.timeSetupSeparator,
            this.RiseFallTimeMenuLabel,
            this.RiseFallTimeMenuLabelSeparator,
            this.RiseFallTimeLowPercentagePE,
            this.RiseFallTimeLowPercentagePESeparator,
            this.RiseFallTimeHighPercentagePE,
            this.RiseFallTimeHighPercentagePESeparator,
            this.displayReadoutsPos,
            this.readoutsPosSeparator,
            this.mrkrSetupSub,
            this.mrkrSetupSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(263, 592);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(263, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(263, 709);
            // 
            // amplitudeRelatedTO
            // 
            this.amplitudeRelatedTO.ActiveItem = false;
            this.amplitudeRelatedTO.AutoSize = false;
            this.amplitudeRelatedTO.HasAssociatedTable = false;
            this.amplitudeRelatedTO.Name = "amplitudeRelatedTO";
            this.amplitudeRelatedTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.amplitudeRelatedTO.ParamLabel = "Amplitude Related";
            this.amplitudeRelatedTO.RadioGroupName = null;
            this.amplitudeRelatedTO.RadioSelected = false;
            this.amplitudeRelatedTO.Rollover = false;
            this.amplitudeRelatedTO.ShowChecked = false;
            this.amplitudeRelatedTO.ShowHasSubMenu = false;
            this.amplitudeRelatedTO.ShowRadio = true;
            this.amplitudeRelatedTO.Size = new System.Drawing.Size(198, 58);
            this.amplitudeRelatedTO.SubMenuName = null;
            this.amplitudeRelatedTO.TableName = null;
            this.amplitudeRelatedTO.Text = "Amplitude Related";
            this.amplitudeRelatedTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.amplitudeRelatedTO.ToggleSel1 = "OFF";
            this.amplitudeRelatedTO.ToggleSel2 = "ON";
            this.amplitudeRelatedTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.amplitudeRelatedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.amplitudeRelatedTO.Click += new System.EventHandler(this.amplitudeRelatedTO_Click);
            // 
            // amplitudeRelatedTOSeparator
            // 
            this.amplitudeRelatedTOSeparator.Name = "amplitudeRelatedTOSeparator";
            this.amplitudeRelatedTOSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // ampSetup
            // 
            this.ampSetup.ActiveItem = false;
            this.ampSetup.AutoSize = false;
            this.ampSetup.DoubleClickEnabled = true;
            this.ampSetup.HasAssociatedTable = false;
            this.ampSetup.Name = "ampSetup";
            this.ampSetup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ampSetup.ParamLabel = "Amplitude Setup";
            this.ampSetup.RadioGroupName = null;
            this.ampSetup.RadioSelected = false;
            this.ampSetup.Rollover = false;
            this.ampSetup.ShowChecked = false;
            this.ampSetup.ShowHasSubMenu = true;
            this.ampSetup.ShowRadio = true;
            this.ampSetup.Size = new System.Drawing.Size(198, 58);
            this.ampSetup.SubMenuName = "MarkerEyeAmpSetupMenu";
            this.ampSetup.TableName = null;
            this.ampSetup.Text = "Amplitude Setup";
            this.ampSetup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ampSetupSeparator
            // 
            this.ampSetupSeparator.Name = "ampSetupSeparator";
            this.ampSetupSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // timeRelatedTO
            // 
            this.timeRelatedTO.ActiveItem = false;
            this.timeRelatedTO.AutoSize = false;
            this.timeRelatedTO.HasAssociatedTable = false;
            this.timeRelatedTO.Name = "timeRelatedTO";
            this.timeRelatedTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeRelatedTO.ParamLabel = "Time Related";
            this.timeRelatedTO.RadioGroupName = null;
            this.timeRelatedTO.RadioSelected = false;
            this.timeRelatedTO.Rollover = false;
            this.timeRelatedTO.ShowChecked = false;
            this.timeRelatedTO.ShowHasSubMenu = false;
            this.timeRelatedTO.ShowRadio = true;
            this.timeRelatedTO.Size = new System.Drawing.Size(198, 58);
            this.timeRelatedTO.SubMenuName = null;
            this.timeRelatedTO.TableName = null;
            this.timeRelatedTO.Text = "Time Related";
            this.timeRelatedTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timeRelatedTO.ToggleSel1 = "OFF";
            this.timeRelatedTO.ToggleSel2 = "ON";
            this.timeRelatedTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.timeRelatedTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.timeRelatedTO.Click += new System.EventHandler(this.timeRelatedTO_Click);
            // 
            // timeRelatedTOSeparator
            // 
            this.timeRelatedTOSeparator.Name = "timeRelatedTOSeparator";
            this.timeRelatedTOSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // timeSetup
            // 
            this.timeSetup.ActiveItem = false;
            this.timeSetup.AutoSize = false;
            this.timeSetup.DoubleClickEnabled = true;
            this.timeSetup.HasAssociatedTable = false;
            this.timeSetup.Name = "timeSetup";
            this.timeSetup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeSetup.ParamLabel = "Time Setup";
            this.timeSetup.RadioGroupName = null;
            this.timeSetup.RadioSelected = false;
            this.timeSetup.Rollover = false;
            this.timeSetup.ShowChecked = false;
            this.timeSetup.ShowHasSubMenu = true;
            this.timeSetup.ShowRadio = true;
            this.timeSetup.Size = new System.Drawing.Size(198, 58);
            this.timeSetup.SubMenuName = "MarkerEyeTimeSetupMenu";
            this.timeSetup.TableName = null;
            this.timeSetup.Text = "Time Setup";
            this.timeSetup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // timeSetupSeparator
            // 
            this.timeSetupSeparator.Name = "timeSetupSeparator";
            this.timeSetupSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // displayReadoutsPos
            // 
            this.displayReadoutsPos.ActiveItem = false;
            this.displayReadoutsPos.AutoSize = false;
            this.displayReadoutsPos.HasAssociatedTable = false;
            this.displayReadoutsPos.Name = "displayReadoutsPos";
            this.displayReadoutsPos.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayReadoutsPos.ParamLabel = "Display Position";
            this.displayReadoutsPos.RadioGroupName = null;
            this.displayReadoutsPos.RadioSelected = false;
            this.displayReadoutsPos.Rollover = false;
            this.displayReadoutsPos.Selection = "Upper Left";
            this.displayReadoutsPos.ShowChecked = false;
            this.displayReadoutsPos.ShowHasSubMenu = true;
            this.displayReadoutsPos.ShowRadio = true;
            this.displayReadoutsPos.Size = new System.Drawing.Size(198, 58);
            this.displayReadoutsPos.SubMenuName = "EyeMarkerReadoutLocMenu";
            this.displayReadoutsPos.TableName = null;
            this.displayReadoutsPos.Text = "Display Position";
            this.displayReadoutsPos.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // readoutsPosSeparator
            // 
            this.readoutsPosSeparator.Name = "readoutsPosSeparator";
            this.readoutsPosSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // mrkrSetupSub
            // 
            this.mrkrSetupSub.ActiveItem = false;
            this.mrkrSetupSub.AutoSize = false;
            this.mrkrSetupSub.DoubleClickEnabled = true;
            this.mrkrSetupSub.HasAssociatedTable = false;
            this.mrkrSetupSub.Name = "mrkrSetupSub";
            this.mrkrSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkrSetupSub.ParamLabel = "Marker Setup";
            this.mrkrSetupSub.RadioGroupName = null;
            this.mrkrSetupSub.RadioSelected = false;
            this.mrkrSetupSub.Rollover = false;
            this.mrkrSetupSub.ShowChecked = false;
            this.mrkrSetupSub.ShowHasSubMenu = true;
            this.mrkrSetupSub.ShowRadio = true;
            this.mrkrSetupSub.Size = new System.Drawing.Size(198, 58);
            this.mrkrSetupSub.SubMenuName = "MarkerSetupMenu";
            this.mrkrSetupSub.TableName = null;
            this.mrkrSetupSub.Text = "Marker Setup";
            this.mrkrSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mrkrSetupSubSeparator
            // 
            this.mrkrSetupSubSeparator.Name = "mrkrSetupSubSeparator";
            this.mrkrSetupSubSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // RiseFallTimeMenuLabel
            // 
            this.RiseFallTimeMenuLabel.AutoSize = false;
            this.RiseFallTimeMenuLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.RiseFallTimeMenuLabel.ForeColor = System.Drawing.Color.Blue;
            this.RiseFallTimeMenuLabel.Name = "RiseFallTimeMenuLabel";
            this.RiseFallTimeMenuLabel.ParamLabel = "Rise/Fall time Definition";
            this.RiseFallTimeMenuLabel.Size = new System.Drawing.Size(196, 45);
            this.RiseFallTimeMenuLabel.Text = "Rise/Fall time Definition";
            // 
            // RiseFallTimeMenuLabelSeparator
            // 
            this.RiseFallTimeMenuLabelSeparator.Name = "RiseFallTimeMenuLabelSeparator";
            this.RiseFallTimeMenuLabelSeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // RiseFallTimeLowPercentagePE
            // 
            this.RiseFallTimeLowPercentagePE.ActiveItem = false;
            this.RiseFallTimeLowPercentagePE.AutoSize = false;
            this.RiseFallTimeLowPercentagePE.DecimalPlaces = 0;
            this.RiseFallTimeLowPercentagePE.DecimalPlacesStr = "N0";
            this.RiseFallTimeLowPercentagePE.DielectricVal = 1.000649D;
            this.RiseFallTimeLowPercentagePE.DNumericVal = 1D;
            this.RiseFallTimeLowPercentagePE.HasAssociatedTable = false;
            this.RiseFallTimeLowPercentagePE.LabelTrailingString = "";
            this.RiseFallTimeLowPercentagePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.RiseFallTimeLowPercentagePE.MaximumVal = new decimal(new int[] {
            49,
            0,
            0,
            0});
            this.RiseFallTimeLowPercentagePE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RiseFallTimeLowPercentagePE.Name = "RiseFallTimeLowPercentagePE";
            this.RiseFallTimeLowPercentagePE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.RiseFallTimeLowPercentagePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RiseFallTimeLowPercentagePE.ParamLabel = "Low %";
            this.RiseFallTimeLowPercentagePE.ParamLabelVal = "";
            this.RiseFallTimeLowPercentagePE.PreceedingString = "";
            this.RiseFallTimeLowPercentagePE.RadioGroupName = null;
            this.RiseFallTimeLowPercentagePE.RadioSelected = false;
            this.RiseFallTimeLowPercentagePE.Rollover = false;
            this.RiseFallTimeLowPercentagePE.ShowChecked = false;
            this.RiseFallTimeLowPercentagePE.ShowHasSubMenu = false;
            this.RiseFallTimeLowPercentagePE.ShowRadio = true;
            this.RiseFallTimeLowPercentagePE.Size = new System.Drawing.Size(198, 58);
            this.RiseFallTimeLowPercentagePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RiseFallTimeLowPercentagePE.SubMenuName = null;
            this.RiseFallTimeLowPercentagePE.TableName = null;
            this.RiseFallTimeLowPercentagePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.RiseFallTimeLowPercentagePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.RiseFallTimeLowPercentagePE.Text = "Low %";
            this.RiseFallTimeLowPercentagePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.RiseFallTimeLowPercentagePE.TrailingString = "%";
            this.RiseFallTimeLowPercentagePE.NumericValueChanged += new System.EventHandler(this.RiseFallTimeLowPercentagePE_NumericValueChanged);
            // 
            // RiseFallTimeLowPercentagePESeparator
            // 
            this.RiseFallTimeLowPercentagePESeparator.Name = "RiseFallTimeLowPercentagePESeparator";
            this.RiseFallTimeLowPercentagePESeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // RiseFallTimeHighPercentagePE
            // 
            this.RiseFallTimeHighPercentagePE.ActiveItem = false;
            this.RiseFallTimeHighPercentagePE.AutoSize = false;
            this.RiseFallTimeHighPercentagePE.DecimalPlaces = 0;
            this.RiseFallTimeHighPercentagePE.DecimalPlacesStr = "N0";
            this.RiseFallTimeHighPercentagePE.DielectricVal = 1.000649D;
            this.RiseFallTimeHighPercentagePE.DNumericVal = 90D;
            this.RiseFallTimeHighPercentagePE.HasAssociatedTable = false;
            this.RiseFallTimeHighPercentagePE.LabelTrailingString = "%";
            this.RiseFallTimeHighPercentagePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.RiseFallTimeHighPercentagePE.MaximumVal = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.RiseFallTimeHighPercentagePE.MinimumVal = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.RiseFallTimeHighPercentagePE.Name = "RiseFallTimeHighPercentagePE";
            this.RiseFallTimeHighPercentagePE.NumericVal = new decimal(new int[] {
            9000,
            0,
            0,
            131072});
            this.RiseFallTimeHighPercentagePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RiseFallTimeHighPercentagePE.ParamLabel = "High %";
            this.RiseFallTimeHighPercentagePE.ParamLabelVal = "";
            this.RiseFallTimeHighPercentagePE.PreceedingString = "";
            this.RiseFallTimeHighPercentagePE.RadioGroupName = null;
            this.RiseFallTimeHighPercentagePE.RadioSelected = false;
            this.RiseFallTimeHighPercentagePE.Rollover = false;
            this.RiseFallTimeHighPercentagePE.ShowChecked = false;
            this.RiseFallTimeHighPercentagePE.ShowHasSubMenu = false;
            this.RiseFallTimeHighPercentagePE.ShowRadio = true;
            this.RiseFallTimeHighPercentagePE.Size = new System.Drawing.Size(198, 58);
            this.RiseFallTimeHighPercentagePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RiseFallTimeHighPercentagePE.SubMenuName = null;
            this.RiseFallTimeHighPercentagePE.TableName = null;
            this.RiseFallTimeHighPercentagePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.RiseFallTimeHighPercentagePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Percent;
            this.RiseFallTimeHighPercentagePE.Text = "High %";
            this.RiseFallTimeHighPercentagePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.RiseFallTimeHighPercentagePE.TrailingString = "%";
            // 
            // RiseFallTimeHighPercentagePESeparator
            // 
            this.RiseFallTimeHighPercentagePESeparator.Name = "RiseFallTimeHighPercentagePESeparator";
            this.RiseFallTimeHighPercentagePESeparator.Size = new System.Drawing.Size(261, 6);
            // 
            // MarkerEyeDiagramMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MenuName = "MarkerEyeDiagramMenu";
            this.Name = "MarkerEyeDiagramMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Size = new System.Drawing.Size(267, 785);
            this.Title = "Eye Statistics";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
