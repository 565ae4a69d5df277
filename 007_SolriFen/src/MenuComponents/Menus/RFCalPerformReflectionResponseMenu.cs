/*
 * Builds the side menu for a reflection response calibration on one port (PortX) and keeps it in
 * step with the calibrator held in MTCalibrator. The current calibration method and the port's
 * configured response type decide which single standard item is visible: Open, Short, or Offset
 * Short 1, 2 or 3. They also decide whether the optional Load item is shown. Clicking a standard
 * item starts that measurement on the calibrator. The completion table and the per-method
 * Set...Complete overrides then drive the check marks, and the Done item is enabled only when the
 * calibrator reports that every needed measurement is complete.
 */
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Derives from BaseRFCalPerform, which supplies PortX, CalMethod, LineType, MTCalibrator and
    /// the helper lookups used here; this class only maps that state onto its own menu items.
    /// </summary>
    public class RFCalPerformReflectionResponseMenu : BaseRFCalPerform
    {
        private SubRMenuItem modifyCalSetupSub;
        private ToolStripSeparator modifyCalSetupSubSeparator;
        private GroupSeparator modifySetupGrpSeparator;
        /// <summary>
        /// Read-only display of the active port (disabled in the designer), filled by
        /// updatePortXLabel.
        /// </summary>
        private SelectionRMenuItem selectedPortLO;
        private ToolStripSeparator selectedPortSeparator;
        private ToolStripSeparator responseTypeLOSeparator;
        private SelectionRMenuItem measureShort;
        private SelectionRMenuItem measureOpen;
        private ToolStripSeparator measureStdSeparator;
        private SelectionRMenuItem measureLoad;
        private ToolStripSeparator measureLoadSeparator;
        private GroupSeparator measureGrpSeparator;
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneSelectionSeparator;
        private SubRMenuItem cancelSelection;
        private ToolStripSeparator cancelSelectionSeparator;
        /// <summary>
        /// Read-only display of the response type, filled by AssignResponseType.
        /// </summary>
        private SelectionRMenuItem responseTypeLO;
        /// <summary>
        /// The three offset short items are used by the 2-tier and 3-tier reflection methods; plain
        /// Short is used by the reflection and cal kit reflection methods.
        /// </summary>
        private SelectionRMenuItem measureOffsetShort1;
        private SelectionRMenuItem measureOffsetShort2;
        private SelectionRMenuItem measureOffsetShort3;
        private SelectionRMenuItem connectorTypeLO;
        private ToolStripSeparator connectorTypeLOSeparator;
        /// <summary>
        /// Nothing in this class assigns a container here, so Dispose only disposes it if one is
        /// attached elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RFCalPerformReflectionResponseMenu()
        {
            InitializeComponent();
            // Overrides the single-line label the designer sets, so this must run after
            // InitializeComponent, which both creates the item and would otherwise overwrite the
            // two-line text.
            modifyCalSetupSub.ParamLabel = "Modify" + System.Environment.NewLine + "Cal Setup";
            MenuType = GUIEnum.CalPerformMenuType.Response;
        }
        /// <summary>
        /// Setting the type stores it in the base first, then re-derives item visibility and the
        /// response label, because both read CalMethod and PortX through GetResponseType.
        /// </summary>
        protected override MTEnum.CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                base.CalType = value;
                SetVisibleMeasurementSelection();
                AssignResponseType();
            }
        }

        /// <summary>
        /// Pass-through override; unlike CalType, setting the method here triggers no refresh of
        /// visibility or labels.
        /// </summary>
        protected override MTEnum.CalMethod CalMethod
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

        /// <summary>
        /// Both branches are empty, so only the base subscriptions are added or removed.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                
            }
            else
            {

            }
        }

        /// <summary>
        /// Full refresh of the menu from calibrator state: connector text, the Done enabled state,
        /// check marks from the completion table, then the port and response labels.
        /// </summary>
        protected override void updateMenuSelection()
        {
            AssignConnectorType();
            SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);
            SetMeasureComplete();
            updatePortLabel();
            AssignResponseType();
        }
        //when an internal sub item is clicked
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string strName = item.Name;
            try
            {
                switch (strName)
                {
                    case "measureOpen":
                        measureOpen.ShowChecked = false;
                        MTCalibrator.MeasureOpen(PortX);
                        break;
                    case "measureShort":
                        measureShort.ShowChecked = false;
                        MTCalibrator.MeasureShort(PortX);
                        break;
                    case "measureOffsetShort1":
                        measureOffsetShort1.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort1(PortX);
                        break;
                    case "measureOffsetShort2":
                        measureOffsetShort2.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort2(PortX);
                        break;
                    case "measureOffsetShort3":
                        measureOffsetShort3.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort3(PortX);
                        break;
                    case "measureLoad":
                        measureLoad.ShowChecked = false;
                        MTCalibrator.MeasureLoad(PortX);
                        break;
                    case "cancelSelection":
                        AbortCal();
                        break;
                    case "doneFunc":
                        SetCalComplete();
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception exMsg)
            {
                // A failing measurement, abort or completion call is only written to the console;
                // the menu stays as it is.
                System.Console.WriteLine(exMsg.Message);
                return;
            }
            finally
            {
                // Runs on every path, including the early return in the catch block and unmatched
                // names, so a commit is flagged after any click.
                SendCommit = true;
            }

        }
        protected override void updatePortLabel()
        {
            updatePortXLabel();
        }
        /// <summary>
        /// Looks up the response type configured for the port in the parameter set that belongs to
        /// the method. For example, ec2_TierReflection on PORT_2 reads
        /// SSLTParams.PortConnectors[PORT_2]. A method not listed here leaves the Open default in
        /// place.
        /// </summary>
        private MTEnum.ResponseCalType GetResponseType(MTEnum.PortNumberEnum port, MTEnum.CalMethod method)
        {
            MTEnum.ResponseCalType ret = MTEnum.ResponseCalType.ec_Response_Cal_Open;
            switch (method)
            {
                case MTEnum.CalMethod.ecCalMethodReflection:
                case MTEnum.CalMethod.ecCalMethodCalKitReflection:
                    ret = MTCalibrator.SolxParams.PortConnectors[port].ResponseType;
                    break;
                case MTEnum.CalMethod.ec2_TierReflection:
                    ret = MTCalibrator.SSLTParams.PortConnectors[port].ResponseType;
                    break;
                case MTEnum.CalMethod.ec3_TierReflection:
                    ret = MTCalibrator.SSSTParams.PortConnectors[port].ResponseType;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Shows at most one standard item for the response type and hides the other four. Short
        /// and Short1 map to plain Short under the reflection and cal kit reflection methods, and
        /// to Offset Short 1 otherwise. Load and its separator are hidden only for
        /// ec3_TierReflection. For example, ec3_TierReflection with Short2 leaves only Offset Short
        /// 2 visible. A response type that matches no case changes no visibility.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            switch (GetResponseType(PortX,CalMethod))
            {
                case MTEnum.ResponseCalType.ec_Response_Cal_Open:
                    measureOpen.Visible = true;
                    measureShort.Visible = false;
                    measureOffsetShort1.Visible = false;
                    measureOffsetShort2.Visible = false;
                    measureOffsetShort3.Visible = false;
                    if (CalMethod == MTEnum.CalMethod.ec3_TierReflection)
                    {
                        measureLoad.Visible = false;
                        measureLoadSeparator.Visible = false;
                    }
                    else
                    {
                        measureLoad.Visible = true;
                        measureLoadSeparator.Visible = true;
                    }
                    break;
                case MTEnum.ResponseCalType.ec_Response_Cal_Short:
                case MTEnum.ResponseCalType.ec_Response_Cal_Short1:
                    measureOpen.Visible = false;
                    measureOffsetShort2.Visible = false;
                    measureOffsetShort3.Visible = false;
                    if (CalMethod == MTEnum.CalMethod.ecCalMethodCalKitReflection
                        || CalMethod == MTEnum.CalMethod.ecCalMethodReflection)
                    {
                        measureOffsetShort1.Visible = false;
                        measureShort.Visible = true;
                    }
                    else
                    {
                        measureShort.Visible = false;
                        measureOffsetShort1.Visible = true;
                    }
                    if (CalMethod == MTEnum.CalMethod.ec3_TierReflection)
                    {
                        measureLoad.Visible = false;
                        measureLoadSeparator.Visible = false;
                    }
                    else
                    {
                        measureLoad.Visible = true;
                        measureLoadSeparator.Visible = true;
                    }
                    break;
                case MTEnum.ResponseCalType.ec_Response_Cal_Short2:

                    measureOpen.Visible = false;
                    measureOffsetShort1.Visible = false;
                    measureOffsetShort3.Visible = false;
                    measureShort.Visible = false;
                    measureOffsetShort2.Visible = true;
                    if (CalMethod == MTEnum.CalMethod.ec3_TierReflection)
                    {
                        measureLoad.Visible = false;
                        measureLoadSeparator.Visible = false;
                    }
                    else
                    {
                        measureLoad.Visible = true;
                        measureLoadSeparator.Visible = true;
                    }
                    break;
                case MTEnum.ResponseCalType.ec_Response_Cal_Short3:
                    measureOpen.Visible = false;
                    measureOffsetShort1.Visible = false;
                    measureOffsetShort2.Visible = false;
                    measureShort.Visible = false;
                    measureOffsetShort3.Visible = true;
                    if (CalMethod == MTEnum.CalMethod.ec3_TierReflection)
                    {
                        measureLoad.Visible = false;
                        measureLoadSeparator.Visible = false;
                    }
                    else
                    {
                        measureLoad.Visible = true;
                        measureLoadSeparator.Visible = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// Connector text comes from the base lookup for the port, method and line type.
        /// </summary>
        protected override void AssignConnectorType()
        {
            connectorTypeLO.Selection = GetConnectorString(PortX, CalMethod, LineType);
        }
    
        /// <summary>
        /// Called with MTCalibrator.CompleteNeededMeasurement, so Done stays disabled until the
        /// calibrator reports that all required measurements are taken.
        /// </summary>
        protected override void SetDoneFunc(bool done)
        {
            this.doneFunc.Enabled = done;
        }
        /// <summary>
        /// Turns the same response type used for visibility into label text; an unmatched value
        /// leaves the previous text, which is "Open" from the designer at first.
        /// </summary>
        private void AssignResponseType()
        {
            switch (GetResponseType(PortX, CalMethod))
            {
                case MTEnum.ResponseCalType.ec_Response_Cal_Open:
                    this.responseTypeLO.Selection = "Open";
                    break;
                case MTEnum.ResponseCalType.ec_Response_Cal_Short:
                    this.responseTypeLO.Selection = "Short";
                    break;
                case MTEnum.ResponseCalType.ec_Response_Cal_Short1:
                    this.responseTypeLO.Selection = "Short1";
                    break;
                case MTEnum.ResponseCalType.ec_Response_Cal_Short2:
                    this.responseTypeLO.Selection = "Short2";
                    break;
                case MTEnum.ResponseCalType.ec_Response_Cal_Short3:
                    this.responseTypeLO.Selection = "Short3";
                    break;
            }
        }
        /// <summary>
        /// Writes the standard's model text into the Selection of only the items the method uses.
        /// Items belonging to other methods keep their previous text; for example,
        /// ec3_TierReflection does not touch Load or plain Short.
        /// </summary>
        protected override void AssignModelColor(MTEnum.CalMethod method)
        {
            switch (method)
            {
                case MTEnum.CalMethod.ecCalMethodReflection:
                case MTEnum.CalMethod.ecCalMethodCalKitReflection:
                    measureShort.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_Short_Model);
                    measureLoad.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_Load_Model);
                    measureOpen.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_Open_Model);
                    break;
                case MTEnum.CalMethod.ec2_TierReflection:
                    measureOffsetShort1.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_OffsetShort1_Model);
                    measureOffsetShort2.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_OffsetShort2_Model);
                    measureLoad.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_Load_Model);
                    break;
                case MTEnum.CalMethod.ec3_TierReflection:
                    measureOffsetShort1.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_OffsetShort1_Model);
                    measureOffsetShort2.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_OffsetShort2_Model);
                    measureOffsetShort3.Selection = GetStandardColor(PortX, method, MTEnum.CalStandardModel.ec_Cal_OffsetShort3_Model);
                    break;
            }
            
        }
        /// <summary>
        /// Writes ports 1 to 4 as single digits; any other port value leaves the label unchanged,
        /// initially "1".
        /// </summary>
        protected override void updatePortXLabel()
        {
            switch (PortX)
            {
                case MTEnum.PortNumberEnum.PORT_1:
                    this.selectedPortLO.Selection = "1";
                    break;
                case MTEnum.PortNumberEnum.PORT_2:
                    this.selectedPortLO.Selection = "2";
                    break;
                case MTEnum.PortNumberEnum.PORT_3:
                    this.selectedPortLO.Selection = "3";
                    break;
                case MTEnum.PortNumberEnum.PORT_4:
                    this.selectedPortLO.Selection = "4";
                    break;
            }
        }
        /// <summary>
        /// Completion handler for the reflection and cal kit reflection items: load, open and the
        /// all-short measurement map to their check marks, and other measurement types are ignored.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case  MTEnum.CalMeasurementType.ec_Load_Cal_Type:
                    measureLoad.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.ec_Reflection_Open:
                    this.measureOpen.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.ec_Reflection_ShortAll:
                    this.measureShort.ShowChecked = done;
                    break;
            }
        }
        /// <summary>
        /// Completion handler for 2-tier: load and offset shorts 1 and 2 only.
        /// </summary>
        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.ec_Load_Cal_Type:
                    measureLoad.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.ec_Reflection_OffsetShort1:
                    this.measureOffsetShort1.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.ec_Reflection_OffsetShort2:
                    this.measureOffsetShort2.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Completion handler for 3-tier: offset shorts 1 to 3 only, with no load, matching the
        /// hidden Load item.
        /// </summary>
        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.ec_Reflection_OffsetShort1:
                    this.measureOffsetShort1.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.ec_Reflection_OffsetShort2:
                    this.measureOffsetShort2.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.ec_Reflection_OffsetShort3:
                    this.measureOffsetShort3.ShowChecked = done;
                    break;
            }
        }
        
        /// <summary>
        /// Rebuilds the check marks from MTCalibrator.MeasurementsCompletedTable for the current
        /// port, reading the same measurement types that the matching Set...Complete override
        /// handles. For example, ec2_TierReflection on PORT_1 sets Offset Short 1, Offset Short 2
        /// and Load from their IsDone flags. An unlisted method changes no checks.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // The cast converts by underlying numeric value, so each PortNumberEnum value must
            // have the same number as its CalPort counterpart.
            MTEnum.CalPort port = (MTEnum.CalPort)PortX;
            System.Collections.Generic.IDictionary<MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection> measComplete = MTCalibrator.MeasurementsCompletedTable; ;
            switch (CalMethod)
            {
                case MTEnum.CalMethod.ecCalMethodReflection:
                case MTEnum.CalMethod.ecCalMethodCalKitReflection:
                    this.measureOpen.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Reflection_Open].Measurement[port].IsDone;
                    this.measureShort.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Reflection_ShortAll].Measurement[port].IsDone;
                    this.measureLoad.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Load_Cal_Type].Measurement[port].IsDone;
                    break;
                case MTEnum.CalMethod.ec2_TierReflection:
                    this.measureOffsetShort1.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Reflection_OffsetShort1].Measurement[port].IsDone;
                    this.measureOffsetShort2.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Reflection_OffsetShort2].Measurement[port].IsDone;
                    this.measureLoad.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Load_Cal_Type].Measurement[port].IsDone;
                    break;
                case MTEnum.CalMethod.ec3_TierReflection:
                    this.measureOffsetShort1.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Reflection_OffsetShort1].Measurement[port].IsDone;
                    this.measureOffsetShort2.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Reflection_OffsetShort2].Measurement[port].IsDone;
                    this.measureOffsetShort3.ShowChecked = measComplete[MTEnum.CalMeasurementType.ec_Reflection_OffsetShort3].Measurement[port].IsDone;
                    break;
            }
        }
        /// <summary>
        /// Disposes the container when one exists, then lets the base dispose the rest.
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
        /// Creates all items, sets their Name strings, which HandleSubClick depends on, and sets
        /// their order in rMenuStrip, which is the order shown on screen. Layout is suspended while
        /// items are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.modifyCalSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.modifyCalSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifySetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.selectedPortLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.selectedPortSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.responseTypeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measureShort = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureOpen = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureStdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measureLoad = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureLoadSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measureGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.doneFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.doneSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cancelSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.cancelSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.responseTypeLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureOffsetShort1 = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureOffsetShort2 = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureOffsetShort3 = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.connectorTypeLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.connectorTypeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Response";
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
            this.responseTypeLO,
            this.responseTypeLOSeparator,
            this.measureShort,
            this.measureOpen,
            this.measureOffsetShort1,
            this.measureOffsetShort2,
            this.measureOffsetShort3,
            this.measureStdSeparator,
            this.measureLoad,
            this.measureLoadSeparator,
            this.measureGrpSeparator,
            this.doneFunc,
            this.doneSelectionSeparator,
            this.cancelSelection,
            this.cancelSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 794);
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
            // modifySetupGrpSeparator
            // 
            this.modifySetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifySetupGrpSeparator.Name = "modifySetupGrpSeparator";
            this.modifySetupGrpSeparator.Size = new System.Drawing.Size(179, 6);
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
            this.selectedPortLO.Selection = "1";
            this.selectedPortLO.ShowChecked = false;
            this.selectedPortLO.ShowHasSubMenu = false;
            this.selectedPortLO.Size = new System.Drawing.Size(198, 58);
            this.selectedPortLO.SubMenuName = null;
            this.selectedPortLO.TableName = null;
            this.selectedPortLO.Text = "Selected Port";
            this.selectedPortLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // selectedPortSeparator
            // 
            this.selectedPortSeparator.Name = "selectedPortSeparator";
            this.selectedPortSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // responseTypeLOSeparator
            // 
            this.responseTypeLOSeparator.Name = "responseTypeLOSeparator";
            this.responseTypeLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // measureShort
            // 
            this.measureShort.ActiveItem = false;
            this.measureShort.AutoSize = false;
            this.measureShort.HasAssociatedTable = false;
            this.measureShort.Name = "measureShort";
            this.measureShort.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measureShort.ParamLabel = "Short";
            this.measureShort.RadioGroupName = null;
            this.measureShort.RadioSelected = false;
            this.measureShort.Selection = "SMA (F)";
            this.measureShort.ShowChecked = false;
            this.measureShort.ShowHasSubMenu = false;
            this.measureShort.Size = new System.Drawing.Size(198, 58);
            this.measureShort.SubMenuName = null;
            this.measureShort.TableName = null;
            this.measureShort.Text = "Short";
            this.measureShort.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measureOpen
            // 
            this.measureOpen.ActiveItem = false;
            this.measureOpen.AutoSize = false;
            this.measureOpen.HasAssociatedTable = false;
            this.measureOpen.Name = "measureOpen";
            this.measureOpen.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measureOpen.ParamLabel = "Open";
            this.measureOpen.RadioGroupName = null;
            this.measureOpen.RadioSelected = false;
            this.measureOpen.Selection = "SMA (F)";
            this.measureOpen.ShowChecked = false;
            this.measureOpen.ShowHasSubMenu = false;
            this.measureOpen.Size = new System.Drawing.Size(198, 58);
            this.measureOpen.SubMenuName = null;
            this.measureOpen.TableName = null;
            this.measureOpen.Text = "Open";
            this.measureOpen.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measureStdSeparator
            // 
            this.measureStdSeparator.Name = "measureStdSeparator";
            this.measureStdSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // measureLoad
            // 
            this.measureLoad.ActiveItem = false;
            this.measureLoad.AutoSize = false;
            this.measureLoad.HasAssociatedTable = false;
            this.measureLoad.Name = "measureLoad";
            this.measureLoad.NeedRedraw = true;
            this.measureLoad.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measureLoad.ParamLabel = "Load (Optional)";
            this.measureLoad.RadioGroupName = null;
            this.measureLoad.RadioSelected = false;
            this.measureLoad.Selection = "SMA (F)";
            this.measureLoad.ShowChecked = false;
            this.measureLoad.ShowHasSubMenu = false;
            this.measureLoad.Size = new System.Drawing.Size(198, 58);
            this.measureLoad.SubMenuName = null;
            this.measureLoad.TableName = null;
            this.measureLoad.Text = "Load (Optional)";
            this.measureLoad.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measureLoadSeparator
            // 
            this.measureLoadSeparator.Name = "measureLoadSeparator";
            this.measureLoadSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // measureGrpSeparator
            // 
            this.measureGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.measureGrpSeparator.Name = "measureGrpSeparator";
            this.measureGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // doneFunc
            // 
            this.doneFunc.ActiveItem = false;
            this.doneFunc.AutoSize = false;
            this.doneFunc.HasAssociatedTable = false;
            this.doneFunc.Name = "doneFunc";
            this.doneFunc.NeedRedraw = true;
            this.doneFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.doneFunc.ParamLabel = "Done ";
            this.doneFunc.RadioGroupName = null;
            this.doneFunc.RadioSelected = false;
            this.doneFunc.ShowChecked = false;
            this.doneFunc.ShowHasSubMenu = false;
            this.doneFunc.Size = new System.Drawing.Size(198, 58);
            this.doneFunc.SubMenuName = null;
            this.doneFunc.TableName = null;
            this.doneFunc.Text = "Done ";
            this.doneFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // doneSelectionSeparator
            // 
            this.doneSelectionSeparator.Name = "doneSelectionSeparator";
            this.doneSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // cancelSelection
            // 
            this.cancelSelection.ActiveItem = false;
            this.cancelSelection.AutoSize = false;
            this.cancelSelection.HasAssociatedTable = false;
            this.cancelSelection.Name = "cancelSelection";
            this.cancelSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cancelSelection.ParamLabel = "Abort Cal";
            this.cancelSelection.RadioGroupName = null;
            this.cancelSelection.RadioSelected = false;
            this.cancelSelection.ShowChecked = false;
            this.cancelSelection.ShowHasSubMenu = false;
            this.cancelSelection.Size = new System.Drawing.Size(198, 58);
            this.cancelSelection.SubMenuName = null;
            this.cancelSelection.TableName = null;
            this.cancelSelection.Text = "Cancel";
            this.cancelSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // cancelSelectionSeparator
            // 
            this.cancelSelectionSeparator.Name = "cancelSelectionSeparator";
            this.cancelSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // responseTypeLO
            // 
            this.responseTypeLO.ActiveItem = false;
            this.responseTypeLO.AutoSize = false;
            this.responseTypeLO.Enabled = false;
            this.responseTypeLO.HasAssociatedTable = false;
            this.responseTypeLO.Name = "responseTypeLO";
            this.responseTypeLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.responseTypeLO.ParamLabel = "Response Type";
            this.responseTypeLO.RadioGroupName = null;
            this.responseTypeLO.RadioSelected = false;
            this.responseTypeLO.Selection = "Open";
            this.responseTypeLO.ShowChecked = false;
            this.responseTypeLO.ShowHasSubMenu = false;
            this.responseTypeLO.Size = new System.Drawing.Size(198, 58);
            this.responseTypeLO.SubMenuName = null;
            this.responseTypeLO.TableName = null;
            this.responseTypeLO.Text = "Response Type";
            this.responseTypeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measureOffsetShort1
            // 
            this.measureOffsetShort1.ActiveItem = false;
            this.measureOffsetShort1.AutoSize = false;
            this.measureOffsetShort1.HasAssociatedTable = false;
            this.measureOffsetShort1.Name = "measureOffsetShort1";
            this.measureOffsetShort1.NeedRedraw = true;
            this.measureOffsetShort1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measureOffsetShort1.ParamLabel = "Offset Short 1";
            this.measureOffsetShort1.RadioGroupName = null;
            this.measureOffsetShort1.RadioSelected = false;
            this.measureOffsetShort1.Selection = "SMA (F)";
            this.measureOffsetShort1.ShowChecked = false;
            this.measureOffsetShort1.ShowHasSubMenu = false;
            this.measureOffsetShort1.Size = new System.Drawing.Size(198, 58);
            this.measureOffsetShort1.SubMenuName = null;
            this.measureOffsetShort1.TableName = null;
            this.measureOffsetShort1.Text = "Offset Short 1";
            this.measureOffsetShort1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measureOffsetShort2
            // 
            this.measureOffsetShort2.ActiveItem = false;
            this.measureOffsetShort2.AutoSize = false;
            this.measureOffsetShort2.HasAssociatedTable = false;
            this.measureOffsetShort2.Name = "measureOffsetShort2";
            this.measureOffsetShort2.NeedRedraw = true;
            this.measureOffsetShort2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measureOffsetShort2.ParamLabel = "Offset Short 2";
            this.measureOffsetShort2.RadioGroupName = null;
            this.measureOffsetShort2.RadioSelected = false;
            this.measureOffsetShort2.Selection = "SMA (F)";
            this.measureOffsetShort2.ShowChecked = false;
            this.measureOffsetShort2.ShowHasSubMenu = false;
            this.measureOffsetShort2.Size = new System.Drawing.Size(198, 58);
            this.measureOffsetShort2.SubMenuName = null;
            this.measureOffsetShort2.TableName = null;
            this.measureOffsetShort2.Text = "Offset Short 2";
            this.measureOffsetShort2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measureOffsetShort3
            // 
            this.measureOffsetShort3.ActiveItem = false;
            this.measureOffsetShort3.AutoSize = false;
            this.measureOffsetShort3.HasAssociatedTable = false;
            this.measureOffsetShort3.Name = "measureOffsetShort3";
            this.measureOffsetShort3.NeedRedraw = true;
            this.measureOffsetShort3.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measureOffsetShort3.ParamLabel = "Offset Short 3";
            this.measureOffsetShort3.RadioGroupName = null;
            this.measureOffsetShort3.RadioSelected = false;
            this.measureOffsetShort3.Selection = "SMA (F)";
            this.measureOffsetShort3.ShowChecked = false;
            this.measureOffsetShort3.ShowHasSubMenu = false;
            this.measureOffsetShort3.Size = new System.Drawing.Size(198, 58);
            this.measureOffsetShort3.SubMenuName = null;
            this.measureOffsetShort3.TableName = null;
            this.measureOffsetShort3.Text = "Offset Short 3";
            this.measureOffsetShort3.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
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
            this.connectorTypeLO.Selection = "SMA (F)";
            this.connectorTypeLO.ShowChecked = false;
            this.connectorTypeLO.ShowHasSubMenu = false;
            this.connectorTypeLO.Size = new System.Drawing.Size(198, 58);
            this.connectorTypeLO.SubMenuName = null;
            this.connectorTypeLO.TableName = null;
            this.connectorTypeLO.Text = "Connector Type";
            this.connectorTypeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // connectorTypeLOSeparator
            // 
            this.connectorTypeLOSeparator.Name = "connectorTypeLOSeparator";
            this.connectorTypeLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // RFCalPerformReflectionResponseMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformReflectionResponseMenu";
            this.Name = "RFCalPerformReflectionResponseMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Response";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
