/*
 * Hands out shared DSP objects that are built on first request and then cached in fields: a DIF
 * object, the channel collection, the system channel and a message driver. GetDifClass chooses by
 * the isSimulation field, which only SetSimulationMode changes. In simulated mode it returns a
 * DifTestClass loaded from trace text files, and otherwise a plain DifClass. The config's
 * UseSimulatedData is only reported by HamConfigSimulationFlag and does not steer that choice.
 * GetDSPBoardExist runs its native board check inside the shared critical section.
 */
namespace AC_Ham
{
    using RalleRa;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class HamClassFactory : IDisposable
    {
        private HamConfig hamConfig;
        private DspSystemChannel dspSystemChannel;
        private unsafe CDifBoard* pDifBoard;
        private IDspMsgDriver dspMsgDriver;
        private DifTestClass difTestClass;
        private DifClass difClass;
        private DspChannelCollection dspChannelCollection;
        private unsafe _RTL_CRITICAL_SECTION* cs;
        /// <summary>
        /// Set only through SetSimulationMode; GetDifClass branches on it on every call.
        /// </summary>
        private bool isSimulation;

        /// <summary>
        /// Backing field for Instance; it stays null until a constructor call succeeds.
        /// </summary>
        protected static HamClassFactory instance = null;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetDSPBoardExist()
        {
            int num;
            // The enter/leave pair lets only one caller at a time run the native board check.
            NativeMethods.EnterCriticalSection(this.cs);
            if (NativeMethods.DspBoardExists())
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            // The int detour gives the same value as the native result: a found board gives 1 and
            // then true, a missing board gives 0 and then false.
            bool flag = num != 0;
            NativeMethods.LeaveCriticalSection(this.cs);
            return flag;
        }

        public IDif GetDifClass()
        {
            IDif difClass;
            // The branch is picked on each call, but each branch keeps its own cached object, so
            // switching modes and back returns the objects already built.
            if (this.isSimulation)
            {
                if (this.difTestClass == null)
                {
                    string str = "..\\Dependencies\\DataFiles";
                    string str2 = "..\\Dependencies\\DataFiles\\A1F.TXT";
                    // If A1F.TXT is missing under the first relative folder, every path is rebuilt
                    // under ..\Bin\Dependencies\DataFiles; that second folder is not checked
                    // before the import.
                    if (!File.Exists(str2))
                    {
                        str = "..\\Bin\\Dependencies\\DataFiles";
                        str2 = str + "\\A1F.TXT";
                    }
                    // str2 and str3 both name A1F.TXT, and A2R.TXT is assigned to both str6 and
                    // inputTextFileNameR, so each port receives four paths with the first file
                    // repeated.
                    string str3 = str + "\\A1F.TXT";
                    string str4 = str + "\\B1F.TXT";
                    string str5 = str + "\\B2F.TXT";
                    string str6 = str + "\\A2R.TXT";
                    string inputTextFileNameR = str + "\\A2R.TXT";
                    string str8 = str + "\\B1R.TXT";
                    string str9 = str + "\\B2R.TXT";
                    DifTestClass class2 = new DifTestClass();
                    this.difTestClass = class2;
                    // The first and third ports get the forward (F) files, and the second and
                    // fourth ports get the reverse (R) files.
                    class2.ImportTraceData(str2, str3, str4, str5, DspConst.PORT_NUM_TYPE.FIRST_PORT);
                    this.difTestClass.ImportTraceData(str6, inputTextFileNameR, str8, str9, DspConst.PORT_NUM_TYPE.SECOND_PORT);
                    this.difTestClass.ImportTraceData(str2, str3, str4, str5, DspConst.PORT_NUM_TYPE.THIRD_PORT);
                    this.difTestClass.ImportTraceData(str6, inputTextFileNameR, str8, str9, DspConst.PORT_NUM_TYPE.FOURTH_PORT);
                }
                difClass = this.difTestClass;
            }
            else
            {
                if (this.difClass == null)
                {
                    // Built once; later calls outside simulation return this same object.
                    this.difClass = new DifClass();
                }
                difClass = this.difClass;
            }
            return difClass;
        }

        public IDspChannelCollection GetDspChannelCollection()
        {
            if (this.dspChannelCollection == null)
            {
                this.dspChannelCollection = new DspChannelCollection();
            }
            return this.dspChannelCollection;
        }

        public IDspSystemChannel GetDspSystemChannel()
        {
            if (this.dspSystemChannel == null)
            {
                this.dspSystemChannel = new DspSystemChannel();
            }
            return this.dspSystemChannel;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool HamConfigSimulationFlag()
        {
            // Reads the loaded config, which is separate from the runtime isSimulation field used
            // by GetDifClass.
            bool useSimulatedData = this.hamConfig.UseSimulatedData;
            return useSimulatedData;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSimulationMode()
        {
            bool isSimulation = this.isSimulation;
            return isSimulation;
        }

        public void SetSimulationMode([MarshalAs(UnmanagedType.U1)] bool isSimulation)
        {
            this.isSimulation = isSimulation;
        }

        public unsafe IDspMsgDriver GetMsgDriverInterface()
        {
            if (this.dspMsgDriver == null)
            {
                // The driver interface is fetched only on the first call; every later call returns
                // the same wrapper.
                this.dspMsgDriver = new DspMsgDriver(this.GetDspDriverInterface());
            }
            return this.dspMsgDriver;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true only ReleaseManagedResources runs; ReleaseNativeResources runs
            // only on the false path.
            if (disposing)
            {
                this.ReleaseManagedResources();
            }
            else
            {
                this.ReleaseNativeResources();
            }
        }

        public static HamClassFactory Instance
        {
            get
            {
                Exception ex = null;
                // The object is created on first access. A constructor exception is written to the
                // console and rethrown, so instance stays null and the next access tries again.
                if (instance == null)
                {
                    try
                    {
                        instance = new HamClassFactory();
                    }
                    catch (Exception exception)
                    {
                        ex = exception;
                        Console.WriteLine(ex.Message);
                        throw;
                    }
                }
                return instance;
            }
        }
    }
}
