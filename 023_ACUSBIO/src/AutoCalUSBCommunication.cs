using System;
using System.IO;
using System.IO.Ports;

namespace AC_USBIO
{
	/// <summary>
	/// Class for accessing and controlling autocal
	/// not dependant on Calibrator software
	/// Contains USBIO read/write functions
	/// </summary>
	public class AutoCalUSBCommunication
	{
		private int _COMPort;
		private bool _Connected;
		// Use SerialPort instead of using COM port number
		private SerialPort sp;

		#region Constructors
		/// <summary>
		/// Default Constructor. Does not set COM port number or establish connection.
		/// </summary>
		public AutoCalUSBCommunication()
		{
		}

        /// <summary>
        /// Constructor. Sets COM port and establishes connection
        /// </summary>
        /// <param name="COMPort">Number of COM port that autocal is connected to.</param>
		public AutoCalUSBCommunication(int COMPort)
		{
			_COMPort = COMPort;
		}

        /// <summary>
        /// Constructor. Sets COM port and establishes connection
        /// </summary>
        /// <param name="COMPort">COM port that autocal is connected to (ex. "COM#").</param>
		public AutoCalUSBCommunication(string COMPort)
		{
			// Takes everything after the first three characters as the port number, so "COM7"
			// gives 7; a string without a numeric tail throws here.
			_COMPort = Convert.ToInt32(COMPort.Substring(3));
		}

		#endregion

		#region Public properties
		/// <summary>
		/// Gets or Sets the USB port number of the USB controller connected to the PCalSense processor.
		/// </summary>
		public int COMPort
		{
			get { return _COMPort; }
			set
			{
				// An open port is closed first so the next Connect builds a port on the new
				// number.
				if (_Connected)
					Disconnect();

				_COMPort = value;
			}
		}

		/// <summary>
		/// Reads the firmware version of the autocal.
		/// Returns -1 on failure.
		/// </summary>
		public Single FirmwareVersion
		{
			get
			{
				string retval= "";
				try
				{
					Connect();

					if (!_Connected)
						return -1;

					sp.Write(AutoCalCommands.GetFirmwareVersion);
					retval = sp.ReadLine();
					Disconnect();
				}
				catch(Exception ex) 
				{
					BrireZo.ManagedEventLog.Instance.WriteInfoToCajaNueva(ex.Message);
					Disconnect();
					return -1;
				}

				// A reply that isn't a number makes this conversion throw out of the getter, since
				// it is outside the try.
				return Convert.ToSingle(retval);
			}

		}


		/// <summary>
		/// Tests the connection between the computer and the autocal.
		/// Returns true on success and false on failure.
		/// </summary>
		public bool TestConnection()
		{
			Single tmp = FirmwareVersion;

			// Only the -1 failure value counts as a failed link; any parsed version, even 0,
			// passes.
			if (tmp == -1)
				return false;
			else
				return true;
			
		}

		/// <summary>
		/// Writes autocal data to the autocal.
		/// </summary>
		public void WriteAutoCalData(string DataToWrite)
		{
			try
			{
				Connect();
				if (!_Connected)
					throw new IOException("Serial port could not be opened.");

				sp.Write(AutoCalCommands.WriteAutoCalData);
				int prevReadTimeout = sp.ReadTimeout;
				// The device may take a while to acknowledge the write command, so the wait is
				// raised to 20 seconds for this one reply.
				sp.ReadTimeout = 20000;
				sp.ReadLine();
				sp.ReadTimeout = prevReadTimeout;

				int datalength = DataToWrite.Length;
				// The length goes out as decimal text ended by a NUL byte before any data is sent.
				sp.Write(datalength.ToString() + '\0');

				int loc = 0;
				while (datalength > 0)
				{
					// Data goes in blocks of at most 256 characters, each sent only after a line
					// from the device; 600 characters go as 256, 256 and 88.
					int d = 256;
					if (datalength < 256)
						d = datalength;

					sp.ReadLine(); // just echoing responses from the device right now
					sp.Write(DataToWrite.Substring(loc, d));
					loc += d;
					datalength -= d;
				}
				// Just echoing the responses from the device right now.
				sp.ReadLine();
				Disconnect();
			}
			catch (Exception ex)
			{
				BrireZo.ManagedEventLog.Instance.WriteInfoToCajaNueva(ex.Message);
				Disconnect();
				throw;
			}
		}

		/// <summary>
		/// Reads autocal data from the autocal.
		/// </summary>
		public string ReadAutoCalData()
		{
			StringWriter s = new StringWriter();

			try
			{
				Connect();
				if (!_Connected)
				return "Not connected.";

				sp.Write(AutoCalCommands.ReadAutoCalData);
				string datalength = sp.ReadLine();

				if (datalength == "NO DATA")
				{
					Disconnect();
					return datalength;
				}

				// The device replies with the total length as text, or "NO DATA" when nothing is
				// stored.
				int length = Convert.ToInt32(datalength);
				int len = 0;
				do
				{
					sp.WriteLine("K");

					int d;
					// Blocks are at most 511 characters, each requested by sending "K"; 1200
					// characters come as 511, 511 and 178.
					if (length - len > 511)
						d = 511;
					else
						d = length - len;

					char[] buf = new char[d];
					int read = 0;
					do
					{
						// The offset is the count already filled in this block, so partial reads
						// land after earlier ones.
						read = sp.Read(buf, buf.Length - d, d);
						d -= read;
						len += read;
					}
					while (d > 0);

					s.Write (buf);
					s.Flush ();
				}
				while (len < length);
				Disconnect();
			}
			catch (Exception ex)
			{
				Disconnect();
				return "Error Reading! " + ex.Message;
			}

			return s.ToString();
		}

        #endregion

        #region Miscellaneous Methods
		void Connect()
		{
			try
			{
				// Only one open port per instance; a second Connect lands in the catch below,
				// leaving sp null and _Connected false.
				if (sp != null)
					throw new Exception ("Serial port already connected!");

				sp = new SerialPort("COM" + _COMPort.ToString(), 2400, Parity.None, 8, StopBits.One);
				// The 100 ms timeouts are the default for every exchange; the write path raises
				// the read timeout for one reply only.
				sp.ReadTimeout = 100;
				sp.WriteTimeout = 100;
				sp.Open();
				_Connected = true;
			}
			catch (Exception ex)
			{
				Console.WriteLine("Error in Connect: " + ex.Message);
				_Connected = false;
				sp = null;
			}

		}


        void Disconnect()
        {
			// Closing is skipped when not connected, so calling this twice does nothing.
			if (_Connected)
			{
				try 
				{
					if(sp.IsOpen)
					{
						sp.Close();
						_Connected = false;
					}
				} 
				catch (Exception ex)
				{ 
					Console.WriteLine("Error in Disconnect: " + ex.Message);
					_Connected = false;
				}
				sp.Dispose();
				sp = null;
			}
        }
        #endregion

		private class AutoCalCommands
		{
			public AutoCalCommands()
			{
			}

			public static string GetFirmwareVersion = "READ_FW_VERS?\n";
			public static string GetAutoCalBits = "O?\n";
			public static string SetAutoCalBits = "O";
			public static string WriteAutoCalData = "WRITE_AUTOCAL\n";
			public static string ReadAutoCalData = "READ_AUTOCAL?\n";
		}

    } // End class

}
