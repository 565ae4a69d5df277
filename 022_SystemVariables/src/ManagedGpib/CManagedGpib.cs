using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using SystemVariables;

namespace ManagedGpib
{
    /// <summary>
    /// Joins the GUI (SolriFen's CSManagedGpib) to the remote-command side. It holds the GPIB
    /// address, the TCP port and the parser language, serves the instrument's TCP command port and
    /// runs each command on the system control the way the system-variable functions do
    /// (SYSVars.svs_setSTARTFREQ ...: channel n is ChannelCollection[n-1], 0 the active one),
    /// with the system variables' error queue (svs_error_queue).
    /// The status byte, the standard event register and the SCPI event registers follow the
    /// native parser's register code (026 Torbelio: baqb/baqc, bapt, baqm, baqg, baph).
    /// The GPIB bus itself is a device and is not served here; its address is only held.
    /// </summary>
    public class CManagedGpib
    {
        // Status byte bits (026 baqg/bapt): error queue not empty, standard event summary.
        private const byte STB_ERROR = 8;
        private const byte STB_ESB = 32;
        // Standard event register bits (IEEE 488.2).
        private const byte ESR_OPC = 1;
        private const byte ESR_DEVICE_ERROR = 8;
        private const byte ESR_EXECUTION_ERROR = 16;
        private const byte ESR_COMMAND_ERROR = 32;
        private const byte ESR_USER_REQUEST = 64;
        // Parser languages whose register handling the native routines switch on (offset 12592).
        private const int LANG_NATIVE = 1;

        private ISystemControl mts;
        private svs_error_queue errorQueue = new svs_error_queue();
        private readonly object parserLock = new object();

        private int gpibAddress;
        private int tcpPort;
        private int language = LANG_NATIVE;

        private byte statusByte;
        private byte eventRegister;
        private readonly ScpiRegister limitRegister = new ScpiRegister();
        private readonly ScpiRegister questionableRegister = new ScpiRegister();

        private TcpListener listener;

        /// <summary>
        /// Takes the address, port and language from the system control and starts serving the
        /// TCP command port.
        /// </summary>
        public void InitGpib(ISystemControl MTSystem)
        {
            mts = MTSystem;
            gpibAddress = MTSystem.GpibSetup.SystemGPIBAddress;
            language = (int)MTSystem.GpibSetup.Language;
            tcpPort = MTSystem.NetworkSetup.TcpPort;
            StartListening();
        }

        public void ChangeGPIBAddress(int newaddress)
        {
            gpibAddress = newaddress;
        }

        /// <summary>
        /// Moves the command port. The same port keeps the listener as it is. A port that another
        /// program holds is refused: the old port is served again and reported back to the setup.
        /// </summary>
        public void ChangeIPPort(int newport)
        {
            if (newport != tcpPort || listener == null)
            {
                int oldport = tcpPort;
                tcpPort = newport;
                StopListening();
                try
                {
                    StartListening();
                }
                catch (SocketException)
                {
                    tcpPort = oldport;
                    StartListening();
                    UpdateTCPPort();
                }
            }
        }

        /// <summary>
        /// Reports the port being served back to the network setup, which tells its listeners
        /// (the connectivity menu) through TCPPortChangedEvent.
        /// </summary>
        public void UpdateTCPPort()
        {
            mts.NetworkSetup.TcpPort = tcpPort;
        }

        public void NewGPIBLanguage(int newlanguage)
        {
            language = newlanguage;
        }

        /// <summary>
        /// Failed channels as a bit mask (bit n = channel n). As baph, the mask goes to the limit
        /// register; its condition follows the mask, so a pass (0) clears it.
        /// </summary>
        public void LimitsFailuresOccurred(int failedchans)
        {
            lock (parserLock)
            {
                limitRegister.Update((uint)failedchans, ~(uint)failedchans);
            }
        }

        public void RFUnlevelOccurred()
        {
            lock (parserLock)
            {
                questionableRegister.Update(ScpiRegister.UNLEVEL, 0);
            }
        }

        public void UnlockOccurred()
        {
            lock (parserLock)
            {
                questionableRegister.Update(ScpiRegister.UNLOCK, 0);
            }
        }

        /// <summary>
        /// A preset: conditions and latched events are cleared, enables and transitions stay
        /// (bapg with initall false).
        /// </summary>
        public void ResetOccurred()
        {
            lock (parserLock)
            {
                limitRegister.Clear();
                questionableRegister.Clear();
            }
        }

        /// <summary>
        /// A new service-log entry: the standard event register's device-dependent error bit.
        /// </summary>
        public void ServiceLogEntryOccurred()
        {
            lock (parserLock)
            {
                LatchEvent(ESR_DEVICE_ERROR);
            }
        }

        /// <summary>
        /// A local control was used: the standard event register's user-request bit.
        /// </summary>
        public void GoToLocalPushed()
        {
            lock (parserLock)
            {
                LatchEvent(ESR_USER_REQUEST);
            }
        }

