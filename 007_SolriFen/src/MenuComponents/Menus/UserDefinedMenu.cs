/*
 * Keeps a menu panel in sync with the active trace's response: it shows the numerator, the
 * denominator and the driving port, and it writes port changes back. SubscribeEvents takes the
 * current response from ActiveTrace and hooks its three change events. It then calls
 * updateLocalVariables so the items show the values the response holds right now. After that, the
 * event handlers copy each new value into the cached fields and onto the items. Clicking the port
 * toggle sets DrivingPort on the response and then marks the change for commit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus
{
    public class UserDefinedMenu : BaseMenuControl
    {
        /// <summary>
        /// Response whose settings this menu shows. It is replaced on every SubscribeEvents call,
        /// and the other methods cast it to IResponseSetting.
        /// </summary>
        IResponse usrDefine;
        /// <summary>
        /// Cached copies of the response's settings. The numerator cache decides which port a
        /// toggle click picks, and the port cache stops redundant toggle updates.
        /// </summary>
        MTEnum.ParamDefEnum userDefNumer;
        MTEnum.ParamDefEnum userDefDenom;
        MTEnum.PortNumberEnum drivingPort;

        private SelectionRMenuItem numeratorSub;
        private System.Windows.Forms.ToolStripSeparator numeratorSubSeparator;
        private SelectionRMenuItem denominatorSub;
        private System.Windows.Forms.ToolStripSeparator denominatorSubSeparator;
        private ToggleRMenuItem drivingPortTO;
        private System.Windows.Forms.ToolStripSeparator drivingPortTOSeparator;
        private SubRMenuItem changeLabelFunc;
        private System.Windows.Forms.ToolStripSeparator changeLabelFuncSeparator;
        private GroupSeparator userDefinedParamGroupSeparator;

        /// <summary>
        /// Enables or disables the four editable items together. changeLabelFunc is included even
        /// though the constructor starts it disabled.
        /// </summary>
        private void SetEnableValue(bool enable)
        {
            if (enable)
            {
                numeratorSub.Enabled = true;
                denominatorSub.Enabled = true;
                drivingPortTO.Enabled = true;
                changeLabelFunc.Enabled = true;
            }
            else
            {
                numeratorSub.Enabled = false;
                denominatorSub.Enabled = false;
                drivingPortTO.Enabled = false;
                changeLabelFunc.Enabled = false;
            }
        }

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Blanks the label the designer set and disables the item, so "Change Label" stays inert
        /// until updateLocalVariables enables it.
        /// </summary>
        public UserDefinedMenu()
        {
            InitializeComponent();
            changeLabelFunc.ParamLabel = " ";
            changeLabelFunc.Enabled = false;
        }

        /// <summary>
        /// Unity1 to Unity4 show their enum names unchanged. Any response value not listed falls
        /// through and yields an empty title.
        /// </summary>
        private string GetMenuTitle(MTEnum.ResponseEnum name)
        {
            string title = "";
            switch (name)
            {
                case MTEnum.ResponseEnum.Unity1:
                case MTEnum.ResponseEnum.Unity2:
                case MTEnum.ResponseEnum.Unity3:
                case MTEnum.ResponseEnum.Unity4:
                    title = name.ToString();
                    break;
                case MTEnum.ResponseEnum.ExtAnalog1:
                    title = "Ext. Analog1";
                    break;
                case MTEnum.ResponseEnum.ExtAnalog2:
                    title = "Ext. Analog2";
                    break;
                case MTEnum.ResponseEnum.UserDefined:
                    title = "User Defined";
                    break;
            }
            return title;
        }

        /// <summary>
        /// Reads all three settings from the response and refreshes every item, then runs the base
        /// refresh last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            userDefNumer = ((IResponseSetting)usrDefine).Numerator;
            userDefDenom = ((IResponseSetting)usrDefine).Denominator;

            numeratorSub.Selection = GetProperString(userDefNumer);
            denominatorSub.Selection = GetProperString(userDefDenom);
            drivingPort = ((IResponseSetting)usrDefine).DrivingPort;
            if (drivingPort == MTEnum.PortNumberEnum.PORT1)
                drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            else
                drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection2;

            // Only a response whose ParamName is UserDefined can be edited. Every other response
            // gets its items disabled.
            if (((IResponseSetting)usrDefine).ParamName != MTEnum.ResponseEnum.UserDefined)
            {
                SetEnableValue(false);
            }
            else
            {
                SetEnableValue(true);
            }
            // The title follows ParamName, so a Unity2 response shows "Unity2" and an ExtAnalog1
            // response shows "Ext. Analog1".
            menuTitleStrip.MenuTitle = this.GetMenuTitle(((IResponseSetting)usrDefine).ParamName);
            base.updateLocalVariables();
        }

        /// <summary>
        /// The base subscription runs first, then the response is fetched again from ActiveTrace
        /// for both subscribing and unsubscribing.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            usrDefine = ActiveTrace.Response;
            if (subscribe)
            {
                usrDefine.ResponseDenomEvent += new EventHandler(usrDefine_ResponseDenomEvent);
                usrDefine.ResponseNumerEvent += new EventHandler(usrDefine_ResponseNumerEvent);
                usrDefine.ResponseDrivingPortEvent += new EventHandler(usrDefine_ResponseDrivingPortEvent);

                // Refreshes right after hooking the events, so the menu shows the current values
                // and not whatever it last displayed.
                updateLocalVariables();
            }
            else
            {
                // A new delegate built over the same instance method compares equal to the one
                // added, so these lines detach the earlier handlers.
                usrDefine.ResponseDenomEvent -= new EventHandler(usrDefine_ResponseDenomEvent);
                usrDefine.ResponseNumerEvent -= new EventHandler(usrDefine_ResponseNumerEvent);
                usrDefine.ResponseDrivingPortEvent -= new EventHandler(usrDefine_ResponseDrivingPortEvent);
            }
        }

        /// <summary>
        /// Acts only when the port really changed. PORT1 maps to Selection1, and any other port
        /// maps to Selection2.
        /// </summary>
        private void usrDefine_ResponseDrivingPortEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.PortNumberEnum> port = (OneParamEventArg<MTEnum.PortNumberEnum>)e;
            if (drivingPort != port.Arg1)
            {
                drivingPort = port.Arg1;
                if (drivingPort == MTEnum.PortNumberEnum.PORT1)
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// The value 0x0400 is shown as "1". Every other value shows its enum name, for example A1
        /// shows "A1".
        /// </summary>
        private string GetProperString(MTEnum.ParamDefEnum arg)
        {
            if ((int)arg == 0x0400) return "1";
            return arg.ToString();
        }
        /// <summary>
        /// Keeps the cached numerator current, because drivingPortTO_Click reads it to choose the
        /// port.
        /// </summary>
        private void usrDefine_ResponseNumerEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> numer = (OneParamEventArg<MTEnum.ParamDefEnum>)e;
            userDefNumer = numer.Arg1;
            numeratorSub.Selection = GetProperString(numer.Arg1);
        }

        private void usrDefine_ResponseDenomEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> denom = (OneParamEventArg<MTEnum.ParamDefEnum>)e;
            userDefDenom = denom.Arg1;
            denominatorSub.Selection = GetProperString(denom.Arg1); 
        }

        /// <summary>
        /// A1 as numerator always forces PORT1 and B1 always forces PORT2, whatever the toggle
        /// shows.
        /// </summary>
        private void drivingPortTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleSel = drivingPortTO.ToggleValue;
                if (userDefNumer == MTEnum.ParamDefEnum.A1)
                {
                    ((IResponseSetting)usrDefine).DrivingPort = MTEnum.PortNumberEnum.PORT1;
                }
                else if (userDefNumer == MTEnum.ParamDefEnum.B1)
                {
                    ((IResponseSetting)usrDefine).DrivingPort = MTEnum.PortNumberEnum.PORT2;
                }
                else
                {
                    // For any other numerator, the toggle value read at click time is inverted:
                    // Selection2 gives PORT1, and Selection1 gives PORT2.
                    if (toggleSel == GUIEnum.ToggleSel.Selection2)
                    {
                        ((IResponseSetting)usrDefine).DrivingPort = MTEnum.PortNumberEnum.PORT1;
                    }
                    else
                    {
                        ((IResponseSetting)usrDefine).DrivingPort = MTEnum.PortNumberEnum.PORT2;
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure while setting the port is only written to the console and is not
                // rethrown.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs even when setting the port threw, so a commit is flagged after every click.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Frees the designer container, if one exists, before the base control disposes itself.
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
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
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
            this.drivingPortTOSeparator,
            this.userDefinedParamGroupSeparator,
            this.changeLabelFunc,
            this.changeLabelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 276);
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
            this.drivingPortTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.drivingPortTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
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
            // UserDefinedMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "UserDefinedMenu";
            this.Name = "UserDefinedMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "User Defined";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
