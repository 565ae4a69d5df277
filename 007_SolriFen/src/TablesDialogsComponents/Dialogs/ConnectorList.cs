/*
 * Builds the connector and calibration-kit label lists that the calibration dialogs show, and
 * converts between list positions, kit identifiers and connector sex. The LineType and CalMethod
 * properties choose the branch, and a getCorrect... method reads labels from
 * MTCalibrator.CalKitAccess into the shared connectorType array. Most Encode methods turn an
 * identifier, and for coax a sex, into the label at a fixed position in that array. The Decode
 * methods map a selected position back to an identifier, and the coax ones also record the sex in
 * connectorSex. MTCalibrator must be assigned before any list or label method runs, and the array
 * must be filled before encoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTier;
using SolriFen.Properties;
using SolriFen.TablesDialogsComponents;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
  /// <summary>
  /// Each instance keeps its own line type, method, sex and label array, so two dialogs holding
  /// separate instances can show different lists. Reads and writes go through the same fields, so
  /// the order of calls matters: set LineType and CalMethod, build the list, then encode or decode.
  /// A decode call changes connectorSex, which later reads of ConnectorSex return until the next
  /// decode or assignment.
  /// </summary>
  public class ConnectorList
  {
        #region Members
        /// <summary>
        /// Every list, detail and test-port label method dereferences MTCalibrator.CalKitAccess.
        /// Neither constructor assigns this field, so the owner must set it before any of those
        /// methods is called. EncodeMicrostripKit and GetCoaxConnectorLabel also read through it,
        /// even though they do not use the stored label array.
        /// </summary>
        public IRFCalibrator MTCalibrator;                                //V1.60 enable more connectors, cal kits
        /// <summary>
        /// Set only by the constructor that takes a factory; the parameterless constructor leaves
        /// it null.
        /// </summary>
        IObjectFactory m_objectFactory;                            //MT object factory
        /// <summary>
        /// Starts as SOLT, which no switch in this class names. Until CalMethod is changed, the
        /// list builders take their default SOLX-style branches, EncodeCoaxConnector and
        /// EncodeMicrostripConnector return a single space, and GetCoaxConnectorLabel returns an
        /// empty string.
        /// </summary>
        MTEnum.CalMethod calMethod = MTEnum.CalMethod.SOLT; //calibration method
        /// <summary>
        /// Starts as Coax. The GetAppropriate...ConnectorId methods read this field directly; every
        /// other branch in the class goes through the virtual LineType property.
        /// </summary>
        MTEnum.LineType lineType = MTEnum.LineType.Coax; //line type      //V1.7.3 support all 6 line types
        /// <summary>
        /// Holds the sex worked out by the most recent coax decode call, or the last value assigned
        /// through ConnectorSex. Callers read it after decoding to learn whether the chosen entry
        /// was male, female or the factory kit.
        /// </summary>
        MTEnum.ConnectorSex connectorSex = MTEnum.ConnectorSex.Male;
        public int userDefineStartIndexMicrostripKit = 3;
        //V1.8.1 eliminate calibration kit selection for now
        private string[] connectorType = new string[] { };                //this is the labels of all the supported connectors.
        #endregion

        #region private properties
        /// <summary>
        /// the type of instrument.
        /// </summary>
        GUIEnum.InstrumentType InstrumentType
        {
            get
            {
                // The stored integer setting is cast straight to the enum. C# does not range-check
                // such casts, so an integer with no matching member comes back as an unnamed enum
                // value rather than raising an exception.
                return (GUIEnum.InstrumentType)Settings.Default.InstrumentType;      //the type of instrument will be retrieved from settings set from conf.
            }
        }
        #endregion

        #region constructor

        /// <summary>
        /// Stores only the factory reference. LineType, CalMethod and the label array keep their
        /// field defaults of Coax, SOLT and an empty array, and MTCalibrator still has to be
        /// assigned before any label is read.
        /// </summary>
        public ConnectorList(IObjectFactory a_objectFactory) 
        {
            m_objectFactory = a_objectFactory;
        }

        /// <summary>
        /// The form the calibration dialogs build their own list with; the lists read only
        /// MTCalibrator, which the dialog assigns before use.
        /// </summary>
        public ConnectorList()
        {
        }
        #endregion

        #region Public
        /// <summary>
        /// Derives an offset from GetSupportedConnectorsCount for the current LineType and
        /// CalMethod. The switch covers four line types, and any other line type leaves the result
        /// at 0. The coax and twin case doubles the count because those lists carry a male and a
        /// female label per connector.
        /// </summary>
        public int UserDefineStartIndex()
        {
            int starIndex = 0;

            switch (LineType)
            {
                #region V2.0 - enable all line types
                case MTEnum.LineType.Coax:
                case MTEnum.LineType.Twin:
                    // Coax and twin lists hold a male and a female label per connector, except the
                    // single SOLX factory kit label. For example, 3 supported SOLX connectors give
                    // 3 * 2 - 1 = 5, and 3 SSLT or SSST connectors give 3 * 2 = 6.
                    starIndex = (GetSupportedConnectorsCount() * 2) - (((CalMethod == MTEnum.CalMethod.SSLT) || (CalMethod == MTEnum.CalMethod.SSST)) ? 0 : 1);   //1 male, 1 female.
                    // Guards against a count of 0 with a SOLX-style method, where 0 * 2 - 1 would
                    // otherwise give -1.
                    if (starIndex < 0) starIndex = 0;  //protection, should not be negative.
                    break;
                case MTEnum.LineType.Microstrip: //Microstrip
                    // Microstrip and waveguide lists hold one kit-level label per entry, so the
                    // count is used unchanged; 3 supported connectors give 3.
                    starIndex = GetSupportedConnectorsCount();
                    break;
                case MTEnum.LineType.WaveGuide: //waveguide
                    starIndex = GetSupportedConnectorsCount();
                    break;
                #endregion
            }

            return starIndex;
        }

        /// <summary>
        /// This is the one true source of information determining the proper cal method. It is used by all the methods below...
        /// </summary>
        public virtual MTEnum.CalMethod CalMethod
        {
            get { return calMethod; }
            // Only stores the new value; the equality test just skips a redundant write. Nothing
            // is rebuilt here, so connectorType keeps the labels of the previous method until
            // getCorrectConnectorType or getCorrectUserDefineConnectors is called again.
            set 
            { 
                if (calMethod != value)
                {
                    calMethod = value;
                }
            }
        }

        /// <summary>
        /// This is now the one true source of line type information. ALL the methods below use this value...
        /// </summary>
        public virtual MTEnum.LineType LineType
        {
            get { return lineType; }
            // Like CalMethod, a change here leaves ConnectorType and connectorSex untouched.
            // Rebuild the list after changing either property and before any Encode call that
            // indexes ConnectorType. The GetAppropriate...ConnectorId methods read the backing
            // field, so an override of this property in a derived class is not seen by them.
            set 
            { 
                if (lineType != value)
                {
                    lineType = value;
                }
              }
        }


        /// <summary>
        /// Returns the live array reference rather than a copy, so a caller that writes into it
        /// changes what every Encode method and getConnectorLabel read. It stays an empty array
        /// until one of the getCorrect... methods replaces it.
        /// </summary>
        public string[] ConnectorType //used in Fixture Module
            {
                get { return connectorType; }
            }

            /// <summary>
        /// returns the orientation (sex) of the connector, used by 2xx
        /// </summary>
        public MTEnum.ConnectorSex ConnectorSex
        {
            // Every coax decode method overwrites this value as a side effect, so read it right
            // after the decode whose result it should describe.
            get { return connectorSex; }
            // Lets callers set the sex directly; the next coax decode call overwrites it again.
            set { connectorSex = value; }
        }
        
        /// <summary>
        /// Collects the kit labels of the eight coax SOLX user-defined slots whose InUse flag is
        /// set, in slot order. The result has 0 to 8 entries, and positions close up over unused
        /// slots: with only slots 2 and 5 in use, the array is the label of slot 2 followed by the
        /// label of slot 5.
        /// </summary>
        public string[] getCoaxSOLUDXList()
        {
            List<string> nameList = new List<string>();

            // Steps the enum itself by numeric value from CoaxUserDefined1 to CoaxUserDefined8
            // inclusive, using each value as the key into SOLXCoaxKits.
            for (CalKitConst.SOLXCoaxialConnectorId i = CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined1; i <= CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined8; i++)
            {
                // Uses the kit's own Label rather than its male or female model labels, so each
                // in-use slot yields exactly one entry.
                if (MTCalibrator.CalKitAccess.SOLXCoaxKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SOLXCoaxKits[i].Label);
                
            }
            
            return nameList.ToArray();
        }

        /// <summary>
        /// Same InUse filtering as getCoaxSOLUDXList, applied to the eight SSLT coax user-defined
        /// slots. It yields one kit-level Label per in-use slot, so the result holds 0 to 8
        /// entries.
        /// </summary>
        public string[] getCoaxSSLTUDList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SSLTCoaxialConnectorId i = CalKitConst.SSLTCoaxialConnectorId.CoaxUserDefined1; i <= CalKitConst.SSLTCoaxialConnectorId.CoaxUserDefined8; i++)
            {
                if (MTCalibrator.CalKitAccess.SSLTCoaxKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SSLTCoaxKits[i].Label);
               
            }

            return nameList.ToArray();
        }

        /// <summary>
        /// Same InUse filtering over the eight SSST coax user-defined slots, giving one kit-level
        /// Label each and 0 to 8 entries in slot order.
        /// </summary>
        public string[] getCoaxSSSTUDList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SSSTCoaxialConnectorId i = CalKitConst.SSSTCoaxialConnectorId.CoaxUserDefined1; i <= CalKitConst.SSSTCoaxialConnectorId.CoaxUserDefined8; i++)
            {
                if (MTCalibrator.CalKitAccess.SSSTCoaxKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SSSTCoaxKits[i].Label);
             
            }

            return nameList.ToArray();
        }

        /// <summary>
        /// Filters the eight MicrostripRIUserDefined SOLX slots by InUse and adds one Label each.
        /// getCorrectUserDefineConnectors stores this list for microstrip with SOLX, SOLUDX and any
        /// method it does not name.
        /// </summary>
        public string[] getMicrostripSOLXUDList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SOLXMicrostripConnectorId i = CalKitConst.SOLXMicrostripConnectorId.MicrostripRIUserDefined1; i <= CalKitConst.SOLXMicrostripConnectorId.MicrostripRIUserDefined8; i++)
            {
                if(MTCalibrator.CalKitAccess.SOLXMicrostripKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SOLXMicrostripKits[i].Label);
            }

            return nameList.ToArray();
        }

        /// <summary>
        /// InUse-filtered labels of the eight microstrip SSLT user-defined slots; unused slots are
        /// skipped, so a label's position can be lower than its slot number.
        /// </summary>
        public string[] getMicrostripSSLTUDList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SSLTMicrostripConnectorId i = CalKitConst.SSLTMicrostripConnectorId.MicrostripUserDefined1; i <= CalKitConst.SSLTMicrostripConnectorId.MicrostripUserDefined8; i++)
            {
                if(MTCalibrator.CalKitAccess.SSLTMicrostripKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SSLTMicrostripKits[i].Label);
            }

            return nameList.ToArray();
        }

        /// <summary>
        /// InUse-filtered labels of the eight microstrip SSST user-defined slots, in slot order, 0
        /// to 8 entries.
        /// </summary>
        public string[] getMicrostripSSSTUDList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SSSTMicrostripConnectorId i = CalKitConst.SSSTMicrostripConnectorId.MicrostripUserDefined1; i <= CalKitConst.SSSTMicrostripConnectorId.MicrostripUserDefined8; i++)
            {
                if(MTCalibrator.CalKitAccess.SSSTMicrostripKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SSSTMicrostripKits[i].Label);
            }

            return nameList.ToArray();
        }

        /// <summary>
        /// InUse-filtered labels of the eight waveguide SOLX user-defined kits.
        /// getCorrectUserDefineConnectors also falls back to this list for waveguide with a method
        /// it does not name.
        /// </summary>
        public string[] getWaveguideSOLXUDList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SOLXWaveGuideKitId i = CalKitConst.SOLXWaveGuideKitId.WGUserDefined1; i <= CalKitConst.SOLXWaveGuideKitId.WGUserDefined8; i++)
            {
                if (MTCalibrator.CalKitAccess.SOLXWaveGuideKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SOLXWaveGuideKits[i].Label);
            }

            return nameList.ToArray();
        }

        /// <summary>
        /// InUse-filtered labels of the eight waveguide SSLT user-defined kits only; factory
        /// waveguide kits are not part of this list.
        /// </summary>
        public string[] getWaveguideSSLTUDList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SSLTWaveGuideKitId i = CalKitConst.SSLTWaveGuideKitId.WGUserDefined1; i <= CalKitConst.SSLTWaveGuideKitId.WGUserDefined8; i++)
            {
                if (MTCalibrator.CalKitAccess.SSLTWaveGuideKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SSLTWaveGuideKits[i].Label);
            }
            return nameList.ToArray();
        }

        /// <summary>
        /// InUse-filtered labels of the eight waveguide SSST user-defined kits, one Label each.
        /// </summary>
        public string[] getWaveguideSSSTUDList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SSSTWaveGuideKitId i = CalKitConst.SSSTWaveGuideKitId.WGUserDefined1; i <= CalKitConst.SSSTWaveGuideKitId.WGUserDefined8; i++)
            {
                if (MTCalibrator.CalKitAccess.SSSTWaveGuideKits[i].InUse)
                    nameList.Add(MTCalibrator.CalKitAccess.SSSTWaveGuideKits[i].Label);
            }

            return nameList.ToArray();
        }

        #region V2.0
        /// <summary>
        /// Builds the full coax SOLX list in two parts. First come the supported connectors that
        /// CalKitConst reports for the current LineType and CalMethod. Then come all eight
        /// user-defined slots, whether or not they are in use. The factory kit adds one kit-level
        /// label, and every other connector adds a male label followed by a female one.
        /// </summary>
        public string[] getCoaxSOLXList()
        {
            List<string> nameList = new List<string>();

            // The Array from GetSupportedConnectors is cast to the SOLX coax id array type. The
            // cast throws InvalidCastException unless CalKitConst returns exactly that element
            // type for the current LineType and CalMethod.
            CalKitConst.SOLXCoaxialConnectorId[] supportedConnectors = (CalKitConst.SOLXCoaxialConnectorId[])this.GetSupportedConnectors();

            for (int index = 0; index < supportedConnectors.Length; index++)
            {
                // Only the factory kit entry adds a single label. This matches the one subtracted
                // for SOLX-style methods in UserDefineStartIndex.
                if (supportedConnectors[index] == CalKitConst.SOLXCoaxialConnectorId.CoaxFactoryKit)
                {
                    nameList.Add(MTCalibrator.CalKitAccess.SOLXCoaxKits[supportedConnectors[index]].Label);
                }
                else
                {
                    nameList.Add(MTCalibrator.CalKitAccess.SOLXCoaxKits[supportedConnectors[index]].MaleModel.Label);
                    nameList.Add(MTCalibrator.CalKitAccess.SOLXCoaxKits[supportedConnectors[index]].FemaleModel.Label);
                }
            }

            // Unlike getCoaxSOLUDXList, InUse is not checked here, so the tail always has 16
            // entries: the male and female labels of slots 1 to 8.
            for (CalKitConst.SOLXCoaxialConnectorId i = CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined1; i <= CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined8; i++)
            {
                nameList.Add(MTCalibrator.CalKitAccess.SOLXCoaxKits[i].MaleModel.Label);
                nameList.Add(MTCalibrator.CalKitAccess.SOLXCoaxKits[i].FemaleModel.Label);
            }

            return nameList.ToArray();
        }
        #endregion

        /// <summary>
        /// Builds a coax SOLX list with a fixed head in two passes, without consulting LineType or
        /// CalMethod. The first pass counts the in-use user-defined slots to size the array. The
        /// second writes the male and female labels of four factory connectors, then the pairs of
        /// the in-use slots. For example, 2 in-use slots give 8 + 4 = 12 entries.
        /// </summary>
        public string[] getCoaxSOLXList_old()
        {
            string[] list = null;
            int itemCount = 0;

            for (CalKitConst.SOLXCoaxialConnectorId i = CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined1; i <= CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined8; i++)
            {
                if (MTCalibrator.CalKitAccess.SOLXCoaxKits[i].InUse)
                    itemCount++;
            }

            // Eight places for the four factory pairs, plus two for each in-use user-defined slot
            // counted above.
            string[] calKitName = new string[(itemCount * 2) + 8];

            // The counter is reset and reused as the write position for the fill pass.
            itemCount = 0;

            calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactoryPC292].MaleModel.Label;
            calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactoryPC292].FemaleModel.Label;

            calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory2_4mm].MaleModel.Label;
            calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory2_4mm].FemaleModel.Label;

            calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory1_85mm].MaleModel.Label;
            calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory1_85mm].FemaleModel.Label;

            calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory7mm].MaleModel.Label;
            calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory7mm].FemaleModel.Label;

            // Applies the same InUse test as the counting loop, so the fill writes exactly as many
            // entries as were allocated.
            for (CalKitConst.SOLXCoaxialConnectorId i = CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined1; i <= CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined8; i++)
            {
                if (MTCalibrator.CalKitAccess.SOLXCoaxKits[i].InUse)
                {
                    calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[i].MaleModel.Label;
                    calKitName[itemCount++] = MTCalibrator.CalKitAccess.SOLXCoaxKits[i].FemaleModel.Label;
                }
            }

            list = calKitName;

            return list;
        }

        #region V2.0
        /// <summary>
        /// Builds the full coax SSLT list. It adds a male then a female label for each supported
        /// connector, then the male and female labels of all eight user-defined slots regardless of
        /// InUse. Every entry here is a pair, which is why UserDefineStartIndex subtracts nothing
        /// for SSLT.
        /// </summary>
        public string[] getCoaxSSLList()
        {
            List<string> nameList = new List<string>();

            // The cast requires CalKitConst to return an SSLT coax id array for the current
            // LineType and CalMethod; any other element type makes it throw InvalidCastException.
            CalKitConst.SSLTCoaxialConnectorId[] supportedConnectors = (CalKitConst.SSLTCoaxialConnectorId[])this.GetSupportedConnectors();

            for (int index = 0; index < supportedConnectors.Length; index++)
            {
                nameList.Add(MTCalibrator.CalKitAccess.SSLTCoaxKits[supportedConnectors[index]].MaleModel.Label);
                nameList.Add(MTCalibrator.CalKitAccess.SSLTCoaxKits[supportedConnectors[index]].FemaleModel.Label);
            }

            for (CalKitConst.SSLTCoaxialConnectorId i = CalKitConst.SSLTCoaxialConnectorId.CoaxUserDefined1; i <= CalKitConst.SSLTCoaxialConnectorId.CoaxUserDefined8; i++)
            {
                nameList.Add(MTCalibrator.CalKitAccess.SSLTCoaxKits[i].MaleModel.Label);
                nameList.Add(MTCalibrator.CalKitAccess.SSLTCoaxKits[i].FemaleModel.Label);
            }

            return nameList.ToArray();
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Same pair layout as getCoaxSSLList, for SSST kits: a male then a female label for each
        /// supported connector, then all eight user-defined pairs with no InUse check.
        /// </summary>
        public string[] getCoaxSSSList()
        {
            List<string> nameList = new List<string>();

            // Like the SSLT version, this cast succeeds only when CalKitConst returns SSST coax
            // ids for the current settings.
            CalKitConst.SSSTCoaxialConnectorId[] supportedConnectors = (CalKitConst.SSSTCoaxialConnectorId[])this.GetSupportedConnectors();

            for (int index = 0; index < supportedConnectors.Length; index++)
            {
                nameList.Add(MTCalibrator.CalKitAccess.SSSTCoaxKits[supportedConnectors[index]].MaleModel.Label);
                nameList.Add(MTCalibrator.CalKitAccess.SSSTCoaxKits[supportedConnectors[index]].FemaleModel.Label);
            }

            for (CalKitConst.SSSTCoaxialConnectorId i = CalKitConst.SSSTCoaxialConnectorId.CoaxUserDefined1; i <= CalKitConst.SSSTCoaxialConnectorId.CoaxUserDefined8; i++)
            {
                nameList.Add(MTCalibrator.CalKitAccess.SSSTCoaxKits[i].MaleModel.Label);
                nameList.Add(MTCalibrator.CalKitAccess.SSSTCoaxKits[i].FemaleModel.Label);
            }

            return nameList.ToArray();
        }
        #endregion

        /// <summary>
        /// Returns all eight microstrip SOLX user-defined kit labels in slot order without checking
        /// InUse, so slot n sits at position n - 1. EncodeMicrostripSOLX and DecodeMicrostripSOLX
        /// use these same positions.
        /// </summary>
        public string[] getMicrostripSOLXList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SOLXMicrostripConnectorId i = CalKitConst.SOLXMicrostripConnectorId.MicrostripRIUserDefined1; i <= CalKitConst.SOLXMicrostripConnectorId.MicrostripRIUserDefined8; i++)
                nameList.Add(MTCalibrator.CalKitAccess.SOLXMicrostripKits[i].Label);

            return nameList.ToArray();
        }
        
        /// <summary>
        /// All eight microstrip SSLT user-defined labels, unfiltered; position n - 1 holds slot n,
        /// as EncodeMicrostripSSL and DecodeMicrostripSSL expect.
        /// </summary>
        public string[] getMicrostripSSLList()
        {

            List<string> nameList = new List<string>();

            for (CalKitConst.SSLTMicrostripConnectorId i = CalKitConst.SSLTMicrostripConnectorId.MicrostripUserDefined1; i <= CalKitConst.SSLTMicrostripConnectorId.MicrostripUserDefined8; i++)
                nameList.Add(MTCalibrator.CalKitAccess.SSLTMicrostripKits[i].Label);

            return nameList.ToArray();
        }
        
        /// <summary>
        /// All eight microstrip SSST user-defined labels, unfiltered; position n - 1 holds slot n,
        /// matching EncodeMicrostripSSS and DecodeMicrostripSSS.
        /// </summary>
        public string[] getMicrostripSSSList()
        {


            List<string> nameList = new List<string>();

            for (CalKitConst.SSSTMicrostripConnectorId i = CalKitConst.SSSTMicrostripConnectorId.MicrostripUserDefined1; i <= CalKitConst.SSSTMicrostripConnectorId.MicrostripUserDefined8; i++)
                nameList.Add(MTCalibrator.CalKitAccess.SSSTMicrostripKits[i].Label);

            return nameList.ToArray();
        }
        
        /// <summary>
        /// Returns eleven kit labels in a fixed order: five factory kits, then user-defined kits 1
        /// to 6. EncodeMicrostripKit and DecodeMicrostripKit both rely on exactly these positions,
        /// 0 to 10, so reordering this array changes both mappings.
        /// </summary>
        public string[] getMicrostripKitList()
        {

            string[] nameList = new string[] { MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.Factory_SOLX].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.Factory_SSLT].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.Factory_SSST].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.Factory_TRL].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.Factory_TNN].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.UserDefined1].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.UserDefined2].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.UserDefined3].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.UserDefined4].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.UserDefined5].Label,
                                                     MTCalibrator.CalKitAccess.MicrostripKits[CalKitConst.MicrostripKitId.UserDefined6].Label};
            return nameList;

        }

        /// <summary>
        /// All eight waveguide SOLX user-defined labels in slot order, with no InUse check;
        /// EncodeWaveguideSOLX reads slot n from position n - 1.
        /// </summary>
        public string[] getWaveguideSOLXList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SOLXWaveGuideKitId i = CalKitConst.SOLXWaveGuideKitId.WGUserDefined1; i <= CalKitConst.SOLXWaveGuideKitId.WGUserDefined8; i++)
                nameList.Add(MTCalibrator.CalKitAccess.SOLXWaveGuideKits[i].Label);

            return nameList.ToArray();
        }

        /// <summary>
        /// Lists the supported SSLT waveguide kits first, one label each, then all eight
        /// user-defined kits regardless of InUse.
        /// </summary>
        public string[] getWaveguideSSLList()
        {
            List<string> nameList = new List<string>();

            // The cast requires the supported set for the current LineType and CalMethod to be
            // SSLT waveguide ids; otherwise it throws InvalidCastException.
            CalKitConst.SSLTWaveGuideKitId[] supportedConnectors = (CalKitConst.SSLTWaveGuideKitId[])this.GetSupportedConnectors();

            for (int index = 0; index < supportedConnectors.Length; index++)
            {
                nameList.Add(MTCalibrator.CalKitAccess.SSLTWaveGuideKits[supportedConnectors[index]].Label);
            }

            for (CalKitConst.SSLTWaveGuideKitId i = CalKitConst.SSLTWaveGuideKitId.WGUserDefined1; i <= CalKitConst.SSLTWaveGuideKitId.WGUserDefined8; i++)
                nameList.Add(MTCalibrator.CalKitAccess.SSLTWaveGuideKits[i].Label);

            return nameList.ToArray();
        }

        /// <summary>
        /// All eight waveguide SSST user-defined labels, unfiltered, in slot order.
        /// </summary>
        public string[] getWaveguideSSSList()
        {
            List<string> nameList = new List<string>();

            for (CalKitConst.SSSTWaveGuideKitId i = CalKitConst.SSSTWaveGuideKitId.WGUserDefined1; i <= CalKitConst.SSSTWaveGuideKitId.WGUserDefined8; i++)
                nameList.Add(MTCalibrator.CalKitAccess.SSSTWaveGuideKits[i].Label);

            return nameList.ToArray();
        }

        #endregion

        /// <summary>
        /// Replaces ConnectorType with the fixed 24-entry coax detail list built below, ignoring
        /// LineType and CalMethod.
        /// </summary>
        public void getCorrectDetailConnectorTypeVesuvius()
        {
            connectorType = getCoaxSOLXDetailListVesuvius();
        }

        #region V2.0
        /// <summary>
        /// Builds 24 labels in a fixed order. Positions 0 to 7 are the male then female labels of
        /// four factory coax connectors. Positions 8 to 23 are the male then female labels of
        /// user-defined slots 1 to 8. InUse is not consulted, so unused slots still contribute
        /// their labels.
        /// </summary>
        public string[] getCoaxSOLXDetailListVesuvius()
        {
            string[] calKitName = new string[] { MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactoryPC292].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactoryPC292].FemaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory2_4mm].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory2_4mm].FemaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory1_85mm].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory1_85mm].FemaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory7mm].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxFactory7mm].FemaleModel.Label,

                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined1].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined1].FemaleModel.Label,

                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined2].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined2].FemaleModel.Label,

                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined3].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined3].FemaleModel.Label,

                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined4].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined4].FemaleModel.Label,

                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined5].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined5].FemaleModel.Label,

                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined6].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined6].FemaleModel.Label,
                                                 
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined7].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined7].FemaleModel.Label,

                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined8].MaleModel.Label,
                                                 MTCalibrator.CalKitAccess.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined8].FemaleModel.Label
                                               };

            return calKitName;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Replaces ConnectorType with only the in-use user-defined labels for the current LineType
        /// and CalMethod. Twin shares the coax lists, and SOLX and SOLUDX share one list. Any
        /// method not named falls back to the SOLX list of that line type, and any line type not
        /// named falls back to the coax SOLX list.
        /// </summary>
        public void getCorrectUserDefineConnectors()
        {
            switch (LineType)
            {
                case MTEnum.LineType.Coax:  //coax
                case MTEnum.LineType.Twin:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLX:
                        case MTEnum.CalMethod.SOLUDX:
                            connectorType = getCoaxSOLUDXList();
                            break;
                        case MTEnum.CalMethod.SSLT:
                            connectorType = getCoaxSSLTUDList();
                            break;
                        case MTEnum.CalMethod.SSST:
                            connectorType = getCoaxSSSTUDList();
                            break;
                        default:
                            connectorType = getCoaxSOLUDXList();
                            break;
                    }
                    break;
                case MTEnum.LineType.Microstrip: //Microstrip
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLX:
                        case MTEnum.CalMethod.SOLUDX:
                            connectorType = getMicrostripSOLXUDList();
                            break;
                        case MTEnum.CalMethod.SSLT:
                            connectorType = getMicrostripSSLTUDList();
                            break;
                        case MTEnum.CalMethod.SSST:
                            connectorType = getMicrostripSSSTUDList();
                            break;
                        default:
                            connectorType = getMicrostripSOLXUDList();
                            break;
                    }
                    break;
                case MTEnum.LineType.WaveGuide: //waveguide
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLX:
                        case MTEnum.CalMethod.SOLUDX:
                            connectorType = getWaveguideSOLXUDList();
                            break;
                        case MTEnum.CalMethod.SSLT:
                            connectorType = getWaveguideSSLTUDList();
                            break;
                        case MTEnum.CalMethod.SSST:
                            connectorType = getWaveguideSSSTUDList();
                            break;
                        default:
                            connectorType = getWaveguideSOLXUDList();
                            break;
                    }
                    break;
                default:
                    connectorType = getCoaxSOLUDXList();
                    break;
            }
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Replaces ConnectorType with the full list for the current LineType and CalMethod, using
        /// the same fallbacks as getCorrectUserDefineConnectors. Call it after changing either
        /// property and before any Encode method that indexes ConnectorType, since those read
        /// positions from whatever list is stored.
        /// </summary>
        public void getCorrectConnectorType()
        {
            switch (LineType)
            {
                case MTEnum.LineType.Coax:  //coax
                case MTEnum.LineType.Twin:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLX:
                        case MTEnum.CalMethod.SOLUDX:
                            connectorType = getCoaxSOLXList();
                            break;
                        case MTEnum.CalMethod.SSLT:
                            connectorType = getCoaxSSLList();
                            break;
                        case MTEnum.CalMethod.SSST:
                            connectorType = getCoaxSSSList();
                            break;
                        default:
                            connectorType = getCoaxSOLXList();
                            break;
                    }
                    break;
                case MTEnum.LineType.Microstrip: //Microstrip
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLX:
                        case MTEnum.CalMethod.SOLUDX:
                            connectorType = getMicrostripSOLXList();
                            break;
                        case MTEnum.CalMethod.SSLT:
                            connectorType = getMicrostripSSLList();
                            break;
                        case MTEnum.CalMethod.SSST:
                            connectorType = getMicrostripSSSList();
                            break;
                        default:
                            connectorType = getMicrostripSOLXList();
                            break;
                    }
                    break;
                case MTEnum.LineType.WaveGuide: //waveguide
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLX:
                        case MTEnum.CalMethod.SOLUDX:
                            connectorType = getWaveguideSOLXList();
                            break;
                        case MTEnum.CalMethod.SSLT:
                            connectorType = getWaveguideSSLList();
                            break;
                        case MTEnum.CalMethod.SSST:
                            connectorType = getWaveguideSSSList();
                            break;
                        default:
                            connectorType = getWaveguideSOLXList();
                            break;
                    }
                    break;
                default:
                    connectorType = getCoaxSOLXList();
                    break;

            }
        }
        #endregion

        #region V2.0
        /// <summary>
        /// encode for cal method that supported by 2-1xx, SOLT, SSLT, SSST.
        /// </summary>
        /// <param name="type">can be used for SOLT only, SSST or SSLT combine family</param>
        /// <returns></returns>
        public string EncodeCoaxConnector(IRFCalObj obj, MTEnum.CalMethod method)
        {
            // A single space, not an empty string, is returned for any method other than SOLX,
            // SOLUDX, SSLT or SSST, including the default SOLT.
            string type = " ";

            switch (method)
            {
                case MTEnum.CalMethod.SOLX:
                case MTEnum.CalMethod.SOLUDX:
                    // Each branch reads the id field that matches the method and passes the
                    // object's own sex. The label comes from ConnectorType, so the list must have
                    // been built for the same method.
                    type = EncodeCoaxSOLX(obj.SOLXId, obj.ConnectorSex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    type = EncodeCoaxSSL(obj.SSLTId, obj.ConnectorSex);
                    break;
                case MTEnum.CalMethod.SSST:
                    type = EncodeCoaxSSS(obj.SSSTId, obj.ConnectorSex);
                    break;
            }

            return type;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Performs a bounds-checked read of ConnectorType: an offset past the end gives an empty
        /// string instead of an exception. Only EncodeCoaxSOLX uses it; the other Encode methods
        /// index ConnectorType directly.
        /// </summary>
        private string getConnectorLabel(int offset)
        {
            string label = string.Empty;

            if (ConnectorType.Length > offset)
            {
                label = ConnectorType[offset];
            }
            else
            {
                label = string.Empty;
            }

            return label;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Maps a SOLX coax id and sex to a position in ConnectorType. The sex picks a base (Male
        /// 0, Female 1, FactoryKit 18), and the id adds a fixed offset. Factory pairs fill 0 to 17,
        /// the single factory-kit slot is 18, and pairs resume at 19. For example, a female TypeN75
        /// reads 1 + 21 = 22, and a male CoaxUserDefined8 reads 0 + 39 = 39.
        /// </summary>
        public string EncodeCoaxSOLX(CalKitConst.SOLXConnectorId type, MTEnum.ConnectorSex sex)
        {
            string str = "";

            int index = 0;

            // Any sex other than the three listed leaves the base at 0, which is the male slot.
            switch (sex)
            {
                case MTEnum.ConnectorSex.FactoryKit:
                    index = 18;
                    break;
                case MTEnum.ConnectorSex.Male:
                    index = 0;
                    break;
                case MTEnum.ConnectorSex.Female:
                    index = 1;
                    break;
            }

            switch (type)
            {
                case CalKitConst.SOLXConnectorId.CoaxFactoryPC292:
                    str = getConnectorLabel(index);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactory2_4mm:
                    str = getConnectorLabel(index + 2);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactory1_85mm:
                    str = getConnectorLabel(index + 4);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactory7mm:
                    str = getConnectorLabel(index + 6);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactorySMA20:
                    str = getConnectorLabel(index + 8);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactorySMA20Spd:
                    str = getConnectorLabel(index + 10);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactorySMA20Swd:
                    str = getConnectorLabel(index + 12);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactoryTNC50:
                    str = getConnectorLabel(index + 14);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactoryTypeN50:
                    str = getConnectorLabel(index + 16);
                    break;
                // No offset is added, so with FactoryKit sex the base alone selects slot 18.
                case CalKitConst.SOLXConnectorId.CoaxFactoryKit:
                    str = getConnectorLabel(index);
                    break;
                // Offsets after the factory kit start on odd numbers because slot 18 holds one
                // label rather than a pair. DecodeCoaxSOLX reverses its parity rule above 18 for
                // the same reason.
                case CalKitConst.SOLXConnectorId.CoaxFactory3_5mm:
                    str = getConnectorLabel(index + 19);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactoryTypeN75:
                    str = getConnectorLabel(index + 21);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxFactory7_16:
                    str = getConnectorLabel(index + 23);
                    break;

                // User-defined slot n starts at 25 + 2 * (n - 1); DecodeCoaxSOLX inverts this with
                // (index - 25) / 2.
                case CalKitConst.SOLXConnectorId.CoaxUserDefined1:
                    str = getConnectorLabel(index + 25);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxUserDefined2:
                    str = getConnectorLabel(index + 27);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxUserDefined3:
                    str = getConnectorLabel(index + 29);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxUserDefined4:
                    str = getConnectorLabel(index + 31);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxUserDefined5:
                    str = getConnectorLabel(index + 33);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxUserDefined6:
                    str = getConnectorLabel(index + 35);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxUserDefined7:
                    str = getConnectorLabel(index + 37);
                    break;
                case CalKitConst.SOLXConnectorId.CoaxUserDefined8:
                    str = getConnectorLabel(index + 39);
                    break;
            }

            // An id with no case above, such as a microstrip SOLX id, returns the empty string.
            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Computes the position as base plus twice the pair number. The PC292 pair sits at 0 and
        /// 1, and user-defined slot n at 2n and 2n + 1, so a female CoaxUserDefined3 reads 1 + 6 =
        /// 7. DecodeCoaxSSL maps positions back the same way.
        /// </summary>
        public string EncodeCoaxSSL(CalKitConst.SSLTConnectorId type, MTEnum.ConnectorSex sex)
        {
            string str = "";

            int index = 0;

            // Only Male and Female change the base; FactoryKit or any other sex reads the male
            // slot.
            switch (sex)
            {
                case MTEnum.ConnectorSex.Male:
                    index = 0;
                    break;
                case MTEnum.ConnectorSex.Female:
                    index = 1;
                    break;
            }

            switch (type)
            {
                case CalKitConst.SSLTConnectorId.CoaxFactoryPC292:
                    // ConnectorType is indexed directly here, so it must be longer than the
                    // computed position; otherwise IndexOutOfRangeException is thrown, unlike with
                    // the bounds-checked getConnectorLabel.
                    str = ConnectorType[index];
                    break;
                case CalKitConst.SSLTConnectorId.CoaxUserDefined1:
                    str = ConnectorType[index + 2];
                    break;
                case CalKitConst.SSLTConnectorId.CoaxUserDefined2:
                    str = ConnectorType[index + 4];
                    break;
                case CalKitConst.SSLTConnectorId.CoaxUserDefined3:
                    str = ConnectorType[index + 6];
                    break;
                case CalKitConst.SSLTConnectorId.CoaxUserDefined4:
                    str = ConnectorType[index + 8];
                    break;
                case CalKitConst.SSLTConnectorId.CoaxUserDefined5:
                    str = ConnectorType[index + 10];
                    break;
                case CalKitConst.SSLTConnectorId.CoaxUserDefined6:
                    str = ConnectorType[index + 12];
                    break;
                case CalKitConst.SSLTConnectorId.CoaxUserDefined7:
                    str = ConnectorType[index + 14];
                    break;
                case CalKitConst.SSLTConnectorId.CoaxUserDefined8:
                    str = ConnectorType[index + 16];
                    break;
            }

            // Ids with no case, including every microstrip SSLT id, return the empty string.
            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Uses the same layout and arithmetic as EncodeCoaxSSL, for SSST ids: male and female
        /// label pairs, factory PC292 first, and user-defined slot n at 2n plus the base. The
        /// indexing is unchecked, so the stored list must reach the computed position.
        /// </summary>
        public string EncodeCoaxSSS(CalKitConst.SSSTConnectorId type, MTEnum.ConnectorSex sex)
        {
            string str = "";

            int index = 0;

            switch (sex)
            {
                case MTEnum.ConnectorSex.Male:
                    index = 0;
                    break;
                case MTEnum.ConnectorSex.Female:
                    index = 1;
                    break;
            }

            switch (type)
            {
                case CalKitConst.SSSTConnectorId.CoaxFactoryPC292:
                    str = ConnectorType[index];
                    break;
                case CalKitConst.SSSTConnectorId.CoaxUserDefined1:
                    str = ConnectorType[index + 2];
                    break;
                case CalKitConst.SSSTConnectorId.CoaxUserDefined2:
                    str = ConnectorType[index + 4];
                    break;
                case CalKitConst.SSSTConnectorId.CoaxUserDefined3:
                    str = ConnectorType[index + 6];
                    break;
                case CalKitConst.SSSTConnectorId.CoaxUserDefined4:
                    str = ConnectorType[index + 8];
                    break;
                case CalKitConst.SSSTConnectorId.CoaxUserDefined5:
                    str = ConnectorType[index + 10];
                    break;
                case CalKitConst.SSSTConnectorId.CoaxUserDefined6:
                    str = ConnectorType[index + 12];
                    break;
                case CalKitConst.SSSTConnectorId.CoaxUserDefined7:
                    str = ConnectorType[index + 14];
                    break;
                case CalKitConst.SSSTConnectorId.CoaxUserDefined8:
                    str = ConnectorType[index + 16];
                    break;
            }

            // Any SSST id without a case returns the empty string.
            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// encode method that is supported by 2-1xx
        /// </summary>
        /// <param name="type"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public string EncodeMicrostripConnector(IRFCalObj obj, MTEnum.CalMethod method)
        {
            // Microstrip encoding takes no sex. Like EncodeCoaxConnector, it returns a single
            // space for methods other than SOLX, SOLUDX, SSLT and SSST.
            string type = " ";

            switch (method)
            {
                case MTEnum.CalMethod.SOLX:
                case MTEnum.CalMethod.SOLUDX:
                    type = EncodeMicrostripSOLX(obj.SOLXId);
                    break;
                case MTEnum.CalMethod.SSLT:
                    type = EncodeMicrostripSSL(obj.SSLTId);
                    break;
                case MTEnum.CalMethod.SSST:
                    type = EncodeMicrostripSSS(obj.SSSTId);
                    break;
            }

            return type;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// User-defined slot n reads ConnectorType[n - 1], the position getMicrostripSOLXList gives
        /// it; any other id returns the empty string. Indexing is unchecked, so the stored list
        /// needs at least n entries.
        /// </summary>
        public string EncodeMicrostripSOLX(CalKitConst.SOLXConnectorId type)
        {
            string str = "";

            switch (type)
            {
                case CalKitConst.SOLXConnectorId.MicrostripRIUserDefined1:
                    str = ConnectorType[0];
                    break;
                case CalKitConst.SOLXConnectorId.MicrostripRIUserDefined2:
                    str = ConnectorType[1];
                    break;
                case CalKitConst.SOLXConnectorId.MicrostripRIUserDefined3:
                    str = ConnectorType[2];
                    break;
                case CalKitConst.SOLXConnectorId.MicrostripRIUserDefined4:
                    str = ConnectorType[3];
                    break;
                case CalKitConst.SOLXConnectorId.MicrostripRIUserDefined5:
                    str = ConnectorType[4];
                    break;
                case CalKitConst.SOLXConnectorId.MicrostripRIUserDefined6:
                    str = ConnectorType[5];
                    break;
                case CalKitConst.SOLXConnectorId.MicrostripRIUserDefined7:
                    str = ConnectorType[6];
                    break;
                case CalKitConst.SOLXConnectorId.MicrostripRIUserDefined8:
                    str = ConnectorType[7];
                    break;
            }

            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Same slot-to-position rule for SSLT microstrip ids: slot n reads ConnectorType[n - 1],
        /// and other ids give the empty string.
        /// </summary>
        public string EncodeMicrostripSSL(CalKitConst.SSLTConnectorId type)
        {
            string str = "";

            switch (type)
            {
                case CalKitConst.SSLTConnectorId.MicrostripUserDefined1:
                    str = ConnectorType[0];
                    break;
                case CalKitConst.SSLTConnectorId.MicrostripUserDefined2:
                    str = ConnectorType[1];
                    break;
                case CalKitConst.SSLTConnectorId.MicrostripUserDefined3:
                    str = ConnectorType[2];
                    break;
                case CalKitConst.SSLTConnectorId.MicrostripUserDefined4:
                    str = ConnectorType[3];
                    break;
                case CalKitConst.SSLTConnectorId.MicrostripUserDefined5:
                    str = ConnectorType[4];
                    break;
                case CalKitConst.SSLTConnectorId.MicrostripUserDefined6:
                    str = ConnectorType[5];
                    break;
                case CalKitConst.SSLTConnectorId.MicrostripUserDefined7:
                    str = ConnectorType[6];
                    break;
                case CalKitConst.SSLTConnectorId.MicrostripUserDefined8:
                    str = ConnectorType[7];
                    break;
            }

            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Same slot-to-position rule for SSST microstrip ids: slot n reads ConnectorType[n - 1],
        /// and other ids give the empty string.
        /// </summary>
        public string EncodeMicrostripSSS(CalKitConst.SSSTConnectorId type)
        {
            string str = "";

            switch (type)
            {
                case CalKitConst.SSSTConnectorId.MicrostripUserDefined1:
                    str = ConnectorType[0];
                    break;
                case CalKitConst.SSSTConnectorId.MicrostripUserDefined2:
                    str = ConnectorType[1];
                    break;
                case CalKitConst.SSSTConnectorId.MicrostripUserDefined3:
                    str = ConnectorType[2];
                    break;
                case CalKitConst.SSSTConnectorId.MicrostripUserDefined4:
                    str = ConnectorType[3];
                    break;
                case CalKitConst.SSSTConnectorId.MicrostripUserDefined5:
                    str = ConnectorType[4];
                    break;
                case CalKitConst.SSSTConnectorId.MicrostripUserDefined6:
                    str = ConnectorType[5];
                    break;
                case CalKitConst.SSSTConnectorId.MicrostripUserDefined7:
                    str = ConnectorType[6];
                    break;
                case CalKitConst.SSSTConnectorId.MicrostripUserDefined8:
                    str = ConnectorType[7];
                    break;
            }

            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Rebuilds the eleven-entry list from getMicrostripKitList for each lookup instead of
        /// using ConnectorType. It therefore works without a prior getCorrect... call but needs
        /// MTCalibrator to be set. Only the matching case builds the list, so each call reads the
        /// kit labels once.
        /// </summary>
        public string EncodeMicrostripKit(CalKitConst.MicrostripKitId type)
        {
            string str = "";

            switch (type)
            {
                case CalKitConst.MicrostripKitId.Factory_SOLX:
                    str = getMicrostripKitList()[0];
                    break;
                case CalKitConst.MicrostripKitId.Factory_SSLT:
                    str = getMicrostripKitList()[1];
                    break;
                case CalKitConst.MicrostripKitId.Factory_SSST:
                    str = getMicrostripKitList()[2];
                    break;
                case CalKitConst.MicrostripKitId.Factory_TRL:
                    str = getMicrostripKitList()[3];
                    break;
                case CalKitConst.MicrostripKitId.Factory_TNN:
                    str = getMicrostripKitList()[4];
                    break;
                case CalKitConst.MicrostripKitId.UserDefined1:
                    str = getMicrostripKitList()[5];
                    break;
                case CalKitConst.MicrostripKitId.UserDefined2:
                    str = getMicrostripKitList()[6];
                    break;
                case CalKitConst.MicrostripKitId.UserDefined3:
                    str = getMicrostripKitList()[7];
                    break;
                case CalKitConst.MicrostripKitId.UserDefined4:
                    str = getMicrostripKitList()[8];
                    break;
                case CalKitConst.MicrostripKitId.UserDefined5:
                    str = getMicrostripKitList()[9];
                    break;
                case CalKitConst.MicrostripKitId.UserDefined6:
                    str = getMicrostripKitList()[10];
                    break;
            }

            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Waveguide SOLX user-defined kit n reads ConnectorType[n - 1], matching
        /// getWaveguideSOLXList and DecodeWaveguideSOLX; other ids return the empty string.
        /// </summary>
        public string EncodeWaveguideSOLX(CalKitConst.SOLXWaveGuideKitId type)
        {
            string str = "";

            switch (type)
            {

                case CalKitConst.SOLXWaveGuideKitId.WGUserDefined1:
                    str = ConnectorType[0];
                    break;
                case CalKitConst.SOLXWaveGuideKitId.WGUserDefined2:
                    str = ConnectorType[1];
                    break;
                case CalKitConst.SOLXWaveGuideKitId.WGUserDefined3:
                    str = ConnectorType[2];
                    break;
                case CalKitConst.SOLXWaveGuideKitId.WGUserDefined4:
                    str = ConnectorType[3];
                    break;
                case CalKitConst.SOLXWaveGuideKitId.WGUserDefined5:
                    str = ConnectorType[4];
                    break;
                case CalKitConst.SOLXWaveGuideKitId.WGUserDefined6:
                    str = ConnectorType[5];
                    break;
                case CalKitConst.SOLXWaveGuideKitId.WGUserDefined7:
                    str = ConnectorType[6];
                    break;
                case CalKitConst.SOLXWaveGuideKitId.WGUserDefined8:
                    str = ConnectorType[7];
                    break;

            }

            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Three factory waveguide kits take positions 0 to 2, so user-defined kit n reads
        /// ConnectorType[n + 2]. WGUserDefined1 reads 3 and WGUserDefined8 reads 10, the same
        /// positions DecodeWaveguideSSL maps back.
        /// </summary>
        public string EncodeWaveguideSSL(CalKitConst.SSLTWaveGuideKitId type)
        {
            string str = "";

            switch (type)
            {

                case CalKitConst.SSLTWaveGuideKitId.WG145_1_mmFactory:
                    str = ConnectorType[0];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WG220_mmFactory:
                    str = ConnectorType[1];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WG320_mmFactory:
                    str = ConnectorType[2];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WGUserDefined1:
                    str = ConnectorType[3];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WGUserDefined2:
                    str = ConnectorType[4];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WGUserDefined3:
                    str = ConnectorType[5];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WGUserDefined4:
                    str = ConnectorType[6];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WGUserDefined5:
                    str = ConnectorType[7];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WGUserDefined6:
                    str = ConnectorType[8];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WGUserDefined7:
                    str = ConnectorType[9];
                    break;
                case CalKitConst.SSLTWaveGuideKitId.WGUserDefined8:
                    str = ConnectorType[10];
                    break;
            }

            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Waveguide SSST user-defined kit n reads ConnectorType[n - 1]; no factory kits precede
        /// them in this table.
        /// </summary>
        public string EncodeWaveguideSSS(CalKitConst.SSSTWaveGuideKitId type)
        {
            string str = "";

            switch (type)
            {

                case CalKitConst.SSSTWaveGuideKitId.WGUserDefined1:
                    str = ConnectorType[0];
                    break;
                case CalKitConst.SSSTWaveGuideKitId.WGUserDefined2:
                    str = ConnectorType[1];
                    break;
                case CalKitConst.SSSTWaveGuideKitId.WGUserDefined3:
                    str = ConnectorType[2];
                    break;
                case CalKitConst.SSSTWaveGuideKitId.WGUserDefined4:
                    str = ConnectorType[3];
                    break;
                case CalKitConst.SSSTWaveGuideKitId.WGUserDefined5:
                    str = ConnectorType[4];
                    break;
                case CalKitConst.SSSTWaveGuideKitId.WGUserDefined6:
                    str = ConnectorType[5];
                    break;
                case CalKitConst.SSSTWaveGuideKitId.WGUserDefined7:
                    str = ConnectorType[6];
                    break;
                case CalKitConst.SSSTWaveGuideKitId.WGUserDefined8:
                    str = ConnectorType[7];
                    break;

            }

            return str;
        }
        #endregion

        #region V2.0 - enable Vesuvius vector network analyzer

        /// <summary>
        /// Takes a user-defined ordinal rather than a list position: 0 to 7 map to CoaxUserDefined1
        /// to CoaxUserDefined8, and any other value returns CoaxFactory1_85mm. The sex comes from
        /// the flag instead of from parity, and it is stored in connectorSex even when the index
        /// matches no case.
        /// </summary>
        public CalKitConst.SOLXConnectorId DecodeCoaxSOLXForVesuvius(int ConnectorIndex, bool ConnectorSexIsMale)
        {
            CalKitConst.SOLXConnectorId ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactory1_85mm;

            if (ConnectorSexIsMale)
            {
                connectorSex = MTEnum.ConnectorSex.Male;
            }
            else
            {
                connectorSex = MTEnum.ConnectorSex.Female;
            }

            switch (ConnectorIndex)
            {
                case 0:
                    ConnectorID = CalKitConst.SOLXConnectorId.CoaxUserDefined1;
                    break;
                case 1:
                    ConnectorID = CalKitConst.SOLXConnectorId.CoaxUserDefined2;
                    break;
                case 2:
                    ConnectorID = CalKitConst.SOLXConnectorId.CoaxUserDefined3;
                    break;
                case 3:
                    ConnectorID = CalKitConst.SOLXConnectorId.CoaxUserDefined4;
                    break;
                case 4:
                    ConnectorID = CalKitConst.SOLXConnectorId.CoaxUserDefined5;
                    break;
                case 5:
                    ConnectorID = CalKitConst.SOLXConnectorId.CoaxUserDefined6;
                    break;
                case 6:
                    ConnectorID = CalKitConst.SOLXConnectorId.CoaxUserDefined7;
                    break;
                case 7:
                    ConnectorID = CalKitConst.SOLXConnectorId.CoaxUserDefined8;
                    break;
            }

            return ConnectorID;
        }

        #endregion

        #region V2.0
        /// <summary>
        /// Reverses EncodeCoaxSOLX: turns a position in the full coax SOLX list into a connector id
        /// and stores the matching sex in connectorSex as a side effect. Read ConnectorSex after
        /// calling it to learn whether the position was male, female or the factory kit.
        /// </summary>
        public CalKitConst.SOLXConnectorId DecodeCoaxSOLX(int ConnectorIndex)
        {
            CalKitConst.SOLXConnectorId ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactory1_85mm;

            int startIndex = 8;
            // endIndex depends on CalKitConst's count for Coax with SOLUDX, not on the current
            // LineType or CalMethod. With a count of 3 it is (3 + 8) * 2 - 1 = 21, so positions 21
            // and above receive FactoryKit sex.
            int endIndex = (((CalKitConst.GetSupportedConnectorsCount(MTEnum.LineType.Coax, MTEnum.CalMethod.SOLUDX) + startIndex) * 2) - 1);

            if (ConnectorIndex < endIndex)
            {
                // Position 18 is the single factory-kit label, which has no male or female
                // variant.
                if (ConnectorIndex == 18)
                {
                    connectorSex = MTEnum.ConnectorSex.FactoryKit;
                }
                else
                {
                    //below 18 males are even items.
                    if ((ConnectorIndex % 2) == 0)
                    {
                        // Above 18 the parity flips because slot 18 holds one label: an even
                        // position such as 20 is the female 3.5mm entry (1 + 19).
                        connectorSex = (ConnectorIndex < 18) ? MTEnum.ConnectorSex.Male : MTEnum.ConnectorSex.Female;
                    }
                    else
                    {
                        // Likewise, odd positions above 18 are male; 25 is the male
                        // CoaxUserDefined1 entry (0 + 25).
                        connectorSex = (ConnectorIndex < 18) ? MTEnum.ConnectorSex.Female : MTEnum.ConnectorSex.Male;
                    }
                }
            }
            else
            {
                // Any position at or past endIndex is treated as a factory kit, whatever its
                // parity.
                connectorSex = MTEnum.ConnectorSex.FactoryKit;
            }

            //user defined index adjustment.
            if ((ConnectorIndex >= 25) && (ConnectorIndex <= 40))
            {
                int userDefIndex = (int)Math.Floor((decimal)(ConnectorIndex - 25) / 2);  //2 indexes per user defined, 25 and 26 -> 0, 27 and 28 -> 1, 29 and 30 -> 2, etc.

                // The id is looked up by member name, so Enum.Parse throws ArgumentException if no
                // member is named CoaxUserDefined followed by the computed number. Position 40
                // gives (40 - 25) / 2 = 7.5, floored to 7, hence CoaxUserDefined8.
                ConnectorID = (CalKitConst.SOLXConnectorId)Enum.Parse(typeof(CalKitConst.SOLXConnectorId), string.Format("CoaxUserDefined{0}", userDefIndex + 1));
            }
            else
            {
                // Factory positions come in pairs except 18. A position outside 0 to 40 matches no
                // case and returns the initial CoaxFactory1_85mm.
                switch (ConnectorIndex)
                {
                    case 24:
                    case 23:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactory7_16;
                        break;
                    case 22:
                    case 21:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactoryTypeN75;
                        break;
                    case 20:
                    case 19:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactory3_5mm;
                        break;
                    case 18:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactoryKit;
                        break;
                    case 17:
                    case 16:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactoryTypeN50;
                        break;
                    case 15:
                    case 14:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactoryTNC50;
                        break;
                    case 13:
                    case 12:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactorySMA20Swd;
                        break;
                    case 11:
                    case 10:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactorySMA20Spd;
                        break;
                    case 9:
                    case 8:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactorySMA20;
                        break;
                    case 7:
                    case 6:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactory7mm;
                        break;
                    case 5:
                    case 4:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactory1_85mm;
                        break;
                    case 3:
                    case 2:
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactory2_4mm;
                        break;
                    case 1:
                    case 0: //2.92mm
                        ConnectorID = CalKitConst.SOLXConnectorId.CoaxFactoryPC292;
                        break;
                }
            }

            return ConnectorID;
        }
        #endregion


        /// <summary>
        /// Converts a zero-based user-defined index to an SSLT id by adding one and treating the
        /// sum as the enum's numeric value. The result is kept only if that value is a defined
        /// member between CoaxUserDefined1 and CoaxUserDefined8; anything else returns
        /// CoaxFactoryPC292.
        /// </summary>
        public CalKitConst.SSLTConnectorId UserDefIdx2CoaxSSLConnID(int index)
        {
            CalKitConst.SSLTConnectorId ConnectorID = CalKitConst.SSLTConnectorId.CoaxFactoryPC292;
            int xx = index + 1;

            // Enum.IsDefined receives a boxed int, so this check relies on the enum's underlying
            // type being int.
            if (Enum.IsDefined(typeof(CalKitConst.SSLTConnectorId), xx) == true)
            {
                CalKitConst.SSLTConnectorId UserdefConnIndex = (CalKitConst.SSLTConnectorId)xx;
                if ((UserdefConnIndex >= CalKitConst.SSLTConnectorId.CoaxUserDefined1) && (UserdefConnIndex <= CalKitConst.SSLTConnectorId.CoaxUserDefined8))
                    ConnectorID = UserdefConnIndex;
            }

            return ConnectorID;
        }

        /// <summary>
        /// Reverses EncodeCoaxSSL: each pair of positions maps to one id (0/1 PC292, 2/3
        /// CoaxUserDefined1, up to 16/17 CoaxUserDefined8), and parity sets connectorSex. Positions
        /// outside 0 to 17 still set a sex but return CoaxFactoryPC292. For a negative odd position
        /// C#'s remainder is -1, so it is recorded as female.
        /// </summary>
        public CalKitConst.SSLTConnectorId DecodeCoaxSSL(int ConnectorIndex)
        {
            CalKitConst.SSLTConnectorId ConnectorID = CalKitConst.SSLTConnectorId.CoaxFactoryPC292;
            //males are even items.
            if ((ConnectorIndex % 2) == 0)
                connectorSex = MTEnum.ConnectorSex.Male;
            else
            {
                connectorSex = MTEnum.ConnectorSex.Female; ;
            }

            switch (ConnectorIndex)
            {
                case 16:
                case 17:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxUserDefined8;
                    break;
                case 14:
                case 15:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxUserDefined7;
                    break;
                case 12:
                case 13:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxUserDefined6;
                    break;
                case 10:
                case 11:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxUserDefined5;
                    break;
                case 8:
                case 9:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxUserDefined4;
                    break;
                case 6:
                case 7:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxUserDefined3;
                    break;
                case 4:
                case 5:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxUserDefined2;
                    break;
                case 2:
                case 3:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxUserDefined1;
                    break;
                case 0:
                case 1:
                    ConnectorID = CalKitConst.SSLTConnectorId.CoaxFactoryPC292;
                    break;
            }

            return ConnectorID;
        }

        /// <summary>
        /// Same index-plus-one conversion as UserDefIdx2CoaxSSLConnID, for SSST ids. It keeps only
        /// defined members in the CoaxUserDefined1 to CoaxUserDefined8 range and otherwise returns
        /// CoaxFactoryPC292.
        /// </summary>
        public CalKitConst.SSSTConnectorId UserDefIdx2CoaxSSSConnID(int index)
        {
            CalKitConst.SSSTConnectorId ConnectorID = CalKitConst.SSSTConnectorId.CoaxFactoryPC292;
            int xx = index + 1;

            // As in the SSLT version, the boxed int passed to Enum.IsDefined must match the enum's
            // underlying type.
            if (Enum.IsDefined(typeof(CalKitConst.SSSTConnectorId), xx) == true)
            {
                CalKitConst.SSSTConnectorId UserdefConnIndex = (CalKitConst.SSSTConnectorId)xx;
                if ((UserdefConnIndex >= CalKitConst.SSSTConnectorId.CoaxUserDefined1) && (UserdefConnIndex <= CalKitConst.SSSTConnectorId.CoaxUserDefined8))
                    ConnectorID = UserdefConnIndex;
            }

            return ConnectorID;
        }

        /// <summary>
        /// SSST counterpart of DecodeCoaxSSL with the same pairing: positions 2k and 2k + 1 share
        /// one id, even is male, and odd is female. Positions outside 0 to 17 return
        /// CoaxFactoryPC292 but still update connectorSex.
        /// </summary>
        public CalKitConst.SSSTConnectorId DecodeCoaxSSS(int ConnectorIndex)
        {
            CalKitConst.SSSTConnectorId ConnectorID = CalKitConst.SSSTConnectorId.CoaxFactoryPC292;
            //males are even items.
            if ((ConnectorIndex % 2) == 0)
                connectorSex = MTEnum.ConnectorSex.Male;
            else
            {
                connectorSex = MTEnum.ConnectorSex.Female; ;
            }

            switch (ConnectorIndex)
            {
                case 16:
                case 17:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxUserDefined8;
                    break;
                case 14:
                case 15:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxUserDefined7;
                    break;
                case 12:
                case 13:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxUserDefined6;
                    break;
                case 10:
                case 11:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxUserDefined5;
                    break;
                case 8:
                case 9:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxUserDefined4;
                    break;
                case 6:
                case 7:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxUserDefined3;
                    break;
                case 4:
                case 5:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxUserDefined2;
                    break;
                case 2:
                case 3:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxUserDefined1;
                    break;
                case 0:
                case 1:
                    ConnectorID = CalKitConst.SSSTConnectorId.CoaxFactoryPC292;
                    break;
            }

            return ConnectorID;
        }

        #region V2.0
        /// <summary>
        /// Position n maps to the microstrip SOLX user-defined slot n + 1 for n from 0 to 7. Any
        /// other value returns MicrostripRIUserDefined1, and connectorSex is left unchanged.
        /// </summary>
        public CalKitConst.SOLXConnectorId DecodeMicrostripSOLX(int ConnectorIndex)
        {
            CalKitConst.SOLXConnectorId ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined1;
            switch (ConnectorIndex)
            {
                case 7:
                    ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined8;
                    break;
                case 6:
                    ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined7;
                    break;
                case 5:
                    ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined6;
                    break;
                case 4:
                    ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined5;
                    break;
                case 3:
                    ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined4;
                    break;
                case 2:
                    ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined3;
                    break;
                case 1:
                    ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined2;
                    break;
                case 0:
                    ConnectorID = CalKitConst.SOLXConnectorId.MicrostripRIUserDefined1;
                    break;
            }

            return ConnectorID;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Position n maps to SSLT microstrip user-defined slot n + 1 for n from 0 to 7;
        /// out-of-range positions give MicrostripUserDefined1, and no sex is recorded.
        /// </summary>
        public CalKitConst.SSLTConnectorId DecodeMicrostripSSL(int ConnectorIndex)
        {
            CalKitConst.SSLTConnectorId ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined1;
            switch (ConnectorIndex)
            {
                case 7:
                    ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined8;
                    break;
                case 6:
                    ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined7;
                    break;
                case 5:
                    ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined6;
                    break;
                case 4:
                    ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined5;
                    break;
                case 3:
                    ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined4;
                    break;
                case 2:
                    ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined3;
                    break;
                case 1:
                    ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined2;
                    break;
                case 0:
                    ConnectorID = CalKitConst.SSLTConnectorId.MicrostripUserDefined1;
                    break;
            }

            return ConnectorID;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Position n maps to SSST microstrip user-defined slot n + 1 for n from 0 to 7;
        /// out-of-range positions give MicrostripUserDefined1, and no sex is recorded.
        /// </summary>
        public CalKitConst.SSSTConnectorId DecodeMicrostripSSS(int ConnectorIndex)
        {
            CalKitConst.SSSTConnectorId ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined1;
            switch (ConnectorIndex)
            {
                case 7:
                    ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined8;
                    break;
                case 6:
                    ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined7;
                    break;
                case 5:
                    ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined6;
                    break;
                case 4:
                    ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined5;
                    break;
                case 3:
                    ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined4;
                    break;
                case 2:
                    ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined3;
                    break;
                case 1:
                    ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined2;
                    break;
                case 0:
                    ConnectorID = CalKitConst.SSSTConnectorId.MicrostripUserDefined1;
                    break;
            }

            return ConnectorID;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Reverses the order of getMicrostripKitList: positions 0 to 4 are the five factory kits
        /// and 5 to 10 are user-defined kits 1 to 6. Any other position falls back to Factory_SOLX.
        /// </summary>
        public CalKitConst.MicrostripKitId DecodeMicrostripKit(int KitIndex)
        {
            CalKitConst.MicrostripKitId KitID = CalKitConst.MicrostripKitId.Factory_SOLX;

            switch (KitIndex)
            {
                case 0:
                    KitID = CalKitConst.MicrostripKitId.Factory_SOLX;
                    break;
                case 1:
                    KitID = CalKitConst.MicrostripKitId.Factory_SSLT;
                    break;
                case 2:
                    KitID = CalKitConst.MicrostripKitId.Factory_SSST;
                    break;
                case 3:
                    KitID = CalKitConst.MicrostripKitId.Factory_TRL;
                    break;
                case 4:
                    KitID = CalKitConst.MicrostripKitId.Factory_TNN;
                    break;
                case 5:
                    KitID = CalKitConst.MicrostripKitId.UserDefined1;
                    break;
                case 6:
                    KitID = CalKitConst.MicrostripKitId.UserDefined2;
                    break;
                case 7:
                    KitID = CalKitConst.MicrostripKitId.UserDefined3;
                    break;
                case 8:
                    KitID = CalKitConst.MicrostripKitId.UserDefined4;
                    break;
                case 9:
                    KitID = CalKitConst.MicrostripKitId.UserDefined5;
                    break;
                case 10:
                    KitID = CalKitConst.MicrostripKitId.UserDefined6;
                    break;
            }

            return KitID;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Position n maps to waveguide SOLX user-defined kit n + 1 for n from 0 to 7; other
        /// positions fall back to WGUserDefined1.
        /// </summary>
        public CalKitConst.SOLXWaveGuideKitId DecodeWaveguideSOLX(int KitIndex)
        {
            CalKitConst.SOLXWaveGuideKitId KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined1;

            switch (KitIndex)
            {

                case 0:
                    KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined1;
                    break;
                case 1:
                    KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined2;
                    break;
                case 2:
                    KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined3;
                    break;
                case 3:
                    KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined4;
                    break;
                case 4:
                    KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined5;
                    break;
                case 5:
                    KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined6;
                    break;
                case 6:
                    KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined7;
                    break;
                case 7:
                    KitID = CalKitConst.SOLXWaveGuideKitId.WGUserDefined8;
                    break;
            }

            return KitID;
        }

        #endregion

        #region V2.0
        /// <summary>
        /// Positions 0 to 2 are the three factory waveguide kits and 3 to 10 are user-defined kits
        /// 1 to 8, as in EncodeWaveguideSSL. Other positions fall back to the first factory kit.
        /// </summary>
        public CalKitConst.SSLTWaveGuideKitId DecodeWaveguideSSL(int KitIndex)
        {
            CalKitConst.SSLTWaveGuideKitId KitID = CalKitConst.SSLTWaveGuideKitId.WG145_1_mmFactory;

            switch (KitIndex)
            {

                case 0:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WG145_1_mmFactory;
                    break;
                case 1:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WG220_mmFactory;
                    break;
                case 2:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WG320_mmFactory;
                    break;
                case 3:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WGUserDefined1;
                    break;
                case 4:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WGUserDefined2;
                    break;
                case 5:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WGUserDefined3;
                    break;
                case 6:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WGUserDefined4;
                    break;
                case 7:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WGUserDefined5;
                    break;
                case 8:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WGUserDefined6;
                    break;
                case 9:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WGUserDefined7;
                    break;
                case 10:
                    KitID = CalKitConst.SSLTWaveGuideKitId.WGUserDefined8;
                    break;
            }

            return KitID;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Position n maps to waveguide SSST user-defined kit n + 1 for n from 0 to 7; other
        /// positions fall back to WGUserDefined1.
        /// </summary>
        public CalKitConst.SSSTWaveGuideKitId DecodeWaveguideSSS(int KitIndex)
        {
            CalKitConst.SSSTWaveGuideKitId KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined1;

            switch (KitIndex)
            {

                case 0:
                    KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined1;
                    break;
                case 1:
                    KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined2;
                    break;
                case 2:
                    KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined3;
                    break;
                case 3:
                    KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined4;
                    break;
                case 4:
                    KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined5;
                    break;
                case 5:
                    KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined6;
                    break;
                case 6:
                    KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined7;
                    break;
                case 7:
                    KitID = CalKitConst.SSSTWaveGuideKitId.WGUserDefined8;
                    break;
            }

            return KitID;
        }
        #endregion
       
        #region V2.0
        /// <summary>
        /// Reads the test-port label straight from the calibrator's kit models rather than from
        /// ConnectorType, so it needs MTCalibrator but no prior list build. Methods other than
        /// SOLX, SOLUDX, SSLT and SSST give an empty string.
        /// </summary>
        public string GetCoaxConnectorLabel(IRFCalObj obj, MTEnum.CalMethod method)
        {
            string str = "";

            switch (method)
            {
                case MTEnum.CalMethod.SOLX:
                case MTEnum.CalMethod.SOLUDX:
                    str = getSOLXCoaxConnectorLabel(obj.SOLXId, obj.ConnectorSex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    str = getSSLTCoaxConnectorLabel(obj.SSLTId, obj.ConnectorSex);
                    break;
                case MTEnum.CalMethod.SSST:
                    str = getSSSTCoaxConnectorLabel(obj.SSSTId, obj.ConnectorSex);
                    break;
            }

            return str;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// HelperClass.GetAppropriateConnectorId converts the generic SOLX id to the coax kit key.
        /// Female selects the female model, and every other sex, FactoryKit included, selects the
        /// male model's TestPortLabel.
        /// </summary>
        public string getSOLXCoaxConnectorLabel(CalKitConst.SOLXConnectorId SOLXId, MTEnum.ConnectorSex sex)
        {
            if (sex == MTEnum.ConnectorSex.Female)
            {
                return MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SOLXId)].FemaleModel.TestPortLabel;
            }
            else
            {
                return MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SOLXId)].MaleModel.TestPortLabel;
            }
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Same conversion and sex rule for SSLT ids: the female model for Female, and the male
        /// model for any other sex.
        /// </summary>
        public string getSSLTCoaxConnectorLabel(CalKitConst.SSLTConnectorId SSLTId, MTEnum.ConnectorSex sex)
        {
            if (sex == MTEnum.ConnectorSex.Female)
            {
                return MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTId)].FemaleModel.TestPortLabel;
            }
            else
            {
                return MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTId)].MaleModel.TestPortLabel;
            }
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Same conversion and sex rule for SSST ids: the female model for Female, and the male
        /// model for any other sex.
        /// </summary>
        public string getSSSTCoaxConnectorLabel(CalKitConst.SSSTConnectorId SSSTId, MTEnum.ConnectorSex sex)
        {
            if (sex == MTEnum.ConnectorSex.Female)
            {
                return MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSSTId)].FemaleModel.TestPortLabel;
            }
            else
            {
                return MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSSTId)].MaleModel.TestPortLabel;
            }
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Picks the decoder by the lineType field. Coax, Twin and WaveGuide go through
        /// DecodeCoaxSSL, which also updates connectorSex, and Microstrip goes through
        /// DecodeMicrostripSSL. Any other line type returns CoaxFactoryPC292 without touching the
        /// sex.
        /// </summary>
        public CalKitConst.SSLTConnectorId GetAppropriateSSLTConnectorId(int index)
        {
            CalKitConst.SSLTConnectorId ssltConnectorId = CalKitConst.SSLTConnectorId.CoaxFactoryPC292;

            switch (lineType)
            {
                case MTEnum.LineType.Coax:
                case MTEnum.LineType.Twin:
                case MTEnum.LineType.WaveGuide:
                    ssltConnectorId = DecodeCoaxSSL(index);
                    break;
                case MTEnum.LineType.Microstrip:
                    ssltConnectorId = DecodeMicrostripSSL(index);
                    break;
            }

            return ssltConnectorId;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Decoder selection for SOLX: Coax, Twin and WaveGuide use DecodeCoaxSOLX with its
        /// position table and sex side effect, and Microstrip uses DecodeMicrostripSOLX. Any other
        /// line type returns CoaxFactory1_85mm.
        /// </summary>
        public CalKitConst.SOLXConnectorId GetApppropriateSOLXConnectorId(int index)
        {
            CalKitConst.SOLXConnectorId solxConnectorId = CalKitConst.SOLXConnectorId.CoaxFactory1_85mm;
            switch (lineType)
            {
                case MTEnum.LineType.Coax:
                case MTEnum.LineType.Twin:
                case MTEnum.LineType.WaveGuide:
                    solxConnectorId = DecodeCoaxSOLX(index);
                    break;
                case MTEnum.LineType.Microstrip:
                    solxConnectorId = DecodeMicrostripSOLX(index);
                    break;
            }

            return solxConnectorId;
        }
        #endregion

        #region V2.0
        /// <summary>
        /// Decoder selection for SSST, mirroring GetAppropriateSSLTConnectorId; any other line type
        /// returns CoaxFactoryPC292 and leaves connectorSex as it was.
        /// </summary>
        public CalKitConst.SSSTConnectorId GetAppropriateSSSTConnectorId(int index)
        {
            CalKitConst.SSSTConnectorId solxConnectorId = CalKitConst.SSSTConnectorId.CoaxFactoryPC292;

            switch (lineType)
            {
                case MTEnum.LineType.Coax:
                case MTEnum.LineType.Twin:
                case MTEnum.LineType.WaveGuide:
                    solxConnectorId = DecodeCoaxSSS(index);
                    break;
                case MTEnum.LineType.Microstrip:
                    solxConnectorId = DecodeMicrostripSSS(index);
                    break;
            }

            return solxConnectorId;
        }
        #endregion

        public Array GetSupportedConnectors()
        {
            // Delegates to CalKitConst with the current LineType and CalMethod. The result is an
            // untyped Array, so each list builder casts it to the id array type it expects for
            // those settings.
            return CalKitConst.GetSupportedConnectors(LineType, CalMethod);
        }

        public int GetSupportedConnectorsCount()
        {
            // Count for the same LineType and CalMethod pair; UserDefineStartIndex builds its
            // offset from this number.
            return CalKitConst.GetSupportedConnectorsCount(LineType, CalMethod); ;
        }
    }
}
