/*
 * Builds and caches the DSP objects for four instrument families: Krakatoa, Vesuvius, KittyHawk
 * and ONEPort. The abstract base loads HamConfig from XML when it is constructed, and each family
 * subclass has its own static singleton. Channel and collection requests go through GetDifClass.
 * It routes on UseSimulatedData to HandleSimulation, which builds a DifTestClass from trace files,
 * or to HandleInstrumentMode, which builds a DifClass. The DifClass uses the driver when
 * DataSource is above zero and DifClass(0) otherwise. The protected fields difTestClass and
 * difClass hold the first object made, so later calls reuse it. KittyHawk and ONEPort also probe
 * for hardware and throw when it does not answer.
 */
using System;


using AC_DspTypes;

using AC_IntCommonInterfaces;
using Mobius_USB_Interface;
using Mobius_USB_Interface_Vesuvius;
using System.IO;
using System.Windows.Forms;
using RalleRa;


namespace AC_Ham
{
    public abstract partial class CHamClassFactory : IDisposable
    {

        /// <summary>
        /// Filled in the constructor; UseSimulatedData and DataSource from it decide every routing
        /// branch in the subclasses.
        /// </summary>
        protected HamConfig hamConfig;
        protected DspSystemChannel dspSystemChannel;
        protected unsafe CDifBoard* pDifBoard;
        protected IDspMsgDriver dspMsgDriver;
        /// <summary>
        /// Filled by HandleSimulation on its first simulated call and reused afterwards.
        /// </summary>
        protected DifTestClass difTestClass;
        /// <summary>
        /// Filled by HandleInstrumentMode only while it is null, so the mode used by the first call
        /// stays for the object's lifetime.
        /// </summary>
        protected DifClass difClass;
        /// <summary>
        /// Each subclass fills and returns only the collection field of its own family; the other
        /// three stay null.
        /// </summary>
        protected DspChannelCollectionKrakatoa dspChannelCollectionKrakatoa;
        protected DspChannelCollectionKittyHawk dspChannelCollectionKittyHawk;
        protected DspChannelCollectionONEPort dspChannelCollectionONEPort;
        protected DspChannelCollectionVesuvius dspChannelCollectionVesuvius;

        protected unsafe _RTL_CRITICAL_SECTION* cs;

        public abstract IDspChannelCollection GetDspChannelCollection();
        /// <summary>
        /// The driver wrapper is created once, on the first call, from GetDspDriverInterface; later
        /// calls return the same instance.
        /// </summary>
        public virtual unsafe IDspMsgDriver GetMsgDriverInterface()
        {
            if (dspMsgDriver == null)
            {
                dspMsgDriver = new DspMsgDriver(GetDspDriverInterface());
            }
            return dspMsgDriver;
        }

        public virtual IDspSystemChannel GetDspSystemChannel()
        {

            // Created lazily with no arguments and cached for all later calls.
            if (dspSystemChannel == null)
            {
               
                dspSystemChannel = new DspSystemChannel();

            }
            return dspSystemChannel;
        }

        public abstract IDspChannel GetDspChannel(int channelIndex);
        public abstract IDif GetDifClass(bool useSimData);
        public abstract IDif GetDifClass();
        public abstract IDif HandleInstrumentMode(bool useSimData);
        
