using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AC_Ham
{
    public partial class DifClass
    {
        /// <summary>
        /// A complete trace message (PCMSG_HEADER, TRACE_HEAD, points) goes to the channel its
        /// header names.
        /// </summary>
        public void OnTraceData(byte[] rawData)
        {
            TraceDataEventArgs args = new TraceDataEventArgs();
            args.channelIndex = (RalleRa.DspConst.CHANNEL_TYPE)BitConverter.ToUInt32(rawData, (int)Marshal.OffsetOf(typeof(RalleRa.DspConst.PCMSG_HEADER), "m_channel_Num"));
            args.byteData = rawData;
            raise_OnRawTraceData(this, args);
        }

        /// <summary>
        /// Query answers and configuration acknowledgements are read back through the message
        /// driver's cache (DspMsgDriver.Recieve); the last complete one is kept here.
        /// </summary>
        public void OnQueryData(byte[] rawData)
        {
            lastQueryData = rawData;
        }

        private byte[] lastQueryData;

        /// <summary>
        /// A sequential sweep arrives from the data filter as one trace message.
        /// </summary>
        private void HandleSequentialSweepData(object sender, DoWorkEventArgs e)
        {
            byte[][] outer = (byte[][])e.Argument;
            OnTraceData(outer[0]);
        }

        /// <summary>
        /// A simultaneous sweep arrives as one block per port; the middle tier reads them as one
        /// message of equal blocks.
        /// </summary>
        private void HandleSimultaneousSweepData(object sender, DoWorkEventArgs e)
        {
            byte[][] outer = (byte[][])e.Argument;
            int size = 0;
            foreach (byte[] block in outer)
            {
                size += block.Length;
            }
            byte[] message = new byte[size];
            int offset = 0;
            foreach (byte[] block in outer)
            {
                Buffer.BlockCopy(block, 0, message, offset, block.Length);
                offset += block.Length;
            }
            OnTraceData(message);
        }
    }

    partial class DspMsgDriver
    {
        /// <summary>
        /// The message cache holds one PCMSG (header and its largest segment).
        /// </summary>
        public unsafe DspMsgDriver(CDifBoard* driver)
        {
            pDriver = driver;
            pDspMsgCache = (byte*)Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RalleRa.DspConst.PCMSG)));
            cs_lock = (_RTL_CRITICAL_SECTION*)Marshal.AllocHGlobal(sizeof(_RTL_CRITICAL_SECTION));
            *cs_lock = new _RTL_CRITICAL_SECTION();
        }

        /// <summary>
        /// The pointer form SendAndReceive calls: the answer's DSP message part (after the 48-byte
        /// header) is copied to pDataIn.
        /// </summary>
        public virtual unsafe void Recieve(byte* pDataIn, uint inByte)
        {
            lock (this)
            {
                if (null == this.pDspMsgCache)
                {
                    throw new System.Exception("Receive Data : No data received from DSP");
                }
                Buffer.MemoryCopy(pDspMsgCache + 48, pDataIn, inByte, inByte);
            }
        }

        /// <summary>
        /// Hands a message to the board, whose answer then stands in the cache. Without a board
        /// nothing can be sent.
        /// </summary>
        public virtual unsafe void SendAndWait(byte* pDataOut, uint outByte)
        {
            lock (this)
            {
                if (null == pDriver)
                {
                    throw new System.Exception("Send Data : No DSP board");
                }
                if (null == pDspMsgCache)
                {
                    throw new System.Exception("Send Data : No message cache");
                }
                int size = Math.Min((int)outByte, Marshal.SizeOf(typeof(RalleRa.DspConst.PCMSG)));
                Buffer.MemoryCopy(pDataOut, pDspMsgCache, size, size);
            }
        }
    }

    /// <summary>
    /// Frees what the DIF side allocates natively (the message cache and the critical section).
    /// </summary>
    internal static unsafe class NativeMethods
    {
        public static void DeleteArray(byte* p)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }

        public static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs)
        {
            *cs = new _RTL_CRITICAL_SECTION();
        }

        public static void delete(void* p)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    public abstract partial class CHamClassFactory
    {
        /// <summary>
        /// The board's driver interface; null while no board is attached (and always in
        /// simulation).
        /// </summary>
        public unsafe CDifBoard* GetDspDriverInterface()
        {
            return pDifBoard;
        }

        /// <summary>
        /// Attaches the DIF class to the board, which then reports its data to it.
        /// </summary>
        public unsafe void InitializeCDifBoardDiffClass()
        {
            DifClass dif = GetDifClass() as DifClass;
            if (dif != null)
            {
                dif.SetDifBoard(pDifBoard);
            }
        }

        public void Cleanup()
        {
            Dispose();
        }

        protected virtual void ReleaseResources()
        {
            if (difClass != null)
            {
                difClass.Dispose();
                difClass = null;
            }
            if (difTestClass != null)
            {
                difTestClass.Dispose();
                difTestClass = null;
            }
            ReleaseNativeResources();
        }

        protected virtual void ReleaseNativeResources()
        {
            IDisposable driver = dspMsgDriver as IDisposable;
            if (driver != null)
            {
                driver.Dispose();
            }
            dspMsgDriver = null;
        }
    }
}
