/*
 * Builds the hardware abstraction for one KittyHawk device. It stores the device index, binds
 * InitDspBoard as the action, and makes a command queue plus one raw byte[] queue (capacity 1024)
 * per DSP channel. It then creates the KittyHawk HAM factory and a DspInterfaceClass that shares
 * those queues and their lock. A failure there is written to the trace and rethrown, and the event
 * hooks are set up only after the interface exists.
 */
using System;

using AC_Ham;
using RalleRa;

namespace AC_MiddleTier.Impl.HardwareAbstraction
{
    internal class HardwareAbstractionClassKittyHawk: HardwareAbstractionClass
    {        
        #region constructors
        internal HardwareAbstractionClassKittyHawk(uint idx)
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
                hamFactory = new HamClassFactoryKittyHawk();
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
        #endregion
    }
}
