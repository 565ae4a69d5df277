/*
 * Drives a Windows Forms calibration menu that lists the steps of a calibration: reflective
 * devices per port, thru/recip, LRX line/match and reflective items, isolation, Done and Abort
 * Cal. It shows or hides those items according to the cal type and cal method. The base class
 * calls the overrides here. updateMenuSelection refreshes the title, the port-selection text and
 * the isolation enable. SetVisibleMeasurementSelection decides which items are visible.
 * SetMeasureComplete then sets check marks from MTCalibrator completion queries, but only on items
 * that are already visible, so visibility has to be settled first. Clicks go through
 * HandleSubClick, which tells the shared submenu which port or which cal (CalA or CalB) it serves.
 * For LRX methods, SetCalComplete inserts ALRM dialogs before the base completion.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// MenuType is always FullOnePort here, yet Title is rebuilt from CalType on each selection
    /// update, so the same menu is used for one-port through four-port and response calibrations.
    /// </summary>
    public class RFCalPerform1PortCalSetupMenuVectorStar : BaseRFCalPerform  
    {
        /// <summary>
        /// Each per-port reflective item has a separator that directly follows it in the strip, and
        /// the visibility code turns the item and its separator on and off as a pair.
        /// </summary>
        private SubRMenuItem port1Reflect;
        private ToolStripSeparator port1ReflectSeparator;
        private SubRMenuItem port2Reflect;
        private ToolStripSeparator port2ReflectSeparator;
        private SubRMenuItem port3Reflect;
        private ToolStripSeparator port3ReflectSeparator;
        private SubRMenuItem port4Reflect;
        private ToolStripSeparator port4ReflectSeparator;
        /// <summary>
        /// Done and Abort Cal are never hidden by this class; only Done's Enabled state changes,
        /// through SetDoneFunc.
        /// </summary>
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneFuncSeparator;
        private SubRMenuItem cancelFunc;
        private ToolStripSeparator cancelFuncSeparator;
        /// <summary>
        /// Opens RFCalModifyCalSetupMenu; this class never hides it, and a click on it falls
        /// through HandleSubClick without a matching case.
        /// </summary>
        private SubRMenuItem modifyCalSetupSub;
        private ToolStripSeparator modifyCalSetupSubSeparator;
        /// <summary>
        /// The dark blue group line below the Modify Cal Setup item.
        /// </summary>
        private GroupSeparator modfySetupGrpSeparator;
        /// <summary>
        /// Thru/recip item for non-LRX methods; LRX methods hide it and show lineMatchSub in the
        /// same slot before thruRecipSubSeparator.
        /// </summary>
        private SubRMenuItem thruRecipSub;
        private ToolStripSeparator thruRecipSubSeparator;
        /// <summary>
        /// lineMatchSub serves CalA and lineMatchSub2 serves the second LRX cal; both open
        /// RFCalPerformLRXLineMatchMenu.
        /// </summary>
        private SubRMenuItem lineMatchSub;
        private SubRMenuItem isolationSub;
        private ToolStripSeparator isolationSubSeparator;
        /// <summary>
        /// Display-only item (disabled in InitializeComponent) whose text UpdatePortSelection fills
        /// with the selected ports.
        /// </summary>
        private SelectionRMenuItem portSelection;
        private ToolStripSeparator portSelectionSeparator;
        private SubRMenuItem lineMatchSub2;
        private ToolStripSeparator lineMatchSub2Separator;
        /// <summary>
        /// LRX reflective items; lrxReflective sits before port1ReflectSeparator and lrxReflective2
        /// before port2ReflectSeparator, so those separators are reused by the LRX items.
        /// </summary>
        private SubRMenuItem lrxReflective;
        private SubRMenuItem lrxReflective2;
        /// <summary>
        /// Second thru/recip entry that opens the same RFCalPerformThruRecipMenu; its check mark
        /// uses the same transmission-complete query as thruRecipSub.
        /// </summary>
        private SubRMenuItem additionalThrusSub;
        private ToolStripSeparator additionalThrusSubSeparator;
        /// <summary>
        /// Reflective item for the three-port single-ended port, shown only for LRX three-port
        /// setups that are not TwoLRL.
        /// </summary>
        private SubRMenuItem singletonSub;
        private ToolStripSeparator singletonSubSeparator;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the menu items and then replaces several designer labels with two-line labels.
        /// </summary>
        public RFCalPerform1PortCalSetupMenuVectorStar()
        {
            // InitializeComponent must run first because every line below it writes to items that
            // it creates.
            InitializeComponent();
            MenuType = GUIEnum.CalPerformMenuType.FullOnePort;
            port1Reflect.ParamLabel = "Port 1" + System.Environment.NewLine + "Reflective Devices";
            port2Reflect.ParamLabel = "Port 2" + System.Environment.NewLine + "Reflective Devices";
            port3Reflect.ParamLabel = "Port 3" + System.Environment.NewLine + "Reflective Devices";
            port4Reflect.ParamLabel = "Port 4" + System.Environment.NewLine + "Reflective Devices";
            // The inherited device-connection note box is never shown on this menu.
            deviceConnectionNoteGrpBox.Visible = false;
            modifyCalSetupSub.ParamLabel = "Modify" + System.Environment.NewLine + "Cal Setup";
            isolationSub.ParamLabel = "Isolation" + System.Environment.NewLine + "(Optional)";

            // The label is "Thru" only when IsVesuvius is set and IsKrakatoa is not; every other
            // combination gives "Thru/Recip". The same flag combination gives the "1-Path 2-Port"
            // title and gates isolation in SetIsolDisable.
            if (IsVesuvius)
            {
                if (IsKrakatoa)
                    thruRecipSub.ParamLabel = "Thru/Recip";
                else
                    thruRecipSub.ParamLabel = "Thru";
            }
            else
            {
                thruRecipSub.ParamLabel = "Thru/Recip";
            }
        }

        /// <summary>
        /// Maps CalType to the menu title. A cal type with no case, such as ThruRespSkipThru
        /// variants not listed or other values, leaves Title as it was, which at first is the
        /// designer value "One Port Cal/s".
        /// </summary>
        private void UpdateMenuTitle()
        {
            switch (CalType)
            {
                case MTEnum.CalType.FourPort:
                    Title = "Four Port Cal";
                    break;
                case MTEnum.CalType.OnePortSeveralType1:
                case MTEnum.CalType.OnePortSeveralType2:
                case MTEnum.CalType.OnePort:
                    Title = "One Port Cal/s";
                    break;
                case MTEnum.CalType.ThreePort:
                    Title = "Three Port Cal";
                    break;
                case MTEnum.CalType.TwoPortMW:
                case MTEnum.CalType.TwoPortSeveralMW:
                case MTEnum.CalType.TwoPortBroadBand:
                case MTEnum.CalType.TwoPort:
                    // An external ports test set takes precedence over the instrument flags and
                    // always gives "Two Port Cal/s". Without it, IsVesuvius without IsKrakatoa
                    // gives "1-Path 2-Port", IsVesuvius with IsKrakatoa gives "Two Port Cal/s",
                    // and otherwise the title is "Two Port Cal".
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        Title = "Two Port Cal/s";
                    }
                    else
                    {
                        if (IsVesuvius)
                        {
                            if (IsKrakatoa)
                                Title = "Two Port Cal/s";
                            else
                                Title = "1-Path 2-Port";
                        }
                        else
                        {
                            Title = "Two Port Cal";
                        }
                    }
                    break;
                case MTEnum.CalType.ReflRespSkipThru:
                case MTEnum.CalType.ReflRespTwoPort:
                case MTEnum.CalType.ReflRespSkipThruBB:
                    Title = "Refl.Response";
                    break;
                case MTEnum.CalType.ThruRespTwoPort:
                case MTEnum.CalType.ThruRespIsolTwoPort:
                case MTEnum.CalType.ThruRespBB:
                case MTEnum.CalType.ThruRespSkipThruBB:
                    Title = "Trans. Response";
                    break;
            }
        }

        /// <summary>
        /// Dispatches on item.Name, which must match the Name strings set in InitializeComponent;
        /// renaming an item without updating its case here silently drops that behaviour. A missing
        /// MenuCollections key or a failed cast throws, and only the message is written to the
        /// console. The finally block sets SendCommit on every click, including names with no case
        /// and clicks that threw.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            String subMenuClicked = item.Name;
            try
            {
            switch (subMenuClicked)
            {
                // All four port items and singletonSub open the same
                // RFCalPerformReflectiveDeviceMenu instance, so the port has to be pushed into it
                // on each click; otherwise it would keep the port of the previous click.
                case "port1Reflect":
                    ((RFCalPerformReflectiveDeviceMenuVectorStar)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTEnum.PortNumberEnum.Port1);
                    break;
                case "port2Reflect":
                    ((RFCalPerformReflectiveDeviceMenuVectorStar)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTEnum.PortNumberEnum.Port2);
                    break;
                case "port3Reflect":
                    ((RFCalPerformReflectiveDeviceMenuVectorStar)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTEnum.PortNumberEnum.Port3);
                    break;
                case "port4Reflect":
                    ((RFCalPerformReflectiveDeviceMenuVectorStar)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTEnum.PortNumberEnum.Port4);
                    break;
                // lineMatchSub and lineMatchSub2 share one line/match submenu, and the cal number
                // set here (CalA or CalB) decides which cal it edits.
                case "lineMatchSub":
                    ((RFCalPerformLRXLineMatchMenuVectorStar)MenuCollections["RFCalPerformLRXLineMatchMenu"]).SetCalNum(MTEnum.CalNum.CalA);
                    break;
                case "lineMatchSub2":
                    ((RFCalPerformLRXLineMatchMenuVectorStar)MenuCollections["RFCalPerformLRXLineMatchMenu"]).SetCalNum(MTEnum.CalNum.CalB);
                    break;
                // Same sharing for the LRX reflective submenu: lrxReflective2 selects CalB and
                // lrxReflective selects CalA.
                case "lrxReflective2":
                    ((RFCalPerformLRXReflectiveMenuVectorStar)MenuCollections["RFCalPerformLRXReflectiveMenu"]).SetCalNum(MTEnum.CalNum.CalB);
                    break;
                case "lrxReflective":
                    ((RFCalPerformLRXReflectiveMenuVectorStar)MenuCollections["RFCalPerformLRXReflectiveMenu"]).SetCalNum(MTEnum.CalNum.CalA);
                    break;
                // The singleton item reuses the per-port reflective submenu, pointed at the
                // single-ended port held by the LRX collection. SetMeasureComplete checks the same
                // port when it sets this item's check mark.
                case "singletonSub":
                    ((RFCalPerformReflectiveDeviceMenuVectorStar)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort);
                    break;
                // Abort and Done call the base-class flows directly; SetCalComplete is the
                // override below, so Done runs the ALRM dialog step first.
                case "cancelFunc":
                    AbortCal();
                    break;
                case "doneFunc":
                    SetCalComplete();
                    break;
            }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Renders PortSelection as a comma-separated list of port digits. For example, Port134
        /// becomes "1,3,4" and Port2 becomes "2". A value with no case keeps the initial "1".
        /// </summary>
        private void UpdatePortSelection()
        {
            String port = "1";
            switch (PortSelection)
            {
                case MTEnum.CalPort.Port1:
                    port = "1";
                    break;
                case MTEnum.CalPort.Port12:
                    port = "1,2";
                    break;
                case MTEnum.CalPort.Port123:
                    port = "1,2,3";
                    break;
                case MTEnum.CalPort.Port124:
                    port = "1,2,4";
                    break;
                case MTEnum.CalPort.Port13:
                    port = "1,3";
                    break;
                case MTEnum.CalPort.Port134:
                    port = "1,3,4";
                    break;
                case MTEnum.CalPort.Port14:
                    port = "1,4";
                    break;
                case MTEnum.CalPort.Port2:
                    port = "2";
                    break;
                case MTEnum.CalPort.Port23:
                    port = "2,3";
                    break;
                case MTEnum.CalPort.Port24:
                    port = "2,4";
                    break;
                case MTEnum.CalPort.Port3:
                    port = "3";
                    break;
                case MTEnum.CalPort.Port34:
                    port = "3,4";
                    break;
                case MTEnum.CalPort.Port4:
                    port = "4";
                    break;
                case MTEnum.CalPort.Port1234:
                    port = "1,2,3,4";
                    break;
                case MTEnum.CalPort.Port234:
                    port = "2,3,4";
                    break;
                default:
                    break;
            }
            // Writing Selection replaces the designer default "1,2" shown on the disabled item.
            portSelection.Selection = port;
        }

        /// <summary>
        /// The base update runs first. The title, the port text and the isolation enable are then
        /// refreshed from the CalType, PortSelection and measurement state it leaves behind.
        /// </summary>
        protected override void updateMenuSelection()
        {
            base.updateMenuSelection();
            UpdateMenuTitle();
            UpdatePortSelection();
            SetIsolDisable();
        }

        /// <summary>
        /// Port labelling is delegated entirely to the inherited updatePortXLabel.
        /// </summary>
        protected override void updatePortLabel()
        {
            updatePortXLabel();
        }

        /// <summary>
        /// True only for TwoPort, TwoPortBroadBand, TwoPortMW and TwoPortSeveralMW. Response types
        /// such as ThruRespTwoPort or ReflRespTwoPort return false, as do three-port and four-port
        /// types.
        /// </summary>
        private bool IsOnlyTwoPortCaltype()
        {
            bool isTwoPortCalType = false;

            switch (CalType)
            {
                case MTEnum.CalType.TwoPort:
                case MTEnum.CalType.TwoPortBroadBand:
                case MTEnum.CalType.TwoPortMW:
                case MTEnum.CalType.TwoPortSeveralMW:
                    isTwoPortCalType = true;
                    break;
                default:
                    isTwoPortCalType = false;
                    break;
            }

            return isTwoPortCalType;
        }

        /// <summary>
        /// Runs after the per-port items have been set from PortUsed and only hides one more item,
        /// never shows one. The item to hide depends on the CalA two-port subset's cal type and
        /// port pair. With LRL, the higher port of the pair is hidden: Port1_3 hides port 3, and
        /// Port1_2 hides port 2 only when IsKrakatoa is false. With OSL, the lower port is hidden:
        /// Port2_4 hides port 2. Any other subset cal type changes nothing.
        /// </summary>
        private void SetReflectVisibleForTwoPort()
        {
            
            if (IsOnlyTwoPortCaltype())
            {
                var subset = MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.CalA];
                if (subset.CalType == MTEnum.TwoPortCalType.LRL)
                {
                    switch (subset.PortSelection)
                    {
                        case MTEnum.TransmissionPort.Port1_2 :
                             if (!IsKrakatoa)
                             { port2Reflect.Visible = false; port2ReflectSeparator.Visible = false; }
                            break;
                        case MTEnum.TransmissionPort.Port1_3:
                        case MTEnum.TransmissionPort.Port2_3 :
                             port3Reflect.Visible = false; port3ReflectSeparator.Visible = false;
                            break;
                        case MTEnum.TransmissionPort.Port1_4:
                        case MTEnum.TransmissionPort.Port2_4:
                        case MTEnum.TransmissionPort.Port3_4 :
                             port4Reflect.Visible = false; port4ReflectSeparator.Visible = false;
                            break;
                    }
                }
                else if (subset.CalType == MTEnum.TwoPortCalType.OSL)
                {
                    switch (subset.PortSelection)
                    {
                        case MTEnum.TransmissionPort.Port1_2 :
                        case MTEnum.TransmissionPort.Port1_3:
                        case MTEnum.TransmissionPort.Port1_4:
                             port1Reflect.Visible = false; port1ReflectSeparator.Visible = false;
                            break;
                        case MTEnum.TransmissionPort.Port2_3:
                        case MTEnum.TransmissionPort.Port2_4:
                             port2Reflect.Visible = false; port2ReflectSeparator.Visible = false;
                            break;
                        case MTEnum.TransmissionPort.Port3_4 :
                             port3Reflect.Visible = false; port3ReflectSeparator.Visible = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses between the two reflective layouts. LRX methods get one or two LRX reflective
        /// items and all per-port items hidden. Other methods get one item per used port.
        /// </summary>
        private void SetReflectVisible()
        {
            // In the LRX branch, port1ReflectSeparator stays visible because in the strip it
            // follows lrxReflective. port2ReflectSeparator follows lrxReflective2 and so tracks
            // that item.
            if (isLRX())
            {
                lrxReflective.Visible = true;

                port1Reflect.Visible = false;
                port1ReflectSeparator.Visible = true;

                var lrxCalCol = MTCalibrator.LRXParams.LRXSubSetCollections;

                // A second LRX reflective item appears for a three-port TwoLRL setup, or for other
                // cal types when CalB is in use. SetupDlgForALRM uses the same test.
                if (CalType == MTEnum.CalType.ThreePort)
                {
                    if (lrxCalCol.ThreePortCalType == MTEnum.LRXThreePortCalType.TwoLRL)
                    {
                        lrxReflective2.Visible = true;
                        port2ReflectSeparator.Visible = true;
                    }
                    else
                    {
                        lrxReflective2.Visible = false;
                        port2ReflectSeparator.Visible = false;
                    }
                }
                else 
                {
                    if (lrxCalCol[MTEnum.CalNum.CalB].IsUsed)
                    {
                        lrxReflective2.Visible = true;
                        port2ReflectSeparator.Visible = true;
                    }
                    else
                    {
                        lrxReflective2.Visible = false;
                        port2ReflectSeparator.Visible = false;
                    }
                }
                port1Reflect.Visible = false;
                port2Reflect.Visible = false;
                port3Reflect.Visible = false;
                port3ReflectSeparator.Visible = false;
                port4Reflect.Visible = false;
                port4ReflectSeparator.Visible = false;
            } 
            else
            {
                // In the non-LRX branch, each port item and its separator follow PortUsed, and
                // then the two-port refinement may hide one more. For example, with ports 1 and 2
                // used on an OSL Port1_2 two-port cal, only the port 2 item remains.
                lrxReflective.Visible = false;
                lrxReflective2.Visible = false;

                if (PortUsed[MTEnum.PortNumberEnum.Port1])
                {
                    port1Reflect.Visible = true;
                    port1ReflectSeparator.Visible = true;
                }
                else
                {
                    port1Reflect.Visible = false;
                    port1ReflectSeparator.Visible = false;
                }

                if (PortUsed[MTEnum.PortNumberEnum.Port2])
                {
                    port2Reflect.Visible = true;
                    port2ReflectSeparator.Visible = true;
                }
                else
                {
                    port2Reflect.Visible = false;
                    port2ReflectSeparator.Visible = false;
                }
                if (PortUsed[MTEnum.PortNumberEnum.Port3])
                {
                    port3Reflect.Visible = true;
                    port3ReflectSeparator.Visible = true;
                }
                else
                {
                    port3Reflect.Visible = false;
                    port3ReflectSeparator.Visible = false;
                }
                if (PortUsed[MTEnum.PortNumberEnum.Port4])
                {
                    port4Reflect.Visible = true;
                    port4ReflectSeparator.Visible = true;
                }
                else
                {
                    port4Reflect.Visible = false;
                    port4ReflectSeparator.Visible = false;
                }

                SetReflectVisibleForTwoPort();
            }
        }

        /// <summary>
        /// Returns a "PortX-Y" label for a transmission port pair. A value with no case returns an
        /// empty string, which leaves only the suffix in the two label builders below.
        /// </summary>
        private String GetAppropriatePortLabel(MTEnum.TransmissionPort t)
        {
            String ret = "";
            switch (t)
            {
                case MTEnum.TransmissionPort.Port1_2:
                    ret = "Port1-2";
                    break;
                case MTEnum.TransmissionPort.Port1_3:
                    ret = "Port1-3";
                    break;
                case MTEnum.TransmissionPort.Port1_4:
                    ret = "Port1-4";
                    break;
                case MTEnum.TransmissionPort.Port2_3:
                    ret = "Port2-3";
                    break;
                case MTEnum.TransmissionPort.Port2_4:
                    ret = "Port2-4";
                    break;
                case MTEnum.TransmissionPort.Port3_4:
                    ret = "Port3-4";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// For example, Port2_4 gives "Port2-4", a newline, then "Lines/Matches".
        /// </summary>
        private String GetAppropriateLineMatchLabel(MTEnum.TransmissionPort t)
        {
            String ret = GetAppropriatePortLabel(t);
            ret = ret + System.Environment.NewLine + "Lines/Matches";
            return ret;
        }

        /// <summary>
        /// For example, Port1_3 gives "Port1-3", a newline, then "Reflective Devices".
        /// </summary>
        private String GetAppropriateLRXReflectLabel(MTEnum.TransmissionPort t)
        {
            String ret = GetAppropriatePortLabel(t);
            ret = ret + System.Environment.NewLine + "Reflective Devices";
            return ret;
        }

        /// <summary>
        /// True for the three NIST LR methods (NISTLRMLRR, NISTLRR, NISTLRD). Every
        /// LRX-versus-legacy decision in this menu goes through this test.
        /// </summary>
        private bool isLRX()
        {
            bool ret = false;

            if (CalMethod == MTEnum.CalMethod.NISTLRMLRR || CalMethod == MTEnum.CalMethod.NISTLRR || CalMethod == MTEnum.CalMethod.NISTLRD)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// For LRX methods in an ALRM stage, the match-information dialogs are shown before the
        /// base completion runs. An exception from either step is logged to the event log, so if
        /// the dialog step throws, base.SetCalComplete is skipped.
        /// </summary>
        protected override void SetCalComplete()
        {
            try
            {
                if (isLRX())
                {
                    if (MTCalibrator.LRXParams.IsALRMStage())
                        SetupDlgForALRM();
                }

                base.SetCalComplete();
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Exception caught in SetCalComplete of RFCalPerformCalMenu.", ex);
            }
        }

        /// <summary>
        /// Shows a match-info dialog for one cal, chosen by its band count. Zero bands shows
        /// nothing, one band shows ALRMMatchInfoDialog, and two or more show
        /// ALRMTwoBandsMatchInfoDialog. The dialog's cal number is set before it is displayed.
        /// </summary>
        private void SetupOneCalOnlyALRM(ILRXSubSet sub)
        {
            DialogResult result = DialogResult.None;

            if (sub.NumALRMBands > 0)
            {
                if (sub.NumALRMBands > 1)
                {
                    ((SolriFen.TablesDialogsComponents.Dialogs.ALRMTwoBandsMatchInfoDlg)TableDialogController.DialogControl.DialogCollection["ALRMTwoBandsMatchInfoDialog"]).SetCalNum(MTEnum.CalNum.CalA);
                    result = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoDialog");
                }
                else
                {
                    ((SolriFen.TablesDialogsComponents.Dialogs.ALRMMatchInfoDlg)TableDialogController.DialogControl.DialogCollection["ALRMMatchInfoDialog"]).SetCalNum(MTEnum.CalNum.CalA);
                    result = TableDialogController.DisplayDlgAndGetResult("ALRMMatchInfoDialog");
                }
            }
        }

        /// <summary>
        /// Runs the first-stage ALRM processing and then picks which match-info dialogs to show. A
        /// failure in the processing is logged, and the dialogs are still shown afterwards.
        /// </summary>
        private void SetupDlgForALRM()
        {
            DialogResult result = DialogResult.None;

            try
            {
                MTCalibrator.LRXParams.ProcessFirstStageForTwoStageALRM();
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Exception caught in calling MT ProcessFirstStageForTwoStageALRM() in UI.", ex);
            }

            // With more than one ALRM band overall, the dialog depends on whether a second cal
            // exists and which cals have bands. When only the total is one or fewer, the
            // single-band dialog for CalA is shown directly.
            if (MTCalibrator.LRXParams.NumALRMBands > 1)
            {
                var iCalA = MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA];
                var iCalB = MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB];

                // A second cal exists for a three-port TwoLRL setup, or otherwise when CalB
                // IsUsed. This is the same test SetReflectVisible uses to show lrxReflective2.
                if (MTCalibrator.CalType == MTEnum.CalType.ThreePort)
                {
                    if (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.TwoLRL)
                    {
                        // When both cals have bands, one combined two-cal dialog is shown.
                        // Otherwise only the cal with bands gets a dialog, and CalB is used
                        // whenever CalA has none.
                        if (iCalA.NumALRMBands > 0 && iCalB.NumALRMBands > 0)
                        {
                           result = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoTwoCalDlg");
                        }
                        else
                        {
                            if (iCalA.NumALRMBands > 0)
                            {
                                SetupOneCalOnlyALRM(iCalA);
                            }
                            else
                            {
                                SetupOneCalOnlyALRM(iCalB);
                            }
                        }
                    }
                    else
                    {
                        SetupOneCalOnlyALRM(iCalA);
                    }

                }
                else
                {
                    if (MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].IsUsed)
                    {
                        if (iCalA.NumALRMBands > 0 && iCalB.NumALRMBands > 0)
                        {
                            result = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoTwoCalDlg");
                        }
                        else
                        {
                            if (iCalA.NumALRMBands > 0)
                            {
                                SetupOneCalOnlyALRM(iCalA);
                            }
                            else
                            {
                                SetupOneCalOnlyALRM(iCalB);
                            }
                        }
                    }
                    else
                    {
                        SetupOneCalOnlyALRM(iCalA);
                    }
                }
            }
            else
            {
                ((SolriFen.TablesDialogsComponents.Dialogs.ALRMMatchInfoDlg)TableDialogController.DialogControl.DialogCollection["ALRMMatchInfoDialog"]).SetCalNum(MTEnum.CalNum.CalA);
                result = TableDialogController.DisplayDlgAndGetResult("ALRMMatchInfoDialog");
            }
        }

        /// <summary>
        /// Called only on the LRX path. TwoPort and TwoPortSeveralMW hide the extra thru. ThreePort
        /// shows it unless the setup is TwoLRL. FourPort always shows it. One-port types and cal
        /// types with no case leave its visibility unchanged.
        /// </summary>
        private void SetAdditionalThruVisibleForLRX() 
        {
            switch (CalType)
            {
                case MTEnum.CalType.TwoPort:
                case MTEnum.CalType.TwoPortSeveralMW:
                    additionalThrusSubSeparator.Visible = false;
                    additionalThrusSub.Visible = false;
                    break;
                case MTEnum.CalType.ThreePort:
                    if (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.TwoLRL)
                    {
                        additionalThrusSub.Visible = false;
                        additionalThrusSubSeparator.Visible = false;
                    }
                    else
                    {
                        additionalThrusSubSeparator.Visible = true;
                        additionalThrusSub.Visible = true;
                    }
                    break;
                case MTEnum.CalType.FourPort:
                    additionalThrusSub.Visible = true;
                    additionalThrusSubSeparator.Visible = true;
                    break;
                case MTEnum.CalType.OnePort:
                    break;
                case MTEnum.CalType.OnePortSeveralType1:
                    break;
            }
        }

        /// <summary>
        /// Sets the visibility of each measurement item by CalType. Cal types with no case here,
        /// such as TwoPortBroadBand or TwoPortMW, keep whatever visibility the previous call left.
        /// The ShowChecked updates in SetMeasureComplete rely on this having run first.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            switch (CalType)
            {
                case MTEnum.CalType.TwoPort:
                case MTEnum.CalType.ThreePort:
                case MTEnum.CalType.FourPort:
                case MTEnum.CalType.TwoPortSeveralMW:
                    thruRecipSubSeparator.Visible = true;
                    // LRX methods replace the thru item with line/match items. The labels come
                    // from the port pairs, so the menu reads, for example, "Port1-2
                    // Lines/Matches".
                    if (isLRX())
                    {
                        thruRecipSub.Visible = false;
                        SetAdditionalThruVisibleForLRX();

                        if (CalType == MTEnum.CalType.ThreePort)
                        {

                            // For TwoLRL, the second cal's labels use CalBPortForThreePortTwoLRL
                            // instead of CalB's own PortSelection, and singletonSub is hidden. Any
                            // other three-port LRX setup shows the singleton reflect item instead
                            // of a second line/match item.
                            if (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.TwoLRL)
                            {
                                lineMatchSub.Visible = true;
                                lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
                                lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);

                                lineMatchSub2.Visible = true;
                                lineMatchSub2.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                                lineMatchSub2Separator.Visible = true;
                                lrxReflective2.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                                singletonSub.Visible = false;
                                singletonSubSeparator.Visible = false;
                            }
                            else
                            {
                                lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
                                lineMatchSub.Visible = true;
                                lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);

                                lineMatchSub2.Visible = false;
                                lineMatchSub2Separator.Visible = false;
                                singletonSub.Visible = true;
                                singletonSubSeparator.Visible = true;
                            }
                        }
                        else
                        {
                            lineMatchSub.Visible = true;
                            lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
                            lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);

                            // Outside three-port, the second line/match item exists only when CalB
                            // is in use. The CalB label update that goes with it happens only in
                            // that case.
                            if (MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].IsUsed)
                            {
                                lineMatchSub2.Visible = true;
                                lineMatchSub2.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].PortSelection);
                                lineMatchSub2Separator.Visible = true;
                                lrxReflective2.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].PortSelection);
                            }
                            else
                            {
                                lineMatchSub2.Visible = false;
                                lineMatchSub2Separator.Visible = false;
                            }

                            singletonSub.Visible = false;
                            singletonSubSeparator.Visible = false;
                        }
                    }
                    else //Legacy
                    {
                        lineMatchSub.Visible = false;
                        thruRecipSub.Visible = true;
                        lineMatchSub2.Visible = false;
                        lineMatchSub2Separator.Visible = false;
                        additionalThrusSub.Visible = false;
                        additionalThrusSubSeparator.Visible = false;
                        singletonSub.Visible = false;
                        singletonSubSeparator.Visible = false;
                    }
                    // Isolation is offered for every multi-port cal on both paths.
                    // SetReflectVisible runs last and may hide per-port items according to the
                    // two-port subset.
                    isolationSub.Visible = true;
                    isolationSubSeparator.Visible = true;
                    SetReflectVisible();
                    break;
                // One-port cals hide the thru, line/match and isolation items and keep only the
                // reflective items chosen by SetReflectVisible. The singleton item is hidden after
                // that call.
                case MTEnum.CalType.OnePort:
                case MTEnum.CalType.OnePortSeveralType1:
                case MTEnum.CalType.OnePortSeveralType2:
                    thruRecipSub.Visible = false;
                    additionalThrusSub.Visible = false;
                    additionalThrusSubSeparator.Visible = false;
                    thruRecipSubSeparator.Visible = false;
                    lineMatchSub.Visible = false;
                    lineMatchSub2.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    isolationSub.Visible = false;
                    isolationSubSeparator.Visible = false;
                    SetReflectVisible();
                    singletonSub.Visible = false;
                    singletonSubSeparator.Visible = false;
                    break;
                // Transmission-response cals show only thru and isolation; every reflective item,
                // per-port and LRX alike, is hidden directly without calling SetReflectVisible.
                case MTEnum.CalType.ThruRespTwoPort:
                case MTEnum.CalType.ThruRespIsolTwoPort:
                case MTEnum.CalType.ThruRespBB:
                case MTEnum.CalType.ThruRespSkipThruBB:
                    thruRecipSub.Visible = true;
                    additionalThrusSub.Visible = false;
                    additionalThrusSubSeparator.Visible = false;
                    thruRecipSubSeparator.Visible = true;
                    lineMatchSub.Visible = false;
                    lineMatchSub2.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    isolationSub.Visible = true;
                    isolationSubSeparator.Visible = true;
                    port1Reflect.Visible = false;
                    port1ReflectSeparator.Visible = false;
                    port2Reflect.Visible = false;
                    port2ReflectSeparator.Visible = false;
                    port3Reflect.Visible = false;
                    port3ReflectSeparator.Visible = false;
                    port4Reflect.Visible = false;
                    port4ReflectSeparator.Visible = false;
                    lrxReflective2.Visible = false;
                    lrxReflective.Visible = false;
                    singletonSub.Visible = false;
                    singletonSubSeparator.Visible = false;
                    break;
                // Reflection-response cals hide the thru and isolation items and leave the
                // reflective items to SetReflectVisible.
                case MTEnum.CalType.ReflRespSkipThru:
                case MTEnum.CalType.ReflRespTwoPort:
                case MTEnum.CalType.ReflRespSkipThruBB:
                    thruRecipSub.Visible = false;
                    thruRecipSubSeparator.Visible = false;
                    additionalThrusSub.Visible = false;
                    additionalThrusSubSeparator.Visible = false;
                    lineMatchSub.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    lineMatchSub2.Visible = false;
                    isolationSub.Visible = false;
                    isolationSubSeparator.Visible = false;
                    SetReflectVisible();
                    singletonSub.Visible = false;
                    singletonSubSeparator.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// This override does nothing in this menu; connector types are not assigned here.
        /// </summary>
        protected override void AssignConnectorType()
        {
        }

        /// <summary>
        /// The base class decides when all required measurements are done; this only mirrors its
        /// flag onto the Done item.
        /// </summary>
        protected override void SetDoneFunc(bool done)
        {
            doneFunc.Enabled = done;
        }

        /// <summary>
        /// The SOLX, SSLT and SSST completion hooks do nothing here. Check marks are set only
        /// through SetMeasureComplete.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
        }
        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
        }

        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {

        }

        /// <summary>
        /// Applies only when IsVesuvius is set and IsKrakatoa is not. In that case isolation can be
        /// entered only after the transmission measurement is complete. In every other
        /// configuration, isolationSub.Enabled is left untouched.
        /// </summary>
        private void SetIsolDisable()
        {
            if (IsVesuvius && !IsKrakatoa)
            {
                if (ShowThruRecipChecked())
                {
                    isolationSub.Enabled = true;
                }
                else
                {
                    isolationSub.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Thin wrappers over MTCalibrator completion queries, used for check marks and the
        /// isolation gate.
        /// </summary>
        private bool ShowThruRecipChecked()
        {
            return MTCalibrator.CheckIfTransmissionMeasurementComplete();
        }

        private bool ShowReflectionChecked(MTEnum.PortNumberEnum p)
        {
            return MTCalibrator.CheckIfReflectionMeasurementCompletePerPort(p);
        }

        private bool ShowIsolChecked()
        {
            return MTCalibrator.CheckIfAnyIsolMeasurementComplete();
        }

        /// <summary>
        /// Refreshes check marks from MTCalibrator. Apart from isolation, whose check mark is
        /// always updated, an item is queried only while it is visible. The port pairs passed for
        /// the LRX items must match those used for their labels in SetVisibleMeasurementSelection:
        /// CalA for the first item, and CalBPortForThreePortTwoLRL on three-port or CalB's
        /// PortSelection otherwise for the second.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            MTEnum.CalPort portNum = (MTEnum.CalPort)base.PortX;

            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> dict = MTCalibrator.MeasurementsCompletedTable;

            switch (CalMethod)
            {
                case MTEnum.CalMethod.NISTLRMLRR:
                case MTEnum.CalMethod.NISTLRR:
                case MTEnum.CalMethod.NISTLRD:
                    break;
            }

            isolationSub.ShowChecked = ShowIsolChecked();
            if (port1Reflect.Visible)
            {
                port1Reflect.ShowChecked = ShowReflectionChecked(MTEnum.PortNumberEnum.Port1);
            }
            if (lrxReflective.Visible)
            {
                lrxReflective.ShowChecked = MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
            }
            if (lrxReflective2.Visible)
            {
                if(CalType == MTEnum.CalType.ThreePort)
                    lrxReflective2.ShowChecked = MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                else
                    lrxReflective2.ShowChecked = MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].PortSelection);
            }
            if (lineMatchSub.Visible)
            {
                lineMatchSub.ShowChecked = MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
            }
            if (lineMatchSub2.Visible)
            {
                if (CalType == MTEnum.CalType.ThreePort)
                    lineMatchSub2.ShowChecked = MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                else
                    lineMatchSub2.ShowChecked = MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].PortSelection);
            }
            if (port2Reflect.Visible)
            {
                port2Reflect.ShowChecked = ShowReflectionChecked(MTEnum.PortNumberEnum.Port2);
            }
            if (port3Reflect.Visible)
            {
                port3Reflect.ShowChecked = ShowReflectionChecked(MTEnum.PortNumberEnum.Port3);
            }
            if (port4Reflect.Visible)
            {
                port4Reflect.ShowChecked = ShowReflectionChecked(MTEnum.PortNumberEnum.Port4);
            }
            // thruRecipSub and additionalThrusSub both reflect the same transmission-complete
            // result, so they are checked together.
            if (thruRecipSub.Visible)
            {
                thruRecipSub.ShowChecked = ShowThruRecipChecked();
            }
            // Uses the same single-ended port that HandleSubClick passes to the reflective submenu
            // for this item.
            if (singletonSub.Visible)
            {
                singletonSub.ShowChecked = ShowReflectionChecked(MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort);
            }
            if (additionalThrusSub.Visible)
            {
                additionalThrusSub.ShowChecked = ShowThruRecipChecked();
            }
        }     

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only on explicit disposal, then lets the base
            // release the inherited strips and panels.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.port1Reflect = new SubRMenuItem();
            this.port1ReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2Reflect = new SubRMenuItem();
            this.port2ReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port3Reflect = new SubRMenuItem();
            this.port3ReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4Reflect = new SubRMenuItem();
            this.port4ReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneFunc = new SubRMenuItem();
            this.doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cancelFunc = new SubRMenuItem();
            this.cancelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupSub = new SubRMenuItem();
            this.modifyCalSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modfySetupGrpSeparator = new GroupSeparator();
            this.thruRecipSub = new SubRMenuItem();
            this.thruRecipSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineMatchSub = new SubRMenuItem();
            this.isolationSub = new SubRMenuItem();
            this.isolationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portSelection = new SelectionRMenuItem();
            this.portSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineMatchSub2 = new SubRMenuItem();
            this.lineMatchSub2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.lrxReflective = new SubRMenuItem();
            this.lrxReflective2 = new SubRMenuItem();
            this.additionalThrusSub = new SubRMenuItem();
            this.additionalThrusSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singletonSub = new SubRMenuItem();
            this.singletonSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 1062);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(181, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "One Port Cal/s";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupSub,
            this.modifyCalSetupSubSeparator,
            this.modfySetupGrpSeparator,
            this.portSelection,
            this.portSelectionSeparator,
            this.port1Reflect,
            this.lrxReflective,
            this.port1ReflectSeparator,
            this.port2Reflect,
            this.lrxReflective2,
            this.port2ReflectSeparator,
            this.port3Reflect,
            this.port3ReflectSeparator,
            this.port4Reflect,
            this.port4ReflectSeparator,
            this.thruRecipSub,
            this.lineMatchSub,
            this.thruRecipSubSeparator,
            this.lineMatchSub2,
            this.lineMatchSub2Separator,
            this.singletonSub,
            this.singletonSubSeparator,
            this.additionalThrusSub,
            this.additionalThrusSubSeparator,
            this.isolationSub,
            this.isolationSubSeparator,
            this.doneFunc,
            this.doneFuncSeparator,
            this.cancelFunc,
            this.cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1062);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // port1Reflect
            // 
            this.port1Reflect.ActiveItem = false;
            this.port1Reflect.AutoSize = false;
            this.port1Reflect.HasAssociatedTable = false;
            this.port1Reflect.Name = "port1Reflect";
            this.port1Reflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1Reflect.ParamLabel = "Reflective Device P1";
            this.port1Reflect.RadioGroupName = null;
            this.port1Reflect.RadioSelected = false;
            this.port1Reflect.Rollover = false;
            this.port1Reflect.ShowChecked = false;
            this.port1Reflect.ShowHasSubMenu = true;
            this.port1Reflect.ShowRadio = true;
            this.port1Reflect.Size = new System.Drawing.Size(198, 58);
            this.port1Reflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.port1Reflect.TableName = null;
            this.port1Reflect.Text = "Reflective Device P1";
            this.port1Reflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port1ReflectSeparator
            // 
            this.port1ReflectSeparator.Name = "port1ReflectSeparator";
            this.port1ReflectSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port2Reflect
            // 
            this.port2Reflect.ActiveItem = false;
            this.port2Reflect.AutoSize = false;
            this.port2Reflect.HasAssociatedTable = false;
            this.port2Reflect.Name = "port2Reflect";
            this.port2Reflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2Reflect.ParamLabel = "Reflective Device P2";
            this.port2Reflect.RadioGroupName = null;
            this.port2Reflect.RadioSelected = false;
            this.port2Reflect.Rollover = false;
            this.port2Reflect.ShowChecked = false;
            this.port2Reflect.ShowHasSubMenu = true;
            this.port2Reflect.ShowRadio = true;
            this.port2Reflect.Size = new System.Drawing.Size(198, 58);
            this.port2Reflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.port2Reflect.TableName = null;
            this.port2Reflect.Text = "Reflective Device P2";
            this.port2Reflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port2ReflectSeparator
            // 
            this.port2ReflectSeparator.Name = "port2ReflectSeparator";
            this.port2ReflectSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port3Reflect
            // 
            this.port3Reflect.ActiveItem = false;
            this.port3Reflect.AutoSize = false;
            this.port3Reflect.HasAssociatedTable = false;
            this.port3Reflect.Name = "port3Reflect";
            this.port3Reflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3Reflect.ParamLabel = "Reflective Device P3";
            this.port3Reflect.RadioGroupName = null;
            this.port3Reflect.RadioSelected = false;
            this.port3Reflect.Rollover = false;
            this.port3Reflect.ShowChecked = false;
            this.port3Reflect.ShowHasSubMenu = true;
            this.port3Reflect.ShowRadio = true;
            this.port3Reflect.Size = new System.Drawing.Size(198, 58);
            this.port3Reflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.port3Reflect.TableName = null;
            this.port3Reflect.Text = "Reflective Device P3";
            this.port3Reflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port3ReflectSeparator
            // 
            this.port3ReflectSeparator.Name = "port3ReflectSeparator";
            this.port3ReflectSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port4Reflect
            // 
            this.port4Reflect.ActiveItem = false;
            this.port4Reflect.AutoSize = false;
            this.port4Reflect.HasAssociatedTable = false;
            this.port4Reflect.Name = "port4Reflect";
            this.port4Reflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4Reflect.ParamLabel = "Reflective Device P4";
            this.port4Reflect.RadioGroupName = null;
            this.port4Reflect.RadioSelected = false;
            this.port4Reflect.Rollover = false;
            this.port4Reflect.ShowChecked = false;
            this.port4Reflect.ShowHasSubMenu = true;
            this.port4Reflect.ShowRadio = true;
            this.port4Reflect.Size = new System.Drawing.Size(198, 58);
            this.port4Reflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.port4Reflect.TableName = null;
            this.port4Reflect.Text = "Reflective Device P4";
            this.port4Reflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port4ReflectSeparator
            // 
            this.port4ReflectSeparator.Name = "port4ReflectSeparator";
            this.port4ReflectSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // doneFunc
            // 
            this.doneFunc.ActiveItem = false;
            this.doneFunc.AutoSize = false;
            this.doneFunc.HasAssociatedTable = false;
            this.doneFunc.Name = "doneFunc";
            this.doneFunc.NeedRedraw = true;
            this.doneFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.doneFunc.ParamLabel = "Done";
            this.doneFunc.RadioGroupName = null;
            this.doneFunc.RadioSelected = false;
            this.doneFunc.Rollover = false;
            this.doneFunc.ShowChecked = false;
            this.doneFunc.ShowHasSubMenu = false;
            this.doneFunc.ShowRadio = true;
            this.doneFunc.Size = new System.Drawing.Size(198, 58);
            this.doneFunc.SubMenuName = null;
            this.doneFunc.TableName = null;
            this.doneFunc.Text = "Done";
            this.doneFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // doneFuncSeparator
            // 
            this.doneFuncSeparator.Name = "doneFuncSeparator";
            this.doneFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // cancelFunc
            // 
            this.cancelFunc.ActiveItem = false;
            this.cancelFunc.AutoSize = false;
            this.cancelFunc.HasAssociatedTable = false;
            this.cancelFunc.Name = "cancelFunc";
            this.cancelFunc.NeedRedraw = true;
            this.cancelFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cancelFunc.ParamLabel = "Abort Cal";
            this.cancelFunc.RadioGroupName = null;
            this.cancelFunc.RadioSelected = false;
            this.cancelFunc.Rollover = false;
            this.cancelFunc.ShowChecked = false;
            this.cancelFunc.ShowHasSubMenu = false;
            this.cancelFunc.ShowRadio = true;
            this.cancelFunc.Size = new System.Drawing.Size(198, 58);
            this.cancelFunc.SubMenuName = null;
            this.cancelFunc.TableName = null;
            this.cancelFunc.Text = "Abort Cal";
            this.cancelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // cancelFuncSeparator
            // 
            this.cancelFuncSeparator.Name = "cancelFuncSeparator";
            this.cancelFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // modifyCalSetupSub
            // 
            this.modifyCalSetupSub.ActiveItem = false;
            this.modifyCalSetupSub.AutoSize = false;
            this.modifyCalSetupSub.HasAssociatedTable = false;
            this.modifyCalSetupSub.Name = "modifyCalSetupSub";
            this.modifyCalSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetupSub.ParamLabel = "Modify Cal Setup";
            this.modifyCalSetupSub.RadioGroupName = null;
            this.modifyCalSetupSub.RadioSelected = false;
            this.modifyCalSetupSub.Rollover = false;
            this.modifyCalSetupSub.ShowChecked = false;
            this.modifyCalSetupSub.ShowHasSubMenu = true;
            this.modifyCalSetupSub.ShowRadio = true;
            this.modifyCalSetupSub.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetupSub.SubMenuName = "RFCalModifyCalSetupMenu";
            this.modifyCalSetupSub.TableName = null;
            this.modifyCalSetupSub.Text = "Modify Cal Setup";
            this.modifyCalSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupSubSeparator
            // 
            this.modifyCalSetupSubSeparator.Name = "modifyCalSetupSubSeparator";
            this.modifyCalSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // modfySetupGrpSeparator
            // 
            this.modfySetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modfySetupGrpSeparator.Name = "modfySetupGrpSeparator";
            this.modfySetupGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // thruRecipSub
            // 
            this.thruRecipSub.ActiveItem = false;
            this.thruRecipSub.AutoSize = false;
            this.thruRecipSub.HasAssociatedTable = false;
            this.thruRecipSub.Name = "thruRecipSub";
            this.thruRecipSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruRecipSub.ParamLabel = "Thru/Recip";
            this.thruRecipSub.RadioGroupName = null;
            this.thruRecipSub.RadioSelected = false;
            this.thruRecipSub.Rollover = false;
            this.thruRecipSub.ShowChecked = false;
            this.thruRecipSub.ShowHasSubMenu = true;
            this.thruRecipSub.ShowRadio = true;
            this.thruRecipSub.Size = new System.Drawing.Size(198, 58);
            this.thruRecipSub.SubMenuName = "RFCalPerformThruRecipMenu";
            this.thruRecipSub.TableName = null;
            this.thruRecipSub.Text = "Thru/Recip";
            this.thruRecipSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruRecipSubSeparator
            // 
            this.thruRecipSubSeparator.Name = "thruRecipSubSeparator";
            this.thruRecipSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lineMatchSub
            // 
            this.lineMatchSub.ActiveItem = false;
            this.lineMatchSub.AutoSize = false;
            this.lineMatchSub.HasAssociatedTable = false;
            this.lineMatchSub.Name = "lineMatchSub";
            this.lineMatchSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineMatchSub.ParamLabel = "Lines/Matches";
            this.lineMatchSub.RadioGroupName = null;
            this.lineMatchSub.RadioSelected = false;
            this.lineMatchSub.Rollover = false;
            this.lineMatchSub.ShowChecked = false;
            this.lineMatchSub.ShowHasSubMenu = true;
            this.lineMatchSub.ShowRadio = true;
            this.lineMatchSub.Size = new System.Drawing.Size(198, 58);
            this.lineMatchSub.SubMenuName = "RFCalPerformLRXLineMatchMenu";
            this.lineMatchSub.TableName = null;
            this.lineMatchSub.Text = "Lines/Matches";
            this.lineMatchSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // isolationSub
            // 
            this.isolationSub.ActiveItem = false;
            this.isolationSub.AutoSize = false;
            this.isolationSub.HasAssociatedTable = false;
            this.isolationSub.Name = "isolationSub";
            this.isolationSub.NeedRedraw = true;
            this.isolationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.isolationSub.ParamLabel = "Isolation (Optional)";
            this.isolationSub.RadioGroupName = null;
            this.isolationSub.RadioSelected = false;
            this.isolationSub.Rollover = false;
            this.isolationSub.ShowChecked = false;
            this.isolationSub.ShowHasSubMenu = true;
            this.isolationSub.ShowRadio = true;
            this.isolationSub.Size = new System.Drawing.Size(198, 58);
            this.isolationSub.SubMenuName = "RFCalPerformIsolationMenu";
            this.isolationSub.TableName = null;
            this.isolationSub.Text = "Isolation (Optional)";
            this.isolationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // isolationSubSeparator
            // 
            this.isolationSubSeparator.Name = "isolationSubSeparator";
            this.isolationSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portSelection
            // 
            this.portSelection.ActiveItem = false;
            this.portSelection.AutoSize = false;
            this.portSelection.Enabled = false;
            this.portSelection.HasAssociatedTable = false;
            this.portSelection.Name = "portSelection";
            this.portSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelection.ParamLabel = "Port Selected";
            this.portSelection.RadioGroupName = null;
            this.portSelection.RadioSelected = false;
            this.portSelection.Rollover = false;
            this.portSelection.Selection = "1,2";
            this.portSelection.ShowChecked = false;
            this.portSelection.ShowHasSubMenu = false;
            this.portSelection.ShowRadio = true;
            this.portSelection.Size = new System.Drawing.Size(198, 58);
            this.portSelection.SubMenuName = null;
            this.portSelection.TableName = null;
            this.portSelection.Text = "Port Selected";
            this.portSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portSelectionSeparator
            // 
            this.portSelectionSeparator.Name = "portSelectionSeparator";
            this.portSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lineMatchSub2
            // 
            this.lineMatchSub2.ActiveItem = false;
            this.lineMatchSub2.AutoSize = false;
            this.lineMatchSub2.HasAssociatedTable = false;
            this.lineMatchSub2.Name = "lineMatchSub2";
            this.lineMatchSub2.NeedRedraw = true;
            this.lineMatchSub2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineMatchSub2.ParamLabel = "Lines/Matches";
            this.lineMatchSub2.RadioGroupName = null;
            this.lineMatchSub2.RadioSelected = false;
            this.lineMatchSub2.Rollover = false;
            this.lineMatchSub2.ShowChecked = false;
            this.lineMatchSub2.ShowHasSubMenu = true;
            this.lineMatchSub2.ShowRadio = true;
            this.lineMatchSub2.Size = new System.Drawing.Size(198, 58);
            this.lineMatchSub2.SubMenuName = "RFCalPerformLRXLineMatchMenu";
            this.lineMatchSub2.TableName = null;
            this.lineMatchSub2.Text = "Lines/Matches";
            this.lineMatchSub2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lineMatchSub2Separator
            // 
            this.lineMatchSub2Separator.Name = "lineMatchSub2Separator";
            this.lineMatchSub2Separator.Size = new System.Drawing.Size(179, 6);
            // 
            // lrxReflective
            // 
            this.lrxReflective.ActiveItem = false;
            this.lrxReflective.AutoSize = false;
            this.lrxReflective.HasAssociatedTable = false;
            this.lrxReflective.Name = "lrxReflective";
            this.lrxReflective.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lrxReflective.ParamLabel = "PortXY Reflect";
            this.lrxReflective.RadioGroupName = null;
            this.lrxReflective.RadioSelected = false;
            this.lrxReflective.Rollover = false;
            this.lrxReflective.ShowChecked = false;
            this.lrxReflective.ShowHasSubMenu = true;
            this.lrxReflective.ShowRadio = true;
            this.lrxReflective.Size = new System.Drawing.Size(198, 58);
            this.lrxReflective.SubMenuName = "RFCalPerformLRXReflectiveMenu";
            this.lrxReflective.TableName = null;
            this.lrxReflective.Text = "PortXY Reflect";
            this.lrxReflective.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lrxReflective2
            // 
            this.lrxReflective2.ActiveItem = false;
            this.lrxReflective2.AutoSize = false;
            this.lrxReflective2.HasAssociatedTable = false;
            this.lrxReflective2.Name = "lrxReflective2";
            this.lrxReflective2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lrxReflective2.ParamLabel = "Port WZ Reflect";
            this.lrxReflective2.RadioGroupName = null;
            this.lrxReflective2.RadioSelected = false;
            this.lrxReflective2.Rollover = false;
            this.lrxReflective2.ShowChecked = false;
            this.lrxReflective2.ShowHasSubMenu = true;
            this.lrxReflective2.ShowRadio = true;
            this.lrxReflective2.Size = new System.Drawing.Size(198, 58);
            this.lrxReflective2.SubMenuName = "RFCalPerformLRXReflectiveMenu";
            this.lrxReflective2.TableName = null;
            this.lrxReflective2.Text = "Port WZ Reflect";
            this.lrxReflective2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // additionalThrusSub
            // 
            this.additionalThrusSub.ActiveItem = false;
            this.additionalThrusSub.AutoSize = false;
            this.additionalThrusSub.HasAssociatedTable = false;
            this.additionalThrusSub.Name = "additionalThrusSub";
            this.additionalThrusSub.NeedRedraw = true;
            this.additionalThrusSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.additionalThrusSub.ParamLabel = "Thru/Recip";
            this.additionalThrusSub.RadioGroupName = null;
            this.additionalThrusSub.RadioSelected = false;
            this.additionalThrusSub.Rollover = false;
            this.additionalThrusSub.ShowChecked = false;
            this.additionalThrusSub.ShowHasSubMenu = true;
            this.additionalThrusSub.ShowRadio = true;
            this.additionalThrusSub.Size = new System.Drawing.Size(198, 58);
            this.additionalThrusSub.SubMenuName = "RFCalPerformThruRecipMenu";
            this.additionalThrusSub.TableName = null;
            this.additionalThrusSub.Text = "subRMenuItem1";
            this.additionalThrusSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // additionalThrusSubSeparator
            // 
            this.additionalThrusSubSeparator.Name = "additionalThrusSubSeparator";
            this.additionalThrusSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singletonSub
            // 
            this.singletonSub.ActiveItem = false;
            this.singletonSub.AutoSize = false;
            this.singletonSub.HasAssociatedTable = false;
            this.singletonSub.Name = "singletonSub";
            this.singletonSub.NeedRedraw = true;
            this.singletonSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singletonSub.ParamLabel = "Singleton Reflect";
            this.singletonSub.RadioGroupName = null;
            this.singletonSub.RadioSelected = false;
            this.singletonSub.Rollover = false;
            this.singletonSub.ShowChecked = false;
            this.singletonSub.ShowHasSubMenu = true;
            this.singletonSub.ShowRadio = true;
            this.singletonSub.Size = new System.Drawing.Size(198, 58);
            this.singletonSub.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.singletonSub.TableName = null;
            this.singletonSub.Text = "subRMenuItem1";
            this.singletonSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // singletonSubSeparator
            // 
            this.singletonSubSeparator.Name = "singletonSubSeparator";
            this.singletonSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // RFCalPerform1PortCalSetupMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerform1PortCalMenuVectorStar";
            this.Name = "RFCalPerform1PortCalSetupMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "One Port Cal/s";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
