/*
 * Shows and edits the numerator, denominator and driving port of the active trace's response.
 * SubscribeEvents reads ActiveTrace.Response into usrDefine, attaches handlers to its three change
 * events and calls updateLocalVariables, which copies the current values into the menu items and
 * sets item visibility and the title through SetEnableDisableSelection. After that the event
 * handlers keep the items in step with the response, while the port radio items and the two-way
 * toggle write a new driving port back to the response and set SendCommit. A mixed-mode trace
 * response is never subscribed; the menu calls changeMenu with "ResponseMenuTr" instead. The
 * subscribeEvent flag and usrDefine are shared by every method, so SubscribeEvents must run before
 * any click or update touches usrDefine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using GUIEnum = SolriFen.GUIEnum;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu page whose items are numerator and denominator selectors, a two-value driver port
    /// toggle, four driver port radio items with a heading label, and a change-label item.
    /// </summary>
    public class ResponseParamMenu : BaseMenuControl
    {
        /// <summary>
        /// True only while the three handlers are attached to the response held in usrDefine, so
        /// UnsubscribeIfNeeded removes them at most once and from the same object they were added
        /// to.
        /// </summary>
        private bool subscribeEvent = false;
        /// <summary>
        /// Response being edited; null until SubscribeEvents first runs, and dereferenced without a
        /// null check by updateLocalVariables and both click handlers.
        /// </summary>
        IResponse usrDefine = null;
        /// <summary>
        /// Last numerator and denominator read from the response, refreshed by updateLocalVariables
        /// and by the two change-event handlers.
        /// </summary>
        ParamDefEnum userDefNumer;
        ParamDefEnum userDefDenom;
        
        private IContainer components = null;

        /// <summary>
        /// The change-label item starts disabled with a blank label; SetEnableDisableSelection
        /// later shows it for UserDefined but no shown path enables it.
        /// </summary>
        public ResponseParamMenu()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Add any constructor code after InitializeComponent call
            changeLabelFunc.Enabled = false;
            changeLabelFunc.ParamLabel = " ";            
        }

        #region private variables
        // driving port is need only for add-on Ext Port TestSet 

        private PortNumberEnum drivingPort = PortNumberEnum.Port1;

        /// <summary>
        /// Marks the port on screen. The toggle has only two selections, so Port3 and Port4 leave
        /// the toggle as it was and only mark their radio item; any other value changes nothing.
        /// </summary>
        private void SetDrivingPort(PortNumberEnum p)
        {
            switch (p)
            {
                case PortNumberEnum.Port1:
                    drivingPortTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                    port1DrivingSel.ActiveItem = true;   
                    break;
                case PortNumberEnum.Port2:
                    drivingPortTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
                    port2DrivingSel.ActiveItem = true;   
                    break;
                case PortNumberEnum.Port3:
                    port3DrivingSel.ActiveItem = true;   
                    break;
                case PortNumberEnum.Port4:
                    port4DrivingSel.ActiveItem = true;
                    break;                    
            }

        }
        /// <summary>
        /// Setting this updates both the cached port and the items, but does not write to the
        /// response; the driving-port event handler assigns the field directly and so skips
        /// SetDrivingPort.
        /// </summary>
        private PortNumberEnum DrivingPort
        {
            get
            {
                return drivingPort;            
            }
            set
            {
                drivingPort = value;
                SetDrivingPort(value);
            }
        }
        
        /// <summary>
        /// Sets visibility, enabled state and title for the response kind. Coupled and mixed-mode
        /// responses show the numerator, denominator and toggle but lock them, user-defined enables
        /// them, and external analog inputs hide numerator and denominator while leaving the port
        /// items usable. Any other response keeps the earlier item states and sets the title to a
        /// single space.
        /// </summary>
        private void SetEnableDisableSelection(ResponseEnum responseName)
        {
            string s = " ";
            switch (responseName)
            {
                case ResponseEnum.Scalar_Coupled_A:
                case ResponseEnum.Scalar_Coupled_B:
                case ResponseEnum.Scalar_Coupled_C:
                case ResponseEnum.Scalar_Coupled_D:
                case ResponseEnum.Scalar_Coupled_AB:
                case ResponseEnum.Scalar_Coupled_AC:
                case ResponseEnum.Scalar_Coupled_AD:
                case ResponseEnum.Scalar_Coupled_BA:
                case ResponseEnum.Scalar_Coupled_BC:
                case ResponseEnum.Scalar_Coupled_BD:
                case ResponseEnum.Scalar_Coupled_CA:
                case ResponseEnum.Scalar_Coupled_CB:
                case ResponseEnum.Scalar_Coupled_CD:
                case ResponseEnum.Scalar_Coupled_DA:
                case ResponseEnum.Scalar_Coupled_DB:
                case ResponseEnum.Scalar_Coupled_DC:
                    numeratorSub.Visible = true;
                    numeratorSubSeparator.Visible = true;
                    numeratorSub.Enabled = false;
                    denominatorSub.Visible = true;
                    denominatorSubSeparator.Visible = true;
                    denominatorSub.Enabled = false;
                    drivingPortTO.Visible = true;
                    drivingPortTOSeparator.Visible = true;
                    drivingPortTO.Enabled = false;
                    port1DrivingSel.Enabled = false;
                    port2DrivingSel.Enabled = false;
                    port3DrivingSel.Enabled = false;
                    port4DrivingSel.Enabled = false;
                    changeLabelFunc.Visible = false;
                    changeLabelFuncSeparator.Visible = false;
                    changeLabelFunc.Enabled = false;
                    s = responseName.ToString();
                    break;
                case ResponseEnum.MixedModeTrace:
                    numeratorSub.Visible = true;
                    numeratorSubSeparator.Visible = true;
                    numeratorSub.Enabled = false;
                    denominatorSub.Visible = true;
                    denominatorSubSeparator.Visible = true;
                    denominatorSub.Enabled = false;
                    drivingPortTO.Visible = true;
                    drivingPortTOSeparator.Visible = true;
                    drivingPortTO.Enabled = false;
                    port1DrivingSel.Enabled = false;
                    port2DrivingSel.Enabled = false;
                    port3DrivingSel.Enabled = false;
                    port4DrivingSel.Enabled = false;
                    changeLabelFunc.Visible = false;
                    changeLabelFuncSeparator.Visible = false;
                    changeLabelFunc.Enabled = false;
                    s = "Mixed-Mode(N/A)";
                    break;
                case ResponseEnum.UserDefined:
                    numeratorSubSeparator.Visible = true;
                    numeratorSub.Visible = true;
                    numeratorSub.Enabled = true;
                    denominatorSubSeparator.Visible = true;
                    denominatorSub.Visible = true;
                    denominatorSub.Enabled = true;
                    drivingPortTO.Enabled = true;
                    port1DrivingSel.Enabled = true;
                    port2DrivingSel.Enabled = true;
                    port3DrivingSel.Enabled = true;
                    port4DrivingSel.Enabled = true;
                    changeLabelFuncSeparator.Visible = true;
                    changeLabelFunc.Visible = true;                  
                    s = "User-defined";
                    break;                
                case ResponseEnum.ExternalAnalogInput1:
                case ResponseEnum.ExternalAnalogInput2:
                    numeratorSub.Visible = false;
                    numeratorSubSeparator.Visible = false;
                    numeratorSub.Enabled = false;
                    denominatorSub.Visible = false;
                    denominatorSubSeparator.Visible = false;
                    denominatorSub.Enabled = false;
                    drivingPortTO.Enabled = true;
                    port1DrivingSel.Enabled = true;
                    port2DrivingSel.Enabled = true;
                    port3DrivingSel.Enabled = true;
                    port4DrivingSel.Enabled = true;            
                    changeLabelFunc.Visible = false;
                    changeLabelFuncSeparator.Visible = false;
                    changeLabelFunc.Enabled = false;
                    if (responseName == ResponseEnum.ExternalAnalogInput2)
                    {
                        s = "Ext. Analog In 2";
                    }
                    else
                    {
                        s = "Ext. Analog In 1";
                    }
                    break;
            }
            // Port visibility is decided after the switch and overrides the toggle visibility set
            // above: with the test set on, the toggle is hidden and the label plus four radio
            // items are shown. For example, ExternalAnalogInput2 with the test set on gives hidden
            // numerator, denominator and toggle, enabled visible radio items, and the title "Ext.
            // Analog In 2".
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                drivingPortTO.Visible = false;
                driverPortLO.Visible = true;
                port1DrivingSel.Visible = true;
                port1DrivingSelSeparator.Visible = true;
                port2DrivingSel.Visible = true;
                port2DrivingSelSeparator.Visible = true;
                port3DrivingSel.Visible = true;
                port3DrivingSelSeparator.Visible = true;
                port4DrivingSel.Visible = true;
                port4DrivingSelSeparator.Visible = true;
            }
            else
            {
                drivingPortTO.Visible = true;
                driverPortLO.Visible = false;
                port1DrivingSel.Visible = false;
                port1DrivingSelSeparator.Visible = false;
                port2DrivingSel.Visible = false;
                port2DrivingSelSeparator.Visible = false;
                port3DrivingSel.Visible = false;
                port3DrivingSelSeparator.Visible = false;
                port4DrivingSel.Visible = false;
                port4DrivingSelSeparator.Visible = false;
            }


            // Coupled responses use the enum name as the title, so for Scalar_Coupled_AB the title
            // is "Scalar_Coupled_AB".
            menuTitleStrip.MenuTitle = s;

        }
        //This function returns an empty string if the response is not handled
        private string GetMenuTitle(ResponseEnum name)
        {  
            // Its labels differ from those used by SetEnableDisableSelection, for example "Ext.
            // Analog1" here against "Ext. Analog In 1" there.
            string s = "";
            switch (name)
            {
                case ResponseEnum.Scalar_Coupled_A:
                case ResponseEnum.Scalar_Coupled_B:
                case ResponseEnum.Scalar_Coupled_C:
                case ResponseEnum.Scalar_Coupled_D:
                case ResponseEnum.Scalar_Coupled_AB:
                case ResponseEnum.Scalar_Coupled_AC:
                case ResponseEnum.Scalar_Coupled_AD:
                case ResponseEnum.Scalar_Coupled_BA:
                case ResponseEnum.Scalar_Coupled_BC:
                case ResponseEnum.Scalar_Coupled_BD:
                case ResponseEnum.Scalar_Coupled_CA:
                case ResponseEnum.Scalar_Coupled_CB:
                case ResponseEnum.Scalar_Coupled_CD:
                case ResponseEnum.Scalar_Coupled_DA:
                case ResponseEnum.Scalar_Coupled_DB:
                case ResponseEnum.Scalar_Coupled_DC:
                    s = name.ToString();
                    break;
                case ResponseEnum.MixedModeTrace:
                    s = "Mixed-Mode(N/A)";
                    break;            
                case ResponseEnum.ExternalAnalogInput1:
                    s = "Ext. Analog1";
                    break;
                case ResponseEnum.ExternalAnalogInput2:
                    s = "Ext. Analog2";
                    break;                   
                case ResponseEnum.UserDefined:
                    s = "User Defined";
                    break;                
            }
            return s;
        }
        #endregion 
        
        /// <summary>
        /// Pulls the numerator, denominator, driving port and response kind from usrDefine into the
        /// items, then lets the base class refresh; for a numerator of VNA_Port_1 the selector
        /// shows "1".
        /// </summary>
        protected override void updateLocalVariables()
        {
            userDefNumer = usrDefine.Numerator;
            userDefDenom = usrDefine.Denominator;          
            numeratorSub.Selection = GetProperString(userDefNumer);
            denominatorSub.Selection = GetProperString(userDefDenom);
            this.DrivingPort = usrDefine.DrivingPort;  
            SetEnableDisableSelection(usrDefine.ParamName); 
            base.updateLocalVariables();
        }     
        /// <summary>
        /// Must run before usrDefine is replaced, since the -= calls act on whatever object
        /// usrDefine holds at that moment.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            // if subscribed previously then remove previous subscription.
            if (subscribeEvent)
            {
                usrDefine.ResponseDenomEvent -= new EventHandler(usrDefine_ResponseDenomEvent);
                usrDefine.ResponseNumerEvent -= new EventHandler(usrDefine_ResponseNumerEvent);
                usrDefine.ResponseDrivingPortEvent -= new EventHandler(usrDefine_ResponseDrivingPortEvent);
                subscribeEvent = false;
            }
        }
        /// <summary>
        /// Handlers are always removed first, so calling this twice with true attaches each handler
        /// only once.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Any earlier subscription is removed from the response it was made on, and then the
            // response is re-read from the active trace on every call.
            UnsubscribeIfNeeded();
            // Re-read on every call so the menu follows whichever trace is active now, even when
            // subscribe is false.
            usrDefine = ActiveTrace.Response;
            if (subscribe)
            {
                // condition added that if somehow spectrum (mixmode trace) menu comes here
                // simply back to previous one
                if (usrDefine.ParamName != ResponseEnum.MixedModeTrace)
                {
                    usrDefine.ResponseDenomEvent += new EventHandler(usrDefine_ResponseDenomEvent);
                    usrDefine.ResponseNumerEvent += new EventHandler(usrDefine_ResponseNumerEvent);
                    usrDefine.ResponseDrivingPortEvent +=new EventHandler(usrDefine_ResponseDrivingPortEvent);
                    this.updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    // remove subscrition once mixmode callled.
                    UnsubscribeIfNeeded();
                    // go back to previous one.
                    string s = "ResponseMenuTr";
                    changeMenu(s, true);
                    // set next menu name to null bcz GoBack will not set the next
                    // but here it should be NULL
                    NextMenuName = "";
                    // since GoBack wont' reset the PrevMenuName this package will do it
                    // if GoBack did this then the next GoBack would not bring it 
                    // back to the same menu which call it.
                    MenuCollections[s].PrevMenuName = "MainMenu";
                    MenuCollections[s].NextMenuName = ""; // set next menu to be NULL
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }                
        }

        // if driving Port changed
        void usrDefine_ResponseDrivingPortEvent(object sender, EventArgs e)
        {
            // The cast assumes the response raises this event with
            // OneParamEventArg<PortNumberEnum>; any other argument type throws
            // InvalidCastException here.
            OneParamEventArg<PortNumberEnum> port = (OneParamEventArg<PortNumberEnum>)e;
            // Only the toggle is updated: Port1 maps to Selection1 and every other port, including
            // Port3 and Port4, maps to Selection2; the radio items are not touched.
            if (drivingPort != port.Arg1)
            {
                drivingPort = port.Arg1;
                if (this.drivingPort == PortNumberEnum.Port1)
                    drivingPortTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
                else
                    drivingPortTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// VNA_Port_1 is shown as "1"; every other value is shown by its enum name.
        /// </summary>
        private string GetProperString(ParamDefEnum arg)
        {
            if (arg == ParamDefEnum.VNA_Port_1)
                return "1";
            else
                return arg.ToString();
        }
        
        /// <summary>
        /// Keeps the cached numerator and its selector text in step when the response reports a new
        /// numerator.
        /// </summary>
        void usrDefine_ResponseNumerEvent(object sender, EventArgs e)
        {
            OneParamEventArg < ParamDefEnum > setting  = (OneParamEventArg<ParamDefEnum>)e;
            this.userDefNumer = setting.Arg1;
            this.numeratorSub.Selection = GetProperString(setting.Arg1);
        }

        /// <summary>
        /// Denominator counterpart of the numerator handler, with the same argument type
        /// assumption.
        /// </summary>
        void usrDefine_ResponseDenomEvent(object sender, EventArgs e)
        {
            OneParamEventArg < ParamDefEnum > setting = (OneParamEventArg<ParamDefEnum>)e;
            this.userDefDenom = setting.Arg1;
            this.denominatorSub.Selection = GetProperString(setting.Arg1);
        }

        /// <summary>
        /// Handles only radio SubRMenuItem clicks and passes anything else to the base class. The
        /// item name picks the port, and an unknown name keeps the current port, so the response is
        /// then given the value it already has. The menu display changes only when the response
        /// raises its driving-port event.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is SubRMenuItem && item.IsRadio)
            {
                string s = item.Name;
                PortNumberEnum pnum = this.DrivingPort;
                try
                {
                    switch (s)
                    {
                        case "port1DrivingSel":
                            pnum = PortNumberEnum.Port1;
                            break;
                        case "port2DrivingSel":
                            pnum = PortNumberEnum.Port2;
                            break;
                        case "port3DrivingSel":
                            pnum = PortNumberEnum.Port3;
                            break;
                        case "port4DrivingSel":
                            pnum = PortNumberEnum.Port4;
                            break;
                    }
                    // Writing to the response can be rejected with VNAArgumentException, which is
                    // shown to the user as an information box; other exceptions are written to the
                    // event log, and SendCommit is set whatever the outcome.
                    usrDefine.DrivingPort = pnum;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                {
                    MessageBox.Show(this,ex.Message,"Not Allowed",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
                catch (Exception ee)
                {
                    WriteErrorToEventLog("Exception caught in ResponseParamMenu", ee);
                }
                finally
                {
                    SendCommit = true;
                }
                
            }
            else
                base.HandleSubClick(item);
        }


        /// <summary>
        /// Maps the toggle's second selection to Port2 and anything else to Port1, writes it to the
        /// response, writes any exception message to the console, and always sets SendCommit.
        /// </summary>
        private void drivingPortTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (tSel == GUIEnum.ToggleSel.Selection2)
                    usrDefine.DrivingPort = PortNumberEnum.Port2; 
                else
                    usrDefine.DrivingPort = PortNumberEnum.Port1;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose and the container exists, then
            // lets the base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds every item and adds them in display order, with the heading label placed between
        /// the toggle and its separator. The four radio items share the group "DrivingPortGrp" and
        /// start with Port 1 selected, while the numerator and denominator items open the submenus
        /// named in their SubMenuName.
        /// </summary>
        private void InitializeComponent()
        {            
            this.numeratorSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.numeratorSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.denominatorSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.denominatorSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.drivingPortTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.drivingPortTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.changeLabelFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.changeLabelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.userDefinedParamGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.driverPortLO = new SolriFen.MenuComponents.MenuLabel();
            this.port1DrivingSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.port1DrivingSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2DrivingSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.port2DrivingSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port3DrivingSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.port3DrivingSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4DrivingSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.port4DrivingSelSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "User Defined";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.numeratorSub,
            this.numeratorSubSeparator,
            this.denominatorSub,
            this.denominatorSubSeparator,
            this.drivingPortTO,
            this.driverPortLO,
            this.drivingPortTOSeparator,
            this.port1DrivingSel,
            this.port1DrivingSelSeparator,
            this.port2DrivingSel,
            this.port2DrivingSelSeparator,
            this.port3DrivingSel,
            this.port3DrivingSelSeparator,
            this.port4DrivingSel,
            this.port4DrivingSelSeparator,
            this.userDefinedParamGroupSeparator,
            this.changeLabelFunc,
            this.changeLabelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 566);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // numeratorSub
            // 
            this.numeratorSub.ActiveItem = false;
            this.numeratorSub.AutoSize = false;
            this.numeratorSub.HasAssociatedTable = false;
            this.numeratorSub.Name = "numeratorSub";
            this.numeratorSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.numeratorSub.ParamLabel = "Numerator";
            this.numeratorSub.RadioGroupName = null;
            this.numeratorSub.RadioSelected = false;
            this.numeratorSub.Rollover = false;
            this.numeratorSub.Selection = "A1";
            this.numeratorSub.ShowChecked = false;
            this.numeratorSub.ShowHasSubMenu = true;
            this.numeratorSub.ShowRadio = true;
            this.numeratorSub.Size = new System.Drawing.Size(198, 58);
            this.numeratorSub.SubMenuName = "UserDefinedNumeratorMenu";
            this.numeratorSub.TableName = null;
            this.numeratorSub.Text = "Numerator";
            this.numeratorSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            ///
            /// numeratorSubSeparator
            /// 
            this.numeratorSubSeparator.Name = "numeratorSubSeparator";
            this.numeratorSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // denominatorSub
            // 
            this.denominatorSub.ActiveItem = false;
            this.denominatorSub.AutoSize = false;
            this.denominatorSub.HasAssociatedTable = false;
            this.denominatorSub.Name = "denominatorSub";
            this.denominatorSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.denominatorSub.ParamLabel = "Denominator";
            this.denominatorSub.RadioGroupName = null;
            this.denominatorSub.RadioSelected = false;
            this.denominatorSub.Rollover = false;
            this.denominatorSub.Selection = "B1";
            this.denominatorSub.ShowChecked = false;
            this.denominatorSub.ShowHasSubMenu = true;
            this.denominatorSub.ShowRadio = true;
            this.denominatorSub.Size = new System.Drawing.Size(198, 58);
            this.denominatorSub.SubMenuName = "UserDefinedDenominatorMenu";
            this.denominatorSub.TableName = null;
            this.denominatorSub.Text = "Denominator";
            this.denominatorSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            ///
            /// denominatorSubSeparator
            /// 
            this.denominatorSubSeparator.Name = "denominatorSubSeparator";
            this.denominatorSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // drivingPortTO
            // 
            this.drivingPortTO.ActiveItem = false;
            this.drivingPortTO.AutoSize = false;
            this.drivingPortTO.HasAssociatedTable = false;
            this.drivingPortTO.Name = "drivingPortTO";
            this.drivingPortTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.drivingPortTO.ParamLabel = "Driver Port";
            this.drivingPortTO.RadioGroupName = null;
            this.drivingPortTO.RadioSelected = false;
            this.drivingPortTO.Rollover = false;
            this.drivingPortTO.ShowChecked = false;
            this.drivingPortTO.ShowHasSubMenu = false;
            this.drivingPortTO.ShowRadio = true;
            this.drivingPortTO.Size = new System.Drawing.Size(198, 58);
            this.drivingPortTO.SubMenuName = null;
            this.drivingPortTO.TableName = null;
            this.drivingPortTO.Text = "Driver Port";
            this.drivingPortTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.drivingPortTO.ToggleSel1 = "Port 1";
            this.drivingPortTO.ToggleSel2 = "Port 2";
            this.drivingPortTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.drivingPortTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.drivingPortTO.Click += new System.EventHandler(this.drivingPortTO_Click);
            /// 
            /// drivingPortTOSeparator
            /// 
            this.drivingPortTOSeparator.Name = "drivingPortTOSeparator";
            this.drivingPortTOSeparator.Size = new System.Drawing.Size(196, 6);
            //
            // changeLabelFunc
            // 
            this.changeLabelFunc.ActiveItem = false;
            this.changeLabelFunc.AutoSize = false;
            this.changeLabelFunc.HasAssociatedTable = false;
            this.changeLabelFunc.Name = "changeLabelFunc";
            this.changeLabelFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.changeLabelFunc.ParamLabel = "Change Label";
            this.changeLabelFunc.RadioGroupName = null;
            this.changeLabelFunc.RadioSelected = false;
            this.changeLabelFunc.Rollover = false;
            this.changeLabelFunc.ShowChecked = false;
            this.changeLabelFunc.ShowHasSubMenu = false;
            this.changeLabelFunc.ShowRadio = true;
            this.changeLabelFunc.Size = new System.Drawing.Size(198, 58);
            this.changeLabelFunc.SubMenuName = null;
            this.changeLabelFunc.TableName = null;
            this.changeLabelFunc.Text = "Change Label";
            this.changeLabelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;            
            /// 
            /// changeLabelFuncSeparator
            /// 
            this.changeLabelFuncSeparator.Name = "changeLabelFuncSeparator";
            this.changeLabelFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // userDefinedParamGroupSeparator
            // 
            this.userDefinedParamGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.userDefinedParamGroupSeparator.Name = "userDefinedParamGroupSeparator";
            this.userDefinedParamGroupSeparator.Size = new System.Drawing.Size(196, 6);

            // 
            // driverPortLO
            // 
            this.driverPortLO.AutoSize = false;
            this.driverPortLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.driverPortLO.ForeColor = System.Drawing.Color.Blue;
            this.driverPortLO.Name = "driverPortLO";
            this.driverPortLO.ParamLabel = "---Driver Port---";
            this.driverPortLO.Size = new System.Drawing.Size(196, 19);
            this.driverPortLO.Text = "---Driver Port---";

            //
            //port1DrivingSel
            //
            this.port1DrivingSel.ActiveItem = false;
            this.port1DrivingSel.AutoSize = false;
            this.port1DrivingSel.HasAssociatedTable = false;
            this.port1DrivingSel.IsRadio = true;
            this.port1DrivingSel.Name = "port1DrivingSel";
            this.port1DrivingSel.Overflow = ((System.Windows.Forms.ToolStripItemOverflow)(System.Windows.Forms.ToolStripItemOverflow.Never));
            this.port1DrivingSel.ParamLabel = "Port 1";
            this.port1DrivingSel.RadioGroupName = "DrivingPortGrp";
            this.port1DrivingSel.RadioSelected = true;
            this.port1DrivingSel.Rollover = false;
            this.port1DrivingSel.ShowChecked = false;
            this.port1DrivingSel.ShowHasSubMenu = false;
            this.port1DrivingSel.ShowRadio = true;
            this.port1DrivingSel.Size = new System.Drawing.Size(198, 58);
            this.port1DrivingSel.SubMenuName = null;
            this.port1DrivingSel.TableName = null;
            this.port1DrivingSel.Text = "Port 1";
            this.port1DrivingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            /// 
            /// port1DrivingSelSeparator
            /// 
            this.port1DrivingSelSeparator.Name = "port1DrivingSelSeparator";
            this.port1DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);

            //
            //port2DrivingSel
            //
            this.port2DrivingSel.ActiveItem = false;
            this.port2DrivingSel.AutoSize = false;
            this.port2DrivingSel.HasAssociatedTable = false;
            this.port2DrivingSel.IsRadio = true;
            this.port2DrivingSel.Name = "port2DrivingSel";
            this.port2DrivingSel.Overflow = ((System.Windows.Forms.ToolStripItemOverflow)(System.Windows.Forms.ToolStripItemOverflow.Never));
            this.port2DrivingSel.ParamLabel = "Port 2";
            this.port2DrivingSel.RadioGroupName = "DrivingPortGrp";
            this.port2DrivingSel.RadioSelected = false;
            this.port2DrivingSel.Rollover = false;
            this.port2DrivingSel.ShowChecked = false;
            this.port2DrivingSel.ShowHasSubMenu = false;
            this.port2DrivingSel.ShowRadio = true;
            this.port2DrivingSel.Size = new System.Drawing.Size(198, 58);
            this.port2DrivingSel.SubMenuName = null;
            this.port2DrivingSel.TableName = null;
            this.port2DrivingSel.Text = "Port 2";
            this.port2DrivingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            /// 
            /// port2DrivingSelSeparator
            /// 
            this.port2DrivingSelSeparator.Name = "port2DrivingSelSeparator";
            this.port2DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);

            //
            //port3DrivingSel
            //
            this.port3DrivingSel.ActiveItem = false;
            this.port3DrivingSel.AutoSize = false;
            this.port3DrivingSel.HasAssociatedTable = false;
            this.port3DrivingSel.IsRadio = true;
            this.port3DrivingSel.Name = "port3DrivingSel";
            this.port3DrivingSel.Overflow = ((System.Windows.Forms.ToolStripItemOverflow)(System.Windows.Forms.ToolStripItemOverflow.Never));
            this.port3DrivingSel.ParamLabel = "Port 3";
            this.port3DrivingSel.RadioGroupName = "DrivingPortGrp";
            this.port3DrivingSel.RadioSelected = false;
            this.port3DrivingSel.Rollover = false;
            this.port3DrivingSel.ShowChecked = false;
            this.port3DrivingSel.ShowHasSubMenu = false;
            this.port3DrivingSel.ShowRadio = true;
            this.port3DrivingSel.Size = new System.Drawing.Size(198, 58);
            this.port3DrivingSel.SubMenuName = null;
            this.port3DrivingSel.TableName = null;
            this.port3DrivingSel.Text = "Port 3";
            this.port3DrivingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            /// 
            /// port3DrivingSelSeparator
            /// 
            this.port3DrivingSelSeparator.Name = "port3DrivingSelSeparator";
            this.port3DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);

            //
            //port4DrivingSel
            //
            this.port4DrivingSel.ActiveItem = false;
            this.port4DrivingSel.AutoSize = false;
            this.port4DrivingSel.HasAssociatedTable = false;
            this.port4DrivingSel.IsRadio = true;
            this.port4DrivingSel.Name = "port4DrivingSel";
            this.port4DrivingSel.Overflow = ((System.Windows.Forms.ToolStripItemOverflow)(System.Windows.Forms.ToolStripItemOverflow.Never));
            this.port4DrivingSel.ParamLabel = "Port 4";
            this.port4DrivingSel.RadioGroupName = "DrivingPortGrp";
            this.port4DrivingSel.RadioSelected = false;
            this.port4DrivingSel.Rollover = false;
            this.port4DrivingSel.ShowChecked = false;
            this.port4DrivingSel.ShowHasSubMenu = false;
            this.port4DrivingSel.ShowRadio = true;
            this.port4DrivingSel.Size = new System.Drawing.Size(198, 58);
            this.port4DrivingSel.SubMenuName = null;
            this.port4DrivingSel.TableName = null;
            this.port4DrivingSel.Text = "subRMenuItem1";
            this.port4DrivingSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            /// 
            /// port4DrivingSelSeparator
            /// 
            this.port4DrivingSelSeparator.Name = "port4DrivingSelSeparator";
            this.port4DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);

            // 
            // ResponseParamMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.MenuName = "ResponseParamMenu";
            this.Name = "ResponseParamMenu";
            this.Size = new System.Drawing.Size(200, 678);
            base.Title = "User Defined";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Item fields created by InitializeComponent; SetEnableDisableSelection and the port code
        /// reach them by field, while HandleSubClick matches the radio items by their Name strings,
        /// so renaming an item's Name breaks that switch.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem numeratorSub;
        private System.Windows.Forms.ToolStripSeparator numeratorSubSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem denominatorSub;
        private System.Windows.Forms.ToolStripSeparator denominatorSubSeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem drivingPortTO;
        private System.Windows.Forms.ToolStripSeparator drivingPortTOSeparator;
        private SolriFen.MenuComponents.SubRMenuItem changeLabelFunc;
        private System.Windows.Forms.ToolStripSeparator changeLabelFuncSeparator;
        private SolriFen.MenuComponents.GroupSeparator userDefinedParamGroupSeparator;
        private SolriFen.MenuComponents.MenuLabel driverPortLO;
        private SolriFen.MenuComponents.SubRMenuItem port1DrivingSel;
        private System.Windows.Forms.ToolStripSeparator port1DrivingSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem port2DrivingSel;
        private System.Windows.Forms.ToolStripSeparator port2DrivingSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem port3DrivingSel;
        private System.Windows.Forms.ToolStripSeparator port3DrivingSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem port4DrivingSel;
        private System.Windows.Forms.ToolStripSeparator port4DrivingSelSeparator;
        #endregion
    }
}