        /// <summary>
        /// Returns null when UseSimulatedData is false, and otherwise the cached DifTestClass,
        /// which is built on the first call.
        /// </summary>
        public virtual IDif HandleSimulation()
        {

            IDif difClass = null;
            if (hamConfig.UseSimulatedData == true)
            {
                if (difTestClass == null)
                {
                    String appFolderName;
                    // The first choice of data folder is a vendor and product subfolder under the
                    // machine-wide CommonApplicationData folder.
                    appFolderName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                    "\\Rendalor Company" + "\\" + "AC-VNA-Shockline" + "\\Dependencies\\DataFiles";

                    string testDataFile = appFolderName + "\\A1F.TXT";
                    // If A1F.TXT is not found there, the relative ..\Dependencies\DataFiles folder
                    // is used instead; that fallback is not checked before the import.
                    if (File.Exists(testDataFile) == false)
                    {
                        appFolderName = @"..\Dependencies\DataFiles";
                        testDataFile = appFolderName + "\\A1F.TXT";
                    }

                    string fwdA1;
                    string fwdB1;
                    string fwdB2;
                    string revA2;
                    string revB1;
                    string revB2;


                    fwdA1 = appFolderName + "\\A1F.TXT";
                    fwdB1 = appFolderName + "\\B1F.TXT";
                    fwdB2 = appFolderName + "\\B2F.TXT";

                    revA2 = appFolderName + "\\A2R.TXT";
                    revB1 = appFolderName + "\\B1R.TXT";
                    revB2 = appFolderName + "\\B2R.TXT";

                    // The same SystemMode is passed to the constructor and to CreateYodaBridge,
                    // together with the configured DataSource.
                    difTestClass = new DifTestClass(SystemMode.DIF_USB2OMAP_MODE);
                    difTestClass.CreateYodaBridge(hamConfig.DataSource, SystemMode.DIF_USB2OMAP_MODE);
                    // testDataFile and fwdA1 are the same A1F.TXT path, and revA2 is passed twice.
                    // Ports 1 and 3 load the forward set, and ports 2 and 4 load the reverse set.
                    difTestClass.ImportTraceData(testDataFile, fwdA1, fwdB1, fwdB2, DspConst.PORT_NUM_TYPE.PORT_1);
                    difTestClass.ImportTraceData(revA2, revA2, revB1, revB2, DspConst.PORT_NUM_TYPE.PORT_2);
                    difTestClass.ImportTraceData(testDataFile, fwdA1, fwdB1, fwdB2, DspConst.PORT_NUM_TYPE.PORT_3);
                    difTestClass.ImportTraceData(revA2, revA2, revB1, revB2, DspConst.PORT_NUM_TYPE.PORT_4);

                }
                difClass = (IDif)difTestClass;
            }
            
            return difClass;

        }

        /// <summary>
        /// Reads the loaded config directly; nothing in this class changes the flag after
        /// construction.
        /// </summary>
        public virtual bool IsSimulationMode()
        {
            return hamConfig.UseSimulatedData;
        }

        public virtual bool IsFakeMeasData()
        {
            return hamConfig.UseFakeMeasData;
        }

        public virtual bool IsBypassPhaseLckCheck()
        {
            return hamConfig.BypassPhaseLckCheck;
        }
        /// <summary>
        /// A value above zero selects the driver-backed DifClass and the family
        /// DspConfig/DspExec/DspQuery objects; zero or less selects DifClass(0).
        /// </summary>
        public virtual int DataSource()
        {
            return hamConfig.DataSource;
        }


        public CHamClassFactory()
        {
            unsafe
            {
                // All cached objects start as null, so every getter builds its object on first
                // use.
                pDifBoard = null;
            }
            dspMsgDriver = null;
            difTestClass = null;
            difClass = null;
            dspChannelCollectionKrakatoa = null;
            dspChannelCollectionKittyHawk = null;
            dspChannelCollectionONEPort = null;
            dspChannelCollectionVesuvius = null;

            //deserialize the database of parameter values
            //and make them accessible

            Serializer<HamConfig> ser = new Serializer<HamConfig>("HamConfig");

            //Read Existing info from XML file
            if (ser.IsFileExit()) //Does the file Exist
            {
                // An exception from Deserialize leaves the constructor. Through a subclass
                // Instance getter it is logged to the console and rethrown.
                hamConfig = ser.Deserialize();
            }
            else
            {
                // When no file exists, defaults are written back, so the next start finds and
                // loads them.
                hamConfig = new HamConfig();
                ser.Serialize(hamConfig);
            }
        }


        protected virtual void Dispose(bool disposing)
        {
            // The true path calls only ReleaseResources, and the false path calls only
            // ReleaseNativeResources.
            if (disposing)
            {
                ReleaseResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Resources have just been released, so finalization is turned off for this object.
            GC.SuppressFinalize(this);
        }
    }


    public class HamClassFactoryKrakatoa : CHamClassFactory
    {

