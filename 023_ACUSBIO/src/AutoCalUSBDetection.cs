using System;
using System.Collections.Generic;
using System.Management;
using System.IO.Ports;
using System.Threading;
namespace AC_USBIO
{
    public class AutoCalUSBDetection
    {
        public const int MAX_DEVICES = 5;
        public const int MAX_TRIES = 16;
        private SortedList<String, String> OpenPortList = new SortedList<string, string>();
        public SerialPort serialPortInstance = new SerialPort("COM2:", 4800, Parity.None, 8, StopBits.One);
        private static String[] DEVICE_VID;
        private static String[] DEVICE_PID;

		
		public AutoCalUSBDetection()
        {
            // Rev F uses the same VID/PID as the FTDI USBIO device
            DEVICE_PID = new string[1];
            DEVICE_VID = new string[1];
            DEVICE_VID[0] = "VID_0B5B";
            DEVICE_PID[0] = "PID_FF82";
	    }

        //Returns a list of the USBIO's plugged in and their unique serial number. 
        public SortedList<String, String> detectUSBAutocals()
        {
            CheckForNewDevices();
            return OpenPortList;
        }

        /// <summary>
        /// For Use by other classes
        ///  </summary>
        /// <returns>Sorted List of attached devices</returns>
        private static SortedList<String, String> FindUSBAutoCals()
        {         
            SortedList<String, String> SerialPortList = new SortedList<String, String>();
            ManagementClass serialCollection;
            ManagementObjectCollection collection;
            EnumerationOptions options;
            try
            {
                options = new EnumerationOptions();
                options.ReturnImmediately = false;
                options.Rewindable = true;
                options.Timeout = new TimeSpan(0, 0, 10);
                options.EnumerateDeep = true;
                serialCollection = new ManagementClass("Win32_SerialPort");
                collection = serialCollection.GetInstances();
                foreach (ManagementObject manObj in collection)
                {
                    String pnpId = manObj["PNPDeviceID"].ToString();
                    // Both IDs must appear after the start of the PnP ID; a match at position 0 is
                    // not counted.
                    if ((pnpId.IndexOf(DEVICE_VID[0]) > 0) && (pnpId.IndexOf(DEVICE_PID[0]) > 0))
                    {
                        String portName = manObj["DeviceID"].ToString();
                        // Keyed by port name, so a second match on the same name throws in Add and
                        // stops the scan, which then returns the ports found so far.
                        SerialPortList.Add(portName, DEVICE_PID[0]);
                    }
                }
                serialCollection = null;
                collection = null;
                options = null;
            }
            catch (Exception ex)
            {
                BrireZo.ManagedEventLog.Instance.WriteInfoToCajaNueva(ex.Message);
                serialCollection = null;
                collection = null;
                options = null;
            }

            return SerialPortList;
        }

        /// <summary>
        /// As a precaution against bad USB devices pretending to have this devices VID & PID, we check to see if we can open the port.
        /// </summary>
        /// <param name="portList"></param>
        /// <returns></returns>
        private SortedList<String, String> FilterUnAvailablePorts(SortedList<String, String> portList)
        {
            bool portOpen = false;
            SortedList<String, String> verifiedPortList = new SortedList<String, String>();
            // A short pause before the open test on each listed port.
            Thread.Sleep(10);
            IList<String> keyList = portList.Keys;
            try
            {
                foreach (String entry in keyList)
                {
                    try
                    {
                        // A port that cannot be opened is dropped from the result; the port that
                        // is shared with GetSerialNumber is left closed after each test.
                        serialPortInstance.PortName = entry;
                        serialPortInstance.Open();
                        serialPortInstance.Close();
                        verifiedPortList.Add(entry, portList[entry]);
                    }
                    catch
                    {
                        foreach (String item in OpenPortList.Keys)
                        {
                            if (item == entry)
                            {
                                portOpen = true;
                                break;
                            }
                        }
                        portOpen = false;
                    }
                }

                return verifiedPortList;
            }
            catch
            {


                return null;
            }
        }
		
        private void CheckForNewDevices()
        {
            SortedList<String, String> _PortList = new SortedList<String, String>();
            SortedList<String, String> VerifiedList = new SortedList<String, String>();
            try
            {
                string ser;
                IList<string> keyList;
                int count = 0;
                _PortList = FindUSBAutoCals();
                foreach (String known in new List<String>(OpenPortList.Keys))
                {
                    if (!_PortList.ContainsKey(known))
                        OpenPortList.Remove(known);
                }
                // A null from the filter makes the Keys access throw, which ends this pass with
                // nothing added.
                VerifiedList = FilterUnAvailablePorts(_PortList);
                keyList = VerifiedList.Keys;
                // At most MAX_DEVICES new ports are added per call; ports already listed keep
                // their earlier serial numbers and are not queried again.
                foreach (String port in keyList)
                {
                    if (count >= MAX_DEVICES)
                        break;
                    if (!OpenPortList.ContainsKey(port))
                    {
                        ser = GetSerialNumber(port);
                        String fixBug = ser;
                        char[] fixBugChars = new char[1];
                        // Trims NUL characters, since the value buffer is nine bytes but only
                        // eight are filled.
                        ser = fixBug.Trim(fixBugChars);
                        OpenPortList.Add(port, ser);
                        count++;
                    }
                }
                _PortList.Clear();
                _PortList = null;
            }
            catch (Exception ex)
            {
                BrireZo.ManagedEventLog.Instance.WriteInfoToCajaNueva(ex.Message);
            }
        }


        /// <summary>
        /// For use by other classes.
        /// Sends a '#' character to the device and interprets the response.
        /// Rev F FPGA and MCU return a leading FF character as part of
        /// their SNs. The FTDI chip-driven Rev G device's SNs have the
        /// proper byte length.
        /// </summary>
        /// <param name="portName">Serial Port that usbio is attached to</param>
        /// <returns>Serialnumber of device</returns>
        public String GetSerialNumber(String portName)
        {
            int prefix = 0;
            byte[] value = new byte[9];
            int tries = 0;
            try
            {
                serialPortInstance.PortName = portName;
                // A device that does not answer ends the query with a TimeoutException after
                // 100 ms, the timeout of every exchange in AutoCalUSBCommunication.
                serialPortInstance.ReadTimeout = 100;
                serialPortInstance.Open();
                tries = 0;
                // Sends "#" until the device answers with a nonzero first byte, up to MAX_TRIES
                // times; that first byte is not part of the returned serial number.
                while (tries < MAX_TRIES && prefix == 0)
                {
                    serialPortInstance.Write("#");
                    prefix = serialPortInstance.ReadByte();
                    if (prefix != 0)
                    {
                        // A short read leaves the remaining bytes as zero, which are trimmed
                        // later.
                        serialPortInstance.Read(value, 0, 8);
                    }
                    else
                    {
                        tries++;
                    }
                }
                serialPortInstance.Close();
                // If every try returns zero, the buffer stays all zero and the caller gets an
                // empty string after trimming.
                return System.Text.Encoding.Default.GetString(value);
            }
            catch (Exception ex)
            {
                BrireZo.ManagedEventLog.Instance.WriteInfoToCajaNueva(ex.Message);
                if (serialPortInstance.IsOpen)
                    serialPortInstance.Close();
                return "";
            }
        }




    }//END CLASS DEFINITION
}
