/*
 * Drives a two-port response calibration menu. For each of port X and port Y it shows a connector
 * line and the standard-measurement items that suit the calibration method and that port's
 * response type, and it sends clicks on those items to MTCalibrator. It uses PortX, PortY,
 * CalMethod, CalType, LineType and MTCalibrator, and overrides hooks of BaseRFCalPerform.
 * updateMenuSelection refreshes connector text, the Done enable state, check marks and port labels
 * in one pass. Item visibility comes from SetVisibleMeasurementSelection via GetResponseType, and
 * check marks come from the completed-measurement table or from the per-method completion
 * callbacks. The item Name strings set in InitializeComponent are the keys that HandleSubClick
 * switches on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using SolriFen.Properties;

using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus.RFCalibration
{
    public partial class RFCalPerformTwoPortReflectionResponseMenu : SolriFen.MenuComponents.BaseRFCalPerform
    {
        #region DATA

        /// <summary>
        /// Opens the submenu named RFCalModifyCalSetupMenu, as set in its SubMenuName in
        /// InitializeComponent; the constructor replaces its label with a two-line version.
        /// </summary>
        private SubRMenuItem modifyCalSetupSub;
        private ToolStripSeparator modifyCalSetupSubSeparator;

        /// <summary>
        /// The group separators split the menu into a setup block, a port X block and a port Y
        /// block, and each one draws in its own LineColor.
        /// </summary>
        private GroupSeparator modifyCalSetupGrpSeparator;

        /// <summary>
        /// Display-only line for the port X connector: it is disabled in the constructor, and
        /// AssignConnectorType writes its Selection text.
        /// </summary>
        private SelectionRMenuItem portXConnectorLO;
        private ToolStripSeparator portXConnectorLOSeparator;

        /// <summary>
        /// Measurement items for port X. SetPortXVisibleMeasurementSelection picks which of them
        /// are visible at a time. HandleSubClick matches each item's Name literally, and
        /// AssignModelColor writes the standard's colour into its Selection text.
        /// </summary>
        private SelectionRMenuItem portXOpenFunc;
        private SelectionRMenuItem portXShortFunc;
        private SelectionRMenuItem portXShort1Func;
        private SelectionRMenuItem portXShort2Func;
        private SelectionRMenuItem portXShort3Func;
        private ToolStripSeparator portXMeasureStdSeparator;
        /// <summary>
        /// The Load item and its separator are hidden together whenever CalMethod is SSST and shown
        /// together otherwise.
        /// </summary>
        private SelectionRMenuItem portXLoadFunc;
        private ToolStripSeparator portXLoadFuncSeparator;

        private GroupSeparator portXGrpSeparator;

        /// <summary>
        /// Mirrors the port X fields for port Y, with the same visibility, labelling and click
        /// rules applied to PortY.
        /// </summary>
        private SelectionRMenuItem portYConnectorLO;
        private ToolStripSeparator portYConnectorLOSeparator;

        private SelectionRMenuItem portYOpenFunc;
        private SelectionRMenuItem portYShortFunc;
        private SelectionRMenuItem portYShort1Func;
        private SelectionRMenuItem portYShort2Func;
        private SelectionRMenuItem portYShort3Func;
        private ToolStripSeparator portYMeasureStdSeparator;
        private SelectionRMenuItem portYLoadFunc;
        private ToolStripSeparator portYLoadFuncSeparator;

        /// <summary>
        /// SetDoneFunc enables this only while MTCalibrator.CompleteNeededMeasurement is true; a
        /// click calls SetCalComplete.
        /// </summary>
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneFuncSeparator;
        private GroupSeparator portYGrpSeparator;

        /// <summary>
        /// A click on this item calls AbortCal.
        /// </summary>
        private SubRMenuItem cancelFunc;

        #endregion DATA

        #region CONSTRUCTION

        /// <summary>
        /// Builds the designer layout, then overrides a few designer settings.
        /// </summary>
        public RFCalPerformTwoPortReflectionResponseMenu()
        {
            InitializeComponent();

            // Replaces the single-line designer label with a two-line one, so the text breaks
            // inside the item.
            this.modifyCalSetupSub.ParamLabel = "Modify" + Environment.NewLine + "Cal Setup";

            // InitializeComponent disables only the port X connector item, so both are disabled
            // here to keep the two connector lines display-only.
            portXConnectorLO.Enabled = false;
            portYConnectorLO.Enabled = false;
        }
        #endregion CONSTRUCTION

        #region PROPERTIES

        /// <summary>
        /// The setter stores the value in the base first and then recomputes item visibility from
        /// the current CalMethod and ports, so the shown standards follow a type change.
        /// </summary>
        protected override CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                base.CalType = value;
                SetVisibleMeasurementSelection();
            }
        }

        /// <summary>
        /// Passes straight through to the base. Unlike the CalType setter, setting CalMethod here
        /// does not recompute visibility, even though both visibility methods below branch on
        /// CalMethod.
        /// </summary>
        protected override CalMethod CalMethod
        {
            get
            {
                return base.CalMethod;
            }
            set
            {
                base.CalMethod = value;
            }
        }
        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Event wiring for this menu is left to the base, whichever way subscribe is set.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (true == subscribe)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Does a full refresh in a fixed order: connector text, then the Done enable state from
        /// MTCalibrator.CompleteNeededMeasurement, then check marks from the completed table, then
        /// port labels. The check-mark and label steps read PortX and PortY, so both must already
        /// be set.
        /// </summary>
        protected override void updateMenuSelection()
        {
            AssignConnectorType();

            this.SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);

            this.SetMeasureComplete();
            this.updatePortLabel();
        }

        /// <summary>
        /// Dispatches a clicked item by its Name string, so renaming an item's Name in the designer
        /// without changing the matching case here makes its clicks do nothing. For a measurement
        /// item, the check mark is cleared before MTCalibrator is called, so it stays unchecked
        /// until a completion update sets it again.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string control = item.Name;

            // An exception from any branch is only written to the console, and the method carries
            // on to the finally block.
            try
            {
                switch (control)
                {
                    case "portXOpenFunc":
                        this.portXOpenFunc.ShowChecked = false;
                        this.MTCalibrator.MeasureOpen(this.PortX);
                        break;

                    case "portXShortFunc":
                        this.portXShortFunc.ShowChecked = false;
                        this.MTCalibrator.MeasureShort(this.PortX);
                        break;

                    case "portXShort1Func":
                        this.portXShort1Func.ShowChecked = false;
                        this.MTCalibrator.MeasureOffsetShort1(this.PortX);
                        break;

                    case "portXShort2Func":
                        this.portXShort2Func.ShowChecked = false;
                        this.MTCalibrator.MeasureOffsetShort2(this.PortX);
                        break;

                    case "portXShort3Func":
                        this.portXShort3Func.ShowChecked = false;
                        this.MTCalibrator.MeasureOffsetShort3(this.PortX);
                        break;

                    case "portXLoadFunc":
                        this.portXLoadFunc.ShowChecked = false;
                        this.MTCalibrator.MeasureLoad(this.PortX);
                        break;

                    case "portYOpenFunc":
                        this.portYOpenFunc.ShowChecked = false;
                        this.MTCalibrator.MeasureOpen(this.PortY);
                        break;

                    case "portYShortFunc":
                        this.portYShortFunc.ShowChecked = false;
                        this.MTCalibrator.MeasureShort(this.PortY);
                        break;

                    case "portYShort1Func":
                        this.portYShort1Func.ShowChecked = false;
                        this.MTCalibrator.MeasureOffsetShort1(this.PortY);
                        break;

                    case "portYShort2Func":
                        this.portYShort2Func.ShowChecked = false;
                        this.MTCalibrator.MeasureOffsetShort2(this.PortY);
                        break;

                    case "portYShort3Func":
                        this.portYShort3Func.ShowChecked = false;
                        this.MTCalibrator.MeasureOffsetShort3(this.PortY);
                        break;

                    case "portYLoadFunc":
                        this.portYLoadFunc.ShowChecked = false;
                        this.MTCalibrator.MeasureLoad(this.PortY);
                        break;

                    case "doneFunc":
                        this.SetCalComplete();
                        break;

                    case "cancelFunc":
                        AbortCal();
                        break;

                    // Names not listed here, such as modifyCalSetupSub or the connector items, are
                    // ignored by this handler.
                    default: break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs after every click, including unmatched names and measurements that threw,
                // so SendCommit is set to true in every case.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Refreshes the port X labels, then the port Y labels; neither call depends on the other.
        /// </summary>
        protected override void updatePortLabel()
        {
            updatePortXLabel();
            updatePortYLabel();
        }
        #endregion METHODS

        #region SECONDARY_METHODS

        /// <summary>
        /// Get response type based on port and cal method
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        protected ResponseCalType GetResponseType(PortNumberEnum port, CalMethod method)
        {
            // Through is returned for any method not listed below, so such a method gets the
            // Through layout of Open plus Load.
            ResponseCalType respType = ResponseCalType.Through;
            // SOLT and SOLX share the SolxParams connector table, while SSLT and SSST each have
            // their own. For example, with SSLT and PortB the result is
            // SSLTParams.PortConnectors[PortB].ResponseType.
            switch (method)
            {
                case CalMethod.SOLT:
                case CalMethod.SOLX:
                    respType = MTCalibrator.SolxParams.PortConnectors[port].ResponseType;
                    break;

                case CalMethod.SSLT:
                    respType = MTCalibrator.SSLTParams.PortConnectors[port].ResponseType;
                    break;

                case CalMethod.SSST:
                    respType = MTCalibrator.SSSTParams.PortConnectors[port].ResponseType;
                    break;
                default: break;
            }
            return respType;
        }

        /// <summary>
        /// Shows exactly one open or short item for port X, chosen by the response type, and hides
        /// the other four. Load and its separator are shown for every listed type unless CalMethod
        /// is SSST. For example, SOLT with OnePortFlush shows Short and Load, SSLT with
        /// OnePortFlush shows Short1 and Load, and SSST with Insertable shows only Short3. A
        /// response type not listed leaves visibility unchanged.
        /// </summary>
        private void SetPortXVisibleMeasurementSelection(ResponseCalType responseType)
        {
            switch (responseType)
            {
                case ResponseCalType.Through:
                    portXOpenFunc.Visible = true;
                    portXShortFunc.Visible = false;
                    portXShort1Func.Visible = false;
                    portXShort2Func.Visible = false;
                    portXShort3Func.Visible = false;
                    
                    if (this.CalMethod == CalMethod.SSST)
                    {
                        portXLoadFunc.Visible = false;
                        portXLoadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        portXLoadFunc.Visible = true;
                        portXLoadFuncSeparator.Visible = true;
                    }
                    break;

                // OnePortFlush and NonInsertable share this layout; only the choice between Short
                // and Short1 depends on the method.
                case ResponseCalType.OnePortFlush:
                case ResponseCalType.NonInsertable:
                    portXOpenFunc.Visible = false;
                    portXShort2Func.Visible = false;
                    portXShort3Func.Visible = false;

                    // SOLX and SOLT show the plain Short item; every other method shows the first
                    // offset short instead.
                    if (this.CalMethod == CalMethod.SOLX || this.CalMethod == CalMethod.SOLT)
                    {
                        portXShort1Func.Visible = false;
                        portXShortFunc.Visible = true;
                    }
                    else
                    {
                        portXShortFunc.Visible = false;
                        portXShort1Func.Visible = true;
                    }

                    if (this.CalMethod == CalMethod.SSST)
                    {
                        portXLoadFunc.Visible = false;
                        portXLoadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        portXLoadFunc.Visible = true;
                        portXLoadFuncSeparator.Visible = true;
                    }
                    break;

                // TwoPortFlush maps to the second offset short, whatever the method.
                case ResponseCalType.TwoPortFlush:
                    portXOpenFunc.Visible = false;
                    portXShort1Func.Visible = false;
                    portXShort3Func.Visible = false;
                    portXShortFunc.Visible = false;
                    portXShort2Func.Visible = true;

                    if (this.CalMethod == CalMethod.SSST)
                    {
                        portXLoadFunc.Visible = false;
                        portXLoadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        portXLoadFunc.Visible = true;
                        portXLoadFuncSeparator.Visible = true;
                    }

                    break;

                // Insertable maps to the third offset short, whatever the method.
                case ResponseCalType.Insertable:
                    portXOpenFunc.Visible = false;
                    portXShort1Func.Visible = false;
                    portXShort2Func.Visible = false;
                    portXShortFunc.Visible = false;
                    portXShort3Func.Visible = true;

                    if (this.CalMethod == CalMethod.SSST)
                    {
                        portXLoadFunc.Visible = false;
                        portXLoadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        portXLoadFunc.Visible = true;
                        portXLoadFuncSeparator.Visible = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// Applies the same rules as the port X version to the port Y items, so a change to one
        /// version needs the same change in the other to keep both ports consistent.
        /// </summary>
        private void SetPortYVisibleMeasurementSelection(ResponseCalType responseType)
        {
            switch (responseType)
            {
                case ResponseCalType.Through:
                    portYOpenFunc.Visible = true;
                    portYShortFunc.Visible = false;
                    portYShort1Func.Visible = false;
                    portYShort2Func.Visible = false;
                    portYShort3Func.Visible = false; 
                    
                    if (this.CalMethod == CalMethod.SSST)
                    {
                        portYLoadFunc.Visible = false;
                        portYLoadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        portYLoadFunc.Visible = true;
                        portYLoadFuncSeparator.Visible = true;
                    }
                    break;

                case ResponseCalType.OnePortFlush:
                case ResponseCalType.NonInsertable:
                    portYOpenFunc.Visible = false;
                    portYShort2Func.Visible = false;
                    portYShort3Func.Visible = false;

                    if (this.CalMethod == CalMethod.SOLX || this.CalMethod == CalMethod.SOLT)
                    {
                        portYShort1Func.Visible = false;
                        portYShortFunc.Visible = true;
                    }
                    else
                    {
                        portYShortFunc.Visible = false;
                        portYShort1Func.Visible = true;
                    }

                    if (this.CalMethod == CalMethod.SSST)
                    {
                        portYLoadFunc.Visible = false;
                        portYLoadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        portYLoadFunc.Visible = true;
                        portYLoadFuncSeparator.Visible = true;
                    }
                    break;

                case ResponseCalType.TwoPortFlush:
                    portYOpenFunc.Visible = false;
                    portYShort1Func.Visible = false;
                    portYShort3Func.Visible = false;
                    portYShortFunc.Visible = false;
                    portYShort2Func.Visible = true;

                    if (this.CalMethod == CalMethod.SSST)
                    {
                        portYLoadFunc.Visible = false;
                        portYLoadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        portYLoadFunc.Visible = true;
                        portYLoadFuncSeparator.Visible = true;
                    }
                    break;

                case ResponseCalType.Insertable:
                    portYOpenFunc.Visible = false;
                    portYShort1Func.Visible = false;
                    portYShort2Func.Visible = false;
                    portYShortFunc.Visible = false;
                    portYShort3Func.Visible = true;

                    if (this.CalMethod == CalMethod.SSST)
                    {
                        portYLoadFunc.Visible = false;
                        portYLoadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        portYLoadFunc.Visible = true;
                        portYLoadFuncSeparator.Visible = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each port gets its own response type, so the two blocks can differ. For example, port X
        /// shows Open while port Y shows Short2 when their connectors report Through and
        /// TwoPortFlush.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            SetPortXVisibleMeasurementSelection(GetResponseType(this.PortX, this.CalMethod));
            SetPortYVisibleMeasurementSelection(GetResponseType(this.PortY, this.CalMethod));
        }

        /// <summary>
        /// Refreshes both connector lines from the current ports, method and line type.
        /// </summary>
        protected override void AssignConnectorType()
        {
            this.portXConnectorLO.Selection = GetConnectorString(this.PortX, this.CalMethod, this.LineType);
            this.portYConnectorLO.Selection = GetConnectorString(this.PortY, this.CalMethod, this.LineType);
        }

        /// <summary>
        /// Refreshes a single connector line; any guiPort value other than PortX updates the port Y
        /// line.
        /// </summary>
        protected override void AssignConnectorType(GUIEnum.GUIPort guiPort)
        {
            if (GUIEnum.GUIPort.PortX == guiPort)
            {
                portXConnectorLO.Selection = GetConnectorString(this.PortX, this.CalMethod, this.LineType);
            }
            else
            {
                portYConnectorLO.Selection = GetConnectorString(this.PortY, this.CalMethod, this.LineType);
            }
        }

        /// <summary>
        /// Writes each standard's colour text into the Selection of the matching items for both
        /// ports. SOLT and SOLX colour Short, Load and Open; SSLT colours Short1, Short2 and Load;
        /// SSST colours the three offset shorts. Items not listed for a method keep their earlier
        /// Selection, including designer defaults, and a method not listed changes nothing.
        /// </summary>
        protected override void AssignModelColor(CalMethod method)
        {
            switch (method)
            {
                case CalMethod.SOLT:
                case CalMethod.SOLX:

                    this.portXShortFunc.Selection = GetStandardColor(this.PortX, method, CalStandardModel.Short);
                    this.portXLoadFunc.Selection = GetStandardColor(this.PortX, method, CalStandardModel.Load);
                    this.portXOpenFunc.Selection = GetStandardColor(this.PortX, method, CalStandardModel.Open);

                    this.portYShortFunc.Selection = GetStandardColor(this.PortY, method, CalStandardModel.Short);            
                    this.portYLoadFunc.Selection = GetStandardColor(this.PortY, method, CalStandardModel.Load);
                    this.portYOpenFunc.Selection = GetStandardColor(this.PortY, method, CalStandardModel.Open);
                    break;

                case CalMethod.SSLT:
                    this.portXShort1Func.Selection = GetStandardColor(this.PortX, method, CalStandardModel.OffsetShort1);
                    this.portXShort2Func.Selection = GetStandardColor(this.PortX, method, CalStandardModel.OffsetShort2);
                    this.portXLoadFunc.Selection = GetStandardColor(this.PortX, method, CalStandardModel.Load);

                    this.portYShort1Func.Selection = GetStandardColor(this.PortY, method, CalStandardModel.OffsetShort1);
                    this.portYShort2Func.Selection = GetStandardColor(this.PortY, method, CalStandardModel.OffsetShort2);
                    this.portYLoadFunc.Selection = GetStandardColor(this.PortY, method, CalStandardModel.Load);
                    break;

                case CalMethod.SSST:
                    this.portXShort1Func.Selection = GetStandardColor(this.PortX, method, CalStandardModel.OffsetShort1);
                    this.portXShort2Func.Selection = GetStandardColor(this.PortX, method, CalStandardModel.OffsetShort2);
                    this.portXShort3Func.Selection = GetStandardColor(this.PortX, method, CalStandardModel.OffsetShort3);

                    this.portYShort1Func.Selection = GetStandardColor(this.PortY, method, CalStandardModel.OffsetShort1);
                    this.portYShort2Func.Selection = GetStandardColor(this.PortY, method, CalStandardModel.OffsetShort2);
                    this.portYShort3Func.Selection = GetStandardColor(this.PortY, method, CalStandardModel.OffsetShort3);
                    break;
            }
        }

        
        /// <summary>
        /// Maps PortX to a one-based display number, from PortA as Port 1 through PortD as Port 4,
        /// and rewrites every port X label. This also replaces the designer's Load (Optional) text
        /// with Load[Opt.]. Any other port value leaves the labels as they were.
        /// </summary>
        protected override void updatePortXLabel()
        {
            switch (this.PortX)
            {
                case MTEnum.PortNumberEnum.PortA:
                    this.portXLoadFunc.ParamLabel = "Port 1 Load[Opt.]";
                    this.portXOpenFunc.ParamLabel = "Port 1 Open";
                    this.portXShort1Func.ParamLabel = "Port 1 Short1";
                    this.portXShort2Func.ParamLabel = "Port 1 Short2";
                    this.portXShort3Func.ParamLabel = "Port 1 Short3";
                    this.portXShortFunc.ParamLabel = "Port 1 Short";
                    this.portXConnectorLO.ParamLabel = "Port 1 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortB:
                    this.portXLoadFunc.ParamLabel = "Port 2 Load[Opt.]";
                    this.portXOpenFunc.ParamLabel = "Port 2 Open";
                    this.portXShort1Func.ParamLabel = "Port 2 Short1";
                    this.portXShort2Func.ParamLabel = "Port 2 Short2";
                    this.portXShort3Func.ParamLabel = "Port 2 Short3";
                    this.portXShortFunc.ParamLabel = "Port 2 Short";
                    this.portXConnectorLO.ParamLabel = "Port 2 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortC:
                    this.portXLoadFunc.ParamLabel = "Port 3 Load[Opt.]";
                    this.portXOpenFunc.ParamLabel = "Port 3 Open";
                    this.portXShort1Func.ParamLabel = "Port 3 Short1";
                    this.portXShort2Func.ParamLabel = "Port 3 Short2";
                    this.portXShort3Func.ParamLabel = "Port 3 Short3";
                    this.portXShortFunc.ParamLabel = "Port 3 Short";
                    this.portXConnectorLO.ParamLabel = "Port 3 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortD:
                    this.portXLoadFunc.ParamLabel = "Port 4 Load[Opt.]";
                    this.portXOpenFunc.ParamLabel = "Port 4 Open";
                    this.portXShort1Func.ParamLabel = "Port 4 Short1";
                    this.portXShort2Func.ParamLabel = "Port 4 Short2";
                    this.portXShort3Func.ParamLabel = "Port 4 Short3";
                    this.portXShortFunc.ParamLabel = "Port 4 Short";
                    this.portXConnectorLO.ParamLabel = "Port 4 Connector";
                    break;
            }
        }
        
        /// <summary>
        /// Uses the same PortA-to-Port 1 through PortD-to-Port 4 mapping for the port Y labels.
        /// </summary>
        protected override void updatePortYLabel()
        {
            switch (this.PortY)
            {
                case MTEnum.PortNumberEnum.PortA:
                    this.portYLoadFunc.ParamLabel = "Port 1 Load[Opt.]";
                    this.portYOpenFunc.ParamLabel = "Port 1 Open";
                    this.portYShort1Func.ParamLabel = "Port 1 Short1";
                    this.portYShort2Func.ParamLabel = "Port 1 Short2";
                    this.portYShort3Func.ParamLabel = "Port 1 Short3";
                    this.portYShortFunc.ParamLabel = "Port 1 Short";
                    this.portYConnectorLO.ParamLabel = "Port 1 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortB:
                    this.portYLoadFunc.ParamLabel = "Port 2 Load[Opt.]";
                    this.portYOpenFunc.ParamLabel = "Port 2 Open";
                    this.portYShort1Func.ParamLabel = "Port 2 Short1";
                    this.portYShort2Func.ParamLabel = "Port 2 Short2";
                    this.portYShort3Func.ParamLabel = "Port 2 Short3";
                    this.portYShortFunc.ParamLabel = "Port 2 Short";
                    this.portYConnectorLO.ParamLabel = "Port 2 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortC:
                    this.portYLoadFunc.ParamLabel = "Port 3 Load[Opt.]";
                    this.portYOpenFunc.ParamLabel = "Port 3 Open";
                    this.portYShort1Func.ParamLabel = "Port 3 Short1";
                    this.portYShort2Func.ParamLabel = "Port 3 Short2";
                    this.portYShort3Func.ParamLabel = "Port 3 Short3";
                    this.portYShortFunc.ParamLabel = "Port 3 Short";
                    this.portYConnectorLO.ParamLabel = "Port 3 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortD:
                    this.portYLoadFunc.ParamLabel = "Port 4 Load[Opt.]";
                    this.portYOpenFunc.ParamLabel = "Port 4 Open";
                    this.portYShort1Func.ParamLabel = "Port 4 Short1";
                    this.portYShort2Func.ParamLabel = "Port 4 Short2";
                    this.portYShort3Func.ParamLabel = "Port 4 Short3";
                    this.portYShortFunc.ParamLabel = "Port 4 Short";
                    this.portYConnectorLO.ParamLabel = "Port 4 Connector";
                    break;
            }
        }

        /// <summary>
        /// updateMenuSelection calls this with MTCalibrator.CompleteNeededMeasurement, so Done can
        /// be clicked only when that flag is true.
        /// </summary>
        protected override void SetDoneFunc(bool done)
        {
            doneFunc.Enabled = done;
        }

        /// <summary>
        /// Sets one check mark after an SOL measurement changes state. Only LOAD, OPEN and SHORT
        /// are handled; other measurement types, or a port that is neither PortX nor PortY, change
        /// nothing.
        /// </summary>
        protected override void SetSOLXComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (GUIEnum.GUIPort.PortX == port)
            { 
                switch (type)
                {
                    case CalMeasurementType.LOAD:
                        portXLoadFunc.ShowChecked = done;
                        break;
                    case CalMeasurementType.OPEN:
                        portXOpenFunc.ShowChecked = done;
                        break;
                    case CalMeasurementType.SHORT:
                        portXShortFunc.ShowChecked = done;
                        break;
                    default:
                        break;
                }
            }
            else if (GUIEnum.GUIPort.PortY == port)
            { 
                switch (type)
                {
                    case CalMeasurementType.LOAD:
                        portYLoadFunc.ShowChecked = done;
                        break;
                    case CalMeasurementType.OPEN:
                        portYOpenFunc.ShowChecked = done;
                        break;
                    case CalMeasurementType.SHORT:
                        portYShortFunc.ShowChecked = done;
                        break;
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// Handles LOAD, OFFSETSHORT1 and OFFSETSHORT2, mapping the two offset shorts onto Short1
        /// and Short2; other types are ignored.
        /// </summary>
        protected override void SetSSLTComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (GUIEnum.GUIPort.PortX == port)
            { 
                switch (type)
                {
                    case CalMeasurementType.LOAD:
                        portXLoadFunc.ShowChecked = done;
                        break;
                    case CalMeasurementType.OFFSETSHORT1:
                        portXShort1Func.ShowChecked = done;
                        break;
                    case CalMeasurementType.OFFSETSHORT2:
                        portXShort2Func.ShowChecked = done;
                        break;

                    default:
                        break;
                }
            }
            else if (GUIEnum.GUIPort.PortY == port)
            {
                switch (type)
                {
                    case CalMeasurementType.LOAD:
                        portYLoadFunc.ShowChecked = done;
                        break;
                    case CalMeasurementType.OFFSETSHORT1:
                        portYShort1Func.ShowChecked = done;
                        break;
                    case CalMeasurementType.OFFSETSHORT2:
                        portYShort2Func.ShowChecked = done;
                        break;

                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// Handles only the three offset shorts, which fits the Load item being hidden for SSST;
        /// LOAD and any other type are ignored.
        /// </summary>
        protected override void SetSSSTComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if (GUIEnum.GUIPort.PortX == port)
            {
                switch (type)
                {
                    case CalMeasurementType.OFFSETSHORT1:
                        portXShort1Func.ShowChecked = done;
                        break;
                    case CalMeasurementType.OFFSETSHORT2:
                        portXShort2Func.ShowChecked = done;
                        break;
                    case CalMeasurementType.OFFSETSHORT3:
                        portXShort3Func.ShowChecked = done;
                        break;

                    default:
                        break;
                }
            }
            else if (GUIEnum.GUIPort.PortY == port)
            {
                switch (type)
                {
                    case CalMeasurementType.OFFSETSHORT1:
                        portYShort1Func.ShowChecked = done;
                        break;
                    case CalMeasurementType.OFFSETSHORT2:
                        portYShort2Func.ShowChecked = done;
                        break;
                    case CalMeasurementType.OFFSETSHORT3:
                        portYShort3Func.ShowChecked = done;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Set response measurement complete
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // The port values are cast to CalPort by their underlying numeric value, so a port
            // maps to the CalPort member with the same number.
            CalPort portX = (CalPort)this.PortX;
            CalPort portY = (CalPort)this.PortY;

            // Indexing this dictionary with a measurement type it does not hold throws
            // KeyNotFoundException; the catch is left to the caller.
            IDictionary<CalMeasurementType, ICalMeasurementCollection> calMeasCollection = MTCalibrator.MeasurementsCompletedTable;

            // Reads completion state for both ports at once. For SSLT the Short1 and Short2 items
            // take the SHORT2 and SHORT3 entries, and for SSST Short1 to Short3 take SHORT2 to
            // SHORT4. The plain Short item is not touched by either offset method, and a method
            // not listed changes no check marks.
            switch (this.CalMethod)
            {
                case CalMethod.SOLT:
                case CalMethod.SOLX:
                    portXOpenFunc.ShowChecked = calMeasCollection[CalMeasurementType.OPEN].Measurement[portX].IsDone;
                    portXShortFunc.ShowChecked = calMeasCollection[CalMeasurementType.SHORT].Measurement[portX].IsDone;
                    portXLoadFunc.ShowChecked = calMeasCollection[CalMeasurementType.LOAD].Measurement[portX].IsDone;
                    portYOpenFunc.ShowChecked = calMeasCollection[CalMeasurementType.OPEN].Measurement[portY].IsDone;
                    portYShortFunc.ShowChecked = calMeasCollection[CalMeasurementType.SHORT].Measurement[portY].IsDone;
                    portYLoadFunc.ShowChecked = calMeasCollection[CalMeasurementType.LOAD].Measurement[portY].IsDone;
                    break;

                case CalMethod.SSLT:
                    portXShort1Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT2].Measurement[portX].IsDone;
                    portXShort2Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT3].Measurement[portX].IsDone;

                    portXLoadFunc.ShowChecked = calMeasCollection[CalMeasurementType.LOAD].Measurement[portX].IsDone;

                    portYShort1Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT2].Measurement[portY].IsDone;
                    portYShort2Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT3].Measurement[portY].IsDone;

                    portYLoadFunc.ShowChecked = calMeasCollection[CalMeasurementType.LOAD].Measurement[portY].IsDone;
                    break;

                case CalMethod.SSST:
                    portXShort1Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT2].Measurement[portX].IsDone;
                    portXShort2Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT3].Measurement[portX].IsDone;
                    portXShort3Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT4].Measurement[portX].IsDone;

                    portYShort1Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT2].Measurement[portY].IsDone;
                    portYShort2Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT3].Measurement[portY].IsDone;
                    portYShort3Func.ShowChecked = calMeasCollection[CalMeasurementType.SHORT4].Measurement[portY].IsDone;
                    break;
            }
        }
        #endregion SECONDARY_METHODS

        #region GUI STUFF

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit Dispose with
            // components present, then lets the base release its own resources.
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
            this.modifyCalSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.modifyCalSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portXConnectorLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXConnectorLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXOpenFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShortFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXMeasureStdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXLoadFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXLoadFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portYConnectorLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYConnectorLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYOpenFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShortFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShort1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShort2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShort3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYMeasureStdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYLoadFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYLoadFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.cancelFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Response ";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupSub,
            this.modifyCalSetupSubSeparator,
            this.modifyCalSetupGrpSeparator,
            this.portXConnectorLO,
            this.portXConnectorLOSeparator,
            this.portXOpenFunc,
            this.portXShortFunc,
            this.portXShort1Func,
            this.portXShort2Func,
            this.portXShort3Func,
            this.portXMeasureStdSeparator,
            this.portXLoadFunc,
            this.portXLoadFuncSeparator,
            this.portXGrpSeparator,
            this.portYConnectorLO,
            this.portYConnectorLOSeparator,
            this.portYOpenFunc,
            this.portYShortFunc,
            this.portYShort1Func,
            this.portYShort2Func,
            this.portYShort3Func,
            this.portYMeasureStdSeparator,
            this.portYLoadFunc,
            this.portYLoadFuncSeparator,
            this.portYGrpSeparator,
            this.doneFunc,
            this.doneFuncSeparator,
            this.cancelFunc});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1105);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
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
            this.modifyCalSetupSub.ShowChecked = false;
            this.modifyCalSetupSub.ShowHasSubMenu = true;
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
            // modifyCalSetupGrpSeparator
            // 
            this.modifyCalSetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifyCalSetupGrpSeparator.Name = "modifyCalSetupGrpSeparator";
            this.modifyCalSetupGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portXConnectorLO
            // 
            this.portXConnectorLO.ActiveItem = false;
            this.portXConnectorLO.AutoSize = false;
            this.portXConnectorLO.Enabled = false;
            this.portXConnectorLO.HasAssociatedTable = false;
            this.portXConnectorLO.Name = "portXConnectorLO";
            this.portXConnectorLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXConnectorLO.ParamLabel = "Port 1 Connector";
            this.portXConnectorLO.RadioGroupName = null;
            this.portXConnectorLO.RadioSelected = false;
            this.portXConnectorLO.Selection = "SMA (F) ";
            this.portXConnectorLO.ShowChecked = false;
            this.portXConnectorLO.ShowHasSubMenu = false;
            this.portXConnectorLO.Size = new System.Drawing.Size(198, 58);
            this.portXConnectorLO.SubMenuName = null;
            this.portXConnectorLO.TableName = null;
            this.portXConnectorLO.Text = "Port 1 Connector";
            this.portXConnectorLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXConnectorLOSeparator
            // 
            this.portXConnectorLOSeparator.Name = "portXConnectorLOSeparator";
            this.portXConnectorLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portXOpenFunc
            // 
            this.portXOpenFunc.ActiveItem = false;
            this.portXOpenFunc.AutoSize = false;
            this.portXOpenFunc.HasAssociatedTable = false;
            this.portXOpenFunc.Name = "portXOpenFunc";
            this.portXOpenFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXOpenFunc.ParamLabel = "Port 1 Open";
            this.portXOpenFunc.RadioGroupName = null;
            this.portXOpenFunc.RadioSelected = false;
            this.portXOpenFunc.Selection = "Green";
            this.portXOpenFunc.ShowChecked = false;
            this.portXOpenFunc.ShowHasSubMenu = false;
            this.portXOpenFunc.Size = new System.Drawing.Size(198, 58);
            this.portXOpenFunc.SubMenuName = null;
            this.portXOpenFunc.TableName = null;
            this.portXOpenFunc.Text = "Port 1 Open";
            this.portXOpenFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShortFunc
            // 
            this.portXShortFunc.ActiveItem = false;
            this.portXShortFunc.AutoSize = false;
            this.portXShortFunc.HasAssociatedTable = false;
            this.portXShortFunc.Name = "portXShortFunc";
            this.portXShortFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShortFunc.ParamLabel = "Port 1 Short";
            this.portXShortFunc.RadioGroupName = null;
            this.portXShortFunc.RadioSelected = false;
            this.portXShortFunc.Selection = "Yellow";
            this.portXShortFunc.ShowChecked = false;
            this.portXShortFunc.ShowHasSubMenu = false;
            this.portXShortFunc.Size = new System.Drawing.Size(198, 58);
            this.portXShortFunc.SubMenuName = null;
            this.portXShortFunc.TableName = null;
            this.portXShortFunc.Text = "Port 1 Short";
            this.portXShortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort1Func
            // 
            this.portXShort1Func.ActiveItem = false;
            this.portXShort1Func.AutoSize = false;
            this.portXShort1Func.HasAssociatedTable = false;
            this.portXShort1Func.Name = "portXShort1Func";
            this.portXShort1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort1Func.ParamLabel = "Port 1 Short1";
            this.portXShort1Func.RadioGroupName = null;
            this.portXShort1Func.RadioSelected = false;
            this.portXShort1Func.Selection = "Orange";
            this.portXShort1Func.ShowChecked = false;
            this.portXShort1Func.ShowHasSubMenu = false;
            this.portXShort1Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort1Func.SubMenuName = null;
            this.portXShort1Func.TableName = null;
            this.portXShort1Func.Text = "Port 1 Short1";
            this.portXShort1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort2Func
            // 
            this.portXShort2Func.ActiveItem = false;
            this.portXShort2Func.AutoSize = false;
            this.portXShort2Func.HasAssociatedTable = false;
            this.portXShort2Func.Name = "portXShort2Func";
            this.portXShort2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort2Func.ParamLabel = "Port 1 Short2";
            this.portXShort2Func.RadioGroupName = null;
            this.portXShort2Func.RadioSelected = false;
            this.portXShort2Func.Selection = "Orange";
            this.portXShort2Func.ShowChecked = false;
            this.portXShort2Func.ShowHasSubMenu = false;
            this.portXShort2Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort2Func.SubMenuName = null;
            this.portXShort2Func.TableName = null;
            this.portXShort2Func.Text = "Port 1 Short2";
            this.portXShort2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort3Func
            // 
            this.portXShort3Func.ActiveItem = false;
            this.portXShort3Func.AutoSize = false;
            this.portXShort3Func.HasAssociatedTable = false;
            this.portXShort3Func.Name = "portXShort3Func";
            this.portXShort3Func.NeedRedraw = true;
            this.portXShort3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort3Func.ParamLabel = "Port 1 Short3";
            this.portXShort3Func.RadioGroupName = null;
            this.portXShort3Func.RadioSelected = false;
            this.portXShort3Func.Selection = "Orange";
            this.portXShort3Func.ShowChecked = false;
            this.portXShort3Func.ShowHasSubMenu = false;
            this.portXShort3Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort3Func.SubMenuName = null;
            this.portXShort3Func.TableName = null;
            this.portXShort3Func.Text = "Port 1 Short3";
            this.portXShort3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXMeasureStdSeparator
            // 
            this.portXMeasureStdSeparator.Name = "portXMeasureStdSeparator";
            this.portXMeasureStdSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portXLoadFunc
            // 
            this.portXLoadFunc.ActiveItem = false;
            this.portXLoadFunc.AutoSize = false;
            this.portXLoadFunc.HasAssociatedTable = false;
            this.portXLoadFunc.Name = "portXLoadFunc";
            this.portXLoadFunc.NeedRedraw = true;
            this.portXLoadFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXLoadFunc.ParamLabel = "Port 1 Load (Optional)";
            this.portXLoadFunc.RadioGroupName = null;
            this.portXLoadFunc.RadioSelected = false;
            this.portXLoadFunc.Selection = "Red";
            this.portXLoadFunc.ShowChecked = false;
            this.portXLoadFunc.ShowHasSubMenu = false;
            this.portXLoadFunc.Size = new System.Drawing.Size(198, 58);
            this.portXLoadFunc.SubMenuName = null;
            this.portXLoadFunc.TableName = null;
            this.portXLoadFunc.Text = "Port 1 Load (Optional)";
            this.portXLoadFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXLoadFuncSeparator
            // 
            this.portXLoadFuncSeparator.Name = "portXLoadFuncSeparator";
            this.portXLoadFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portXGrpSeparator
            // 
            this.portXGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.portXGrpSeparator.Name = "portXGrpSeparator";
            this.portXGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portYConnectorLO
            // 
            this.portYConnectorLO.ActiveItem = false;
            this.portYConnectorLO.AutoSize = false;
            this.portYConnectorLO.HasAssociatedTable = false;
            this.portYConnectorLO.Name = "portYConnectorLO";
            this.portYConnectorLO.NeedRedraw = true;
            this.portYConnectorLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYConnectorLO.ParamLabel = "Port 2 Connector";
            this.portYConnectorLO.RadioGroupName = null;
            this.portYConnectorLO.RadioSelected = false;
            this.portYConnectorLO.Selection = "SMA (M)";
            this.portYConnectorLO.ShowChecked = false;
            this.portYConnectorLO.ShowHasSubMenu = false;
            this.portYConnectorLO.Size = new System.Drawing.Size(198, 58);
            this.portYConnectorLO.SubMenuName = null;
            this.portYConnectorLO.TableName = null;
            this.portYConnectorLO.Text = "Port 2 Connector";
            this.portYConnectorLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYConnectorLOSeparator
            // 
            this.portYConnectorLOSeparator.Name = "portYConnectorLOSeparator";
            this.portYConnectorLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portYOpenFunc
            // 
            this.portYOpenFunc.ActiveItem = false;
            this.portYOpenFunc.AutoSize = false;
            this.portYOpenFunc.HasAssociatedTable = false;
            this.portYOpenFunc.Name = "portYOpenFunc";
            this.portYOpenFunc.NeedRedraw = true;
            this.portYOpenFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYOpenFunc.ParamLabel = "Port 2 Open";
            this.portYOpenFunc.RadioGroupName = null;
            this.portYOpenFunc.RadioSelected = false;
            this.portYOpenFunc.Selection = "Green";
            this.portYOpenFunc.ShowChecked = false;
            this.portYOpenFunc.ShowHasSubMenu = false;
            this.portYOpenFunc.Size = new System.Drawing.Size(198, 58);
            this.portYOpenFunc.SubMenuName = null;
            this.portYOpenFunc.TableName = null;
            this.portYOpenFunc.Text = "Port 2 Open";
            this.portYOpenFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShortFunc
            // 
            this.portYShortFunc.ActiveItem = false;
            this.portYShortFunc.AutoSize = false;
            this.portYShortFunc.HasAssociatedTable = false;
            this.portYShortFunc.Name = "portYShortFunc";
            this.portYShortFunc.NeedRedraw = true;
            this.portYShortFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShortFunc.ParamLabel = "Port 2 Short";
            this.portYShortFunc.RadioGroupName = null;
            this.portYShortFunc.RadioSelected = false;
            this.portYShortFunc.Selection = "Yellow";
            this.portYShortFunc.ShowChecked = false;
            this.portYShortFunc.ShowHasSubMenu = false;
            this.portYShortFunc.Size = new System.Drawing.Size(198, 58);
            this.portYShortFunc.SubMenuName = null;
            this.portYShortFunc.TableName = null;
            this.portYShortFunc.Text = "Port 2 Short";
            this.portYShortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShort1Func
            // 
            this.portYShort1Func.ActiveItem = false;
            this.portYShort1Func.AutoSize = false;
            this.portYShort1Func.HasAssociatedTable = false;
            this.portYShort1Func.Name = "portYShort1Func";
            this.portYShort1Func.NeedRedraw = true;
            this.portYShort1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShort1Func.ParamLabel = "Port 2 Short1";
            this.portYShort1Func.RadioGroupName = null;
            this.portYShort1Func.RadioSelected = false;
            this.portYShort1Func.Selection = "Orange";
            this.portYShort1Func.ShowChecked = false;
            this.portYShort1Func.ShowHasSubMenu = false;
            this.portYShort1Func.Size = new System.Drawing.Size(198, 58);
            this.portYShort1Func.SubMenuName = null;
            this.portYShort1Func.TableName = null;
            this.portYShort1Func.Text = "Port 2 Short1";
            this.portYShort1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShort2Func
            // 
            this.portYShort2Func.ActiveItem = false;
            this.portYShort2Func.AutoSize = false;
            this.portYShort2Func.HasAssociatedTable = false;
            this.portYShort2Func.Name = "portYShort2Func";
            this.portYShort2Func.NeedRedraw = true;
            this.portYShort2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShort2Func.ParamLabel = "Port 2 Short2";
            this.portYShort2Func.RadioGroupName = null;
            this.portYShort2Func.RadioSelected = false;
            this.portYShort2Func.Selection = "Orange";
            this.portYShort2Func.ShowChecked = false;
            this.portYShort2Func.ShowHasSubMenu = false;
            this.portYShort2Func.Size = new System.Drawing.Size(198, 58);
            this.portYShort2Func.SubMenuName = null;
            this.portYShort2Func.TableName = null;
            this.portYShort2Func.Text = "Port 2 Short2";
            this.portYShort2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShort3Func
            // 
            this.portYShort3Func.ActiveItem = false;
            this.portYShort3Func.AutoSize = false;
            this.portYShort3Func.HasAssociatedTable = false;
            this.portYShort3Func.Name = "portYShort3Func";
            this.portYShort3Func.NeedRedraw = true;
            this.portYShort3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShort3Func.ParamLabel = "Port 2 Short3";
            this.portYShort3Func.RadioGroupName = null;
            this.portYShort3Func.RadioSelected = false;
            this.portYShort3Func.Selection = "";
            this.portYShort3Func.ShowChecked = false;
            this.portYShort3Func.ShowHasSubMenu = false;
            this.portYShort3Func.Size = new System.Drawing.Size(198, 58);
            this.portYShort3Func.SubMenuName = null;
            this.portYShort3Func.TableName = null;
            this.portYShort3Func.Text = "Port 2 Short3";
            this.portYShort3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYMeasureStdSeparator
            // 
            this.portYMeasureStdSeparator.Name = "portYMeasureStdSeparator";
            this.portYMeasureStdSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portYLoadFunc
            // 
            this.portYLoadFunc.ActiveItem = false;
            this.portYLoadFunc.AutoSize = false;
            this.portYLoadFunc.HasAssociatedTable = false;
            this.portYLoadFunc.Name = "portYLoadFunc";
            this.portYLoadFunc.NeedRedraw = true;
            this.portYLoadFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYLoadFunc.ParamLabel = "Port 2 Load (Optional)";
            this.portYLoadFunc.RadioGroupName = null;
            this.portYLoadFunc.RadioSelected = false;
            this.portYLoadFunc.Selection = "Red";
            this.portYLoadFunc.ShowChecked = false;
            this.portYLoadFunc.ShowHasSubMenu = false;
            this.portYLoadFunc.Size = new System.Drawing.Size(198, 58);
            this.portYLoadFunc.SubMenuName = null;
            this.portYLoadFunc.TableName = null;
            this.portYLoadFunc.Text = "Port 2 Load (Optional)";
            this.portYLoadFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYLoadFuncSeparator
            // 
            this.portYLoadFuncSeparator.Name = "portYLoadFuncSeparator";
            this.portYLoadFuncSeparator.Size = new System.Drawing.Size(179, 6);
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
            this.doneFunc.ShowChecked = false;
            this.doneFunc.ShowHasSubMenu = false;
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
            // portYGrpSeparator
            // 
            this.portYGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.portYGrpSeparator.Name = "portYGrpSeparator";
            this.portYGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // cancelFunc
            // 
            this.cancelFunc.ActiveItem = false;
            this.cancelFunc.AutoSize = false;
            this.cancelFunc.HasAssociatedTable = false;
            this.cancelFunc.Name = "cancelFunc";
            this.cancelFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cancelFunc.ParamLabel = "Abort Cal";
            this.cancelFunc.RadioGroupName = null;
            this.cancelFunc.RadioSelected = false;
            this.cancelFunc.ShowChecked = false;
            this.cancelFunc.ShowHasSubMenu = false;
            this.cancelFunc.Size = new System.Drawing.Size(198, 58);
            this.cancelFunc.SubMenuName = null;
            this.cancelFunc.TableName = null;
            this.cancelFunc.Text = "Cancel";
            this.cancelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RFCalPerformTwoPortReflectionResponseMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformTwoPortReflectionResponseMenu";
            this.Name = "RFCalPerformTwoPortReflectionResponseMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Response ";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #endregion GUI STUFF

        #region DATA MEMBERS
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion DATA MEMBERS
    }
}
