using System;
using System.Text;
using System.Threading;

/// <summary>
/// 
/// Purpose: After determining which com ports are available on the system,
/// call sendSwitchCommand to open the specified port, and send the report
/// sequence.  If errors are detected, an exception is thrown and a 
/// status byte is set.  If no errors are detected, no exceptions are thrown.  
/// 
/// Various commands are sent ("s", "o1", "2", "3", "4", etc) to establish
/// the switch state.
/// </summary>

namespace AC_SerialIO
{
    public class AutoCalSwitches
    {
        private AutoCalSerialPort acsp = null;
        String comport;
        Exception exx;
        byte handshake;
        int goodshake;
        /// <summary>
        /// Pause in ms after each successful switch command and after sending the reset.
        /// </summary>
        readonly int sleeptime = 350;
        int switchtype = -1;
        /// <summary>
        /// A reply byte equal to this value marks the command as rejected.
        /// </summary>
        readonly byte badshake = 7;

        public AutoCalSwitches()
        {
            // Default port name used until ComPort is set; the name is passed unchanged to
            // AutoCalSerialPort.
            comport = "COM2:";
        }

        public string ComPort 
        {
            set 
            {
                comport = value;
            }
            get 
            {
                return comport;
            }
        }

        /// <summary>
        /// Set the switch state to short_switch part 1
        /// Defined as: so1o2o3o4
        /// </summary>
        public void ACconnectShortShort()
        {
            // Each ACconnect method opens and closes the port itself and throws when the command
            // fails after all retries; the cause is kept only in exx.
            if (!sendSwitchCommand("so1o2o3o4"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to open_switch part 1
        /// Defined as: so2o3o4
        /// </summary>
        public void ACconnectOpenShort()
        {
            if(!sendSwitchCommand("so2o3o4"))
                throw(new Exception("Switch Connection Error in AutoCal."));
        }
        /// <summary>
        /// Set the switch state to short_switch part 2
        /// Defined as: so1o2o4
        /// </summary>
        public void ACconnectShortOpen()
        {
            if (!sendSwitchCommand("so1o2o4"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to load_1_switch_terminal part 1
        /// Defined as: so3o4
        /// </summary>
        public void ACconnectLoad1Short()
        {
            if (!sendSwitchCommand("so3o4"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to load_1_terminal_switch part 2
        /// Defined as: so1o4
        /// </summary>
        public void ACconnectShortLoad1()
        {
            if (!sendSwitchCommand("so1o4"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }
 
        /// <summary>
        /// Set the switch state to Load2Short_switches_terminal part 1
        /// Defined as: so2o3
        /// </summary>
        public void ACconnectLoad2Short()
        {
            if (!sendSwitchCommand("so2o3"))
                throw(new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to Load2Short_terminal_switches part 2
        /// Defined as: so1o2
        /// </summary>
        public void ACconnectShortLoad2()
        {
            if (!sendSwitchCommand("so1o2"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to Load3Short_switch_terminal part 1
        /// Defined as: so3
        /// </summary>
        public void ACconnectLoad3Short()
        {
            if(!sendSwitchCommand("so3"))
                throw(new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to Load3_terminal-Short_switch part 2
        /// Defined as so1
        /// </summary>
        public void ACconnectShortLoad3()
        {
            if (!sendSwitchCommand("so1"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to ThruTerminal1_terminal_open_switch part 1
        /// Defined as: so2o4
        /// </summary>
        public void ACconnectThru1()
        {
            if(!sendSwitchCommand("so2o4"))
                throw(new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to ThruTerminal2_switch part 2
        /// Defined as so4
        /// </summary>
        public void ACconnectThru2()
        {
            if (!sendSwitchCommand("so4"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to ThruTerminal3_open_switch part 3
        /// Defined as: so2
        /// </summary>
        public void ACconnectThru3()
        {
            if(!sendSwitchCommand("so2"))
                throw(new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to ThruTerminal4_terminal part 4
        /// Defined as: s
        /// </summary>
        public void ACconnectThru4()
        {
            if (!sendSwitchCommand("s"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to connect lightning port to the through terminal
        /// Defined as so1
        /// </summary>
        public void ACconnectLightningThru()
        {
            // Uses the same command as ACconnectShortLoad3; the unit state alone decides which
            // path it selects.
            if (!sendSwitchCommand("so1"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to connect lightning port to the open terminal
        /// Defined as: so2
        /// </summary>
        public void ACconnectLightningOpen()
        {
            if (!sendSwitchCommand("so2"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to connect lightning terminal to the Short terminal
        /// Defined as: so3
        /// </summary>
        public void ACconnectLightningShort()
        {
            if (!sendSwitchCommand("so3"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to connect lightning terminal to the Load terminal
        /// Defined as: so4
        /// </summary>
        public void ACconnectLightningLoad()
        {
            if (!sendSwitchCommand("so4"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// Set the switch state to connect DUT's thru path to Lightning terminal via internal assurance thru path part 1
        /// Defined as: so5o6
        /// </summary>
        public void ACconnectLightningAssurance()
        {
            if (!sendSwitchCommand("so5o6"))
                throw (new Exception("Switch Connection Error in AutoCal."));
        }

        /// <summary>
        /// This function send a command string to the  switch driver.
        /// The Autocal port and the port baud rate are fixed with 
        /// the value stored in the private local variables.
        /// 
        /// The port is opened, the command is sent one byte at a time
        /// (retried up to 16 times), and the port is closed afterwards.
        /// </summary>
        /// <returns>True if status OK, otherwise, False</returns>
        private bool sendSwitchCommand(String cmd)
        {
            bool status = false;
            int len = cmd.Length;
            int tries = 0;
            int i = 0;

            status = SerialOpen();
            if (status == true)
                
            {
                tries = 0;
                status = false;
                // Up to 16 passes over the whole command; a pass stops at the first byte that
                // fails, and the next pass starts again from the first character, so bytes that
                // already went through in a failed pass are sent again.
                while (tries < 16 && status == false)
                {
                  i = 0;
                  status = true;
                  // Each byte must be acknowledged by one character read back before the next byte
                  // is sent; a write error, a read error or an acknowledgement equal to badshake
                  // ends the pass.
                  while (i < len && status != false)
                  {
                    status = sendSerialByte((byte)cmd[i]);
                    if(status)
                        Thread.Sleep(2);
                    ++i;
                  }
                  ++tries;
                }
            }
            // The port is closed on every path, including when SerialOpen failed, so each switch
            // command owns the port only for its own duration.
            SerialClose();
            if (status)
            {
                // The pause after a successful command gives the unit time to settle before the
                // caller acts on the new switch state; a failed command returns at once.
                Thread.Sleep(sleeptime);
            }
            return status;
        }
        /// <summary>
        /// This method will open the serial port used by Autocal
        /// for controlling the switches.  It is an autonomous method
        /// that can be called for any serial communication and no assumptions
        /// are made about the connection state.
        /// </summary>
        /// <returns>status true: no error; false: error detected</returns>
        public bool SerialOpen()
        {
            bool status = true;
            // Any port still held from an earlier call is released first, so acsp is always null
            // here and a fresh port is created on every open.
            SerialClose();
            if (acsp == null)
            {
                status = false;
                try
                {
                    acsp = new AutoCalSerialPort(ComPort);
                    acsp.Open();
                    if (acsp.IsOpen)
                        status = true;
                }
                catch (Exception ex)
                {
                    status = false;
                    // Errors are recorded in exx instead of being rethrown; callers see only the
                    // false return.
                    exx = ex;
                }
                finally
                {
                    // A port that was constructed but did not open is released so acsp is never
                    // left pointing at a closed port.
                    if (!status)
                        SerialClose();
                }
            }
            return status;
        }

        /// <summary>
        /// This method closes the system.  It is autonomous
        /// and ties no strings to a state machine.
        /// </summary>
        public void SerialClose()
        {
            if (acsp != null)
            {
                acsp.Close();
                acsp = null;
            }
        }

        /// <summary>
        /// This method sends a single byte
        /// </summary>
        /// <returns>status true: if no error, else false</returns>
        private bool sendSerialByte(Byte nb)
        {
            bool status = false;
            // Only the first element is written; the second is never used.
            char[] b = new char[2];
            b[0] = (char)nb;
            try
            {
                // Called only after SerialOpen succeeded; acsp is null otherwise.
                acsp.Write(b, 0, 1);
                status = true;
            }
            catch (Exception ex)
            {
                status = false;
                exx = ex;
            }
            finally
            {
                if (status)
                {
                    try
                    {
                        // The unit answers each byte with one character, which becomes the
                        // handshake value; if the read fails, handshake keeps the byte that was
                        // sent.
                        nb = (byte)acsp.ReadChar();
                    }
                    catch (Exception ex)
                    {
                        status = false;
                        exx = ex;
                    }
                    finally
                    {
                        handshake = nb;
                        // A reply equal to badshake counts as a failure even though the write and
                        // read both succeeded.
                        if (handshake == badshake)
                            status = false;
                    }
                }

            }
            return status;
        }

        /// <summary>
        /// This will send a command 
        /// to the switch driver.
        /// </summary>
        /// <param name="cmd">command sequence</param>
        /// <returns>status true no error, false the send failed</returns>
        private bool sendSerialCommand(String cmd)
        {
            bool status = false;
            int len = cmd.Length;
            int i = 0;
            i = 0;
            status = true;
            while (i < len && status != false)
            {
                status = sendSerialByte((byte)cmd[i]);
                ++i;
            }
            return status;
        }

        /// <summary>
        /// Reads up to count characters from the open port. On a read error the partial data is
        /// dropped and an empty string is returned with status false; count of zero or less returns
        /// an empty string with status true.
        /// </summary>
        private string readSerialString(int count, ref bool status)
        {
            status = true;
            int i = 0;
            Byte nb = 0;
            byte[] inbyte = new byte[count];
            string str = "";
            if (count > 0)
            {
                try
                {
                    i = 0;
                    while (i < count && status != false)
                    {
                        nb = (byte)(acsp.ReadChar());
                        inbyte[i++] = nb;
                    }
                }
                catch (Exception ex)
                {
                    status = false;
                    exx = ex;
                }
                finally
                {
                    if (i > 0)
                    {
                        if (status)
                            str = System.Text.Encoding.ASCII.GetString(inbyte).Substring(0, i);
                    }
                }
            }
            return str;
        }
        /// <summary>
        /// The sendResetCommand sends the "ESC" reset command the switch driver port.
        /// It is  autonomous function which opens the driver port, sends the reset command
        /// and then closes the attached port.  
        /// </summary>
        /// <returns>status true if no errors; false if port could not be opened or send fails</returns>
        public bool sendResetCommand()
        {
            Byte nb = 0;
            bool status = false;
            Char[] b = new Char[2];
            // Character 27 is the ESC reset command.
            b[0] = (char)27;
            status = SerialOpen();
            if (status)
            {
                status = false;
                try
                {
                    acsp.Write(b, 0, 1);
                    status = true;
                }
                catch (Exception ex)
                {
                    status = false;
                    exx = ex;
                }
                finally
                {
                    if (status)
                    {
                        // The unit gets sleeptime ms to process the reset before its single
                        // acknowledgement character is read.
                        Thread.Sleep(sleeptime);
                        try
                        {
                            nb = (byte)acsp.ReadChar();
                        }
                        catch (Exception ex)
                        {
                            status = false;
                            exx = ex;
                        }
                        finally
                        {
                            // As in sendSerialByte, a failed read leaves handshake at 0 from nb's
                            // initial value.
                            handshake = nb;
                            if (handshake == badshake)
                                status = false;
                        }
                    }
                }
            }
            SerialClose();
            return status;
        }
        /// <summary>
        /// This function returns the switch driver handshake value.
        /// Any invalid state results in a BAD_SWITCH_HANDSHAKE return
        /// value which is zero.  Any compatible handshake code results
        /// in the "handshake" byte value which has not bit shifting.
        /// The user should check for a zero value prior to brint.
        /// </summary>
        public int getHandShake()
        {
            bool status;
            int count = 0;
            string str = "";
            status = SerialOpen();
            if (status)
            {
                count = 0;
                status = false;
                // count rises when sending 't' fails and when the reply character after it
                // cannot be read, so at most 16 tries are made.
                while (count < 16 && status == false)
                {
                    status = sendSerialByte((byte)'t');
                    if (status)
                    {
                        str = readSerialString(1, ref status);
                        if (status)
                        {
                            // The acknowledgement of 't' is the handshake code and the next
                            // character is the switch type, stored as its character code; for
                            // example a reply character '5' gives switchtype 53.
                            goodshake = handshake;
                            switchtype = (int)str[0];
                        }
                        else
                            count++;
                    }
                    else
                        count++;
                }
            }
            SerialClose();
            // On any failure both cached values are reset, so callers get 0 for the handshake and
            // -1 for the switch type.
            if (!status)
            {
                goodshake = 0;
                switchtype = -1;
            }
            // goodshake is also set by getSwitchType and getSerialNumber, so it may reflect those
            // queries.
            return goodshake;
        }
        /// <summary>
        /// This function returns a switch type broken down
        /// by bit value.
        /// </summary>
        public int getSwitchType()
        {
            bool status;
            int count = 0;
            String str = "";
            status = SerialOpen();
            if (status)
            {
                count = 0;
                status = false;
                // The same retry rule applies as in getHandShake: failed sends and failed reads
                // use up the 16 tries.
                while (count < 16 && status == false)
                {
                    status = sendSerialByte((byte)'t');
                    if (status)
                    {
                        str = readSerialString(1, ref status);
                        if (status)
                        {
                            goodshake = handshake;
                            switchtype = (int)str[0];
                        }
                        else
                            count++;
                    }
                    else
                        count++;
                }
            }
            SerialClose();
            if (!status)
            {
                goodshake = 0;
                switchtype = -1;
            }
            // Returns -1 when the port cannot be opened or the query fails.
            return switchtype;
        }

        /// <summary>
        /// Sends '#' and reads an eight-character serial number. Returns an empty string on any
        /// failure.
        /// </summary>
        public string getSerialNumber()
        {
            bool status;
            int count = 0;
            String str = "";
            status = SerialOpen();
            if (status)
            {
                count = 0;
                status = false;
                while (count < 16 && status == false)
                {
                    status = sendSerialByte((byte)'#');
                    if (status)
                    {
                        // Exactly eight characters are expected; a read error on any of them
                        // discards the whole string.
                        str = readSerialString(8, ref status);
                        if (status)
                        {
                            goodshake = handshake;
                            // The first serial character is stored in switchtype, overwriting any
                            // value set by getSwitchType or getHandShake.
                            switchtype = (int)str[0];
                        }
                        else
                            count++;
                    }
                    else
                        count++;
                }
            }
            SerialClose();
            if (!status)
            {
                str = "";
            }
            return str;
        }
    }
}
