/*
 * Presents and edits source-power settings: whether port powers are coupled, a power slope in
 * dB/GHz with its on/off mode, which port is being edited, and minimized RF power. The menu
 * mirrors CurrentApp.LinearFrequencySweep.PortPowerCollection in both directions. Click handlers
 * write to the model, and the model's change events feed the private properties, whose setters
 * repaint the toggles, the value field and the title. SubscribeEvents is the entry point: when the
 * current sweep type maps to this menu, it attaches the model events and pulls fresh values
 * through updateLocalVariables. Otherwise it hands off to the matching menu.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using GUIEnum = SolriFen.GUIEnum;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public	class PowerSetupMenu : BaseMenuControl
	{
        /// <summary>
        /// Set once by the constructor and used only to hide the coupling toggle for the NIVNAFR1
        /// and NIVNAFR2 values.
        /// </summary>
        MTEnum.ValleNor m_ValleNor;

        #region PrivateMemberVariables
        /// <summary>
        /// Port whose slope is shown and edited, and which the slope event filter and the title
        /// read. The field initializer and the constructor assign it directly, so those paths skip
        /// the PortNum setter and its subscriptions.
        /// </summary>
        private MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.Port1;

        //Private member variables
        private bool couple = true;
        private bool slopeMode = false;
        private float slopeValue = 0f;
        private MTEnum.SweepTypeEnum sweepType;
        #endregion

        #region PrivateProperties
        /// <summary>
        /// Setting Couple keeps the coupling toggle and the title in step. True selects Selection1
        /// ("Coupled") and false selects Selection2 ("Not Coupled"). The title is rebuilt because
        /// coupled mode shows [C] instead of a port digit.
        /// </summary>
        private bool Couple
        {
            get{return couple;}
            set
            {
                couple = value;
                if(couple)
                {
                    couplePwrSetupTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    couplePwrSetupTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                updateTitle(portNum);
            }
        }
        /// <summary>
        /// Stores the slope and pushes it into the numeric item as a double; for example, 1.5f
        /// displays as 1.50, using the two decimal places set in InitializeComponent.
        /// </summary>
        private float SlopeValue
        {
            get{return slopeValue;}
            set
            {
                slopeValue = value;
                slopePE.DNumericVal = value;
            }
        }

        /// <summary>
        /// The mapping is the reverse of Couple's: slope on selects Selection2 ("ON") and slope off
        /// selects Selection1 ("OFF").
        /// </summary>
        private bool SlopeMode
        {
            get{return slopeMode;}
            set
            {
                slopeMode = value;
                if(slopeMode)
                    applySlopeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    applySlopeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Setting the sweep type re-runs the layout switch, and that switch reads
        /// CurrentApp.SweepType rather than the stored value.
        /// </summary>
        private MTEnum.SweepTypeEnum SweepType
        {
            get{return sweepType;}
            set{
                sweepType = value;
                SetPrevMenuNameAndVisibleItems();
            }
        }
        /// <summary>
        /// Each assignment rewires the model events, then reloads slope mode and value, the title
        /// and the port label for the new port; this happens even when the value is unchanged.
        /// </summary>
        private MTEnum.PortNumberEnum PortNum
        {
            get{return portNum;}
            set{
                //Unsubscribe first, because we still 
                //need portNum for un-subscribing it.
                SubscribePortEvents(false, portNum);
                portNum = value;
                SubscribePortEvents(true, value);

                updateInternalSrcLocalVariables(portNum);
                updateTitle(portNum);
                updatePortSelection(portNum);
            }
        }
        #endregion

        #region PrivateControls
        private ToggleRMenuItem portSelectionTO;
        private System.Windows.Forms.ToolStripSeparator portSelectionTOSeparator;
        private GroupSeparator startCalGroupSeparator;
        private SubRMenuItem displayPortCalsFunc;
        private System.Windows.Forms.ToolStripSeparator displayPortCalsFuncSeparator;
        private GroupSeparator stopCalGroupSeparator;
        private ToggleRMenuItem applySlopeTO;
        private System.Windows.Forms.ToolStripSeparator applySlopeTOSeparator;
        private NumericRMenuItem slopePE;
        private System.Windows.Forms.ToolStripSeparator slopePESeparator;
        private GroupSeparator slopeGrpSeparator;
        private ToggleRMenuItem couplePwrSetupTO;
        private System.Windows.Forms.ToolStripSeparator couplePwrSetupTOSeparator;

        private SelectionRMenuItem portSelectionSub;
        #endregion

        /// <summary>
        /// Becomes true once a subscribe pass finds that this menu matches the sweep type. The
        /// unsubscribe branch of SubscribeEvents detaches events only while it is true.
        /// </summary>
        bool subscribeEvent = false;

        private ToggleRMenuItem MinPortPower;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls first so the designer items exist before they are touched. The
        /// constructor then blanks and disables displayPortCalsFunc and sets the port to Port1
        /// without subscribing; subscription waits for SubscribeEvents.
        /// </summary>
        public PowerSetupMenu(MTEnum.ValleNor valleNor)
        {
            InitializeComponent();
            m_ValleNor = valleNor;

            this.displayPortCalsFunc.ParamLabel = "";
            this.portNum = MTEnum.PortNumberEnum.Port1;
            this.displayPortCalsFunc.Enabled = false;
        }

        /// <summary>
        /// Reads the global slope mode and the slope for the given port from the model through the
        /// property setters, so the UI follows. It then lets the base class refresh its own values.
        /// </summary>
        private void updateInternalSrcLocalVariables(MTEnum.PortNumberEnum port)
        {
            SlopeMode = CurrentApp.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn;
            SlopeValue = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].Slope;

            base.updateLocalVariables();
        }

        /// <summary>
        /// Full refresh after subscribing. Coupling goes first because the Couple setter rebuilds
        /// the title, followed by per-port values, title, port label, coupling toggle visibility,
        /// and the minimize-power toggle taken from whether sources are active.
        /// </summary>
        protected override void updateLocalVariables()
        {
            Couple = CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
            updateInternalSrcLocalVariables(portNum);
            updateTitle(portNum);
            updatePortSelection(portNum);

            // Hidden only for the NIVNAFR1 and NIVNAFR2 values and shown for every other value.
            this.couplePwrSetupTO.Visible = (m_ValleNor == MTEnum.ValleNor.NIVNAFR1) ||
                (m_ValleNor == MTEnum.ValleNor.NIVNAFR2) ? false : true;

            SetMinimizeRFPowerButtonState(SystemControl.SourcesActive);
        }

        #region PrivateMethods

        //Set the previous menu name and the visible items for the current sweep type.
        private void SetPrevMenuNameAndVisibleItems()
        {
            // Frequency-type sweeps return to LinLogFreqPowerMenu and show the slope controls.
            // Power sweeps return to PowerSweepPortPowerMenu, hide the slope controls and show the
            // two-port toggle. portSelectionSub stays hidden in both branches, and any other sweep
            // type leaves PrevMenuName and visibility as they were.
            switch(CurrentApp.SweepType)
            {
                case MTEnum.SweepTypeEnum.LinearSweep:
                case MTEnum.SweepTypeEnum.LogSweep:
                case MTEnum.SweepTypeEnum.ListSweep:
                case MTEnum.SweepTypeEnum.CWSweep:
                    PrevMenuName = "LinLogFreqPowerMenu";

                    this.applySlopeTO.Visible = true;
                    this.applySlopeTOSeparator.Visible = true;
                    this.slopePE.Visible = true;
                    this.slopePESeparator.Visible = true;
                    
                    this.portSelectionTO.Visible = false;
                    this.portSelectionSub.Visible = false;
                    break;
                case MTEnum.SweepTypeEnum.LinPowerSweep:
                case MTEnum.SweepTypeEnum.LogPowerSweep:
                    PrevMenuName = "PowerSweepPortPowerMenu";
                    
                    this.applySlopeTO.Visible = false;
                    this.applySlopeTOSeparator.Visible = false;
                    this.slopePE.Visible = false;
                    this.slopePESeparator.Visible = false;

                    this.portSelectionTO.Visible = true;
                    this.portSelectionSub.Visible = false;
                    break;
            }

            
        }

        /// <summary>
        /// Attaches or detaches the four model handlers. Removing them with a freshly built
        /// delegate works because C# delegates compare equal when they wrap the same method on the
        /// same target. Filtering by port happens inside PortPowerCollection_PortSlopeEvent, which
        /// compares against PortNum when the event fires.
        /// </summary>
        private void SubscribePortEvents(bool subscribe, MTEnum.PortNumberEnum port)
        {
            if(subscribe)
            {
                CurrentApp.LinearFrequencySweep.PortPowerCollection.PortSlopeModeEvent += new EventHandler<ThreeParamEventArgs<bool>>(PortPowerCollection_PortSlopeModeEvent);
                CurrentApp.LinearFrequencySweep.PortPowerCollection.PortSlopeEvent += new EventHandler<PortRelatedParamEventArgs<float>>(PortPowerCollection_PortSlopeEvent);
                CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePowerItemsChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(PortPowerCollection_CouplePowerItemsChangeEvent);

                SystemControl.SourcesActiveEvent += new EventHandler<OneParamEventArg<bool>>(SystemControl_SourcesActiveEvent);
            }
            else
            {
                CurrentApp.LinearFrequencySweep.PortPowerCollection.PortSlopeModeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(PortPowerCollection_PortSlopeModeEvent);
                CurrentApp.LinearFrequencySweep.PortPowerCollection.PortSlopeEvent -= new EventHandler<PortRelatedParamEventArgs<float>>(PortPowerCollection_PortSlopeEvent);
                CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePowerItemsChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(PortPowerCollection_CouplePowerItemsChangeEvent);

                SystemControl.SourcesActiveEvent -= new EventHandler<OneParamEventArg<bool>>(SystemControl_SourcesActiveEvent);
            }
        }


        /// <summary>
        /// Coupling was changed in the model. Routing the change through Couple updates the toggle
        /// and the title without writing back to the model.
        /// </summary>
        private void PortPowerCollection_CouplePowerItemsChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            Couple = e.ParamValue;
        }

        /// <summary>
        /// Verify whether the power menu is match with the correct sweep type, if not 
        /// return the correct string
        /// </summary>
        /// <param name="type">Current Sweep type</param>
        private string GetCorrectPowerMenu(MTEnum.SweepTypeEnum type)
        {
            // Frequency sweeps map to this menu's own name and power sweeps map to
            // PowerSweepPortPowerMenu. Any other type returns an empty string.
            string menuName = "";
            switch(type)
            {
                case MTEnum.SweepTypeEnum.CWSweep:
                case MTEnum.SweepTypeEnum.LinearSweep:
                case MTEnum.SweepTypeEnum.ListSweep:
                case MTEnum.SweepTypeEnum.LogSweep:
                    menuName = "PowerSetupMenu";
                    break;
                case MTEnum.SweepTypeEnum.LinPowerSweep:
                case MTEnum.SweepTypeEnum.LogPowerSweep:
                    menuName = "PowerSweepPortPowerMenu";
                    break;
            }

            return menuName;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first, both when attaching and when detaching.
            base.SubscribeEvents(subscribe);


            //First Update the variable with the event, if not it would send it twice.
            SweepType = CurrentApp.SweepType;
            if(subscribe)
            {
                string menuName = GetCorrectPowerMenu(CurrentApp.SweepType);
                // A CompareTo result of 0 means an exact match with MenuName, which means the
                // current sweep type belongs to this menu.
                if(menuName.CompareTo(MenuName) == 0)
                {
                    //Set the Previous item as well:
                    SetPrevMenuNameAndVisibleItems();

                    // Subscribes using the current PortNum, so later port changes detach the same
                    // handlers before re-attaching them.
                    SubscribePortEvents(subscribe, PortNum);

                    CurrentApp.SweepTypeChangeEvent+=new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                    
                    // Runs after the handlers are attached, so the displayed values start from the
                    // model's present state.
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    //This menu does not match the current sweep type, switch to the correct one.
                    changeMenu(menuName);

                    // On the redirect path, this menu's back and forward links are reset, and the
                    // target menu's back link is pointed at PowerSweepPowerMenu through
                    // MenuCollections.
                    PrevMenuName = "LinLogFreqPowerMenu";

                    NextMenuName ="";

                    MenuCollections[menuName].PrevMenuName = "PowerSweepPowerMenu";
                }
            }
            else
            {
                if(subscribeEvent)
                {
                    SubscribePortEvents(false, PortNum);

                    CurrentApp.SweepTypeChangeEvent-=new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                }
            }
        }

        private void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
        }
        #endregion

        #region EventHandler
        private void PortPowerCollection_PortSlopeEvent(object sender, PortRelatedParamEventArgs<float> e)
        {
            // Accepts updates for the port being edited or for AllPorts. For example, with PortNum
            // = Port2, an event for Port1 is ignored and an AllPorts event is applied.
            if(e.PortNumber == PortNum || e.PortNumber == MTEnum.PortNumberEnum.AllPorts)
            {
                SlopeValue = e.ParamValue;
            }
        }

        private void PortPowerCollection_PortSlopeModeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            SlopeMode = e.ParamValue;
        }
        #endregion

        /// <summary>
        /// Runs only when the external ports test set is on. It maps Port1 through Port4 to their
        /// labels, and any other value, such as AllPorts, falls back to "Port 1".
        /// </summary>
        private void updatePortSelection(MTEnum.PortNumberEnum portNumber)
        {
            if(SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                string port = "Port 1";
            
                switch(portNumber)
                {
                    case MTEnum.PortNumberEnum.Port1:
                        port = "Port 1";
                        break;
                    case MTEnum.PortNumberEnum.Port2:
                        port = "Port 2";
                        break;
                    case MTEnum.PortNumberEnum.Port3:
                        port = "Port 3";
                        break;
                    case MTEnum.PortNumberEnum.Port4:
                        port = "Port 4";
                        break;
                }

                this.portSelectionSub.Selection = port;
            }
        }


        /// <summary>
        /// When coupled, the title is "Power Setup [C]" whatever the port. Otherwise the port digit
        /// is used, and values outside Port1 through Port4 leave the previous title unchanged.
        /// </summary>
        private void updateTitle(MTEnum.PortNumberEnum portNumber)
        {
            if(Couple)
            {
                this.Title = "Power Setup [C]";
            }
            else
            {
                switch(portNumber)
                {
                    case MTEnum.PortNumberEnum.Port1:
                        Title = "Power Setup [1]";
                        break;
                    case MTEnum.PortNumberEnum.Port2:
                        Title = "Power Setup [2]";
                        break;
                    case MTEnum.PortNumberEnum.Port3:
                        Title = "Power Setup [3]";
                        break;
                    case MTEnum.PortNumberEnum.Port4:
                        Title = "Power Setup [4]";
                        break;
                }
            }
            
        }

        #region UIEVENTHANDLER
        private void portSelectionTO_Click(object sender, System.EventArgs e)
        {
            // Two-way toggle: Selection1 selects Port1 and any other value selects Port2.
            // Assigning PortNum moves the subscriptions and refreshes the display.
            ToggleRMenuItem item = (ToggleRMenuItem)sender;
            GUIEnum.ToggleSel sel = item.ToggleValue;

            if(sel == GUIEnum.ToggleSel.Selection1)
                PortNum = MTEnum.PortNumberEnum.Port1;
            else
                PortNum = MTEnum.PortNumberEnum.Port2;
        }

        /// <summary>
        /// Writes the coupling choice to the model only; the Couple property is updated through
        /// CouplePowerItemsChangeEvent, not here. Exceptions are only printed, and SendCommit is
        /// set in the finally block, so a commit is requested even after a failure.
        /// </summary>
        private void couplePwrSetupTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem) sender;
                
                GUIEnum.ToggleSel toggleValue = item.ToggleValue;

                if(toggleValue == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = true;
                else
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = false;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Selection2 means ON. The value goes to the collection-wide slope flag, matching the "All
        /// Ports" label, rather than to one port's entry.
        /// </summary>
        private void applySlopeTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem) sender;
                GUIEnum.ToggleSel toggleValue = item.ToggleValue;

                if(toggleValue == GUIEnum.ToggleSel.Selection2)
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn = true;
                else
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn = false;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Writes the new slope to the entry for portNum only. The event args are cast to
        /// NumericItemEvent; a failed cast or a model error is caught and printed, and a commit is
        /// still requested.
        /// </summary>
        private void slopePE_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                Events.NumericItemEvent nie = (Events.NumericItemEvent)e;
                CurrentApp.LinearFrequencySweep.PortPowerCollection[portNum].Slope = (float)nie.NumericVal;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        
        /// <summary>
        /// Opens the four-port dialog preset to the current port and assigns its PortSelected to
        /// PortNum, which refreshes the subscriptions, the title and the label.
        /// </summary>
        private void portSelectionSub_Click(object sender, System.EventArgs e)
        {
            DialogResult result = DialogResult.None;
            
            FourPortsSelectionDlg fourPortSel = new FourPortsSelectionDlg(portNum);
            result = fourPortSel.ShowDialog();

            PortNum = fourPortSel.PortSelected;

        }


        /// <summary>
        /// Selection2 ("On") asks SystemControl to minimize RF power and Selection1 ("Off") asks it
        /// to stop. Unlike the other click handlers, this one requests no commit.
        /// </summary>
        private void MinPortPower_Click(object sender, System.EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem) sender;
                GUIEnum.ToggleSel toggleValue = item.ToggleValue;
                if(toggleValue == GUIEnum.ToggleSel.Selection2)
                {
                    SystemControl.MinimizeRFPower(true);
                }
                else
                {
                    SystemControl.MinimizeRFPower(false);
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Uses an inverse mapping: active sources show Selection1 ("Off") and inactive sources
        /// show Selection2 ("On").
        /// </summary>
        private void SetMinimizeRFPowerButtonState(bool sourcesActive)
        {
            if(sourcesActive)
            {
                this.MinPortPower.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
            else
            {
                this.MinPortPower.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Keeps the minimize-power toggle in step when the source state changes outside this menu.
        /// </summary>
        private void SystemControl_SourcesActiveEvent(object sender, OneParamEventArg<bool> e)
        {
            SetMinimizeRFPowerButtonState(e.Arg1);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The AddRange order sets the on-screen order of the items. The slope items and both
        /// port-selection items start hidden until SetPrevMenuNameAndVisibleItems shows them. The
        /// slope accepts -1000 to 1000 dB/GHz, with small and large steps of 1 and 5. MenuName set
        /// here is the string that SubscribeEvents compares against GetCorrectPowerMenu.
        /// </summary>
        private void InitializeComponent()
        {
            this.portSelectionTO = new ToggleRMenuItem();
            this.portSelectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startCalGroupSeparator = new GroupSeparator();
            this.displayPortCalsFunc = new SubRMenuItem();
            this.displayPortCalsFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopCalGroupSeparator = new GroupSeparator();
            this.slopePE = new NumericRMenuItem();
            this.applySlopeTO = new ToggleRMenuItem();
            this.applySlopeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.slopePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.slopeGrpSeparator = new GroupSeparator();
            this.couplePwrSetupTO = new ToggleRMenuItem();
            this.couplePwrSetupTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portSelectionSub = new SelectionRMenuItem();
            this.MinPortPower = new ToggleRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Power Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applySlopeTO,
            this.applySlopeTOSeparator,
            this.slopeGrpSeparator,
            this.portSelectionTO,
            this.portSelectionSub,
            this.portSelectionTOSeparator,
            this.slopePE,
            this.slopePESeparator,
            this.startCalGroupSeparator,
            this.displayPortCalsFunc,
            this.displayPortCalsFuncSeparator,
            this.stopCalGroupSeparator,
            this.couplePwrSetupTO,
            this.couplePwrSetupTOSeparator,
            this.MinPortPower});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 477);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 598);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.HasAssociatedTable = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Port Selection";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.Rollover = false;
            this.portSelectionTO.ShowChecked = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.ShowRadio = true;
            this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.TableName = null;
            this.portSelectionTO.Text = "Port Selection";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.Visible = false;
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(196, 6);
            this.portSelectionTOSeparator.Visible = false;
            // 
            // startCalGroupSeparator
            // 
            this.startCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.startCalGroupSeparator.Name = "startCalGroupSeparator";
            this.startCalGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // displayPortCalsFunc
            // 
            this.displayPortCalsFunc.ActiveItem = false;
            this.displayPortCalsFunc.AutoSize = false;
            this.displayPortCalsFunc.HasAssociatedTable = false;
            this.displayPortCalsFunc.Name = "displayPortCalsFunc";
            this.displayPortCalsFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayPortCalsFunc.ParamLabel = "Display Port Related Cals";
            this.displayPortCalsFunc.RadioGroupName = null;
            this.displayPortCalsFunc.RadioSelected = false;
            this.displayPortCalsFunc.Rollover = false;
            this.displayPortCalsFunc.ShowChecked = false;
            this.displayPortCalsFunc.ShowHasSubMenu = false;
            this.displayPortCalsFunc.ShowRadio = true;
            this.displayPortCalsFunc.Size = new System.Drawing.Size(198, 58);
            this.displayPortCalsFunc.SubMenuName = null;
            this.displayPortCalsFunc.TableName = null;
            this.displayPortCalsFunc.Text = "Display Port Related Cals";
            this.displayPortCalsFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayPortCalsFunc.Visible = false;
            // 
            // displayPortCalsFuncSeparator
            // 
            this.displayPortCalsFuncSeparator.Name = "displayPortCalsFuncSeparator";
            this.displayPortCalsFuncSeparator.Size = new System.Drawing.Size(196, 6);
            this.displayPortCalsFuncSeparator.Visible = false;
            // 
            // stopCalGroupSeparator
            // 
            this.stopCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.stopCalGroupSeparator.Name = "stopCalGroupSeparator";
            this.stopCalGroupSeparator.Size = new System.Drawing.Size(196, 6);
            this.stopCalGroupSeparator.Visible = false;
            // 
            // slopePE
            // 
            this.slopePE.ActiveItem = false;
            this.slopePE.AutoSize = false;
            this.slopePE.DecimalPlaces = 2;
            this.slopePE.DecimalPlacesStr = "N2";
            this.slopePE.DielectricVal = 1.000649;
            this.slopePE.DNumericVal = 0D;
            this.slopePE.HasAssociatedTable = false;
            this.slopePE.LabelTrailingString = "[dB/GHz]";
            this.slopePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.slopePE.MaximumVal = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.slopePE.MinimumVal = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.slopePE.Name = "slopePE";
            this.slopePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.slopePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.slopePE.ParamLabel = "Slope";
            this.slopePE.ParamLabelVal = "";
            this.slopePE.PreceedingString = "";
            this.slopePE.RadioGroupName = null;
            this.slopePE.RadioSelected = false;
            this.slopePE.Rollover = false;
            this.slopePE.ShowChecked = false;
            this.slopePE.ShowHasSubMenu = false;
            this.slopePE.ShowRadio = true;
            this.slopePE.Size = new System.Drawing.Size(198, 58);
            this.slopePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.slopePE.SubMenuName = null;
            this.slopePE.TableName = null;
            this.slopePE.TerminatorPrefix = Terminator.TerminatorPrefix.LESSTHAN;
            this.slopePE.TerminatorType = Terminator.TerminatorType.TENTOTHENINTH;
            this.slopePE.Text = "Slope";
            this.slopePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.slopePE.TrailingString = " dB/GHz";
            this.slopePE.Visible = false;
            this.slopePE.NumericValueChanged += new System.EventHandler(this.slopePE_NumericValueChanged);
            // 
            // applySlopeTO
            // 
            this.applySlopeTO.ActiveItem = false;
            this.applySlopeTO.AutoSize = false;
            this.applySlopeTO.HasAssociatedTable = false;
            this.applySlopeTO.Name = "applySlopeTO";
            this.applySlopeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.applySlopeTO.ParamLabel = "Apply Slope[All Ports]";
            this.applySlopeTO.RadioGroupName = null;
            this.applySlopeTO.RadioSelected = false;
            this.applySlopeTO.Rollover = false;
            this.applySlopeTO.ShowChecked = false;
            this.applySlopeTO.ShowHasSubMenu = false;
            this.applySlopeTO.ShowRadio = true;
            this.applySlopeTO.Size = new System.Drawing.Size(198, 58);
            this.applySlopeTO.SubMenuName = null;
            this.applySlopeTO.TableName = null;
            this.applySlopeTO.Text = "Apply Slope[All Ports]";
            this.applySlopeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.applySlopeTO.ToggleSel1 = "OFF";
            this.applySlopeTO.ToggleSel2 = "ON";
            this.applySlopeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.applySlopeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.applySlopeTO.Visible = false;
            this.applySlopeTO.Click += new System.EventHandler(this.applySlopeTO_Click);
            // 
            // applySlopeTOSeparator
            // 
            this.applySlopeTOSeparator.Name = "applySlopeTOSeparator";
            this.applySlopeTOSeparator.Size = new System.Drawing.Size(196, 6);
            this.applySlopeTOSeparator.Visible = false;
            // 
            // slopePESeparator
            // 
            this.slopePESeparator.Name = "slopePESeparator";
            this.slopePESeparator.Size = new System.Drawing.Size(196, 6);
            this.slopePESeparator.Visible = false;
            // 
            // slopeGrpSeparator
            // 
            this.slopeGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.slopeGrpSeparator.Name = "slopeGrpSeparator";
            this.slopeGrpSeparator.Size = new System.Drawing.Size(196, 6);
            this.slopeGrpSeparator.Visible = false;
            // 
            // couplePwrSetupTO
            // 
            this.couplePwrSetupTO.ActiveItem = false;
            this.couplePwrSetupTO.AutoSize = false;
            this.couplePwrSetupTO.HasAssociatedTable = false;
            this.couplePwrSetupTO.Name = "couplePwrSetupTO";
            this.couplePwrSetupTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.couplePwrSetupTO.ParamLabel = "Port Power";
            this.couplePwrSetupTO.RadioGroupName = null;
            this.couplePwrSetupTO.RadioSelected = false;
            this.couplePwrSetupTO.Rollover = false;
            this.couplePwrSetupTO.ShowChecked = false;
            this.couplePwrSetupTO.ShowHasSubMenu = false;
            this.couplePwrSetupTO.ShowRadio = true;
            this.couplePwrSetupTO.Size = new System.Drawing.Size(198, 58);
            this.couplePwrSetupTO.SubMenuName = null;
            this.couplePwrSetupTO.TableName = null;
            this.couplePwrSetupTO.Text = "Port Power";
            this.couplePwrSetupTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.couplePwrSetupTO.ToggleSel1 = "Coupled";
            this.couplePwrSetupTO.ToggleSel2 = "Not Coupled";
            this.couplePwrSetupTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.couplePwrSetupTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.couplePwrSetupTO.ToolTipText = "When coupled all internal source power for all port in active channel are coupled" +
                ".";
            this.couplePwrSetupTO.Click += new System.EventHandler(this.couplePwrSetupTO_Click);
            // 
            // couplePwrSetupTOSeparator
            // 
            this.couplePwrSetupTOSeparator.Name = "couplePwrSetupTOSeparator";
            this.couplePwrSetupTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // portSelectionSub
            // 
            this.portSelectionSub.ActiveItem = false;
            this.portSelectionSub.AutoSize = false;
            this.portSelectionSub.HasAssociatedTable = false;
            this.portSelectionSub.Name = "portSelectionSub";
            this.portSelectionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionSub.ParamLabel = "Port Selection";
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
            this.portSelectionSub.Text = "Port Selection";
            this.portSelectionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionSub.Visible = false;
            this.portSelectionSub.Click += new System.EventHandler(this.portSelectionSub_Click);
            // 
            // MinPortPower
            // 
            this.MinPortPower.ActiveItem = false;
            this.MinPortPower.AutoSize = false;
            this.MinPortPower.HasAssociatedTable = false;
            this.MinPortPower.Name = "MinPortPower";
            this.MinPortPower.NeedRedraw = true;
            this.MinPortPower.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.MinPortPower.ParamLabel = "Min. Port Power";
            this.MinPortPower.RadioGroupName = null;
            this.MinPortPower.RadioSelected = false;
            this.MinPortPower.Rollover = false;
            this.MinPortPower.ShowChecked = false;
            this.MinPortPower.ShowHasSubMenu = false;
            this.MinPortPower.ShowRadio = true;
            this.MinPortPower.Size = new System.Drawing.Size(198, 58);
            this.MinPortPower.SubMenuName = null;
            this.MinPortPower.TableName = null;
            this.MinPortPower.Text = "Min. Port Power";
            this.MinPortPower.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.MinPortPower.ToggleSel1 = "Off";
            this.MinPortPower.ToggleSel2 = "On";
            this.MinPortPower.ToggleType = GUIEnum.ToggleType.OnOff;
            this.MinPortPower.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.MinPortPower.Click += new System.EventHandler(this.MinPortPower_Click);
            // 
            // PowerSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = GUIEnum.FrontPanelKeys.Power;
            this.MenuName = "PowerSetupMenu";
            this.Name = "PowerSetupMenu";
            this.Size = new System.Drawing.Size(200, 674);
            this.Title = "Power Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
