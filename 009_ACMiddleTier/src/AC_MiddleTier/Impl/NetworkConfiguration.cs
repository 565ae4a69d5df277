using System;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace AC_MiddleTier.Impl
{
    // The summary line for this module, as it appears in the MT Class Index
    // Implements the <see cref="AC_MiddleTierPublic.INetworkConfiguration"/> Interface
    /// <summary>
    /// Network Configuration
    /// </summary>
    [Serializable]
    class NetworkConfiguration :  INetworkConfiguration
    {
        #region Constructors
        // Create a new instance of the NetworkConfiguration object.
        /// <summary>
        /// Public constructor. Creates an object that contains the configuration of
        /// the instrument on the network.
        /// </summary>
        /// <remarks>This is a private constructor because we use an factory</remarks>
        internal NetworkConfiguration()
        {
        }
        #endregion // constructors

        #region INetworkConfiguration Implementation

        /// <summary>
        /// The default remote-control port, kept until the setter or AssignDefaultFromCopy changes
        /// it.
        /// </summary>
        private int port = 5001;

        // The summary line for this module, as it appears in the MT Class Index
        /// <summary>
        /// The instrument IP of the current instrument.
        /// </summary>
        /// <value>The instrument IP.</value>
        public string InstrumentIP
        {
            get
            {
                // The local starts empty on every call, so any IPv4 address found counts as a
                // change and the event fires on each read.
                string local_instrumentIP = string.Empty;
                try
                {
                    NetworkInterface ni = GetNetworkInterface();

                    if (ni != null)
                    {
                        // Once we find a suitable network interface we pull the current instrument IP Address.                                                                        
                        IPInterfaceProperties ipProps = ni.GetIPProperties();
                        string tempInstIP = string.Empty;

                        foreach (UnicastIPAddressInformation uaddr in ipProps.UnicastAddresses)
                        {
                            if (uaddr.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // With several IPv4 addresses, the last one listed wins.
                                tempInstIP = uaddr.Address.ToString();
                            }
                        }

                        // If an IPv4 address was found, raise an event.
                        if (tempInstIP != local_instrumentIP)
                        {
                            local_instrumentIP = tempInstIP;

                            if (InstrumentIPChangedEvent != null)
                            {
                                InstrumentIPChangedEvent(this, new OneParamEventArg<string>(local_instrumentIP));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught trying to set instrumentIP address.", e);
                }

                // An empty string means that no interface or no IPv4 address was found, or that an
                // error was logged.
                return local_instrumentIP;
            }
        }

        /// <summary>
        /// The IP address of the gateway.
        /// </summary>
        /// <value>The gateway IP.</value>
        public string GatewayIP
        {
            get
            {
                string gatewayIP = string.Empty;
                try
                {
                    NetworkInterface ni = GetNetworkInterface();                    

                    if (ni != null)
                    {
                        IPInterfaceProperties ipProps = ni.GetIPProperties();

                        foreach (GatewayIPAddressInformation giaInfo in ipProps.GatewayAddresses)
                        {
                            if (giaInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // The last IPv4 gateway in the list is returned, and an empty
                                // string means none was found.
                                gatewayIP = giaInfo.Address.ToString();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught trying to set gateway address.", e);
                }
                return gatewayIP;
            }
        }
        /// <summary>
        /// The Hardware address of the instrument (also known as the MAC Address).
        /// </summary>
        /// <value>The hardware address.</value>
        public string HardwareAddress
        {
            get
            {
                string hardwareAddress = string.Empty;
                try
                {
                    // This will only work when the instrument is alive as this method
                    // validates the instrument socket before before returning the 
                    // necessary information.
                    NetworkInterface ni = GetNetworkInterface();                   

                    if (ni != null)
                    {
                        // Returns the MAC address of the instrument.
                        hardwareAddress = ni.GetPhysicalAddress().ToString();
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught trying to set MAC address.", e);
                }
                return hardwareAddress;
            }
        }
        /// <summary>
        /// The subnet mask for the instrument.
        /// </summary>
        /// <value>The subnet mask.</value>
        public string SubnetMask
        {
            get
            {
                string subnetMask = string.Empty;
                try
                {
                    NetworkInterface ni = GetNetworkInterface();                    

                    if (ni != null)
                    {
                        IPInterfaceProperties ipProps = ni.GetIPProperties();

                        // Iterate over all of the available Unicast Addresses on the socket.
                        foreach (UnicastIPAddressInformation uipInfo in ipProps.UnicastAddresses)
                        {
                            // Once we find the correct IPv4 address (versus IPv6) we return the 
                            // subnet mask.
                            if (uipInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // Comes from the same last IPv4 address that InstrumentIP picks,
                                // so the two values belong together.
                                subnetMask = uipInfo.IPv4Mask.ToString();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught trying to set subnet mask.", e);
                }
                return subnetMask;
            }
        }

        /// <summary>
        /// The telnet port of the instrument.
        /// </summary>
        /// <value>The telnet port.</value>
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
                    // The event fires only when the port really changes.
                    if (port != value)
                    {
                        port = value;

                        if (TCPPortChangedEvent != null)
                        {
                            TCPPortChangedEvent(this, new OneParamEventArg<int>(port));
                        }
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set tcpPort.", e);
                }
            }
        }
        #endregion INetworkConfiguration Implementation

        // static constants for the loopback IP's
        /// <summary>
        /// The IPv4 loop back address
        /// </summary>
        private const string IPv4LoopbackAddress = "127.0.0.1";
        /// <summary>
        /// The IPv6 loop back address
        /// </summary>
        private const string IPv6LoopbackAddress = "::1";
        /// <summary>
        /// Gets the network interface.
        /// </summary>
        /// <returns></returns>
        private NetworkInterface GetNetworkInterface()
        {
            // First get all of the network interface on the system.
            NetworkInterface[] networkInterfaces;

            try
            {
                networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                // Now we iterate over all of the network interfaces some validation to find the first one that is up and
                // the address is not a local loopback. (Typically the instrument network interface).
                foreach (NetworkInterface curr in networkInterfaces)
                {
                    // Only the first unicast address of each interface is compared against the
                    // loopback strings, and an interface with none is skipped.
                    if (curr.OperationalStatus == OperationalStatus.Up &&
                        curr.GetIPProperties().UnicastAddresses.Count > 0 &&
                        curr.GetIPProperties().UnicastAddresses[0].Address.ToString() != IPv4LoopbackAddress &&
                        curr.GetIPProperties().UnicastAddresses[0].Address.ToString() != IPv6LoopbackAddress)
                    {
                        // The first interface in enumeration order that passes wins, and this can
                        // depend on the adapter order on the machine.
                        return curr;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught trying to get network interface.", e);
            }

            return null;
        }

        /// <summary>
        /// Assigns the default from copy.
        /// </summary>
        /// <param name="config">The config.</param>
        public void AssignDefaultFromCopy(INetworkConfiguration config)
        {
            if (config != null)
            {
                // Only the port is copied, because every other value is read live from the network
                // interface.
                port = config.TcpPort;
            }
        }
        /// <summary>
        /// Occurs when TcpPort property changes
        /// </summary>
        public event EventHandler<OneParamEventArg<int>> TCPPortChangedEvent;
        /// <summary>
        /// Raised from the InstrumentIP getter, not from any setter.
        /// </summary>
        public event EventHandler<OneParamEventArg<string>> InstrumentIPChangedEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkConfiguration"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        private NetworkConfiguration(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization.</param>
        /// <exception cref="T:System.Security.SecurityException">The caller does not have the required permission. </exception>
        /// <since>4.8</since>
        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }
    } // NetworkConfiguration Class    
} // AC_MiddleTier.Impl Namespace
