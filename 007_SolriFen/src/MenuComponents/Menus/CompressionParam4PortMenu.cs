/*
 * Shows twelve radio items, one per S-parameter response from S13 to S44, and keeps the selected
 * item in step with the measurement parameter of the active trace's compression settings. A click
 * maps the item's name to a ResponseEnum value, writes it to MFGCParams.MeasurementParam, then
 * commits and returns to the previous menu. When events are subscribed, the menu hooks
 * MeasurementParamChangeEvent and calls updateLocalVariables to read the current value and mark
 * the matching item. The responseEnum field caches the last value shown, so a change event redraws
 * only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Class for 4port compression parameter menu
    /// </summary>
    public class CompressionParam4PortMenu : BaseMenuControl
    {

        #region Constructors

        /// <summary>
        /// Constructor for CompressionParam4PortMenu
        /// </summary>
        public CompressionParam4PortMenu()
        {
            // Builds the twelve items and their separators, so it must run before SetResponse or
            // any handler touches the item fields.
            InitializeComponent();
        }

        #endregion

        #region Local Variables

        /// <summary>
        /// Response
        /// </summary>
        private MTEnum.ResponseEnum responseEnum;

        #endregion

        #region UI Events

        /// <summary>
        /// Marks as active the one item whose response matches resp. A value with no item here,
        /// such as S21, falls to default and touches no item.
        /// </summary>
        private void SetResponse(MTEnum.ResponseEnum resp)
        {
            switch (resp)
            {
                case MTEnum.ResponseEnum.S13:
                    s13Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S23:
                    s23Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S31:
                    s31Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S32:
                    s32Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S33:
                    s33Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S14:
                    s14Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S24:
                    s24Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S34:
                    s34Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S41:
                    s41Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S42:
                    s42Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S43:
                    s43Sel.ActiveItem = true;
                    break;
                case MTEnum.ResponseEnum.S44:
                    s44Sel.ActiveItem = true;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles UI changes
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {

            try
            {
                // This local shadows the responseEnum field, so a click never updates the cached
                // field directly. If item.Name matches none of the twelve cases, S21 is the value
                // written; for example "s24Sel" gives S24, while an unknown name gives S21.
                MTEnum.ResponseEnum responseEnum = MTEnum.ResponseEnum.S21;

                switch (item.Name)
                {
                    case "s13Sel":
                        responseEnum = MTEnum.ResponseEnum.S13;
                        break;
                    case "s23Sel":
                        responseEnum = MTEnum.ResponseEnum.S23;
                        break;
                    case "s31Sel":
                        responseEnum = MTEnum.ResponseEnum.S31;
                        break;
                    case "s32Sel":
                        responseEnum = MTEnum.ResponseEnum.S32;
                        break;
                    case "s33Sel":
                        responseEnum = MTEnum.ResponseEnum.S33;
                        break;
                    case "s14Sel":
                        responseEnum = MTEnum.ResponseEnum.S14;
                        break;
                    case "s24Sel":
                        responseEnum = MTEnum.ResponseEnum.S24;
                        break;
                    case "s34Sel":
                        responseEnum = MTEnum.ResponseEnum.S34;
                        break;
                    case "s41Sel":
                        responseEnum = MTEnum.ResponseEnum.S41;
                        break;
                    case "s42Sel":
                        responseEnum = MTEnum.ResponseEnum.S42;
                        break;
                    case "s43Sel":
                        responseEnum = MTEnum.ResponseEnum.S43;
                        break;
                    case "s44Sel":
                        responseEnum  =MTEnum.ResponseEnum.S44;
                        break;
                    default:
                        break;
                }


                // The write goes to the MFGC object of whichever trace is active at the time of
                // the click.
                MFGCParams.MeasurementParam = responseEnum;
            }
            catch (Exception ex)
            {
                // The return still runs the finally block, so a failed write is logged and the
                // menu closes anyway.
                WriteErrorToEventLog("Exception caught in HandleSubClick of CompressionParam4PortMenu.", ex);
                return;
            }
            finally
            {
                // Runs after both success and exception, so every click commits and returns to the
                // previous menu whether or not the parameter was set.
                this.SendCommit = true;
                this.ReturnToPrevMenu();
            }
        }

        #endregion


        #region Properties
        /// <summary>
        /// Compression parameters of the active trace
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IMFGC MFGCParams
        {
            // ActiveTrace is read on every access, so each get, subscribe and unsubscribe uses the
            // MFGC object of the trace that is active at that moment.
            get { return ActiveTrace.MFGC; }
        }


        #endregion


        #region Abstract Methods

        /// <summary>
        /// Updates local variables
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Caches the current value before SetResponse, so later change events compare against
            // what is actually shown.
            responseEnum = MFGCParams.MeasurementParam;
            // Runs before the base call, so the items are marked before the base class does its
            // own update.
            SetResponse(responseEnum);
            base.updateLocalVariables();
        }


        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The handler is attached before updateLocalVariables runs, so the menu shows the
                // current value at once and then follows later changes.
                MFGCParams.MeasurementParamChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(MFGCParams_MeasurementParamChangeEvent);
                updateLocalVariables();
            }
            else
            {
                // Removing a newly built delegate works because delegates with the same target and
                // method compare equal. The handler is removed from the MFGC object of the trace
                // that is active now, which is the same object it was added to only if the active
                // trace has not changed.
                MFGCParams.MeasurementParamChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>>(MFGCParams_MeasurementParamChangeEvent);
            }
        }

        void MFGCParams_MeasurementParamChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ResponseEnum> e)
        {
            // A value equal to the cached one is ignored, which skips redundant calls to
            // SetResponse.
            if (this.responseEnum != e.ParamValue)
            {
                // Updates the cache first, so the next event compares against this value.
                responseEnum = e.ParamValue;

                SetResponse(responseEnum);
            }

        }

        #endregion


        #region Dispose Managed Code
        /// <summary>
        /// Dispose Managed Code
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Single-Mode";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s13Sel,
            this.s13SelSeparator,
            this.s14Sel,
            this.s14SelSeparator,
            this.s23Sel,
            this.s23SelSeparator,
            this.s24Sel,
            this.s24SelSeparator,
            this.s31Sel,
            this.s31SelSeparator,
            this.s32Sel,
            this.s32SelSeparator,
            this.s33Sel,
            this.s33SelSeparator,
            this.s34Sel,
            this.s34SelSeparator,
            this.s41Sel,
            this.s41SelSeparator,
            this.s42Sel,
            this.s42SelSeparator,
            this.s43Sel,
            this.s43SelSeparator,
            this.s44Sel,
            this.s44SelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(165, 806);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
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
            this.s13Sel.RadioGroupName = "sparamGrp";
            this.s13Sel.RadioSelected = true;
            this.s13Sel.Rollover = false;
            this.s13Sel.ShowChecked = false;
            this.s13Sel.ShowHasSubMenu = false;
            this.s13Sel.ShowRadio = true;
            this.s13Sel.Size = new System.Drawing.Size(198, 58);
            this.s13Sel.SubMenuName = null;
            this.s13Sel.TableName = null;
            this.s13Sel.Text = "S13";
            this.s13Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s13SelSeparator
            // 
            this.s13SelSeparator.Name = "s13SelSeparator";
            this.s13SelSeparator.Size = new System.Drawing.Size(163, 6);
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
            this.s23Sel.RadioGroupName = "sparamGrp";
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
            // 
            // s23SelSeparator
            // 
            this.s23SelSeparator.Name = "s23SelSeparator";
            this.s23SelSeparator.Size = new System.Drawing.Size(163, 6);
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
            this.s31Sel.RadioGroupName = "sparamGrp";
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
            // 
            // s31SelSeparator
            // 
            this.s31SelSeparator.Name = "s31SelSeparator";
            this.s31SelSeparator.Size = new System.Drawing.Size(163, 6);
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
            this.s32Sel.RadioGroupName = "sparamGrp";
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
            // 
            // s32SelSeparator
            // 
            this.s32SelSeparator.Name = "s32SelSeparator";
            this.s32SelSeparator.Size = new System.Drawing.Size(163, 6);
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
            this.s33Sel.RadioGroupName = "sparamGrp";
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
            // 
            // s33SelSeparator
            // 
            this.s33SelSeparator.Name = "s33SelSeparator";
            this.s33SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s14Sel
            // 
            this.s14Sel.ActiveItem = false;
            this.s14Sel.AutoSize = false;
            this.s14Sel.HasAssociatedTable = false;
            this.s14Sel.IsRadio = true;
            this.s14Sel.Name = "s14Sel";
            this.s14Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s14Sel.ParamLabel = "S14";
            this.s14Sel.RadioGroupName = "sparamGrp";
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
            // 
            // s14SelSeparator
            // 
            this.s14SelSeparator.Name = "s14SelSeparator";
            this.s14SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s24Sel
            // 
            this.s24Sel.ActiveItem = false;
            this.s24Sel.AutoSize = false;
            this.s24Sel.HasAssociatedTable = false;
            this.s24Sel.IsRadio = true;
            this.s24Sel.Name = "s24Sel";
            this.s24Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s24Sel.ParamLabel = "S24";
            this.s24Sel.RadioGroupName = "sparamGrp";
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
            // 
            // s24SelSeparator
            // 
            this.s24SelSeparator.Name = "s24SelSeparator";
            this.s24SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s34Sel
            // 
            this.s34Sel.ActiveItem = false;
            this.s34Sel.AutoSize = false;
            this.s34Sel.HasAssociatedTable = false;
            this.s34Sel.IsRadio = true;
            this.s34Sel.Name = "s34Sel";
            this.s34Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s34Sel.ParamLabel = "S34";
            this.s34Sel.RadioGroupName = "sparamGrp";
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
            // 
            // s34SelSeparator
            // 
            this.s34SelSeparator.Name = "s34SelSeparator";
            this.s34SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // s41Sel
            // 
            this.s41Sel.ActiveItem = false;
            this.s41Sel.AutoSize = false;
            this.s41Sel.HasAssociatedTable = false;
            this.s41Sel.IsRadio = true;
            this.s41Sel.Name = "s41Sel";
            this.s41Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s41Sel.ParamLabel = "S41";
            this.s41Sel.RadioGroupName = "sparamGrp";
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
            // 
            // s41SelSeparator
            // 
            this.s41SelSeparator.Name = "s41SelSeparator";
            this.s41SelSeparator.Size = new System.Drawing.Size(163, 6);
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
            this.s42Sel.RadioGroupName = "sparamGrp";
            this.s42Sel.RadioSelected = false;
            this.s42Sel.Rollover = false;
            this.s42Sel.ShowChecked = false;
            this.s42Sel.ShowHasSubMenu = false;
            this.s42Sel.ShowRadio = true;
            this.s42Sel.Size = new System.Drawing.Size(198, 58);
            this.s42Sel.SubMenuName = null;
            this.s42Sel.TableName = null;
            this.s42Sel.Text = "subRMenuItem1";
            this.s42Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s42SelSeparator
            // 
            this.s42SelSeparator.Name = "s42SelSeparator";
            this.s42SelSeparator.Size = new System.Drawing.Size(163, 6);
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
            this.s43Sel.RadioGroupName = "sparamGrp";
            this.s43Sel.RadioSelected = false;
            this.s43Sel.Rollover = false;
            this.s43Sel.ShowChecked = false;
            this.s43Sel.ShowHasSubMenu = false;
            this.s43Sel.ShowRadio = true;
            this.s43Sel.Size = new System.Drawing.Size(198, 58);
            this.s43Sel.SubMenuName = null;
            this.s43Sel.TableName = null;
            this.s43Sel.Text = "subRMenuItem1";
            this.s43Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s43SelSeparator
            // 
            this.s43SelSeparator.Name = "s43SelSeparator";
            this.s43SelSeparator.Size = new System.Drawing.Size(163, 6);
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
            this.s44Sel.RadioGroupName = "sparamGrp";
            this.s44Sel.RadioSelected = false;
            this.s44Sel.Rollover = false;
            this.s44Sel.ShowChecked = false;
            this.s44Sel.ShowHasSubMenu = false;
            this.s44Sel.ShowRadio = true;
            this.s44Sel.Size = new System.Drawing.Size(198, 58);
            this.s44Sel.SubMenuName = null;
            this.s44Sel.TableName = null;
            this.s44Sel.Text = "subRMenuItem1";
            this.s44Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s44SelSeparator
            // 
            this.s44SelSeparator.Name = "s44SelSeparator";
            this.s44SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // CompressionParam4PortMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "CompressionParam4PortMenu";
            this.Name = "CompressionParam4PortMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Single-Mode";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Each item's Name must match a string in the HandleSubClick switch, and each item needs a
        /// case in SetResponse. All twelve items share the radio group "sparamGrp", and the
        /// designer starts s13Sel with RadioSelected set. The strip shows the items in S13, S14,
        /// S23, S24, S31 to S34, S41 to S44 order, which differs from the order of these fields.
        /// </summary>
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
    }
}
