/*
 * Builds the ALC calibration menu and sends each button click to one of two calibration dialogs.
 * Before showing a dialog, the click handler fills it with the port, frequency range and cal step,
 * and gives the two-band dialog the two-port flag as well. The FreqRange override keeps the "Freq
 * Range" item's label in step with the stored range, and IsTwoPortPM decides whether the
 * both-ports item is enabled. Each time events are subscribed, the menu re-applies the current
 * range, resets the step to FULL_BAND and enables range selection only when the low-end frequency
 * option is present.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTier;
using AC_DisplayControl;
using AC_MiddleTierPublic;

using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.TablesDialogsComponents.Dialogs;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Summary description for AlcCalibrationMenu.
    /// </summary>
    public class AlcCalibrationMenu : BaseALCCal
    {
        private SubRMenuItem port1ALCCalFunc;
        private ToolStripSeparator port1ALCCalFuncSeparator;
        private SubRMenuItem port2ALCCalFunc;
        private ToolStripSeparator port2ALCCalFuncSeparator;
        private SubRMenuItem bothPortsALCCalFunc;
        private ToolStripSeparator bothPortsALCCalFuncSeparator;
        private SolriFen.MenuComponents.GroupSeparator ALCPortsGroupSeparator;
        private SelectionRMenuItem calFreqSub;
        private ToolStripSeparator calFreqSubSeparator;
        private SubRMenuItem alcOffsetCalFunc;
        private ToolStripSeparator alcOffsetCalFuncSeparator;
        

		/// <summary>
		/// The setter enables the both-ports item for a two-port meter, or when the cal step is
		/// OFFSET; in every other case it disables the item. The check runs only at the moment the
		/// property is assigned.
		/// </summary>
		public bool IsTwoPortPM
		{
			get
			{
				return isTwoPortPM;
			}
			set
			{
				this.isTwoPortPM = value;

				if ( isTwoPortPM )
				{
                    bothPortsALCCalFunc.Enabled = true;
				}
				else if ( this.CalStep == MTEnum.ALCPartialType.OFFSET )
				{
                    bothPortsALCCalFunc.Enabled = true;
				}
				else
				{
					bothPortsALCCalFunc.Enabled = false;
				}
			}
		}

        /// <summary>
        /// The setter stores the value in the base first and then shows the matching band string.
        /// HIGH_BAND and LOW_BAND also force CalStep to FULL_BAND, so setting HIGH_BAND shows
        /// HighBandStr and resets the step. FULL_BAND and unknown values show FullBandStr and leave
        /// CalStep as it was.
        /// </summary>
        protected override MTEnum.HardwareCalBand FreqRange
        {
            get
            {
                return base.FreqRange;
            }
            set
            {
                base.FreqRange = value;

                switch ( value )
                {
                    case MTEnum.HardwareCalBand.FULL_BAND:
                        this.calFreqSub.Selection = this.FullBandStr;
                        break;
                    case MTEnum.HardwareCalBand.HIGH_BAND:
                        this.calFreqSub.Selection = this.HighBandStr;
                        this.CalStep = MTEnum.ALCPartialType.FULL_BAND;
                        break;
                    case MTEnum.HardwareCalBand.LOW_BAND:
                        this.calFreqSub.Selection = this.LowBandStr;
                        this.CalStep = MTEnum.ALCPartialType.FULL_BAND;
                        break;
                    default:
                        this.calFreqSub.Selection = this.FullBandStr;
                        break;
                }
            }
        }
        /// <summary>
        /// Starts as true, which agrees with the both-ports item's default enabled state until the
        /// setter first runs.
        /// </summary>
        bool isTwoPortPM = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The modular-BB module that the module selection menu last chose.
        /// </summary>
        public MTEnum.ModularBBModule ModType { get; set; }

        

		public AlcCalibrationMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		
		

		/// <summary>
		/// Base subscription runs first; the local refresh happens only on subscribe, and
		/// unsubscribe adds nothing.
		/// </summary>
		protected override void SubscribeEvents( bool subscribe )
		{
			base.SubscribeEvents( subscribe );

			if ( subscribe )
			{
				// Assigning the property to itself runs the overridden setter again, which
				// refreshes the range label from the current value before the step is reset.
				FreqRange = this.FreqRange;
				CalStep = MTEnum.ALCPartialType.FULL_BAND;

                // The range submenu is enabled only when the LowEndFrequencyExtension_070 option
                // is available; otherwise the label still shows the current band.
                if (!SystemControl.Configuration.OptionsAvailable.LowEndFrequencyExtension_070)
                {
                    this.calFreqSub.Enabled = false;
                }
                else
                {
                    this.calFreqSub.Enabled = true;
                }
			}
			else
			{

			}
		}

		/// <summary>
		/// The switch keys on the clicked item's Name, so these strings must match the Name values
		/// set in InitializeComponent. Each case looks up the shared dialog instance by table name,
		/// casts it to the expected dialog type and sets its properties before the switch.
		/// </summary>
		private void rMenuStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			string tableName = "";

			switch ( e.ClickedItem.Name )
			{

				case "alcOffsetCalFunc":

					// The offset item always uses the one-band dialog on both ports with the
					// OFFSET step, whatever the menu's own CalStep is.
					tableName = "OneBndABAlcCalDialog";
					( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).Port = MTEnum.CalPort.PORT_BOTH;
					( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).FreqRange = this.FreqRange;
					( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).CalStep = MTEnum.ALCPartialType.OFFSET;

					break;

				case "bothPortsALCCalFunc":

					// For both ports, a full-band range selects the two-band dialog and any
					// narrower range selects the one-band dialog.
					if ( this.FreqRange == MTEnum.HardwareCalBand.FULL_BAND )
					{
						tableName = "TwoBndABAlcCalDialog";
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).Port = MTEnum.CalPort.PORT_BOTH;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).FreqRange = this.FreqRange;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).CalStep = this.CalStep;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).IsTwoPortPM = this.IsTwoPortPM;
					}
					else
					{
						tableName = "OneBndABAlcCalDialog";
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).Port = MTEnum.CalPort.PORT_BOTH;
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).FreqRange = this.FreqRange;
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).CalStep = this.CalStep;
					}
					
					break;

				case "port1ALCCalFunc":

					// The one-band dialog is used only for a single-port meter on a partial band.
					// For example, IsTwoPortPM false with HIGH_BAND gives the one-band dialog on
					// PORT_VERT, while IsTwoPortPM true with LOW_BAND gives the two-band dialog.
					if ( !this.IsTwoPortPM && FreqRange != MTEnum.HardwareCalBand.FULL_BAND )
					{
						tableName = "OneBndABAlcCalDialog";
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).Port = MTEnum.CalPort.PORT_VERT;
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).FreqRange = this.FreqRange;
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).CalStep = this.CalStep;
					}
					else
					{
						tableName = "TwoBndABAlcCalDialog";
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).Port = MTEnum.CalPort.PORT_VERT;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).FreqRange = this.FreqRange;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).CalStep = this.CalStep;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).IsTwoPortPM = this.IsTwoPortPM;
					}
					break;
					
				// Same selection rule as Port 1, but with PORT_HORIZ.
				case "port2ALCCalFunc":

					if ( !this.IsTwoPortPM && FreqRange != MTEnum.HardwareCalBand.FULL_BAND )
					{
						tableName = "OneBndABAlcCalDialog";
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).Port = MTEnum.CalPort.PORT_HORIZ;
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).FreqRange = this.FreqRange;
						( (OneBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).CalStep = this.CalStep;
					}
					else
					{
						tableName = "TwoBndABAlcCalDialog";
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).Port = MTEnum.CalPort.PORT_HORIZ;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).FreqRange = this.FreqRange;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).CalStep = this.CalStep;
						( (TwoBandABAlcCalDlg)TableDialogController.DialogControl.DialogCollection[tableName] ).IsTwoPortPM = this.IsTwoPortPM;
					}
					break;
					
				default:

					break;
					
			}

			// The dialog is switched only after its settings are written, so it opens with the
			// values chosen above.
			TableDialogController.ChangeDialog( tableName );
		
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from a finalizer,
			// and the base cleanup runs either way.
			if( disposing )
			{
				if(components != null)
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
			this.port1ALCCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
			this.port1ALCCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.port2ALCCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
			this.port2ALCCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.bothPortsALCCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
			this.bothPortsALCCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.ALCPortsGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.calFreqSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.calFreqSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.alcOffsetCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
			this.alcOffsetCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "ALC Cal";
			this.menuTitleStrip.Size = new System.Drawing.Size(186, 41);
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calFreqSub,
            this.calFreqSubSeparator,
			this.ALCPortsGroupSeparator, 
            this.bothPortsALCCalFunc, 
			this.bothPortsALCCalFuncSeparator, 
			this.port1ALCCalFunc,
			this.port1ALCCalFuncSeparator,
			this.port2ALCCalFunc,
			this.port2ALCCalFuncSeparator,
			this.alcOffsetCalFunc,
			this.alcOffsetCalFuncSeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(186, 343);
			this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
			// 
			// menuReturnStrip1
			// 
			this.menuReturnStrip1.Size = new System.Drawing.Size(186, 32);
			// 
			// scrollablePanel1
			// 
			this.scrollablePanel1.Size = new System.Drawing.Size(186, 562);
			// 
			// port1ALCCalFunc
			// 
			this.port1ALCCalFunc.ActiveItem = false;
			this.port1ALCCalFunc.AutoSize = false;
			this.port1ALCCalFunc.HasAssociatedTable = false;
			this.port1ALCCalFunc.Name = "port1ALCCalFunc";
			this.port1ALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.port1ALCCalFunc.ParamLabel = "Port 1 ALC Cal";
			this.port1ALCCalFunc.RadioGroupName = "";
			this.port1ALCCalFunc.RadioSelected = false;
			this.port1ALCCalFunc.ShowChecked = false;
			this.port1ALCCalFunc.ShowHasSubMenu = false;
			this.port1ALCCalFunc.Size = new System.Drawing.Size(198, 58);
			this.port1ALCCalFunc.SubMenuName = null;
			this.port1ALCCalFunc.TableName = null;
			this.port1ALCCalFunc.Text = "Port 1 ALC Cal";
			this.port1ALCCalFunc.TextDirection = ToolStripTextDirection.Horizontal;
			// 
			// port1ALCCalFuncSeparator
			// 
			this.port1ALCCalFuncSeparator.Name = "port1ALCCalFuncSeparator";
			this.port1ALCCalFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// port2ALCCalFunc
			// 
			this.port2ALCCalFunc.ActiveItem = false;
			this.port2ALCCalFunc.AutoSize = false;
			this.port2ALCCalFunc.HasAssociatedTable = false;
			this.port2ALCCalFunc.Name = "port2ALCCalFunc";
			this.port2ALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.port2ALCCalFunc.ParamLabel = "Port 2 ALC Cal";
			this.port2ALCCalFunc.RadioGroupName = "";
			this.port2ALCCalFunc.RadioSelected = false;
			this.port2ALCCalFunc.ShowChecked = false;
			this.port2ALCCalFunc.ShowHasSubMenu = false;
			this.port2ALCCalFunc.Size = new System.Drawing.Size(198, 58);
			this.port2ALCCalFunc.SubMenuName = null;
			this.port2ALCCalFunc.TableName = null;
			this.port2ALCCalFunc.Text = "Port 2 ALC Cal";
			this.port2ALCCalFunc.TextDirection = ToolStripTextDirection.Horizontal;
			// 
			// port2ALCCalFuncSeparator
			// 
			this.port2ALCCalFuncSeparator.Name = "port2ALCCalFuncSeparator";
			this.port2ALCCalFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// bothPortsALCCalFunc
			// 
			this.bothPortsALCCalFunc.ActiveItem = false;
			this.bothPortsALCCalFunc.AutoSize = false;
			this.bothPortsALCCalFunc.HasAssociatedTable = false;
			this.bothPortsALCCalFunc.Name = "bothPortsALCCalFunc";
			this.bothPortsALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bothPortsALCCalFunc.ParamLabel = "ALC Cal Both Ports";
			this.bothPortsALCCalFunc.RadioGroupName = "";
			this.bothPortsALCCalFunc.RadioSelected = false;
			this.bothPortsALCCalFunc.ShowChecked = false;
			this.bothPortsALCCalFunc.ShowHasSubMenu = false;
			this.bothPortsALCCalFunc.Size = new System.Drawing.Size(198, 58);
			this.bothPortsALCCalFunc.SubMenuName = null;
			this.bothPortsALCCalFunc.TableName = null;
			this.bothPortsALCCalFunc.Text = "ALC Cal Both Ports";
			this.bothPortsALCCalFunc.TextDirection = ToolStripTextDirection.Horizontal;
			// 
			// bothPortsALCCalFuncSeparator
			// 
			this.bothPortsALCCalFuncSeparator.Name = "bothPortsALCCalFuncSeparator";
			this.bothPortsALCCalFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// ALCPortsGroupSeparator
			// 
			this.ALCPortsGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.ALCPortsGroupSeparator.Name = "ALCPortsGroupSeparator";
			this.ALCPortsGroupSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// calFreqSub
			// 
			this.calFreqSub.ActiveItem = false;
			this.calFreqSub.AutoSize = false;
			this.calFreqSub.HasAssociatedTable = false;
			this.calFreqSub.Name = "calFreqSub";
			this.calFreqSub.Overflow = ToolStripItemOverflow.Never;
			this.calFreqSub.ParamLabel = "Freq Range";
			this.calFreqSub.RadioGroupName = null;
			this.calFreqSub.RadioSelected = false;
			this.calFreqSub.Selection = "Full Bnd:70k-70GHz";
			this.calFreqSub.ShowChecked = false;
			this.calFreqSub.ShowHasSubMenu = true;
			this.calFreqSub.Size = new System.Drawing.Size(198, 58);
			this.calFreqSub.SubMenuName = "AlcCalCalFreqMenu";
			this.calFreqSub.TableName = null;
			this.calFreqSub.Text = "Freq Range";
			this.calFreqSub.TextDirection = ToolStripTextDirection.Horizontal;
			// 
			// calFreqSubSeparator
			// 
			this.calFreqSubSeparator.Name = "calFreqSubSeparator";
			this.calFreqSubSeparator.Size = new System.Drawing.Size(184, 6);
            this.calFreqSubSeparator.Visible = false;
			// 
			// alcOffsetCalFunc
			// 
			this.alcOffsetCalFunc.ActiveItem = false;
			this.alcOffsetCalFunc.AutoSize = false;
			this.alcOffsetCalFunc.HasAssociatedTable = false;
			this.alcOffsetCalFunc.Name = "alcOffsetCalFunc";
			this.alcOffsetCalFunc.Overflow = ToolStripItemOverflow.Never;
			this.alcOffsetCalFunc.ParamLabel = "ALC Offset Cal";
			this.alcOffsetCalFunc.RadioGroupName = null;
			this.alcOffsetCalFunc.RadioSelected = false;
			this.alcOffsetCalFunc.ShowChecked = false;
			this.alcOffsetCalFunc.ShowHasSubMenu = false;
			this.alcOffsetCalFunc.Size = new System.Drawing.Size(198, 58);
			this.alcOffsetCalFunc.SubMenuName = null;
			this.alcOffsetCalFunc.TableName = null;
			this.alcOffsetCalFunc.Text = "ALC Offset Cal";
			this.alcOffsetCalFunc.TextDirection = ToolStripTextDirection.Horizontal;
			// 
			// alcOffsetCalFuncSeparator
			// 
			this.alcOffsetCalFuncSeparator.Name = "alcOffsetCalFuncSeparator";
			this.alcOffsetCalFuncSeparator.Size = new System.Drawing.Size(184, 6);
			// 
			// AlcCalibrationMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.MenuName = "AlcCalibrationMenu";
			this.Name = "AlcCalibrationMenu";
			this.Size = new System.Drawing.Size(188, 638);
			this.Title = "ALC Cal";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);
		}


		#endregion
		
	}
}
