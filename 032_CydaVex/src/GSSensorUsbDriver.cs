/*
 * Presents a line-oriented text command set (such as "FREQ 35" or "PWR?") to its callers and
 * carries each command out as one or more instrument commands over a TCP socket to a fixed local
 * port. Open connects, checks the identity reply, and loads the peak count and power mode.
 * WriteLine then splits a line into a command word and parameters and dispatches it through
 * commandHandlers. Each handler writes to the socket, reads and checks the replies, and queues
 * exactly one result string, which ReadLine hands back. Open must succeed before any WriteLine,
 * and ReadLine should follow each WriteLine so that replies stay paired with their commands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;

namespace CydaVex
{
    /// <summary>
    /// Handlers return true when they reject their arguments themselves, for example a wrong
    /// parameter count, and in most cases return false when a socket write or read fails. The text
    /// the caller sees is always the queued entry, not the return value.
    /// </summary>
    public class GSSensorUsbDriver : ISensorDriver
    {
        static class AcqMode
        {
            public static string Low = "0";
            public static string High = "1";
        };

        static class ResSetting
        {
            public static string High = "10000";
            public static string Med = "300000";
            public static string Low = "3000000";
        };

        static string[] ResArgs = new string[] { "HIGH", "MED", "LOW" };
        static string[] AcqArgs = new string[] { "LOW", "HIGH" };

        /// <summary>
        /// Strings queued for the caller. OK and ERR report checked commands, BAD CMD reports an
        /// unregistered command word, and the last two take the place of a power reading that did
        /// not parse as a number (see queryHandler_PWR).
        /// </summary>
        static class Response
        {
            public static string OK = "OK";
            public static string ERR = "ERR";
            public static string BAD_CMD = "BAD CMD";
            public static string PWR_ERR = "e-99.9";
            public static string INF_ERR = "-120";
        };

        /// <summary>
        /// Instrument command words written to the socket. A trailing "?" marks a query that is
        /// answered with one reply line, and genericQueryHandler appends it when it is missing.
        /// </summary>
        const string cmd_chpStat = "CHP:STAT";
        const string cmd_freqCent = "FREQ:CENT";
        const string cmd_freqChwidth = "FREQ:CHW";
        const string cmd_resolution = "RES";
        const string cmd_acquisition = "ACQ:MODE";
        const string cmd_avgStat = "AVER:STAT";
        const string cmd_avgCount = "AVER:COUN";
        const string cmd_fetcCwmax = "FETC:CWM?";
        const string cmd_fetcChp = "FETC:POW?";
        const string cmd_idn = "*IDN?";
        const string cmd_initImm = "INIT:IMM";
        const string cmd_initCont = "INIT:CONT";
        const string cmd_systPres = "SYST:PRES";
        const string cmd_rfGainStat = "POW:RF:GAIN:STAT";
        const string cmd_calcCwmaxThrStat = "CALC:CWM:THR:STAT";
        const string cmd_calcCwmaxThr = "CALC:CWM:THR";
        const string cmd_calcCwmaxCount = "CALC:CWM:COUN";
        const string cmd_calZero = "CAL:ZERO";
        const string cmd_debSystTemp = "DEB:SYST:TEMP?";
        const string cmd_opComplete = "*OPC?";
        const string cmd_confChp = "CONF:CHP";
        const string cmd_powRel = "POW:REL";
        const string cmd_debVers = "DEB:VERS";
        const string cmd_errorStatus = "*ESR?";
        const string cmd_systErr = "SYST:ERR?";

        /// <summary>
        /// Reported by STATUS?. Only the error drain in queryHandler_PWR assigns it and nothing
        /// sets it back to 0, so once set it is kept for the life of the driver object.
        /// </summary>
        private ushort lastError = 0;

        /// <summary>
        /// Close swaps in a new TcpClient. The stream is taken from the client in Open and is used
        /// by every socket read and write, so those helpers need Open to have reached GetStream.
        /// </summary>
        private TcpClient client;
        private NetworkStream stream;

        /// <summary>
        /// Maps the caller's command word, matched exactly and case-sensitively, to the handler
        /// that gets that word and the trimmed parameter list.
        /// </summary>
        private Dictionary<string, Func<string, string[], bool>> commandHandlers;
        /// <summary>
        /// Replies waiting for ReadLine. Every WriteLine path adds exactly one entry, either from a
        /// handler or as BAD CMD.
        /// </summary>
        private Queue<string> responseQ;
        private StringBuilder incompleteCommand;

        private enum PowerMode { Peak, Channel }
        /// <summary>
        /// Chooses how PWR? fetches a reading: Peak takes one field from the FETC:CWM? reply,
        /// Channel takes the whole FETC:POW? reply. Open sets it from CHP:STAT?, PWRMODE sets it,
        /// and RST sets it to Channel.
        /// </summary>
        private PowerMode powerMode;

        /// <summary>
        /// peakCount follows what the device currently holds. PWR? lowers it to 1 and PEAKS?
        /// restores savedPeakCount, and each handler sends the change only when the two values
        /// differ.
        /// </summary>
        private int peakCount = 1;                // number of peaks to read in FETC:CWM? -- initially 1 peak (default)
        private int savedPeakCount = 1;           // number of peaks as set by CALC:CWM:COUN
        /// <summary>
        /// Shared zero-length parameter list passed to the generic handlers so that they send the
        /// bare command. Nothing writes into it.
        /// </summary>
        private string[] emptyStringList = new string[] { };

        private Dictionary<string, Dictionary<string, string>>
            rbwVbwRelationMap;

        /// <summary>
        /// Does no I/O: the client stays unconnected until Open. Dictionary.Add throws on a
        /// repeated key, so each command word can be registered only once.
        /// </summary>
        public GSSensorUsbDriver()
        {
            client = new TcpClient();

            incompleteCommand = new StringBuilder();
            responseQ = new Queue<string>();

            commandHandlers = new Dictionary<string, Func<string, string[], bool>>();
            // Both "*IDN?" and "IDN?" are registered. The starred form returns the device's
            // identity reply unchanged, while the plain form rewrites its fourth field.
            commandHandlers.Add(cmd_idn, queryHandler_starIDN);
            commandHandlers.Add("IDN?", queryHandler_IDN);
            commandHandlers.Add("AVGCNT", commandHandler_AVGCNT);
            commandHandlers.Add("AVGCNT?", queryHandler_AVGCNT);
            commandHandlers.Add("AVGRST", commandHandler_AVGRST);
            commandHandlers.Add("FREQ", commandHandler_FREQ);
            commandHandlers.Add("FREQ?", queryHandler_FREQ);
            commandHandlers.Add("PWR?", queryHandler_PWR);
            commandHandlers.Add("TMP?", queryHandler_TMP);
            commandHandlers.Add("RST", commandHandler_RST);
            commandHandlers.Add("TRGIMM", commandHandler_TRGIMM);
            commandHandlers.Add("CHOLD", commandHandler_CHOLD);
            commandHandlers.Add("CHOLD?", queryHandler_CHOLD);
            commandHandlers.Add("PWRMODE", commandHandler_PWRMODE);
            commandHandlers.Add("PWRMODE?", queryHandler_PWRMODE);
            commandHandlers.Add("SPAN", commandHandler_SPAN);
            commandHandlers.Add("SPAN?", queryHandler_SPAN);
            commandHandlers.Add("ACQMODE", commandHandler_ACQMODE);
            commandHandlers.Add("ACQMODE?", queryHandler_ACQMODE);
            // The key here is the text of cmd_resolution, so a caller line starting "RES" reaches
            // commandHandler_RES, and "RES?" is a separate key.
            commandHandlers.Add(cmd_resolution, commandHandler_RES);
            commandHandlers.Add("RES?", queryHandler_RES);
            commandHandlers.Add("AMP", commandHandler_AMP);
            commandHandlers.Add("AMP?", queryHandler_AMP);
            commandHandlers.Add("THRESHSTATE", commandHandler_THRESHSTATE);
            commandHandlers.Add("THRESHSTATE?", queryHandler_THRESHSTATE);
            commandHandlers.Add("THRESH", commandHandler_THRESH);
            commandHandlers.Add("THRESH?", queryHandler_THRESH);
            commandHandlers.Add("PEAKS?", queryHandler_PEAKS);
            commandHandlers.Add("PEAKCNT", commandHandler_PEAKCNT);
            commandHandlers.Add("PEAKCNT?", queryHandler_PEAKCNT);
            commandHandlers.Add("CWREL", commandHandler_CWREL);
            commandHandlers.Add("CWREL?", queryHandler_CWREL);
            commandHandlers.Add("ZERO", commandHandler_ZERO);
            commandHandlers.Add("ZERO?", queryHandler_ZERO);

            commandHandlers.Add("IDNFPGA?", queryHandler_IDNFPGA);
            commandHandlers.Add("STATUS?", queryHandler_STATUS);

            rbwVbwRelationMap = new Dictionary<string, Dictionary<string, string>>();

            Dictionary<string, string> tempDict = new Dictionary<string, string>();
            tempDict.Add(ResSetting.High, "1000");
            tempDict.Add(ResSetting.Med, "30000");
            tempDict.Add(ResSetting.Low, "300000");

            rbwVbwRelationMap.Add(AcqMode.Low, tempDict);

            tempDict.Clear();
            tempDict.Add(ResSetting.High, "10000");
            tempDict.Add(ResSetting.Med, "300000");
            tempDict.Add(ResSetting.Low, "3000000");

            rbwVbwRelationMap.Add(AcqMode.High, tempDict);
        }

        void debugPrint(string msg)
        {
        }

        /// <summary>
        /// Retries Connect at once after each failure until it connects or the elapsed time reaches
        /// timeoutMilliseconds. A timeout returns false without calling Close. Success also
        /// requires a valid identity, a readable peak count and a readable CHP:STAT? reply.
        /// </summary>
        public bool Open(string devicePathName, uint timeoutMilliseconds)
        {
            debugPrint("Open()");

            Stopwatch timeout = new Stopwatch();

            timeout.Start();

            while (!client.Connected)
            {
                try
                {
                    client.Connect("localhost", 9001);
                }
                catch { }
                if (timeout.ElapsedMilliseconds >= timeoutMilliseconds)
                {
                    return false;
                }
            }

            // Disabling Nagle's algorithm sends each short command line without waiting to
            // coalesce it with later writes.
            client.NoDelay = true;
            client.Client.NoDelay = true;


            stream = client.GetStream();

            // The identity probe uses 10 ms timeouts. A slower reply makes readLineFromSocket
            // return an empty string, which fails the comma test below, so Open closes and returns
            // false. After the probe, the caller's timeout governs all later reads and writes.
            stream.ReadTimeout = 10;
            stream.WriteTimeout = 10;

            writeLineToSocket(cmd_idn);
            string temp = readLineFromSocket();

            stream.ReadTimeout = (int)timeoutMilliseconds;
            stream.WriteTimeout = (int)timeoutMilliseconds;

            // The identity reply is split on commas and its second field must equal one of the two
            // accepted model strings. For a reply "X,M,S,V", M is tested. A reply without a comma
            // or with another model closes the connection.
            if (temp.Contains(","))
            {
                string modelNumber = temp.Split(',')[1];

                if (modelNumber == "MA24507A" || modelNumber == "MA24510A")
                {
                    // The device's current peak count seeds both counters, so that PWR? and PEAKS?
                    // know whether a count change must be sent. A non-numeric reply fails Open.
                    writeLineToSocket("CALC:CWM:COUN?");
                    temp = readLineFromSocket();

                    bool success = int.TryParse(temp, out peakCount);

                    if(success)
                    {
                        savedPeakCount = peakCount;
                    }
                    else
                    {
                        Close();
                        return false;
                    }

                    writeLineToSocket("CHP:STAT?");
                    temp = readLineFromSocket();

                    // The test for "0" comes before the test for "1", so a reply that contains
                    // both digits selects Peak.
                    if (temp.Contains("0"))
                    {
                        powerMode = PowerMode.Peak;
                        return true;
                    }
                    else if (temp.Contains("1"))
                    {
                        powerMode = PowerMode.Channel;
                        return true;
                    }
                    else
                    {
                        Close();
                        return false;
                    }
                }
                else
                {
                    Close();
                    return false;
                }
            }

            Close();
            return false;
        }//end Open()

        /// <summary>
        /// When already connected, returns true with an empty list so that no second connection is
        /// attempted. Otherwise it opens a throwaway connection and, if that works, adds one fixed
        /// device path string. A failed probe leaves the list empty and still returns true.
        /// </summary>
        public bool Find(ref List<string> devicePathName)
        {
            debugPrint("Find()");

            if (client.Connected)
            {
                debugPrint("Not executing Find() because we are already connected");
                devicePathName.Clear();
                return true;
            }
            try
            {
                devicePathName.Clear();

                try
                {
                    TcpClient tempClient = new TcpClient();
                    tempClient.Connect("localhost", 9001);
                    devicePathName.Add(@"\\?\usb#vid_0b5b&pid_ff86#0000307#{761ed34a-ccfa-416b-94bb-33486db1f5d5}");
                    tempClient.Close();
                }
                catch (Exception) { }

                return true;
            }
            catch (Exception ex)
            {
                debugPrint(ex.Message);
                return false;
            }
        }//end Find()

        /// <summary>
        /// Goes around the response queue: it sends SYST:ERR? and returns the reply line directly,
        /// which is empty on timeout, I/O error or no connection.
        /// </summary>
        public string ReadSystemError()
        {
            writeLineToSocket(cmd_systErr);
            return readLineFromSocket();
        }

        /// <summary>
        /// A closed TcpClient is disposed and cannot connect again, so a fresh one is created to
        /// let a later Open or Find work.
        /// </summary>
        public void Close()
        {
            debugPrint("Close()");

            if (client.Connected)
            {
                client.Close();
            }

            client = new TcpClient();
        }//end Close()

        /// <summary>
        /// Reads 256-byte chunks until the text contains a newline, then returns the part before
        /// the first newline with surrounding whitespace trimmed. Bytes after that newline in the
        /// same reads are dropped, so callers send a query and read its one reply before sending
        /// the next query. Returns an empty string when not connected, on IOException (which
        /// includes a read timeout) or when the peer closes, and callers treat empty as failure.
        /// </summary>
        private string readLineFromSocket()
        {
            debugPrint("readLineFromSocket()");
            if (client.Connected)
            {
                byte[] recvBuf = new byte[256];

                string recvStr = string.Empty;
                while (!recvStr.Contains("\n"))
                {
                    int bytesRead;
                    try
                    {
                        bytesRead = stream.Read(recvBuf, 0, recvBuf.Length);
                    }
                    catch (System.IO.IOException e)
                    {
                        debugPrint(e.Message);

                        return string.Empty;
                    }
                    // A read of 0 bytes means the remote side closed the connection, so no newline
                    // can arrive.
                    if (bytesRead <= 0)
                    {
                        return string.Empty;
                    }
                    recvStr += Encoding.ASCII.GetString(recvBuf, 0, bytesRead);
                }

                recvStr = recvStr.Substring(0, recvStr.IndexOf('\n'));
                recvStr = recvStr.Trim();

                debugPrint("From socket: " + recvStr);

                return recvStr;
            }
            return string.Empty;
        }//end readLineSocket()

        private string readTraceFromSocket()
        {
            byte[] recvBuf = new byte[100000];

            int totalBytesRead = stream.Read(recvBuf, 0, recvBuf.Length);
            int numDataDigits = int.Parse(Encoding.ASCII.GetString(recvBuf, 1, 1));
            int totalBytesExpected = int.Parse(Encoding.ASCII.GetString(recvBuf, 2, numDataDigits));

            while (totalBytesRead < totalBytesExpected)
            {
                totalBytesRead += stream.Read(recvBuf, totalBytesRead, recvBuf.Length - totalBytesRead);
            }

            string recvStr = Encoding.ASCII.GetString(recvBuf);

            return recvStr;


        }//end readLineSocket()	

        /// <summary>
        /// Appends "\n" as the line terminator and encodes as ASCII. An IOException, such as a
        /// write timeout, returns false, and callers use that value to queue ERR.
        /// </summary>
        private bool writeLineToSocket(string sendStr)
        {
            debugPrint("writeStringToSocket()");
            byte[] dataToSend = Encoding.ASCII.GetBytes(sendStr + "\n");

            try
            {
                stream.Write(dataToSend, 0, dataToSend.Length);
            }
            catch (System.IO.IOException e)
            {
                debugPrint(e.Message);
                return false;
            }

            debugPrint("To Socket: " + sendStr);

            return true;

        }//end writeLineSocket()

        /// <summary>
        /// Queue.Dequeue throws InvalidOperationException when nothing is queued, so each ReadLine
        /// must follow a WriteLine that has not yet been read.
        /// </summary>
        public string ReadLine()
        {
            debugPrint("ReadLine()");
            return responseQ.Dequeue();
        }//end readLine()

        public string ReadString()
        {
            debugPrint("ReadString()");
            return "";
        }//end ReadString()

        public bool Write(byte[] dataToSend)
        {
            debugPrint("Write(Byte[])");
            return true;
        }//end Write(Byte[])

        public bool Write(string dataToSend)
        {
            debugPrint("Write(String)");
            return true;
        }//end Write(String)
        /// <summary>
        /// Unknown command words queue BAD CMD and still return true. Known words return the
        /// handler's own result.
        /// </summary>
        public bool WriteLine(string dataToSend)
        {
            debugPrint("WriteLine()");

            string command;
            string[] parameters;

            extractCommandAndParameters(dataToSend, out command, out parameters);

            if (commandHandlers.ContainsKey(command))
            {
                return commandHandlers[command](command, parameters);
            }

            responseQ.Enqueue(Response.BAD_CMD);

            return true;
        }//end WriteLine(String)

        public bool ReadOnePacket(uint maxTransferBytes, ref byte[] data, ref uint bytesRead)
        {
            debugPrint("ReadOnePacket()");
            return true;
        }//end ReadOnePacket

        public uint ReadPacket(ref string data)
        {
            debugPrint("ReadPacket()");
            return (uint)0;
        }//end ReadPacket

        /// <summary>
        /// Trims the line, takes the text before the first space as the command and splits the rest
        /// on commas, trimming each part. For example, " PEAKCNT  3 , 4 " gives "PEAKCNT" and
        /// ["3","4"]. "FREQ " trims to "FREQ" and gets an empty list. "AMP ," gives ["",""], which
        /// still counts as two parameters.
        /// </summary>
        private void extractCommandAndParameters(string inputStr, out string command,
            out string[] parameters)
        {

            inputStr = inputStr.Trim();

            if (inputStr.IndexOf(' ') != -1)
            {
                command = inputStr.Substring(0, inputStr.IndexOf(' ')).Trim();
                string trailStr = inputStr.Substring(inputStr.IndexOf(' ') + 1,
                    inputStr.Length - inputStr.IndexOf(' ') - 1);
                parameters = trailStr.Split(',');
                for (int i = 0; i < parameters.Length; i++)
                {
                    parameters[i] = parameters[i].Trim();
                }
            }//end if
            else
            {
                command = inputStr;
                parameters = new string[0];
            }//end else
        }//end extractCommmandAndParameters

        /// <summary>
        /// Sends the command as a query, appends "?" if needed, and queues the reply line
        /// unchanged. An empty reply or a failed write queues ERR and returns false.
        /// </summary>
        private bool genericQueryHandler(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);

            debugPrint("genericQueryHandler(" + cmd + "," + parameters + ")");

            if (!cmd.EndsWith("?"))
            {
                cmd += "?";
            }

            // With no parameters the line still gets the separating space. For example,
            // cmd_resolution goes out as "RES? " followed by the newline.
            bool success = writeLineToSocket(cmd + " " + parameters);

            if (success)
            {
                string response = readLineFromSocket();

                if (response != string.Empty)
                {
                    responseQ.Enqueue(response);
                    return true;
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }
        }//end genericQueryHandler()

        /// <summary>
        /// With parameters, sets the value and then reads it back to confirm it. Without
        /// parameters, as for CAL:ZERO, INIT:IMM or SYST:PRES, only the write is checked, no reply
        /// is read, and OK is queued.
        /// </summary>
        private bool genericCommandHandler(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("genericCommandHandler(" + cmd + "," + parameters + ")");

            bool success = writeLineToSocket(cmd + " " + parameters);
            if (parameters != string.Empty)
            {
                // The &= operator does not short-circuit, so the query is sent even when the set
                // command failed to write, and success records whether both writes succeeded.
                success &= writeLineToSocket(cmd + "?");
            }

            if (success)
            {
                if (parameters != string.Empty)
                {
                    string response = readLineFromSocket();
                    // The comparison is exact text against the comma-joined parameters. "RES HIGH"
                    // expects the reply "HIGH", and a reply in any other form, case or spacing
                    // queues ERR.
                    if (response.Equals(parameters))
                    {
                        responseQ.Enqueue(Response.OK);
                        return true;
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.OK);
                    return true;
                }
            }

            responseQ.Enqueue(Response.ERR);

            return false;

        }//end genericCommandHandler()

        private bool unsupportedCommandHandler(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("unsupportedCommandHandler(" + cmd + "," + parameters + ")");

            responseQ.Enqueue(Response.OK);

            return true;

        }//end unsupportedCommandHandler()

        /// <summary>
        /// The count maps onto two device settings. A count of 1 switches averaging off. A count
        /// above 1 switches it on and then sets the count. Zero, a negative number or non-numeric
        /// text queues ERR without touching the device. Each set is followed by a query, and the
        /// reply must match before the next step runs.
        /// </summary>
        private bool commandHandler_AVGCNT(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_AVGCNT(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            int countVal = 0;

            bool success = int.TryParse(args[0], out countVal);

            if (success)
            {
                // One reading means no averaging, so only AVER:STAT 0 is sent and the count is
                // left as it was on the device.
                if (countVal == 1)
                {
                    success = writeLineToSocket("AVER:STAT 0");
                    success &= writeLineToSocket("AVER:STAT?");

                    if (success)
                    {
                        string tempResponse = readLineFromSocket();
                        if (tempResponse.Equals("0"))
                        {
                            responseQ.Enqueue(Response.OK);
                            return true;
                        }
                        else
                        {
                            responseQ.Enqueue(Response.ERR);
                            return true;
                        }
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else if (countVal > 1)
                {
                    // The state must read back "1" before the count is written. A mismatch there
                    // queues ERR and skips the count.
                    success = writeLineToSocket("AVER:STAT 1");
                    success &= writeLineToSocket("AVER:STAT?");

                    if (success)
                    {
                        string tempResponse = readLineFromSocket();
                        if (tempResponse.Equals("1"))
                        {
                            // The count is sent as the caller wrote it and the reply must equal
                            // that same text. "4" needs the reply "4".
                            success = writeLineToSocket("AVER:COUN " + args[0]);
                            success &= writeLineToSocket("AVER:COUN?");

                            if (success)
                            {
                                tempResponse = readLineFromSocket();
                                if (tempResponse.Equals(args[0]))
                                {
                                    responseQ.Enqueue(Response.OK);
                                    return true;
                                }
                                else
                                {
                                    responseQ.Enqueue(Response.ERR);
                                    return true;
                                }
                            }
                            else
                            {
                                responseQ.Enqueue(Response.ERR);
                                return false;
                            }
                        }
                        else
                        {
                            responseQ.Enqueue(Response.ERR);
                            return true;
                        }
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return true;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }
        }//end commandHandler_AVGCNT()

        /// <summary>
        /// Mirrors AVGCNT: when averaging is off it reports "1" without asking for the count. When
        /// it is on it returns the AVER:COUN? reply as is. Any other state reply queues ERR.
        /// </summary>
        private bool queryHandler_AVGCNT(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_AVGCNT(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            bool success = writeLineToSocket("AVER:STAT?");

            if (success)
            {
                string response = readLineFromSocket();
                if (response.Equals("0"))
                {
                    responseQ.Enqueue("1");
                    return true;
                }
                else if (response.Equals("1"))
                {
                    success = writeLineToSocket("AVER:COUN?");

                    if (success)
                    {
                        response = readLineFromSocket();
                        if (response != string.Empty)
                        {
                            responseQ.Enqueue(response);
                            return true;
                        }
                        else
                        {
                            responseQ.Enqueue(Response.ERR);
                            return false;
                        }
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }
        }//end queryHandler_AVGCNT()

        /// <summary>
        /// Toggles the averaging state and then toggles it back, checking each step by query, so
        /// the device ends in the state it started in. If a step fails, the device may be left in
        /// the opposite state and ERR is queued.
        /// </summary>
        private bool commandHandler_AVGRST(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_AVGRST(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            bool success = writeLineToSocket("AVER:STAT?");
            if (success)
            {
                string response = readLineFromSocket();

                // Averaging is off: turn it on, confirm "1", then turn it off again and confirm
                // "0".
                if (response.Equals("0"))
                {
                    success = writeLineToSocket("AVER:STAT 1");
                    success &= writeLineToSocket("AVER:STAT?");

                    if (success)
                    {
                        response = readLineFromSocket();
                        if (response.Equals("1"))
                        {
                            success = writeLineToSocket("AVER:STAT 0");
                            success &= writeLineToSocket("AVER:STAT?");

                            if (success)
                            {
                                response = readLineFromSocket();
                                if (response.Equals("0"))
                                {
                                    responseQ.Enqueue(Response.OK);
                                    return true;
                                }
                                else
                                {
                                    responseQ.Enqueue(Response.ERR);
                                    return false;
                                }
                            }
                            else
                            {
                                responseQ.Enqueue(Response.ERR);
                                return false;
                            }
                        }
                        else
                        {
                            responseQ.Enqueue(Response.ERR);
                            return false;
                        }
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else if (response.Equals("1"))
                {
                    // Averaging is on: turn it off, confirm "0", then turn it back on and confirm
                    // "1".
                    success = writeLineToSocket("AVER:STAT 0");
                    success &= writeLineToSocket("AVER:STAT?");

                    if (success)
                    {
                        response = readLineFromSocket();

                        if (response.Equals("0"))
                        {
                            success = writeLineToSocket("AVER:STAT 1");
                            success &= writeLineToSocket("AVER:STAT?");

                            if (success)
                            {
                                response = readLineFromSocket();

                                if (response.Equals("1"))
                                {
                                    responseQ.Enqueue(Response.OK);
                                    return true;
                                }
                                else
                                {
                                    responseQ.Enqueue(Response.ERR);
                                    return false;
                                }
                            }
                            else
                            {
                                responseQ.Enqueue(Response.ERR);
                                return false;
                            }
                        }
                        else
                        {
                            responseQ.Enqueue(Response.ERR);
                            return false;
                        }
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }
        }//end commandHandler_AVGRST()

        /// <summary>
        /// Takes the centre frequency in GHz, sends it with a "ghz" suffix, and checks the device's
        /// Hz reply against the same value converted here.
        /// </summary>
        private bool commandHandler_FREQ(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_FREQ(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            decimal freqGhz;
            bool success = decimal.TryParse(args[0], out freqGhz);

            if (success)
            {
                success = writeLineToSocket("FREQ:CENT " + args[0] + "ghz");
                success &= writeLineToSocket("FREQ:CENT?");

                if (success)
                {
                    string response = readLineFromSocket();

                    if (response != string.Empty)
                    {
                        // The long cast truncates toward zero. "35.5" gives 35500000000, and the
                        // reply text must equal that integer text exactly.
                        long freqHz = (long)(freqGhz * 1000000000);

                        if (response.Equals(freqHz.ToString()))
                        {
                            responseQ.Enqueue(Response.OK);
                            return true;
                        }
                        else
                        {
                            responseQ.Enqueue(Response.ERR);
                            return true;
                        }
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

        }//end commandHandler_FREQ()

        /// <summary>
        /// Returns the centre frequency in GHz as decimal text. Extra parameters queue ERR and
        /// return true, while a failed write or an empty reply queues ERR and returns false.
        /// </summary>
        private bool queryHandler_FREQ(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_FREQ(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            bool success = writeLineToSocket("FREQ:CENT?");

            if (success)
            {
                string response = readLineFromSocket();

                if (response != string.Empty)
                {
                    long freqHz;
                    long.TryParse(response, out freqHz);

                    // Hz is converted to GHz by decimal division, which keeps every digit: for
                    // example, 35000000000 gives "35". A reply that does not parse leaves freqHz
                    // at 0, and "0" is returned instead of ERR.
                    decimal freqGhz = freqHz / 1000000000m;

                    responseQ.Enqueue(freqGhz.ToString());

                    return true;
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }

        }//end queryHandler_FREQ()

        /// <summary>
        /// Sends *ESR? and parses the reply as an unsigned number. An empty or non-numeric reply
        /// leaves the result at 0, which callers read as no error bits set.
        /// </summary>
        private uint deviceErrorState()
        {
            uint result = 0;
            writeLineToSocket(cmd_errorStatus);
            string str = readLineFromSocket();
            uint.TryParse(str, out result);
            return result;
        }

        /// <summary>
        /// Takes one single-peak or channel power reading. It first makes sure the device peak
        /// count is 1, triggers one measurement, waits for completion, fetches by powerMode, and
        /// then checks the event status. A reading with error bits set is queued with an "e"
        /// prefix.
        /// </summary>
        private bool queryHandler_PWR(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_PWR(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            string response;

            // Only a count change is sent. When peakCount is already 1 this step is skipped, and
            // PEAKS? later sets the saved count again.
            if (peakCount != 1)
            {
                bool success = writeLineToSocket("CALC:CWM:COUN 1");
                success &= writeLineToSocket("CALC:CWM:COUN?");

                response = readLineFromSocket();

                if (success && response.Contains("1"))
                {
                    peakCount = 1;
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }

            if (!writeLineToSocket(cmd_initImm))
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }

            // *OPC? blocks the reply until the triggered measurement is done. The reply must
            // contain "1". If this write fails, the wait is skipped and the fetch goes ahead
            // anyway.
            if (writeLineToSocket(cmd_opComplete))
            {
                response = readLineFromSocket();
                if (response == string.Empty || !response.Contains("1"))
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }

            string powerResult = "";

            if (powerMode == GSSensorUsbDriver.PowerMode.Peak)
            {
                bool success = writeLineToSocket(GSSensorUsbDriver.cmd_fetcCwmax);
                if (success)
                {
                    response = readLineFromSocket();
                    if (response != string.Empty && response.Contains(","))
                    {
                        // Peak mode keeps only the second comma-separated field of the fetch
                        // reply. For "a,-12.3" the reading is "-12.3".
                        powerResult = response.Split(',')[1];
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                string cmd_CHP_param = GSSensorUsbDriver.cmd_fetcChp;
                // args is empty at this point, so parameters is empty and the line sent is the
                // fetch query plus a trailing space.
                bool success = writeLineToSocket(cmd_CHP_param + " " + parameters);

                if (success)
                {
                    response = readLineFromSocket();
                    if (response != string.Empty)
                    {
                        powerResult = response;
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }

            // A non-numeric reading is not treated as a failure: text containing "-inf" in any
            // case queues INF_ERR, and anything else queues PWR_ERR. Both return true and skip the
            // error check below.
            double powerAmplitude = 0;
            if (!double.TryParse(powerResult, out powerAmplitude))
            {
                if (powerResult.ToLower().Contains("-inf"))
                {
                    responseQ.Enqueue(GSSensorUsbDriver.Response.INF_ERR);
                    return true;
                }
                else
                {
                    responseQ.Enqueue(GSSensorUsbDriver.Response.PWR_ERR);
                    return true;
                }
            }

            uint errState = deviceErrorState();

            // The mask ignores bit 0 of the status word, so only the other bits count as errors. A
            // status of 1 passes, while 1 with bit 4 set (17) goes to the drain.
            if ((errState & 0xfffffffe) != 0)
            {
                string result = "";

                // Reads SYST:ERR? until a reply is empty or contains "no error" in any case, which
                // empties the device's error list. A reply containing "discont" sets lastError,
                // which STATUS? then reports.
                do
                {
                    writeLineToSocket(cmd_systErr);
                    result = readLineFromSocket();
                    if (result.Contains("discont"))
                    {
                        lastError = 0x100;
                    }
                }
                while (result != string.Empty && !result.ToLower().Contains("no error"));

                // The reading is still returned, marked with an "e" prefix. "-12.3" becomes
                // "e-12.3".
                responseQ.Enqueue("e" + powerResult);
                return true;
            }

            responseQ.Enqueue(powerResult);
            return true;
        }//end queryHandler_PWR()

        /// <summary>
        /// Device temperature query. The reply line is queued unchanged by genericQueryHandler.
        /// </summary>
        private bool queryHandler_TMP(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_TMP(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_debSystTemp, emptyStringList);
        }//end queryHandler_TMP()

        /// <summary>
        /// Presets the device, then applies a fixed set of settings. The queued reply is only the
        /// OK or ERR of the preset write. The later writes are not checked, and the method returns
        /// true whatever they do.
        /// </summary>
        private bool commandHandler_RST(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_RST(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            genericCommandHandler(cmd_systPres, emptyStringList);

            // These writes follow the preset and replace some of its values. Their replies are not
            // read, so none of them is confirmed.
            writeLineToSocket("POW:REL OFF");
            writeLineToSocket("CHP:STAT ON");
            writeLineToSocket("FREQ:CENT 35 GHz");
            writeLineToSocket("FREQ:CHW 1 MHz");
            writeLineToSocket("RES LOW");
            writeLineToSocket("ACQ:MODE HIGH");
            writeLineToSocket("INIT:CONT OFF");

            // Kept in step with the "CHP:STAT ON" just sent, so that PWR? fetches channel power
            // after a reset.
            powerMode = PowerMode.Channel;

            // After the preset the device's peak count is read back into both counters. If the
            // reply is not numeric, both keep their previous values.
            writeLineToSocket("CALC:CWM:COUN?");
            int presetCount;
            if (int.TryParse(readLineFromSocket(), out presetCount))
            {
                peakCount = presetCount;
                savedPeakCount = presetCount;
            }

            return true;
        }//end commandHandler_RST()

        /// <summary>
        /// Sends a single trigger without waiting. Only the write is checked before OK is queued.
        /// </summary>
        private bool commandHandler_TRGIMM(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_TRGIMM(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericCommandHandler(cmd_initImm, emptyStringList);
        }//end commandHandler_TRGIMM()

        /// <summary>
        /// Hold is the inverse of continuous triggering: hold 0 sends INIT:CONT 1, and hold 1 sends
        /// INIT:CONT 0. Any other value queues ERR and returns true.
        /// </summary>
        private bool commandHandler_CHOLD(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_CHOLD(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            if (args[0].Equals("0"))
            {
                return genericCommandHandler(cmd_initCont, new string[] { "1" });
            }
            else if (args[0].Equals("1"))
            {
                return genericCommandHandler(cmd_initCont, new string[] { "0" });
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }
        }//end commandHandler_CHOLD()

        /// <summary>
        /// Inverts the INIT:CONT? reply the same way: "0" reports hold "1", and "1" reports hold
        /// "0". Any other reply queues ERR.
        /// </summary>
        private bool queryHandler_CHOLD(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_CHOLD(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            bool success = writeLineToSocket("INIT:CONT?");
            if (success)
            {
                string response = readLineFromSocket();
                if (response == "0")
                {
                    responseQ.Enqueue("1");
                    return true;
                }
                else if (response == "1")
                {
                    responseQ.Enqueue("0");
                    return true;
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }
        }//end queryHandler_CHOLD()

        /// <summary>
        /// Parameters are ignored. The identity reply must have exactly four comma-separated
        /// fields, and the third is copied over the fourth. "A,B,C,D" becomes "A,B,C,C". Any other
        /// field count queues ERR.
        /// </summary>
        private bool queryHandler_IDN(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_IDN(" + cmd + ", " + parameters + ")");

            bool success = writeLineToSocket(cmd_idn);
            if (success)
            {
                string response = readLineFromSocket();
                if (response != string.Empty && response.Contains(","))
                {
                    string[] subResponses = response.Split(',');
                    if (subResponses.Length == 4)
                    {
                        subResponses[3] = subResponses[2];

                        responseQ.Enqueue(string.Join(",", subResponses));
                        return true;
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }
        }//end queryHandler_IDN()

        /// <summary>
        /// Parameters are accepted and ignored, and the identity reply is passed on unchanged.
        /// </summary>
        private bool queryHandler_starIDN(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_starIDN(" + cmd + ", " + parameters + ")");

            return genericQueryHandler(cmd_idn, emptyStringList);
        }//end queryHandler_starIDN()

        /// <summary>
        /// "0" selects Peak with the DET POS detector and "1" selects Channel with DET RMS. In each
        /// case CHP:STAT is set to the same digit. The DET write is not checked, and only the
        /// CHP:STAT readback decides between OK and ERR.
        /// </summary>
        private bool commandHandler_PWRMODE(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_PWRMODE(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            if (args[0].Equals("0"))
            {
                powerMode = PowerMode.Peak;
                writeLineToSocket("DET POS");
                // For "0" the result of the generic handler is not returned, so this branch ends
                // with the shared return true while the queue still holds its OK or ERR.
                genericCommandHandler(cmd_chpStat, args);
            }
            else if (args[0].Equals("1"))
            {
                powerMode = PowerMode.Channel;
                writeLineToSocket("DET RMS");
                return genericCommandHandler(cmd_chpStat, args);

            }
            else
            {
                responseQ.Enqueue(Response.ERR);
            }

            return true;

        }//end commandHandler_PWRMODE

        /// <summary>
        /// Returns the raw CHP:STAT? reply, which uses the same 0/1 coding that PWRMODE accepts.
        /// </summary>
        private bool queryHandler_PWRMODE(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_PWRMODE(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_chpStat, emptyStringList);
        }//end queryHandler_PWRMODE()

        /// <summary>
        /// Writes a frequency setting given in GHz, queries it, and requires the reply to equal the
        /// truncated Hz integer. Unlike commandHandler_FREQ, a mismatch here returns false.
        /// </summary>
        private bool setAndCheckFreqCmd(string cmd, string query, decimal freqInGhz)
        {
            bool success = writeLineToSocket(cmd);
            success &= writeLineToSocket(query);

            if (success)
            {
                string response = readLineFromSocket();
                if (response != string.Empty)
                {
                    // For example, 0.001 GHz gives 1000000, so the reply must be exactly
                    // "1000000".
                    long freqInHz = (long)(freqInGhz * 1000000000);

                    if (response.Equals(freqInHz.ToString()))
                    {
                        responseQ.Enqueue(Response.OK);
                        return true;
                    }
                    else
                    {
                        responseQ.Enqueue(Response.ERR);
                        return false;
                    }
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }
        }//end setAndCheckFreqCmd()

        /// <summary>
        /// Sets the channel width from a GHz argument. Validation and readback are delegated to
        /// setAndCheckFreqCmd.
        /// </summary>
        private bool commandHandler_SPAN(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_SPAN(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            decimal freqInGhz;
            bool success = decimal.TryParse(args[0], out freqInGhz);

            if (success)
            {
                string cmd_freqSpanGhz = "FREQ:CHW " + args[0] + "ghz";
                string query_freqSpanHz = "FREQ:CHW?";
                return setAndCheckFreqCmd(cmd_freqSpanGhz, query_freqSpanHz, freqInGhz);
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

        }//end commandHandler_SPAN()

        /// <summary>
        /// Converts the FREQ:CHW? reply from Hz to GHz. A non-numeric reply parses to 0 and returns
        /// "0" instead of ERR.
        /// </summary>
        private bool queryHandler_SPAN(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_SPAN(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            bool success = writeLineToSocket("FREQ:CHW?");
            if (success)
            {
                string response = readLineFromSocket();
                if (response != string.Empty)
                {
                    long chanWidthHz;
                    long.TryParse(response, out chanWidthHz);

                    // The double product is cast to decimal, which rounds to at most 15
                    // significant digits, so 1000000 Hz gives "0.001".
                    Decimal chanWidth = (Decimal)(chanWidthHz * 1e-9);

                    responseQ.Enqueue(chanWidth.ToString());

                    return true;
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }
        }//end queryHandler_SPAN()

        /// <summary>
        /// Accepts "0" or "LOW" and "1" or "HIGH", with the words matched in any case, and always
        /// sends the word form. The readback must then be exactly "LOW" or "HIGH".
        /// </summary>
        private bool commandHandler_ACQMODE(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_ACQMODE(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            if (args[0].Equals("0") || args[0].ToUpper().Equals("LOW"))
            {
                return genericCommandHandler(cmd_acquisition, new string[] { "LOW" });
            }
            else if (args[0].Equals("1") || args[0].ToUpper().Equals("HIGH"))
            {
                return genericCommandHandler(cmd_acquisition, new string[] { "HIGH" });
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }
        }//end commandHandler_ACQMODE()

        /// <summary>
        /// Returns the raw ACQ:MODE? reply. args is empty here, so the query has no parameters.
        /// </summary>
        private bool queryHandler_ACQMODE(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_ACQMODE(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_acquisition, args);
        }//end queryHandler_ACQMODE()

        /// <summary>
        /// Numbering runs the opposite way from ACQMODE: "0" is HIGH, "1" is MED and "2" is LOW,
        /// and the words are matched in any case. The word form is always sent and must come back
        /// exactly.
        /// </summary>
        private bool commandHandler_RES(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_RES(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            if (args[0].Equals("0") || args[0].ToUpper().Equals("HIGH"))
            {
                return genericCommandHandler(cmd_resolution, new string[] { "HIGH" });
            }
            else if (args[0].Equals("1") || args[0].ToUpper().Equals("MED"))
            {
                return genericCommandHandler(cmd_resolution, new string[] { "MED" });
            }
            else if (args[0].Equals("2") || args[0].ToUpper().Equals("LOW"))
            {
                return genericCommandHandler(cmd_resolution, new string[] { "LOW" });
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }
        }//end commandHandler_RES()

        /// <summary>
        /// Returns the RES? reply unchanged, in the device's own form, not the 0–2 numbering
        /// accepted by RES.
        /// </summary>
        private bool queryHandler_RES(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_RES(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_resolution, args);
        }//end queryHandler_RES()

        /// <summary>
        /// The single argument is passed through unchanged, and the readback must return the same
        /// text.
        /// </summary>
        private bool commandHandler_AMP(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_AMP(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericCommandHandler(cmd_rfGainStat, new string[] { args[0] });
        }//end commandHandler_AMP()

        /// <summary>
        /// Returns the raw POW:RF:GAIN:STAT? reply.
        /// </summary>
        private bool queryHandler_AMP(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_AMP(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_rfGainStat, emptyStringList);
        }//end queryHandler_AMP()

        /// <summary>
        /// Passes the one argument to CALC:CWM:THR:STAT and requires an exact echo.
        /// </summary>
        private bool commandHandler_THRESHSTATE(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_THRESHSTATE(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericCommandHandler(cmd_calcCwmaxThrStat, args);
        }//end commandHandler_THRESHSTATE()

        /// <summary>
        /// Returns the raw threshold state reply.
        /// </summary>
        private bool queryHandler_THRESHSTATE(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_THRESHSTATE(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_calcCwmaxThrStat, emptyStringList);
        }//end queryHandler_THRESHSTATE()

        /// <summary>
        /// Passes the one argument to POW:REL and requires an exact echo.
        /// </summary>
        private bool commandHandler_CWREL(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_CWREL(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericCommandHandler(cmd_powRel, args);
        }//end commandHandler_CWREL()

        /// <summary>
        /// Returns the raw POW:REL? reply.
        /// </summary>
        private bool queryHandler_CWREL(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_CWREL(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_powRel, emptyStringList);
        }//end queryHandler_CWREL()

        /// <summary>
        /// Starts zeroing. No parameters are sent, so only the write is checked and no completion
        /// is awaited.
        /// </summary>
        private bool commandHandler_ZERO(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_ZERO(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericCommandHandler(cmd_calZero, emptyStringList);
        }//end commandHandler_ZERO()

        /// <summary>
        /// Sends CAL:ZERO? and queues the reply unchanged.
        /// </summary>
        private bool queryHandler_ZERO(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_ZERO(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_calZero, emptyStringList);
        }//end queryHandler_ZERO()

        /// <summary>
        /// Passes the one threshold argument to CALC:CWM:THR and requires an exact echo of the same
        /// text.
        /// </summary>
        private bool commandHandler_THRESH(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_THRESH(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericCommandHandler(cmd_calcCwmaxThr, args);
        }//end commandHandler_THRESH()

        /// <summary>
        /// Returns the raw threshold reply.
        /// </summary>
        private bool queryHandler_THRESH(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_THRESH(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_calcCwmaxThr, emptyStringList);
        }//end queryHandler_THRESH()

        /// <summary>
        /// Parameters are not count-checked and are forwarded to FETC:CWM? as given. Before
        /// fetching, the device count is set back to savedPeakCount if PWR? changed it, one
        /// measurement is triggered, and *OPC? is awaited. The whole fetch reply is queued
        /// unchanged.
        /// </summary>
        private bool queryHandler_PEAKS(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_PEAKS(" + cmd + ", " + parameters + ")");

            string response;

            if (peakCount != savedPeakCount)
            {
                bool success = writeLineToSocket("CALC:CWM:COUN " + savedPeakCount);
                success &= writeLineToSocket("CALC:CWM:COUN?");

                response = readLineFromSocket();

                // The check is Contains, not equality, so a count of 1 is accepted by any reply
                // that has a "1" in it, such as "10".
                if (success && response.Contains(savedPeakCount.ToString()))
                {
                    peakCount = savedPeakCount;
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }

            if (!writeLineToSocket(cmd_initImm))
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }

            if (writeLineToSocket(cmd_opComplete))
            {
                response = readLineFromSocket();
                if (response == string.Empty || !response.Contains("1"))
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }

            return genericQueryHandler(cmd_fetcCwmax, args);
        }//end queryHandler_PEAKS

        private bool commandHandler_PEAKCNT(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("commandHandler_PEAKCNT(" + cmd + ", " + parameters + ")");

            if (args.Length != 1)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            // A successful parse updates both counters before the device is written, so PEAKS?
            // will use the new value even if the readback below queues ERR.
            bool success = int.TryParse(args[0], out peakCount);

            if (!success)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            savedPeakCount = peakCount;

            return genericCommandHandler(cmd_calcCwmaxCount, args);
        }//end commandHandler_PEAKCNT()

        /// <summary>
        /// Returns the count as the device reports it, not the stored counters.
        /// </summary>
        private bool queryHandler_PEAKCNT(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_PEAKCNT(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            return genericQueryHandler(cmd_calcCwmaxCount, emptyStringList);
        }//end queryHandler_PEAKCNT()

        /// <summary>
        /// The DEB:VERS? reply must have exactly three comma-separated fields, and only the third
        /// is queued. The reply is read even when the write failed, but in that case ERR is queued.
        /// </summary>
        private bool queryHandler_IDNFPGA(string cmd, string[] args)
        {
            string parameters = string.Join(",", args);
            debugPrint("queryHandler_IDNFPGA(" + cmd + ", " + parameters + ")");

            if (args.Length != 0)
            {
                responseQ.Enqueue(Response.ERR);
                return true;
            }

            bool success = writeLineToSocket("DEB:VERS?");
            string response = readLineFromSocket();
            if (success)
            {
                string[] subResponses = response.Split(',');
                if (subResponses.Length == 3)
                {
                    responseQ.Enqueue(subResponses[2]);
                    return true;
                }
                else
                {
                    responseQ.Enqueue(Response.ERR);
                    return false;
                }
            }
            else
            {
                responseQ.Enqueue(Response.ERR);
                return false;
            }
        }//end queryHandler_IDNFPGA()

        /// <summary>
        /// Parameters are ignored. lastError is queued as decimal text: "0" until the PWR? error
        /// drain sets it, then "256".
        /// </summary>
        private bool queryHandler_STATUS(string cmd, string[] args)
        {
            responseQ.Enqueue(lastError.ToString());
            return true;
        }
    }
}
