/*
 * Shows and edits the numerator, denominator and driving port of the active trace's response in a
 * side menu. SubscribeEvents takes the response from ActiveTrace, hooks its numerator, denominator
 * and driving-port events, and calls updateLocalVariables. That method copies the three values
 * into fields and menu items, then shows, hides, enables or disables items and sets the title for
 * the response kind. The event handlers keep the cached fields and items in step afterwards, while
 * clicks on the port toggle or the port radio items write the port back to the response and set
 * SendCommit. For a mixed-mode response nothing is shown here and the menu switches to
 * ResponseMenuTr instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_DisplayControl;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class ResponseParamMenuKrakatoa : BaseMenuControl
    {
        /// <summary>
        /// Response being edited. It is replaced from ActiveTrace.Response on every SubscribeEvents
        /// call and is null until the first such call, so updateLocalVariables and the click
        /// handlers depend on that call having run.
        /// </summary>
        private IResponse usrDefine;
        /// <summary>
        /// Cached numerator and denominator. VerifyNumerDenom compares against these to decide
        /// which side to correct.
        /// </summary>
        private MTEnum.ParamDefEnum userDefNumer;
        private MTEnum.ParamDefEnum userDefDenom;
        /// <summary>
        /// Last driving port shown. The driving-port event handler compares against it, so a
        /// repeated notification of the same port changes nothing.
        /// </summary>
        private MTEnum.PortNumberEnum drivingPort;
        /// <summary>
        /// Setting the property also moves the toggle and the port radio items. Writing the backing
        /// field directly skips that.
        /// </summary>
        private MTEnum.PortNumberEnum DrivingPort
        {
            get { return drivingPort; }
            set 
            { 
                drivingPort = value; 
                SetDrivingPort(value); 
            }
        }
        private SelectionRMenuItem numeratorSub;
        private ToolStripSeparator numeratorSubSeparator;
        private SelectionRMenuItem denominatorSub; 
        private ToolStripSeparator denominatorSubSeparator;
        private ToggleRMenuItem drivingPortTO;
        private ToolStripSeparator drivingPortTOSeparator;
        private SubRMenuItem changeLabelFunc;
        private ToolStripSeparator changeLabelFuncSeparator;
        private GroupSeparator userDefinedParamGroupSeparator;
        private MenuLabel driverPortLO;
        private SubRMenuItem port1DrivingSel;
        private ToolStripSeparator port1DrivingSelSeparator;
        private SubRMenuItem port2DrivingSel;
        private ToolStripSeparator port2DrivingSelSeparator;
        private SubRMenuItem port3DrivingSel;
        private ToolStripSeparator port3DrivingSelSeparator;
        private SubRMenuItem port4DrivingSel;
        private ToolStripSeparator port4DrivingSelSeparator;

        /// <summary>
        /// Only Port1 and Port2 move the two-state toggle; Port3 and Port4 leave it as it was and
        /// only mark their radio item active. No item is marked inactive here, and a value outside
        /// the four cases changes nothing.
        /// </summary>
        private void SetDrivingPort(MTEnum.PortNumberEnum p)
        {
            switch (p)
            {
                case MTEnum.PortNumberEnum.Port1:
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    port1DrivingSel.ActiveItem = true;
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    port2DrivingSel.ActiveItem = true;
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    port3DrivingSel.ActiveItem = true;
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    port4DrivingSel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Runs in two passes. The switch sets visibility and enabled state of the numerator,
        /// denominator, toggle and port items and picks the title. The test-set check then decides
        /// whether the port is chosen by the toggle or by the label plus four radio items, and
        /// since it runs last it wins for the toggle's visibility. A response kind not listed
        /// leaves every item as it was and sets the title to a single space.
        /// </summary>
        private void SetEnableDisableSelection(MTEnum.ResponseEnum responseName)
        {
            string menuName = " ";
            switch (responseName)
            { 
                // Plain and raw parameters: numerator and denominator are shown but greyed out and
                // the port items are disabled. The title is the enum name, so A1 gives "A1".
                case MTEnum.ResponseEnum.A:
                case MTEnum.ResponseEnum.A1:
                case MTEnum.ResponseEnum.A2:
                case MTEnum.ResponseEnum.A3:
                case MTEnum.ResponseEnum.A4:
                case MTEnum.ResponseEnum.B:
                case MTEnum.ResponseEnum.B1:
                case MTEnum.ResponseEnum.B2:
                case MTEnum.ResponseEnum.B3:
                case MTEnum.ResponseEnum.B4:
                case MTEnum.ResponseEnum.C:
                case MTEnum.ResponseEnum.D:
                case MTEnum.ResponseEnum.M1Raw:
                case MTEnum.ResponseEnum.M2Raw:
                case MTEnum.ResponseEnum.R1Raw:
                case MTEnum.ResponseEnum.R2Raw:
                    this.numeratorSub.Visible = true;
                    this.numeratorSubSeparator.Visible = true;
                    this.numeratorSub.Enabled = false;
                    this.denominatorSub.Visible = true;
                    this.denominatorSubSeparator.Visible = true;
                    this.denominatorSub.Enabled = false;

                    this.drivingPortTO.Enabled = false;
                    // On the Galdavia model the toggle is not made visible here, so it keeps
                    // whatever visibility it had before.
                    if (SystemControl.ValleNor != MTEnum.ValleNor.Galdavia) //Modification for customer request.
                    {
                        this.drivingPortTO.Visible = true;
                    }
                    this.drivingPortTOSeparator.Visible = true;
                    this.port1DrivingSel.Enabled = false;
                    this.port2DrivingSel.Enabled = false;
                    this.port3DrivingSel.Enabled = false;
                    this.port4DrivingSel.Enabled = false;

                    this.changeLabelFunc.Visible = false;
                    this.changeLabelFuncSeparator.Visible = false;
                    changeLabelFunc.Enabled = false;


                    menuName = responseName.ToString();
                    break;
                // Same as the case above except that the toggle is made visible on every model.
                // SubscribeEvents does not call updateLocalVariables for this kind.
                case MTEnum.ResponseEnum.RMM:
                    this.numeratorSub.Visible = true;
                    this.numeratorSubSeparator.Visible = true;
                    this.numeratorSub.Enabled = false;
                    this.denominatorSub.Visible = true;
                    this.denominatorSubSeparator.Visible = true;
                    this.denominatorSub.Enabled = false;

                    this.drivingPortTO.Visible = true;
                    this.drivingPortTOSeparator.Visible = true;

                    this.drivingPortTO.Enabled = false;
                    this.port1DrivingSel.Enabled = false;
                    this.port2DrivingSel.Enabled = false;
                    this.port3DrivingSel.Enabled = false;
                    this.port4DrivingSel.Enabled = false;

                    this.changeLabelFunc.Visible = false;
                    this.changeLabelFuncSeparator.Visible = false; 
                    changeLabelFunc.Enabled = false;

                    menuName = "Mixed-Mode(N/A)";
                    break;

                // User-defined is the only case that enables numerator and denominator so their
                // submenus can be opened. Visibility of the toggle and its separator is not set
                // here, so it carries over from the previous response kind unless the test-set
                // branch below hides the toggle.
                case MTEnum.ResponseEnum.Raw:
                    numeratorSubSeparator.Visible = true;
                    this.numeratorSub.Visible = true;
                    this.numeratorSub.Enabled = true;
                    this.denominatorSubSeparator.Visible = true;
                    this.denominatorSub.Visible = true;
                    this.denominatorSub.Enabled = true;

                    // On the Galdavia model the port stays visible but cannot be changed for a
                    // user-defined response.
                    if (SystemControl.ValleNor == MTEnum.ValleNor.Galdavia) //Modification for customer request.
                    {
                        this.drivingPortTO.Enabled = false;
                        this.port1DrivingSel.Enabled = false;
                        this.port2DrivingSel.Enabled = false;
                        this.port3DrivingSel.Enabled = false;
                        this.port4DrivingSel.Enabled = false;
                    }
                    else 
                    {
                        this.drivingPortTO.Enabled = true;
                        this.port1DrivingSel.Enabled = true;
                        this.port2DrivingSel.Enabled = true;
                        this.port3DrivingSel.Enabled = true;
                        this.port4DrivingSel.Enabled = true;
                    }
                    
                    this.changeLabelFunc.Visible = false;
                    this.changeLabelFuncSeparator.Visible = false;
                    changeLabelFunc.Enabled = false;
                   
                    menuName = "User-defined";
                    break;

                // External analog inputs hide numerator and denominator and keep the port items
                // enabled on every model. As in the Raw case, toggle visibility carries over.
                case MTEnum.ResponseEnum.AnalogIn1:
                case MTEnum.ResponseEnum.AnalogIn2:

                    this.numeratorSub.Visible = false;
                    this.numeratorSubSeparator.Visible = false;
                    this.numeratorSub.Enabled = false;
                    this.denominatorSub.Visible = false;
                    this.denominatorSubSeparator.Visible = false;
                    this.denominatorSub.Enabled = false;

                    this.drivingPortTO.Enabled = true;
                    this.port1DrivingSel.Enabled = true;
                    this.port2DrivingSel.Enabled = true;
                    this.port3DrivingSel.Enabled = true;
                    this.port4DrivingSel.Enabled = true;

                    this.changeLabelFunc.Visible = false;
                    this.changeLabelFuncSeparator.Visible = false;
                    changeLabelFunc.Enabled = false;

                    if (responseName == MTEnum.ResponseEnum.AnalogIn2)
                    {
                        menuName = "Ext. Analog In 2";
                    }
                    else
                    {
                        menuName = "Ext. Analog In 1";
                    }
                    break;                
            }

            // With the external-ports test set on, the four radio items replace the toggle, which
            // can only express Port1 and Port2. Otherwise the radio items and their label are
            // hidden. drivingPortTOSeparator is not touched in either branch.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                drivingPortTO.Visible = false;
                this.driverPortLO.Visible = true;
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
            this.menuTitleStrip.MenuTitle = menuName;
        }

        /// <summary>
        /// True while the three handlers are attached to usrDefine, so UnsubscribeIfNeeded removes
        /// them only after they were added.
        /// </summary>
        bool subscribeEvent = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Change Label starts disabled with a blank label; SetEnableDisableSelection also keeps it
        /// hidden and disabled for every listed response kind.
        /// </summary>
        public ResponseParamMenuKrakatoa()
        {
            InitializeComponent();
            changeLabelFunc.Enabled = false;
            changeLabelFunc.ParamLabel = " ";
            
        }

        /// <summary>
        /// Maps a response kind to a short title, giving an empty string for unlisted kinds. Its
        /// strings differ from those SetEnableDisableSelection writes: AnalogIn1 gives "Ext.
        /// Analog1" here and "Ext. Analog In 1" there.
        /// </summary>
        private string GetMenuTitle(MTEnum.ResponseEnum name)
        {
            string menuName = "";
            switch (name)
            {
                case MTEnum.ResponseEnum.A:
                case MTEnum.ResponseEnum.A1:
                case MTEnum.ResponseEnum.A2:
                case MTEnum.ResponseEnum.A3:
                case MTEnum.ResponseEnum.A4:
                case MTEnum.ResponseEnum.B:
                case MTEnum.ResponseEnum.B1:
                case MTEnum.ResponseEnum.B2:
                case MTEnum.ResponseEnum.B3:
                case MTEnum.ResponseEnum.B4:
                case MTEnum.ResponseEnum.C:
                case MTEnum.ResponseEnum.D:
                case MTEnum.ResponseEnum.M1Raw:
                case MTEnum.ResponseEnum.M2Raw:
                case MTEnum.ResponseEnum.R1Raw:
                case MTEnum.ResponseEnum.R2Raw:
                    menuName = name.ToString();
                    break;
                case MTEnum.ResponseEnum.RMM:
                    menuName = "Mixed-Mode(N/A)";
                    break;          
                case MTEnum.ResponseEnum.AnalogIn1:
                    menuName = "Ext. Analog1";
                    break;
                case MTEnum.ResponseEnum.AnalogIn2:
                    menuName = "Ext. Analog2"; ;
                    break;
                case MTEnum.ResponseEnum.Raw:
                    menuName = "User Defined";
                    break;                
            }
            return menuName;
        }

        /// <summary>
        /// Needs usrDefine already set by SubscribeEvents. The port goes through the DrivingPort
        /// property, not the field, so the toggle and radio items move too.
        /// SetEnableDisableSelection runs after the values are shown, and the base update runs
        /// last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            userDefNumer  = usrDefine.Numerator;
            userDefDenom = usrDefine.Denominator;
            
            numeratorSub.Selection = GetProperString(userDefNumer);
            denominatorSub.Selection = GetProperString(userDefDenom);

            DrivingPort = usrDefine.DrivingPort;
            SetEnableDisableSelection(usrDefine.ParamName);
            base.updateLocalVariables();
        }

        /// <summary>
        /// Each -= builds a new delegate. It still removes the attached handler because delegates
        /// compare equal by target and method.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                usrDefine.ResponseDenomEvent -= 
                    new System.EventHandler(usrDefine_ResponseDenomEvent);
                usrDefine.ResponseNumerEvent -= 
                    new System.EventHandler(usrDefine_ResponseNumerEvent);
                usrDefine.ResponseDrivingPortEvent -= 
                    new System.EventHandler(usrDefine_ResponseDrivingPortEvent);
                subscribeEvent = false;
            }
        }

        /// <summary>
        /// With subscribe true and a response that is not mixed mode, the handlers are attached
        /// before updateLocalVariables reads the values. With subscribe false, nothing stays
        /// attached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Handlers are removed from the response they were attached to before usrDefine is
            // re-read from the active trace, which happens on every call.
            UnsubscribeIfNeeded();
            usrDefine = ActiveTrace.Response;

            if (subscribe)
            {
                if (usrDefine.ParamName != MTEnum.ResponseEnum.RMM)
                {
                    usrDefine.ResponseDenomEvent += 
                        new System.EventHandler(this.usrDefine_ResponseDenomEvent);
                    usrDefine.ResponseNumerEvent += 
                        new System.EventHandler(this.usrDefine_ResponseNumerEvent);
                    usrDefine.ResponseDrivingPortEvent += 
                        new System.EventHandler(this.usrDefine_ResponseDrivingPortEvent);
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    UnsubscribeIfNeeded();
                    // For a mixed-mode response no handlers are attached and no values are read.
                    // Control moves to ResponseMenuTr, whose previous-menu name is set to MainMenu
                    // rather than to this menu.
                    string nextMenuName = "ResponseMenuTr";
                    changeMenu(nextMenuName, true);
                    NextMenuName = "";
                    MenuCollections[nextMenuName].PrevMenuName = "MainMenu";
                    MenuCollections[nextMenuName].NextMenuName = "";
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        /// <summary>
        /// The toggle and the radio items are updated here. On the toggle, every port other than
        /// Port1, including Port3 and Port4, shows as Selection2.
        /// </summary>
        private void usrDefine_ResponseDrivingPortEvent(object sender, System.EventArgs e)
        {
            // The cast throws InvalidCastException if the event comes with another argument type,
            // and nothing here catches it.
            OneParamEventArg<MTEnum.PortNumberEnum> oneParamEventArg =
                    (OneParamEventArg<MTEnum.PortNumberEnum>)e;

            // Setting the property calls SetDrivingPort. The toggle is then set again after it.
            if (drivingPort != oneParamEventArg.Arg1)
            {
                DrivingPort = oneParamEventArg.Arg1;
                if (drivingPort == MTEnum.PortNumberEnum.Port1)
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// The enum member whose integer value is 1024 is shown as "1"; every other member is shown
        /// by its enum name.
        /// </summary>
        private string GetProperString(MTEnum.ParamDefEnum arg)
        {
            if ((int)arg == 1024)
                return "1";
            else
                return arg.ToString();
        }

        /// <summary>
        /// Keeps the cached numerator, which VerifyNumerDenom compares against, in step with the
        /// response and updates the item text. The denominator handler below works the same way.
        /// </summary>
        private void usrDefine_ResponseNumerEvent(object sender, System.EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> oneParamEventArg =
                    (OneParamEventArg<MTEnum.ParamDefEnum>)e;

            userDefNumer = oneParamEventArg.Arg1;
            numeratorSub.Selection = GetProperString(oneParamEventArg.Arg1);

        }

        private void usrDefine_ResponseDenomEvent(object sender, System.EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> oneParamEventArg =
                    (OneParamEventArg<MTEnum.ParamDefEnum>)e;

            userDefDenom = oneParamEventArg.Arg1;
            denominatorSub.Selection = GetProperString(oneParamEventArg.Arg1);
        }

       

        /// <summary>
        /// Handles the four port radio items and passes any other item to the base class. The Name
        /// strings in the switch must match the Name values set in InitializeComponent. A radio
        /// item with another name leaves the port at its current value, which is still written
        /// back.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is SubRMenuItem && item.IsRadio)
            {
                string itemName = item.Name;
                // This local hides the field of the same name; the field is not changed here.
                MTEnum.PortNumberEnum drivingPort= DrivingPort;
                try
                {
                    switch (itemName)
                    {
                        case "port1DrivingSel":
                            drivingPort = MTEnum.PortNumberEnum.Port1;
                            break;
                        case "port2DrivingSel":
                            drivingPort = MTEnum.PortNumberEnum.Port2;
                            break;
                        case "port3DrivingSel":
                            drivingPort = MTEnum.PortNumberEnum.Port3;
                            break;
                        case "port4DrivingSel":
                           drivingPort = MTEnum.PortNumberEnum.Port4;
                            break;
                    }
                    // Only this write reaches the response. The menu's own port state changes only
                    // through the driving-port event handler or updateLocalVariables.
                    usrDefine.DrivingPort = drivingPort;
                    
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    // A VNAArgumentException from the response setter is shown to the user as Not
                    // Allowed; any other exception goes to the event log.
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "Not Allowed",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Exception caught in ResponseParamMenuKrakatoa",
                        ex);
                }
                finally
                {
                    // Set whether or not the port write succeeded.
                    SendCommit = true;
                }
            }
            else
                base.HandleSubClick(item);
        }

        /// <summary>
        /// Selection2 gives Port2; Selection1 and any other value give Port1.
        /// </summary>
        private MTEnum.PortNumberEnum ItemSelectToDrivingPort(GUIEnum.ToggleSel item)
        {
            MTEnum.PortNumberEnum drivingPort = MTEnum.PortNumberEnum.Port1;
            switch (item)
            {
                case GUIEnum.ToggleSel.Selection1:
                    drivingPort = MTEnum.PortNumberEnum.Port1;
                    break;
                case GUIEnum.ToggleSel.Selection2:
                    drivingPort = MTEnum.PortNumberEnum.Port2;
                    break;
            }
            return drivingPort;
        }

        /// <summary>
        /// Replaces inVal with corrVal on each side on its own, in the cached field, the response
        /// and the item text. With inVal two and corrVal one, two over one becomes one over one,
        /// and two over two also becomes one over one.
        /// </summary>
        private void VerifyNumerDenom(MTEnum.ParamDefEnum inVal, 
            MTEnum.ParamDefEnum corrVal)
        {
            if (userDefNumer == inVal)
            {
                userDefNumer = corrVal;
                usrDefine.Numerator = corrVal;
                numeratorSub.Selection = GetProperString(userDefNumer);
            }

            if (userDefDenom == inVal)
            {
                userDefDenom = corrVal;
                usrDefine.Denominator = corrVal;
                denominatorSub.Selection = GetProperString(userDefDenom);
            }
        }
        
        /// <summary>
        /// Runs on each click of the toggle, with the toggle as sender. On the NI3DB model the port
        /// is set from the toggle, and the numerator and denominator are then corrected against the
        /// port the response reports back. On other models only the port is set.
        /// </summary>
        private void drivingPortTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel val = ((ToggleRMenuItem)sender).ToggleValue;
                if (SystemControl.ValleNor == MTEnum.ValleNor.NI3DB)
                {
                    usrDefine.DrivingPort = ItemSelectToDrivingPort(val);

                    drivingPortTO.ToggleValue = val;

                    // Port1 turns any two into one and Port2 turns any one into two; any other
                    // reported port changes neither side.
                    if (usrDefine.DrivingPort == MTEnum.PortNumberEnum.Port1)
                    { VerifyNumerDenom(MTEnum.ParamDefEnum.two, MTEnum.ParamDefEnum.one); }
                    else if (usrDefine.DrivingPort == MTEnum.PortNumberEnum.Port2)
                    { VerifyNumerDenom(MTEnum.ParamDefEnum.one, MTEnum.ParamDefEnum.two); }
                }
                else
                {
                    // Same mapping as ItemSelectToDrivingPort: Selection2 gives Port2, any other
                    // value gives Port1.
                    if (val == GUIEnum.ToggleSel.Selection2)
                        usrDefine.DrivingPort = MTEnum.PortNumberEnum.Port2;
                    else
                        usrDefine.DrivingPort = MTEnum.PortNumberEnum.Port1;

                }

            }
            catch (Exception ex)
            {
                // Exceptions, including a failed cast of sender, are only written to the console,
                // and SendCommit is still set.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

         /// <summary>
         /// Adds the items to rMenuStrip in display order, with the driver-port label between the
         /// toggle and its separator. Each port radio item's Name is the string HandleSubClick
         /// matches on, and all four share the radio group DrivingPortGrp with Port 1 selected at
         /// start. The toggle's Click is wired to drivingPortTO_Click here, and numerator and
         /// denominator start as A1 and B1 until updateLocalVariables overwrites them.
         /// </summary>
         private void InitializeComponent()
        {
            this.numeratorSub = new SelectionRMenuItem();
            this.numeratorSubSeparator = new ToolStripSeparator();
            this.denominatorSub = new SelectionRMenuItem();
            this.denominatorSubSeparator = new ToolStripSeparator();
            this.drivingPortTO = new ToggleRMenuItem();
            this.drivingPortTOSeparator = new ToolStripSeparator();
            this.changeLabelFunc = new SubRMenuItem();
            this.changeLabelFuncSeparator = new ToolStripSeparator();
            this.userDefinedParamGroupSeparator = new GroupSeparator();
            this.driverPortLO = new MenuLabel();
            this.port1DrivingSel = new SubRMenuItem();
            this.port1DrivingSelSeparator = new ToolStripSeparator();
            this.port2DrivingSel = new SubRMenuItem();
            this.port2DrivingSelSeparator = new ToolStripSeparator();
            this.port3DrivingSel = new SubRMenuItem();
            this.port3DrivingSelSeparator = new ToolStripSeparator();
            this.port4DrivingSel = new SubRMenuItem();
            this.port4DrivingSelSeparator = new ToolStripSeparator();       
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

            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);

            // numeratorSub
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

          //numeratorSubSeparator
          this.numeratorSubSeparator.Name = "numeratorSubSeparator";
          this.numeratorSubSeparator.Size = new System.Drawing.Size(196, 6);

          // denominatorSub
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

         //denominatorSubSeparator
         this.denominatorSubSeparator.Name = "denominatorSubSeparator";
         this.denominatorSubSeparator.Size = new System.Drawing.Size(196, 6);

         // drivingPortTO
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
          this.drivingPortTO.ToggleType = GUIEnum.ToggleType.DrivingPort;
          this.drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;            
          this.drivingPortTO.Click += new EventHandler(drivingPortTO_Click);

            //drivingPortTOSeparator
          this.drivingPortTOSeparator.Name = "drivingPortTOSeparator";
          this.drivingPortTOSeparator.Size = new System.Drawing.Size(196, 6);

            // changeLabelFunc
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

         //changeLabelFuncSeparator
         this.changeLabelFuncSeparator.Name = "changeLabelFuncSeparator";
         this.changeLabelFuncSeparator.Size = new System.Drawing.Size(196, 6);

         // userDefinedParamGroupSeparator
         this.userDefinedParamGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
         this.userDefinedParamGroupSeparator.Name = "userDefinedParamGroupSeparator";
         this.userDefinedParamGroupSeparator.Size = new System.Drawing.Size(196, 6);

         // driverPortLO
         this.driverPortLO.AutoSize = false;
         this.driverPortLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.driverPortLO.ForeColor = System.Drawing.Color.Blue;
         this.driverPortLO.Name = "driverPortLO";
         this.driverPortLO.ParamLabel = "---Driver Port---";
         this.driverPortLO.Size = new System.Drawing.Size(196, 19);
         this.driverPortLO.Text = "---Driver Port---";

         // port1DrivingSel
         this.port1DrivingSel.ActiveItem = false;
         this.port1DrivingSel.AutoSize = false;
         this.port1DrivingSel.HasAssociatedTable = false;
         this.port1DrivingSel.IsRadio = true;
         this.port1DrivingSel.Name = "port1DrivingSel";
         this.port1DrivingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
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

         // port1DrivingSelSeparator
         this.port1DrivingSelSeparator.Name = "port1DrivingSelSeparator";
         this.port1DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);

         // port2DrivingSel
         this.port2DrivingSel.ActiveItem = false;
         this.port2DrivingSel.AutoSize = false;
         this.port2DrivingSel.HasAssociatedTable = false;
         this.port2DrivingSel.IsRadio = true;
         this.port2DrivingSel.Name = "port2DrivingSel";
         this.port2DrivingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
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

         // port2DrivingSelSeparator
         this.port2DrivingSelSeparator.Name = "port2DrivingSelSeparator";
         this.port2DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);

         // port3DrivingSel
         this.port3DrivingSel.ActiveItem = false;
         this.port3DrivingSel.AutoSize = false;
         this.port3DrivingSel.HasAssociatedTable = false;
         this.port3DrivingSel.IsRadio = true;
         this.port3DrivingSel.Name = "port3DrivingSel";
         this.port3DrivingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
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

         // port3DrivingSelSeparator
         this.port3DrivingSelSeparator.Name = "port3DrivingSelSeparator";
         this.port3DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);

         // port4DrivingSel
         this.port4DrivingSel.ActiveItem = false;
         this.port4DrivingSel.AutoSize = false;
         this.port4DrivingSel.HasAssociatedTable = false;
         this.port4DrivingSel.IsRadio = true;
         this.port4DrivingSel.Name = "port4DrivingSel";
         this.port4DrivingSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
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

         // port4DrivingSelSeparator
         this.port4DrivingSelSeparator.Name = "port4DrivingSelSeparator";
         this.port4DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);

         // ResponseParamMenuKrakatoa
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.MenuName = "ResponseParamMenuKrakatoa";
         this.Name = "ResponseParamMenuKrakatoa";
         this.Size = new System.Drawing.Size(200, 678);
         this.Title = "User Defined";

         this.rMenuStrip.ResumeLayout(false);
         this.scrollablePanel1.ResumeLayout(false);
         this.scrollablePanel1.PerformLayout();

         this.ResumeLayout(false);
        }
    }
}