        /// <summary>
        /// The object is created on first access. A constructor exception is logged to the console
        /// and rethrown, and instance stays null, so the next access retries.
        /// </summary>
        public static HamClassFactoryKrakatoa Instance
        {
            get
            {

                Exception exceptionLog = null;
                if (instance == null)
                {
                    try
                    {
                        instance = new HamClassFactoryKrakatoa();
                    }
                    catch (Exception exception)
                    {
                        exceptionLog = exception;
                        Console.WriteLine(exceptionLog.Message);
                        throw;
                    }

                }
                return instance;
            }
        }
        /// <summary>
        /// Simulated mode gives a channel that wraps only the simulated DIF. With DataSource above
        /// zero the channel gets Krakatoa config, exec and query objects over the DIF's data
        /// filter. In the remaining case, not simulated and DataSource zero or less, the method
        /// returns null.
        /// </summary>
        public override IDspChannel GetDspChannel(int channelIndex)
        {
            IDspChannel dspChannel = null;
            if (hamConfig.UseSimulatedData)
            {
               dspChannel = new DspChannel((DspConst.CHANNEL_TYPE)channelIndex, GetDifClass());
            }
            else if (hamConfig.DataSource > 0)
            {
                // Called for its side effect: it makes sure the difClass field is set, because the
                // next lines read that field directly.
                GetDifClass();
                Mobius_USB_Interface_Krakatoa.DspConfig config = new Mobius_USB_Interface_Krakatoa.DspConfig(difClass.GetDataFilter());
                // The exec object is given the config object created just before it, so the config
                // must be built first.
                IDspExec exec = new Mobius_USB_Interface_Krakatoa.DspExec(difClass.GetDataFilter(), config);
                IDspQuery query = new Mobius_USB_Interface_Krakatoa.DspQuery(difClass.GetDataFilter());

                dspChannel = new DspChannel((DspConst.CHANNEL_TYPE)channelIndex, config, exec, query, GetDifClass());
             }
            return dspChannel;
        }

        /// <summary>
        /// useSimData matters only outside simulation, where it chooses the SystemMode that
        /// HandleInstrumentMode uses for a new DifClass.
        /// </summary>
        public override IDif GetDifClass(bool useSimData)
        {
            IDif difClass;
            if (hamConfig.UseSimulatedData)
            {
                difClass= HandleSimulation();
            }
            else
            {
                difClass = HandleInstrumentMode(useSimData);
	        }
            return difClass;

        }

        public override IDif GetDifClass()
        {
            IDif difClass;
            if (hamConfig.UseSimulatedData)
            {
                difClass = HandleSimulation();
            }
            else
            { 
                difClass = HandleInstrumentMode(false);
            }
            return difClass;

        }


        /// <summary>
        /// With DataSource above zero, a new DifClass uses the driver interface in USB2OMAP mode,
        /// or in interactive sim mode when useSimData is true. Otherwise a DifClass(0) is made.
        /// Only the first call builds the object: if GetDifClass() runs first, a later
        /// GetDifClass(true) still returns the USB2OMAP instance.
        /// </summary>
        public override unsafe IDif HandleInstrumentMode(bool useSimData)
        {

            if (hamConfig.DataSource > 0)
            {
                if (difClass == null)
                {
                    if (useSimData == false)
                    {
                        difClass = new DifClass(hamConfig.DataSource, false, GetDspDriverInterface(), SystemMode.DIF_USB2OMAP_MODE);
                    }
                    else
                    {
                        difClass = new DifClass(hamConfig.DataSource, false, GetDspDriverInterface(), SystemMode.DIF_INTERACTIVE_SIM);
                    }
                }
            }
            else
            {
                if (difClass == null)
                {
                    difClass = new DifClass(0);
                }
            }


            return difClass;
        
 
        }


        /// <summary>
        /// Built once from the config flags and the current DIF object; later calls return the same
        /// collection.
        /// </summary>
        public override IDspChannelCollection GetDspChannelCollection()
        {

            if (dspChannelCollectionKrakatoa == null)
            {
                HamConfig config = hamConfig;

                dspChannelCollectionKrakatoa = new DspChannelCollectionKrakatoa(config.UseSimulatedData, config.DataSource, GetDifClass());

            }
            return dspChannelCollectionKrakatoa;

        }

	/// <summary>
	/// Each subclass declares its own static instance field, so each family keeps a separate
	/// singleton.
	/// </summary>
	protected static HamClassFactoryKrakatoa instance = null;

    }



    public class HamClassFactoryVesuvius : CHamClassFactory
    {

