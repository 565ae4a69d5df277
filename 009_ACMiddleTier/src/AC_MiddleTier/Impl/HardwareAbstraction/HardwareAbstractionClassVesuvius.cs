/*
 * Builds the hardware abstraction for one Vesuvius device. It stores the device index, binds
 * InitDspBoard as the action, and makes a command queue plus one raw byte[] queue (capacity 1024)
 * per DSP channel. It then creates the Vesuvius HAM factory and a DspInterfaceClass that shares
 * those queues and their lock, and logs and rethrows any failure there.
 */
using System;

using AC_Ham;
using RalleRa;

namespace AC_MiddleTier.Impl.HardwareAbstraction
{
    internal class HardwareAbstractionClassVesuvius: HardwareAbstractionClass
    {        
        #region constructors
        internal HardwareAbstractionClassVesuvius(uint idx)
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
            try
            {
                hamFactory = new HamClassFactoryVesuvius();
                dspInterface = new DspInterfaceClass(rawDspDataQueue, rwLockRawDspData, this);
                
                dspInterface.DspInfoEvent += OnDspInfoEvent;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                throw;
            }                                   
            // Runs only once the interface exists, because the DspWaitForPC handler attached below
            // is hooked onto it.
            dspChannelEventController = new DspChannelEventController(this);
            ChannelEventController.RegisterDspInfoEvent(WaitDspInfoProc);
            dspInterface.DspWaitForPC += dspInterface_DspWaitForPC;
        }
        #endregion
    }
}
