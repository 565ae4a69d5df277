/*
 * Keeps a reference-plane menu in step with CurrentApp.ReferencePlane for one active port, and
 * writes the user's edits back to it. SubscribeEvents(true) hooks the model's change events and
 * then calls updateLocalVariables. That call pulls the line type, dielectric, active port and
 * per-port values into private properties, whose setters push them into the menu items. When the
 * user edits a numeric item, its handler writes to RefPlane.ReferencePortCollection[portNum] and
 * sets SendCommit. Changes then come back from the model through the change events, and per-port
 * events are filtered so only the active port's values are shown.
 */
using System;
using System.Collections.Generic;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using SolriFen.Events;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public class ReferencePlaneMenu : BaseMenuControl
    {        
        #region private class data members

        /// <summary>
        /// A two-position toggle that can only pick Port 1 or Port 2; portSelectionSub (below)
        /// covers all four ports through a dialog.
        /// </summary>
        private ToggleRMenuItem portSelectionTO;
        private ToolStripSeparator portSelectionTOSeparator;
        private SubRMenuItem autoRefFunc;
        private ToolStripSeparator autoRefFuncSeparator;
        private NumericRMenuItem distancePE;
        private ToolStripSeparator distancePESeparator;
        private NumericRMenuItem timePE;
        private ToolStripSeparator timePESeparator;
        private SelectionRMenuItem dielectricSub;
        private ToolStripSeparator dielectricSubSeparator;
        private NumericRMenuItem lossPE;
        private ToolStripSeparator lossPESeparator;
        private NumericRMenuItem phaseOffsetPE;
        private ToolStripSeparator phaseOffsetPESeparator;
        private SelectionRMenuItem lineTypeSelection;
        private ToolStripSeparator lineTypeSelectionSeparator;
        /// <summary>
        /// In the strip order this separator splits the per-port items above it from the dielectric
        /// and line-type items below it.
        /// </summary>
        private GroupSeparator systemRelatedGrpSeparator;
        private SelectionRMenuItem portSelectionSub;


        /// <summary>
        /// Mirrors the line type into lineTypeSelection using the enum name. The time item and its
        /// separator are hidden for MICRO_STRIP and STRIP_LINE and shown for any other type, so
        /// COAXIAL shows time.
        /// </summary>
        private MTEnum.LineType MediaType
        {
            get { return mediaType; }
            set
            {
                mediaType = value; 
                this.lineTypeSelection.Selection = mediaType.ToString();
            
                if (mediaType == MTEnum.LineType.MICRO_STRIP || mediaType == MTEnum.LineType.STRIP_LINE)
                {
                    this.timePE.Visible = false;
                    this.timePESeparator.Visible = false;
                }
                else
                {
                    this.timePE.Visible = true;
                    this.timePESeparator.Visible = true;
                }
            }
        }
        /// <summary>
        /// Each set caches the value, pushes it into lossPE and refreshes the displayed text
        /// through UpdateTextBox.
        /// </summary>
        private double LossValue
        {
            get { return lossValue; }
            set
            {
                lossValue = value;
                this.lossPE.DNumericVal = value;
                UpdateTextBox();
            }
        }
        /// <summary>
        /// Stored as a float while the item takes a double; each set also refreshes the displayed
        /// text.
        /// </summary>
        private float PhaseOffset
        {
            get { return phaseOffset; }
            set
            {
                phaseOffset = value;
                this.phaseOffsetPE.DNumericVal = value;
                UpdateTextBox();
            }
        }
        /// <summary>
        /// For CUSTOM the selection shows RefPlane's numeric DielectricVal read at set time instead
        /// of the enum name; every other value shows its enum name.
        /// </summary>
        private MTEnum.DielectricEnum DielectricType
        {
            get { return dielectricType; }
            set 
            {
                dielectricType = value;
                if (dielectricType == MTEnum.DielectricEnum.CUSTOM)
                    this.dielectricSub.Selection = RefPlane.DielectricVal.ToString();
                else
                    this.dielectricSub.Selection = dielectricType.ToString();
            }
        }
        /// <summary>
        /// Backing fields start as PORT_1, AIR, zero phase, zero loss and COAXIAL, the same choices
        /// the designer gives the selection items ("Port 1", "Air", "Coaxial").
        /// </summary>
        private MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.PORT_1;        
        private MTEnum.DielectricEnum dielectricType = MTEnum.DielectricEnum.AIR;
        private float phaseOffset = 0.0f;
        private double lossValue = 0.0;
        private MTEnum.LineType mediaType = MTEnum.LineType.COAXIAL;

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;       

        /// <summary>
        /// After designer setup, hides the dielectric, line-type and both port-selection items with
        /// their separators. At start only auto, distance, time, phase offset and loss are visible.
        /// The hidden items still get their Selection text updated by the property setters.
        /// </summary>
        public ReferencePlaneMenu()
        {
            InitializeComponent();
            this.dielectricSub.Visible = false;
            this.dielectricSubSeparator.Visible = false;
            this.lineTypeSelection.Visible = false;
            this.lineTypeSelectionSeparator.Visible = false;
            this.portSelectionSub.Visible = false;
            this.portSelectionTO.Visible = false;
            this.portSelectionTOSeparator.Visible = false;
        }

        /// <summary>
        /// Reads the given port's entry from the collection, loads both numeric items from it, then
        /// refreshes the text once.
        /// </summary>
        private void updateTimeDistance(MTEnum.PortNumberEnum port)
        {
            
            distancePE.DNumericVal = RefPlane.ReferencePortCollection[port].Time;
            timePE.DNumericVal = RefPlane.ReferencePortCollection[port].Time;
            UpdateTextBox();
        }
        /// <summary>
        /// The selector items are moved only when the port actually changes, but per-port values
        /// are reloaded on every set. Setting PORT_2 while already on PORT_2 skips
        /// ToggleSelectedPort yet still reloads loss, phase and time.
        /// </summary>
        private MTEnum.PortNumberEnum PortNum
        {
            get { return portNum; }
            set
            {
                if (portNum != value)
                {
                    ToggleSelectedPort(value);
                }
                portNum = value;
                updatePortLocalVariables(portNum);                
            }
        }

        /// <summary>
        /// PORT_1 and PORT_2 update both the toggle and the selection item, because the toggle has
        /// only two positions. PORT_3 and PORT_4 update only the selection item, and any other
        /// value leaves both unchanged.
        /// </summary>
        private void ToggleSelectedPort(MTEnum.PortNumberEnum ePortNumberEnum)
        {
            switch (ePortNumberEnum)
            {
                case MTEnum.PortNumberEnum.PORT_1:
                    portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    portSelectionSub.Selection = "Port 1";
                    break;
                case MTEnum.PortNumberEnum.PORT_2:
                    portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    portSelectionSub.Selection = "Port 2";
                    break;
                case MTEnum.PortNumberEnum.PORT_3:
                    portSelectionSub.Selection = "Port 3";
                    break;
                case MTEnum.PortNumberEnum.PORT_4:
                    portSelectionSub.Selection = "Port 4";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Goes through the PhaseOffset and LossValue properties so their items are updated too.
        /// Each step calls UpdateTextBox, so one call refreshes the text three times.
        /// </summary>
        internal void updatePortLocalVariables(MTEnum.PortNumberEnum port)
        {
            updateTimeDistance(port);
            PhaseOffset = RefPlane.ReferencePortCollection[port].PhaseOffset;
            LossValue = RefPlane.ReferencePortCollection[port].Loss;
        }

        /// <summary>
        /// Media type is set first so the time item's visibility is settled before port values
        /// load. The PortNum setter already reloads the port values, so the following call loads
        /// them a second time. The base update runs last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            MediaType = RefPlane.LineType;
            DielectricType = RefPlane.DielectricType;
            PortNum = RefPlane.ReferencePortCollection.ActiveReferencePort;
            updatePortLocalVariables(portNum);            

            base.updateLocalVariables();
        }
        /// <summary>
        /// Read from CurrentApp on each access rather than cached, so subscribe and unsubscribe act
        /// on whatever reference plane is current at that moment.
        /// </summary>
        internal IReferencePlane RefPlane
        {
            get { return CurrentApp.ReferencePlane; }
        }

        #region events subscription
        /// <summary>
        /// Subscribing ends with a full updateLocalVariables so the menu matches the model straight
        /// away. Removal with new delegate instances still detaches the earlier handlers, because
        /// C# matches delegates by target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {                
                RefPlane.ReferencePortCollection.IsActiveReferencePortChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>>(ReferencePortCollection_IsActiveReferencePortChangeEvent);                               
                RefPlane.DielectricChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.DielectricEnum>>(RefPlane_DielectricChangeEvent);                
                RefPlane.DistanceTimeChangeEvent += new EventHandler<PortRelatedParamEventArgs<double>>(RefPlane_DistanceTimeChangeEvent);                
                RefPlane.PhaseOffsetChangeEvent += new EventHandler<PortRelatedParamEventArgs<float>>(RefPlane_PhaseOffsetChangeEvent);                
                RefPlane.LossChangeEvent += new EventHandler<PortRelatedParamEventArgs<double>>(RefPlane_LossChangeEvent);                
                RefPlane.LineTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);
                updateLocalVariables();
            }
            else
            {
                RefPlane.ReferencePortCollection.IsActiveReferencePortChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>>(ReferencePortCollection_IsActiveReferencePortChangeEvent);                
                RefPlane.DielectricChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.DielectricEnum>>(RefPlane_DielectricChangeEvent);                                
                RefPlane.DistanceTimeChangeEvent -= new EventHandler<PortRelatedParamEventArgs<double>>(RefPlane_DistanceTimeChangeEvent);               
                RefPlane.PhaseOffsetChangeEvent -= new EventHandler<PortRelatedParamEventArgs<float>>(RefPlane_PhaseOffsetChangeEvent);                
                RefPlane.LossChangeEvent -= new EventHandler<PortRelatedParamEventArgs<double>>(RefPlane_LossChangeEvent);                
                RefPlane.LineTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);
            }
        }

        /// <summary>
        /// Routes the model's active-port change through the PortNum setter, which moves the
        /// selectors and reloads that port's values.
        /// </summary>
        private void ReferencePortCollection_IsActiveReferencePortChangeEvent(object sender, OneParamEventArg<MTEnum.PortNumberEnum> e)
        {
            PortNum = e.Arg1;
        }

        private void RefPlane_LineTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.LineType> e)
        {
            MediaType = e.ParamValue;
        }

        /// <summary>
        /// Loss events for ports other than the active one are ignored.
        /// </summary>
        private void RefPlane_LossChangeEvent(object sender, PortRelatedParamEventArgs<double> e)
        {
            if (e.PortNumber == PortNum)
            {
                LossValue = e.ParamValue;
            }
        }

        /// <summary>
        /// Like the loss handler, phase-offset events apply only to the active port.
        /// </summary>
        private void RefPlane_PhaseOffsetChangeEvent(object sender, PortRelatedParamEventArgs<float> e)
        {
            if (e.PortNumber == PortNum)
            {
                PhaseOffset = e.ParamValue;
            }
        }

        /// <summary>
        /// The value carried by the event is not used; the handler rereads time and distance for
        /// the active port from the collection.
        /// </summary>
        private void RefPlane_DistanceTimeChangeEvent(object sender, PortRelatedParamEventArgs<double> e)
        {
            if (e.PortNumber == PortNum)
            {
                updateTimeDistance(PortNum);
            }
        }

        /// <summary>
        /// Converts a distance to time in MKS units using the current dielectric value; the first
        /// assignment is overwritten before return.
        /// </summary>
        protected double GetAppropMTUnit(double val)
        {            
            double appropMTValue = val;
            appropMTValue = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);
            return appropMTValue;
        }
        private void RefPlane_DielectricChangeEvent(object sender, ThreeParamEventArgs<MTEnum.DielectricEnum> e)
        {
            DielectricType = e.ParamValue;
        }
        #endregion
        #region menu UI events
        /// <summary>
        /// Casts the event args to NumericItemEvent and writes the double value to the active
        /// port's loss. A failed cast or a model exception is caught and only printed to the
        /// console. The finally block sets SendCommit whether or not the write succeeded.
        /// </summary>
        private void lossPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg1 = (NumericItemEvent)e;
                RefPlane.ReferencePortCollection[portNum].Loss = arg1.DNumericVal;
            }
            catch (Exception ex)
            {                
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as loss: writes time to the active port and always sets SendCommit, even
        /// after a caught failure.
        /// </summary>
        private void timePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg1 = (NumericItemEvent)e;
                RefPlane.ReferencePortCollection[portNum].Time = arg1.DNumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern, writing the distance of the active port.
        /// </summary>
        private void distancePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg1 = (NumericItemEvent)e;
                RefPlane.ReferencePortCollection[portNum].Distance = arg1.DNumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 maps to PORT_1 and any other toggle value to PORT_2. The menu's own PortNum
        /// changes through the active-port change handler when the collection raises that event.
        /// </summary>
        private void portSelectionTO_Click(object sender, EventArgs e)
        {
            ToggleRMenuItem toRMenu = (ToggleRMenuItem)sender;
            if (toRMenu.ToggleValue == GUIEnum.ToggleSel.Selection1)            
                RefPlane.ReferencePortCollection.ActiveReferencePort = MTEnum.PortNumberEnum.PORT_1;            
            else
                RefPlane.ReferencePortCollection.ActiveReferencePort = MTEnum.PortNumberEnum.PORT_2;
            
        }

        /// <summary>
        /// Unlike the other numeric handlers, this one reads the decimal NumericVal and narrows it
        /// to float.
        /// </summary>
        private void phaseOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg1 = (NumericItemEvent)e;
                RefPlane.ReferencePortCollection[portNum].PhaseOffset = (float)arg1.NumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Runs the automatic routine for the active port and logs any failure to the event log;
        /// SendCommit is not set here.
        /// </summary>
        private void autoRefFunc_Click(object sender, EventArgs e)
        {
            try
            {
                RefPlane.ReferencePortCollection[portNum].AutoFunc();                
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occurs when trying to perform autoreference.", ex);
            }
        }

        /// <summary>
        /// Opens the dialog registered as "ReferencePlaneDlg" through the table dialog controller,
        /// logging any failure.
        /// </summary>
        private void lineTypeSelection_Click(object sender, EventArgs e)
        {
            try
            {
                TableDialogController.ChangeDialog("ReferencePlaneDlg");            
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occurs when trying to display reference plane dialog.", ex);
            }
        }
        /// <summary>
        /// Shows the four-port dialog modally, seeded with the current port, then makes its
        /// PortSelected the collection's active port.
        /// </summary>
        private void portSelectionSub_Click(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.None;

            FourPortsSelectionDlg portsSelDlg = new FourPortsSelectionDlg(portNum);
            result = portsSelDlg.ShowDialog();
            RefPlane.ReferencePortCollection.ActiveReferencePort = portsSelDlg.PortSelected;            
        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer components only on an explicit dispose, then lets the base class
            // release its own resources.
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
            this.portSelectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.portSelectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoRefFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoRefFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.distancePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.distancePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.timePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dielectricSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.dielectricSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lossPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lossPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.phaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineTypeSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.lineTypeSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.systemRelatedGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portSelectionSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Reference Plane";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portSelectionTO,
            this.portSelectionSub,
            this.portSelectionTOSeparator,
            this.autoRefFunc,
            this.autoRefFuncSeparator,
            this.distancePE,
            this.distancePESeparator,
            this.timePE,
            this.timePESeparator,
            this.phaseOffsetPE,
            this.phaseOffsetPESeparator,
            this.lossPE,
            this.lossPESeparator,
            this.systemRelatedGrpSeparator,
            this.dielectricSub,
            this.dielectricSubSeparator,
            this.lineTypeSelection,
            this.lineTypeSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 605);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.HasAssociatedTable = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Select Port";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.Rollover = false;
            this.portSelectionTO.ShowChecked = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.ShowRadio = true;
            this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.TableName = null;
            this.portSelectionTO.Text = "Select Port";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.ToolTipText = "Select the port.";
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // autoRefFunc
            // 
            this.autoRefFunc.ActiveItem = false;
            this.autoRefFunc.AutoSize = false;
            this.autoRefFunc.HasAssociatedTable = false;
            this.autoRefFunc.Name = "autoRefFunc";
            this.autoRefFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoRefFunc.ParamLabel = "Auto";
            this.autoRefFunc.RadioGroupName = null;
            this.autoRefFunc.RadioSelected = false;
            this.autoRefFunc.Rollover = false;
            this.autoRefFunc.ShowChecked = false;
            this.autoRefFunc.ShowHasSubMenu = false;
            this.autoRefFunc.ShowRadio = true;
            this.autoRefFunc.Size = new System.Drawing.Size(198, 58);
            this.autoRefFunc.SubMenuName = null;
            this.autoRefFunc.TableName = null;
            this.autoRefFunc.Text = "Auto";
            this.autoRefFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoRefFunc.Click += new System.EventHandler(this.autoRefFunc_Click);
            // 
            // autoRefFuncSeparator
            // 
            this.autoRefFuncSeparator.Name = "autoRefFuncSeparator";
            this.autoRefFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // distancePE
            // 
            this.distancePE.ActiveItem = false;
            this.distancePE.AutoSize = false;
            this.distancePE.DecimalPlaces = 4;
            this.distancePE.DecimalPlacesStr = "N4";
            this.distancePE.DielectricVal = 1.000649;
            this.distancePE.DNumericVal = 0;
            this.distancePE.HasAssociatedTable = false;
            this.distancePE.LabelTrailingString = "";
            this.distancePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.distancePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.distancePE.MinimumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            -2147483648});
            this.distancePE.Name = "distancePE";
            this.distancePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.distancePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.distancePE.ParamLabel = "Distance";
            this.distancePE.ParamLabelVal = "";
            this.distancePE.PreceedingString = "";
            this.distancePE.RadioGroupName = null;
            this.distancePE.RadioSelected = false;
            this.distancePE.Rollover = false;
            this.distancePE.ShowChecked = false;
            this.distancePE.ShowHasSubMenu = false;
            this.distancePE.ShowRadio = true;
            this.distancePE.Size = new System.Drawing.Size(198, 58);
            this.distancePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.distancePE.SubMenuName = null;
            this.distancePE.TableName = null;
            this.distancePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MILLI;
            this.distancePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.METERS;
            this.distancePE.Text = "Distance";
            this.distancePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.distancePE.TrailingString = "";
            this.distancePE.NumericValueChanged += new System.EventHandler(this.distancePE_NumericValueChanged);
            // 
            // distancePESeparator
            // 
            this.distancePESeparator.Name = "distancePESeparator";
            this.distancePESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // timePE
            // 
            this.timePE.ActiveItem = false;
            this.timePE.AutoSize = false;
            this.timePE.DecimalPlaces = 4;
            this.timePE.DecimalPlacesStr = "N4";
            this.timePE.DielectricVal = 1.000649;
            this.timePE.DNumericVal = 0;
            this.timePE.HasAssociatedTable = false;
            this.timePE.LabelTrailingString = "";
            this.timePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.timePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.timePE.MinimumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            -2147483648});
            this.timePE.Name = "timePE";
            this.timePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.timePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timePE.ParamLabel = "Time";
            this.timePE.ParamLabelVal = "";
            this.timePE.PreceedingString = "";
            this.timePE.RadioGroupName = null;
            this.timePE.RadioSelected = false;
            this.timePE.Rollover = false;
            this.timePE.ShowChecked = false;
            this.timePE.ShowHasSubMenu = false;
            this.timePE.ShowRadio = true;
            this.timePE.Size = new System.Drawing.Size(198, 58);
            this.timePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timePE.SubMenuName = null;
            this.timePE.TableName = null;
            this.timePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MILLI;
            this.timePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.SECONDS;
            this.timePE.Text = "Time";
            this.timePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timePE.TrailingString = "";
            this.timePE.NumericValueChanged += new System.EventHandler(this.timePE_NumericValueChanged);
            // 
            // timePESeparator
            // 
            this.timePESeparator.Name = "timePESeparator";
            this.timePESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // dielectricSub
            // 
            this.dielectricSub.ActiveItem = false;
            this.dielectricSub.AutoSize = false;
            this.dielectricSub.HasAssociatedTable = false;
            this.dielectricSub.Name = "dielectricSub";
            this.dielectricSub.NeedRedraw = true;
            this.dielectricSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dielectricSub.ParamLabel = "Dielectric";
            this.dielectricSub.RadioGroupName = null;
            this.dielectricSub.RadioSelected = false;
            this.dielectricSub.Rollover = false;
            this.dielectricSub.Selection = "Air";
            this.dielectricSub.ShowChecked = false;
            this.dielectricSub.ShowHasSubMenu = true;
            this.dielectricSub.ShowRadio = true;
            this.dielectricSub.Size = new System.Drawing.Size(198, 58);
            this.dielectricSub.SubMenuName = "RefPlaneDielectricMenu";
            this.dielectricSub.TableName = null;
            this.dielectricSub.Text = "Dielectric";
            this.dielectricSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dielectricSubSeparator
            // 
            this.dielectricSubSeparator.Name = "dielectricSubSeparator";
            this.dielectricSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lossPE
            // 
            this.lossPE.ActiveItem = false;
            this.lossPE.AutoSize = false;
            this.lossPE.DecimalPlaces = 2;
            this.lossPE.DecimalPlacesStr = "N2";
            this.lossPE.DielectricVal = 1.000649;
            this.lossPE.DNumericVal = 0;
            this.lossPE.HasAssociatedTable = false;
            this.lossPE.LabelTrailingString = "";
            this.lossPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lossPE.MaximumVal = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lossPE.MinimumVal = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.lossPE.Name = "lossPE";
            this.lossPE.NeedRedraw = true;
            this.lossPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lossPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lossPE.ParamLabel = "Loss";
            this.lossPE.ParamLabelVal = "";
            this.lossPE.PreceedingString = "";
            this.lossPE.RadioGroupName = null;
            this.lossPE.RadioSelected = false;
            this.lossPE.Rollover = false;
            this.lossPE.ShowChecked = false;
            this.lossPE.ShowHasSubMenu = false;
            this.lossPE.ShowRadio = true;
            this.lossPE.Size = new System.Drawing.Size(198, 58);
            this.lossPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lossPE.SubMenuName = null;
            this.lossPE.TableName = null;
            this.lossPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MILLI;
            this.lossPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DB_PER_METER;
            this.lossPE.Text = "Loss";
            this.lossPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lossPE.TrailingString = "";
            this.lossPE.NumericValueChanged += new System.EventHandler(this.lossPE_NumericValueChanged);
            // 
            // lossPESeparator
            // 
            this.lossPESeparator.Name = "lossPESeparator";
            this.lossPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // phaseOffsetPE
            // 
            this.phaseOffsetPE.ActiveItem = false;
            this.phaseOffsetPE.AutoSize = false;
            this.phaseOffsetPE.DecimalPlaces = 3;
            this.phaseOffsetPE.DecimalPlacesStr = "N3";
            this.phaseOffsetPE.DielectricVal = 1.000649;
            this.phaseOffsetPE.DNumericVal = 0;
            this.phaseOffsetPE.HasAssociatedTable = false;
            this.phaseOffsetPE.LabelTrailingString = "";
            this.phaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.phaseOffsetPE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.phaseOffsetPE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.phaseOffsetPE.Name = "phaseOffsetPE";
            this.phaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.phaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseOffsetPE.ParamLabel = "Phase Offset";
            this.phaseOffsetPE.ParamLabelVal = "";
            this.phaseOffsetPE.PreceedingString = "";
            this.phaseOffsetPE.RadioGroupName = null;
            this.phaseOffsetPE.RadioSelected = false;
            this.phaseOffsetPE.Rollover = false;
            this.phaseOffsetPE.ShowChecked = false;
            this.phaseOffsetPE.ShowHasSubMenu = false;
            this.phaseOffsetPE.ShowRadio = true;
            this.phaseOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.phaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phaseOffsetPE.SubMenuName = null;
            this.phaseOffsetPE.TableName = null;
            this.phaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.MILLI;
            this.phaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DEGREE;
            this.phaseOffsetPE.Text = "Phase Offset";
            this.phaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseOffsetPE.TrailingString = "";
            this.phaseOffsetPE.NumericValueChanged += new System.EventHandler(this.phaseOffsetPE_NumericValueChanged);
            // 
            // phaseOffsetPESeparator
            // 
            this.phaseOffsetPESeparator.Name = "phaseOffsetPESeparator";
            this.phaseOffsetPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lineTypeSelection
            // 
            this.lineTypeSelection.ActiveItem = false;
            this.lineTypeSelection.AutoSize = false;
            this.lineTypeSelection.HasAssociatedTable = false;
            this.lineTypeSelection.Name = "lineTypeSelection";
            this.lineTypeSelection.NeedRedraw = true;
            this.lineTypeSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineTypeSelection.ParamLabel = "Line Type";
            this.lineTypeSelection.RadioGroupName = null;
            this.lineTypeSelection.RadioSelected = false;
            this.lineTypeSelection.Rollover = false;
            this.lineTypeSelection.Selection = "Coaxial";
            this.lineTypeSelection.ShowChecked = false;
            this.lineTypeSelection.ShowHasSubMenu = true;
            this.lineTypeSelection.ShowRadio = true;
            this.lineTypeSelection.Size = new System.Drawing.Size(198, 58);
            this.lineTypeSelection.SubMenuName = null;
            this.lineTypeSelection.TableName = null;
            this.lineTypeSelection.Text = "Line Type";
            this.lineTypeSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lineTypeSelection.Click += new System.EventHandler(this.lineTypeSelection_Click);
            // 
            // lineTypeSelectionSeparator
            // 
            this.lineTypeSelectionSeparator.Name = "lineTypeSelectionSeparator";
            this.lineTypeSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // systemRelatedGrpSeparator
            // 
            this.systemRelatedGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.systemRelatedGrpSeparator.Name = "systemRelatedGrpSeparator";
            this.systemRelatedGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portSelectionSub
            // 
            this.portSelectionSub.ActiveItem = false;
            this.portSelectionSub.AutoSize = false;
            this.portSelectionSub.HasAssociatedTable = false;
            this.portSelectionSub.Name = "portSelectionSub";
            this.portSelectionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionSub.ParamLabel = "Select Port";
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
            this.portSelectionSub.Text = "Select Port";
            this.portSelectionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionSub.Click += new System.EventHandler(this.portSelectionSub_Click);
            // 
            // ReferencePlaneMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ReferencePlaneMenu";
            this.Name = "ReferencePlaneMenu";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Reference Plane";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