        /// <summary>
        /// Same lazy, log-and-rethrow pattern as the other families, with its own static field.
        /// </summary>
        public static HamClassFactoryVesuvius Instance
        {
            get
            {

                Exception exceptionLog = null;
                if (instance == null)
                {
                    try
                    {
                        instance = new HamClassFactoryVesuvius();
                    }
                    catch (Exception exception)
                    {
                        exceptionLog = exception;
                        Console.WriteLine(exceptionLog.Message);
                        throw;
                    }

                }
                return instance;
            }
        }
        /// <summary>
        /// Same routing as Krakatoa, but the config, exec and query objects come from the Vesuvius
        /// interface.
        /// </summary>
        public override IDspChannel GetDspChannel(int channelIndex)
        {
            IDspChannel dspChannel = null;
            if (hamConfig.UseSimulatedData)
            {
                dspChannel = new DspChannel((DspConst.CHANNEL_TYPE)channelIndex, GetDifClass());
            }
            else if (hamConfig.DataSource > 0)
            {
                GetDifClass();
                Mobius_USB_Interface_Vesuvius.DspConfig config = new Mobius_USB_Interface_Vesuvius.DspConfig(difClass.GetDataFilter());
                IDspExec exec = new Mobius_USB_Interface_Vesuvius.DspExec(difClass.GetDataFilter(), config);
                IDspQuery query = new Mobius_USB_Interface_Vesuvius.DspQuery(difClass.GetDataFilter());

                dspChannel = new DspChannel((DspConst.CHANNEL_TYPE)channelIndex, config, exec, query, GetDifClass());
            }
            return dspChannel;
        }

        /// <summary>
        /// The argument is ignored, so HandleInstrumentMode is reached here only with false.
        /// </summary>
        public override IDif GetDifClass(bool useSimData)
        {
            return GetDifClass();

        }

        public override IDif GetDifClass()
        {
            IDif difClass;
            if (hamConfig.UseSimulatedData)
            {
                difClass = HandleSimulation();
            }
            else
            {
                difClass = HandleInstrumentMode(false);
            }
            return difClass;

        }


        /// <summary>
        /// A driver-backed DifClass is created in DIF_NORMAL_MODE. With useSimData true the field
        /// is set to null and null is returned; the calls in this class pass only false.
        /// </summary>
        public override unsafe IDif HandleInstrumentMode(bool useSimData)
        {

            if (hamConfig.DataSource > 0)
            {
                if (difClass == null)
                {
                    if (useSimData == false)
                    {
                        difClass = new DifClass(hamConfig.DataSource, false, GetDspDriverInterface(), SystemMode.DIF_NORMAL_MODE);
                    }
                    else
                    {
                        difClass = null;

                    }
                }
            }
            else
            {
                if (difClass == null)
                {
                    difClass = new DifClass(0);
                }
            }


            return difClass;


        }


        public override IDspChannelCollection GetDspChannelCollection()
        {

            if (dspChannelCollectionVesuvius == null)
            {
                HamConfig config = hamConfig;

                // Built once; the first call fixes the flags and the DIF object the collection
                // receives.
                dspChannelCollectionVesuvius = new DspChannelCollectionVesuvius(config.UseSimulatedData, config.DataSource, GetDifClass());

            }
            return dspChannelCollectionVesuvius;

        }

	protected static HamClassFactoryVesuvius instance = null;

    }




     
    public class HamClassFactoryKittyHawk : CHamClassFactory
    {

        protected static HamClassFactoryKittyHawk instance = null;
        /// <summary>
        /// Static, so one stored query is shared by every KittyHawk factory access; it holds the
        /// first query that GetDspChannel creates.
        /// </summary>
        protected static Mobius_USB_Interface_KittyHawk.DspQuery _dspQuery = null;

        public static HamClassFactoryKittyHawk Instance
        {
            get
            {

                Exception exceptionLog = null;
                if (instance == null)
                {
                    try
                    {
                        instance = new HamClassFactoryKittyHawk();
                    }
                    catch (Exception exception)
                    {
                        exceptionLog = exception;
                        Console.WriteLine(exceptionLog.Message);
                        throw;
                    }

                }
                return instance;
            }
        }

