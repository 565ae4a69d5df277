/*
 * Keeps the GPIB settings and raises a change event only when one of them actually changes. Every
 * integer address setter goes through the private Set helper. Set range-checks the value, ignores
 * an unchanged value, stores it, can flag the DSP system measurement config for resend, and then
 * raises the matching event. ConfigELVAPowerMeter copies one per-band address into the generic
 * power meter address, so the band addresses reach the hardware only by that path. External source
 * addresses are kept on the source objects in ExtSources rather than in this class. The events are
 * not serialized, so a deserialized instance has no listeners until they subscribe again.
 */
using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The GPIB setup: the remote command language, the instrument's own GPIB address, and the
    /// addresses of the power meters, frequency counter, external test set and external sources
    /// the instrument drives. The power meter and counter addresses go to the hardware with the
    /// system measurement config.
    /// </summary>
    [Serializable]
    internal class GPIBConfiguration : MTObjectsWithSystemControl, IGPIBConfiguration
    {
        /// <summary>
        /// These defaults are both the field initializers and the values DefaultSetup restores, so
        /// changing one changes the startup value and the reset value together.
        /// </summary>
        private const int DefaultSystemGPIBAddress = 6;
        private const int DefaultPowerMeterAddress = 13;
        private const int DefaultFrequencyCounterAddress = 7;
        private const int DefaultExternalTestSetAddress = 16;

        private MTEnum.RemoteLanguageSel language = MTEnum.RemoteLanguageSel.Native;
        private int systemGPIBAddress = DefaultSystemGPIBAddress;
        private int powerMeterAddress = DefaultPowerMeterAddress;
        private int frequencyCounterAddress = DefaultFrequencyCounterAddress;
        private int externalTestSetAddress = DefaultExternalTestSetAddress;
        /// <summary>
        /// All four per-band power meter addresses start at the generic power meter default.
        /// DefaultSetup never resets them, so they keep the last value set.
        /// </summary>
        private int hfPowerMeterAddress = DefaultPowerMeterAddress;
        private int dBandPowerMeterAddress = DefaultPowerMeterAddress;
        private int gBandPowerMeterAddress = DefaultPowerMeterAddress;
        private int broadbandPowerMeterAddress = DefaultPowerMeterAddress;
        private IExternalSrcCollection extSources;

        /// <summary>
        /// The field: target keeps each event's delegate field out of the serialized state. After
        /// deserialization every event is null until subscribers attach again, and each raise
        /// checks for null first.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> SystemGPIBAddressChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> DedicatedGPIBAddressChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> PowerMeterAddressChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> FrequencyCounterAddressChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> ExtTestSetAddressChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.RemoteLanguageSel>> RemoteLanguageSelectionChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> HFPowerMeterAddressChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> DBandPowerMeterAddressChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> GBandPowerMeterAddressChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> BroadbandPowerMeterAddressChangeEvent;

        /// <summary>
        /// Set reaches the hardware flags through the system control passed to the base here; when
        /// it is null, Set only stores the value and raises the event.
        /// </summary>
        public GPIBConfiguration(ISystemControl sysCtrl)
            : base(sysCtrl)
        {
        }

        /// <summary>
        /// The external sources whose addresses this setup holds (Oslo).
        /// </summary>
        internal IExternalSrcCollection ExtSources
        {
            get { return extSources; }
            set { extSources = value; }
        }

        public MTEnum.RemoteLanguageSel Language
        {
            get { return language; }
            set
            {
                // The language is an enum, so it has no range check. It only raises its event on a
                // real change and never flags the hardware.
                if (language != value)
                {
                    language = value;
                    if (RemoteLanguageSelectionChangeEvent != null)
                        RemoteLanguageSelectionChangeEvent(this, new OneParamEventArg<MTEnum.RemoteLanguageSel>(value));
                }
            }
        }

        /// <summary>
        /// The address the instrument answers remote commands on; the dedicated (controller) bus
        /// uses the same one.
        /// </summary>
        public int SystemGPIBAddress
        {
            get { return systemGPIBAddress; }
            set
            {
                // Set raises SystemGPIBAddressChangeEvent and returns true only on a real change,
                // and only then is the dedicated event raised with the same value, because
                // DedicatedGPIBAddress reads this same field. Example: changing 6 to 8 raises both
                // events with 8, and setting 8 again raises neither. The false argument means this
                // address never flags the DSP measurement config.
                if (Set(ref systemGPIBAddress, value, SystemGPIBAddressChangeEvent, false) && DedicatedGPIBAddressChangeEvent != null)
                    DedicatedGPIBAddressChangeEvent(this, new OneParamEventArg<int>(value));
            }
        }

        /// <summary>
        /// There is no setter; the value always follows SystemGPIBAddress.
        /// </summary>
        public int DedicatedGPIBAddress
        {
            get { return systemGPIBAddress; }
        }

        public int PowerMeterAddress
        {
            get { return powerMeterAddress; }
            // True makes a real change set DSPSystemMeasConfig and call SettingChanges before the
            // event is raised. Only this address and the frequency counter's pass true.
            set { Set(ref powerMeterAddress, value, PowerMeterAddressChangeEvent, true); }
        }

        public int FrequencyCounterAddress
        {
            get { return frequencyCounterAddress; }
            set { Set(ref frequencyCounterAddress, value, FrequencyCounterAddressChangeEvent, true); }
        }

        public int ExternalTestSetAddress
        {
            get { return externalTestSetAddress; }
            // False: the test set address and the four band addresses below are only stored and
            // announced.
            set { Set(ref externalTestSetAddress, value, ExtTestSetAddressChangeEvent, false); }
        }

        /// <summary>
        /// The four band addresses get to the hardware only when ConfigELVAPowerMeter copies one of
        /// them into PowerMeterAddress.
        /// </summary>
        public int HFPowerMeterAddress
        {
            get { return hfPowerMeterAddress; }
            set { Set(ref hfPowerMeterAddress, value, HFPowerMeterAddressChangeEvent, false); }
        }

        public int DBandPowerMeterAddress
        {
            get { return dBandPowerMeterAddress; }
            set { Set(ref dBandPowerMeterAddress, value, DBandPowerMeterAddressChangeEvent, false); }
        }

        public int GBandPowerMeterAddress
        {
            get { return gBandPowerMeterAddress; }
            set { Set(ref gBandPowerMeterAddress, value, GBandPowerMeterAddressChangeEvent, false); }
        }

        public int BroadbandPowerMeterAddress
        {
            get { return broadbandPowerMeterAddress; }
            set { Set(ref broadbandPowerMeterAddress, value, BroadbandPowerMeterAddressChangeEvent, false); }
        }

        /// <summary>
        /// Throws VALUEOUTOFRANGE when there is no collection or the entry is not an ExternalSrc.
        /// The address itself is not range-checked here the way Set checks it.
        /// </summary>
        public void SetExternalSrcAddress(MTEnum.ExtSrcEnum SrcNumber, int Address)
        {
            ExternalSrc src = extSources != null ? extSources[SrcNumber] as ExternalSrc : null;
            if (src == null)
                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "No such external source");
            src.Address = Address;
        }

        /// <summary>
        /// Returns 0 instead of throwing when the collection or the source is missing, so a 0
        /// result can mean either address 0 or no source.
        /// </summary>
        public int GetExternalSrcAddress(MTEnum.ExtSrcEnum SrcNumber)
        {
            IExternalSrc src = extSources != null ? extSources[SrcNumber] : null;
            return src != null ? src.Address : 0;
        }

        /// <summary>
        /// Points the power meter address at the chosen ELVA (or GPIB) power meter's address.
        /// </summary>
        public MTEnum.QueryStatus ConfigELVAPowerMeter(MTEnum.PowerMeterSel powerMeter)
        {
            // Each branch assigns through the PowerMeterAddress property, not the field, so the
            // change goes through Set. A band address that differs from the current one flags the
            // DSP measurement config and raises PowerMeterAddressChangeEvent. An equal one changes
            // nothing.
            switch (powerMeter)
            {
                case MTEnum.PowerMeterSel.ELVADBndPowerMeter:
                case MTEnum.PowerMeterSel.PM_DBND_ELVA:
                    PowerMeterAddress = dBandPowerMeterAddress;
                    break;
                case MTEnum.PowerMeterSel.ELVAGBndPowerMeter:
                case MTEnum.PowerMeterSel.PM_GBND_ELVA:
                    PowerMeterAddress = gBandPowerMeterAddress;
                    break;
                case MTEnum.PowerMeterSel.PM_BB_ZV:
                    PowerMeterAddress = broadbandPowerMeterAddress;
                    break;
                case MTEnum.PowerMeterSel.PM_HF_GPIB:
                    PowerMeterAddress = hfPowerMeterAddress;
                    break;
                // PM_GPIB keeps the current generic address and still reports Success.
                case MTEnum.PowerMeterSel.PM_GPIB:
                    break;
                // Any other selection returns Fail and leaves every address unchanged.
                default:
                    return MTEnum.QueryStatus.Fail;
            }
            return MTEnum.QueryStatus.Success;
        }

        /// <summary>
        /// The addresses as at start; with the language, the remote language and the system
        /// address too.
        /// </summary>
        internal void DefaultSetup(bool includeLanguage)
        {
            // Each reset goes through its property setter, so only values that really change raise
            // events. The power meter and counter resets can also flag the DSP measurement config.
            // Language and system address are reset only on request.
            if (includeLanguage)
            {
                Language = MTEnum.RemoteLanguageSel.Native;
                SystemGPIBAddress = DefaultSystemGPIBAddress;
            }
            PowerMeterAddress = DefaultPowerMeterAddress;
            FrequencyCounterAddress = DefaultFrequencyCounterAddress;
            ExternalTestSetAddress = DefaultExternalTestSetAddress;
        }

        /// <summary>
        /// Returns whether the field changed. The value is validated before the comparison, and the
        /// field is written before the hardware flag and the event, so handlers that read the
        /// property already see the new value.
        /// </summary>
        private bool Set(ref int field, int value, EventHandler<OneParamEventArg<int>> changed, bool toHardware)
        {
            // The allowed range is 0 to 30 inclusive. For example, 31 or -1 throws VALUEOUTOFRANGE
            // and leaves the field as it was.
            if (value < 0 || value > 30)
                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid GPIB address");
            if (field == value)
                return false;
            field = value;
            // Both SysCtrl and its ActionClass must exist for the hardware to be flagged;
            // otherwise the value is still stored and the event still raised.
            if (toHardware && SysCtrl != null && SysCtrl.ActionClass != null)
            {
                SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
                SysCtrl.ActionClass.SettingChanges();
            }
            if (changed != null)
                changed(this, new OneParamEventArg<int>(value));
            return true;
        }
    }
}
