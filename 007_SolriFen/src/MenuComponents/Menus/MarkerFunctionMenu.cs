/*
 * Builds a side menu of marker functions for the active trace. It stacks ten clickable items, two
 * blue captions and several separators in one strip, and sends each click to the active trace's
 * marker collection by matching the item's name. SubscribeEvents must run first: it takes the
 * collection from ActiveTrace, hooks its any-marker-on event and reads the current state once.
 * That state then enables or disables the eight active-marker items. SetFunctionsEnable never
 * touches the two all-markers items, so they stay usable while every marker is off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class MarkerFunctionMenu : BaseMenuControl
    {
        #region WinForms Items
        private SubRMenuItem mkrToStartFunc;
        private System.Windows.Forms.ToolStripSeparator mkrToStartFuncSeparator;
        private SubRMenuItem mkrToStopFunc;
        private System.Windows.Forms.ToolStripSeparator mkrToStopFuncSeparator;
        private SubRMenuItem mkrToCenterFunc;
        private System.Windows.Forms.ToolStripSeparator mkrToCenterFuncSeparator;
        private SubRMenuItem mkrToRefFunc;
        private System.Windows.Forms.ToolStripSeparator mkrToRefFuncSeparator;
        private GroupSeparator activeMrkFuncGrpSeparator;
        private SubRMenuItem allMrkrsOffFunc;
        private System.Windows.Forms.ToolStripSeparator allMrkrsOffFuncSeparator;
        private SubRMenuItem allMrkrsOnFunc;
        private System.Windows.Forms.ToolStripSeparator allMrkrsOnFuncSeparator;
        private MenuLabel actvToXLabel;
        private System.Windows.Forms.ToolStripSeparator actvToXLabelSeparator;
        private MenuLabel xToActvMrkrLabel;
        private System.Windows.Forms.ToolStripSeparator xToActivMrkrLabelSeparator;
        private SubRMenuItem startToMkrFunc;
        private System.Windows.Forms.ToolStripSeparator startToMkrFuncSeparator;
        private GroupSeparator allMrkFunctionsGrpSeparator;
        private GroupSeparator actvMrkrToXGrpSeparator;
        private SubRMenuItem stopToMkrFunc;
        private System.Windows.Forms.ToolStripSeparator stoptoMkrFuncSeparator;
        private SubRMenuItem centerToMkrFunc;
        private System.Windows.Forms.ToolStripSeparator centerToMkrFuncSeparator;
        private SubRMenuItem refToMkrFunc;
        private System.Windows.Forms.ToolStripSeparator refToMkrFuncSeparator;
        #endregion

        #region Private Data
        /// <summary>
        /// Properties that holeds the status of whether any marker is on or not..
        /// </summary>
        private bool AnyMarkerOn
        {
            get { return anyMarkerOn; }
            // Each set, even with an unchanged value, goes straight through SetFunctionsEnable, so
            // the enabled state of the items always matches this flag.
            set
            {
                anyMarkerOn = value;
                SetFunctionsEnable(anyMarkerOn);
            }
        }
        /// <summary>
        /// Collection of all the markers available for selected active trace.
        /// </summary>
        private IMarkerCollection MarkerCollection
        {
            get
            {
                return mrkrCollection;
            }
            set
            {
                mrkrCollection = value;
            }
        }
        #endregion
        

        #region members

        /// <summary>
        /// holds collection of markers..
        /// </summary>
        private IMarkerCollection mrkrCollection = null;

        /// <summary>
        /// holds whether any marker is on..
        /// </summary>
        private bool anyMarkerOn = false;

        #endregion members

        /// <summary>
        /// Enables Disables all marker functions.
        /// </summary>
        /// <param name="enable"></param>
        private void SetFunctionsEnable(bool enable)
        {
            // Only the eight items that act on or from the active marker are listed.
            // allMrkrsOnFunc and allMrkrsOffFunc are left enabled so markers can still be turned
            // on when none are on.
            mkrToRefFunc.Enabled = enable;
            mkrToStartFunc.Enabled = enable;
            mkrToStopFunc.Enabled = enable;
            mkrToCenterFunc.Enabled = enable;
            startToMkrFunc.Enabled = enable;
            stopToMkrFunc.Enabled = enable;
            centerToMkrFunc.Enabled = enable;
            refToMkrFunc.Enabled = enable;
        }
        #region Initialize and Dispose
        /// <summary>
        /// Constructor
        /// </summary>
        public MarkerFunctionMenu()
        {
            InitializeComponent();
            // These repeat the ParamLabel values that InitializeComponent has just assigned to the
            // same two items.
            allMrkrsOffFunc.ParamLabel = "All Markers Off";
            allMrkrsOnFunc.ParamLabel = "All Markers On";
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            //*********************comp init*********************
            #region Component Initialization

            mkrToStartFunc = new SubRMenuItem();
            mkrToStartFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            mkrToStopFunc = new SubRMenuItem();
            mkrToStopFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            mkrToCenterFunc = new SubRMenuItem();
            mkrToCenterFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            mkrToRefFunc = new SubRMenuItem();
            mkrToRefFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            activeMrkFuncGrpSeparator = new GroupSeparator();
            allMrkrsOffFunc = new SubRMenuItem();
            allMrkrsOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            allMrkrsOnFunc = new SubRMenuItem();
            allMrkrsOnFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            actvToXLabel = new MenuLabel();
            actvToXLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            xToActvMrkrLabel = new MenuLabel();
            xToActivMrkrLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            startToMkrFunc = new SubRMenuItem();
            startToMkrFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            allMrkFunctionsGrpSeparator = new GroupSeparator();
            actvMrkrToXGrpSeparator = new GroupSeparator();
            stopToMkrFunc = new SubRMenuItem();
            stoptoMkrFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            centerToMkrFunc = new SubRMenuItem();
            centerToMkrFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            refToMkrFunc = new SubRMenuItem();
            refToMkrFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            rMenuStrip.SuspendLayout();
            scrollablePanel1.SuspendLayout();
            this.SuspendLayout();

            #endregion Component Initialization
            //*********************comp init*********************

            //*********************menu title strip*********************
            #region menuTitleStrip
            menuTitleStrip.MenuTitle = "Mkr Functions";
            menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            #endregion menuTitleStrip

            //*********************main stripe*********************
            #region rMenuStripe
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allMrkrsOffFunc,
            this.allMrkrsOffFuncSeparator,
            this.allMrkrsOnFunc,
            this.allMrkrsOnFuncSeparator,
            this.allMrkFunctionsGrpSeparator,
            this.actvToXLabel,
            this.actvToXLabelSeparator,
            this.mkrToStartFunc,
            this.mkrToStartFuncSeparator,
            this.mkrToStopFunc,
            this.mkrToStopFuncSeparator,
            this.mkrToCenterFunc,
            this.mkrToCenterFuncSeparator,
            this.mkrToRefFunc,
            this.mkrToRefFuncSeparator,
            this.actvMrkrToXGrpSeparator,
            this.xToActvMrkrLabel,
            this.xToActivMrkrLabelSeparator,
            this.startToMkrFunc,
            this.startToMkrFuncSeparator,
            this.stopToMkrFunc,
            this.stoptoMkrFuncSeparator,
            this.centerToMkrFunc,
            this.centerToMkrFuncSeparator,
            this.refToMkrFunc,
            this.refToMkrFuncSeparator,
            this.activeMrkFuncGrpSeparator
            });
            this.rMenuStrip.Size = new System.Drawing.Size(182, 746);
            #endregion rMenuStripe

            //*********************return strip*********************
            #region return strip
            menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            #endregion return strip

            //*********************Content Panel*********************
            #region Persistence Panel content sizing
            scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            #endregion Persistence Panel content sizing

            //*********************Individual Components*********************
            #region mkrToStartFunc
            this.mkrToStartFunc.ActiveItem = false;
            this.mkrToStartFunc.AutoSize = false;
            this.mkrToStartFunc.HasAssociatedTable = false;
            this.mkrToStartFunc.Name = "mkrToStartFunc";
            this.mkrToStartFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mkrToStartFunc.ParamLabel = "Actv Mkr-->Start";
            this.mkrToStartFunc.RadioGroupName = null;
            this.mkrToStartFunc.RadioSelected = false;
            this.mkrToStartFunc.Rollover = false;
            this.mkrToStartFunc.ShowChecked = false;
            this.mkrToStartFunc.ShowHasSubMenu = false;
            this.mkrToStartFunc.Size = new System.Drawing.Size(198, 58);
            this.mkrToStartFunc.SubMenuName = null;
            this.mkrToStartFunc.TableName = null;
            this.mkrToStartFunc.Text = "Actv Mkr-->Start";
            this.mkrToStartFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mkrToStartFunc.ToolTipText = "Set the value of the active marker on the active trace to that of the start range" +
                ".";
            // 
            // mkrToStartFuncSeparator
            // 
            this.mkrToStartFuncSeparator.Name = "mkrToStartFuncSeparator";
            this.mkrToStartFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion mkrToStartFunc
            #region mkrToStopFunc
            // 
            // mkrToStopFunc
            // 
            this.mkrToStopFunc.ActiveItem = false;
            this.mkrToStopFunc.AutoSize = false;
            this.mkrToStopFunc.HasAssociatedTable = false;
            this.mkrToStopFunc.Name = "mkrToStopFunc";
            this.mkrToStopFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mkrToStopFunc.ParamLabel = "Actv Mkr-->Stop";
            this.mkrToStopFunc.RadioGroupName = null;
            this.mkrToStopFunc.RadioSelected = false;
            this.mkrToStopFunc.Rollover = false;
            this.mkrToStopFunc.ShowChecked = false;
            this.mkrToStopFunc.ShowHasSubMenu = false;
            this.mkrToStopFunc.Size = new System.Drawing.Size(198, 58);
            this.mkrToStopFunc.SubMenuName = null;
            this.mkrToStopFunc.TableName = null;
            this.mkrToStopFunc.Text = "Actv Mkr-->Stop";
            this.mkrToStopFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mkrToStopFunc.ToolTipText = "Set the value of the active marker on the active trace to that of the stop range." +
                "";
            // 
            // mkrToStopFuncSeparator
            // 
            this.mkrToStopFuncSeparator.Name = "mkrToStopFuncSeparator";
            this.mkrToStopFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion mkrToStopFunc
            #region mkrToCenterFunc
            // 
            // mkrToCenterFunc
            // 
            this.mkrToCenterFunc.ActiveItem = false;
            this.mkrToCenterFunc.AutoSize = false;
            this.mkrToCenterFunc.HasAssociatedTable = false;
            this.mkrToCenterFunc.Name = "mkrToCenterFunc";
            this.mkrToCenterFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mkrToCenterFunc.ParamLabel = "Actv Mkr-->Center";
            this.mkrToCenterFunc.RadioGroupName = null;
            this.mkrToCenterFunc.RadioSelected = false;
            this.mkrToCenterFunc.Rollover = false;
            this.mkrToCenterFunc.ShowChecked = false;
            this.mkrToCenterFunc.ShowHasSubMenu = false;
            this.mkrToCenterFunc.Size = new System.Drawing.Size(198, 58);
            this.mkrToCenterFunc.SubMenuName = null;
            this.mkrToCenterFunc.TableName = null;
            this.mkrToCenterFunc.Text = "Actv Mkr-->Center";
            this.mkrToCenterFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mkrToCenterFunc.ToolTipText = "Set the value of the active marker on the active trace to that of the center rang" +
                "e.";
            // 
            // mkrToCenterFuncSeparator
            // 
            this.mkrToCenterFuncSeparator.Name = "mkrToCenterFuncSeparator";
            this.mkrToCenterFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion mkrToCenterFunc
            #region mkrToRefFunc
            // 
            // mkrToRefFunc
            // 
            this.mkrToRefFunc.ActiveItem = false;
            this.mkrToRefFunc.AutoSize = false;
            this.mkrToRefFunc.HasAssociatedTable = false;
            this.mkrToRefFunc.Name = "mkrToRefFunc";
            this.mkrToRefFunc.NeedRedraw = true;
            this.mkrToRefFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mkrToRefFunc.ParamLabel = "Actv Mkr-->Ref. Mkr";
            this.mkrToRefFunc.RadioGroupName = null;
            this.mkrToRefFunc.RadioSelected = false;
            this.mkrToRefFunc.Rollover = false;
            this.mkrToRefFunc.ShowChecked = false;
            this.mkrToRefFunc.ShowHasSubMenu = false;
            this.mkrToRefFunc.Size = new System.Drawing.Size(198, 58);
            this.mkrToRefFunc.SubMenuName = null;
            this.mkrToRefFunc.TableName = null;
            this.mkrToRefFunc.Text = "Actv Mkr-->Ref. Mkr";
            this.mkrToRefFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mkrToRefFunc.ToolTipText = "Set the value of the active marker on the active trace to that of the reference m" +
                "arker.";
            // 
            // mkrToRefFuncSeparator
            // 
            this.mkrToRefFuncSeparator.Name = "mkrToRefFuncSeparator";
            this.mkrToRefFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion mkrToRefFunc
            #region active mot function group separator
            this.activeMrkFuncGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.activeMrkFuncGrpSeparator.Name = "activeMrkFuncGrpSeparator";
            this.activeMrkFuncGrpSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion active mot function group separator

            #region allMrkrsOffFunc
            // 
            // allMrkrsOffFunc
            // 
            this.allMrkrsOffFunc.ActiveItem = false;
            this.allMrkrsOffFunc.AutoSize = false;
            this.allMrkrsOffFunc.HasAssociatedTable = false;
            this.allMrkrsOffFunc.Name = "allMrkrsOffFunc";
            this.allMrkrsOffFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMrkrsOffFunc.ParamLabel = "All Markers Off";
            this.allMrkrsOffFunc.RadioGroupName = null;
            this.allMrkrsOffFunc.RadioSelected = false;
            this.allMrkrsOffFunc.Rollover = false;
            this.allMrkrsOffFunc.ShowChecked = false;
            this.allMrkrsOffFunc.ShowHasSubMenu = false;
            this.allMrkrsOffFunc.Size = new System.Drawing.Size(198, 58);
            this.allMrkrsOffFunc.SubMenuName = null;
            this.allMrkrsOffFunc.TableName = null;
            this.allMrkrsOffFunc.Text = "All Markers Off";
            this.allMrkrsOffFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

            // 
            // allMrkrsOffFuncSeparator
            // 
            this.allMrkrsOffFuncSeparator.Name = "allMrkrsOffFuncSeparator";
            this.allMrkrsOffFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion allMrkrsOffFunc
            #region allMrkrsOnFunc
            // 
            // allMrkrsOnFunc
            // 
            this.allMrkrsOnFunc.ActiveItem = false;
            this.allMrkrsOnFunc.AutoSize = false;
            this.allMrkrsOnFunc.HasAssociatedTable = false;
            this.allMrkrsOnFunc.Name = "allMrkrsOnFunc";
            this.allMrkrsOnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMrkrsOnFunc.ParamLabel = "All Markers On";
            this.allMrkrsOnFunc.RadioGroupName = null;
            this.allMrkrsOnFunc.RadioSelected = false;
            this.allMrkrsOnFunc.Rollover = false;
            this.allMrkrsOnFunc.ShowChecked = false;
            this.allMrkrsOnFunc.ShowHasSubMenu = false;
            this.allMrkrsOnFunc.Size = new System.Drawing.Size(198, 58);
            this.allMrkrsOnFunc.SubMenuName = null;
            this.allMrkrsOnFunc.TableName = null;
            this.allMrkrsOnFunc.Text = "All Markers On";
            this.allMrkrsOnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // allMrkrsOnFuncSeparator
            // 
            this.allMrkrsOnFuncSeparator.Name = "allMrkrsOnFuncSeparator";
            this.allMrkrsOnFuncSeparator.Size = new System.Drawing.Size(180, 6);

            #endregion allMrkrsOnFunc
            #region actvToXSeparatorLabel
            // 
            // actvToXLabel
            // 
            this.actvToXLabel.AutoSize = false;
            this.actvToXLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.actvToXLabel.ForeColor = System.Drawing.Color.Blue;
            this.actvToXLabel.Name = "actvToXLabel";
            this.actvToXLabel.ParamLabel = "---Mkr = X value---";
            this.actvToXLabel.Size = new System.Drawing.Size(196, 19);
            this.actvToXLabel.Text = "---Mkr = X value---";
            this.actvToXLabel.ToolTipText = "Set the positional value of the active marker on the active trace to the value of" +
                " the start/stop/center/reference mrkr. ";
            // 
            // actvToXLabelSeparator
            // 
            this.actvToXLabelSeparator.Name = "actvToXLabelSeparator";
            this.actvToXLabelSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion actvToXSeparatorLabel

            #region xToActivMarkerLabel
            // 
            // xToActvMrkrLabel
            // 
            this.xToActvMrkrLabel.AutoSize = false;
            this.xToActvMrkrLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xToActvMrkrLabel.ForeColor = System.Drawing.Color.Blue;
            this.xToActvMrkrLabel.Name = "xToActvMrkrLabel";
            this.xToActvMrkrLabel.ParamLabel = "---X = Mkr Value---";
            this.xToActvMrkrLabel.Size = new System.Drawing.Size(196, 19);
            this.xToActvMrkrLabel.ToolTipText = "Set the positional value of the start/stop/center/reference line to that of the " +
                "active marker on the active trace.";
            // 
            // xToActivMrkrLabelSeparator
            // 
            this.xToActivMrkrLabelSeparator.Name = "xToActivMrkrLabelSeparator";
            this.xToActivMrkrLabelSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion xToActivMarkerLabel

            #region startToMkrFunc
            // 
            // startToMkrFunc
            // 
            this.startToMkrFunc.ActiveItem = false;
            this.startToMkrFunc.AutoSize = false;
            this.startToMkrFunc.HasAssociatedTable = false;
            this.startToMkrFunc.Name = "startToMkrFunc";
            this.startToMkrFunc.NeedRedraw = true;
            this.startToMkrFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startToMkrFunc.ParamLabel = "Start-->Actv Mkr";
            this.startToMkrFunc.RadioGroupName = null;
            this.startToMkrFunc.RadioSelected = false;
            this.startToMkrFunc.Rollover = false;
            this.startToMkrFunc.ShowChecked = false;
            this.startToMkrFunc.ShowHasSubMenu = false;
            this.startToMkrFunc.Size = new System.Drawing.Size(198, 58);
            this.startToMkrFunc.SubMenuName = null;
            this.startToMkrFunc.TableName = null;
            this.startToMkrFunc.Text = "Start-->Actv Mkr";
            this.startToMkrFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startToMkrFunc.ToolTipText = "Set the start frequency to the value of active marker on active trace.";
            // 
            // startToMkrFuncSeparator
            // 
            this.startToMkrFuncSeparator.Name = "startToMkrFuncSeparator";
            this.startToMkrFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion startToMkrFunc

            #region functionSeparators
            this.allMrkFunctionsGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.allMrkFunctionsGrpSeparator.Name = "allMrkFunctionsGrpSeparator";
            this.allMrkFunctionsGrpSeparator.Size = new System.Drawing.Size(180, 6);

            this.actvMrkrToXGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.actvMrkrToXGrpSeparator.Name = "actvMrkrToXGrpSeparator";
            this.actvMrkrToXGrpSeparator.Size = new System.Drawing.Size(180, 6);

            #endregion functionSeparators

            #region stopToMkrFunc
            // 
            // stopToMkrFunc
            // 
            this.stopToMkrFunc.ActiveItem = false;
            this.stopToMkrFunc.AutoSize = false;
            this.stopToMkrFunc.HasAssociatedTable = false;
            this.stopToMkrFunc.Name = "stopToMkrFunc";
            this.stopToMkrFunc.NeedRedraw = true;
            this.stopToMkrFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopToMkrFunc.ParamLabel = "Stop-->Actv Mkr";
            this.stopToMkrFunc.RadioGroupName = null;
            this.stopToMkrFunc.RadioSelected = false;
            this.stopToMkrFunc.Rollover = false;
            this.stopToMkrFunc.ShowChecked = false;
            this.stopToMkrFunc.ShowHasSubMenu = false;
            this.stopToMkrFunc.Size = new System.Drawing.Size(198, 58);
            this.stopToMkrFunc.SubMenuName = null;
            this.stopToMkrFunc.TableName = null;
            this.stopToMkrFunc.Text = "Stop-->Actv Mkr";
            this.stopToMkrFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopToMkrFunc.ToolTipText = "Set the stop frequency to the value of active marker on active trace.";
            // 
            // stoptoMkrFuncSeparator
            // 
            this.stoptoMkrFuncSeparator.Name = "stoptoMkrFuncSeparator";
            this.stoptoMkrFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion stopToMkrFunc

            #region centerToMkrFunc
            // 
            // centerToMkrFunc
            // 
            this.centerToMkrFunc.ActiveItem = false;
            this.centerToMkrFunc.AutoSize = false;
            this.centerToMkrFunc.HasAssociatedTable = false;
            this.centerToMkrFunc.Name = "centerToMkrFunc";
            this.centerToMkrFunc.NeedRedraw = true;
            this.centerToMkrFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.centerToMkrFunc.ParamLabel = "Center-->Actv Mkr";
            this.centerToMkrFunc.RadioGroupName = null;
            this.centerToMkrFunc.RadioSelected = false;
            this.centerToMkrFunc.Rollover = false;
            this.centerToMkrFunc.ShowChecked = false;
            this.centerToMkrFunc.ShowHasSubMenu = false;
            this.centerToMkrFunc.Size = new System.Drawing.Size(198, 58);
            this.centerToMkrFunc.SubMenuName = null;
            this.centerToMkrFunc.TableName = null;
            this.centerToMkrFunc.Text = "subRMenuItem1";
            this.centerToMkrFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.centerToMkrFunc.ToolTipText = "Set the center frequency to the value of active marker on active trace.";
            // 
            // centerToMkrFuncSeparator
            // 
            this.centerToMkrFuncSeparator.Name = "centerToMkrFuncSeparator";
            this.centerToMkrFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion centerToMkrFunc

            #region refToMkrFunc
            // 
            // refToMkrFunc
            // 
            this.refToMkrFunc.ActiveItem = false;
            this.refToMkrFunc.AutoSize = false;
            this.refToMkrFunc.HasAssociatedTable = false;
            this.refToMkrFunc.Name = "refToMkrFunc";
            this.refToMkrFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refToMkrFunc.ParamLabel = "Ref. Val.-->Actv Mkr";
            this.refToMkrFunc.RadioGroupName = null;
            this.refToMkrFunc.RadioSelected = false;
            this.refToMkrFunc.Rollover = false;
            this.refToMkrFunc.ShowChecked = false;
            this.refToMkrFunc.ShowHasSubMenu = false;
            this.refToMkrFunc.Size = new System.Drawing.Size(198, 58);
            this.refToMkrFunc.SubMenuName = null;
            this.refToMkrFunc.TableName = null;
            this.refToMkrFunc.Text = "subRMenuItem1";
            this.refToMkrFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refToMkrFunc.ToolTipText = "Set value of reference line to the value of active marker on active trace.";
            // 
            // refToMkrFuncSeparator
            // 
            this.refToMkrFuncSeparator.Name = "refToMkrFuncSeparator";
            this.refToMkrFuncSeparator.Size = new System.Drawing.Size(180, 6);
            #endregion refToMkrFunc



            #region Control Sizing and Placement
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            MenuName = "MarkerFunctionMenu";
            this.Name = "MarkerFunctionMenu";
            this.Size = new System.Drawing.Size(200, 638);
            Title = "Mkr Functions";
            rMenuStrip.ResumeLayout(false);
            scrollablePanel1.ResumeLayout(false);
            scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
            #endregion Control Sizing and Placement
        }
        #endregion Initialize and Dispose

        #region Event Handling and Subscriptions
        /// <summary>
        /// Dispatch goes by item.Name, so each case string must equal the Name set in
        /// InitializeComponent. A name that matches no case does nothing, because there is no
        /// default. For example, clicking the item named "startToMkrFunc" calls SetStartToMarkerVal
        /// on the active marker.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is SubRMenuItem)
            {
                // MarkerCollection is null until SubscribeEvents has run. Any exception from that
                // or from the marker calls is written to the console and goes no further.
                try
                {
                    switch (item.Name)
                    {
                        case "mkrToCenterFunc":
                            MarkerCollection.ActiveMarker.MarkerToCenter();
                            break;
                        case "mkrToStartFunc":
                            MarkerCollection.ActiveMarker.MarkerToStart();
                            break;
                        case "mkrToStopFunc":
                            MarkerCollection.ActiveMarker.MarkerToStop();
                            break;
                        case "mkrToRefFunc":
                            MarkerCollection.ActiveMarker.MarkerToRef();
                            break;
                        case "centerToMkrFunc":
                            MarkerCollection.ActiveMarker.SetCenterToMarkerVal();
                            break;
                        case "startToMkrFunc":
                            MarkerCollection.ActiveMarker.SetStartToMarkerVal();
                            break;
                        case "stopToMkrFunc":
                            MarkerCollection.ActiveMarker.SetStopToMarkerVal();
                            break;
                        case "refToMkrFunc":
                            MarkerCollection.ActiveMarker.SetRefValueToMarkerVal();
                            break;
                        case "allMrkrsOnFunc":
                            MarkerCollection.SetAllMarkerOnOrOff(true);
                            break;
                        case "allMrkrsOffFunc":
                            MarkerCollection.SetAllMarkerOnOrOff(false);
                            break;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                finally
                {
                    // Set in finally, so a commit is flagged after every SubRMenuItem click,
                    // including one that threw or matched no case.
                    SendCommit = true;
                }
            }
        }
        /// <summary>
        /// Assigning through the property, not the field, also updates which items are enabled.
        /// </summary>
        protected override void updateLocalVariables()
        {
            AnyMarkerOn = MarkerCollection.IsAnyMarkerOn;
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The collection is reloaded on both subscribe and unsubscribe. Unsubscribing
            // therefore detaches from whatever collection ActiveTrace holds at that moment.
            MarkerCollection = ActiveTrace.MarkerCollection;

            if (subscribe)
            {
                MarkerCollection.IsAnyMarkerOnChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
                // Runs after the handler is attached, so the items reflect the current marker
                // state without waiting for the first change event.
                updateLocalVariables();
            }
            else
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method.
                MarkerCollection.IsAnyMarkerOnChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MarkerCollection_IsAnyMarkerOnChangeEvent);
            }
        }

        private void MarkerCollection_IsAnyMarkerOnChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // The event's ParamValue is taken as the new any-marker-on state and drives item
            // enabling through the property setter.
            AnyMarkerOn = e.ParamValue;
        }

        #endregion Event Handling and Subscriptions
    }
}
