using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using CenterSpace.NMath.Core;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Network configuration class
    /// Parses Instrument IP address and TCP port into this structure
    /// after being accessed thru client proxy. 
    /// FlatModel : Obsolete? Not used in SYSTEM.DAT
    /// </summary>
    [Serializable]
    class NetworkConfiguruation : INetworkConfiguration, System.Runtime.Serialization.ISerializable
    {
        #region private variables
        // Network configuration object events
        private EventHandler<OneParamEventArg<int>> tcpPortChangedEventHandler;
        /// <summary>
        /// The event accessors below use MethodImplOptions.Synchronized, so adding and removing
        /// handlers locks on the instance.
        /// </summary>
        private EventHandler tcpPortUpdateRequestedEventHandler;
        private EventHandler<OneParamEventArg<string>> instrumentIPChangedEventHandler;

        // Network configuration object members
        private string iPAddress = " ";
        /// <summary>
        /// 5001 is the port used when the object is built with the internal constructor rather than
        /// deserialized.
        /// </summary>
        private int port = 5001;
        #endregion

        #region Public Events

        public event EventHandler<OneParamEventArg<int>> TCPPortChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { tcpPortChangedEventHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { tcpPortChangedEventHandler -= value; }
        }

        public event EventHandler TCPPortUpdateRequestedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { tcpPortUpdateRequestedEventHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { tcpPortUpdateRequestedEventHandler -= value; }
        }

        public event EventHandler<OneParamEventArg<String>> InstrumentIPChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { instrumentIPChangedEventHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { instrumentIPChangedEventHandler -= value; }
        }

        #endregion

        #region Child Class Constructors
        /// <summary>
        /// This constructor is internal because this objects should be created thru 
        /// systemconfiguration which is accessed thru client proxy object 
        /// </summary>
        internal NetworkConfiguruation()
        {
        }
        #endregion

        #region public methods and properties

        /// <summary>
        /// This property contains the IP address of the KRAKATOA/VESUVIUS system, in the following
        /// format XXX.XXX.XXX.XXX, where X is a numeral.
        /// </summary>
        public string InstrumentIP
        {
            get
            {
                try
                {
                // Every address of the host is assigned in turn, so the last entry in AddressList
                // wins. On failure, the previous value (initially " ") is returned.
                string strHostName = System.Net.Dns.GetHostName();
                IPHostEntry ipHostEntry = System.Net.Dns.GetHostEntry(strHostName);
                foreach (IPAddress ipAddress in ipHostEntry.AddressList)
                {
                    iPAddress = ipAddress.ToString();
                }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set instrumentIP address.", e);
                }

                return iPAddress;
            }
            set
            {                
                try
                {
                    // The value being assigned is never stored. The changed event reports the
                    // current iPAddress, and it fires even when the host lookup fails.
                    string strHostName = System.Net.Dns.GetHostName();
                    IPHostEntry ipHostEntry = System.Net.Dns.GetHostEntry(strHostName);

                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set instrumentIP address.", e);
                }
                finally
                {
                    if (instrumentIPChangedEventHandler != null)
                    {
                        instrumentIPChangedEventHandler(this, new OneParamEventArg<string>(iPAddress));
                    }
                }
            }
        }
        /// <summary>
        /// TCP port Property
        /// </summary>
        public int TcpPort
        {
            get
            {
                return port;
            }
            set
            {
                try
                {
                    // Any int is accepted without a range check. The changed event fires on every
                    // set, including when the value is the same.
                    port = value;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set tcpPort.", e);
                }
                // Fire TCP port changed event.
                finally
                {
                    if (tcpPortChangedEventHandler != null)
                        tcpPortChangedEventHandler(this, new OneParamEventArg<int>(port));
                }
            }
        }
        #endregion

        /// <summary>
        /// This method assigns the contents of network configuration passed as a paarameter. 
        /// Note: Since all the actions need to be taken care of in parent class(SYSTEMCONFIGURATION),
        /// child classes will have no actions specific to their type or data except 
        /// creating the valid actions.
        /// </summary>
        /// <param name="config"> network configuration object </param>
        public void AssignDefaultFromCopy(INetworkConfiguration config)
        {
            port = config.TcpPort;
            // Reading config.InstrumentIP from another NetworkConfiguruation resolves the host
            // addresses rather than copying a stored value.
            iPAddress = config.InstrumentIP;
        }
        /// <summary>
        /// This is event wrapper of TCPPortUpdateRequested.
        /// </summary>
        public void UpdateTCPPort()
        {
            try
            {
                // The handler is invoked synchronously. Exceptions thrown by subscribers are
                // logged and not passed on.
                if (tcpPortUpdateRequestedEventHandler != null)
                {
                    tcpPortUpdateRequestedEventHandler(this, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in updating TCP Port.", e);
            }
        }

        #region Serialization

        /// <summary>
        /// Explicit constructor (IMTSerializable Method) used for Marshal by Value (deserialization).  
        /// </summary>
        /// <param name="info">data wrapper</param>
        /// <param name="context">The source for this deserialization</param>
        private NetworkConfiguruation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // These names must match the keys written in GetObjectData. A missing key is
                // logged and rethrown, and "throw e" resets the stack trace.
                iPAddress = info.GetString("IPAddress");
                port = info.GetInt32("Port");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of NetworkConfiguration.", e);
                throw e;
            }
        }

        /// <summary>
        /// Serialization method (IMTSerializable Method)
        /// </summary>
        /// <param name="info">Data wrapper</param>
        /// <param name="context">Serialization context</param>
        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // no need to call base since we're directly implementing ISerializable
            info.AddValue("IPAddress", iPAddress);
            info.AddValue("Port", port);
        }

        #endregion  serialization
    }

    /// <summary>
    /// USB configuration status class
    /// Parses USB configuration and event
    /// status into this structure after being accessed thru client proxy. 
    /// FlatModel : Obsolete, not used in SYSTEM.DAT
    /// </summary>
    [Serializable]
    class USBConfiguration : MTObjectsWithSystemControl, IUSBConfiguration
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="sysCtrl">ISystemControl</param>
        public USBConfiguration(ISystemControl sysCtrl)
            : base(sysCtrl)
        {
        }

        #region private members
        private string serialNum = "";
        #endregion

        #region Public member properties
        public string Product
        {
            get { return "FFD0"; }
        }
        /// <summary>
        /// This property gets and sets the serial number for the USB, in the following format:WS-WWYY-UUUU,
        /// where W is a numeral, Y is a numeral, and U is a numeral.
        /// This assumes that this is not the NA version.
        /// </summary>
        public string SerialNum
        {
            // The getter reads SysConfig.SerialNum, not the serialNum field that the setter,
            // deserialization and AssignDefaultFromCopy write.
            get { return SysConfig.SerialNum; }
            set { serialNum = value; }
        }

        public string Vendor
        {
            get { return "0B5B"; }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Explicit constructor (IMTSerializable Method) used for Marshal by Value (deserialization).  This method spawns
        /// from the middle tier, not work on the client
        /// </summary>
        /// <param name="info">data wrapper</param>
        /// <param name="context">The source for this deserialization</param>
        private USBConfiguration(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :base(info, context)
        {
            try
            {
                serialNum = info.GetString("SerialNum");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of USBConfiguration.", e);
                // A bare throw is used here, which keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Serialization method (IMTSerializable Method) only spawns into the middle tier.  This method will not be used from the client
        /// </summary>
        /// <param name="info">Data wrapper</param>
        /// <param name="context">Serialization context</param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // Any exception here is swallowed, which can leave info partly filled and without
                // "SerialNum". Deserialization would then fail.
                base.GetObjectData(info, context);

                info.AddValue("SerialNum", serialNum);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This method is used when we need to use the default object created at RC side from MT.
        /// In this case it is used in constructor in StimulusGen.
        /// Note that, unlike in the corresponding method in other classes, this method 
        /// does not implement locks or actions, as there are no properties to assign.
        /// </summary>
        /// <param name="config">object to use as default data members</param>
        public void AssignDefaultFromCopy(IUSBConfiguration config)
        {
            // Because the getter of config.SerialNum returns its SysConfig value, that value is
            // what gets stored here.
            serialNum = config.SerialNum;
        }
        #endregion

    }
}
