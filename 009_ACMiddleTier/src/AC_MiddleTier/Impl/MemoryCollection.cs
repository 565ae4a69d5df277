/*
 * Holds a fixed set of memory trace slots and saves or restores their raw complex data.
 * Serialization keeps only the slot list. Saving writes every slot to an XML file, with the
 * channel state optionally added as comments. Recalling reads such a file back into the slots and
 * updates each trace's memory display settings. channelComponents and appConfig are shared state:
 * SaveAllMemoryUnFormattedData and RecallAllMemoryUnFormattedDataFile assign them before any
 * header writing or reading that depends on them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The runtime calls GetObjectData to store an instance and the private (SerializationInfo,
    /// StreamingContext) constructor to rebuild it. Only memoryList round-trips, so after
    /// deserialization channelComponents and appConfig are null until a save or recall assigns
    /// them.
    /// </summary>
    [Serializable]
    class MemoryCollection : IMemoryCollection, ISerializable
    {
        /// <summary>
        /// List index equals the MemoryTraceEnum value cast to int; the indexer, the clone loop and
        /// the save loop all rely on this mapping.
        /// </summary>
        private List<IMemory> memoryList;
        /// <summary>
        /// Supplies channel number, calibration, averaging, configuration and the trace collection
        /// for header writing and recall; set through ChannelComponents or directly by the recall
        /// method.
        /// </summary>
        private IIApplicationAccessPoint channelComponents;
        // The App config is set in RecallAllMemoryUnFormattedDataFile() and SaveAllMemoryUnFormattedData()
        protected IICommonAppConfig appConfig;

        /// <summary>
        /// Creates maxSize slots, and slot i is tagged with enum value i, so maxSize 20 gives slots
        /// for values 0 through 19. The save and clone loops index by MemoryTrace1..MemoryTrace20,
        /// so those values must fall below maxSize.
        /// </summary>
        public MemoryCollection(int maxSize)
        {
            // The constructor argument is only a capacity hint here; the loop below is what fills
            // the list.
            memoryList = new List<IMemory>(maxSize);

            for (int i = 0; i < maxSize; i++)
            {
                memoryList.Add(new Memory((MemoryTraceEnum)i, 0));
            }
        }

        /// <summary>
        /// Custom deserialzing constructer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        private MemoryCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Walks every stored entry and picks out "MemoryList" by name; any other entry is
                // ignored. If the entry is absent, memoryList stays null.
                SerializationInfoEnumerator se = info.GetEnumerator();

                while (se.MoveNext())
                {
                    SerializationEntry s = se.Current;

                    switch (s.Name)
                    {
                        case "MemoryList":
                            // The stored value must be a List<IMemory>. Any other type throws
                            // InvalidCastException, which is logged and rethrown below.
                            memoryList = (List<IMemory>)s.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MemoryCollection.", e);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        #region Internal Methods

        /// <summary>
        /// Only used by PresetInitializer...
        /// </summary>
        /// <param name="clone"></param>
        internal void InitializeFromClone(IMemoryCollection clone)
        {
            // Copies state slot by slot from the clone using the same enum key on both sides. A
            // null clone resets every slot to defaults instead.
            try
            {
                if(clone != null)
                {
                    // Walks enum values MemoryTrace1 through MemoryTrace20 inclusive as ints,
                    // using each value both as the list index and as the clone's key. The cast to
                    // Memory requires each slot to be the concrete Memory type.
                    for (int i = (int)MemoryTraceEnum.MemoryTrace1; i <= (int)MemoryTraceEnum.MemoryTrace20; i++)
                    {
                        try
                        {
                            ((Memory)memoryList[i]).InitializeFromClone(clone[(MemoryTraceEnum)i]);
                        }
                        catch (Exception ex)
                        {
                            // A failure in one slot is logged and not rethrown, so the remaining
                            // slots are still copied.
                            MtELWrapper.WriteErrorToEventLog("Error in initializing from clone for Memory # " + ((MemoryTraceEnum)i).ToString(), ex);
                        }
                    }
                }
                else  // Set to default values only
                {
                    SetToDefault();
                }
            }
            catch (Exception)
            {
                // Errors outside the per-slot catch reach the caller unchanged.
                throw;
            }
        }

        #endregion //Internal Methods

        /// <summary>
        /// Custom serializing function
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The key "MemoryList" must match the case label in the deserializing constructor;
                // renaming one without the other drops the list on load.
                info.AddValue("MemoryList", memoryList);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MemoryCollection.", e);
                throw;
            }
        }

        #region IMemoryCollectuion Members

        /// <summary>
        /// Casts the enum to an int index. A value outside 0..Count-1 makes List&lt;T&gt; throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IMemory this[MemoryTraceEnum key]
        {
            get
            {
                return memoryList[(int)key];
            }
        }

        /// <summary>
        /// Returns the field itself, so callers that change the list change this collection. The
        /// internal setter replaces the whole list.
        /// </summary>
        public List<IMemory> MemoryList
        {
            get
            {
                return memoryList;
            }

            internal set
            {
                memoryList = value;
            }
        }

        /// <summary>
        /// Enumerates in index order. Changing the list during enumeration makes List&lt;T&gt;
        /// throw InvalidOperationException.
        /// </summary>
        public IEnumerator<IMemory> GetEnumerator()
        {
            return memoryList.GetEnumerator();
        }

        #endregion //IMemoryCollection Members

        #region Application Methods

        /// <summary>
        /// Resets every slot. A failing slot is logged with its MemoryNum and the loop goes on to
        /// the next one.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                foreach (IMemory m in MemoryList)
                {
                    try
                    {
                        ((Memory)m).SetToDefault();
                    }
                    catch (Exception e)
                    {
                        MtELWrapper.WriteErrorToEventLog("Error setting to default for M " + m.MemoryNum.ToString(), e);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This function creates the optional header for the memory data saved
        /// </summary>
        /// <param name="w">XML text writer</param>
        private void CreateOptionalHeaderForMemoryData(XmlTextWriter w)
        {
            // Needs channelComponents and appConfig to be set before it runs, because it reads
            // every value from them before writing. Everything it writes is an XML comment, so the
            // recall path ignores it.
            ChannelEnum chanNumenum = channelComponents.ChanNum;
            Boolean CalStatus = ChannelComponents.TrCalibrator.CalStatus;
            CalType calType = ChannelComponents.TrCalibrator.CalType;
            IAveraging averagingControl = ChannelComponents.AveragingControl;
            Boolean AveragingIsOn = averagingControl.AveragingIsOn;
            int AveragingFactor = averagingControl.AveragingFactor;
            IFBWEnum ifbwEnum = ChannelComponents.ApplicationConfiguration.IFBW;

            // Comment order is channel, application header, correction state, averaging, then
            // bandwidth.
            w.WriteComment(XMLBuildStringHelper.BuildChannel(chanNumenum));
            // appConfig is assigned by SaveAllMemoryUnFormattedData (or by a recall) before this
            // runs.
            w.WriteComment(HelperFunctions.BuildApplicationHeader(appConfig.AppName, channelComponents));

            // With calibration on, both the ON marker and the cal type are written; with it off,
            // only the OFF marker is written.
            if (CalStatus)
            {
                w.WriteComment("RF.CORRECTION.ON");
                w.WriteComment(XMLBuildStringHelper.BuildCaltype(calType));
            }
            else
            {
                w.WriteComment("RF.CORRECTION.OFF");
            }

            // For example, averaging on with factor 16 writes "AVERAGING: 16"; the factor is
            // omitted when averaging is off.
            if (AveragingIsOn)
            {
                w.WriteComment("AVERAGING: " + AveragingFactor.ToString());
            }
            else
            {
                w.WriteComment("AVERAGING.OFF");
            }

            // Spectrum analysis applications label the bandwidth "RBW" and others label it
            // "IF.BANDWIDTH"; the value text is built the same way in both cases.
            if (appConfig.IsSpectrumAnalysisApp)
            {
                w.WriteComment("RBW: " + XMLBuildStringHelper.BuildIFBW(ifbwEnum));
            }
            else
            {
                w.WriteComment("IF.BANDWIDTH: " + XMLBuildStringHelper.BuildIFBW(ifbwEnum));
            }
        }

        /// <summary>
        ///  Gets the memory # string
        /// </summary>
        /// <param name="sel">The selected Memory #</param>
        /// <returns>Corresponding memory # string</returns>
        private string GetMemoryConfigName(MemoryTraceEnum sel)
        {
            // Enum values other than the twenty listed fall through and return the empty string.
            // The names produced here are parsed back in ReadIndividualMemoryList by splitting on
            // '_' and subtracting 1.
            string MemoryNum = "";
            switch (sel)
            {
                case MemoryTraceEnum.MemoryTrace1:
                    MemoryNum = "Memory_1";
                    break;

                case MemoryTraceEnum.MemoryTrace2:
                    MemoryNum = "Memory_2";
                    break;

                case MemoryTraceEnum.MemoryTrace3:
                    MemoryNum = "Memory_3";
                    break;

                case MemoryTraceEnum.MemoryTrace4:
                    MemoryNum = "Memory_4";
                    break;

                case MemoryTraceEnum.MemoryTrace5:
                    MemoryNum = "Memory_5";
                    break;

                case MemoryTraceEnum.MemoryTrace6:
                    MemoryNum = "Memory_6";
                    break;

                case MemoryTraceEnum.MemoryTrace7:
                    MemoryNum = "Memory_7";
                    break;

                case MemoryTraceEnum.MemoryTrace8:
                    MemoryNum = "Memory_8";
                    break;

                case MemoryTraceEnum.MemoryTrace9:
                    MemoryNum = "Memory_9";
                    break;

                case MemoryTraceEnum.MemoryTrace10:
                    MemoryNum = "Memory_10";
                    break;

                case MemoryTraceEnum.MemoryTrace11:
                    MemoryNum = "Memory_11";
                    break;

                case MemoryTraceEnum.MemoryTrace12:
                    MemoryNum = "Memory_12";
                    break;

                case MemoryTraceEnum.MemoryTrace13:
                    MemoryNum = "Memory_13";
                    break;

                case MemoryTraceEnum.MemoryTrace14:
                    MemoryNum = "Memory_14";
                    break;

                case MemoryTraceEnum.MemoryTrace15:
                    MemoryNum = "Memory_15";
                    break;

                case MemoryTraceEnum.MemoryTrace16:
                    MemoryNum = "Memory_16";
                    break;

                case MemoryTraceEnum.MemoryTrace17:
                    MemoryNum = "Memory_17";
                    break;

                case MemoryTraceEnum.MemoryTrace18:
                    MemoryNum = "Memory_18";
                    break;

                case MemoryTraceEnum.MemoryTrace19:
                    MemoryNum = "Memory_19";
                    break;

                case MemoryTraceEnum.MemoryTrace20:
                    MemoryNum = "Memory_20";
                    break;
            }

            return MemoryNum;
        }

        // Starts off the data file saving process
        protected bool GenerateHeader(XmlTextWriter w, bool isSimulation)
        {
            // Always returns true. The DataFile element it opens stays open; the last
            // WriteEndElement in WriteUnFormattedMemoryDataContentToFile closes it.
            bool rc = true;

            // Formatting the timestamp with the invariant culture makes the text independent of
            // the machine's locale.
            w.WriteComment("Memory Data List saved on: " + DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (isSimulation)
                w.WriteComment("Is in simulation mode.");

            // The attributes must follow immediately, before any child content, because the writer
            // closes the start tag once content is written.
            w.WriteStartElement("DataFile");

            // TypeSaved and PC are attributes of DataFile; the recall path does not read them.
            w.WriteStartAttribute("TypeSaved");
            w.WriteValue("UnFormattedMemory");
            w.WriteEndAttribute();

            w.WriteStartAttribute("PC");
            w.WriteValue("V2024.11.1");
            w.WriteEndAttribute();

            return rc;
        }

        /// <summary>
        /// This function writes the data values  contents of the file
        /// </summary>
        /// <param name="w">XML text writer</param>
        /// <param name="txtformat"> Tab or comma delimited</param>
        /// <param name="includeOptionalHeader">Save optional header or not </param>
        private void WriteUnFormattedMemoryDataContentToFile(XmlTextWriter w, TXTformat txtformat, bool includeOptionalHeader, bool isSimulation)
        {
            // The optional header comments come after GenerateHeader so they land inside DataFile
            // after its attributes; written earlier, they would end up outside DataFile.
            GenerateHeader(w, isSimulation);

            if (includeOptionalHeader)
            {
                CreateOptionalHeaderForMemoryData(w);
            }

            float real;
            float imag;
            List<CenterSpace.NMath.Core.FloatComplex> data = null;
            // MemoryLists is the element ReadXMLMemoryList looks for; it carries FileVersion 1.
            w.WriteStartElement("MemoryLists");
            w.WriteStartAttribute("FileVersion");
            w.WriteValue(1d);
            w.WriteEndAttribute();

            // Writes one Memory_N element for each of the twenty slots, even an empty one, so a
            // recall visits every slot.
            for (MemoryTraceEnum i = MemoryTraceEnum.MemoryTrace1; i <= MemoryTraceEnum.MemoryTrace20; i++)
            {
                w.WriteStartElement(GetMemoryConfigName(i));
                MemoryTraceEnum sel = i;
                data = this[sel].MemoryRawBuf;

                IMemory memory = this[sel];
                // NumPoints is always written. AssociatedTrace and the points are written only
                // when count > 0, and the reader treats NumPoints 0 as an empty slot to reset.
                int count = (data.Count);
                w.WriteStartAttribute("NumPoints");
                w.WriteValue(data.Count);
                w.WriteEndAttribute();
                if (count > 0)
                {
                    w.WriteStartAttribute("AssociatedTrace");
                    w.WriteValue(memory.TraceNum.ToString());
                    w.WriteEndAttribute();
                    w.WriteComment("Real; Imaginary");
                    for (int j = 0; j < count; j++)
                    {
                        // The complex parts are stored as float, so values are narrowed to single
                        // precision in the file.
                        real = (float)data[j].Real;
                        imag = (float)data[j].Imag;

                        // Points are named Point_1..Point_N. The reader splits each point's text
                        // on ';' and takes part 0 as real and part 1 as imaginary, so the string
                        // built here must keep that layout.
                        string value = XMLBuildStringHelper.BuildTraceData(GraphTypeEnum.CalBoardTrPrev, real, imag);
                        XMLHelper.WriteXMLElementString("Point_" + (j + 1).ToString(), value, w);
                    }
                }
                // Closes Memory_N; the next two calls close MemoryLists and then the DataFile
                // opened in GenerateHeader.
                w.WriteEndElement();
            }
            w.WriteEndElement();

            w.WriteEndElement();
        }

        /// <summary>
        /// To save out all the memory unformatted data
        /// </summary>
        /// <param name="fileName">The file name to save the file</param>
        /// <param name="tabflag">Is save to be tab delimited or not</param>
        /// <param name="channelComponents">Channel Components</param>
        /// <param name="includeOptionalHeader">Should optional header have to be created</param>
        /// <param name="isSimulation">Is PNA in simu mode</param>
        public void SaveAllMemoryUnFormattedData(String fileName, Boolean tabflag, IIApplicationAccessPoint channelComponents, bool includeOptionalHeader, bool isSimulation)
        {
            try
            {
                // Both shared fields are assigned first because CreateOptionalHeaderForMemoryData
                // reads them during the write.
                this.ChannelComponents = channelComponents;
                this.appConfig = channelComponents.ApplicationConfiguration;
                TXTformat txtformat = TXTformat.CommaDelim;

                // tabflag true selects TabDelim; otherwise the default CommaDelim is passed on.
                if (tabflag)
                {
                    txtformat = TXTformat.TabDelim;
                }

                GenerateUnFormattedAllMemoryDataToSave(fileName, txtformat, includeOptionalHeader, isSimulation);
            }
            catch (VNAArgumentException)
            {
                // Only VNAArgumentException propagates. Any other exception is logged and not
                // rethrown, so the method returns normally.
                throw;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SaveTraceFormattedData.", e);
            }
        }

        /// <summary>
        /// Generates the memory data to be saved in unformatted mode.
        /// </summary>
        /// <param name="pathName">Path+Filename</param>
        /// <param name="txtformat">Tab or comma delimited</param>
        /// <param name="includeOptionalHeader">Saving optional header or not </param>
        private void GenerateUnFormattedAllMemoryDataToSave(String pathName, TXTformat txtformat, bool includeOptionalHeader, bool isSimulation)
        {
            // Declared outside the try so the finally block can close it; if CreateXMLFile throws,
            // w stays null and the close is skipped.
            XmlTextWriter w = null;
            try
            {
                w = XMLHelper.CreateXMLFile(pathName);
                WriteUnFormattedMemoryDataContentToFile(w, txtformat, includeOptionalHeader, isSimulation);
                // WriteEndDocument closes any elements still open, and Flush pushes buffered
                // output before Close in the finally block.
                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNASystemException)
            {
                // VNASystemException reaches the caller; other exceptions are logged only.
                throw;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GenerateUnFormattedAllMemoryDataToSave.", e);
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                }
            }
        }

        #endregion //Application Methods

        #region Private Properties
        /// <summary>
        /// Returns null when ChannelComponents is unset. The recall loops enumerate this property,
        /// so the recall method assigns channelComponents before reading.
        /// </summary>
        private ITraceCollection TraceCollection
        {
            get
            {
                if (ChannelComponents != null)
                {
                    return ChannelComponents.TraceCollection;
                }
                return null;
            }
        }
        #endregion //Private Properties

        #region Internal Properties

        internal IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                return channelComponents;
            }
            set
            {
                channelComponents = value;
            }
        }

        #endregion //Internal Properties

        #region Private Methods

        /// <summary>
        /// To read the memory list in xml format
        /// </summary>
        /// <param name="r"> xml text reader</param>
        private void ReadXMLMemoryList(XmlTextReader r)
        {
            string name = "";
            bool completelyDone = false;
            // Skips to the DataFile element. The loop then reads its children until the first
            // EndElement seen at this level, normally DataFile's closing tag.
            r.ReadToFollowing("DataFile");
            try
            {
                while (completelyDone == false)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            name = r.Name;
                            // The MemoryLists element is handed to ReadIndividualMemoryList, which
                            // consumes through MemoryLists' own end tag.
                            if (name.Contains("MemoryLists"))
                            {
                                ReadIndividualMemoryList(r);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            completelyDone = true;
                            break;
                    }

                }
            }
            catch (Exception e)
            {
                // Read errors are logged and swallowed here, so the recall method's return value
                // does not reflect them.
                MtELWrapper.WriteErrorToEventLog("Error in ReadValuesBoth of MemoryCollection.cs", e);
            }

        }

        private int DisplayDataPoints
        {
            get
            {
                // Requires appConfig to be assigned, which the recall method does before reading.
                return appConfig.DisplayDataPoints;
            }
        }

        /// <summary>
        /// To read the individual memory list in xml format
        /// </summary>
        /// <param name="r"> xml text reader</param>
        private void ReadIndividualMemoryList(XmlTextReader r)
        {
            string name = "";
            bool completelyDone = false;
            int numPoints = 0;

            try
            {
                while (completelyDone == false)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            name = r.Name;

                            // For each Memory_#
                            if (name.Contains("Memory"))
                            {
                                string[] numStrings = name.Split(new Char[] { '_' });

                                // numStrings[0] should be "Memory", and there should be no more after that...
                                // extract the number from the 2nd part
                                MemoryTraceEnum memoryNum = (MemoryTraceEnum)(Convert.ToInt32(numStrings[1], System.Globalization.CultureInfo.InvariantCulture) - 1);

                                // Convert.ToInt32 returns 0 for a null string, so a missing
                                // NumPoints attribute is treated as an empty slot.
                                numPoints = Convert.ToInt32(r.GetAttribute("NumPoints"));
                                List<float> Real = null;
                                List<float> Imag = null;
                                // Trace1 is only the initial value; it is replaced when the slot
                                // has points and is not used when the slot is empty.
                                TraceEnum associatedTraceNum = TraceEnum.Trace1;
                                if (numPoints > 0)
                                {
                                    string traceName = r.GetAttribute("AssociatedTrace");
                                    // The attribute text is lowercased with the invariant culture
                                    // before the trace lookup.
                                    associatedTraceNum = HelperFunctions.GetTraceName(traceName.ToLower(System.Globalization.CultureInfo.InvariantCulture));
                                    Real = new List<float>();
                                    Imag = new List<float>();
                                    // Reads up to numPoints Point_ values. ReadEndElement then
                                    // consumes the Memory_N end tag; without it, that tag would
                                    // end the loop as if MemoryLists had closed.
                                    ReadValuesBoth(r, Real, Imag, numPoints);
                                    r.ReadEndElement();
                                }
                                // After the slot is updated, the loop below calls
                                // ConfigureMemoryAvailable on every trace once per Memory_N
                                // element, so each trace's MemoryConfiguration must be a
                                // TraceMemoryConfiguration.
                                Memory memory = (Memory)this[memoryNum];
                                // Set to Default if no Memory data in the file
                                if (numPoints == 0)
                                {
                                    // An empty slot is reset to defaults, and every trace that
                                    // displayed this memory stops displaying it.
                                    memory.SetToDefault();
                                    foreach (ITrace trace in TraceCollection)
                                    {
                                        if (trace.MemoryConfiguration[memoryNum].Display == true)
                                        {
                                            trace.MemoryConfiguration[memoryNum].Display = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // Set associating trace memory configuration
                                    bool changeToNativeImage = false;
                                    // The traces' display settings are kept only when the stored
                                    // point count equals the current display point count. For
                                    // example, 201 display points with 401 stored points turns the
                                    // display off on every trace showing this memory and passes
                                    // false.
                                    if (DisplayDataPoints == numPoints)
                                    {
                                        changeToNativeImage = true;
                                    }
                                    else
                                    {
                                        foreach (ITrace someTrace in TraceCollection)
                                        {
                                            if (someTrace.MemoryConfiguration[memoryNum].Display == true)
                                            {
                                                someTrace.MemoryConfiguration[memoryNum].Display = false;
                                            }
                                        }
                                    }
                                    // Stores the parsed lists together with the count, the
                                    // associated trace and the native-image flag chosen above.
                                    memory.SetMemoryRawData(Real, Imag, numPoints, associatedTraceNum, changeToNativeImage);
                                }

                                // Set the other trace that using the memory to be true. 
                                foreach (ITrace trace in TraceCollection)
                                {
                                    ((TraceMemoryConfiguration)trace.MemoryConfiguration).ConfigureMemoryAvailable();
                                }
                            }

                            break;
                        case XmlNodeType.EndElement:
                            // An EndElement at this level is MemoryLists closing, because each
                            // Memory_N end tag was consumed above.
                            completelyDone = true;
                            break;
                    }

                }
            }
            catch (Exception e)
            {
                // Slots already updated keep their new data; slots after the failing element are
                // left unchanged.
                MtELWrapper.WriteErrorToEventLog("Error in ReadValuesBoth of MemoryCollection.cs", e);
            }

        }

        /// <summary>
        /// To read the real and imaginary values (XML) in XMLReader
        /// These values can be used later for other implementation
        /// </summary>
        /// <param name="r"> XML Text Reader </param>
        /// <param name="realVal"> Receives the real values </param>
        /// <param name="imagVal"> Receives the imaginary values </param>
        /// <param name="numPoints"> Number of points to read </param>
        private void ReadValuesBoth(XmlTextReader r, List<float> realVal, List<float> imagVal, int numPoints)
        {
            string name = "";
            bool completelyDone = false;

            int counter = 0;

            try
            {
                // Stops after numPoints Point_ elements or at the first EndElement, whichever
                // comes first, so a short list ends at Memory_N's end tag.
                while (!completelyDone && counter < numPoints)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            name = r.Name;

                            if (name.Contains("Point_"))
                            {
                                // For example, the text "0.5;-1.25" gives real 0.5 and imaginary
                                // -1.25. Convert.ToSingle parses with the current culture.
                                string n = r.ReadElementContentAsString();
                                string[] vals = n.Split(new Char[] { ';' });
                                realVal.Add(Convert.ToSingle(vals[0]));
                                imagVal.Add(Convert.ToSingle(vals[1]));
                                counter++;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            completelyDone = true;
                            break;
                    }

                }
            }
            catch (Exception e)
            {
                // On a parse error the lists keep the points read so far, and the error is not
                // rethrown.
                MtELWrapper.WriteErrorToEventLog("Error in ReadValuesBoth of MemoryCollection.cs", e);
            }

        }

        #endregion // Private Methods

        internal bool RecallAllMemoryUnFormattedDataFile(string pathName, IIApplicationAccessPoint channelComponents, IICommonAppConfig appConfig)
        {
            // rc turns false when the file cannot be read, after the failure is logged.
            bool rc = true;
            // Both shared fields are assigned before reading because TraceCollection and
            // DisplayDataPoints depend on them.
            this.channelComponents = channelComponents;
            this.appConfig = appConfig;

            try
            {
                // The using disposes the reader on every path. rc turns false only for exceptions
                // that reach this method, such as failing to open the file, because the reading
                // helpers log their own errors.
                using (XmlTextReader r = new XmlTextReader(pathName))
                {
                    // Prohibit makes a DOCTYPE raise XmlException, and a null XmlResolver stops
                    // external resources from being resolved.
                    r.DtdProcessing = DtdProcessing.Prohibit;
                    r.XmlResolver = null;

                    // Updates the slots and the trace memory configurations in place as each
                    // Memory_N element is read.
                    ReadXMLMemoryList(r);

                }
            }
            catch (VNASystemException)
            {
                // Only VNASystemException reaches the caller. Other errors are logged and the
                // method returns false.
                throw;
            }
            catch (Exception e)
            {
                rc = false;
                MtELWrapper.WriteErrorToEventLog("Error in ParseUnFormattedDataFile of MemoryCollection.cs", e);
            }

            return rc;
        }
    }

}
