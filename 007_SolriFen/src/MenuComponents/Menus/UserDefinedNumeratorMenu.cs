/*
 * Builds and drives a radio-style menu that picks the numerator parameter of the active trace's
 * response, showing only the items that suit the current response kind and hardware settings.
 * SubscribeEvents binds usrDefine to ActiveTrace.Response, hooks its numerator-change event and
 * calls updateLocalVariables. That call caches the numerator in param, sets item visibility
 * through EnableDisableSelection and marks the current item through SetParam. A ratio response
 * shows a set of A, B and unity items; any other response shows only the item for the current
 * numerator. A click maps the item's Name back to a ParamDefEnum, writes it to the response, may
 * adjust driving port and denominator, then commits and returns to the previous menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus
{
    public class UserDefinedNumeratorMenu : BaseMenuControl
	{      	
        /// <summary>
        /// Response of the active trace, reassigned on every SubscribeEvents call; it stays null
        /// until the first call, and every handler below relies on that call having run.
        /// </summary>
        private AC_MiddleTierPublic.IResponse usrDefine;
        /// <summary>
        /// Last numerator shown; usrDefine_ResponseNumerEvent compares against it so SetParam runs
        /// only when the value really changed.
        /// </summary>
        private MTEnum.ParamDefEnum param;

        private SubRMenuItem a1Sel;
        private System.Windows.Forms.ToolStripSeparator a1SelSeparator;
        private SubRMenuItem a2Sel;
        private System.Windows.Forms.ToolStripSeparator a2SelSeparator;
        private SubRMenuItem a3Sel;
        private System.Windows.Forms.ToolStripSeparator a3SelSeparator;
        private SubRMenuItem a4Sel;
        private System.Windows.Forms.ToolStripSeparator a4SelSeparator;
        private SubRMenuItem b1Sel;
        private System.Windows.Forms.ToolStripSeparator b1SelSeparator;
        private SubRMenuItem b2Sel;
        private System.Windows.Forms.ToolStripSeparator b2SelSeparator;
        private SubRMenuItem b3Sel;
        private System.Windows.Forms.ToolStripSeparator b3SelSeparator;
        private SubRMenuItem b4Sel;
        private System.Windows.Forms.ToolStripSeparator b4SelSeparator;
        private SubRMenuItem unitySel;
        private System.Windows.Forms.ToolStripSeparator unitySelSeparator;
        private GroupSeparator refAGroupSeparator;
        private GroupSeparator refBGroupSeparator;
        private GroupSeparator unityGroupSeparator;
        private SubRMenuItem dc1Sel;
        private System.Windows.Forms.ToolStripSeparator dc1SelSeparator;
        private SubRMenuItem dc2Sel;
        private System.Windows.Forms.ToolStripSeparator dc2SelSeparator;
        /// <summary>
        /// Holds components released in Dispose; stays null unless something is added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


		public UserDefinedNumeratorMenu()
		{      
			// Creates every menu item field; all other methods here dereference them without null
			// checks.
			InitializeComponent();
		}

        /// <summary>
        /// Blanks the menu by hiding every selection item, every item separator and all three group
        /// separators, so HandleNumerVal can then reveal a single entry.
        /// </summary>
        private void DisableAllSelection()
        {
            // menu radio button A
            a1Sel.Visible = false; a1SelSeparator.Visible = false;  
            a1Sel.Enabled = false;
            a2Sel.Visible = false; a2Sel.Enabled = false; a2SelSeparator.Visible = false;
            a3Sel.Visible = false; a2Sel.Enabled = false; a3SelSeparator.Visible = false;
            a4Sel.Visible = false; a4Sel.Enabled = false; a4SelSeparator.Visible = false;

            b1Sel.Visible = false;  b1Sel.Enabled = false; b1SelSeparator.Visible = false;
            b2Sel.Visible = false; b2Sel.Enabled = false; b2SelSeparator.Visible = false;
            b3Sel.Visible = false; b3Sel.Enabled = false; b3SelSeparator.Visible = false;
            b4Sel.Visible = false; b4Sel.Enabled = false; b4SelSeparator.Visible = false;
            refAGroupSeparator.Visible = false;
            refBGroupSeparator.Visible = false;

            dc1Sel.Visible = false; dc1Sel.Enabled = false; 
            dc1SelSeparator.Visible = false;
            dc2Sel.Visible = false; dc2Sel.Enabled = false;
            dc2SelSeparator.Visible = false;

            unitySel.Visible = false; unitySelSeparator.Visible = false;
            unitySel.Enabled = false;
            unityGroupSeparator.Visible = false;

        }

        /// <summary>
        /// Used for non-ratio responses: after the blanket hide, only the item and separator
        /// matching usrDefine.Numerator become visible, and only Visible is set here, never
        /// Enabled. E.g. Numerator B3 leaves just b3Sel and b3SelSeparator shown; a value outside
        /// these eleven cases leaves the menu empty.
        /// </summary>
        private void HandleNumerVal()
        {
            DisableAllSelection();

            switch (usrDefine.Numerator)
            {
                case MTEnum.ParamDefEnum.A1:
                    a1Sel.Visible = true; a1SelSeparator.Visible = true;  
                    break;
                case MTEnum.ParamDefEnum.A2:
                    a2Sel.Visible = true; a2SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.A3:
                    a3Sel.Visible = true; a3SelSeparator.Visible = true;
                    break; 
                case MTEnum.ParamDefEnum.A4:
                    a4Sel.Visible = true; a4SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.B1:
                    b1Sel.Visible = true; b1SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.B2:
                    b2Sel.Visible = true; b2SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.B3:
                    b3Sel.Visible = true; b3SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.B4:
                    b4Sel.Visible = true; b4SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.DC1:
                    dc1Sel.Visible = true; dc1SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.DC2:
                    dc2Sel.Visible = true; dc2SelSeparator.Visible = true;
                    break;
                case MTEnum.ParamDefEnum.UNITY:
                    unitySel.Visible = true; unitySelSeparator.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Picks the layout from the response kind: RATIO shows and enables unity, A1 and B1, then
        /// adds A2/B2 and A3/A4/B3/B4 by hardware setting; any other kind defers to HandleNumerVal.
        /// </summary>
        private void EnableDisableSelection(MTEnum.ResponseEnum responseName)
        {
            if (responseName == MTEnum.ResponseEnum.RATIO)
            {
                unitySel.Enabled = true;
                unitySel.Visible = true;
                unitySelSeparator.Visible = true;
                unityGroupSeparator.Visible = true;

                a1Sel.Visible = true;
                a1Sel.Enabled = true;
                a1SelSeparator.Visible = true;

                b1Sel.Visible = true;
                b1Sel.Enabled = true;
                b1SelSeparator.Visible = true;

                // PNA X
                if (SystemControl.ValleNor == MTEnum.ValleNor.PNA_X )
                {
                    // no A2, B2 for PNA X
                    a2Sel.Visible = false;
                    a2Sel.Enabled = false;
                    a2SelSeparator.Visible = false;

                    b2Sel.Visible = false;
                    b2Sel.Enabled = false;
                    b2SelSeparator.Visible = false;
                }
                else
                {
                    // On any other ValleNor setting both second items of each group are shown and
                    // selectable.
                    a2Sel.Visible = true;
                    a2Sel.Enabled = true;
                    a2SelSeparator.Visible = true;
                    b2Sel.Visible = true;
                    b2Sel.Enabled = true;
                    b2SelSeparator.Visible = true;
                }

                // The third and fourth A and B items appear only with the external ports test set
                // on; the else branch only hides them and does not touch their Enabled state.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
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
                    a3Sel.Visible = false;
                    a3SelSeparator.Visible = false;
                    a4Sel.Visible = false;
                    a4SelSeparator.Visible = false;
                    b3Sel.Visible = false;
                    b3SelSeparator.Visible = false;
                    b4Sel.Visible = false;
                    b4SelSeparator.Visible = false;
                }
                // Both group separators are shown whatever subset of A and B items survived above.
                refAGroupSeparator.Visible = true;
                refBGroupSeparator.Visible = true;

                // hide DC buttons
                dc1Sel.Visible = false; dc1SelSeparator.Visible = false;
                dc2Sel.Visible = false; dc2SelSeparator.Visible = false;
            }
            else // other than Ratio choice
            {
                HandleNumerVal(); 
            }
        }

        /// <summary>
        /// Only sets the matching item's ActiveItem to true; nothing here clears the previously
        /// active item. A, B and unity items share the NumeratorSelection radio group, while both
        /// DC items have a null group.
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
                case MTEnum.ParamDefEnum.UNITY:
                    unitySel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.DC1:
                    dc1Sel.ActiveItem = true;
                    break;
                case MTEnum.ParamDefEnum.DC2:
                    dc2Sel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Maps the clicked item to a ParamDefEnum by its Name string, so each case label must
        /// match the Name set in InitializeComponent; an unmatched name keeps the UNITY default.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                MTEnum.ParamDefEnum newVal = MTEnum.ParamDefEnum.UNITY;
                switch (item.Name)
                {
                    case "a1Sel":
                        newVal = MTEnum.ParamDefEnum.A1;
                        break;
                    case "a2Sel":
                        newVal = MTEnum.ParamDefEnum.A2;
                        break;
                    case "a3Sel":
                        newVal = MTEnum.ParamDefEnum.A3;                      
                        break;
                    case "a4Sel":
                        newVal = MTEnum.ParamDefEnum.A4;
                        break;
                    case "b1Sel":
                        newVal = MTEnum.ParamDefEnum.B1;
                        break;
                    case "b2Sel":
                        newVal = MTEnum.ParamDefEnum.B2;
                        break;
                    case "b3Sel":
                        newVal = MTEnum.ParamDefEnum.B3;
                        break;
                    case "b4Sel":
                        newVal = MTEnum.ParamDefEnum.B4;
                        break;
                    case "unitySel":
                        newVal = MTEnum.ParamDefEnum.UNITY;
                        break;
                    case "dc1Sel":
                        newVal = MTEnum.ParamDefEnum.DC1;
                        break;
                    case "dc2Sel":
                        newVal = MTEnum.ParamDefEnum.DC2;
                        break;
                }
                // The numerator is written before the port logic, so an exception here skips the
                // driving port and denominator updates, yet the finally block still commits and
                // closes.
                usrDefine.Numerator = newVal;
                // Only for this ValleNor setting, picking A1 or A2 also sets the driving port and
                // moves a denominator equal to the other A item onto the chosen one. Example:
                // choosing A2 while the denominator is A1 gives driving port PORT_2 and
                // denominator A2; other numerators change neither.
                if (SystemControl.ValleNor == MTEnum.ValleNor.PNA)
                {
                    if (newVal == MTEnum.ParamDefEnum.A1)
                    {// set driving port
                        usrDefine.DrivingPort = MTEnum.PortNumberEnum.PORT_1;
                        if (usrDefine.Denominator == MTEnum.ParamDefEnum.A2)
                            usrDefine.Denominator = MTEnum.ParamDefEnum.A1;
                    }
                    else if (newVal == MTEnum.ParamDefEnum.A2)
                    {// set driving port
                        usrDefine.DrivingPort = MTEnum.PortNumberEnum.PORT_2;
                        if (usrDefine.Denominator == MTEnum.ParamDefEnum.A1)
                            usrDefine.Denominator = MTEnum.ParamDefEnum.A2;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the console and not rethrown.
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike: SendCommit is raised before ReturnToPrevMenu,
                // so every click leaves this menu.
                SendCommit = true;
                ReturnToPrevMenu();
            }
        }


        /// <summary>
        /// Refreshes the view from the response: visibility is rebuilt before SetParam marks the
        /// current item, and the base call runs last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            param = usrDefine.Numerator;
            EnableDisableSelection(usrDefine.ParamName);
            SetParam(param);
            base.updateLocalVariables();
        }

        /// <summary>
        /// usrDefine is refetched after the base call on both subscribe and unsubscribe, so
        /// unsubscribing detaches from whichever response ActiveTrace holds at that moment.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents (subscribe);
            usrDefine = ActiveTrace.Response;

            // Removal with a fresh EventHandler works because delegates compare equal when target
            // and method match; subscribing also rebuilds the menu through updateLocalVariables.
            if (subscribe)
            {
                usrDefine.ResponseNumerEvent += new EventHandler(usrDefine_ResponseNumerEvent);
                updateLocalVariables();
            }
            else
                usrDefine.ResponseNumerEvent -= new EventHandler(usrDefine_ResponseNumerEvent);

        }


        /// <summary>
        /// Keeps the marked item in step when the numerator changes elsewhere; visibility is not
        /// recomputed here. The direct cast throws InvalidCastException if the args are not
        /// OneParamEventArg&lt;ParamDefEnum&gt;.
        /// </summary>
        private void usrDefine_ResponseNumerEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ParamDefEnum> parEvt = (OneParamEventArg<MTEnum.ParamDefEnum>) e; 
            if (param != parEvt.Arg1)
            {
                param = parEvt.Arg1;
                SetParam(param);
            }

        }  


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit dispose, while the base class is
            // called in both cases.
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
        /// The AddRange array order fixes the on-screen order: A1 to A4, refA separator, B1 to B4,
        /// DC1, DC2, refB separator, unity. Item Names set here are the strings HandleSubClick
        /// switches on, and ParamLabel gives each item's shown label.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefinedNumeratorMenu));
            this.a1Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.a1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a2Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.a2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a3Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.a3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a4Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.a4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.b1Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.b1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.b2Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.b2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.b3Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.b3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.b4Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.b4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.unitySel = new SolriFen.MenuComponents.SubRMenuItem();
            this.unitySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refAGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.refBGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.unityGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.dc1Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.dc1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dc2Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.dc2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Numerator";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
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
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // a1Sel
            // 
            this.a1Sel.ActiveItem = false;
            resources.ApplyResources(this.a1Sel, "a1Sel");
            this.a1Sel.HasAssociatedTable = false;
            this.a1Sel.IsRadio = true;
            this.a1Sel.Name = "a1Sel";
            this.a1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a1Sel.ParamLabel = "A1";
            this.a1Sel.RadioGroupName = "NumeratorSelection";
            this.a1Sel.RadioSelected = false;
            this.a1Sel.Rollover = false;
            this.a1Sel.ShowChecked = false;
            this.a1Sel.ShowHasSubMenu = false;
            this.a1Sel.ShowRadio = true;
            this.a1Sel.SubMenuName = null;
            this.a1Sel.TableName = null;
            this.a1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // a1SelSeparator
            // 
            this.a1SelSeparator.Name = "a1SelSeparator";
            resources.ApplyResources(this.a1SelSeparator, "a1SelSeparator");
            // 
            // a2Sel
            // 
            this.a2Sel.ActiveItem = false;
            resources.ApplyResources(this.a2Sel, "a2Sel");
            this.a2Sel.HasAssociatedTable = false;
            this.a2Sel.IsRadio = true;
            this.a2Sel.Name = "a2Sel";
            this.a2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a2Sel.ParamLabel = "A2";
            this.a2Sel.RadioGroupName = "NumeratorSelection";
            this.a2Sel.RadioSelected = false;
            this.a2Sel.Rollover = false;
            this.a2Sel.ShowChecked = false;
            this.a2Sel.ShowHasSubMenu = false;
            this.a2Sel.ShowRadio = true;
            this.a2Sel.SubMenuName = null;
            this.a2Sel.TableName = null;
            this.a2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // a2SelSeparator
            // 
            this.a2SelSeparator.Name = "a2SelSeparator";
            resources.ApplyResources(this.a2SelSeparator, "a2SelSeparator");
            // 
            // a3Sel
            // 
            this.a3Sel.ActiveItem = false;
            resources.ApplyResources(this.a3Sel, "a3Sel");
            this.a3Sel.HasAssociatedTable = false;
            this.a3Sel.IsRadio = true;
            this.a3Sel.Name = "a3Sel";
            this.a3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a3Sel.ParamLabel = "A3";
            this.a3Sel.RadioGroupName = "NumeratorSelection";
            this.a3Sel.RadioSelected = false;
            this.a3Sel.Rollover = false;
            this.a3Sel.ShowChecked = false;
            this.a3Sel.ShowHasSubMenu = false;
            this.a3Sel.ShowRadio = true;
            this.a3Sel.SubMenuName = null;
            this.a3Sel.TableName = null;
            this.a3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // a3SelSeparator
            // 
            this.a3SelSeparator.Name = "a3SelSeparator";
            resources.ApplyResources(this.a3SelSeparator, "a3SelSeparator");
            // 
            // a4Sel
            // 
            this.a4Sel.ActiveItem = false;
            resources.ApplyResources(this.a4Sel, "a4Sel");
            this.a4Sel.HasAssociatedTable = false;
            this.a4Sel.IsRadio = true;
            this.a4Sel.Name = "a4Sel";
            this.a4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a4Sel.ParamLabel = "A4";
            this.a4Sel.RadioGroupName = "NumeratorSelection";
            this.a4Sel.RadioSelected = false;
            this.a4Sel.Rollover = false;
            this.a4Sel.ShowChecked = false;
            this.a4Sel.ShowHasSubMenu = false;
            this.a4Sel.ShowRadio = true;
            this.a4Sel.SubMenuName = null;
            this.a4Sel.TableName = null;
            this.a4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // a4SelSeparator
            // 
            this.a4SelSeparator.Name = "a4SelSeparator";
            resources.ApplyResources(this.a4SelSeparator, "a4SelSeparator");
            // 
            // b1Sel
            // 
            this.b1Sel.ActiveItem = false;
            resources.ApplyResources(this.b1Sel, "b1Sel");
            this.b1Sel.HasAssociatedTable = false;
            this.b1Sel.IsRadio = true;
            this.b1Sel.Name = "b1Sel";
            this.b1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.b1Sel.ParamLabel = "B1";
            this.b1Sel.RadioGroupName = "NumeratorSelection";
            this.b1Sel.RadioSelected = false;
            this.b1Sel.Rollover = false;
            this.b1Sel.ShowChecked = false;
            this.b1Sel.ShowHasSubMenu = false;
            this.b1Sel.ShowRadio = true;
            this.b1Sel.SubMenuName = null;
            this.b1Sel.TableName = null;
            this.b1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // b1SelSeparator
            // 
            this.b1SelSeparator.Name = "b1SelSeparator";
            resources.ApplyResources(this.b1SelSeparator, "b1SelSeparator");
            // 
            // b2Sel
            // 
            this.b2Sel.ActiveItem = false;
            resources.ApplyResources(this.b2Sel, "b2Sel");
            this.b2Sel.HasAssociatedTable = false;
            this.b2Sel.IsRadio = true;
            this.b2Sel.Name = "b2Sel";
            this.b2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.b2Sel.ParamLabel = "B2";
            this.b2Sel.RadioGroupName = "NumeratorSelection";
            this.b2Sel.RadioSelected = false;
            this.b2Sel.Rollover = false;
            this.b2Sel.ShowChecked = false;
            this.b2Sel.ShowHasSubMenu = false;
            this.b2Sel.ShowRadio = true;
            this.b2Sel.SubMenuName = null;
            this.b2Sel.TableName = null;
            this.b2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // b2SelSeparator
            // 
            this.b2SelSeparator.Name = "b2SelSeparator";
            resources.ApplyResources(this.b2SelSeparator, "b2SelSeparator");
            // 
            // b3Sel
            // 
            this.b3Sel.ActiveItem = false;
            resources.ApplyResources(this.b3Sel, "b3Sel");
            this.b3Sel.HasAssociatedTable = false;
            this.b3Sel.IsRadio = true;
            this.b3Sel.Name = "b3Sel";
            this.b3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.b3Sel.ParamLabel = "B3";
            this.b3Sel.RadioGroupName = "NumeratorSelection";
            this.b3Sel.RadioSelected = false;
            this.b3Sel.Rollover = false;
            this.b3Sel.ShowChecked = false;
            this.b3Sel.ShowHasSubMenu = false;
            this.b3Sel.ShowRadio = true;
            this.b3Sel.SubMenuName = null;
            this.b3Sel.TableName = null;
            this.b3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // b3SelSeparator
            // 
            this.b3SelSeparator.Name = "b3SelSeparator";
            resources.ApplyResources(this.b3SelSeparator, "b3SelSeparator");
            // 
            // b4Sel
            // 
            this.b4Sel.ActiveItem = false;
            resources.ApplyResources(this.b4Sel, "b4Sel");
            this.b4Sel.HasAssociatedTable = false;
            this.b4Sel.IsRadio = true;
            this.b4Sel.Name = "b4Sel";
            this.b4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.b4Sel.ParamLabel = "B4";
            this.b4Sel.RadioGroupName = "NumeratorSelection";
            this.b4Sel.RadioSelected = false;
            this.b4Sel.Rollover = false;
            this.b4Sel.ShowChecked = false;
            this.b4Sel.ShowHasSubMenu = false;
            this.b4Sel.ShowRadio = true;
            this.b4Sel.SubMenuName = null;
            this.b4Sel.TableName = null;
            this.b4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // b4SelSeparator
            // 
            this.b4SelSeparator.Name = "b4SelSeparator";
            resources.ApplyResources(this.b4SelSeparator, "b4SelSeparator");
            // 
            // unitySel
            // 
            this.unitySel.ActiveItem = false;
            resources.ApplyResources(this.unitySel, "unitySel");
            this.unitySel.HasAssociatedTable = false;
            this.unitySel.IsRadio = true;
            this.unitySel.Name = "unitySel";
            this.unitySel.NeedRedraw = true;
            this.unitySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.unitySel.ParamLabel = "1";
            this.unitySel.RadioGroupName = "NumeratorSelection";
            this.unitySel.RadioSelected = false;
            this.unitySel.Rollover = false;
            this.unitySel.ShowChecked = false;
            this.unitySel.ShowHasSubMenu = false;
            this.unitySel.ShowRadio = true;
            this.unitySel.SubMenuName = null;
            this.unitySel.TableName = null;
            this.unitySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // unitySelSeparator
            // 
            this.unitySelSeparator.Name = "unitySelSeparator";
            resources.ApplyResources(this.unitySelSeparator, "unitySelSeparator");
            // 
            // refAGroupSeparator
            // 
            this.refAGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.refAGroupSeparator.Name = "refAGroupSeparator";
            resources.ApplyResources(this.refAGroupSeparator, "refAGroupSeparator");
            // 
            // refBGroupSeparator
            // 
            this.refBGroupSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.refBGroupSeparator.Name = "refBGroupSeparator";
            resources.ApplyResources(this.refBGroupSeparator, "refBGroupSeparator");
            // 
            // unityGroupSeparator
            // 
            this.unityGroupSeparator.LineColor = System.Drawing.SystemColors.HotTrack;
            this.unityGroupSeparator.Name = "unityGroupSeparator";
            resources.ApplyResources(this.unityGroupSeparator, "unityGroupSeparator");
            // 
            // dc1Sel
            // 
            this.dc1Sel.ActiveItem = false;
            resources.ApplyResources(this.dc1Sel, "dc1Sel");
            this.dc1Sel.HasAssociatedTable = false;
            this.dc1Sel.Name = "dc1Sel";
            this.dc1Sel.NeedRedraw = true;
            this.dc1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dc1Sel.ParamLabel = "DC1";
            this.dc1Sel.RadioGroupName = null;
            this.dc1Sel.RadioSelected = false;
            this.dc1Sel.Rollover = false;
            this.dc1Sel.ShowChecked = false;
            this.dc1Sel.ShowHasSubMenu = false;
            this.dc1Sel.ShowRadio = true;
            this.dc1Sel.SubMenuName = null;
            this.dc1Sel.TableName = null;
            this.dc1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dc1SelSeparator
            // 
            this.dc1SelSeparator.Name = "dc1SelSeparator";
            resources.ApplyResources(this.dc1SelSeparator, "dc1SelSeparator");
            // 
            // dc2Sel
            // 
            this.dc2Sel.ActiveItem = false;
            resources.ApplyResources(this.dc2Sel, "dc2Sel");
            this.dc2Sel.HasAssociatedTable = false;
            this.dc2Sel.Name = "dc2Sel";
            this.dc2Sel.NeedRedraw = true;
            this.dc2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dc2Sel.ParamLabel = "DC2";
            this.dc2Sel.RadioGroupName = null;
            this.dc2Sel.RadioSelected = false;
            this.dc2Sel.Rollover = false;
            this.dc2Sel.ShowChecked = false;
            this.dc2Sel.ShowHasSubMenu = false;
            this.dc2Sel.ShowRadio = true;
            this.dc2Sel.SubMenuName = null;
            this.dc2Sel.TableName = null;
            this.dc2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dc2SelSeparator
            // 
            this.dc2SelSeparator.Name = "dc2SelSeparator";
            resources.ApplyResources(this.dc2SelSeparator, "dc2SelSeparator");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.MenuName = "UserDefinedNumeratorMenu";
            this.Name = "UserDefinedNumeratorMenu";
            this.Title = "Numerator";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}
