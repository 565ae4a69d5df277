/*
 * Holds the analyzer's system-wide settings: source and receiver frequency limits, power limits,
 * test port connector, the option bitmask, serial numbers, passwords and keys, firmware version
 * strings and the external port test set state. The constructor seeds rough limits from
 * SysCtrl.ValleNor, and SetValueBaseOnModelAndOptions later sets the exact limits from ValleNor
 * and, for KHA, from ModelType and the installed options. On KHA the settings come either from the
 * DSP (GetInstrumentSettingFromDsp) or from an encrypted XML file (RecallInstrumentSettingFile).
 * Changes to model, serial number, options, passwords or keys rewrite that file through
 * GenerateInstrumentSettingFile, and most of them flag the DSP for an update through
 * SysCtrl.ActionClass. The source frequency getters narrow the stored limits to the external test
 * set's range whenever that test set is on.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.IO;


using RalleRa;
using AC_IntCommonInterfaces;

using Mobius_USB_Interface;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using Mobius_USB_Interface_KittyHawk;
using System.Windows.Forms;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Binary serialization writes only the base class data plus the AvailableOptions object; every
    /// other field is rebuilt from its initializer or from later calls after deserialization.
    /// </summary>
    [Serializable()]
    internal class SystemConfiguration : MTObjectsWithSystemControl, ISystemConfiguration, ISerializable
    {
        //this class can be used to collect all the system properties
        #region Events and Delegates
        public event EventHandler ModelTypeChangeEvent;

        /// <summary>
        /// Raised on every assignment to SerialNum, including one that leaves the value unchanged.
        /// </summary>
        public event EventHandler SerialNumChangeEvent;

        /// <summary>
        /// Raised on every assignment to PortsConnector; SetValueBaseOnModelAndOptions assigns it
        /// on each run, so listeners see it fire even when the connector stays the same.
        /// </summary>
        public event EventHandler SystemPortConnectorChangeEvent;

        /// <summary>
        /// Raised from the finally block of the OptionStr setter, so it fires after rejected and
        /// failed attempts too, carrying whatever optionStr holds at that point.
        /// </summary>
        public event EventHandler<OneParamEventArg<string>> SystemOptionChangedEvent;
        #endregion

        #region Private Constants
        /// <summary>
        /// Set per ValleNor in SetValueBaseOnModelAndOptions: 3201 for K1, 20001 for K2 and K4,
        /// 16001 for every KHA model.
        /// </summary>
        private int maxNumPoints;
        private float maxPower;
        private float minPower;
        /// <summary>
        /// Default source power; the constructor starts it at 0 for KHA and K4 and at -5 for all
        /// other ValleNor values, before SetValueBaseOnModelAndOptions picks the model's own
        /// default.
        /// </summary>
        private float dfltPower;
        /// <summary>
        /// Has no initializer and nothing in the constructor assigns it, so it reads 0 until
        /// DfltTSSrcPower is set.
        /// </summary>
        private float dfltTSPower;
        /// <summary>
        /// Created in the constructor and restored on deserialization. Several methods cast it to
        /// AvailableOptions, so any object assigned through OptionsAvailable must be of that
        /// concrete type.
        /// </summary>
        private IAvailableOptions availOpts;

        /// <summary>
        /// Also the model that GetAppropriateModel starts from and the one
        /// GetInstrumentSettingFromDsp falls back to when the DSP read fails.
        /// </summary>
        private MTEnum.Model modelType = MTEnum.Model.Kitty_HA;
        /// <summary>
        /// The same bitmask is rebuilt in the failure branch of GetInstrumentSettingFromDsp; a
        /// change to one should be made to the other as well.
        /// </summary>
        private MTEnum.SystemOptionBitMask option = MTEnum.SystemOptionBitMask.DualPowerModeInterChannelToneOffset_022 | MTEnum.SystemOptionBitMask.SystemConfigurationPassword_030 | MTEnum.SystemOptionBitMask.GroupDelayMeasurement_040 | MTEnum.SystemOptionBitMask.TimeDomain_015 | MTEnum.SystemOptionBitMask.ConversionLoss_045 |  MTEnum.SystemOptionBitMask.MixerHarmonicCW_070 | MTEnum.SystemOptionBitMask.Receiver_095 | MTEnum.SystemOptionBitMask.Source_100 | MTEnum.SystemOptionBitMask.ReceiverOffset_007 | MTEnum.SystemOptionBitMask.ReferenceTrace_050 | MTEnum.SystemOptionBitMask.CWTimeMeasurement_051;
        /// <summary>
        /// Each frequency limit has a Fudge counterpart that is set on its own;
        /// SetValueBaseOnModelAndOptions often makes the Fudge bound wider than the plain one (for
        /// example 40e3 against 70e3 with option 070). ActiveChannelHighSrcFreq and
        /// ActiveChannelLowSrcFreq start from the Fudge values.
        /// </summary>
        private double lowSrcFreq = 70000d;
        private double lowSrcFreqFudge = 40000e0;
        private double highSrcFreq = 70000000000.0;
        private double highSrcFreqFudge = 70000000000.0;
        private double lowRcvrFreq = 70000d;
        private double lowRcvrFreqFudge = 70000d;
        private double highRcvrFreq = 70000000000.0;
        private double highRcvrFreqFudge = 70000000000.0;
        /// <summary>
        /// Overwritten from the DSP, the settings file or the serial number file; stays at this
        /// initial value only when none of them is read.
        /// </summary>
        private String serialNum = "12345";
        private String serialNumK2 = "12345";
        private String serialNumMolly = "M12345";
        private String externalSerialNum = "12345";
        private float maxTSPower = 30f;
        private float minTSPower = -50f;


        /// <summary>
        /// Its first character is read by GetFWFPGAVersionString: a digit there selects the raw
        /// version format, anything else (here 'V') selects the packed major.minor.build format and
        /// becomes the prefix of both halves.
        /// </summary>
        private String versionNumber = "V1.1.05.0002";
        private String lastBackwardCompatibleVersionNumber = "1.0.0f0";
        private string dspVersionNumber = "XXXX";
        private MTEnum.SystemConnector portsConnector = MTEnum.SystemConnector.HighFlexConnector;
        /// <summary>
        /// Holds the decimal value of the option bitmask followed by the scramble key;
        /// SetAvailableOptions rejects any string that does not contain the key.
        /// </summary>
        private String optionStr = "";
        /// <summary>
        /// Written into the instrument settings file as is; the same initial value is given to
        /// adminPasswd and is restored by the failure branch of GetInstrumentSettingFromDsp.
        /// </summary>
        private String instrumentSettingPasswd = "6i1hShcmWyNL/Ei+ZS9h68W+pOwT/6xpZ5hSt50Wt8VJLmij4JLaJx395HuEjeX3";
        private String adminPasswd = "6i1hShcmWyNL/Ei+ZS9h68W+pOwT/6xpZ5hSt50Wt8VJLmij4JLaJx395HuEjeX3";
        private String pswd = "8i6SczMhEXyOvZjhIsfsVW5UBRm2dNaTvaKItHGg/WgHNJRXT9Am+YgqpDl25Bq0";
        private String keyOne = "";
        private String keyTwo = "";
        /// <summary>
        /// Starts as IntMTConstants.ScrambleString but is replaced by the Scramble element read
        /// from the settings file, and SetAvailableOptions and the OptionStr setter look for
        /// whatever value it holds at that time.
        /// </summary>
        private String scrambleKey = IntMTConstants.ScrambleString;

        /// <summary>
        /// Updated from the status that the DSP returns in the parameterless GetDSPVersionNumber.
        /// </summary>
        private bool m_fwVersionsCompatible = true;

        /// <summary>
        /// Only ever cleared, in GetFWFPGAVersionString when either major version is not 1; nothing
        /// in this class sets it back to true.
        /// </summary>
        private bool isKittyFWMMD = true;
        /// <summary>
        /// Stays Unassigned until IsExternalPortsTestSetOn changes value through its property
        /// setter.
        /// </summary>
        private DrivingPortNumber _currentPortNum = DrivingPortNumber.Unassigned;


        #endregion Private Constants

        #region Public Constructor
        /*
         This class determines the values for the system's properties based on the system's model type.
         Various default source and receiver Frequency values are also set here.
         */

        public SystemConfiguration(SystemControl sysCtrl)
            : base(sysCtrl)
        {
            #region make actions for controlling callback

            // Seeds rough limits per ValleNor; SetValueBaseOnModelAndOptions overwrites them
            // later. The Fudge fields keep their initializers here, and only K1 and K2 set the
            // test set power limits.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.K1)
            {
                lowRcvrFreq = 10e6;
                lowSrcFreq = 10e6;
                highRcvrFreq = 6e9;
                highSrcFreq = 6e9;
                maxPower = 5;
                minPower = -30;
                maxTSPower = 20;
                minTSPower = -50;
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.K2)
            {                       
                lowRcvrFreq = 300000;
                lowSrcFreq = 300000;
                // K2 takes its upper limit from SysCtrl.PresetStopFrequency, so the SystemControl
                // must be able to supply that value while this object is being built.
                highRcvrFreq = this.SysCtrl.PresetStopFrequency;
                highSrcFreq = this.SysCtrl.PresetStopFrequency;
                maxPower = 30;
                minPower = -30;
                maxTSPower = 30;
                minTSPower = -50;
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
            {
                lowRcvrFreq = 1e6;
                lowSrcFreq = 1e6;
                highRcvrFreq = 43.5e9;
                highSrcFreq = 43.5e9;
                maxPower = 10;
                minPower = -20;
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.K4)
            {
                lowRcvrFreq = 150000;
                lowSrcFreq = 150000;
                highRcvrFreq = 6e9;
                highSrcFreq = 6e9;
                maxPower = 10;
                minPower = -20;                
            }
            else
            {
                // Any ValleNor not matched above gets the 10e6 to 70e9 range and the -30 to 30
                // power range.
                lowRcvrFreq = 10e6;
                lowSrcFreq = 10e6;
                highRcvrFreq = 70000000000.0;
                highSrcFreq = 70000000000.0;
                maxPower = 30;
                minPower = -30;
            }

            // KHA and K4 start from a default power of 0; every other ValleNor starts from -5.
            if (sysCtrl.ValleNor == MTEnum.ValleNor.KHA || SysCtrl.ValleNor == MTEnum.ValleNor.K4)
            {
                this.dfltPower = 00;
            }
            else
            {
                this.dfltPower = -5;
            }

            // AvailableOptions must exist before anything reads OptionsAvailable, for example
            // SetValueBaseOnModelAndOptions or the ActiveChannel frequency getters.
            availOpts = new AvailableOptions(this.SysCtrl); //setting available options class objects


            // The frequency getters read ExtTestSetInfo whenever the external test set is on, so
            // it is created here together with the rest of the state.
            extTestSetInfo = new ExtTestSetInfo(sysCtrl);

            #endregion 

            // Builds the option string from the default mask: for a mask whose numeric value is 5
            // the string is "5" followed by the scramble string, which is the form
            // SetAvailableOptions later expects.
            this.optionStr = Convert.ToUInt64(this.option).ToString() + IntMTConstants.ScrambleString;
        }
        #endregion

        #region ISerializable ctor and method
        /// <summary>
        /// Restores only AvailableOptions on top of the base data; a missing entry is ignored and
        /// leaves availOpts null. Field initializers still run, but the ValleNor branch of the
        /// public constructor does not, so extTestSetInfo is not created here.
        /// </summary>
        protected SystemConfiguration(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                availOpts = (IAvailableOptions)info.GetValue("AvailableOptions", typeof(IAvailableOptions));
            }
            catch (System.Exception)//for backward compatibility
            {
            }
        }

        /// <summary>
        /// Writes the base data first and then AvailableOptions; any exception is swallowed, so the
        /// stream can end up without the AvailableOptions entry, which the deserialization
        /// constructor tolerates.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("AvailableOptions", availOpts);
            }
            catch (System.Exception)//for backward compatibility
            {
            }
        }
        #endregion

        private string m_BackplaneFPGAVersion = string.Empty;

        public String BackplaneFPGAVersion
        {
            get
            {
                return m_BackplaneFPGAVersion;
            }
            set
            { 
                m_BackplaneFPGAVersion = value;
            }
        }

        private string m_LOCalVersion = string.Empty;

        public String LOCalVersion
        {
            get
            {
                return m_LOCalVersion;
            }
            set
            { 
                m_LOCalVersion = value;
            }
        }

        #region SrcParam
        /// <summary>
        /// Gets the maximum source power that can be set for this particular instrument model. The upper-range 
        /// is determined by which model type is connected.
        /// </summary>
        public float MaxSrcPower
        {
            get { return maxPower; }
            internal set { maxPower = value; }
        }

        public float MinSrcPower
        {
            get { return minPower; }
            internal set { minPower = value; }
        }

        /// <summary>
        /// Has a public setter; AnyRangeChange compares the value seen before a recalculation with
        /// the one after it, so changing it between runs can count as a range change.
        /// </summary>
        public float DfltSrcPower
        {
            get { return dfltPower; }
            set { dfltPower = value;}
        }

        public float MaxTSSrcPower
        {
            get { return maxTSPower; }
            internal set { maxTSPower = value; }
        }
        public float MinTSSrcPower
        {
            get { return minTSPower; }
            internal set { minTSPower = value; }
        }
        /// <summary>
        /// Reads 0 until assigned, since dfltTSPower has no initializer.
        /// </summary>
        public float DfltTSSrcPower
        {
            get { return dfltTSPower; }
            set { dfltTSPower = value; }
        }            
        
        /// <summary>
        /// Gets the highest Receiver Frequency.
        /// </summary>
        public double HighRcvrFreq
        {
            get { return highRcvrFreq; }
            set { highRcvrFreq = value; }
        }
        public double HighRcvrFreqFudge
        {
            get { return highRcvrFreqFudge; }
            set { highRcvrFreqFudge = value; }
        }

        /// <summary>
        /// Gets the highest Source Frequency.
        /// </summary>
        public double HighSrcFreq
        {
            get { return highSrcFreq; }
            set { highSrcFreq = value; }
        }

        /// <summary>
        /// Gets the highest Source Frequency.
        /// </summary>
        public double ActiveChannelHighSrcFreq
        {
            // Starts from the Fudge upper bound, which GetHighSrcFreqFudge has already narrowed to
            // the test set. A compression application then gets 120e9 whatever the model, and
            // otherwise option 007 with a millimetre-wave panorama test set takes that test set's
            // band stop. The test set cap is applied again because both overrides can exceed it:
            // with a 43.5e9 Fudge bound and a test set HighFreq of 20e9, a compression application
            // ends at 20e9 and not 120e9.
            get 
            { 
                double maxSrcFreq = this.GetHighSrcFreqFudge();

                // Needs an active channel with a current application; the active channel is looked
                // up on every read, so the result follows channel switches.
                IApplication app =  this.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;

                if (app.AppConfigType == MTEnum.AppConfigType.AmpCompPAMPower)//for compression application we need to progarmm the maximum programmable frequency
                {
                    maxSrcFreq = 120e9;
                }
                else
                {
                if (this.OptionsAvailable.ReceiverOffset_007 && app.TestSet.IsMMWavePanorama)
                {
                    maxSrcFreq = app.TestSet.BandStopFreq;
                }
                }

                // Reads the test set flag through SysCtrl.Configuration, while the other getters
                // in this class read it on this object directly.
                if(this.SysCtrl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (this.ExtTestSetInfo.HighFreq < maxSrcFreq)
                    {
                        maxSrcFreq = this.ExtTestSetInfo.HighFreq;
                    }
                } 
                return maxSrcFreq;
            }
        }

        public double ActiveChannelLowSrcFreq
        {
            get
            {
                // Mirrors the high getter with lower bounds and no compression override. The band
                // start is used only for a millimetre-wave panorama test set that is not also a
                // plain panorama. The result is then raised to the test set's LowFreq: a start of
                // 40e3 with a test set LowFreq of 10e6 returns 10e6.
                double minSrcFreq = this.GetLowSrcFreqFudge();

                IApplication app = this.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;

                if (this.OptionsAvailable.ReceiverOffset_007 && app.TestSet.IsMMWavePanorama && !app.TestSet.IsPanorama)
                {                 
                    minSrcFreq = app.TestSet.BandStartFreq;                               
                }

                if (this.IsExternalPortsTestSetOn)
                {
                    if (this.ExtTestSetInfo.LowFreq > minSrcFreq)
                    {
                        minSrcFreq = this.ExtTestSetInfo.LowFreq;
                    }
                }
                return minSrcFreq;
            }
        }


        /// <summary>
        /// Gets the highest Source Frequency.
        /// </summary>
        public double HighSrcFreqFudge
        {
            get { return highSrcFreqFudge; }
            set { highSrcFreqFudge = value; }
        }

        /// <summary>
        /// Gets the lowest Receiver Frequency.
        /// </summary>
        public double LowRcvrFreq
        {
            get { return lowRcvrFreq; }
            set { lowRcvrFreq = value; }
        }
        public double LowRcvrFreqFudge
        {
            get { return lowRcvrFreqFudge; }
            set { lowRcvrFreqFudge = value; }
        }

        /// <summary>
        /// Returns the larger of the stored source lower bound and the test set's LowFreq while the
        /// test set is on: 10e6 against a test set LowFreq of 50e6 gives 50e6, and with the test
        /// set off it gives 10e6.
        /// </summary>
        internal double GetLowSrcFreq()
        {
            double minSrcFreq = this.lowSrcFreq;

            if (this.IsExternalPortsTestSetOn)
            {
                if (this.ExtTestSetInfo.LowFreq > minSrcFreq)
                {
                    minSrcFreq = this.ExtTestSetInfo.LowFreq;
                }
            }

            return minSrcFreq;
        }

        /// <summary>
        /// Same as GetLowSrcFreq but starting from the Fudge lower bound, which is often lower than
        /// the plain one.
        /// </summary>
        internal double GetLowSrcFreqFudge()
        {
            double minSrcFreq = this.lowSrcFreqFudge;

            if (this.IsExternalPortsTestSetOn)
            {
                if (this.ExtTestSetInfo.LowFreq > minSrcFreq)
                {
                    minSrcFreq = this.ExtTestSetInfo.LowFreq;
                }
            }

            return minSrcFreq;
        }

        /// <summary>
        /// Returns the smaller of the stored source upper bound and the test set's HighFreq while
        /// the test set is on; the local variable holds this upper limit even though its name says
        /// min.
        /// </summary>
        internal double GetHighSrcFreq()
        {
            double minSrcFreq = this.highSrcFreq;

            if (this.IsExternalPortsTestSetOn)
            {
                if (this.ExtTestSetInfo.HighFreq < minSrcFreq)
                {
                    minSrcFreq = this.ExtTestSetInfo.HighFreq;
                }
            }

            return minSrcFreq;
        }

        /// <summary>
        /// Same as GetHighSrcFreq but starting from the Fudge upper bound.
        /// </summary>
        internal double GetHighSrcFreqFudge()
        {
            double minSrcFreq = this.highSrcFreqFudge;

            if (this.IsExternalPortsTestSetOn)
            {
                if (this.ExtTestSetInfo.HighFreq < minSrcFreq)
                {
                    minSrcFreq = this.ExtTestSetInfo.HighFreq;
                }
            }

            return minSrcFreq;
        }

        /// <summary>
        /// Gets the lowest Source Frequency.
        /// </summary>
        public double LowSrcFreq
        {
            get { return lowSrcFreq; }
            set { lowSrcFreq = value; }
        }
        public double LowSrcFreqFudge
        {
            get { return lowSrcFreqFudge; }
            set { lowSrcFreqFudge = value; }
        }

        /// <summary>
        /// Reports a change only after the initialization phase, and only when one of the five
        /// snapshot values differs exactly from the current one. The Fudge bounds and the max and
        /// min power are not compared, so a change to those alone does not count.
        /// </summary>
        private Boolean AnyRangeChange(double srcLowFreq, double srcHighFreq,
                                        double rcvrLowFreq, double rcvrHighFreq,
                                        float srcPower)
        {
            Boolean rangeChange = false;
            if (!SysCtrl.InitializationPhase)
            {
                if (srcLowFreq != LowSrcFreq || srcHighFreq != HighSrcFreq ||
                    rcvrLowFreq != LowRcvrFreq || rcvrHighFreq != HighRcvrFreq ||
                    srcPower != this.DfltSrcPower)
                {
                    rangeChange = true;
                }
            }
            return rangeChange;
        }

        /// <summary>
        /// Recomputes all limits from ValleNor, and for KHA also from ModelType and options. If the
        /// result differs from the snapshot, it deletes the default setup file and pushes the new
        /// limits to each channel's application actions.
        /// </summary>
        public void SetValueBaseOnModelAndOptions()
        {
            // Snapshot taken before any assignment below, so AnyRangeChange can compare the old
            // values with the new ones.
            double srcLowFreq = LowSrcFreq, 
                    srcHighFreq = HighSrcFreq, 
                    rcvrLowFreq = LowRcvrFreq, 
                    rcvrHighFreq = HighRcvrFreq;

            float srcPower = this.DfltSrcPower;

            #region set values based on ValleNor
            if (SysCtrl.ValleNor == MTEnum.ValleNor.K1)
            {
                this.LowRcvrFreq = 10e6;
                this.LowRcvrFreqFudge = 10e6;
                this.LowSrcFreq = 10e6;
                this.LowSrcFreqFudge = 10e6;
                this.HighRcvrFreq = 6.0e9;
                this.HighSrcFreq = 6.0e9;
                // The chained assignment sets the receiver field directly and the source bound
                // through its property to the same 6.0e9.
                this.highRcvrFreqFudge = this.HighSrcFreqFudge = 6.0e9;
                this.MaxSrcPower = 5;
                this.MinSrcPower = -30;
                this.DfltSrcPower = 5;
                // Assigning PortsConnector raises SystemPortConnectorChangeEvent right away, in
                // the middle of the recalculation, before the remaining limits are set.
                this.PortsConnector = MTEnum.SystemConnector.BareFootConnector;
                this.maxNumPoints = 3201;
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.K2)
            {
                //this portion of code is added for reseting the start and stop frequency of the system when ExternalPortsTestSet is ON.
                if (SysCtrl.SystemFreqOption == MTEnum.FreqEnum.NONMobiusDerivedFrequencies
                    && SysCtrl.ValleNor == MTEnum.ValleNor.K2 && IsExternalPortsTestSetOn)
                {
                    this.LowRcvrFreq = 10e6;
                    this.LowSrcFreq = 10e6;
                }
                //end of code

                this.LowRcvrFreq = 300000; 
                this.LowSrcFreq = 300000;
                this.HighRcvrFreq = this.SysCtrl.PresetStopFrequency;
                this.HighSrcFreq = this.SysCtrl.PresetStopFrequency;
                this.LowRcvrFreqFudge = 50e3;
                this.LowSrcFreqFudge = 50e3;
                // K2's Fudge lower bounds are 50e3, below the 300000 plain limit, and its Fudge
                // upper bounds follow SysCtrl.MaxStopFrequency and not the preset stop frequency.
                this.highRcvrFreqFudge = this.HighSrcFreqFudge = SysCtrl.MaxStopFrequency;
                this.MaxSrcPower = 30;
                this.MinSrcPower = -30;
                this.DfltSrcPower = 5;
                this.PortsConnector = MTEnum.SystemConnector.K2Connector;
                this.maxNumPoints = 20001;
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
            {
                // Every KHA model gets 16001 points. The switch below has no default, so a model
                // without a case (Kitty1U, Kitty1U300K) keeps whatever limits were set before.
                this.maxNumPoints = 16001;

                switch (this.ModelType)
                {                
                    case MTEnum.Model.Molly:
                        // Option 070 lowers both plain lower bounds to 70e3 and both Fudge lower
                        // bounds to 40e3; without it all four stay at 10e6.
                        if(this.availOpts.LowEndFrequencyExtension_070)
                        {
                            this.LowRcvrFreq = 70e3;
                            this.LowRcvrFreqFudge = 40e3;
                            this.LowSrcFreq = 70e3;
                            this.LowSrcFreqFudge = 40e3;
                        }
                        else
                        {
                            this.LowRcvrFreq = 10e6;
                            this.LowRcvrFreqFudge = 10e6;
                            this.LowSrcFreq = 10e6;
                            this.LowSrcFreqFudge = 10e6;
                        }
                        this.HighRcvrFreq = 20e9;
                        this.HighSrcFreq = 20e9;
                        this.highRcvrFreqFudge = this.HighSrcFreqFudge = 20.2e9;
                        this.MaxSrcPower = 30;
                        this.MinSrcPower = -30;
                        this.DfltSrcPower = 5;
                        this.PortsConnector = MTEnum.SystemConnector.BareFootConnector;
 
                        break;
                    case MTEnum.Model.Violet:
                        if (this.availOpts.LowEndFrequencyExtension_070)
                        {
                            this.LowRcvrFreq = 70e3;
                            this.LowSrcFreq = 70e3;
                            this.LowRcvrFreqFudge = this.LowSrcFreqFudge = 40e3;
                        }
                        else
                        {
                            this.LowRcvrFreq = 10e6;
                            this.LowSrcFreq = 10e6;
                            this.LowRcvrFreqFudge = this.LowSrcFreqFudge = 10e6;
                        }
                        
                        this.HighRcvrFreq = 40e9;
                        this.HighSrcFreq = 40e9;
                        this.HighRcvrFreqFudge = this.HighSrcFreqFudge = 40.5e9;
                        this.MaxSrcPower = 30;
                        this.MinSrcPower = -30;
                        this.DfltSrcPower = 5;
                        this.PortsConnector = MTEnum.SystemConnector.BareFootConnector;
 
                        break;
                    case MTEnum.Model.Smoky:
                        if (this.availOpts.LowEndFrequencyExtension_070)
                        {
                            this.LowRcvrFreq = 70e3;
                            this.LowSrcFreq = 70e3;
                            this.LowRcvrFreqFudge = this.LowSrcFreqFudge = 40e3;
                        }
                        else
                        {
                            this.LowRcvrFreq = 10e6;
                            this.LowSrcFreq = 10e6;
                            this.LowRcvrFreqFudge = this.LowSrcFreqFudge = 10e6;
                        }
                        this.HighRcvrFreq = 50e9;
                        this.HighSrcFreq = 50e9;
                        this.HighRcvrFreqFudge = this.HighSrcFreqFudge = 50.5e9;
                        this.MaxSrcPower = 30;
                        this.MinSrcPower = -30;
                        this.DfltSrcPower = -3;
                        this.PortsConnector = MTEnum.SystemConnector.HighFlexConnector;
 
                        break;
                    case MTEnum.Model.RedHot:
                        if (this.availOpts.LowEndFrequencyExtension_070)
                        {
                            this.LowRcvrFreq = 70e3;
                            this.LowSrcFreq = 70e3;
                            this.LowRcvrFreqFudge = this.LowSrcFreqFudge = 40e3;
                        }
                        else
                        {
                            this.LowRcvrFreq = 10e6;
                            this.LowSrcFreq = 10e6;
                            this.LowRcvrFreqFudge = this.LowSrcFreqFudge = 10e6;
                        }
                        this.HighRcvrFreq = 70e9;
                        this.HighSrcFreq = 70e9;
                        this.HighRcvrFreqFudge = this.HighSrcFreqFudge = 70.0e9;
                        this.MaxSrcPower = 30;
                        this.MinSrcPower = -30;

                        // RedHot drops its default power from -3 to -10 when either active
                        // measurement suite (061, 062) or option 051 is present.
                        if (this.availOpts.ActiveMeasurementSuite_061 || this.availOpts.ActiveMeasurementSuite_062 || this.availOpts.DirectAccessLoops_051)
                        {
                            this.DfltSrcPower = -10;
                        }
                        else
                        {
                            this.DfltSrcPower = -3; 
                        }

                        this.PortsConnector = MTEnum.SystemConnector.HighFlexConnector;
 
                        break;
                    // Receiver and Fudge lower bounds are 1e6, but the plain source lower bound is
                    // 10e6.
                    case MTEnum.Model.Violet300K:
                        this.LowRcvrFreq = 1e6;
                        this.LowRcvrFreqFudge = 1e6;
                        this.LowSrcFreqFudge = 1e6;
                        this.LowSrcFreq = 10e6;
                        this.HighRcvrFreq = 8e9;
                        this.HighRcvrFreqFudge = 8e9;
                        this.HighSrcFreq = 8e9;
                        this.HighSrcFreqFudge = 8e9;
                        this.MaxSrcPower = 10;
                        this.MinSrcPower = -20;
                        this.DfltSrcPower = 5;
                        this.PortsConnector = MTEnum.SystemConnector.K4Connector;
 
                        break;
                    // RosePortable, RoseRack and Kitty_HA share one range: the receiver reaches
                    // 43.5e9 while the plain source upper bound stops at 40e9, with a Fudge bound
                    // of 43.5e9.
                    case MTEnum.Model.RosePortable:
                    case MTEnum.Model.RoseRack:
                    case MTEnum.Model.Kitty_HA:                      
                        this.LowRcvrFreq = 1e6;
                        this.LowRcvrFreqFudge = 1e6;
                        this.LowSrcFreq = 10e6;
                        this.LowSrcFreqFudge = 1e6;
                        this.HighRcvrFreq = 43.5e9;
                        this.HighRcvrFreqFudge = 43.5e9;
                        this.HighSrcFreq = 40e9;
                        this.HighSrcFreqFudge = 43.5e9;
                        this.MaxSrcPower = 10;
                        this.MinSrcPower = -20;
                        this.DfltSrcPower = 0;
                        this.PortsConnector = MTEnum.SystemConnector.SMAConnector;
 
                        break;
                    case MTEnum.Model.Rose:
                        this.LowRcvrFreq = 1e6;
                        this.LowRcvrFreqFudge = 1e6;
                        this.LowSrcFreq = 10e6;
                        this.LowSrcFreqFudge = 1e6;
                        this.HighRcvrFreq = 8e9;
                        this.HighRcvrFreqFudge = 8e9;
                        this.HighSrcFreq = 8e9;
                        this.HighSrcFreqFudge = 8e9;
                        this.MaxSrcPower = 10;
                        this.MinSrcPower = -20;
                        this.DfltSrcPower = 0;
                        this.PortsConnector = MTEnum.SystemConnector.K2Connector;
 
                        break;                    
                    case MTEnum.Model.Kitty2U:
                        this.LowRcvrFreq = 1e6;
                        this.LowRcvrFreqFudge = 1e6;
                        this.LowSrcFreq = 10e6;
                        this.LowSrcFreqFudge = 1e6;
                        this.HighRcvrFreq = 20e9;
                        this.HighRcvrFreqFudge = 20e9;
                        this.HighSrcFreq = 20e9;
                        this.HighSrcFreqFudge = 20e9;
                        this.MaxSrcPower = 10;
                        this.MinSrcPower = -20;
                        this.DfltSrcPower = 0;
                        this.PortsConnector = MTEnum.SystemConnector.SMAConnector;
 
                        break;

                    case MTEnum.Model.Orchid:
                        this.LowRcvrFreq = 1e6;
                        this.LowRcvrFreqFudge = 1e6;
                        this.LowSrcFreq = 10e6;
                        this.LowSrcFreqFudge = 1e6;
                        this.HighRcvrFreq = 30e9;
                        this.HighRcvrFreqFudge = 30e9;
                        this.HighSrcFreq = 30e9;
                        this.HighSrcFreqFudge = 30e9;
                        this.MaxSrcPower = 10;
                        this.MinSrcPower = -20;
                        this.DfltSrcPower = 0;
                        this.PortsConnector = MTEnum.SystemConnector.SMAConnector;

                        break;

                    case MTEnum.Model.Kitty2U300K:
                        this.LowRcvrFreq = 1e6;
                        this.LowRcvrFreqFudge = 1e6;
                        this.LowSrcFreq = 10e6;
                        this.LowSrcFreqFudge = 1e6;
                        this.HighRcvrFreq = 4e9;
                        this.HighRcvrFreqFudge = 4e9;
                        this.HighSrcFreq = 4e9;
                        this.HighSrcFreqFudge = 4e9;
                        this.MaxSrcPower = 10;
                        this.MinSrcPower = -20;
                        this.DfltSrcPower = 0;
                        this.PortsConnector = MTEnum.SystemConnector.SMAConnector;
 
                        break;
                    case MTEnum.Model.Rose2U:
                        this.LowRcvrFreq = 1e6;
                        this.LowRcvrFreqFudge = 1e6;
                        this.LowSrcFreq = 10e6;
                        this.LowSrcFreqFudge = 1e6;
                        this.HighRcvrFreq = 14e9;
                        this.HighRcvrFreqFudge = 14e9;
                        this.HighSrcFreq = 14e9;
                        this.HighSrcFreqFudge = 14e9;
                        this.MaxSrcPower = 10;
                        this.MinSrcPower = -20;
                        this.DfltSrcPower = 0;
                        this.PortsConnector = MTEnum.SystemConnector.SMAConnector;
 
                        break;
                }
                // The new limits change what the attenuators may accept, so each port's max
                // validator is reset; the check skips this when no port collection exists yet.
                // Each port's Attenuation must be the concrete Attenuation type.
                if (SysCtrl.SystemPortCollection != null)
                {
                    foreach (ISystemPort sysPort in SysCtrl.SystemPortCollection)
                    {
                        ((Attenuation)sysPort.Attenuation).ResetMaxValidator();
                    }
                }   
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.K4)//KittyHawk micro
            {
                // K4 uses 150e3 to 6e9 by default, and its Fudge upper bounds follow
                // SysCtrl.MaxStopFrequency.
                this.LowRcvrFreq = 150e3;
                this.LowSrcFreq = 150e3;
                this.HighRcvrFreq = 6e9;
                this.HighSrcFreq = 6e9;
                this.LowRcvrFreqFudge = this.LowSrcFreqFudge = 150e3;
                this.highRcvrFreqFudge = this.HighSrcFreqFudge = SysCtrl.MaxStopFrequency;

                // Custom frequencies narrow the plain and Fudge lower bounds to 40e6 and the plain
                // upper bounds to 4e9; the Fudge upper bounds keep MaxStopFrequency.
                if (SysCtrl.SystemFreqOption == MTEnum.FreqEnum.CustomFrequencies)
                {
                    this.LowRcvrFreq = 40e6;
                    this.LowSrcFreq = 40e6;
                    this.LowRcvrFreqFudge = this.LowSrcFreqFudge = 40e6;
                    this.HighRcvrFreq = 4e9;
                    this.HighSrcFreq = 4e9;
                    
                }

                this.MaxSrcPower = 10;
                this.MinSrcPower = -20;
                this.DfltSrcPower = 5;
                this.PortsConnector = MTEnum.SystemConnector.K2Connector;
                this.maxNumPoints = 20001;
            }
            #endregion

            // Compares the five snapshot values with the new ones; during the initialization phase
            // this is always false, so nothing below runs then.
            bool rangeChange = AnyRangeChange(srcLowFreq, srcHighFreq, rcvrLowFreq, rcvrHighFreq, srcPower);           
            if (rangeChange)
            {
                #region reset the default channels and allocate all points to first channel in the system.
                // When the range changed, the stored default setup file is removed.
                if (File.Exists(IntMTConstants.DefaultSetupFilePath))
                {
                    File.Delete(IntMTConstants.DefaultSetupFilePath);
                }

                IChannelCollection channelColl = SysCtrl.ChannelCollection;

                #region Re do the PP<<<KittyV2.There will be 20001 points per channel
                // For every ValleNor except K4 outside initialization, each channel's action gets
                // that channel's own allowed min and max frequency.
                if (SysCtrl.ValleNor != MTEnum.ValleNor.K4 || this.SysCtrl.InitializationPhase)
                {
                    int index = 0;

                    // Actions and channels are paired by position, so ChannelActionsList must be
                    // in the same order as the channel collection and must not be longer than it,
                    // or the index runs past the collection.
                    foreach (ActionClass.ChannelActions action in SysCtrl.ActionCollectionInstance.ChannelActionsList)
                    {
                        action.ActiveAppActionObj.AdjustMinMaxFreqs(channelColl[index].MinFreqAllow, channelColl[index].MaxFreqAllow);
                        index++;
                    }
                }
                #endregion
                #endregion
            }

        }

        /// <summary>
        /// On a real change the setter recomputes limits, rewrites the settings file, and hands
        /// every channel action the plain and Fudge source limits. It then resets the attenuator
        /// validators and flags a stop/start sweep with config and instrument setting sends. The
        /// limits must be recomputed first, because AdjustMinMaxFreqs reads them.
        /// </summary>
        public MTEnum.Model ModelType
        {
            get { return modelType; }	
            set
            {
                if (modelType != value)
                {
                    modelType = value;

                    SetValueBaseOnModelAndOptions();
                    //call generate access to generate instrumentsettings file...
                    GenerateInstrumentSettingFile();

                    foreach (ActionClass.ChannelActions mtChAction in this.SysCtrl.ActionCollectionInstance.ChannelActionsList)
                    {
                        mtChAction.ActiveAppActionObj.AdjustMinMaxFreqs(LowSrcFreq, HighSrcFreq, LowSrcFreqFudge, HighSrcFreqFudge);
                    }

                    // This loop has no null check on SystemPortCollection, unlike the one in
                    // SetValueBaseOnModelAndOptions.
                    foreach (ISystemPort sysPort in this.SysCtrl.SystemPortCollection)
                    {
                        ((Attenuation)sysPort.Attenuation).ResetMaxValidator();
                    }
                    //after updating everything force a RF sweep.
                    SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.SendStopSweep |
                                                           ActionClass.ActionBitField.Flag.SendStartSweep |
                                                           ActionClass.ActionBitField.Flag.SendSystemConfig |
                                                           ActionClass.ActionBitField.Flag.SendInstrumentSetting);
                    // Must follow the SetOn call, since it acts on the flags set just before.
                    SysCtrl.ActionClass.SettingChanges();
                }


                // Raised on every assignment, changed or not, carrying the model in a
                // ThreeParamEventArgs with unassigned channel and application.
                if (this.ModelTypeChangeEvent != null)
                {
                    this.ModelTypeChangeEvent(this, new ThreeParamEventArgs<MTEnum.Model>(modelType,
                                                                              MTEnum.ChannelEnum.ChannelUnassigned,
                                                                              MTEnum.ApplicationEnum.Unassigned));
                }
            }            
        }




        #endregion SrcRangeProperties

        /// <summary>
        /// Stores the mask only; it does not update availOpts, optionStr or the settings file, so
        /// OptionsAvailable keeps reflecting the last SetAvailableOptions call.
        /// </summary>
        public MTEnum.SystemOptionBitMask OptionMask
        {
            get { return option; }
            set
            {
                if (option != value)
                {
                    option = value;
                }
            }
        }

        /// <summary>
        /// Only KHA writes a file; for any other ValleNor it returns true without touching the
        /// disk. The settings are written as plain XML, and the finally block then reloads that
        /// file and passes its text to the encryptor with the same path. A VNASystemException is
        /// rethrown; any other error is logged and the method returns false.
        /// </summary>
        private bool GenerateInstrumentSettingFile()
        {
            bool status = true;
            if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
            {
                System.Xml.XmlTextWriter tw = null;
                RijndaelSymmetricEncryption enc = null;
                try
                {
                    enc =  RijndaelSymmetricEncryption.InstanceWithSystemControl(SysCtrl);

                    tw = XMLHelper.CreateXMLFile(IntMTConstants.InstrumentSettingFilePath);

                    // Element order here matches the names RecallInstrumentSettingFile reads back;
                    // a new element has to be read there too to survive a recall.
                    tw.WriteStartElement("InstrumentSettings");
                    XMLHelper.WriteXMLElementString("SerialNum", this.SerialNum, tw);
                    XMLHelper.WriteXMLElementString("ModelNum", this.ModelType.ToString(), tw);
                    XMLHelper.WriteXMLElementString("Options", this.optionStr, tw);
                    XMLHelper.WriteXMLElementString("KeyOne", this.keyOne, tw);
                    XMLHelper.WriteXMLElementString("KeyTwo", this.keyTwo, tw);
                    XMLHelper.WriteXMLElementString("Scramble", this.Scramble, tw);
                    XMLHelper.WriteXMLElementString("InstrSettingPassword", this.InstrumentSettingPassword, tw);
                    XMLHelper.WriteXMLElementString("AdminPassword", this.AdminPassword, tw);
                    XMLHelper.WriteXMLElementString("ExternalSerialNumber", this.ExternalSerialNum, tw);
                    // WriteEndDocument also closes the open InstrumentSettings element, so no
                    // separate WriteEndElement is needed.
                    tw.WriteEndDocument();
                    tw.Flush();
                }
                catch (VNASystemException ex)
                {
                    status = false;
                    throw ex;
                }
                catch (System.Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in GenerateInstrumentSettingFile.", ex);
                    status = false;
                }
                finally
                {
                    // The encryption step runs whenever the writer was created, including after a
                    // logged write error, so it then works on whatever the writer managed to put
                    // in the file.
                    if (tw != null)
                    {
                        
                        // The writer is closed before the file is reopened, so the reload sees the
                        // complete document on disk.
                        tw.Close();
                        try
                        {
                            // Any failure while reloading or encrypting is only logged, and the
                            // method still returns the status from the write step.
                            XMLFileManipulation xml = new XMLFileManipulation(IntMTConstants.InstrumentSettingFilePath, true);
                            string innerXML = xml.DOM.InnerXml;
                            enc = RijndaelSymmetricEncryption.InstanceWithSystemControl(SysCtrl);

                            if (enc != null)
                            {
                                enc.Encrypt(IntMTConstants.InstrumentSettingFilePath, innerXML);
                                // The encryptor is shut down after each use; a new instance is
                                // fetched the next time the file is written.
                                enc.Shutdown();                                
                            }
                        }
                        catch (System.Exception ex)
                        {
                            MtELWrapper.WriteErrorToEventLog("Factory instance not available!!", ex);
                        }
                    }
                }
            }
            return status;            
        }

        public bool IsKittyFWMMD
        {
            get
            {
                return this.isKittyFWMMD;
            }
        }

        /// <summary>
        /// Expects the decimal value of the mask with the scramble key inside it; the first
        /// occurrence of the key is cut out and the rest is parsed as UInt64, so "12" + key + "34"
        /// becomes 1234. A string without the key is logged and rejected with InvalidPassword. A
        /// remainder that is not a number makes Convert throw, and only VNASystemException is
        /// caught here.
        /// </summary>
        internal void SetAvailableOptions(string opt)
        {
            try
            {
                if (opt.Contains(scrambleKey))
                {
                    int index = opt.IndexOf(scrambleKey);
                    string cptOpt = opt.Remove(index, scrambleKey.Length);
                    option = (MTEnum.SystemOptionBitMask)Convert.ToUInt64(cptOpt);
                    ((AvailableOptions)availOpts).SetAvailableOptions(option);
                }
                else
                {
                    MtELWrapper.WriteErrorToServiceLog("Attempting to change the options without appropriate privilege.");

                    throw new VNASystemException(ExceptionEnum.InvalidPassword, "You are not allowed to change the options.", "Not Allowed.");
                }
                //need to do this for autorefresh.
                if (!availOpts.ActiveMeasurementSuite_061 && !availOpts.ActiveMeasurementSuite_062)
                {   
                    foreach (ISystemPort port in SysCtrl.SystemPortCollection)
                    {
                        ((Attenuation)port.Attenuation).ResetAttenuation();
                    }
                }
                else
                {
                    foreach (ISystemPort port in SysCtrl.SystemPortCollection)
                    {
                        ((Attenuation)port.Attenuation).ResetMaxValidator();
                    }
                }
            }
            catch (VNASystemException ex)
            {
                throw ex;
            }   
        }

        /// <summary>
        /// Matches the text against each model's enum name with a culture-sensitive, case-sensitive
        /// CompareTo. An unknown name throws a bare Exception, which GetInstrumentSettingFromDsp
        /// swallows (keeping the current model) and RecallInstrumentSettingFile logs; a null
        /// argument throws on the first CompareTo.
        /// </summary>
        internal MTEnum.Model GetAppropriateModel(string mdl)
        {
            MTEnum.Model retModel = MTEnum.Model.Kitty_HA;

            if (mdl.CompareTo(MTEnum.Model.Molly.ToString()) == 0)
            {
                retModel = MTEnum.Model.Molly;
            }
            else if (mdl.CompareTo(MTEnum.Model.Violet.ToString()) == 0)
            {
                retModel = MTEnum.Model.Violet;
            }
            else if (mdl.CompareTo(MTEnum.Model.Smoky.ToString()) == 0)
            {
                retModel = MTEnum.Model.Smoky;
            }
            else if (mdl.CompareTo(MTEnum.Model.RedHot.ToString()) == 0)
            {
                retModel = MTEnum.Model.RedHot;
            }
            else if (mdl.CompareTo(MTEnum.Model.Kitty1U.ToString()) == 0)
            {
                retModel = MTEnum.Model.Kitty1U;
            }
            else if (mdl.CompareTo(MTEnum.Model.Kitty1U300K.ToString()) == 0)
            {
                retModel = MTEnum.Model.Kitty1U300K;
            }
            else if (mdl.CompareTo(MTEnum.Model.Violet300K.ToString()) == 0)
            {
                retModel = MTEnum.Model.Violet300K; 
            }
            else if (mdl.CompareTo(MTEnum.Model.RosePortable.ToString()) == 0)
            {
                retModel = MTEnum.Model.RosePortable;
            }
            else if (mdl.CompareTo(MTEnum.Model.RoseRack.ToString()) == 0)
            {
                retModel = MTEnum.Model.RoseRack;
            }
            else if (mdl.CompareTo(MTEnum.Model.Kitty2U300K.ToString()) == 0)
            {
                retModel = MTEnum.Model.Kitty2U300K;
            }
            else if (mdl.CompareTo(MTEnum.Model.Rose.ToString()) == 0)
            {
                retModel = MTEnum.Model.Rose;
            }
            else if (mdl.CompareTo(MTEnum.Model.Rose2U.ToString()) == 0)
            {
                retModel = MTEnum.Model.Rose2U;
            }
            else if (mdl.CompareTo(MTEnum.Model.Kitty2U.ToString()) == 0)
            {
                retModel = MTEnum.Model.Kitty2U;
            }
            else if (mdl.CompareTo(MTEnum.Model.Orchid.ToString()) == 0)
            {
                retModel = MTEnum.Model.Orchid;
            }
            else if (mdl.CompareTo(MTEnum.Model.Kitty_HA.ToString()) == 0)
            {
                retModel = MTEnum.Model.Kitty_HA;
            }
            else
            {
                throw new System.Exception(); 
            }
            return retModel;
        }
        /// <summary>
        /// KHA only. If the file exists, it is decrypted and its values are read straight into the
        /// fields, bypassing the setters, so no event fires, no DSP update is flagged and the
        /// limits are not recomputed. If the file does not exist, it is generated from the current
        /// values.
        /// </summary>
        internal void RecallInstrumentSettingFile(String pathName)
        {
            #region if KHA
            if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
            {
                try
                {
                    if (File.Exists(pathName))
                    {
                        string instrumentSettingStr = string.Empty;
                        // If no encryptor instance is available, instrumentSettingStr stays empty
                        // and parsing goes ahead on that empty text.
                        RijndaelSymmetricEncryption enc = RijndaelSymmetricEncryption.Instance();
                        if(enc != null)
                        {
                            enc.Decrypt(pathName, out instrumentSettingStr);
                        }
                        XMLFileManipulation domMaker = new XMLFileManipulation(instrumentSettingStr);
                        
                        domMaker.ReadNamedParameter("SerialNum", out this.serialNum);
                        // The serial number goes to the USB configuration only when the file held
                        // a non-empty value.
                        if(this.SerialNum != String.Empty)
                        {
                            SetUsbSerialNum(serialNum);
                        }
                        try
                        {
                            // ExternalSerialNumber is optional; if it is missing, the current
                            // externalSerialNum is kept.
                            domMaker.ReadNamedParameter("ExternalSerialNumber", out this.externalSerialNum);
                        }
                        catch (System.Exception)
                        {
                            //if it is the older version...this tag will not be there...
                        }
                        string mdl;
                        domMaker.ReadNamedParameter("ModelNum", out mdl);
                        if (mdl != String.Empty)
                        {                            
                            // Sets the field, not the property, so ModelTypeChangeEvent does not
                            // fire and the limits for this model are not applied here.
                            this.modelType = GetAppropriateModel(mdl);                            
                        }

                        domMaker.ReadNamedParameter("Options", out this.optionStr);
                        domMaker.ReadNamedParameter("KeyOne", out this.keyOne);
                        domMaker.ReadNamedParameter("KeyTwo", out this.keyTwo);
                        // The file's scramble key is read before SetAvailableOptions runs, so the
                        // key check below uses the key stored in the same file as the option
                        // string.
                        domMaker.ReadNamedParameter("Scramble", out this.scrambleKey);

                        domMaker.ReadNamedParameter("InstrSettingPassword", out this.instrumentSettingPasswd);
                        domMaker.ReadNamedParameter("AdminPassword", out this.adminPasswd);
                        
                        SetAvailableOptions(optionStr);
                    }
                    else
                    {
                        GenerateInstrumentSettingFile();
                    }
                }
                catch (VNAArgumentException ex)
                {
                   throw ex ;
                }
                catch (System.Exception ex)
                {
                    // Everything except VNAArgumentException, including a rejected option string,
                    // is only logged, and the fields read before the failure keep their new
                    // values.
                    MtELWrapper.WriteErrorToEventLog("Error in RecallSerialNumIfExist",ex); 
                }
            }
            #endregion
        }

        /// <summary>
        /// Reads three plain XML files in turn: the serial number from the given path, then the
        /// model and options from fixed files under IntMTConstants.XMLfilePath. Each file is
        /// skipped when absent. Any error except VNAArgumentException is logged and stops the
        /// remaining reads.
        /// </summary>
        public void RecallSerialNumIfExist(string pathName)
        {
            try
            {
                String str;
                if (File.Exists(pathName))
                {
                    using (XmlTextReader xmlTxtRdr = new XmlTextReader(pathName))
                    {
                        // A null resolver stops the reader from fetching external entities or DTDs
                        // referenced by the file.
                        xmlTxtRdr.XmlResolver = null;
                        xmlTxtRdr.ReadToFollowing("SerialNum");
                        // If the element is missing, ReadToFollowing leaves the reader where
                        // GetAttribute gives null, and serialNum becomes null.
                        str = xmlTxtRdr.GetAttribute("Num");
                        this.serialNum = str;
                    }
                }
                pathName = IntMTConstants.XMLfilePath + "ModelNumFile.xml";
                if (File.Exists(pathName))
                {
                    using (XmlTextReader xmlTxtRdr = new XmlTextReader(pathName))
                    {
                        xmlTxtRdr.XmlResolver = null;
                        xmlTxtRdr.ReadToFollowing("ModelNum");
                        str = xmlTxtRdr.GetAttribute("Mod");
                        // Goes through the ModelType property, so a different model triggers the
                        // full update: limits, settings file, channel actions and the sweep
                        // restart. A missing attribute converts to 0.
                        this.ModelType = (MTEnum.Model)Convert.ToInt32(str);
                    }
                }
                pathName = IntMTConstants.XMLfilePath + "OptionFile.xml";
                if (File.Exists(pathName))
                {
                    using (XmlTextReader xmlTxtRdr = new XmlTextReader(pathName))
                    {
                        xmlTxtRdr.XmlResolver = null;
                        xmlTxtRdr.ReadToFollowing("Options");
                        str = xmlTxtRdr.GetAttribute("Opt");
                        // Parsed as Int32 and stored in the mask only; availOpts and optionStr are
                        // not updated, and a value above Int32 range throws and is logged.
                        this.option = (MTEnum.SystemOptionBitMask)Convert.ToInt32(str);
                    }
                }
            }
            catch (VNAArgumentException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecallSerialNumIfExist", ex);
            }
        }

        /// <summary>
        /// Gets and sets the system's serial number.
        /// </summary>
        public String SerialNum
        {
            // On a change for K1 or K2, a value must start with 'V' and be 1 to 9 characters long,
            // or it is replaced: "V1234" is kept, "12345" becomes "Not Set". The accepted value is
            // then pushed to the USB configuration and the settings file is rewritten.
            get { return serialNum; }
            set
            {
                if (serialNum.CompareTo(value) != 0)
                {
                    #region if KITTY HA
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.K1 ||
                        SysCtrl.ValleNor == MTEnum.ValleNor.K2)
                    {
                        if (value.Length > 9 || value.Length == 0 || value[0] != 'V')
                        {
                            value = "Not Set";
                        }                          
                    }
                    #endregion
                    serialNum = value;
                    SetUsbSerialNum(value);
                    GenerateInstrumentSettingFile();
                }

                // Raised on every assignment, changed or not, with the stored value, which may be
                // "Not Set" and not the value that was passed in.
                if (this.SerialNumChangeEvent != null)
                {
                    this.SerialNumChangeEvent(this, new ThreeParamEventArgs<String>(this.serialNum,
                                                                    MTEnum.ChannelEnum.ChannelUnassigned,
                                                                    MTEnum.ApplicationEnum.Unassigned));
                }
            }
        }

        /// <summary>
        /// Validated only on K2, with the same 'V' and length rule as SerialNum; it is neither
        /// written to the settings file nor sent to USB.
        /// </summary>
        public String SerialNumK2
        {
            get { return serialNumK2; }
            set
            {
                if (serialNumK2.CompareTo(value) != 0)
                {
                    #region if KittyHA
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.K2)
                    {
                        if (value.Length > 9 || value.Length == 0 || value[0] != 'V')
                        {   
                            value = "Not Set";
                        }
                    }
                    #endregion
                    serialNumK2 = value;
                }
            }
        }

        public String SerialNumMolly
        {
            get { return serialNumMolly; }
            set
            {

                // Unlike the other serial setters, the only rule here is a length over 9 on K2,
                // which becomes "Not Set"; no leading 'V' is required.
                if (serialNumMolly.CompareTo(value) != 0 && serialNumMolly != value)
                {
                    #region If KittyHAorMolly
                    if ((SysCtrl.ValleNor == MTEnum.ValleNor.K2)
                        && (value.Length > 9))
                    {
                        value = "Not Set";
                    }                 
                    #endregion
                    serialNumMolly = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the system's serial number.
        /// </summary>
        public String ExternalSerialNum
        {
            // The value is written to the hardware first, and the field changes only when that
            // write succeeds. For any ValleNor except KHA and K4, status stays false, so the value
            // is never stored; the settings file is not rewritten here.
            get { return externalSerialNum; }
            set
            {
                if (externalSerialNum.CompareTo(value) != 0)
                {
                    bool status = false;
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
                    {
                        IMobius mobius = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
                       
                        // The data filter must be the KHA-specific DataFilter type for this cast
                        // to succeed; K4 uses the one-port DataFilter below.
                        status = ((Mobius_USB_Interface_KittyHawk.DataFilter)mobius).WriteSerialNumber(value);
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.K4)
                    {
                        IMobius mobius = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();

                        status = ((Mobius_USB_Interface_ONEPort.DataFilter)mobius).WriteSerialNumber(value);
                    }
                    if (status)
                    {
                        externalSerialNum = value;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when SysCtrl.USBSetup is null; any exception, including a failed cast to
        /// USBConfiguration, is logged and not rethrown.
        /// </summary>
        private void SetUsbSerialNum(String serialNum)
        {
		   try
            {
                if (SysCtrl.USBSetup != null)
                {
                    ((USBConfiguration)SysCtrl.USBSetup).SerialNum = serialNum;
                }
            }
            catch (System.Exception ex)
            {

                MtELWrapper.WriteErrorToEventLog("Exception caught in SetUsbSerialNum.", ex);
            }
        }

        /// <summary>
        /// Gets the test port connector.
        /// </summary>
        public MTEnum.SystemConnector PortsConnector
        {
            // Set only from inside the assembly; SetValueBaseOnModelAndOptions picks the connector
            // per model.
            get { return portsConnector; }
            internal set
            {
                portsConnector = value;

                if (this.SystemPortConnectorChangeEvent != null)
                {
                    this.SystemPortConnectorChangeEvent(this, new ThreeParamEventArgs<MTEnum.SystemConnector>(PortsConnector,
                                                                                                                MTEnum.ChannelEnum.ChannelUnassigned,
                                                                                                                MTEnum.ApplicationEnum.Unassigned));
                }
            }
        }

        /// <summary>
        /// Gets the Maximum attenuation value for MechanicalAttenuator
        /// </summary>
        public int MaxAttenuation
        {
            // Models without a case (Kitty2U, Kitty2U300K, Rose2U, Orchid) keep the default of 60;
            // Molly and Violet allow 70, Violet300K and the Rose variants 50.
            get
            {
                int max_attn = 60;

                switch (this.ModelType)
                {
                    case MTEnum.Model.Molly:
                    case MTEnum.Model.Violet:
                        max_attn = 70;
                        break;
                    case MTEnum.Model.Smoky:
                        max_attn = 60;
                        break;
                    case MTEnum.Model.RedHot:
                    case MTEnum.Model.Kitty_HA:
                        max_attn = 60;
                        break;
                    case MTEnum.Model.Kitty1U:
                    case MTEnum.Model.Kitty1U300K:
                        max_attn = 60;
                        break;                   
                    case MTEnum.Model.Violet300K:
                    case MTEnum.Model.RosePortable:
                    case MTEnum.Model.RoseRack:
                    case MTEnum.Model.Rose:
                        max_attn = 50;
                        break;
                }
                return max_attn;
            }
        }


        /// <summary>
        /// Gets/Sets the system's version number.
        /// </summary>
        public String VersionNumber
        {
            get { return versionNumber; }
            internal set { versionNumber = value; }
        }

        /// <summary>
        /// Gets/Sets the system's LastBackwardCompatibleVersionNumber.
        /// </summary>
        public String LastBackwardCompatibleVersionNumber
        {
            get { return lastBackwardCompatibleVersionNumber; }
            internal set { lastBackwardCompatibleVersionNumber = value; }
        }
        #region MaxInternalPort
        public MTEnum.PortNumberEnum MaxInternalPort
        {
            get
            {
                return MTEnum.PortNumberEnum.Port2;
            }
        }

        public int MaxInternalPortIntVal
        {
            get
            {
                // One more than the enum value of Port2, giving a count of internal ports.
                return (int)MaxInternalPort + 1;
            }
        }
        #endregion

        #region MaxPortAvailableWithExtTestSet
        /// <summary>
        /// Port4 while the external test set is on, Port2 otherwise; the integer counterpart below
        /// returns 4 or 2 under the same test.
        /// </summary>
        public MTEnum.PortNumberEnum MaxPortAvailableWithExtTestSet
        {
            get
            {
                if (this.IsExternalPortsTestSetOn)// if external port testset is on 
                {
                    return MTEnum.PortNumberEnum.Port4;
                }
                else
                {
                    return MTEnum.PortNumberEnum.Port2;
                }
            }
        }

        public int MaxPortsAvailableWithExtTestSetIntVal
        {
            get
            {
                if (this.IsExternalPortsTestSetOn)// if external port testset is on 
                {
                    return 4;
                }
                else
                {
                    return 2;
                }
            }
        }
        #endregion
        /// <summary>
        /// Gets/Sets the system's dsp's version number.
        /// </summary>
        public String DSPVersionNumber
        {
            get { return dspVersionNumber; }
            internal set { dspVersionNumber = value; }
        }

        /// <summary>
        /// Set from the DSP's status in the parameterless GetDSPVersionNumber and otherwise only by
        /// callers.
        /// </summary>
        public Boolean FWVersionsCompatible
        {
            get { return m_fwVersionsCompatible; }
            set
            {
                m_fwVersionsCompatible = value;
            }
        }

        private Boolean m_ftdiBackPlaneAvailable = false;

        public Boolean FTDIBackPlaneAvailable
        {
            get { return m_ftdiBackPlaneAvailable; }
            set { m_ftdiBackPlaneAvailable = value; }
        }

        private Boolean m_isKitty1U = false;

        public Boolean IsKitty1U
        {
            get { return m_isKitty1U; }
            set { m_isKitty1U = value; }
        }


        /// <summary>
        /// Decodes two packed words. Word 0 holds the major version in bits 31-24, minor in 23-20,
        /// build in 19-16, mode in 15-14 and build number in 9-0, and mode 0..3 maps to d, a, b, f.
        /// For 0x0112C005 this gives major 1, minor 1, build 2, mode 3 'f' and number 5, so
        /// "1.1.2f5". Word 1 has its major in 31-24, minor in 23-16, mode in 15-14 and number in
        /// 9-0, formatted as "major.minor" plus mode and number.
        /// </summary>
        private void GetVesuviusVersionOld(ref string niosVer, ref string fpgaVer, UInt32[] verName)
        {
            char mode;

            UInt32 niosMajVersion = ((verName[0] >> 24) & 0xFF);
            UInt32 niosMinVersion = ((verName[0] >> 20) & 0x0F);
            UInt32 niosBuildVersion = ((verName[0] >> 16) & 0x0F);
            UInt32 niosModeVersion = ((verName[0] >> 14) & 0x3);
            UInt32 niosBuildNumber = (verName[0] & 0x3FF);
            switch (niosModeVersion)
            {
                case 0:
                    mode = 'd';
                    break;
                case 1:
                    mode = 'a';
                    break;
                case 2:
                    mode = 'b';
                    break;
                case 3:
                    mode = 'f';
                    break;
                default:
                    mode = 'd';
                    break;
            }

            niosVer = Convert.ToString(niosMajVersion) + "." + Convert.ToString(niosMinVersion) + "." + Convert.ToString(niosBuildVersion) + mode + Convert.ToString(niosBuildNumber);

            UInt32 fpgaMajVersion = ((verName[1] >> 24) & 0xFF);
            UInt32 fpgaMinVersion = ((verName[1] >> 16) & 0xFF);
            UInt32 fpgaBuildVersion = (verName[1] >> 14) & 0x3;
            UInt32 fpgaBuildNumber = (verName[1] & 0x3FF);
            switch (fpgaBuildVersion)
            {
                case 0:
                    mode = 'd';
                    break;
                case 1:
                    mode = 'a';
                    break;
                case 2:
                    mode = 'b';
                    break;
                case 3:
                    mode = 'f';
                    break;
                default:
                    mode = 'd';
                    break;
            }
            fpgaVer = Convert.ToString(fpgaMajVersion) + "." + Convert.ToString(fpgaMinVersion) + mode + Convert.ToString(fpgaBuildNumber);
        }

        /// <summary>
        /// Uses the same bit layout as GetVesuviusVersionOld, but mode 3 gives the prefix 'V' and
        /// any other mode 'T'. The build number is padded to two digits and the build field is not
        /// part of the text. For word 0 = 0x0112C005 this gives "V1.1.05"; for word 1 = 0x0203C00C
        /// (major 2, minor 3, mode 3, number 12) it gives "V2.3.12".
        /// </summary>
        private void GetVesuviusVersion(ref string niosVer, ref string fpgaVer, UInt32[] verName)
        {
            char mode;

            UInt32 niosMajVersion = ((verName[0] >> 24) & 0xFF);
            UInt32 niosMinVersion = ((verName[0] >> 20) & 0x0F);
            UInt32 niosBuildVersion = ((verName[0] >> 16) & 0x0F);
            UInt32 niosModeVersion = ((verName[0] >> 14) & 0x3);
            UInt32 niosBuildNumber = (verName[0] & 0x3FF);
            switch (niosModeVersion)
            {
                case 3: // if the firmware is in MMD mode
                    mode = 'V';
                    break;
                default:
                    mode = 'T';
                    break;
            }

            niosVer = mode + Convert.ToString(niosMajVersion) + "." + Convert.ToString(niosMinVersion) + "." + niosBuildNumber.ToString("D2");

            UInt32 fpgaMajVersion = ((verName[1] >> 24) & 0xFF);
            UInt32 fpgaMinVersion = ((verName[1] >> 16) & 0xFF);
            UInt32 fpgaBuildVersion = (verName[1] >> 14) & 0x3;
            UInt32 fpgaBuildNumber = (verName[1] & 0x3FF);
            switch (fpgaBuildVersion)
            {
                case 3:
                    mode = 'V';
                    break;
                default:
                    mode = 'T';
                    break;
            }

            fpgaVer = mode + Convert.ToString(fpgaMajVersion) + "." + Convert.ToString(fpgaMinVersion) + "." + fpgaBuildNumber.ToString("D2");
        }
        
        /// <summary>
        /// In simulation it returns placeholders. Otherwise it queries the DSP's unassigned
        /// channel, records the compatibility status, and builds "nios/fpga". KHA replaces this
        /// with GetFWFPGAVersionString and K4 keeps only the nios part. The result is also stored
        /// in DSPVersionNumber.
        /// </summary>
        public String GetDSPVersionNumber()
        {
            string DSPFirmWareVersion = String.Empty;

            if (SysCtrl.IsSimulationMode)
            {
                if (SysCtrl.ValleNor == MTEnum.ValleNor.K1)
                {
                    DSPFirmWareVersion = String.Format("XXXX");
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.K2)
                {
                    DSPFirmWareVersion = String.Format("XXXX/XXXX");
                }
                else
                {
                    DSPFirmWareVersion = String.Format("XXXX");
                }
            }
            else
            {
                IDspChannelCollection dspChnCol = SysCtrl.HamClass.DspChannelCollection;
                IDspChannel dspChn = dspChnCol.GetChannel((int)MTEnum.ChannelEnum.ChannelUnassigned);

                DspConst.DSP_VERSION name = new DspConst.DSP_VERSION();
                // Twenty words are allocated for the DSP to fill; only the first two are decoded
                // here.
                name.VerName = new UInt32[20];

                Boolean status= true;
                DSPFirmWareVersion = string.Empty;
                dspChn.Query.GetDspFirmwareVersion(ref name, ref status);
                FWVersionsCompatible = status;

                string niosVer = string .Empty;
                string fpgaVer = string .Empty;
                            
                GetVesuviusVersion(ref niosVer, ref fpgaVer, name.VerName);
                DSPFirmWareVersion = niosVer + "/" + fpgaVer;

                if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
                {                   
                     // GetFWFPGAVersionString masks name.VerName in place; nothing here reads the
                     // array after this call.
                     DSPFirmWareVersion =  GetFWFPGAVersionString(name.VerName);
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.K4)
                {

                    DSPFirmWareVersion =  niosVer;
                }
            }
            dspVersionNumber = DSPFirmWareVersion;
            return DSPFirmWareVersion;    
        }

        /// <summary>
        /// Builds the version from the channel's DeviceFirmwareVersion, which fills only word 0;
        /// word 1 stays 0, so the FPGA half decodes from zero. Unlike the parameterless overload,
        /// it updates neither DSPVersionNumber nor FWVersionsCompatible.
        /// </summary>
        public String GetDSPVersionNumber(MTEnum.ChannelEnum ch)
        {
            string DSPFirmWareVersion = String.Empty;

            if (SysCtrl.IsSimulationMode)
            {
                if (SysCtrl.ValleNor == MTEnum.ValleNor.K1)
                {
                    DSPFirmWareVersion = String.Format("XXXX");
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.K2)
                {
                    DSPFirmWareVersion = String.Format("XXXX/XXXX");
                }
                else
                {
                    DSPFirmWareVersion = String.Format("XXXX");
                }
            }
            else
            {
                DspConst.DSP_VERSION name;
                name = new DspConst.DSP_VERSION();
                name.VerName = new UInt32[20];
                name.VerName[0] = SysCtrl.ChannelCollection[ch].DeviceFirmwareVersion;

                string niosVer = string.Empty;
                string fpgaVer = string.Empty;

                GetVesuviusVersion(ref niosVer, ref fpgaVer, name.VerName);
                DSPFirmWareVersion = niosVer + "/" + fpgaVer;

                if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
                {
                    DSPFirmWareVersion = GetFWFPGAVersionString(name.VerName);
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.K4)
                {

                    DSPFirmWareVersion = niosVer;
                }
            }           
            return DSPFirmWareVersion;    
        }
        /// <summary>
        /// Needs a non-empty VersionNumber. If it starts with a digit, the result is "v" plus both
        /// raw words in decimal. Otherwise the first half uses word 1's major byte and low 24 bits,
        /// and the second half uses word 0's. For 'V', word 0 = 0x01000131 (low 24 bits 305) and
        /// word 1 = 0x010000CA (202), the result is "V1.2.02/V1.3.05".
        /// </summary>
        private string GetFWFPGAVersionString(UInt32[] FWFPGA)
        {
            char model = this.VersionNumber[0];
            string niosMajVersion = "0";
            string fpgaMajVersion = "0";
            string retValue = "";

            if (model >= '0' && model <= '9')
                return "v" + FWFPGA[0].ToString() + "." +FWFPGA[1].ToString();
            else
            {
                int niosMajV = (int)(FWFPGA[0] >> 24);
                fpgaMajVersion = niosMajV.ToString();

                int fpgaMajV = (int)(FWFPGA[1] >> 24);
                niosMajVersion = fpgaMajV.ToString();

                // Either major byte other than 1 clears isKittyFWMMD for the rest of the object's
                // life.
                if (fpgaMajVersion != "1" || niosMajVersion != "1")
                    isKittyFWMMD = false;

                // The caller's array is changed in place: both words keep only their low 24 bits
                // after this call.
                FWFPGA[0] = FWFPGA[0] & 0xFFFFFF;
                FWFPGA[1] = FWFPGA[1] & 0xFFFFFF;
                retValue += model;
                return retValue + niosMajVersion + "." + (FWFPGA[1] / 100).ToString() + "." + (FWFPGA[1] % 100).ToString("D2") + "/" + model + fpgaMajVersion + "." + (FWFPGA[0] / 100).ToString() + "." + (FWFPGA[0] % 100).ToString("D2");
            }
        }

        /// <summary>
        /// Casts each word to a char, which keeps its low 16 bits, and stops at the first zero or
        /// after max words. {0x41, 0x42, 0} gives "AB". The array must hold max words unless a zero
        /// comes earlier.
        /// </summary>
        private String ParseString(UInt32[] name, int max)

        {

            String str = "";

            for (int i = 0; i < max; i++)
            {
                char ch = (char)name[i];
                if (ch == 0x00) break;
                str = str + ch;
            }

            return str;
        }

         /// <summary>
         /// KHA and K4 only. Reads the instrument settings from the DSP and stores the serial
         /// number and external serial number straight into the fields. The serial number also goes
         /// to USB, but no event fires and the settings file is not rewritten. Query failures are
         /// only logged.
         /// </summary>
         public void PopulateSerialNumber()
        {
            if ((SysCtrl.ValleNor == MTEnum.ValleNor.KHA) || (SysCtrl.ValleNor == MTEnum.ValleNor.K4))
            {
                try
                {
                    IDspChannelCollection dspChnCol = SysCtrl.HamClass.DspChannelCollection;
                    IDspChannel Ch1 = dspChnCol.GetChannel((int)MTEnum.ChannelEnum.ChannelUnassigned);

                    DspConst.INSTRUMENT_SETTINGS Tmp;
                    Tmp = new DspConst.INSTRUMENT_SETTINGS();
                    Ch1.Query.GetInstrumentSetting(ref Tmp);
                    serialNum = ParseString(Tmp.Serial_num, 128);
                    externalSerialNum = ParseString(Tmp.KeyTwo, 128);
                     SetUsbSerialNum(serialNum);
                }
                catch (System.Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Serial Number query failed on Instrument", ex);
                }
            }
        }
        /// <summary>
        /// KHA only. In simulation it enables just option 007 in availOpts and leaves the mask,
        /// option string and model untouched. On hardware it reads model, options and serial
        /// numbers from the DSP, and if that fails it resets all of them to their initial values.
        /// Either way, the finally block applies the option string, recomputes the limits and
        /// rewrites the settings file.
        /// </summary>
        public void GetInstrumentSettingFromDsp()
        {
            if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
            {
                if (SysCtrl.IsSimulationMode)
                {
                    ((AvailableOptions)availOpts).SetAvailableOptions(MTEnum.SystemOptionBitMask.ReceiverOffset_007);
                }
                else
                {
                    IDspChannelCollection dspChnCol = SysCtrl.HamClass.DspChannelCollection;
                    IDspChannel Ch1 = dspChnCol.GetChannel((int)MTEnum.ChannelEnum.ChannelUnassigned);

                    DspConst.INSTRUMENT_SETTINGS Tmp;
                    Tmp = new DspConst.INSTRUMENT_SETTINGS();

                    try
                    {
                        Ch1.Query.GetInstrumentSetting(ref Tmp);
                        try
                        {
                            // An unknown or empty model name throws inside GetAppropriateModel and
                            // is ignored here, so the current modelType stays.
                            this.modelType = GetAppropriateModel(ParseString(Tmp.System_Model, 128));
                        }
                        catch (Exception)
                        {
                            //when there is no TestSet card moved to one port KittyHA FW model str will be empty, but when we move this to kittymmd FW product string start working
                        }
                        // A non-numeric option string throws here and sends control to the
                        // fallback below, which also resets the model even if it was read
                        // successfully above.
                        option = (MTEnum.SystemOptionBitMask)Convert.ToUInt64(ParseString(Tmp.Option_str, 128));
                        this.optionStr = Convert.ToUInt64(this.option).ToString() + IntMTConstants.ScrambleString;
                        this.serialNum = ParseString(Tmp.Serial_num, 128);
                        this.externalSerialNum = ParseString(Tmp.KeyTwo, 128);
                        SetUsbSerialNum(serialNum);                        
                    }
                    catch (System.Exception ex)
                    {
                        // The fallback restores the same passwords, keys, scramble key, serial
                        // numbers, model and option mask that the fields are declared with.
                        this.instrumentSettingPasswd = "6i1hShcmWyNL/Ei+ZS9h68W+pOwT/6xpZ5hSt50Wt8VJLmij4JLaJx395HuEjeX3";
                        this.adminPasswd = "6i1hShcmWyNL/Ei+ZS9h68W+pOwT/6xpZ5hSt50Wt8VJLmij4JLaJx395HuEjeX3";
                        this.keyOne = "";
                        this.keyTwo = "";
                        this.optionStr = Convert.ToUInt64(MTEnum.SystemOptionBitMask.DualPowerModeInterChannelToneOffset_022 | MTEnum.SystemOptionBitMask.SystemConfigurationPassword_030 | MTEnum.SystemOptionBitMask.GroupDelayMeasurement_040 | MTEnum.SystemOptionBitMask.TimeDomain_015 | MTEnum.SystemOptionBitMask.ConversionLoss_045 | MTEnum.SystemOptionBitMask.MixerHarmonicCW_070 | MTEnum.SystemOptionBitMask.Receiver_095 | MTEnum.SystemOptionBitMask.Source_100 | MTEnum.SystemOptionBitMask.ReceiverOffset_007 | MTEnum.SystemOptionBitMask.ReferenceTrace_050 | MTEnum.SystemOptionBitMask.CWTimeMeasurement_051).ToString() + IntMTConstants.ScrambleString;
                        this.scrambleKey = IntMTConstants.ScrambleString;
                        this.serialNum = "12345";
                        this.externalSerialNum = "12345";
                        SetUsbSerialNum(serialNum);
                        this.modelType = MTEnum.Model.Kitty_HA;
                        MtELWrapper.WriteErrorToEventLog("Error in reading instrument setting, Data is corrupted or first time instr. launched.", ex);
                    }
                    finally
                    {
                        // Runs after both the success path and the fallback, so limits and the
                        // settings file always follow the outcome; an exception here propagates to
                        // the caller.
                        SetAvailableOptions(optionStr);
                        SetValueBaseOnModelAndOptions();
                        GenerateInstrumentSettingFile();
                    }
                }
            }
        }


       

        /// <summary>
        /// A new string is accepted only if it contains the current scramble key and differs from
        /// the stored one. If the new options lack 007, every channel's application is set back to
        /// Normal. Limits are then recomputed, the settings file rewritten and a full
        /// reconfiguration flagged. Errors are logged, not rethrown.
        /// </summary>
        public String OptionStr
        {
            get { return optionStr; }
            set
            {
                try
                {
                    if (value.Contains(this.Scramble) && optionStr.CompareTo(value)!=0)
                    {
                        // Stored before parsing, so if SetAvailableOptions throws, optionStr keeps
                        // the new text while the mask and availOpts keep their previous values.
                        optionStr = value;
                        SetAvailableOptions(optionStr);
                        if (!this.OptionsAvailable.ReceiverOffset_007)
                        {
                            foreach (IChannel ch in this.SysCtrl.ChannelCollection)
                            {
                                ch.CurrentApplication.AppConfigType = MTEnum.AppConfigType.Normal;
                            }
                        }
                        SetValueBaseOnModelAndOptions();
                        GenerateInstrumentSettingFile();
                        SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.SendStopSweep |
                                                               ActionClass.ActionBitField.Flag.SendStartSweep |
                                                               ActionClass.ActionBitField.Flag.SendSystemConfig |
                                                               ActionClass.ActionBitField.Flag.SendInstrumentSetting);
                        SysCtrl.ActionClass.SettingChanges();
                    }
                    else
                    {
                        MtELWrapper.WriteInfoToServiceLog("An unsuccessful attempt was made to configure options.");
                    }
                }
                catch (System.Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog(ex);
                }
                finally
                {
                    if (SystemOptionChangedEvent != null)
                    {
                        SystemOptionChangedEvent(this, new OneParamEventArg<string>(optionStr));
                    }
                }
            }
        }


        /// <summary>
        /// A change rewrites the settings file and flags only a DSP instrument setting send,
        /// without the sweep restart that option and model changes request; AdminPassword, KeyOne
        /// and KeyTwo follow the same pattern.
        /// </summary>
        public String InstrumentSettingPassword
        {
            get { return instrumentSettingPasswd; }
            set
            {
                if (instrumentSettingPasswd.CompareTo(value) != 0)
                {
                    instrumentSettingPasswd = value;
                    GenerateInstrumentSettingFile();
                    SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPInstrumentSetting);
                    SysCtrl.ActionClass.SettingChanges();
                }
            }
        }

        public String Pswd
        {
            get { return pswd; }
            // We don't have a setter, because this one is read-only, and intended for internal use only.
        }

        public String AdminPassword
        {
            get { return adminPasswd; }
            set
            {
                if (adminPasswd.CompareTo(value) != 0)
                {
                    adminPasswd = value;
                    GenerateInstrumentSettingFile();
                    SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPInstrumentSetting);
                    SysCtrl.ActionClass.SettingChanges();
                }
            }
        }

        public String KeyOne
        {
            get { return keyOne; }
            set
            {
                if (keyOne.CompareTo(value) != 0)
                {
                    keyOne = value;
                    GenerateInstrumentSettingFile();
                    SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPInstrumentSetting);
                    SysCtrl.ActionClass.SettingChanges();
                }
            }
        }

        public String KeyTwo
        {
            get { return keyTwo; }
            set
            {
                if (keyTwo.CompareTo(value) != 0)
                {
                    keyTwo = value;
                    GenerateInstrumentSettingFile();
                    SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPInstrumentSetting);
                    SysCtrl.ActionClass.SettingChanges();
                }
            }
        }

        public String Scramble
        {
            get { return scrambleKey; }
            internal set { scrambleKey = value; }
        }

        public IAvailableOptions OptionsAvailable
        {
            get { return availOpts; }
            internal set { availOpts = value; }
        }

        /// <summary>
        /// Derived from ValleNor on each read: 3201 for K1, 20001 for K2 and K4, 16001 for KHA and
        /// 25000 for anything else.
        /// </summary>
        public int MaxNumPointAvailable
        {
            get 
            {
                if (SysCtrl.ValleNor == MTEnum.ValleNor.K1)
                    return 3201;
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.K2)
                    return 20001;
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.KHA)
                    return 16001;
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.K4)
                    return 20001;
                else
                    return 25000;
            }
        }

        /// <summary>
        /// Sixteen channels in simulation or when the system reports channel support, otherwise
        /// one; any exception while asking also yields one.
        /// </summary>
        public int MaxChannelAvailable
        {
            get 
            {
                int ret = 1;
                //UI crashes on startup if prodInfo.xml doesn't exist or 
                //is empty, as it calls ChannelCollection .Add() -> 
                //Circular.CircularArray.Add(IChannel) -> Exception("Queue Full")
                try
                {
                    if (SysCtrl.IsSimulationMode || SysCtrl.IsChannelsSupported == true)                    
                        ret = 16; 
                }
                catch (System.Exception)
                { }
                return ret;
            }
        }



        public Boolean Is100KSetup
        {
            get
            {
                return IntMTConstants.Is100KSetup;
            }
        }

        public MTEnum.InstrumentType InstrumentType
        {
            get
            {
                return MTEnum.InstrumentType.STAND_ALONE_ANALYZER;
            }
        }

        /// <summary>
        /// Sets the max num point setup for the system, This is used by FactoryOBSA and iOBSA, for LoadCal or current calibration   
        /// applying on top of the newly selected setup as opposed to the previous one.
        /// </summary>
        /// <param name="type"></param>
        public void SetMaxNumPointSetup(MTEnum.NumPointSetupEnum type)
        {
            // The current setup is the 321K type when Is100KSetup is true and the 191K type
            // otherwise. Only a different request copies the factory RF and receiver cal files,
            // shuts the application down and then raises NumPointSelectionChangedEvent with the
            // requested type.
            MTEnum.NumPointSetupEnum currentSetupType = MTEnum.NumPointSetupEnum.OneHundredNinetyOneKType;

            if (Is100KSetup)
            {
                currentSetupType = MTEnum.NumPointSetupEnum.ThreeHundredTwentyOneKType;
            }

            if (currentSetupType != type)
            {
                FactoryRFCal.CopyFilesIfNeeded(this.SysCtrl);

                FactoryRcvrCalModule.CopyFileIfNeeded(this.SysCtrl);

                SysCtrl.ShutDownApplication();

                if (this.NumPointSelectionChangedEvent != null)
                {
                    this.NumPointSelectionChangedEvent(this,new OneParamEventArg<MTEnum.NumPointSetupEnum>(type));
                }
            }
        }

        #region NumPointSetupEnumChangeEvent
        public event EventHandler<OneParamEventArg<MTEnum.NumPointSetupEnum>> NumPointSelectionChangedEvent;
        #endregion


        /// <summary>
        /// Allocate memory in MP for each channel, when external port test set is on and off.
        /// </summary>
        internal void AllocateAdditionalMPMemory()
        {
            // Does nothing while the test set is off; each channel must be the concrete Channel
            // type, and any exception is logged and not rethrown.
            try
            {
                if (IsExternalPortsTestSetOn)
                {
                    foreach (Channel channel in SysCtrl.ChannelCollection)
                    {
                        channel.HandleAllocate4PortParams();
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in allocateAdditionalMPMemory.", ex);
            }
        }

        //----External Port Test set functions Start from here----
        private Boolean isExternalPortTestSetOn = false;
        /// <summary>
        /// A real change moves the driving port to SystemPort2 when the test set turns on and to
        /// SystemPort1 when it turns off; MP memory is not allocated here.
        /// </summary>
        public Boolean IsExternalPortsTestSetOn
        {
            get { return isExternalPortTestSetOn; }
            set
            {
                if (value != isExternalPortTestSetOn)
                {
                    this.isExternalPortTestSetOn = value;
                    this.CurrentDrivingPortNumber = this.IsExternalPortsTestSetOn ? DrivingPortNumber.SystemPort2 : DrivingPortNumber.SystemPort1;
                }
            }
        }
        
        public DrivingPortNumber CurrentDrivingPortNumber
        {
            get
            {
                return _currentPortNum;
            }
            set
            {
                _currentPortNum = value;
            }
        }        





        /// <summary>
        /// Writes the field directly, so CurrentDrivingPortNumber is left as it is; memory is
        /// allocated only when asked for and only if val is true.
        /// </summary>
        internal void SetIsExtPortTestAvailInternal(Boolean allocate, Boolean val)
        {
            this.isExternalPortTestSetOn = val;

            if (allocate)
            {
                this.AllocateAdditionalMPMemory();
            }
        }
        private ExtTestSetInfo extTestSetInfo;
        public IExtTestSetInfo ExtTestSetInfo
        {
            get
            {
                return this.extTestSetInfo;
            }
        }
        /// <summary>
        /// Queries the MP for external port information, with address passed in and possibly
        /// updated by the query, then returns the status that query left in LastQueryStatus.
        /// </summary>
        public MTEnum.QueryStatus ConfigExtTestSet(ref int address)
        {            
          ((ExtTestSetInfo)this.ExtTestSetInfo).GetMPInfo(false, DspConst.MP_QUERY_TYPE.ExtPortInfo, ref address);
            MTEnum.QueryStatus status = this.ExtTestSetInfo.LastQueryStatus;
            return status;

        }

        public void SetExtTestSetSimulateVar(Boolean simulate)
        {
            // Only in simulation; outside it the call changes nothing.
            if (this.SysCtrl.IsSimulationMode)
            {
                this.IsExternalPortsTestSetOn = simulate;
                // The test set's ports get their system ports as the factory makes them with the
                // test set on (it made two here: the power menus read ports 3 and 4 through them).
                System.Collections.Generic.List<ISystemPort> ports = ((SystemPortCollection)SysCtrl.SystemPortCollection).SystemPorts;
                // Adds ports from the current count up to the test set's port count, each numbered
                // by its index and sharing port 0's validator: with two ports and the test set on,
                // it adds ports numbered 2 and 3. Turning the test set off adds nothing and
                // removes nothing, and at least one port must exist.
                for (MTEnum.PortNumberEnum i = (MTEnum.PortNumberEnum)ports.Count; simulate && (int)i < MaxPortsAvailableWithExtTestSetIntVal; i++)
                    ports.Add(new SystemPort(i) { Attenuation = new Attenuation(i, SysCtrl) { AttenuatorValidator = ((Attenuation)ports[0].Attenuation).AttenuatorValidator } });
                // Called after the extra ports exist, so each channel's four-port parameters are
                // allocated against them; with simulate false it does nothing.
                this.AllocateAdditionalMPMemory();
            }
        }
                
        //--End of External Port test set fnctions---


        #region Modular broadband range and AutoCal selection
        /// <summary>The lowest frequency of the modular broadband (Condor) source.</summary>
        public double CondorLowFreq { get; internal set; }

        /// <summary>The highest frequency of the modular broadband (Condor) source.</summary>
        public double CondorHighFreq { get; internal set; }

        private string autocalUSBSerialNum = String.Empty;
        /// <summary>The serial number of the AutoCal chosen for calibration; empty when none is chosen.</summary>
        public string AutocalUSBSerialNum
        {
            get { return autocalUSBSerialNum; }
            set { autocalUSBSerialNum = value; }
        }

        private string autocalComPort = String.Empty;
        /// <summary>The COM port of the AutoCal chosen for calibration.</summary>
        public string AutocalComPort
        {
            get { return autocalComPort; }
            set { autocalComPort = value; }
        }

        /// <summary>The USB AutoCals attached now: COM port to serial number, detected on each read.</summary>
        public System.Collections.Generic.SortedList<string, string> USBAutocals
        {
            // Runs a new detection on every read, so each access repeats the scan and two reads
            // can differ if AutoCals are plugged in or removed between them.
            get { return new AC_USBIO.AutoCalUSBDetection().detectUSBAutocals(); }
        }
        #endregion

        /// <summary>
        /// The internal synthesizer sources the DSP's measurement config holds a state for: the
        /// first source and the second one (option 031); the config always carries both.
        /// </summary>
        public int MaxSyntIntSrcCount
        {
            get { return 2; }
        }

        /// <summary>A modular broadband option (080, 084 or 086) is installed.</summary>
        public bool IsModularBBOptionAvailableForBroadBand
        {
            // Reads availOpts, so it needs AvailableOptions to be set, which is not the case after
            // a deserialization that lacked that entry.
            get { return availOpts.ModularBB_080 || availOpts.ModularBB_084 || availOpts.ModularBB_086; }
        }
        /// <summary>
        /// The normalized S21 value shown for the default calibration (unity gain).
        /// </summary>
        internal const double NormS21DefaultCalDispVal = 1.0;

        /// <summary>
        /// The port a power cal made through the RF combiner (option 032) is sent to the DSP under:
        /// the test port the second source comes out of, as the port selection names the combiner
        /// ports ("Src 2 out Port 1/2"). Without the external test set "Src 2 out Port 1" is held as
        /// port 3; with it the combiner ports are SRC2PORT1 and SRC2PORT2. Any other port is its own.
        /// </summary>
        public MTEnum.PortNumberEnum ConvertCombinerPortToDSPPort(MTEnum.PortNumberEnum combinerPort)
        {
            // SRC2PORT1 maps to Port1 and SRC2PORT2 to Port2. Port3 maps to Port1 only while the
            // test set is off and stays Port3 while it is on. Every other port, such as Port2, is
            // returned unchanged.
            switch (combinerPort)
            {
                case MTEnum.PortNumberEnum.SRC2PORT1:
                    return MTEnum.PortNumberEnum.Port1;
                case MTEnum.PortNumberEnum.SRC2PORT2:
                    return MTEnum.PortNumberEnum.Port2;
                case MTEnum.PortNumberEnum.Port3:
                    return this.IsExternalPortsTestSetOn ? combinerPort : MTEnum.PortNumberEnum.Port1;
                default:
                    return combinerPort;
            }
        }
    }

}
