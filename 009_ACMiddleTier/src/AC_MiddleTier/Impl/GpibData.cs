/*
 * Holds the instrument's setup, print-setup, display and remote-command state, and turns
 * user-interface requests and state queries into event calls. Constructors start from shared
 * defaults taken from SystemInterrogation and SystemConfiguration; the flagged constructor and
 * DefaultSetup then fill the parameter arrays and reset the calibration and mode flags. Binary
 * serialization stores only sixteen print-setup values through GetObjectData. The serialization
 * constructor chains to the parameterless one before reading them back, so every other field comes
 * back at its default. Several getters raise an event before returning their field, so anything a
 * handler stores through the setter is what the caller receives.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    partial class GpibData : IGpibData, ISerializable
    {
        /// <summary>
        /// Parameter codes copied from SystemInterrogation in the constructors and written into
        /// slots 0 to 3 of the two parameter arrays.
        /// </summary>
        private int S11;
        private int S12;
        private int S21;
        private int S22;
        private bool rpcexists;
        private bool includeisolation;
        private bool mixdevices;
        private bool islincalexist;
        private bool islincalon;
        private bool isnorms21;
        private bool issfgca;
        private bool issfgct;
        private bool isspampmt;
        private bool isspgca;
        private bool isspgct;
        private bool printdata;
        private bool printeesof;
        private bool rffactorycalon;
        /// <summary>
        /// Kept at 1 or more, since every assignment in this file goes through the clamping
        /// SkipPoints setter.
        /// </summary>
        private int skippoints;
        private float powstart;
        private float powstop;
        private float psppow;
        private string datestr;
        private string timestr;
        /// <summary>
        /// Start empty with capacity 16 and are handed out by reference through gcFreqData and
        /// coeffET21.
        /// </summary>
        private List<double> gcfreqdata;
        /// <summary>
        /// Four-slot arrays filled with S11, S12, S21 and S22 by the flagged constructor and
        /// DefaultSetup; they hold zeros until then.
        /// </summary>
        private int[] userparmtype;
        private int[] userparmtype2;
        private bool spuravoidanceon;
        private bool allowdiscretefill;
        private bool ismaximized;
        private bool ismaximizedwindow;
        private bool ismaximizedchannel;
        private int gpibaddress;
        private string commandstring;
        private string responsestring;
        private bool gccorrectionisok;
        private int closestindex;
        private bool isflatcalexist;
        private bool ismfgct;
        private bool isamkr;
        private bool isflatcalexist1;
        private bool isflatcalexist2;
        private bool issm6449;
        private bool isflatcalon;
        private bool isflatcal1on;
        private bool isflatcal2on;
        private bool isctnsent;
        /// <summary>
        /// Reference value for coeffactive: the real part comes from
        /// SystemConfiguration.NormS21DefaultCalDispVal, and the imaginary part is 0.
        /// </summary>
        private FloatComplex FComplexOne;
        private List<FloatComplex> coeffet21;
        private FloatComplex coeffactive;
        /// <summary>
        /// These five fields, together with the four enable flags, the four text fields and the
        /// three print flags below, make up the sixteen print-setup values written by
        /// GetObjectData.
        /// </summary>
        private bool userendalorlogo;
        private bool uselogobmp;
        private string logoPath;
        private bool enablegraphicheader;
        private bool resizeWindow;
        private bool enabledutid;
        private bool enabledutmodser;
        private bool enableopcomment;
        private bool enableopname;
        private string dutidentity;
        private string operatorname;
        private string dutmodelserial;
        private string operatorcomment;
        private bool printheaders;
        private bool printmarkers;
        private bool printdate;
        /// <summary>
        /// Display geometry and table states that the matching getters return after raising their
        /// query events; all start at zero or false.
        /// </summary>
        private Point vnadisp2scrn;
        private Size vnadispsize;
        private bool showtable;
        private bool markertablevisible;
        private Point vnadisp22scrn;
        private Size vnadisp2size;
        /// <summary>
        /// Colour scheme stored as the int value of a ColorSchemeType member; CLASSIC_BLACK by
        /// default.
        /// </summary>
        private int mycolorscheme;
        /// <summary>
        /// A fresh PrinterSettings is made on every construction path; GetObjectData never writes
        /// it, so printer settings do not survive serialization.
        /// </summary>
        [NonSerialized]
        private PrinterSettings printSettings;

        #region Events
        /// <summary>
        /// The field target keeps the delegate backing fields out of default serialization. A
        /// deserialized object starts with no subscribers, so handlers must be attached again.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> WindowMaxMinStateChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppShutDownRebootEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> AppSetFPKMenuEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppSetTraceMaxEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppGetTraceMaxStateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppSetChannelMaxEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppGetChannelMaxStateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppGetWindowMaxStateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppGetSM6449StateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppExecutePrinterGraphics;
        /// <summary>
        /// The four display-query events below carry a zero Point or Size, and the two table-query
        /// events carry false; the argument does not reflect stored state.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<Point>> AppGetVNADisp2ScrnStateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<Size>> AppGetVNADispSizeStateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppGetShowTableStateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> AppGetMarkerTableStateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<Point>> AppGetVNADisp22ScrnStateEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<Size>> AppGetVNADisp2SizeStateEvent;

        /// <summary>
        /// Raised by PrintComplete with empty EventArgs.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler PrintCompleteEvent;

        #endregion

        /// <summary>
        /// Plain access to the printer settings; the setter accepts any instance, including null.
        /// </summary>
        public PrinterSettings PrintSettings
        {
            get { return printSettings; }
            set { printSettings = value; }
        }

        /// <summary>
        /// Writes mostly through the property setters, so SkipPoints goes through its clamp.
        /// Parameter codes and the reference coefficient come from shared configuration.
        /// </summary>
        public GpibData()
        {
            S11 = AC_MiddleTierPublic.SystemInterrogation.S11;
            S12 = AC_MiddleTierPublic.SystemInterrogation.S12;
            S21 = AC_MiddleTierPublic.SystemInterrogation.S21;
            S22 = AC_MiddleTierPublic.SystemInterrogation.S22;
            // Casts the configured default to float; for example, a configured value of 1.0 gives
            // a reference of 1 + 0i.
            FComplexOne = new FloatComplex((float)SystemConfiguration.NormS21DefaultCalDispVal, 0.0F);
            mixDevices = true;
            isNormS21 = true;
            PrintData = true;
            RFFactoryCalOn = true;
            SkipPoints = 1;
            DateStr = " ";
            TimeStr = " ";
            gcFreqData = new List<double>(16);
            UserParmType = new int[4];
            UserParmType2 = new int[4];
            CommandString = " ";
            ResponseString = " ";
            coeffET21 = new List<FloatComplex>(16);
            // The logo and graphic-header options start on; uselogobmp and resizeWindow are not
            // assigned here and stay false.
            useRendalorLogo = true;
            LogoPath = " ";
            enableGraphicHeader = true;
            DutIdentity = " ";
            OperatorName = " ";
            DutModelSerial = " ";
            OperatorComment = " ";
            PrintHeaders = true;
            PrintMarkers = true;
            PrintDate = true;
            // Display geometry starts at (0, 0) with size 0 x 0 until a setter or a handler stores
            // real values.
            vnadisp2scrn = new Point();
            vnadispsize = new Size();
            vnadisp22scrn = new Point();
            vnadisp2size = new Size();
            mycolorscheme = (int)AC_MiddleTierPublic.systemProperties.ColorSchemeType.CLASSIC_BLACK;

            // Each construction, including deserialization through this(), gets its own
            // PrinterSettings object.
            printSettings = new PrinterSettings();
        }
        /// <summary>
        /// With initflag false the result matches the parameterless constructor; with true the
        /// block below also fills the arrays, sets coeffActive and restates the other defaults.
        /// </summary>
        public GpibData(bool initflag)
        {
            S11 = AC_MiddleTierPublic.SystemInterrogation.S11;
            S12 = AC_MiddleTierPublic.SystemInterrogation.S12;
            S21 = AC_MiddleTierPublic.SystemInterrogation.S21;
            S22 = AC_MiddleTierPublic.SystemInterrogation.S22;
            FComplexOne = new FloatComplex((float)SystemConfiguration.NormS21DefaultCalDispVal, 0.0F);
            mixDevices = true;
            isNormS21 = true;
            PrintData = true;
            RFFactoryCalOn = true;
            SkipPoints = 1;
            DateStr = " ";
            TimeStr = " ";
            gcFreqData = new List<double>(16);
            UserParmType = new int[4];
            UserParmType2 = new int[4];
            CommandString = " ";
            ResponseString = " ";
            coeffET21 = new List<FloatComplex>(16);
            useRendalorLogo = true;
            LogoPath = " ";
            enableGraphicHeader = true;
            DutIdentity = " ";
            OperatorName = " ";
            DutModelSerial = " ";
            OperatorComment = " ";
            PrintHeaders = true;
            PrintMarkers = true;
            PrintDate = true;
            vnadisp2scrn = new Point();
            vnadispsize = new Size();
            vnadisp22scrn = new Point();
            vnadisp2size = new Size();
            mycolorscheme = (int)AC_MiddleTierPublic.systemProperties.ColorSchemeType.CLASSIC_BLACK;

            printSettings = new PrinterSettings();


            // Most assignments here restate values the fields already hold; the only changes are
            // the two parameter arrays and coeffActive.
            if (initflag)
            {
                includeIsolation = false;
                mixDevices = true;
                rpcExists = false;
                EnableDutId = false;
                EnableDutModSer = false;
                EnableOpComment = false;
                EnableOpName = false;
                isLincalExist = false;
                isLincalOn = false;
                isNormS21 = true;
                isSFGCA = false;
                isSFGCT = false;
                // The isSPAMPMT and isSPGCT writes, and isMFGCT below, are ignored because isSPGCA
                // is false at this point; their fields already hold false from construction, so
                // the outcome is the same.
                isSPAMPMT = false;
                isSPGCA = false;
                isSPGCT = false;
                PrintData = true;
                PrintDate = true;
                PrintEESOF = false;
                PrintHeaders = true;
                PrintMarkers = true;
                RFFactoryCalOn = true;
                SkipPoints = 1;
                PowStart = 0;
                PowStop = 0;
                PspPow = 0;
                DateStr = " ";
                TimeStr = " ";
                DutIdentity = " ";
                OperatorName = " ";
                DutModelSerial = " ";
                OperatorComment = " ";
                AllowDiscreteFill = false;
                isMaximized = false;
                isWindowMaximized = false;
                isChannelMaximized = false;
                GpibAddress = 0;
                CommandString = " ";
                ResponseString = " ";
                // These are the fresh four-slot arrays created above, so the writes always fit.
                UserParmType[0] = S11;
                UserParmType[1] = S12;
                UserParmType[2] = S21;
                UserParmType[3] = S22;
                UserParmType2[0] = S11;
                UserParmType2[1] = S12;
                UserParmType2[2] = S21;
                UserParmType2[3] = S22;
                coeffActive = FComplexOne;
                SpurAvoidanceOn = false;
                gcCorrectionisOK = false;
                closestIndex = 0;
                isFlatCalExist = false;
                isMFGCT = false;
                isAMKR = false;
                isFlatCalExist1 = false;
                isFlatCalExist2 = false;
                // The isSM6449 setter raises no event; only its getter does.
                isSM6449 = false;
                isFlatCalOn = false;
                isFlatCal1On = false;
                isFlatCal2On = false;
                isCtnSent = false;
                mycolorscheme = (int)AC_MiddleTierPublic.systemProperties.ColorSchemeType.CLASSIC_BLACK;
                useRendalorLogo = true;
                useLogoBmp = false;
                enableGraphicHeader = true;
                LogoPath = " ";
            }
        }

        protected GpibData(SerializationInfo info, StreamingContext context)
            : this() // Get defaults
        {
            // Reads the sixteen print-setup keys in order, and each name must match GetObjectData
            // exactly. A missing key makes the read throw, and the catch keeps what was read so
            // far. Example: without Resizewindow, the first eight values are recalled and the
            // remaining eight keep the defaults from this().
            try
            {
                // Retrieve values entered by user in the "Set Up->Print Setup" dialog
                PrintHeaders = info.GetBoolean("Printheaders");
                enableGraphicHeader = info.GetBoolean("Enablegraphicheader");
                EnableDutId = info.GetBoolean("Enabledutid");
                EnableDutModSer = info.GetBoolean("Enabledutmodser");
                EnableOpComment = info.GetBoolean("Enableopcomment");
                EnableOpName = info.GetBoolean("Enableopname");
                PrintMarkers = info.GetBoolean("Printmarkers");
                PrintDate = info.GetBoolean("Printdate");
                ResizeWindow = info.GetBoolean("Resizewindow");
                useLogoBmp = info.GetBoolean("Uselogobmp");
                useRendalorLogo = info.GetBoolean("Userendalorlogo");
                LogoPath = info.GetString("Logopath");
                DutIdentity = info.GetString("Dutidentity");
                OperatorName = info.GetString("Operatorname");
                DutModelSerial = info.GetString("Dutmodelserial");
                OperatorComment = info.GetString("Operatorcomment");
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so deserialization still yields an
                // object.
                MtELWrapper.WriteErrorToEventLog("PrintSetup data recall failed", e); // Log errors locally
            }
        }


        private void deserializefile(SerializationInfo info, string basename, string extension)
        {
        }

        // Used to initialize data after we are constructed
        public void InitializeGpibDataFromClone(ISystemControl clone)
        {
            // Copies the same sixteen print-setup values that GetObjectData persists, mostly
            // straight into fields; the related setters are plain, so bypassing them changes
            // nothing. Every other field keeps the value this instance already holds.
            printheaders = clone.gpibData.PrintHeaders;
            userendalorlogo = clone.gpibData.useRendalorLogo;
            uselogobmp = clone.gpibData.useLogoBmp;
            enableGraphicHeader = clone.gpibData.enableGraphicHeader;
            resizeWindow = clone.gpibData.ResizeWindow;
            enabledutid = clone.gpibData.EnableDutId;
            enabledutmodser = clone.gpibData.EnableDutModSer;
            enableopcomment = clone.gpibData.EnableOpComment;
            enableopname = clone.gpibData.EnableOpName;
            printmarkers = clone.gpibData.PrintMarkers;
            printdate = clone.gpibData.PrintDate;
            logoPath = clone.gpibData.LogoPath;
            dutidentity = clone.gpibData.DutIdentity;
            operatorname = clone.gpibData.OperatorName;
            dutmodelserial = clone.gpibData.DutModelSerial;
            operatorcomment = clone.gpibData.OperatorComment;
        }

        /// <summary>
        /// Writes the sixteen print-setup values from their fields under the keys the serialization
        /// constructor reads. Renaming a key on one side loses that value, and every later one, on
        /// recall. Calibration state, addresses, display values and subscribers are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Save values entered by user in the "Set Up->Print Setup" dialog
                info.AddValue("Printheaders", printheaders);
                info.AddValue("Enablegraphicheader", enablegraphicheader);
                info.AddValue("Enabledutid", enabledutid);
                info.AddValue("Enabledutmodser", enabledutmodser);
                info.AddValue("Enableopcomment", enableopcomment);
                info.AddValue("Enableopname", enableopname);
                info.AddValue("Printmarkers", printmarkers);
                info.AddValue("Printdate", printdate);
                info.AddValue("Resizewindow", resizeWindow);
                info.AddValue("Uselogobmp", uselogobmp);
                info.AddValue("Userendalorlogo", userendalorlogo);
                info.AddValue("Logopath", logoPath);
                info.AddValue("Dutidentity", dutidentity);
                info.AddValue("Operatorname", operatorname);
                info.AddValue("Dutmodelserial", dutmodelserial);
                info.AddValue("Operatorcomment", operatorcomment);
            }
            catch (Exception e)
            {
                // Logged and not rethrown; values added before the failure stay in info.
                MtELWrapper.WriteErrorToEventLog("PrintSetup data serialization failed", e);
            }
        }
        private void serializefile(SerializationInfo info, string basename, string extension)
        {
        }

        /// <summary>
        /// Resets setup, calibration and print-setup state in place. It leaves gcfreqdata,
        /// coeffet21, issm6449, PrintSettings, display geometry, table states and the
        /// remote-command properties untouched.
        /// </summary>
        public void DefaultSetup()
        {
            includeIsolation = false;
            mixDevices = true;
            rpcExists = false;
            EnableDutId = false;
            EnableDutModSer = false;
            EnableOpComment = false;
            EnableOpName = false;
            isLincalExist = false;
            isLincalOn = false;
            isNormS21 = true;
            // false needs no gate: isSFGCA clears nothing when turned off, and isSFGCT always
            // stores false.
            isSFGCA = false;
            isSFGCT = false;
            // isSPGCA is cleared before the three flags gated on it, so those three fields are
            // written directly rather than through their gated setters.
            isSPGCA = false;
            isspgct = false;
            isspampmt = false;
            PrintData = true;
            PrintDate = true;
            PrintEESOF = false;
            PrintHeaders = true;
            PrintMarkers = true;
            RFFactoryCalOn = true;
            SkipPoints = 1;
            PowStart = 0;
            PowStop = 0;
            PspPow = 0;
            DateStr = " ";
            TimeStr = " ";
            DutIdentity = " ";
            OperatorName = " ";
            DutModelSerial = " ";
            OperatorComment = " ";
            // Needs both arrays to have at least four elements; a shorter array assigned through
            // UserParmType or UserParmType2 makes these writes throw.
            UserParmType[0] = S11;
            UserParmType[1] = S12;
            UserParmType[2] = S21;
            UserParmType[3] = S22;
            UserParmType2[0] = S11;
            UserParmType2[1] = S12;
            UserParmType2[2] = S21;
            UserParmType2[3] = S22;
            SpurAvoidanceOn = false;
            AllowDiscreteFill = false;
            isMaximized = false;
            isWindowMaximized = false;
            isChannelMaximized = false;
            GpibAddress = 0;
            CommandString = " ";
            ResponseString = " ";
            coeffActive = FComplexOne;
            gcCorrectionisOK = false;
            closestIndex = 0;
            isFlatCalExist = false;
            // Written to the field for the same reason as the two above: the isMFGCT setter is
            // gated on isSPGCA, which is already false.
            ismfgct = false;
            isAMKR = false;
            isFlatCalExist1 = false;
            isFlatCalExist2 = false;
            isFlatCalOn = false;
            isFlatCal1On = false;
            isFlatCal2On = false;
            isCtnSent = false;
            mycolorscheme = (int)AC_MiddleTierPublic.systemProperties.ColorSchemeType.CLASSIC_BLACK;
            useRendalorLogo = true;
            useLogoBmp = false;
            enableGraphicHeader = true;
            LogoPath = " ";
            // resizeWindow is reset through its field; it is one of the persisted print-setup
            // values.
            resizeWindow = false;
        }

        /// <summary>
        /// Raises PrintCompleteEvent with empty EventArgs; nothing happens without a subscriber.
        /// </summary>
        public void PrintComplete()
        {
            if (PrintCompleteEvent != null)
                PrintCompleteEvent(this, new EventArgs());
        }

        #region IGpibData implementation
        /// <summary>
        /// Apart from the isSP and isSF flags, SkipPoints and isSM6449, the properties in this
        /// region read and write their field with no checks.
        /// </summary>
        public bool includeIsolation
        {
            get { return includeisolation; }
            set { includeisolation = value; }
        }
        public bool mixDevices
        {
            get
            {
                return mixdevices;
            }
            set
            {
                mixdevices = value;
            }
        }

        public bool rpcExists
        {
            get { return rpcexists; }
            set { rpcexists = value; }
        }

        public string DateStr
        {
            get { return datestr; }
            set { datestr = value; }
        }

        public string TimeStr
        {
            get { return timestr; }
            set { timestr = value; }
        }

        public string DutIdentity
        {
            get { return dutidentity; }
            set { dutidentity = value; }
        }

        public string OperatorName
        {
            get
            { return operatorname; }
            set { operatorname = value; }
        }

        public string DutModelSerial
        {
            get { return dutmodelserial; }
            set { dutmodelserial = value; }
        }

        public string OperatorComment
        {
            get { return operatorcomment; }
            set { operatorcomment = value; }
        }

        public bool EnableDutId
        {
            get { return enabledutid; }
            set { enabledutid = value; }
        }

        public bool EnableOpName
        {
            get { return enableopname; }
            set { enableopname = value; }
        }

        public bool EnableDutModSer
        {
            get { return enabledutmodser; }
            set { enabledutmodser = value; }
        }

        public bool EnableOpComment
        {
            get { return enableopcomment; }
            set { enableopcomment = value; }
        }

        public bool PrintHeaders
        {
            get { return printheaders; }
            set { printheaders = value; }
        }

        public bool PrintData
        {
            get { return printdata; }
            set { printdata = value; }
        }

        public bool PrintMarkers
        {
            get { return printmarkers; }
            set { printmarkers = value; }
        }

        public bool PrintDate
        {
            get { return printdate; }
            set { printdate = value; }
        }

        public bool PrintEESOF
        {
            get { return printeesof; }
            set { printeesof = value; }
        }

        /// <summary>
        /// Any int is stored; there is no range check.
        /// </summary>
        public int GpibAddress
        {
        get { return gpibaddress; }
        set { gpibaddress = value; }
        }

        public string CommandString
        {
        get { return commandstring; }
        set { commandstring = value; }
        }

        public string ResponseString
        {
        get { return responsestring; }
        set { responsestring = value; }
        }

        /// <summary>
        /// Turning this flag on clears isSFGCA and isSFGCT. Turning it off clears only this flag,
        /// and the three flags gated on it then ignore writes until it is on again.
        /// </summary>
        public bool isSPGCA
        {
            get
            { return isspgca; }
            set
            {
                isspgca = value;
                if (isspgca)
                {
                    isSFGCA = false;
                    isSFGCT = false;
                }
            }
        }

        /// <summary>
        /// Gated on isSPGCA. Turning it on clears isSPAMPMT and isMFGCT, whose setters still pass
        /// the gate, so only this one of the three stays on. Example: with isSPGCA and isMFGCT
        /// true, setting isSPGCT true makes isMFGCT false.
        /// </summary>
        public bool isSPGCT
        {
        get { return isspgct; }
        set{
            if (isSPGCA)
                {
                    isspgct = value;
                    if (isspgct)
                    {
                        isSPAMPMT = false;
                        isMFGCT = false;
                    }
                }            
            }
        }

        /// <summary>
        /// Ignored while isSPGCA is false; turning it on clears isSPGCT and isMFGCT. Writing false
        /// starts no clearing, so the nested calls never recurse.
        /// </summary>
        public bool isSPAMPMT
        {
        get { return isspampmt; }
            set
            {
                if (isSPGCA)
                {
                    isspampmt = value;
                    if (isspampmt)
                    {
                        isSPGCT = false;
                        isMFGCT = false;
                    }
                }
            }
        }

        /// <summary>
        /// Third of the gated flags: turning it on clears the other two, and writes are dropped
        /// while isSPGCA is false.
        /// </summary>
        public bool isMFGCT
        {
        get { return ismfgct; }
            set
            {
                if (isSPGCA)
                {
                    ismfgct = value;
                    if (ismfgct)
                    {
                        isSPGCT = false;
                        isSPAMPMT = false;
                    }
                }
            }
        }

        /// <summary>
        /// Turning it on turns isSPGCA off, so isSPGCA and isSFGCA are never both on through these
        /// setters; turning it off clears only this flag.
        /// </summary>
        public bool isSFGCA
        {
        get { return issfgca; }
        set{ 
            issfgca = value; 
            if (issfgca) 
            { 
                isSPGCA = false; 
                isSPGCT = false;
                isSPAMPMT = false;
                isMFGCT = false;
            } 
        }
        }

        /// <summary>
        /// The early return drops a true write unless isSFGCA is on, while false is always stored.
        /// Example: with isSFGCA false, setting true leaves it false, and setting false stores
        /// false.
        /// </summary>
        public bool isSFGCT
        {
        get { return issfgct; }
        set
        {
            if (value == true && isSFGCA != true)
                return;
            issfgct = value;
        }
        }

        public bool isMaximized
        {
        get { return ismaximized; }
        set {ismaximized = value;}
        }

        public bool isWindowMaximized
        {
        get { return ismaximizedwindow; }
        set {ismaximizedwindow = value;}
        }
        public bool isChannelMaximized
        {
        get { return ismaximizedchannel; }
        set {ismaximizedchannel = value;}
        }

        public bool isNormS21
        {
        get { return isnorms21; }
        set {isnorms21 = value;}
        }

    
        public bool AllowDiscreteFill
        {
            get { return allowdiscretefill; }
            set { allowdiscretefill = value; }
        }

    
        public bool isLincalExist
        {
            get { return islincalexist; }
            set { islincalexist = value; }
        }

    
        public bool isLincalOn
        {
            get { return islincalon; }
            set { islincalon = value; }
        }

    
        /// <summary>
        /// Values below 1 become 1: 0 and -2 both store 1, while 3 stores 3.
        /// </summary>
        public int SkipPoints
        {
            get { return skippoints; }
            set
            {
                if (value < 1)
                {
                    value = 1;
                }
                skippoints = value;
            }
        }

        public float PowStart
        {
            get { return powstart; }
            set { powstart = value; }
        }

        public float PowStop
        {
            get { return powstop; }
            set { powstop = value; }
        }

        public float PspPow
        {
            get { return psppow; }
            set { psppow = value; }
        }

        public bool RFFactoryCalOn
        {
            get { return rffactorycalon; }
            set { rffactorycalon = value; }
        }


        /// <summary>
        /// Returns the stored list itself, so callers that add frequencies change this object's
        /// data. The setter replaces the reference without a null check.
        /// </summary>
        public List<double> gcFreqData
        {
            get { return gcfreqdata; }
            set { gcfreqdata = value; }
        }
        /// <summary>
        /// The arrays are shared by reference. DefaultSetup writes slots 0 to 3, so a replacement
        /// needs at least four elements.
        /// </summary>
        public int[] UserParmType
        {
            get { return userparmtype; }
            set { userparmtype = value; }
        }
        public int[] UserParmType2
        {
            get { return userparmtype2; }
            set { userparmtype2 = value; }
        }

        public bool SpurAvoidanceOn
        {
            get { return spuravoidanceon; }
            set { spuravoidanceon = value; }
        }


        /// <summary>
        /// Shared list of coefficients, handed out and replaced by reference like gcFreqData.
        /// </summary>
        public List<FloatComplex> coeffET21
        {
            get { return coeffet21;  }
            set { coeffet21 = value; }
        }

        /// <summary>
        /// Reset to FComplexOne by DefaultSetup and the flagged constructor.
        /// </summary>
        public FloatComplex coeffActive
        {
            get { return coeffactive; }
            set { coeffactive = value; }
        }

        public bool gcCorrectionisOK
        {
            get { return gccorrectionisok; }
            set { gccorrectionisok = value; }
        }

        public int closestIndex
        {
            get { return closestindex; }
            set { closestindex = value; }
        }

        public bool isFlatCalExist
        {
            get { return isflatcalexist; }
            set { isflatcalexist = value; }
        }

        public bool isAMKR
        {
            get { return isamkr; }
            set { isamkr = value;}
        }

        public bool isFlatCalExist1
        {
            get { return isflatcalexist1; }
            set { isflatcalexist1 = value; }
        }
        public bool isFlatCalExist2
        {
            get { return isflatcalexist2; }
            set { isflatcalexist2 = value; }
        }

        /// <summary>
        /// Raises AppGetSM6449StateEvent before reading the field. Handlers run first, so a value a
        /// handler stores through the setter is what the getter returns; without a subscriber it
        /// returns the last stored value.
        /// </summary>
        public bool isSM6449
        {
            get {
                if (AppGetSM6449StateEvent != null)
                    AppGetSM6449StateEvent(this, new OneParamEventArg<bool>(true));
                return issm6449;  
            }
            set { issm6449 = value; }
        }

        public bool isFlatCalOn
        {
            get { return isflatcalon; }
            set { isflatcalon = value; }
        }
        public bool isFlatCal1On
        {
            get { return isflatcal1on; }
            set { isflatcal1on = value; }
        }
        public bool isFlatCal2On
        {
            get { return isflatcal2on; }
            set { isflatcal2on = value; }
        }
        public bool isCtnSent
        {
            get { return isctnsent; }
            set { isctnsent = value; }
        }

        /// <summary>
        /// useRendalorLogo, useLogoBmp and LogoPath are persisted print-setup values with plain
        /// access.
        /// </summary>
        public bool useRendalorLogo
        {
            get { return userendalorlogo; }
            set { userendalorlogo = value; }
        }

        public bool useLogoBmp
        {
            get { return uselogobmp; }
            set { uselogobmp = value; }
        }

        public string LogoPath
        {
            get { return logoPath; }
            set { logoPath = value; }
        }
        #endregion IGpibData implementation

        #region Application requests
        /// <summary>
        /// Each request method below only raises its event when a handler is attached; none of them
        /// changes a field or returns a value.
        /// </summary>
        public void setwindowsMaxmin(bool maxminstate)
        {
            if (WindowMaxMinStateChangeEvent != null)
                WindowMaxMinStateChangeEvent(this, new OneParamEventArg<bool>(maxminstate));
        }

        /// <summary>
        /// Sends a fixed true, independent of any stored state.
        /// </summary>
        public void GetWindowMaxState()
        {
            if (AppGetWindowMaxStateEvent != null)
                AppGetWindowMaxStateEvent(this, new OneParamEventArg<bool>(true));
        }

        /// <summary>
        /// Passes doReboot through unchanged.
        /// </summary>
        public void setRebootOrShutdown(bool doReboot)
        {
                if (AppShutDownRebootEvent != null)
                    AppShutDownRebootEvent(this, new OneParamEventArg<bool>(doReboot));
        }

        /// <summary>
        /// The menu number is forwarded unchecked.
        /// </summary>
        public void setFPKMenu(int fpknumber)
        {
                if (AppSetFPKMenuEvent != null)
                    AppSetFPKMenuEvent(this, new OneParamEventArg<int>(fpknumber));
        }

        /// <summary>
        /// Forwards the given state; GetTraceMaxState, by contrast, always sends true.
        /// </summary>
        public void setTraceMax(bool maxstate)
        {
                if (AppSetTraceMaxEvent != null)
                    AppSetTraceMaxEvent(this, new OneParamEventArg<bool>(maxstate));
        }

        public void GetTraceMaxState()
        {
                if (AppGetTraceMaxStateEvent != null)
                    AppGetTraceMaxStateEvent(this, new OneParamEventArg<bool>(true));
        }


        /// <summary>
        /// Forwards the given state to AppSetChannelMaxEvent handlers.
        /// </summary>
        public void setChannelMax(bool maxstate)
        {
                if (AppSetChannelMaxEvent != null)
                    AppSetChannelMaxEvent(this, new OneParamEventArg<bool>(maxstate));
        }

        /// <summary>
        /// Fixed true argument, as in the other Get...State methods.
        /// </summary>
        public void GetChannelMaxState()
        {
                if (AppGetChannelMaxStateEvent != null)
                    AppGetChannelMaxStateEvent(this, new OneParamEventArg<bool>(true));
        }

    /// <summary>
    /// Raises AppExecutePrinterGraphics with a fixed true; the method itself prints nothing.
    /// </summary>
    public void PrintoutPrinterGraphics()
    {
            if (AppExecutePrinterGraphics != null)
                AppExecutePrinterGraphics(this, new OneParamEventArg<bool>(true));
    }

        /// <summary>
        /// The getter raises its query event with (0, 0) and then returns the field, so a handler
        /// that stores a point through the setter supplies the result. With no subscriber it
        /// returns the last stored point.
        /// </summary>
        public Point VnaDispPanelToScreen
        {
            get
            {
                if (AppGetVNADisp2ScrnStateEvent != null)
                    AppGetVNADisp2ScrnStateEvent(this, new OneParamEventArg<Point>(new Point(0, 0)));
                return vnadisp2scrn;
            }
            set { vnadisp2scrn = value; }
        }

        /// <summary>
        /// Same query-then-read pattern as VnaDispPanelToScreen, with a 0 x 0 size as the argument.
        /// </summary>
        public Size VnaDispPanelSize
        {
            get
            {
                if (AppGetVNADispSizeStateEvent != null)
                    AppGetVNADispSizeStateEvent(this, new OneParamEventArg<Size>(new Size(0, 0)));
                return vnadispsize;
            }
            set { vnadispsize = value; }
       }

        /// <summary>
        /// Query-then-read with false as the argument; returns showtable after any handler has run.
        /// </summary>
        public bool ShowTable  
        {
            get
            {
                if (AppGetShowTableStateEvent != null)
                    AppGetShowTableStateEvent(this, new OneParamEventArg<bool>(false));
                return showtable;
            }
            set { showtable = value; }
        }

        /// <summary>
        /// Same query-then-read pattern, for the marker table state.
        /// </summary>
        public bool MarkerTableVisible
        {
            get
            {
                if (AppGetMarkerTableStateEvent != null)
                    AppGetMarkerTableStateEvent(this, new OneParamEventArg<bool>(false));
                return markertablevisible;
            }
            set { markertablevisible = value; }
        }

        /// <summary>
        /// Same pattern as VnaDispPanelToScreen, for the second display panel position.
        /// </summary>
        public Point VnaDispPanel2ToScreen
        {
            get
            {
                if (AppGetVNADisp22ScrnStateEvent != null)
                    AppGetVNADisp22ScrnStateEvent(this, new OneParamEventArg<Point>(new Point(0, 0)));
                return vnadisp22scrn;
            }
            set { vnadisp22scrn = value; }
        }

        /// <summary>
        /// Second panel size, read after its query event.
        /// </summary>
        public Size VnaDispPanel2Size
        {
            get
            {
                if (AppGetVNADisp2SizeStateEvent != null)
                    AppGetVNADisp2SizeStateEvent(this, new OneParamEventArg<Size>(new Size(0, 0)));
                return vnadisp2size;
            }
            set { vnadisp2size = value; }
        }
        #endregion Application requests

        #region Display options

        /// <summary>
        /// Any int is accepted; the constructors and DefaultSetup set the CLASSIC_BLACK value.
        /// </summary>
        public int ColorScheme
        {
            get { return mycolorscheme; }
            set { mycolorscheme = value; }
        }


        /// <summary>
        /// Persisted print-setup value; starts true.
        /// </summary>
        public bool enableGraphicHeader
        {
            get { return enablegraphicheader; }
            set { enablegraphicheader = value; }
        }

        /// <summary>
        /// Persisted print-setup value; starts false.
        /// </summary>
        public bool ResizeWindow
        {
            get { return resizeWindow; }
            set { resizeWindow = value; }
        }
        #endregion Display options

        /// <summary>
        /// Created once with the object, including on the deserialization path through this(), and
        /// never replaced because the field is readonly.
        /// </summary>
        private readonly RemoteFastCW remoteFastCW = new RemoteFastCW();

        /// <summary>
        /// The remote fast CW mode (its on state, mode and internal data buffers), held for the
        /// whole instrument.
        /// </summary>
        public IRemoteFastCW RemoteFastCW
        {
            get { return remoteFastCW; }
        }

        /// <summary>The remote command state the command layer keeps: language, current and
        /// previous command, remote menu, display and auto-cal switch settings.</summary>
        public MTEnum.RemoteLanguageSel CmdLanguage { get; set; } = MTEnum.RemoteLanguageSel.Native;
        /// <summary>
        /// These remote-command properties are neither written by GetObjectData nor reset by
        /// DefaultSetup; isDSPDisplay starts false and CrtDisplayed starts true.
        /// </summary>
        public bool isDSPDisplay { get; set; }
        public bool CrtDisplayed { get; set; } = true;
        /// <summary>
        /// Start as empty strings, unlike the single-space defaults of the text fields above.
        /// </summary>
        public string CmdPrevious { get; set; } = "";
        public string CmdCurrent { get; set; } = "";
        /// <summary>
        /// Start at the enum's zero value and at 0.
        /// </summary>
        public MTEnum.MenuEnum CurrentRemoteMenu { get; set; }
        public int ACSwitches { get; set; }

        /// <summary>
        /// Created unsignaled, so a wait blocks until Set is called; as a manual-reset event it
        /// stays signaled for all waiters until Reset. The field is readonly, so every caller
        /// shares this one instance.
        /// </summary>
        private readonly System.Threading.ManualResetEvent remotesetcomplete = new System.Threading.ManualResetEvent(false);
        /// <summary>Set once the system control has put the instrument in or out of remote.</summary>
        public System.Threading.ManualResetEvent remoteSetComplete
        {
            get { return remotesetcomplete; }
        }
    } // end class GpibData
}
