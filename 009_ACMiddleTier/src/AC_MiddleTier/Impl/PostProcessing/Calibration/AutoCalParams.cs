/*
 * Describes one autocal configuration and keeps it in step with a shared RFCalibrator. Several
 * properties read their value back from the calibrator, or from its TwoPortCalSubSet entry for
 * this configuration, and their setters push changes there; the rest are plain fields. The
 * constructor seeds the port orientation table and a default VNA-to-autocal port mapping. InitCalA
 * and InitCalB then reset every setting for configuration A or B through the property setters, so
 * those resets reach the calibrator as well. Lookups on the two tables throw when a key or value
 * is absent, and the serial port name is checked against the system's ports on every read.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;





namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    internal class AutoCalParams : IAutoCalParams
    {
        protected bool m_bAutoSense;
        protected MTEnum.TrueReciprocal m_eTrueReciprocalSetup;
        protected MTEnum.PortOrientation m_eAdapterRemovalPortOrientation;
        protected float m_sLength;
        
        public event EventHandler TrueRecipSetupChanged;
        /// <summary>
        /// Stored only; CalibrationMode hands it back without touching the calibrator.
        /// </summary>
        protected MTEnum.CalMode m_eCalMode = MTEnum.CalMode.Both;
        protected MTEnum.CalXConfig m_eCalConfig = MTEnum.CalXConfig.OnePortASub0;
        protected MTEnum.AutoCalType m_eCalType = MTEnum.AutoCalType.Normal;
        protected MTEnum.PortNumberEnum m_ePortA = MTEnum.PortNumberEnum.Port1;
        protected MTEnum.PortNumberEnum m_ePortB = MTEnum.PortNumberEnum.Port2;
        protected MTEnum.TransmissionPort m_eActiveTransmissionPort = MTEnum.TransmissionPort.PortA;
        protected MTEnum.CalPort m_eCalPortSelection = MTEnum.CalPort.All;

        /// <summary>
        /// Per-port flag read by GetACBoxBackwards and written by SetACBoxBackwards; the
        /// PortOrientationColl setter can replace the whole dictionary, null included, which is why
        /// the methods check for null.
        /// </summary>
        protected Dictionary<MTEnum.CalPort, bool> m_dicPortOrientationColl = new Dictionary<MTEnum.CalPort, bool>();
        /// <summary>
        /// Maps each VNA port to an autocal module port; GetVNAPortMapping searches it in reverse,
        /// and nothing stops two ports from sharing one module port.
        /// </summary>
        protected Dictionary<MTEnum.PortNumberEnum, MTEnum.AUTO_CAL_PORT> m_dicAutoCalPortMapping = new Dictionary<MTEnum.PortNumberEnum, MTEnum.AUTO_CAL_PORT>();
        protected bool m_bACBoxBackwards;
        protected bool m_bCalUsed;
        protected bool m_bAdapterRemoval;
        /// <summary>
        /// Last chosen serial port name; reading ACComPortName may overwrite it.
        /// </summary>
        protected string m_ACComPortName = "COM1";
        protected RFCalibrator m_RFCalibrator;
        public AutoCalParams(MTEnum.CalXConfig calxconfig, RFCalibrator rfCalObj)
        {
            m_eCalConfig = calxconfig;
            m_RFCalibrator = rfCalObj;
            // If rfCalObj or any link in this chain is null, this throws NullReferenceException.
            // AutoSense starts true only when the external ports test set is off; otherwise it
            // keeps the bool default of false.
            ISystemConfiguration ysc = rfCalObj.ActionClass.ChannelComponents.SysControl.Configuration;
            bool b2 = ysc.IsExternalPortsTestSetOn;
            if (b2 == false)
            {
                m_bAutoSense = true;
            }
            // Every port that ValidatePortOrientationPort accepts starts at false, so
            // GetACBoxBackwards succeeds for all ten until the table is cleared or replaced.
            m_dicPortOrientationColl.Add(MTEnum.CalPort.A, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.B, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.C, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.D, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.E, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.F, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.P1, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.P2, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.P3, false);
            m_dicPortOrientationColl.Add(MTEnum.CalPort.P4, false);

            // Default mapping is Port1 to C, Port2 to D, Port3 to B and Port4 to E;
            // SetACPortMapping replaces entries one at a time.
            m_dicAutoCalPortMapping.Add(MTEnum.PortNumberEnum.Port1, MTEnum.AUTO_CAL_PORT.AUTO_CAL_PORTC);
            m_dicAutoCalPortMapping.Add(MTEnum.PortNumberEnum.Port2, MTEnum.AUTO_CAL_PORT.AUTO_CAL_PORTD);
            m_dicAutoCalPortMapping.Add(MTEnum.PortNumberEnum.Port3, MTEnum.AUTO_CAL_PORT.AUTO_CAL_PORTB);
            m_dicAutoCalPortMapping.Add(MTEnum.PortNumberEnum.Port4, MTEnum.AUTO_CAL_PORT.AUTO_CAL_PORTE);
        }
        /// <summary>
        /// Resets configuration A through the property setters, so their side effects reach the
        /// calibrator. CalConfig must be set before CalType, CalUsed and ActiveTransmissionPort,
        /// because those setters pick their subset entry and branch on m_eCalConfig. Here
        /// ActiveTransmissionPort calls SetCalAPort, CalUsed only keeps true locally, and
        /// TrueReciprocalSetup raises its event. Setting IsAdapterRemovalMode to false leaves the
        /// calibrator's cal type as it was.
        /// </summary>
        internal void InitCalA()
        {                
            AutoSense = false;
            CalConfig = MTEnum.CalXConfig.OnePortASub0;
            CalType = MTEnum.AutoCalType.Normal;
            TrueReciprocalSetup = MTEnum.TrueReciprocal.NTYRecip;
            AdapterRemovalPortOrientation = MTEnum.PortOrientation.Invalid;
            PortA = MTEnum.PortNumberEnum.Port1;
            PortB = MTEnum.PortNumberEnum.Port2;
            ActiveTransmissionPort = MTEnum.TransmissionPort.PortA;
            CalPortSelection = MTEnum.CalPort.All;
            CalUsed = true;
            IsAdapterRemovalMode = false;           
        }
        /// <summary>
        /// Same reset for configuration B on Port3 and Port4. Because CalConfig is now
        /// OnePortASub1, CalUsed = false goes to the calibrator through SetCalBIsUsed.
        /// ActiveTransmissionPort is only stored, since its setter forwards for OnePortASub0 alone.
        /// </summary>
        internal void InitCalB()
        {
            AutoSense = false;
            CalConfig = MTEnum.CalXConfig.OnePortASub1;
            CalType = MTEnum.AutoCalType.Normal;
            TrueReciprocalSetup = MTEnum.TrueReciprocal.NTYRecip;
            AdapterRemovalPortOrientation = MTEnum.PortOrientation.Invalid;
            PortA = MTEnum.PortNumberEnum.Port3;
            PortB = MTEnum.PortNumberEnum.Port4;
            ActiveTransmissionPort = MTEnum.TransmissionPort.PortB;
            CalPortSelection = MTEnum.CalPort.All;
            CalUsed = false;
            IsAdapterRemovalMode = false;
        }
        public string ACComPortName 
        { 
            // Each read checks the stored name against SerialPort.GetPortNames. A listed name is
            // kept, an unlisted one is replaced by the first listed name, and with no ports at all
            // the name falls back to COM1. Example: stored COM3 with ports COM1 and COM4 returns
            // COM1 and keeps it. Any exception from the scan is swallowed, and the stored name is
            // returned as it stands.
            get 
            {
                try
                {
                    bool mf = false;
                    string[] ScanResultPortName = SerialPort.GetPortNames();
                    if (ScanResultPortName.Length != 0)
                    {
                        foreach (string itemName in ScanResultPortName)
                        {
                            mf |= (itemName == m_ACComPortName) ? true : false;
                        }
                        if (!mf)
                        {
                            m_ACComPortName = ScanResultPortName[0];
                        }
                    }
                    else
                    {
                        m_ACComPortName = "COM1";
                    }
                }
                catch (Exception){}
                return m_ACComPortName;
            }
            set 
            {
                // A null assignment is ignored, so this setter never leaves the field null.
                if (value != null)
                {
                    m_ACComPortName = value;
                }
            }
        }
        public bool CalUsed
        {
            get
            {
                // Read from the calibrator's subset entry for this configuration, found by casting
                // it to CalNum, rather than from m_bCalUsed.
                return m_RFCalibrator.TwoPortCalSubSet[(MTEnum.CalNum)m_eCalConfig].IsUsed;
            }
            set
            {
                m_bCalUsed = value;
                // Only configuration B pushes the flag to the calibrator; for A the value stays in
                // m_bCalUsed, which the getter does not read.
                if (m_eCalConfig == MTEnum.CalXConfig.OnePortASub1)
                {
                    m_RFCalibrator.TwoPortCalSubSet.SetCalBIsUsed(value);
                }
            }
        }
        public bool AutoSense{get{return m_bAutoSense;}set{m_bAutoSense = value;}}
        public MTEnum.CalMode CalibrationMode{get{return m_eCalMode;}set{m_eCalMode = value;}}
        public MTEnum.CalXConfig CalConfig{get{return m_eCalConfig;}set{m_eCalConfig = value;}}
        public void ClearPortOrientationCollection() {if (m_dicPortOrientationColl != null) m_dicPortOrientationColl.Clear();}
        
        public Dictionary<MTEnum.CalPort, bool> PortOrientationColl { get { return m_dicPortOrientationColl; } set { m_dicPortOrientationColl = value; } }
        public bool GetACBoxBackwards(MTEnum.CalPort eCalPort)
        {
            try
            {
                // Throws when the table is null, has been cleared, or lacks the port; a stored
                // false is returned as false, not treated as an error.
                if (m_dicPortOrientationColl != null && m_dicPortOrientationColl.ContainsKey(eCalPort))
                {
                    return m_dicPortOrientationColl[eCalPort];
                }
                else
                {
                    throw new Exception("The ACBoxBackwards property is not available for " + eCalPort.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Throws for any port without an entry, such as NoPort with the default table.
        /// </summary>
        public MTEnum.AUTO_CAL_PORT GetACPortMapping(MTEnum.PortNumberEnum Port) 
        {
            if (m_dicAutoCalPortMapping.ContainsKey(Port) )
            {
                return m_dicAutoCalPortMapping[Port];
            }
            else
            {
                throw new Exception("The ACPortMapping property is not available for " + Port.ToString());
            }
        }
        public MTEnum.PortNumberEnum GetVNAPortMapping(MTEnum.AUTO_CAL_PORT Port)
        {
            // NoPort doubles as the not-found marker, so a match whose key is NoPort is also
            // reported as missing.
            MTEnum.PortNumberEnum ePortNum = MTEnum.PortNumberEnum.NoPort;

            if (m_dicAutoCalPortMapping.ContainsValue(Port))
            {
                // Returns the first key, in dictionary enumeration order, whose value matches;
                // with the default table AUTO_CAL_PORTB gives Port3.
                foreach (KeyValuePair<MTEnum.PortNumberEnum, MTEnum.AUTO_CAL_PORT> kvp in m_dicAutoCalPortMapping)
                {
                    if (Port.Equals(kvp.Value))
                    {
                        ePortNum = kvp.Key;
                        break;
                    }
                }

            }
            if (ePortNum == MTEnum.PortNumberEnum.NoPort)
            {
                throw new Exception("The ACPortMapping property is not available for " + Port.ToString());

            }
            return ePortNum;
        }

        public void SetACPortMapping(MTEnum.PortNumberEnum Port, MTEnum.AUTO_CAL_PORT AutoCalPort)
        {
             // Replaces any existing entry for Port; with a null table the call does nothing.
             if (m_dicAutoCalPortMapping != null)
             {
                if (m_dicAutoCalPortMapping.ContainsKey(Port))
                {
                    m_dicAutoCalPortMapping.Remove(Port);
                }

                 m_dicAutoCalPortMapping.Add(Port, AutoCalPort);
             }
        }

        /// <summary>
        /// Accepts exactly the ten ports the constructor seeds, so SetACBoxBackwards cannot add a
        /// port outside that set.
        /// </summary>
        private bool ValidatePortOrientationPort( MTEnum.CalPort eCalPort )					
		{
			bool	bValid = false;

			switch ( eCalPort )
			{
				case MTEnum.CalPort.A:
        		case MTEnum.CalPort.B:
        		case MTEnum.CalPort.C:
        		case MTEnum.CalPort.D:
        		case MTEnum.CalPort.P1:
        		case MTEnum.CalPort.P2:
        		case MTEnum.CalPort.P3:
        		case MTEnum.CalPort.P4:
                case MTEnum.CalPort.E:
                case MTEnum.CalPort.F:
					bValid = true;
					break;

				default:
					bValid = false;
					break;
			}
			return bValid;
		}
        public void SetACBoxBackwards(MTEnum.CalPort eCalPort, bool bACBoxBackwards)
        {
            try
            {
                // With a null table the call silently does nothing. The old entry is removed
                // before validation, and the new value is added only for a valid port; any other
                // port throws.
                if (m_dicPortOrientationColl != null)
                {
                    if (m_dicPortOrientationColl.ContainsKey(eCalPort))
                    {
                        m_dicPortOrientationColl.Remove(eCalPort);
                    }
                    if (ValidatePortOrientationPort(eCalPort))
                    {
                        m_dicPortOrientationColl.Add(eCalPort, bACBoxBackwards);
                    }
                    else
                    {
                        throw new Exception("Attempted to add an invalid calport to the port orientation collection");
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        public MTEnum.CalPort CalPortSelection 
        { 
            // The getter reads the calibrator's PortSelection, so m_eCalPortSelection only records
            // the last value set here.
            get {return m_RFCalibrator.PortSelection;} 
            set 
            {
                m_eCalPortSelection = value;
                m_RFCalibrator.PortSelection = m_eCalPortSelection;
            }
        }
        public MTEnum.PortNumberEnum PortA { get { return m_ePortA; } set { m_ePortA = value; } }
        public MTEnum.PortNumberEnum PortB { get { return m_ePortB; } set { m_ePortB = value;} }
        public MTEnum.TransmissionPort ActiveTransmissionPort
        {
            get
            {
                // Read from the subset entry for this configuration; the setter forwards only for
                // OnePortASub0, through SetCalAPort.
                return m_RFCalibrator.TwoPortCalSubSet[(MTEnum.CalNum)m_eCalConfig].PortSelection;
            }
            set
            {
                m_eActiveTransmissionPort = value;
                if(m_eCalConfig == MTEnum.CalXConfig.OnePortASub0)
                {
                    m_RFCalibrator.TwoPortCalSubSet.SetCalAPort( m_eActiveTransmissionPort);
                }
            }
        }
        public bool IsAdapterRemovalMode 
        { 
            get{return m_bAdapterRemoval;}
            set
            {
                m_bAdapterRemoval = value;
                // Turning the mode on switches the calibrator to the adapter cal type; turning it
                // off changes only the local flag.
                if (m_bAdapterRemoval)
                {
                    m_RFCalibrator.CalType = MTEnum.CalType.Adapter;
                }
            }
        }

        /// <summary>
        /// NORMAL, and any value not listed, gives Normal.
        /// </summary>
        private MTEnum.AutoCalType ConvertToAutoCalType(MTEnum.TwoPortCalType eTwoPortCalType)
        {
            MTEnum.AutoCalType eCalType = MTEnum.AutoCalType.Normal;
            switch (eTwoPortCalType)
            {
                case MTEnum.TwoPortCalType.NORMAL:
                    eCalType = MTEnum.AutoCalType.Normal;
                    break;

                case MTEnum.TwoPortCalType.TRUERECIPROCAL:
                    eCalType = MTEnum.AutoCalType.TrueRecip;
                    break;
                case MTEnum.TwoPortCalType.REPEATABILITY:
                    eCalType = MTEnum.AutoCalType.Repeatability;
                    break;
                default:
                    eCalType = MTEnum.AutoCalType.Normal;
                    break;
            }
            return eCalType;
        }

        /// <summary>The inverse of ConvertToAutoCalType.</summary>
        private MTEnum.TwoPortCalType ConvertToTwoPortCalType(MTEnum.AutoCalType eCalType)
        {
            switch (eCalType)
            {
                case MTEnum.AutoCalType.TrueRecip:
                    return MTEnum.TwoPortCalType.TRUERECIPROCAL;
                case MTEnum.AutoCalType.Repeatability:
                    return MTEnum.TwoPortCalType.REPEATABILITY;
                default:
                    return MTEnum.TwoPortCalType.NORMAL;
            }
        }
        public MTEnum.AutoCalType CalType 
        {
            get
            {
                MTEnum.CalType eCalType = m_RFCalibrator.CalType;
                MTEnum.CalNum eCalNum = (MTEnum.CalNum)m_eCalConfig;
                MTEnum.TwoPortCalType eTwoPortCalType = MTEnum.TwoPortCalType.NORMAL;
                MTEnum.AutoCalType eRetCalType = MTEnum.AutoCalType.Normal;

                // TRL and UTRL are cast straight across by numeric value. Every other calibrator
                // type, Two_Port included, reports the converted two-port type of this
                // configuration's subset entry.
                switch (eCalType)
                {
                    case MTEnum.CalType.Two_Port:
                        eTwoPortCalType = m_RFCalibrator.TwoPortCalSubSet[eCalNum].CalType;
                        eRetCalType = ConvertToAutoCalType(eTwoPortCalType);
                        break;
                    case MTEnum.CalType.TRL:
                    case MTEnum.CalType.UTRL:
                        return (MTEnum.AutoCalType)eCalType;

                    default:
                        eTwoPortCalType = m_RFCalibrator.TwoPortCalSubSet[eCalNum].CalType;
                        eRetCalType = ConvertToAutoCalType(eTwoPortCalType);
                        break;
                }
                return eRetCalType;

            }
            set
            {
                MTEnum.CalNum eCalNum = (MTEnum.CalNum)m_eCalConfig;

                // Outside TRL and UTRL, Adapter only switches on adapter removal mode. Under TRL
                // or UTRL the setter does nothing unless the calibrator is UTRL and the value is
                // Adapter.
                if (m_RFCalibrator.CalType != MTEnum.CalType.TRL && m_RFCalibrator.CalType != MTEnum.CalType.UTRL)
                {
                    if (value != MTEnum.AutoCalType.Adapter)
                    {
                        m_RFCalibrator.TwoPortCalSubSet[eCalNum].CalType = ConvertToTwoPortCalType(m_eCalType);
                    }
                    else
                    {
                        IsAdapterRemovalMode = true;
                    }
                }
                else
                {
                    if ((m_RFCalibrator.CalType == MTEnum.CalType.UTRL) && (value == MTEnum.AutoCalType.Adapter))
                    {
                        IsAdapterRemovalMode = true;
                    }
                }
            }
        }
        /// <summary>
        /// Every assignment raises TrueRecipSetupChanged with a OneParamEventArg&lt;bool&gt; of
        /// true, even when the value is unchanged.
        /// </summary>
        public MTEnum.TrueReciprocal TrueReciprocalSetup { get { return m_eTrueReciprocalSetup; } set { m_eTrueReciprocalSetup = value;
        EventHandler evh;
        evh = TrueRecipSetupChanged;
        if (evh != null)
        {
            TrueRecipSetupChanged(this, new OneParamEventArg<bool>(true));
        }
        
        } }
        public MTEnum.PortOrientation AdapterRemovalPortOrientation
        {
            get
            {
                // Outside adapter removal mode the getter reports Invalid. The setter still stores
                // the value, and it shows again once the mode is switched on.
                if (IsAdapterRemovalMode)
                {
                    return m_eAdapterRemovalPortOrientation;
                }
                else
                {
                    return MTEnum.PortOrientation.Invalid;
                }
            }
            set{m_eAdapterRemovalPortOrientation = value;}
        }
        public float Length { get { return m_sLength; } set { m_sLength = value; } }
    }
}
