/*
 * Provides the ALC calibration menu, which starts calibration on port 1, 2, 3, 4 or both ports,
 * and also holds a frequency-range choice and a power meter address. A click on a port item goes
 * to rMenuStrip_ItemClicked. It picks the two-band or one-band dialog from IsTwoPortPM, copies the
 * port, FreqRange, CalStep and PowerMeterAddress into that dialog, and then asks
 * TableDialogController to show it. When the menu subscribes, SubscribeEvents puts the band
 * selection and calibration step back to known values and enables the range choice only when
 * LowEndFrequencyExtension_070 is available. Ports 3 and 4 are shown or hidden to follow the
 * external test set. The numeric item reports address changes through NumericFrequencyValueChanged
 * into PowerMeterAddress, which keeps the field and the item in step.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using SolriFen.Events;
using SolriFen.MenuComponents.Menus;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.KrakatoaDialogs;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen
{
namespace MenuComponents
{
namespace KrakatoaMenus
{
/// <summary>
/// Calibration menu for performing calibration of one port or both ports 
/// together for ALC Cals.
/// </summary>
	public class AlcCalibrationMenuKrakatoa : BaseALCCal
	{
        #region Sub-Menu Constants

        #region Specific to the ALC CAL Menu

        /// <summary>
        /// Port items are found in the click handler by their Name strings, so each Name set in
        /// InitializeComponent must match a case label there.
        /// </summary>
        private SubRMenuItem port1ALCCalFunc;
        private ToolStripSeparator port1ALCCalFuncSeparator;
        private SubRMenuItem port2ALCCalFunc;
        private ToolStripSeparator port2ALCCalFuncSeparator;
        private SubRMenuItem bothPortsALCCalFunc;  // option for both ports handled by a two band calibration table
        private ToolStripSeparator bothPortsALCCalFuncSeparator;
        private GroupSeparator ALCPortsGroupSeparator;
        /// <summary>
        /// Displays FullBandStr, HighBandStr or LowBandStr, as written by the FreqRange setter. It
        /// is disabled when the low-end frequency extension option is absent, which leaves full
        /// band as the only range.
        /// </summary>
        private SelectionRMenuItem calFreqSub;
        private ToolStripSeparator calFreqSubSeparator;
        /// <summary>
        /// Hidden by the constructor, and the click handler has no case for it, so a click on it
        /// reaches ChangeDialog with an empty dialog name.
        /// </summary>
        private SubRMenuItem alcOffsetCalFunc;
        private ToolStripSeparator alcOffsetCalFuncSeparator;
        private GroupSeparator PowerMeterAddresGroupSeparator;
        private ToolStripSeparator PowerMeterAddressSelSeparator;
        /// <summary>
        /// Set up with 0 decimal places, a minimum of 1, a maximum of 31 and steps of 1, so the
        /// address it reports is a whole number from 1 to 31.
        /// </summary>
        private NumericRMenuItem PowerMeterAddressSel;

        /// <summary>
        /// Visible only while the external ports test set is on; SubscribeEvents sets this on both
        /// subscribe and unsubscribe.
        /// </summary>
        private SubRMenuItem port3ALCCalFunc;
        private SubRMenuItem port4ALCCalFunc;
        private ToolStripSeparator port3ALCCalFuncSeparator;
        private ToolStripSeparator port4ALCCalFuncSeparator;
        #endregion 

        #endregion

        #region Constructors, Destructor and Dispose
        public AlcCalibrationMenuKrakatoa()
        {
            // Must run before the lines below, because it creates the menu items they touch.
            InitializeComponent();

            // Sets the item to 13, the same start value as powerMeterAddress, so the item and the
            // field agree before anyone edits either one.
            PowerMeterAddressSel.DNumericVal = 13D;
            alcOffsetCalFunc.Visible = false;
            alcOffsetCalFuncSeparator.Visible = false;

        }

        #endregion

        #region Event Subscriptions
        /// <summary>
        /// Overrides BaseUserControl.SubscribeEvents(bool)
        /// Implements additional optional functionality for this Menu.
        /// </summary>
        /// <param name="subscribe">
        /// true: Subscribes events. false: Unsubscribes events.
        /// </param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base runs first, so the band and step assignments below come after whatever
            // state the base sets up.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Assigning FreqRange to itself runs the override setter again. This brings
                // calFreqSub's text back in line with the band the base has stored, and for
                // HIGH_BAND or LOW_BAND it also resets CalStep.
                this.FreqRange = this.FreqRange;
                // Resets the step on every subscribe, whatever the band. A full-band menu
                // therefore also starts at ALCOutputAttenuationCal, because the FULL_BAND branch
                // of the setter does not touch CalStep.
                this.CalStep = ALCPartialType.ALCOutputAttenuationCal;

                if (!SystemControl.Configuration.OptionsAvailable.LowEndFrequencyExtension_070) // if there are no calibration tables disable the option
                {
                    // only allow full band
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

            // This check runs on both subscribe and unsubscribe. Ports 3 and 4 are hidden here
            // when the external test set is off and shown again when it is on.
            if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                this.port3ALCCalFunc.Visible = false;
                this.port3ALCCalFuncSeparator.Visible = false;
                this.port4ALCCalFunc.Visible = false;
                this.port4ALCCalFuncSeparator.Visible = false;
            }
            else
            {
                this.port3ALCCalFunc.Visible = true;
                this.port3ALCCalFuncSeparator.Visible = true;
                this.port4ALCCalFunc.Visible = true;
                this.port4ALCCalFuncSeparator.Visible = true;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Starts true, so port clicks use the two-band dialog until a caller sets a one-port
        /// meter.
        /// </summary>
        private bool isTwoPortPM = true;

        /// <summary>
        /// The setter also decides whether the both-ports item and its separator are visible. It
        /// reads CalStep only at the moment of assignment: for example, false with CalStep
        /// FIVE_LEVEL keeps the item visible, while false with any other step hides it. To get the
        /// intended result, set CalStep before this property.
        /// </summary>
        public bool IsTwoPortPM
        {
            get { return isTwoPortPM; }
            set 
            { 
                isTwoPortPM = value;

                if (isTwoPortPM) //2 port Power meter
                {
                    //manual add back in for CalMenu BothPortOffset 2 port power meter path
                    bothPortsALCCalFunc.Visible = true;
                    bothPortsALCCalFuncSeparator.Visible = true;

                }
                else if (CalStep == ALCPartialType.FIVE_LEVEL) // 1 port power meter
                {
                    bothPortsALCCalFunc.Visible = true;
                    bothPortsALCCalFuncSeparator.Visible = true;

                }
                else // 1 port power meter
                {
                    bothPortsALCCalFunc.Visible = false;
                    bothPortsALCCalFuncSeparator.Visible = false;
                }
            }
        }

		/// <summary>
		/// Gets a set the field attribute.
		/// </summary>
        protected override HardwareCalBand FreqRange
        {
            // The base stores the band and the override only adds the menu text and a step reset
            // on top of it.
            get { return base.FreqRange; }
            set 
            {
                // The value is stored first so that later reads of FreqRange, including those in
                // the click handler, return the new band.
                base.FreqRange = value;
                // Worked cases: LOW_BAND shows LowBandStr and sets CalStep to
                // ALCOutputAttenuationCal, and FULL_BAND shows FullBandStr and leaves CalStep
                // unchanged. Any other value also shows FullBandStr, but the base keeps that
                // value, so the text and the stored band can then differ.
                switch (value)
                {
                    case HardwareCalBand.FULL_BAND:
                        this.calFreqSub.Selection = FullBandStr;
                        break;
                    case HardwareCalBand.HIGH_BAND:
                        this.calFreqSub.Selection = HighBandStr;
                        this.CalStep = ALCPartialType.ALCOutputAttenuationCal; //When the calibration frequency is changed the alc calibration type needs to be reset
                        break;
                    case HardwareCalBand.LOW_BAND:
                        this.calFreqSub.Selection = LowBandStr;
                        this.CalStep = ALCPartialType.ALCOutputAttenuationCal;//When the calibration frequency is changed the alc calibration type needs to be reset
                        break;
                    default:
                        this.calFreqSub.Selection = FullBandStr;
                        break;
                }
            }
        }

        /// <summary>
        /// Starts at 13, the same as the numeric item's designer value, so PowerMeterAddress agrees
        /// with the display before any change.
        /// </summary>
        private int powerMeterAddress = 13;

        /// <summary>
        /// This is the only place that changes the address. It writes the field, pushes the value
        /// back to the numeric item, and then calls UpdateTextBox so the shown text matches.
        /// </summary>
        private int PowerMeterAddress
        {
            get { return powerMeterAddress; }
            set 
            { 
                this.powerMeterAddress = value;
                this.PowerMeterAddressSel.DNumericVal = (double)value;
                this.UpdateTextBox();
            }
        }
        #endregion


        #region RMenuStrip Handling Routines
        /// <summary>
        /// Each branch takes the dialog as a shared instance from DialogCollection by string key
        /// and casts it to its concrete type, so the entry under that key must be of that type.
        /// Properties are set one by one on that instance before ChangeDialog shows it.
        /// </summary>
        private void rMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Stays empty for clicks on items with no case, such as separators, calFreqSub, the
            // offset item and the address item, and ChangeDialog still gets called with that empty
            // name.
            string dialogName = "";
            string clickedButton = e.ClickedItem.Name;
            switch (clickedButton)
            {
                case "bothPortsALCCalFunc":
                    // Both ports always uses the two-band dialog with CalPort.TWO_PORT, whatever
                    // IsTwoPortPM holds. The meter type is still passed on so the dialog knows it.
                    dialogName = "TwoBndABAlcCalDialogKrakatoa";
                    ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.TWO_PORT;
                    ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                    ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                    ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).IsTwoPortPM = this.IsTwoPortPM;
                    ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;
                    break;
                case "port1ALCCalFunc":
                    // A two-port meter sends a single-port click to the two-band dialog with that
                    // port, and a one-port meter sends it to the one-band dialog.
                    if (IsTwoPortPM) //two port Perm
                    {
                        dialogName = "TwoBndABAlcCalDialogKrakatoa";
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.PORT_1; 
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).IsTwoPortPM = this.IsTwoPortPM;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;
                    }
                    else
                    {
                        // The one-band dialog gets the port, band, step and address but not
                        // IsTwoPortPM, since this branch is only reached when it is false.
                        dialogName = "OneBndABAlcCalDialogKrakatoa";
                        //Manually added port 1
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.PORT_1;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;
                    }
                    break;

                // Same routing as port 1 with CalPort.PORT_2.
                case "port2ALCCalFunc":
                    if (IsTwoPortPM) //Two port power meter
                    {
                        dialogName = "TwoBndABAlcCalDialogKrakatoa";
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.PORT_2; 
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).IsTwoPortPM = this.IsTwoPortPM;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;
                    }
                    else //1 port power meter
                    {
                        dialogName = "OneBndABAlcCalDialogKrakatoa";
                        //Manually added port 2
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.PORT_2;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;
                    }
                    break;
                // Same routing as port 1 with CalPort.PORT_3; this item can only be clicked while
                // the external test set makes it visible.
                case "port3ALCCalFunc":
                    if (IsTwoPortPM) //Two port power meter
                    {
                        dialogName = "TwoBndABAlcCalDialogKrakatoa";
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.PORT_3; 
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).IsTwoPortPM = this.IsTwoPortPM;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;
                    }
                    else //1 port power meter
                    {
                        dialogName = "OneBndABAlcCalDialogKrakatoa";

                        //Manually added port 3
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.PORT_3;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;
                    }
                    break;
                // Same routing as port 1 with CalPort.PORT_4, with the same visibility rule as
                // port 3.
                case "port4ALCCalFunc":
                    if (IsTwoPortPM) //Two port power meter
                    {
                        dialogName = "TwoBndABAlcCalDialogKrakatoa";
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.PORT_4; 
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).IsTwoPortPM = this.IsTwoPortPM;
                        ((TwoBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;
                    }
                    else //1 port power meter
                    {
                        dialogName = "OneBndABAlcCalDialogKrakatoa";

                        //Manually added port 4
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = CalPort.PORT_4;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = this.FreqRange;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = this.CalStep;
                        ((OneBandABAlcCalDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).PowerMeterAddress = this.PowerMeterAddress;

                    }
                    break;
            }

            // Comes after the properties are copied, so the dialog opens with the menu's current
            // band, step, port and address.
            this.TableDialogController.ChangeDialog(dialogName);
        }

        /// <summary>
        /// Updates the local power meter address and the UI from the numeric menu item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericFrequencyValueChanged(object sender, EventArgs e)
        {
            // The numeric item's NumericValueChanged event is wired to this handler in
            // InitializeComponent, so the event arguments are expected to be a NumericItemEvent.
            NumericItemEvent args = (NumericItemEvent)e;
            // The cast to int truncates toward zero, so 13.0 becomes 13 and 12.9 would become 12.
            // With 0 decimal places set on the item, whole values are what it is set up to send.
            this.PowerMeterAddress = (int)args.DNumericVal;

        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base can release what it owns.
            base.Dispose(disposing);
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
            this.PowerMeterAddressSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PowerMeterAddresGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.PowerMeterAddressSel = new SolriFen.MenuComponents.NumericRMenuItem();
            this.port3ALCCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.port4ALCCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.port3ALCCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4ALCCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "ALC Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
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
            this.port3ALCCalFunc,
            this.port3ALCCalFuncSeparator,
            this.port4ALCCalFunc,
            this.port4ALCCalFuncSeparator,
            this.alcOffsetCalFunc,
            this.alcOffsetCalFuncSeparator,
            this.PowerMeterAddresGroupSeparator,
            this.PowerMeterAddressSel,
            this.PowerMeterAddressSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 550);
            this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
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
            this.port1ALCCalFunc.Rollover = false;
            this.port1ALCCalFunc.ShowChecked = false;
            this.port1ALCCalFunc.ShowHasSubMenu = false;
            this.port1ALCCalFunc.ShowRadio = true;
            this.port1ALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port1ALCCalFunc.SubMenuName = null;
            this.port1ALCCalFunc.TableName = null;
            this.port1ALCCalFunc.Text = "Port 1 ALC Cal";
            this.port1ALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port1ALCCalFuncSeparator
            // 
            this.port1ALCCalFuncSeparator.Name = "port1ALCCalFuncSeparator";
            this.port1ALCCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.port2ALCCalFunc.Rollover = false;
            this.port2ALCCalFunc.ShowChecked = false;
            this.port2ALCCalFunc.ShowHasSubMenu = false;
            this.port2ALCCalFunc.ShowRadio = true;
            this.port2ALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port2ALCCalFunc.SubMenuName = null;
            this.port2ALCCalFunc.TableName = null;
            this.port2ALCCalFunc.Text = "Port 2 ALC Cal";
            this.port2ALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port2ALCCalFuncSeparator
            // 
            this.port2ALCCalFuncSeparator.Name = "port2ALCCalFuncSeparator";
            this.port2ALCCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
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
            this.bothPortsALCCalFunc.Rollover = false;
            this.bothPortsALCCalFunc.ShowChecked = false;
            this.bothPortsALCCalFunc.ShowHasSubMenu = false;
            this.bothPortsALCCalFunc.ShowRadio = true;
            this.bothPortsALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.bothPortsALCCalFunc.SubMenuName = null;
            this.bothPortsALCCalFunc.TableName = null;
            this.bothPortsALCCalFunc.Text = "ALC Cal Both Ports";
            this.bothPortsALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // bothPortsALCCalFuncSeparator
            // 
            this.bothPortsALCCalFuncSeparator.Name = "bothPortsALCCalFuncSeparator";
            this.bothPortsALCCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ALCPortsGroupSeparator
            // 
            this.ALCPortsGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ALCPortsGroupSeparator.Name = "ALCPortsGroupSeparator";
            this.ALCPortsGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // calFreqSub
            // 
            this.calFreqSub.ActiveItem = false;
            this.calFreqSub.AutoSize = false;
            this.calFreqSub.HasAssociatedTable = false;
            this.calFreqSub.Name = "calFreqSub";
            this.calFreqSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calFreqSub.ParamLabel = "Freq Range";
            this.calFreqSub.RadioGroupName = null;
            this.calFreqSub.RadioSelected = false;
            this.calFreqSub.Rollover = false;
            this.calFreqSub.Selection = "Full Band";
            this.calFreqSub.ShowChecked = false;
            this.calFreqSub.ShowHasSubMenu = false;
            this.calFreqSub.ShowRadio = true;
            this.calFreqSub.Size = new System.Drawing.Size(198, 58);
            this.calFreqSub.SubMenuName = "AlcCalCalFreqMenu";
            this.calFreqSub.TableName = null;
            this.calFreqSub.Text = "Freq Range";
            this.calFreqSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calFreqSubSeparator
            // 
            this.calFreqSubSeparator.Name = "calFreqSubSeparator";
            this.calFreqSubSeparator.Size = new System.Drawing.Size(180, 6);
            this.calFreqSubSeparator.Visible = false;
            // 
            // alcOffsetCalFunc
            // 
            this.alcOffsetCalFunc.ActiveItem = false;
            this.alcOffsetCalFunc.AutoSize = false;
            this.alcOffsetCalFunc.HasAssociatedTable = false;
            this.alcOffsetCalFunc.Name = "alcOffsetCalFunc";
            this.alcOffsetCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.alcOffsetCalFunc.ParamLabel = "ALC Offset Cal";
            this.alcOffsetCalFunc.RadioGroupName = null;
            this.alcOffsetCalFunc.RadioSelected = false;
            this.alcOffsetCalFunc.Rollover = false;
            this.alcOffsetCalFunc.ShowChecked = false;
            this.alcOffsetCalFunc.ShowHasSubMenu = false;
            this.alcOffsetCalFunc.ShowRadio = true;
            this.alcOffsetCalFunc.Size = new System.Drawing.Size(198, 58);
            this.alcOffsetCalFunc.SubMenuName = null;
            this.alcOffsetCalFunc.TableName = null;
            this.alcOffsetCalFunc.Text = "ALC Offset Cal";
            this.alcOffsetCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // alcOffsetCalFuncSeparator
            // 
            this.alcOffsetCalFuncSeparator.Name = "alcOffsetCalFuncSeparator";
            this.alcOffsetCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PowerMeterAddressSelSeparator
            // 
            this.PowerMeterAddressSelSeparator.Name = "PowerMeterAddressSelSeparator";
            this.PowerMeterAddressSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PowerMeterAddresGroupSeparator
            // 
            this.PowerMeterAddresGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.PowerMeterAddresGroupSeparator.Name = "PowerMeterAddresGroupSeparator";
            this.PowerMeterAddresGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PowerMeterAddressSel
            // 
            this.PowerMeterAddressSel.ActiveItem = false;
            this.PowerMeterAddressSel.AutoSize = false;
            this.PowerMeterAddressSel.DecimalPlaces = ((short)(0));
            this.PowerMeterAddressSel.DecimalPlacesStr = "N0";
            this.PowerMeterAddressSel.DielectricVal = 1.000649;
            this.PowerMeterAddressSel.DNumericVal = 13D;
            this.PowerMeterAddressSel.HasAssociatedTable = false;
            this.PowerMeterAddressSel.LabelTrailingString = "";
            this.PowerMeterAddressSel.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PowerMeterAddressSel.MaximumVal = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.PowerMeterAddressSel.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PowerMeterAddressSel.Name = "PowerMeterAddressSel";
            this.PowerMeterAddressSel.NumericVal = new decimal(new int[] {
            13000,
            0,
            0,
            196608});
            this.PowerMeterAddressSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PowerMeterAddressSel.ParamLabel = "Power Meter Address";
            this.PowerMeterAddressSel.ParamLabelVal = "";
            this.PowerMeterAddressSel.PreceedingString = "";
            this.PowerMeterAddressSel.RadioGroupName = null;
            this.PowerMeterAddressSel.RadioSelected = false;
            this.PowerMeterAddressSel.Rollover = false;
            this.PowerMeterAddressSel.ShowChecked = false;
            this.PowerMeterAddressSel.ShowHasSubMenu = false;
            this.PowerMeterAddressSel.ShowRadio = true;
            this.PowerMeterAddressSel.Size = new System.Drawing.Size(198, 58);
            this.PowerMeterAddressSel.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PowerMeterAddressSel.SubMenuName = null;
            this.PowerMeterAddressSel.TableName = null;
            this.PowerMeterAddressSel.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.e_newline;
            this.PowerMeterAddressSel.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
            this.PowerMeterAddressSel.Text = "Power Meter Address";
            this.PowerMeterAddressSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.PowerMeterAddressSel.TrailingString = "";
            this.PowerMeterAddressSel.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // port3ALCCalFunc
            // 
            this.port3ALCCalFunc.ActiveItem = false;
            this.port3ALCCalFunc.AutoSize = false;
            this.port3ALCCalFunc.HasAssociatedTable = false;
            this.port3ALCCalFunc.Name = "port3ALCCalFunc";
            this.port3ALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3ALCCalFunc.ParamLabel = "Port 3 ALC Cal";
            this.port3ALCCalFunc.RadioGroupName = null;
            this.port3ALCCalFunc.RadioSelected = false;
            this.port3ALCCalFunc.Rollover = false;
            this.port3ALCCalFunc.ShowChecked = false;
            this.port3ALCCalFunc.ShowHasSubMenu = false;
            this.port3ALCCalFunc.ShowRadio = true;
            this.port3ALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port3ALCCalFunc.SubMenuName = null;
            this.port3ALCCalFunc.TableName = null;
            this.port3ALCCalFunc.Text = "Port 3 ALC Cal";
            this.port3ALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port4ALCCalFunc
            // 
            this.port4ALCCalFunc.ActiveItem = false;
            this.port4ALCCalFunc.AutoSize = false;
            this.port4ALCCalFunc.HasAssociatedTable = false;
            this.port4ALCCalFunc.Name = "port4ALCCalFunc";
            this.port4ALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4ALCCalFunc.ParamLabel = "Port 4 ALC Cal";
            this.port4ALCCalFunc.RadioGroupName = null;
            this.port4ALCCalFunc.RadioSelected = false;
            this.port4ALCCalFunc.Rollover = false;
            this.port4ALCCalFunc.ShowChecked = false;
            this.port4ALCCalFunc.ShowHasSubMenu = false;
            this.port4ALCCalFunc.ShowRadio = true;
            this.port4ALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port4ALCCalFunc.SubMenuName = null;
            this.port4ALCCalFunc.TableName = null;
            this.port4ALCCalFunc.Text = "Port 4 ALC Cal ";
            this.port4ALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port3ALCCalFuncSeparator
            // 
            this.port3ALCCalFuncSeparator.Name = "port3ALCCalFuncSeparator";
            this.port3ALCCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // port4ALCCalFuncSeparator
            // 
            this.port4ALCCalFuncSeparator.Name = "port4ALCCalFuncSeparator";
            this.port4ALCCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // AlcCalibrationMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AlcCalibrationMenuKrakatoa";
            this.Name = "AlcCalibrationMenuKrakatoa";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "ALC Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Component Designer generated code
    }
} //End MenuComponents Namespace and KrakatoaMenus
} //End SolriFen Namespace
}
