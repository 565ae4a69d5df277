/*
 * Builds the hardware abstraction for one Krakatoa device. Both constructors run the same steps in
 * the same order. Each stores the device index, binds InitDspBoard as the action, and makes a
 * command queue plus one raw byte[] queue (capacity 1024) per DSP channel. It then creates the
 * Krakatoa HAM factory and a DspInterfaceClass that shares those queues and their lock, and only
 * then hooks the events.
 */
using System;

using AC_Ham;
using RalleRa;

namespace AC_MiddleTier.Impl.HardwareAbstraction
{
    internal class HardwareAbstractionClassKrakatoa: HardwareAbstractionClass
    {        
        #region constructors
        internal HardwareAbstractionClassKrakatoa(uint idx)
        {  
            deviceIdx = idx;          
            action = new Action<int>(this.InitDspBoard); 
            dspCommandQueue = new DSPCommandQueue();
            System.Runtime.InteropServices.Marshal.SizeOf(typeof(DspConst.PCMSG_HEADER));
            for(int i=0; i<DspInterfaceClass.NumberOfChannel; i++)
            {
                System.Collections.Generic.Queue<byte []> q = 
                    new System.Collections.Generic.Queue<byte[]>(1024);
                rawDspDataQueue.Add(i, q);
            }
            // The message goes to the trace and the bare throw rethrows the same exception with
            // its stack trace, so nothing after this block runs and the object is not built.
            try
            {
                hamFactory = new HamClassFactoryKrakatoa();
                dspInterface = new DspInterfaceClass(rawDspDataQueue, rwLockRawDspData, this);
                
                dspInterface.DspInfoEvent += OnDspInfoEvent;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                throw;
            }                                   
            dspChannelEventController = new DspChannelEventController(this);
            ChannelEventController.RegisterDspInfoEvent(WaitDspInfoProc);
            dspInterface.DspWaitForPC += dspInterface_DspWaitForPC;
        }

        /// <summary>
        /// Same as the single-argument form, except that is4Port is passed on to the
        /// DspInterfaceClass constructor.
        /// </summary>
        internal HardwareAbstractionClassKrakatoa(uint idx, bool is4Port)
        {
            deviceIdx = idx;
            action = new Action<int>(this.InitDspBoard);
            dspCommandQueue = new DSPCommandQueue();
            System.Runtime.InteropServices.Marshal.SizeOf(typeof(DspConst.PCMSG_HEADER));
            for (int i = 0; i < DspInterfaceClass.NumberOfChannel; i++)
            {
                System.Collections.Generic.Queue<byte[]> q =
                    new System.Collections.Generic.Queue<byte[]>(1024);
                rawDspDataQueue.Add(i, q);
            }
            try
            {
                hamFactory = new HamClassFactoryKrakatoa();
                dspInterface = new DspInterfaceClass(rawDspDataQueue, rwLockRawDspData, this, is4Port);

                dspInterface.DspInfoEvent += OnDspInfoEvent;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                throw;
            }
            // Created only after dspInterface exists, because the DspWaitForPC handler attached
            // below is hooked onto it.
            dspChannelEventController = new DspChannelEventController(this);
            ChannelEventController.RegisterDspInfoEvent(WaitDspInfoProc);
            dspInterface.DspWaitForPC += dspInterface_DspWaitForPC;
        }
        #endregion
    }
}
