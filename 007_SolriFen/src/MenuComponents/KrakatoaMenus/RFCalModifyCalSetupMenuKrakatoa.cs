/*
 * Shows a cal setup menu with two selection items that display the current cal method and line
 * type as text, plus an "Edit Cal Params" item that opens a setup table. Setting CalType,
 * CalMethod or LineType through the overridden properties first stores the value in the base
 * class, then refreshes the matching label or the shared CalMenuType. CalMenuType is kept in a
 * static field, so every instance reads and writes one value, and the last cal type decoded by any
 * instance decides which dialog the edit item opens. When events are subscribed,
 * updateLocalVariables decodes the current cal type again so the shared value matches this menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTier;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// The RFCalModifyCalSetupMenu is the menu through which the user sees the cal method and line type
	/// and edits cal setup parameters.
	/// </summary>
	public class RFCalModifyCalSetupMenuKrakatoa : BaseRFCal
	{
        // static to make all RFCalModifyCalSetupMenu objects share
        // the same settings
        static GUIEnum.CalPerformMenuType calTypeByPort;

        /// <summary>
        /// Separators sit below each visible group in the strip order set by InitializeComponent:
        /// cal method, line type, then the edit item.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator lineTypeSubSeparator;
        private System.Windows.Forms.ToolStripSeparator calMethodSubSeparator;
        /// <summary>
        /// Its Click handler opens the cal parameter table picked from the shared CalMenuType.
        /// </summary>
        private SubRMenuItem editCalParamsFunc;
        private System.Windows.Forms.ToolStripSeparator editCalParamsFuncSeparator;
        /// <summary>
        /// The two Sub items open the submenus named in InitializeComponent and show the current
        /// choice as their Selection text; the setters below keep that text in step.
        /// </summary>
        private SelectionRMenuItem lineTypeSub;
        private SelectionRMenuItem calMethodSub;
        /// <summary>
        /// The NoSelection items are plain labels with no submenu, and the constructor hides them.
        /// </summary>
        private SelectionRMenuItem calMethodNoSelection;
        private SelectionRMenuItem lineTypeNoSelection;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
        public RFCalModifyCalSetupMenuKrakatoa()
		{
            // Every menu item is created inside InitializeComponent, so it must run before any
            // item is touched below, or those fields are still null.
            InitializeComponent();

            MenuType = GUIEnum.CalPerformMenuType.None;

            // note that we're hiding the calMethod non-selection
            calMethodSub.Visible = true;
            // Only one item per parameter is shown: the Sub item, which has a submenu. The
            // matching NoSelection item sits next to it in the strip but stays hidden.
            calMethodNoSelection.Visible = false;

            lineTypeNoSelection.Visible = false;
            lineTypeSub.Visible = true;
		}

        #region Properties
        protected override AC_MiddleTierPublic.MTEnum.CalType CalType
        {
            get { return base.CalType; }
            set
            {
                // The guard skips decoding when the same cal type is set again, so the shared
                // CalMenuType is not refreshed then; updateLocalVariables covers that by decoding
                // directly.
                if (base.CalType != value)
                {
                    base.CalType = value;
                    DecodeCalByMenuType(value);
                }
            }
        }

        protected override AC_MiddleTierPublic.MTEnum.CalMethod CalMethod
        {
            get { return base.CalMethod; }
            set
            {
                // The base value is stored first, then the switch only changes the displayed
                // label.
                base.CalMethod = value;

                switch (value)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLT:
                        // The label depends on the instrument model. For example, SOLT reads "SOL"
                        // on the 4-port model, "SOLT" on the 3-port model, and "SOLT/SOLR" on any
                        // other model.
                        if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NIVNAmdl4Ports)
                            calMethodSub.Selection = "SOL";
                        else if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NIVNAmdl3Ports)
                            calMethodSub.Selection = "SOLT";
                        else
                            calMethodSub.Selection = "SOLT/SOLR";
                        break;
                    // SOLR shows the same combined text as SOLT on models that are neither 3-port
                    // nor 4-port, whatever the model.
                    case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLR:
                        calMethodSub.Selection = "SOLT/SOLR";
                        break;
                    // For SSLT, the 3-port model and any other model that is not 4-port both get
                    // "SSLT"; only the 4-port model drops the trailing "T".
                    case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSLT:
                        if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NIVNAmdl4Ports)
                            calMethodSub.Selection = "SSL";
                        else
                            calMethodSub.Selection = "SSLT";
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSST:
                        if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NIVNAmdl4Ports)
                            calMethodSub.Selection = "SSS";
                        else
                            calMethodSub.Selection = "SSST";
                        break;
                    // LRL and LRM fall through to a single shared label.
                    case AC_MiddleTierPublic.MTEnum.CalMethod.LRL:
                    case AC_MiddleTierPublic.MTEnum.CalMethod.LRM:
                        calMethodSub.Selection = "LRL/LRM";
                        break;
                    // Any other method shows "SOL" on the 4-port model and "SOLT/R" otherwise;
                    // this text differs from the "SOLT/SOLR" used in the SOLT case.
                    default:
                        if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NIVNAmdl4Ports)
                            calMethodSub.Selection = "SOL";
                        else
                            calMethodSub.Selection = "SOLT/R";
                        break;
                }
            }
        }

        protected override AC_MiddleTierPublic.MTEnum.LineType LineType
        {
            get { return base.LineType; }
            set
            {
                // As with CalMethod, the base value is always stored, and only the label follows
                // from the switch.
                base.LineType = value;

                switch(value)
                {
                    case AC_MiddleTierPublic.MTEnum.LineType.Coax: lineTypeSub.Selection = "Coaxial";
                        break;
                    case AC_MiddleTierPublic.MTEnum.LineType.NonCoaxial_NonWaveguide: 
                        lineTypeSub.Selection = "Non-Dispersive";
                        break;
                    case AC_MiddleTierPublic.MTEnum.LineType.Microstrip: 
                        lineTypeSub.Selection = "Microstrip";
                        break;
                    case AC_MiddleTierPublic.MTEnum.LineType.Waveguide: 
                        lineTypeSub.Selection = "Waveguide";
                        break;
                    // Unlisted line types show "Coaxial", which is also the designer's initial
                    // Selection.
                    default: lineTypeSub.Selection = "Coaxial";
                        break;
                }
            }
        }
        #endregion Properties

        #region protected methods
        /// <summary>
        /// Set all local variables to values retrieved from the channel settings class
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Runs the decode even when CalType has not changed, which the CalType setter would
            // skip. This matters because the static CalMenuType may have been changed by another
            // instance.
            DecodeCalByMenuType(CalType);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first, so the refresh below reads CalType after the base
            // has done its own setup.
            base.SubscribeEvents(subscribe);
            if (subscribe == true)
            {
                // current objects that need to be subscribed to the updates
                updateLocalVariables();
            }
            else
            {
                // current objects that need to be unsubscribed from the updates
            }
        }
        #endregion protected methods

        #region Private Methods
        /// <summary>
        /// The CalMenuType determines which table the connect the cal's wizard to.
        /// Usually this is a one port cal, full two port cal, full three port cal, or full four port cal.
        /// </summary>
        protected GUIEnum.CalPerformMenuType CalMenuType
        {
            // Shared by all instances through the static field; until some decode assigns it, it
            // holds the enum's default value.
            get { return RFCalModifyCalSetupMenuKrakatoa.calTypeByPort; }
            set
            {
                // Writing only when the value differs has the same result as always writing,
                // because nothing else happens on change.
                if (RFCalModifyCalSetupMenuKrakatoa.calTypeByPort != value)
                {
                    RFCalModifyCalSetupMenuKrakatoa.calTypeByPort = value;
                }
            }
        }


        /// <summary>
        /// Sets the CalMenuType that belongs to the given cal type.
        /// </summary>
        /// <param name="type">The cal type to decode</param>
        private void DecodeCalByMenuType(AC_MiddleTierPublic.MTEnum.CalType type)
        {
            // decode the cal type / menu type 
            switch(type)
            {
                // Cal types not listed in any case leave CalMenuType at its previous value, which
                // may have been set by another instance.
                case AC_MiddleTierPublic.MTEnum.CalType.TRCNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.RCalNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.EETrlRprNorm:
                    CalMenuType = GUIEnum.CalPerformMenuType.Response;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.OnePortNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.GeneralOnePortNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.EEOnePortWithIsoMeasNorm:
                    CalMenuType = GUIEnum.CalPerformMenuType.FullOnePort;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.TNA:
                case AC_MiddleTierPublic.MTEnum.CalType.TMS:
                case AC_MiddleTierPublic.MTEnum.CalType.SANT:
                    CalMenuType = GUIEnum.CalPerformMenuType.TFR;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortIsoReducNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.LRLLRMNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.EETwoPortWithIsoMeasNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.OnePathTwoPortNorm:
                    CalMenuType = GUIEnum.CalPerformMenuType.FullTwoPort;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.ThreePortNorm:
                case AC_MiddleTierPublic.MTEnum.CalType.ThreePortIsoReducNorm:
                    CalMenuType = GUIEnum.CalPerformMenuType.FullThreePort;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.FourPortNorm:
                    CalMenuType = GUIEnum.CalPerformMenuType.FullFourPort;
                    break;
            }
        }

        /// <summary>
        /// Gets the one port response dialog that matches the line type.
        /// </summary>
        private string GetCorrectOnePortResponseDialog()
        {
            string dialogName = "";
            // Coax and non-dispersive lines share the coax dialog, and any unlisted line type also
            // falls back to it.
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonCoaxial_NonWaveguide:
                    dialogName = "OnePortRespCoaxDialog";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    dialogName = "OnePortRespMcrstrpDialog";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    dialogName = "OnePortRespWvgdDialog";
                    break;
                default:
                    dialogName = "OnePortRespCoaxDialog";
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// Gets the two port response dialog that matches the line type.
        /// </summary>
        private string GetCorrectTwoPortResponseDialog()
        {
            string dialogName = "";
            // Uses the same line-type mapping as the one-port lookup, only with two-port dialog
            // names.
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonCoaxial_NonWaveguide:
                    dialogName = "TwoPortRespCoaxDialog";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    dialogName = "TwoPortRespMcrstrpDialog";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    dialogName = "TwoPortRespWvgdDialog";
                    break;
                default:
                    dialogName = "TwoPortRespCoaxDialog";
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// Gets the one path two port dialog that matches the line type and cal method.
        /// </summary>
        private string GetCorrectOnePathTwoPortDialog()
        {
            string dialogName = "";
            // This is a two-level lookup: line type first, then cal method. For example,
            // Microstrip with SSST gives "OnePthTwoPrtSSSMcrstrpDialog", and Microstrip with SOLR
            // gives "OnePthTwoPrtSOLXMcrstrpDialog".
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonCoaxial_NonWaveguide:
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLT:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLR:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSLT:
                            dialogName = "OnePthTwoPrtSOLXCoaxDialog";
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSST:
                            dialogName = "OnePthTwoPrtSSSCoaxDialog";
                            break;
                        // For a method not listed, such as LRL, this returns the coax SOLX name.
                        default:
                            dialogName = "OnePthTwoPrtSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLT:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLR:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSLT:
                            dialogName = "OnePthTwoPrtSOLXMcrstrpDialog";
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSST:
                            dialogName = "OnePthTwoPrtSSSMcrstrpDialog";
                            break;
                        default:
                            // Here the method default returns the coax SOLX name, not a microstrip
                            // one; for example, Microstrip with LRL gives
                            // "OnePthTwoPrtSOLXCoaxDialog".
                            dialogName = "OnePthTwoPrtSOLXCoaxDialog";
                            break;
                    }
                    break;
                // A line type outside these three cases matches no branch, so the initial value of
                // dialogName is returned unchanged.
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLT:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLR:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSLT:
                            dialogName = "OnePthTwoPrtSOLXWvgdDialog";
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSST:
                            dialogName = "OnePthTwoPrtSSSWvgdDialog";
                            break;
                        default:
                            dialogName = "OnePthTwoPrtSOLXCoaxDialog";
                            break;
                    }
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// Gets the two port reflection dialog that matches the line type and cal method.
        /// </summary>
        private string GetCorrectTwoPortReflectionDialog()
        {
            string dialogName = "";
            // Same two-level lookup as the one-path method, with reflection dialog names. For
            // example, Waveguide with SSLT gives "TwoPortReflSOLXWvgdDialog", and Waveguide with
            // LRM gives "TwoPortReflSOLXCoaxDialog".
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonCoaxial_NonWaveguide:
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLT:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLR:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSLT:
                            dialogName = "TwoPortReflSOLXCoaxDialog";
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSST:
                            dialogName = "TwoPortReflSSSCoaxDialog";
                            break;
                        default:
                            dialogName = "TwoPortReflSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLT:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLR:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSLT:
                            dialogName = "TwoPortReflSOLXMcrstrpDialog";
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSST:
                            dialogName = "TwoPortReflSSSMcrstrpDialog";
                            break;
                        default:
                            dialogName = "TwoPortReflSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLT:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SOLR:
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSLT:
                            dialogName = "TwoPortReflSOLXWvgdDialog";
                            break;
                        case AC_MiddleTierPublic.MTEnum.CalMethod.Normalization_SSST:
                            dialogName = "TwoPortReflSSSWvgdDialog";
                            break;
                        default:
                            dialogName = "TwoPortReflSOLXCoaxDialog";
                            break;
                    }
                    // As in the one-path lookup, an unlisted line type leaves dialogName at its
                    // initial value.
                    break;
            }
            return dialogName;
        }
        #endregion Private Methods

        #region Button Events
        /// <summary>
        /// When the edit cal params button was pushed, change the main display to the correct
        /// cal setup table.
        /// </summary>
        /// <param name="sender">sending control</param>
        /// <param name="e">event info</param>
        private void editCalParamsFunc_Click(object sender, System.EventArgs e)
        {
            string dialogName = "";
            // The dialog is chosen from the static CalMenuType, so it reflects the last cal type
            // decoded by any instance, not only by this one.
            dialogName = GetCorrectDialogName(CalMenuType);
         
            // The chosen name is passed on to switch the main table display.
            TableDialogController.ChangeDialog(dialogName);
        }
        #endregion Button Events

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when called from Dispose(), not from a finalizer,
            // and only if the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal runs last, after this class has released what it owns.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lineTypeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calMethodSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editCalParamsFunc = new SubRMenuItem();
            this.editCalParamsFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineTypeSub = new SelectionRMenuItem();
            this.calMethodSub = new SelectionRMenuItem();
            this.calMethodNoSelection = new SelectionRMenuItem();
            this.lineTypeNoSelection = new SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Cal Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calMethodNoSelection,
            this.calMethodSub,
            this.calMethodSubSeparator,
            this.lineTypeNoSelection,
            this.lineTypeSub,
            this.lineTypeSubSeparator,
            this.editCalParamsFunc,
            this.editCalParamsFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 325);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // lineTypeSubSeparator
            // 
            this.lineTypeSubSeparator.Name = "lineTypeSubSeparator";
            this.lineTypeSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calMethodSubSeparator
            // 
            this.calMethodSubSeparator.Name = "calMethodSubSeparator";
            this.calMethodSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // editCalParamsFunc
            // 
            this.editCalParamsFunc.ActiveItem = false;
            this.editCalParamsFunc.AutoSize = false;
            this.editCalParamsFunc.HasAssociatedTable = false;
            this.editCalParamsFunc.Name = "editCalParamsFunc";
            this.editCalParamsFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.editCalParamsFunc.ParamLabel = "Edit Cal Params";
            this.editCalParamsFunc.RadioGroupName = null;
            this.editCalParamsFunc.RadioSelected = false;
            this.editCalParamsFunc.Rollover = false;
            this.editCalParamsFunc.ShowChecked = false;
            this.editCalParamsFunc.ShowHasSubMenu = false;
            this.editCalParamsFunc.ShowRadio = true;
            this.editCalParamsFunc.Size = new System.Drawing.Size(198, 58);
            this.editCalParamsFunc.SubMenuName = null;
            this.editCalParamsFunc.TableName = null;
            this.editCalParamsFunc.Text = "Edit Cal Params";
            this.editCalParamsFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.editCalParamsFunc.Click += new System.EventHandler(this.editCalParamsFunc_Click);
            // 
            // editCalParamsFuncSeparator
            // 
            this.editCalParamsFuncSeparator.Name = "editCalParamsFuncSeparator";
            this.editCalParamsFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lineTypeSub
            // 
            this.lineTypeSub.ActiveItem = false;
            this.lineTypeSub.AutoSize = false;
            this.lineTypeSub.HasAssociatedTable = false;
            this.lineTypeSub.Name = "lineTypeSub";
            this.lineTypeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineTypeSub.ParamLabel = "Line Type";
            this.lineTypeSub.RadioGroupName = null;
            this.lineTypeSub.RadioSelected = false;
            this.lineTypeSub.Rollover = false;
            this.lineTypeSub.Selection = "Coaxial";
            this.lineTypeSub.ShowChecked = false;
            this.lineTypeSub.ShowHasSubMenu = true;
            this.lineTypeSub.ShowRadio = true;
            this.lineTypeSub.Size = new System.Drawing.Size(198, 58);
            this.lineTypeSub.SubMenuName = "RFCalLineTypeMenu";
            this.lineTypeSub.TableName = null;
            this.lineTypeSub.Text = "Line Type";
            this.lineTypeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calMethodSub
            // 
            this.calMethodSub.ActiveItem = false;
            this.calMethodSub.AutoSize = false;
            this.calMethodSub.HasAssociatedTable = false;
            this.calMethodSub.Name = "calMethodSub";
            this.calMethodSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calMethodSub.ParamLabel = "Cal Method";
            this.calMethodSub.RadioGroupName = null;
            this.calMethodSub.RadioSelected = false;
            this.calMethodSub.Rollover = false;
            this.calMethodSub.Selection = "Standard";
            this.calMethodSub.ShowChecked = false;
            this.calMethodSub.ShowHasSubMenu = true;
            this.calMethodSub.ShowRadio = true;
            this.calMethodSub.Size = new System.Drawing.Size(198, 58);
            this.calMethodSub.SubMenuName = "RFCalCalMethodMenu";
            this.calMethodSub.TableName = null;
            this.calMethodSub.Text = "Cal Method";
            this.calMethodSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calMethodNoSelection
            // 
            this.calMethodNoSelection.ActiveItem = false;
            this.calMethodNoSelection.AutoSize = false;
            this.calMethodNoSelection.HasAssociatedTable = false;
            this.calMethodNoSelection.Name = "calMethodNoSelection";
            this.calMethodNoSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calMethodNoSelection.ParamLabel = "Cal Method";
            this.calMethodNoSelection.RadioGroupName = null;
            this.calMethodNoSelection.RadioSelected = false;
            this.calMethodNoSelection.Rollover = false;
            this.calMethodNoSelection.Selection = "SOLT";
            this.calMethodNoSelection.ShowChecked = false;
            this.calMethodNoSelection.ShowHasSubMenu = false;
            this.calMethodNoSelection.ShowRadio = true;
            this.calMethodNoSelection.Size = new System.Drawing.Size(198, 58);
            this.calMethodNoSelection.SubMenuName = null;
            this.calMethodNoSelection.TableName = null;
            this.calMethodNoSelection.Text = "Cal Method";
            this.calMethodNoSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lineTypeNoSelection
            // 
            this.lineTypeNoSelection.ActiveItem = false;
            this.lineTypeNoSelection.AutoSize = false;
            this.lineTypeNoSelection.HasAssociatedTable = false;
            this.lineTypeNoSelection.Name = "lineTypeNoSelection";
            this.lineTypeNoSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineTypeNoSelection.ParamLabel = "Line Type";
            this.lineTypeNoSelection.RadioGroupName = null;
            this.lineTypeNoSelection.RadioSelected = false;
            this.lineTypeNoSelection.Rollover = false;
            this.lineTypeNoSelection.Selection = "Coaxial";
            this.lineTypeNoSelection.ShowChecked = false;
            this.lineTypeNoSelection.ShowHasSubMenu = false;
            this.lineTypeNoSelection.ShowRadio = true;
            this.lineTypeNoSelection.Size = new System.Drawing.Size(198, 58);
            this.lineTypeNoSelection.SubMenuName = null;
            this.lineTypeNoSelection.TableName = null;
            this.lineTypeNoSelection.Text = "Line Type";
            this.lineTypeNoSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RFCalModifyCalSetupMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalModifyCalSetupMenuKrakatoa";
            this.Name = "RFCalModifyCalSetupMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Cal Setup";
            this.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
