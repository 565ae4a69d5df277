/*
 * Lets the user edit the addresses of several power meters and shows them. Each numeric item
 * writes its value into the GPIB configuration from SystemControl. Address-change events from that
 * configuration feed back through private properties, which put the value on the matching item and
 * refresh the text. SubscribeEvents loads the current values before it hooks those events. A check
 * group, shown only when the debug UI setting is on, keeps its own address and maps it to a meter
 * selection. It then queries that meter and reports the result. The D-Band and G-Band config items
 * share one dialog and set its meter type before showing it.
 */
using System;
using System.Windows.Forms;

using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialogs;

using MTEnum = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public partial class PowerMeterAddressSub : BaseMenuControl
    {
        /// <summary>
        /// These fields mirror the configuration addresses. They are written only through the
        /// matching properties, so the field, its menu item and the text stay in step.
        /// </summary>
        int powerMeterAddress, wBandPowerMeterAddress, dBandPowerMeterAddress, gBandPowerMeterAddress, broadbandPowerMeterAddress;
        /// <summary>
        /// Starts at 13, and the constructor sets 13 again through the property so that the item
        /// and the selection match it.
        /// </summary>
        int checkPowerMeterAddress = 13;
        /// <summary>
        /// Paired with checkPowerMeterAddress. The address setter recomputes this selection each
        /// time the address changes.
        /// </summary>
        private uint checkPowerMeterSelection = (uint) AC_MiddleTierPublic.MTEnum.PowerMeterSel.PM_GPIB;
        /// <summary>
        /// Address used by the check group. Unlike the band addresses, it is never written to the
        /// GPIB configuration.
        /// </summary>
        public int CheckPowerMeterAddress
        {
            get
            {
                return this.checkPowerMeterAddress;
            }
            set
            {
                checkPowerMeterAddress = value;
                // The item is updated and the text refreshed before the selection is chosen, so
                // the display matches even if a later step throws.
                checkPowerMeterAddressPE.DNumericVal = (double)value;
                UpdateTextBox();
                // The band items are checked in the order G, D, W, Broadband, and the first match
                // wins. If two band items hold the same address, G beats D, D beats W, and so on.
                // With the designer values (G 18, D 17, W 15, Broadband 20), address 17 selects
                // the D-Band ELVA meter. The int is widened to double for each comparison.
                if (checkPowerMeterAddress == GBandPowerMeterAddressPE.DNumericVal)
                {
                    this.CheckPowerMeterSelection = (uint)AC_MiddleTierPublic.MTEnum.PowerMeterSel.PM_GBND_ELVA;
                }
                else if (checkPowerMeterAddress == DBandPowerMeterAddressPE.DNumericVal)
                {
                    this.CheckPowerMeterSelection = (uint)AC_MiddleTierPublic.MTEnum.PowerMeterSel.PM_DBND_ELVA;
                }
                else if (checkPowerMeterAddress == WBandPowerMeterAddressPE.DNumericVal)
                {
                    // The W-Band item shows the HF address, so a match here selects the HF GPIB
                    // meter.
                    this.CheckPowerMeterSelection = (uint)AC_MiddleTierPublic.MTEnum.PowerMeterSel.PM_HF_GPIB;
                }
                else if (checkPowerMeterAddress == BroadbandPowerMeterAddressPE.DNumericVal)
                {
                    this.CheckPowerMeterSelection = (uint)AC_MiddleTierPublic.MTEnum.PowerMeterSel.PM_BB_ZV;
                }
                else 
                {
                    // Any address that matches no band item, such as the starting 13, falls back
                    // to the plain GPIB meter.
                    this.CheckPowerMeterSelection = (uint)AC_MiddleTierPublic.MTEnum.PowerMeterSel.PM_GPIB;
                }
            }
        }

        /// <summary>
        /// Plain setter with no side effects. Any value set here is overwritten the next time
        /// CheckPowerMeterAddress is assigned, so set the selection after the address.
        /// </summary>
        public uint CheckPowerMeterSelection
        {
            get
            {
                return this.checkPowerMeterSelection;
            }
            set
            {
                checkPowerMeterSelection = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because every menu item used below is created there.
        /// </summary>
        public PowerMeterAddressSub()
        {
            InitializeComponent();

            // Replaces the designer label for the broadband item. The Text property is left
            // unchanged.
            this.BroadbandPowerMeterAddressPE.ParamLabel = "110 GHz Broadband";

            // Goes through the property so that the check item shows 13 and the selection is
            // computed against the band values just set by the designer.
            this.CheckPowerMeterAddress = 13;

            // The check group is hidden unless the DebugUI application setting is true.
            bool debugVisible = false;
            if (SolriFen.Properties.Settings.Default.DebugUI)
            {
                debugVisible = true;
            }
            this.SetCheckPowerMeterVisible(debugVisible);
        }

        /// <summary>
        /// Shows or hides the four check-group items together, so the separators never appear
        /// without the items they frame.
        /// </summary>
        private void SetCheckPowerMeterVisible(bool visible)
        {
            this.checkPowerMeterGroupSeparator.Visible = visible;
            this.checkPowerMeterAddressFunc.Visible = visible;
            this.checkPowerMeterAddressPE.Visible = visible;
            this.checkPowerMeterAddressSeparator.Visible = visible;
        }
        /// <summary>
        /// Read from SystemControl.GpibSetup on every access rather than stored in a field.
        /// </summary>
        private AC_MiddleTierPublic.IGPIBConfiguration GPIBConfig
        {
            get { return SystemControl.GpibSetup; }
        }

        /// <summary>
        /// Pulls each address from the configuration through its property, so each item shows the
        /// configured value and the text is refreshed once per address.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.PowerMeterAddress = GPIBConfig.PowerMeterAddress;
            this.WBandPowerMeterAddress = GPIBConfig.HFPowerMeterAddress;
            this.DBandPowerMeterAddress = GPIBConfig.DBandPowerMeterAddress;
            this.GBandPowerMeterAddress = GPIBConfig.GBandPowerMeterAddress;

            // These labels, with a line break, replace the single-line labels set by the designer
            // each time the values are reloaded.
            this.DBandPowerMeterConfig.ParamLabel = "Configure D-Band" + Environment.NewLine + "Power Meter";
            this.GBandPowerMeterConfig.ParamLabel = "Configure G-Band" + Environment.NewLine + "Power Meter";

            this.BroadbandPowerMeterAddress = GPIBConfig.BroadbandPowerMeterAddress;

            // W, D and G items and their separators appear only when some modular option is
            // available. The ext. power meter and broadband items are never hidden here.
            if (SystemControl.Configuration.OptionsAvailable.AnyModularOptionsAvail)
            {
                this.WBandPowerMeterAddressPE.Visible = true;
                this.WBandPowerMeterAddressPESeparator.Visible = true;
                this.DBandPowerMeterAddressPE.Visible = true;
                this.DBandPowerMeterAddressPESeparator.Visible = true;
                this.DBandPowerMeterConfig.Visible = true;
                this.GBandPowerMeterAddressPE.Visible = true;
                this.GBandPowerMeterAddressPESeparator.Visible = true;
                this.GBandPowerMeterConfig.Visible = true;

                // With ModularBB_086, the D-Band and G-Band items stay visible but disabled. The
                // W-Band item stays enabled either way.
                if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                {
                    this.DBandPowerMeterAddressPE.Enabled = false;
                    this.DBandPowerMeterConfig.Enabled = false;
                    this.GBandPowerMeterAddressPE.Enabled = false;
                    this.GBandPowerMeterConfig.Enabled = false;
                }
                else
                {
                    this.DBandPowerMeterAddressPE.Enabled = true;
                    this.DBandPowerMeterConfig.Enabled = true;
                    this.GBandPowerMeterAddressPE.Enabled = true;
                    this.GBandPowerMeterConfig.Enabled = true;
                }
            }
            else
            {
                this.WBandPowerMeterAddressPE.Visible = false;
                this.WBandPowerMeterAddressPESeparator.Visible = false;
                this.DBandPowerMeterAddressPE.Visible = false;
                this.DBandPowerMeterAddressPESeparator.Visible = false;
                this.DBandPowerMeterConfig.Visible = false;
                this.GBandPowerMeterAddressPE.Visible = false;
                this.GBandPowerMeterAddressPESeparator.Visible = false;
                this.GBandPowerMeterConfig.Visible = false;
            }
        }

        /// <summary>
        /// The base class runs first. On subscribe, the values are reloaded before the handlers are
        /// attached, so the menu starts from current data. Removing a handler with a new delegate
        /// still works, because delegates compare equal when their target and method match.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if(subscribe)
            {
                updateLocalVariables();

                this.GPIBConfig.PowerMeterAddressChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_PowerMeterAddressChangeEvent);
                this.GPIBConfig.HFPowerMeterAddressChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_HFPowerMeterAddressChangeEvent);
                this.GPIBConfig.DBandPowerMeterAddressChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_DBndPowerMeterAddressChangeEvent);
                this.GPIBConfig.GBandPowerMeterAddressChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_GBndPowerMeterAddressChangeEvent);
                this.GPIBConfig.BroadbandPowerMeterAddressChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_BroadbandPowerMeterAddressChangeEvent);
            }
            else
            {
                this.GPIBConfig.PowerMeterAddressChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_PowerMeterAddressChangeEvent);
                this.GPIBConfig.HFPowerMeterAddressChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_HFPowerMeterAddressChangeEvent);
                this.GPIBConfig.DBandPowerMeterAddressChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_DBndPowerMeterAddressChangeEvent);
                this.GPIBConfig.GBandPowerMeterAddressChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_GBndPowerMeterAddressChangeEvent);
                this.GPIBConfig.BroadbandPowerMeterAddressChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(GPIBConfig_BroadbandPowerMeterAddressChangeEvent);
            }
        }

        /// <summary>
        /// The handlers below each copy the event's argument into the matching property, so changes
        /// made elsewhere appear on the item. None of them writes back to the configuration.
        /// </summary>
        void GPIBConfig_BroadbandPowerMeterAddressChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<int> e)
        {
            this.BroadbandPowerMeterAddress = e.Arg1;
        }

        void GPIBConfig_PowerMeterAddressChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<int> e)
        {
            this.PowerMeterAddress = e.Arg1;
        }

        /// <summary>
        /// The configuration's HF address drives the W-Band item.
        /// </summary>
        void GPIBConfig_HFPowerMeterAddressChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<int> e)
        {
            this.WBandPowerMeterAddress = e.Arg1;
        }

        void GPIBConfig_DBndPowerMeterAddressChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<int> e)
        {
            this.DBandPowerMeterAddress = e.Arg1;
        }

        void GPIBConfig_GBndPowerMeterAddressChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<int> e)
        {
            this.GBandPowerMeterAddress = e.Arg1;
        }

        /// <summary>
        /// The setter updates the field, the item and the text. It never writes back to GPIBConfig,
        /// which only the NumericValueChanged handlers do.
        /// </summary>
        int PowerMeterAddress
        {
            get { return this.powerMeterAddress; }
            set 
            { 
                this.powerMeterAddress = value; 
                this.extPwrMeterAddressPE.DNumericVal = (double)value;
                this.UpdateTextBox();
            }
        }

        int WBandPowerMeterAddress
        {
            get { return this.wBandPowerMeterAddress; }
            set
            {
                this.wBandPowerMeterAddress = value;
                this.WBandPowerMeterAddressPE.DNumericVal = (double)value;
                this.UpdateTextBox();
            }
        }

        int DBandPowerMeterAddress
        {
            get { return this.dBandPowerMeterAddress; }
            set
            {
                this.dBandPowerMeterAddress = value;
                this.DBandPowerMeterAddressPE.DNumericVal = (double)value;
                this.UpdateTextBox();
            }
        }

        int GBandPowerMeterAddress
        {
            get { return this.gBandPowerMeterAddress; }
            set
            {
                this.gBandPowerMeterAddress = value;
                this.GBandPowerMeterAddressPE.DNumericVal = (double)value;
                this.UpdateTextBox();
            }
        }
        private int BroadbandPowerMeterAddress
        {
            get { return this.broadbandPowerMeterAddress; }
            set
            {
                this.broadbandPowerMeterAddress = value;
                this.BroadbandPowerMeterAddressPE.DNumericVal = (double)value;
                this.UpdateTextBox();
            }
        }

        /// <summary>
        /// The event args are cast to NumericItemEvent, so any other args type throws and is
        /// logged. VNASystemException from the configuration is caught and ignored. SendCommit is
        /// set in finally, so it happens whether or not the write succeeded.
        /// </summary>
        private void powerMeterAddressPE_NumericValueChanged(object sender, EventArgs e)
        {
            SolriFen.Events.NumericItemEvent numericItesmEvent;
            try
            {
                numericItesmEvent = (SolriFen.Events.NumericItemEvent)e;
                // The value is converted to a 16-bit integer before being widened to int. The
                // item's 1–30 range fits easily.
                GPIBConfig.PowerMeterAddress = (int)Convert.ToInt16(numericItesmEvent.NumericVal);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException)
            {  
            }
            catch (Exception x)
            {
                WriteErrorToEventLog("Exception caught in powerMeterAddressPE_NumericValueChanged()", x);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as the ext. power meter handler, but it writes the configuration's HF
        /// address.
        /// </summary>
        private void WBandPowerMeterAddressPE_NumericValueChanged(object sender, EventArgs e)
        {
            SolriFen.Events.NumericItemEvent numericItemEvent;
            try
            {
                numericItemEvent = (SolriFen.Events.NumericItemEvent)e;
                GPIBConfig.HFPowerMeterAddress = (int)Convert.ToInt16(numericItemEvent.NumericVal);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException)
            {
            }
            catch (Exception x)
            {
                WriteErrorToEventLog("Exception caught in WBandPowerMeterAddressPE_NumericValueChanged()", x);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        private void DBandPowerMeterAddressPE_NumericValueChanged(object sender, EventArgs e)
        {
            SolriFen.Events.NumericItemEvent numericItemEvent;
            try
            {
                numericItemEvent = (SolriFen.Events.NumericItemEvent)e;
                GPIBConfig.DBandPowerMeterAddress = (int)Convert.ToInt16(numericItemEvent.NumericVal);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException)
            {
            }
            catch (Exception x)
            {
                WriteErrorToEventLog("Exception caught in DBandPowerMeterAddressPE_NumericValueChanged()", x);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        private void GBandPowerMeterAddressPE_NumericValueChanged(object sender, EventArgs e)
        {
            SolriFen.Events.NumericItemEvent numericItemEvent;
            try
            {
                numericItemEvent = (SolriFen.Events.NumericItemEvent)e;
                GPIBConfig.GBandPowerMeterAddress = (int)Convert.ToInt16(numericItemEvent.NumericVal);
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException)
            {
            }
            catch (Exception x)
            {
                WriteErrorToEventLog("Exception caught in GBandPowerMeterAddressPE_NumericValueChanged()", x);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// The D-Band and G-Band items share one dialog instance from the collection. The meter
        /// type must therefore be set on every click, before the dialog is shown.
        /// </summary>
        private void DBandPowerMeterConfig_Click(object sender, EventArgs e)
        {
            ((ConfigDBndPowerMeterDlg)this.TableDialogController.DialogControl.DialogCollection["ConfigDBndPowerMeterDlg"]).ELVAMeterType = AC_MiddleTierPublic.MTEnum.PowerMeterSel.PM_DBND_ELVA;
            ShowConfigELVAMeterDlg();
        }

        private void GBandPowerMeterConfig_Click(object sender, EventArgs e)
        {
            ((ConfigDBndPowerMeterDlg)this.TableDialogController.DialogControl.DialogCollection["ConfigDBndPowerMeterDlg"]).ELVAMeterType = AC_MiddleTierPublic.MTEnum.PowerMeterSel.PM_GBND_ELVA;
            ShowConfigELVAMeterDlg();
        }

        /// <summary>
        /// Shows the shared config dialog. The returned result is stored but not acted on.
        /// </summary>
        private void ShowConfigELVAMeterDlg()
        {
            DialogResult dlgResult = DialogResult.None;
            dlgResult = this.TableDialogController.DisplayDlgAndGetResult("ConfigDBndPowerMeterDlg");
        }

        /// <summary>
        /// Same pattern as the other address handlers, except that unexpected exceptions are
        /// written to the console instead of the event log.
        /// </summary>
        private void BroadbandPowerMeterAddressPE_NumericValueChanged(object sender, EventArgs e)
        {
            SolriFen.Events.NumericItemEvent numericItesmEvent;
            try
            {
                numericItesmEvent = (SolriFen.Events.NumericItemEvent)e;
                GPIBConfig.BroadbandPowerMeterAddress = (int)Convert.ToInt16(numericItesmEvent.NumericVal);

            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException)
            {
            }
            catch (Exception x)
            {
                System.Console.WriteLine(x.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Sets the address through CheckPowerMeterAddress, so the meter selection is recomputed.
        /// It changes no configuration and does not set SendCommit. All exceptions, including a
        /// failed cast, are logged.
        /// </summary>
        private void checkPowerMeterAddressPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent numericItesmEvent;
                numericItesmEvent = (SolriFen.Events.NumericItemEvent)e;
                this.CheckPowerMeterAddress = Convert.ToInt16(numericItesmEvent.NumericVal);
            }
            catch (Exception x)
            {
                 WriteErrorToEventLog("Exception caught in checkPowerMeterAddressPE_NumericValueChanged of PowerMeterAddressSub.", x);
            }
        }

        /// <summary>
        /// Queries the meter at the check address with the current selection, and shows a message
        /// box with the address and, on success, the reported meter type. If the query throws, the
        /// exception is logged and no message box appears.
        /// </summary>
        private void checkPowerMeterAddressFunc_Click(object sender, EventArgs e)
        {
            MTEnum.PowerMeterTypeEnum powerMeterType = MTEnum.PowerMeterTypeEnum.PM_DIODE;
            string powerMeterString = " ";
            try
            {
                // The meter type is an out parameter, so the PM_DIODE default is replaced by
                // whatever GetMeterStatus returns.
                MTEnum.SuccessFailStatus status = SystemControl.PowerMeterControl.GetMeterStatus((uint)this.CheckPowerMeterAddress, this.CheckPowerMeterSelection, out powerMeterType);
                if (status == AC_MiddleTierPublic.MTEnum.SuccessFailStatus.SUCCESS)
                {
                    powerMeterString = "Power Meter Query return success for address of: " + this.CheckPowerMeterAddress.ToString() + Environment.NewLine +
                        "Power Meter type returned is: " + powerMeterType;
                }
                else
                {
                    // Any status other than SUCCESS is reported as no meter found at this address.
                    powerMeterString = "Power Meter Query return unsuccessful.  No Power Meter detected with address of: " + this.CheckPowerMeterAddress;
                }
                System.Windows.Forms.MessageBox.Show(this, powerMeterString, "Power Meter Query Status", System.Windows.Forms.MessageBoxButtons.OK);
             
            }
            catch (Exception x)
            {
                WriteErrorToEventLog("Exception caught in checkPowerMeterAddressFunc_Click of PowerMeterAddressSub.", x);
            }
        }
    }
}
