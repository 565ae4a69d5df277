/*
 * Moves calibration-kit standard definitions between XML coefficient files, device binary files
 * and the kit objects reached through SysCtrl.CalKitAccess. XML reads find the CalKit root, take
 * its attributes by position and pick a kit family from them. They then walk each sex section
 * forward with one XmlTextReader, first assigning the LoadModel, ShortModel or OpenModel property
 * that the shared update helpers fill. The XML writers emit elements in the same order, so those
 * forward-only reads find them. Binary installs take two steps per file: readBinaryFileExt decodes
 * a three-character extension into the kit, sex and standard-type fields, and
 * loadBinaryDataToModel then reads those fields to choose the target model and parse the bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    // Read in libraries.
    internal class CalKitFileReaderWriter : 
        MTObjectsWithSystemControl, ICalKitFileReaderWriter
    {
        /// <summary>
        /// Current standard models that the shared read and write helpers act on; each helper call
        /// must be preceded by setting the matching property.
        /// </summary>
        private ILoadModel loadModel;
        /// <summary>
        /// Target of updateShortModel and writeShortModel through the ShortModel property.
        /// loadBinaryDataToModel also assigns it directly before passing it to the binary short
        /// loaders.
        /// </summary>
        private IShortModel shortModel;
        private IOpenModel openModel;
        /// <summary>
        /// Set only by readBinaryFileExt and read only by loadBinaryDataToModel. Many methods
        /// declare a local or parameter named solxModel that hides this field, so within those
        /// methods the name refers to the local and not to this shared kit.
        /// </summary>
        private ISOLXCoaxRefModelKit solxModel;
        /// <summary>
        /// Set by readBinaryFileExt for the '1', 'A', 'B' and 'C' kit characters and read by
        /// loadBinaryDataToModel for the SS short standards. It keeps its previous kit when a later
        /// extension does not assign it.
        /// </summary>
        private ISSSTCoaxRefModelKit ssstModel;

        /// <summary>
        /// Sex and model are set from a binary file's extension and consumed by
        /// loadBinaryDataToModel for the same file.
        /// </summary>
        private ConnectorSex connectorSex = ConnectorSex.Male;
        /// <summary>
        /// Written by readXMLConnectorType through the ConnectorId property and by
        /// readBinaryFileExt. It holds the id from the most recent of those calls.
        /// </summary>
        private ConnetorId connectorId;
        /// <summary>
        /// Raw connType text from the last readXMLConnectorType call, kept before it is mapped to
        /// an id, so labels that map to Lightning can still be told apart.
        /// </summary>
        private string connectorIdStr;
        private ModelEnum model = ModelEnum.Short;
        
        /// <summary>
        /// Raised with the file count after a directory load when the system is not NI device
        /// controlled.
        /// </summary>
        public event EventHandler<OneParamEventArg<int>> BinaryFileCountEvent;
        /// <summary>
        /// Starts at 1 and goes into the "Lightning-CK" + index label that readBinaryFileExt gives
        /// non-Lightning binary installs. The first directory load therefore labels its kit
        /// "Lightning-CK1" and the next one "Lightning-CK2". A directory load that throws does not
        /// advance it.
        /// </summary>
        private int LightningCKIndex = 1;

        /// <summary>
        /// Receives the exception caught just before many catch blocks rethrow with a shorter
        /// message. This is the one place the original error and its stack survive inside this
        /// class.
        /// </summary>
        private Exception exx;

        /// <summary>
        /// SysCtrl, used throughout for CalKitAccess, channels and client messages, comes through
        /// the base class from the sysCtrl given here.
        /// </summary>
        public CalKitFileReaderWriter(ISystemControl sysCtrl) : base(sysCtrl) { }

        /// <summary>
        /// Read by loadBinaryDataToModel to choose the female or male model. Setting it from
        /// outside between readBinaryFileExt and loadBinaryDataToModel changes which model the next
        /// binary load fills.
        /// </summary>
        public ConnectorSex ConnectorSex      
        {
        	get { return connectorSex; }
        	set { connectorSex = value; }
        }

        /// <summary>
        /// Read by loadBinaryDataToModel to choose the standard type. Like ConnectorSex, it is
        /// normally set by readBinaryFileExt for the same file just before the load.
        /// </summary>
        public ModelEnum Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// readXMLConnectorType stores its result through this setter, so reading the property
        /// after a failed call returns the previous id.
        /// </summary>
        public ConnetorId ConnectorId
        {
            get { return connectorId; }
            set { connectorId = value; }
        }

        public string ConnectorIdStr
        {
            get { return connectorIdStr; }
            set { connectorIdStr = value; }
        }

        /// <summary>
        /// Every XML read or write of a load standard reassigns this property, so a value set by an
        /// outside caller is replaced as soon as a kit is read or written.
        /// </summary>
        public ILoadModel LoadModel
        {
            get { return loadModel; }
            set { loadModel = value; }
        }

        /// <summary>
        /// ShortModel is reassigned by every short read or write, including the SS offset shorts,
        /// so it ends up pointing at the last short processed.
        /// </summary>
        public IShortModel ShortModel
        {
            get { return shortModel; }
            set { shortModel = value; }
        }

        /// <summary>
        /// Points at the kit's open model during updateOpenModel and writeOpenModel. A kit without
        /// an Open step leaves the value from the previous kit.
        /// </summary>
        public IOpenModel OpenModel
        {
            get { return openModel; }
            set { openModel = value; }
        }

        // for install kit XML...
        public void readSingleXMLFile(string filename)
        {
            // Opens the file twice: readXMLConnectorType opens and closes its own reader to get
            // the label, then loadXMLDataIntoKit opens fresh readers for each sex section. Both
            // callees report errors as VNAArgumentException, which this catch passes on unchanged.
            try
            {
                // first read in connector type so that we can determine:
                // lineType (coax vs wg)
                // calMethod (SOLX vs SSLT vs SSST)
                this.ConnectorId = readXMLConnectorType(filename);

                // A label that readXMLConnectorType could not match arrives here as Lightning, and
                // loadXMLDataIntoKit's default branch rejects it. An install from the file alone
                // therefore works only for the coax, waveguide and W1 labels in that switch.
                loadXMLDataIntoKit(filename, this.ConnectorId);
                
            }
            catch (VNAArgumentException e)
            {
                throw e;
            }
        }

        public ConnetorId readXMLConnectorType(string filename)
        {
            XmlTextReader reader = new XmlTextReader(filename);
            // A null XmlResolver stops the reader from fetching external resources such as a
            // referenced DTD while it parses the kit file. The other XML readers in this class set
            // it the same way.
            reader.XmlResolver = null;
            try
            {
                // The connector label is taken by position as the third attribute of CalKit
                // (model, serialNum, connType as written by the Write methods); reordering
                // attributes breaks this.
                reader.ReadToFollowing("CalKit");
                ConnectorIdStr = reader.GetAttribute(2);

                #region cal kit switch
                    // Matching is exact and case-sensitive. For example, "sma" or "SMA " with a
                    // trailing space does not match the SMA case and ends as Lightning.
                    switch (ConnectorIdStr)
                    {
                        case "SMA": ConnectorId = ConnetorId.SMA; break;
                        case "GPC-3.5": ConnectorId = ConnetorId.ThreePointFive; break;
                        case "2.4 mm": ConnectorId = ConnetorId.TwoPointFour; break;
                        case "TNC": ConnectorId = ConnetorId.TNC; break;
                        case "7/16": ConnectorId = ConnetorId.SevenSixteen; break;
                        case "N-Conn(75)": ConnectorId = ConnetorId.NType75; break;
                        case "GPC-7": ConnectorId = ConnetorId.SevenMM; break;
                        case "K-Conn": ConnectorId = ConnetorId.KType; break;
                        case "TOSLK50": ConnectorId = ConnetorId.TOSLK50; break;
                        case "TOSLN50": ConnectorId = ConnetorId.TOSLN50; break;
                        case "N-Conn": ConnectorId = ConnetorId.NType; break;
                        case "V-Conn": ConnectorId = ConnetorId.VType; break;
                        case "WR10": ConnectorId = ConnetorId.WR10; break;
                        case "WR12": ConnectorId = ConnetorId.WR12; break;
                        case "WR15": ConnectorId = ConnetorId.WR15; break;
                        case "W1-Conn": ConnectorId = ConnetorId.W1; break;
                        // Any unlisted label, including "GPC-7S" variants or an empty one, maps to
                        // Lightning, which loadXMLDataIntoKit then rejects.
                        default: ConnectorId = ConnetorId.Lightning; break;
                    }
                #endregion
            }
            catch (Exception ee)
            {
                exx = ee;
                // The message names connType whatever failed: no CalKit element, fewer than three
                // attributes (GetAttribute(2) is then out of range) or malformed XML before the
                // root. Only exx keeps the actual cause.
                throw new VNAArgumentException(ExceptionEnum.NumericTextBox_ValueOutOfBounds,
                    "Fail to read: connType", "Read Error");
            }
            finally
            {
                // Runs on both the normal and the error path, so the file handle is released
                // before the return or the wrapped exception.
                reader.Close();
            }

            // Returns the value the switch just stored in the property; on the error path this
            // line is not reached.
            return ConnectorId;
        }

        public string readXMLSerialNumber(string filename)
        {
            string serialNum;

            // Reads the serial by position, the second CalKit attribute, with the same single
            // forward search as readXMLConnectorType. A CalKit with fewer than two attributes
            // throws and is reported as a serialNum read error.
            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;
            try
            {
                reader.ReadToFollowing("CalKit");
                // Second attribute of CalKit, serialNum in files written by this class.
                serialNum = reader.GetAttribute(1);
            }
            catch (Exception ee)
            {
                exx = ee; 
                throw new VNAArgumentException(ExceptionEnum.NumericTextBox_ValueOutOfBounds,
                    "Fail to read: serialNum", "Read Error");
            }
            finally
            {
                reader.Close();
            }

            return serialNum;
        }

        public ICalKitFileInfo readXMLInfo(string filename)
        {
            // Unlike the positional readers, loads the whole document and looks attributes up by
            // name, so attribute order does not matter here. When serialNum or connType is absent,
            // SerialNumber or Label keeps its CalKitFileInfo default.
            CalKitFileInfo calKitFileInfo = new CalKitFileInfo();
            XmlDocument doc = new XmlDocument();
            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;

            try
            {
                // Malformed XML or an unreadable file throws inside Load and is turned into a
                // "Fail to read" VNAArgumentException by the catch below.
                doc.Load(reader);

                XmlNode root = doc.DocumentElement;
                // These are absolute paths, so they match only sections that are direct children
                // of a root named CalKit. With any other root name all three counts are zero and
                // IsSexless comes out false.
                XmlNodeList nodesM = root.SelectNodes("/CalKit/MaleDevices");
                XmlNodeList nodesF = root.SelectNodes("/CalKit/FemaleDevices");
                XmlNodeList nodesSL = root.SelectNodes("/CalKit/Devices");

                // A kit counts as sexless only when it has a Devices section and neither Male nor
                // Female sections.
                if (nodesM.Count == 0 && nodesF.Count == 0 && nodesSL.Count > 0)
                {
                    // must be sexless only kit...
                    calKitFileInfo.IsSexless = true;
                }
                else
                {
                    calKitFileInfo.IsSexless = false;
                }

                // Null when the root element is not CalKit. Label then keeps its default, and the
                // W1 test below compares against that default.
                XmlNode xmlIndxElement = root.SelectSingleNode("/CalKit");
                if (xmlIndxElement != null)
                {
                    XmlAttribute attrVal = (XmlAttribute)xmlIndxElement.Attributes.GetNamedItem("serialNum");
                    if (attrVal != null)
                        calKitFileInfo.SerialNumber = attrVal.Value;

                    XmlAttribute attrVal2 = (XmlAttribute)xmlIndxElement.Attributes.GetNamedItem("connType");
                    if (attrVal2 != null)
                        calKitFileInfo.Label = attrVal2.Value;
                }

                // if W1 - can only use SOLX method
                if (calKitFileInfo.Label == "W1-Conn")
                {
                    // The W1 decision rests only on the exact connType text; no standard element
                    // is checked for a W1 label.
                    calKitFileInfo.CalMethod = CalMethod.SOLT;
                }
                else
                {
                    // Only elements that carry a serialNum attribute count, so empty placeholder
                    // elements do not change the method.
                    XmlNodeList nodesSOpen = root.SelectNodes("//Open[@serialNum]");
                    XmlNodeList nodesSSL1 = root.SelectNodes("//BBLoad1[@serialNum]");
                    XmlNodeList nodesSSLT1 = root.SelectNodes("//OffsetShort1[@serialNum]");
                    XmlNodeList nodesSST3 = root.SelectNodes("//OffsetShort3[@serialNum]");

                    // Open takes precedence: a file with both an Open and OffsetShort1 is SOLT.
                    // With neither, CalMethod keeps its default.
                    if (nodesSOpen.Count > 0)
                        calKitFileInfo.CalMethod = CalMethod.SOLT;
                    else if (nodesSSLT1.Count > 0)
                    {
                        // Worked cases: a file with OffsetShort1 and OffsetShort3 elements that
                        // carry serialNum, and no such Open, gives SSST. One with only
                        // OffsetShort1 and OffsetShort2 gives SSLT.
                        if (nodesSST3.Count > 0)
                            calKitFileInfo.CalMethod = CalMethod.SSST;
                        else
                            calKitFileInfo.CalMethod = CalMethod.SSLT;
                    }
                }

            }
            catch(Exception e) 
            {
                // Every failure, including those from XPath evaluation, reaches the caller as one
                // VNAArgumentException whose text carries the inner message after "Fail to read:
                // ".
                throw new VNAArgumentException(ExceptionEnum.NumericTextBox_ValueOutOfBounds,
                    "Fail to read: " + e.Message, "Read Error");
            }
            finally
            {
                // The reader is closed whether Load succeeded or not; the XmlDocument holds its
                // own copy of the parsed nodes.
                reader.Close();
            }

            return calKitFileInfo;
        }

        public void loadXMLDataIntoKit(string filename, ConnetorId connectorId)
        {
            try
            {
                // Coax labels go to the SOLX reader, which fills male and female models (SevenMM
                // gets the single sexless pass). WR10, WR12 and WR15 go to the single-section
                // waveguide reader. W1 fills both its SOLX and SSST kits. Lightning, CK2 to CK8
                // and any other id reach the default and throw.
                switch (connectorId)
                {
                    case ConnetorId.NType:
                    case ConnetorId.ThreePointFive:
                    case ConnetorId.KType:
                    case ConnetorId.TwoPointFour:
                    case ConnetorId.TOSLN50:
                    case ConnetorId.TOSLK50:
                    case ConnetorId.TNC:
                    case ConnetorId.SMA:
                    case ConnetorId.SevenMM:
                    case ConnetorId.NType75:
                    case ConnetorId.SevenSixteen:
                    case ConnetorId.VType:
                        ReadXMLFileSOLXToUD(filename, decodeConnectorIdSOLX(connectorId));
                        break;
                    case ConnetorId.WR10:
                    case ConnetorId.WR12:
                    case ConnetorId.WR15:
                        ReadXMLFileWaveguideSSLT(filename, decodeConnectorIdWaveguideSSLT(connectorId));
                        break;
                    case ConnetorId.W1:
                        ReadXMLFileW1(filename);
                        break;
                    default:
                        throw new Exception("Connector Type Not Recognized.");
                }

                // The client is told of completion only after the chosen reader has returned
                // without throwing.
                SysCtrl.InformClientOfDisplayMessage("Install Completed", DisplayInfoType.Status);
            }
            catch (Exception e)
            {
                // The connector-type exception from the default branch is wrapped here as well, so
                // callers see "Fail to read: Connector Type Not Recognized." as a
                // VNAArgumentException.
                throw new VNAArgumentException(ExceptionEnum.NumericTextBox_ValueOutOfBounds,
                    "Fail to read: " + e.Message, "Read Error");
            }
        }

        /// <summary>
        /// Allows Standards within kit to be replaced by standards from another file.
        /// </summary>
        /// <param name="kitLabel"> Label for kit designated to be overwritten.</param>
        /// <param name="calMethod">Method of calibration for indicated kit(s).</param>
        /// <param name="isDirty">Indicates whether an indicated standard was actually overwritten.</param>
        /// <returns></returns>
        private bool AllowStandardOverride(string kitLabel, CalMethod calMethod, ref bool isDirty)
        {
            // isDirty and the return value are set together in every path, so both are false
            // unless a kit label matched.
            isDirty = false;
            // GPC7 doubles as "none found"; if no label matches, the GPC7 kit is the one removed.
            SOLXCoaxialConnectorId overridenConnector = SOLXCoaxialConnectorId.GPC7; // <- no overriden connector set yet
            bool overrideSuccessful = false;
            try
            {
                // CalMethod values other than the four listed pass through the switch untouched,
                // remove nothing and return false.
                switch (calMethod)
                {
                    case CalMethod.SOLT:
                    case CalMethod.TRL:
                        // Iterates by SOLXCoaxialConnectorId up to Num, so every coax SOLX kit
                        // slot must exist in SOLXCoaxKits.
                        for (SOLXCoaxialConnectorId i = SOLXCoaxialConnectorId.SMA; i < SOLXCoaxialConnectorId.Num; i++)
                        {
                            // A plain string comparison: exact and case-sensitive. The first kit
                            // in enum order whose Label matches is the one chosen.
                            if (SysCtrl.CalKitAccess.SOLXCoaxKits[i].Label == kitLabel)
                            {
                                overrideSuccessful = true;
                                isDirty = true;
								// The key removed is taken from the kit's own KitId rather than
								// from the loop variable i, so it is whatever id the matched kit
								// reports.
								overridenConnector = (SOLXCoaxialConnectorId)SysCtrl.CalKitAccess.SOLXCoaxKits[i].KitId;
                                break;
                            }
                        }
                        SysCtrl.CalKitAccess.SOLXCoaxKits.Kits.Remove(overridenConnector); //<- removes standard, leaving it up to installation load logic to populate kit.
                        break;

                    case CalMethod.SSLT:
                    case CalMethod.SSST:
                        overrideSuccessful = false;
                        // The exception is wrapped at once by the catch below. Its message is
                        // joined to "Standard override failure" with no separator, giving
                        // "Standard override failureCalMethod Not Supported".
                        throw new Exception("CalMethod Not Supported");
                }
            }
            catch (Exception ee)
            {
                throw new VNAArgumentException(ExceptionEnum.NumericTextBox_ValueOutOfBounds, "Standard override failure" + ee.Message, "Standard override");
            }
            return overrideSuccessful;
        }

        // for install one standard
        public void readSingleXMLFile(string filename, string kitLabel, LineType lineType, CalMethod calMethod, 
            ConnetorId connectorId, bool bInUse)
        {
            try
            {
                // Dispatch follows the caller's line type and method, not the file. The per-family
                // readers still look at the file's connType to spot W1, SMA and GPC-7 layouts.
                // After a successful load, the chosen kit's Label and InUse are overwritten with
                // the caller's values.
                switch (lineType)
                {
                    case LineType.Coax:
                    case LineType.StripLine:
                        switch (calMethod)
                        {
                            case CalMethod.SOLT:
                            case CalMethod.SOLX:
                            case CalMethod.TRL:
                                {
                                    // decodeConnectorIdSOLX never throws. For example, Coax with
                                    // SOLT and ConnetorId.WR10 decodes to TwoPointFour, so that
                                    // kit is loaded and relabelled.
                                    SOLXConnectorId SOLXId = decodeConnectorIdSOLX(connectorId);
                                    ReadXMLFileSOLXToUD(filename, SOLXId);
                                    // An enum-to-enum cast converts by numeric value, so each
                                    // SOLXConnectorId reaches the SOLXCoaxialConnectorId member
                                    // with the same underlying number.
                                    SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].Label = kitLabel;
                                    SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].InUse = bInUse;
                                    break;
                                }
                            case CalMethod.SSLT:
                                {
                                    SSLTConnectorId SSLTId = decodeConnectorIdSSLT(connectorId);
                                    // The SSLT path always reads both MaleDevices and
                                    // FemaleDevices; it has no sexless case like SevenMM's.
                                    ReadXMLFileSSLTToUD(filename, SSLTId);
                                    SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].Label = kitLabel;
                                    SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].InUse = bInUse;
                                    break;
                                }
                            case CalMethod.SSST:
                                {
                                    SSSTConnectorId SSSTId = decodeConnectorIdSSST(connectorId);
                                    // SSST kits hold only three offset shorts per sex, so this
                                    // path reads no loads, opens or break point.
                                    ReadXMLFileSSSTToUD(filename, SSSTId);
                                    SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].Label = kitLabel;
                                    SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].InUse = bInUse;
                                    break;
                                }
                            default:
                                throw new Exception("CalMethod Not Supported");
                        }
                        break;
                    case LineType.Waveguide:
                            switch (calMethod)
                            {
                                case CalMethod.SSLT:
                                    {
                                        // SSLT is the only method accepted for waveguide; any
                                        // other method throws "CalMethod Not Supported" before the
                                        // file is opened.
                                        SSLTWaveGuideKitId SSLTWaveguideId = decodeConnectorIdWaveguideSSLT(connectorId);
                                        ReadXMLFileWaveguideSSLT(filename, SSLTWaveguideId);
                                        SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].Label = kitLabel;
                                        SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].InUse = bInUse;
                                        break;
                                    }
                                default:
                                    throw new Exception("CalMethod Not Supported");
                            }
                            break;
                    default:
                        throw new Exception("LineType Not Supported");
                }

                // Sent only when the selected reader and the label updates all completed without
                // an exception.
                SysCtrl.InformClientOfDisplayMessage("Install Completed", DisplayInfoType.Status);
            }
            catch (Exception e)
            {
                // The inner message is kept after "Fail to read: ", so for example a missing
                // female section appears as "Fail to read: FemaleDevices, BBLoad1".
                throw new VNAArgumentException(ExceptionEnum.NumericTextBox_ValueOutOfBounds, "Fail to read: " + e.Message, "Read Error");
            }
        }

        public string readXMLLabel(string filename)
        {
            // Returns the raw third CalKit attribute without mapping it to an id and without
            // touching ConnectorId or ConnectorIdStr. The empty initial value is only visible if
            // GetAttribute returns null.
            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;
            string label = "";
            try
            {
                reader.ReadToFollowing("CalKit");
                label = reader.GetAttribute(2);
            }
            catch (Exception ee)
            {
                exx = ee;
                throw new VNAArgumentException(ExceptionEnum.NumericTextBox_ValueOutOfBounds,
                    "Fail to read: connType", "Read Error");
            }
            finally
            {
                reader.Close();
            }
            return label;
        }

        /// <summary>
        /// SOLXId picks the kit that receives the data, while ReadSOLXKitFileIntoMT still checks
        /// the file's own connType. A file labelled GPC-7 and read for any other id therefore takes
        /// the sexless path on both passes and reads Devices into the male model twice.
        /// </summary>
        public void ReadXMLFileSOLXToUD(string filename, SOLXConnectorId SOLXId)
        {
            // read the male values first
            // the model itself could be a default 12 term model, which gets loaded into
            // male kit only
            ReadSOLXKitFileIntoMT(filename, SOLXId, ConnectorSex.Male);

            // SevenMM is the sexless kit: one pass reads the Devices section into the male model
            // only.
            if (SOLXId != SOLXConnectorId.SevenMM)
            {
                // and the female values separately.
                ReadSOLXKitFileIntoMT(filename, SOLXId, ConnectorSex.Female);
            }
        }

        public void ReadXMLFileSSLTToUD(string filename, SSLTConnectorId SSLTId)
        {
            // Each pass opens its own reader. If FemaleDevices is missing, the male model has
            // already been updated when the female pass fails.
            ReadSSLTKitFileIntoMT(filename, SSLTId, ConnectorSex.Male);
            ReadSSLTKitFileIntoMT(filename, SSLTId, ConnectorSex.Female);
        }

        public void ReadXMLFileSSSTToUD(string filename, SSSTConnectorId SSSTId)
        {
            // As with SSLT, the male pass completes and stores its values before the female pass
            // can fail.
            ReadSSSTKitFileIntoMT(filename, SSSTId, ConnectorSex.Male);
            ReadSSSTKitFileIntoMT(filename, SSSTId, ConnectorSex.Female);
        }

        public void ReadXMLFileW1(string filename)
        {
            // Each pass fills the SOLX W1 kit and the SSST W1 kit from the same section, so one W1
            // file installs both kits.
            ReadW1KitFileIntoMT(filename, ConnectorSex.Male);
            ReadW1KitFileIntoMT(filename, ConnectorSex.Female);
        }

        public void ReadXMLFileWaveguideSSLT(string filename, SSLTWaveGuideKitId SSLTWaveguideId)
        {
            // Waveguide files have no sex sections, so one pass reads the kit directly under
            // CalKit.
            ReadSSLTWaveguideFileIntoMT(filename, SSLTWaveguideId);
        }

        public void ReadSOLXKitFileIntoMT(string filename, SOLXConnectorId SOLXId, ConnectorSex connectorSex)
        {
            // isW1Kit and isSMA come from the file's connType and not from SOLXId. A file labelled
            // SMA but installed into another kit is therefore still expected to carry OffsetAngle.
            bool isW1Kit = false;
            bool isSMA = false;
            ISOLXRefModel solxModel;

            // Each call opens its own reader, so male and female passes each scan from the top of
            // the file.
            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;
            // The result of this search is not checked. If there is no CalKit element, the
            // following GetAttribute calls throw, and the caller wraps the exception as a read
            // error.
            reader.ReadToFollowing("CalKit");
            // Each test calls GetAttribute(2) again. The comparisons are exact, so only these
            // three spellings select the W1, SMA or sexless handling.
            if (reader.GetAttribute(2) == "W1-Conn")
            {
                isW1Kit = true;
            }
            else if (reader.GetAttribute(2) == "SMA")
            {
                isSMA = true;
            }
            else if (reader.GetAttribute(2) == "GPC-7")
            {
                // do not read in male stds, since this is a sexless kit...
                connectorSex = ConnectorSex.Unkown;
            }

            // Serial number is rewritten on each call; male and female passes both set it from the
            // same attribute.
            SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].SerialNumber = reader.GetAttribute(1);

            // The sexless branch below is reached both for GPC-7 files and when a caller passes
            // any sex other than Male or Female.
            if (connectorSex == ConnectorSex.Male)
            {
                solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].MaleModel;
                updateISOLXModel(solxModel, "MaleDevices", reader, isW1Kit, isSMA, filename);
            }
            else if (connectorSex == ConnectorSex.Female)
            {
                solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].FemaleModel;
                updateISOLXModel(solxModel, "FemaleDevices", reader, isW1Kit, isSMA, filename);
            }
            else // for sexless case
            {
                solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].MaleModel;
                updateISOLXModel(solxModel, "Devices", reader, isW1Kit, isSMA, filename);
            }
        }

        public void ReadSSLTKitFileIntoMT(string filename, SSLTConnectorId SSLTId, ConnectorSex connectorSex)
        {
            bool isW1Kit = false;
            ISSLTRefModel ssltModel;

            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;
            // This reader is separate from the one used for the other sex, so the search for the
            // section name starts again from the top of the file.
            reader.ReadToFollowing("CalKit");
            if (reader.GetAttribute(2) == "W1-Conn")
            {
                isW1Kit = true;
            }

            SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].SerialNumber = reader.GetAttribute(1);

            // Any sex other than Male, including Unkown, reads FemaleDevices into the female
            // model.
            if (connectorSex == ConnectorSex.Male)
            {
                ssltModel = SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].MaleModel;
                updateISSLTModel(ssltModel, "MaleDevices", reader, isW1Kit, filename);
            }
            else
            {
                ssltModel = SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].FemaleModel;
                updateISSLTModel(ssltModel, "FemaleDevices", reader, isW1Kit, filename);
            }
        }

        public void ReadSSSTKitFileIntoMT(string filename, SSSTConnectorId SSSTId, ConnectorSex connectorSex)
        {           
            ISSSTRefModel ssstModel;
            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;
            // SSST reads check no connType label, so every file goes through the same male and
            // female layout.
            reader.ReadToFollowing("CalKit");

            SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].SerialNumber = reader.GetAttribute(1);

            if (connectorSex == ConnectorSex.Male)
            {
                ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].MaleModel;
                updateISSSTModel(ssstModel, "MaleDevices", reader);
            }
            else
            {
                ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].FemaleModel;
                updateISSSTModel(ssstModel, "FemaleDevices", reader);
            }
        }

        public void ReadW1KitFileIntoMT(string filename, ConnectorSex connectorSex)
        {
            ISOLXRefModel solxModel;
            ISSSTRefModel ssstModel;
            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;
            reader.ReadToFollowing("CalKit");

            // The single serialNum attribute is stored into both the SOLX W1 kit and the SSST W1
            // kit, so the two kits always share a serial after a W1 install.
            SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1].SerialNumber = reader.GetAttribute(1);
            SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.W1].SerialNumber = reader.GetAttribute(1);
            if (connectorSex == ConnectorSex.Male)
            {
                solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1].MaleModel;
                ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.W1].MaleModel;
                updateW1Model(solxModel, ssstModel, "MaleDevices", reader, filename);
            }
            else
            {
                solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1].FemaleModel;
                ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.W1].FemaleModel;
                updateW1Model(solxModel, ssstModel, "FemaleDevices", reader, filename);
            }
        }

        public void ReadSSLTWaveguideFileIntoMT(string filename, SSLTWaveGuideKitId SSLTWaveguideId)
        {
            XmlTextReader reader = new XmlTextReader(filename);
            reader.XmlResolver = null;
            string searchStr = "CalKit";

            // searchStr always holds the name of the element currently sought, so an exception
            // from any step is reported with that element's name.
            try
            {
                reader.ReadToFollowing(searchStr);
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].SerialNumber = reader.GetAttribute(1);

                searchStr = "CutOffFreq";
                reader.ReadToFollowing(searchStr);
                // Waveguide elements are read in fixed forward order: CutOffFreq, Load with
                // Resistance and Inductance, then OffsetLength1 and OffsetLength2.
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].CutOffFreq = reader.ReadElementContentAsDouble();

                    searchStr = "Load";
                    reader.ReadToFollowing(searchStr);
                    searchStr = "Resistance";
                    reader.ReadToFollowing(searchStr);
                    SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].LoadModel.Resistance = reader.ReadElementContentAsDouble();
                    searchStr = "Inductance";
                    reader.ReadToFollowing(searchStr);
                    SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].LoadModel.Inductance = reader.ReadElementContentAsDouble();

                    searchStr = "OffsetLength1";
                    reader.ReadToFollowing(searchStr);
                    SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].Short1OffsetLength = reader.ReadElementContentAsDouble();

                    // Values read before a failure stay stored. A file missing only OffsetLength2
                    // leaves the new CutOffFreq, load and Short1OffsetLength in place, then throws
                    // "OffsetLength2", which loadXMLDataIntoKit reports as "Fail to read:
                    // OffsetLength2".
                    searchStr = "OffsetLength2";
                    reader.ReadToFollowing(searchStr);
                    SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].Short2OffsetLength = reader.ReadElementContentAsDouble();
            }
            catch (Exception e)
            {
                exx = e;
                // Only the name of the element being sought escapes; the original exception is
                // kept in exx.
                throw new Exception(searchStr);
            }
        }

        // helpers for ReadSOLXToMT.  A separate method is needed to capture all unexpected exceptions in readKitFileIntoMT.
        private void updateISOLXModel(ISOLXRefModel solxModel, string searchString, XmlTextReader reader, bool isW1Kit, bool isSMA, string fileName)
        {
            // Failures are rethrown with the section name in front of the inner helper's tag, for
            // example "MaleDevices, Open" when the male Open cannot be read.
            try
            {
                // Positions the shared reader at the section start; every later ReadToFollowing
                // only searches forward, so elements must appear in the order read here.
                reader.ReadToFollowing(searchString);
                // The break point is read with a separate reader so the shared one is not moved;
                // if absent, the model keeps its current value.
                double newValue = ReadSlidingLoadBreakPointFreq(fileName, solxModel.SlidingLoadMinFreq, searchString);
                solxModel.SlidingLoadMinFreq = newValue;

                // The LoadModel property must point at the right model before each updateLoadModel
                // call, because that helper writes only through the property.
                LoadModel = solxModel.LoadModel1;
                updateLoadModel("BBLoad1", reader);

                // W1 kits carry only one broadband load, so BBLoad2 is skipped to keep the reader
                // from jumping into the next section.
                if (!isW1Kit)
                {
                    LoadModel = solxModel.LoadModel2;
                    updateLoadModel("BBLoad2", reader);
                }

                ShortModel = solxModel.ShortModel;
                updateShortModel("Short", reader);

                OpenModel = solxModel.OpenModel;
                updateOpenModel("Open", reader);

                // Only SMA files carry OffsetAngle after the Open; writeSOLXKitMorF writes it
                // under the same rule.
                if (isSMA)
                {
                    reader.ReadToFollowing("OffsetAngle");
                    // Read from the same shared reader right after the Open's OffsetLength. A
                    // missing OffsetAngle sends the reader to the end of the file and the read
                    // throws.
                    solxModel.ShortAngle = reader.ReadElementContentAsDouble();
                }
            }
            catch (Exception e)
            {
                throw new Exception(searchString + ", " + e.Message);
            }
        }

        // helpers for ReadSSLTToMT.  A separate method is needed to capture all unexpected exceptions in readKitFileIntoMT.
        private void updateISSLTModel(ISSLTRefModel ssltModel, string searchString, XmlTextReader reader, bool isW1Kit, string fileName)
        {
            try
            {
                // The SSLT layout has no Short or Open; its two offset shorts go to ShortsModel
                // slots 0 and 1.
                reader.ReadToFollowing(searchString);
                double newValue = ReadSlidingLoadBreakPointFreq(fileName, ssltModel.SlidingLoadMinFreq, searchString);
                ssltModel.SlidingLoadMinFreq = newValue;

                LoadModel = ssltModel.LoadModel1;
                updateLoadModel("BBLoad1", reader);

                // The W1 test depends on the file's connType, as in the SOLX path, so a
                // W1-labelled SSLT file is read without BBLoad2.
                if (!isW1Kit)
                {
                    LoadModel = ssltModel.LoadModel2;
                    updateLoadModel("BBLoad2", reader);
                }

                ShortModel = ssltModel.ShortsModel[0];
                updateShortModel("OffsetShort1", reader);
                ShortModel = ssltModel.ShortsModel[1];
                updateShortModel("OffsetShort2", reader);
            }
            catch (Exception e)
            {
                throw new Exception(searchString + ", " + e.Message);
            }
        }

        // helpers for ReadSSSTToMT.  A separate method is needed to capture all unexpected exceptions in readKitFileIntoMT.
        private void updateISSSTModel(ISSSTRefModel ssstModel, string searchString, XmlTextReader reader)
        {
            try
            {
                // No break point or load is read here; the section must hold OffsetShort1 to
                // OffsetShort3 in that order.
                reader.ReadToFollowing(searchString);
                ShortModel = ssstModel.ShortsModel[0];
                updateShortModel("OffsetShort1", reader);
                ShortModel = ssstModel.ShortsModel[1];
                updateShortModel("OffsetShort2", reader);
                ShortModel = ssstModel.ShortsModel[2];
                updateShortModel("OffsetShort3", reader);
            }
            catch (Exception e)
            {
                throw new Exception(searchString + ", " + e.Message);
            }
        }

        // helpers for ReadW1ToMT.  A separate method is needed to capture all unexpected exceptions in readKitFileIntoMT.
        private void updateW1Model(ISOLXRefModel solxModel, ISSSTRefModel ssstModel, string searchString, XmlTextReader reader, string fileName)
        {
            try
            {
                // Expected order: BBLoad1, Short, Open, then OffsetShort1 to OffsetShort3, with no
                // BBLoad2. This is the order writeW1KitMorF writes.
                reader.ReadToFollowing(searchString);

                double newValue = ReadSlidingLoadBreakPointFreq(fileName, solxModel.SlidingLoadMinFreq, searchString);
                solxModel.SlidingLoadMinFreq = newValue;

                LoadModel = solxModel.LoadModel1;
                updateLoadModel("BBLoad1", reader);

                ShortModel = solxModel.ShortModel;
                updateShortModel("Short", reader);

                OpenModel = solxModel.OpenModel;
                updateOpenModel("Open", reader);

                ShortModel = ssstModel.ShortsModel[0];
                updateShortModel("OffsetShort1", reader);
                ShortModel = ssstModel.ShortsModel[1];
                updateShortModel("OffsetShort2", reader);
                ShortModel = ssstModel.ShortsModel[2];
                updateShortModel("OffsetShort3", reader);
            }
            catch (Exception e)
            {
                throw new Exception(searchString + ", " + e.Message);
            }
        }

        private void updateLoadModel(string searchString, XmlTextReader reader)
        {
            try
            {
                // The return value is not checked. If the element is missing, the reader ends at
                // the end of the file and GetAttribute(0) throws, which is reported only as the
                // element name, for example "BBLoad2".
                reader.ReadToFollowing(searchString);
                // Takes the first attribute of the element as the serial number, which is
                // serialNum as written by writeLoadModel.
                LoadModel.SerialNumber = reader.GetAttribute(0);

                // Children are located with forward searches, so they must follow this order; a
                // missing one makes the reader skip into later elements or reach the end.
                reader.ReadToFollowing("Resistance");
                LoadModel.Resistance = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("Impedance");
                LoadModel.LineImped = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("length0");
                LoadModel.Length = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("length1");
                LoadModel.Length1 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("length2");
                LoadModel.Length2 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("length3");
                LoadModel.Length3 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("C0");
                LoadModel.Capacitance = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("C1");
                LoadModel.Capacitance1 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("C2");
                LoadModel.Capacitance2 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("C3");
                LoadModel.Capacitance3 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("L0");
                LoadModel.Inductance0 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("L1");
                LoadModel.Inductance1 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("L2");
                LoadModel.Inductance2 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("L3");
                LoadModel.Inductance3 = reader.ReadElementContentAsDouble();
            }
            catch (Exception e)
            {
                exx = e;
                // Only the standard's element name leaves this method; the caller adds the section
                // name in front.
                throw new Exception(searchString);
            }
        }

        private void updateOpenModel(string searchString, XmlTextReader reader)
        {
            try
            {
                // Same forward-search rule as the load: the Open's C0 to C3 and OffsetLength must
                // follow the Open element in that order.
                reader.ReadToFollowing(searchString);
                OpenModel.SerialNumber = reader.GetAttribute(0);

                reader.ReadToFollowing("C0");
                OpenModel.Capacitance0 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("C1");
                OpenModel.Capacitance1 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("C2");
                OpenModel.Capacitance2 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("C3");
                OpenModel.Capacitance3 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("OffsetLength");
                OpenModel.Length = reader.ReadElementContentAsDouble();
            }
            catch (Exception e)
            {
                exx = e;
                throw new Exception(searchString);
            }
        }

        private void updateShortModel(string searchString, XmlTextReader reader)
        {
            try
            {
                // Used for the plain Short and for each OffsetShort element. Children L0 to L3 and
                // OffsetLength must follow in that order.
                reader.ReadToFollowing(searchString);
                ShortModel.SerialNumber = reader.GetAttribute(0);

                reader.ReadToFollowing("L0");
                ShortModel.Inductance0 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("L1");
                ShortModel.Inductance1 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("L2");
                ShortModel.Inductance2 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("L3");
                ShortModel.Inductance3 = reader.ReadElementContentAsDouble();
                reader.ReadToFollowing("OffsetLength");
                ShortModel.Length = reader.ReadElementContentAsDouble();
            }
            catch (Exception e)
            {
                exx = e;
                throw new Exception(searchString);
            }
        }

        // for kit installation
        public void readAllBinaryFiles(string filePath, ConnetorId enumConnectorId)
        {
            // Called before the try, so a missing or unreadable directory throws straight to the
            // caller and no file count is reported.
            string[] files = Directory.GetFiles(filePath);
            string[] fileSplits;
            string[] fileSplits2;
            int fileReadCount = 0;
            try
            {
                for (int iii = 0; iii < files.Length; iii++)
                {
                    // Takes the text after the last backslash and then after the last colon. For
                    // example, "C:\kits\KIT_INFO.SMS" gives "KIT_INFO.SMS".
                    fileSplits = files[iii].Split("\\".ToCharArray());
                    fileSplits2 = fileSplits[fileSplits.Length - 1].Split(":".ToCharArray());
                    
                    string filenameTitle = fileSplits2[fileSplits2.Length - 1];
                    // Only files whose name, after the last backslash and colon, is longer than 8
                    // chars and starts with KIT_INFO, case-insensitively, are loaded; e.g.
                    // "kit_info.SMS" qualifies.
                    if (filenameTitle.Length > 8)
                    {
                        // Remove(8) keeps the first eight characters, so "Kit_Info.NFO" passes as
                        // "KIT_INFO". A name of exactly "KIT_INFO" has length 8 and is skipped by
                        // the test above.
                        if (filenameTitle.Remove(8).ToUpper() == "KIT_INFO")
                        {
                            // Every file gets the same enumConnectorId. Directory.GetFiles returns
                            // names in no guaranteed order, so when two files target the same
                            // standard, which one is read last is not defined.
                            readSingleBinaryFile(files[iii], enumConnectorId);
                            fileReadCount++;
                        }
                    }
                }
                // Incremented once per directory load, so kits installed from the next directory
                // get the next "Lightning-CK" number in their label.
                LightningCKIndex++;
            }
            catch (Exception e) { throw e; } // the user has to decide what to do
            finally
            {
                // Runs even when a file fails, so the count reported covers only files read before
                // the failure.
                if (this.SysCtrl.IsNiDeviceCtrl)
                    SysCtrl.InformClientOfDisplayMessage("Complete loaded " + fileReadCount + " files.", DisplayInfoType.Status);
                else if (BinaryFileCountEvent != null)
                    BinaryFileCountEvent(this, new OneParamEventArg<int>(fileReadCount));
            }
        }

        public void readSingleBinaryFile(string filename, ConnetorId enumConnectorId)
        {
            string[] fileSplits = filename.Split("\\".ToCharArray());
            string[] fileSplits2 = fileSplits[fileSplits.Length - 1].Split(":".ToCharArray());
            string filenameTitle = fileSplits2[fileSplits2.Length - 1];
            try
            {
                // Must come first: readBinaryFileExt sets model, connectorSex, solxModel and
                // ssstModel, which loadBinaryDataToModel reads next.
                readBinaryFileExt(filename, enumConnectorId);
                loadBinaryDataToModel(filename);
            }
            catch (VNAArgumentException e)
            {
                // Only VNAArgumentException gets the file name added. The plain exceptions thrown
                // by readBinaryFileExt and the binary loaders pass through unchanged.
                exx=e;
                throw new VNAArgumentException(ExceptionEnum.NumericTextBox_ValueOutOfBounds,
                    "Fail to read file=" + filenameTitle + ": " + e.Message, "Read Error");
            }
        }

        public void loadBinaryDataToModel(string filename)
        {
            // Opened only to get the file size. File.OpenRead shares the file for reading, so the
            // loaders' own OpenRead calls succeed while this stream stays open.
            FileStream stdFile = File.OpenRead(filename);
            long filesize = stdFile.Length;
            bool isSMA = false;
            double angle=0;

            try
            {
                // model, connectorSex, solxModel and ssstModel must have been set by
                // readBinaryFileExt for this same file beforehand; this method reads those fields,
                // not the file name.
                switch (model)
                {
                    // Open, Short, Waveguide and the three SS shorts are handled. Any other model
                    // value changes no kit and the method returns after closing the file.
                    case ModelEnum.Open:
                        if (connectorSex == ConnectorSex.Female)
                        {
                            openModel = solxModel.FemaleModel.OpenModel;
                        }
                        else
                        {
                            openModel = solxModel.MaleModel.OpenModel;
                        }
                        loadBinaryOpen(filename, openModel);
                        break;
                    case ModelEnum.Short:
                        // Reference comparison: only the kit object held as SMAKit gets its
                        // ShortAngle updated from the file.
                        if (solxModel == SysCtrl.CalKitAccess.SMAKit)
                        {
                            isSMA = true;
                        }
                        if (connectorSex == ConnectorSex.Female)
                        {
                            shortModel = solxModel.FemaleModel.ShortModel;
                        }
                        else
                        {
                            shortModel = solxModel.MaleModel.ShortModel;
                        }

                        // A 56-byte file carries the four short inductances; any other size goes
                        // to loadBinaryShort, which zeroes the inductances and keeps only length,
                        // angle and serial.
                        if (filesize == 56) 
                        {
                            angle = loadBinaryOffsetShort(filename, shortModel);
                        } 
                        else 
                        {
                        // hack to deal with bug in PCU cal kit FW
                            angle = loadBinaryShort(filename, shortModel);
                        }
                        
                        // The angle from the file is kept only for the SMA kit; for other kits it
                        // is read and then dropped.
                        if (isSMA) 
                        {
                            if (connectorSex == ConnectorSex.Female) 
                            {
                                solxModel.FemaleModel.ShortAngle = angle;
                            } 
                            else 
                            {
                                solxModel.MaleModel.ShortAngle = angle;
                            }
                        }
                        break;
                    case ModelEnum.Waveguide:
                        // Waveguide data ignores connectorSex, solxModel and ssstModel;
                        // loadBinaryWaveguide writes straight into the Lightning waveguide kit.
                        loadBinaryWaveguide(filename);
                        break;
                    case ModelEnum.SSShort1:
                    case ModelEnum.SSShort2:
                    case ModelEnum.SSShort3:
                        int index;
                        // Worked case: with the Lightning id, "KIT_INFO.AM2" selects SSST kit S,
                        // male, SSShort2, so index 1 and the male ShortsModel[1] receives the
                        // data.
                        if (model == ModelEnum.SSShort1)
                        {
                            index = 0;
                        }
                        else if (model == ModelEnum.SSShort2)
                        {
                            index = 1;
                        }
                        else
                        {
                            index = 2;
                        }

                        if (connectorSex == ConnectorSex.Female)
                        {
                            shortModel = ssstModel.FemaleModel.ShortsModel[index];
                        }
                        else
                        {
                            shortModel = ssstModel.MaleModel.ShortsModel[index];
                        }

                        // Same 56-byte test as the plain short, so the SS shorts accept both
                        // binary layouts.
                        if (filesize == 56)
                        {
                            // The angle returned by the loader is not used for SS shorts; only
                            // inductances, length and serial reach the model.
                            loadBinaryOffsetShort(filename, shortModel);
                        }
                        else
                        {
                        // hack to deal with bug in PCU cal kit FW
                            loadBinaryShort(filename, shortModel);
                        }
                        break;
                }
            } 
            catch (Exception e) 
            {
                throw e;
            }
            finally
            {
                // Closes only the size-check stream; each loader closes its own stream in its own
                // finally.
                stdFile.Close();
            }
        }

        /// <summary>
        /// Returns false for ids without a coax kit; the output is then KType, so callers must
        /// check the result.
        /// </summary>
        public static bool ConvertConnectorIDToCoaxConnectorId(ConnetorId enumConnectorId, ref SOLXCoaxialConnectorId enumCoaxConnectorId)
        {
            bool bConnectorIdValid = true;

            enumCoaxConnectorId = SOLXCoaxialConnectorId.KType;

            // Static, with no instance state. Lightning maps to CK1 here. TNC, VType, SevenMM and
            // others have no case, so the result is false and the output stays KType.
            switch(enumConnectorId)
            {
                case ConnetorId.KType:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.KType;
                   break;
                case ConnetorId.TOSLN50:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.TOSLN50;
                   break;
                case ConnetorId.TOSLK50:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.TOSLK50;
                   break;
                case ConnetorId.ThreePointFive:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.ThreePointFive;
                   break;
                case ConnetorId.NType:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.NType;
                   break;
                case ConnetorId.SMA:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.SMA;
                   break;
                case ConnetorId.Lightning:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.CK1;
                   break;
                case ConnetorId.CK2:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.CK2;
                   break;
                case ConnetorId.CK3:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.CK3;
                   break;
                case ConnetorId.CK4:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.CK4;
                   break;
                case ConnetorId.CK5:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.CK5;
                   break;
                case ConnetorId.CK6:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.CK6;
                   break;
                case ConnetorId.CK7:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.CK7;
                   break;
                case ConnetorId.CK8:
                   enumCoaxConnectorId = SOLXCoaxialConnectorId.CK8;
                   break;
                default:
                   bConnectorIdValid = false;
                   break;
            }

            return(bConnectorIdValid);
        }

        /// <summary>
        /// Returns an empty string for ids other than Lightning and CK2 to CK8.
        /// </summary>
        private string GetNameForLightningCalKit(ConnetorId enumConnectorId)
        {
            // Lightning takes the CK1 name, matching ConvertConnectorIDToCoaxConnectorId, which
            // sends Lightning to the CK1 kit.
            string strName = "";
            switch (enumConnectorId)
            {
                case ConnetorId.Lightning:
                    strName = "Lightning-CK1";
                    break;
                case ConnetorId.CK2:
                    strName = "Lightning-CK2";
                    break;
                case ConnetorId.CK3:
                    strName = "Lightning-CK3";
                    break;
                case ConnetorId.CK4:
                    strName = "Lightning-CK4";
                    break;
                case ConnetorId.CK5:
                    strName = "Lightning-CK5";
                    break;
                case ConnetorId.CK6:
                    strName = "Lightning-CK6";
                    break;
                case ConnetorId.CK7:
                    strName = "Lightning-CK7";
                    break;
                case ConnetorId.CK8:
                    strName = "Lightning-CK8";
                    break;
            }

            return strName;
        }


        public void readBinaryFileExt(string filename, ConnetorId enumConnectorId)
        {
            try
            {
                // Splits on backslash only; it does not split on the colon as readAllBinaryFiles
                // does. The extension is the text after the first dot, so "KIT_INFO.v2.SMS" yields
                // "V2", which is too short and throws.
                string[] fileSplits = filename.Split("\\".ToCharArray());
                string filenameTitle = fileSplits[fileSplits.Length - 1];
                string[] filenameSplits = new string[2];
                // Worked case: "KIT_INFO.sms" becomes "KIT_INFO.SMS" and then "SMS"; only the
                // first three characters count, so "SMSX" decodes the same way.
                filenameSplits = filenameTitle.ToUpper().Split(new Char[] { '.' });
                char[] ext = new char[3];
                // The extension must have at least three characters: first picks the kit, second
                // the sex, third the standard type; fewer throws and is reported as an
                // unrecognized extension.
                ext = filenameSplits[1].ToUpper().ToCharArray();

                #region case define calkit
                SOLXCoaxialConnectorId enumCoaxialConnectorId = SOLXCoaxialConnectorId.GPC7;

                // For any connector other than Lightning, the kit comes from the passed id and the
                // extension's first char is ignored; the kit is also relabeled with the current
                // LightningCKIndex and marked in use.
                if (enumConnectorId != ConnetorId.Lightning)
                {
                    // The return value is ignored; for ids it does not map, enumCoaxialConnectorId
                    // is left as KType by the conversion, not as GPC7.
                    ConvertConnectorIDToCoaxConnectorId(enumConnectorId, ref enumCoaxialConnectorId);
                    solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[enumCoaxialConnectorId];
                    // ConnectorId takes the caller's id, not anything decoded from the extension,
                    // so ext[0] has no effect on this branch.
                    ConnectorId = enumConnectorId;
                    SOLXConnectorId enumSOLXconnectorId = decodeConnectorIdSOLX(ConnectorId);
                            
                    //this is so the dialog can display the right label
                    SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)enumSOLXconnectorId].Label = "Lightning-CK" + LightningCKIndex;
                    SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)enumSOLXconnectorId].InUse = true;
                    
                }
                else
                {
                    // Worked case with the Lightning id: "KIT_INFO.NFO" picks the N-type kit, then
                    // female, then open. Letters are already upper case, so a lowercase extension
                    // decodes the same way.
                    switch (ext[0])
                    {
                        // Only the object held as SMAKit passes the reference test in
                        // loadBinaryDataToModel, so only this case updates ShortAngle.
                        case 'S': solxModel = SysCtrl.CalKitAccess.SMAKit; ConnectorId = ConnetorId.SMA; break;
                        case 'V': solxModel = SysCtrl.CalKitAccess.VConnKit; ConnectorId = ConnetorId.VType; break;
                        case '2': solxModel = SysCtrl.CalKitAccess.TwoPointFourKit; ConnectorId = ConnetorId.TwoPointFour; break;
                        case '3': solxModel = SysCtrl.CalKitAccess.GPC3P5Kit; ConnectorId = ConnetorId.ThreePointFive; break;
                        case 'G': solxModel = SysCtrl.CalKitAccess.GPC7Kit; ConnectorId = ConnetorId.SevenMM; break;
                        case 'K': solxModel = SysCtrl.CalKitAccess.KConnKit; ConnectorId = ConnetorId.KType; break;
                        case 'N': solxModel = SysCtrl.CalKitAccess.NConnKit; ConnectorId = ConnetorId.NType; break;
                        case 'T': solxModel = SysCtrl.CalKitAccess.TNCKit; ConnectorId = ConnetorId.TNC; break;
                        // 'W' selects no solxModel, so the field keeps whatever the previous file
                        // set; waveguide files write straight into the Lightning waveguide kit
                        // instead.
                        case 'W': ConnectorId = ConnetorId.Lightning; break;
                        case '1':
                            solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1];
                            ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.W1];
                            ConnectorId = ConnetorId.W1;
                            break;
                        case '7':
                            solxModel = SysCtrl.CalKitAccess.SevenSixteenKit;
                            ConnectorId = ConnetorId.SevenSixteen;
                            break;

                        case 'A': 
                            // The A, B and C characters select SSST kits S, T and U and relabel
                            // them; they set only ssstModel and leave solxModel as it was.
                            ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.S]; 
                            ConnectorId = ConnetorId.Lightning;
                            SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.S].Label = "Special a";
                            break;
                        case 'B': 
                            ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.T]; 
                            ConnectorId = ConnetorId.Lightning; 
                            SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.T].Label = "Special b";
                            break;
                        case 'C': 
                            ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.U];
                            ConnectorId = ConnetorId.Lightning; 
                            SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.U].Label = "Special c";
                            break;

                        case 'X':
                            // 'X' sends data to the CK1 SOLX kit and relabels it "Special X".
                            solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.CK1];
                            ConnectorId = ConnetorId.Lightning;
                            SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.CK1].Label = "Special X";
                            break;
                        default: throw new Exception("ext bad");
                    }
                }
                #endregion
                
                #region enum for MT
                // Fields are set as each character is decoded, so a bad second or third character
                // throws after solxModel, ssstModel or ConnectorId may already have changed.
                switch (ext[1])
                {
                    case 'F': connectorSex = ConnectorSex.Female; break;
                    case 'M': connectorSex = ConnectorSex.Male; break;
                    case 'A':
                    // 'A' and 'N' both mean sexless; loadBinaryDataToModel then uses the male
                    // model because only Female is tested.
                    case 'N': connectorSex = ConnectorSex.Unkown; break;
                    default: throw new Exception("ext bad");
                }

                switch (ext[2])
                {
                    // Only these six third characters are accepted, and each maps to one standard
                    // type that loadBinaryDataToModel handles.
                    case 'O': model = ModelEnum.Open; break;
                    case 'S': model = ModelEnum.Short; break;
                    case 'V': model = ModelEnum.Waveguide; break;
                    case '1': model = ModelEnum.SSShort1; break;
                    case '2': model = ModelEnum.SSShort2; break;
                    case '3': model = ModelEnum.SSShort3; break;
                    default: throw new Exception("ext bad");
                }
                #endregion
            }
            catch (Exception e)
            {
                exx = e;
                // Every failure, including a name with no dot or a short extension, ends with this
                // one message; exx keeps the index or decoding error.
                throw new Exception("file extension not recognized");
            }
        }

        public void loadBinaryOpen(string filename, IOpenModel openModel)
        {
            // Layout: five doubles (four capacitances then length, 40 bytes) followed by up to
            // eight serial characters.
            double cap0, cap1, cap2, cap3, length;
            char[] tmpSerialNumber = new char[8];
            int serialNumberLength = 8;
            string tmpStr = "";

            // Opened outside the try, so a missing file throws straight out with the original
            // error rather than as "Open".
            FileStream stdFile = File.OpenRead(filename);
            BinaryReader stdReader = new BinaryReader(stdFile);

            try
            {
                cap0 = stdReader.ReadDouble();
                cap1 = stdReader.ReadDouble();
                cap2 = stdReader.ReadDouble();
                cap3 = stdReader.ReadDouble();
                length = stdReader.ReadDouble();

                // PeekChar returns -1, not 0, at the end of the stream. A file that ends before
                // eight serial characters therefore reaches ReadChar, which throws and surfaces as
                // "Open".
                for (int iii = 0; iii < 8; iii++) 
                {
                    // When a zero char is peeked, nothing is read and the loop keeps peeking the
                    // same zero, so serialNumberLength ends as the index of the last zero seen,
                    // not the first.
                    if (stdReader.PeekChar() == 0) 
                    {
                        serialNumberLength = iii;
                    } 
                    else 
                    {
                        tmpSerialNumber[iii] = stdReader.ReadChar();
                    }
                }

                // The model is written only after every read has succeeded, so a truncated file
                // leaves the open model unchanged.
                openModel.Capacitance0 = cap0;
                openModel.Capacitance1 = cap1;
                openModel.Capacitance2 = cap2;
                openModel.Capacitance3 = cap3;
                openModel.Length = length;

                // ASCII conversion
                for (int iii = 0; iii < serialNumberLength - 1; iii++)
                {
                    tmpStr += tmpSerialNumber[iii];
                }
                openModel.SerialNumber = tmpStr;
            }
            catch (Exception e)
            {
                exx = e;
                throw new Exception("Open");
            }
            finally
            {
                stdReader.Close();
                stdFile.Close();
            }
        }

        public double loadBinaryShort(string filename, IShortModel shortModel)
        {
            double length, angle = 0;
            char[] tmpSerialNumber = new char[8];
            int serialNumberLength = 8;
            string tmpStr = "";

            FileStream stdFile = File.OpenRead(filename);
            BinaryReader stdReader = new BinaryReader(stdFile);

            try
            {
                // Short layout without inductances: length, then angle, then the serial
                // characters. It needs at least 16 bytes before the serial.
                length = stdReader.ReadDouble();
                angle = stdReader.ReadDouble();

                // multiple serial
                for (int iii = 0; iii < 8; iii++)
                {
                    if (stdReader.PeekChar() == 0)
                    {
                        serialNumberLength = iii;
                    }
                    else
                    {
                        tmpSerialNumber[iii] = stdReader.ReadChar();
                    }
                }

                // Length, serial and inductances are stored only after every read has succeeded;
                // on failure the model keeps its old values.
                shortModel.Length = length;
                for (int iii = 0; iii < serialNumberLength - 1; iii++)
                {
                    tmpStr += tmpSerialNumber[iii];
                }
                shortModel.SerialNumber = tmpStr;

                // This layout has no inductance data, so all four are set to zero rather than kept
                // from an earlier install.
                shortModel.Inductance0 = 0;
                shortModel.Inductance1 = 0;
                shortModel.Inductance2 = 0;
                shortModel.Inductance3 = 0;

            }
            catch (Exception e)
            {
                exx = e;
                throw new Exception("Short");
            }
            finally
            {
                stdReader.Close();
                stdFile.Close();
            }
            return angle;
        }

        public double loadBinaryOffsetShort(string filename, IShortModel shortModel)
        {
            double l0, l1, l2, l3, length, angle = 0;
            char[] tmpSerialNumber = new char[8];
            string tmpStr = "";

            FileStream stdFile = File.OpenRead(filename);
            BinaryReader stdReader = new BinaryReader(stdFile);

            try
            {
                // Offset-short layout: length, angle, exactly eight characters, then L0 to L3.
                // With single-byte ASCII serials the inductances start at byte 24.
                length = stdReader.ReadDouble();
                angle = stdReader.ReadDouble();

                // multiple serial
                for (int iii = 0; iii < 8; iii++)
                {
                    // a 0 in the input might be strictly treated as a NULL char, which would
                    // cause a termination of processing...
                    stdReader.PeekChar();
                    tmpSerialNumber[iii] = stdReader.ReadChar();
                }

                l0 = stdReader.ReadDouble();
                l1 = stdReader.ReadDouble();
                l2 = stdReader.ReadDouble();
                l3 = stdReader.ReadDouble();

                // Every field is assigned only after all eleven reads have succeeded, so a short
                // file changes nothing in the model.
                shortModel.Inductance0 = l0;
                shortModel.Inductance1 = l1;
                shortModel.Inductance2 = l2;
                shortModel.Inductance3 = l3;
                shortModel.Length = length;
                // Stops at the first zero char and never takes the eighth char, so at most 7
                // characters reach the serial number.
                for (int iii = 0; iii < tmpSerialNumber.Length - 1; iii++)
                {
                    if (tmpSerialNumber[iii] == 0)
                        break;
                    tmpStr += tmpSerialNumber[iii];
                }
                shortModel.SerialNumber = tmpStr;
            }
            catch (Exception e)
            {
                exx = e;
                throw new Exception("OffsetShort");
            }
            finally
            {
                stdReader.Close();
                stdFile.Close();
            }
            return angle;
        }

        public void loadBinaryWaveguide(string filename)
        {
            double cutOffFreq, offset1, offset2;

            FileStream stdFile = File.OpenRead(filename);
            BinaryReader stdReader = new BinaryReader(stdFile);

            char[] tmpSerialNumber = new char[8];
            int serialNumberLength = 8;

            string tmpStr = "";
            // errStr tracks the field being read, so the thrown message names it, for example
            // "offset2" when the file holds only two doubles.
            string errStr = "cutOffFreq";

            try
            {
                // Layout: cut-off frequency, Short1 offset, Short2 offset as doubles, then the
                // serial characters.
                cutOffFreq = stdReader.ReadDouble();
                errStr = "offset1";
                offset1 = stdReader.ReadDouble();
                errStr = "offset2";
                offset2 = stdReader.ReadDouble();

                errStr = "serialNnum";
                for (int iii = 0; iii < 8; iii++)
                {
                    if (stdReader.PeekChar() == 0)
                    {
                        serialNumberLength = iii;
                    }
                    else
                    {
                        tmpSerialNumber[iii] = stdReader.ReadChar();
                    }
                }

                // Binary waveguide data always goes into the Lightning waveguide kit, whatever
                // connector id was passed.
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveGuideKitId.Lightning].Label = "Installed";
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveGuideKitId.Lightning].CutOffFreq = cutOffFreq;
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveGuideKitId.Lightning].Short1OffsetLength = offset1;
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveGuideKitId.Lightning].Short2OffsetLength = offset2;
                
                for(int iii=0; iii<serialNumberLength-1;iii++)
                {
                    tmpStr+=tmpSerialNumber[iii];
                }

                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveGuideKitId.Lightning].SerialNumber = tmpStr;
            }
            catch (Exception e)
            {
                exx = e;
                throw new Exception(errStr);
            }
            finally
            {
                stdReader.Close();
                stdFile.Close();

                // these are used for display transmission line calcs, 
                // but do not belong in cal kit object properties.
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveGuideKitId.Lightning].Dieletric = 1;

                // Being in the finally, these defaults and the Dieletric value above are applied
                // even when a read fails, while cut-off and offsets change only on success.
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveGuideKitId.Lightning].LoadModel.Inductance = 0;
                SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveGuideKitId.Lightning].LoadModel.Resistance = 50;
            }
        }

        // for one standard write.
        public void WriteKitToXMLFile(LineType lineType, CalMethod calMethod, ConnetorId conectorId, string filename)
        {
            // Every failure, including an unsupported method or line type, ends as "Fail to
            // Write"; exx keeps the cause.
            try
            {
                // W1 is checked before line type and method, since its file combines SOLX and SSST
                // standards.
                if (conectorId == ConnetorId.W1)
                {
                    WriteW1KitFileFromMT(filename);
                }
                else
                {
                    // Mirrors the install overload, except that CalMethod.SOLX is not listed here
                    // and throws "CalMethod Not Supported" for coax.
                    switch (lineType)
                    {
                        case LineType.Coax:
                        case LineType.StripLine:
                            switch (calMethod)
                            {
                                case CalMethod.SOLT:
                                case CalMethod.TRL:
                                    WriteSOLXKitFileFromMT(decodeConnectorIdSOLX(conectorId), filename);
                                    break;

                                case CalMethod.SSLT:
                                    WriteSSLTKitFileFromMT(decodeConnectorIdSSLT(conectorId), filename);
                                    break;
                                case CalMethod.SSST:
                                    WriteSSSTKitFileFromMT(decodeConnectorIdSSST(conectorId), filename);
                                    break;
                                default:
                                    throw new Exception("CalMethod Not Supported");
                            }
                            break;
                        case LineType.Waveguide:
                            switch (calMethod)
                            {
                                case CalMethod.SSLT:
                                    WriteSSLTWaveguideFileFromMT(decodeConnectorIdWaveguideSSLT(conectorId), filename);
                                    break;
                                default:
                                    throw new Exception("CalMethod Not Supported");
                            }
                            break;
                        default:
                            throw new Exception("LineType Not Supported");
                    }
                }
            }
            catch (Exception e)
            {
                exx = e;
                throw new Exception("Fail to Write");
            }
        }

        public SOLXConnectorId decodeConnectorIdSOLX(ConnetorId connectorId)
        {
            SOLXConnectorId retVal;

            // SevenMM maps to SOLXConnectorId.SevenMM, which is the value that triggers the
            // sexless single pass on read and the Devices section on write.
            switch (connectorId)
            {
                case ConnetorId.SevenMM:
                    retVal = SOLXConnectorId.SevenMM; break;
                case ConnetorId.ThreePointFive:
                    retVal = SOLXConnectorId.ThreePointFive; break;
                case ConnetorId.KType:
                    retVal = SOLXConnectorId.KType; break;
                case ConnetorId.TOSLN50:
                    retVal = SOLXConnectorId.TOSLN50; break;
                case ConnetorId.TOSLK50:
                    retVal = SOLXConnectorId.TOSLK50; break;
                case ConnetorId.NType:
                    retVal = SOLXConnectorId.NType; break;
                case ConnetorId.NType75:
                    retVal = SOLXConnectorId.NType75; break;
                case ConnetorId.SevenSixteen:
                    retVal = SOLXConnectorId.SevenSixteen; break;
                case ConnetorId.SMA:
                    retVal = SOLXConnectorId.SMA; break;
                case ConnetorId.TNC:
                    retVal = SOLXConnectorId.TNC; break;
                case ConnetorId.TwoPointFour:
                    retVal = SOLXConnectorId.TwoPointFour; break;
                case ConnetorId.VType:
                    retVal = SOLXConnectorId.VType; break;
                case ConnetorId.W1:
                    retVal = SOLXConnectorId.W1; break;
                case ConnetorId.Lightning:
                    retVal = SOLXConnectorId.Lightning; break;
                case ConnetorId.CK2:
                    retVal = SOLXConnectorId.CK2; break;
                case ConnetorId.CK3:
                    retVal = SOLXConnectorId.CK3; break;
                case ConnetorId.CK4:
                    retVal = SOLXConnectorId.CK4; break;
                case ConnetorId.CK5:
                    retVal = SOLXConnectorId.CK5; break;
                case ConnetorId.CK6:
                    retVal = SOLXConnectorId.CK6; break;
                case ConnetorId.CK7:
                    retVal = SOLXConnectorId.CK7; break;
                case ConnetorId.CK8:
                    retVal = SOLXConnectorId.CK8; break;
                default:
                    // Unmapped ids fall back to TwoPointFour instead of throwing, so a wrong id
                    // silently targets that kit.
                    retVal = SOLXConnectorId.TwoPointFour; break;
            }
            return retVal;
        }

        public SSLTConnectorId decodeConnectorIdSSLT(ConnetorId connectorId)
        {
            SSLTConnectorId retVal;
            switch (connectorId)
            {
                case ConnetorId.W1:
                    retVal = SSLTConnectorId.W1; break;
                case ConnetorId.Lightning:
                    // Lightning maps to the member named SSLT, not to a Lightning member.
                    retVal = SSLTConnectorId.SSLT; break;
                case ConnetorId.CK2:
                    retVal = SSLTConnectorId.CK2; break;
                case ConnetorId.CK3:
                    retVal = SSLTConnectorId.CK3; break;
                case ConnetorId.CK4:
                    retVal = SSLTConnectorId.CK4; break;
                case ConnetorId.CK5:
                    retVal = SSLTConnectorId.CK5; break;
                case ConnetorId.CK6:
                    retVal = SSLTConnectorId.CK6; break;
                case ConnetorId.CK7:
                    retVal = SSLTConnectorId.CK7; break;
                case ConnetorId.CK8:
                    retVal = SSLTConnectorId.CK8; break;
                default: 
                    // Unmapped ids fall back to W1.
                    retVal = SSLTConnectorId.W1; break;
            }
            return retVal;
        }

        public SSSTConnectorId decodeConnectorIdSSST(ConnetorId connectorId)
        {
            SSSTConnectorId retVal;
            switch (connectorId)
            {
                case ConnetorId.W1:
                    retVal = SSSTConnectorId.W1; break;
                case ConnetorId.Lightning:
                    // Lightning maps to the member named SSST, in the same way the SSLT decoder
                    // maps it to SSLT.
                    retVal = SSSTConnectorId.SSST; break;
                case ConnetorId.CK2:
                    retVal = SSSTConnectorId.CK2; break;
                case ConnetorId.CK3:
                    retVal = SSSTConnectorId.CK3; break;
                case ConnetorId.CK4:
                    retVal = SSSTConnectorId.CK4; break;
                case ConnetorId.CK5:
                    retVal = SSSTConnectorId.CK5; break;
                case ConnetorId.CK6:
                    retVal = SSSTConnectorId.CK6; break;
                case ConnetorId.CK7:
                    retVal = SSSTConnectorId.CK7; break;
                case ConnetorId.CK8:
                    retVal = SSSTConnectorId.CK8; break;
                default: 
                    // Unmapped ids fall back to W1.
                    retVal = SSSTConnectorId.W1; break;
            }
            return retVal;
        }

        public SSLTWaveGuideKitId decodeConnectorIdWaveguideSSLT(ConnetorId connectorId)
        {
            SSLTWaveGuideKitId retVal;

            switch (connectorId)
            {
                case ConnetorId.WR10:
                    retVal = SSLTWaveGuideKitId.WR10;
                    break;
                case ConnetorId.WR12:
                    retVal = SSLTWaveGuideKitId.WR12;
                    break;
                case ConnetorId.WR15:
                    retVal = SSLTWaveGuideKitId.WR15;
                    break;
                case ConnetorId.Lightning:
                    // Here Lightning selects the Lightning waveguide kit, the same kit
                    // loadBinaryWaveguide always fills.
                    retVal = SSLTWaveGuideKitId.Lightning;
                    break;
                case ConnetorId.CK2:
                    retVal = SSLTWaveGuideKitId.CK2;
                    break;
                case ConnetorId.CK3:
                    retVal = SSLTWaveGuideKitId.CK3;
                    break;
                case ConnetorId.CK4:
                    retVal = SSLTWaveGuideKitId.CK4;
                    break;
                case ConnetorId.CK5:
                    retVal = SSLTWaveGuideKitId.CK5;
                    break;
                case ConnetorId.CK6:
                    retVal = SSLTWaveGuideKitId.CK6;
                    break;
                case ConnetorId.CK7:
                    retVal = SSLTWaveGuideKitId.CK7;
                    break;
                case ConnetorId.CK8:
                    retVal = SSLTWaveGuideKitId.CK8;
                    break;
                default:
                    // Unmapped ids fall back to WR10.
                    retVal = SSLTWaveGuideKitId.WR10; break;
            }
            return retVal;
        }

        public void WriteSOLXKitFileFromMT(SOLXConnectorId SOLXId, string filename)
        {
            ISOLXRefModel solxModel;
            bool isSMA;

            // Only the SMA id writes OffsetAngle, which matches the read side, where an "SMA"
            // connType causes it to be read.
            if (SOLXId == SOLXConnectorId.SMA)
            {
                isSMA = true;
            }
            else
            {
                isSMA = false;
            }

            // With a null encoding the writer produces UTF-8 and leaves out the encoding
            // declaration. An existing file at this path is truncated and replaced.
            XmlTextWriter tw = new XmlTextWriter(filename, null);
            tw.Formatting = Formatting.Indented;

            tw.WriteStartDocument();
            tw.WriteComment("Calkit Coefficient File Name: (Model# + Serial#).CCF");
            tw.WriteComment("all values in standard units");

            tw.WriteStartElement("CalKit");
            tw.WriteAttributeString("model", SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].ModelStr);
            tw.WriteAttributeString("serialNum", SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].SerialNumber.ToString());
            // connType is the kit's current Label. A kit relabelled "Lightning-CK2" by a binary
            // install writes that text, which readXMLConnectorType later maps to Lightning, and
            // loadXMLDataIntoKit then rejects it.
            tw.WriteAttributeString("connType", SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].Label); // connector;

            // SevenMM writes a single Devices section from the male model, matching the sexless
            // read path.
            if (SOLXId == (SOLXConnectorId.SevenMM)) // for sexless
            {
                solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].MaleModel;
                writeSOLXKitMorF(solxModel, "Devices", tw, isSMA);
            }
            else
            {
                solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].MaleModel;
                writeSOLXKitMorF(solxModel, "MaleDevices", tw, isSMA);
                solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[(SOLXCoaxialConnectorId)SOLXId].FemaleModel;
                writeSOLXKitMorF(solxModel, "FemaleDevices", tw, isSMA);
            }

            tw.WriteEndElement(); // </CalKit>    

            // Close finishes the CalKit element and releases the file; until then the content may
            // sit only in the writer's buffer.
            tw.Flush();
            tw.Close();
        }

        public void WriteSSLTKitFileFromMT(SSLTConnectorId SSLTId, string filename)
        {
            ISSLTRefModel ssltModel;

            XmlTextWriter tw = new XmlTextWriter(filename, null);
            tw.Formatting = Formatting.Indented;

            tw.WriteStartDocument();
            tw.WriteComment("Calkit Coefficient File Name: (Model# + Serial#).CCF");
            tw.WriteComment("all values in standard units");

            tw.WriteStartElement("CalKit");
            tw.WriteAttributeString("model", SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].ModelStr);
            tw.WriteAttributeString("serialNum", SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].SerialNumber.ToString());
            tw.WriteAttributeString("connType", SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].Label); // connector;

            // Both sexes are always written, each with BBLoad2, matching the two-pass SSLT read
            // for kits not labelled W1-Conn.
            ssltModel = SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].MaleModel;
            writeSSLTKitMorF(ssltModel, "MaleDevices", tw);
            ssltModel = SysCtrl.CalKitAccess.SSLTCoaxKits[(SSLTCoaxialConnectorId)SSLTId].FemaleModel;
            writeSSLTKitMorF(ssltModel, "FemaleDevices", tw);

            tw.WriteEndElement(); // </CalKit>    

            tw.Flush();
            tw.Close();
        }

        public void WriteSSSTKitFileFromMT(SSSTConnectorId SSSTId, string filename)
        {
            ISSSTRefModel ssstModel;

            XmlTextWriter tw = new XmlTextWriter(filename, null);
            tw.Formatting = Formatting.Indented;

            tw.WriteStartDocument();
            tw.WriteComment("Calkit Coefficient File Name: (Model# + Serial#).CCF");
            tw.WriteComment("all values in standard units");

            tw.WriteStartElement("CalKit");
            tw.WriteAttributeString("model", SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].ModelStr);
            tw.WriteAttributeString("serialNum", SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].SerialNumber.ToString());
            tw.WriteAttributeString("connType", SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].Label); // connector;

            // Each section holds only OffsetShort1 to OffsetShort3, the exact sequence
            // updateISSSTModel reads.
            ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].MaleModel;
            writeSSSTKitMorF(ssstModel, "MaleDevices", tw);
            ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[(SSSTCoaxialConnectorId)SSSTId].FemaleModel;
            writeSSSTKitMorF(ssstModel, "FemaleDevices", tw);

            tw.WriteEndElement(); // </CalKit>    

            tw.Flush();
            tw.Close();
        }

        public void WriteW1KitFileFromMT(string filename)
        {
            ISOLXRefModel solxModel;
            ISSSTRefModel ssstModel;
            XmlTextWriter tw = new XmlTextWriter(filename, null);
            tw.Formatting = Formatting.Indented;

            tw.WriteStartDocument();
            tw.WriteComment("Calkit Coefficient File Name: (Model# + Serial#).CCF");
            tw.WriteComment("all values in standard units");

            tw.WriteStartElement("CalKit");
            // The header comes only from the SOLX W1 kit; the SSST W1 kit's own serial and label
            // are not written, and both kits get the SOLX serial on read.
            tw.WriteAttributeString("model", SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1].ModelStr);
            tw.WriteAttributeString("serialNum", SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1].SerialNumber.ToString());
            tw.WriteAttributeString("connType", SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1].Label); // connector;

            solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1].MaleModel;
            ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.W1].MaleModel;
            writeW1KitMorF(solxModel, ssstModel, "MaleDevices", tw);
            solxModel = SysCtrl.CalKitAccess.SOLXCoaxKits[SOLXCoaxialConnectorId.W1].FemaleModel;
            ssstModel = SysCtrl.CalKitAccess.SSSTCoaxKits[SSSTCoaxialConnectorId.W1].FemaleModel;
            writeW1KitMorF(solxModel, ssstModel, "FemaleDevices", tw);

            tw.WriteEndElement(); // </CalKit>    

            tw.Flush();
            tw.Close();
        }

        public void WriteSSLTWaveguideFileFromMT(SSLTWaveGuideKitId SSLTWaveguideId, string filename)
        {
            XmlTextWriter tw = new XmlTextWriter(filename, null);
            tw.Formatting = Formatting.Indented;

            tw.WriteStartDocument();
            tw.WriteComment("Calkit Coefficient File Name: (Model# + Serial#).CCF");
            tw.WriteComment("all values in standard units");

            tw.WriteStartElement("CalKit");
            tw.WriteAttributeString("model", SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].ModelStr);
            tw.WriteAttributeString("serialNum", SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].SerialNumber.ToString());
            tw.WriteAttributeString("connType", SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].Label); // kit model

            // Read back first by ReadSSLTWaveguideFileIntoMT, which searches forward for
            // CutOffFreq right after the CalKit element.
            tw.WriteElementString("CutOffFreq", SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].CutOffFreq.ToString());

            // The break point is written before Load, but the waveguide reader searches forward
            // for Load and does not read it back.
            WriteSlidingLoadBreakPointFreq(SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].SlidingLoadMinFreq, tw);
            tw.WriteStartElement("Load");
            tw.WriteElementString("Resistance", SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].LoadModel.Resistance.ToString());
            tw.WriteElementString("Inductance", SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].LoadModel.Inductance.ToString());
            tw.WriteEndElement();
            tw.WriteElementString("OffsetLength1", SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].Short1OffsetLength.ToString());
            tw.WriteElementString("OffsetLength2", SysCtrl.CalKitAccess.SSLTWaveGuideKits[SSLTWaveguideId].Short2OffsetLength.ToString());

            tw.WriteEndElement(); // </CalKit>    

            // WriteEndDocument closes any element still open; here every element has already been
            // closed.
            tw.WriteEndDocument();

            tw.Flush();
            tw.Close();
        }

        private void writeSOLXKitMorF(ISOLXRefModel solxModel, string elementName, XmlTextWriter tw, bool isSMA)
        {
            tw.WriteStartElement(elementName);

            // Written first in the section so the break-point scan, which stops at the first end
            // element, finds it before BBLoad1's children close.
            WriteSlidingLoadBreakPointFreq(solxModel.SlidingLoadMinFreq, tw);

            LoadModel = solxModel.LoadModel1;
            writeLoadModel("BBLoad1", tw);

            // BBLoad2 is written even for W1-labelled SOLX kits; the reader skips it for W1, so it
            // is read only for other kits.
            LoadModel = solxModel.LoadModel2;
            writeLoadModel("BBLoad2", tw);

            ShortModel = solxModel.ShortModel;
            writeShortModel("Short", tw);

            OpenModel = solxModel.OpenModel;
            writeOpenModel("Open", tw);

            // OffsetAngle goes last in the section so the SMA read finds it after the Open.
            if (isSMA == true)
            {
                tw.WriteElementString("OffsetAngle", solxModel.ShortAngle.ToString());
            }

            tw.WriteEndElement();
        }

        private void writeSSLTKitMorF(ISSLTRefModel ssltModel, string elementName, XmlTextWriter tw) 
        {
            tw.WriteStartElement(elementName);

            // Same placement rule as the SOLX section: the break point must come before the first
            // load so that ReadSlidingLoadBreakPointFreq can find it.
            WriteSlidingLoadBreakPointFreq(ssltModel.SlidingLoadMinFreq, tw);

            LoadModel = ssltModel.LoadModel1;
            writeLoadModel("BBLoad1", tw);

            LoadModel = ssltModel.LoadModel2;
            writeLoadModel("BBLoad2", tw);

            ShortModel = ssltModel.ShortsModel[0];
            writeShortModel("OffsetShort1", tw);

            ShortModel = ssltModel.ShortsModel[1];
            writeShortModel("OffsetShort2", tw);

            tw.WriteEndElement();
        }

        private void writeSSSTKitMorF(ISSSTRefModel ssstModel, string elementName, XmlTextWriter tw)
        {
            // No break point or loads are written for SSST, so a later read keeps the model's
            // existing SlidingLoadMinFreq.
            tw.WriteStartElement(elementName);

            ShortModel = ssstModel.ShortsModel[0];
            writeShortModel("OffsetShort1", tw);

            ShortModel = ssstModel.ShortsModel[1];
            writeShortModel("OffsetShort2", tw);

            ShortModel = ssstModel.ShortsModel[2];
            writeShortModel("OffsetShort3", tw);

            tw.WriteEndElement();
        }

        #region Sliding Load Break Point Frequency Functions
        /// <summary>
        /// Writes the break point frequency to file.
        /// </summary>
        /// <param name="val">The frequency in Hz</param>
        /// <param name="tw"></param>
        private void WriteSlidingLoadBreakPointFreq(double val, XmlTextWriter tw)
        {
            try
            {
                // The reader's scan acts only on Element and EndElement nodes, so this comment
                // node and the whitespace around it are skipped.
                tw.WriteComment("Sliding Load BreakPoint freq is in Hz");
                XMLHelper.WriteXMLElementDouble("SlidingLoadBreakPoint", val, tw);
            }
            catch (Exception ee)
            {
                // Write errors here are logged, not thrown, so the rest of the file is still
                // written.
                MtELWrapper.WriteErrorToEventLog("Exception caught in WriteBreakPointFreq of CalKitFileReaderWriter.cs.", ee);
            }
        }

        private double ReadSlidingLoadBreakPointFreq(string fileName, double val, string searchString)
        {
            double newVal = val;
            // A second reader on the same file, so the caller's shared reader keeps its position;
            // the using block disposes it on every path.
            using (XmlTextReader r = new XmlTextReader(fileName))
            {
                r.XmlResolver = null;
                // If the section is not found the passed value is returned unchanged.
                if (r.ReadToFollowing(searchString))
                {
                    // ReadToFollowing has left r on the section start tag, so the scan below
                    // starts from that section's first child.
                    ReadSlidingLoadBreakPointFreq(r, ref newVal);
                }

                r.Close();
            }
            return newVal;
        }


        /// <summary>
        /// Scans only the direct children of the current section and stops at the first end
        /// element, so the break point must precede any element that closes; a missing break point
        /// leaves val unchanged.
        /// </summary>
        private void ReadSlidingLoadBreakPointFreq(XmlTextReader r, ref double val)
        {
            try
            {
                bool done = false;
                string currentElement = "";

                // keep reading until we encounter the right element or re-hit the end of the segment
                while (done == false)
                {
                    // advance to next node
                    r.Read();

                    XmlNodeType nType = r.NodeType;
                    switch (nType)
                    {
                        // Whitespace, comments and text nodes fall through the switch, so the loop
                        // keeps reading until an element or end tag appears.
                        case XmlNodeType.Element:
                            currentElement = r.Name;
                            switch (currentElement)
                            {
                                case "SlidingLoadBreakPoint":
                                    // Parsed with XML number rules, so "1E+09" is accepted. A
                                    // non-numeric value throws before val is assigned, so the
                                    // logged error leaves the old value in place.
                                    val = r.ReadElementContentAsDouble();
                                    done = true;
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            done = true;
                            break;
                    }
                }
            }
            catch (Exception ee)
            {
                // Read errors are logged rather than thrown, so a bad break point never stops a
                // kit install.
                MtELWrapper.WriteErrorToEventLog("Exception caught in ReadSlidingLoadBreakPointFreq of CalKitFileReaderWriter.cs",ee);
            }

        } 
        #endregion

        private void writeW1KitMorF(ISOLXRefModel solxModel, ISSSTRefModel ssstModel,
            string elementName, XmlTextWriter tw)
        {
            // Same order as updateW1Model reads: break point, BBLoad1, Short, Open, then
            // OffsetShort1 to OffsetShort3, with no BBLoad2.
            tw.WriteStartElement(elementName);

            WriteSlidingLoadBreakPointFreq(solxModel.SlidingLoadMinFreq, tw);

            LoadModel = solxModel.LoadModel1;
            writeLoadModel("BBLoad1", tw);

            ShortModel = solxModel.ShortModel;
            writeShortModel("Short", tw);

            // The offset short model is selected before the Open is written, but writeOpenModel
            // uses only OpenModel, so Open still precedes OffsetShort1 as updateW1Model expects.
            ShortModel = ssstModel.ShortsModel[0];
            OpenModel = solxModel.OpenModel;
            writeOpenModel("Open", tw);
            writeShortModel("OffsetShort1", tw);

            ShortModel = ssstModel.ShortsModel[1];
            writeShortModel("OffsetShort2", tw);

            ShortModel = ssstModel.ShortsModel[2];
            writeShortModel("OffsetShort3", tw);

            tw.WriteEndElement();
        }

        private void writeLoadModel(string elementName, XmlTextWriter tw)
        {
            tw.WriteStartElement(elementName);

            // serialNum is the only attribute written, so updateLoadModel's GetAttribute(0) reads
            // it back.
            tw.WriteAttributeString("serialNum", LoadModel.SerialNumber.ToString());

            // The child order here is the order updateLoadModel searches forward for; moving a
            // line here without changing the reader breaks reading.
            tw.WriteElementString("Resistance", LoadModel.Resistance.ToString());
            tw.WriteElementString("Impedance", LoadModel.LineImped.ToString());
            tw.WriteElementString("length0", LoadModel.Length.ToString());
            tw.WriteElementString("length1", LoadModel.Length1.ToString());
            tw.WriteElementString("length2", LoadModel.Length2.ToString());
            tw.WriteElementString("length3", LoadModel.Length3.ToString());
            tw.WriteElementString("C0", LoadModel.Capacitance.ToString());
            tw.WriteElementString("C1", LoadModel.Capacitance1.ToString());
            tw.WriteElementString("C2", LoadModel.Capacitance2.ToString());
            tw.WriteElementString("C3", LoadModel.Capacitance3.ToString());
            tw.WriteElementString("L0", LoadModel.Inductance0.ToString());
            tw.WriteElementString("L1", LoadModel.Inductance1.ToString());
            tw.WriteElementString("L2", LoadModel.Inductance2.ToString());
            tw.WriteElementString("L3", LoadModel.Inductance3.ToString());

            tw.WriteEndElement();
        }

        private void writeShortModel(string elementName, XmlTextWriter tw)
        {
            tw.WriteStartElement(elementName);

            // Models have serial numbers
            tw.WriteAttributeString("serialNum", ShortModel.SerialNumber.ToString());

            tw.WriteElementString("L0", ShortModel.Inductance0.ToString());
            tw.WriteElementString("L1", ShortModel.Inductance1.ToString());
            tw.WriteElementString("L2", ShortModel.Inductance2.ToString());
            tw.WriteElementString("L3", ShortModel.Inductance3.ToString());
            tw.WriteElementString("OffsetLength", ShortModel.Length.ToString());

            tw.WriteEndElement();
        }

        private void writeOpenModel(string elementName, XmlTextWriter tw)
        {
            tw.WriteStartElement(elementName);

            tw.WriteAttributeString("serialNum", OpenModel.SerialNumber.ToString());

            // C0 to C3 then OffsetLength, the exact forward order updateOpenModel reads.
            tw.WriteElementString("C0", OpenModel.Capacitance0.ToString());
            tw.WriteElementString("C1", OpenModel.Capacitance1.ToString());
            tw.WriteElementString("C2", OpenModel.Capacitance2.ToString());
            tw.WriteElementString("C3", OpenModel.Capacitance3.ToString());
            tw.WriteElementString("OffsetLength", OpenModel.Length.ToString());

            tw.WriteEndElement();
        }

        /// <summary>
        /// Installs an LRX cal kit file (.lcf) as the given cal's kit in every channel's
        /// calibrator; true when every channel read it.
        /// </summary>
        public bool ReadLRXXMLFileIntoMT(string fileName, CalNum calNum)
        {
            bool allRead = true;
            // A null collection returns false; an empty collection runs no loop and returns true.
            if (SysCtrl.ChannelCollection == null)
                return false;
            foreach (IChannel channel in SysCtrl.ChannelCollection)
            {
                LineType lineType = channel.TransmisionReflection.RFCalibrator.LineType;
                // &= does not short-circuit, so every channel still tries the read after another
                // channel has failed. lineType is passed by ref, but any value written back is
                // dropped.
                allRead &= channel.TransmisionReflection.RFCalibrator.TRXParams.ReadKitFromXMLFile(fileName, ref lineType, calNum);
            }
            return allRead;
        }

        /// <summary>
        /// Installs an mTRL cal kit file (.mlcf) as the given cal's kit in every channel's
        /// calibrator; true when every channel read it.
        /// </summary>
        public bool ReadMTRLXMLFileIntoMT(string fileName, CalNum calNum)
        {
            bool allRead = true;
            if (SysCtrl.ChannelCollection == null)
                return false;
            foreach (IChannel channel in SysCtrl.ChannelCollection)
            {
                LineType lineType;
                // The out lineType each channel returns is dropped; only the combined success flag
                // reaches the caller.
                allRead &= channel.TransmisionReflection.RFCalibrator.MTRLParams.ReadKitFromXMLFile(fileName, out lineType, calNum);
            }
            return allRead;
        }
    }
}