        public void FrontPanelKeystroke(int key)
        {
            lock (parserLock)
            {
                LatchEvent(ESR_USER_REQUEST);
            }
        }

        #region TCP command port

        private void StartListening()
        {
            // The address comes from the setting RemoteListenAddress; without it only this
            // machine can connect.
            string address = ConfigurationManager.AppSettings["RemoteListenAddress"];
            IPAddress ip = string.IsNullOrEmpty(address) ? IPAddress.Loopback : IPAddress.Parse(address);
            listener = new TcpListener(ip, tcpPort);
            listener.Start();
            TcpListener current = listener;
            Thread acceptThread = new Thread(() => AcceptClients(current));
            acceptThread.IsBackground = true;
            acceptThread.Name = "GPIB TCP port " + tcpPort;
            acceptThread.Start();
        }

        private void StopListening()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
        }

        private void AcceptClients(TcpListener server)
        {
            try
            {
                while (true)
                {
                    TcpClient client = server.AcceptTcpClient();
                    Thread session = new Thread(() => ServeClient(client));
                    session.IsBackground = true;
                    session.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped (port change).
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
                // Stopped before this thread first accepted ("Not listening").
            }
        }

        /// <summary>
        /// One program message a line; its commands are separated by ';'. Query answers of one
        /// message go back on one line, separated by ';'.
        /// </summary>
        private void ServeClient(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII))
            {
                writer.NewLine = "\n";
                writer.AutoFlush = true;
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string reply = Execute(line);
                        if (reply.Length > 0)
                        {
                            writer.WriteLine(reply);
                        }
                    }
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        #endregion

        #region Parser

        /// <summary>
        /// Runs one program message and returns its query answers ("" when there are none).
        /// </summary>
        private string Execute(string message)
        {
            StringBuilder answers = new StringBuilder();
            lock (parserLock)
            {
                foreach (string part in message.Split(';'))
                {
                    string command = part.Trim();
                    if (command.Length == 0)
                    {
                        continue;
                    }
                    string answer = ExecuteCommand(command);
                    if (answer != null)
                    {
                        if (answers.Length > 0)
                        {
                            answers.Append(';');
                        }
                        answers.Append(answer);
                    }
                }
            }
            return answers.ToString();
        }

        private string ExecuteCommand(string command)
        {
            int space = command.IndexOfAny(new char[] { ' ', '\t' });
            string header = (space < 0 ? command : command.Substring(0, space)).ToUpperInvariant();
            string argument = space < 0 ? "" : command.Substring(space + 1).Trim();
            bool query = header.EndsWith("?", StringComparison.Ordinal);
            if (query)
            {
                header = header.Substring(0, header.Length - 1);
            }

            if (header.StartsWith("*", StringComparison.Ordinal))
            {
                return CommonCommand(header, query);
            }
            string[] nodes = header.TrimStart(':').Split(':');
            int suffix;
            if (nodes.Length == 2 && Node(nodes[0], "SYSTem", out suffix) && Node(nodes[1], "ERRor", out suffix) && query)
            {
                return NextError();
            }
            int sense;
            if (language == LANG_NATIVE && nodes.Length == 3 && Node(nodes[0], "SENSe", out sense) && Node(nodes[1], "FREQuency", out suffix))
            {
                if (Node(nodes[2], "STARt", out suffix))
                {
                    return Frequency(sense, query, argument, true);
                }
                if (Node(nodes[2], "STOP", out suffix))
                {
                    return Frequency(sense, query, argument, false);
                }
            }
            QueueError("-113,\"Undefined header\"", ESR_COMMAND_ERROR);
            return null;
        }

        /// <summary>
        /// SENSe{n}:FREQuency:STARt|STOP (the STARTFREQ and STOPFREQ system variables): the
        /// linear frequency sweep of channel n (1 when it is left out).
        /// </summary>
        private string Frequency(int channel, bool query, string argument, bool start)
        {
            try
            {
                IFrequencySweep sweep = ChannelPtr(channel).CurrentApplication.LinearFrequencySweep.Frequency;
                if (query)
                {
                    double value = start ? sweep.StartFreq : sweep.StopFreq;
                    return value.ToString("E12", CultureInfo.InvariantCulture);
                }
                double hz;
                if (!ParseFrequency(argument, out hz))
                {
                    QueueError("-104,\"Data type error\"", ESR_COMMAND_ERROR);
                    return null;
                }
                if (start)
                {
                    sweep.StartFreq = hz;
                }
                else
                {
                    sweep.StopFreq = hz;
                }
            }
            catch (Exception e)
            {
                QueueError("-200,\"Execution error;" + e.Message.Replace("\"", "'") + "\"", ESR_EXECUTION_ERROR);
            }
            return null;
        }

