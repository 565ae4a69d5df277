/*
 * Shows and edits the parameters of the active trace's response as a menu: numerator and
 * denominator selections, a driver port chooser and a change-label item. SubscribeEvents binds the
 * menu to ActiveTrace.Response and attaches handlers to its numerator, denominator and
 * driving-port events. updateLocalVariables then copies the current values into the menu items,
 * and SetEnableDisableSelection shows, hides and enables items for the response type. A mixed-mode
 * response is not shown here; control switches to another menu instead. Port clicks, from either
 * the two-way toggle or the four radio items, write to the response's DrivingPort and set
 * SendCommit, while the event handlers keep the items in step with the response.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.VectorStarMenus
{
	/// <summary>
	/// Summary description for ResponseParamMenuVectorStar.
	/// </summary>
    public class ResponseParamMenuVectorStar : BaseMenuControl
	{		
  		/// <summary>
  		/// True while the three handlers are attached to usrDefine. UnsubscribeIfNeeded checks and
  		/// clears it, so handlers are detached at most once per attach, however many times it is
  		/// called.
  		/// </summary>
  		private bool subscribeEvent = false;
        /// <summary>
        /// Response of the active trace, reassigned on every SubscribeEvents call.
        /// updateLocalVariables reads from it, and the click handlers write the driving port to it.
        /// </summary>
        private IResponse usrDefine;

        /// <summary>
        /// Last numerator read from the response or reported by its numerator event.
        /// </summary>
        private MTEnum.ParamDefEnum userDefNumer;

        /// <summary>
        /// Last denominator read from the response or reported by its denominator event.
        /// </summary>
        private MTEnum.ParamDefEnum userDefDenom;

        /// <summary>
        /// Backing field for DrivingPort. The driving-port event compares against it to skip
        /// updates when the port has not changed.
        /// </summary>
        private MTEnum.PortNumberEnum drivingPort;
        private SelectionRMenuItem numeratorSub;
        private ToolStripSeparator numeratorSubSeparator;
        private SelectionRMenuItem denominatorSub;
        private ToolStripSeparator denominatorSubSeparator;
        /// <summary>
        /// Two-way Port 1 / Port 2 chooser, shown when the external ports test set is off.
        /// </summary>
        private ToggleRMenuItem drivingPortTO;
        private ToolStripSeparator drivingPortTOSeparator;
        private SubRMenuItem changeLabelFunc;
        private ToolStripSeparator changeLabelFuncSeparator;
        private GroupSeparator userDefinedParamGroupSeparator;
        private MenuLabel driverPortLO;
        /// <summary>
        /// The four radio items port1DrivingSel to port4DrivingSel belong to the DrivingPortGrp
        /// group. They are visible, along with the driverPortLO label, only when the external ports
        /// test set is on. HandleSubClick maps them to ports by their Name.
        /// </summary>
        private SubRMenuItem port1DrivingSel;
        private ToolStripSeparator port1DrivingSelSeparator;
        private SubRMenuItem port2DrivingSel;
        private ToolStripSeparator port2DrivingSelSeparator;
        private SubRMenuItem port3DrivingSel;
        private ToolStripSeparator port3DrivingSelSeparator;
        private SubRMenuItem port4DrivingSel;
		private ToolStripSeparator port4DrivingSelSeparator;
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        

        /// <summary>
        /// Builds the designer items, then starts the change-label item disabled with a blank
        /// label.
        /// </summary>
        public ResponseParamMenuVectorStar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // SetEnableDisableSelection only changes this item's visibility in the user-defined
            // case and never sets Enabled to true, so its enabled state stays as set here.
            changeLabelFunc.Enabled = false;
            changeLabelFunc.ParamLabel = " ";
        }

        /// <summary>
        /// Maps a response type to a display title. Each ratio response uses its own enum name, for
        /// example AOverB gives "AOverB". Mixed mode, the two external analog inputs and user
        /// defined get fixed text, and any other value gives an empty string.
        /// </summary>
        private String GetMenuTitle(AC_MiddleTierPublic.MTEnum.ResponseEnum name)
        {
            string returnValue = "";

            switch (name)
            {
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.ABRatio:
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.AOverB:
                case MTEnum.ResponseEnum.BOverA:
                case MTEnum.ResponseEnum.BOverBR:
                case MTEnum.ResponseEnum.AOverAR:
                case MTEnum.ResponseEnum.AOverBR:
                case MTEnum.ResponseEnum.BOverAR:
                case MTEnum.ResponseEnum.AOverR:
                case MTEnum.ResponseEnum.AROverAR:
                case MTEnum.ResponseEnum.AROverBR:
                case MTEnum.ResponseEnum.BOverR:
                case MTEnum.ResponseEnum.BROverAR:
                case MTEnum.ResponseEnum.BROverBR:
                case MTEnum.ResponseEnum.RaOverRb:
                case MTEnum.ResponseEnum.RaOverRc:
                case MTEnum.ResponseEnum.RbOverRc:
                    returnValue = name.ToString();
                    break;
                case MTEnum.ResponseEnum.MixedMode:
                    returnValue = "Mixed-Mode(N/A)";
                    break;
                case MTEnum.ResponseEnum.ExternalAnalog1:
                    returnValue = "Ext. Analog1";
                    break;
                case MTEnum.ResponseEnum.ExternalAnalog2:
                    returnValue = "Ext. Analog2";
                    break;
                case MTEnum.ResponseEnum.UserDefined:
                    returnValue = "User Defined";
                    break;
                default:
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Pulls the numerator, denominator and driving port from usrDefine into the fields and
        /// menu items, then lays out the items for the response type. usrDefine must already be
        /// set; SubscribeEvents assigns it before calling this.
        /// </summary>
        protected override void updateLocalVariables()
        {
            userDefNumer = usrDefine.Numerator;
            userDefDenom = usrDefine.Denominator;

            numeratorSub.Selection = GetProperString(userDefNumer);
            denominatorSub.Selection = GetProperString(userDefDenom);

            // Assigns through the property rather than the field so SetDrivingPort also updates
            // the toggle and the radio items.
            DrivingPort = usrDefine.DrivingPort;

            SetEnableDisableSelection(usrDefine.ParamName);

            base.updateLocalVariables();
        }

        /// <summary>
        /// Setting the port stores it and reflects it onto the port menu items straight away.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum DrivingPort
        {
            get { return drivingPort; }
            set
            {
                drivingPort = value;
                SetDrivingPort(value);
            }
        }

        /// <summary>
        /// Port1 and Port2 set both the toggle and the matching radio item. Port3 and Port4 set
        /// only their radio item, because the toggle offers just "Port 1" and "Port 2". Any other
        /// value changes nothing.
        /// </summary>
        private void SetDrivingPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
        {
           switch(p)
           {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1:
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    port1DrivingSel.ActiveItem = true;
                   break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2:
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    port2DrivingSel.ActiveItem = true;
                   break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3:
                   port3DrivingSel.ActiveItem = true;
                   break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4:
                   port4DrivingSel.ActiveItem = true;
                   break;
            }
        }
        /// <summary>
        /// Lays out the menu for a response type. Ratio and mixed-mode responses show numerator and
        /// denominator but disable them, disable all port controls and hide change-label. User
        /// defined enables all of them. The external analog inputs hide numerator and denominator
        /// but leave the port controls enabled. Port visibility is then chosen from the
        /// configuration, independent of the response, and the title is set last.
        /// </summary>
        private void SetEnableDisableSelection(AC_MiddleTierPublic.MTEnum.ResponseEnum responseName)
        {
            // Title used when the response matches no case.
            String strResponseName = " ";
            switch (responseName)
            {
                case AC_MiddleTierPublic.MTEnum.ResponseEnum.ABRatio:
                case MTEnum.ResponseEnum.AOverB:
                case MTEnum.ResponseEnum.BOverA:
                case MTEnum.ResponseEnum.BOverBR:
                case MTEnum.ResponseEnum.AOverAR:
                case MTEnum.ResponseEnum.AOverBR:
                case MTEnum.ResponseEnum.BOverAR:
                case MTEnum.ResponseEnum.AOverR:
                case MTEnum.ResponseEnum.AROverAR:
                case MTEnum.ResponseEnum.AROverBR:
                case MTEnum.ResponseEnum.BOverR:
                case MTEnum.ResponseEnum.BROverAR:
                case MTEnum.ResponseEnum.BROverBR:
                case MTEnum.ResponseEnum.RaOverRb:
                case MTEnum.ResponseEnum.RaOverRc:
                case MTEnum.ResponseEnum.RbOverRc:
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
                    strResponseName = responseName.ToString();
                    break;
                case MTEnum.ResponseEnum.MixedMode:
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
                    strResponseName = "Mixed-Mode(N/A)";
                    break;
                // drivingPortTO visibility is not set in this branch; the configuration block
                // below decides it.
                case MTEnum.ResponseEnum.UserDefined:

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

                    // if we are not in krakatoa mode then we can enable
                    // change label function.
                    if (!IsKrakatoa)
                    {
                        changeLabelFuncSeparator.Visible = true;
                        changeLabelFunc.Visible = true;
                    }
                    else
                    {
                        changeLabelFunc.Visible = false;
                        changeLabelFuncSeparator.Visible = false;
                        changeLabelFunc.Enabled = false;
                    }

                    strResponseName = "User-defined";
                    break;
                case MTEnum.ResponseEnum.ExternalAnalog1:
                case MTEnum.ResponseEnum.ExternalAnalog2:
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
                    if (responseName == MTEnum.ResponseEnum.ExternalAnalog2)
                    {
                        strResponseName = "Ext. Analog In 2";
                    }
                    else
                    {
                        strResponseName = "Ext. Analog In 1";
                    }
                    break;
            }

            // Runs after the switch and decides which port chooser is visible, keeping the Enabled
            // values the switch set. For example, a ratio response with the test set on shows the
            // four radio items, disabled, with the toggle hidden.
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

            // Shows the name chosen by the switch, for example "Ext. Analog In 2" for
            // ExternalAnalog2.
            menuTitleStrip.MenuTitle = strResponseName;

        }

        /// <summary>
        /// Detaches the three handlers from the current usrDefine. Passing a new delegate works
        /// because .NET delegates compare equal when target and method match.
        /// </summary>
        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                usrDefine.ResponseDenomEvent -= new EventHandler(usrDefine_ResponseDenomEvent);
                usrDefine.ResponseNumerEvent -= new EventHandler(usrDefine_ResponseNumerEvent);
                usrDefine.ResponseDrivingPortEvent -= new EventHandler(usrDefine_ResponseDrivingPortEvent);
                subscribeEvent = false;
            }
        }
        /// <summary>
        /// Runs base first, then rebinds usrDefine to the active trace's response whether
        /// subscribing or not.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // usrDefine is replaced with the active trace's response on every call, including
            // unsubscribe. Handlers are first detached from the response they were attached to.
            UnsubscribeIfNeeded();
            usrDefine = ActiveTrace.Response;
            if (subscribe)
            {
                // For a mixed-mode response no handlers are attached. This menu clears its
                // NextMenuName and switches to "ResponseMenuTr", whose previous menu is set to
                // "MainMenu" and next menu to none.
                if (usrDefine.ParamName != MTEnum.ResponseEnum.MixedMode)
                {
                    usrDefine.ResponseDenomEvent += new EventHandler(usrDefine_ResponseDenomEvent);
                    usrDefine.ResponseNumerEvent += new EventHandler(usrDefine_ResponseNumerEvent);
                    usrDefine.ResponseDrivingPortEvent += new EventHandler(usrDefine_ResponseDrivingPortEvent);

                    // Fills the items from the response right after attaching, so the menu starts
                    // with current values and later changes arrive through the handlers.
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    UnsubscribeIfNeeded();
                    String menuTitle = "ResponseMenuTr";
                    changeMenu(menuTitle, true);
                    NextMenuName = "";
                    MenuCollections[menuTitle].PrevMenuName = "MainMenu";
                    MenuCollections[menuTitle].NextMenuName = "";
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        /// <summary>
        /// Assumes the event argument is a OneParamEventArg of PortNumberEnum; any other type
        /// throws InvalidCastException. It acts only when the port differs from the stored one.
        /// Port1 shows Selection1 on the toggle, and any other port shows Selection2, so an event
        /// for Port3 makes port3DrivingSel active and the toggle reads Port 2.
        /// </summary>
        private void usrDefine_ResponseDrivingPortEvent(object sender, EventArgs e)
        {
           OneParamEventArg<MTEnum.PortNumberEnum> param = (OneParamEventArg<MTEnum.PortNumberEnum>) e;

           if (drivingPort != param.Arg1)
           {
            DrivingPort = param.Arg1;
               if (drivingPort == MTEnum.PortNumberEnum.Port1)
                   drivingPortTO.ToggleValue = ToggleSel.Selection1;
               else
                   drivingPortTO.ToggleValue = ToggleSel.Selection2;
           }
        }

        /// <summary>
        /// Display text for a parameter: A_ONE shows as "1", and every other value shows its enum
        /// name.
        /// </summary>
        private String GetProperString(MTEnum.ParamDefEnum arg)
        {
          if(arg == MTEnum.ParamDefEnum.A_ONE)
            return "1";
            else
            return arg.ToString();
        }
        /// <summary>
        /// Stores the reported numerator and updates the item's text. Visibility and enabled state
        /// are left unchanged.
        /// </summary>
        private void usrDefine_ResponseNumerEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> param = (OneParamEventArg<MTEnum.ParamDefEnum>)e;
            userDefNumer = param.Arg1;
            numeratorSub.Selection = GetProperString(param.Arg1);
        }

        /// <summary>
        /// Same as the numerator handler, for the denominator.
        /// </summary>
        private void usrDefine_ResponseDenomEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> param = (OneParamEventArg<MTEnum.ParamDefEnum>)e;
            userDefDenom = param.Arg1;
            denominatorSub.Selection = GetProperString(param.Arg1);

        }
       
        /// <summary>
        /// Handles only radio SubRMenuItem clicks, choosing a port by the item's Name; a name that
        /// is not matched keeps the current DrivingPort. The choice is written to usrDefine. A
        /// VNAArgumentException is shown to the user, any other exception is logged, and SendCommit
        /// is set in every case. The menu items are not changed here; they follow the response's
        /// driving-port event.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is SubRMenuItem && item.IsRadio)
            {
                String itemName = item.Name;
                MTEnum.PortNumberEnum selPort = DrivingPort;
                try
                {
                    // These strings must match the designer Name values; renaming an item sends
                    // clicks to the default case.
                    switch (itemName)
                    {
                        case "port1DrivingSel":
                            selPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
                            break;
                        case "port2DrivingSel":
                            selPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
                            break;
                        case "port3DrivingSel":
                            selPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3;
                    break;
                        case "port4DrivingSel":
                            selPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4;
                            break;
                        default:
                            break;
                    }

                    usrDefine.DrivingPort = selPort;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException argEx)
                {
                    MessageBox.Show(this, argEx.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Exception caught in ResponseParamMenuVectorStar", ex);
                }
                finally
                {
                    SendCommit = true;
                }
                return;
            }
            // Clicks on non-radio items, such as numerator and denominator, go to the base menu
            // handling.
            base.HandleSubClick(item);
        }
        #region Parameters Section
 

        /// <summary>
        /// Reads the toggle's new value from the sender: Selection2 selects Port2, and any other
        /// value selects Port1. Exceptions are only written to the console, and SendCommit is set
        /// in every case.
        /// </summary>
        private void drivingPortTO_Click(object sender, EventArgs e)
        {
            try
            {
               ToggleSel selValues = ((ToggleRMenuItem)sender).ToggleValue;
                if (selValues == ToggleSel.Selection2)
                    usrDefine.DrivingPort = MTEnum.PortNumberEnum.Port2;
                else
                    usrDefine.DrivingPort = MTEnum.PortNumberEnum.Port1;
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
        #endregion

		#region Auto-generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer components; the base class cleans up in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            // 
            // numeratorSubSeparator
            // 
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
            // 
            // denominatorSubSeparator
            // 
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
            this.drivingPortTO.ToggleType = GUIEnum.ToggleType.DrivingPort;
            this.drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.drivingPortTO.Click += new System.EventHandler(this.drivingPortTO_Click);
            // 
            // drivingPortTOSeparator
            // 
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
            // 
            // changeLabelFuncSeparator
            // 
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
            // port1DrivingSel
            // 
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
            // 
            // port1DrivingSelSeparator
            // 
            this.port1DrivingSelSeparator.Name = "port1DrivingSelSeparator";
            this.port1DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port2DrivingSel
            // 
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
            // 
            // port2DrivingSelSeparator
            // 
            this.port2DrivingSelSeparator.Name = "port2DrivingSelSeparator";
            this.port2DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port3DrivingSel
            // 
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
            // 
            // port3DrivingSelSeparator
            // 
            this.port3DrivingSelSeparator.Name = "port3DrivingSelSeparator";
            this.port3DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port4DrivingSel
            // 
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
            // 
            // port4DrivingSelSeparator
            // 
            this.port4DrivingSelSeparator.Name = "port4DrivingSelSeparator";
            this.port4DrivingSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ResponseParamMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ResponseParamMenuVectorStar";
            this.Name = "ResponseParamMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "User Defined";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
		#endregion
    }
}
