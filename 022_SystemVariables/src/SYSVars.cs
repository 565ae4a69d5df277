/*
 * Holds the parser's shared state and the helpers that turn external channel, trace, marker and
 * port numbers into objects of the ISystemControl model. External numbers are 1-based, and 0 means
 * the active item. The helpers subtract one before indexing the model's collections. Each helper
 * that takes a channel resolves it through svs_channelptr and svs_mtenumchan, so an out-of-range
 * channel raises an exception. The constructor resets calibration, limit and self-test state and
 * reloads up to eight stored complex data sets from temp files. The commit helpers wrap Commit in
 * the IsNiDeviceCtrl flag. The calibration helpers map a port or a port pair to CalA or CalB of a
 * line-reflect calibration, then measure a line or match device, throwing an Exception with a
 * message on failure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using System.Threading;
using System.Timers;
namespace SystemVariables
{
    /// <summary>
    /// This is the system variables class containing the variables and
    /// functions to support the creation of the top level AutoCal from which
    /// the commands are called.  The system variables functions allow direct
    /// access to the File I/O, Cal functions, and various front panel functions.
    /// This provides low level access to Cal detail.
    /// </summary>
    public partial class SYSVars
    {
        // Constants
        private const int ACTIVCHAN = 0;

        /// <summary>
        /// Passing 0 as the trace number selects the active trace in svs_trace, svs_ltrace and
        /// svs_traceptr.
        /// </summary>
        private const int ACTIVTRACE = 0;
        public const int BOTTOMGRAPH = 0;
        private const int MINTEN = -10;
        private const int MINTHIR = -30;
        private const int MINTWEN = -20;
        private const int MINUSONE = -1;

        /// <summary>
        /// The counting constants below (ZERO through THIRTY) equal their names, and ONETWO is 12.
        /// </summary>
        private const int MSSSOTHER = 121;
        public bool dowaitfreqlistready;

        public const int TOPGRAPH = 1;

        private const int ZERO = 0;
        private const int ONE = 1;
        private const int TWO = 2;
        private const int THREE = 3;
        private const int FOUR = 4;
        private const int FIVE = 5;
        private const int SIX = 6;
        private const int SEVEN = 7;
        private const int EIGHT = 8;
        private const int NINE = 9;
        private const int TEN = 10;
        private const int ELEVEN = 11;
        private const int TWELVE = 12;
        private const int THIRTEEN = 13;
        private const int FOURTEEN = 14;
        private const int FIFTEEN = 15;
        private const int SIXTEEN = 16;
        private const int TWENTY = 20;
        private const int THIRTY = 30;
        private const int ONETWO = 12;
        /// <summary>
        /// Passing port 7 to svs_portptr selects the auxiliary module port when the current
        /// application reports one.
        /// </summary>
        private const int AUXMODULE = 7;
        public const int SIMPLE_LIMIT_MODE = 0;
        public const int SEGMENT_LIMIT_MODE = 1;
        public const int ON = 1;
        public const int OFF = 0;
        public const int UPPERLIM = 1;
        public const int LOWERLIM = 2;
        /// <summary>
        /// SG1 to SG20 index limit slots 0 to 19 in the second dimension of hiddentesttypes. Slots
        /// 0-9 are the upper segments and 10-19 the lower segments, as FIRSTUPPERSEG through
        /// LASTLOWERSEG state.
        /// </summary>
        public const int SG1 = 0;
        public const int SG2 = 1;
        public const int SG3 = 2;
        public const int SG4 = 3;
        public const int SG5 = 4;
        public const int SG6 = 5;
        public const int SG7 = 6;
        public const int SG8 = 7;
        public const int SG9 = 8;
        public const int SG10 = 9;
        public const int SG11 = 10;
        public const int SG12 = 11;
        public const int SG13 = 12;
        public const int SG14 = 13;
        public const int SG15 = 14;
        public const int SG16 = 15;
        public const int SG17 = 16;
        public const int SG18 = 17;
        public const int SG19 = 18;
        public const int SG20 = 19;
        /// <summary>
        /// LIM1 to LIM4 take slots 20 to 23, so NUMLIMITS (24) is the full slot count per channel.
        /// </summary>
        public const int LIM1 = 20;
        public const int LIM2 = 21;
        public const int LIM3 = 22;
        public const int LIM4 = 23;
        public const int NUMLIMITS = 24;
        /// <summary>
        /// UPPERSIMPLE and LOWERSIMPLE share slots 20 and 21 with LIM1 and LIM2, so simple
        /// upper/lower limits and those two LIM entries address the same element.
        /// </summary>
        public const int UPPERSIMPLE = 20;
        public const int LOWERSIMPLE = 21;
        public const int FIRSTUPPERSEG = 0;
        public const int LASTUPPERSEG = 9;
        public const int FIRSTLOWERSEG = 10;
        public const int LASTLOWERSEG = 19;
        public const int TAKEPORT1 = 1;
        public const int TAKEPORT2 = 2;
        public const int TAKEBOTHPORT = 3;

        public const int TM1MS = 1;
        public const int TM5MS = 5;
        public const int TM10MS = 10;
        public const int TM20MS = 20;
        public const int TM40MS = 40;
        public const int TM50MS = 50;
        public const int TM100MS = 100;
        public const int TM200MS = 200;
        public const int TM500MS = 500;
        public const int TM1000MS = 1000;
        public const int TM2000MS = 2000;
        public const int TM10000MS = 10000;
        public const int ISSPGCT = 1;
        public const int ISSPAMPMT = 2;
        public const int ISMFGCT = 3;
        public const int ISNORM = 4;
        public const int SPL_R1C1 = 0;  /* Mapping to the new Split Colleciton**/
        public const int SPL_R2C2 = 11;
        public const int HFULL2 = 1;
        public const int HFULL3 = 2;
        public const int HFULL4A = 3;
        public const int HFULL4B = 4;
        public const int BLACKONWHITE = 1;
        public const int COLORONWHITE = 2;
        public const int TRUECOLOR = 3;
        public const int CREATE_BMP = 1;
        public const int CREATE_BMPL3 = 2;
        public const int CREATE_PNG = 3;
        public const int CREATE_JPG = 4;
        public const string srctst = "SR";
        public const string iftst = "IF";
        public const string rftst = "RF";
        public const string dsptst = "DS";

        int defeqnsrc = 1;
        int defbandnum = 1;
        private AC_MiddleTierPublic.ISystemControl mts;
        /// <summary>
        /// Fixed at 32 entries when the object is created.
        /// </summary>
        private egpcalsteps[] EGPcalsteps = new egpcalsteps[32];
        private System.Diagnostics.EventLog MyServiceLog;
        private System.Diagnostics.EventLog MyEventLog;
        private int defsrcenum;
        public bool dcloccurred = false;
        private uint svs_latchvalue = 0;
        private int svs_latchnumber = 1;
        private CalInEffect calineffect = CalInEffect.NoCal;
        private Boolean CalMeasurementComplete = false;
        private bool RFCalComplete = false;
        private CalStatus ifcalstatus = CalStatus.NotPerformedAllInvalid;
        private selfTestData stData = new selfTestData();
        private int nextcalstep;
        private int calstepcount;
        private int caldatataken;
        /// <summary>
        /// Records the last non-null result from svs_portptr, including port 7 on the aux module.
        /// An out-of-range port request returns early and leaves this field as it was.
        /// </summary>
        private IPortPower currentpowerport = null;
        private List<FloatComplex> DefM1 = new List<FloatComplex>();
        private List<FloatComplex> DefM2 = new List<FloatComplex>();
        private List<FloatComplex> DefM3 = new List<FloatComplex>();
        private List<FloatComplex> DefM4 = new List<FloatComplex>();
        private List<FloatComplex> DefM5 = new List<FloatComplex>();
        private List<FloatComplex> DefM6 = new List<FloatComplex>();
        private List<FloatComplex> DefM7 = new List<FloatComplex>();
        private List<FloatComplex> DefM8 = new List<FloatComplex>();
        /// <summary>
        /// DefMx[0..7] are the same list objects as DefM1..DefM8, wired in the constructor. Adding
        /// through DefMx (as svs_initdefmx does) fills the named lists.
        /// </summary>
        private List<FloatComplex>[] DefMx = new List<FloatComplex>[8];
        public List<float> gcinputpower = new List<float>();
        public List<float> gcoutputpower = new List<float>();
        public List<float> gcphaseout = new List<float>();
        public List<float> gcs21 = new List<float>();
        public List<float> gcnormvalues = new List<float>();
        public List<int> gcpointfound = new List<int>();
        private int SelfTestErrors = 0;
        private double ext_length1;
        private double ext_length2;
        private double ext_length3;
        private double ext_length4;
        private int svs_CalA_Port;
        private int svs_CalB_Port = 1;
        private bool svs_zerocouplingterms;
        private bool svs_zeromatch;
        private int svs_extportpair = 1;
        private double svs_adapterlength;
        private PortNumberEnum enport1 = PortNumberEnum.Port_1;
        private PortNumberEnum enport2 = PortNumberEnum.Port_2;
        private PortNumberEnum enport3 = PortNumberEnum.Port_3;
        private PortNumberEnum enport4 = PortNumberEnum.Port_4;
        private float svs_calval;
        private int svs_unsettled;
        /// <summary>
        /// svs_calval starts at this value in the constructor, and svs_unsettled starts at 0.
        /// </summary>
        private float NOTDONE = 9999;
        private IAlcCal Alccal;
        public System.Threading.AutoResetEvent svsResetEvent;
        public FloatComplex FComplexOne = new FloatComplex(1, 0);
        public svs_error_queue svserq;
        public String filenameindiv = "";
        private IPowerSweepPortPower powersweepport;
        /// <summary>
        /// Sized [4, NUMLIMITS] in the constructor: one row per channel index 0-3 and one column
        /// per limit slot.
        /// </summary>
        public MTEnum.LimitTestType[,] hiddentesttypes;
        /// <summary>
        /// One entry per channel index 0-3, allocated in the constructor and zeroed by
        /// svs_limits_init.
        /// </summary>
        public int[] activelimitsegment;
        public bool svs_twoportcala_is_assigned;
        /// <summary>
        /// OrientPort and BackwardFlag are both allocated with four elements in the constructor.
        /// </summary>
        public MTEnum.CalPort[] OrientPort;
        public bool[] BackwardFlag;
        internal bool beginreceived;
        public bool hybridtested;
        public string hybridpath1 = "";
        public string hybridpath2 = "";
        public string hybridpath3 = "";
        public string hybridpath4 = "";
        public int filesrequired;
        public MTEnum.HybridCalResultantCalPorts hcalport = MTEnum.HybridCalResultantCalPorts.CalPort12;
        public MTEnum.TransmissionPort hcalaport = MTEnum.TransmissionPort.CalPort12;
        public MTEnum.HybridCalTypes hcaltype = MTEnum.HybridCalTypes.Advanced;
        public MTEnum.HybridCalInputStatus hstatus = MTEnum.HybridCalInputStatus.Undefined;
        public int hybridtype = 1;

        private string svs_innerFile = "";
        private string svs_outerFile = "";
        private string svs_S2PFile1 = "";
        private string svs_S2PFile2 = "";
        private string svs_S2PFile3 = "";
        private string svs_S2PFile4 = "";
        private string svs_S4PFile1 = "";
        private string svs_S4PFile2 = "";
        private string svs_file1 = "";
        private string svs_file2 = "";
        private string svs_file3 = "";
        private string svs_file4 = "";
        private string svs_file5 = "";
        private string svs_file6 = "";
        private List<int> ListOfLowerLimitIndex = new List<int>();
        private List<int> ListOfUpperLimitIndex = new List<int>();
        private int LowerLimitDisplayStatus = 1;
        private int UpperLimitDisplayStatus = 1;

        //Variables for PreBounce feature
        private Boolean isDebug = false;
        public Boolean isBDMM = false;
        public Boolean isED1 = false;
        public Boolean isED2 = false;
        public Boolean isLockDir = false;
        public Boolean IsMultipleSourceOn = false;
        //track input state of MS at beginning of X command and reset to WasMultipleSourceOn at end
        public Boolean WasMultipleSourceOn = false;
        public MTEnum.PulseValidStatus lastpulsevalidstatus = MTEnum.PulseValidStatus.Never_Pulsed;

        public System.Threading.AutoResetEvent TestFinishedEvent;
        public int selftestcount;
        public System.Timers.Timer ttime;
        public bool timeExpired;
        public bool ResetSent;
        public string selfteststr = "";
        public string selftestresult = "F";

        /// <summary>
        /// Arrays of delegate types used as lookup tables for typed get/set access. They are not
        /// allocated in the code shown, so they stay null until assigned elsewhere.
        /// </summary>
        public SVS_Setbooleanvalue[] svs_setbooleanvalue;
        public SVS_Getbooleanvalue[] svs_getbooleanvalue;
        public SVS_Setfloatvalue[] svs_setfloatvalue;
        public SVS_Getfloatvalue[] svs_getfloatvalue;
        public SVS_Setdoublevalue[] svs_setdoublevalue;
        public SVS_Getdoublevalue[] svs_getdoublevalue;
        public SVS_Setintegervalue[] svs_setintegervalue;
        public SVS_Getintegervalue[] svs_getintegervalue;
        public SVS_Setstringvalue[] svs_setstringvalue;
        public SVS_Getstringvalue[] svs_getstringvalue;
        public SVS_Setcolorvalue[] svs_setcolorvalue;
        public SVS_Getcolorvalue[] svs_getcolorvalue;
        public SVS_Setcontrol[] svs_setcontrol;
        public SVS_Getnmathptr[] svs_getnmathptr;
        public SVS_Getofdptr[] svs_getofdptr;
        public SVS_Getdoubleptr[] svs_getdoubleptr;
        public SVS_Getfloatptr[] svs_getfloatptr;


        /// <summary>
        /// This is the initialization process.  It is intended be called whenever a measurement
        /// structure is re-applied.  It will provided a check ensure a valid measurement structure is 
        /// in effect.
        /// </summary>
        public SYSVars(ISystemControl MTSystem)
        {
            // The field assignments after svs_init set their start values no matter what svs_init
            // does, because they run after it.
            dowaitfreqlistready = false;
            mts = MTSystem;
            MyServiceLog = BrireZo.ManagedServiceLog.Instance.OrderManagedServiceLog("EgParser");
            MyEventLog = BrireZo.ManagedEventLog.Instance.OrderManagedEventLog("EgParser");
            svs_init();
            svs_latchnumber = 1;
            svs_latchvalue = 0;
            calineffect = CalInEffect.NoCal;
            dcloccurred = false;
            CalMeasurementComplete = false;
            RFCalComplete = false;
            ifcalstatus = CalStatus.NotPerformedAllInvalid;
            stData = new selfTestData();
            // The lists are cleared and placed into DefMx before svs_initdefmx runs. That method
            // indexes DefMx, so a null slot would throw there.
            DefM1.Clear();
            DefM2.Clear();
            DefM3.Clear();
            DefM4.Clear();
            DefM5.Clear();
            DefM6.Clear();
            DefM7.Clear();
            DefM8.Clear();
            DefMx[0] = DefM1;
            DefMx[1] = DefM2;
            DefMx[2] = DefM3;
            DefMx[3] = DefM4;
            DefMx[4] = DefM5;
            DefMx[5] = DefM6;
            DefMx[6] = DefM7;
            DefMx[7] = DefM8;
            // The gain-compression result lists are replaced with new empty instances rather than
            // cleared, so references held elsewhere to the old lists no longer see updates.
            gcinputpower = new List<float>();
            gcoutputpower = new List<float>();
            gcphaseout = new List<float>();
            gcs21 = new List<float>();
            gcpointfound = new List<int>();
            gcnormvalues = new List<float>();
            // Reloads stored complex data from the temp "mem1".."mem8" files into the freshly
            // cleared lists.
            svs_initdefmx();
            svsResetEvent = null;
            SelfTestErrors = 0;
            svserq = new svs_error_queue();
            // Four channel rows by NUMLIMITS (24) limit slots. The enum's default value fills it
            // until svs_limits_init sets each entry to None.
            hiddentesttypes = new MTEnum.LimitTestType[4, SYSVars.NUMLIMITS];
            activelimitsegment = new int[4];
            svs_calval = NOTDONE;
            svs_unsettled = 0;
            svs_twoportcala_is_assigned = false;
            OrientPort = new MTEnum.CalPort[4];
            BackwardFlag = new bool[4];
            beginreceived = false;
            // The ALC calibration interface is fetched once here and reused. Replacing
            // mts.Diagnostics.HardwareCal later does not refresh this field.
            Alccal = mts.Diagnostics.HardwareCal.AlcCal;
            ////Code added for the Prebounce feature
            lastpulsevalidstatus = MTEnum.PulseValidStatus.Never_Pulsed;
            isBDMM = false;
            isED1 = false;
            isED2 = false;
            isLockDir = false;
            ////Code added for the Prebounce feature
        }
        /// <summary>
        /// Saves the file name into a local variable.
        /// </summary>
        /// <param name="filespec"> path + filename</param>
        /// <param name="target"> variable to receive the path\filename</param>
        public void svs_savefilename(String filespec, ref String target)
        {
            // The directory part is everything before the last backslash. For "C:\\cal\\a.s2p"
            // that is "C:\\cal". A spec with no backslash gives LastIndexOf -1, and Substring then
            // throws ArgumentOutOfRangeException before the directory check runs.
            String DirName = filespec.Substring(0, filespec.LastIndexOf("\\"));
            // Only the directory's existence is checked. The file itself may be absent, and target
            // is left unchanged when the exception is thrown.
            if (Directory.Exists(DirName) == true)
            {
                target = filespec;
            }
            else
            {
                throw new System.Exception("Directory does not exist");
            }
        }
        /// <summary>
        /// Sets the filename into a local variable.
        /// </summary>
        /// <param name="filenumber"> Which of the 6 filenames will the user be entering.</param>
        /// <param name="filename"> Get the value of the filename the user is passing. Store inetrnally.</param>
        private void svs_setfilename(int filenumber, String filename)
        {
            // File numbers 1 to 6 select svs_file1..svs_file6. Any other number, including 0 or 7,
            // overwrites svs_file1.
            switch (filenumber)
            {
                case 1:
                    svs_savefilename(filename, ref svs_file1);
                    break;
                case 2:
                    svs_savefilename(filename, ref svs_file2);
                    break;
                case 3:
                    svs_savefilename(filename, ref svs_file3);
                    break;
                case 4:
                    svs_savefilename(filename, ref svs_file4);
                    break;
                case 5:
                    svs_savefilename(filename, ref svs_file5);
                    break;
                case 6:
                    svs_savefilename(filename, ref svs_file6);
                    break;
                default:
                    svs_savefilename(filename, ref svs_file1);
                    break;
            }
        }
        /// <summary>
        /// svs_limits_init - Initialize all 20 limit tests.  This is typically called after the 
        /// channel is created upon startup.  It initializes the active limit test display and
        /// inactivates each limit test with limit test data values.
        /// </summary>
        /// <returns>void</returns>
        private void svs_limits_init()
        {
            // Four channel rows match the first dimension of hiddentesttypes and the length of
            // activelimitsegment. Both arrays must already be allocated by the constructor.
            for (int channel = 0; channel < 4; channel++)
            {
                activelimitsegment[channel] = 0;
                // Walks all NUMLIMITS (24) slots, so the four LIM entries are reset along with the
                // 20 segment slots.
                for (int subnum = 0; subnum < NUMLIMITS; subnum++)
                {
                    hiddentesttypes[channel, subnum] = MTEnum.LimitTestType.None;
                }
            }
        }
        /// <summary>
        /// Loads up to eight complex data sets from files named TempPath + "mem" + n, for n = 1..8,
        /// into DefMx[n-1]. It appends to each list, so the lists should be empty first, as the
        /// constructor ensures.
        /// </summary>
        private void svs_initdefmx()
        {
            int fsize = 0;
            float tval = 0;
            string MBnum;
            System.IO.FileInfo theFile = null;
            List<FloatComplex> MBx;
            for (int MBindex = 1; MBindex < 9; MBindex++)
            {
                MBnum = string.Format("{0}mem{1}", mts.SystemPath.TempPath, MBindex);
                theFile = new System.IO.FileInfo(MBnum);
                if (theFile.Exists)
                {
                    // Each stored point is two 4-byte floats (real, then imaginary), so 8 bytes
                    // per point. An 80-byte file yields 10 points, and a trailing partial record
                    // of under 8 bytes is ignored. The cast to int happens before the division.
                    fsize = (int)theFile.Length / 8;
                    // Missing or empty files are skipped, and their lists stay empty.
                    if (fsize > 0)
                    {
                        MBx = DefMx[MBindex - 1];
                        using (System.IO.FileStream theFileStream = new System.IO.FileStream(MBnum, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        {
                            using (System.IO.BinaryReader theBinaryStream = new System.IO.BinaryReader(theFileStream))
                            {
                                while (fsize-- > 0)
                                {
                                    // The real part is read into tval first, so the two ReadSingle
                                    // calls run in file order: real, then imaginary.
                                    tval = theBinaryStream.ReadSingle();
                                    MBx.Add(new FloatComplex(tval, theBinaryStream.ReadSingle()));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Win32 mouse_event from user32.dll, declared for P/Invoke with all arguments passed as
        /// ints.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);
        /// <summary>
        /// Commits the changes to the measurement
        /// </summary>
        /// <returns> Returns true if commit did not encounter any error. If commit encounters an Exception,
        /// returns false </returns>
        public bool svs_commit()
        {
            Boolean retVal = true;
            try
            {
                // In the preset state nothing is committed and the method still returns true.
                if (mts.IsInPresetState == false)
                {
                    // IsNiDeviceCtrl is raised only around the Commit call. It is cleared after
                    // the try/catch, so it is reset even when Commit throws.
                    mts.IsNiDeviceCtrl = true;
                    mts.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                }
            }
            catch (Exception)
            {
                // The exception is swallowed, so the caller only sees false and gets no error
                // detail.
                retVal = false;
            }
            mts.IsNiDeviceCtrl = false;
            return (retVal);
        }
        public bool svs_commit(int channel)
        {
            Boolean retVal = true;
            // Out-of-range channels are not rejected here. They are logged and replaced with 0,
            // which svs_mtenumchan maps to the active channel. Note the bound uses >, so channel
            // == NumOfDisplayChannels is accepted.
            if (channel > (mts.ChannelCollection.NumOfDisplayChannels) || channel < 0)
            {
                svs_debugmsg("SVS:Invalid Channel in commit");
                channel = 0;
            }
            try
            {
                mts.IsNiDeviceCtrl = true;
                svs_channelptr(channel).CurrentApplication.Commit();
            }
            catch (Exception)
            {
                retVal = false;
            }
            mts.IsNiDeviceCtrl = false;
            return (retVal);
        }
        /// <summary>
        /// This method converts the given channel from MTSystem channle ranges to MTEnum channel range
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        private int svs_mtenumchan(int channel)
        {
            // External channel numbers run from 0 (active channel) to NumOfDisplayChannels.
            // Anything outside that range throws here, before any collection is indexed.
            if ((channel > mts.ChannelCollection.NumOfDisplayChannels) || channel < 0)
            {
                throw (new System.Exception("SVS:Invalid Channel"));
            }
            // Converts to zero-based: channel 3 becomes 2. Channel 0 becomes -1, which is then
            // replaced by ActiveChannelNumber.
            if (--channel == -1)
            {
                channel = (int)mts.ChannelCollection.ActiveChannelNumber;
            }
            return (channel);
        }
        private IInternalDataBufferCollection svs_internalbufferstorage()
        {
            // Returns the internal data buffer storage of the remote fast CW interface. It takes
            // no channel, so it is not tied to any channel.
            return (mts.gpibData.RemoteFastCW.InternalDataBufferStorage);
        }
        public IChannel svs_channelptr(int channel)
        {
            // Every channel-based accessor below goes through here, so an invalid channel surfaces
            // as the "SVS:Invalid Channel" exception from svs_mtenumchan.
            IChannel lChannel = mts.ChannelCollection[svs_mtenumchan(channel)];
            return (lChannel);
        }
        public int svs_trace(int channel, int trace)
        {
            // ActiveTraceNum is zero-based, so one is added to return the external 1-based number.
            // An explicit trace is returned unchanged and is not validated.
            if (trace == ACTIVTRACE)
            {
                trace = 1 + (int)svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTraceNum;
            }
            return (trace);
        }
        public int svs_ltrace(int channel, int trace)
        {
            if (trace == ACTIVTRACE)
            {
                trace = 1 + (int)svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTraceNum;
            }
            // Limit tests support only traces 1 to 4. A higher trace, whether explicit or active,
            // is folded to trace 1.
            if (trace > FOUR)   // correct the index for limit tests
            {
                trace = 1;		// SC_TRACE1
            }
            return (trace);
        }
        private void svs_enabletrace(int channel, int trace, Boolean value)
        {
            // The external 1-based trace number is shifted down by one before the cast to the
            // TraceEnum index.
            svs_channelptr(channel).CurrentApplication.TraceCollection.EnableTrace((MTEnum.TraceEnum)trace-1, value);
        }
        public bool svs_displaytrace(int channel, int trace)
        {
            // Reports whether svs_traceptr succeeds. That means false for an explicit trace not in
            // the display list, and also for an invalid channel. Trace 0 (active) is always
            // accepted if the channel is valid.
            Boolean value = true;
            try
            {
                svs_traceptr(channel, trace);
            }
            catch
            {
                value = false;
            }
            return (value);
        }
        /// <summary>
        /// Sets Trace Coupling value
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="value"></param>
        private void svs_setTraceCoupling(int channel, int trace, int value)
        {
 		    // The integer value is cast straight to GraphFormatCouplingGroup without a range
 		    // check. The dual-axis update flag is set and the graph settings are reset from the
 		    // new coupling before ClearCoupledInfo is chosen.
 		    svs_channelptr(channel).CurrentApplication.TraceCollection[trace-1].TraceCouplingGroup = (MTEnum.GraphFormatCouplingGroup) value;
            svs_channelptr(channel).CurrentApplication.TraceCollection.UpdateDualAxisSettings=true;
            svs_channelptr(channel).CurrentApplication.TraceCollection.ResetGraphSettingsBasedOnCoupling(null);
            // Value 0 marks the trace to clear its coupled information. Any other group keeps it.
            if (value == 0)
            {
                svs_channelptr(channel).CurrentApplication.TraceCollection[trace-1].ClearCoupledInfo=true;
            }
            else
            {
                svs_channelptr(channel).CurrentApplication.TraceCollection[trace-1].ClearCoupledInfo=false;
            }
            // This commits the channel given in the channel argument.
            svs_channelptr(channel).CurrentApplication.Commit();
		
	    }
        public ITrace svs_traceptr(int channel, int trace)
        {
            ITrace lTrace = null;
            if (trace != ACTIVTRACE)
            {
                // The list of displayed traces is built from NumberOfDisplayTrace. An explicit
                // trace number must map to one of them, or an "SVS:Invalid Trace" exception is
                // thrown.
                List<MTEnum.TraceEnum> dispTraces = svs_channelptr(channel).CurrentApplication.TraceCollection.GetDisplayTraceList(svs_channelptr(channel).CurrentApplication.TraceCollection.NumberOfDisplayTrace);

                if (!dispTraces.Contains((MTEnum.TraceEnum)trace - 1))
                {
                    throw (new System.Exception("SVS:Invalid Trace"));
                }
                lTrace = svs_channelptr(channel).CurrentApplication.TraceCollection[trace - 1];
            }
            else
            {
                lTrace = svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTrace;
            }
            return (lTrace);
        }
        public IChannelAccessPoint svs_appaccessptr(int channel)
        {
            return (svs_channelptr(channel).CurrentApplication.AppAccessPoint);
        }
        public IPowerSweepPortPower svs_pswpportptr(int channel, int port)
        {
            // The pre-decrement turns external port 1 into PortNumberEnum index 0. Port 0 becomes
            // -1 and is passed through as that enum value.
            return (svs_appaccessptr(channel).LinearPowerSweep.PowerSweepPortPowerCollection[(PortNumberEnum)(--port)]);
        }
        public IEyeDiagram GetEyeDiagramPointer(int channel, int trace)
        {
            // Goes through svs_traceptr, so the same channel and displayed-trace checks apply
            // before the eye diagram is read.
            IEyeDiagram eyeDiagram = svs_traceptr(channel, trace).EyeDiagram;
            return eyeDiagram;
        }

        public IFreqBasedSegmentedSweep svs_freqbasedptr(int channel)
        {
            // This accessor and svs_indexbasedptr re-resolve the channel on each call, so they
            // follow whatever application the channel currently holds.
            return (svs_channelptr(channel).CurrentApplication.AppAccessPoint.LinearSegmentedSweep.FreqBased);
        }
        public IIndexBasedSegmentedSweep svs_indexbasedptr(int channel)
        {
            return (svs_channelptr(channel).CurrentApplication.AppAccessPoint.LinearSegmentedSweep.IndexBased);
        }
        public IMarker svs_markerptr(int channel, int trace, int marker)
        {
            IMarker lMarker = null;
            // Marker 0 means the active marker, tested with the ACTIVCHAN constant whose value is
            // also 0.
            if (marker == ACTIVCHAN)
            {
                // If no marker is on, Marker_1 is switched on and made active before being
                // returned. Asking for the active marker therefore changes instrument state.
                if (!svs_traceptr(channel, trace).MarkerCollection.IsAnyMarkerOn)
                {
                    svs_traceptr(channel, trace).MarkerCollection[MarkerEnum.Marker_1].IsOn = true;
                    svs_traceptr(channel, trace).MarkerCollection.ActiveMarkerNum = MarkerEnum.Marker_1;
                }
                lMarker = svs_traceptr(channel, trace).MarkerCollection.ActiveMarker;
            }
            else
            {
                // An explicit marker is 1-based: marker 2 selects MarkerEnum index 1. It is not
                // checked against the marker count.
                lMarker = (svs_traceptr(channel, trace).MarkerCollection[(MarkerEnum)(--marker)]);
            }
            return (lMarker);
        }
        /// <summary>
        /// This port pointer translator is used by many of the functions in the system variable class.
        /// It is an outside interface and assumes that port 0 is the current port, and ports 1-4 represent
        /// the actual port numbers
        /// 
        /// the underlying models work with the current port = -1, and ports 0-3 represents the actual number
        /// 
        /// { Note: Port 7 has been set aside for the VNA internal Aux. module, enport5} 
        /// So basically if you call the port pointer function with Port 7, we will return 
        /// functions accesible on the Aux Module.
        /// 
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public IPortPower svs_portptr(int channel, int port)
        {
            IPortPower lIPortPower = null;

            // Port 7 selects the aux port only when CheckForAuxModule is true. Otherwise port 7
            // goes through the normal range check below like any other number.
            if ((port == AUXMODULE) && (svs_channelptr(channel).CurrentApplication.CheckForAuxModule()))
            {
                lIPortPower = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection[PortNumberEnum.AuxPort];
            }
            else
            {
                // If number of ports avalable is more than the port asked, bail.
                if ((port > mts.Configuration.MaxPowerCalPorts) || ((port > mts.Configuration.MaxPortsAvailableWithExtTestSetIntVal) && (mts.Configuration.OptionsAvailable.RFCombiner_032 != true)))
                {
                    return (lIPortPower);
                }
                if (port == ACTIVCHAN)
                {
                     lIPortPower = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection.CurrentPort;                    
                }
                else
                {
                    // External ports 1-4 become collection indexes 0-3.
                    lIPortPower = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection[(PortNumberEnum)(--port)];
                }
            }
            currentpowerport = lIPortPower;
            return (lIPortPower);
        }
        public IRFCalibrator svs_rfcalibratorptr(int channel)
        {
            IRFCalibrator rfCalibrator = svs_channelptr(channel).TransmisionReflection.RFCalibrator;
            return (rfCalibrator);
        }
        public IRFCalibrator svs_rfcalibratorptr(uint channel)
        {
            // The unsigned channel is cast to int, so a value above int.MaxValue becomes negative
            // and is rejected by svs_mtenumchan.
            return svs_rfcalibratorptr((int)channel);
        }
        public void svs_PerformDeviceLineMeasurement(int channel, int port, int caltype, int devicenum)
        {
            IRFCalibrator rfCalibrator = svs_rfcalibratorptr(channel);
            // Here port is a port-pair number such as 12, not a single port. It selects CalA or
            // CalB before the device is validated and measured as a Line.
            CalNum calNumToUse = svs_GetCalNumBasedOnPortPairNum(rfCalibrator, port);
            string errorMessage = "";
            // When svs_ValidateDeviceAndMeasure returns false, the text it places in errorMessage
            // becomes the exception message.
            if (!svs_ValidateDeviceAndMeasure(rfCalibrator, channel, port, calNumToUse, devicenum, LRXDeviceType.Line, ref errorMessage))
                throw new System.Exception(errorMessage);

        }
        /// <summary>
        /// Added for the TelecomDashboard application.
        /// Orginal function svs_GetCalNumBasedOnPortPairNum, takes portpair as the Polarity. But here it can also be port number
        /// If the application is not telecom then the port parameter will take the port Number. For telecomApplication the port can be 
        /// 1,2,3 in a two port system
        /// </summary>
        /// <param name="calAPorts"></param>
        /// <param name="port"></param>
        /// <param name="rfCal"></param>
        /// <returns></returns>
        private CalNum svs_GetCalNumBasedOnPortNum(MTEnum.TransmissionPort calAPorts, 
            int port, IRFCalibrator rfCal)
        {
            // Work through the 3 pairs for To get the CalNum in a 4 port.
            if (!mts.Configuration.IsExternalPortsTestSetOn)
            {
                if ((port == 1) || (port == 2))  // either 1 or 2 is ok for a two port mainframe
                {
                    return CalNum.CalA;
                }
                else
                {
                    throw new System.Exception("Only Port1 or Port2 parameter can be used on a two port system");
                }
            }

            // With the test set on, a port matching CalA's port selection wins first.
            if (svs_validatePortNumberWithCalType(calAPorts, port))
                return CalNum.CalA;

            // Only the three-port two-line-reflect calibration checks the port against the CalB
            // port. For other calibration types, a port that misses CalA is returned as CalB
            // without a check.
            if (rfCal.CalType == CalType.ThreePortTwoLineReflect)
            {
                if (svs_validatePortNumberWithCalType(((ITRXCal)rfCal.LRXParams).LRXSubSetCollections.CalBPortForThreePortTwoLRL, port))
                    return CalNum.CalB;
                else
                    throw new System.Exception("Given port is not associated with any cal");

            }
            return CalNum.CalB;
        }

        private CalNum svs_GetCalNumBasedOnPortPairNum(IRFCalibrator rfCal, int portPair)
        {
            // Work through the 3 pairs for To get the CalNum in a 4 port.
            if (!mts.Configuration.IsExternalPortsTestSetOn)
            {
                // On a two-port mainframe, pair 12 is the only accepted value and maps to CalA.
                if (portPair == 12) // only 12 is acceptable for a two port mainframe
                {
                    return CalNum.CalA;
                }
                else
                {
                    throw new System.Exception("Only Port1 or Port2 parameter can be used on a two port system");
                }
            }
            ILRXSubSetCollection subSetList = ((ITRXCal)rfCal.LRXParams).LRXSubSetCollections;
            // For the three-port two-line-reflect calibration, CalB is identified by
            // CalBPortForThreePortTwoLRL instead of CalB's own port selection.
            if (rfCal.CalType == CalType.ThreePortTwoLineReflect)
            {
                // The integer pair number is cast straight to TransmissionPort for the comparison.
                return svs_ReturnCalNumBasedOnPortPair(((ITRXSubSet)((ILineRelfectCalSubSetCollection)subSetList)[CalNum.CalA]).PortSelection, subSetList.CalBPortForThreePortTwoLRL, (TransmissionPort)portPair);
            }
            return svs_ReturnCalNumBasedOnPortPair(((ITRXSubSet)((ILineRelfectCalSubSetCollection)subSetList)[CalNum.CalA]).PortSelection, ((ITRXSubSet)((ILineRelfectCalSubSetCollection)subSetList)[CalNum.CalB]).PortSelection, (TransmissionPort)portPair);
        }

        private CalNum svs_ReturnCalNumBasedOnPortPair(TransmissionPort calAPortPair, TransmissionPort calBPortPair,
                        TransmissionPort portPair)
        {
            // CalA is tested first, so if both cals share the same pair, CalA is returned.
            if (calAPortPair == portPair)
                return CalNum.CalA;

            if (calBPortPair == portPair)
                return CalNum.CalB;

            throw new System.Exception("Given port pair is not associated with any cal");
        }
        public void svs_PerformDeviceMatchMeasurement(int channel, int port, int caltype, int devicenum)
        {
            IRFCalibrator rfCalibrator = svs_rfcalibratorptr(channel);
            ILRXSubSetCollection lrxSubSetCollection = ((ITRXCal)rfCalibrator.LRXParams).LRXSubSetCollections;
            string errorMessage = "";
            // The ambiguous case is a three-port two-line-reflect calibration where the port
            // belongs to both CalA's selection and the CalB port. Both cals are then candidates.
            if ((rfCalibrator.CalType == CalType.ThreePortTwoLineReflect) &&
                (svs_validatePortNumberWithCalType(((ITRXSubSet)((ILineRelfectCalSubSetCollection)lrxSubSetCollection)[CalNum.CalA]).PortSelection, port)) &&
                (svs_validatePortNumberWithCalType(lrxSubSetCollection.CalBPortForThreePortTwoLRL, port))
                )
            {
                // With &&, the CalB attempt runs only if the CalA attempt fails, and the exception
                // is thrown only when both fail. errorMessage from those attempts is not used in
                // the message.
                if (!(svs_ValidateDeviceAndMeasure(rfCalibrator, channel, port, CalNum.CalA, devicenum, LRXDeviceType.Match, ref errorMessage))
                    && (!svs_ValidateDeviceAndMeasure(rfCalibrator, channel, port, CalNum.CalB, devicenum, LRXDeviceType.Match, ref errorMessage)))
                    throw new System.Exception("Either the given device does not exist or the device type is not match");
            }
            else
            {
                try
                {
                    // Otherwise caltype, cast to CalNum, picks which subset's port selection is
                    // passed as the CalA ports. svs_GetCalNumBasedOnPortNum then decides the
                    // actual cal.
                    CalNum calNumToUse = svs_GetCalNumBasedOnPortNum(((ITRXSubSet)((ILineRelfectCalSubSetCollection)((ITRXCal)rfCalibrator.LRXParams).LRXSubSetCollections)[(CalNum)caltype]).PortSelection, port, rfCalibrator);

                    if (!svs_ValidateDeviceAndMeasure(rfCalibrator, channel, port, calNumToUse, devicenum, LRXDeviceType.Match, ref errorMessage))
                        throw new System.Exception(errorMessage);
                }
                catch (System.Exception e)
                {
                    // Any exception, including the one thrown just above, is rethrown as a plain
                    // System.Exception carrying only the original message, so callers never see
                    // the original exception type.
                    throw new System.Exception(e.Message);
                }
            }
        }

    }
}