        /// <summary>
        /// As SYSVars.svs_channelptr: channels count from 1, 0 is the active channel.
        /// </summary>
        private IChannel ChannelPtr(int channel)
        {
            if ((channel > mts.ChannelCollection.NumOfDisplayChannels) || channel < 0)
            {
                throw (new System.Exception("SVS:Invalid Channel"));
            }
            if (--channel == -1)
            {
                channel = (int)mts.ChannelCollection.ActiveChannelNumber;
            }
            return mts.ChannelCollection[channel];
        }

        private string CommonCommand(string header, bool query)
        {
            switch (header)
            {
                case "*CLS":
                    errorQueue.clear_queue();
                    eventRegister = 0;
                    ClearStatusBits(STB_ERROR | STB_ESB);
                    return null;
                case "*ESR":
                    if (query)
                    {
                        byte esr = eventRegister;
                        eventRegister = 0;
                        ClearStatusBits(STB_ESB);
                        return esr.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                case "*STB":
                    if (query)
                    {
                        return statusByte.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                case "*OPC":
                    if (query)
                    {
                        return "1";
                    }
                    LatchEvent(ESR_OPC);
                    return null;
            }
            QueueError("-113,\"Undefined header\"", ESR_COMMAND_ERROR);
            return null;
        }

        /// <summary>
        /// True when node is the mnemonic in its long or short form (the capitals), with an
        /// optional numeric suffix (1 when absent, -1 when it is out of range, which no channel
        /// accepts).
        /// </summary>
        private static bool Node(string node, string mnemonic, out int suffix)
        {
            int end = node.Length;
            while (end > 0 && char.IsDigit(node[end - 1]))
            {
                end--;
            }
            suffix = 1;
            if (end < node.Length && !int.TryParse(node.Substring(end), NumberStyles.None, CultureInfo.InvariantCulture, out suffix))
            {
                suffix = -1;
            }
            string name = node.Substring(0, end);
            StringBuilder shortForm = new StringBuilder();
            foreach (char c in mnemonic)
            {
                if (char.IsUpper(c))
                {
                    shortForm.Append(c);
                }
            }
            return name == mnemonic.ToUpperInvariant() || name == shortForm.ToString();
        }

        private static bool ParseFrequency(string argument, out double hz)
        {
            string text = argument.ToUpperInvariant();
            double scale = 1;
            string[] units = { "GHZ", "MHZ", "KHZ", "HZ" };
            double[] scales = { 1e9, 1e6, 1e3, 1 };
            for (int i = 0; i < units.Length; i++)
            {
                if (text.EndsWith(units[i], StringComparison.Ordinal))
                {
                    text = text.Substring(0, text.Length - units[i].Length).Trim();
                    scale = scales[i];
                    break;
                }
            }
            bool ok = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out hz);
            hz *= scale;
            return ok;
        }

        #endregion

        #region Error queue and status registers

        /// <summary>
        /// The handlers' answer to a bad command: the message goes to the error queue
        /// (svs_setERRQUEUEMSG), the standard event bit is latched and the status byte shows a
        /// waiting error.
        /// </summary>
        private void QueueError(string message, byte eventBit)
        {
            errorQueue.add_message(message);
            LatchEvent(eventBit);
            SetStatusBits(STB_ERROR);
        }

        private string NextError()
        {
            string message = errorQueue.get_message();
            if (errorQueue.error_count() == 0)
            {
                ClearStatusBits(STB_ERROR);
            }
            return message;
        }

        /// <summary>
        /// As bapt: latches the bits in the standard event register and raises its summary in the
        /// status byte.
        /// </summary>
        private void LatchEvent(byte bits)
        {
            eventRegister |= bits;
            SetStatusBits(STB_ESB);
        }

        /// <summary>
        /// As baqb/baqc: bit 0x40 (request for service) is never stored in the status byte.
        /// </summary>
        private void SetStatusBits(byte bits)
        {
            statusByte = (byte)((statusByte | bits) & 0xBF);
        }

        private void ClearStatusBits(byte bits)
        {
            statusByte = (byte)(statusByte & ~bits & 0xBF);
        }

        /// <summary>
        /// An SCPI register as the native SCPI_REG (+0 condition, +4 and +8 transition filters,
        /// +12 events; its +16 enable has no command here); all start at 0 (bapg with initall).
        /// </summary>
        private class ScpiRegister
        {
            public const uint UNLEVEL = 1;
            public const uint UNLOCK = 4;

            public uint Condition;
            public uint FilterWhenClear;
            public uint FilterWhenSet;
            public uint Event;

            /// <summary>
            /// As baqm: set bits are ORed into the condition, then clear bits removed (a bit in
            /// both ends up clear); the filters then latch events for the bits now clear and now
            /// set, ORed into the events, which only a read or a clear takes away.
            /// </summary>
            public void Update(uint setbits, uint clearbits)
            {
                Condition = (Condition | setbits) & ~clearbits;
                Event |= (FilterWhenClear & ~Condition) | (FilterWhenSet & Condition);
            }

            public void Clear()
            {
                Condition = 0;
                Event = 0;
            }
        }

        #endregion
    }
}
