/*
 * Drives a calibration-progress menu for one-, two-, three- and four-port calibrations by choosing
 * which measurement items to show, labelling them and ticking the ones the calibrator reports as
 * complete. The base menu triggers the overridden hooks: updateMenuSelection refreshes title and
 * port text, SetVisibleMeasurementSelection picks visible items by CalType and CalMethod, and
 * SetMeasureComplete then sets check marks, but only on items already visible. Clicking an item
 * tells a shared sub-menu which port or cal subset to work on, and Done and Abort Cal end the
 * calibration. LRX methods swap the per-port reflect items for subset-based LRX items whose labels
 * come from the calibrator's LRX subset port selections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;

using MTInterfaces = AC_MiddleTierPublic.PostProcessing.Calibration;

using MTEnum = AC_MiddleTierPublic.MTEnum;
using GUIEnum = SolriFen.GUIEnum;
using AC_DisplayControl;


namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// summary description for RFCalPerform1PortCalSetupMenuKrakatoa.
    /// </summary>
    public class RFCalPerform1PortCalSetupMenuKrakatoa : BaseRFCalPerform
    {
        /// <summary>
        /// Instrument model passed in at construction; only the constructor reads it, to choose the
        /// thru item's label.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor;
        

        /// <summary>
        /// Each portN item has a separator that is shown and hidden with it; the LRX items reuse
        /// the port1 and port2 separators because they sit just before them in the strip.
        /// </summary>
        private SubRMenuItem port1Reflect;
        private ToolStripSeparator port1ReflectSeparator;
        private SubRMenuItem port2Reflect;
        private ToolStripSeparator port2ReflectSeparator;
        private SubRMenuItem port3Reflect;
        private ToolStripSeparator port3ReflectSeparator;
        private SubRMenuItem port4Reflect;
        private ToolStripSeparator port4ReflectSeparator;
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneFuncSeparator;
        private SubRMenuItem cancelFunc;
        private ToolStripSeparator cancelFuncSeparator;
        private SubRMenuItem modifyCalSetupSub;
        private ToolStripSeparator modifyCalSetupSubSeparator;
        /// <summary>
        /// Coloured divider under Modify Cal Setup; no code here changes its visibility.
        /// </summary>
        private GroupSeparator modfySetupGrpSeparator;
        private SubRMenuItem thruRecipSub;
        private ToolStripSeparator thruRecipSubSeparator;
        private SubRMenuItem lineMatchSub;
        private SubRMenuItem isolationSub;
        private ToolStripSeparator isolationSubSeparator;

        /// <summary>
        /// Disabled, display-only item whose Selection text lists the ports in use, rewritten by
        /// UpdatePortSelection.
        /// </summary>
        private SelectionRMenuItem portSelection;
        private ToolStripSeparator portSelectionSeparator;
        private SubRMenuItem lineMatchSub2;
        private ToolStripSeparator lineMatchSub2Separator;
        /// <summary>
        /// LRX reflect items for cal subsets A and B; they have no separators of their own and
        /// share port1ReflectSeparator and port2ReflectSeparator.
        /// </summary>
        private SubRMenuItem lrxReflective;
        private SubRMenuItem lrxReflective2;
        private SubRMenuItem additionalThrusSub;
        private ToolStripSeparator additionalThrusSubSeparator;
        /// <summary>
        /// Reflect item for the three-port single-ended port; it opens the same reflective device
        /// sub-menu as the per-port items.
        /// </summary>
        private SubRMenuItem singletonSub;
        private ToolStripSeparator singletonSubSeparator;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#region about us
        /// <summary>
        /// Builds the designer items and then overwrites several designer labels with two-line
        /// versions, so the labels set here win over those in InitializeComponent.
        /// </summary>
        public RFCalPerform1PortCalSetupMenuKrakatoa(MTEnum.ValleNor valleNor)
            : base()
        {
            // Must run first: every menu item field is null until it has been created.
            InitializeComponent();
            this.m_ValleNor = valleNor;
            this.MenuType = GUIEnum.CalPerformMenuType.FullOnePort;
            this.port1Reflect.ParamLabel = "Port 1" + Environment.NewLine + "Reflective Devices";
            this.port2Reflect.ParamLabel = "Port 2" + Environment.NewLine + "Reflective Devices";
            this.port3Reflect.ParamLabel = "Port 3" + Environment.NewLine + "Reflective Devices";
            this.port4Reflect.ParamLabel = "Port 4" + Environment.NewLine + "Reflective Devices";
            // The inherited device connection note is never shown in this menu.
            this.deviceConnectionNoteGrpBox.Visible = false;
            this.modifyCalSetupSub.ParamLabel = "Modify" + Environment.NewLine + "Cal Setup";
            this.isolationSub.ParamLabel = "Isolation" + Environment.NewLine + "(Optional)";
            // Instruments ENA_5063 and ENA_5071 get the label "Thru"; every other value gets
            // "Thru/Recip".
            if (m_ValleNor == MTEnum.ValleNor.ENA_5063 || m_ValleNor == MTEnum.ValleNor.ENA_5071)            
                this.thruRecipSub.ParamLabel = "Thru";
            else
                this.thruRecipSub.ParamLabel = "Thru/Recip";
        }
		#endregion

		#region updating menu title and selection
        /// <summary>
        /// Sets the title from CalType; a CalType not listed, such as ThreePortLrmLrx or
        /// FourPortLrmLrx, leaves the previous title, initially the designer's "One Port Cal/s".
        /// </summary>
        private void UpdateMenuTitle()
        {
            switch (CalType)
            {
                case MTEnum.CalType.FourPort:
                    this.Title = "Four Port Cal";
                    break;
                case MTEnum.CalType.OnePort:
                case MTEnum.CalType.OnePort2:
                case MTEnum.CalType.OnePortLrmLrx:
                    this.Title = "One Port Cal/s";
                    break;
                case MTEnum.CalType.ThreePort:
                    this.Title = "Three Port Cal";
                    break;
                case MTEnum.CalType.TwoPort:
                case MTEnum.CalType.TwoPort2:
                case MTEnum.CalType.TwoPort3:
                case MTEnum.CalType.TwoPortLrmLrx:
                    // With the external ports test set on, the title is the plural "Two Port
                    // Cal/s".
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        this.Title = "Two Port Cal/s";
                    }
                    else//normal case
                    {
                        this.Title = "Two Port Cal";
                    }
                    break;
                case MTEnum.CalType.Reflection_Response:
                case MTEnum.CalType.Reflection_Response_2:
                case MTEnum.CalType.OnePortx4_2banks:
                    this.Title = "Refl.Response";
                    break;
                case MTEnum.CalType.Transmission_Response:
                case MTEnum.CalType.Transmission_Response_1:
                case MTEnum.CalType.Transmission_Response_2:
                case MTEnum.CalType.Through:
                    this.Title = "Trans. Response";
                    break;

            }
        }

        /// <summary>
        /// Dispatches on item.Name, which must match the Name strings given in InitializeComponent.
        /// Reflect items set the port on the shared reflective device sub-menu, LRX items set CalA
        /// or CalB on the shared LRX sub-menus, and Done or Abort end the calibration. Items not
        /// listed, such as thruRecipSub or isolationSub, do nothing here.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;
            try
            {
                // The four port items and singletonSub all use the single
                // "RFCalPerformReflectiveDeviceMenu" instance, so the port must be stored on it
                // before use; the LRX pairs likewise share one menu and differ only by CalNum.
                switch (itemName)
                {
                    case "port1Reflect":
                        ((RFCalPerformReflectiveDeviceMenuKrakatoa)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTEnum.PortNumberEnum.Port1);
                        break;
                    case "port2Reflect":
                        ((RFCalPerformReflectiveDeviceMenuKrakatoa)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTEnum.PortNumberEnum.Port2);
                        break;
                    case "port3Reflect":
                        ((RFCalPerformReflectiveDeviceMenuKrakatoa)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTEnum.PortNumberEnum.Port3);
                        break;
                    case "port4Reflect":
                        ((RFCalPerformReflectiveDeviceMenuKrakatoa)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTEnum.PortNumberEnum.Port4);
                        break;
                    case "lineMatchSub":
                        ((RFCalPerformLRXLineMatchMenuKrakatoa)MenuCollections["RFCalPerformLRXLineMatchMenu"]).SetCalNum(MTEnum.CalNum.CalA);
                        break;
                    case "lineMatchSub2":
                        ((RFCalPerformLRXLineMatchMenuKrakatoa)MenuCollections["RFCalPerformLRXLineMatchMenu"]).SetCalNum(MTEnum.CalNum.CalB);
                        break;
                    case "lrxReflective2":
                        ((RFCalPerformLRXReflectiveMenuKrakatoa)MenuCollections["RFCalPerformLRXReflectiveMenu"]).SetCalNum(MTEnum.CalNum.CalB);
                        break;
                    case "lrxReflective":
                        ((RFCalPerformLRXReflectiveMenuKrakatoa)MenuCollections["RFCalPerformLRXReflectiveMenu"]).SetCalNum(MTEnum.CalNum.CalA);
                        break;
                    // The singleton item reuses the reflective device menu, passing the three-port
                    // single-ended port from the LRX subset collection rather than a fixed port.
                    case "singletonSub":
                        ((RFCalPerformReflectiveDeviceMenuKrakatoa)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort);
                        break;
                    case "cancelFunc":
                        AbortCal();
                        break;
                    case "doneFunc":
                        SetCalComplete();
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                // Runs whether or not the click succeeded, so a commit is always requested after
                // any sub-item click.
                this.SendCommit = true;
            }

        }


        /// <summary>
        /// Maps the CalPort flags to comma-separated text, for example PORT_134 gives "1,3,4"; a
        /// value not listed falls back to "1".
        /// </summary>
        private void UpdatePortSelection()
        {
            string newString = "1";
            switch (PortSelection)
            {
                case MTEnum.CalPort.PORT_1: newString = "1"; break;
                case MTEnum.CalPort.PORT_12: newString = "1,2"; break;
                case MTEnum.CalPort.PORT_123: newString = "1,2,3"; break;
                case MTEnum.CalPort.PORT_1234: newString = "1,2,3,4"; break;
                case MTEnum.CalPort.PORT_124: newString = "1,2,4"; break;
                case MTEnum.CalPort.PORT_13: newString = "1,3"; break;
                case MTEnum.CalPort.PORT_134: newString = "1,3,4"; break;
                case MTEnum.CalPort.PORT_14: newString = "1,4"; break;
                case MTEnum.CalPort.PORT_2: newString = "2"; break;
                case MTEnum.CalPort.PORT_23: newString = "2,3"; break;
                case MTEnum.CalPort.PORT_234: newString = "2,3,4"; break;
                case MTEnum.CalPort.PORT_24: newString = "2,4"; break;
                case MTEnum.CalPort.PORT_3: newString = "3"; break;
                case MTEnum.CalPort.PORT_34: newString = "3,4"; break;
                case MTEnum.CalPort.PORT_4: newString = "4"; break;

            }
            portSelection.Selection = newString;
        }

        /// <summary>
        /// The base refresh runs first; title and port text are then derived from its state.
        /// </summary>
        protected override void updateMenuSelection()
        {
            base.updateMenuSelection();
            this.UpdateMenuTitle();
            this.UpdatePortSelection();
        }

        protected override void updatePortLabel()
        {
            updatePortXLabel();
        }

        /// <summary>
        /// True only for the four two-port CalType values; every other type, including three-port
        /// ones, gives false.
        /// </summary>
        private bool IsOnlyTwoPortCaltype()
        {
            bool isOnlyTwoPortCal = false;
            switch (this.CalType)
            {
                case MTEnum.CalType.TwoPort:
                case MTEnum.CalType.TwoPort2:
                case MTEnum.CalType.TwoPort3:
                case MTEnum.CalType.TwoPortLrmLrx:
                    isOnlyTwoPortCal = true;
                    break;
                default:
                    isOnlyTwoPortCal = false;
                    break;
            }
            return isOnlyTwoPortCal;
        }
        /// <summary>
        /// For two-port types whose CalA subset shows one port's reflection as already taken, hides
        /// the reflect item that is no longer needed. It only hides items (apart from the port1 and
        /// port2 swaps), so it relies on SetReflectVisible having first set visibility from
        /// PortUsed.
        /// </summary>
        private void SetReflectVisibleForTwoPort()
        {
            if (this.IsOnlyTwoPortCaltype())
            {
                // Only subset CalA is consulted for this decision.
                MTInterfaces.ITwoPortCalSubSet twoPortSubSet = this.MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.CalA];
                if (twoPortSubSet.CalType == MTEnum.TwoPortCalType.TwoPort2)
                {
                    //either Port 1 or Port 2 were already reflection done
                    //only one port reflection needed.
                    switch (twoPortSubSet.PortSelection)
                    {
                        // TwoPort2 on ports 1-2 keeps port 1 and hides port 2.
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_12:
                            //we need to show port1 menu item and hide Port2 menu item
                            this.port2Reflect.Visible = false;
                            this.port2ReflectSeparator.Visible = false;
                            this.port1Reflect.Visible = true;
                            this.port1ReflectSeparator.Visible = true;
                            break;
                        // TwoPort2 on 1-3 or 2-3 hides port 3; on 1-4, 2-4 or 3-4 it hides port 4,
                        // leaving the other items as they were.
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_13:
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_23:

                            this.port3Reflect.Visible = false;
                            this.port3ReflectSeparator.Visible = false;
                            break;
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_14:
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_24:
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_34:
                            this.port4Reflect.Visible = false;
                            this.port4ReflectSeparator.Visible = false;
                            break;
                    }
                }
                else if(twoPortSubSet.CalType == MTEnum.TwoPortCalType.TwoPort3)
                {
                    switch (twoPortSubSet.PortSelection)
                    {
                        // TwoPort3 when port 1 is in the pair: port 1 is hidden and port 2 forced
                        // visible. On 2-3 or 2-4 port 2 is hidden, on 3-4 port 3 is hidden.
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_12:
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_13:
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_14:
                            this.port1Reflect.Visible = false;
                            this.port1ReflectSeparator.Visible = false;
                            this.port2Reflect.Visible = true;
                            this.port2ReflectSeparator.Visible = true;
                            break;

                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_23:
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_24:
                            this.port2Reflect.Visible = false;
                            this.port2ReflectSeparator.Visible = false;
                            break;
                        case MTEnum.TransmissionPort.TRANSMISSION_PORT_34:
                            this.port3Reflect.Visible = false;
                            this.port3ReflectSeparator.Visible = false;
                            break;
                    }
                }
            }

        }
        /// <summary>
        /// Chooses between the LRX reflect items and the per-port reflect items. LRX shows
        /// lrxReflective, shows lrxReflective2 only for a second subset, and hides all four port
        /// items; otherwise each port item follows PortUsed and the two-port pruning is applied on
        /// top.
        /// </summary>
        private void SetReflectVisible()
        {
            if (this.isLRX())
            {
                this.lrxReflective.Visible = true;
                this.port1Reflect.Visible = false;
                // The port1 separator stays visible because it now divides lrxReflective from what
                // follows.
                this.port1ReflectSeparator.Visible = true;

                MTInterfaces.ILRXSubSetCollection subSetCollection = this.MTCalibrator.LRXParams.LRXSubSetCollections;
                if (this.CalType == MTEnum.CalType.ThreePort)
                {
                    // A three-port cal has a second LRX reflect item only in the TwoLRL
                    // arrangement.
                    if (subSetCollection.ThreePortCalType == (MTEnum.LRXThreePortCalType.TwoLRL))
                    {
                        this.lrxReflective2.Visible = true;
                        this.port2ReflectSeparator.Visible = true;
                    }
                    else
                    {
                        lrxReflective2.Visible = false;
                        this.port2ReflectSeparator.Visible = false;
                    }
                }
                else//normal on or two port case 
                {
                    // One- and two-port LRX shows the second item only when subset CalB is in use.
                    if (subSetCollection[MTEnum.CalNum.CalB].IsUsed)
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
                // Hides both LRX items so only the port items remain in play.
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
                //If this is a two port and one of port reflection has been done
                //already, then show only the port that hasn't been done.
                SetReflectVisibleForTwoPort();

            }
        }

        /// <summary>
        /// Turns a port pair into text such as "Port2-4"; a value not listed returns an empty
        /// string, leaving only the suffix in the callers' labels.
        /// </summary>
        private string GetAppropriatePortLabel(MTEnum.TransmissionPort t)
        {
            string tInStr = "";
            switch (t)
            {
                case MTEnum.TransmissionPort.TRANSMISSION_PORT_12:
                    tInStr = "Port1-2";
                    break;
                case MTEnum.TransmissionPort.TRANSMISSION_PORT_13:
                    tInStr = "Port1-3";
                    break;
                case MTEnum.TransmissionPort.TRANSMISSION_PORT_14:
                    tInStr = "Port1-4";
                    break;
                case MTEnum.TransmissionPort.TRANSMISSION_PORT_23:
                    tInStr = "Port2-3";
                    break;
                case MTEnum.TransmissionPort.TRANSMISSION_PORT_24:
                    tInStr = "Port2-4";
                    break;
                case MTEnum.TransmissionPort.TRANSMISSION_PORT_34:
                    tInStr = "Port3-4";
                    break;
            }
            return tInStr;
        }
        /// <summary>
        /// Example: TRANSMISSION_PORT_13 gives "Port1-3", a newline, then "Lines/Matches".
        /// </summary>
        private string GetAppropriateLineMatchLabel(MTEnum.TransmissionPort t)
        {
            string tInStr = GetAppropriatePortLabel(t);
            tInStr += Environment.NewLine + "Lines/Matches";
            return tInStr;
        }
        private string GetAppropriateLRXReflectLabel(MTEnum.TransmissionPort t)
        {
            string tInStr = GetAppropriatePortLabel(t);
            tInStr += Environment.NewLine + "Reflective Devices";
            return tInStr;
        }
        /// <summary>
        /// True when CalMethod is LRX or SWPLRX.
        /// </summary>
        private bool isLRX()
        {
            bool lrx = false;
            if ((this.CalMethod == MTEnum.CalMethod.LRX ||
                this.CalMethod == MTEnum.CalMethod.SWPLRX ||
                this.CalMethod == MTEnum.CalMethod.LRX))
            {
                lrx = true;
            }
            return lrx;
        }

        /// <summary>
        /// For LRX cals in an ALRM stage, prepares the ALRM dialogs before the base completes the
        /// calibration. An exception anywhere in the try is logged and skips base.SetCalComplete.
        /// </summary>
        protected override void SetCalComplete()
        {
            try
            {
                if (this.isLRX())
                {
                    if (this.MTCalibrator.LRXParams.IsALRMStage())
                        SetupDlgForALRM();
                }
                base.SetCalComplete();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in SetCalComplete of RFCalPerformCalMenu.", e);
            }
        }

        private void SetupOneCalOnlyALRM(MTInterfaces.ILRXSubSet sub)
        {
        }
        /// <summary>
        /// Runs the first ALRM stage in the calibrator, then picks a dialog by how many ALRM bands
        /// exist and which subsets have them. A failure of the first stage is logged and the dialog
        /// choice still goes ahead.
        /// </summary>
        private void SetupDlgForALRM()
        {
            DialogResult res = System.Windows.Forms.DialogResult.None;
            try
            {
                MTCalibrator.LRXParams.ProcessFirstStageForTwoStageALRM();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Exception caught in calling MT ProcessFirstStageForTwoStageALRM() in UI.", e);
            }
            // With more than one band in total, the two-cal dialog is shown only when both CalA
            // and CalB have bands (three-port only in the TwoLRL arrangement); a single band or
            // none shows "ALRMMatchInfoDialog".
            if (this.MTCalibrator.LRXParams.NumALRMBands > 1)
            {
                MTInterfaces.ILRXSubSet subA = this.MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA];
                MTInterfaces.ILRXSubSet subB = this.MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB];
                //Special case for three port 2 lrl
                if (this.MTCalibrator.CalType == MTEnum.CalType.ThreePort)
                {
                    if (this.MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == (MTEnum.LRXThreePortCalType.TwoLRL))
                    {
                        //both has changes
                        if (subA.NumALRMBands > 0 && subB.NumALRMBands > 0)
                        {
                            res = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoTwoCalDlg");
                        }
                    }
                }
                else//normal on or two port case 
                {
                    // When CalB is in use but only one subset has bands, the subset with bands is
                    // passed on, CalA taking priority when it has any.
                    if (this.MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].IsUsed)
                    {
                        //both has changes
                        if (subA.NumALRMBands > 0 && subB.NumALRMBands > 0)
                        {
                            res = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoTwoCalDlg");
                        }
                        else //only one of the matches has changed
                        {
                            if (subA.NumALRMBands > 0)
                            {
                                //SETUP Automatically for ALRM
                                SetupOneCalOnlyALRM(subA);
                            }
                            else
                            {
                                //SETUP Automatically for ALRM
                                SetupOneCalOnlyALRM(subB);
                            }
                        }
                    }
                    else//only calA has bands change
                    {
                        //SETUP Automatically for ALRM
                        SetupOneCalOnlyALRM(subA);
                    }
                }
            }
            else
            {
                res = TableDialogController.DisplayDlgAndGetResult("ALRMMatchInfoDialog");
            }
        }


        /// <summary>
        /// Sets the extra thru item for LRX cals by CalType: hidden for two-port, shown for
        /// four-port, and for three-port shown unless TwoLRL. ThreePortLrmLrx, FourPortLrmLrx and
        /// any unlisted type keep their current visibility.
        /// </summary>
        private void SetAdditionalThruVisibleForLRX()
        {
            //Show additionalThruRecip menu
            switch (this.CalType)
            {
                case MTEnum.CalType.TwoPort:
                case MTEnum.CalType.TwoPortLrmLrx:

                    //we don't show additional thru for two port cals
                    this.additionalThrusSubSeparator.Visible = false;
                    this.additionalThrusSub.Visible = false;
                    break;
                case MTEnum.CalType.ThreePort:
                    if (this.MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType ==
                        (MTEnum.LRXThreePortCalType.TwoLRL))
                    {
                        //ok.. hide for two lrl..
                        this.additionalThrusSub.Visible = false;
                        this.additionalThrusSubSeparator.Visible = false;
                    }
                    else
                    {
                        this.additionalThrusSubSeparator.Visible = true;
                        this.additionalThrusSub.Visible = true;
                    }
                    break;
                case MTEnum.CalType.FourPort:
                    //normal four port case show this
                    this.additionalThrusSub.Visible = true;
                    this.additionalThrusSubSeparator.Visible = true;
                    break;
                case MTEnum.CalType.ThreePortLrmLrx:
                    //do nothing
                    break;
                case MTEnum.CalType.FourPortLrmLrx:
                    //do nothing
                    break;
            }

        }
        /// <summary>
        /// Central visibility pass, chosen by CalType, with labels filled in from the calibrator's
        /// LRX subsets where relevant. Multi-port, one-port and reflection-response types end by
        /// calling SetReflectVisible, so the reflect items are always resolved after the other
        /// items; transmission types hide all reflect items directly. An unlisted CalType changes
        /// nothing.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            switch (this.CalType)
            {
                case MTEnum.CalType.TwoPort:
                case MTEnum.CalType.ThreePort:
                case MTEnum.CalType.FourPort:
                case MTEnum.CalType.TwoPortLrmLrx:
                    // Kept visible even for LRX, where thruRecipSub is hidden, because
                    // lineMatchSub sits right above this separator in the strip.
                    this.thruRecipSubSeparator.Visible = true;
                    if (isLRX())
                    {
                        thruRecipSub.Visible = false;
                        this.SetAdditionalThruVisibleForLRX();

                        if (CalType == MTEnum.CalType.ThreePort)
                        {
                            // Three-port TwoLRL shows two line/match and two reflect entries, one
                            // for CalA's port pair and one for CalBPortForThreePortTwoLRL, with no
                            // singleton.
                            if (this.MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType ==
                                (MTEnum.LRXThreePortCalType.TwoLRL))
                            {
                                lineMatchSub.Visible = true;
                                //Set the strings right for the lines/matches.
                                lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
                                lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);


                                lineMatchSub2.Visible = true;
                                lineMatchSub2.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                                lineMatchSub2Separator.Visible = true;
                                lrxReflective2.ParamLabel =  GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                                singletonSub.Visible = false;
                                singletonSubSeparator.Visible = false;
                            }
                            else//threePorTwo Thrus
                            {
                                // Any other three-port LRX layout shows one CalA pair plus the
                                // singleton reflect item for the remaining port.
                                lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
                                //show the normal one lrm-lrx stuff
                                lineMatchSub.Visible = true;
                                lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);

                                lineMatchSub2.Visible = false;
                                lineMatchSub2Separator.Visible = false;
                                singletonSub.Visible = true;
                                singletonSubSeparator.Visible = true;
                            }
                        }
                        else//normal on or two port case 
                        {
                            // One- or two-port LRX always shows CalA and adds the second entries
                            // only while CalB is in use; when it is not, lrxReflective2 keeps its
                            // old label but SetReflectVisible hides it.
                            lineMatchSub.Visible = true;
                            lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
                            lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);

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
                    else
                    {
                        // Non-LRX multi-port uses the plain thru item and hides every LRX-only
                        // entry.
                        this.lineMatchSub.Visible = false;
                        this.thruRecipSub.Visible = true;
                        this.lineMatchSub2.Visible = false;
                        this.lineMatchSub2Separator.Visible = false;

                        this.additionalThrusSub.Visible = false;
                        this.additionalThrusSubSeparator.Visible = false;
                        this.singletonSub.Visible = false;
                        this.singletonSubSeparator.Visible = false;
                      
                    }
                    // Isolation is offered for every multi-port type, LRX or not.
                    isolationSub.Visible = true;
                    isolationSubSeparator.Visible = true;
                    this.SetReflectVisible();
                    break;
                case MTEnum.CalType.OnePort:
                case MTEnum.CalType.OnePort2:
                case MTEnum.CalType.OnePortLrmLrx:
                    //DISABLE THRU AND ISOLATION SUB.
                    thruRecipSub.Visible = false;
                    this.additionalThrusSub.Visible = false;
                    this.additionalThrusSubSeparator.Visible = false;
                    thruRecipSubSeparator.Visible = false;
                    lineMatchSub.Visible = false;
                    lineMatchSub2.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    this.isolationSub.Visible = false;
                    this.isolationSubSeparator.Visible = false;
                    this.SetReflectVisible();
                    this.singletonSub.Visible = false;
                    this.singletonSubSeparator.Visible = false; 
                    break;
                case MTEnum.CalType.Through:
                case MTEnum.CalType.Transmission_Response:
                case MTEnum.CalType.Transmission_Response_1:
                case MTEnum.CalType.Transmission_Response_2:
                    // Transmission types show only the thru and isolation items and hide every
                    // reflect item without consulting SetReflectVisible.
                    thruRecipSub.Visible = true;
                    this.additionalThrusSub.Visible = false;
                    this.additionalThrusSubSeparator.Visible = false;
                    thruRecipSubSeparator.Visible = true;
                    lineMatchSub.Visible = false;
                    lineMatchSub2.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    this.isolationSub.Visible = true;
                    this.isolationSubSeparator.Visible = true;
                    this.port1Reflect.Visible = false;
                    this.port1ReflectSeparator.Visible = false;
                    this.port2Reflect.Visible = false;
                    this.port2ReflectSeparator.Visible = false;
                    this.port3Reflect.Visible = false;
                    this.port3ReflectSeparator.Visible = false;
                    this.port4Reflect.Visible = false;
                    this.port4ReflectSeparator.Visible = false;
                    this.lrxReflective2.Visible = false;
                    this.lrxReflective.Visible = false;
                    this.singletonSub.Visible = false;
                    this.singletonSubSeparator.Visible = false;
                    break;
                case MTEnum.CalType.Reflection_Response:
                case MTEnum.CalType.Reflection_Response_2:
                case MTEnum.CalType.OnePortx4_2banks:
                    //DISABLE THRU AND ISOLATION SUB.
                    thruRecipSub.Visible = false;
                    this.thruRecipSubSeparator.Visible = false;
                    this.additionalThrusSub.Visible = false;
                    this.additionalThrusSubSeparator.Visible = false;
                    lineMatchSub.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    lineMatchSub2.Visible = false;
                    this.isolationSub.Visible = false;
                    this.isolationSubSeparator.Visible = false;
                    this.SetReflectVisible();
                    this.singletonSub.Visible = false;
                    this.singletonSubSeparator.Visible = false; 
                    break;

            }
        }
        /// <summary>
        /// This menu does no per-measurement work here; check marks are refreshed in
        /// SetMeasureComplete by asking the calibrator.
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

        protected override void AssignConnectorType()
        {
        }
        /// <summary>
        /// Done can be pressed only while the base reports the calibration as able to finish.
        /// </summary>
        protected override void SetDoneFunc(bool done)
        {
            doneFunc.Enabled = done;
        }
        /// <summary>
        /// Used for both thruRecipSub and additionalThrusSub, so the two items always show the same
        /// check state.
        /// </summary>
        private bool ShowThruRecipChecked()
        {
            return this.MTCalibrator.CheckIfTransmissionMeasurementComplete();
        }
        private bool ShowReflectionChecked(MTEnum.PortNumberEnum p)
        {
            return this.MTCalibrator.CheckIfReflectionMeasurementCompletePerPort(p);
        }
        private bool ShowIsolChecked()
        {
            return this.MTCalibrator.CheckIfAnyIsolMeasurementComplete();
        }
        /// <summary>
        /// Refreshes check marks from the calibrator's completion queries, skipping hidden items,
        /// so SetVisibleMeasurementSelection must already have set visibility. The isolation mark
        /// is always updated. For LRX items the port pair queried matches the one used for that
        /// item's label.
        /// </summary>
        protected override void SetMeasureComplete()
        {

            MTEnum.CalPort port = (MTEnum.CalPort)PortX;
            
            IDictionary<MTEnum.CalMeasurementType, MTInterfaces.ICalMeasurementCollection> calMC = this.MTCalibrator.MeasurementsCompletedTable;

            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SSLT:
                case MTEnum.CalMethod.SSST:
                    {
                        //REFLECTION
                        break;
                    }
            }

            isolationSub.ShowChecked = this.ShowIsolChecked();
            if (this.port1Reflect.Visible)
            {
                port1Reflect.ShowChecked = this.ShowReflectionChecked(MTEnum.PortNumberEnum.Port1);
            } 
            if (this.lrxReflective.Visible)
            {
                lrxReflective.ShowChecked = this.MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(
                    MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
            }
            if (this.lrxReflective2.Visible)
            {
                // The second LRX entry's port pair for three-port comes from
                // CalBPortForThreePortTwoLRL, as in SetVisibleMeasurementSelection; otherwise from
                // CalB's own selection.
                if (CalType == MTEnum.CalType.ThreePort)
                {
                    lrxReflective2.ShowChecked = this.MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(
                        MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                }
                else
                {
                    lrxReflective2.ShowChecked = this.MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(
                        MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].PortSelection);

                }
            }
            if (this.lineMatchSub.Visible)
            {
                this.lineMatchSub.ShowChecked = this.MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(
                    MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalA].PortSelection);
            }
            if (lineMatchSub2.Visible)
            {
                if (CalType == MTEnum.CalType.ThreePort)
                {
                    lineMatchSub2.ShowChecked = this.MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(
                        MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                }
                else
                {
                    lineMatchSub2.ShowChecked = this.MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(
                        MTCalibrator.LRXParams.LRXSubSetCollections[MTEnum.CalNum.CalB].PortSelection);
                }
            }
            if(this.port2Reflect.Visible)
            {
                port2Reflect.ShowChecked = this.ShowReflectionChecked(MTEnum.PortNumberEnum.Port2);
            }
            if (this.port3Reflect.Visible)
            {
                port3Reflect.ShowChecked = this.ShowReflectionChecked(MTEnum.PortNumberEnum.Port3);
            }
            if (this.port4Reflect.Visible)
            {
                port4Reflect.ShowChecked = this.ShowReflectionChecked(MTEnum.PortNumberEnum.Port4);
            }
            if (thruRecipSub.Visible)
            {
                this.thruRecipSub.ShowChecked = this.ShowThruRecipChecked();
            }
            if (this.singletonSub.Visible)
            {
                // Asks whether reflection is complete for the three-port single-ended port, the
                // same port passed to the sub-menu when the singleton item is clicked.
                this.singletonSub.ShowChecked = this.ShowReflectionChecked(MTCalibrator.LRXParams.LRXSubSetCollections.
                  ThreePortSingleEndedPort);
                         
            }
            if (additionalThrusSub.Visible)
            {
                this.additionalThrusSub.ShowChecked = this.ShowThruRecipChecked();
            }
            // Reapplies the two-port pruning after the marks are set so already-finished ports
            // stay hidden.
            SetReflectVisibleForTwoPort();
        }
		
		#endregion
        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Creates every item and adds them to rMenuStrip in display order; that order is why
        /// lrxReflective shares port1ReflectSeparator, lrxReflective2 shares port2ReflectSeparator
        /// and lineMatchSub shares thruRecipSubSeparator. The Name strings set here are the keys
        /// HandleSubClick switches on, and SubMenuName links each item to the sub-menu in
        /// MenuCollections. Several labels, the title and the port selection text set here are
        /// replaced by the constructor and the update methods.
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
            // RFCalPerform1PortCalSetupMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerform1PortCalMenuKrakatoa";
            this.Name = "RFCalPerform1PortCalSetupMenuKrakatoa";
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
