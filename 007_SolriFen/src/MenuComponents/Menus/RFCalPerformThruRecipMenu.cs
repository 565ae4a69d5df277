/*
 * Drives the thru/reciprocal step of an RF calibration menu: one hidden 1-2 item plus six
 * port-pair items (1-2, 1-3, 1-4, 2-3, 2-4, 3-4), each with its own separator.
 * SetVisibleMeasurementSelection decides which pairs show and whether each is labelled "Thru" or
 * "Reciprocal", reading MTCalibrator.TransmissionPorts, the calibration type and the calibration
 * method. A click is matched by item name to a transmission port and passed to
 * MTCalibrator.MeasureTransmission. Check marks come from two paths: SetMeasureComplete rebuilds
 * them from MTCalibrator.MeasurementsCompletedTable, and the Set...Complete overrides only add
 * marks as single measurements finish.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus {
    public class RFCalPerformThruRecipMenu : BaseRFCalPerform {
        /// <summary>
        /// Extra item that measures the 1-2 pair like thru1Func and is checked together with it.
        /// The designer creates it with Visible = false, and nothing in this class makes it
        /// visible.
        /// </summary>
        private SubRMenuItem thruFunc;
        /// <summary>
        /// Hidden at design time; only the P12 case of SetThruVisibleForThreePortLRLWSingleton
        /// shows it, and no path in this class hides it again.
        /// </summary>
        private ToolStripSeparator thruFuncSeparator;
        /// <summary>
        /// Dark-blue line placed last in the strip. Nothing outside the designer code touches it.
        /// </summary>
        private GroupSeparator performGroupSeparator;
        /// <summary>
        /// thru1Func through thru6Func map in order to P12, P13, P14, P23, P24 and P34. Each item
        /// is shown or hidden together with the separator declared after it.
        /// </summary>
        private SelectionRMenuItem thru1Func;
        private ToolStripSeparator thru1Separator;
        private SelectionRMenuItem thru2Func;
        private ToolStripSeparator thru2FuncSeparator;
        private SelectionRMenuItem thru3Func;
        private ToolStripSeparator thru3FuncSeparator;
        private SelectionRMenuItem thru4Func;
        private ToolStripSeparator thru4FuncSeparator;
        private SelectionRMenuItem thru5Func;
        private ToolStripSeparator thru5FuncSeparator;
        private SelectionRMenuItem thru6Func;
        private ToolStripSeparator thru6FuncSeparator;
        /// <summary>
        /// Stays null unless the designer adds components, so Dispose normally has nothing of its
        /// own to release.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// InitializeComponent runs first so every item field exists before any override can touch
        /// it. The designer also sets MenuName to the same string.
        /// </summary>
        public RFCalPerformThruRecipMenu() {
            InitializeComponent();
            MenuName = "RFCalPerformThruRecipMenu";
        }

        /// <summary>
        /// Refreshes check marks from the completed-measurements table first, then replaces the
        /// designer title "Thru/Recip" with "Thru".
        /// </summary>
        protected override void updateMenuSelection() {
            SetMeasureComplete();
            Title = "Thru";
        }

        /// <summary>
        /// Dispatches on the item's Name string, so each case label must match the Name assigned in
        /// InitializeComponent. A name that matches no case measures nothing, yet SendCommit is
        /// still set in the finally block.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item) {
            string str = item.Name;
            try {
                switch (str) {

                    case "thruFunc":
                        // Clears the mark before measuring. Only SetThruCheckMark or
                        // SetMeasureComplete set it again, so a measurement that fails leaves the
                        // item unchecked.
                        thruFunc.ShowChecked = false;
                        // Starts the same P12 measurement as thru1Func below.
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.P12);
                        break;
                    case "thru1Func":
                        thru1Func.ShowChecked = false;
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.P12);
                        break;
                    case "thru2Func":
                        thru2Func.ShowChecked = false;
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.P13);
                        break;
                    case "thru3Func":
                        thru3Func.ShowChecked = false;
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.P14);
                        break;
                    case "thru4Func":
                        thru4Func.ShowChecked = false;
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.P23);
                        break;
                    case "thru5Func":
                        thru5Func.ShowChecked = false;
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.P24);
                        break;
                    case "thru6Func":
                        thru6Func.ShowChecked = false;
                        MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.P34);
                        break;
                }

            } catch (Exception e) {
                // An exception from the measurement is only written to the console. It is not
                // rethrown, and the cleared check mark stays cleared.
                Console.WriteLine(e.Message);
            } finally {
                // Runs on every path: a matched case, an unmatched name, or an exception.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Returns false for the seven listed calibration types and true for all others.
        /// SetVisibleMeasurementSelection uses it to force the "Thru" label even when a port asks
        /// for reciprocal; with CalType DelayIF and UseReciprocal true, for example, the label
        /// stays "Thru".
        /// </summary>
        private bool ReciprocalAllow(MTEnum.CalType type) {
            bool retVal = true;
            switch (type) {
                case MTEnum.CalType.AmpPhase:
                case MTEnum.CalType.DelayPA:
                case MTEnum.CalType.DdelayIF:
                case MTEnum.CalType.DelayIF:
                case MTEnum.CalType.DdelayPA:
                case MTEnum.CalType.DelayComb:
                case MTEnum.CalType.Discontinuity:
                    retVal = false;
                    break;
                default:
                    retVal = true;
                    break;
            }
            return retVal;

        }

        /// <summary>
        /// True only for the three LRX method variants; every other CalMethod falls through with
        /// false.
        /// </summary>
        private bool isLRXCalMethod() {
            bool retVal = false;
            switch (CalMethod) {
                case MTEnum.CalMethod.LRX:
                case MTEnum.CalMethod.LRXGeneral:
                case MTEnum.CalMethod.LRXLoad:
                    retVal = true;
                    break;
            }
            return retVal;
        }        

        /// <summary>
        /// Needs all three conditions: an LRX method, CalType ThreePortAmpPhase, and a three-port
        /// subtype of LRLWSingletonThru. With CalMethod LRX but CalType AmpPhase, for example, it
        /// returns false and the per-port layout is used.
        /// </summary>
        private bool isThreePortLRLWSingleTon() {
            bool retVal = false;
            if (isLRXCalMethod() && CalType == MTEnum.CalType.ThreePortAmpPhase) {
                if (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.LRLWSingletonThru) retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Each of the six ports is read by dictionary indexer, so TransmissionPorts must hold an
        /// entry for all six or a lookup throws. thruFunc is never shown or hidden here.
        /// </summary>
        protected override void SetVisibleMeasurementSelection() {
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> table = MTCalibrator.TransmissionPorts;

            // Computed once and applied to every port. If it is false, every visible item reads
            // "Thru" no matter what UseReciprocal says.
            bool syncFromAllowReciprocal = ReciprocalAllow(CalType);
            // The singleton layout replaces the per-port logic completely: the IsIncluded and
            // UseReciprocal flags are not read on this branch.
            if (isThreePortLRLWSingleTon()) {
                syncFromAllowReciprocal = false;
                SetThruVisibleForThreePortLRLWSingleton();
            } else {
                // Same pattern for each pair. If the port is excluded, the item and its separator
                // are both hidden. If it is included, both are shown and the label is "Reciprocal"
                // only when the port asks for it and the cal type allows it. Example: P13 included
                // with UseReciprocal true under CalType ThreePortAmpPhase (not in the blocked
                // list) shows thru2Func labelled "Reciprocal".
                if (table[MTEnum.TransmissionPort.P12].IsIncluded) {
                    thru1Func.Visible = true;
                    thru1Separator.Visible = true;
                    if (table[MTEnum.TransmissionPort.P12].UseReciprocal && syncFromAllowReciprocal) {
                        thru1Func.ParamLabel = "Reciprocal";                    
                    } else {
                        thru1Func.ParamLabel = "Thru";
                    }
                } else {
                    thru1Func.Visible = false;
                    thru1Separator.Visible = false;
                }

                if (table[MTEnum.TransmissionPort.P13].IsIncluded) {
                    thru2Func.Visible = true;
                    thru2FuncSeparator.Visible = true;
                    if (table[MTEnum.TransmissionPort.P13].UseReciprocal && syncFromAllowReciprocal) {
                        thru2Func.ParamLabel = "Reciprocal";                     
                    } else {
                        thru2Func.ParamLabel = "Thru";
                    }
                } else {
                    thru2Func.Visible = false;
                    thru2FuncSeparator.Visible = false;
                }

                if (table[MTEnum.TransmissionPort.P14].IsIncluded) {
                    thru3Func.Visible = true;
                    thru3FuncSeparator.Visible = true;
                    if (table[MTEnum.TransmissionPort.P14].UseReciprocal && syncFromAllowReciprocal) {
                        thru3Func.ParamLabel = "Reciprocal";                       
                    } else {
                        thru3Func.ParamLabel = "Thru";
                    }
                } else {
                    thru3Func.Visible = false;
                    thru3FuncSeparator.Visible = false;
                }
                if (table[MTEnum.TransmissionPort.P23].IsIncluded) {
                    thru4Func.Visible = true;
                    thru4FuncSeparator.Visible = true;
                    if (table[MTEnum.TransmissionPort.P23].UseReciprocal && syncFromAllowReciprocal) {
                        thru4Func.ParamLabel = "Reciprocal";                       
                    } else {
                        thru4Func.ParamLabel = "Thru";
                    }
                } else {
                    thru4Func.Visible = false;
                    thru4FuncSeparator.Visible = false;
                }

                if (table[MTEnum.TransmissionPort.P24].IsIncluded) {
                    thru5Func.Visible = true;
                    thru5FuncSeparator.Visible = true;
                    if (table[MTEnum.TransmissionPort.P24].UseReciprocal && syncFromAllowReciprocal) {
                        thru5Func.ParamLabel = "Reciprocal";                       
                    } else {
                        thru5Func.ParamLabel = "Thru";
                    }
                } else {
                    thru5Func.Visible = false;
                    thru5FuncSeparator.Visible = false;
                }

                if (table[MTEnum.TransmissionPort.P34].IsIncluded) {
                    thru6Func.Visible = true;
                    thru6FuncSeparator.Visible = true;
                    if (table[MTEnum.TransmissionPort.P34].UseReciprocal && syncFromAllowReciprocal) {
                        thru6Func.ParamLabel = "Reciprocal";                       
                    } else {
                        thru6Func.ParamLabel = "Thru";
                    }
                } else {
                    thru6Func.Visible = false;
                    thru6FuncSeparator.Visible = false;
                }
            }

        }

        /// <summary>
        /// Shows only the item for the configured singleton port, with the label "Thru" and its
        /// separator, and hides the other five items and their separators. A port value outside the
        /// six cases leaves every item as it was.
        /// </summary>
        private void SetThruVisibleForThreePortLRLWSingleton() {
            switch (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingletonThruPort) {
                case MTEnum.TransmissionPort.P12:
                    thru1Func.ParamLabel = "Thru";
                    thru1Func.Visible = true;
                    thru1Separator.Visible = true;
                    // Only the P12 case shows thruFuncSeparator; the other cases do not hide it.
                    thruFuncSeparator.Visible = true;                                   
                    thru2Func.Visible = false;
                    thru2FuncSeparator.Visible = false;
                    thru3Func.Visible = false;
                    thru3FuncSeparator.Visible = false;
                    thru4Func.Visible = false;
                    thru4FuncSeparator.Visible = false;
                    thru5Func.Visible = false;
                    thru5FuncSeparator.Visible = false;
                    thru6Func.Visible = false;
                    thru6FuncSeparator.Visible = false;
                    break;
                case MTEnum.TransmissionPort.P13:
                    thru2Func.ParamLabel = "Thru";
                    thru1Func.Visible = false;
                    thru1Separator.Visible = false;
                    thru2Func.Visible = true;
                    thru2FuncSeparator.Visible = true;                    
                    thru3Func.Visible = false;
                    thru3FuncSeparator.Visible = false;
                    thru4Func.Visible = false;
                    thru4FuncSeparator.Visible = false;
                    thru5Func.Visible = false;
                    thru5FuncSeparator.Visible = false;
                    thru6Func.Visible = false;
                    thru6FuncSeparator.Visible = false;
                    break;
                case MTEnum.TransmissionPort.P14:
                    thru3Func.ParamLabel = "Thru";
                    thru1Func.Visible = false;
                    thru1Separator.Visible = false;
                    thru2Func.Visible = false;
                    thru2FuncSeparator.Visible = false;
                    thru3Func.Visible = true;
                    thru3FuncSeparator.Visible = true;                    
                    thru4Func.Visible = false;
                    thru4FuncSeparator.Visible = false;
                    thru5Func.Visible = false;
                    thru5FuncSeparator.Visible = false;
                    thru6Func.Visible = false;
                    thru6FuncSeparator.Visible = false;
                    break;
                case MTEnum.TransmissionPort.P23:
                    thru4Func.ParamLabel = "Thru";
                    thru1Func.Visible = false;
                    thru1Separator.Visible = false;
                    thru2Func.Visible = false;
                    thru2FuncSeparator.Visible = false;
                    thru3Func.Visible = false;
                    thru3FuncSeparator.Visible = false;
                    thru4Func.Visible = true;
                    thru4FuncSeparator.Visible = true;
                    thru5Func.Visible = false;
                    thru5FuncSeparator.Visible = false;
                    thru6Func.Visible = false;
                    thru6FuncSeparator.Visible = false;
                    break;
                case MTEnum.TransmissionPort.P24:
                    thru5Func.ParamLabel = "Thru";
                    thru1Func.Visible = false;
                    thru1Separator.Visible = false;
                    thru2Func.Visible = false;
                    thru2FuncSeparator.Visible = false;
                    thru3Func.Visible = false;
                    thru3FuncSeparator.Visible = false;
                    thru4Func.Visible = false;
                    thru4FuncSeparator.Visible = false;
                    thru5Func.Visible = true;
                    thru5FuncSeparator.Visible = true;
                    thru6Func.Visible = false;
                    thru6FuncSeparator.Visible = false;
                    break;
                case MTEnum.TransmissionPort.P34:
                    thru6Func.ParamLabel = "Thru";
                    thru1Func.Visible = false;
                    thru1Separator.Visible = false;
                    thru2Func.Visible = false;
                    thru2FuncSeparator.Visible = false;
                    thru3Func.Visible = false;
                    thru3FuncSeparator.Visible = false;
                    thru4Func.Visible = false;
                    thru4FuncSeparator.Visible = false;
                    thru5Func.Visible = false;
                    thru5FuncSeparator.Visible = false;
                    thru6Func.Visible = true;
                    thru6FuncSeparator.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Only ever sets marks to true; a call with done false, or with any type other than
        /// Transmission or TransmissionReciprocal, changes nothing. Clearing happens only in
        /// HandleSubClick and SetMeasureComplete.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) {
            if (done && (type == MTEnum.CalMeasurementType.Transmission || type == MTEnum.CalMeasurementType.TransmissionReciprocal)) {
                switch (port) {
                    // The 1-2 pair checks both thruFunc and thru1Func, because either can trigger
                    // the P12 measurement.
                    case GUIEnum.GUIPort.Transmission12:
                        thruFunc.ShowChecked = true;
                        thru1Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission13:
                        thru2Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission14:
                        thru3Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission23:
                        thru4Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission24:
                        thru5Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission34:
                        thru6Func.ShowChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Overload keyed by MTEnum.CalPort instead of GUIEnum.GUIPort, with the same port-to-item
        /// mapping and the same true-only behaviour.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port) {
            if (done && (type == MTEnum.CalMeasurementType.Transmission || type == MTEnum.CalMeasurementType.TransmissionReciprocal)) {
                switch (port) {
                    case MTEnum.CalPort.P12:
                        thruFunc.ShowChecked = true;
                        thru1Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.P13:
                        thru2Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.P14:
                        thru3Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.P23:
                        thru4Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.P24:
                        thru5Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.P34:
                        thru6Func.ShowChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The SOLX, SSLT, SSST and LRX completion callbacks all route to the same mark logic. This
        /// menu reacts only to transmission results, whatever the calibration method.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) {
            SetThruCheckMark(type, done, port);
        }

        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) {
            SetThruCheckMark(type, done, port);
        }

        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) {
            SetThruCheckMark(type, done, port);
        }

        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) {
            SetThruCheckMark(type, done, port);
        }

        /// <summary>
        /// LRX also reports completion by CalPort, so it uses the CalPort overload.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port) {
            SetThruCheckMark(type, done, port);
        }

        /// <summary>
        /// Picks which completed-measurements table to look in for a port. Example: P13 with
        /// UseReciprocal true resolves to TransmissionReciprocal, so thru2Func's mark reflects the
        /// reciprocal measurement rather than the plain thru.
        /// </summary>
        private MTEnum.CalMeasurementType GetAppropropCalMeasurementType(MTEnum.TransmissionPort p) {
            MTEnum.CalMeasurementType type = MTEnum.CalMeasurementType.Transmission;
            if (MTCalibrator.TransmissionPorts[p].UseReciprocal) type = MTEnum.CalMeasurementType.TransmissionReciprocal;
            return type;
        }

        /// <summary>
        /// Unlike SetThruCheckMark, this assigns both true and false, so it can clear stale marks.
        /// Each lookup pairs a TransmissionPort with the CalPort of the same pair, and both the
        /// chosen table and that CalPort entry must exist or the indexer throws.
        /// </summary>
        protected override void SetMeasureComplete() {
            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> iCal = MTCalibrator.MeasurementsCompletedTable;
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> iThru = MTCalibrator.TransmissionPorts;
            // The 1-2 pair is refreshed on every call, and both of its items get the same IsDone
            // value.
            thruFunc.ShowChecked = iCal[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.P12)].Measurement[MTEnum.CalPort.P12].IsDone;
            thru1Func.ShowChecked = iCal[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.P12)].Measurement[MTEnum.CalPort.P12].IsDone;
            // The other five pairs are refreshed only when the external ports test set is on;
            // otherwise their marks keep whatever state they last had. iThru is fetched but not
            // read, since GetAppropropCalMeasurementType reads TransmissionPorts itself.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn) {
                thru2Func.ShowChecked = iCal[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.P13)].Measurement[MTEnum.CalPort.P13].IsDone;
                thru3Func.ShowChecked = iCal[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.P14)].Measurement[MTEnum.CalPort.P14].IsDone;
                thru4Func.ShowChecked = iCal[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.P23)].Measurement[MTEnum.CalPort.P23].IsDone;
                thru5Func.ShowChecked = iCal[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.P24)].Measurement[MTEnum.CalPort.P24].IsDone;
                thru6Func.ShowChecked = iCal[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.P34)].Measurement[MTEnum.CalPort.P34].IsDone;
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.thruFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.thruFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.thru1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.thru2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thru3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thru4Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thru5Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thru6Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thru6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 477);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(170, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Thru/Recip";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thruFunc,
            this.thruFuncSeparator,
            this.thru1Func,
            this.thru1Separator,
            this.thru2Func,
            this.thru2FuncSeparator,
            this.thru3Func,
            this.thru3FuncSeparator,
            this.thru4Func,
            this.thru4FuncSeparator,
            this.thru5Func,
            this.thru5FuncSeparator,
            this.thru6Func,
            this.thru6FuncSeparator,
            this.performGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(170, 477);
            // 
            // thruFunc
            // 
            this.thruFunc.ActiveItem = false;
            this.thruFunc.AutoSize = false;
            this.thruFunc.HasAssociatedTable = false;
            this.thruFunc.Name = "thruFunc";
            this.thruFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruFunc.ParamLabel = "Thru";
            this.thruFunc.RadioGroupName = null;
            this.thruFunc.RadioSelected = false;
            this.thruFunc.Rollover = false;
            this.thruFunc.ShowChecked = false;
            this.thruFunc.ShowHasSubMenu = false;
            this.thruFunc.ShowRadio = true;
            this.thruFunc.Size = new System.Drawing.Size(198, 58);
            this.thruFunc.SubMenuName = null;
            this.thruFunc.TableName = null;
            this.thruFunc.Text = "Thru";
            this.thruFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.thruFunc.Visible = false;
            // 
            // thruFuncSeparator
            // 
            this.thruFuncSeparator.Name = "thruFuncSeparator";
            this.thruFuncSeparator.Size = new System.Drawing.Size(168, 6);
            this.thruFuncSeparator.Visible = false;
            // 
            // performGroupSeparator
            // 
            this.performGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.performGroupSeparator.Name = "performGroupSeparator";
            this.performGroupSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru1Func
            // 
            this.thru1Func.ActiveItem = false;
            this.thru1Func.AutoSize = false;
            this.thru1Func.HasAssociatedTable = false;
            this.thru1Func.Name = "thru1Func";
            this.thru1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru1Func.ParamLabel = "Thru ";
            this.thru1Func.RadioGroupName = null;
            this.thru1Func.RadioSelected = false;
            this.thru1Func.Rollover = false;
            this.thru1Func.Selection = "1-2";
            this.thru1Func.ShowChecked = false;
            this.thru1Func.ShowHasSubMenu = false;
            this.thru1Func.ShowRadio = true;
            this.thru1Func.Size = new System.Drawing.Size(198, 58);
            this.thru1Func.SubMenuName = null;
            this.thru1Func.TableName = null;
            this.thru1Func.Text = "Thru ";
            this.thru1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru1Separator
            // 
            this.thru1Separator.Name = "thru1Separator";
            this.thru1Separator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru2Func
            // 
            this.thru2Func.ActiveItem = false;
            this.thru2Func.AutoSize = false;
            this.thru2Func.HasAssociatedTable = false;
            this.thru2Func.Name = "thru2Func";
            this.thru2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru2Func.ParamLabel = "Thru ";
            this.thru2Func.RadioGroupName = null;
            this.thru2Func.RadioSelected = false;
            this.thru2Func.Rollover = false;
            this.thru2Func.Selection = "1-3";
            this.thru2Func.ShowChecked = false;
            this.thru2Func.ShowHasSubMenu = false;
            this.thru2Func.ShowRadio = true;
            this.thru2Func.Size = new System.Drawing.Size(198, 58);
            this.thru2Func.SubMenuName = null;
            this.thru2Func.TableName = null;
            this.thru2Func.Text = "Thru ";
            this.thru2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru2FuncSeparator
            // 
            this.thru2FuncSeparator.Name = "thru2FuncSeparator";
            this.thru2FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru3Func
            // 
            this.thru3Func.ActiveItem = false;
            this.thru3Func.AutoSize = false;
            this.thru3Func.HasAssociatedTable = false;
            this.thru3Func.Name = "thru3Func";
            this.thru3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru3Func.ParamLabel = "Thru";
            this.thru3Func.RadioGroupName = null;
            this.thru3Func.RadioSelected = false;
            this.thru3Func.Rollover = false;
            this.thru3Func.Selection = "1-4";
            this.thru3Func.ShowChecked = false;
            this.thru3Func.ShowHasSubMenu = false;
            this.thru3Func.ShowRadio = true;
            this.thru3Func.Size = new System.Drawing.Size(198, 58);
            this.thru3Func.SubMenuName = null;
            this.thru3Func.TableName = null;
            this.thru3Func.Text = "Thru";
            this.thru3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru3FuncSeparator
            // 
            this.thru3FuncSeparator.Name = "thru3FuncSeparator";
            this.thru3FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru4Func
            // 
            this.thru4Func.ActiveItem = false;
            this.thru4Func.AutoSize = false;
            this.thru4Func.HasAssociatedTable = false;
            this.thru4Func.Name = "thru4Func";
            this.thru4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru4Func.ParamLabel = "Thru ";
            this.thru4Func.RadioGroupName = null;
            this.thru4Func.RadioSelected = false;
            this.thru4Func.Rollover = false;
            this.thru4Func.Selection = "2-3";
            this.thru4Func.ShowChecked = false;
            this.thru4Func.ShowHasSubMenu = false;
            this.thru4Func.ShowRadio = true;
            this.thru4Func.Size = new System.Drawing.Size(198, 58);
            this.thru4Func.SubMenuName = null;
            this.thru4Func.TableName = null;
            this.thru4Func.Text = "Thru ";
            this.thru4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru4FuncSeparator
            // 
            this.thru4FuncSeparator.Name = "thru4FuncSeparator";
            this.thru4FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru5Func
            // 
            this.thru5Func.ActiveItem = false;
            this.thru5Func.AutoSize = false;
            this.thru5Func.HasAssociatedTable = false;
            this.thru5Func.Name = "thru5Func";
            this.thru5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru5Func.ParamLabel = "Thru";
            this.thru5Func.RadioGroupName = null;
            this.thru5Func.RadioSelected = false;
            this.thru5Func.Rollover = false;
            this.thru5Func.Selection = "2-4";
            this.thru5Func.ShowChecked = false;
            this.thru5Func.ShowHasSubMenu = false;
            this.thru5Func.ShowRadio = true;
            this.thru5Func.Size = new System.Drawing.Size(198, 58);
            this.thru5Func.SubMenuName = null;
            this.thru5Func.TableName = null;
            this.thru5Func.Text = "Thru";
            this.thru5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru5FuncSeparator
            // 
            this.thru5FuncSeparator.Name = "thru5FuncSeparator";
            this.thru5FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // thru6Func
            // 
            this.thru6Func.ActiveItem = false;
            this.thru6Func.AutoSize = false;
            this.thru6Func.HasAssociatedTable = false;
            this.thru6Func.Name = "thru6Func";
            this.thru6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thru6Func.ParamLabel = "Thru ";
            this.thru6Func.RadioGroupName = null;
            this.thru6Func.RadioSelected = false;
            this.thru6Func.Rollover = false;
            this.thru6Func.Selection = "3-4";
            this.thru6Func.ShowChecked = false;
            this.thru6Func.ShowHasSubMenu = false;
            this.thru6Func.ShowRadio = true;
            this.thru6Func.Size = new System.Drawing.Size(198, 58);
            this.thru6Func.SubMenuName = null;
            this.thru6Func.TableName = null;
            this.thru6Func.Text = "Thru ";
            this.thru6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thru6FuncSeparator
            // 
            this.thru6FuncSeparator.Name = "thru6FuncSeparator";
            this.thru6FuncSeparator.Size = new System.Drawing.Size(168, 6);
            // 
            // RFCalPerformThruRecipMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformThruRecipMenu";
            this.Name = "RFCalPerformThruRecipMenu";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Thru/Recip";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Disposes the designer container only for an explicit dispose where one exists, then
        /// always lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }





    }
}
