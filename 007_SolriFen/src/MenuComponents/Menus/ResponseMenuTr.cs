/*
 * Shows the Response menu for the active trace and keeps its highlighted choice matched to the
 * trace's response. The choices form one radio group: S-parameters, user-defined, mixed-mode,
 * external analog inputs and a "More Single-Mode" item. A click goes through HandleSubClick, which
 * turns the item name into a response enum and passes it to ActiveTrace.SetResponse. The trace's
 * ResponseEvent and updateLocalVariables both mark the active item through SetResponse.
 * SubscribeEvents caches the trace's user-define object in usrDefine before it calls
 * updateLocalVariables, which reads it; numerator and denominator events rebuild the
 * "numerator/denominator" label from cached halves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu control bound to ActiveTrace through the base class; visibility of most items is fixed
    /// once at construction.
    /// </summary>
    public class ResponseMenuTr : BaseMenuControl
    {
        #region member variable
        /// <summary>
        /// usrDefine is set again on every SubscribeEvents call and is read by updateLocalVariables
        /// and by both user-define handlers.
        /// </summary>
        IResponse response, usrDefine;
        /// <summary>
        /// Last response shown; ActiveTrace_ResponseEvent compares against it so that SetResponse
        /// runs only when the response really changes.
        /// </summary>
        MTEnum.ResponseEnum responseEnum;
        /// <summary>
        /// Both halves are cached because each user-define event carries only one of them, yet the
        /// label needs both.
        /// </summary>
        MTEnum.ParamDefEnum userDefNumer, userDefDenom;
        /// <summary>
        /// Written by the external analog port handlers and shown as "Port n" labels.
        /// </summary>
        MTEnum.PortNumberEnum extAnalog1DrivingPort, extAnalog2DrivingPort;

        /// <summary>
        /// Starts at S13; this is the value HandleSubClick sends when the "More Single-Mode" item
        /// is clicked.
        /// </summary>
        private MTEnum.ResponseEnum moreSparamType = MTEnum.ResponseEnum.MoreSparameter_S13;
        MTEnum.ResponseEnum MoreSparamType
        {
            get { return moreSparamType; }
            // The setter also rewrites moreSparamSub's label, so the stored value and the shown
            // text change together.
            set
            {
                moreSparamType = value;
                moreSparamSub.Selection = GetAppropriateMoreSparamString(value);
            }
        }
        #endregion

        #region menu items and component members
        /// <!-- Method:	ResponseMenuTr		-->
        /// <summary>
        /// Create a Response Menu with submenu
        /// </summary>
        public ResponseMenuTr()
        {
            // Must run first, because the visibility settings below touch items that
            // InitializeComponent creates.
            InitializeComponent();
            // Hides S22 and S12 at run time, even though the designer leaves them visible.
            s22Sel.Visible = false; s22SelSeparator.Visible = false;
            s12Sel.Visible = false; s12SelSeparator.Visible = false;
            // The user-defined item, its separator and its group separator show for every
            // instrument type except Vesuvius.
            if (InstrumentType == GUIEnum.InstrumentType.Vesuvius)
            {
                userDefinedGroupSeparator.Visible = false;
                userDefinedSel.Visible = false; userDefinedSelSeparator.Visible = false;
            }
            else
            {
                userDefinedGroupSeparator.Visible = true;
                userDefinedSel.Visible = true; userDefinedSelSeparator.Visible = true;
            }
            // Mixed-mode, external analog and more-S-parameter items are hidden here regardless of
            // instrument type.
            balancedDifferentialSel.Visible = false; balancedDifferentialSelSeparator.Visible = false;
            extAnalogIn1Sel.Visible = false; extAnalogIn1SelSeparator.Visible = false;
            extAnalogIn2Sel.Visible = false; extAnalogIn2SelSeparator.Visible = false;
            extAnalogInGroupSeparator.Visible = false;
            moreSparamSub.Visible = false; moreSparamSubSeparator.Visible = false;
            balancedDifferentialSelTwoPort.Visible = false;
            balancedDifferentialGroupSeparator.Visible = false;

            twoPortResponseGroupSeparator.Visible = false;
            threePortResponseGroupSeparator.Visible = false;
            fourPortResponseGroupSeparator.Visible = false;

            tempBalancedDiffSel.Visible = false;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Marks the item for resp as active. For the user-defined and external analog cases it
        /// also points ResponseParamMenu at its topic, using the "_4PortVNA" variant when the
        /// external ports test set is on. Any value not listed, such as MoreSparameter_S24, falls
        /// to default: moreSparamSub becomes active and its label becomes "S24" through
        /// MoreSparamType.
        /// </summary>
        private void SetResponse(MTEnum.ResponseEnum resp)
        {
            switch (resp)
            {
                case MTEnum.ResponseEnum.S11:
                    s11Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S12:
                    s12Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S21:
                    s21Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S22:
                    s22Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.UserDefine:
                    userDefinedSel.ActiveItem = true;
                    MenuCollections["ResponseParamMenu"].TopicString = !SystemControl.Configuration.IsExternalPortsTestSetOn ?
                        "UserDefinedMenu" : "UserDefinedMenu_4PortVNA";
                    break;
                case MTEnum.ResponseEnum.ExtAnalogIn1:
                    extAnalogIn1Sel.ActiveItem = true;
                    MenuCollections["ResponseParamMenu"].TopicString = !SystemControl.Configuration.IsExternalPortsTestSetOn ?
                        "ExtAnalogIn1Menu" : "ExtAnalogIn1Menu_4PortVNA";
                    break;
                case MTEnum.ResponseEnum.ExtAnalogIn2:
                    extAnalogIn2Sel.ActiveItem = true;
                    MenuCollections["ResponseParamMenu"].TopicString = !SystemControl.Configuration.IsExternalPortsTestSetOn ?
                        "ExtAnalogIn2Menu" : "ExtAnalogIn2Menu_4PortVNA";
                    break;
                // Chooses between the two mixed-mode items with the same test-set flag that
                // updateBalanceDiffSel uses, so the label it refreshes belongs to the item just
                // made active.
                case MTEnum.ResponseEnum.MixedMode:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        balancedDifferentialSel.ActiveItem = true;
                        updateBalanceDiffSel();
                    }
                    else
                    {
                        balancedDifferentialSelTwoPort.ActiveItem = true;     
                        updateBalanceDiffSel();
                    }
                    break;
                default:
                    moreSparamSub.ActiveItem = true;
                    MoreSparamType = resp;
                    break; 
            }
        }

        /// <summary>
        /// Builds the mixed-mode label by joining ActiveTrace.MixedMode's Label and PortLabel, and
        /// writes it to whichever mixed-mode item the test-set flag selects.
        /// </summary>
        private void updateBalanceDiffSel()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                balancedDifferentialSel.Selection = ActiveTrace.MixedMode.Label + ActiveTrace.MixedMode.PortLabel;
            }
            else
            {
                balancedDifferentialSelTwoPort.Selection = ActiveTrace.MixedMode.Label + ActiveTrace.MixedMode.PortLabel;
            }   
        }

        /// <summary>
        /// Maps the clicked item's Name to a response and sends it to the trace. A name not listed
        /// here leaves resp at its initial S11, and that S11 is what gets sent.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                MTEnum.ResponseEnum resp = MTEnum.ResponseEnum.S11;
                switch (item.Name)
                {
                    case "s11Sel":
                        resp = MTEnum.ResponseEnum.S11;
                        break;
                    case "s12Sel":
                        resp = MTEnum.ResponseEnum.S12;
                        break;
                    case "s21Sel":
                        resp = MTEnum.ResponseEnum.S21;
                        break;
                    case "s22Sel":
                        resp = MTEnum.ResponseEnum.S22;
                        break;
                    case "userDefinedSel":
                        resp = MTEnum.ResponseEnum.UserDefine;
                        break;
                    case "extAnalogIn1Sel":
                        resp = MTEnum.ResponseEnum.ExtAnalogIn1;
                        break;
                    case "extAnalogIn2Sel":
                        resp = MTEnum.ResponseEnum.ExtAnalogIn2;
                        break;
                    // Sends the extra S-parameter that moreSparamSub currently shows, not a fixed
                    // value.
                    case "moreSparamSub":
                        resp = MoreSparamType;
                        break;
                    case "balancedDifferentialSelTwoPort":
                        resp = MTEnum.ResponseEnum.MixedMode;
                        break;
                    // With the external ports test set, this item shows MixedModeDlg through
                    // TableDialogController before MixedMode is sent.
                    case "balancedDifferentialSel":     
                        resp = MTEnum.ResponseEnum.MixedMode;
                        DialogResult result = DialogResult.None;
                        result = TableDialogController.DisplayDlgAndGetResult("MixedModeDlg");
                        break;
                       
                }
                // The active mark is not set here; SetResponse sets it from
                // ActiveTrace_ResponseEvent or updateLocalVariables.
                ActiveTrace.SetResponse(resp);
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or from the trace is written to the console and
                // goes no further.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs after success and after a caught exception, so SendCommit is set true in
                // both cases.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Turns a parameter enum into label text. The value one becomes "1"; every other value
        /// uses its enum name, so a numerator of one gives a label starting with "1/".
        /// </summary>
        private string GetProperString(MTEnum.ParamDefEnum arg)
        {
            if (arg == MTEnum.ParamDefEnum.one) return "1";
            else return arg.ToString();
        }

        /// <summary>
        /// Maps the twelve MoreSparameter values to "Sxy" labels; any other value gives "S13", the
        /// same as the field's starting value.
        /// </summary>
        private string GetAppropriateMoreSparamString(MTEnum.ResponseEnum val)
        {
            string str = "S13";
            switch (val)
            {
                case MTEnum.ResponseEnum.MoreSparameter_S13:
                    str = "S13"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S23:
                    str = "S23"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S31:
                    str = "S31"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S32:
                    str = "S32"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S33:
                    str = "S33"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S14:
                    str = "S14"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S24:
                    str = "S24"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S34:
                    str = "S34"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S41:
                    str = "S41"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S42:
                    str = "S42"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S43:
                    str = "S43"; break;
                case MTEnum.ResponseEnum.MoreSparameter_S44:
                    str = "S44"; break;
            }
            return str;
        }

        /// <summary>
        /// Maps Port_1 through Port_4 to "Port 1" through "Port 4"; any other value gives "Port 1".
        /// </summary>
        private string GetAppropriatePortString(MTEnum.PortNumberEnum port)
        {
            string str = "Port 1";
            switch (port)
            {
                case MTEnum.PortNumberEnum.Port_1:
                    str = "Port 1"; break;
                case MTEnum.PortNumberEnum.Port_2:
                    str = "Port 2"; break;
                case MTEnum.PortNumberEnum.Port_3:
                    str = "Port 3";break;
                case MTEnum.PortNumberEnum.Port_4:
                    str = "Port 4"; break;  
            }
            return str;
        }

        /// <summary>
        /// Reloads the response from ActiveTrace, marks its item and rebuilds the user-defined
        /// label. It needs usrDefine to be set, and SubscribeEvents sets it just before calling
        /// this method.
        /// </summary>
        protected override void updateLocalVariables()
        {
            response = ActiveTrace.Response;
            responseEnum = response.ParamName;
            SetResponse(responseEnum);

            // Reads both halves fresh from usrDefine so that the cached pair the event handlers
            // rely on matches the trace.
            userDefNumer = usrDefine.Numerator;
            userDefDenom = usrDefine.Denominator;
            userDefinedSel.Selection = GetProperString(userDefNumer) + "/" + GetProperString(userDefDenom);
            base.updateLocalVariables();
        }
        #endregion
        #region event subscription
        /// <!-- Method:	SubscribeEvents		-->
        /// <summary>
        /// Subscribe the necessary events for Response Menu
        /// </summary>
        /// <param name="subscribe">the flag to suscribe or unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // usrDefine is refetched on both subscribe and unsubscribe, so handlers are removed
            // from the same object the current trace exposes. Removing with new delegate instances
            // works because delegates with the same target and method compare equal.
            base.SubscribeEvents(subscribe);
            usrDefine = ActiveTrace.UserDefine;
            if (subscribe)
            {
                ActiveTrace.ResponseEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(ActiveTrace_ResponseEvent);
                usrDefine.ResponseDenomEvent += new EventHandler(usrDefine_ResponseDenomEvent);
                usrDefine.ResponseNumerEvent += new EventHandler(usrDefine_ResponseNumerEvent);
                // Runs after the handlers are attached, so the menu shows the trace's current
                // state when it is subscribed.
                updateLocalVariables();
            }
            else
            {
                ActiveTrace.ResponseEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(ActiveTrace_ResponseEvent);
                usrDefine.ResponseDenomEvent -= new EventHandler(usrDefine_ResponseDenomEvent);
                usrDefine.ResponseNumerEvent -= new EventHandler(usrDefine_ResponseNumerEvent);
            }
        }

        #endregion
        #region event handlers
        /// <summary>
        /// Refreshes the mixed-mode label when the mixed-mode port changes.
        /// </summary>
        void ActiveTrace_UpdateMixedModePortEvent(object sender, EventArgs e)
        {
            updateBalanceDiffSel();
        }

        void extAnalog2_ResponseDrivingPortEvent(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the event carries any other EventArgs type;
            // the other three handlers below cast the same way.
            OneParamEventArg<MTEnum.PortNumberEnum> arg1 = (OneParamEventArg<MTEnum.PortNumberEnum>)e;
            extAnalog1DrivingPort = arg1.Arg1;
            // Shows the port on the second external analog item in "Port n" form.
            extAnalogIn2Sel.Selection = GetAppropriatePortString(extAnalog1DrivingPort);
        }

        void extAnalog1_ResponseDrivingPortEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.PortNumberEnum> arg1 = (OneParamEventArg<MTEnum.PortNumberEnum>)e;
            extAnalog2DrivingPort = arg1.Arg1;
            extAnalogIn1Sel.Selection = GetAppropriatePortString(extAnalog2DrivingPort);
        }

        /// <summary>
        /// Replaces only the numerator and keeps the cached denominator, then rebuilds the whole
        /// label.
        /// </summary>
        void usrDefine_ResponseNumerEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> arg1 = (OneParamEventArg<MTEnum.ParamDefEnum>)e;
            userDefNumer = arg1.Arg1;
            userDefinedSel.Selection = GetProperString(userDefNumer) + "/" + GetProperString(userDefDenom);
        }

        /// <summary>
        /// Mirror of the numerator handler: replaces only the denominator and rebuilds the label.
        /// </summary>
        void usrDefine_ResponseDenomEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> arg1 = (OneParamEventArg<MTEnum.ParamDefEnum>)e;
            userDefDenom = arg1.Arg1;
            userDefinedSel.Selection = GetProperString(userDefNumer) + "/" + GetProperString(userDefDenom);
        }

        /// <summary>
        /// A new response value re-marks the menu. An unchanged MixedMode value only refreshes the
        /// label, because the mixed-mode port can change while the response stays the same.
        /// </summary>
        void ActiveTrace_ResponseEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ResponseEnum> e)
        {
            if (responseEnum != e.ParamValue)
            {
                responseEnum = e.ParamValue;
                SetResponse(responseEnum);
            }
            else if (e.ParamValue == AC_MiddleTierPublic.MTEnum.ResponseEnum.MixedMode)
            {
                updateBalanceDiffSel();
            }
        }

        /// <summary>
        /// Wired to both external analog items. It picks which external analog menu gets its topic
        /// by comparing the sender's Text, so the sender must be a SelectionRMenuItem.
        /// </summary>
        private void extAnalogInSel_Click(object sender, EventArgs e)
        {
            if (((SelectionRMenuItem)sender).Text == "Ext. Analog In 1")
            {
                MenuCollections["ExternalAnalogIn1Menu"].TopicString = "ExtAnalog1Menu";
            }
            else if (((SelectionRMenuItem)sender).Text == "Ext. Analog In 2")
            {
                MenuCollections["ExternalAnalogIn2Menu"].TopicString = "ExtAnalog2Menu";
            }
        }

        #endregion

        #region Windows auto-generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer; the base
            // class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.s11Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s11SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s12Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s12SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s21Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s21SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.twoPortResponseGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.s13Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s13SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s23Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s23SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s31Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s31SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s32Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s32SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s33Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s33SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.threePortResponseGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.s14Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s14SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s24Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s24SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s34Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s34SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s41Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s41SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s42Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s42SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s43Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s43SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s44Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s44SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fourPortResponseGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.s22Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s22SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.userDefinedSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.userDefinedSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.balancedDifferentialSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.balancedDifferentialSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.userDefinedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.balancedDifferentialGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.extAnalogIn1Sel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.extAnalogIn1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extAnalogIn2Sel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.extAnalogIn2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extAnalogInGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.tempBalancedDiffSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.moreSparamSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.moreSparamSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.balancedDifferentialSelTwoPort = new SolriFen.MenuComponents.SelectionRMenuItem();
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
            this.s11Sel,
            this.s11SelSeparator,
            this.s12Sel,
            this.s12SelSeparator,
            this.s21Sel,
            this.s21SelSeparator,
            this.s22Sel,
            this.s22SelSeparator,
            this.twoPortResponseGroupSeparator,
            this.s13Sel,
            this.s13SelSeparator,
            this.s23Sel,
            this.s23SelSeparator,
            this.s31Sel,
            this.s31SelSeparator,
            this.s32Sel,
            this.s32SelSeparator,
            this.s33Sel,
            this.s33SelSeparator,
            this.threePortResponseGroupSeparator,
            this.s14Sel,
            this.s14SelSeparator,
            this.s24Sel,
            this.s24SelSeparator,
            this.s34Sel,
            this.s34SelSeparator,
            this.s41Sel,
            this.s41SelSeparator,
            this.s42Sel,
            this.s42SelSeparator,
            this.s43Sel,
            this.s43SelSeparator,
            this.s44Sel,
            this.s44SelSeparator,
            this.fourPortResponseGroupSeparator,
            this.moreSparamSub,
            this.moreSparamSubSeparator,
            this.userDefinedSel,
            this.userDefinedSelSeparator,
            this.userDefinedGroupSeparator,
            this.tempBalancedDiffSel,
            this.balancedDifferentialSelTwoPort,
            this.balancedDifferentialSel,
            this.balancedDifferentialSelSeparator,
            this.balancedDifferentialGroupSeparator,
            this.extAnalogIn1Sel,
            this.extAnalogIn1SelSeparator,
            this.extAnalogIn2Sel,
            this.extAnalogIn2SelSeparator,
            this.extAnalogInGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 1567);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // s11Sel
            // 
            this.s11Sel.ActiveItem = false;
            this.s11Sel.AutoSize = false;
            this.s11Sel.HasAssociatedTable = false;
            this.s11Sel.IsRadio = true;
            this.s11Sel.Name = "s11Sel";
            this.s11Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s11Sel.ParamLabel = "S11";
            this.s11Sel.RadioGroupName = "SparameterSelection";
            this.s11Sel.RadioSelected = false;
            this.s11Sel.Rollover = false;
            this.s11Sel.ShowChecked = false;
            this.s11Sel.ShowHasSubMenu = false;
            this.s11Sel.ShowRadio = true;
            this.s11Sel.Size = new System.Drawing.Size(198, 58);
            this.s11Sel.SubMenuName = null;
            this.s11Sel.TableName = null;
            this.s11Sel.Text = "S11";
            this.s11Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s11SelSeparator
            // 
            this.s11SelSeparator.Name = "s11SelSeparator";
            this.s11SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // s12Sel
            // 
            this.s12Sel.ActiveItem = false;
            this.s12Sel.AutoSize = false;
            this.s12Sel.HasAssociatedTable = false;
            this.s12Sel.IsRadio = true;
            this.s12Sel.Name = "s12Sel";
            this.s12Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s12Sel.ParamLabel = "S12";
            this.s12Sel.RadioGroupName = "SparameterSelection";
            this.s12Sel.RadioSelected = false;
            this.s12Sel.Rollover = false;
            this.s12Sel.ShowChecked = false;
            this.s12Sel.ShowHasSubMenu = false;
            this.s12Sel.ShowRadio = true;
            this.s12Sel.Size = new System.Drawing.Size(198, 58);
            this.s12Sel.SubMenuName = null;
            this.s12Sel.TableName = null;
            this.s12Sel.Text = "S12";
            this.s12Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s12SelSeparator
            // 
            this.s12SelSeparator.Name = "s12SelSeparator";
            this.s12SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // s21Sel
            // 
            this.s21Sel.ActiveItem = false;
            this.s21Sel.AutoSize = false;
            this.s21Sel.HasAssociatedTable = false;
            this.s21Sel.IsRadio = true;
            this.s21Sel.Name = "s21Sel";
            this.s21Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s21Sel.ParamLabel = "S21";
            this.s21Sel.RadioGroupName = "SparameterSelection";
            this.s21Sel.RadioSelected = false;
            this.s21Sel.Rollover = false;
            this.s21Sel.ShowChecked = false;
            this.s21Sel.ShowHasSubMenu = false;
            this.s21Sel.ShowRadio = true;
            this.s21Sel.Size = new System.Drawing.Size(198, 58);
            this.s21Sel.SubMenuName = null;
            this.s21Sel.TableName = null;
            this.s21Sel.Text = "S21";
            this.s21Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s21SelSeparator
            // 
            this.s21SelSeparator.Name = "s21SelSeparator";
            this.s21SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // twoPortResponseGroupSeparator
            // 
            this.twoPortResponseGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.twoPortResponseGroupSeparator.Name = "twoPortResponseGroupSeparator";
            this.twoPortResponseGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // s13Sel
            // 
            this.s13Sel.ActiveItem = false;
            this.s13Sel.AutoSize = false;
            this.s13Sel.HasAssociatedTable = false;
            this.s13Sel.IsRadio = true;
            this.s13Sel.Name = "s13Sel";
            this.s13Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s13Sel.ParamLabel = "S13";
            this.s13Sel.RadioGroupName = "SparameterSelection";
            this.s13Sel.RadioSelected = false;
            this.s13Sel.Rollover = false;
            this.s13Sel.ShowChecked = false;
            this.s13Sel.ShowHasSubMenu = false;
            this.s13Sel.ShowRadio = true;
            this.s13Sel.Size = new System.Drawing.Size(198, 58);
            this.s13Sel.SubMenuName = null;
            this.s13Sel.TableName = null;
            this.s13Sel.Text = "S13";
            this.s13Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s13Sel.Visible = false;
            // 
            // s13SelSeparator
            // 
            this.s13SelSeparator.Name = "s13SelSeparator";
            this.s13SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s13SelSeparator.Visible = false;
            // 
            // s23Sel
            // 
            this.s23Sel.ActiveItem = false;
            this.s23Sel.AutoSize = false;
            this.s23Sel.HasAssociatedTable = false;
            this.s23Sel.IsRadio = true;
            this.s23Sel.Name = "s23Sel";
            this.s23Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s23Sel.ParamLabel = "S23";
            this.s23Sel.RadioGroupName = "SparameterSelection";
            this.s23Sel.RadioSelected = false;
            this.s23Sel.Rollover = false;
            this.s23Sel.ShowChecked = false;
            this.s23Sel.ShowHasSubMenu = false;
            this.s23Sel.ShowRadio = true;
            this.s23Sel.Size = new System.Drawing.Size(198, 58);
            this.s23Sel.SubMenuName = null;
            this.s23Sel.TableName = null;
            this.s23Sel.Text = "S23";
            this.s23Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s23Sel.Visible = false;
            // 
            // s23SelSeparator
            // 
            this.s23SelSeparator.Name = "s23SelSeparator";
            this.s23SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s23SelSeparator.Visible = false;
            // 
            // s31Sel
            // 
            this.s31Sel.ActiveItem = false;
            this.s31Sel.AutoSize = false;
            this.s31Sel.HasAssociatedTable = false;
            this.s31Sel.IsRadio = true;
            this.s31Sel.Name = "s31Sel";
            this.s31Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s31Sel.ParamLabel = "S31";
            this.s31Sel.RadioGroupName = "SparameterSelection";
            this.s31Sel.RadioSelected = false;
            this.s31Sel.Rollover = false;
            this.s31Sel.ShowChecked = false;
            this.s31Sel.ShowHasSubMenu = false;
            this.s31Sel.ShowRadio = true;
            this.s31Sel.Size = new System.Drawing.Size(198, 58);
            this.s31Sel.SubMenuName = null;
            this.s31Sel.TableName = null;
            this.s31Sel.Text = "S31";
            this.s31Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s31Sel.Visible = false;
            // 
            // s31SelSeparator
            // 
            this.s31SelSeparator.Name = "s31SelSeparator";
            this.s31SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s31SelSeparator.Visible = false;
            // 
            // s32Sel
            // 
            this.s32Sel.ActiveItem = false;
            this.s32Sel.AutoSize = false;
            this.s32Sel.HasAssociatedTable = false;
            this.s32Sel.IsRadio = true;
            this.s32Sel.Name = "s32Sel";
            this.s32Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s32Sel.ParamLabel = "S32";
            this.s32Sel.RadioGroupName = "SparameterSelection";
            this.s32Sel.RadioSelected = false;
            this.s32Sel.Rollover = false;
            this.s32Sel.ShowChecked = false;
            this.s32Sel.ShowHasSubMenu = false;
            this.s32Sel.ShowRadio = true;
            this.s32Sel.Size = new System.Drawing.Size(198, 58);
            this.s32Sel.SubMenuName = null;
            this.s32Sel.TableName = null;
            this.s32Sel.Text = "S32";
            this.s32Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s32Sel.Visible = false;
            // 
            // s32SelSeparator
            // 
            this.s32SelSeparator.Name = "s32SelSeparator";
            this.s32SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s32SelSeparator.Visible = false;
            // 
            // s33Sel
            // 
            this.s33Sel.ActiveItem = false;
            this.s33Sel.AutoSize = false;
            this.s33Sel.HasAssociatedTable = false;
            this.s33Sel.IsRadio = true;
            this.s33Sel.Name = "s33Sel";
            this.s33Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s33Sel.ParamLabel = "S33";
            this.s33Sel.RadioGroupName = "SparameterSelection";
            this.s33Sel.RadioSelected = false;
            this.s33Sel.Rollover = false;
            this.s33Sel.ShowChecked = false;
            this.s33Sel.ShowHasSubMenu = false;
            this.s33Sel.ShowRadio = true;
            this.s33Sel.Size = new System.Drawing.Size(198, 58);
            this.s33Sel.SubMenuName = null;
            this.s33Sel.TableName = null;
            this.s33Sel.Text = "S33";
            this.s33Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s33Sel.Visible = false;
            // 
            // s33SelSeparator
            // 
            this.s33SelSeparator.Name = "s33SelSeparator";
            this.s33SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s33SelSeparator.Visible = false;
            // 
            // threePortResponseGroupSeparator
            // 
            this.threePortResponseGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.threePortResponseGroupSeparator.Name = "threePortResponseGroupSeparator";
            this.threePortResponseGroupSeparator.Size = new System.Drawing.Size(180, 6);
            this.threePortResponseGroupSeparator.Visible = false;
            // 
            // s14Sel
            // 
            this.s14Sel.ActiveItem = false;
            this.s14Sel.AutoSize = false;
            this.s14Sel.HasAssociatedTable = false;
            this.s14Sel.IsRadio = true;
            this.s14Sel.Name = "s14Sel";
            this.s14Sel.NeedRedraw = true;
            this.s14Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s14Sel.ParamLabel = "S14";
            this.s14Sel.RadioGroupName = "SparameterSelection";
            this.s14Sel.RadioSelected = false;
            this.s14Sel.Rollover = false;
            this.s14Sel.ShowChecked = false;
            this.s14Sel.ShowHasSubMenu = false;
            this.s14Sel.ShowRadio = true;
            this.s14Sel.Size = new System.Drawing.Size(198, 58);
            this.s14Sel.SubMenuName = null;
            this.s14Sel.TableName = null;
            this.s14Sel.Text = "S14";
            this.s14Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s14Sel.Visible = false;
            // 
            // s14SelSeparator
            // 
            this.s14SelSeparator.Name = "s14SelSeparator";
            this.s14SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s14SelSeparator.Visible = false;
            // 
            // s24Sel
            // 
            this.s24Sel.ActiveItem = false;
            this.s24Sel.AutoSize = false;
            this.s24Sel.HasAssociatedTable = false;
            this.s24Sel.IsRadio = true;
            this.s24Sel.Name = "s24Sel";
            this.s24Sel.NeedRedraw = true;
            this.s24Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s24Sel.ParamLabel = "S24";
            this.s24Sel.RadioGroupName = "SparameterSelection";
            this.s24Sel.RadioSelected = false;
            this.s24Sel.Rollover = false;
            this.s24Sel.ShowChecked = false;
            this.s24Sel.ShowHasSubMenu = false;
            this.s24Sel.ShowRadio = true;
            this.s24Sel.Size = new System.Drawing.Size(198, 58);
            this.s24Sel.SubMenuName = null;
            this.s24Sel.TableName = null;
            this.s24Sel.Text = "S24";
            this.s24Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s24Sel.Visible = false;
            // 
            // s24SelSeparator
            // 
            this.s24SelSeparator.Name = "s24SelSeparator";
            this.s24SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s24SelSeparator.Visible = false;
            // 
            // s34Sel
            // 
            this.s34Sel.ActiveItem = false;
            this.s34Sel.AutoSize = false;
            this.s34Sel.HasAssociatedTable = false;
            this.s34Sel.IsRadio = true;
            this.s34Sel.Name = "s34Sel";
            this.s34Sel.NeedRedraw = true;
            this.s34Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s34Sel.ParamLabel = "S34";
            this.s34Sel.RadioGroupName = "SparameterSelection";
            this.s34Sel.RadioSelected = false;
            this.s34Sel.Rollover = false;
            this.s34Sel.ShowChecked = false;
            this.s34Sel.ShowHasSubMenu = false;
            this.s34Sel.ShowRadio = true;
            this.s34Sel.Size = new System.Drawing.Size(198, 58);
            this.s34Sel.SubMenuName = null;
            this.s34Sel.TableName = null;
            this.s34Sel.Text = "S34";
            this.s34Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s34Sel.Visible = false;
            // 
            // s34SelSeparator
            // 
            this.s34SelSeparator.Name = "s34SelSeparator";
            this.s34SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s34SelSeparator.Visible = false;
            // 
            // s41Sel
            // 
            this.s41Sel.ActiveItem = false;
            this.s41Sel.AutoSize = false;
            this.s41Sel.HasAssociatedTable = false;
            this.s41Sel.IsRadio = true;
            this.s41Sel.Name = "s41Sel";
            this.s41Sel.NeedRedraw = true;
            this.s41Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s41Sel.ParamLabel = "S41";
            this.s41Sel.RadioGroupName = "SparameterSelection";
            this.s41Sel.RadioSelected = false;
            this.s41Sel.Rollover = false;
            this.s41Sel.ShowChecked = false;
            this.s41Sel.ShowHasSubMenu = false;
            this.s41Sel.ShowRadio = true;
            this.s41Sel.Size = new System.Drawing.Size(198, 58);
            this.s41Sel.SubMenuName = null;
            this.s41Sel.TableName = null;
            this.s41Sel.Text = "S41";
            this.s41Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s41Sel.Visible = false;
            // 
            // s41SelSeparator
            // 
            this.s41SelSeparator.Name = "s41SelSeparator";
            this.s41SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s41SelSeparator.Visible = false;
            // 
            // s42Sel
            // 
            this.s42Sel.ActiveItem = false;
            this.s42Sel.AutoSize = false;
            this.s42Sel.HasAssociatedTable = false;
            this.s42Sel.IsRadio = true;
            this.s42Sel.Name = "s42Sel";
            this.s42Sel.NeedRedraw = true;
            this.s42Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s42Sel.ParamLabel = "S42";
            this.s42Sel.RadioGroupName = "SparameterSelection";
            this.s42Sel.RadioSelected = false;
            this.s42Sel.Rollover = false;
            this.s42Sel.ShowChecked = false;
            this.s42Sel.ShowHasSubMenu = false;
            this.s42Sel.ShowRadio = true;
            this.s42Sel.Size = new System.Drawing.Size(198, 58);
            this.s42Sel.SubMenuName = null;
            this.s42Sel.TableName = null;
            this.s42Sel.Text = "S42";
            this.s42Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s42Sel.Visible = false;
            // 
            // s42SelSeparator
            // 
            this.s42SelSeparator.Name = "s42SelSeparator";
            this.s42SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s42SelSeparator.Visible = false;
            // 
            // s43Sel
            // 
            this.s43Sel.ActiveItem = false;
            this.s43Sel.AutoSize = false;
            this.s43Sel.HasAssociatedTable = false;
            this.s43Sel.IsRadio = true;
            this.s43Sel.Name = "s43Sel";
            this.s43Sel.NeedRedraw = true;
            this.s43Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s43Sel.ParamLabel = "S43";
            this.s43Sel.RadioGroupName = "SparameterSelection";
            this.s43Sel.RadioSelected = false;
            this.s43Sel.Rollover = false;
            this.s43Sel.ShowChecked = false;
            this.s43Sel.ShowHasSubMenu = false;
            this.s43Sel.ShowRadio = true;
            this.s43Sel.Size = new System.Drawing.Size(198, 58);
            this.s43Sel.SubMenuName = null;
            this.s43Sel.TableName = null;
            this.s43Sel.Text = "S43";
            this.s43Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s43Sel.Visible = false;
            // 
            // s43SelSeparator
            // 
            this.s43SelSeparator.Name = "s43SelSeparator";
            this.s43SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s43SelSeparator.Visible = false;
            // 
            // s44Sel
            // 
            this.s44Sel.ActiveItem = false;
            this.s44Sel.AutoSize = false;
            this.s44Sel.HasAssociatedTable = false;
            this.s44Sel.IsRadio = true;
            this.s44Sel.Name = "s44Sel";
            this.s44Sel.NeedRedraw = true;
            this.s44Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s44Sel.ParamLabel = "S44";
            this.s44Sel.RadioGroupName = "SparameterSelection";
            this.s44Sel.RadioSelected = false;
            this.s44Sel.Rollover = false;
            this.s44Sel.ShowChecked = false;
            this.s44Sel.ShowHasSubMenu = false;
            this.s44Sel.ShowRadio = true;
            this.s44Sel.Size = new System.Drawing.Size(198, 58);
            this.s44Sel.SubMenuName = null;
            this.s44Sel.TableName = null;
            this.s44Sel.Text = "S44";
            this.s44Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s44Sel.Visible = false;
            // 
            // s44SelSeparator
            // 
            this.s44SelSeparator.Name = "s44SelSeparator";
            this.s44SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.s44SelSeparator.Visible = false;
            // 
            // fourPortResponseGroupSeparator
            // 
            this.fourPortResponseGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.fourPortResponseGroupSeparator.Name = "fourPortResponseGroupSeparator";
            this.fourPortResponseGroupSeparator.Size = new System.Drawing.Size(180, 6);
            this.fourPortResponseGroupSeparator.Visible = false;
            // 
            // s22Sel
            // 
            this.s22Sel.ActiveItem = false;
            this.s22Sel.AutoSize = false;
            this.s22Sel.HasAssociatedTable = false;
            this.s22Sel.IsRadio = true;
            this.s22Sel.Name = "s22Sel";
            this.s22Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s22Sel.ParamLabel = "S22";
            this.s22Sel.RadioGroupName = "SparameterSelection";
            this.s22Sel.RadioSelected = false;
            this.s22Sel.Rollover = false;
            this.s22Sel.ShowChecked = false;
            this.s22Sel.ShowHasSubMenu = false;
            this.s22Sel.ShowRadio = true;
            this.s22Sel.Size = new System.Drawing.Size(198, 58);
            this.s22Sel.SubMenuName = null;
            this.s22Sel.TableName = null;
            this.s22Sel.Text = "S22";
            this.s22Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s22SelSeparator
            // 
            this.s22SelSeparator.Name = "s22SelSeparator";
            this.s22SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // userDefinedSel
            // 
            this.userDefinedSel.ActiveItem = false;
            this.userDefinedSel.AutoSize = false;
            this.userDefinedSel.HasAssociatedTable = false;
            this.userDefinedSel.IsRadio = true;
            this.userDefinedSel.Name = "userDefinedSel";
            this.userDefinedSel.NeedRedraw = true;
            this.userDefinedSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.userDefinedSel.ParamLabel = "User-defined";
            this.userDefinedSel.RadioGroupName = "SparameterSelection";
            this.userDefinedSel.RadioSelected = false;
            this.userDefinedSel.Rollover = false;
            this.userDefinedSel.Selection = "A1/B1";
            this.userDefinedSel.ShowChecked = false;
            this.userDefinedSel.ShowHasSubMenu = true;
            this.userDefinedSel.ShowRadio = true;
            this.userDefinedSel.Size = new System.Drawing.Size(198, 58);
            this.userDefinedSel.SubMenuName = "ResponseParamMenu";
            this.userDefinedSel.TableName = null;
            this.userDefinedSel.Text = "User Defined";
            this.userDefinedSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // userDefinedSelSeparator
            // 
            this.userDefinedSelSeparator.Name = "userDefinedSelSeparator";
            this.userDefinedSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // balancedDifferentialSel
            // 
            this.balancedDifferentialSel.ActiveItem = false;
            this.balancedDifferentialSel.AutoSize = false;
            this.balancedDifferentialSel.HasAssociatedTable = false;
            this.balancedDifferentialSel.IsRadio = true;
            this.balancedDifferentialSel.Name = "balancedDifferentialSel";
            this.balancedDifferentialSel.NeedRedraw = true;
            this.balancedDifferentialSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.balancedDifferentialSel.ParamLabel = "Mixed-Mode";
            this.balancedDifferentialSel.RadioGroupName = "SparameterSelection";
            this.balancedDifferentialSel.RadioSelected = false;
            this.balancedDifferentialSel.Rollover = false;
            this.balancedDifferentialSel.Selection = "SD1D1";
            this.balancedDifferentialSel.ShowChecked = false;
            this.balancedDifferentialSel.ShowHasSubMenu = true;
            this.balancedDifferentialSel.ShowRadio = true;
            this.balancedDifferentialSel.Size = new System.Drawing.Size(198, 58);
            this.balancedDifferentialSel.SubMenuName = "BalancedDifferentialMenu";
            this.balancedDifferentialSel.TableName = null;
            this.balancedDifferentialSel.Text = "Bal. Differential";
            this.balancedDifferentialSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // balancedDifferentialSelSeparator
            // 
            this.balancedDifferentialSelSeparator.Name = "balancedDifferentialSelSeparator";
            this.balancedDifferentialSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // userDefinedGroupSeparator
            // 
            this.userDefinedGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.userDefinedGroupSeparator.Name = "userDefinedGroupSeparator";
            this.userDefinedGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // balancedDifferentialGroupSeparator
            // 
            this.balancedDifferentialGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.balancedDifferentialGroupSeparator.Name = "balancedDifferentialGroupSeparator";
            this.balancedDifferentialGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extAnalogIn1Sel
            // 
            this.extAnalogIn1Sel.ActiveItem = false;
            this.extAnalogIn1Sel.AutoSize = false;
            this.extAnalogIn1Sel.HasAssociatedTable = false;
            this.extAnalogIn1Sel.IsRadio = true;
            this.extAnalogIn1Sel.Name = "extAnalogIn1Sel";
            this.extAnalogIn1Sel.NeedRedraw = true;
            this.extAnalogIn1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extAnalogIn1Sel.ParamLabel = "Ext. Analog In 1";
            this.extAnalogIn1Sel.RadioGroupName = "SparameterSelection";
            this.extAnalogIn1Sel.RadioSelected = false;
            this.extAnalogIn1Sel.Rollover = false;
            this.extAnalogIn1Sel.Selection = "Port 1";
            this.extAnalogIn1Sel.ShowChecked = false;
            this.extAnalogIn1Sel.ShowHasSubMenu = true;
            this.extAnalogIn1Sel.ShowRadio = true;
            this.extAnalogIn1Sel.Size = new System.Drawing.Size(198, 58);
            this.extAnalogIn1Sel.SubMenuName = "ResponseParamMenu";
            this.extAnalogIn1Sel.TableName = null;
            this.extAnalogIn1Sel.Text = "Ext. Analog In1";
            this.extAnalogIn1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extAnalogIn1Sel.Click += new System.EventHandler(this.extAnalogInSel_Click);
            // 
            // extAnalogIn1SelSeparator
            // 
            this.extAnalogIn1SelSeparator.Name = "extAnalogIn1SelSeparator";
            this.extAnalogIn1SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extAnalogIn2Sel
            // 
            this.extAnalogIn2Sel.ActiveItem = false;
            this.extAnalogIn2Sel.AutoSize = false;
            this.extAnalogIn2Sel.HasAssociatedTable = false;
            this.extAnalogIn2Sel.IsRadio = true;
            this.extAnalogIn2Sel.Name = "extAnalogIn2Sel";
            this.extAnalogIn2Sel.NeedRedraw = true;
            this.extAnalogIn2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extAnalogIn2Sel.ParamLabel = "Ext. Analog In 2";
            this.extAnalogIn2Sel.RadioGroupName = "SparameterSelection";
            this.extAnalogIn2Sel.RadioSelected = false;
            this.extAnalogIn2Sel.Rollover = false;
            this.extAnalogIn2Sel.Selection = "Port 2";
            this.extAnalogIn2Sel.ShowChecked = false;
            this.extAnalogIn2Sel.ShowHasSubMenu = true;
            this.extAnalogIn2Sel.ShowRadio = true;
            this.extAnalogIn2Sel.Size = new System.Drawing.Size(198, 58);
            this.extAnalogIn2Sel.SubMenuName = "ResponseParamMenu";
            this.extAnalogIn2Sel.TableName = null;
            this.extAnalogIn2Sel.Text = "Ext. Analog In2";
            this.extAnalogIn2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extAnalogIn2Sel.Click += new System.EventHandler(this.extAnalogInSel_Click);
            // 
            // extAnalogIn2SelSeparator
            // 
            this.extAnalogIn2SelSeparator.Name = "extAnalogIn2SelSeparator";
            this.extAnalogIn2SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // extAnalogInGroupSeparator
            // 
            this.extAnalogInGroupSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.extAnalogInGroupSeparator.Name = "extAnalogInGroupSeparator";
            this.extAnalogInGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // tempBalancedDiffSel
            // 
            this.tempBalancedDiffSel.ActiveItem = false;
            this.tempBalancedDiffSel.AutoSize = false;
            this.tempBalancedDiffSel.HasAssociatedTable = false;
            this.tempBalancedDiffSel.Name = "tempBalancedDiffSel";
            this.tempBalancedDiffSel.NeedRedraw = true;
            this.tempBalancedDiffSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tempBalancedDiffSel.ParamLabel = "";
            this.tempBalancedDiffSel.RadioGroupName = null;
            this.tempBalancedDiffSel.RadioSelected = false;
            this.tempBalancedDiffSel.Rollover = false;
            this.tempBalancedDiffSel.ShowChecked = false;
            this.tempBalancedDiffSel.ShowHasSubMenu = false;
            this.tempBalancedDiffSel.ShowRadio = true;
            this.tempBalancedDiffSel.Size = new System.Drawing.Size(198, 58);
            this.tempBalancedDiffSel.SubMenuName = null;
            this.tempBalancedDiffSel.TableName = null;
            this.tempBalancedDiffSel.Text = "subRMenuItem1";
            this.tempBalancedDiffSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tempBalancedDiffSel.Visible = false;
            // 
            // moreSparamSub
            // 
            this.moreSparamSub.ActiveItem = false;
            this.moreSparamSub.AutoSize = false;
            this.moreSparamSub.HasAssociatedTable = false;
            this.moreSparamSub.IsRadio = true;
            this.moreSparamSub.Name = "moreSparamSub";
            this.moreSparamSub.NeedRedraw = true;
            this.moreSparamSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.moreSparamSub.ParamLabel = "More Single-Mode";
            this.moreSparamSub.RadioGroupName = "SparameterSelection";
            this.moreSparamSub.RadioSelected = false;
            this.moreSparamSub.Rollover = false;
            this.moreSparamSub.Selection = "S44";
            this.moreSparamSub.ShowChecked = false;
            this.moreSparamSub.ShowHasSubMenu = true;
            this.moreSparamSub.ShowRadio = true;
            this.moreSparamSub.Size = new System.Drawing.Size(198, 58);
            this.moreSparamSub.SubMenuName = "ResponseMenuTr2";
            this.moreSparamSub.TableName = null;
            this.moreSparamSub.Text = "selectionRMenuItem1";
            this.moreSparamSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // moreSparamSubSeparator
            // 
            this.moreSparamSubSeparator.Name = "moreSparamSubSeparator";
            this.moreSparamSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // balancedDifferentialSelTwoPort
            // 
            this.balancedDifferentialSelTwoPort.ActiveItem = false;
            this.balancedDifferentialSelTwoPort.AutoSize = false;
            this.balancedDifferentialSelTwoPort.HasAssociatedTable = false;
            this.balancedDifferentialSelTwoPort.IsRadio = true;
            this.balancedDifferentialSelTwoPort.Name = "balancedDifferentialSelTwoPort";
            this.balancedDifferentialSelTwoPort.NeedRedraw = true;
            this.balancedDifferentialSelTwoPort.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.balancedDifferentialSelTwoPort.ParamLabel = "Mixed-Mode";
            this.balancedDifferentialSelTwoPort.RadioGroupName = "SparameterSelection";
            this.balancedDifferentialSelTwoPort.RadioSelected = false;
            this.balancedDifferentialSelTwoPort.Rollover = false;
            this.balancedDifferentialSelTwoPort.Selection = "SCC";
            this.balancedDifferentialSelTwoPort.ShowChecked = false;
            this.balancedDifferentialSelTwoPort.ShowHasSubMenu = true;
            this.balancedDifferentialSelTwoPort.ShowRadio = true;
            this.balancedDifferentialSelTwoPort.Size = new System.Drawing.Size(198, 58);
            this.balancedDifferentialSelTwoPort.SubMenuName = "MixedModeTwoPortMenuTr";
            this.balancedDifferentialSelTwoPort.TableName = null;
            this.balancedDifferentialSelTwoPort.Text = "selectionRMenuItem1";
            this.balancedDifferentialSelTwoPort.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ResponseMenuTr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Response;
            this.MenuName = "ResponseMenuTr";
            this.Name = "ResponseMenuTr";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Response";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created items; every radio item shares the "SparameterSelection" group, so
        /// marking one clears the others.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem s11Sel;
        private System.Windows.Forms.ToolStripSeparator s11SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s12Sel;
        private System.Windows.Forms.ToolStripSeparator s12SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s21Sel;
        private System.Windows.Forms.ToolStripSeparator s21SelSeparator;
        private SolriFen.MenuComponents.GroupSeparator twoPortResponseGroupSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s13Sel;
        private System.Windows.Forms.ToolStripSeparator s13SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s23Sel;
        private System.Windows.Forms.ToolStripSeparator s23SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s31Sel;
        private System.Windows.Forms.ToolStripSeparator s31SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s32Sel;
        private System.Windows.Forms.ToolStripSeparator s32SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s33Sel;
        private System.Windows.Forms.ToolStripSeparator s33SelSeparator;
        private SolriFen.MenuComponents.GroupSeparator threePortResponseGroupSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s14Sel;
        private System.Windows.Forms.ToolStripSeparator s14SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s24Sel;
        private System.Windows.Forms.ToolStripSeparator s24SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s34Sel;
        private System.Windows.Forms.ToolStripSeparator s34SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s41Sel;
        private System.Windows.Forms.ToolStripSeparator s41SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s42Sel;
        private System.Windows.Forms.ToolStripSeparator s42SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s43Sel;
        private System.Windows.Forms.ToolStripSeparator s43SelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s44Sel;
        private System.Windows.Forms.ToolStripSeparator s44SelSeparator;
        private SolriFen.MenuComponents.GroupSeparator fourPortResponseGroupSeparator;
        private SolriFen.MenuComponents.SubRMenuItem s22Sel;
        private System.Windows.Forms.ToolStripSeparator s22SelSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem userDefinedSel;
        private System.Windows.Forms.ToolStripSeparator userDefinedSelSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem balancedDifferentialSel;
        private System.Windows.Forms.ToolStripSeparator balancedDifferentialSelSeparator;
        private SolriFen.MenuComponents.GroupSeparator userDefinedGroupSeparator;
        private SolriFen.MenuComponents.GroupSeparator balancedDifferentialGroupSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem extAnalogIn1Sel;
        private System.Windows.Forms.ToolStripSeparator extAnalogIn1SelSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem extAnalogIn2Sel;
        private System.Windows.Forms.ToolStripSeparator extAnalogIn2SelSeparator;
        private SolriFen.MenuComponents.GroupSeparator extAnalogInGroupSeparator;
        /// <summary>
        /// Created hidden with no radio group, and it is hidden again in the constructor.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem tempBalancedDiffSel;
        private SolriFen.MenuComponents.SelectionRMenuItem moreSparamSub;
        private System.Windows.Forms.ToolStripSeparator moreSparamSubSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem balancedDifferentialSelTwoPort;
        #endregion
    }
}
