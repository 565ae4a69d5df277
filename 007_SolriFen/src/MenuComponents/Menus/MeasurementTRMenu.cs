/*
 * Presents the Measurement menu and keeps two of its displays in step with the model: the
 * dielectric selection follows the current reference plane, and the spur-reduction toggle follows
 * the active channel's sampler-bounce setting. SubscribeEvents attaches change handlers to the
 * reference plane and the active channel, then reads current values through updateLocalVariables,
 * so both model events and the initial read go through the same property setters that write the
 * menu items. Clicks on the embed/de-embed and spur-reduction toggles write the chosen state back
 * to the model, and a click on the line-type item opens the reference plane dialog. The
 * constructor hides most designer-created items, leaving the reference plane and dielectric
 * entries and their separators visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SolriFen.MenuComponents.Menus;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Summary description for MeasurementTRMenu.
    /// </summary>
    public class MeasurementTRMenu : BaseMenuControl
    {
        #region Member fields
        /// <summary>
        /// Designer-created menu items and separators. InitializeComponent adds each of them to
        /// rMenuStrip, and the constructor hides most of them again.
        /// </summary>
        protected SubRMenuItem postProcessingOrderSub;
        protected ToolStripSeparator postProcessingOrderSubSeparator;
        protected ToolStripSeparator edeTOSeparator;
        protected SelectionRMenuItem impedTransformSubSel;
        protected ToolStripSeparator impedTransfromSubSelSeparator;
        protected ToggleRMenuItem balanceDiffTO;
        protected ToolStripSeparator balanceDiffTOSeparator;
        protected SubRMenuItem referencePlaneSub;
        protected ToolStripSeparator referencePlaneSubSeparator;
        protected GroupSeparator TOFuncSeparator;
        protected SubRMenuItem EditEdeSub;
        protected ToolStripSeparator editEdeSubSeparator;
        protected ToggleRMenuItem edeTO;
        protected GroupSeparator lineTypeGrpSeparator;
        protected SelectionRMenuItem dielectricSub;
        protected ToolStripSeparator dielectricSubSeparator;
        protected SelectionRMenuItem lineTypeSub;
        protected ToolStripSeparator lineTypeSubSeparator;
        protected SelectionRMenuItem nonCoaxialDielectricVal;
        /// <summary>
        /// Last embed/de-embed state received by EmbeddingDeembedding_postProcessingModeEvent; it
        /// also decides which side edeTO's toggle shows.
        /// </summary>
        private bool edeFlag;
        /// <summary>
        /// Backing value for ImpedTransformationFlag, whose setter also writes the ON/OFF text of
        /// impedTransformSubSel.
        /// </summary>
        private bool impedTransformationFlag;
        protected SubRMenuItem tempBalancedDifferential;
        private System.ComponentModel.IContainer components = null;

        // Ease of use: samplerBounce
        protected ToggleRMenuItem samplerBounceTO;
        protected ToolStripSeparator samplerBounceTOSeparator;
        protected GroupSeparator samplerBounceGrpSeparator;
        private bool samplerBounce = false;
        /// <summary>
        /// Carries the model-to-menu direction: true selects Selection2, which the designer labels
        /// "ON", and false selects Selection1, labelled "OFF". The menu-to-model direction is
        /// samplerBounceTO_Click.
        /// </summary>
        private bool SamplerBounce
        {
            get { return samplerBounce; }
            set
            {
                samplerBounce = value;
                if (value)
                    samplerBounceTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    samplerBounceTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }
        
        /// <summary>
        /// Line type last read from the reference plane; it stays Coaxial until
        /// updateLocalVariables or a line-type event replaces it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.LineType mediaType = MTEnum.LineType.Coaxial;
        
        /// <summary>
        /// Maps a line type to its display text, for example Waveguide gives "Waveguide". Any value
        /// not listed in the switch keeps the initial empty string.
        /// </summary>
        private String GetMediaTypeString(AC_MiddleTierPublic.MTEnum.LineType type)
        {
            String returnVal = "";
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
                    returnVal = "Coaxial";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    returnVal = "Microstrip";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    returnVal = "Non-Dispersive";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    returnVal = "Waveguide";
                    break;
                    
            }
            return returnVal;
        }
        /// <summary>
        /// Only stores the value; unlike DielectricType and SamplerBounce, its setter updates no
        /// menu item.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.LineType MediaType
        {
            get { return mediaType; }
            set
            {
                mediaType = value;
            }
        }
        /// <summary>
        /// Starts as Air, which matches the designer's initial "Air" selection on dielectricSub.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.DielectricEnum dielectricType = MTEnum.DielectricEnum.Air;
        /// <summary>
        /// Return the string which corresponds to the specified dielectric enum
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private String GetDielectricString(AC_MiddleTierPublic.MTEnum.DielectricEnum type)
        {
            // Any enum value not matched below keeps this default, so it also displays as "Air".
            String returnVal = "Air";
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Air:
                    returnVal = "Air";
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.MicroporousTeflon:
                    returnVal = "Microporous Teflon";
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Other:
                    returnVal = "Other";
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyethylene:
                    returnVal = "Polyethylene";
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Teflon:
                    returnVal = "Teflon";
                    break;

            }
            return returnVal;
        }
        private AC_MiddleTierPublic.MTEnum.DielectricEnum DielectricType
        {
            get { return dielectricType; }
            set {
                dielectricType = value;
                // Other has no fixed name, so the item instead shows the reference plane's
                // dielectric value as text, read from RefPlane at the moment of the change.
                if (dielectricType != MTEnum.DielectricEnum.Other)
                    dielectricSub.Selection = GetDielectricString(dielectricType);
                else
                    dielectricSub.Selection = RefPlane.DielectricVal.ToString();
            
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// InitializeComponent must run first, because every following line dereferences items it
        /// creates.
        /// </summary>
        public MeasurementTRMenu()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            nonCoaxialDielectricVal.Enabled = false;
            // These replace the single-line designer labels with two-line labels split by
            // Environment.NewLine.
            postProcessingOrderSub.ParamLabel = "Post-Processing" + Environment.NewLine + "Order";
            EditEdeSub.ParamLabel = "Edit" + Environment.NewLine + "Embed/De-embed";

            balanceDiffTO.Visible = false;

            // Uses a single space rather than the designer's empty label; the item is also
            // disabled here and hidden further down.
            tempBalancedDifferential.ParamLabel = " ";
            tempBalancedDifferential.Enabled = false;

            edeTO.Visible = false;
            edeTOSeparator.Visible = false;

            EditEdeSub.Visible = false;
            editEdeSubSeparator.Visible = false;

            impedTransformSubSel.Visible = false;
            impedTransfromSubSelSeparator.Visible = false;

            postProcessingOrderSub.Visible = false;
            postProcessingOrderSubSeparator.Visible = false;

            // Each item is hidden together with its separator, so no stray separator line is left
            // where the item was.
            lineTypeSub.Visible = false;
            lineTypeGrpSeparator.Visible = false;

            lineTypeSubSeparator.Visible = false;

            // Ease of use: samplerBounce
            samplerBounceTO.Visible = false;
            samplerBounceTOSeparator.Visible = false;
            samplerBounceGrpSeparator.Visible = false;
            

            balanceDiffTO.Visible = false;
            balanceDiffTOSeparator.Visible = false;
            nonCoaxialDielectricVal.Visible = false;

            tempBalancedDifferential.Visible = false;

            // After these lines, the only items from InitializeComponent still visible are
            // referencePlaneSub, dielectricSub and their two separators.
            TOFuncSeparator.Visible = false;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Writes "ON" or "OFF" into impedTransformSubSel's selection as the flag is set.
        /// </summary>
        private bool ImpedTransformationFlag
        {
            get { return impedTransformationFlag; }
            set {
                impedTransformationFlag = value;
                if (value)
                {
                    impedTransformSubSel.Selection = "ON";
                }
                else
                {
                    impedTransformSubSel.Selection = "OFF";
                }
            
            }
        }
        #endregion
        #region Property Handlers
        /// <summary>
        /// Update the Local Variables
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Each assignment goes through a property setter, so besides the fields this also
            // refreshes dielectricSub and samplerBounceTO. SubscribeEvents calls this so the menu
            // shows current model values before any change event arrives.
            MediaType = RefPlane.LineType;
            DielectricType = RefPlane.DielectricType;
            SamplerBounce = ActiveChannel.SamplerBounce; // Ease of use: samplerBounce
            base.updateLocalVariables();
        }
        /// <summary>
        /// Reference plane of the current application
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IReferencePlane RefPlane
        {
            // Read again on every access, so each call reaches whichever reference plane
            // CurrentApp holds at that moment, including the subscribe and unsubscribe calls in
            // SubscribeEvents.
            get { return CurrentApp.ReferencePlane; }
        }
        #endregion
        #region Events Subscription/Unsubscription
        #region

        /// <summary>
        /// This override creates the correct listeners to the model based on the subscribe argument.
        /// </summary>
        /// <param name="subscribe">default is to subscribe to events.</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own subscriptions before this menu adds or removes its
            // handlers.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // The handlers only forward the event's value to the matching property setter.
                RefPlane.DielectricChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.DielectricEnum>>(RefPlane_DielectricChangeEvent);
                RefPlane.LineTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);

                // Ease of use: samplerBounce
                ActiveChannel.SamplerBounceChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(ActiveChannel_SamplerBounceChangeEvent);

                //Call the method to get the current setting of the variables
                updateLocalVariables();
            }
            else
            {
                // Removing with a fresh delegate works because delegates compare equal when they
                // share target and method, so this detaches the handler added above.
                RefPlane.DielectricChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.DielectricEnum>>(RefPlane_DielectricChangeEvent);
                RefPlane.LineTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);

                // Ease of use: samplerBounce
                ActiveChannel.SamplerBounceChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(ActiveChannel_SamplerBounceChangeEvent);
            }
        }

        #region Ease of use: samplerBounce
        private void ActiveChannel_SamplerBounceChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Goes through the SamplerBounce setter, which updates the toggle but does not write
            // back to the channel.
            SamplerBounce = e.ParamValue;
        }
        #endregion

        /// <summary>
        ///  Line Type has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefPlane_LineTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.LineType> e)
        {
            MediaType = e.ParamValue;
        }
        /// <summary>
        /// Dielectric has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefPlane_DielectricChangeEvent(object sender, ThreeParamEventArgs<MTEnum.DielectricEnum> e)
        {
            DielectricType = e.ParamValue;
        }
        private void ImpedanceTransformation_IsApplyChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            // Forwards the value to ImpedTransformationFlag, which updates the ON/OFF text.
            ImpedTransformationFlag = e.Arg1;
        }
        private void EmbeddingDeembedding_postProcessingModeEvent(object sender, EventArgs e)
        {
            // The cast assumes this event is raised with a OneParamEventArg<bool>; any other
            // EventArgs type throws InvalidCastException here.
            OneParamEventArg<bool> arg1 = (OneParamEventArg<bool>)e;
            edeFlag = arg1.Arg1;

            // true selects Selection2 ("ON") and false selects Selection1 ("OFF"), the same
            // mapping edeTO_Click reads back.
            if (edeFlag)
                edeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                edeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }
#endregion
#endregion
#region Control Hooks
        private void edeTO_Click(object sender, EventArgs e)
        {
            // sender is cast to ToggleRMenuItem, so this handler works only when wired to a toggle
            // item, as InitializeComponent does for edeTO.
            ToggleRMenuItem te = (ToggleRMenuItem)sender;
            GUIEnum.ToggleSel edeline = te.ToggleValue;
            try
            {
                
                // Selection2 turns embedding/de-embedding on; any other toggle value turns it off.
                if(edeline == GUIEnum.ToggleSel.Selection2)
                    TrApp.EmbeddingDeembedding.IsOn = true;
                else
                    TrApp.EmbeddingDeembedding.IsOn = false;
            }
            catch (VNAException.VNAArgumentException ex)
            {
                // Only the script-conflict error code produces a message box; other
                // VNAArgumentException codes are caught and dropped silently.
                if (ex.ErrorCode == VNAException.ExceptionEnum.ScriptRunningAnotherScript)
                    MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (System.Exception ex)
            {
                // Any other exception is logged and not rethrown.
                WriteErrorToEventLog(ex.Message);
            }
        }
#endregion
        /// <summary>
        /// Handle the button click events from the Association table.
        /// </summary>
        /// <param name="baseRmenuItem">BaseRMenuItem item</param>
        protected override void HandleSubClick(BaseRMenuItem baseRmenuItem)
        {

            // Items are matched by their Name string, so this depends on the designer name
            // "lineTypeSub". Any other item falls through with no action.
            if (baseRmenuItem.Name == "lineTypeSub")
            {
                handleLineTypeClick();
            }
        }

        private void handleLineTypeClick()
        {
            try
            {
                // The dialog is chosen by name, and a failure to show it is logged rather than
                // passed up to the menu.
                TableDialogController.ChangeDialog("ReferencePlaneDlg");
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog("Exception occurs when trying to display reference plane dialog.", ex);
            }
        }

        // Ease of use: samplerBounce
        private void samplerBounceTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast sits inside the try, so an unexpected sender type lands in the general
                // catch below.
                ToggleRMenuItem te = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel samplerVal = te.ToggleValue;

                if (samplerVal == GUIEnum.ToggleSel.Selection2)
                    ActiveChannel.SamplerBounce = true;
                else
                    ActiveChannel.SamplerBounce = false;
            }
            catch (VNAException.VNAArgumentException ex)
            {
                // As in edeTO_Click, only the script-conflict code shows a message; other codes
                // are dropped.
                if (ex.ErrorCode == VNAException.ExceptionEnum.ScriptRunningAnotherScript)
                    MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                // Other failures go only to the console, whereas edeTO_Click writes them to the
                // event log.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs whether the write succeeded or threw.
                SendCommit = true;
            }
        }

        #region Form Designer Methods
        #region Clean up any resources being used.
        /// <summary>
        /// Standard dispose pattern: the designer container is disposed only on an explicit
        /// Dispose, and then the base control releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer generated code
        /// <summary>
        /// Creates every menu item, adds them to rMenuStrip in display order, and sets their labels
        /// and toggle texts; the two Click handlers are wired here. Layout is suspended while items
        /// are added and resumed at the end. Because this method is virtual, a derived menu can
        /// replace it, but the constructor still needs every field created here to be non-null
        /// afterwards.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementTRMenu));
            this.postProcessingOrderSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.postProcessingOrderSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.edeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.impedTransformSubSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.impedTransfromSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.balanceDiffTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.balanceDiffTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.referencePlaneSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.referencePlaneSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.TOFuncSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.EditEdeSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.editEdeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.edeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.lineTypeGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.dielectricSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.dielectricSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineTypeSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.lineTypeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nonCoaxialDielectricVal = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.tempBalancedDifferential = new SolriFen.MenuComponents.SubRMenuItem();
            this.samplerBounceTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.samplerBounceTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.samplerBounceGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Measurement";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.edeTO,
            this.edeTOSeparator,
            this.impedTransformSubSel,
            this.impedTransfromSubSelSeparator,
            this.referencePlaneSub,
            this.referencePlaneSubSeparator,
            this.tempBalancedDifferential,
            this.balanceDiffTO,
            this.balanceDiffTOSeparator,
            this.postProcessingOrderSub,
            this.postProcessingOrderSubSeparator,
            this.TOFuncSeparator,
            this.EditEdeSub,
            this.editEdeSubSeparator,
            this.lineTypeGrpSeparator,
            this.lineTypeSub,
            this.lineTypeSubSeparator,
            this.dielectricSub,
            this.nonCoaxialDielectricVal,
            this.dielectricSubSeparator,
            this.samplerBounceGrpSeparator,
            this.samplerBounceTO,
            this.samplerBounceTOSeparator});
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
            // postProcessingOrderSub
            // 
            this.postProcessingOrderSub.ActiveItem = false;
            resources.ApplyResources(this.postProcessingOrderSub, "postProcessingOrderSub");
            this.postProcessingOrderSub.HasAssociatedTable = false;
            this.postProcessingOrderSub.Name = "postProcessingOrderSub";
            this.postProcessingOrderSub.NeedRedraw = true;
            this.postProcessingOrderSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.postProcessingOrderSub.ParamLabel = "Post-Processing Order";
            this.postProcessingOrderSub.RadioGroupName = null;
            this.postProcessingOrderSub.RadioSelected = false;
            this.postProcessingOrderSub.Rollover = false;
            this.postProcessingOrderSub.ShowChecked = false;
            this.postProcessingOrderSub.ShowHasSubMenu = true;
            this.postProcessingOrderSub.SubMenuName = "PostProcessingOrderMenu";
            this.postProcessingOrderSub.TableName = null;
            this.postProcessingOrderSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // postProcessingOrderSubSeparator
            // 
            this.postProcessingOrderSubSeparator.Name = "postProcessingOrderSubSeparator";
            resources.ApplyResources(this.postProcessingOrderSubSeparator, "postProcessingOrderSubSeparator");
            // 
            // edeTOSeparator
            // 
            this.edeTOSeparator.Name = "edeTOSeparator";
            resources.ApplyResources(this.edeTOSeparator, "edeTOSeparator");
            // 
            // impedTransformSubSel
            // 
            this.impedTransformSubSel.ActiveItem = false;
            resources.ApplyResources(this.impedTransformSubSel, "impedTransformSubSel");
            this.impedTransformSubSel.HasAssociatedTable = false;
            this.impedTransformSubSel.Name = "impedTransformSubSel";
            this.impedTransformSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.impedTransformSubSel.ParamLabel = "Imped. Transf.";
            this.impedTransformSubSel.RadioGroupName = null;
            this.impedTransformSubSel.RadioSelected = false;
            this.impedTransformSubSel.Rollover = false;
            this.impedTransformSubSel.Selection = "OFF";
            this.impedTransformSubSel.ShowChecked = false;
            this.impedTransformSubSel.ShowHasSubMenu = true;
            this.impedTransformSubSel.SubMenuName = "ImpedanceTransformationMenu";
            this.impedTransformSubSel.TableName = null;
            this.impedTransformSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // impedTransfromSubSelSeparator
            // 
            this.impedTransfromSubSelSeparator.Name = "impedTransfromSubSelSeparator";
            resources.ApplyResources(this.impedTransfromSubSelSeparator, "impedTransfromSubSelSeparator");
            // 
            // balanceDiffTO
            // 
            this.balanceDiffTO.ActiveItem = false;
            resources.ApplyResources(this.balanceDiffTO, "balanceDiffTO");
            this.balanceDiffTO.HasAssociatedTable = false;
            this.balanceDiffTO.Name = "balanceDiffTO";
            this.balanceDiffTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.balanceDiffTO.ParamLabel = "Balanced Differential";
            this.balanceDiffTO.RadioGroupName = null;
            this.balanceDiffTO.RadioSelected = false;
            this.balanceDiffTO.Rollover = false;
            this.balanceDiffTO.ShowChecked = false;
            this.balanceDiffTO.ShowHasSubMenu = false;
            this.balanceDiffTO.SubMenuName = null;
            this.balanceDiffTO.TableName = null;
            this.balanceDiffTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.balanceDiffTO.ToggleSel1 = "OFF";
            this.balanceDiffTO.ToggleSel2 = "ON";
            this.balanceDiffTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.balanceDiffTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // balanceDiffTOSeparator
            // 
            this.balanceDiffTOSeparator.Name = "balanceDiffTOSeparator";
            resources.ApplyResources(this.balanceDiffTOSeparator, "balanceDiffTOSeparator");
            // 
            // referencePlaneSub
            // 
            this.referencePlaneSub.ActiveItem = false;
            resources.ApplyResources(this.referencePlaneSub, "referencePlaneSub");
            this.referencePlaneSub.HasAssociatedTable = false;
            this.referencePlaneSub.Name = "referencePlaneSub";
            this.referencePlaneSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.referencePlaneSub.ParamLabel = "Reference Plane";
            this.referencePlaneSub.RadioGroupName = null;
            this.referencePlaneSub.RadioSelected = false;
            this.referencePlaneSub.Rollover = false;
            this.referencePlaneSub.ShowChecked = false;
            this.referencePlaneSub.ShowHasSubMenu = true;
            this.referencePlaneSub.SubMenuName = "ReferencePlaneMenu";
            this.referencePlaneSub.TableName = null;
            this.referencePlaneSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // referencePlaneSubSeparator
            // 
            this.referencePlaneSubSeparator.Name = "referencePlaneSubSeparator";
            resources.ApplyResources(this.referencePlaneSubSeparator, "referencePlaneSubSeparator");
            // 
            // TOFuncSeparator
            // 
            this.TOFuncSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.TOFuncSeparator.Name = "TOFuncSeparator";
            resources.ApplyResources(this.TOFuncSeparator, "TOFuncSeparator");
            // 
            // EditEdeSub
            // 
            this.EditEdeSub.ActiveItem = false;
            resources.ApplyResources(this.EditEdeSub, "EditEdeSub");
            this.EditEdeSub.HasAssociatedTable = false;
            this.EditEdeSub.Name = "EditEdeSub";
            this.EditEdeSub.NeedRedraw = true;
            this.EditEdeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.EditEdeSub.ParamLabel = "Edit Embed/DeEmbed";
            this.EditEdeSub.RadioGroupName = null;
            this.EditEdeSub.RadioSelected = false;
            this.EditEdeSub.Rollover = false;
            this.EditEdeSub.ShowChecked = false;
            this.EditEdeSub.ShowHasSubMenu = true;
            this.EditEdeSub.SubMenuName = "EmbeddingDeembeddingMenu";
            this.EditEdeSub.TableName = null;
            this.EditEdeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // editEdeSubSeparator
            // 
            this.editEdeSubSeparator.Name = "editEdeSubSeparator";
            resources.ApplyResources(this.editEdeSubSeparator, "editEdeSubSeparator");
            // 
            // edeTO
            // 
            this.edeTO.ActiveItem = false;
            resources.ApplyResources(this.edeTO, "edeTO");
            this.edeTO.HasAssociatedTable = false;
            this.edeTO.Name = "edeTO";
            this.edeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.edeTO.ParamLabel = "Embed/De-embed";
            this.edeTO.RadioGroupName = null;
            this.edeTO.RadioSelected = false;
            this.edeTO.Rollover = false;
            this.edeTO.ShowChecked = false;
            this.edeTO.ShowHasSubMenu = false;
            this.edeTO.SubMenuName = null;
            this.edeTO.TableName = null;
            this.edeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.edeTO.ToggleSel1 = "OFF";
            this.edeTO.ToggleSel2 = "ON";
            this.edeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.edeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.edeTO.Click += new System.EventHandler(this.edeTO_Click);
            // 
            // lineTypeGrpSeparator
            // 
            this.lineTypeGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.lineTypeGrpSeparator.Name = "lineTypeGrpSeparator";
            resources.ApplyResources(this.lineTypeGrpSeparator, "lineTypeGrpSeparator");
            // 
            // dielectricSub
            // 
            this.dielectricSub.ActiveItem = false;
            resources.ApplyResources(this.dielectricSub, "dielectricSub");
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
            this.dielectricSub.SubMenuName = "RefPlaneDielectricMenu";
            this.dielectricSub.TableName = null;
            this.dielectricSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dielectricSubSeparator
            // 
            this.dielectricSubSeparator.Name = "dielectricSubSeparator";
            resources.ApplyResources(this.dielectricSubSeparator, "dielectricSubSeparator");
            // 
            // lineTypeSub
            // 
            this.lineTypeSub.ActiveItem = false;
            resources.ApplyResources(this.lineTypeSub, "lineTypeSub");
            this.lineTypeSub.HasAssociatedTable = false;
            this.lineTypeSub.Name = "lineTypeSub";
            this.lineTypeSub.NeedRedraw = true;
            this.lineTypeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineTypeSub.ParamLabel = "LineType";
            this.lineTypeSub.RadioGroupName = null;
            this.lineTypeSub.RadioSelected = false;
            this.lineTypeSub.Rollover = false;
            this.lineTypeSub.Selection = "Coaxial";
            this.lineTypeSub.ShowChecked = false;
            this.lineTypeSub.ShowHasSubMenu = true;
            this.lineTypeSub.SubMenuName = null;
            this.lineTypeSub.TableName = null;
            this.lineTypeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lineTypeSubSeparator
            // 
            this.lineTypeSubSeparator.Name = "lineTypeSubSeparator";
            resources.ApplyResources(this.lineTypeSubSeparator, "lineTypeSubSeparator");
            // 
            // nonCoaxialDielectricVal
            // 
            this.nonCoaxialDielectricVal.ActiveItem = false;
            resources.ApplyResources(this.nonCoaxialDielectricVal, "nonCoaxialDielectricVal");
            this.nonCoaxialDielectricVal.HasAssociatedTable = false;
            this.nonCoaxialDielectricVal.Name = "nonCoaxialDielectricVal";
            this.nonCoaxialDielectricVal.NeedRedraw = true;
            this.nonCoaxialDielectricVal.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.nonCoaxialDielectricVal.ParamLabel = "Dielectric";
            this.nonCoaxialDielectricVal.RadioGroupName = null;
            this.nonCoaxialDielectricVal.RadioSelected = false;
            this.nonCoaxialDielectricVal.Rollover = false;
            this.nonCoaxialDielectricVal.Selection = "";
            this.nonCoaxialDielectricVal.ShowChecked = false;
            this.nonCoaxialDielectricVal.ShowHasSubMenu = false;
            this.nonCoaxialDielectricVal.SubMenuName = null;
            this.nonCoaxialDielectricVal.TableName = null;
            this.nonCoaxialDielectricVal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // tempBalancedDifferential
            // 
            this.tempBalancedDifferential.ActiveItem = false;
            resources.ApplyResources(this.tempBalancedDifferential, "tempBalancedDifferential");
            this.tempBalancedDifferential.HasAssociatedTable = false;
            this.tempBalancedDifferential.Name = "tempBalancedDifferential";
            this.tempBalancedDifferential.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tempBalancedDifferential.ParamLabel = "";
            this.tempBalancedDifferential.RadioGroupName = null;
            this.tempBalancedDifferential.RadioSelected = false;
            this.tempBalancedDifferential.Rollover = false;
            this.tempBalancedDifferential.ShowChecked = false;
            this.tempBalancedDifferential.ShowHasSubMenu = false;
            this.tempBalancedDifferential.SubMenuName = null;
            this.tempBalancedDifferential.TableName = null;
            this.tempBalancedDifferential.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // samplerBounceTO
            // 
            this.samplerBounceTO.ActiveItem = false;
            resources.ApplyResources(this.samplerBounceTO, "samplerBounceTO");
            this.samplerBounceTO.HasAssociatedTable = false;
            this.samplerBounceTO.Name = "samplerBounceTO";
            this.samplerBounceTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.samplerBounceTO.ParamLabel = "Spur Reduction";
            this.samplerBounceTO.RadioGroupName = null;
            this.samplerBounceTO.RadioSelected = false;
            this.samplerBounceTO.Rollover = false;
            this.samplerBounceTO.ShowChecked = false;
            this.samplerBounceTO.ShowHasSubMenu = false;
            this.samplerBounceTO.SubMenuName = null;
            this.samplerBounceTO.TableName = null;
            this.samplerBounceTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.samplerBounceTO.ToggleSel1 = "OFF";
            this.samplerBounceTO.ToggleSel2 = "ON";
            this.samplerBounceTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.samplerBounceTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.samplerBounceTO.Click += new System.EventHandler(this.samplerBounceTO_Click);
            // 
            // samplerBounceTOSeparator
            // 
            this.samplerBounceTOSeparator.Name = "samplerBounceTOSeparator";
            resources.ApplyResources(this.samplerBounceTOSeparator, "samplerBounceTOSeparator");
            // 
            // samplerBounceGrpSeparator
            // 
            this.samplerBounceGrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.samplerBounceGrpSeparator.Name = "samplerBounceGrpSeparator";
            resources.ApplyResources(this.samplerBounceGrpSeparator, "samplerBounceGrpSeparator");
            // 
            // MeasurementTRMenu
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Measurement;
            this.MenuName = "MeasurementTRMenu";
            this.Name = "MeasurementTRMenu";
            this.Title = "Measurement";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }

    
}
