/*
 * Drives the one-port calibration menu. It shows the measurement items that fit the current
 * calibration method, starts a measurement on the chosen port when an item is clicked, and shows
 * completion as check marks. The base class supplies CalMethod, PortX, LineType and the helpers
 * for standard colors and connector strings, and this class answers through overrides that set
 * item visibility, Selection text, check marks and whether Done is enabled. The port for
 * measurements is held locally: the owner sets it through SetSelectedPort, and a preset puts it
 * back to port 1 once ListenToPresetEvent has been called. Clicks are routed by each item's Name
 * string, so designer names and switch cases must stay identical.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using SolriFen.MenuComponents.Menus;
using SolriFen;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.Menus
{
    #region Class RFCalPerform1PortCalMenu
    /// <summary>
    /// Class RFCalPerform1PortCalMenu
    /// </summary>
    public class RFCalPerform1PortCalMenu : BaseRFCalPerform
    {

        #region Fields

        /// <summary>
        /// Opens the submenu named RFCalModifyCalSetupMenu; its label is replaced in the
        /// constructor after the designer sets it.
        /// </summary>
        private SubRMenuItem modifyCalSetupSub;
        private System.Windows.Forms.ToolStripSeparator modifyCalSetupSubSeparator;
        private System.Windows.Forms.ToolStripSeparator selectedPortSeparator;
        private System.Windows.Forms.ToolStripSeparator openFuncSeparator;
        private System.Windows.Forms.ToolStripSeparator shortFuncSeparator;
        private System.Windows.Forms.ToolStripSeparator loadFuncSeparator;
        private System.Windows.Forms.ToolStripSeparator short1FuncSeparator;
        private System.Windows.Forms.ToolStripSeparator short2Separator;
        private System.Windows.Forms.ToolStripSeparator short3FuncSeparator;
        private SubRMenuItem cancelFunc;
        private System.Windows.Forms.ToolStripSeparator cancelFuncSeparator;
        private SubRMenuItem doneFunc;
        private System.Windows.Forms.ToolStripSeparator doneFuncSeparator;
        /// <summary>
        /// The six measurement items; which of them are visible depends on CalMethod, and their
        /// check marks show per-standard completion.
        /// </summary>
        private SelectionRMenuItem openFunc;
        private SelectionRMenuItem shortFunc;
        private SelectionRMenuItem loadFunc;
        private SelectionRMenuItem short1Func;
        private SelectionRMenuItem short2Func;
        private SelectionRMenuItem short3Func;
        private GroupSeparator measureGrpSeparator;
        private GroupSeparator modifySetupGrpSeparator;
        /// <summary>
        /// Shown disabled, as a read-only display; the code here never changes its Selection.
        /// </summary>
        private SelectionRMenuItem selectedPortLO;
        /// <summary>
        /// Port passed to every MTCalibrator measurement call in HandleSubClick; it starts at
        /// PORT1, which is the same value a preset restores.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum selectedPort = MTEnum.PortNumberEnum.PORT1; 
        /// <summary>
        /// Visible only for a non-fixed load type outside SSST, as decided in SetSlidingLoadEntry.
        /// </summary>
        private SubRMenuItem slidingLoadSub;
        private System.Windows.Forms.ToolStripSeparator slidingLoadSubSeparator;
        /// <summary>
        /// Disabled display item whose Selection holds the connector string and whose label names
        /// the selected port.
        /// </summary>
        private SelectionRMenuItem connectorTypeLO;
        private System.Windows.Forms.ToolStripSeparator connectorTypeLOSeparator;
        /// <summary>
        /// Stays null unless designer code assigns it, so Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for RFCalPerform1PortCalMenu class.
        /// </summary>
        public RFCalPerform1PortCalMenu()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Marks this menu as the full one-port variant.
            this.MenuType = GUIEnum.CalPerformMenuType.FullOnePort;           
            // Must run after InitializeComponent, which creates the item and sets a one-line
            // label; this overwrites it with a label split over two lines.
            modifyCalSetupSub.ParamLabel = "Modify" + Environment.NewLine + "Cal Setup";

        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Sets the sleected port.
        /// </summary>
        /// <param name="p">The p.</param>
        internal void SetSelectedPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
        {
            // Only stores the port; the connector label is not refreshed here, so a caller that
            // wants the label to follow must also call updatePortXLabel.
            this.selectedPort = p;
        }

        /// <summary>
        /// Hooks the preset reset. It is not called from the constructor, so the owner must call
        /// it, as for the trace format menu.
        /// </summary>
        internal void ListenToPresetEvent()
        {
            // Each call adds another subscription; the handler only resets state, so a repeated
            // call just repeats the same work on each preset.
            SystemControl.PresetStateChangeEvent += SystemControl_PresetStateChangeEvent;
        }

        /// <summary>
        /// On a preset the selected port goes back to port 1, its starting value, and the label
        /// follows.
        /// </summary>
        void SystemControl_PresetStateChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PresetStateEnum> e)
        {
            // SetSelectedPort does not touch the label, which is why the refresh on the next line
            // is a separate step.
            SetSelectedPort(MTEnum.PortNumberEnum.PORT1);
            updatePortXLabel();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Handles the sub click.
        /// </summary>
        /// <param name="item">The item.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
                        
            // The cases below compare against the Name values assigned in InitializeComponent, so
            // renaming an item in the designer silently sends its clicks to the default case.
            string name = item.Name;
            try
            {

                // Clicks on items with no case, such as the sliding load and setup submenus, fall
                // through to the default case and do nothing here.
                switch (name)
                {
                    #region Orange
                    case ("openFunc"):
                        // The check mark is cleared before the new measurement starts, so it stays
                        // off unless a later call to SetSOLXComplete, SetSSLTComplete,
                        // SetSSSTComplete or SetMeasureComplete sets it again.
                        openFunc.ShowChecked = false;
                        MTCalibrator.MeasureOpen(this.selectedPort);
                        break;
                    #endregion
                    #region Silver
                    case ("shortFunc"):
                        shortFunc.ShowChecked = false;
                        MTCalibrator.MeasureShort(this.selectedPort);
                        break;
                    #endregion
                    #region W1
                    case ("short1Func"):
                        short1Func.ShowChecked = false;
                        // The three offset-short items each call their own MTCalibrator method,
                        // all on the same selected port.
                        MTCalibrator.MeasureOffsetShort1(this.selectedPort);
                        break;
                    case ("short2Func"):
                        short2Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort2(this.selectedPort);
                        break;
                    case ("short3Func"):
                        short3Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort3(this.selectedPort);
                        break;
                    #endregion
                    #region Load
                    case ("loadFunc"):
                        loadFunc.ShowChecked = false;
                        MTCalibrator.MeasureLoad(this.selectedPort);
                        break;
                    #endregion
                    case ("cancelFunc"):
                        // AbortCal and SetCalComplete come from the base class; neither uses
                        // selectedPort.
                        AbortCal();
                        break;
                    case ("doneFunc"):
                        this.SetCalComplete();
                        break;
                    default:
                        break;
                }
            }

            catch (Exception ex)
            {
                // Any exception from a measurement or from the Done and Abort actions only has its
                // message written to the console; it does not leave this method.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs on success, on a caught exception and on an unmatched name alike, so every
                // click ends with SendCommit set to true.
                this.SendCommit = true;
            }
           
        }

        /// <summary>
        /// Updates the port label.
        /// </summary>
        protected override void updatePortLabel()
        {            
            // Both label hooks end in the same method, so the base class can call either one.
            this.updatePortXLabel();
        }

        /// <summary>
        /// Sets the visible measurement selection.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            // Every visible item is paired with its separator, so the gaps hide along with the
            // items. A method without a case leaves the current visibility untouched.
            switch (this.CalMethod)
            {
                case (MTEnum.CalMethod.SOLT):
                case (MTEnum.CalMethod.SOLR):
                    shortFunc.Visible = true;
                    shortFuncSeparator.Visible = true;
                    openFunc.Visible = true;
                    openFuncSeparator.Visible = true;
                    loadFunc.Visible = true;
                    loadFuncSeparator.Visible = true;
                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;
                    short2Func.Visible = false;
                    short2Separator.Visible = false;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;
                    break;
                // SSLT uses two offset shorts plus a load, so the open and plain short items are
                // hidden and Short 3 stays off.
                case (MTEnum.CalMethod.SSLT):
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;
                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    short1Func.Visible = true;
                    short1FuncSeparator.Visible = true;
                    short2Func.Visible = true;
                    short2Separator.Visible = true;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;
                    loadFunc.Visible = true;
                    loadFuncSeparator.Visible = true;
                    break;
                // SSST uses three offset shorts and no load.
                case (MTEnum.CalMethod.SSST):
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;
                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    loadFunc.Visible = false;
                    loadFuncSeparator.Visible = false;
                    short1Func.Visible = true;
                    short1FuncSeparator.Visible = true;
                    short2Func.Visible = true;
                    short2Separator.Visible = true;
                    short3Func.Visible = true;
                    short3FuncSeparator.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Assigns the type of the connector.
        /// </summary>
        protected override void AssignConnectorType()
        {
            // The connector string is looked up from PortX, CalMethod and LineType, not from
            // selectedPort.
            connectorTypeLO.Selection = this.GetConnectorString(this.PortX, this.CalMethod, this.LineType);
            
        }

        /// <summary>
        /// Sets the done func.
        /// </summary>
        /// <param name="done">if set to <c>true</c> [done].</param>
        protected override void SetDoneFunc(Boolean done)
        {
            // Done is the item whose click runs SetCalComplete in HandleSubClick, so disabling it
            // blocks that path from the menu.
            doneFunc.Enabled = done;
        }

        /// <summary>
        /// Sets the sliding load entry.
        /// </summary>
        /// <param name="type">The type.</param>
        protected override void SetSlidingLoadEntry(MTEnum.LoadType type)
        {
            // This method and SetVisibleMeasurementSelection both write loadFunc visibility, so
            // whichever of them runs last decides whether Load shows.
            if (this.CalMethod == MTEnum.CalMethod.SSST)
            {
                slidingLoadSub.Visible = false;
                slidingLoadSubSeparator.Visible = false;
                loadFunc.Visible = false;
                loadFuncSeparator.Visible = false;
            }
            else
            {
                // With a fixed load the sliding-load submenu is hidden and Load is measured
                // directly. With SOLT and any other load type, the submenu appears and Load shows
                // only if CheckIfLoadReqWSlidingLoad returns true for PortX and the method.
                if (type == MTEnum.LoadType.Fixed)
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
                    if (CheckIfLoadReqWSlidingLoad(this.PortX, this.CalMethod))
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    }
                    else
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the color of the model.
        /// </summary>
        /// <param name="method">The method.</param>
        protected override void AssignModelColor(MTEnum.CalMethod method)
        {
            // Only the items used by the given method get a new Selection, so the others keep
            // whatever text they last had, starting from the designer values.
            switch (method)
            {
                #region SxLx
                case (MTEnum.CalMethod.SOLR):
                case (MTEnum.CalMethod.SOLT):
                    #region shortFunc
                    // Each item's Selection text comes from GetStandardColor for PortX, the method
                    // and the matching standard model.
                    shortFunc.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.SHORT_1);
                    #endregion
                    #region loadFunc
                    loadFunc.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.LOAD_1);
                    #endregion
                    #region openFunc
                    openFunc.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.OPEN_1);
                    #endregion

                    break;
                #endregion
                #region SxLyRz
                case (MTEnum.CalMethod.SSLT):
                    #region short1Func
                    short1Func.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.OFFSETSHORT_1);
                    #endregion
                    #region short2Func
                    short2Func.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.OFFSETSHORT_2);
                    #endregion                   
                    #region loadFunc
                    loadFunc.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.LOAD_1);
                    #endregion
                    break;
                #endregion
                #region SxLyRz
                // Same as SSLT for the first two shorts, with the third short in place of the
                // load.
                case (MTEnum.CalMethod.SSST):
                    #region short1Func
                    short1Func.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.OFFSETSHORT_1);
                    #endregion
                    #region short2Func
                    short2Func.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.OFFSETSHORT_2);
                    #endregion
                    #region short3Func
                    short3Func.Selection = this.GetStandardColor(this.PortX, method, MTEnum.CalStandardModel.OFFSETSHORT_3);
                    #endregion

                    break;
                #endregion
                default:
                    break;
            }

        }

        /// <summary>
        /// Updates the port X label.
        /// </summary>
        protected override void updatePortXLabel()
        {
            // Starts as "Port 1" so a port value outside the four cases still gives a label; for
            // example PORT3 gives "Port 3 Connector" and an unlisted value gives "Port 1
            // Connector".
            String Label = "Port 1";
            switch (this.selectedPort)
            {
                case (MTEnum.PortNumberEnum.PORT1):
                    Label = "Port 1";
                    break;
                case (MTEnum.PortNumberEnum.PORT2):
                    Label = "Port 2";
                    break;
                case (MTEnum.PortNumberEnum.PORT3):
                    Label = "Port 3";
                    break;
                case (MTEnum.PortNumberEnum.PORT4):
                    Label = "Port 4";
                    break;
                default:
                    break;
            }
            // Only the connector item's label shows the port; selectedPortLO is not changed here.
            connectorTypeLO.ParamLabel = Label + " Connector";
        }

        /// <summary>
        /// Sets the SOLX complete.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="done">if set to <c>true</c> [done].</param>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, Boolean done, GUIEnum.GUIPort port)
        {
            // Maps a measurement type to its check mark; types without an item in the SOL set,
            // such as the offset shorts, are ignored.
            switch (type)
            {
                case (MTEnum.CalMeasurementType.LOAD):
                    loadFunc.ShowChecked = done;
                    break;
                case (MTEnum.CalMeasurementType.OPEN):
                    openFunc.ShowChecked = done;
                    break;
                case (MTEnum.CalMeasurementType.SHORT):
                    shortFunc.ShowChecked = done;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the SSLT complete.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="done">if set to <c>true</c> [done].</param>
        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, Boolean done, GUIEnum.GUIPort port)
        {
            // Same mapping for the SSLT set; OPEN, SHORT and OFFSETSHORT_3 are ignored.
            switch (type)
            {
                case (MTEnum.CalMeasurementType.LOAD):
                    loadFunc.ShowChecked = done;
                    break;
                case (MTEnum.CalMeasurementType.OFFSETSHORT_1):
                    short1Func.ShowChecked = done;
                    break;
                case (MTEnum.CalMeasurementType.OFFSETSHORT_2):
                    short2Func.ShowChecked = done;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Sets the SSST complete.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="done">if set to <c>true</c> [done].</param>
        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, Boolean done, GUIEnum.GUIPort port)
        {
            // Same mapping for the SSST set, which has no load item.
            switch (type)
            {
                case (MTEnum.CalMeasurementType.OFFSETSHORT_1):
                    short1Func.ShowChecked = done;
                    break;
                case (MTEnum.CalMeasurementType.OFFSETSHORT_2):
                    short2Func.ShowChecked = done;
                    break;
                case (MTEnum.CalMeasurementType.OFFSETSHORT_3):
                    short3Func.ShowChecked = done;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the measure complete.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // The cast keeps the underlying numeric value, so it relies on PortX and CalPort using
            // matching values for the same port.
            MTEnum.CalPort portInCal = (MTEnum.CalPort)this.PortX;
            // Rebuilds every check mark for the current method from the calibrator's table, not
            // from a single completion event.
            IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> CMT = MTCalibrator.MeasurementsCompletedTable;
            switch (this.CalMethod)
            {
                case (MTEnum.CalMethod.SOLR):
                case (MTEnum.CalMethod.SOLT):
                    // Each lookup uses the IDictionary indexer, which throws KeyNotFoundException
                    // if the table has no entry for that measurement type.
                    openFunc.ShowChecked  = CMT[MTEnum.CalMeasurementType.OPEN].Measurement[portInCal].IsDone;                    
                    shortFunc.ShowChecked = CMT[MTEnum.CalMeasurementType.SHORT].Measurement[portInCal].IsDone;                                        
                    loadFunc.ShowChecked  = CMT[MTEnum.CalMeasurementType.LOAD].Measurement[portInCal].IsDone;
                    break;
                case (MTEnum.CalMethod.SSLT):
                    short1Func.ShowChecked = CMT[MTEnum.CalMeasurementType.OFFSETSHORT_1].Measurement[portInCal].IsDone;
                    short2Func.ShowChecked = CMT[MTEnum.CalMeasurementType.OFFSETSHORT_2].Measurement[portInCal].IsDone;                                     
                    loadFunc.ShowChecked   = CMT[MTEnum.CalMeasurementType.LOAD].Measurement[portInCal].IsDone;
                    break;
                case (MTEnum.CalMethod.SSST):
                    short1Func.ShowChecked = CMT[MTEnum.CalMeasurementType.OFFSETSHORT_1].Measurement[portInCal].IsDone;
                    short2Func.ShowChecked = CMT[MTEnum.CalMeasurementType.OFFSETSHORT_2].Measurement[portInCal].IsDone;
                    short3Func.ShowChecked = CMT[MTEnum.CalMeasurementType.OFFSETSHORT_3].Measurement[portInCal].IsDone;
                    break;
                // For a method without a case no check mark is changed.
                default:
                    break;
            }
        }        

        #endregion

        #region Private Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is touched only when disposing is true, meaning managed objects may still
            // be freed; the base class is disposed in both cases.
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
            this.selectedPortSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.shortFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.short1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.short2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.short3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cancelFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.cancelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.shortFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.loadFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.modifySetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.selectedPortLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.slidingLoadSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.slidingLoadSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.connectorTypeLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.connectorTypeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.modifySetupGrpSeparator,
            this.selectedPortLO,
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
            this.short2Separator,
            this.short3Func,
            this.short3FuncSeparator,
            this.loadFunc,
            this.loadFuncSeparator,
            this.slidingLoadSub,
            this.slidingLoadSubSeparator,
            this.measureGrpSeparator,
            this.doneFunc,
            this.doneFuncSeparator,
            this.cancelFunc,
            this.cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 818);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // modifyCalSetupSub
            // 
            this.modifyCalSetupSub.ActiveItem = false;
            this.modifyCalSetupSub.AutoSize = false;
            this.modifyCalSetupSub.HasAssociatedTable = false;
            this.modifyCalSetupSub.Name = "modifyCalSetupSub";
            this.modifyCalSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetupSub.ParamLabel = "Modify Cal Setup ";
            this.modifyCalSetupSub.RadioGroupName = null;
            this.modifyCalSetupSub.RadioSelected = false;
            this.modifyCalSetupSub.Rollover = false;
            this.modifyCalSetupSub.ShowChecked = false;
            this.modifyCalSetupSub.ShowHasSubMenu = true;
            this.modifyCalSetupSub.ShowRadio = true;
            this.modifyCalSetupSub.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetupSub.SubMenuName = "RFCalModifyCalSetupMenu";
            this.modifyCalSetupSub.TableName = null;
            this.modifyCalSetupSub.Text = "Modify Cal Setup ";
            this.modifyCalSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupSubSeparator
            // 
            this.modifyCalSetupSubSeparator.Name = "modifyCalSetupSubSeparator";
            this.modifyCalSetupSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // selectedPortSeparator
            // 
            this.selectedPortSeparator.Name = "selectedPortSeparator";
            this.selectedPortSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // openFuncSeparator
            // 
            this.openFuncSeparator.Name = "openFuncSeparator";
            this.openFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // shortFuncSeparator
            // 
            this.shortFuncSeparator.Name = "shortFuncSeparator";
            this.shortFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // loadFuncSeparator
            // 
            this.loadFuncSeparator.Name = "loadFuncSeparator";
            this.loadFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // short1FuncSeparator
            // 
            this.short1FuncSeparator.Name = "short1FuncSeparator";
            this.short1FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // short2Separator
            // 
            this.short2Separator.Name = "short2Separator";
            this.short2Separator.Size = new System.Drawing.Size(180, 6);
            // 
            // short3FuncSeparator
            // 
            this.short3FuncSeparator.Name = "short3FuncSeparator";
            this.short3FuncSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.doneFuncSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.loadFunc.NeedRedraw = true;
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
            this.measureGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.measureGrpSeparator.Name = "measureGrpSeparator";
            this.measureGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modifySetupGrpSeparator
            // 
            this.modifySetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifySetupGrpSeparator.Name = "modifySetupGrpSeparator";
            this.modifySetupGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // selectedPortLO
            // 
            this.selectedPortLO.ActiveItem = false;
            this.selectedPortLO.AutoSize = false;
            this.selectedPortLO.Enabled = false;
            this.selectedPortLO.HasAssociatedTable = false;
            this.selectedPortLO.Name = "selectedPortLO";
            this.selectedPortLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.selectedPortLO.ParamLabel = "Selected Port";
            this.selectedPortLO.RadioGroupName = null;
            this.selectedPortLO.RadioSelected = false;
            this.selectedPortLO.Rollover = false;
            this.selectedPortLO.Selection = "1";
            this.selectedPortLO.ShowChecked = false;
            this.selectedPortLO.ShowHasSubMenu = false;
            this.selectedPortLO.ShowRadio = true;
            this.selectedPortLO.Size = new System.Drawing.Size(198, 58);
            this.selectedPortLO.SubMenuName = null;
            this.selectedPortLO.TableName = null;
            this.selectedPortLO.Text = "Selected Port";
            this.selectedPortLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // slidingLoadSub
            // 
            this.slidingLoadSub.ActiveItem = false;
            this.slidingLoadSub.AutoSize = false;
            this.slidingLoadSub.HasAssociatedTable = false;
            this.slidingLoadSub.Name = "slidingLoadSub";
            this.slidingLoadSub.NeedRedraw = true;
            this.slidingLoadSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.slidingLoadSub.ParamLabel = "Sliding Load";
            this.slidingLoadSub.RadioGroupName = null;
            this.slidingLoadSub.RadioSelected = false;
            this.slidingLoadSub.Rollover = false;
            this.slidingLoadSub.ShowChecked = false;
            this.slidingLoadSub.ShowHasSubMenu = true;
            this.slidingLoadSub.ShowRadio = true;
            this.slidingLoadSub.Size = new System.Drawing.Size(198, 58);
            this.slidingLoadSub.SubMenuName = "RFCalPerformSlidingLoadOnePortMenu";
            this.slidingLoadSub.TableName = null;
            this.slidingLoadSub.Text = "Sliding Load";
            this.slidingLoadSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // slidingLoadSubSeparator
            // 
            this.slidingLoadSubSeparator.Name = "slidingLoadSubSeparator";
            this.slidingLoadSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // connectorTypeLO
            // 
            this.connectorTypeLO.ActiveItem = false;
            this.connectorTypeLO.AutoSize = false;
            this.connectorTypeLO.Enabled = false;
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
            this.connectorTypeLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // RFCalPerform1PortCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerform1PortCalMenu";
            this.Name = "RFCalPerform1PortCalMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "One Port Cal/s";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
    #endregion

}
