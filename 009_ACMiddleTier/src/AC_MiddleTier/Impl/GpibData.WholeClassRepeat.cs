/*
 * Holds an instrument's setup and display state as private fields behind public properties, and
 * passes user-interface requests to subscribers through events. Three constructors build the same
 * baseline values. The constructor taking a flag, when given true, and DefaultSetup go further:
 * they fill the two four-slot parameter arrays and set the active coefficient. The isSPGCA and
 * isSFGCA flags and the flags that depend on them are tied together in their setters: turning one
 * family on clears the other, and three flags only accept writes while isSPGCA is true. Each
 * event-raising method and the isSM6449 getter call their event only when it has a subscriber, so
 * without subscribers they do nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal partial class GpibData: IGpibData, ISerializable
    {

        /// <summary>
        /// Each event is raised by exactly one member below, and only when at least one handler is
        /// attached; handlers run synchronously before that member returns.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> WindowMaxMinStateChangeEvent;
        public event EventHandler<OneParamEventArg<bool>> AppShutDownRebootEvent;
        public event EventHandler<OneParamEventArg<int>> AppSetFPKMenuEvent; 
        public event EventHandler<OneParamEventArg<bool>> AppSetTraceMaxEvent;
        public event EventHandler<OneParamEventArg<bool>> AppGetTraceMaxStateEvent;
        public event EventHandler<OneParamEventArg<bool>> AppSetChannelMaxEvent;
        public event EventHandler<OneParamEventArg<bool>> AppGetChannelMaxStateEvent;
        public event EventHandler<OneParamEventArg<bool>> AppGetWindowMaxStateEvent;
        public event EventHandler<OneParamEventArg<bool>> AppGetSM6449StateEvent;
        public event EventHandler<OneParamEventArg<bool>> AppExecutePrinterGraphics;


        /// <summary>
        /// Builds the baseline state: print options on, skip count 1, text fields set to a single
        /// space, empty lists and zero-filled arrays. Fields not assigned here, such as
        /// coeffactive, powstart and the calibration flags, keep their type defaults until
        /// DefaultSetup or the flagged constructor runs.
        /// </summary>
        public GpibData()
        {
            // The four values 4, 5, 6 and 7 are later copied, in this order, into slots 0 to 3 of
            // both parameter arrays.
            S11 = 4; 
            S12 = 5; 
            S21 = 6; 
            S22 = 7;
            // FComplexOne is the value 1 + 0i that coeffactive is reset to; it is not reassigned
            // after construction.
            FComplexOne = new FloatComplex(1, 0); 
            mixdevices = true;
            isnorms21 = true;
            printdata = true; 
            printdate = true; 
            printheaders = true; 
            printmarkers = true;
            rffactorycalon = true; 
            // Starts at 1, the smallest value the SkipPoints setter lets through.
            skippoints = 1; 
            // Text fields start as a single space rather than null, so readers can call string
            // members on them before any caller writes a value.
            datestr = " "; 
            timestr = " "; 
            dutidentity = " ";
            operatorname = " "; 
            dutmodelserial = " "; 
            operatorcomment = " "; 
            // Both lists start empty; the capacity of 16 only presizes their storage and adds no
            // elements.
            gcfreqdata = new List<double>(16);
            // Each array holds four zeros here; only the flagged constructor with true and
            // DefaultSetup put the four S values into them.
            userparmtype = new int[4]; 
            userparmtype2 = new int[4]; 
            commandstring = " ";
            responsestring = " "; 
            coeffet21 = new List<FloatComplex>(16); 

        }

        /// <summary>
        /// With initflag false the result is identical to the parameterless constructor, since the
        /// block below is skipped and the statements above are the same.
        /// </summary>
        public GpibData(bool initflag)
        {
            S11 = 4; 
            S12 = 5; 
            S21 = 6; 
            S22 = 7; 
            FComplexOne = new FloatComplex(1, 0);
            mixdevices = true;
            isnorms21 = true; 
            printdata = true; 
            printdate = true; 
            printheaders = true; 
            printmarkers = true;
            rffactorycalon = true; 
            skippoints = 1; 
            datestr = " "; 
            timestr = " "; 
            dutidentity = " ";
            operatorname = " "; 
            dutmodelserial = " "; 
            operatorcomment = " "; 
            gcfreqdata = new List<double>(16);
            userparmtype = new int[4]; 
            userparmtype2 = new int[4]; 
            commandstring = " ";
            responsestring = " "; 
            coeffet21 = new List<FloatComplex>(16); 
            // Compared with the state built above, this block changes only the two arrays and
            // coeffactive; every other assignment writes the value the field already holds, either
            // set above or its type default.
            if (initflag == true)
            {
                // Fields are written directly, so the clearing and gating in the isSP and isSF
                // setters do not run, and each flag simply becomes false.
                includeisolation = false;
                mixdevices = true;  
                rpcexists = false;
                enabledutid = false; 
                enabledutmodser = false; 
                enableopcomment = false;
                enableopname = false; 
                islincalexist = false;
                islincalon = false; 
                isnorms21 = true;
                issfgca = false;
                issfgct = false;
                isspampmt = false;
                isspgca = false;
                isspgct = false;
                printdata = true; 
                printdate = true; 
                printeesof = false; 
                printheaders = true; 
                printmarkers = true;
                rffactorycalon = true; 
                skippoints = 1;
                powstart = (float)0.0; 
                powstop = (float)0.0; 
                psppow = (float)0.0; 
                datestr = " "; 
                timestr = " ";
                dutidentity = " ";
                operatorname = " "; 
                dutmodelserial = " "; 
                operatorcomment = " ";
                allowdiscretefill = false; 
                ismaximized = false; 
                ismaximizedwindow=false; 
                ismaximizedchannel=false; 
                
                
                gpibaddress = 0; 
                commandstring = " "; 
                responsestring = " ";
                // Fills both arrays in order; for example, userparmtype ends as {4, 5, 6, 7}, and
                // userparmtype2 gets the same four values.
                userparmtype[0] = S11;
                userparmtype[1] = S12; 
                userparmtype[2] = S21;
                userparmtype[3] = S22; 
                userparmtype2[0] = S11;
                userparmtype2[1] = S12; 
                userparmtype2[2] = S21;
                userparmtype2[3] = S22;
                // coeffactive takes the 1 + 0i reference value, the only point in this constructor
                // where it leaves its type default.
                coeffactive = FComplexOne;
                spuravoidanceon = false;
                gccorrectionisok = false;
                closestindex = 0;
                isflatcalexist = false;
                ismfgct = false;
                isamkr = false;
                isflatcalexist1 = false;
                isflatcalexist2 = false;
                issm6449 = false;
                isflatcalon = false;
                isflatcal1on = false;
                isflatcal2on = false;
                isctnsent = false;

            }
        }

        /// <summary>
        /// Builds the same baseline state as the parameterless constructor, statement for
        /// statement.
        /// </summary>
        protected GpibData(SerializationInfo info, StreamingContext context)
        {
            S11 = 4;
            S12 = 5;
            S21 = 6;
            S22 = 7;
            FComplexOne = new FloatComplex(1, 0);
            mixdevices = true;
            isnorms21 = true;
            printdata = true; 
            printdate = true; 
            printheaders = true; 
            printmarkers = true; 
            rffactorycalon = true; 
            skippoints = 1; 
            datestr = " "; 
            timestr = " "; 
            dutidentity = " "; 
            operatorname = " ";
            dutmodelserial = " "; 
            operatorcomment = " ";
            gcfreqdata = new List<double>(16);
            userparmtype = new int[4]; 
            userparmtype2 = new int[4]; 
            commandstring = " "; 
            responsestring = " ";
            coeffet21 = new List<FloatComplex>(16); 
        }

        private void deserializefile(SerializationInfo info, string basename, string extension)
        {
            
        }

        public void InitializeGpibDataFromClone(ISystemControl clone)
        {
            
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
           
        }
 
        private void serializefile(SerializationInfo info, string basename, string extension)
        {
            
        }

        /// <summary>
        /// Resets the setup to the values of the flagged constructor, mostly through the property
        /// setters, on an object that may already be in use. It leaves gcfreqdata, coeffet21 and
        /// issm6449 as they are, so list contents survive a reset.
        /// </summary>
        public void DefaultSetup()
        {
            includeisolation = false; 
            mixdevices = true; 
            rpcexists = false;
            enabledutid = false; 
            enabledutmodser = false; 
            enableopcomment = false;
            enableopname = false; 
            islincalexist = false; 
            islincalon = false;
            isnorms21 = true;
            // Setting isSFGCA to false triggers no clearing, and isSFGCT stores false whatever
            // isSFGCA holds, so these two always end false.
            issfgca = false;
            issfgct = false;
            isspgca = false;
            isspgct = false;
            isspampmt = false;
            printdata = true; 
            printdate = true;
            printeesof = false; 
            printheaders = true; 
            printmarkers = true;
            rffactorycalon = true; 
            // Goes through the SkipPoints setter; 1 passes the clamp unchanged.
            skippoints = 1;
            powstart = (float)0.0; 
            powstop = (float)0.0; 
            psppow = (float)0.0; 
            datestr = " ";
            timestr = " ";
            dutidentity = " ";
            operatorname = " "; 
            dutmodelserial = " ";
            operatorcomment = " ";
            // Writes slots 0 to 3 of whatever arrays the properties hold now, so both arrays need
            // at least four elements. A shorter array assigned through UserParmType or
            // UserParmType2 makes these writes throw IndexOutOfRangeException, and a null one
            // throws NullReferenceException.
            userparmtype[0] = S11;
            userparmtype[1] = S12; 
            userparmtype[2] = S21;
            userparmtype[3] = S22; 
            userparmtype2[0] = S11;
            userparmtype2[1] = S12;
            userparmtype2[2] = S21;
            userparmtype2[3] = S22;
            spuravoidanceon = false;
            allowdiscretefill = false; 
            ismaximized = false; 
            ismaximizedwindow = false; 
            ismaximizedchannel = false;
            gpibaddress = 0; 
            commandstring = " ";
            responsestring = " ";
            // coeffActive is reset to FComplexOne, 1 + 0i, through its plain setter.
            coeffActive = FComplexOne;
            gccorrectionisok = false;
            closestindex = 0;
            isflatcalexist = false;
            ismfgct = false;
            isamkr = false;
            isflatcalexist1 = false;
            isflatcalexist2 = false;
            isflatcalon = false;
            isflatcal1on = false;
            isflatcal2on = false;
            isctnsent = false;

        }

        #region Properties
        /// <summary>
        /// Most properties below read and write their field with no checks; only isSPGCA, isSPGCT,
        /// isSPAMPMT, isMFGCT, isSFGCA, isSFGCT, SkipPoints and isSM6449 add behavior.
        /// </summary>
        public bool includeIsolation
        {
            get
            {
                return includeisolation;
            }
            set
            {
                includeisolation = value;
            }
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
            get
            {
                return rpcexists;
            }
            set
            {
                rpcexists = value;
            }
        }


        /// <summary>
        /// Text setters store whatever is passed, including null, so the single-space default only
        /// holds until a caller writes.
        /// </summary>
        public string DateStr
        {
            get
            {
                return datestr;
            }
            set
            {
                datestr = value;
            }
        }
        public string TimeStr
        {
            get
            {
                return timestr;
            }
            set
            {
                timestr = value;
            }
        }
        public string DutIdentity
        {
            get
            {
                return dutidentity;
            }
            set
            {
                dutidentity = value;
            }
        }
        public string OperatorName
        {
            get
            {
                return operatorname;
            }
            set
            {
                operatorname = value;
            }
        }
        public string DutModelSerial
        {
            get
            {
                return dutmodelserial;
            }
            set
            {
                dutmodelserial = value;
            }
        }
        public string OperatorComment
        {
            get
            {
                return operatorcomment;
            }
            set
            {
                operatorcomment = value;
            }
        }
        public bool EnableDutId
        {
            get
            {
                return enabledutid;
            }
            set
            {
                enabledutid = value;
            }
        }
        public bool EnableOpName
        {
            get
            {
                return enableopname;
            }
            set
            {
                enableopname = value;
            }
        }
        public bool EnableDutModSer
        {
            get
            {
                return enabledutmodser;
            }
            set
            {
                enabledutmodser = value;
            }
        }
        public bool EnableOpComment
        {
            get
            {
                return enableopcomment;
            }
            set
            {
                enableopcomment = value;
            }
        }
        public bool PrintHeaders
        {
            get
            {
                return printheaders;
            }
            set
            {
                printheaders = value;
            }
        }
        public bool PrintData
        {
            get
            {
                return printdata;
            }
            set
            {
                printdata = value;
            }
        }
        public bool PrintMarkers
        {
            get
            {
                return printmarkers;
            }
            set
            {
                printmarkers = value;
            }
        }

        public bool PrintDate
        {
            get
            {
                return printdate;
            }
            set
            {
                printdate = value;
            }
        }
        public bool PrintEESOF
        {
            get
            {
                return printeesof;
            }
            set
            {
                printeesof = value;
            }
        }

        /// <summary>
        /// No range check: any int is stored as the address.
        /// </summary>
        public int GpibAddress
        {
            get
            {
                return gpibaddress;
            }
            set
            {
                gpibaddress = value;
            }
        }
        public string CommandString
        {
            get
            {
                return commandstring;
            }
            set
            {
                commandstring = value;
            }
        }
        public string ResponseString
        {
            get
            {
                return responsestring;
            }
            set
            {
                responsestring = value;
            }
        }
        /// <summary>
        /// Turning this flag on clears isSFGCA and isSFGCT, so the two families are never both on
        /// through these setters. Turning it off clears only this flag: isSPGCT, isSPAMPMT and
        /// isMFGCT keep their values, and their setters ignore writes until isSPGCA is true again.
        /// </summary>
        public bool isSPGCA
        {
            get
            {
                return isspgca;
            }
            set
            {
                isspgca = value;
                if (isspgca)
                {
                    // Assigning false to isSFGCA starts no further clearing, so this step cannot
                    // loop back into isSPGCA.
                    isSFGCA = false;
                    isSFGCT = false;
                }
            }
        }
        /// <summary>
        /// Writes are ignored unless isSPGCA is true. When this flag turns on it clears isSPAMPMT
        /// and isMFGCT, so setting one of the three on through its setter leaves the other two off.
        /// Example: with isSPGCA and isSPAMPMT true, setting isSPGCT true leaves isSPGCT true and
        /// isSPAMPMT false.
        /// </summary>
        public bool isSPGCT
        {
            get
            {
                return isspgct;
            }
            set
            {
                if (isSPGCA)
                {
                    isspgct = value;
                    if (isspgct)
                    {
                        // These nested writes pass their gate because isSPGCA is still true here,
                        // and since they assign false they clear no further flags.
                        isSPAMPMT = false;
                        isMFGCT = false;
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as isSPGCT: writes are ignored while isSPGCA is false, and turning this
        /// flag on clears isSPGCT and isMFGCT.
        /// </summary>
        public bool isSPAMPMT
        {
            get
            {
                return isspampmt;
            }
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
        /// Completes the three-way choice under isSPGCA: turning it on clears isSPGCT and
        /// isSPAMPMT, and writes are dropped while isSPGCA is false.
        /// </summary>
        public bool isMFGCT
        {
            get
            {
                return ismfgct;
            }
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
        /// Turning this flag on turns isSPGCA off, mirroring the isSPGCA setter. Turning it off
        /// clears only this flag and leaves isSFGCT untouched.
        /// </summary>
        public bool isSFGCA
        {
            get
            {
                return issfgca;
            }
            set
            {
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
        /// false is always stored; true is stored only while isSFGCA is true and is otherwise
        /// dropped without error. Example: with isSFGCA false, setting isSFGCT true leaves it
        /// false.
        /// </summary>
        public bool isSFGCT
        {
            get
            {
                return issfgct;
            }
            set
            {
                if (value == false || isSFGCA == true)
                {
                    issfgct = value;
                }
            }
        }

        public bool isMaximized
        {
            get
            {
                return ismaximized;
            }
            set
            {
                ismaximized = value;
            }
        }
        public bool isWindowMaximized
        {
            get
            {
                return ismaximizedwindow;
            }
            set
            {
                ismaximizedwindow = value;
            }
        }
        public bool isChannelMaximized
        {
            get
            {
                return ismaximizedchannel;
            }
            set
            {
                ismaximizedchannel = value;
            }
        }
       
        public bool isNormS21
        {
            get
            {
                return isnorms21;
            }
            set
            {
                isnorms21 = value;
            }
        }

        public bool AllowDiscreteFill
        {
            get
            {
                return allowdiscretefill;
            }
            set
            {
                allowdiscretefill = value;
            }
        }
        public bool isLincalExist
        {
            get
            {
                return islincalexist;
            }
            set
            {
                islincalexist = value;
            }
        }
        public bool isLincalOn
        {
            get
            {
                return islincalon;
            }
            set
            {
                islincalon = value;
            }
        }
        
        /// <summary>
        /// Clamps values below 1 up to 1, and larger values pass unchanged. Examples: 0 becomes 1,
        /// -3 becomes 1, and 5 stays 5.
        /// </summary>
        public int SkipPoints
        {
            get
            {
                return skippoints;
            }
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
            get
            {
                return powstart;
            }
            set
            {
                powstart = value;
            }
        }
        public float PowStop
        {
            get
            {
                return powstop;
            }
            set
            {
                powstop = value;
            }
        }
        public float PspPow
        {
            get
            {
                return psppow;
            }
            set
            {
                psppow = value;
            }
        }
        public bool RFFactoryCalOn
        {
            get
            {
                return rffactorycalon;
            }
            set
            {
                rffactorycalon = value;
            }
        }

        /// <summary>
        /// The getter hands out the stored list itself, so items a caller adds or removes change
        /// this object's data; the setter swaps the reference and accepts null.
        /// </summary>
        public List<double> gcFreqData
        {
            get
            {
                return gcfreqdata;
            }
            set
            {
                gcfreqdata = value;
            }
        }

        /// <summary>
        /// Returns the stored array, so element writes by a caller land in this object;
        /// DefaultSetup needs it to hold at least four elements.
        /// </summary>
        public int[] UserParmType
        {
            get
            {
                return userparmtype;
            }
            set
            {
                userparmtype = value;
            }
        }

        public int[] UserParmType2
        {
            get
            {
                return userparmtype2;
            }
            set
            {
                userparmtype2 = value;
            }
        }

        public bool SpurAvoidanceOn
        {
            get
            {
                return spuravoidanceon;
            }
            set
            {
                spuravoidanceon = value;
            }
        }

        /// <summary>
        /// Same sharing as gcFreqData: callers receive the stored list and can change it.
        /// </summary>
        public List<FloatComplex> coeffET21
        {
            get
            {
                return coeffet21;
            }
            set
            {
                coeffet21 = value;
            }
        }

        /// <summary>
        /// Reset to FComplexOne by DefaultSetup and the flagged constructor; otherwise it holds
        /// whatever callers store.
        /// </summary>
        public FloatComplex coeffActive
        {
            get
            {
                return coeffactive;
            }
            set
            {
                coeffactive = value;
            }
        }

        public bool gcCorrectionisOK
        {
            get
            {
                return gccorrectionisok;
            }
            set
            {
                gccorrectionisok = value;
            }
        }

        public int closestIndex
        {
            get
            {
                return closestindex;
            }
            set
            {
                closestindex = value;
            }
        }

        public bool isFlatCalExist
        {
            get
            {
                return isflatcalexist;
            }
            set
            {
                isflatcalexist = value;
            }
        }
        public bool isAMKR
        {
            get
            {
                return isamkr;
            }
            set
            {
                isamkr = value;
            }
        }
        public bool isFlatCalExist1
        {
            get
            {
                return isflatcalexist1;
            }
            set
            {
                isflatcalexist1 = value;
            }
        }

        public bool isFlatCalExist2
        {
            get
            {
                return isflatcalexist2;
            }
            set
            {
                isflatcalexist2 = value;
            }

        }
        /// <summary>
        /// The getter raises AppGetSM6449StateEvent before reading the field. Handlers run
        /// synchronously, so a handler that assigns isSM6449 decides the value returned. With no
        /// subscriber the getter returns the last stored value, and the setter raises nothing.
        /// </summary>
        public bool isSM6449
        {
            get 
            {
                if (AppGetSM6449StateEvent != null)
                {
                    AppGetSM6449StateEvent(this, new OneParamEventArg<bool>(true));
                }
                return issm6449;
            }
            set { issm6449 = value; }
        }


        public bool isFlatCalOn
        {
            get
            {
                return isflatcalon;
            }
            set
            {
                isflatcalon = value;
            }
        }
        public bool isFlatCal1On
        {
            get
            {
                return isflatcal1on;
            }
            set
            {
                isflatcal1on = value;
            }
        }

        public bool isFlatCal2On
        {
            get
            {
                return isflatcal2on;
            }
            set
            {
                isflatcal2on = value;
            }
        }
        public bool isCtnSent
        {
            get
            {
                return isctnsent;
            }
            set
            {
                isctnsent = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Passes the requested state to subscribers and changes no field; with no subscriber the
        /// call does nothing.
        /// </summary>
        public void setwindowsMaxmin(bool maxminstate)
        {
            if (WindowMaxMinStateChangeEvent != null)
            {
                WindowMaxMinStateChangeEvent(this, new OneParamEventArg<bool>(maxminstate));
            }

        }

        /// <summary>
        /// Returns nothing, changes no field and always sends a fixed true, whatever the current
        /// state.
        /// </summary>
        public void GetWindowMaxState()
        {
            if (AppGetWindowMaxStateEvent != null)
            {
                AppGetWindowMaxStateEvent(this, new OneParamEventArg<bool>(true));
            }
        }

        /// <summary>
        /// The doReboot value is passed to subscribers unchanged.
        /// </summary>
        public void setRebootOrShutdown(bool doReboot)
        {
            if (AppShutDownRebootEvent != null)
            {
                AppShutDownRebootEvent(this, new OneParamEventArg<bool>(doReboot));
            }
        }

        /// <summary>
        /// The menu number goes to subscribers unchecked; any int, including a negative one, is
        /// forwarded.
        /// </summary>
        public void setFPKMenu(int fpknumber)
        {
            if (AppSetFPKMenuEvent != null)
            {
                AppSetFPKMenuEvent(this, new OneParamEventArg<int>(fpknumber));
            }

        }

        
        /// <summary>
        /// Sends the requested state, unlike GetTraceMaxState, which always sends true.
        /// </summary>
        public void setTraceMax(bool maxstate)
        {
            if (AppSetTraceMaxEvent != null)
            {
                AppSetTraceMaxEvent(this, new OneParamEventArg<bool>(maxstate));
            }

        }

        /// <summary>
        /// Fixed true argument; no value is returned or stored.
        /// </summary>
        public void GetTraceMaxState()
        {
            if (AppGetTraceMaxStateEvent != null)
            {
                AppGetTraceMaxStateEvent(this, new OneParamEventArg<bool>(true));
            }

        }

        /// <summary>
        /// Forwards the given state to AppSetChannelMaxEvent subscribers; no field changes.
        /// </summary>
        public void setChannelMax(bool maxstate)
        {
            if (AppSetChannelMaxEvent != null)
            {
                AppSetChannelMaxEvent(this, new OneParamEventArg<bool>(maxstate));
            }

        }

        /// <summary>
        /// Same as GetTraceMaxState, but for the channel event: fixed true, nothing returned.
        /// </summary>
        public void GetChannelMaxState()
        {
            if (AppGetChannelMaxStateEvent != null)
            {
                AppGetChannelMaxStateEvent(this, new OneParamEventArg<bool>(true));
            }

        }

        /// <summary>
        /// Only raises AppExecutePrinterGraphics with a fixed true; any further work is left to the
        /// handlers.
        /// </summary>
        public void PrintoutPrinterGraphics()
        {
            if (AppExecutePrinterGraphics != null)
            {
                AppExecutePrinterGraphics(this, new OneParamEventArg<bool>(true));
            }
        }

        #endregion
    }
}
