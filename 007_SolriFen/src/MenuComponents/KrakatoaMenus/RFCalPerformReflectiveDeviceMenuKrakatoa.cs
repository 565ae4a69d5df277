/*
 * Drives a calibration menu page that measures the reflective standards (open, short, load, offset
 * shorts 1 to 3 and sliding load) on one selected port. The menu keeps a selected port. From the
 * calibration method and type held by the base class and the calibrator, it decides which standard
 * items and paired separators are visible, what selection text each item shows, and which items
 * carry a check mark. Clicks arrive through HandleSubClick, which clears an item's check and asks
 * MTCalibrator to measure that standard on the selected port. Check marks come back through the
 * Set...Complete overrides and through SetMeasureComplete, which reads the calibrator's
 * completed-measurement table for the selected port. updatePortXLabel first makes sure the
 * selected port is in use, then relabels the port header and connector item, so a port change
 * shows on screen only after it runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class RFCalPerformReflectiveDeviceMenuKrakatoa : BaseRFCalPerform
    {
        /// <summary>
        /// Port that every measurement, label and completion lookup in this menu refers to. It
        /// starts as PORT1 and is changed by SetSelectedPort, by the SelectedPort property or by
        /// the fallback in CheckSelectedPort.
        /// </summary>
        private MTEnum.PortNumberEnum selectedPort = MTEnum.PortNumberEnum.PORT1;
        private ToolStripSeparator selectedPortSeparator;
        /// <summary>
        /// Each separator from here on is shown and hidden together with the item of matching name,
        /// so a hidden item leaves no stray divider behind it.
        /// </summary>
        private ToolStripSeparator openFuncSeparator;
        private ToolStripSeparator shortFuncSeparator;
        private ToolStripSeparator loadFuncSeparator;
        private ToolStripSeparator short1FuncSeparator;
        private ToolStripSeparator short2FuncSeparator;
        private ToolStripSeparator short3FuncSeparator;
        /// <summary>
        /// Selection items for the single standards. HandleSubClick tells them apart by Name, so
        /// the Name set in InitializeComponent must match the case labels there.
        /// </summary>
        private SelectionRMenuItem openFunc;
        private SelectionRMenuItem shortFunc;
        private SelectionRMenuItem loadFunc;
        private SelectionRMenuItem short1Func;
        private SelectionRMenuItem short2Func;
        private SelectionRMenuItem short3Func;
        private GroupSeparator measureGrpSeparator;
        /// <summary>
        /// Opens the submenu named in its SubMenuName; clicking it in this menu only hands the
        /// selected port to that submenu.
        /// </summary>
        private SubRMenuItem slidingLoadSub;
        private ToolStripSeparator slidingLoadSubSeparator;
        /// <summary>
        /// Shows the connector type of the selected port as its selection text; clicking it
        /// switches the table dialog.
        /// </summary>
        private SelectionRMenuItem connectorTypeLO;
        private ToolStripSeparator connectorTypeLOSeparator;
        /// <summary>
        /// Header label naming the selected port, rewritten by updatePortXLabel.
        /// </summary>
        private MenuLabel portUsed;
        /// <summary>
        /// Plain wrapper over selectedPort; setting it refreshes neither labels nor check marks.
        /// </summary>
        private MTEnum.PortNumberEnum SelectedPort
        {
            get
            {
                return selectedPort;
            }
            set
            {
                selectedPort = value;
            }
        }

        /// <summary>
        /// Holds designer components; Dispose releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RFCalPerformReflectiveDeviceMenuKrakatoa()
        {
            InitializeComponent();
            // Marks this page as the full one-port kind for the base class.
            MenuType = GUIEnum.CalPerformMenuType.FullOnePort;
            // Runs after InitializeComponent, so this shorter title replaces the "Reflective
            // Device(s)" title that the designer code sets.
            Title = "Refl. Device(s)";
        }

        /// <summary>
        /// Sets the port without checking it or refreshing the display; updatePortXLabel later
        /// checks it against PortUsed and may replace it.
        /// </summary>
        internal void SetSelectedPort(MTEnum.PortNumberEnum p)
        {
            selectedPort = p;
        }

        /// <summary>
        /// Dispatches a click by the item's Name. For a standard, the check mark is cleared before
        /// MTCalibrator measures it, so the mark returns only when a completion callback or
        /// SetMeasureComplete reports the measurement done. Cancel aborts and done completes the
        /// calibration through base-class methods. An exception from any of these calls is written
        /// to the console and not rethrown, and the finally block sets SendCommit in every case,
        /// including after a failure or an unmatched name.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string menuName = item.Name;

            try
            {
                switch (menuName)
                {
                    case "openFunc":
                        openFunc.ShowChecked = false;
                        MTCalibrator.MeasureOpen(selectedPort);
                        break;
                    case "shortFunc":
                        shortFunc.ShowChecked = false;
                        MTCalibrator.MeasureShort(selectedPort);
                        break;
                    case "short1Func":
                        short1Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort1(selectedPort);
                        break;
                    case "short2Func":
                        short2Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort2(selectedPort);
                        break;
                    case "short3Func":
                        short3Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort3(selectedPort);
                        break;
                    case "loadFunc":
                        loadFunc.ShowChecked = false;
                        MTCalibrator.MeasureLoad(selectedPort);
                        break;
                    case "cancelFunc":
                        AbortCal();
                        break;
                    // Passes this menu's port to the sliding-load submenu, found in
                    // MenuCollections under the same name as slidingLoadSub.SubMenuName. A missing
                    // entry or an entry of another type throws, and the catch below handles it.
                    case "slidingLoadSub":
                        ((RFCalPerformSlidingLoadMenuKrakatoa)MenuCollections["RFCalPerformSlidingLoadMenu"]).SetSelectedPort(selectedPort);
                        break;
                    case "doneFunc":
                        SetCalComplete();
                        break;
                    case "connectorTypeLO":
                        {
                            string dialogName = "";
                            // The dialog depends on the calibration type; for a type
                            // GetCorrectDialogName does not map, the name is empty.
                            dialogName = GetCorrectDialogName();
                            TableDialogController.ChangeDialog(dialogName);
                            // Refreshes the connector item's selection text after the dialog
                            // switch.
                            AssignConnectorType();
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // The error is only logged, and a check mark cleared above stays cleared.
                Console.WriteLine(e.Message);
            }
            finally
            {
                // Runs whether or not the call succeeded and whether or not any case matched.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Maps the calibration type to the dialog of the matching full-port menu type. Calibration
        /// types other than the six listed return an empty string.
        /// </summary>
        private string GetCorrectDialogName()
        {
            string dialogName = "";
            switch (CalType)
            {
                // Both one-port types share the one-port dialog; the lookup itself is done by the
                // overload that takes a menu type.
                case MTEnum.CalType.ONEPORTNORMAL:
                case MTEnum.CalType.ONEPORTSPARAM:
                    dialogName = GetCorrectDialogName(GUIEnum.CalPerformMenuType.FullOnePort);
                    break;
                case MTEnum.CalType.TWOPORTNORMAL:
                    dialogName = GetCorrectDialogName(GUIEnum.CalPerformMenuType.FullTwoPort);
                    break;
                case MTEnum.CalType.THREEPORTNORMAL:
                    dialogName = GetCorrectDialogName(GUIEnum.CalPerformMenuType.FullThreePort);
                    break;
                case MTEnum.CalType.FOURPORTNORMAL:
                    dialogName = GetCorrectDialogName(GUIEnum.CalPerformMenuType.FullFourPort);
                    break;
                case MTEnum.CalType.RESPONSENORMAL:
                    dialogName = GetCorrectDialogName(GUIEnum.CalPerformMenuType.Response);
                    break;
                default:
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// This page uses the single-port form of the label; see updatePortXLabel.
        /// </summary>
        protected override void updatePortLabel()
        {
            updatePortXLabel();
        }

        /// <summary>
        /// Reads the response calibration type configured for the port in the parameter set of the
        /// given method. Methods other than SOLT, SOLR, SSLT and SSST, such as the LRM family,
        /// return OPENONLY.
        /// </summary>
        private MTEnum.ResponseCalType GetResponseType(MTEnum.PortNumberEnum port, MTEnum.CalMethod method)
        {
            MTEnum.ResponseCalType responseType = MTEnum.ResponseCalType.OPENONLY;
            switch (method)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    responseType = MTCalibrator.SolxParams.PortConnectors[port].ResponseType;
                    break;
                case MTEnum.CalMethod.SSLT:
                    responseType = MTCalibrator.SSLTParams.PortConnectors[port].ResponseType;
                    break;
                case MTEnum.CalMethod.SSST:
                    responseType = MTCalibrator.SSSTParams.PortConnectors[port].ResponseType;
                    break;
            }
            return responseType;
        }

        /// <summary>
        /// Used for response calibrations. Shows exactly one reflect standard, chosen by the port's
        /// response type, and shows the load item for every method except SSST. A response type not
        /// listed below leaves all visibilities as they were.
        /// </summary>
        private void SetResponseVisibleMeasurement()
        {
            MTEnum.ResponseCalType responseType = GetResponseType(selectedPort, CalMethod);
            switch (responseType)
            {
                case MTEnum.ResponseCalType.OPENONLY:
                    openFunc.Visible = true;
                    openFuncSeparator.Visible = true;

                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;

                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;

                    short2Func.Visible = false;
                    short2FuncSeparator.Visible = false;

                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;

                    // SSST has no load standard, so load stays hidden; the same test closes every
                    // case below.
                    if (CalMethod == MTEnum.CalMethod.SSST)
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    };

                    break;
                case MTEnum.ResponseCalType.SHORTONLY:
                case MTEnum.ResponseCalType.THROUGH:

                    // The method test below runs after this one and decides again between
                    // shortFunc and short1Func. SOLR or SOLT end with shortFunc shown, and any
                    // other method ends with short1Func shown. For example, SSLT with SHORTONLY
                    // ends with short1Func visible and shortFunc hidden.
                    if (responseType == MTEnum.ResponseCalType.SHORTONLY)
                    {
                        shortFunc.Visible = true;
                        shortFuncSeparator.Visible = true;

                        short1Func.Visible = false;
                        short1FuncSeparator.Visible = false;
                    }
                    else
                    {
                        short1Func.Visible = true;
                        short1FuncSeparator.Visible = true;

                        shortFunc.Visible = false;
                        shortFuncSeparator.Visible = false;
                    }

                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;

                    short2Func.Visible = false;
                    short2FuncSeparator.Visible = false;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;

                    if ((CalMethod == MTEnum.CalMethod.SOLR) || (CalMethod == MTEnum.CalMethod.SOLT))
                    {
                        short1Func.Visible = false;
                        short1FuncSeparator.Visible = false;

                        shortFunc.Visible = true;
                        shortFuncSeparator.Visible = true;
                    }
                    else
                    {
                        shortFunc.Visible = false;
                        shortFuncSeparator.Visible = false;

                        short1Func.Visible = true;
                        short1FuncSeparator.Visible = true;
                    };

                    if (CalMethod == MTEnum.CalMethod.SSST)
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    };
                    break;
                // An offset-short-only response uses the second offset short item.
                case MTEnum.ResponseCalType.OFFSETSHORTONLY:

                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;

                    short2Func.Visible = true;
                    short2FuncSeparator.Visible = true;

                    if (CalMethod == MTEnum.CalMethod.SSST)
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    };
                    break;
                // A multi-offset-short response uses the third offset short item.
                case MTEnum.ResponseCalType.MULTIOFFSETSHORT:
                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;
                    short2Func.Visible = false;
                    short2FuncSeparator.Visible = false;
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;

                    short3Func.Visible = true;
                    short3FuncSeparator.Visible = true;

                    if (CalMethod == MTEnum.CalMethod.SSST)
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    };
                    break;
            }

        }

        /// <summary>
        /// Visibility for SOLT and SOLR. Response calibrations relabel load as optional and defer
        /// to SetResponseVisibleMeasurement. Every other type, two- to four-port included, shows
        /// open, short and load and hides the offset shorts.
        /// </summary>
        private void SetSolXVisibleMeasurement()
        {
            switch (CalType)
            {
                case MTEnum.CalType.RESPONSENORMAL:
                case MTEnum.CalType.RESPONSESPARAM:
                case MTEnum.CalType.RESPONSEABS:
                    loadFunc.ParamLabel = "Load(Optional)";
                    SetResponseVisibleMeasurement();
                    break;
                case MTEnum.CalType.ONEPORTNORMAL:
                default:
                    loadFunc.ParamLabel = "Load";
                    shortFunc.Visible = true;
                    shortFuncSeparator.Visible = true;
                    openFunc.Visible = true;
                    openFuncSeparator.Visible = true;
                    loadFunc.Visible = true;
                    loadFuncSeparator.Visible = true;

                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;
                    short2Func.Visible = false;
                    short2FuncSeparator.Visible = false;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// SSLT: non-response types measure offset shorts 1 and 2 plus load.
        /// </summary>
        private void SetSSLTVisibleMeasurement()
        {
            switch (CalType)
            {
                case MTEnum.CalType.RESPONSENORMAL:
                case MTEnum.CalType.RESPONSESPARAM:
                case MTEnum.CalType.RESPONSEABS:
                    loadFunc.ParamLabel = "Load(Optional)";
                    SetResponseVisibleMeasurement();
                    break;
                case MTEnum.CalType.ONEPORTNORMAL:
                default:
                    loadFunc.ParamLabel = "Load";
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;
                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    short1Func.Visible = true;
                    short1FuncSeparator.Visible = true;
                    short2Func.Visible = true;
                    short2FuncSeparator.Visible = true;

                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;
                    loadFunc.Visible = true;
                    loadFuncSeparator.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// SSST: non-response types measure the three offset shorts and no load, although the load
        /// label is still reset to "Load".
        /// </summary>
        private void SetSSSTVisibleMeasurement()
        {
            switch (CalType)
            {
                case MTEnum.CalType.RESPONSENORMAL:
                case MTEnum.CalType.RESPONSESPARAM:
                case MTEnum.CalType.RESPONSEABS:
                    loadFunc.ParamLabel = "Load(Optional)";
                    SetResponseVisibleMeasurement();
                    break;
                case MTEnum.CalType.ONEPORTNORMAL:
                default:
                    loadFunc.ParamLabel = "Load";
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;
                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    loadFunc.Visible = false;
                    loadFuncSeparator.Visible = false;

                    short1Func.Visible = true;
                    short1FuncSeparator.Visible = true;
                    short2Func.Visible = true;
                    short2FuncSeparator.Visible = true;
                    short3Func.Visible = true;
                    short3FuncSeparator.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// For LRM, LRMNOC and LRRM only one reflect standard is shown: a short when the singleton
        /// setup's reflect type is MINREFLECT, otherwise an open. The shown item's selection is set
        /// to dashes in place of a model color, since AssignModelColor assigns none for these
        /// methods.
        /// </summary>
        private void SetLRXSingletonVisibleMeasurement()
        {
            loadFunc.Visible = false;
            loadFuncSeparator.Visible = false;

            short1Func.Visible = false;
            short1FuncSeparator.Visible = false;
            short2Func.Visible = false;
            short2FuncSeparator.Visible = false;
            short3Func.Visible = false;
            short3FuncSeparator.Visible = false;

            if (MTCalibrator.LRXParams.LRXSubSetCollections.
                        SingletonSetup.ReflectType == MTEnum.LRXSingletonReflectType.MINREFLECT)
            {
                shortFunc.Visible = true;
                shortFuncSeparator.Visible = true;
                shortFunc.Selection = "----";
                openFunc.Visible = false;
                openFuncSeparator.Visible = false;
            }
            else
            {
                shortFunc.Visible = false;
                shortFuncSeparator.Visible = false;
                openFunc.Visible = true;
                openFuncSeparator.Visible = true;
                openFunc.Selection = "----";
            }
        }

        /// <summary>
        /// Entry point for visibility. The connector item is shown for SOLR, SOLT, SSLT and SSST
        /// and hidden for the LRM family, and then the helper for the method sets the standard
        /// items. A method not listed changes nothing.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLR:
                case MTEnum.CalMethod.SOLT:
                    connectorTypeLO.Visible = true;
                    connectorTypeLOSeparator.Visible = true;
                    SetSolXVisibleMeasurement();
                    break;
                case MTEnum.CalMethod.SSLT:
                    connectorTypeLO.Visible = true;
                    connectorTypeLOSeparator.Visible = true;
                    SetSSLTVisibleMeasurement();
                    break;
                case MTEnum.CalMethod.SSST:
                    connectorTypeLO.Visible = true;
                    connectorTypeLOSeparator.Visible = true;
                    SetSSSTVisibleMeasurement();
                    break;
                case MTEnum.CalMethod.LRM:
                case MTEnum.CalMethod.LRMNOC:
                case MTEnum.CalMethod.LRRM:

                    connectorTypeLO.Visible = false;
                    connectorTypeLOSeparator.Visible = false;
                    SetLRXSingletonVisibleMeasurement();
                    break;
            }
        }

        /// <summary>
        /// The selection text comes from the connector for the selected port under the current
        /// method and line type.
        /// </summary>
        protected override void AssignConnectorType()
        {
            connectorTypeLO.Selection = GetConnectorString(selectedPort,
                                                                CalMethod,
                                                                LineType);
        }

        /// <summary>
        /// Sets each standard item's selection to the model color for PortX, not for selectedPort.
        /// Only the items the method measures are touched, and LRM-family methods leave all of them
        /// as they were.
        /// </summary>
        protected override void AssignModelColor(MTEnum.CalMethod method)
        {
            switch (method)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    shortFunc.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.SHORT);
                    loadFunc.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.LOAD);
                    openFunc.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.OPEN);
                    break;
                case MTEnum.CalMethod.SSLT:
                    short1Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.SHORT1);
                    short2Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.SHORT2);
                    loadFunc.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.LOAD);
                    break;
                case MTEnum.CalMethod.SSST:
                    short1Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.SHORT1);
                    short2Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.SHORT2);
                    short3Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.SHORT3);
                    break;
            }
        }

        /// <summary>
        /// Keeps selectedPort on a port that is in use. If a_selectedPort is in use, nothing
        /// happens. Otherwise it falls back to PORT1 when that port is used, else to PORT2 without
        /// checking PORT2, and then refreshes the check marks for the new port. Example: PORT3
        /// selected, PortUsed[PORT3] false and PortUsed[PORT1] true gives PORT1.
        /// </summary>
        protected void CheckSelectedPort(MTEnum.PortNumberEnum a_selectedPort)
        {
            if (PortUsed[a_selectedPort])
            {
                return;
            }
            else if (PortUsed[MTEnum.PortNumberEnum.PORT1])
            {
                selectedPort = MTEnum.PortNumberEnum.PORT1;
            }
            else
            {
                selectedPort = MTEnum.PortNumberEnum.PORT2;
            }
            SetMeasureComplete();
        }

        /// <summary>
        /// Checks the port before labelling, so the header and connector label always name the port
        /// CheckSelectedPort settled on. The Port 1 defaults cover any port value not listed.
        /// </summary>
        protected override void updatePortXLabel()
        {
            string label = "Port 1";
            string porttext = "----Port 1----";
            CheckSelectedPort(selectedPort);
            switch (selectedPort)
            {
                case MTEnum.PortNumberEnum.PORT1:
                    label = "Port 1";
                    porttext = "----Port 1----";
                    break;
                case MTEnum.PortNumberEnum.PORT2:
                    label = "Port 2";
                    porttext = "----Port 2----";
                    break;
                case MTEnum.PortNumberEnum.PORT3:
                    label = "Port 3";
                    porttext = "----Port 3----";
                    break;
                case MTEnum.PortNumberEnum.PORT4:
                    label = "Port 4";
                    porttext = "----Port 4----";
                    break;
            }
            // Example: PORT2 gives "Port 2 Connector" here and "----Port 2----" in the header.
            connectorTypeLO.ParamLabel = label + " Connector";
            portUsed.ParamLabel = porttext;
        }

        /// <summary>
        /// Completion callback for SOLT and SOLR: sets the check of the matching item. The port
        /// argument is not compared, and measurement types without an item here are ignored.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.LOAD:
                    loadFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.OPEN:
                    openFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.SHORT:
                    shortFunc.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Works like SetSOLXComplete for the SSLT items: load and offset shorts 1 and 2.
        /// </summary>
        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.LOAD:
                    loadFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.OFFSETSHORT1:
                    short1Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.OFFSETSHORT2:
                    short2Func.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// LRM-family callback keyed by GUI port. Only short and open have items, and the port is
        /// not compared.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.SHORT:
                    shortFunc.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.OPEN:
                    openFunc.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Overload keyed by calibration port; it updates a check only when the event is for the
        /// selected port. The comparison uses the underlying integer values, the same
        /// correspondence SetMeasureComplete relies on when it casts SelectedPort to CalPort.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            if ((int)port == (int)selectedPort)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.SHORT:
                        shortFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OPEN:
                        openFunc.ShowChecked = done;
                        break;
                }
            }
        }

        /// <summary>
        /// SSST callback: handles offset shorts 1 to 3 only.
        /// </summary>
        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.OFFSETSHORT1:
                    short1Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.OFFSETSHORT2:
                    short2Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.OFFSETSHORT3:
                    short3Func.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the check marks for the selected port from the calibrator's
        /// completed-measurement table, covering just the standards the current method uses. Each
        /// lookup indexes the table by measurement type and then by port, so every type used here
        /// needs an entry for that port.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // Relies on CalPort and PortNumberEnum sharing numeric values.
            MTEnum.CalPort port = (MTEnum.CalPort)SelectedPort;
            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> doneTable = MTCalibrator.MeasurementsCompletedTable;
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLR:
                case MTEnum.CalMethod.SOLT:
                    openFunc.ShowChecked = doneTable[MTEnum.CalMeasurementType.OPEN].Measurement[port].IsDone;
                    shortFunc.ShowChecked = doneTable[MTEnum.CalMeasurementType.SHORT].Measurement[port].IsDone;
                    loadFunc.ShowChecked = doneTable[MTEnum.CalMeasurementType.LOAD].Measurement[port].IsDone;
                    break;
                case MTEnum.CalMethod.SSLT:
                    short1Func.ShowChecked = doneTable[MTEnum.CalMeasurementType.OFFSETSHORT1].Measurement[port].IsDone;
                    short2Func.ShowChecked = doneTable[MTEnum.CalMeasurementType.OFFSETSHORT2].Measurement[port].IsDone;
                    loadFunc.ShowChecked = doneTable[MTEnum.CalMeasurementType.LOAD].Measurement[port].IsDone;
                    break;
                case MTEnum.CalMethod.SSST:
                    short1Func.ShowChecked = doneTable[MTEnum.CalMeasurementType.OFFSETSHORT1].Measurement[port].IsDone;
                    short2Func.ShowChecked = doneTable[MTEnum.CalMeasurementType.OFFSETSHORT2].Measurement[port].IsDone;
                    short3Func.ShowChecked = doneTable[MTEnum.CalMeasurementType.OFFSETSHORT3].Measurement[port].IsDone;
                    break;
                case MTEnum.CalMethod.LRM:
                case MTEnum.CalMethod.LRMNOC:
                case MTEnum.CalMethod.LRRM:
                    openFunc.ShowChecked = doneTable[MTEnum.CalMeasurementType.OPEN].Measurement[port].IsDone;
                    shortFunc.ShowChecked = doneTable[MTEnum.CalMeasurementType.SHORT].Measurement[port].IsDone;
                    break;
            }
        }

        /// <summary>
        /// True for the three response calibration types. It reads MTCalibrator.CalType directly,
        /// not the menu's CalType property that the visibility helpers use.
        /// </summary>
        private bool isFreqRespone()
        {
            bool res = false;
            switch (MTCalibrator.CalType)
            {
                case MTEnum.CalType.RESPONSENORMAL:
                case MTEnum.CalType.RESPONSESPARAM:
                case MTEnum.CalType.RESPONSEABS:
                    res = true;
                    break;
                case MTEnum.CalType.ONEPORTNORMAL:
                default:
                    res = false;
                    break;
            }
            return res;
        }

        /// <summary>
        /// Chooses between the sliding-load submenu and the plain load item. SSST and the LRM
        /// family hide both. Otherwise, a separate-port load for the selected port or a response
        /// calibration shows only the plain load. Any other load type shows the sliding load, plus
        /// the plain load when CheckIfLoadReqWSlidingLoad says one is needed for this port and
        /// method. Both this method and the visibility helpers write loadFunc.Visible, so whichever
        /// runs later decides it.
        /// </summary>
        protected override void SetSlidingLoadEntry(MTEnum.LoadType type)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SSST:
                    slidingLoadSub.Visible = false;
                    slidingLoadSubSeparator.Visible = false;
                    loadFunc.Visible = false;
                    loadFuncSeparator.Visible = false;
                    break;
                case MTEnum.CalMethod.LRM:
                case MTEnum.CalMethod.LRMNOC:
                case MTEnum.CalMethod.LRRM:
                    slidingLoadSub.Visible = false;
                    slidingLoadSubSeparator.Visible = false;
                    loadFunc.Visible = false;
                    loadFuncSeparator.Visible = false;
                    break;
                default:
                    if ((MTCalibrator.LoadTypeCollection.
                                          GetAppropriateLoadTypeGivenPort(selectedPort) == MTEnum.LoadType.SEPERATEPORTLOAD)
                     || (isFreqRespone()))
                    {
                        slidingLoadSub.Visible = false;
                        slidingLoadSubSeparator.Visible = false;
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    }
                    else
                    {
                        slidingLoadSub.Visible = true;
                        slidingLoadSubSeparator.Visible = true;

                        if (CheckIfLoadReqWSlidingLoad(selectedPort, CalMethod))
                        {
                            loadFunc.Visible = true;
                            loadFuncSeparator.Visible = true;
                        }
                        else
                        {
                            loadFunc.Visible = false;
                            loadFuncSeparator.Visible = false;
                        }
                    };

                    break;
            };
        }

        /// <summary>
        /// When disposing from code, releases the designer components first, then lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.selectedPortSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.shortFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.short1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.short2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.short3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.shortFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.loadFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.slidingLoadSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.slidingLoadSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.connectorTypeLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.connectorTypeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portUsed = new SolriFen.MenuComponents.MenuLabel();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 572);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(214, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Reflective Device(s)";
            this.menuTitleStrip.Size = new System.Drawing.Size(230, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portUsed,
            this.selectedPortSeparator,
            this.connectorTypeLO,
            this.connectorTypeLOSeparator,
            this.openFunc,
            this.openFuncSeparator,
            this.shortFunc,
            this.shortFuncSeparator,
            this.short1Func,
            this.short1FuncSeparator,
            this.short2Func,
            this.short2FuncSeparator,
            this.short3Func,
            this.short3FuncSeparator,
            this.loadFunc,
            this.loadFuncSeparator,
            this.slidingLoadSub,
            this.slidingLoadSubSeparator,
            this.measureGrpSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(214, 572);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(230, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(230, 602);
            // 
            // selectedPortSeparator
            // 
            this.selectedPortSeparator.Name = "selectedPortSeparator";
            this.selectedPortSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // openFuncSeparator
            // 
            this.openFuncSeparator.Name = "openFuncSeparator";
            this.openFuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // shortFuncSeparator
            // 
            this.shortFuncSeparator.Name = "shortFuncSeparator";
            this.shortFuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // loadFuncSeparator
            // 
            this.loadFuncSeparator.Name = "loadFuncSeparator";
            this.loadFuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // short1FuncSeparator
            // 
            this.short1FuncSeparator.Name = "short1FuncSeparator";
            this.short1FuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // short2FuncSeparator
            // 
            this.short2FuncSeparator.Name = "short2Separator";
            this.short2FuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // short3FuncSeparator
            // 
            this.short3FuncSeparator.Name = "short3FuncSeparator";
            this.short3FuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // openFunc
            // 
            this.openFunc.ActiveItem = false;
            this.openFunc.AutoSize = false;
            this.openFunc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.openFunc.HasAssociatedTable = false;
            this.openFunc.Name = "openFunc";
            this.openFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.openFunc.ParamLabel = "Open";
            this.openFunc.RadioGroupName = null;
            this.openFunc.RadioSelected = false;
            this.openFunc.Rollover = false;
            this.openFunc.Selection = "Orange";
            this.openFunc.ShowChecked = false;
            this.openFunc.ShowHasSubMenu = false;
            this.openFunc.ShowRadio = true;
            this.openFunc.Size = new System.Drawing.Size(198, 58);
            this.openFunc.SubMenuName = null;
            this.openFunc.TableName = null;
            this.openFunc.Text = "Open";
            this.openFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // shortFunc
            // 
            this.shortFunc.ActiveItem = false;
            this.shortFunc.AutoSize = false;
            this.shortFunc.HasAssociatedTable = false;
            this.shortFunc.Name = "shortFunc";
            this.shortFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.shortFunc.ParamLabel = "Short";
            this.shortFunc.RadioGroupName = null;
            this.shortFunc.RadioSelected = false;
            this.shortFunc.Rollover = false;
            this.shortFunc.Selection = "Silver";
            this.shortFunc.ShowChecked = false;
            this.shortFunc.ShowHasSubMenu = false;
            this.shortFunc.ShowRadio = true;
            this.shortFunc.Size = new System.Drawing.Size(198, 58);
            this.shortFunc.SubMenuName = null;
            this.shortFunc.TableName = null;
            this.shortFunc.Text = "Short";
            this.shortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadFunc
            // 
            this.loadFunc.ActiveItem = false;
            this.loadFunc.AutoSize = false;
            this.loadFunc.HasAssociatedTable = false;
            this.loadFunc.Name = "loadFunc";
            this.loadFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadFunc.ParamLabel = "Load";
            this.loadFunc.RadioGroupName = null;
            this.loadFunc.RadioSelected = false;
            this.loadFunc.Rollover = false;
            this.loadFunc.Selection = "Blue";
            this.loadFunc.ShowChecked = false;
            this.loadFunc.ShowHasSubMenu = false;
            this.loadFunc.ShowRadio = true;
            this.loadFunc.Size = new System.Drawing.Size(198, 58);
            this.loadFunc.SubMenuName = null;
            this.loadFunc.TableName = null;
            this.loadFunc.Text = "Load";
            this.loadFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // short1Func
            // 
            this.short1Func.ActiveItem = false;
            this.short1Func.AutoSize = false;
            this.short1Func.HasAssociatedTable = false;
            this.short1Func.Name = "short1Func";
            this.short1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.short1Func.ParamLabel = "Short 1";
            this.short1Func.RadioGroupName = null;
            this.short1Func.RadioSelected = false;
            this.short1Func.Rollover = false;
            this.short1Func.Selection = "W1 (M)";
            this.short1Func.ShowChecked = false;
            this.short1Func.ShowHasSubMenu = false;
            this.short1Func.ShowRadio = true;
            this.short1Func.Size = new System.Drawing.Size(198, 58);
            this.short1Func.SubMenuName = null;
            this.short1Func.TableName = null;
            this.short1Func.Text = "Short 1";
            this.short1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // short2Func
            // 
            this.short2Func.ActiveItem = false;
            this.short2Func.AutoSize = false;
            this.short2Func.HasAssociatedTable = false;
            this.short2Func.Name = "short2Func";
            this.short2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.short2Func.ParamLabel = "Short 2";
            this.short2Func.RadioGroupName = null;
            this.short2Func.RadioSelected = false;
            this.short2Func.Rollover = false;
            this.short2Func.Selection = "W1 (M)";
            this.short2Func.ShowChecked = false;
            this.short2Func.ShowHasSubMenu = false;
            this.short2Func.ShowRadio = true;
            this.short2Func.Size = new System.Drawing.Size(198, 58);
            this.short2Func.SubMenuName = null;
            this.short2Func.TableName = null;
            this.short2Func.Text = "Short 2";
            this.short2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // short3Func
            // 
            this.short3Func.ActiveItem = false;
            this.short3Func.AutoSize = false;
            this.short3Func.HasAssociatedTable = false;
            this.short3Func.Name = "short3Func";
            this.short3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.short3Func.ParamLabel = "Short 3";
            this.short3Func.RadioGroupName = null;
            this.short3Func.RadioSelected = false;
            this.short3Func.Rollover = false;
            this.short3Func.Selection = "W1 (M)";
            this.short3Func.ShowChecked = false;
            this.short3Func.ShowHasSubMenu = false;
            this.short3Func.ShowRadio = true;
            this.short3Func.Size = new System.Drawing.Size(198, 58);
            this.short3Func.SubMenuName = null;
            this.short3Func.TableName = null;
            this.short3Func.Text = "Short 3";
            this.short3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measureGrpSeparator
            // 
            this.measureGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.measureGrpSeparator.Name = "measureGrpSeparator";
            this.measureGrpSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // slidingLoadSub
            // 
            this.slidingLoadSub.ActiveItem = false;
            this.slidingLoadSub.AutoSize = false;
            this.slidingLoadSub.HasAssociatedTable = false;
            this.slidingLoadSub.Name = "slidingLoadSub";
            this.slidingLoadSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.slidingLoadSub.ParamLabel = "Sliding Load";
            this.slidingLoadSub.RadioGroupName = null;
            this.slidingLoadSub.RadioSelected = false;
            this.slidingLoadSub.Rollover = false;
            this.slidingLoadSub.ShowChecked = false;
            this.slidingLoadSub.ShowHasSubMenu = true;
            this.slidingLoadSub.ShowRadio = true;
            this.slidingLoadSub.Size = new System.Drawing.Size(198, 58);
            this.slidingLoadSub.SubMenuName = "RFCalPerformSlidingLoadMenu";
            this.slidingLoadSub.TableName = null;
            this.slidingLoadSub.Text = "Sliding Load";
            this.slidingLoadSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // slidingLoadSubSeparator
            // 
            this.slidingLoadSubSeparator.Name = "slidingLoadSubSeparator";
            this.slidingLoadSubSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // connectorTypeLO
            // 
            this.connectorTypeLO.ActiveItem = false;
            this.connectorTypeLO.AutoSize = false;
            this.connectorTypeLO.Enabled = true;
            this.connectorTypeLO.HasAssociatedTable = false;
            this.connectorTypeLO.Name = "connectorTypeLO";
            this.connectorTypeLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.connectorTypeLO.ParamLabel = "Connector Type";
            this.connectorTypeLO.RadioGroupName = null;
            this.connectorTypeLO.RadioSelected = false;
            this.connectorTypeLO.Rollover = false;
            this.connectorTypeLO.Selection = "SMA (F)";
            this.connectorTypeLO.ShowChecked = false;
            this.connectorTypeLO.ShowHasSubMenu = false;
            this.connectorTypeLO.ShowRadio = true;
            this.connectorTypeLO.Size = new System.Drawing.Size(198, 58);
            this.connectorTypeLO.SubMenuName = null;
            this.connectorTypeLO.TableName = null;
            this.connectorTypeLO.Text = "Connector Type";
            this.connectorTypeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // connectorTypeLOSeparator
            // 
            this.connectorTypeLOSeparator.Name = "connectorTypeLOSeparator";
            this.connectorTypeLOSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // portUsed
            // 
            this.portUsed.AutoSize = false;
            this.portUsed.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portUsed.ForeColor = System.Drawing.Color.Blue;
            this.portUsed.Name = "portUsed";
            this.portUsed.ParamLabel = "----Port 1----";
            this.portUsed.Size = new System.Drawing.Size(196, 19);
            this.portUsed.Text = "----Port 1----";
            // 
            // RFCalPerformReflectiveDeviceMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformReflectiveDeviceMenuKrakatoa";
            this.Name = "RFCalPerformReflectiveDeviceMenuKrakatoa";
            this.Size = new System.Drawing.Size(232, 678);
            this.Title = "Reflective Device(s)";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
