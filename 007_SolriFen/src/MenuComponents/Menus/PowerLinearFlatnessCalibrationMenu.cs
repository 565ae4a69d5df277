/*
 * Drives a power calibration menu that works in one of two modes: flatness calibration for CW and
 * segmented sweeps, or linear calibration for power sweeps. The two mode flags decide which port
 * power collection and which calibration object of the current port the widgets read and write.
 * SubscribeEvents(true) must run first, because it captures both collections and the current port,
 * hooks the events and then calls updateLocalVariables to rebuild the widgets. Every port or mode
 * change goes through a property setter that removes the old event handlers, switches state and
 * adds the new handlers. The loadFromUI flag makes the middle-tier change handlers ignore events
 * while this menu itself writes a port or recalls a calibration.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.IO;
    using SolriFen.Events;
    using AC_MiddleTierPublic;

    /// <summary>
    /// Menu control whose widgets mirror the calibration state of one port; the middle-tier objects
    /// it uses are only available between SubscribeEvents(true) and SubscribeEvents(false).
    /// </summary>
    public class PowerLinearFlatnessCalibrationMenu : BaseMenuControl
    {
        /// <summary>
        /// Linear calibration of the current port, taken from the power sweep collection;
        /// SubscribePortEvents and SubscribeEvents refresh it whenever the port changes.
        /// </summary>
        private AC_MiddleTierPublic.ILinearPowerCalibration linearPowerCal
            = null;

        /// <summary>
        /// Flatness calibration of the current port, taken from the frequency sweep collection and
        /// refreshed together with linearPowerCal.
        /// </summary>
        private AC_MiddleTierPublic.IFlatTestPortCalibration flatPowerCal
            = null;

        /// <summary>
        /// Set in SubscribeEvents from the frequency sweep of the current app; it is null until
        /// then, and PortPowerCol returns it without a check.
        /// </summary>
        private AC_MiddleTierPublic.IPortPowerCollection portPowerCollection
            = null;

        /// <summary>
        /// Set in SubscribeEvents from the active channel's linear power sweep; like
        /// portPowerCollection, it stays null until SubscribeEvents(true) has run.
        /// </summary>
        private AC_MiddleTierPublic.IPowerSweepPortPowerCollection powerSweepPortPowerCollection
            = null;

        /// <summary>
        /// Port whose calibration is shown; it starts at One and is replaced by the collection's
        /// current port in SubscribeEvents.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum portNum
            = AC_MiddleTierPublic.MTEnum.PortNumberEnum.One;

        /// <summary>
        /// CW sweep mode: targetPowerPE edits the flatness target power. This flag is tested before
        /// isSegmentedSweep everywhere, so it wins if both flags are set.
        /// </summary>
        private bool isFreqSweep
            = false;

        /// <summary>
        /// Segmented sweep mode: targetPowerPE edits the flatness power offset. When both flags are
        /// false, the menu works on the linear calibration.
        /// </summary>
        private bool isSegmentedSweep
            = false;

        /// <summary>
        /// True while this menu writes a port or recalls a calibration, so that the port-change and
        /// cal-exist handlers skip the events that result.
        /// </summary>
        private bool loadFromUI
            = false;

        private ToggleRMenuItem portSelectionTO;
        private ToolStripSeparator portSelectionTOSeparator;
        private ToggleRMenuItem powerCalTO;
        private ToolStripSeparator powerCalTOSeparator;
        private SubRMenuItem performPowerCalFunc;
        private ToolStripSeparator performPowerCalFuncSeparator;
        private SubRMenuItem loadPowerCalFunc;
        private ToolStripSeparator loadPowerCalFuncSeparator;
        private OpenFileDialog openFileDialog1;
        private GroupSeparator powerCalGroupSeparator;
        private NumericRMenuItem targetPowerPE;
        private NumericRMenuItem targetStartPowerPE;
        private ToolStripSeparator targetStartPowerPESeparator;
        private NumericRMenuItem targetStopPowerPE;
        private ToolStripSeparator targetStopPowerPESeparator;
        private GroupSeparator saveCalGroupSeparator;
        private SubRMenuItem saveCalFunc;
        private ToolStripSeparator saveCalFuncSeparator;
        private SaveFileDialog saveFileDialog1;
        private SelectionRMenuItem portSelectionSub;

        public PowerLinearFlatnessCalibrationMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter runs in a fixed order. It unsubscribes while portNum still names the old
        /// port, so the handlers come off the objects they were added to. It then stores the value,
        /// subscribes on the new port and refreshes every widget for that port.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum PortNum
        {
          get
          {
            return portNum;
          }
          set
          {
            SubscribePortEvents(false, portNum);
            portNum = value;
            SubscribePortEvents(true, value) ;

            // Only the editors for the active mode are refreshed; the hidden ones keep their old
            // values.
            if (IsFreqSweep)
            {
                updateTargetPower();
            }
            else if ( IsSegmentedSweep )
            {
                updateSegmentedSweepPowerOffset();
            }
            else
            {
                updateTargetStartPower();
                updateTargetStopPower();
            }

            updatePowerCalOn();
            updateIsPowerCalButton();
            updateSaveButton();

            // Keeps the four-port selection text in step even when the port was set from outside
            // the menu.
            updatePortSelectionSub();
          }
        }

        /// <summary>
        /// SubscribePortEvents picks its event set from these flags. Changing the flag between the
        /// unsubscribe and the resubscribe moves the handlers to the other mode; for example, going
        /// from power sweep to CW removes the linear events and adds the flatness ones.
        /// </summary>
        private bool IsFreqSweep
        {
          get
          {
            return isFreqSweep;
          }
          set
          {
            SubscribePortEvents(false, portNum);
            isFreqSweep = value;
            SubscribePortEvents(true, portNum);
          }
        }

        /// <summary>
        /// Works like IsFreqSweep. Because IsFreqSweep is tested first in SubscribePortEvents, this
        /// flag only changes the subscriptions when IsFreqSweep is false.
        /// </summary>
        private bool IsSegmentedSweep
        {
            get
            {
                return isSegmentedSweep;
            }
            set
            {
                SubscribePortEvents(false, portNum);
                isSegmentedSweep = value;
                SubscribePortEvents(true, portNum);
            }
        }

        /// <summary>
        /// Returns the field with no null check, so callers depend on SubscribeEvents(true) having
        /// run.
        /// </summary>
        private AC_MiddleTierPublic.IPortPowerCollection PortPowerCol
        {
            get
            {
                return portPowerCollection;
            }
        }

        /// <summary>
        /// Same contract as PortPowerCol, but for the power sweep collection.
        /// </summary>
        private AC_MiddleTierPublic.IPowerSweepPortPowerCollection PowerSweepPortPowerCol
        {
            get
            {
                return powerSweepPortPowerCollection;
            }
        }

        private AC_MiddleTierPublic.ILinearPowerCalibration LinearPowerCal
        {
            get
            {
                return linearPowerCal;
            }
            set
            {
                linearPowerCal = value;
            }
        }

        private AC_MiddleTierPublic.IFlatTestPortCalibration FlatPowerCal
        {
            get
            {
                return flatPowerCal;
            }
            set
            {
                flatPowerCal = value;
            }
        }

        /// <summary>
        /// set Perform calibration button in trouble shooting
        /// </summary>
        private void setBeginCalDisable()
        {
            // Evaluated both on each widget refresh and whenever the troubleshooting mode changes,
            // so the button always matches the current mode.
            if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode)
            {
                performPowerCalFunc.Enabled = false;
            }
            else
            {
                performPowerCalFunc.Enabled = true;
            }
        }

        /// <summary>
        /// TroubleShooting In Troubleshooting mode change
        /// event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {          
            // The event argument is not used; the current mode is read again from SystemControl.
            setBeginCalDisable();
        }

        /// <summary>
        /// update port selection menu
        /// </summary>
        private void updatePortSelectionSub()
        {
            // Only the external ports test set shows portSelectionSub, so its text is only kept up
            // to date in that configuration.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                // Any port value outside the four cases keeps this default text.
                string selectionStr = "Port 1";

                switch (portNum)
                {
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.One:
                        selectionStr = "Port 1";
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two:
                        selectionStr = "Port 2";
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Three:
                        selectionStr = "Port 3";
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Four:
                        selectionStr = "Port 4";
                        break;
                    default:
                        break;
                }

                portSelectionSub.Selection = selectionStr;
            }
        }

        /// <summary>
        /// Rebuilds the whole menu for the current sweep type. SubscribeEvents and the sweep-type
        /// change handler both call it.
        /// </summary>
        protected override void updateLocalVariables()
        {
          try
          {
            // see what port set up we have
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                portSelectionSub.Visible = true;
                portSelectionTO.Visible = false;
            }
            else
            {
                portSelectionSub.Visible = false;
                portSelectionTO.Visible = true;
            }

            // The CW types edit the target power in dBm, the segment types edit a power offset in
            // dB, and power sweep and every other type show the start and stop powers.
            switch ( CurrentApp.SweepType )
            {
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.StepCW:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SweptCW:
                  {
                    // Assigned through the properties, not the fields, so the event subscriptions
                    // follow the new mode.
                    IsFreqSweep = true ;
                    IsSegmentedSweep = false;

                    targetPowerPE.Visible = true;
                    targetPowerPE.ParamLabel = "Target Power";
                    targetPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SIPowerDBm ;

                    targetStartPowerPE.Visible = false;
                    targetStartPowerPESeparator.Visible = false;
                    targetStopPowerPE.Visible = false ;

                    updateTargetPower() ;

                    // The flag is raised before CurrentPortNum is written, so any port-change
                    // event that the write raises is ignored instead of setting PortNum again.
                    loadFromUI = true ;
                    // Pushes the menu's port to the collection that matches the mode, so the
                    // middle tier and the menu agree on the current port.
                    PortPowerCol.CurrentPortNum = PortNum ;
                    break;
                  }
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Segments:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SegmentsManual:
                    {
                        IsFreqSweep = false;
                        IsSegmentedSweep = true;

                        targetPowerPE.Visible = true;
                        targetPowerPE.ParamLabel = "Power Offset";
                        targetPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dB;

                        targetStartPowerPE.Visible = false;
                        targetStartPowerPESeparator.Visible = false;
                        targetStopPowerPE.Visible = false;

                        updateSegmentedSweepPowerOffset();

                        loadFromUI = true;
                        PortPowerCol.CurrentPortNum = PortNum;
                        break;
                    }
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSweep:
                default:
                  {
                    IsFreqSweep = false ;
                    IsSegmentedSweep = false;

                    targetPowerPE.Visible = false ;
                    targetStartPowerPE.Visible = true;
                    targetStartPowerPESeparator.Visible = true;
                    targetStopPowerPE.Visible = true;

                    updateTargetStartPower();
                    updateTargetStopPower();

                    loadFromUI = true ;
                    PowerSweepPortPowerCol.CurrentPortNum = PortNum ;
                    break;
                  }
            }

            // Cleared after the switch; the catch block clears it too, because an exception inside
            // the switch would skip this line.
            loadFromUI = false ;

            updatePortSelection();
		
            UpdateTextBox() ;
            updateSaveButton();
            updatePowerCalOn();
            updateIsPowerCalButton();
            setBeginCalDisable();

            // The base refresh runs last, after this menu has set its own widgets.
            base.updateLocalVariables() ;
          }
          catch ( Exception e )
          {
            loadFromUI = false ;
            // Refresh failures are only logged, so the menu can be left partly updated.
            WriteErrorToEventLog( e.Message );
          }

          // Runs after the try/catch, so for the two ValleNor values tested here the save, recall,
          // target power and power cal items are hidden even if the refresh failed.
          if ((SystemControl.ValleNor == MTEnum.ValleNor.M5085A) || (SystemControl.ValleNor == MTEnum.ValleNor.M5090A))
          {
              saveCalFunc.Visible = false;
              saveCalFuncSeparator.Visible = false;
              loadPowerCalFunc.Visible = false;
              loadPowerCalFuncSeparator.Visible = false;
              targetPowerPE.Visible = false;
              powerCalTO.Visible = false;
              powerCalTOSeparator.Visible = false;
          }
        }

        /// <summary>
        /// The cached calibration objects for the given port are refreshed first, on both subscribe
        /// and unsubscribe. After the usual unsubscribe-then-subscribe pair, they therefore point
        /// at the new port. Both collections are indexed, so both must accept the port.
        /// </summary>
        private void SubscribePortEvents(bool subscribe, AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            linearPowerCal = PowerSweepPortPowerCol[port].LinearPowerCal;
            flatPowerCal = PortPowerCol[port].FlatTestPort;

            // CW and segmented modes share the collection's flatness-mode and port-change events
            // and the flatness cal-exist event. They differ only in whether target power or power
            // offset changes are watched.
            if (subscribe)
            {
                if (IsFreqSweep)
                {
                    PortPowerCol.PortFlatnessCalModeEvent += new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortPowerCalModeEvent);
                    PortPowerCol.CurrentPortChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
                    FlatPowerCal.TargetPowerChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>>(FlatTestPort_TargetPowerChangeEvent);
                    FlatPowerCal.CalInfo.CalExistChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
                else if (IsSegmentedSweep)
                {
                    PortPowerCol.PortFlatnessCalModeEvent += new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortPowerCalModeEvent);
                    PortPowerCol.CurrentPortChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
                    FlatPowerCal.SegmentedSweepPowerOffsetChanged += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>>(FlatPowerCal_SegmentedSweepPowerOffsetChanged);
                    FlatPowerCal.CalInfo.CalExistChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
                else
                {
                    // The power sweep's linear-mode event reuses the handler of the flatness-mode
                    // event, because both only refresh the power cal toggle.
                    PowerSweepPortPowerCol.PortLinearCalModeEvent += new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortPowerCalModeEvent);
                    PowerSweepPortPowerCol.CurrentPortChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PortNumberEnum>>(PowerSweepPortPowerCollection_CurrentPortChangeEvent);
                    // Only the start-power event is watched; its handler refreshes both the start
                    // and the stop display.
                    LinearPowerCal.TargetStartPowerChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>>(LinearPowerCal_TargetStartPowerChangeEvent);
                    LinearPowerCal.CalInfo.CalExistChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
            }
            else
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                if (IsFreqSweep)
                {
                    PortPowerCol.PortFlatnessCalModeEvent -= new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortPowerCalModeEvent);
                    PortPowerCol.CurrentPortChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
                    FlatPowerCal.TargetPowerChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>>(FlatTestPort_TargetPowerChangeEvent);
                    FlatPowerCal.CalInfo.CalExistChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
                else if (IsSegmentedSweep)
                {
                    PortPowerCol.PortFlatnessCalModeEvent -= new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortPowerCalModeEvent);
                    PortPowerCol.CurrentPortChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PortNumberEnum>>(PortPowerCollection_CurrentPortChangeEvent);
                    FlatPowerCal.SegmentedSweepPowerOffsetChanged -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>>(FlatPowerCal_SegmentedSweepPowerOffsetChanged);
                    FlatPowerCal.CalInfo.CalExistChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
                else
                {
                    PowerSweepPortPowerCol.PortLinearCalModeEvent -= new EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortPowerCalModeEvent);
                    PowerSweepPortPowerCol.CurrentPortChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PortNumberEnum>>(PowerSweepPortPowerCollection_CurrentPortChangeEvent);
                    LinearPowerCal.TargetStartPowerChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>>(LinearPowerCal_TargetStartPowerChangeEvent);
                    LinearPowerCal.CalInfo.CalExistChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
            }
        }

        /// <summary>
        /// Shows the new offset from the cached flatness calibration and then redraws the text.
        /// </summary>
        private void FlatPowerCal_SegmentedSweepPowerOffsetChanged(object sender, OneParamEventArg<float> e)
        {
            updateSegmentedSweepPowerOffset();
            UpdateTextBox();
        }

        /// <summary>
        /// The base events are handled first. The mode is then set through the backing fields and
        /// not through the properties, because the property setters call SubscribePortEvents, which
        /// indexes the collections, and those may still be null here.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
          base.SubscribeEvents(subscribe);

          switch (CurrentApp.SweepType)
          {
                // CW types set only the CW flag here; updateLocalVariables later sets both flags
                // through the properties.
                case MTEnum.SweepTypeEnum.StepCW:
                case MTEnum.SweepTypeEnum.SweptCW:
                    isFreqSweep = true;
                    break;
                case MTEnum.SweepTypeEnum.Segments:
                case MTEnum.SweepTypeEnum.SegmentsManual:
                    isSegmentedSweep = true;
                    break;
                case MTEnum.SweepTypeEnum.PowerSweep:
                default:
                    isFreqSweep = false;
                    isSegmentedSweep = false;
                    break;
          }

          // Subscribing follows a fixed order: capture both collections, read the current port
          // from the collection that matches the mode, cache the calibration objects, hook the
          // events and finally rebuild the widgets.
          if (subscribe)
          {
            //see what configuration is configured
			if (SystemControl.Configuration.IsExternalPortsTestSetOn) //System is external ports test set
			{
                portSelectionSub.Visible = true;
                portSelectionTO.Visible = false;
            }
            else	//not external ports test set
			{
                portSelectionTO.Visible = true;
                portSelectionSub.Visible = false;
            }
                        
            SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);

            portPowerCollection = CurrentApp.LinearFrequencySweep.PortPowerCollection;
            powerSweepPortPowerCollection = ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection;

           // The starting port comes from the frequency sweep collection in CW and segmented
           // modes, and from the power sweep collection otherwise.
           if ( IsFreqSweep || IsSegmentedSweep )
           {
               portNum = portPowerCollection.CurrentPortNum;
           }
           else
           {
               portNum = powerSweepPortPowerCollection.CurrentPortNum;
           }

            updatePortSelectionSub();

            // Cached here as well, so the first SubscribePortEvents call below and any later reads
            // find objects for the port just read.
            linearPowerCal = PowerSweepPortPowerCol[PortNum].LinearPowerCal;
            flatPowerCal = PortPowerCol[PortNum].FlatTestPort;

            CurrentApp.SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);

            // This adds the port events before updateLocalVariables. The property setters called
            // in there unsubscribe before they subscribe again, so the handlers are not added
            // twice.
            SubscribePortEvents(true, PortNum) ;
            updateLocalVariables();
          }
          else
          {
            // Unsubscribing uses the current port and mode, which are the same ones the events
            // were added with. The collections stay cached.
            SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
            CurrentApp.SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
            SubscribePortEvents(false, PortNum);
          }
      }

        /// <summary>
        /// A sweep type change rebuilds the whole menu, and that moves the port event subscriptions
        /// to the new mode.
        /// </summary>
        private void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
        {
            updateLocalVariables();
        }
        
        /// <summary>
        /// Raised by the cached flatness calibration in CW mode; copies the new target power into
        /// the editor.
        /// </summary>
        private void FlatTestPort_TargetPowerChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<float> e)
        {
          updateTargetPower();
          UpdateTextBox();
        }

        /// <summary>
        /// Stop power is also read from LinearPowerCal, so both displays are refreshed from this
        /// one event.
        /// </summary>
        private void LinearPowerCal_TargetStartPowerChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<float> e)
        {
          updateTargetStartPower();
          updateTargetStopPower();
          UpdateTextBox();
        }

        /// <summary>
        /// Skipped while this menu is writing the port itself. Otherwise the port that the power
        /// sweep collection now holds is adopted through PortNum, which moves the subscriptions and
        /// refreshes the widgets.
        /// </summary>
        private void PowerSweepPortPowerCollection_CurrentPortChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PortNumberEnum> e)
        {
            if (!loadFromUI)
            {
                PortNum = PowerSweepPortPowerCol.CurrentPortNum;
                updatePortSelection();
            }
        }

        /// <summary>
        /// Same as the power sweep version, but reads the frequency sweep collection used in CW and
        /// segmented modes.
        /// </summary>
        private void PortPowerCollection_CurrentPortChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PortNumberEnum> e)
      {
          if (!loadFromUI)
          {
              PortNum = PortPowerCol.CurrentPortNum;
              updatePortSelection();
          }
        }

        /// <summary>
        /// While a recall runs, this is skipped, because loadPowerCalFunc_Click refreshes both
        /// buttons in its finally block.
        /// </summary>
        private void CalInfo_CalExistChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            if (!loadFromUI)
            {
                updateIsPowerCalButton();
                updateSaveButton();
            }
        }

        /// <summary>
        /// The mode event covers every port in the collection, so only events for the port shown
        /// here update the toggle.
        /// </summary>
        private void PortPowerCollection_PortPowerCalModeEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<bool> e)
        {
            if (e.PortNumber == PortNum)
            {
                updatePowerCalOn();
            }
        }

        /// <summary>
        /// Selection2 is the toggle's "ON" label and Selection1 its "OFF" label, as set in
        /// InitializeComponent.
        /// </summary>
        private void updatePowerCalOn()
        {
            if (IsFreqSweep || IsSegmentedSweep)
            {
                if (PortPowerCol[PortNum].IsFlatnessCal) powerCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2; else powerCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
            else
            {
                if (PowerSweepPortPowerCol[PortNum].IsLinearCalOn) powerCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2; else powerCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

      /// <summary>
      /// The on/off toggle can only be used when calibration data exists for the current port in
      /// the active mode.
      /// </summary>
      private void updateIsPowerCalButton()
      {
          if (IsFreqSweep || IsSegmentedSweep)
          {
              if (FlatPowerCal.CalInfo.CalExist)
              {
                  powerCalTO.Enabled = true;
              }
              else
              {
                  powerCalTO.Enabled = false;
              }
          }
          else
          {
              if (LinearPowerCal.CalInfo.CalExist)
              {
                  powerCalTO.Enabled = true;
              }
              else
              {
                  powerCalTO.Enabled = false;
              }
          }
      }

      /// <summary>
      /// The toggle only offers ports One and Two, so for ports Three and Four it is left as it
      /// was.
      /// </summary>
      private void updatePortSelection()
      {
          if (PortNum == AC_MiddleTierPublic.MTEnum.PortNumberEnum.One)
          {
              portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
          }
          else if (PortNum == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two)
          {
              portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
          }
      }

      /// <summary>
      /// The float offset is widened to decimal because the numeric editor holds a decimal value.
      /// </summary>
      private void updateSegmentedSweepPowerOffset()
      {
          targetPowerPE.NumericVal = (decimal)FlatPowerCal.SegmentedSweepPowerOffset;
      }

      /// <summary>
      /// Used only in CW mode; the same editor shows the power offset in segmented mode.
      /// </summary>
      private void updateTargetPower()
      {
            targetPowerPE.NumericVal = (decimal)FlatPowerCal.TargetPower;
      }

        /// <summary>
        /// Fed from LinearPowerCal, so it shows the power of whichever port was cached last.
        /// </summary>
        private void updateTargetStartPower()
      {
          // Update the value on the screen
            targetStartPowerPE.NumericVal = (Decimal)LinearPowerCal.TargetStartPower;
        }

      private void updateTargetStopPower()
      {
          // Update the value on the screen
            targetStopPowerPE.NumericVal = (Decimal)LinearPowerCal.TargetStopPower;
        }

      /// <summary>
      /// Enabled only when the active calibration of the current port holds data; the calibration
      /// is read from the collection indexer, not from the cached fields.
      /// </summary>
      private void updateSaveButton()
      {
          if (IsFreqSweep || IsSegmentedSweep)
          {
              if (PortPowerCol[PortNum].FlatTestPort.CalInfo.CalExist)
              {
                  saveCalFunc.Enabled = true;
              }
              else
              {
                  saveCalFunc.Enabled = false;
              }
          }
          else
          {
              if (PowerSweepPortPowerCol[PortNum].LinearPowerCal.CalInfo.CalExist)
              {
                  saveCalFunc.Enabled = true;
              }
              else
              {
                  saveCalFunc.Enabled = false;
              }
          }
      }

      /// <summary>
      /// The flag is raised first, so the port-change event from the write below is not applied a
      /// second time. PortNum is set before the collection's port so that the subscriptions and
      /// widgets move first.
      /// </summary>
      private void portSelectionTO_Click(object sender, EventArgs e)
      {
          loadFromUI = true;
            
          try
          {
              // Selection1 maps to port One; any other toggle value maps to port Two.
              GUIEnum.ToggleSel eSel = ((ToggleRMenuItem)sender).ToggleValue;
              if (eSel == GUIEnum.ToggleSel.Selection1) PortNum = AC_MiddleTierPublic.MTEnum.PortNumberEnum.One ;
              else PortNum = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two;
			  
			  if ( IsFreqSweep || IsSegmentedSweep )
              {
                  PortPowerCol.CurrentPortNum = PortNum;
              }
              else
              {
                  PowerSweepPortPowerCol.CurrentPortNum = PortNum;
              }
          }
          catch ( Exception exc)
          {
			WriteErrorToEventLog(exc.Message);
          }
		  finally
          {
            // Done in finally, so the commit flag is set and loadFromUI is cleared whether or not
            // the write succeeded.
            SendCommit = true ;
            loadFromUI = false ;
          }
      }

        /// <summary>
        /// The toggle value read here is the one it holds after the click. It becomes the flatness
        /// flag or the linear on flag of the current port.
        /// </summary>
        private void powerCalTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel eSel = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (IsFreqSweep || IsSegmentedSweep)
                {
                    if (eSel == GUIEnum.ToggleSel.Selection1) PortPowerCol[PortNum].IsFlatnessCal = false;
                    else PortPowerCol[PortNum].IsFlatnessCal = true;
                }
                else
                {
                    if (eSel == GUIEnum.ToggleSel.Selection1) PowerSweepPortPowerCol[PortNum].IsLinearCalOn = false;
                    else PowerSweepPortPowerCol[PortNum].IsLinearCalOn = true;
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                // Only the power-sweep-cal-missing error code produces a message box; other codes
                // of this exception are neither shown nor logged.
                if (ex.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.PowerSweepCalNotExist)
                {
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "No Cal Exist", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
      }

      /// <summary>
      /// Opens the calibration dialog that matches the mode: flatness for CW and segmented sweeps,
      /// linear for power sweeps.
      /// </summary>
      private void performPowerCalFunc_Click(object sender, EventArgs e)
      {
          string dlgName = "";

          try
          {
              if (IsFreqSweep || IsSegmentedSweep)
              {
                  dlgName = "FlatPwrCalDialog";
              }
              else
              {
                  dlgName = "LinearPwrCalDialog";
              }

              // Change to a dialog that does the actual calibration
              TableDialogController.ChangeDialog(dlgName);
          }
          catch (Exception exc)
          {
                WriteErrorToEventLog(exc.Message);
          }
      }

        /// <summary>
        /// One editor serves two values: target power in CW mode and power offset in segmented
        /// mode. In power sweep mode it is hidden and this handler writes nothing.
        /// </summary>
        private void targetPowerPE_NumericValueChanged(object sender, EventArgs e)
      {
          try
          {
              // The cast fails for any event argument that is not a NumericItemEvent; that error
              // is only written to the console.
              NumericItemEvent eventInfo = (NumericItemEvent) e ;
              if (IsFreqSweep)
              {
                  FlatPowerCal.TargetPower = (float)eventInfo.NumericVal;
              }
              else if ( IsSegmentedSweep )
              {
                  FlatPowerCal.SegmentedSweepPowerOffset = (float)eventInfo.NumericVal;
              }
          }
          catch ( Exception infoException)
          {
              Console.WriteLine( infoException.Message );
          }
          finally
          {
              SendCommit = true ;
          }
        }

        /// <summary>
        /// Writes the edited value as the linear calibration's start power; errors go to the
        /// console only.
        /// </summary>
        private void targetStartPowerPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent eventInfo = (NumericItemEvent)e;
                LinearPowerCal.TargetStartPower = (float)eventInfo.NumericVal;
            }
            catch (Exception infoException)
            {
                Console.WriteLine(infoException.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Appends "\Data" to the system's default data folder; both save and recall create this
        /// folder when it is missing.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + @"\Data";
            }
        }

        /// <summary>
        /// Both save paths share this flow: make sure the folder exists, set up the dialog, pick
        /// the filter and suggested name from the mode, and save through the cached calibration. An
        /// IOException shows its own message; any other error shows a generic message and is
        /// logged.
        /// </summary>
        private void saveCalFunc_Click(object sender, EventArgs e)
      {
          if (!Directory.Exists(DataPath))
          {
              Directory.CreateDirectory(DataPath);
          }

          saveFileDialog1.InitialDirectory = DataPath;
          saveFileDialog1.FilterIndex = 1;
          saveFileDialog1.OverwritePrompt = true;

          try
          {
              // The on-screen keyboard is shown before the file dialog and closed in finally, even
              // if saving fails.
              DisplayOnScreenKeyboard();

              if (IsFreqSweep || IsSegmentedSweep)
              {
                  saveFileDialog1.Filter = "FreqSweepPowerCal Files (*.fpc) |*.fpc";
                  // The suggested name is the channel number, an underscore, the port enum name
                  // and ".fpc". For example, channel 1 on port Two gives "1_Two.fpc".
                  saveFileDialog1.FileName = activeChanNum.ToString() + "_" + PortNum.ToString() + ".fpc";
                  if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                  {
                      FlatPowerCal.SaveCal(saveFileDialog1.FileName);
                  }
                  
              }
              else
              {
                  // Power sweep mode uses the .ppc extension and the same channel_port naming as
                  // the .fpc case above.
                  saveFileDialog1.Filter = "PowerSweepPowerCal Files (*.ppc) |*.ppc";
                  saveFileDialog1.FileName = activeChanNum.ToString() + "_" + PortNum.ToString() + ".ppc";
                  if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                  {
                      LinearPowerCal.SaveCal(saveFileDialog1.FileName);
                  }
              }
          }
          catch (IOException ex)
          {
              System.Windows.Forms.MessageBox.Show(this, ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
          }
          catch (Exception exc)
          {
              System.Windows.Forms.MessageBox.Show(this, "Failed to save the file", "Save Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
              WriteErrorToEventLog(exc.Message);
          }
          finally
          {
              CloseOnScreenKeyboard();
              SendCommit = true;
          }
      }

        /// <summary>
        /// Shared with ShowProgressBar, so it must be set before the progress call is started.
        /// </summary>
        private string recallMsg = "";

        /// <summary>
        /// Lets ShowProgressBar be started asynchronously with BeginInvoke.
        /// </summary>
        internal delegate void ShowProgressDelegateHandler();

        /// <summary>
        /// Written by the asynchronous ShowProgressBar call and polled by CloseProgressBar on the
        /// caller's thread; each recall resets it to null first.
        /// </summary>
        private MarqueProgress progressDlg = null;
      
        /// <summary>
        /// Invoking showprogress()
        /// </summary>
        private void ShowProgressBar()
        {
            // Runs asynchronously and blocks in ShowDialog until CloseProgressBar calls CloseForm.
            try
            {
                progressDlg = new MarqueProgress(recallMsg, "Recalling File");
                progressDlg.ShowDialog();
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog("Exception caught in ShowProgressBar() of RecallPowerCalMenu.", exc);
            }
        }

        /// <summary>
        /// Waits until the progress thread has created the dialog's window, or has ended without one.
        /// </summary>
        private void CloseProgressBar(IAsyncResult result)
        {
            // Polls every 10 ms. It stops once the dialog has a window handle, or once the
            // asynchronous call has ended, for example after a logged constructor failure.
            while ((progressDlg == null || !progressDlg.IsHandleCreated) && !result.IsCompleted)
                Thread.Sleep(10);
            // If the call ended without creating a dialog, progressDlg is still null and nothing
            // is closed.
            if (progressDlg != null) { progressDlg.CloseForm(); }
        }
    
      /// <summary>
      /// The flag stays raised for the whole recall, so cal-exist events raised while loading are
      /// ignored. The finally block then refreshes the buttons once and clears the flag.
      /// </summary>
      private void loadPowerCalFunc_Click(object sender, EventArgs e)
      {
          loadFromUI = true;

          if (!Directory.Exists(DataPath))
          {
              Directory.CreateDirectory(DataPath);
          }

          // The file filter follows the mode, so only files of the active calibration type are
          // offered.
          if (IsFreqSweep || IsSegmentedSweep)
          {
              openFileDialog1.Filter = "FreqSweepPowerCal Files (*.fpc) |*.fpc";
          }
          else
          {
              openFileDialog1.Filter = "PowerSweepPowerCal Files (*.ppc) |*.ppc";
          }

          openFileDialog1.FilterIndex = 1;
          IAsyncResult result = null;
          // Reset so that CloseProgressBar cannot see the dialog left from an earlier recall.
          progressDlg = null;

          try
          {
              if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
              {
                  ShowProgressDelegateHandler showDel = ShowProgressBar;
                  recallMsg = "Recalling Power Cal In Progress...";
                  // The progress dialog starts only after a file has been chosen, and runs while
                  // the load blocks this thread.
                  result = showDel.BeginInvoke(null, null);

                  // Each load returns false for a file it rejects; that case is reported like an
                  // exception.
                  bool recall;
                  if (IsFreqSweep || IsSegmentedSweep)
                  {
                      recall = PortPowerCol.LoadFlatnessCal(openFileDialog1.FileName);
                  }
                  else
                  {
                      recall = PowerSweepPortPowerCol.LoadLinearCal(openFileDialog1.FileName);
                  }
                  // The progress dialog is closed before any message box is shown.
                  CloseProgressBar(result);

                  if (!recall)
                  {
                      System.Windows.Forms.MessageBox.Show(this, "Power Cal Recalled Invalid.", "Recalled Unsuccessful!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                  }
              }
          }
        catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vecpt)
        {
            WriteErrorToEventLog(vecpt.Message);
			// result is still null if the failure came before BeginInvoke, and then there is no
			// progress dialog to close.
			if (result != null) { CloseProgressBar(result); }
            System.Windows.Forms.MessageBox.Show( this, "Power Cal Recalled Invalid.", "Recalled Unsuccessful!" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        catch (Exception exc)
          {
              WriteErrorToEventLog(exc.Message);
              if (result != null) { CloseProgressBar(result); }
              System.Windows.Forms.MessageBox.Show( this, "Power Cal Recalled Invalid.", "Recalled Unsuccessful!" , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
          }
          finally
          {
              // Runs on success, rejection and failure alike, so the buttons always reflect the
              // calibration that is now loaded.
              SendCommit = true;
              updateIsPowerCalButton();
              updateSaveButton();
              loadFromUI = false;
          }
      }

      /// <summary>
      /// Opens the four-port dialog preset to the current port. The chosen port becomes PortNum and
      /// is then pushed to the collection that matches the mode.
      /// </summary>
      private void portSelectionSub_Click(object sender, EventArgs e)
      {
          DialogResult dlgRslt = DialogResult.None;

          SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg FourPortsSelectionDlg
                        = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.FourPortsSelectionDlg(portNum);

          dlgRslt = FourPortsSelectionDlg.ShowDialog();
          PortNum = FourPortsSelectionDlg.PortSelected;
          
          loadFromUI = true;
          try
          {
              // This assignment runs with loadFromUI raised, so the port-change event from the
              // collection write below is ignored.
              PortNum = FourPortsSelectionDlg.PortSelected;

              if (IsFreqSweep || IsSegmentedSweep)
              {
                  PortPowerCol.CurrentPortNum = PortNum;
              }
              else
              {
                  PowerSweepPortPowerCol.CurrentPortNum = PortNum;
              }
          }
          catch (Exception exc)
          {
              WriteErrorToEventLog(exc.Message);
          }
          finally
          {
              SendCommit = true;
              loadFromUI = false;
          }
      }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer component container only when called from Dispose, not from a
            // finalizer.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
    {
      this.portSelectionTO = new ToggleRMenuItem();
      this.portSelectionTOSeparator = new ToolStripSeparator();
      this.powerCalTO = new ToggleRMenuItem();
      this.powerCalTOSeparator = new ToolStripSeparator();
      this.performPowerCalFunc = new SubRMenuItem();
      this.performPowerCalFuncSeparator = new ToolStripSeparator();
      this.loadPowerCalFunc = new SubRMenuItem();
      this.loadPowerCalFuncSeparator = new ToolStripSeparator();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.powerCalGroupSeparator = new GroupSeparator();
      this.targetPowerPE = new NumericRMenuItem();
      this.targetStartPowerPE = new NumericRMenuItem();
      this.targetStartPowerPESeparator = new ToolStripSeparator();
      this.targetStopPowerPE = new NumericRMenuItem();
      this.targetStopPowerPESeparator = new ToolStripSeparator();
      this.saveCalFunc = new SubRMenuItem();
      this.saveCalFuncSeparator = new ToolStripSeparator();
      this.saveCalGroupSeparator = new GroupSeparator();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.portSelectionSub = new SelectionRMenuItem();
      this.rMenuStrip.SuspendLayout();
      this.scrollablePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuTitleStrip
      // 
      this.menuTitleStrip.MenuTitle = "Power Cal";
      this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
      // 
      // rMenuStrip
      // 
      this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.portSelectionTO,
            this.portSelectionSub,
            this.portSelectionTOSeparator,
            this.powerCalTO,
            this.powerCalTOSeparator,
            this.powerCalGroupSeparator,
            this.targetPowerPE,
            this.targetStartPowerPE,
            this.targetStartPowerPESeparator,
            this.targetStopPowerPE,
            this.targetStopPowerPESeparator,
            this.performPowerCalFunc,
            this.performPowerCalFuncSeparator,
            this.saveCalGroupSeparator,
            this.saveCalFunc,
            this.saveCalFuncSeparator,
            this.loadPowerCalFunc,
            this.loadPowerCalFuncSeparator});
      this.rMenuStrip.Size = new System.Drawing.Size(166, 605);
      // 
      // menuReturnStrip1
      // 
      this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
      // 
      // scrollablePanel1
      // 
      this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
      // 
      // portSelectionTO
      // 
      this.portSelectionTO.ActiveItem = false;
      this.portSelectionTO.AutoSize = false;
      this.portSelectionTO.HasAssociatedTable = false;
      this.portSelectionTO.Name = "portSelectionTO";
      this.portSelectionTO.Overflow = ToolStripItemOverflow.Never;
      this.portSelectionTO.ParamLabel = "Port Selection";
      this.portSelectionTO.RadioGroupName = null;
      this.portSelectionTO.RadioSelected = false;
      this.portSelectionTO.Rollover = false;
      this.portSelectionTO.ShowChecked = false;
      this.portSelectionTO.ShowHasSubMenu = false;
      this.portSelectionTO.ShowRadio = true;
      this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
      this.portSelectionTO.SubMenuName = null;
      this.portSelectionTO.TableName = null;
      this.portSelectionTO.Text = "Port Selection";
      this.portSelectionTO.TextDirection = ToolStripTextDirection.Horizontal;
      this.portSelectionTO.ToggleSel1 = "Port 1";
      this.portSelectionTO.ToggleSel2 = "Port 2";
      this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
      this.portSelectionTO.ToggleType = GUIEnum.ToggleType.DrivingPort;
      this.portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
      // 
      // portSelectionTOSeparator
      // 
      this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
      this.portSelectionTOSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // powerCalTO
      // 
      this.powerCalTO.ActiveItem = false;
      this.powerCalTO.AutoSize = false;
      this.powerCalTO.HasAssociatedTable = false;
      this.powerCalTO.Name = "powerCalTO";
      this.powerCalTO.Overflow = ToolStripItemOverflow.Never;
      this.powerCalTO.ParamLabel = "Power Cal";
      this.powerCalTO.RadioGroupName = null;
      this.powerCalTO.RadioSelected = false;
      this.powerCalTO.Rollover = false;
      this.powerCalTO.ShowChecked = false;
      this.powerCalTO.ShowHasSubMenu = false;
      this.powerCalTO.ShowRadio = true;
      this.powerCalTO.Size = new System.Drawing.Size(198, 58);
      this.powerCalTO.SubMenuName = null;
      this.powerCalTO.TableName = null;
      this.powerCalTO.Text = "Power Cal";
      this.powerCalTO.TextDirection = ToolStripTextDirection.Horizontal;
      this.powerCalTO.ToggleSel1 = "OFF";
      this.powerCalTO.ToggleSel2 = "ON";
      this.powerCalTO.Click += new System.EventHandler(this.powerCalTO_Click);
      this.powerCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
      this.powerCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
      // 
      // powerCalTOSeparator
      // 
      this.powerCalTOSeparator.Name = "powerCalTOSeparator";
      this.powerCalTOSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // performPowerCalFunc
      // 
      this.performPowerCalFunc.ActiveItem = false;
      this.performPowerCalFunc.AutoSize = false;
      this.performPowerCalFunc.HasAssociatedTable = false;
      this.performPowerCalFunc.Name = "performPowerCalFunc";
      this.performPowerCalFunc.Overflow = ToolStripItemOverflow.Never;
      this.performPowerCalFunc.ParamLabel = "Perform  Cal";
      this.performPowerCalFunc.RadioGroupName = null;
      this.performPowerCalFunc.RadioSelected = false;
      this.performPowerCalFunc.Rollover = false;
      this.performPowerCalFunc.ShowChecked = false;
      this.performPowerCalFunc.ShowHasSubMenu = false;
      this.performPowerCalFunc.ShowRadio = true;
      this.performPowerCalFunc.Size = new System.Drawing.Size(198, 58);
      this.performPowerCalFunc.SubMenuName = "";
      this.performPowerCalFunc.TableName = null;
      this.performPowerCalFunc.Text = "Perform  Cal";
      this.performPowerCalFunc.TextDirection = ToolStripTextDirection.Horizontal;
      this.performPowerCalFunc.Click += new System.EventHandler(this.performPowerCalFunc_Click);
      // 
      // performPowerCalFuncSeparator
      // 
      this.performPowerCalFuncSeparator.Name = "performPowerCalFuncSeparator";
      this.performPowerCalFuncSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // loadPowerCalFunc
      // 
      this.loadPowerCalFunc.ActiveItem = false;
      this.loadPowerCalFunc.AutoSize = false;
      this.loadPowerCalFunc.HasAssociatedTable = false;
      this.loadPowerCalFunc.Name = "loadPowerCalFunc";
      this.loadPowerCalFunc.NeedRedraw = true;
      this.loadPowerCalFunc.Overflow = ToolStripItemOverflow.Never;
      this.loadPowerCalFunc.ParamLabel = "Recall Cal";
      this.loadPowerCalFunc.RadioGroupName = null;
      this.loadPowerCalFunc.RadioSelected = false;
      this.loadPowerCalFunc.Rollover = false;
      this.loadPowerCalFunc.ShowChecked = false;
      this.loadPowerCalFunc.ShowHasSubMenu = false;
      this.loadPowerCalFunc.ShowRadio = true;
      this.loadPowerCalFunc.Size = new System.Drawing.Size(198, 58);
      this.loadPowerCalFunc.SubMenuName = null;
      this.loadPowerCalFunc.TableName = null;
      this.loadPowerCalFunc.Text = "Recall Cal";
      this.loadPowerCalFunc.TextDirection = ToolStripTextDirection.Horizontal;
      this.loadPowerCalFunc.Click += new System.EventHandler(this.loadPowerCalFunc_Click);
      // 
      // loadPowerCalFuncSeparator
      // 
      this.loadPowerCalFuncSeparator.Name = "loadPowerCalFuncSeparator";
      this.loadPowerCalFuncSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // powerCalGroupSeparator
      // 
      this.powerCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
      this.powerCalGroupSeparator.Name = "powerCalGroupSeparator";
      this.powerCalGroupSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // targetPowerPE
      // 
      this.targetPowerPE.ActiveItem = false;
      this.targetPowerPE.AutoSize = false;
      this.targetPowerPE.DecimalPlaces = 14;
      this.targetPowerPE.DecimalPlacesStr = "N14";
      this.targetPowerPE.DielectricVal = 1.000649D;
      this.targetPowerPE.DNumericVal = 0D;
      this.targetPowerPE.HasAssociatedTable = false;
      this.targetPowerPE.LabelTrailingString = "";
      this.targetPowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.targetPowerPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
      this.targetPowerPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});

      this.targetPowerPE.Name = "targetPowerPE";
      this.targetPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.targetPowerPE.Overflow = ToolStripItemOverflow.Never;
      this.targetPowerPE.ParamLabel = "Target Power";
      this.targetPowerPE.ParamLabelVal = null;
      this.targetPowerPE.PreceedingString = "";
      this.targetPowerPE.RadioGroupName = null;
      this.targetPowerPE.RadioSelected = false;
      this.targetPowerPE.Rollover = false;
      this.targetPowerPE.ShowChecked = false;
      this.targetPowerPE.ShowHasSubMenu = false;
      this.targetPowerPE.ShowRadio = true;
      this.targetPowerPE.Size = new System.Drawing.Size(198, 58);
      this.targetPowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.targetPowerPE.SubMenuName = null;
      this.targetPowerPE.TableName = null;
      this.targetPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.LogSysImp;
      this.targetPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SIPowerDBm;
      this.targetPowerPE.Text = "Target Power";
      this.targetPowerPE.TextDirection = ToolStripTextDirection.Horizontal;
      this.targetPowerPE.TrailingString = "";
      this.targetPowerPE.NumericValueChanged += new System.EventHandler(this.targetPowerPE_NumericValueChanged);
      // 
      // targetStartPowerPE
      // 
      this.targetStartPowerPE.ActiveItem = false;
      this.targetStartPowerPE.AutoSize = false;
      this.targetStartPowerPE.DecimalPlaces = 14;
      this.targetStartPowerPE.DecimalPlacesStr = "N14";
      this.targetStartPowerPE.DielectricVal = 1.000649D;
      this.targetStartPowerPE.DNumericVal = 0D;
      this.targetStartPowerPE.Enabled = false;
      this.targetStartPowerPE.HasAssociatedTable = false;
      this.targetStartPowerPE.LabelTrailingString = "";
      this.targetStartPowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.targetStartPowerPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
      this.targetStartPowerPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
      this.targetStartPowerPE.Name = "targetStartPowerPE";
      this.targetStartPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.targetStartPowerPE.Overflow = ToolStripItemOverflow.Never;
      this.targetStartPowerPE.ParamLabel = "Effective Start Power";
      this.targetStartPowerPE.ParamLabelVal = null;
      this.targetStartPowerPE.PreceedingString = "";
      this.targetStartPowerPE.RadioGroupName = null;
      this.targetStartPowerPE.RadioSelected = false;
      this.targetStartPowerPE.Rollover = false;
      this.targetStartPowerPE.ShowChecked = false;
      this.targetStartPowerPE.ShowHasSubMenu = false;
      this.targetStartPowerPE.ShowRadio = true;
      this.targetStartPowerPE.Size = new System.Drawing.Size(198, 58);
      this.targetStartPowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.targetStartPowerPE.SubMenuName = null;
      this.targetStartPowerPE.TableName = null;
      this.targetStartPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.LogSysImp;
      this.targetStartPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SIPowerDBm;
      this.targetStartPowerPE.Text = "Effective Start Power";
      this.targetStartPowerPE.TextDirection = ToolStripTextDirection.Horizontal;
      this.targetStartPowerPE.TrailingString = "";
      this.targetStartPowerPE.NumericValueChanged += new System.EventHandler(this.targetStartPowerPE_NumericValueChanged);
      // 
      // targetStartPowerPESeparator
      // 
      this.targetStartPowerPESeparator.Name = "targetStartPowerPESeparator";
      this.targetStartPowerPESeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // targetStopPowerPE
      // 
      this.targetStopPowerPE.ActiveItem = false;
      this.targetStopPowerPE.AutoSize = false;
      this.targetStopPowerPE.DecimalPlaces = 14;
      this.targetStopPowerPE.DecimalPlacesStr = "N14";
      this.targetStopPowerPE.DielectricVal = 1.000649D;
      this.targetStopPowerPE.DNumericVal = 0D;
      this.targetStopPowerPE.Enabled = false;
      this.targetStopPowerPE.HasAssociatedTable = false;

      this.targetStopPowerPE.LabelTrailingString = "";
      this.targetStopPowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.targetStopPowerPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
      this.targetStopPowerPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
      this.targetStopPowerPE.Name = "targetStopPowerPE";
      this.targetStopPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.targetStopPowerPE.Overflow = ToolStripItemOverflow.Never;
      this.targetStopPowerPE.ParamLabel = "Effective Stop Power";
      this.targetStopPowerPE.ParamLabelVal = null;
      this.targetStopPowerPE.PreceedingString = "";
      this.targetStopPowerPE.RadioGroupName = null;
      this.targetStopPowerPE.RadioSelected = false;
      this.targetStopPowerPE.Rollover = false;
      this.targetStopPowerPE.ShowChecked = false;
      this.targetStopPowerPE.ShowHasSubMenu = false;
      this.targetStopPowerPE.ShowRadio = true;
      this.targetStopPowerPE.Size = new System.Drawing.Size(198, 58);
      this.targetStopPowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});

      this.targetStopPowerPE.SubMenuName = null;
      this.targetStopPowerPE.TableName = null;
      this.targetStopPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.LogSysImp;
      this.targetStopPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SIPowerDBm;
      this.targetStopPowerPE.Text = "Effective Stop Power";
      this.targetStopPowerPE.TextDirection = ToolStripTextDirection.Horizontal;
      this.targetStopPowerPE.TrailingString = "";
      // 
      // targetStopPowerPESeparator
      // 
      this.targetStopPowerPESeparator.Name = "targetStopPowerPESeparator";
      this.targetStopPowerPESeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // saveCalFunc
      // 
      this.saveCalFunc.ActiveItem = false;
      this.saveCalFunc.AutoSize = false;
      this.saveCalFunc.HasAssociatedTable = false;
      this.saveCalFunc.Name = "saveCalFunc";
      this.saveCalFunc.NeedRedraw = true;
      this.saveCalFunc.Overflow = ToolStripItemOverflow.Never;
      this.saveCalFunc.ParamLabel = "Save Cal";
      this.saveCalFunc.RadioGroupName = null;
      this.saveCalFunc.RadioSelected = false;
      this.saveCalFunc.Rollover = false;
      this.saveCalFunc.ShowChecked = false;
      this.saveCalFunc.ShowHasSubMenu = false;
      this.saveCalFunc.ShowRadio = true;
      this.saveCalFunc.Size = new System.Drawing.Size(198, 58);
      this.saveCalFunc.SubMenuName = null;
      this.saveCalFunc.TableName = null;
      this.saveCalFunc.Text = "Save Cal";
      this.saveCalFunc.TextDirection = ToolStripTextDirection.Horizontal;
      this.saveCalFunc.Click += new System.EventHandler(this.saveCalFunc_Click);
      // 
      // saveCalFuncSeparator
      // 
      this.saveCalFuncSeparator.Name = "saveCalFuncSeparator";
      this.saveCalFuncSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // saveCalGroupSeparator
      // 
      this.saveCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
      this.saveCalGroupSeparator.Name = "saveCalGroupSeparator";
      this.saveCalGroupSeparator.Size = new System.Drawing.Size(164, 6);
      // 
      // portSelectionSub
      // 
      this.portSelectionSub.ActiveItem = false;
      this.portSelectionSub.AutoSize = false;
      this.portSelectionSub.HasAssociatedTable = false;
      this.portSelectionSub.Name = "portSelectionSub";
      this.portSelectionSub.Overflow = ToolStripItemOverflow.Never;
      this.portSelectionSub.ParamLabel = "Port Selection";
      this.portSelectionSub.RadioGroupName = null;
      this.portSelectionSub.RadioSelected = false;
      this.portSelectionSub.Rollover = false;
      this.portSelectionSub.Selection = "Port 1";
      this.portSelectionSub.ShowChecked = false;
      this.portSelectionSub.ShowHasSubMenu = false;
      this.portSelectionSub.ShowRadio = true;
      this.portSelectionSub.Size = new System.Drawing.Size(198, 58);
      this.portSelectionSub.SubMenuName = null;
      this.portSelectionSub.TableName = null;
      this.portSelectionSub.Text = "Port Selection";
      this.portSelectionSub.TextDirection = ToolStripTextDirection.Horizontal;
      this.portSelectionSub.Click += new System.EventHandler(this.portSelectionSub_Click);
      // 
      // PowerLinearFlatnessCalibrationMenu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.MenuName = "PowerLinearFlatnessCalibrationMenu";
      this.Name = "PowerLinearFlatnessCalibrationMenu";
      this.Size = new System.Drawing.Size(184, 634);
      this.Title = "Power Cal";
      this.rMenuStrip.ResumeLayout(false);
      this.scrollablePanel1.ResumeLayout(false);
      this.scrollablePanel1.PerformLayout();
      this.ResumeLayout(false);

    }
        #endregion

        #endregion
    }
}