        /// <summary>
        /// Same lazy wrapper as the base version: the first call fixes the driver interface.
        /// </summary>
        public override unsafe IDspMsgDriver GetMsgDriverInterface()
        {
            if (dspMsgDriver == null)
            {
                dspMsgDriver = new DspMsgDriver(GetDspDriverInterface());
            }
            return dspMsgDriver;
        }
        public override IDspChannel GetDspChannel(int channelIndex)
        {
            IDspChannel dspChannel = null;
            if (hamConfig.UseSimulatedData)
            {
                dspChannel = new DspChannel((DspConst.CHANNEL_TYPE)channelIndex, GetDifClass());
            }
            else if (hamConfig.DataSource > 0)
            {
                // Called only to make sure difClass is set before its data filter is read below.
                GetDifClass();
                Mobius_USB_Interface_KittyHawk.DspConfig config = new Mobius_USB_Interface_KittyHawk.DspConfig(difClass.GetDataFilter());
                IDspExec exec = new Mobius_USB_Interface_KittyHawk.DspExec(difClass.GetDataFilter(), config);
                IDspQuery query = new Mobius_USB_Interface_KittyHawk.DspQuery(difClass.GetDataFilter());

                //Store instance of dspQuery as a singleton (just the first)
                if (_dspQuery == null)
                {
                    // The cast holds because query was just created as this concrete type; later
                    // channels do not replace the stored query.
                    _dspQuery = (Mobius_USB_Interface_KittyHawk.DspQuery)query;
                }
                    
                dspChannel = new DspChannel((DspConst.CHANNEL_TYPE)channelIndex, config, exec, query, GetDifClass());
            }
            return dspChannel;
        }

        public override IDif GetDifClass(bool useSimData)
        {
            return GetDifClass();
        }

        public override IDif GetDifClass()
        {
            IDif difClass;
            if (hamConfig.UseSimulatedData)
            {
                difClass = HandleSimulation();
            }
            else
            {
                difClass = HandleInstrumentMode(false);
	        }
            return difClass;
        }

        /// <summary>
        /// Same file lookup and port loading as the base version, but the test DIF and its bridge
        /// use DIF_SINGLE_CHANNEL_NODE_MODE.
        /// </summary>
        public override IDif HandleSimulation()
        {

            IDif difClass = null;
            if (hamConfig.UseSimulatedData == true)
            {
                if (difTestClass == null)
                {
                    String appFolderName;
                    appFolderName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                    "\\Rendalor Company" + "\\" + "AC-VNA-Shockline" + "\\Dependencies\\DataFiles";

                    string testDataFile = appFolderName + "\\A1F.TXT";
                    if (File.Exists(testDataFile) == false)
                    {
                        appFolderName = @"..\Dependencies\DataFiles";
                        testDataFile = appFolderName + "\\A1F.TXT";
                    }

                    string fwdA1;
                    string fwdB1;
                    string fwdB2;
                    string revA2;
                    string revB1;
                    string revB2;


                    fwdA1 = appFolderName + "\\A1F.TXT";
                    fwdB1 = appFolderName + "\\B1F.TXT";
                    fwdB2 = appFolderName + "\\B2F.TXT";

                    revA2 = appFolderName + "\\A2R.TXT";
                    revB1 = appFolderName + "\\B1R.TXT";
                    revB2 = appFolderName + "\\B2R.TXT";

                    // The test object and its bridge are given the same single-channel-node mode.
                    difTestClass = new DifTestClass(SystemMode.DIF_SINGLE_CHANNEL_NODE_MODE);
                    difTestClass.CreateYodaBridge(hamConfig.DataSource, SystemMode.DIF_SINGLE_CHANNEL_NODE_MODE);
                    difTestClass.ImportTraceData(testDataFile, fwdA1, fwdB1, fwdB2, DspConst.PORT_NUM_TYPE.PORT_1);
                    difTestClass.ImportTraceData(revA2, revA2, revB1, revB2, DspConst.PORT_NUM_TYPE.PORT_2);
                    difTestClass.ImportTraceData(testDataFile, fwdA1, fwdB1, fwdB2, DspConst.PORT_NUM_TYPE.PORT_3);
                    difTestClass.ImportTraceData(revA2, revA2, revB1, revB2, DspConst.PORT_NUM_TYPE.PORT_4);

                }
                difClass = (IDif)difTestClass;
            }

            return difClass;

        }


