/*
 * A side menu for choosing the denominator parameter of the active trace's user-defined response,
 * from a radio group of A1 to A4, B1 to B4, DC1, DC2 and unity items. When events are subscribed,
 * it binds to ActiveTrace.Response. It then decides which items are shown and enabled from the
 * response's parameter name, the system type and the external ports test set setting, and marks
 * the item matching the current denominator. A click maps the item's Name back to a ParamDefEnum
 * value and writes it to the response; on a network analyzer it may also adjust the driving port
 * and numerator, and then it commits and returns to the previous menu. Denominator change events
 * raised by the response only move the active mark, using the cached param field to skip repeated
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class UserDefinedDenominatorMenu : BaseMenuControl
    {
        /// <summary>
        /// Response of the active trace, re-read from ActiveTrace.Response on every SubscribeEvents
        /// call; HandleDenomVal also reads it through IResponseSetting.
        /// </summary>
        private IResponse usrDefine;
        /// <summary>
        /// Last denominator seen by this menu; the change event compares against it to skip events
        /// that carry the same value.
        /// </summary>
        private MTEnum.ParamDefEnum param;
        /// <summary>
        /// Each selection item is paired with the separator below it, and the code shows or hides
        /// both together so a hidden item leaves no stray separator line.
        /// </summary>
        private SubRMenuItem a1Sel;
        private ToolStripSeparator a1SelSeparator;
        private SubRMenuItem a2Sel;
        private ToolStripSeparator a2SelSeparator;
        private SubRMenuItem a3Sel;
        private ToolStripSeparator a3SelSeparator;
        private SubRMenuItem a4Sel;
        private ToolStripSeparator a4SelSeparator;
        private SubRMenuItem b1Sel;
        private ToolStripSeparator b1SelSeparator;
        private SubRMenuItem b2Sel;
        private ToolStripSeparator b2SelSeparator;
        private SubRMenuItem b3Sel;
        private ToolStripSeparator b3SelSeparator;
        private SubRMenuItem b4Sel;
        private ToolStripSeparator b4SelSeparator;
        private SubRMenuItem unitySel;
        private ToolStripSeparator unitySelSeparator;
        /// <summary>
        /// Colored lines that split the strip into the A group, the B and DC group, and the unity
        /// entry; they are toggled per group, not per item.
        /// </summary>
        private GroupSeparator refAGroupSeparator; 
        private GroupSeparator refBGroupSeparator; 
        private GroupSeparator unityGroupSeparator;     
        private SubRMenuItem dc1Sel;
        private ToolStripSeparator dc1SelSeparator;
        private SubRMenuItem dc2Sel;
        private ToolStripSeparator dc2SelSeparator; 
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    
        /// <summary>
        /// Builds the strip items only; no response is bound until SubscribeEvents(true) runs.
        /// </summary>
        public UserDefinedDenominatorMenu()
	    {
		    InitializeComponent();
	    }

        /// <summary>
        /// Hides every item, separator and group line and disables every item, leaving an empty
        /// strip for HandleDenomVal to fill with a single entry.
        /// </summary>
        private void DisableAllSelection()
        {
            a1Sel.Visible = false;
            a1SelSeparator.Visible = false;
            a1Sel.Enabled = false;

            a2Sel.Visible = false;
            a2Sel.Enabled = false;
            a2SelSeparator.Visible = false;

            a3Sel.Visible = false;
            a3Sel.Enabled = false;
            a3SelSeparator.Visible = false;

            a4Sel.Visible = false;
            a4Sel.Enabled = false;
            a4SelSeparator.Visible = false;

            b1Sel.Visible = false;
            b1Sel.Enabled = false;
            b1SelSeparator.Visible = false;

            b2Sel.Visible = false;
            b2Sel.Enabled = false;
            b2SelSeparator.Visible = false;

            b3Sel.Visible = false;
            b3Sel.Enabled = false;
            b3SelSeparator.Visible = false;

            b4Sel.Visible = false;
            b4Sel.Enabled = false;
            b4SelSeparator.Visible = false;
            
            refAGroupSeparator.Visible = false; 
            refBGroupSeparator.Visible = false;

            dc1Sel.Visible = false;
            dc1Sel.Enabled = false;
            dc1SelSeparator.Visible = false;

            dc2Sel.Visible = false;
            dc2Sel.Enabled = false;
            dc2SelSeparator.Visible = false;

            unitySel.Visible = false;
            unitySelSeparator.Visible = false;
            unitySel.Enabled = false;
            unityGroupSeparator.Visible = false;
        }

        /// <summary>
        /// Used for any response that is not a complex channel: shows only the item matching the
        /// current denominator, with its separator. Because DisableAllSelection runs first, that
        /// item stays disabled, so it is displayed but cannot be clicked, and all group lines stay
        /// hidden. Example: a denominator of B2 leaves b2Sel and b2SelSeparator as the only visible
        /// entries, and a value with no case leaves the strip empty.
        /// </summary>
        private void HandleDenomVal()
        {
            DisableAllSelection();

            // The explicit cast requires the response to also implement IResponseSetting,
            // otherwise an InvalidCastException is thrown here.
            switch (((IResponseSetting)usrDefine).Denominator)
            {
                case MTEnum.ParamDefEnum.A1:
                    a1Sel.Visible = true;
                    a1SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.A2:
                    a2Sel.Visible = true;
                    a2SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.A3:
                    a3Sel.Visible = true;
                    a3SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.A4:
                    a4Sel.Visible = true;
                    a4SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.B1:
                    b1Sel.Visible = true;
                    b1SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.B2:
                    b2Sel.Visible = true;
                    b2SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.B3:
                    b3Sel.Visible = true;
                    b3SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.B4:
                    b4Sel.Visible = true;
                    b4SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.DC1:
                    dc1Sel.Visible = true;
                    dc1SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.DC2:
                    dc2Sel.Visible = true;
                    dc2SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.Unity:
                    unitySel.Visible = true;
                    unitySelSeparator.Visible = true;
                    break;
            }
        }
    
        /// <summary>
        /// Chooses between the full selection list for a complex channel and the single read-only
        /// entry from HandleDenomVal. The complex channel branch does not clear the strip first, so
        /// each item it should change has to be assigned explicitly in one of its branches.
        /// </summary>
        private void EnableDisableSelection(MTEnum.ResponseEnum responseName)
        {
            if (responseName == MTEnum.ResponseEnum.ComplexChannel)
            {
                // All Selection will be visible and enabled 
                unitySel.Enabled = true;
                // Unity, A1 and B1 are offered on every system type in this branch.
                unitySel.Visible = true;
                unitySelSeparator.Visible = true;
                unityGroupSeparator.Visible = true;    

                a1Sel.Visible = true;
                a1Sel.Enabled = true;
                a1SelSeparator.Visible = true;
                
                b1Sel.Visible = true;
                b1Sel.Enabled = true;
                b1SelSeparator.Visible = true;

                // For 8,510C PNA ( include 8510A,B,C ), there can be only S11 and S22,
                // since it has only two ports. Should not enable A2 and B2 selection
                if (SystemControl.ValleNor == MTEnum.ValleNor.SYSTEM_8510_A)
                {
                    a2Sel.Visible = false;
                    a2Sel.Enabled = false;
                    a2SelSeparator.Visible = false;

                    b2Sel.Visible = false;
                    b2Sel.Enabled = false;
                    b2SelSeparator.Visible = false;
                }
                else
                {
                    // Every system type other than SYSTEM_8510_A gets A2 and B2 shown and enabled.
                    a2Sel.Visible = true;
                    a2Sel.Enabled = true;
                    a2SelSeparator.Visible = true;

                    b2Sel.Visible = true;
                    b2Sel.Enabled = true;
                    b2SelSeparator.Visible = true;
                }

                // External Ports were not added to 8510s
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    // A3, A4, B3 and B4 appear only while the external ports test set is on;
                    // InitializeComponent also creates them hidden.
                    a3Sel.Visible = true;
                    a3Sel.Enabled = true;
                    a3SelSeparator.Visible = true;

                    a4Sel.Visible = true;
                    a4Sel.Enabled = true;
                    a4SelSeparator.Visible = true;

                    b3Sel.Visible = true;
                    b3Sel.Enabled = true;
                    b3SelSeparator.Visible = true;

                    b4Sel.Visible = true;
                    b4Sel.Enabled = true;
                    b4SelSeparator.Visible = true;
                }
                else
                {
                    // Only visibility is changed here; Enabled keeps whatever value these items
                    // already had.
                    a3Sel.Visible = false;
                    a3SelSeparator.Visible = false;

                    a4Sel.Visible = false;
                    a4SelSeparator.Visible = false;

                    b3Sel.Visible = false;
                    b3SelSeparator.Visible = false;

                    b4Sel.Visible = false;
                    b4SelSeparator.Visible = false;
                }

                // Both group lines are shown in this branch; the unity group line was made visible
                // above.
                refAGroupSeparator.Visible = true; 
                refBGroupSeparator.Visible = true;

                // DC1 and DC2 are not offered in the complex channel list; they appear only
                // through HandleDenomVal when one of them is already the denominator.
                dc1Sel.Visible = false;
                dc1SelSeparator.Visible = false;

                dc2Sel.Visible = false;
                dc2SelSeparator.Visible = false;
            }
            else
            {
                // Only Selection specific to Parameter will be enabled
                HandleDenomVal();
            }
        }
    
        /// <summary>
        /// Marks the item matching val as the active one. It does not clear ActiveItem on the other
        /// items, which share the DenominatorSelection radio group set in InitializeComponent. A
        /// value with no case marks nothing.
        /// </summary>
        private void SetParam(MTEnum.ParamDefEnum val)
        {
            switch (val)
            {
                case MTEnum.ParamDefEnum.A1:
                    a1Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.A2:
                    a2Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.A3:
                    a3Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.A4:
                    a4Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.B1:
                    b1Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.B2:
                    b2Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.B3:
                    b3Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.B4:
                    b4Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.Unity:
                    unitySel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.DC2:
                    dc2Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.DC1:
                    dc1Sel.ActiveItem = true;
                    break;
            }    
        }

        /// <summary>
        /// Translates the clicked item back into a denominator and writes it to the response. The
        /// switch keys on the Name strings assigned in InitializeComponent, so renaming an item
        /// there requires renaming its case; an unmatched name falls through with the Unity
        /// default.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                MTEnum.ParamDefEnum val = MTEnum.ParamDefEnum.Unity;
                switch (item.Name)
                {
                    case "a1Sel":
                        val = MTEnum.ParamDefEnum.A1;
                        break;
                    case "a2Sel":
                        val = MTEnum.ParamDefEnum.A2;
                        break;
                    case "a3Sel":
                        val = MTEnum.ParamDefEnum.A3;
                        break;
                    case "a4Sel":
                        val = MTEnum.ParamDefEnum.A4;
                        break;
                    case "b1Sel":
                        val = MTEnum.ParamDefEnum.B1;
                        break;
                    case "b2Sel":
                        val = MTEnum.ParamDefEnum.B2;
                        break;
                    case "b3Sel":
                        val = MTEnum.ParamDefEnum.B3;
                        break;
                    case "b4Sel":
                        val = MTEnum.ParamDefEnum.B4;
                        break;
                    case "unitySel":
                        val = MTEnum.ParamDefEnum.Unity;
                        break;
                    case "dc1Sel":
                        val = MTEnum.ParamDefEnum.DC1;
                        break;
                    case "dc2Sel":
                        val = MTEnum.ParamDefEnum.DC2;
                        break;
                }

                usrDefine.Denominator = val;

                // Update the Port when Normalize to Unity + A Reflectometer is chosen
                if (SystemControl.ValleNor == MTEnum.ValleNor.NETWORK_ANALYZER)
                {
                    // On a network analyzer, picking A1 or A2 sets the driving port to the
                    // matching port and moves an A numerator on the other port over to match.
                    // Example: with numerator A2, clicking A1 stores denominator A1, DrivingPort
                    // One and numerator A1. A B numerator, or any other denominator, is left
                    // untouched.
                    if (val == MTEnum.ParamDefEnum.A1)
                    {
                        usrDefine.DrivingPort = MTEnum.PortNumberEnum.One;
                        if (usrDefine.Numerator == MTEnum.ParamDefEnum.A2) usrDefine.Numerator = MTEnum.ParamDefEnum.A1;
                    }
                    else if (val == MTEnum.ParamDefEnum.A2)
                    {
                        usrDefine.DrivingPort = MTEnum.PortNumberEnum.Two;
                        if (usrDefine.Numerator == MTEnum.ParamDefEnum.A1) usrDefine.Numerator = MTEnum.ParamDefEnum.A2;
                    }
                }
            }
            catch (Exception excep)
            {
                // Any exception from the response setters is written to the console and swallowed;
                // the menu still closes through finally.
                System.Console.WriteLine(excep.Message);
            }
            finally
            {
                // Runs on success and failure alike, so every click sets SendCommit and returns to
                // the previous menu, even when the denominator was not stored.
                SendCommit = true;
                ReturnToPrevMenu();
            }
        }

        /// <summary>
        /// Order matters here. param is cached first so later change events compare against the
        /// current value. EnableDisableSelection then settles visibility before SetParam marks the
        /// active item, and the base class update runs last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            param = usrDefine.Denominator;
            EnableDisableSelection(usrDefine.ParamName);
            SetParam(param);
            base.updateLocalVariables();
        }

        /// <summary>
        /// The base subscription runs first, then usrDefine is refreshed so handlers attach to the
        /// current trace's response. On subscribe, the menu is synced at once through
        /// updateLocalVariables; on unsubscribe, the handler is removed from the response read at
        /// that moment.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            usrDefine = ActiveTrace.Response;
            if (subscribe)
            {
                usrDefine.ResponseDenomEvent += usrDefine_ResponseDenomEvent;
                updateLocalVariables();
            }
            else
            {
                usrDefine.ResponseDenomEvent -= usrDefine_ResponseDenomEvent;
            }
        }

        /// <summary>
        /// Handles denominator changes made elsewhere. The EventArgs must be a OneParamEventArg of
        /// ParamDefEnum, or the cast throws InvalidCastException. Only the active mark moves;
        /// visibility from EnableDisableSelection is not recomputed here.
        /// </summary>
        private void usrDefine_ResponseDenomEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> evtArg = (OneParamEventArg<MTEnum.ParamDefEnum>)e;
            // An event whose value equals the cached param is ignored, so the same item is not
            // marked again.
            if (param != evtArg.Arg1)
            {
                param = evtArg.Arg1;
                SetParam(param);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true; the base class disposal
            // runs in both cases, after that step.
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
            this.a1Sel = new SubRMenuItem();
            this.a1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a2Sel = new SubRMenuItem();
            this.a2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a3Sel = new SubRMenuItem();
            this.a3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a4Sel = new SubRMenuItem();
            this.a4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.b1Sel = new SubRMenuItem();
            this.b1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.b2Sel = new SubRMenuItem();
            this.b2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.b3Sel = new SubRMenuItem();
            this.b3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.b4Sel = new SubRMenuItem();
            this.b4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.unitySel = new SubRMenuItem();
            this.unitySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refAGroupSeparator = new GroupSeparator();
            this.refBGroupSeparator = new GroupSeparator();
            this.unityGroupSeparator = new GroupSeparator();
            this.dc1Sel = new SubRMenuItem();
            this.dc1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dc2Sel = new SubRMenuItem();
            this.dc2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Denominator";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.a1Sel,
            this.a1SelSeparator,
            this.a2Sel,
            this.a2SelSeparator,
            this.a3Sel,
            this.a3SelSeparator,
            this.a4Sel,
            this.a4SelSeparator,
            this.refAGroupSeparator,
            this.b1Sel,
            this.b1SelSeparator,
            this.b2Sel,
            this.b2SelSeparator,
            this.b3Sel,
            this.b3SelSeparator,
            this.b4Sel,
            this.b4SelSeparator,
            this.dc1Sel,
            this.dc1SelSeparator,
            this.dc2Sel,
            this.dc2SelSeparator,
            this.refBGroupSeparator,
            this.unitySel,
            this.unitySelSeparator,
            this.unityGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 757);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // a1Sel
            // 
            this.a1Sel.ActiveItem = false;
            this.a1Sel.AutoSize = false;
            this.a1Sel.HasAssociatedTable = false;
            this.a1Sel.IsRadio = true;
            this.a1Sel.Name = "a1Sel";
            this.a1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a1Sel.ParamLabel = "A1";
            this.a1Sel.RadioGroupName = "DenominatorSelection";
            this.a1Sel.RadioSelected = false;
            this.a1Sel.ShowChecked = false;
            this.a1Sel.ShowHasSubMenu = false;
            this.a1Sel.Size = new System.Drawing.Size(198, 58);
            this.a1Sel.SubMenuName = null;
            this.a1Sel.TableName = null;
            this.a1Sel.Text = "A1";
            this.a1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // a1SelSeparator
            // 
            this.a1SelSeparator.Name = "a1SelSeparator";
            this.a1SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // a2Sel
            // 
            this.a2Sel.ActiveItem = false;
            this.a2Sel.AutoSize = false;
            this.a2Sel.HasAssociatedTable = false;
            this.a2Sel.IsRadio = true;
            this.a2Sel.Name = "a2Sel";
            this.a2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a2Sel.ParamLabel = "A2";
            this.a2Sel.RadioGroupName = "DenominatorSelection";
            this.a2Sel.RadioSelected = false;
            this.a2Sel.ShowChecked = false;
            this.a2Sel.ShowHasSubMenu = false;
            this.a2Sel.Size = new System.Drawing.Size(198, 58);
            this.a2Sel.SubMenuName = null;
            this.a2Sel.TableName = null;
            this.a2Sel.Text = "A2";
            this.a2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // a2SelSeparator
            // 
            this.a2SelSeparator.Name = "a2SelSeparator";
            this.a2SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // a3Sel
            // 
            this.a3Sel.ActiveItem = false;
            this.a3Sel.AutoSize = false;
            this.a3Sel.HasAssociatedTable = false;
            this.a3Sel.IsRadio = true;
            this.a3Sel.Name = "a3Sel";
            this.a3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a3Sel.ParamLabel = "A3";
            this.a3Sel.RadioGroupName = "DenominatorSelection";
            this.a3Sel.RadioSelected = false;
            this.a3Sel.ShowChecked = false;
            this.a3Sel.ShowHasSubMenu = false;
            this.a3Sel.Size = new System.Drawing.Size(198, 58);
            this.a3Sel.SubMenuName = null;
            this.a3Sel.TableName = null;
            this.a3Sel.Text = "A3";
            this.a3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.a3Sel.Visible = false;
            // 
            // a3SelSeparator
            // 
            this.a3SelSeparator.Name = "a3SelSeparator";
            this.a3SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.a3SelSeparator.Visible = false;
            // 
            // a4Sel
            // 
            this.a4Sel.ActiveItem = false;
            this.a4Sel.AutoSize = false;
            this.a4Sel.HasAssociatedTable = false;
            this.a4Sel.IsRadio = true;
            this.a4Sel.Name = "a4Sel";
            this.a4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a4Sel.ParamLabel = "A4";
            this.a4Sel.RadioGroupName = "DenominatorSelection";
            this.a4Sel.RadioSelected = false;
            this.a4Sel.ShowChecked = false;
            this.a4Sel.ShowHasSubMenu = false;
            this.a4Sel.Size = new System.Drawing.Size(198, 58);
            this.a4Sel.SubMenuName = null;
            this.a4Sel.TableName = null;
            this.a4Sel.Text = "A4";
            this.a4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.a4Sel.Visible = false;
            // 
            // a4SelSeparator
            // 
            this.a4SelSeparator.Name = "a4SelSeparator";
            this.a4SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.a4SelSeparator.Visible = false;
            // 
            // b1Sel
            // 
            this.b1Sel.ActiveItem = false;
            this.b1Sel.AutoSize = false;
            this.b1Sel.HasAssociatedTable = false;
            this.b1Sel.IsRadio = true;
            this.b1Sel.Name = "b1Sel";
            this.b1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.b1Sel.ParamLabel = "B1";
            this.b1Sel.RadioGroupName = "DenominatorSelection";
            this.b1Sel.RadioSelected = false;
            this.b1Sel.ShowChecked = false;
            this.b1Sel.ShowHasSubMenu = false;
            this.b1Sel.Size = new System.Drawing.Size(198, 58);
            this.b1Sel.SubMenuName = null;
            this.b1Sel.TableName = null;
            this.b1Sel.Text = "B1";
            this.b1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // b1SelSeparator
            // 
            this.b1SelSeparator.Name = "b1SelSeparator";
            this.b1SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // b2Sel
            // 
            this.b2Sel.ActiveItem = false;
            this.b2Sel.AutoSize = false;
            this.b2Sel.HasAssociatedTable = false;
            this.b2Sel.IsRadio = true;
            this.b2Sel.Name = "b2Sel";
            this.b2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.b2Sel.ParamLabel = "B2";
            this.b2Sel.RadioGroupName = "DenominatorSelection";
            this.b2Sel.RadioSelected = false;
            this.b2Sel.ShowChecked = false;
            this.b2Sel.ShowHasSubMenu = false;
            this.b2Sel.Size = new System.Drawing.Size(198, 58);
            this.b2Sel.SubMenuName = null;
            this.b2Sel.TableName = null;
            this.b2Sel.Text = "B2";
            this.b2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // b2SelSeparator
            // 
            this.b2SelSeparator.Name = "b2SelSeparator";
            this.b2SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // b3Sel
            // 
            this.b3Sel.ActiveItem = false;
            this.b3Sel.AutoSize = false;
            this.b3Sel.HasAssociatedTable = false;
            this.b3Sel.IsRadio = true;
            this.b3Sel.Name = "b3Sel";
            this.b3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.b3Sel.ParamLabel = "B3";
            this.b3Sel.RadioGroupName = "DenominatorSelection";
            this.b3Sel.RadioSelected = false;
            this.b3Sel.ShowChecked = false;
            this.b3Sel.ShowHasSubMenu = false;
            this.b3Sel.Size = new System.Drawing.Size(198, 58);
            this.b3Sel.SubMenuName = null;
            this.b3Sel.TableName = null;
            this.b3Sel.Text = "B3";
            this.b3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.b3Sel.Visible = false;
            // 
            // b3SelSeparator
            // 
            this.b3SelSeparator.Name = "b3SelSeparator";
            this.b3SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.b3SelSeparator.Visible = false;
            // 
            // b4Sel
            // 
            this.b4Sel.ActiveItem = false;
            this.b4Sel.AutoSize = false;
            this.b4Sel.HasAssociatedTable = false;
            this.b4Sel.IsRadio = true;
            this.b4Sel.Name = "b4Sel";
            this.b4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.b4Sel.ParamLabel = "B4";
            this.b4Sel.RadioGroupName = "DenominatorSelection";
            this.b4Sel.RadioSelected = false;
            this.b4Sel.ShowChecked = false;
            this.b4Sel.ShowHasSubMenu = false;
            this.b4Sel.Size = new System.Drawing.Size(198, 58);
            this.b4Sel.SubMenuName = null;
            this.b4Sel.TableName = null;
            this.b4Sel.Text = "B4";
            this.b4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.b4Sel.Visible = false;
            // 
            // b4SelSeparator
            // 
            this.b4SelSeparator.Name = "b4SelSeparator";
            this.b4SelSeparator.Size = new System.Drawing.Size(180, 6);
            this.b4SelSeparator.Visible = false;
            // 
            // unitySel
            // 
            this.unitySel.ActiveItem = false;
            this.unitySel.AutoSize = false;
            this.unitySel.HasAssociatedTable = false;
            this.unitySel.IsRadio = true;
            this.unitySel.Name = "unitySel";
            this.unitySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.unitySel.ParamLabel = "1";
            this.unitySel.RadioGroupName = "DenominatorSelection";
            this.unitySel.RadioSelected = false;
            this.unitySel.ShowChecked = false;
            this.unitySel.ShowHasSubMenu = false;
            this.unitySel.Size = new System.Drawing.Size(198, 58);
            this.unitySel.SubMenuName = null;
            this.unitySel.TableName = null;
            this.unitySel.Text = "1";
            this.unitySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // unitySelSeparator
            // 
            this.unitySelSeparator.Name = "unitySelSeparator";
            this.unitySelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // refAGroupSeparator
            // 
            this.refAGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.refAGroupSeparator.Name = "refAGroupSeparator";
            this.refAGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // refBGroupSeparator
            // 
            this.refBGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.refBGroupSeparator.Name = "refBGroupSeparator";
            this.refBGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // unityGroupSeparator
            // 
            this.unityGroupSeparator.LineColor = System.Drawing.SystemColors.HotTrack;
            this.unityGroupSeparator.Name = "unityGroupSeparator";
            this.unityGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // dc1Sel
            // 
            this.dc1Sel.ActiveItem = false;
            this.dc1Sel.AutoSize = false;
            this.dc1Sel.HasAssociatedTable = false;
            this.dc1Sel.IsRadio = true;
            this.dc1Sel.Name = "dc1Sel";
            this.dc1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dc1Sel.ParamLabel = "DC1";
            this.dc1Sel.RadioGroupName = "DenominatorSelection";
            this.dc1Sel.RadioSelected = false;
            this.dc1Sel.ShowChecked = false;
            this.dc1Sel.ShowHasSubMenu = false;
            this.dc1Sel.Size = new System.Drawing.Size(198, 58);
            this.dc1Sel.SubMenuName = null;
            this.dc1Sel.TableName = null;
            this.dc1Sel.Text = "DC1";
            this.dc1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dc1SelSeparator
            // 
            this.dc1SelSeparator.Name = "dc1SelSeparator";
            this.dc1SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // dc2Sel
            // 
            this.dc2Sel.ActiveItem = false;
            this.dc2Sel.AutoSize = false;
            this.dc2Sel.HasAssociatedTable = false;
            this.dc2Sel.IsRadio = true;
            this.dc2Sel.Name = "dc2Sel";
            this.dc2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dc2Sel.ParamLabel = "DC2";
            this.dc2Sel.RadioGroupName = "DenominatorSelection";
            this.dc2Sel.RadioSelected = false;
            this.dc2Sel.ShowChecked = false;
            this.dc2Sel.ShowHasSubMenu = false;
            this.dc2Sel.Size = new System.Drawing.Size(198, 58);
            this.dc2Sel.SubMenuName = null;
            this.dc2Sel.TableName = null;
            this.dc2Sel.Text = "subRMenuItem1";
            this.dc2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dc2SelSeparator
            // 
            this.dc2SelSeparator.Name = "dc2SelSeparator";
            this.dc2SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // UserDefinedDenominatorMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "UserDefinedDenominatorMenu";
            this.Name = "UserDefinedDenominatorMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Denominator";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    
        #endregion
    }
}
