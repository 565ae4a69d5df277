/*
 * Utility menu that shows a few system settings as toggles and radio items, sends the user's
 * choices to SystemControl and CurrentApp.GainRanging, and mirrors their change events back into
 * the items. Each private property setter stores its backing field and then sets the matching
 * item's ToggleValue or RadioSelected, so the refresh in updateLocalVariables and the event
 * handlers share one display path. SubscribeEvents attaches the model events and then pulls
 * current values, and it detaches them when unsubscribing. Every click handler catches and logs
 * failures and sets SendCommit in a finally block, so a commit is flagged even when the model call
 * throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
namespace SolriFen
{
    namespace MenuComponents.Menus
    {
        /// <summary>
        /// Summary description for SystemUtilityMenu.
        /// </summary>
        public class SystemUtilityMenu : BaseMenuControl
        {
            #region Controls
            /// <summary>
            /// Each menu item is paired with the ToolStripSeparator declared after it, and the
            /// constructor shows or hides both together so no stray divider is left between visible
            /// items.
            /// </summary>
            private ToggleRMenuItem frequencyBlankingTO;
            private System.Windows.Forms.ToolStripSeparator frequencyBlankingTOSeparator;
            private SubRMenuItem autoCalCharacterizationFunc;
            private System.Windows.Forms.ToolStripSeparator autoCalCharacterizationFuncSeparator;
            private ToggleRMenuItem ifbwEnhancerTO;
            private System.Windows.Forms.ToolStripSeparator ifbwEnhancerTOSeparator;
            private ToggleRMenuItem factoryRFCalTO;
            private System.Windows.Forms.ToolStripSeparator factoryRFCalTOSeparator;
            private ToggleRMenuItem factoryRcvrCalTO;
            private System.Windows.Forms.ToolStripSeparator factoryRcvrCalTOSeparator;
            private SubRMenuItem touchscreenCal;
            private System.Windows.Forms.ToolStripSeparator touchscreenCalSeparator;
            private MenuLabel perSystemLO;
            private System.Windows.Forms.ToolStripSeparator perSystemLOSeparator;
            /// <summary>
            /// Unlike the plain separators, this GroupSeparator is not touched in the constructor,
            /// so it keeps its designer visibility.
            /// </summary>
            private GroupSeparator perSystemChannelSeparator;
            private MenuLabel perChannelLO;
            private System.Windows.Forms.ToolStripSeparator perChannelLOSeparator;
            private ToggleRMenuItem gainRangingTO;
            private System.Windows.Forms.ToolStripSeparator gainRangingTOSeparator;
            private MenuLabel tenMhzRefLO;
            private System.Windows.Forms.ToolStripSeparator tenMHzRefLOSeparator;
            private SubRMenuItem external10MhzSel;
            private System.Windows.Forms.ToolStripSeparator external10MhzSelSeparator;
            private SubRMenuItem backPlane10MHzSel;
            private System.Windows.Forms.ToolStripSeparator backPlane10MHzSelSeparator;
            private SubRMenuItem internal10MHzSel;
            private System.Windows.Forms.ToolStripSeparator internal10MhzSelSeparator;
            private ToggleRMenuItem gainRangingMode;
            private System.Windows.Forms.ToolStripSeparator gainRangingModeSeparator;
            private SubRMenuItem updateNiosFirmware;
            private System.Windows.Forms.ToolStripSeparator updateNiosFirmwareSeparator;
            private SubRMenuItem updateFPGAFirmware;
            private System.Windows.Forms.ToolStripSeparator updateFPGAFirmwareSeparator;
            #endregion

            #region Local Variables
            /// <summary>
            /// These defaults match the designer's initial item states: true matches Selection1
            /// (labelled ON) on the enhancer, both factory cal toggles and gain ranging; Internal
            /// matches the internal item preselected as RadioSelected; Normal matches Selection1
            /// (labelled NORMAL).
            /// </summary>
            private bool ifbwEnhancer = true;
            private bool factoryRFCalApply = true;
            private bool factoryRcvrCalApply = true;
            private bool gainRangingIsOn = true;
            private MTEnum.TenMHzReference tenMHzRefConnection = MTEnum.TenMHzReference.Internal;
            private MTEnum.GainRangingModeEnum gainRangingType = MTEnum.GainRangingModeEnum.Normal;
            /// <summary>
            /// Disposed in Dispose only when it is not null.
            /// </summary>
            private System.ComponentModel.IContainer components = null;
            #endregion
            public SystemUtilityMenu()
            {
                // Must run first, because every following line dereferences items that
                // InitializeComponent creates.
                InitializeComponent();
                // Replaces the single-line designer label with one split by Environment.NewLine,
                // so the text is shown on two lines.
                autoCalCharacterizationFunc.ParamLabel = "AutoCal" + Environment.NewLine + "Characterization";
                touchscreenCal.ParamLabel = "Calibrate" + Environment.NewLine + "Touch Screen";
                // After this block only the reference heading, the Internal and External choices
                // and the separators under them stay visible; all other items, including
                // Backplane, gain ranging and firmware, are hidden, although their Click handlers
                // stay wired.
                frequencyBlankingTO.Visible = false;
                frequencyBlankingTOSeparator.Visible = false;
                ifbwEnhancerTO.Visible = false;
                ifbwEnhancerTOSeparator.Visible = false;
                touchscreenCal.Visible = false;
                touchscreenCalSeparator.Visible = false;
                gainRangingTO.Visible = false;
                gainRangingTOSeparator.Visible = false;
                perChannelLO.Visible = false;
                perChannelLOSeparator.Visible = false;
                factoryRcvrCalTO.Visible = false;
                factoryRcvrCalTOSeparator.Visible = false;
                factoryRFCalTOSeparator.Visible = false;
                factoryRFCalTO.Visible = false;
                perSystemLO.Visible = false;
                perSystemLOSeparator.Visible = false;
                tenMhzRefLO.Visible = true;
                tenMHzRefLOSeparator.Visible = true;
                // Overrides the designer heading text "--10 MHz Ref--".
                tenMhzRefLO.ParamLabel = "--Frequency Ref--";
                external10MhzSel.Visible = true;
                external10MhzSelSeparator.Visible = true;
                backPlane10MHzSel.Visible = false;
                backPlane10MHzSelSeparator.Visible = false;
                internal10MHzSel.Visible = true;
                internal10MhzSelSeparator.Visible = true;
                gainRangingMode.Visible = false;
                gainRangingModeSeparator.Visible = false;
                updateNiosFirmware.Visible = false;
                updateNiosFirmwareSeparator.Visible = false;
                updateFPGAFirmware.Visible = false;
                updateFPGAFirmwareSeparator.Visible = false;
            }
            #region properties
            /// <summary>
            /// The setter only changes the display: Normal selects Selection1 (NORMAL) and any
            /// other value selects Selection2 (SENSITIVE). Writing the mode to
            /// CurrentApp.GainRanging happens in gainRangingMode_Click.
            /// </summary>
            public MTEnum.GainRangingModeEnum GainRangingType
            {
                get { return gainRangingType; }
                set
                {
                    gainRangingType = value;
                    if (gainRangingType == MTEnum.GainRangingModeEnum.Normal)
                        gainRangingMode.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    else
                        gainRangingMode.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    return;
                }
            }
            /// <summary>
            /// The setter only changes the display. External, Internal and Backplane each mark
            /// their own item as RadioSelected; those three items share the radio group name
            /// tenMHzSelGrp. Any other value is stored but selects no item.
            /// </summary>
            private MTEnum.TenMHzReference TenMHzRefConnection
            {
                get { return tenMHzRefConnection; }
                set
                {
                    tenMHzRefConnection = value;
                    switch (tenMHzRefConnection)
                    {
                        case MTEnum.TenMHzReference.External:
                            external10MhzSel.RadioSelected = true;
                            break;
                        case MTEnum.TenMHzReference.Internal:
                            internal10MHzSel.RadioSelected = true;
                            break;
                        case MTEnum.TenMHzReference.Backplane:
                            backPlane10MHzSel.RadioSelected = true;
                            break;
                    }
                    return;
                }
            }

            /// <summary>
            /// Display only: true shows Selection1 (ON) and false shows Selection2 (OFF);
            /// gainRangingTO_Click does the model write.
            /// </summary>
            private bool GainRangingIsOn
            {
                get { return gainRangingIsOn; }
                set
                {
                    gainRangingIsOn = value;
                    if (gainRangingIsOn)
                        gainRangingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    else
                        gainRangingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    return;
                }
            }
            /// <summary>
            /// Display only, with the same mapping as the other on/off toggles: true is Selection1
            /// (ON), false is Selection2 (OFF).
            /// </summary>
            private bool FactoryRcvrCalApply
            {
                get { return factoryRcvrCalApply; }
                set
                {
                    factoryRcvrCalApply = value;
                    if (value)
                    {
                        factoryRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    }
                    else
                    {
                        factoryRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    }
                    return;
                }
            }
            /// <summary>
            /// Display only: true is Selection1 (ON), false is Selection2 (OFF);
            /// factoryRFCalTO_Click sets RFCal.ApplyCal.
            /// </summary>
            private bool FactoryRFCalApply
            {
                get { return factoryRFCalApply; }
                set
                {
                    factoryRFCalApply = value;
                    if (value)
                    {
                        factoryRFCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    }
                    else
                    {
                        factoryRFCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    }
                    return;
                }
            }

            /// <summary>
            /// Display only; ifbwEnhancerTO_Click is the path that writes
            /// SystemControl.IsIFBWEnhancer.
            /// </summary>
            private bool IfbwEnhancer
            {
                get { return ifbwEnhancer; }
                set
                {
                    ifbwEnhancer = value;
                    if (value)
                    {
                        ifbwEnhancerTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    }
                    else
                    {
                        ifbwEnhancerTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    }
                    return;
                }
            }
            #endregion
            #region public properties
            /// <summary>
            /// This toggle's labels are reversed from the others, with Selection1 labelled OFF and
            /// Selection2 labelled ON. Setting true stores the value in the base class, shows ON
            /// and disables the item so it cannot be clicked; setting false re-enables it and shows
            /// OFF.
            /// </summary>
            public override bool FrequencyBlanking
            {
                get
                {
                    return base.FrequencyBlanking;
                }
                set
                {
                    base.FrequencyBlanking = value;
                    if (value)
                    {
                        frequencyBlankingTO.Enabled = false;
                        frequencyBlankingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    }
                    else
                    {
                        frequencyBlankingTO.Enabled = true;
                        frequencyBlankingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    }
                }
            }
            #endregion
            #region Handlers
            /// <summary>
            /// Reads the toggle's current value from the sender, so the cast requires the sender to
            /// be a ToggleRMenuItem. Selection2 (ON) sets IsBlankFrequency true and Selection1 sets
            /// it false. A VNASystemException writes only its message to the service log; any other
            /// exception goes whole to the event log.
            /// </summary>
            private void frequencyBlankingTO_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel Sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (Sel == GUIEnum.ToggleSel.Selection2)
                    {
                        SystemControl.IsBlankFrequency = true;
                    }
                    else
                    {
                        SystemControl.IsBlankFrequency = false;
                    }
                }
                catch (VNAException.VNASystemException ee)
                {
                    this.WriteInfoToServiceLog(ee.Message);
                }
                catch (Exception exception)
                {
                    WriteErrorToEventLog(exception);
                }
                finally
                {
                    SendCommit = true;
                }
            }
            #endregion

            #region overridden functions
            ///<summary> Function updates all GUI elements with applications parameters
            ///</summary>
            protected override void updateLocalVariables()
            {
                // Pulls only the IFBW enhancer, auto gain ranging and reference settings; gain
                // ranging mode and the two factory cal toggles are not read here. The base refresh
                // runs after these assignments.
                IfbwEnhancer = SystemControl.IsIFBWEnhancer;
                GainRangingIsOn = CurrentApp.GainRanging.AutoGainRangingEnabled;
                TenMHzRefConnection = SystemControl.TenMHzRefConnection;
                base.updateLocalVariables();
            }

            ///<summary> subscribes events.
            ///</summary>
            protected override void SubscribeEvents(bool subscribe)
            {
                // The base class subscribes or unsubscribes its own events before this menu's
                // events are handled.
                base.SubscribeEvents(subscribe);
                if (subscribe)
                {
                    SystemControl.IsIFBWEnhancerChangeEvent += new EventHandler<OneParamEventArg<bool>>(SystemControl_IsIFBWEnhancerChangeEvent);
                    CurrentApp.GainRanging.AutoGainRangingEnabledChangedEvent +=
                        new EventHandler<ThreeParamEventArgs<bool>>(GainRanging_AutoGainRangingEnabledChangedEvent);
                    SystemControl.TenMHzReferenceConnectedEvent +=
                        new EventHandler<OneParamEventArg<MTEnum.TenMHzReference>>(SystemControl_TenMHzReferenceConnectedEvent);
                    CurrentApp.GainRanging.GainRangingModeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GainRangingModeEnum>>(GainRanging_GainRangingModeChangedEvent);

                    // Refreshes after attaching, so the items show values that changed while the
                    // menu had no handlers attached.
                    updateLocalVariables();
                }
                else
                {
                    // Removing with a method group or a new delegate both work, because delegate
                    // removal compares target and method rather than instance.
                    SystemControl.IsIFBWEnhancerChangeEvent -= SystemControl_IsIFBWEnhancerChangeEvent;
                    CurrentApp.GainRanging.AutoGainRangingEnabledChangedEvent -=
                        GainRanging_AutoGainRangingEnabledChangedEvent;
                    SystemControl.TenMHzReferenceConnectedEvent -=
                        SystemControl_TenMHzReferenceConnectedEvent;
                    CurrentApp.GainRanging.GainRangingModeChangedEvent -=
                        new EventHandler<ThreeParamEventArgs<MTEnum.GainRangingModeEnum>>(GainRanging_GainRangingModeChangedEvent);
                }
            }
            /// <summary>
            /// Passes the new mode through GainRangingType, which sets the mode toggle; the event's
            /// ParamValue is used, not the sender.
            /// </summary>
            private void GainRanging_GainRangingModeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.GainRangingModeEnum> e)
            {
                this.GainRangingType = e.ParamValue;
                return;
            }
            /// <summary>
            /// Passes the connected reference through TenMHzRefConnection, which is where the radio
            /// selection is actually changed.
            /// </summary>
            private void SystemControl_TenMHzReferenceConnectedEvent(object sender, OneParamEventArg<MTEnum.TenMHzReference> e)
            {
                this.TenMHzRefConnection = e.Arg1;
                return;
            }
            /// <summary>
            /// Mirrors auto gain ranging state into the on/off toggle through GainRangingIsOn.
            /// </summary>
            private void GainRanging_AutoGainRangingEnabledChangedEvent(object sender, ThreeParamEventArgs<bool> e)
            {
                GainRangingIsOn = e.ParamValue;
            }

            /// <summary>
            /// Routes the receiver cal apply flag (Arg1) into FactoryRcvrCalApply, which sets the
            /// toggle.
            /// </summary>
            private void RcvrCalModule_ApplyCalChangedEvent(object sender, OneParamEventArg<bool> e)
            {
                FactoryRcvrCalApply = e.Arg1;
            }

            /// <summary>
            /// Routes the RF cal apply flag (Arg1) into FactoryRFCalApply, which sets the toggle.
            /// </summary>
            private void RFCal_ApplyCalChangedEvent(object sender, OneParamEventArg<bool> e)
            {
                FactoryRFCalApply = e.Arg1;
            }
            /// <summary>
            /// Keeps the enhancer toggle in step when SystemControl reports a change, including
            /// changes not made from this menu.
            /// </summary>
            private void SystemControl_IsIFBWEnhancerChangeEvent(object sender, OneParamEventArg<bool> e)
            {
                IfbwEnhancer = e.Arg1;
            }
            #endregion
            /// <summary>
            /// Selection2 (OFF) turns the enhancer off and Selection1 (ON) turns it on. The logging
            /// split matches frequencyBlankingTO_Click: a VNASystemException goes to the service
            /// log as a message, and anything else goes to the event log.
            /// </summary>
            private void ifbwEnhancerTO_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel Sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (Sel == GUIEnum.ToggleSel.Selection2)
                    {
                        SystemControl.IsIFBWEnhancer = false;
                    }
                    else
                    {
                        SystemControl.IsIFBWEnhancer = true;
                    }
                }
                catch (VNAException.VNASystemException ee)
                {
                    this.WriteInfoToServiceLog(ee.Message);
                }
                catch (Exception exception)
                {
                    WriteErrorToEventLog(exception);
                }
                finally
                {
                    SendCommit = true;
                }
            }

            /// <summary>
            /// Maps Selection2 (OFF) to ApplyCal false and anything else to true on
            /// SystemControl.FactoryCal.RFCal, using the same logging and commit pattern as the
            /// other toggles.
            /// </summary>
            private void factoryRFCalTO_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel Sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (Sel == GUIEnum.ToggleSel.Selection2)
                    {
                        SystemControl.FactoryCal.RFCal.ApplyCal = false;
                    }
                    else
                    {
                        SystemControl.FactoryCal.RFCal.ApplyCal = true;
                    }
                }
                catch (VNAException.VNASystemException ee)
                {
                    this.WriteInfoToServiceLog(ee.Message);
                }
                catch (Exception exception)
                {
                    WriteErrorToEventLog(exception);
                }
                finally
                {
                    SendCommit = true;
                }
            }

            /// <summary>
            /// Same as factoryRFCalTO_Click but targets
            /// SystemControl.FactoryCal.RcvrCalModule.ApplyCal.
            /// </summary>
            private void factoryRcvrCalTO_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel Sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (Sel == GUIEnum.ToggleSel.Selection2)
                    {
                        SystemControl.FactoryCal.RcvrCalModule.ApplyCal = false;
                    }
                    else
                    {
                        SystemControl.FactoryCal.RcvrCalModule.ApplyCal = true;
                    }
                }
                catch (VNAException.VNASystemException ee)
                {
                    this.WriteInfoToServiceLog(ee.Message);
                }
                catch (Exception exception)
                {
                    WriteErrorToEventLog(exception);
                }
                finally
                {
                    SendCommit = true;
                }
            }

            /// <summary>
            /// Starts the touch screen calibration program only if its executable exists at the
            /// fixed path; when it is missing nothing happens and nothing is logged. Process.Start
            /// is not inside a try block here, so its exceptions reach the caller.
            /// </summary>
            private void touchscreenCal_Click(object sender, EventArgs e)
            {
                if (System.IO.File.Exists(@"C:\Program Files\Tsharc\hwincal.exe"))
                    System.Diagnostics.Process.Start(@"C:\Program Files\Tsharc\hwincal.exe");
                return;
            }

            /// <summary>
            /// Selection1 enables auto gain ranging and any other value disables it. Unlike the
            /// toggles above, every exception is handled the same way, and only its message is
            /// written to the event log.
            /// </summary>
            private void gainRangingTO_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel Sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (Sel == GUIEnum.ToggleSel.Selection1)
                        CurrentApp.GainRanging.AutoGainRangingEnabled = true;
                    else
                        CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                }
                catch (Exception exception)
                {
                    WriteErrorToEventLog(exception.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }

            /// <summary>
            /// Shared by the three reference radio items. It does not change the radio display;
            /// that happens only through TenMHzRefConnection, from the connected event or from
            /// updateLocalVariables. SendCommit is set even if SetTenMHzReference throws.
            /// </summary>
            private void HandleTenMhzRefConnection(MTEnum.TenMHzReference type)
            {
                try
                {
                    SystemControl.SetTenMHzReference(type);
                }
                catch (Exception exception)
                {
                    WriteErrorToEventLog(exception.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }

            /// <summary>
            /// Clicking Internal requests the internal reference through the shared helper.
            /// </summary>
            private void internal10MHzSel_Click(object sender, EventArgs e)
            {
                HandleTenMhzRefConnection(MTEnum.TenMHzReference.Internal);
            }

            /// <summary>
            /// Clicking External requests the external reference through the shared helper.
            /// </summary>
            private void external10MhzSel_Click(object sender, EventArgs e)
            {
                HandleTenMhzRefConnection(MTEnum.TenMHzReference.External);
            }

            /// <summary>
            /// Backplane requests its reference the same way, although the constructor hides this
            /// item.
            /// </summary>
            private void backPlane10MHzSel_Click(object sender, EventArgs e)
            {
                HandleTenMhzRefConnection(MTEnum.TenMHzReference.Backplane);
            }

            /// <summary>
            /// Selection1 sets Normal and any other value sets Sensitive. The toggle display is
            /// updated through GainRanging_GainRangingModeChangedEvent and GainRangingType.
            /// </summary>
            private void gainRangingMode_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel Sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (Sel == GUIEnum.ToggleSel.Selection1)
                        CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.Normal;
                    else
                        CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.Sensitive;
                }
                catch (Exception exception)
                {
                    WriteErrorToEventLog(exception.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // The components container is disposed only on an explicit Dispose call, never
                // from a finalizer, and only if it was created.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Component Designer generated code
            /// <summary>
            /// Builds the items, sets their properties and wires their Click handlers while layout
            /// is suspended. The order passed to AddRange sets the top-to-bottom menu order, which
            /// differs from the field order: the per-system heading comes first, and Internal,
            /// External and Backplane follow the reference heading. autoCalCharacterizationFunc and
            /// the two firmware items get no Click handler; the autoCal item carries a SubMenuName
            /// instead.
            /// </summary>
            private void InitializeComponent()
            {
                this.frequencyBlankingTO = new ToggleRMenuItem();
                this.frequencyBlankingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.autoCalCharacterizationFunc = new SubRMenuItem();
                this.autoCalCharacterizationFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.ifbwEnhancerTO = new ToggleRMenuItem();
                this.ifbwEnhancerTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.factoryRFCalTO = new ToggleRMenuItem();
                this.factoryRFCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.factoryRcvrCalTO = new ToggleRMenuItem();
                this.factoryRcvrCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.touchscreenCal = new SubRMenuItem();
                this.touchscreenCalSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.perSystemLO = new MenuLabel();
                this.perSystemLOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.perChannelLO = new MenuLabel();
                this.perSystemChannelSeparator = new GroupSeparator();
                this.perChannelLOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.gainRangingTO = new ToggleRMenuItem();
                this.gainRangingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.tenMhzRefLO = new MenuLabel();
                this.tenMHzRefLOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.external10MhzSel = new SubRMenuItem();
                this.external10MhzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.backPlane10MHzSel = new SubRMenuItem();
                this.backPlane10MHzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.internal10MHzSel = new SubRMenuItem();
                this.internal10MhzSelSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.gainRangingMode = new ToggleRMenuItem();
                this.gainRangingModeSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.updateNiosFirmware = new SubRMenuItem();
                this.updateNiosFirmwareSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.updateFPGAFirmware = new SubRMenuItem();
                this.updateFPGAFirmwareSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.rMenuStrip.SuspendLayout();
                this.scrollablePanel1.SuspendLayout();
                this.SuspendLayout();
                // 
                // menuTitleStrip
                // 
                this.menuTitleStrip.MenuTitle = "Utility";
                this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
                // 
                // rMenuStrip
                // 
                this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.perSystemLO,
                    this.perSystemLOSeparator,
                    this.frequencyBlankingTO,
                    this.frequencyBlankingTOSeparator,
                    this.ifbwEnhancerTO,
                    this.ifbwEnhancerTOSeparator,
                    this.factoryRFCalTO,
                    this.factoryRFCalTOSeparator,
                    this.factoryRcvrCalTO,
                    this.factoryRcvrCalTOSeparator,
                    this.autoCalCharacterizationFunc,
                    this.autoCalCharacterizationFuncSeparator,
                    this.touchscreenCal,
                    this.touchscreenCalSeparator,
                    this.perSystemChannelSeparator,
                    this.perChannelLO,
                    this.perChannelLOSeparator,
                    this.gainRangingTO,
                    this.gainRangingTOSeparator,
                    this.gainRangingMode,
                    this.gainRangingModeSeparator,
                    this.tenMhzRefLO,
                    this.tenMHzRefLOSeparator,
                    this.internal10MHzSel,
                    this.internal10MhzSelSeparator,
                    this.external10MhzSel,
                    this.external10MhzSelSeparator,
                    this.backPlane10MHzSel,
                    this.backPlane10MHzSelSeparator,
                    this.updateNiosFirmware,
                    this.updateNiosFirmwareSeparator,
                    this.updateFPGAFirmware,
                    this.updateFPGAFirmwareSeparator});
                this.rMenuStrip.Size = new System.Drawing.Size(165, 963);
                // 
                // menuReturnStrip1
                // 
                this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
                // 
                // scrollablePanel1
                // 
                this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
                // 
                // frequencyBlankingTO
                // 
                this.frequencyBlankingTO.ActiveItem = false;
                this.frequencyBlankingTO.AutoSize = false;
                this.frequencyBlankingTO.HasAssociatedTable = false;
                this.frequencyBlankingTO.Name = "frequencyBlankingTO";
                this.frequencyBlankingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.frequencyBlankingTO.ParamLabel = "Frequency Blanking";
                this.frequencyBlankingTO.RadioGroupName = null;
                this.frequencyBlankingTO.RadioSelected = false;
                this.frequencyBlankingTO.Rollover = false;
                this.frequencyBlankingTO.ShowChecked = false;
                this.frequencyBlankingTO.ShowHasSubMenu = false;
                this.frequencyBlankingTO.ShowRadio = true;
                this.frequencyBlankingTO.Size = new System.Drawing.Size(198, 58);
                this.frequencyBlankingTO.SubMenuName = null;
                this.frequencyBlankingTO.TableName = null;
                this.frequencyBlankingTO.Text = "Frequency Blanking";
                this.frequencyBlankingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.frequencyBlankingTO.ToggleSel1 = "OFF";
                this.frequencyBlankingTO.ToggleSel2 = "ON";
                this.frequencyBlankingTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.frequencyBlankingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                this.frequencyBlankingTO.Click += new System.EventHandler(this.frequencyBlankingTO_Click);
                // 
                // frequencyBlankingTOSeparator
                // 
                this.frequencyBlankingTOSeparator.Name = "frequencyBlankingTOSeparator";
                this.frequencyBlankingTOSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // autoCalCharacterizationFunc
                // 
                this.autoCalCharacterizationFunc.ActiveItem = false;
                this.autoCalCharacterizationFunc.AutoSize = false;
                this.autoCalCharacterizationFunc.HasAssociatedTable = false;
                this.autoCalCharacterizationFunc.Name = "autoCalCharacterizationFunc";
                this.autoCalCharacterizationFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.autoCalCharacterizationFunc.ParamLabel = "AutoCal Characterization";
                this.autoCalCharacterizationFunc.RadioGroupName = null;
                this.autoCalCharacterizationFunc.RadioSelected = false;
                this.autoCalCharacterizationFunc.Rollover = false;
                this.autoCalCharacterizationFunc.ShowChecked = false;
                this.autoCalCharacterizationFunc.ShowHasSubMenu = true;
                this.autoCalCharacterizationFunc.ShowRadio = true;
                this.autoCalCharacterizationFunc.Size = new System.Drawing.Size(198, 58);
                this.autoCalCharacterizationFunc.SubMenuName = "UtilityAutoCalCharacterizationMenu";
                this.autoCalCharacterizationFunc.TableName = null;
                this.autoCalCharacterizationFunc.Text = "AutoCal Characterization";
                this.autoCalCharacterizationFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                // 
                // autoCalCharacterizationFuncSeparator
                // 
                this.autoCalCharacterizationFuncSeparator.Name = "autoCalCharacterizationFuncSeparator";
                this.autoCalCharacterizationFuncSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // ifbwEnhancerTO
                // 
                this.ifbwEnhancerTO.ActiveItem = false;
                this.ifbwEnhancerTO.AutoSize = false;
                this.ifbwEnhancerTO.HasAssociatedTable = false;
                this.ifbwEnhancerTO.Name = "ifbwEnhancerTO";
                this.ifbwEnhancerTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.ifbwEnhancerTO.ParamLabel = "IFBW Enhancer";
                this.ifbwEnhancerTO.RadioGroupName = null;
                this.ifbwEnhancerTO.RadioSelected = false;
                this.ifbwEnhancerTO.Rollover = false;
                this.ifbwEnhancerTO.ShowChecked = false;
                this.ifbwEnhancerTO.ShowHasSubMenu = false;
                this.ifbwEnhancerTO.ShowRadio = true;
                this.ifbwEnhancerTO.Size = new System.Drawing.Size(198, 58);
                this.ifbwEnhancerTO.SubMenuName = null;
                this.ifbwEnhancerTO.TableName = null;
                this.ifbwEnhancerTO.Text = "IFBW Enhancer";
                this.ifbwEnhancerTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.ifbwEnhancerTO.ToggleSel1 = "ON";
                this.ifbwEnhancerTO.ToggleSel2 = "OFF";
                this.ifbwEnhancerTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.ifbwEnhancerTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                this.ifbwEnhancerTO.Click += new System.EventHandler(this.ifbwEnhancerTO_Click);
                // 
                // ifbwEnhancerTOSeparator
                // 
                this.ifbwEnhancerTOSeparator.Name = "ifbwEnhancerTOSeparator";
                this.ifbwEnhancerTOSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // factoryRFCalTO
                // 
                this.factoryRFCalTO.ActiveItem = false;
                this.factoryRFCalTO.AutoSize = false;
                this.factoryRFCalTO.HasAssociatedTable = false;
                this.factoryRFCalTO.Name = "factoryRFCalTO";
                this.factoryRFCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.factoryRFCalTO.ParamLabel = "Factory RF Cal";
                this.factoryRFCalTO.RadioGroupName = null;
                this.factoryRFCalTO.RadioSelected = false;
                this.factoryRFCalTO.Rollover = false;
                this.factoryRFCalTO.ShowChecked = false;
                this.factoryRFCalTO.ShowHasSubMenu = false;
                this.factoryRFCalTO.ShowRadio = true;
                this.factoryRFCalTO.Size = new System.Drawing.Size(198, 58);
                this.factoryRFCalTO.SubMenuName = null;
                this.factoryRFCalTO.TableName = null;
                this.factoryRFCalTO.Text = "Factory RF Cal";
                this.factoryRFCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.factoryRFCalTO.ToggleSel1 = "ON";
                this.factoryRFCalTO.ToggleSel2 = "OFF";
                this.factoryRFCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.factoryRFCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                this.factoryRFCalTO.Click += new System.EventHandler(this.factoryRFCalTO_Click);
                // 
                // factoryRFCalTOSeparator
                // 
                this.factoryRFCalTOSeparator.Name = "factoryRFCalTOSeparator";
                this.factoryRFCalTOSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // factoryRcvrCalTO
                // 
                this.factoryRcvrCalTO.ActiveItem = false;
                this.factoryRcvrCalTO.AutoSize = false;
                this.factoryRcvrCalTO.HasAssociatedTable = false;
                this.factoryRcvrCalTO.Name = "factoryRcvrCalTO";
                this.factoryRcvrCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.factoryRcvrCalTO.ParamLabel = "Factory Receiver Cal";
                this.factoryRcvrCalTO.RadioGroupName = null;
                this.factoryRcvrCalTO.RadioSelected = false;
                this.factoryRcvrCalTO.Rollover = false;
                this.factoryRcvrCalTO.ShowChecked = false;
                this.factoryRcvrCalTO.ShowHasSubMenu = false;
                this.factoryRcvrCalTO.ShowRadio = true;
                this.factoryRcvrCalTO.Size = new System.Drawing.Size(198, 58);
                this.factoryRcvrCalTO.SubMenuName = null;
                this.factoryRcvrCalTO.TableName = null;
                this.factoryRcvrCalTO.Text = "Factory Receiver Cal";
                this.factoryRcvrCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.factoryRcvrCalTO.ToggleSel1 = "ON";
                this.factoryRcvrCalTO.ToggleSel2 = "OFF";
                this.factoryRcvrCalTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.factoryRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                this.factoryRcvrCalTO.Click += new System.EventHandler(this.factoryRcvrCalTO_Click);
                // 
                // factoryRcvrCalTOSeparator
                // 
                this.factoryRcvrCalTOSeparator.Name = "factoryRcvrCalTOSeparator";
                this.factoryRcvrCalTOSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // touchscreenCal
                // 
                this.touchscreenCal.ActiveItem = false;
                this.touchscreenCal.AutoSize = false;
                this.touchscreenCal.HasAssociatedTable = false;
                this.touchscreenCal.Name = "touchscreenCal";
                this.touchscreenCal.NeedRedraw = true;
                this.touchscreenCal.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.touchscreenCal.ParamLabel = "Calibrate Touch Screen";
                this.touchscreenCal.RadioGroupName = null;
                this.touchscreenCal.RadioSelected = false;
                this.touchscreenCal.Rollover = false;
                this.touchscreenCal.ShowChecked = false;
                this.touchscreenCal.ShowHasSubMenu = false;
                this.touchscreenCal.ShowRadio = true;
                this.touchscreenCal.Size = new System.Drawing.Size(198, 58);
                this.touchscreenCal.SubMenuName = null;
                this.touchscreenCal.TableName = null;
                this.touchscreenCal.Text = "Calibrate Touch Screen";
                this.touchscreenCal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.touchscreenCal.Click += new System.EventHandler(this.touchscreenCal_Click);
                // 
                // touchscreenCalSeparator
                // 
                this.touchscreenCalSeparator.Name = "touchscreenCalSeparator";
                this.touchscreenCalSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // perSystemLO
                // 
                this.perSystemLO.AutoSize = false;
                this.perSystemLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.perSystemLO.ForeColor = System.Drawing.Color.Blue;
                this.perSystemLO.Name = "perSystemLO";
                this.perSystemLO.ParamLabel = "----Per System----";
                this.perSystemLO.Size = new System.Drawing.Size(196, 19);
                this.perSystemLO.Text = "----Per System----";
                // 
                // perSystemLOSeparator
                // 
                this.perSystemLOSeparator.Name = "perSystemLOSeparator";
                this.perSystemLOSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // perChannelLO
                // 
                this.perChannelLO.AutoSize = false;
                this.perChannelLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.perChannelLO.ForeColor = System.Drawing.Color.Blue;
                this.perChannelLO.Name = "perChannelLO";
                this.perChannelLO.ParamLabel = "----Per Channel----";
                this.perChannelLO.Size = new System.Drawing.Size(196, 19);
                // 
                // perSystemChannelSeparator
                // 
                this.perSystemChannelSeparator.LineColor = System.Drawing.Color.DarkBlue;
                this.perSystemChannelSeparator.Name = "perSystemChannelSeparator";
                this.perSystemChannelSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // perChannelLOSeparator
                // 
                this.perChannelLOSeparator.Name = "perChannelLOSeparator";
                this.perChannelLOSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // gainRangingTO
                // 
                this.gainRangingTO.ActiveItem = false;
                this.gainRangingTO.AutoSize = false;
                this.gainRangingTO.HasAssociatedTable = false;
                this.gainRangingTO.Name = "gainRangingTO";
                this.gainRangingTO.NeedRedraw = true;
                this.gainRangingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.gainRangingTO.ParamLabel = "Gain Ranging[ON/OFF]";
                this.gainRangingTO.RadioGroupName = null;
                this.gainRangingTO.RadioSelected = false;
                this.gainRangingTO.Rollover = false;
                this.gainRangingTO.ShowChecked = false;
                this.gainRangingTO.ShowHasSubMenu = false;
                this.gainRangingTO.ShowRadio = true;
                this.gainRangingTO.Size = new System.Drawing.Size(198, 58);
                this.gainRangingTO.SubMenuName = null;
                this.gainRangingTO.TableName = null;
                this.gainRangingTO.Text = "Gain Ranging[ON/OFF]";
                this.gainRangingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.gainRangingTO.ToggleSel1 = "ON";
                this.gainRangingTO.ToggleSel2 = "OFF";
                this.gainRangingTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.gainRangingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                this.gainRangingTO.ToolTipText = "Turn gain ranging on/off.";
                this.gainRangingTO.Click += new System.EventHandler(this.gainRangingTO_Click);
                // 
                // gainRangingTOSeparator
                // 
                this.gainRangingTOSeparator.Name = "gainRangingTOSeparator";
                this.gainRangingTOSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // tenMhzRefLO
                // 
                this.tenMhzRefLO.AutoSize = false;
                this.tenMhzRefLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.tenMhzRefLO.ForeColor = System.Drawing.Color.Blue;
                this.tenMhzRefLO.Name = "tenMhzRefLO";
                this.tenMhzRefLO.ParamLabel = "--10 MHz Ref--";
                this.tenMhzRefLO.Size = new System.Drawing.Size(196, 19);
                // 
                // tenMHzRefLOSeparator
                // 
                this.tenMHzRefLOSeparator.Name = "tenMHzRefLOSeparator";
                this.tenMHzRefLOSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // external10MhzSel
                // 
                this.external10MhzSel.ActiveItem = false;
                this.external10MhzSel.AutoSize = false;
                this.external10MhzSel.HasAssociatedTable = false;
                this.external10MhzSel.IsRadio = true;
                this.external10MhzSel.Name = "external10MhzSel";
                this.external10MhzSel.NeedRedraw = true;
                this.external10MhzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.external10MhzSel.ParamLabel = "External";
                this.external10MhzSel.RadioGroupName = "tenMHzSelGrp";
                this.external10MhzSel.RadioSelected = false;
                this.external10MhzSel.Rollover = false;
                this.external10MhzSel.ShowChecked = false;
                this.external10MhzSel.ShowHasSubMenu = false;
                this.external10MhzSel.ShowRadio = true;
                this.external10MhzSel.Size = new System.Drawing.Size(198, 58);
                this.external10MhzSel.SubMenuName = null;
                this.external10MhzSel.TableName = null;
                this.external10MhzSel.Text = "subRMenuItem1";
                this.external10MhzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.external10MhzSel.Click += new System.EventHandler(this.external10MhzSel_Click);
                // 
                // external10MhzSelSeparator
                // 
                this.external10MhzSelSeparator.Name = "external10MhzSelSeparator";
                this.external10MhzSelSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // backPlane10MHzSel
                // 
                this.backPlane10MHzSel.ActiveItem = false;
                this.backPlane10MHzSel.AutoSize = false;
                this.backPlane10MHzSel.HasAssociatedTable = false;
                this.backPlane10MHzSel.IsRadio = true;
                this.backPlane10MHzSel.Name = "backPlane10MHzSel";
                this.backPlane10MHzSel.NeedRedraw = true;
                this.backPlane10MHzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.backPlane10MHzSel.ParamLabel = "Backplane";
                this.backPlane10MHzSel.RadioGroupName = "tenMHzSelGrp";
                this.backPlane10MHzSel.RadioSelected = false;
                this.backPlane10MHzSel.Rollover = false;
                this.backPlane10MHzSel.ShowChecked = false;
                this.backPlane10MHzSel.ShowHasSubMenu = false;
                this.backPlane10MHzSel.ShowRadio = true;
                this.backPlane10MHzSel.Size = new System.Drawing.Size(198, 58);
                this.backPlane10MHzSel.SubMenuName = null;
                this.backPlane10MHzSel.TableName = null;
                this.backPlane10MHzSel.Text = "subRMenuItem1";
                this.backPlane10MHzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.backPlane10MHzSel.Click += new System.EventHandler(this.backPlane10MHzSel_Click);
                // 
                // backPlane10MHzSelSeparator
                // 
                this.backPlane10MHzSelSeparator.Name = "backPlane10MHzSelSeparator";
                this.backPlane10MHzSelSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // internal10MHzSel
                // 
                this.internal10MHzSel.ActiveItem = false;
                this.internal10MHzSel.AutoSize = false;
                this.internal10MHzSel.HasAssociatedTable = false;
                this.internal10MHzSel.IsRadio = true;
                this.internal10MHzSel.Name = "internal10MHzSel";
                this.internal10MHzSel.NeedRedraw = true;
                this.internal10MHzSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.internal10MHzSel.ParamLabel = "Internal";
                this.internal10MHzSel.RadioGroupName = "tenMHzSelGrp";
                this.internal10MHzSel.RadioSelected = true;
                this.internal10MHzSel.Rollover = false;
                this.internal10MHzSel.ShowChecked = false;
                this.internal10MHzSel.ShowHasSubMenu = false;
                this.internal10MHzSel.ShowRadio = true;
                this.internal10MHzSel.Size = new System.Drawing.Size(198, 58);
                this.internal10MHzSel.SubMenuName = null;
                this.internal10MHzSel.TableName = null;
                this.internal10MHzSel.Text = "subRMenuItem1";
                this.internal10MHzSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.internal10MHzSel.Click += new System.EventHandler(this.internal10MHzSel_Click);
                // 
                // internal10MhzSelSeparator
                // 
                this.internal10MhzSelSeparator.Name = "internal10MhzSelSeparator";
                this.internal10MhzSelSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // gainRangingMode
                // 
                this.gainRangingMode.ActiveItem = false;
                this.gainRangingMode.AutoSize = false;
                this.gainRangingMode.HasAssociatedTable = false;
                this.gainRangingMode.Name = "gainRangingMode";
                this.gainRangingMode.NeedRedraw = true;
                this.gainRangingMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.gainRangingMode.ParamLabel = "Gain Ranging Mode";
                this.gainRangingMode.RadioGroupName = null;
                this.gainRangingMode.RadioSelected = false;
                this.gainRangingMode.Rollover = false;
                this.gainRangingMode.ShowChecked = false;
                this.gainRangingMode.ShowHasSubMenu = false;
                this.gainRangingMode.ShowRadio = true;
                this.gainRangingMode.Size = new System.Drawing.Size(198, 58);
                this.gainRangingMode.SubMenuName = null;
                this.gainRangingMode.TableName = null;
                this.gainRangingMode.Text = "Gain Ranging Mode";
                this.gainRangingMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.gainRangingMode.ToggleSel1 = "NORMAL";
                this.gainRangingMode.ToggleSel2 = "SENSITIVE";
                this.gainRangingMode.ToggleType = GUIEnum.ToggleType.OnOff;
                this.gainRangingMode.ToggleValue = GUIEnum.ToggleSel.Selection1;
                this.gainRangingMode.Click += new System.EventHandler(this.gainRangingMode_Click);
                // 
                // gainRangingModeSeparator
                // 
                this.gainRangingModeSeparator.Name = "gainRangingModeSeparator";
                this.gainRangingModeSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // updateNiosFirmware
                // 
                this.updateNiosFirmware.ActiveItem = false;
                this.updateNiosFirmware.AutoSize = false;
                this.updateNiosFirmware.HasAssociatedTable = false;
                this.updateNiosFirmware.Name = "updateNiosFirmware";
                this.updateNiosFirmware.NeedRedraw = true;
                this.updateNiosFirmware.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.updateNiosFirmware.ParamLabel = "Update Firmware";
                this.updateNiosFirmware.RadioGroupName = null;
                this.updateNiosFirmware.RadioSelected = false;
                this.updateNiosFirmware.Rollover = false;
                this.updateNiosFirmware.ShowChecked = false;
                this.updateNiosFirmware.ShowHasSubMenu = false;
                this.updateNiosFirmware.ShowRadio = true;
                this.updateNiosFirmware.Size = new System.Drawing.Size(198, 58);
                this.updateNiosFirmware.SubMenuName = null;
                this.updateNiosFirmware.TableName = null;
                this.updateNiosFirmware.Text = "subRMenuItem1";
                this.updateNiosFirmware.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                // 
                // updateNiosFirmwareSeparator
                // 
                this.updateNiosFirmwareSeparator.Name = "updateNiosFirmwareSeparator";
                this.updateNiosFirmwareSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // updateFPGAFirmware
                // 
                this.updateFPGAFirmware.ActiveItem = false;
                this.updateFPGAFirmware.AutoSize = false;
                this.updateFPGAFirmware.HasAssociatedTable = false;
                this.updateFPGAFirmware.Name = "updateFPGAFirmware";
                this.updateFPGAFirmware.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.updateFPGAFirmware.ParamLabel = "Update FPGA";
                this.updateFPGAFirmware.RadioGroupName = null;
                this.updateFPGAFirmware.RadioSelected = false;
                this.updateFPGAFirmware.Rollover = false;
                this.updateFPGAFirmware.ShowChecked = false;
                this.updateFPGAFirmware.ShowHasSubMenu = false;
                this.updateFPGAFirmware.ShowRadio = true;
                this.updateFPGAFirmware.Size = new System.Drawing.Size(198, 58);
                this.updateFPGAFirmware.SubMenuName = null;
                this.updateFPGAFirmware.TableName = null;
                this.updateFPGAFirmware.Text = "subRMenuItem1";
                this.updateFPGAFirmware.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                // 
                // updateFPGAFirmwareSeparator
                // 
                this.updateFPGAFirmwareSeparator.Name = "updateFPGAFirmwareSeparator";
                this.updateFPGAFirmwareSeparator.Size = new System.Drawing.Size(163, 6);
                // 
                // SystemUtilityMenu
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.MenuName = "SystemUtilityMenu";
                this.Name = "SystemUtilityMenu";
                this.Size = new System.Drawing.Size(184, 634);
                this.Title = "Utility";
                this.rMenuStrip.ResumeLayout(false);
                this.scrollablePanel1.ResumeLayout(false);
                this.scrollablePanel1.PerformLayout();
                this.ResumeLayout(false);
            }
            #endregion
        }
    }
}