        /// <summary>
        /// Outside simulation with DataSource above zero, the driver-backed DifClass is built in
        /// single-channel-node mode and then checked with a firmware download message. A failed
        /// check throws out to the caller.
        /// </summary>
        public override unsafe IDif HandleInstrumentMode(bool useSimData)
        {

            if (hamConfig.DataSource > 0)
            {
                if (difClass == null)
                {
                    if (useSimData == false)
                    {
                        // difClass is assigned before the check. If the check throws, the field is
                        // already set, and a later call returns it without checking again.
                        difClass = new DifClass(hamConfig.DataSource, false, GetDspDriverInterface(), SystemMode.DIF_SINGLE_CHANNEL_NODE_MODE);

                        //CHECK IF NODE (to error out if no USB)
                        Mobius_USB_Interface_KittyHawk.DspQuery query = new Mobius_USB_Interface_KittyHawk.DspQuery(difClass.GetDataFilter());
                        if (query != null)
                        {
                            // A false result from the firmware message means no hardware answered,
                            // and the exception below stops the normal path.
                            Boolean ok = query.DownloadUSBFirmwareMessage();
                            if (!ok)
                            {
                                throw new Exception("No Rendalor hardware detected. Hardware is needed in non-simulated mode.\nClosing Application");
                            }
                        }
                        else
                        {
                            throw new Exception("No Rendalor hardware detected. Hardware is needed in non-simulated mode.\nClosing Application");
                        }

                        // The probe query is disposed only after a successful check, and only if
                        // it implements IDisposable.
                        IDisposable disposableQuery = query as IDisposable;
                        if (disposableQuery != null)
                        {
                            disposableQuery.Dispose();
                        }
                        
                    }
                    else
                    {
                        difClass = null;

                    }
                }
            }
            else
            {
                // DataSource zero or less needs no hardware, so DifClass(0) is built without a
                // probe.
                if (difClass == null)
                {
                    difClass = new DifClass(0);
                }
            }

            //This will handle normal unit operation
            return difClass;


        }


        /// <summary>
        /// Built once from the config flags and the DIF object; with hardware this is where the
        /// first probe can throw.
        /// </summary>
        public override IDspChannelCollection GetDspChannelCollection()
        {

            if (dspChannelCollectionKittyHawk == null)
            {
                HamConfig config = hamConfig;

                dspChannelCollectionKittyHawk = new DspChannelCollectionKittyHawk(config.UseSimulatedData, config.DataSource, GetDifClass());

            }
            return dspChannelCollectionKittyHawk;

        }



    }







    public class HamClassFactoryONEPort : CHamClassFactory
    {

        protected static HamClassFactoryONEPort instance = null;
        /// <summary>
        /// Static holder for the first ONEPort query built by GetDspChannel, shared by every access
        /// to this factory.
        /// </summary>
        protected static Mobius_USB_Interface_ONEPort.DspQuery _dspQuery = null;

        public static HamClassFactoryONEPort Instance
        {
            get
            {

                Exception exceptionLog = null;
                if (instance == null)
                {
                    try
                    {
                        instance = new HamClassFactoryONEPort();
                    }
                    catch (Exception exception)
                    {
                        exceptionLog = exception;
                        Console.WriteLine(exceptionLog.Message);
                        throw;
                    }

                }
                return instance;
            }
        }

        public override unsafe IDspMsgDriver GetMsgDriverInterface()
        {
            if (dspMsgDriver == null)
            {
                dspMsgDriver = new DspMsgDriver(GetDspDriverInterface());
            }
            return dspMsgDriver;
        }
        /// <summary>
        /// Same routing as the other families, with ONEPort config, exec and query objects over the
        /// DIF's data filter.
        /// </summary>
        public override IDspChannel GetDspChannel(int channelIndex)
        {
            IDspChannel dspChannel = null;
            if (hamConfig.UseSimulatedData)
            {
                dspChannel = new DspChannel((DspConst.CHANNEL_TYPE)channelIndex, GetDifClass());
            }
            else if (hamConfig.DataSource > 0)
            {
                // Called only to make sure difClass is set before its data filter is read below.
                GetDifClass();
                Mobius_USB_Interface_ONEPort.DspConfig config = new Mobius_USB_Interface_ONEPort.DspConfig(difClass.GetDataFilter());
                IDspExec exec = new Mobius_USB_Interface_ONEPort.DspExec(difClass.GetDataFilter(), config);
                IDspQuery query = new Mobius_USB_Interface_ONEPort.DspQuery(difClass.GetDataFilter());

                //Store instance of dspQuery as a singleton (just the first)
                if (_dspQuery == null)
                {
                    _dspQuery = (Mobius_USB_Interface_ONEPort.DspQuery)query;
                }

                dspChannel = new DspChannel((DspConst.CHANNEL_TYPE)channelIndex, config, exec, query, GetDifClass());
            }
            return dspChannel;
        }

        public override IDif GetDifClass(bool useSimData)
        {
            return GetDifClass();
        }

