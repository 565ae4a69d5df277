/*
 * Holds one session's handles: its system control, hardware abstraction layer, scheduler and
 * mutex. It also keeps the creation time, device and session ids, and raw channel data.
 * ReleaseMutex releases and closes the mutex and then drops every held reference, after which the
 * getters return null.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using BrireZo;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.StateMachine;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Collections.Concurrent;

namespace AC_MiddleTier.Impl
{
    class SessionObj : ISessionObj
    {
        /// <summary>
        /// Local time taken at construction; only internal code can change it.
        /// </summary>
        DateTime timeCreated;
        uint deviceId;
        uint sessionId;
        IHardwareAbstraction hamClass;
        SystemScheduler sysSchedular;
        Mutex m;
        /// <summary>
        /// Neither constructor sets this, so it is null until the RawChannelDataCollection setter
        /// is called.
        /// </summary>
        Dictionary<ChannelEnum, ChannelData> rawChannelDataCollection;
        ISystemControl systemControl;        

        public SessionObj(uint deviceId, uint sessionId, ISystemControl sysCtrl, IHardwareAbstraction hmClass, SystemScheduler schedular, Mutex m)
        {
            timeCreated = DateTime.Now;
            this.deviceId = deviceId;
            this.sessionId = sessionId;            
            systemControl = sysCtrl;
            hamClass = hmClass;            
            sysSchedular = schedular;
            this.m = m;            
        }

        /// <summary>
        /// This overload leaves deviceId and sessionId at 0 until their setters are used.
        /// </summary>
        public SessionObj(ISystemControl sysCtrl, IHardwareAbstraction hmClass, SystemScheduler schedular, Mutex m)
        {
            timeCreated = DateTime.Now;          
            systemControl = sysCtrl;
            hamClass = hmClass;
            sysSchedular = schedular;
            this.m = m;            
        }

        #region Properties

        public DateTime CreationTime
        {
            get
            {
                return timeCreated;
            }
            internal set
            {
                timeCreated = value;
            }
        }

        public UInt32 DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                deviceId = value;
            }
        }

        public UInt32 SessionId
        {
            get
            {
                return sessionId;
            }
            set
            {
                sessionId = value;
            }
        }

        public ISystemControl SystemControl
        {
            get
            {
                return systemControl;
            }
        }

        public Dictionary<ChannelEnum, ChannelData> RawChannelDataCollection
        {
            get
            {
                return rawChannelDataCollection;
            }
            set
            {
                rawChannelDataCollection = value;
            }
        }

        public IHardwareAbstraction HamClass
        {
            get
            {
                return hamClass;
            }
        }

        public SystemScheduler SysScheduler
        {
            get
            {
                return sysSchedular;
            }
        }

        #endregion

        /// <summary>
        /// Mutex.ReleaseMutex throws ApplicationException when the calling thread does not own the
        /// mutex. That exception is caught and logged here, but it also skips Close and the
        /// clearing of all references, so they stay in place. A second call after a successful one
        /// finds m null and only clears references that are already null.
        /// </summary>
        public void ReleaseMutex()
        {
            try
            {
                if (m != null)
                {
                    m.ReleaseMutex();
                    m.Close();
                    m = null;
                }
                systemControl = null;
                hamClass = null;
                sysSchedular = null;
                rawChannelDataCollection = null;
            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in ReleasingMutex.", exception);
            }
        }
    }
}
