/*
 * Runs the right-click menu for a two-port reflection calibration, in which two rows, X and Y,
 * each offer the standards to measure on one port. The BaseRFCalPerform overrides relabel each row
 * by its port number, choose which standard items are visible for CalMethod, fill connector and
 * standard text, and tick items whose measurements are done. Clicks come back through
 * HandleSubClick, which matches the item's Name and then starts a measurement through
 * MTCalibrator, completes the calibration or aborts it. Several overrides write the same items'
 * Visible, Selection and ShowChecked, so the last call to run decides what the menu shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Reflection both ports menu.
    /// </summary>
    public partial class RFCalPerformReflectionBothPortsMenu : BaseRFCalPerform
    {
        /// <summary>
        /// Port X open function.
        /// </summary>
        private SelectionRMenuItem portXOpenFunc;

        /// <summary>
        /// Port X open function separator.
        /// </summary>
        private ToolStripSeparator portXOpenFuncSeparator;

        /// <summary>
        /// Port X short function.
        /// </summary>
        private SelectionRMenuItem portXShortFunc;

        /// <summary>
        /// Port X short function separator.
        /// </summary>
        private ToolStripSeparator portXShortFuncSeparator;

        /// <summary>
        /// Port X load function.
        /// </summary>
        private SelectionRMenuItem portXLoadFunc;

        /// <summary>
        /// Port X load separator.
        /// </summary>
        private ToolStripSeparator portXLoadSeparator;

        /// <summary>
        /// Port X group separator.
        /// </summary>
        private GroupSeparator portXGroupSeparator;

        /// <summary>
        /// Port Y open function.
        /// </summary>
        private SelectionRMenuItem portYOpenFunc;

        /// <summary>
        /// Port Y open function separator.
        /// </summary>
        private ToolStripSeparator portYOpenFuncSeparator;

        /// <summary>
        /// Port Y short function.
        /// </summary>
        private SelectionRMenuItem portYShortFunc;

        /// <summary>
        /// Port Y short function separator.
        /// </summary>
        private ToolStripSeparator portYShortFuncSeparator;

        /// <summary>
        /// Port Y load function.
        /// </summary>
        private SelectionRMenuItem portYLoadFunc;

        /// <summary>
        /// Port Y load function separator.
        /// </summary>
        private ToolStripSeparator portYLoadFuncSeparator;

        /// <summary>
        /// Measure group separator.
        /// </summary>
        private GroupSeparator measureGrpSeparator;

        /// <summary>
        /// Cancel function.
        /// </summary>
        private SubRMenuItem cancelFunc;

        /// <summary>
        /// Cancel function separator.
        /// </summary>
        private ToolStripSeparator cancelFuncSeparator;

        /// <summary>
        /// Done function.
        /// </summary>
        private SubRMenuItem doneFunc;

        /// <summary>
        /// Done function separator.
        /// </summary>
        private ToolStripSeparator doneFuncSeparator;

        /// <summary>
        /// Port X short1 function.
        /// </summary>
        private SelectionRMenuItem portXShort1Func;

        /// <summary>
        /// Port X short1 function separator.
        /// </summary>
        private ToolStripSeparator portXShort1FuncSeparator;

        /// <summary>
        /// Port X short2 function.
        /// </summary>
        private SelectionRMenuItem portXShort2Func;

        /// <summary>
        /// Port X short2 function separator.
        /// </summary>
        private ToolStripSeparator portXShort2FuncSeparator;

        /// <summary>
        /// Port X short3 function.
        /// </summary>
        private SelectionRMenuItem portXShort3Func;

        /// <summary>
        /// Port X short3 function separator.
        /// </summary>
        private ToolStripSeparator portXShort3FuncSeparator;

        /// <summary>
        /// Port Y short1 function.
        /// </summary>
        private SelectionRMenuItem portYShort1Func;

        /// <summary>
        /// Port Y short1 function separator.
        /// </summary>
        private ToolStripSeparator portYShort1FuncSeparator;

        /// <summary>
        /// Port Y short2 function.
        /// </summary>
        private SelectionRMenuItem portYShort2Func;

        /// <summary>
        /// Port Y short2 function separator.
        /// </summary>
        private ToolStripSeparator portYShort2FuncSeparator;

        /// <summary>
        /// Port Y short3 function.
        /// </summary>
        private SelectionRMenuItem portYShort3Func;

        /// <summary>
        /// Port Y short3 function separator.
        /// </summary>
        private ToolStripSeparator portYShort3FuncSeparator;

        /// <summary>
        /// Modify calibration setup menu.
        /// </summary>
        private SubRMenuItem modifyCalSetupSub;

        /// <summary>
        /// Modify calibration setup menu separator.
        /// </summary>
        private ToolStripSeparator modifyCalSetupSubSeparator;

        /// <summary>
        /// Modify setup group separator.
        /// </summary>
        private GroupSeparator modifySetupGrpSeparator;

        /// <summary>
        /// Sliding load submenu.
        /// </summary>
        private SubRMenuItem slidingLoadSub;

        /// <summary>
        /// Sliding load submenu separator.
        /// </summary>
        private ToolStripSeparator slidingLoadSubSeparator;

        /// <summary>
        /// Port X connector.
        /// </summary>
        private SelectionRMenuItem portXConnectorLO;

        /// <summary>
        /// Port X connector separator.
        /// </summary>
        private ToolStripSeparator portXConnectorLOSeparator;

        /// <summary>
        /// Port Y connector.
        /// </summary>
        private SelectionRMenuItem portYConnectorLO;

        /// <summary>
        /// Port Y connector separator.
        /// </summary>
        private ToolStripSeparator portYConnectorLOSeparator;

        /// <summary>
        /// Required variable for the Windows Form Designer.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the RFCalPerformReflectionBothPortsMenu class.
        /// </summary>
        public RFCalPerformReflectionBothPortsMenu()
        {
            // Must run first, because it creates every item and separator field, and the
            // assignments below would hit null fields if moved above it. It also adds the items to
            // rMenuStrip in display order: setup, the X row, the Y row, sliding loads, then Done
            // and Cancel.
            InitializeComponent();
            // Replaces the one-line "Modify Cal Setup" text set in InitializeComponent with a
            // two-line label, split by Environment.NewLine so the text breaks after "Modify".
            modifyCalSetupSub.ParamLabel = "Modify" + Environment.NewLine + "Cal Setup";

            // The connector items only show the text that AssignConnectorType writes into
            // Selection. While disabled they cannot be clicked, and HandleSubClick has no case for
            // their names either.
            portXConnectorLO.Enabled = false;
            portYConnectorLO.Enabled = false;
        }

        /// <summary>
        /// Measurement sequence as soon as it clicks on X function.
        /// </summary>
        /// <param name="item">The right-click menu item.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // The item's Name is the dispatch key, and it matches the Name string set on each item
            // in InitializeComponent. If an item's Name changes without the matching case below
            // changing too, its click falls to the default and does nothing.
            string tag = item.Name;

            // Any exception from the measurement or completion calls is caught and only written to
            // the console. A failed measurement therefore leaves its item's tick cleared until
            // SetMeasureComplete or a Set...Complete override sets it again.
            try
            {
                switch (tag)
                {
                    // Each measurement case first clears the item's tick, so a standard being
                    // measured again shows as not done until a completion override ticks it. It
                    // then asks MTCalibrator to measure that standard on the row's port. For
                    // example, with PortY set to PortZ, the Y row's load item measures the load on
                    // the port labelled "Port 3".
                    case "portXOpenFunc":
                        portXOpenFunc.ShowChecked = false;
                        // The port passed here is the PortX property that updatePortXLabel uses
                        // to number the label.
                        MTCalibrator.MeasureOpen(PortX);
                        break;
                    case "portXShortFunc":
                        portXShortFunc.ShowChecked = false;
                        MTCalibrator.MeasureShort(PortX);
                        break;
                    // The offset-short cases call the numbered MeasureOffsetShort method that
                    // matches the item, so Short1, Short2 and Short3 must stay paired with methods
                    // 1, 2 and 3 on both rows.
                    case "portXShort1Func":
                        portXShort1Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort1(PortX);
                        break;
                    case "portXShort2Func":
                        portXShort2Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort2(PortX);
                        break;
                    case "portXShort3Func":
                        portXShort3Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort3(PortX);
                        break;
                    case "portXLoadFunc":
                        portXLoadFunc.ShowChecked = false;
                        MTCalibrator.MeasureLoad(PortX);
                        break;
                    case "portYOpenFunc":
                        portYOpenFunc.ShowChecked = false;
                        MTCalibrator.MeasureOpen(PortY);
                        break;
                    case "portYShortFunc":
                        portYShortFunc.ShowChecked = false;
                        MTCalibrator.MeasureShort(PortY);
                        break;
                    case "portYShort1Func":
                        portYShort1Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort1(PortY);
                        break;
                    case "portYShort2Func":
                        portYShort2Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort2(PortY);
                        break;
                    case "portYShort3Func":
                        portYShort3Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort3(PortY);
                        break;
                    case "portYLoadFunc":
                        portYLoadFunc.ShowChecked = false;
                        MTCalibrator.MeasureLoad(PortY);
                        break;

                    // Done reaches here only while SetDoneFunc has left it enabled, because a
                    // disabled item cannot be clicked.
                    case "doneFunc":
                        SetCalComplete();
                        break;
                    // Cancel is never disabled by this class, so AbortCal can be reached at any
                    // point in the measurement sequence.
                    case "cancelFunc":
                        AbortCal();
                        break;
                    // Names with no case, such as the Modify Cal Setup and Sliding Loads submenu
                    // items, do nothing here. SendCommit is still set in the finally block.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is written. The exception type and stack trace are not kept,
                // and the menu itself shows nothing.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs on every path, including unmatched names and caught exceptions, so
                // SendCommit is true after any click that reaches this method.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Right click menu update the port label of the
        /// measurement section.
        /// </summary>
        protected override void updatePortLabel()
        {
            // The two updates touch separate items, so their order does not matter. Each leaves
            // its row's labels unchanged when its port has no matching case.
            updatePortXLabel();
            updatePortYLabel();
        }

        /// <summary>
        /// Display current setup in the 
        /// visible mode in measure right
        /// click menu.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            // Each case sets Visible on every standard item and separator in both rows, so
            // switching methods cannot leave a previous method's item on screen. Any other method
            // falls to the default and keeps the current visibility. SetSlidingLoadEntry also
            // writes the load items, so whichever of the two runs later decides whether load
            // shows.
            switch (CalMethod)
            {
                // TRL and TSOL share one layout: open, short and load on each port, with the three
                // offset shorts hidden.
                case MTEnum.CalMethod.TRL:
                case MTEnum.CalMethod.TSOL:
                    portXShortFunc.Visible = true;
                    portXShortFuncSeparator.Visible = true;
                    portXOpenFunc.Visible = true;
                    portXOpenFuncSeparator.Visible = true;
                    portXLoadFunc.Visible = true;
                    portXLoadSeparator.Visible = true;
                    portXShort1Func.Visible = false;
                    portXShort1FuncSeparator.Visible = false;
                    portXShort2Func.Visible = false;
                    portXShort2FuncSeparator.Visible = false;
                    portXShort3Func.Visible = false;
                    portXShort3FuncSeparator.Visible = false;

                    portYShortFunc.Visible = true;
                    portYShortFuncSeparator.Visible = true;
                    portYOpenFunc.Visible = true;
                    portYOpenFuncSeparator.Visible = true;
                    portYLoadFunc.Visible = true;
                    portYLoadFuncSeparator.Visible = true;
                    portYShort1Func.Visible = false;
                    portYShort1FuncSeparator.Visible = false;
                    portYShort2Func.Visible = false;
                    portYShort2FuncSeparator.Visible = false;
                    portYShort3Func.Visible = false;
                    portYShort3FuncSeparator.Visible = false;
                    break;
                // TSSLT uses two offset shorts and a load on each port. The plain open, the plain
                // short and the third offset short are hidden.
                case MTEnum.CalMethod.TSSLT:
                    portXShortFunc.Visible = false;
                    portXShortFuncSeparator.Visible = false;
                    portXOpenFunc.Visible = false;
                    portXOpenFuncSeparator.Visible = false;
                    portXLoadFunc.Visible = true;
                    portXLoadSeparator.Visible = true;
                    portXShort1Func.Visible = true;
                    portXShort1FuncSeparator.Visible = true;
                    portXShort2Func.Visible = true;
                    portXShort2FuncSeparator.Visible = true;
                    portXShort3Func.Visible = false;
                    portXShort3FuncSeparator.Visible = false;

                    portYShortFunc.Visible = false;
                    portYShortFuncSeparator.Visible = false;
                    portYOpenFunc.Visible = false;
                    portYOpenFuncSeparator.Visible = false;
                    portYLoadFunc.Visible = true;
                    portYLoadFuncSeparator.Visible = true;
                    portYShort1Func.Visible = true;
                    portYShort1FuncSeparator.Visible = true;
                    portYShort2Func.Visible = true;
                    portYShort2FuncSeparator.Visible = true;
                    portYShort3Func.Visible = false;
                    portYShort3FuncSeparator.Visible = false;
                    break;
                // TSSSLX uses three offset shorts and no load, so every load, open and plain short
                // item is hidden in both rows.
                case MTEnum.CalMethod.TSSSLX:
                    portXShortFunc.Visible = false;
                    portXShortFuncSeparator.Visible = false;
                    portXOpenFunc.Visible = false;
                    portXOpenFuncSeparator.Visible = false;
                    portXLoadFunc.Visible = false;
                    portXLoadSeparator.Visible = false;
                    portXShort1Func.Visible = true;
                    portXShort1FuncSeparator.Visible = true;
                    portXShort2Func.Visible = true;
                    portXShort2FuncSeparator.Visible = true;
                    portXShort3Func.Visible = true;
                    portXShort3FuncSeparator.Visible = true;

                    portYShortFunc.Visible = false;
                    portYShortFuncSeparator.Visible = false;
                    portYOpenFunc.Visible = false;
                    portYOpenFuncSeparator.Visible = false;
                    portYLoadFunc.Visible = false;
                    portYLoadFuncSeparator.Visible = false;
                    portYShort1Func.Visible = true;
                    portYShort1FuncSeparator.Visible = true;
                    portYShort2Func.Visible = true;
                    portYShort2FuncSeparator.Visible = true;
                    portYShort3Func.Visible = true;
                    portYShort3FuncSeparator.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Select the connector type for each
        /// port.
        /// </summary>
        protected override void AssignConnectorType()
        {
            // Both rows get their connector text from GetConnectorString with the same CalMethod
            // and LineType, differing only in the port. Until this runs, the rows keep the text
            // set in InitializeComponent, "SMA (F)" and "SMA (M)".
            portXConnectorLO.Selection = GetConnectorString(PortX, CalMethod, LineType);
            portYConnectorLO.Selection = GetConnectorString(PortY, CalMethod, LineType);
        }

        /// <summary>
        /// Select the connector type either for port X or
        /// port Y.
        /// </summary>
        /// <param name="guiPort">The GUI port value.</param>
        protected override void AssignConnectorType(GUIEnum.GUIPort guiPort)
        {
            // Any guiPort other than PortX updates the Y row, so only the X/not-X distinction
            // matters here.
            if (guiPort == GUIEnum.GUIPort.PortX)
            {
                portXConnectorLO.Selection = GetConnectorString(PortX, CalMethod, LineType);
            }
            else
            {
                portYConnectorLO.Selection = GetConnectorString(PortY, CalMethod, LineType);
            }
        }

        /// <summary>
        /// Hide / show sliding load depending on
        /// what value is chosen.
        /// </summary>
        /// <param name="type">The type of load chosen.</param>
        protected override void SetSlidingLoadEntry(MTEnum.LoadType type)
        {
            // TSSSLX has no load standard. The sliding load submenu and both load items are hidden
            // whatever type is passed, which matches the TSSSLX layout in
            // SetVisibleMeasurementSelection.
            if (CalMethod == MTEnum.CalMethod.TSSSLX)
            {
                slidingLoadSub.Visible = false;
                slidingLoadSubSeparator.Visible = false;
                portXLoadFunc.Visible = false;
                portXLoadSeparator.Visible = false;
                portYLoadFunc.Visible = false;
                portYLoadFuncSeparator.Visible = false;
            }
            else
            {
                // A single load hides only the sliding load submenu. The load items keep the
                // visibility that SetVisibleMeasurementSelection or an earlier call gave them.
                if (type == MTEnum.LoadType.Single)
                {
                    slidingLoadSub.Visible = false;
                    slidingLoadSubSeparator.Visible = false;
                }
                else
                {
                    // For any other load type the submenu is shown. Each row's plain load item
                    // stays visible only when CheckIfLoadReqWSlidingLoad returns true for that
                    // row's port and the current method. The ports are checked separately, so one
                    // row can show its load item while the other hides it.
                    slidingLoadSub.Visible = true;
                    slidingLoadSubSeparator.Visible = true;

                    if (CheckIfLoadReqWSlidingLoad(PortX, CalMethod))
                    {
                        portXLoadFunc.Visible = true;
                        portXLoadSeparator.Visible = true;
                    }
                    else
                    {
                        portXLoadFunc.Visible = false;
                        portXLoadSeparator.Visible = false;
                    }

                    if (CheckIfLoadReqWSlidingLoad(PortY, CalMethod))
                    {
                        portYLoadFunc.Visible = true;
                        portYLoadFuncSeparator.Visible = true;
                    }
                    else
                    {
                        portYLoadFunc.Visible = false;
                        portYLoadFuncSeparator.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Assign the model color.
        /// </summary>
        /// <param name="method">The calibration method.</param>
        protected override void AssignModelColor(MTEnum.CalMethod method)
        {
            // Writes the standard text into Selection only for the items the given method uses.
            // Items belonging to other methods keep whatever Selection they had, and any other
            // method changes nothing. The method comes from the parameter, not from CalMethod.
            switch (method)
            {
                case MTEnum.CalMethod.TRL:
                case MTEnum.CalMethod.TSOL:
                    portXShortFunc.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Short);
                    portXLoadFunc.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Load);
                    portXOpenFunc.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Open);
                    portYShortFunc.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Short);
                    portYLoadFunc.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Load);
                    portYOpenFunc.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Open);
                    break;
                // TSSLT fills short1, short2 and load. The short3 and plain open and short items
                // keep their earlier Selection.
                case MTEnum.CalMethod.TSSLT:
                    portXShort1Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Short1);
                    portXShort2Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Short2);
                    portXLoadFunc.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Load);

                    portYShort1Func.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Short1);
                    portYShort2Func.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Short2);
                    portYLoadFunc.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Load);
                    break;
                // TSSSLX has no load, so the load items' Selection is left untouched.
                case MTEnum.CalMethod.TSSSLX:
                    portXShort1Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Short1);
                    portXShort2Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Short2);
                    portXShort3Func.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.Short3);

                    portYShort1Func.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Short1);
                    portYShort2Func.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Short2);
                    portYShort3Func.Selection = GetStandardColor(PortY, method, MTEnum.CalStandardModel.Short3);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Update port X terminology for the menu.
        /// </summary>
        protected override void updatePortXLabel()
        {
            // Maps the X row's port to a one-based label: PortX gives "Port 1", PortY "Port 2",
            // PortZ "Port 3" and PortA "Port 4". Any other value keeps the previous labels. The
            // row can stand for any of the four ports, so setting PortX to PortZ makes this row
            // read "Port 3 Load", "Port 3 Open" and so on.
            switch (PortX)
            {
                case MTEnum.PortNumberEnum.PortX:
                    portXLoadFunc.ParamLabel = "Port 1 Load";
                    portXOpenFunc.ParamLabel = "Port 1 Open";
                    portXShort1Func.ParamLabel = "Port 1 Short1";
                    portXShort2Func.ParamLabel = "Port 1 Short2";
                    portXShort3Func.ParamLabel = "Port 1 Short3";
                    portXShortFunc.ParamLabel = "Port 1 Short";
                    portXConnectorLO.ParamLabel = "Port 1 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortY:
                    portXLoadFunc.ParamLabel = "Port 2 Load";
                    portXOpenFunc.ParamLabel = "Port 2 Open";
                    portXShort1Func.ParamLabel = "Port 2 Short1";
                    portXShort2Func.ParamLabel = "Port 2 Short2";
                    portXShort3Func.ParamLabel = "Port 2 Short3";
                    portXShortFunc.ParamLabel = "Port 2 Short";
                    portXConnectorLO.ParamLabel = "Port 2 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortZ:
                    portXLoadFunc.ParamLabel = "Port 3 Load";
                    portXOpenFunc.ParamLabel = "Port 3 Open";
                    portXShort1Func.ParamLabel = "Port 3 Short1";
                    portXShort2Func.ParamLabel = "Port 3 Short2";
                    portXShort3Func.ParamLabel = "Port 3 Short3";
                    portXShortFunc.ParamLabel = "Port 3 Short";
                    portXConnectorLO.ParamLabel = "Port 3 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortA:
                    portXLoadFunc.ParamLabel = "Port 4 Load";
                    portXOpenFunc.ParamLabel = "Port 4 Open";
                    portXShort1Func.ParamLabel = "Port 4 Short1";
                    portXShort2Func.ParamLabel = "Port 4 Short2";
                    portXShort3Func.ParamLabel = "Port 4 Short3";
                    portXShortFunc.ParamLabel = "Port 4 Short";
                    portXConnectorLO.ParamLabel = "Port 4 Connector";
                    break;
            }
        }

        /// <summary>
        /// Update the port Y label for the right click menu.
        /// </summary>
        protected override void updatePortYLabel()
        {
            // Uses the same mapping as updatePortXLabel, keyed on PortY, for the Y row. For
            // example, PortY set to PortA gives "Port 4 Short1" and "Port 4 Connector".
            switch (PortY)
            {
                case MTEnum.PortNumberEnum.PortX:
                    portYLoadFunc.ParamLabel = "Port 1 Load";
                    portYOpenFunc.ParamLabel = "Port 1 Open";
                    portYShort1Func.ParamLabel = "Port 1 Short1";
                    portYShort2Func.ParamLabel = "Port 1 Short2";
                    portYShort3Func.ParamLabel = "Port 1 Short3";
                    portYShortFunc.ParamLabel = "Port 1 Short";
                    portYConnectorLO.ParamLabel = "Port 1 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortY:
                    portYLoadFunc.ParamLabel = "Port 2 Load";
                    portYOpenFunc.ParamLabel = "Port 2 Open";
                    portYShort1Func.ParamLabel = "Port 2 Short1";
                    portYShort2Func.ParamLabel = "Port 2 Short2";
                    portYShort3Func.ParamLabel = "Port 2 Short3";
                    portYShortFunc.ParamLabel = "Port 2 Short";
                    portYConnectorLO.ParamLabel = "Port 2 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortZ:
                    portYLoadFunc.ParamLabel = "Port 3 Load";
                    portYOpenFunc.ParamLabel = "Port 3 Open";
                    portYShort1Func.ParamLabel = "Port 3 Short1";
                    portYShort2Func.ParamLabel = "Port 3 Short2";
                    portYShort3Func.ParamLabel = "Port 3 Short3";
                    portYShortFunc.ParamLabel = "Port 3 Short";
                    portYConnectorLO.ParamLabel = "Port 3 Connector";
                    break;
                case MTEnum.PortNumberEnum.PortA:
                    portYLoadFunc.ParamLabel = "Port 4 Load";
                    portYOpenFunc.ParamLabel = "Port 4 Open";
                    portYShort1Func.ParamLabel = "Port 4 Short1";
                    portYShort2Func.ParamLabel = "Port 4 Short2";
                    portYShort3Func.ParamLabel = "Port 4 Short3";
                    portYShortFunc.ParamLabel = "Port 4 Short";
                    portYConnectorLO.ParamLabel = "Port 4 Connector";
                    break;
            }
        }

        #region SET VALUES

        /// <summary>
        /// Enable the done function for GUI (when all measurement
        /// are done. Else it is grayout.
        /// </summary>
        /// <param name="done">Done parameter to set.</param>
        protected override void SetDoneFunc(bool done)
        {
            // This flag is the only gate on HandleSubClick's doneFunc case. The value both enables
            // and disables, so passing false greys Done out again.
            doneFunc.Enabled = done;
        }

        /// <summary>
        /// Display short, open or load measurement completed
        /// for the given port (SOL).
        /// </summary>
        /// <param name="type">The calibration measurement type.</param>
        /// <param name="done">Calibration measurements completed.</param>
        /// <param name="port">The GUI port.</param>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Only the three SOL types change a tick. Other measurement types, and any port other
            // than PortX or PortY, are ignored. done both sets and clears, so passing false
            // removes a tick.
            if (port == GUIEnum.GUIPort.PortX)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.Load:
                        portXLoadFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.Open:
                        portXOpenFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.Short:
                        portXShortFunc.ShowChecked = done;
                        break;
                }
            }
            else if (port == GUIEnum.GUIPort.PortY)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.Load:
                        portYLoadFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.Open:
                        portYOpenFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.Short:
                        portYShortFunc.ShowChecked = done;
                        break;
                }
            }
        }

        /// <summary>
        /// Display short1, short2 or load measurement completed
        /// for the given port (SSLT).
        /// </summary>
        /// <param name="type">The calibration measurement type.</param>
        /// <param name="done">Calibration measurement completed.</param>
        /// <param name="port">The GUI port.</param>
        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Handles only the TSSLT standards. OffsetShort3, Open and Short are ignored here even
            // though those items exist, and so is any port other than PortX or PortY.
            if (port == GUIEnum.GUIPort.PortX)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.Load:
                        portXLoadFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OffsetShort1:
                        portXShort1Func.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OffsetShort2:
                        portXShort2Func.ShowChecked = done;
                        break;
                }
            }
            else if (port == GUIEnum.GUIPort.PortY)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.Load:
                        portYLoadFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OffsetShort1:
                        portYShort1Func.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OffsetShort2:
                        portYShort2Func.ShowChecked = done;
                        break;
                }
            }
        }

        /// <summary>
        /// Display short1, short2 or short3 measurement completed
        /// for the given port (SSST).
        /// </summary>
        /// <param name="type">The calibration measurement type.</param>
        /// <param name="done">Calibration measurement completed.</param>
        /// <param name="port">The GUI port.</param>
        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Handles the three offset shorts used by TSSSLX. Load and the plain standards are
            // ignored, and so is any port other than PortX or PortY.
            if (port == GUIEnum.GUIPort.PortX)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.OffsetShort1:
                        portXShort1Func.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OffsetShort2:
                        portXShort2Func.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OffsetShort3:
                        portXShort3Func.ShowChecked = done;
                        break;
                }
            }
            else if (port == GUIEnum.GUIPort.PortY)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.OffsetShort1:
                        portYShort1Func.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OffsetShort2:
                        portYShort2Func.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.OffsetShort3:
                        portYShort3Func.ShowChecked = done;
                        break;
                }
            }
        }

        /// <summary>
        /// Update the check box when user completes a measurement.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // Casts the row ports to CalPort, which keeps the enum's underlying value, so the
            // table's per-port entries must use the same numbering as PortNumberEnum. The locals
            // PortA and PortB are the X and Y rows' ports, not the PortNumberEnum.PortA member.
            MTEnum.CalPort PortA = (MTEnum.CalPort)PortX;
            MTEnum.CalPort PortB = (MTEnum.CalPort)PortY;

            // The table is keyed by measurement type, and each entry holds per-port results. The
            // indexing below needs an entry for every type the current method reads, and within it
            // an entry for both ports.
            IDictionary<MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection>
                        measrmtTable = MTCalibrator.MeasurementsCompletedTable;

            // Re-reads IsDone for every standard the method uses, in both rows. Unlike the
            // Set...Complete overrides, this call restores all ticks at once, including those
            // HandleSubClick cleared. Items of other methods keep their ticks, and any other
            // method changes nothing.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.TRL:
                case MTEnum.CalMethod.TSOL:
                    // For TRL and TSOL, only Open, Short and Load are read. For example, if Load
                    // is done on the X row's port but not on the Y row's, only the X row's load
                    // item is ticked.
                    portXOpenFunc.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.Open].Measurement[PortA].IsDone;
                    portXShortFunc.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.Short].Measurement[PortA].IsDone;
                    portXLoadFunc.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.Load].Measurement[PortA].IsDone;

                    portYOpenFunc.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.Open].Measurement[PortB].IsDone;
                    portYShortFunc.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.Short].Measurement[PortB].IsDone;
                    portYLoadFunc.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.Load].Measurement[PortB].IsDone;
                    break;
                case MTEnum.CalMethod.TSSLT:
                    portXShort1Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort1].Measurement[PortA].IsDone;
                    portXShort2Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort2].Measurement[PortA].IsDone;
                    portXLoadFunc.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.Load].Measurement[PortA].IsDone;

                    portYShort1Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort1].Measurement[PortB].IsDone;
                    portYShort2Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort2].Measurement[PortB].IsDone;
                    portYLoadFunc.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.Load].Measurement[PortB].IsDone;
                    break;
                case MTEnum.CalMethod.TSSSLX:
                    // TSSSLX reads all three offset shorts and no load, so the load items' ticks
                    // are left as they were.
                    portXShort1Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort1].Measurement[PortA].IsDone;
                    portXShort2Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort2].Measurement[PortA].IsDone;
                    portXShort3Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort3].Measurement[PortA].IsDone;

                    portYShort1Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort1].Measurement[PortB].IsDone;
                    portYShort2Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort2].Measurement[PortB].IsDone;
                    portYShort3Func.ShowChecked = measrmtTable[MTEnum.CalMeasurementType.OffsetShort3].Measurement[PortB].IsDone;
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the Dispose() path and only when it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base class's cleanup runs whatever the value of disposing, after this class has
            // released its own container.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.portXOpenFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXOpenFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShortFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShortFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXLoadFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXLoadSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portYOpenFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYOpenFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYShortFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShortFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYLoadFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYLoadFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measureGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.cancelFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.cancelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShort1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShort2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShort3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXShort3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYShort1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShort1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYShort2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShort2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYShort3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYShort3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.modifyCalSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifySetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.slidingLoadSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.slidingLoadSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXConnectorLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portXConnectorLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYConnectorLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portYConnectorLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Refl. (Both)";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupSub,
            this.modifyCalSetupSubSeparator,
            this.modifySetupGrpSeparator,
            this.portXConnectorLO,
            this.portXConnectorLOSeparator,
            this.portXOpenFunc,
            this.portXOpenFuncSeparator,
            this.portXShortFunc,
            this.portXShortFuncSeparator,
            this.portXShort1Func,
            this.portXShort1FuncSeparator,
            this.portXShort2Func,
            this.portXShort2FuncSeparator,
            this.portXShort3Func,
            this.portXShort3FuncSeparator,
            this.portXLoadFunc,
            this.portXLoadSeparator,
            this.portXGroupSeparator,
            this.portYConnectorLO,
            this.portYConnectorLOSeparator,
            this.portYOpenFunc,
            this.portYOpenFuncSeparator,
            this.portYShortFunc,
            this.portYShortFuncSeparator,
            this.portYShort1Func,
            this.portYShort1FuncSeparator,
            this.portYShort2Func,
            this.portYShort2FuncSeparator,
            this.portYShort3Func,
            this.portYShort3FuncSeparator,
            this.portYLoadFunc,
            this.portYLoadFuncSeparator,
            this.slidingLoadSub,
            this.slidingLoadSubSeparator,
            this.measureGrpSeparator,
            this.doneFunc,
            this.doneFuncSeparator,
            this.cancelFunc,
            this.cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 1226);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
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
            this.portXOpenFunc.Selection = "SMA (F)/Green";
            this.portXOpenFunc.ShowChecked = false;
            this.portXOpenFunc.ShowHasSubMenu = false;
            this.portXOpenFunc.Size = new System.Drawing.Size(198, 58);
            this.portXOpenFunc.SubMenuName = null;
            this.portXOpenFunc.TableName = null;
            this.portXOpenFunc.Text = "Port 1 Open";
            this.portXOpenFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXOpenFuncSeparator
            // 
            this.portXOpenFuncSeparator.Name = "portXOpenFuncSeparator";
            this.portXOpenFuncSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.portXShortFunc.Selection = "SMA (F)";
            this.portXShortFunc.ShowChecked = false;
            this.portXShortFunc.ShowHasSubMenu = false;
            this.portXShortFunc.Size = new System.Drawing.Size(198, 58);
            this.portXShortFunc.SubMenuName = null;
            this.portXShortFunc.TableName = null;
            this.portXShortFunc.Text = "Port 1 Short";
            this.portXShortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShortFuncSeparator
            // 
            this.portXShortFuncSeparator.Name = "portXShortFuncSeparator";
            this.portXShortFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXLoadFunc
            // 
            this.portXLoadFunc.ActiveItem = false;
            this.portXLoadFunc.AutoSize = false;
            this.portXLoadFunc.HasAssociatedTable = false;
            this.portXLoadFunc.Name = "portXLoadFunc";
            this.portXLoadFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXLoadFunc.ParamLabel = "Port 1 Load";
            this.portXLoadFunc.RadioGroupName = null;
            this.portXLoadFunc.RadioSelected = false;
            this.portXLoadFunc.Selection = "SMA (F)";
            this.portXLoadFunc.ShowChecked = false;
            this.portXLoadFunc.ShowHasSubMenu = false;
            this.portXLoadFunc.Size = new System.Drawing.Size(198, 58);
            this.portXLoadFunc.SubMenuName = null;
            this.portXLoadFunc.TableName = null;
            this.portXLoadFunc.Text = "Port 1 Load";
            this.portXLoadFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXLoadSeparator
            // 
            this.portXLoadSeparator.Name = "portXLoadSeparator";
            this.portXLoadSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXGroupSeparator
            // 
            this.portXGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.portXGroupSeparator.Name = "portXGroupSeparator";
            this.portXGroupSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.portYOpenFunc.Selection = "SMA (M)";
            this.portYOpenFunc.ShowChecked = false;
            this.portYOpenFunc.ShowHasSubMenu = false;
            this.portYOpenFunc.Size = new System.Drawing.Size(198, 58);
            this.portYOpenFunc.SubMenuName = null;
            this.portYOpenFunc.TableName = null;
            this.portYOpenFunc.Text = "Port 2 Open";
            this.portYOpenFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYOpenFuncSeparator
            // 
            this.portYOpenFuncSeparator.Name = "portYOpenFuncSeparator";
            this.portYOpenFuncSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.portYShortFunc.Selection = "SMA (M)";
            this.portYShortFunc.ShowChecked = false;
            this.portYShortFunc.ShowHasSubMenu = false;
            this.portYShortFunc.Size = new System.Drawing.Size(198, 58);
            this.portYShortFunc.SubMenuName = null;
            this.portYShortFunc.TableName = null;
            this.portYShortFunc.Text = "Port 2 Short";
            this.portYShortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShortFuncSeparator
            // 
            this.portYShortFuncSeparator.Name = "portYShortFuncSeparator";
            this.portYShortFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYLoadFunc
            // 
            this.portYLoadFunc.ActiveItem = false;
            this.portYLoadFunc.AutoSize = false;
            this.portYLoadFunc.HasAssociatedTable = false;
            this.portYLoadFunc.Name = "portYLoadFunc";
            this.portYLoadFunc.NeedRedraw = true;
            this.portYLoadFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYLoadFunc.ParamLabel = "Port 2 Load";
            this.portYLoadFunc.RadioGroupName = null;
            this.portYLoadFunc.RadioSelected = false;
            this.portYLoadFunc.Selection = "SMA (M)";
            this.portYLoadFunc.ShowChecked = false;
            this.portYLoadFunc.ShowHasSubMenu = false;
            this.portYLoadFunc.Size = new System.Drawing.Size(198, 58);
            this.portYLoadFunc.SubMenuName = null;
            this.portYLoadFunc.TableName = null;
            this.portYLoadFunc.Text = "Port 2 Load";
            this.portYLoadFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYLoadFuncSeparator
            // 
            this.portYLoadFuncSeparator.Name = "portYLoadFuncSeparator";
            this.portYLoadFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // measureGrpSeparator
            // 
            this.measureGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.measureGrpSeparator.Name = "measureGrpSeparator";
            this.measureGrpSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.cancelFunc.ShowChecked = false;
            this.cancelFunc.ShowHasSubMenu = false;
            this.cancelFunc.Size = new System.Drawing.Size(198, 58);
            this.cancelFunc.SubMenuName = null;
            this.cancelFunc.TableName = null;
            this.cancelFunc.Text = "Cancel";
            this.cancelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // cancelFuncSeparator
            // 
            this.cancelFuncSeparator.Name = "cancelFuncSeparator";
            this.cancelFuncSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.doneFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXShort1Func
            // 
            this.portXShort1Func.ActiveItem = false;
            this.portXShort1Func.AutoSize = false;
            this.portXShort1Func.HasAssociatedTable = false;
            this.portXShort1Func.Name = "portXShort1Func";
            this.portXShort1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort1Func.ParamLabel = "Port 1 Short 1";
            this.portXShort1Func.RadioGroupName = null;
            this.portXShort1Func.RadioSelected = false;
            this.portXShort1Func.Selection = "W1 (F)";
            this.portXShort1Func.ShowChecked = false;
            this.portXShort1Func.ShowHasSubMenu = false;
            this.portXShort1Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort1Func.SubMenuName = null;
            this.portXShort1Func.TableName = null;
            this.portXShort1Func.Text = "Port 1 Short 1";
            this.portXShort1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort1FuncSeparator
            // 
            this.portXShort1FuncSeparator.Name = "portXShort1FuncSeparator";
            this.portXShort1FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXShort2Func
            // 
            this.portXShort2Func.ActiveItem = false;
            this.portXShort2Func.AutoSize = false;
            this.portXShort2Func.HasAssociatedTable = false;
            this.portXShort2Func.Name = "portXShort2Func";
            this.portXShort2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort2Func.ParamLabel = "Port 1 Short 2";
            this.portXShort2Func.RadioGroupName = null;
            this.portXShort2Func.RadioSelected = false;
            this.portXShort2Func.Selection = "W1 (F)";
            this.portXShort2Func.ShowChecked = false;
            this.portXShort2Func.ShowHasSubMenu = false;
            this.portXShort2Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort2Func.SubMenuName = null;
            this.portXShort2Func.TableName = null;
            this.portXShort2Func.Text = "Port 1 Short 2";
            this.portXShort2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort2FuncSeparator
            // 
            this.portXShort2FuncSeparator.Name = "portXShort2FuncSeparator";
            this.portXShort2FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portXShort3Func
            // 
            this.portXShort3Func.ActiveItem = false;
            this.portXShort3Func.AutoSize = false;
            this.portXShort3Func.HasAssociatedTable = false;
            this.portXShort3Func.Name = "portXShort3Func";
            this.portXShort3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShort3Func.ParamLabel = "Port 1 Short 3";
            this.portXShort3Func.RadioGroupName = null;
            this.portXShort3Func.RadioSelected = false;
            this.portXShort3Func.Selection = "W1 (F)";
            this.portXShort3Func.ShowChecked = false;
            this.portXShort3Func.ShowHasSubMenu = false;
            this.portXShort3Func.Size = new System.Drawing.Size(198, 58);
            this.portXShort3Func.SubMenuName = null;
            this.portXShort3Func.TableName = null;
            this.portXShort3Func.Text = "Port 1 Short 3";
            this.portXShort3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portXShort3FuncSeparator
            // 
            this.portXShort3FuncSeparator.Name = "portXShort3FuncSeparator";
            this.portXShort3FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYShort1Func
            // 
            this.portYShort1Func.ActiveItem = false;
            this.portYShort1Func.AutoSize = false;
            this.portYShort1Func.HasAssociatedTable = false;
            this.portYShort1Func.Name = "portYShort1Func";
            this.portYShort1Func.NeedRedraw = true;
            this.portYShort1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShort1Func.ParamLabel = "Port 2 Short 1";
            this.portYShort1Func.RadioGroupName = null;
            this.portYShort1Func.RadioSelected = false;
            this.portYShort1Func.Selection = "W1 (M)";
            this.portYShort1Func.ShowChecked = false;
            this.portYShort1Func.ShowHasSubMenu = false;
            this.portYShort1Func.Size = new System.Drawing.Size(198, 58);
            this.portYShort1Func.SubMenuName = null;
            this.portYShort1Func.TableName = null;
            this.portYShort1Func.Text = "Port 2 Short 1";
            this.portYShort1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShort1FuncSeparator
            // 
            this.portYShort1FuncSeparator.Name = "portYShort1FuncSeparator";
            this.portYShort1FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYShort2Func
            // 
            this.portYShort2Func.ActiveItem = false;
            this.portYShort2Func.AutoSize = false;
            this.portYShort2Func.HasAssociatedTable = false;
            this.portYShort2Func.Name = "portYShort2Func";
            this.portYShort2Func.NeedRedraw = true;
            this.portYShort2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShort2Func.ParamLabel = "Port 2 Short 2";
            this.portYShort2Func.RadioGroupName = null;
            this.portYShort2Func.RadioSelected = false;
            this.portYShort2Func.Selection = "W1 (M)";
            this.portYShort2Func.ShowChecked = false;
            this.portYShort2Func.ShowHasSubMenu = false;
            this.portYShort2Func.Size = new System.Drawing.Size(198, 58);
            this.portYShort2Func.SubMenuName = null;
            this.portYShort2Func.TableName = null;
            this.portYShort2Func.Text = "Port 2 Short 2";
            this.portYShort2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShort2FuncSeparator
            // 
            this.portYShort2FuncSeparator.Name = "portYShort2FuncSeparator";
            this.portYShort2FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYShort3Func
            // 
            this.portYShort3Func.ActiveItem = false;
            this.portYShort3Func.AutoSize = false;
            this.portYShort3Func.HasAssociatedTable = false;
            this.portYShort3Func.Name = "portYShort3Func";
            this.portYShort3Func.NeedRedraw = true;
            this.portYShort3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShort3Func.ParamLabel = "Port 2 Short 3";
            this.portYShort3Func.RadioGroupName = null;
            this.portYShort3Func.RadioSelected = false;
            this.portYShort3Func.Selection = "W1 (M)";
            this.portYShort3Func.ShowChecked = false;
            this.portYShort3Func.ShowHasSubMenu = false;
            this.portYShort3Func.Size = new System.Drawing.Size(198, 58);
            this.portYShort3Func.SubMenuName = null;
            this.portYShort3Func.TableName = null;
            this.portYShort3Func.Text = "Port 2 Short 3";
            this.portYShort3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portYShort3FuncSeparator
            // 
            this.portYShort3FuncSeparator.Name = "portYShort3FuncSeparator";
            this.portYShort3FuncSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.modifyCalSetupSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modifySetupGrpSeparator
            // 
            this.modifySetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifySetupGrpSeparator.Name = "modifySetupGrpSeparator";
            this.modifySetupGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // slidingLoadSub
            // 
            this.slidingLoadSub.ActiveItem = false;
            this.slidingLoadSub.AutoSize = false;
            this.slidingLoadSub.HasAssociatedTable = false;
            this.slidingLoadSub.Name = "slidingLoadSub";
            this.slidingLoadSub.NeedRedraw = true;
            this.slidingLoadSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.slidingLoadSub.ParamLabel = "Sliding Loads";
            this.slidingLoadSub.RadioGroupName = null;
            this.slidingLoadSub.RadioSelected = false;
            this.slidingLoadSub.ShowChecked = false;
            this.slidingLoadSub.ShowHasSubMenu = true;
            this.slidingLoadSub.Size = new System.Drawing.Size(198, 58);
            this.slidingLoadSub.SubMenuName = "RFCalPerformSlidingLoadTwoPortMenu";
            this.slidingLoadSub.TableName = null;
            this.slidingLoadSub.Text = "Sliding Loads";
            this.slidingLoadSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // slidingLoadSubSeparator
            // 
            this.slidingLoadSubSeparator.Name = "slidingLoadSubSeparator";
            this.slidingLoadSubSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.portXConnectorLO.Selection = "SMA (F)";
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
            this.portXConnectorLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // portYConnectorLO
            // 
            this.portYConnectorLO.ActiveItem = false;
            this.portYConnectorLO.AutoSize = false;
            this.portYConnectorLO.Enabled = false;
            this.portYConnectorLO.HasAssociatedTable = false;
            this.portYConnectorLO.Name = "portYConnectorLO";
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
            this.portYConnectorLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RFCalPerformReflectionBothPortsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformReflectionBothPortsMenu";
            this.Name = "RFCalPerformReflectionBothPortsMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Refl. (Both)";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