        public override IDif GetDifClass()
        {
            IDif difClass;
            if (hamConfig.UseSimulatedData)
            {
                difClass = HandleSimulation();
            }
            else
            {
                difClass = HandleInstrumentMode(false);
            }
            return difClass;
        }

        /// <summary>
        /// Only port 1 receives trace files; the reverse set is never built, and ports 2 to 4 are
        /// loaded with empty paths.
        /// </summary>
        public override IDif HandleSimulation()
        {

            IDif difClass = null;
            if (hamConfig.UseSimulatedData == true)
            {
                if (difTestClass == null)
                {
                    String appFolderName;
                    appFolderName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                    "\\Rendalor Company" + "\\" + "AC-VNA-Shockline" + "\\Dependencies\\DataFiles";

                    string testDataFile = appFolderName + "\\A1F.TXT";
                    if (File.Exists(testDataFile) == false)
                    {
                        appFolderName = @"..\Dependencies\DataFiles";
                        testDataFile = appFolderName + "\\A1F.TXT";
                    }

                    string fwdA1;
                    string fwdB1;
                    string fwdB2;


                    fwdA1 = appFolderName + "\\A1F.TXT";
                    fwdB1 = appFolderName + "\\B1F.TXT";
                    fwdB2 = appFolderName + "\\B2F.TXT";



                    // The test object and its bridge are both set to DIF_ONEPORT_MODE.
                    difTestClass = new DifTestClass(SystemMode.DIF_ONEPORT_MODE);
                    difTestClass.CreateYodaBridge(hamConfig.DataSource, SystemMode.DIF_ONEPORT_MODE);
                    difTestClass.ImportTraceData(testDataFile, fwdA1, fwdB1, fwdB2, DspConst.PORT_NUM_TYPE.PORT_1);

                    //Unused paths empty string to null them out so measurements don't occur on them                    
                    difTestClass.ImportTraceData("", "", "", "", DspConst.PORT_NUM_TYPE.PORT_2);
                    difTestClass.ImportTraceData("", "", "", "", DspConst.PORT_NUM_TYPE.PORT_3);
                    difTestClass.ImportTraceData("", "", "", "", DspConst.PORT_NUM_TYPE.PORT_4);
                   
                }
                difClass = (IDif)difTestClass;
            }

            return difClass;

        }


        /// <summary>
        /// Works like the KittyHawk version, but the DifClass uses DIF_ONEPORT_MODE and the probe
        /// uses the ONEPort DspQuery.
        /// </summary>
        public override unsafe IDif HandleInstrumentMode(bool useSimData)
        {

            if (hamConfig.DataSource > 0)
            {
                if (difClass == null)
                {
                    if (useSimData == false)
                    {
                        // Assigned before the probe, so if the probe throws, a later call finds
                        // the field set and skips the probe.
                        difClass = new DifClass(hamConfig.DataSource, false, GetDspDriverInterface(), SystemMode.DIF_ONEPORT_MODE);

                        //CHECK IF ONE-PORT (to error out if no USB)
                        Mobius_USB_Interface_ONEPort.DspQuery query = new Mobius_USB_Interface_ONEPort.DspQuery(difClass.GetDataFilter());
                        if (query != null)
                        {
                            Boolean ok = query.DownloadUSBFirmwareMessage();
                            if (!ok)
                            {
                                throw new Exception("No Rendalor hardware detected. Hardware is needed in non-simulated mode.\nClosing Application");
                            }
                        }
                        else
                        {
                            throw new Exception("No Rendalor hardware detected. Hardware is needed in non-simulated mode.\nClosing Application");
                        }

                        // Disposed only when the probe succeeds and the query implements
                        // IDisposable.
                        IDisposable disposableQuery = query as IDisposable;
                        if (disposableQuery != null)
                        {
                            disposableQuery.Dispose();
                        }
                    }
                    else
                    {
                        difClass = null;

                    }
                }
            }
            else
            {
                if (difClass == null)
                {
                    difClass = new DifClass(0);
                }
            }
            return difClass;
        }


        public override IDspChannelCollection GetDspChannelCollection()
        {

            if (dspChannelCollectionONEPort == null)
            {
                HamConfig config = hamConfig;

                // Built once from the config flags and the DIF object and cached in this family's
                // own field.
                dspChannelCollectionONEPort = new DspChannelCollectionONEPort(config.UseSimulatedData, config.DataSource, GetDifClass());

            }
            return dspChannelCollectionONEPort;

        }



    }





}
