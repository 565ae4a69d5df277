/*
 * Starts MessageDaemon on a thread-pool thread for the DspTestFixture singleton. StateInfo carries
 * a raw unmanaged pointer as the WaitCallback state object. The singleton is created lazily on
 * first access to Instance. The static fields bKeepRunning, which starts true, and
 * packetController are shared by every user of the class.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace AC_Ham
{
    class StateInfo
    {
        public unsafe void* pV;

        public unsafe StateInfo(void* p)
        {
            pV = p;
        }
    }
    partial class DspTestFixture
    {
        /// <summary>
        /// Returns as soon as the work item is queued, not when MessageDaemon finishes.
        /// </summary>
        public unsafe void Start(void* pV)
        {
            // Queue the task.
            ThreadPool.QueueUserWorkItem(new WaitCallback(MessageDaemon), new StateInfo(pV));
        }
        protected DspTestFixture()
        {
        }

        protected static DspTestFixture instance = null;


        public static DspTestFixture Instance
        {
            get
            {
                Exception exceptionLog = null;
                if (instance == null)
                {
                    try
                    {
                        instance = new DspTestFixture();
                    }
                    catch (Exception exception)
                    {
                        // If the constructor throws, only the message is printed and null is
                        // returned. The next access to Instance tries again.
                        exceptionLog = exception;
                        Console.WriteLine(exceptionLog.Message);
                    }

                }
                return instance;
            }
        }

        public static bool bKeepRunning = true;
        public static PacketController packetController = new PacketController(COMMAND_TYPE.TEST_COMMAND, false);
    }
}
