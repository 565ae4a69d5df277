using System; 
using System.Collections.Generic;
using System.IO; 
using System.Xml; 
using System.Windows.Forms;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using Mobius_USB_Interface;
using static Mobius_USB_Interface.HardwareConfiguration; 
using Mobius_USB_Interface_Krakatoa;
using static RalleRa.DspConst;

namespace AC_MiddleTier
{
	using AC_MiddleTierPublic;

	namespace Impl
	{
			/// <summary>
			/// Keeps one Loaded struct per cal kind, filled from files and sent to the module, and
			/// for most kinds a Saved struct filled from the module and written to files. LO and
			/// ALC data live in the shared DspConfig of the start-function DSP channel instead of
			/// in fields here. The per-port ALC lists are working copies that are rebuilt from
			/// DspConfig whenever ALC data is written or loaded.
			/// </summary>
			internal class KrakatoaCal : BaseHardwareCal, AC_MiddleTierPublic.IMsVesuviusCal
			{
				List<FREQ_DAC> LOCalFreqDacList = new List<FREQ_DAC>();
				/// <summary>
				/// Per-port copies of the ALC tables. GetAndSeparateALCCalInfoPerPort rebuilds all
				/// eight from DspConfig: ports 1 and 2 come from the main lists, ports 3 and 4 from
				/// the K2 lists. WriteContentFileALCCal reads only these copies, so they must be
				/// rebuilt before each write, which that method does itself.
				/// </summary>
				List<POWER_DAC> ALCCalPowerDacListPort1 = new List<POWER_DAC>(), ALCCalPowerDacListPort2 = new List<POWER_DAC>();
				List<FREQ_POWER_POWEROFFSET> ALCFreqPowerOffsetListPort1 = new List<FREQ_POWER_POWEROFFSET>(), ALCFreqPowerOffsetListPort2 = new List<FREQ_POWER_POWEROFFSET>();
				List<POWER_DAC> ALCCalPowerDacListPort3 = new List<POWER_DAC>(), ALCCalPowerDacListPort4 = new List<POWER_DAC>();
				List<FREQ_POWER_POWEROFFSET> ALCFreqPowerOffsetListPort3 = new List<FREQ_POWER_POWEROFFSET>(), ALCFreqPowerOffsetListPort4 = new List<FREQ_POWER_POWEROFFSET>();
				/// <summary>
				/// Scratch band that readBandContent fills element by element and appends to
				/// AlcBandList at the end of each Band element; nothing resets it between bands or
				/// between loads.
				/// </summary>
				FREQ_BANDS AlcBand = new FREQ_BANDS(); 
				/// <summary>
				/// Row length of the flatness Pwr and Atten tables and length of the flatness Freq
				/// array. The same constant is also the checksum written in simulation mode and the
				/// factor of 100 that ReadIFFilterCalDetail applies to the temperature.
				/// </summary>
				const int MAX_FLAT_PWR_FREQ = 100; 
				/// <summary>
				/// Loaded structs hold data parsed from a file and are what the Connect methods
				/// pass to the module. The VCO, time base, K factor, IF normalization, IF filter
				/// and flatness Loaded structs are replaced by their Create methods at the start of
				/// each load. Saved structs hold data read from the module, or empty structs in
				/// simulation mode, and are what the WriteContentFile methods write.
				/// </summary>
				KFactorGainStruct kfactorLoadedCal;
				KFactorGainStruct kFactorSavedCal;   
				VCOCalStruct vcoLoadedCal;
				VCOCalStruct vcoSavedCal;  
				ALCCalStruct alcLoadedCal; 
				LOCalStruct_46Pts loLoadedCal; 
				FlatPwrCalStruct flatPwrLoadedCal;
				FlatPwrCalStruct flatPwrSavedCal;  
				FACTORY_IF_NORM_CONFIG ifNormLoadedCal;
				FACTORY_IF_NORM_CONFIG ifNormSavedCal;
				IF_FILTER_CAL_CONFIG ifFilterSavedCal;
				IF_FILTER_CAL_CONFIG ifFilterLoadedCal;
				HWC_100MHZ_CAL_COEFF timeBaseLoadedCal;
				HWC_100MHZ_CAL_COEFF timeBaseSavedCal; 
				/// <summary>
				/// Second time base struct for the external ports test set. GetTimeBaseCalStruct
				/// replaces and reads it only when the test set is on. Only its dac reaches the
				/// rest of the system, through DacNumberK2, and it is never written to a file.
				/// </summary>
				HWC_100MHZ_CAL_COEFF timeBaseSavedCalK2; 
				/// <summary>
				/// Time stamp returned by FirstUseTimeStampToSet; it stays null until
				/// SetFirstUseTimeStamp succeeds.
				/// </summary>
				ITimeStamp firstUseTimeStamp; 
				/// <summary>
				/// ReadALCCalDetail updates this each time it reads a PortNumber of 1 to 4, so
				/// after an ALC load it names the last port block in the file.
				/// </summary>
				private PortNumberEnum m_PortNumber = PortNumberEnum.PortNumber1;
				public KrakatoaCal(IIHardwareCalController ctrl) : base (ctrl)
				{}  
				public PortNumberEnum PortNumber
				{
					get
					{
						return m_PortNumber;
					}
					set
					{
						m_PortNumber = value;
					}
				}
				#region general
				/// <summary>
				/// Resolves the module through the controller chain on every access rather than
				/// caching it. Callers test it for null before a save or load and treat null as no
				/// module present, in which case the module steps are skipped.
				/// </summary>
				private IMobius Mobius2
				{
					get 
					{
						return HardwareController.SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
					}
				}  

				#region Connect To Mobius
				/// <summary>
				/// Loads one cal into the module: the front panel is disabled and the sweep stopped
				/// for the transfer, then the sweep is restarted. Each step's failure is only
				/// logged, so the method never throws for a module error.
				/// </summary>
				private void ConnectToMobiusToLoad( HardwareCalEnum type)
				{ 
					// Registers this object as the active cal before the transfer. The front panel
					// stays disabled until the last line of the method, and this also happens when
					// no module is present.
					HardwareController.ActiveHardwareCal = this;
					SysCtrl.DisableFrontPanel(true);
					if(Mobius2 != null)
					{
						Mobius2.StopSweep();
						// Each case passes its own Loaded field to the module, so the matching
						// reader must have filled that field before this call. Every case runs
						// with the sweep stopped.
						switch(type)
						{ 
							case HardwareCalEnum.LO:
								try {
									Mobius2.LoadLOCalData(ref loLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->LoadLOCalData()");
								}
								break;
							case HardwareCalEnum.ALC:
								try {
									Mobius2.LoadALCCalData(ref alcLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->LoadALCCalData()");
								}
								break;
							case HardwareCalEnum.VCO:
								try {
									Mobius2.LoadVCOCalData(ref vcoLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->LoadVCOCalData()");
								}
								break;
							case HardwareCalEnum.KFactor:
								try {
									// The K factor corrections are assigned as coefficients only
									// after they are loaded; each step is logged separately so
									// that a failure in the first still allows the second to run.
									Mobius2.LoadRefChannelIFGainCorrections(ref kfactorLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->LoadRefChannelIFGainCorrections()");
								}
								try {
									Mobius2.AssignKFactorCalCoefficient();
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->AssignKFactorCalCoefficient()");
								}
								break;
							case HardwareCalEnum.IFNormalization:
								try {
									Mobius2.LoadIFNormalizationData(ref ifNormLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->LoadIFNormalizationData()");
								}
								break;
							case HardwareCalEnum.IFFilterCal:
								try {
									Mobius2.SendIFFilterCalInformation(ref ifFilterLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->LoadIFNormalizationData()");
								}
								break;
							case HardwareCalEnum.FlatnessPwr:
								// Flatness is the only case in this method that shows a progress
								// message.
								SysCtrl.InformClientOfDisplayMessage("Loading Flatness Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {
									Mobius2.LoadFlatPowerCalData(ref flatPwrLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->LoadFlatPowerCalData()");
								}
								break;
							case HardwareCalEnum.HundredMHzTimeBase:
								try {
									Mobius2.LoadTimeBaseCalConfig(timeBaseLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoad()->LoadTimeBaseCalConfig()");
								}
								break;
							// ADC has no cal data in this class, so only the sweep stop and
							// restart take place.
							case HardwareCalEnum.ADC:
								break; 
						}
						// The sweep is restarted only if it was needed, and only when a module
						// exists.
						Mobius2.StartSweepIfNeeded(false);
					}
					// The panel is re-enabled whether or not a module was found and whatever the
					// load steps did, since their errors never leave the switch.
					SysCtrl.DisableFrontPanel(false); 
				} 
				/// <summary>
				/// Used for the combined file. Unlike ConnectToMobiusToLoad, it neither stops the
				/// sweep nor re-enables the front panel; LoadAllHardwareCal does both around the
				/// whole file.
				/// </summary>
				private void ConnectToMobiusToLoadAllHWCal( HardwareCalEnum type)
				{ 
					// Called once per section of the combined file, so ActiveHardwareCal and the
					// disabled front panel are set again for each section. With no module, only
					// these two steps happen and nothing is sent.
					HardwareController.ActiveHardwareCal = this;
					SysCtrl.DisableFrontPanel(true);
					if(Mobius2 != null)
					{ 
						switch(type)
						{ 
							case HardwareCalEnum.ADC:
								break;
							case HardwareCalEnum.LO:
								// Each case shows its own progress message before sending, so the
								// display names the section of the combined file that is loading.
								SysCtrl.InformClientOfDisplayMessage("Loading LO Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {Mobius2.LoadLOCalData(ref loLoadedCal);} 
								catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoadAllHWCal()->LoadLOCalData()");
								}
								break;
							case HardwareCalEnum.ALC:
								SysCtrl.InformClientOfDisplayMessage("Loading ALC Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {Mobius2.LoadALCCalData(ref alcLoadedCal);} 
								catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoadAllHWCal()->LoadALCCalData()");
								}
								break;
							case HardwareCalEnum.VCO:
								SysCtrl.InformClientOfDisplayMessage("Loading VCO Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {Mobius2.LoadVCOCalData(ref vcoLoadedCal);} 
								catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoadAllHWCal()->LoadVCOCalData()");
								}
								break;
							case HardwareCalEnum.KFactor:
								SysCtrl.InformClientOfDisplayMessage("Loading KFactor Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {
									Mobius2.LoadRefChannelIFGainCorrections(ref kfactorLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoadAllHWCal()->LoadRefChannelIFGainCorrections()");
								}
								try {
									Mobius2.AssignKFactorCalCoefficient();
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message );
								}
								break;
							case HardwareCalEnum.IFNormalization:
								SysCtrl.InformClientOfDisplayMessage("Loading IFNormalization Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {
									Mobius2.LoadIFNormalizationData(ref ifNormLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoadAllHWCal()->LoadIFNormalizationData()");
								}
								break;
							case HardwareCalEnum.IFFilterCal:
								SysCtrl.InformClientOfDisplayMessage("Loading IFFilter Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {
									Mobius2.SendIFFilterCalInformation(ref ifFilterLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoadAllHWCal()->LoadIFNormalizationData()");
								}
								break;
							case HardwareCalEnum.FlatnessPwr:
								SysCtrl.InformClientOfDisplayMessage("Loading Flatness Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {
									Mobius2.LoadFlatPowerCalData(ref flatPwrLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoadAllHWCal()->LoadFlatPowerCalData()");
								}
								break;
							case HardwareCalEnum.HundredMHzTimeBase:
								SysCtrl.InformClientOfDisplayMessage("Loading TimeBase Cal, Please Wait....", DisplayInfoType.ProgressInformation);
								try {
									Mobius2.LoadTimeBaseCalConfig(timeBaseLoadedCal);
								} catch(Exception ex) {
									MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConnectToMobiusToLoadAllHWCal()->LoadTimeBaseCalConfig()");
								}
								break;
						} 
					}
				}
				#endregion Connect To Mobius
				#region GenerateFile
				/// <summary>
				/// VNASystemException is passed to the caller. Any other error is logged and
				/// reported as false. The writer is closed in every case.
				/// </summary>
				private bool GenerateFileToSave(string pathName, HardwareCalEnum type)
				{
					// success stays true unless a general exception is caught; a
					// VNASystemException leaves through the throw instead.
					bool success = true; 
					XmlTextWriter w= null;
					try
					{	
						// XMLHelper creates the file and the writer. Each WriteContentFile method
						// then writes its own header through GenerateHeader, passing the same type
						// string that the matching loader compares with CalType.
						w = XMLHelper.CreateXMLFile(pathName); 
						switch(type)
						{ 
							case HardwareCalEnum.LO:
								WriteContentFileLOCal(w);
								break;
							case HardwareCalEnum.ALC:
								WriteContentFileALCCal(w);
								break;
							case HardwareCalEnum.VCO:
								WriteContentFileVCOCal(w);
								break;
							case HardwareCalEnum.KFactor:
								WriteContentFileKFactorCal(w);
								break;
							case HardwareCalEnum.IFNormalization:
								WriteContentFileIFNormalizationCal(w);
								break;
							case HardwareCalEnum.FlatnessPwr:
								WriteContentFileFlatnessCal(w);
								break;
							case HardwareCalEnum.HundredMHzTimeBase:
								WriteContentFileTimeBaseCal(w);
								break;
							case HardwareCalEnum.IFFilterCal:
								WriteContentFileIFFilterCal(w);
								break;
							// ADC writes no section, so the file holds only what CreateXMLFile and
							// WriteEndDocument produce.
							case HardwareCalEnum.ADC:
								break; 
						}
						// WriteEndDocument closes any elements the content writer left open.
						w.WriteEndDocument();
						// Flush pushes buffered output to the file before the finally block closes
						// the writer.
						w.Flush();
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch(Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in GenerateFileToSave of HundredMhz In Cal.", e);	
						success = false;
					}
					finally
					{
						// w is still null only when CreateXMLFile itself failed, so there is
						// nothing to close.
						if(w != null)
						{	
							w.Close();	
						}
					}
					return success;
				}
				#endregion GenerateFile
				#region ALC Cal
				/// <summary>
				/// Splits DspConfig's ALC tables into the eight per-port lists by the port field of
				/// each entry. All eight lists are cleared first, so a false return leaves them
				/// empty and an exception leaves them partly filled.
				/// </summary>
				internal bool GetAndSeparateALCCalInfoPerPort(DspConfig dspConfig)
				{
					bool success = true;
					int index = 0;
					ALCFreqPowerOffsetListPort1.Clear();
					ALCFreqPowerOffsetListPort2.Clear();
					ALCCalPowerDacListPort1.Clear();
					ALCCalPowerDacListPort2.Clear();
					ALCFreqPowerOffsetListPort3.Clear();
					ALCFreqPowerOffsetListPort4.Clear();
					ALCCalPowerDacListPort3.Clear();
					ALCCalPowerDacListPort4.Clear();
					try
					{
						// Returns false only when both the port 1/2 tables and the K2 (port 3/4)
						// tables are empty. If either set has data, both sets are split.
						if (dspConfig.ALCCalPowerDacList.Count == 0 || dspConfig.ALCCalFrequencyPowerOffsetList.Count == 0)
						{
							if (dspConfig.ALCCalPowerDacListK2.Count == 0 || dspConfig.ALCCalFrequencyPowerOffsetListK2.Count == 0)
								return false;
						}
						// index advances only inside the Add calls, so each pass moves exactly one
						// entry. For example, entries with ports 0, 1, 0 put entries 0 and 2 into
						// port 1 and entry 1 into port 2, keeping their order.
						for (index = 0; index < dspConfig.ALCCalFrequencyPowerOffsetList.Count; )
						{
							// Entries with port 0 go to port 1; any other port value goes to port
							// 2.
							if (dspConfig.ALCCalFrequencyPowerOffsetList[index].port == 0)	ALCFreqPowerOffsetListPort1.Add(dspConfig.ALCCalFrequencyPowerOffsetList[index++]);
							else ALCFreqPowerOffsetListPort2.Add(dspConfig.ALCCalFrequencyPowerOffsetList[index++]);
						} 
						for (index = 0; index < dspConfig.ALCCalFrequencyPowerOffsetListK2.Count; ) 
						{
							// The K2 lists carry logical ports 0/1, which map here to physical
							// ports 3/4.
							if (dspConfig.ALCCalFrequencyPowerOffsetListK2[index].port == 0) ALCFreqPowerOffsetListPort3.Add(dspConfig.ALCCalFrequencyPowerOffsetListK2[index++]);
							else ALCFreqPowerOffsetListPort4.Add(dspConfig.ALCCalFrequencyPowerOffsetListK2[index++]);
						}
						// The power/DAC tables use the same port rule as the offset tables, so a
						// port's two tables come from entries that carry the same port value.
						for (index = 0; index < dspConfig.ALCCalPowerDacList.Count; ) 
						{
							if (dspConfig.ALCCalPowerDacList[index].port == 0)	ALCCalPowerDacListPort1.Add(dspConfig.ALCCalPowerDacList[index++]);
							else ALCCalPowerDacListPort2.Add(dspConfig.ALCCalPowerDacList[index++]);
						} 
						for (index = 0; index < dspConfig.ALCCalPowerDacListK2.Count; ) 
						{
							if (dspConfig.ALCCalPowerDacListK2[index].port == 0) ALCCalPowerDacListPort3.Add(dspConfig.ALCCalPowerDacListK2[index++]);
							else ALCCalPowerDacListPort4.Add(dspConfig.ALCCalPowerDacListK2[index++]);
						}
					}
					catch(Exception )
					{
						success = false;
					}
					return success;
				}
				/// <summary>
				/// Writes the ALC section from DspConfig of the start-function DSP channel. It
				/// first rebuilds the per-port lists. It then writes the version, one block for
				/// each port whose offset list has entries, and the band table. Any failure closes
				/// the writer and is rethrown as a plain Exception, which GenerateFileToSave and
				/// GenerateFileToSaveAllHC log and turn into false.
				/// </summary>
				internal bool WriteContentFileALCCal(XmlTextWriter tw)
				{
					bool success = true;
					int index = 0; 
					String freq;
					String power;
					String dac;
					DspConfig dspConfig = (DspConfig) SysCtrl.HamClass.DspChannelCollection.GetChannel((int)ActionClass.StartFunction.DSPChannel).Config;
					try
					{ 
						// When there is no ALC data at all, nothing is written, not even the
						// header, and the method still reports success.
						if (!GetAndSeparateALCCalInfoPerPort(dspConfig))
							return success;
						// GenerateHeader opens the section element. The last WriteEndElement in
						// this method closes it, after the one that closes Bands.
						GenerateHeader("ALC", tw); 
						XMLHelper.WriteXMLElementUInt("ALCCalVersion", dspConfig.ALCCalVersion, tw);
						// Each port section is written only when its frequency/offset list has
						// entries. The PowerAndDacTable for that port is tied to the same
						// condition.
						if (ALCFreqPowerOffsetListPort1.Count > 0) 
						{
							XMLHelper.WriteXMLElementInt("PortNumber", 1, tw); 
							tw.WriteComment("Temperature in Celcius"); 
							// AlcTimeTempInfo is indexed by zero-based port: index 0 here is port
							// 1.
							XMLHelper.WriteXMLElementFloat("Temperature", dspConfig.AlcTimeTempInfo[0].TemperatureSensor, tw); 
							XMLHelper.WriteTimeStampStruct("TimeStamp", dspConfig.AlcTimeTempInfo[0].TimeStamp, tw); 
							tw.WriteComment("Frequency(Hz), PowerOffset(dB), BandNumber, PortNumber");
							tw.WriteStartElement("FrequencyAndPowerOffsetTable");
							// Every band of AlcBandList gets a BandNumber element even when the
							// port has no entries for it, so each table lists all bands.
							for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
							{
								XMLHelper.WriteXMLElementInt("BandNumber", band, tw);
								// index is not reset between bands. This walks one list that must
								// be sorted by ascending band. The inner loop stops at the first
								// entry whose band differs from the current band, so entries out
								// of band order are never written. The IndexN names keep counting
								// across bands.
								for (; index < ALCFreqPowerOffsetListPort1.Count && ALCFreqPowerOffsetListPort1[index].band == band; index++)
								{
									freq = ALCFreqPowerOffsetListPort1[index].frequency.ToString();
									power = ALCFreqPowerOffsetListPort1[index].powerOffset.ToString();
									// With three entries in band 0 and two in band 1, the elements
									// are Index0 to Index2 and then Index3 and Index4. Each row
									// holds frequency, offset, band and 1-based port separated by
									// commas, the four fields the reader splits on.
									XMLHelper.WriteXMLElementString("Index" + index, freq + ", " + power + ", " + band + ", 1", tw);
								}
							}
							tw.WriteEndElement();

							tw.WriteComment("Power(dBm), Dac, BandNumber, PortNumber");
							tw.WriteStartElement("PowerAndDacTable");
							// index restarts at 0 because the power/DAC list is walked on its own
							// from its first entry.
							index = 0;
							for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
							{
								XMLHelper.WriteXMLElementInt("BandNumber", band, tw);
								// Same single pass as the offset table: the power/DAC list must be
								// grouped by ascending band.
								for (; index < ALCCalPowerDacListPort1.Count && ALCCalPowerDacListPort1[index].band == band; index++)
								{
									power = ALCCalPowerDacListPort1[index].power.ToString();
									// DAC values are written as hex without a prefix. For example,
									// 255 becomes "FF". The reader parses them with
									// AllowHexSpecifier, which takes exactly this form.
									dac = ALCCalPowerDacListPort1[index].dac.ToString("X");
									XMLHelper.WriteXMLElementString("Index" + index, power + ", " + dac + ", " + band + ", 1", tw);
								}
							}
							tw.WriteEndElement();
						}
						// index is reset before each port block, since the loops above leave it at
						// the end of the previous port's list.
						index = 0;
						if (ALCFreqPowerOffsetListPort2.Count > 0) 
						{ 
							XMLHelper.WriteXMLElementInt("PortNumber", 2, tw); 
							tw.WriteComment("Temperature in Celcius"); 
							XMLHelper.WriteXMLElementFloat("Temperature", dspConfig.AlcTimeTempInfo[1].TemperatureSensor, tw); 
							XMLHelper.WriteTimeStampStruct("TimeStamp", dspConfig.AlcTimeTempInfo[1].TimeStamp, tw); 
							tw.WriteComment("Frequency(Hz), PowerOffset(dB), BandNumber, PortNumber");
							tw.WriteStartElement("FrequencyAndPowerOffsetTable");
							for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
							{
								XMLHelper.WriteXMLElementInt("BandNumber", band, tw);
								for (; index < ALCFreqPowerOffsetListPort2.Count && ALCFreqPowerOffsetListPort2[index].band == band; index++)
								{
									freq = ALCFreqPowerOffsetListPort2[index].frequency.ToString();
									power = ALCFreqPowerOffsetListPort2[index].powerOffset.ToString();
									XMLHelper.WriteXMLElementString("Index" + index, freq + ", " + power + ", " + band + ", 2", tw);
								}
							}
							tw.WriteEndElement();

							tw.WriteComment("Power(dBm), Dac, BandNumber, PortNumber");
							tw.WriteStartElement("PowerAndDacTable");
							index = 0;
							for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
							{
								XMLHelper.WriteXMLElementInt("BandNumber", band, tw);
								for (; index < ALCCalPowerDacListPort2.Count && ALCCalPowerDacListPort2[index].band == band; index++)
								{
									power = ALCCalPowerDacListPort2[index].power.ToString();
									dac = ALCCalPowerDacListPort2[index].dac.ToString("X");
									XMLHelper.WriteXMLElementString("Index" + index, power + ", " + dac + ", " + band + ", 2", tw);
								}
							}
							tw.WriteEndElement();
						} 
						index = 0;
						// Port 3 and 4 blocks come from the K2 lists and carry 3 or 4 as the port
						// column of each row. The reader files these rows by the enclosing
						// PortNumber and renumbers them for the K2 lists.
						if (ALCFreqPowerOffsetListPort3.Count > 0) 
						{ 
							XMLHelper.WriteXMLElementInt("PortNumber", 3, tw); 
							tw.WriteComment("Temperature in Celcius"); 
							// AlcTimeTempInfo needs at least four entries once K2 data exists,
							// since port 3 reads index 2 and port 4 reads index 3.
							XMLHelper.WriteXMLElementFloat("Temperature", dspConfig.AlcTimeTempInfo[2].TemperatureSensor, tw); 
							XMLHelper.WriteTimeStampStruct("TimeStamp", dspConfig.AlcTimeTempInfo[2].TimeStamp, tw); 
							tw.WriteComment("Frequency(Hz), PowerOffset(dB), BandNumber, PortNumber");
							tw.WriteStartElement("FrequencyAndPowerOffsetTable");
							for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
							{
								XMLHelper.WriteXMLElementInt("BandNumber", band, tw);
								for (; index < ALCFreqPowerOffsetListPort3.Count && ALCFreqPowerOffsetListPort3[index].band == band; index++)
								{
									freq = ALCFreqPowerOffsetListPort3[index].frequency.ToString();
									power = ALCFreqPowerOffsetListPort3[index].powerOffset.ToString();
									XMLHelper.WriteXMLElementString("Index" + index, freq + ", " + power + ", " + band + ", 3", tw);
								}
							}
							tw.WriteEndElement();

							tw.WriteComment("Power(dBm), Dac, BandNumber, PortNumber");
							tw.WriteStartElement("PowerAndDacTable");
							index = 0;
							for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
							{
								XMLHelper.WriteXMLElementInt("BandNumber", band, tw);
								for (; index < ALCCalPowerDacListPort3.Count && ALCCalPowerDacListPort3[index].band == band; index++)
								{
									power = ALCCalPowerDacListPort3[index].power.ToString();
									dac = ALCCalPowerDacListPort3[index].dac.ToString("X");
									XMLHelper.WriteXMLElementString("Index" + index, power + ", " + dac + ", " + band + ", 3", tw);
								}
							}
							tw.WriteEndElement();
						} 
						index = 0;
						if (ALCFreqPowerOffsetListPort4.Count > 0) 
						{ 
							XMLHelper.WriteXMLElementInt("PortNumber", 4, tw); 
							tw.WriteComment("Temperature in Celcius"); 
							XMLHelper.WriteXMLElementFloat("Temperature", dspConfig.AlcTimeTempInfo[3].TemperatureSensor, tw); 
							XMLHelper.WriteTimeStampStruct("TimeStamp", dspConfig.AlcTimeTempInfo[3].TimeStamp, tw); 
							tw.WriteComment("Frequency(Hz), PowerOffset(dB), BandNumber, PortNumber");
							tw.WriteStartElement("FrequencyAndPowerOffsetTable");
							for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
							{
								XMLHelper.WriteXMLElementInt("BandNumber", band, tw);
								for (; index < ALCFreqPowerOffsetListPort4.Count && ALCFreqPowerOffsetListPort4[index].band == band; index++)
								{
									freq = ALCFreqPowerOffsetListPort4[index].frequency.ToString();
									power = ALCFreqPowerOffsetListPort4[index].powerOffset.ToString();
									XMLHelper.WriteXMLElementString("Index" + index, freq + ", " + power + ", " + band + ", 4", tw);
								}
							}
							tw.WriteEndElement();

							tw.WriteComment("Power(dBm), Dac, BandNumber, PortNumber");
							tw.WriteStartElement("PowerAndDacTable");
							index = 0;
							for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
							{
								XMLHelper.WriteXMLElementInt("BandNumber", band, tw);
								for (; index < ALCCalPowerDacListPort4.Count && ALCCalPowerDacListPort4[index].band == band; index++)
								{
									power = ALCCalPowerDacListPort4[index].power.ToString();
									dac = ALCCalPowerDacListPort4[index].dac.ToString("X");
									XMLHelper.WriteXMLElementString("Index" + index, power + ", " + dac + ", " + band + ", 4", tw);
								}
							}
							tw.WriteEndElement();
						} 
						tw.WriteComment("Band configuration");
						tw.WriteStartElement("Bands");
						// NumOfBands comes before the Band elements because ReadBandsConfiguration
						// reads exactly that many Band elements after it.
						XMLHelper.WriteXMLElementInt("NumOfBands", dspConfig.AlcBandList.Count, tw);
						for (int band = 0; band < dspConfig.AlcBandList.Count; band++)
						{
							// Band elements are named Band0, Band1 and so on. The reader does not
							// check these names and takes the bands in document order.
							tw.WriteStartElement("Band" + band);
							XMLHelper.WriteXMLElementString("DACMax", dspConfig.AlcBandList[band].AlcDacLimit.Max.ToString("X"), tw);
							XMLHelper.WriteXMLElementString("DACMin", dspConfig.AlcBandList[band].AlcDacLimit.Min.ToString("X"), tw);
							// Only ClosedLoop and FixedGain are written; any other mode value is
							// written as FixedGain.
							if (dspConfig.AlcBandList[band].ALCMode == AlcMode.ClosedLoop)
							{
								XMLHelper.WriteXMLElementString("ALCMode", "ClosedLoop", tw);
							}
							else
							{
								XMLHelper.WriteXMLElementString("ALCMode", "FixedGain", tw);
							}
							// Band ends are stored in Hz and written in MHz. For example, 2.5e9 Hz
							// becomes 2500. readBandContent multiplies by 1000000 to restore the
							// value.
							double frequency = dspConfig.AlcBandList[band].Frequency / 1000000;
							XMLHelper.WriteXMLElementDouble("BandEnd", frequency, tw);
							tw.WriteEndElement();
						}
						tw.WriteEndElement();
						tw.WriteEndElement();
					}
					catch(Exception ex)
					{
						success = false;
						tw.Close();
						// The original exception type is replaced by Exception, so a
						// VNASystemException raised while writing reaches callers as a general
						// error.
						throw new Exception("Fail to write: " + ex.Message);
					} 
					return success;
				}
				/// <summary>
				/// Combined-file version. Both branches write from DspConfig, so the module only
				/// acts as a condition here; outside simulation with no module, nothing is written
				/// and true is returned.
				/// </summary>
				private bool SaveALCCal(XmlTextWriter w)
				{
					bool success = true;

					try
					{
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							success = WriteContentFileALCCal(w);	
						}
						else if (Mobius2 != null)
						{
							success = WriteContentFileALCCal(w);	
						}  
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					return success;
				}
				/// <summary>
				/// Outside simulation and with no module, no file is generated and true is
				/// returned; SetFileReadOnly still runs on the path in the finally block.
				/// </summary>
				public bool SaveALCCal( string pathName)
				{
					bool success = true;   
					try
					{
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							success = GenerateFileToSave(pathName, HardwareCalEnum.ALC);
						}
						else if (Mobius2 != null)
						{
							// The sweep is stopped while the module is read and restarted after,
							// but not when GenerateFileToSave throws.
							Mobius2.StopSweep();
							success = GenerateFileToSave(pathName, HardwareCalEnum.ALC); 
							Mobius2.StartSweepIfNeeded(false); 
						}  
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					finally
					{
						// The file is set read-only even when saving failed or threw.
						SetFileReadOnly(pathName);
					}
					return success;
				}
				/// <summary>
				/// Reads one table element up to its end tag. Non-Index children such as BandNumber
				/// are consumed as integers, so they must hold integer text.
				/// </summary>
				protected bool readContentAsStringList(int portNum, XmlReader r, bool a_FreqPowerOffsetTable, DspConfig dspConfig)
				{
					bool success = true;
					string elementName = string.Empty;
					string content = string.Empty;
					string[] contentSplit = null;
					bool readingComplete = false;
					// One scratch entry of each type is reused for every row; each row sets all
					// four fields before it is added.
					FREQ_POWER_POWEROFFSET freqpwroff = new FREQ_POWER_POWEROFFSET(); 
					POWER_DAC pwrdac = new POWER_DAC();
					int logPortNum = -1;
					try
					{
						while (!readingComplete)
						{
							r.Read();

							switch (r.NodeType)
							{ 
								case XmlNodeType.Element:
									elementName = r.Name;
									if (elementName.Contains("Index"))
									{   
										content = r.ReadElementContentAsString();
										// For example, the row "2000000000, 1.5, 0, 1" splits into
										// four fields and gives frequency 2e9 Hz, offset 1.5 dB,
										// band 0 and port 0. A row with fewer than four fields
										// throws IndexOutOfRangeException, which is wrapped below.
										contentSplit = content.Split(',');
										if (a_FreqPowerOffsetTable)
										{
											freqpwroff.frequency = Convert.ToDouble(contentSplit[0].Trim());
											freqpwroff.powerOffset = (float)Convert.ToDouble(contentSplit[1].Trim());
											freqpwroff.band = (int)Convert.ToDouble(contentSplit[2].Trim());
											// Ports in the file are 1-based, and the tables store
											// them 0-based.
											freqpwroff.port = (int)Convert.ToDouble(contentSplit[3].Trim()) - 1;
											// Rows for ports 1 and 2 keep the port parsed from
											// their own text; only K2 rows take their port from
											// the enclosing block.
											if (portNum == 0 || portNum == 1)
											{
												dspConfig.ALCCalFrequencyPowerOffsetList.Add(freqpwroff);
											}
											else if (portNum == 2 || portNum == 3)
											{
												// Physical ports 3 and 4 (portNum 2 and 3) go into
												// the K2 lists and are renumbered to logical ports 0
												// and 1.
												logPortNum = portNum == 2 ? 0 : 1;
												freqpwroff.port = logPortNum;
												dspConfig.ALCCalFrequencyPowerOffsetListK2.Add(freqpwroff);
											}
										}
										else
										{
											pwrdac.power = (float)Convert.ToDouble(contentSplit[0].Trim());
											// The DAC column is hex. For example, "1A" becomes 26.
											pwrdac.dac = int.Parse(contentSplit[1].Trim(), System.Globalization.NumberStyles.AllowHexSpecifier);
											pwrdac.band = (int)Convert.ToDouble(contentSplit[2].Trim());
											pwrdac.port = (int)Convert.ToDouble(contentSplit[3].Trim()) - 1;
											if (portNum == 0 || portNum == 1)
											{
												dspConfig.ALCCalPowerDacList.Add(pwrdac);
											}
											else if (portNum == 2 || portNum == 3)
											{
												logPortNum = portNum == 2 ? 0 : 1;
												pwrdac.port = logPortNum;
												dspConfig.ALCCalPowerDacListK2.Add(pwrdac);
											}
										}
									}
									else { r.ReadElementContentAsInt(); }
									break;

								// Index and BandNumber elements are consumed whole by the
								// ReadElementContent calls, so the first end tag seen here is the
								// table's own, and it ends the table.
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					} 
					catch(Exception ex)
					{
						success = false;
						// The wrapped exception passes through readPortContent, which has no
						// catch, to ReadALCCalDetail, which marks the port unavailable and
						// rethrows.
						throw new Exception("Fail to read element <Freq, PowerOffset>", ex);
					}
					return success;
				}
				/// <summary>
				/// Reads the two tables that follow a port's TimeStamp. It stops right after the
				/// PowerAndDacTable, or at the first end tag if that table is absent. It returns
				/// the result of the last table read; a failing table throws rather than returning
				/// false.
				/// </summary>
				protected bool readPortContent(int portNum, XmlReader r, DspConfig dspConfig)
				{
					bool success = true;
					bool readingComplete = false;
					while (!readingComplete)
					{
						r.Read();
						XmlNodeType nType = r.NodeType;
						switch (nType)
						{ 
							case XmlNodeType.Element:
								switch(r.Name)
								{ 
									case "FrequencyAndPowerOffsetTable":
										success = readContentAsStringList(portNum, r, true, dspConfig);
										break; 
									case "PowerAndDacTable":
										success = readContentAsStringList(portNum, r, false, dspConfig);
										readingComplete = true;
										break; 
								}
								break;
							case XmlNodeType.EndElement:
								readingComplete = true;
								break;
						}
					}
					return success;
				}
				/// <summary>
				/// Rebuilds AlcBandList from the Bands element. The list is cleared before reading,
				/// so a file without band entries leaves it empty. The method always returns true,
				/// and parse errors propagate to ReadALCCalDetail.
				/// </summary>
				private bool ReadBandsConfiguration(XmlTextReader r, DspConfig dspConfig)
				{
					bool readingComplete = false;
					int NumOfBands;
					dspConfig.AlcBandList.Clear();
					while (!readingComplete)
					{
						r.Read();
						XmlNodeType nType = r.NodeType;
						switch (nType)
						{
							case XmlNodeType.Element:
								switch (r.Name)
								{
									case "NumOfBands":
										// A NumOfBands of 0 reads no Band elements and leaves the
										// list empty.
										NumOfBands = r.ReadElementContentAsInt();
										// This reads exactly NumOfBands Band elements after the
										// count, so the count must match the elements that follow
										// it.
										for (int band = 0; band < NumOfBands; band++)
										{
											readBandContent(r, dspConfig);
										}
										break;
								}
								break; 
							case XmlNodeType.EndElement:
								readingComplete = true;
								break;
						}
					}
					return true;
				}
				/// <summary>
				/// Reads one Band element's children up to its end tag, then appends the scratch
				/// band. A DAC limit that is not valid hex throws FormatException, which goes up to
				/// ReadALCCalDetail.
				/// </summary>
				private void readBandContent(XmlTextReader r, DspConfig dspConfig)
				{
					bool readingComplete = false;
					string content = string.Empty;
					while (!readingComplete)
					{
						r.Read();
						XmlNodeType nType = r.NodeType;
						switch (nType)
						{
							case XmlNodeType.Element:
								switch (r.Name)
								{
									case "DACMax":
										content = r.ReadElementContentAsString();
										// DAC limits are hex strings, matching the ToString("X")
										// used when writing.
										AlcBand.AlcDacLimit.Max = int.Parse(content, System.Globalization.NumberStyles.AllowHexSpecifier);
										break; 
									case "DACMin":
										content = r.ReadElementContentAsString();
										// DACMin uses the same hex form; for example, "1F4"
										// becomes 500.
										AlcBand.AlcDacLimit.Min = int.Parse(content, System.Globalization.NumberStyles.AllowHexSpecifier);
										break; 
									case "ALCMode":
										string alcType = r.ReadElementContentAsString();
										// Any ALCMode text other than exactly "FixedGain" is taken
										// as ClosedLoop.
										if (alcType.CompareTo("FixedGain") == 0)
											AlcBand.ALCMode = AlcMode.FixedGain;
										else
											AlcBand.ALCMode = AlcMode.ClosedLoop;
										break;
									case "BandEnd":
										// BandEnd in the file is in MHz. For example, 2500 becomes
										// 2.5e9 Hz.
										AlcBand.Frequency = r.ReadElementContentAsDouble() * 1000000; 
										break;
								}
								break;
							case XmlNodeType.EndElement:
								readingComplete = true;
								break;
						}
					}
					// AlcBand is a single field reused for every band, and it is added after each
					// Band element closes. Fields absent from a band keep the previous band's
					// values.
					dspConfig.AlcBandList.Add(AlcBand);
				}
				/// <summary>
				/// Walks the children of one ALC HardwareCal element up to its end tag. The four
				/// DspConfig ALC lists are cleared first, so a load replaces the ALC tables rather
				/// than adding to them. writetoFlash reports whether the file's version may be
				/// written to the module.
				/// </summary>
				private bool ReadALCCalDetail(XmlTextReader r, DspConfig dspConfig, ref bool writetoFlash)
				{
					bool readingComplete = false;
					bool success = true;
					// port starts at 0, so a Temperature or TimeStamp that comes before any
					// PortNumber is stored for port 1.
					int port = 0;
					dspConfig.ALCCalPowerDacList.Clear();
					dspConfig.ALCCalFrequencyPowerOffsetList.Clear();
					dspConfig.ALCCalPowerDacListK2.Clear();
					dspConfig.ALCCalFrequencyPowerOffsetListK2.Clear();
					try
					{
						while (!readingComplete)
						{
							r.Read();
							XmlNodeType nType = r.NodeType;
							switch (nType)
							{
								case XmlNodeType.Element:
									switch (r.Name)
									{
										case "ALCCalVersion":
											dspConfig.ALCCalVersion = (uint)r.ReadElementContentAsLong();
											// Only version 1000 is allowed to be written to the
											// module. Other versions load into the config but are
											// not persisted.
											writetoFlash = (dspConfig.ALCCalVersion == 1000) ? true : false;
											break;

										case "Temperature":
											try
											{
												// A bad temperature is ignored so the rest of the
												// port can still load.
												dspConfig.AlcTimeTempInfo[port].TemperatureSensor = r.ReadElementContentAsFloat();
											}
											catch (Exception)
											{
											}
											break;

										case "TimeStamp":
											ReadTimeElement(r, ref dspConfig.AlcTimeTempInfo[port].TimeStamp);
											// Reaching TimeStamp is what triggers reading that
											// port's two tables. Each port block must therefore be
											// ordered PortNumber, Temperature, TimeStamp,
											// FrequencyAndPowerOffsetTable, PowerAndDacTable.
											readPortContent(port, r, dspConfig);
											break;

										case "PortNumber":
											// PortNumber is 1-based in the file and marks that
											// zero-based port as having ALC data.
											port = r.ReadElementContentAsInt() - 1;
											dspConfig.SetALCAvailable(port, true);
											// Values outside 0 to 3 leave PortNumber as it was.
											switch (port)
											{
												case 0:
													PortNumber = PortNumberEnum.PortNumber1;
													break;

												case 1:
													PortNumber = PortNumberEnum.PortNumber2;
													break;

												case 2:
													PortNumber = PortNumberEnum.PortNumber3;
													break;

												case 3:
													PortNumber = PortNumberEnum.PortNumber4;
													break;
											}
											break;

										case "Bands":
											ReadBandsConfiguration(r, dspConfig);
											break;
									}
									break;
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception ex)
					{
						// On failure, only the port being read when the error occurred is marked
						// unavailable.
						dspConfig.SetALCAvailable(port, false);
						success = false;
						throw new Exception("Fail to read: " + ex.Message);
					}
					return success;
				}
				/// <summary>
				/// Loads the ALC section of the combined file. Unlike the path overload, it neither
				/// resets availability, sends version info nor compiles the tables. It rebuilds the
				/// per-port lists and runs the ALC step of ConnectToMobiusToLoadAllHWCal. A plain
				/// exception from the reader is logged here and not passed on.
				/// </summary>
				private bool LoadALCCal(XmlTextReader r)
				{
					bool success = true;
					bool writetoFlash = false;
					DspConfig dspConfig = (DspConfig)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)ActionClass.StartFunction.DSPChannel).Config;
					try
					{
						success = ReadALCCalDetail(r, dspConfig, ref writetoFlash);    
						if (success) 
						{
							GetAndSeparateALCCalInfoPerPort(dspConfig);
							HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.ALC;
							ConnectToMobiusToLoadAllHWCal(HardwareCalEnum.ALC);
						}
						return success;
					}
					catch(VNASystemException ex)
					{
						throw ex;
					}
					catch(Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in LoadALCCal(XmlTextReader) of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Loads a single-cal ALC file into DspConfig. For each port that has data and a
				/// file version of 1000, it sends the version to the module and compiles that
				/// port's table. Ports 3 and 4 are only considered with the external ports test set
				/// on.
				/// </summary>
				public bool LoadALCCal(string pathName)
				{
					bool success = true;
					bool writeToFlash = false;
					DspConfig dspConfig = (DspConfig)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)ActionClass.StartFunction.DSPChannel).Config;
					// Ports start out marked unavailable, and only the ports present in the file
					// are turned back on while reading.
					dspConfig.SetALCAvailable(0, false);
					dspConfig.SetALCAvailable(1, false);
					// Ports 3 and 4 are reset only when the external ports test set is on,
					// matching the checks after reading.
					if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
					{
						dspConfig.SetALCAvailable(2, false);
						dspConfig.SetALCAvailable(3, false);
					}
					try
					{  
						string location; 
						using (XmlTextReader r = new XmlTextReader(pathName))
						{
							// A null resolver stops the reader from fetching any external DTD or
							// entity named in the file.
							r.XmlResolver = null;
							// The CalType attribute of the first HardwareCal element decides
							// whether the file is accepted for this cal.
							r.ReadToFollowing("HardwareCal");
							// If the file has no HardwareCal element or no CalType attribute,
							// location is null, CompareTo throws, and the general catch below
							// returns false.
							location = r.GetAttribute("CalType");
							if (location.CompareTo("ALC") != 0)
							{
								success = false;
								throw new VNASystemException(ExceptionEnum.HardwareCalFileInvalid, "File not valid for this cal.", "Invalid File");
							}
							// The reader sits on the HardwareCal element, so ReadALCCalDetail
							// starts with its children and stops at its end tag.
							success = ReadALCCalDetail(r, dspConfig, ref writeToFlash);
							if (success)
							{
								bool available = false;
								dspConfig.GetALCAvailable(0, ref available);
								// available is overwritten by each GetALCAvailable call. The else
								// branch runs whenever a port has no data or the version is not
								// 1000, so a version 1000 file with only port 1 still shows the
								// message once, for port 2.
								if (available && writeToFlash != false)
								{
									// Ports 1 and 2 send version info with first argument 1, ports
									// 3 and 4 with 0. The table is compiled per zero-based port
									// only when that port has data and the file version is 1000.
									Mobius2.SendALCCalVersionInfo(1, 1000);
									dspConfig.CompileALCCalibrationInformation(0);
								}
								else
								{
									MessageBox.Show("The recalled ALC Cal version is different from the most current version of the ALC Calibration. " +
										"Calibration will not be persisted in the module");
								}
								dspConfig.GetALCAvailable(1, ref available);
								if (available && writeToFlash != false)
								{
									Mobius2.SendALCCalVersionInfo(1, 1000);
									dspConfig.CompileALCCalibrationInformation(1);
								}
								else
								{
									MessageBox.Show("The recalled ALC Cal version is different from the most current version of the ALC Calibration. " +
										"Calibration will not be persisted in the module");
								}
								if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
								{
									dspConfig.GetALCAvailable(2, ref available);
									if (available && writeToFlash != false)
									{
										Mobius2.SendALCCalVersionInfo(0, 1000);
										dspConfig.CompileALCCalibrationInformation(2);
									}
									else
									{
										MessageBox.Show("The recalled ALC Cal version is different from the most current version of the ALC Calibration. " +
											"Calibration will not be persisted in the module");
									}
									dspConfig.GetALCAvailable(3, ref available);
									if (available && writeToFlash != false)
									{
										Mobius2.SendALCCalVersionInfo(0, 1000);
										dspConfig.CompileALCCalibrationInformation(3);
									}
									else
									{
										MessageBox.Show("The recalled ALC Cal version is different from the most current version of the ALC Calibration. " +
											"Calibration will not be persisted in the module");
									}
								}
							}
							// Returning inside the using block still disposes the reader.
							return success; 
						}
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch(Exception )
					{
						success = false;
					}
					return success;
				}
				#endregion ALC Cal

				#region LO Cal
				/// <summary>
				/// Writes the LO section from DspConfig: version, temperature, time stamp and one
				/// Index row per LOFreqAndDACTable entry. Failures close the writer and are
				/// rethrown as a plain Exception.
				/// </summary>
				internal bool WriteContentFileLOCal(XmlTextWriter tw)
				{
					bool success = true;
					DspConfig dspConfig = (DspConfig) SysCtrl.HamClass.DspChannelCollection.GetChannel((int)ActionClass.StartFunction.DSPChannel).Config;
					try
					{
						// GenerateHeader opens the section, and the second WriteEndElement below
						// closes it after LOCalTable.
						GenerateHeader("LO", tw); 
						XMLHelper.WriteXMLElementUInt("LOCalVersion", dspConfig.LOCalVersion, tw);
						tw.WriteComment("Temperature in Celcius"); 
						XMLHelper.WriteXMLElementFloat("Temperature", dspConfig.LoTimeTempInfo.TemperatureSensor, tw); 
						XMLHelper.WriteTimeStampStruct("TimeStamp", dspConfig.LoTimeTempInfo.TimeStamp, tw);
						tw.WriteStartElement("LOCalTable");
						// An empty table writes an empty LOCalTable element.
						for (int i = 0; i < dspConfig.LOFreqAndDACTable.Count; i++)
						{
							// LO frequencies are written in MHz with a hex DAC. For example, 1.5e9
							// Hz with DAC 4095 becomes "1500, FFF, power".
							String freqDac = dspConfig.LOFreqAndDACTable[i].Frequency / 1E6 + ", " + (dspConfig.LOFreqAndDACTable[i].Dac).ToString("X") + ", " + dspConfig.LOFreqAndDACTable[i].Power;
							XMLHelper.WriteXMLElementString("Index" + i, freqDac, tw); 
						}
						tw.WriteEndElement();
						tw.WriteEndElement();
					}
					catch(Exception ex)
					{
						success = false;
						tw.Close();
						throw new Exception("Fail to write: " + ex.Message);
					} 
					return success;
				}
				/// <summary>
				/// Combined-file LO writer. Both branches write from DspConfig, so outside
				/// simulation the module only has to exist; the sweep is handled by
				/// GenerateFileToSaveAllHC.
				/// </summary>
				private bool SaveLOCal(XmlTextWriter w)
				{
					bool success = true;

					try
					{
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							success = WriteContentFileLOCal(w);	
						}
						else if (Mobius2 != null)
						{
							success = WriteContentFileLOCal(w);	
						}  
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					return success;
				}
				/// <summary>
				/// Same flow as the ALC save: the table comes from DspConfig, and when a module is
				/// present the sweep is stopped around the write.
				/// </summary>
				public bool SaveLOCal( string pathName)
				{
					bool success = true;   
					try
					{
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							success = GenerateFileToSave(pathName, HardwareCalEnum.LO);
						}
						else if (Mobius2 != null)
						{
							Mobius2.StopSweep();
							success = GenerateFileToSave(pathName, HardwareCalEnum.LO);
							Mobius2.StartSweepIfNeeded(false); 
						}  
					} 
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					} 
					finally
					{
						SetFileReadOnly(pathName);
					}
					return success;
				}
				/// <summary>
				/// LO overload of readContentAsStringList. It appends one FREQ_DAC per Index row to
				/// LOFreqAndDACTable, which ReadLOCalDetail clears first. The row "1500, FFF, -3.5"
				/// gives 1.5e9 Hz, DAC 4095 and power -3.5. A row with fewer than three fields or
				/// non-hex DAC text throws, and the error is wrapped in a new Exception.
				/// </summary>
				protected bool readContentAsStringList(XmlReader r, DspConfig dspConfig)
				{
					bool success = true;
					string elementName = string.Empty;
					string content = string.Empty;
					string[] contentSplit = null;
					bool readingComplete = false; 
					FREQ_DAC freqdac = new FREQ_DAC();  
					try
					{
						while (!readingComplete)
						{
							r.Read();

							switch (r.NodeType)
							{ 
								case XmlNodeType.Element:
									elementName = r.Name;
									// Elements without Index in their name are passed over here.
									if (elementName.Contains("Index"))
									{   
										content = r.ReadElementContentAsString();
										contentSplit = content.Split(',');
										// The file holds MHz and the table holds Hz. For example,
										// 1500 becomes 1.5e9.
										freqdac.Frequency = Convert.ToDouble(contentSplit[0].Trim()) * 1000000;
										freqdac.Dac = int.Parse(contentSplit[1].Trim(), System.Globalization.NumberStyles.AllowHexSpecifier);
										freqdac.Power = (float)Convert.ToDouble(contentSplit[2].Trim());
										dspConfig.LOFreqAndDACTable.Add(freqdac);
									}
									break; 
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					} 	
					catch(Exception ex)
					{
						success = false;
						throw new Exception("Fail to read element <Freq, DAC>", ex);
					}
					return success;
				} 
				/// <summary>
				/// Walks the children of one LO HardwareCal element up to its end tag, filling
				/// DspConfig's LO version, temperature, time stamp and table. Errors are rethrown
				/// as a plain Exception.
				/// </summary>
				private bool ReadLOCalDetail(XmlTextReader r, DspConfig dspConfig, ref bool writetoFlash)
				{
					bool readingComplete = false;
					bool success = true;
					int port = 0;
					// The table is cleared first so a load replaces the LO data rather than
					// appending to it.
					dspConfig.LOFreqAndDACTable.Clear();
					try
					{
						while (!readingComplete)
						{
							r.Read();
							XmlNodeType nType = r.NodeType;
							switch (nType)
							{
								case XmlNodeType.Element:
									switch (r.Name)
									{
										case "LOCalVersion":
											dspConfig.LOCalVersion = (uint)r.ReadElementContentAsLong();
											// With the external ports test set on, LO data is
											// always marked for flash regardless of its version.
											// Otherwise only version 1000 is.
											if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
											{
												writetoFlash = true;
											}
											else
											{
												writetoFlash = (dspConfig.LOCalVersion == 1000);
											}
											break;
										case "Temperature":
											dspConfig.LoTimeTempInfo.TemperatureSensor = (float)r.ReadElementContentAsFloat();
											break;
										case "TimeStamp":
											// ReadTimeElement writes straight into DspConfig's LO
											// time stamp through ref.
											ReadTimeElement(r, ref dspConfig.LoTimeTempInfo.TimeStamp);
											break;
										case "LOCalTable":
											readContentAsStringList(r, dspConfig);
											break;
									}
									break; 
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch(Exception ex)
					{
						dspConfig.SetALCAvailable(port, false);
						success = false;
						throw new Exception("Fail to read: " + ex.Message);
					}
					return success;
				}
				/// <summary>
				/// Loads the LO section of the combined file into DspConfig and runs the LO step of
				/// ConnectToMobiusToLoadAllHWCal. Unlike the path overload, it does not change LO
				/// availability, send version info or compile the table. Plain exceptions are
				/// logged and not passed on.
				/// </summary>
				private bool LoadLOCal(XmlTextReader r)
				{
					bool success = true; 				
					bool writetoFlash = false;
					DspConfig dspConfig = (DspConfig)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)ActionClass.StartFunction.DSPChannel).Config;
					try
					{
						success = ReadLOCalDetail(r,dspConfig,ref writetoFlash);    
						if (success) 
						{
							HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.ALC;
							ConnectToMobiusToLoadAllHWCal(HardwareCalEnum.LO);
						}
						return success;
					}
					catch(VNASystemException ex)
					{
						throw ex;
					}
					catch(Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in LoadLOCal(XmlTextReader) of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Loads a single-cal LO file. LO is marked unavailable before reading and set
				/// available again only after a successful read, so a rejected or failed file
				/// leaves LO unavailable.
				/// </summary>
				public bool LoadLOCal(string pathName)
				{
					bool success = true; 								   
					bool writeToFlash = false;
					DspConfig dspConfig = (DspConfig)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)ActionClass.StartFunction.DSPChannel).Config;
					dspConfig.SetLOAvailable(false); 
					try
					{  
						string location; 
						using (XmlTextReader r = new XmlTextReader(pathName)) 
						{
							r.XmlResolver = null;
							r.ReadToFollowing("HardwareCal");
							location = r.GetAttribute("CalType");
							if (location.CompareTo("LO") != 0)
							{
								success = false;
								throw new VNASystemException(ExceptionEnum.HardwareCalFileInvalid, "File not valid for this cal.", "Invalid File");
							}
							success = ReadLOCalDetail(r,dspConfig,ref writeToFlash);     
							if (success)
							{  
								// LO is marked available before the module calls. If sending the
								// version throws, LO stays available, and the exception is caught
								// below and reported as false.
								dspConfig.SetLOAvailable(true);
								if (!SysCtrl.Configuration.IsExternalPortsTestSetOn)
								{
									// The version sent to the module depends on whether the
									// external ports test set is on: 1000 without it, 1101 with
									// it.
									Mobius2.SendLOCalVersionInfo(1000);
								}
								else
								{
									Mobius2.SendLOCalVersionInfo(1101);
								}
								// The table is compiled only after the version has been sent.
								dspConfig.CompileLOCalibrationInformation();
							}
							return success;  
						}
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch(Exception )
					{
						success = false;
					}
					return success;
				}  
				#endregion LOCal

				#region VCO Cal
				/// <summary>
				/// Returns a VCO struct with its four tuning arrays allocated and zeroed, so the
				/// readers can index up to 7 points.
				/// </summary>
				VCOCalStruct CreateVCOCalStruct()
				{
					VCOCalStruct vcostruct = new VCOCalStruct();
					// Both tuning tables hold 7 points. The source table uses all 7 and the LO
					// table uses the first 5.
					vcostruct.LOVTDac = new uint[7];
					vcostruct.LOVTFreq = new uint[7];
					vcostruct.SrcVTDac = new uint[7];
					vcostruct.SrcVTFreq = new uint[7];
					return vcostruct;
				}
				/// <summary>
				/// Fills vcoSavedCal from the module. It stops the sweep but does not restart it;
				/// SaveVCOCal(string) restarts it after writing. A failed read is logged and leaves
				/// the zeroed struct, which is then written unchanged.
				/// </summary>
				private void GetVCOCal()
				{
					if (HardwareController.SysCtrl.IsSimulationMode)
					{
						// send fake data
						vcoSavedCal = CreateVCOCalStruct();
						return;
					}
					if (Mobius2 != null)
					{
						Mobius2.StopSweep(); 
						vcoSavedCal = CreateVCOCalStruct();  
						try
						{ 			  
							Mobius2.GetVCOCalData(ref vcoSavedCal);	
						}
						catch(Exception ex)
						{
							MtELWrapper.WriteErrorToEventLog(ex.Message + "GetVCOCal in KrakatoaCal.cs");
						}
					} 
				}  
				/// <summary>
				/// Writes the VCO section from vcoSavedCal: a fixed version, the temperature, 7
				/// source points and 5 LO points. Each point is "freq;dac" in decimal, for example
				/// "2500000000;1024", the form the VCO readers split on ';'.
				/// </summary>
				internal bool WriteContentFileVCOCal(XmlTextWriter w)
				{	
					// The header opens an element that the final WriteEndElement below closes.
					GenerateHeader("VCO",w);	// Write the precription info
					// The version is always 1, and ReadVCOCalDetail reads it and discards it.
					XMLHelper.WriteXMLElementInt("CalVersion", 1, w); 
					w.WriteComment("Temperature in Celcius");
					XMLHelper.WriteXMLElementFloat("Temperature", vcoSavedCal.TemperatureSensor , w);	 
					w.WriteStartElement("SrcVoltageTuning"); 
					w.WriteComment("freq[hz];dacNum");
					int count = 7;
					for (int i = 0; i < count; i++)
					{
						string val = vcoSavedCal.SrcVTFreq[i].ToString() + ";" + vcoSavedCal.SrcVTDac[i].ToString();
						XMLHelper.WriteXMLElementString("Point_" + i, val, w); 
					}
					w.WriteEndElement();
					w.WriteStartElement("LOVoltageTuning"); 
					w.WriteComment("freq[hz];dacNum");
					// The LO table writes 5 of its 7 slots.
					count = 5;
					for (int i = 0; i < count; i++)
					{
						string val = vcoSavedCal.LOVTFreq[i].ToString() + ";" + vcoSavedCal.LOVTDac[i].ToString();
						XMLHelper.WriteXMLElementString("Point_" + i, val, w); 
					}
					w.WriteEndElement();
					w.WriteEndElement();
			
					return true;
				}
				/// <summary>
				/// Combined-file VCO writer. Simulation writes a zeroed struct. Outside simulation,
				/// GetVCOCal stops the sweep, and nothing in this method restarts it.
				/// </summary>
				private bool SaveVCOCal(XmlTextWriter w)
				{
					bool success = true;  
					try
					{  
						if (HardwareController.SysCtrl.IsSimulationMode)  
						{
							vcoSavedCal = CreateVCOCalStruct();
							success = WriteContentFileVCOCal(w);	
						}
						else if (Mobius2 != null)
						{
							GetVCOCal();
							success = WriteContentFileVCOCal(w);	
						}  
					} 
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					return success;
				}
				/// <summary>
				/// Single-cal VCO save. StopSweep is called here and again inside GetVCOCal, and
				/// the restart comes after the file is written.
				/// </summary>
				public bool SaveVCOCal( string pathName)
				{
					bool success = true;  
					try
					{   
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							vcoSavedCal = CreateVCOCalStruct();
							success = GenerateFileToSave(pathName, HardwareCalEnum.VCO);
						}
						else if (Mobius2 != null)
						{
							Mobius2.StopSweep();
							GetVCOCal();
							success = GenerateFileToSave(pathName, HardwareCalEnum.VCO); 
							Mobius2.StartSweepIfNeeded(false); 
						}  
					}  
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					finally
					{
						SetFileReadOnly(pathName);
					}
					return success;
				} 
				/// <summary>
				/// Fills vcoLoadedCal's source tuning arrays from Point_ elements in document
				/// order, up to the SrcVoltageTuning end tag. The arrays must already exist, which
				/// CreateVCOCalStruct ensures before every VCO load. Parse errors are logged and
				/// reported as false.
				/// </summary>
				private bool ReadVCOSrcVoltageTuningElement(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					int i = 0;
					try
					{
						while (!readingComplete)
						{
							r.Read();

							switch (r.NodeType)
							{ 
								case XmlNodeType.Element:
									elementName = r.Name;
									// Points beyond 7 are ignored to stay inside the arrays from
									// CreateVCOCalStruct.
									if ((elementName.Contains("Point_"))&&(i < 7))
									{
										string val = r.ReadElementContentAsString();
										string[] valsplit = val.Split(';');
										// Convert.ToUInt32 rejects negative or non-numeric text,
										// and a row without ';' throws on valsplit[1]; either case
										// ends the table read.
										vcoLoadedCal.SrcVTFreq[i] = Convert.ToUInt32(valsplit[0]);
										vcoLoadedCal.SrcVTDac[i] = Convert.ToUInt32(valsplit[1]);
										i++;
									}
									break;

								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					} 				
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadVCOSrcVoltageTuningElement of KrakatoaCal.cs", e);
					} 
					return success;
				}
				/// <summary>
				/// LO counterpart of the source reader: it fills LOVTFreq and LOVTDac from the
				/// Point_ elements of LOVoltageTuning.
				/// </summary>
				private bool ReadVCOLOVoltageTuningElement(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					int i = 0;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							switch (r.NodeType)
							{ 
								case XmlNodeType.Element:
									elementName = r.Name;
									// Only the first 5 LO points are kept, matching the 5 that
									// WriteContentFileVCOCal writes.
									if ((elementName.Contains("Point_"))&&(i < 5))
									{
										string val = r.ReadElementContentAsString();
										string[] valsplit = val.Split(';');
										vcoLoadedCal.LOVTFreq[i] = Convert.ToUInt32(valsplit[0]);
										vcoLoadedCal.LOVTDac[i] = Convert.ToUInt32(valsplit[1]);
										i++;
									}
									break;

								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					} 				
					catch(Exception e)
					{
						success = false; 
						MtELWrapper.WriteErrorToEventLog("Error in ReadVCOSrcVoltageTuningElement of KrakatoaCal.cs", e);
					} 
					return success;
				}
				/// <summary>
				/// Walks the VCO HardwareCal element up to its end tag. The results of the two
				/// tuning readers are not used here, so this method's result reflects only errors
				/// outside those tables.
				/// </summary>
				private bool ReadVCOCalDetail(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							XmlNodeType nType = r.NodeType;
							switch (nType)
							{
								case XmlNodeType.Element:								
									elementName = r.Name;
									switch (elementName)
									{
										case "CalVersion":
											r.ReadElementContentAsInt();
											break;
										case "Temperature":
											// The decimal is truncated to short, so 23.7 becomes
											// 23.
											vcoLoadedCal.TemperatureSensor = (short)r.ReadElementContentAsDecimal();
											break; 
										case "SrcVoltageTuning":
											ReadVCOSrcVoltageTuningElement(r);
											break;
										case "LOVoltageTuning":
											ReadVCOLOVoltageTuningElement(r);
											break;
									}		
									break;
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					} 	
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of VCO cal", e);	
					} 
					return success;
				}
				/// <summary>
				/// Loads the VCO section of the combined file into a fresh vcoLoadedCal. On success
				/// it runs the VCO step of ConnectToMobiusToLoadAllHWCal.
				/// </summary>
				private bool LoadVCOCal(XmlTextReader r)
				{
					bool success = true;
					try
					{
						vcoLoadedCal = CreateVCOCalStruct();
						success = ReadVCOCalDetail(r);    
						if (success) 
						{
							HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.VCO;
							ConnectToMobiusToLoadAllHWCal(HardwareCalEnum.VCO);
							return success;
						}
					}
					catch(VNASystemException ex)
					{
						throw ex;
					}
					catch(Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in LoadVCOCal(XmlTextReader) of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Loads a single-cal VCO file and sends it through ConnectToMobiusToLoad, which
				/// stops and restarts the sweep around the transfer.
				/// </summary>
				public bool LoadVCOCal(string pathName)
				{
					bool success = true;
					try
					{
						string location; 
						using (XmlTextReader r = new XmlTextReader(pathName))
						{
							r.XmlResolver = null;
							// The loaded struct is reset before the CalType check, so a rejected
							// file still clears the VCO values held here.
							vcoLoadedCal = CreateVCOCalStruct();
							r.ReadToFollowing("HardwareCal");
							location = r.GetAttribute("CalType");
							if (location.CompareTo("VCO")!= 0)
							{
								success = false;
								throw new VNASystemException(ExceptionEnum.HardwareCalFileInvalid, "File not valid for this cal.", "Invalid File");
							}
							success = ReadVCOCalDetail(r);    
							if (success) 
							{
								HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.VCO;
								ConnectToMobiusToLoad(HardwareCalEnum.VCO);
								return success;
							}
						}
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of HundredMHzCal.cs", e);
					}
					return success;
				} 
				#endregion VCOCal
				#region 100Mhz
				/// <summary>
				/// Returns an empty time base struct with a new time stamp.
				/// </summary>
				HWC_100MHZ_CAL_COEFF CreateTimeBaseCalStruct()
				{
					HWC_100MHZ_CAL_COEFF timebase = new HWC_100MHZ_CAL_COEFF();
					timebase.time_stamp = new RalleRa.DspConst.TIME_STAMP_STRUCT();
					return timebase;
				}
				/// <summary>
				/// Fills timeBaseSavedCal from the module, and also timeBaseSavedCalK2 when the
				/// external ports test set is on. It then copies both DAC values to the manual-cal
				/// display. Unlike the other Get methods it does not stop the sweep; both of its
				/// callers stop it first.
				/// </summary>
				internal void GetTimeBaseCalStruct()
				{
					if (HardwareController.SysCtrl.IsSimulationMode)
					{
						// send fake data
						timeBaseSavedCal = CreateTimeBaseCalStruct();
						if (HardwareController.SysCtrl.Configuration.IsExternalPortsTestSetOn)
						{
							timeBaseSavedCalK2 = CreateTimeBaseCalStruct();
						}
						return;
					}
					if (Mobius2 != null)
					{
						timeBaseSavedCal = CreateTimeBaseCalStruct();
						if (HardwareController.SysCtrl.Configuration.IsExternalPortsTestSetOn)
						{
							timeBaseSavedCalK2 = CreateTimeBaseCalStruct();
						}
						try
						{ 
							// With the test set on but a module that is not a DataFilter4Port,
							// neither struct is read and both stay empty.
							if (!HardwareController.SysCtrl.Configuration.IsExternalPortsTestSetOn)
							{
								Mobius2.GetTimeBaseCalConfig(ref timeBaseSavedCal);
							}
							else if (HardwareController.SysCtrl.Configuration.IsExternalPortsTestSetOn && Mobius2 is DataFilter4Port)
							{
								DataFilter4Port df4p = (DataFilter4Port)Mobius2;
								// With the 4-port test set, the two modules are read separately:
								// Port1 into the main struct and Port2 into the K2 struct.
								Mobius2.GetTimeBaseCalConfig(Device.DEVICE_ONE, ref timeBaseSavedCal);
								Mobius2.GetTimeBaseCalConfig(Device.DEVICE_TWO, ref timeBaseSavedCalK2);
							}

						}
						catch(Exception ex)
						{
							MtELWrapper.WriteErrorToEventLog(ex.Message + ": GetTimeBaseCalStruct in KrakatoaCal.cs");
						}
					}
					// The manual-cal DAC numbers are updated even when reading the module failed,
					// so they then show the empty struct's values.
					HardwareController.SysCtrl.Diagnostics.HardwareCal.HundredMHzCal.ManualCal.DacNumber = timeBaseSavedCal.dac;
					HardwareController.SysCtrl.Diagnostics.HardwareCal.HundredMHzCal.ManualCal.DacNumberK2 = timeBaseSavedCalK2.dac;
				}   
				/// <summary>
				/// Writes the time base section from timeBaseSavedCal only; the K2 struct is not
				/// part of the file.
				/// </summary>
				internal bool WriteContentFileTimeBaseCal(XmlTextWriter w)
				{	
					GenerateHeader("TimeBaseCal",w);	// Write the precription info
					XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
					XMLHelper.WriteXMLElementInt("CheckSum", timeBaseSavedCal.Checksum , w);	 
					XMLHelper.WriteTimeStampStruct("TimeStamp", timeBaseSavedCal.time_stamp, w);
					w.WriteComment("Temperature in Celcius");
					// The sensor value is stored in hundredths of a degree. For example, 2345 is
					// written as 23.45.
					XMLHelper.WriteXMLElementFloat("Temperature", ((float)timeBaseSavedCal.TemperatureSensor/100) , w);
					XMLHelper.WriteXMLElementUInt("DacNum", timeBaseSavedCal.dac, w);
					w.WriteEndElement();
					return true;
				}
				private bool SaveTimeBaseCal(XmlTextWriter w)
				{
					bool success = true;  
					try
					{  
						if (HardwareController.SysCtrl.IsSimulationMode)  
						{
							// send fake data
							timeBaseSavedCal = CreateTimeBaseCalStruct();
							// The simulated struct carries the current time and a checksum of 100;
							// all its other fields stay zero.
							AssignTimeStampToNow(ref timeBaseSavedCal.time_stamp);
							timeBaseSavedCal.Checksum = MAX_FLAT_PWR_FREQ;
							success = WriteContentFileTimeBaseCal(w);
						}
						else if (Mobius2 != null)
						{
							GetTimeBaseCalStruct();
							success = WriteContentFileTimeBaseCal(w);	
						} 
					}  
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					return success;
				}
				public bool SaveTimeBaseCal( string pathName)
				{
					bool success = true;  
					try
					{   
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							// send fake data
							timeBaseSavedCal = CreateTimeBaseCalStruct();
							AssignTimeStampToNow(ref timeBaseSavedCal.time_stamp);
							timeBaseSavedCal.Checksum = MAX_FLAT_PWR_FREQ;
							success = GenerateFileToSave(pathName, HardwareCalEnum.HundredMHzTimeBase);
						}
						else if (Mobius2 != null)
						{
							Mobius2.StopSweep();
							GetTimeBaseCalStruct();
							success = GenerateFileToSave(pathName, HardwareCalEnum.HundredMHzTimeBase); 
							Mobius2.StartSweepIfNeeded(false); 
						}  
					}  
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					finally
					{
						SetFileReadOnly(pathName);
					}
					return success;
				} 
				/// <summary>
				/// Walks the time base HardwareCal element up to its end tag, filling
				/// timeBaseLoadedCal. The version is read and discarded. A bad number is logged and
				/// reported as false.
				/// </summary>
				private bool ReadTimeBaseCalDetail( XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							XmlNodeType nType = r.NodeType;
							switch (nType)
							{
								case XmlNodeType.Element:								
									elementName = r.Name;
									switch (elementName)
									{
										case "CalVersion":
											r.ReadElementContentAsInt();
											break;
										case "CheckSum":
											// The checksum is stored as read; no code in this
											// class compares it with the data.
											timeBaseLoadedCal.Checksum = r.ReadElementContentAsInt();
											break;
										case "TimeStamp":
											ReadTimeElement(r, ref timeBaseLoadedCal.time_stamp);
											break;
										case "DacNum":
											timeBaseLoadedCal.dac = (ushort)r.ReadElementContentAsInt();
											break;
										case "Temperature":
											timeBaseLoadedCal.TemperatureSensor = (float)(float)r.ReadElementContentAsDecimal();
											break;
									}
									break;
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					} 	
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadTimeBaseCalDetail of KrakatoaCal.cs", e);	
					} 
					return success;
				}
				/// <summary>
				/// Combined-file time base loader. It resets timeBaseLoadedCal, reads the section
				/// and, on success, runs the time base step of ConnectToMobiusToLoadAllHWCal.
				/// </summary>
				private bool LoadTimeBaseCal(XmlTextReader r)
				{
					bool success = true;
					try
					{
						timeBaseLoadedCal = CreateTimeBaseCalStruct();
						success = ReadTimeBaseCalDetail(r);    
						if (success) 
						{
							HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.HundredMHzTimeBase;
							ConnectToMobiusToLoadAllHWCal(HardwareCalEnum.HundredMHzTimeBase);
							// The manual-cal DAC shown to the user follows the time base value
							// just loaded.
							HardwareController.SysCtrl.Diagnostics.HardwareCal.HundredMHzCal.ManualCal.DacNumber = timeBaseLoadedCal.dac;
							return success;
						}
					}
					catch(VNASystemException ex)
					{
						throw ex;
					}
					catch(Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in LoadTimeBaseCal(XmlTextReader) of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Loads a single-cal time base file, sends it through ConnectToMobiusToLoad and
				/// updates the manual-cal DacNumber. DacNumberK2 is left unchanged.
				/// </summary>
				public bool LoadTimeBaseCal(string pathName)
				{
					bool success = true;
					try
					{
						string location; 
						using (XmlTextReader r = new XmlTextReader(pathName))
						{
							r.XmlResolver = null;
							timeBaseLoadedCal = CreateTimeBaseCalStruct();
							r.ReadToFollowing("HardwareCal");
							location = r.GetAttribute("CalType");
							if (location.CompareTo("TimeBaseCal")!= 0)
							{
								success = false;
								throw new VNASystemException(ExceptionEnum.HardwareCalFileInvalid, "File not valid for this cal.", "Invalid File");
							}
							success = ReadTimeBaseCalDetail(r);    
							if (success) 
							{
								HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.HundredMHzTimeBase;
								ConnectToMobiusToLoad(HardwareCalEnum.HundredMHzTimeBase);
								HardwareController.SysCtrl.Diagnostics.HardwareCal.HundredMHzCal.ManualCal.DacNumber = timeBaseLoadedCal.dac;
								return success;
							}
						}
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in LoadTimeBaseCal of KrakatoaCal.cs", e);
					}
					return success;
				} 
				#endregion 10 Mhz
				#region KFactor
				/// <summary>
				/// Returns a default K factor struct; unlike the other Create methods it allocates
				/// nothing.
				/// </summary>
				KFactorGainStruct CreateKFactorStruct()
				{
					KFactorGainStruct kfactorstruct = new KFactorGainStruct();
					return kfactorstruct;
				}
				/// <summary>
				/// Fills kFactorSavedCal from the module after stopping the sweep. Module errors
				/// are logged and leave the default struct, which is then written.
				/// </summary>
				private void GetKFactorCal()
				{
					if (HardwareController.SysCtrl.IsSimulationMode)
					{
						// send fake data
						kFactorSavedCal = CreateKFactorStruct();
						return;
					}
					if (Mobius2 != null)
					{
						Mobius2.StopSweep();
						kFactorSavedCal = CreateKFactorStruct();
						try
						{ 			  
							Mobius2.GetRefChannelIFGainCorrections(ref kFactorSavedCal);	
						}
						catch(Exception ex)
						{
							MtELWrapper.WriteErrorToEventLog(ex.Message);
						}
					} 
				}  
				/// <summary>
				/// Writes the K factor section from kFactorSavedCal: fixed version, checksum, time
				/// stamp, temperature and the 10, 20 and 30 dB complex gains through
				/// WriteComplexVal. ReadKFactorCalDetail expects the gains in this order, each
				/// followed by its Real and Imag values.
				/// </summary>
				internal bool WriteContentFileKFactorCal(XmlTextWriter w)
				{	
					GenerateHeader("KFactor",w);	// Write the precription info
					XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
					XMLHelper.WriteXMLElementInt("CheckSum", kFactorSavedCal.Checksum , w);	 
					XMLHelper.WriteTimeStampStruct("TimeStamp", kFactorSavedCal.time_stamp, w);
					w.WriteComment("Temperature in Celcius");
					XMLHelper.WriteXMLElementFloat("Temperature", kFactorSavedCal.TemperatureSensor , w);
					XMLHelper.WriteComplexVal("Gain_10dB", kFactorSavedCal.cmplx_10dB_r,kFactorSavedCal.cmplx_10dB_i , w);
					XMLHelper.WriteComplexVal("Gain_20dB", kFactorSavedCal.cmplx_20dB_r,kFactorSavedCal.cmplx_20dB_i , w);
					XMLHelper.WriteComplexVal("Gain_30dB", kFactorSavedCal.cmplx_30dB_r,kFactorSavedCal.cmplx_30dB_i, w);
					w.WriteEndElement();
					return true;
				}
				private bool SaveKFactorCal(XmlTextWriter w)
				{
					bool success = true;  
					try
					{  
						if (HardwareController.SysCtrl.IsSimulationMode)  
						{
							// send fake data
							kFactorSavedCal = CreateKFactorStruct();
							AssignTimeStampToNow(ref kFactorSavedCal.time_stamp);
							kFactorSavedCal.Checksum = MAX_FLAT_PWR_FREQ;
							success = WriteContentFileKFactorCal(w);
						}
						else if(Mobius2 != null)
						{
							// GetKFactorCal already logs errors from the module read. This catch
							// logs anything else it throws, such as from StopSweep, so the file is
							// still written.
							try
							{
								GetKFactorCal();
							}
							catch(Exception ex)
							{
								MtELWrapper.WriteErrorToEventLog(ex.Message);
							}
							success = WriteContentFileKFactorCal(w);	
						} 
					}  
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					return success;
				}   
				public bool SaveKFactorCal( string pathName)
				{
					bool success = true;  
					try
					{   
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							// send fake data
							kFactorSavedCal = CreateKFactorStruct();
							AssignTimeStampToNow(ref kFactorSavedCal.time_stamp);
							kFactorSavedCal.Checksum = MAX_FLAT_PWR_FREQ;
							success = GenerateFileToSave(pathName, HardwareCalEnum.KFactor);
						}
						else if (Mobius2 != null)
						{
							Mobius2.StopSweep();
							try
							{
								GetKFactorCal();
							}
							catch(Exception ex)
							{
								MtELWrapper.WriteErrorToEventLog(ex.Message);
							}
							success = GenerateFileToSave(pathName, HardwareCalEnum.KFactor); 
							Mobius2.StartSweepIfNeeded(false); 
						}  
					}  
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					finally
					{
						SetFileReadOnly(pathName);
					}
					return success;
				} 
				/// <summary>
				/// Reads the K factor HardwareCal element with a small state machine: curIF holds
				/// the last Gain element seen, and each Real or Imag value goes to that gain's
				/// field.
				/// </summary>
				private bool ReadKFactorCalDetail(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					// curIF starts at 0 dB, which has no case below, so Real or Imag values before
					// the first Gain element are not stored.
					NetIFGain curIF = NetIFGain.NetIFGain0dB;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							switch (r.NodeType)
							{
								case XmlNodeType.Element:								
									elementName = r.Name;
									switch (elementName)
									{
										case "CalVersion":
											r.ReadElementContentAsInt();
											break;
										case "CheckSum":
											kfactorLoadedCal.Checksum = r.ReadElementContentAsInt();
											break;
										case "TimeStamp":
											ReadTimeElement(r, ref kfactorLoadedCal.time_stamp);
											break;
										case "Temperature":
											kfactorLoadedCal.TemperatureSensor = (short)r.ReadElementContentAsDecimal();
											break;
										// The Gain element only selects which gain the following
										// Real and Imag values fill.
										case "Gain_10dB":
											curIF = NetIFGain.NetIFGain10dB;
											break;
										case "Gain_20dB":
											curIF = NetIFGain.NetIFGain20dB;
											break;
										case "Gain_30dB":
											curIF = NetIFGain.NetIFGain30dB;
											break;
										case "Real":
											switch (curIF)
											{
												case NetIFGain.NetIFGain10dB:
													kfactorLoadedCal.cmplx_10dB_r = r.ReadElementContentAsFloat();
													break;
												case NetIFGain.NetIFGain20dB:
													kfactorLoadedCal.cmplx_20dB_r = r.ReadElementContentAsFloat();
													break;
												case NetIFGain.NetIFGain30dB:
													kfactorLoadedCal.cmplx_30dB_r = r.ReadElementContentAsFloat();
													break;
											}
											break;
										case "Imag":
											switch (curIF)
											{
												case NetIFGain.NetIFGain10dB:
													kfactorLoadedCal.cmplx_10dB_i = r.ReadElementContentAsFloat();
													break;
												case NetIFGain.NetIFGain20dB:
													kfactorLoadedCal.cmplx_20dB_i = r.ReadElementContentAsFloat();
													break;
												case NetIFGain.NetIFGain30dB:
													kfactorLoadedCal.cmplx_30dB_i = r.ReadElementContentAsFloat();
													break;
											}
											break;
									}
									break;
								case XmlNodeType.EndElement:
									// The KFactor block has nested Gain elements. End tags are
									// ignored until the 30 dB gain has been entered, and the two
									// extra reads step past the closing tags that follow.
									if (curIF == NetIFGain.NetIFGain30dB)
									{
										readingComplete = true;
										r.Read();
										r.Read();
									}
									break;
							}
						}
					} 			
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of KFactor cal", e);	
					} 
					return success;
				}
				/// <summary>
				/// Combined-file K factor loader. On success it runs the K factor step of
				/// ConnectToMobiusToLoadAllHWCal, which loads the corrections and then assigns the
				/// coefficients.
				/// </summary>
				private bool LoadKFactorCal(XmlTextReader r)
				{
					bool success = true;
					try
					{
						kfactorLoadedCal = CreateKFactorStruct();
						success = ReadKFactorCalDetail(r);    
						if (success) 
						{
							HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.KFactor;
							ConnectToMobiusToLoadAllHWCal(HardwareCalEnum.KFactor);
							return success;
						}
					}
					catch(VNASystemException ex)
					{
						throw ex;
					}
					catch(Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of SourceCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Loads a single-cal K factor file and sends it through ConnectToMobiusToLoad.
				/// </summary>
				public bool LoadKFactorCal(string pathName)
				{
					bool success = true;
					try
					{
						string location; 
						using (XmlTextReader r = new XmlTextReader(pathName))
						{
							r.XmlResolver = null;
							kfactorLoadedCal = CreateKFactorStruct();
							r.ReadToFollowing("HardwareCal");
							location = r.GetAttribute("CalType");
							if (location.CompareTo("KFactor")!= 0)
							{
								success = false;
								throw new VNASystemException(ExceptionEnum.HardwareCalFileInvalid, "File not valid for this cal.", "Invalid File");
							}
							success = ReadKFactorCalDetail(r);    
							if (success) 
							{
								HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.KFactor;
								ConnectToMobiusToLoad(HardwareCalEnum.KFactor);
								return success;
							}
						}
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;   
					}					
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of HundredMHzCal.cs", e);
					}  
					return success;
				} 
				#endregion KFactor
				#region IFNormalization
				/// <summary>
				/// Returns an IF normalization struct with a new time stamp and zeroed coefficient
				/// arrays.
				/// </summary>
				FACTORY_IF_NORM_CONFIG CreateIFNormalizationStruct()
				{
					FACTORY_IF_NORM_CONFIG ifnormstruct = new FACTORY_IF_NORM_CONFIG();
					ifnormstruct.time_stamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
					// Sized for up to 699 points, which bounds the TotalPoints count a file can
					// fill.
					ifnormstruct.CalVal = new byte[699] ;
					ifnormstruct.Freq = new uint[699] ;  
					return ifnormstruct;
				}
				/// <summary>
				/// Fills ifNormSavedCal from the module after stopping the sweep. Errors are logged
				/// and leave the zeroed struct, which is then written.
				/// </summary>
				private void GetIFNormalizationCal()
				{
					if (HardwareController.SysCtrl.IsSimulationMode)
					{
						// send fake data
						ifNormSavedCal = CreateIFNormalizationStruct();
						return;
					}
					if (Mobius2 != null)
					{
						Mobius2.StopSweep();
						ifNormSavedCal = CreateIFNormalizationStruct();
						try
						{ 			  
							Mobius2.GetIFNormalizationData(ref ifNormSavedCal);	
						}
						catch(Exception ex)
						{
							MtELWrapper.WriteErrorToEventLog(ex.Message + ": GetIFNormalizationCal");
						}
					} 
				} 
				/// <summary>
				/// Writes one coefficient as an element with Freq and Val children. This form
				/// differs from the Point_ text rows that WriteContentFileIFNormalizationCal writes
				/// and ReadIFNormCoeff reads.
				/// </summary>
				private void WriteIfNormCoeff(String ElementName, double freq, byte val, XmlTextWriter w)
				{
					w.WriteStartElement(ElementName); 
					XMLHelper.WriteXMLElementDouble("Freq", freq, w);	 
					XMLHelper.WriteXMLElementFloat("Val", val, w);	 
					w.WriteEndElement();
				} 
				internal bool WriteContentFileIFNormalizationCal(XmlTextWriter w)
				{	
					GenerateHeader("IFNormalization",w);	// Write the precription info
					XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
					XMLHelper.WriteXMLElementInt("CheckSum", ifNormSavedCal.Checksum , w);	 
					XMLHelper.WriteTimeStampStruct("TimeStamp", ifNormSavedCal.time_stamp, w);
					w.WriteComment("Temperature in Celcius");
					XMLHelper.WriteXMLElementFloat("Temperature", ifNormSavedCal.TemperatureSensor , w);
					// The point count comes from the module data and is written before the points,
					// so the reader can size its loop from it.
					int count = ifNormSavedCal.DataPoints;
					XMLHelper.WriteXMLElementInt("TotalPoints", count, w);
					w.WriteStartElement("Coefficient"); 
					w.WriteComment("freq[hz];Val");
					for (int i = 0; i < count; i++)
					{
						string val = ifNormSavedCal.Freq[i].ToString() + ";" + ifNormSavedCal.CalVal[i].ToString();
						XMLHelper.WriteXMLElementString("Point_" + i, val, w); 
					}
					w.WriteEndElement();
					w.WriteEndElement();
			
					return true;
				}

				/// <summary>
				/// Combined-file IF filter loader. On success it runs the IF filter step of
				/// ConnectToMobiusToLoadAllHWCal.
				/// </summary>
				private bool LoadIFFilterCal(XmlTextReader r)
				{
					bool success = true;
					try
					{
						ifFilterLoadedCal = CreateIFFilterCalStruct();
						success = ReadIFFilterCalDetail(r);
						if (success)
						{
							HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.IFFilterCal;
							ConnectToMobiusToLoadAllHWCal(HardwareCalEnum.IFFilterCal);
							return success;
						}
					}
					catch (VNASystemException ex)
					{
						throw ex;
					}
					catch (Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in LoadIFFilterCal(XmlTextReader) of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Loads a single-cal IF filter file and sends it through ConnectToMobiusToLoad.
				/// </summary>
				public bool LoadIFFilterCal(string pathName)
				{
					bool success = true;
					try
					{
						string location;
						using (XmlTextReader r = new XmlTextReader(pathName))
						{
							r.XmlResolver = null;
							ifFilterLoadedCal = CreateIFFilterCalStruct();
							r.ReadToFollowing("HardwareCal");
							location = r.GetAttribute("CalType");
							if (location.CompareTo("IFFilterCal") != 0)
							{
								success = false;
								throw new VNASystemException(ExceptionEnum.HardwareCalFileInvalid, "File not valid for this cal.", "Invalid File");
							}
							success = ReadIFFilterCalDetail(r);
							if (success)
							{
								HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.IFFilterCal;
								ConnectToMobiusToLoad(HardwareCalEnum.IFFilterCal);
								return success;
							}
						}
					}
					catch (VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in LoadIFFIlterCal of KrakatoaCal", e);
					}
					return success;
				}
				/// <summary>
				/// Saves a single-cal IF filter file. A VNASystemException is caught and not passed
				/// on, and no finally block sets this file read-only.
				/// </summary>
				public bool SaveIFFilterCal(string pathName)
				{
					bool success = true;
					try
					{
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							ifFilterSavedCal = CreateIFFilterCalStruct();
							AssignTimeStampToNow(ref ifFilterSavedCal.time_stamp);
							success = GenerateFileToSave(pathName, HardwareCalEnum.IFFilterCal);
						}
						else if (Mobius2 != null)
						{
							Mobius2.StopSweep();
							GetIFFilterCalibrationData();
							success = GenerateFileToSave(pathName, HardwareCalEnum.IFFilterCal);
							Mobius2.StartSweepIfNeeded(false);
						}
					}
					catch (VNASystemException)
					{
					}
					return success;
				}
				/// <summary>
				/// Combined-file IF filter writer, the first section that GenerateFileToSaveAllHC
				/// writes.
				/// </summary>
				private bool SaveIFFilterCal(XmlTextWriter w)
				{
					bool success = true;
					try
					{
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							ifFilterSavedCal = CreateIFFilterCalStruct();
							AssignTimeStampToNow(ref ifFilterSavedCal.time_stamp);
							success = WriteContentFileIFFilterCal(w);
						}
						else if (Mobius2 != null)
						{
							GetIFFilterCalibrationData();
							success = WriteContentFileIFFilterCal(w);
						}
					}
					catch (VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					return success;
				}
				
				/// <summary>
				/// Returns an IF filter struct with a new time stamp, a zeroed four-entry code
				/// array, and zero temperature, reserved and checksum fields.
				/// </summary>
				private IF_FILTER_CAL_CONFIG CreateIFFilterCalStruct()
				{
					IF_FILTER_CAL_CONFIG ifFilterCalStruct = new IF_FILTER_CAL_CONFIG();
					ifFilterCalStruct.time_stamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
					// Four fine bandwidth codes, one per element A1, B1, A2, B2.
					ifFilterCalStruct.Fine_BW_Code = new Byte[4];
					ifFilterCalStruct.TemperatureSensor = 0;
					ifFilterCalStruct.Reserved1 = 0;
					ifFilterCalStruct.Checksum = 0;
					return ifFilterCalStruct;
				}

				/// <summary>
				/// Fills ifFilterSavedCal from the module after stopping the sweep. Errors are
				/// logged and leave the empty struct, which is then written.
				/// </summary>
				private void GetIFFilterCalibrationData()
				{
					if (HardwareController.SysCtrl.IsSimulationMode)
					{
						// send fake data
						ifFilterSavedCal = CreateIFFilterCalStruct();
						return;
					}
					if (Mobius2 != null)
					{
						Mobius2.StopSweep();
						ifFilterSavedCal = CreateIFFilterCalStruct();
						try
						{
							Mobius2.ReadIFFilterCalData(ref ifFilterSavedCal);
						}
						catch (Exception ex)
						{
							MtELWrapper.WriteErrorToEventLog(ex.Message + ": GetIFFilterCalibrationData");
						}
					}
				}

				/// <summary>
				/// Writes the IF filter section from ifFilterSavedCal: fixed version, time stamp,
				/// the four fine bandwidth codes, temperature, reserved value and checksum.
				/// </summary>
				internal bool WriteContentFileIFFilterCal(XmlTextWriter w)
				{
					String elementName = "A1";
					GenerateHeader("IFFilterCal", w);	// Write the precription info
					XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
					XMLHelper.WriteTimeStampStruct("TimeStamp", ifFilterSavedCal.time_stamp, w);
					// Fine_BW_Code slots 0 to 3 are written as A1, B1, B2, A2 in that order.
					for (int i = 0; i <= 3; i++)
					{
						switch (i)
						{
							case 0:
								elementName = "A1";
								break;
							case 1:
								elementName = "B1";
								break;
							case 2:
								elementName = "B2";
								break;
							case 3:
								elementName = "A2";
								break;
						}
						XMLHelper.WriteXMLElementInt(elementName, Convert.ToInt16(ifFilterSavedCal.Fine_BW_Code[i]), w);
					}
					w.WriteComment("Temperature in Celcius");
					// The sensor value is stored in hundredths. For example, 2345 is written as
					// 23.45.
					XMLHelper.WriteXMLElementFloat("Temperature", (float)ifFilterSavedCal.TemperatureSensor / 100, w);
					XMLHelper.WriteXMLElementInt("Reserved", ifFilterSavedCal.Reserved1, w);
					XMLHelper.WriteXMLElementInt("CheckSum", ifFilterSavedCal.Checksum, w);
					w.WriteEndElement();
					return true;
				}
				/// <summary>
				/// Reads the IF filter HardwareCal element into ifFilterLoadedCal. A code above 255
				/// makes Convert.ToByte throw OverflowException, which is logged and reported as
				/// false.
				/// </summary>
				private bool ReadIFFilterCalDetail(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							switch (r.NodeType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									switch (elementName)
									{
										case "CalVersion":
											r.ReadElementContentAsInt();
											break;
										case "TimeStamp":
											ReadTimeElement(r, ref ifFilterLoadedCal.time_stamp);
											break;
										case "A1":
											// The reader maps A1 to slot 0, B1 to 1, A2 to 3 and
											// B2 to 2, as the writer does.
											ifFilterLoadedCal.Fine_BW_Code[0] = Convert.ToByte(r.ReadElementContentAsInt());
											break;
										case "B1":
											ifFilterLoadedCal.Fine_BW_Code[1] = Convert.ToByte(r.ReadElementContentAsInt());
											break;
										case "A2":
											ifFilterLoadedCal.Fine_BW_Code[3] = Convert.ToByte(r.ReadElementContentAsInt());
											break;
										case "B2":
											ifFilterLoadedCal.Fine_BW_Code[2] = Convert.ToByte(r.ReadElementContentAsInt());
											break;
										case "Temperature":
											// The cast to short happens before scaling by 100, so
											// the fraction is dropped. For example, 23.45 becomes
											// 2300.
											ifFilterLoadedCal.TemperatureSensor = (short)r.ReadElementContentAsFloat();
											ifFilterLoadedCal.TemperatureSensor *= MAX_FLAT_PWR_FREQ;
											break;
										case "Reserved":
											ifFilterLoadedCal.Reserved1 = Convert.ToInt16(r.ReadElementContentAsInt());
											break;
										case "CheckSum":
											ifFilterLoadedCal.Checksum = r.ReadElementContentAsInt();
											break;
									}
									break;
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of KFactor cal", e);
					}
					return success;
				}
				/// <summary>
				/// Single-cal IF normalization save. In simulation it writes a zeroed struct
				/// stamped with the current time and checksum 100.
				/// </summary>
				public bool SaveIFNormalizationCal(string pathName)
				{
					bool success = true;
					try
					{
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							// send fake data
							ifNormSavedCal = CreateIFNormalizationStruct();
							AssignTimeStampToNow(ref ifNormSavedCal.time_stamp);
							ifNormSavedCal.Checksum = MAX_FLAT_PWR_FREQ;
							success = GenerateFileToSave(pathName, HardwareCalEnum.IFNormalization);
						}
						else if (Mobius2 != null)
						{
							Mobius2.StopSweep();
							GetIFNormalizationCal();
							success = GenerateFileToSave(pathName, HardwareCalEnum.IFNormalization);
							Mobius2.StartSweepIfNeeded(false);
						}
					}
					catch (VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					finally
					{
						SetFileReadOnly(pathName);
					}
					return success;
				}
				/// <summary>
				/// Combined-file IF normalization writer. Outside simulation it reads the module
				/// through GetIFNormalizationCal, which stops the sweep itself.
				/// </summary>
				private bool SaveIFNormalizationCal(XmlTextWriter w)
				{
					bool success = true;
					try
					{
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							// send fake data
							ifNormSavedCal = CreateIFNormalizationStruct();
							AssignTimeStampToNow(ref ifNormSavedCal.time_stamp);
							ifNormSavedCal.Checksum = MAX_FLAT_PWR_FREQ;
							success = WriteContentFileIFNormalizationCal(w);
						}
						else if (Mobius2 != null)
						{
							GetIFNormalizationCal();
							success = WriteContentFileIFNormalizationCal(w);
						}
					}
					catch (VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					return success;
				}
				/// <summary>
				/// Reads the Point_ rows of the Coefficient element into ifNormLoadedCal.
				/// DataPoints bounds how many rows are taken, so TotalPoints must be parsed before
				/// this runs. A Val above 255 throws in Convert.ToByte and ends the read with
				/// false.
				/// </summary>
				private bool ReadIFNormCoeff(XmlReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					int i = 0;
					try
					{
						while (!readingComplete)
						{
							r.Read();

							switch (r.NodeType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									// Points beyond DataPoints are ignored, so TotalPoints must
									// come before Coefficient in the file. The arrays hold 699
									// entries.
									if ((elementName.Contains("Point_")) && (i < ifNormLoadedCal.DataPoints))
									{
										string val = r.ReadElementContentAsString();
										string[] valsplit = val.Split(';');
										// The row "10000000;128" gives Freq 10000000 and CalVal
										// 128.
										ifNormLoadedCal.Freq[i] = Convert.ToUInt32(valsplit[0]);
										ifNormLoadedCal.CalVal[i] = Convert.ToByte(valsplit[1]);
										i++;
									}
									break;

								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadIFNormCoeff of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Walks the IF normalization HardwareCal element. The result of ReadIFNormCoeff is
				/// not used, so only errors outside the coefficient table make this return false.
				/// </summary>
				private bool ReadIFNormCalDetail(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							XmlNodeType nType = r.NodeType;
							switch (nType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									switch (elementName)
									{
										case "CalVersion":
											r.ReadElementContentAsInt();
											break; 
										case "CheckSum":
											ifNormLoadedCal.Checksum = r.ReadElementContentAsInt();
											break;
										case "TimeStamp":
											ReadTimeElement(r, ref ifNormLoadedCal.time_stamp);
											break; 
										case "Temperature":
											ifNormLoadedCal.TemperatureSensor = (short)r.ReadElementContentAsDecimal();
											break; 
										case "TotalPoints":
											// A TotalPoints above 699 lets ReadIFNormCoeff index
											// past the arrays; the resulting
											// IndexOutOfRangeException is caught and logged there.
											ifNormLoadedCal.DataPoints = (ushort)r.ReadElementContentAsInt();
											break; 
										case "Coefficient":
											ReadIFNormCoeff(r);
											break; 
									}
									break;
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of KFactor cal", e);
					}
					return success;
				}
				/// <summary>
				/// Combined-file IF normalization loader. On success it runs the IF normalization
				/// step of ConnectToMobiusToLoadAllHWCal.
				/// </summary>
				private bool LoadIFNormalizationCal(XmlTextReader r)
				{
					bool success = true;
					try
					{
						ifNormLoadedCal = CreateIFNormalizationStruct();
						success = ReadIFNormCalDetail(r);
						if (success)
						{
							HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.IFNormalization;
							ConnectToMobiusToLoadAllHWCal(HardwareCalEnum.IFNormalization);
							return success;
						}
					}
					catch (VNASystemException ex)
					{
						throw ex;
					}
					catch (Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in LoadIFNormalizationCal(XmlTextReader) of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Loads a single-cal IF normalization file and sends it through
				/// ConnectToMobiusToLoad.
				/// </summary>
				public bool LoadIFNormalizationCal(string pathName)
				{
					bool success = true;
					try
					{
						string location;
						using (XmlTextReader r = new XmlTextReader(pathName))
						{
							r.XmlResolver = null;
							// The loaded struct is reset before the CalType check, so a rejected
							// file still clears the previous values.
							ifNormLoadedCal = CreateIFNormalizationStruct();
							r.ReadToFollowing("HardwareCal");
							location = r.GetAttribute("CalType");
							if (location.CompareTo("IFNormalization") != 0)
							{
								success = false;
								throw new VNASystemException(ExceptionEnum.HardwareCalFileInvalid, "File not valid for this cal.", "Invalid File");
							}
							success = ReadIFNormCalDetail(r);
							if (success)
							{
								HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.VCO;
								ConnectToMobiusToLoad(HardwareCalEnum.IFNormalization);
								return success;
							}
						}
					}
					catch (VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of IFNormalization.cs", e);
					}
					return success;
				} 
				#endregion IFNormalization
				#region FlatnessPowerCal
				/// <summary>
				/// Returns a flatness struct with a new time stamp and zeroed arrays.
				/// </summary>
				FlatPwrCalStruct CreateFlatnessCalStruct()
				{
					FlatPwrCalStruct flatpwr = new FlatPwrCalStruct();
					flatpwr.time_stamp = new Mobius_USB_Interface.TIME_STAMP_STRUCT();
					// One frequency list shared by all three power levels.
					flatpwr.Freq = new uint[MAX_FLAT_PWR_FREQ]; 
					// Three power-level tables at offsets 0 = Hi, 1 = Lo, 2 = Nor. Each holds up
					// to 20 target powers, and each target power holds up to MAX_FLAT_PWR_FREQ
					// frequency points.
					flatpwr.PwrCal = new FlatPwrCal_Param[3]; 
					for (int j = 0; j < 3; j++)
					{
						flatpwr.PwrCal[j].TargetPwr = new short[20]; 
						// 20 power points by 100 frequencies gives 2000 slots per level, laid out
						// row by row as the coefficient reader indexes them.
						flatpwr.PwrCal[j].Pwr = new short[20 * MAX_FLAT_PWR_FREQ]; 
						flatpwr.PwrCal[j].Atten = new ushort[20 * MAX_FLAT_PWR_FREQ]; 
					}
					return flatpwr;
				}
				/// <summary>
				/// Fills flatPwrSavedCal from the module after stopping the sweep. Errors are
				/// logged and leave the zeroed struct, which is then written.
				/// </summary>
				private void GetFlatnessCal()
				{
					if (HardwareController.SysCtrl.IsSimulationMode)
					{
						// send fake data
						flatPwrSavedCal = CreateFlatnessCalStruct();
						return;
					}
					if (Mobius2 != null)
					{
						Mobius2.StopSweep();
						flatPwrSavedCal = CreateFlatnessCalStruct();
						try
						{ 			  
							Mobius2.GetFlatPowerCalData(ref flatPwrSavedCal);	
						}
						catch(Exception ex)
						{
							MtELWrapper.WriteErrorToEventLog(ex.Message + ": GetFlatnessCal()");
						}
					} 
				} 
				/// <summary>
				/// Writes the flatness section from flatPwrSavedCal: the header fields, then a
				/// Port1 element holding the frequency list and the coefficient tables for the
				/// three power levels. The three closing WriteEndElement calls end Coefficients,
				/// Port1 and the section header, in that order.
				/// </summary>
				internal bool WriteContentFileFlatnessCal(XmlTextWriter w)
				{	
					GenerateHeader("FlatnessCal",w);	// Write the precription info
					XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
					XMLHelper.WriteXMLElementInt("CheckSum", flatPwrSavedCal.Checksum , w);	 
					XMLHelper.WriteTimeStampStruct("TimeStamp", flatPwrSavedCal.time_stamp, w);
					w.WriteComment("Temperature in Celcius");
					XMLHelper.WriteXMLElementFloat("Temperature", flatPwrSavedCal.TemperatureSensor , w);
					w.WriteStartElement("Port1"); 
					// FreqPoints sets both the length of the frequency list and the number of
					// Index_ rows under every TargetPwr. TotalFreqPts is written first so the
					// reader can bound its loops.
					int count = flatPwrSavedCal.FreqPoints;
					XMLHelper.WriteXMLElementInt("TotalFreqPts", count, w);
					w.WriteStartElement("Frequency"); 
					for (int i = 0; i < count; i++)
					{   
						XMLHelper.WriteXMLElementDouble("Freq_" + i, flatPwrSavedCal.Freq[i], w); 
					}
					w.WriteEndElement();
					w.WriteStartElement("Coefficients"); 
					// This loop walks the enum from High to Medium, so the tables come out in enum
					// order, and WriteFlatnessCalCoeff maps each level to its own element name and
					// table offset.
					for (PwrLvlType lvl = PwrLvlType.High; lvl <= PwrLvlType.Medium; lvl++)
						WriteFlatnessCalCoeff(w, count, lvl);
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteEndElement();
					return true;
				}
				/// <summary>
				/// Writes one power-level table: TotalPwrPts, then one TargetPwr element per power
				/// point, with the target power and point number as attributes and one Index_ row
				/// per frequency.
				/// </summary>
				private void WriteFlatnessCalCoeff(XmlTextWriter w, int freqPts, PwrLvlType lvl)
				{
					string elementName = "HighPwrLevel";
					int offset = 0;
					switch(lvl)
					{
						case PwrLvlType.High:
							elementName = "HighPwrLevel";
							offset = 0;
							break;
						case PwrLvlType.Low:
							elementName = "LowPwrLevel";
							offset = 1;
							break;
						case PwrLvlType.Medium:
							elementName = "MediumPwrLevel";
							offset = 2;
							break;
					}
					w.WriteStartElement(elementName); 
					int totalPwrPts = flatPwrSavedCal.PwrCal[offset].PwrPoints;
					XMLHelper.WriteXMLElementInt("TotalPwrPts", totalPwrPts, w);
					for (int k = 0; k < totalPwrPts; k++)
					{
						w.WriteStartElement("TargetPwr");
						// The reader uses the Pwr attribute. PwrPoint is written, but the reader
						// counts TargetPwr elements instead of reading it.
						w.WriteStartAttribute("Pwr");
						w.WriteValue(flatPwrSavedCal.PwrCal[offset].TargetPwr[k]);
						w.WriteEndAttribute();
						w.WriteStartAttribute("PwrPoint");
						w.WriteValue(k);
						w.WriteEndAttribute();
						w.WriteComment("Frequency(Hz);Pwr(dbm);Atten");
						for (int j = 0; j < freqPts; j++)
						{
							// The flat index is j + k * MAX_FLAT_PWR_FREQ. For example, power
							// point 1 at frequency 3 reads slot 103. The reader in
							// ReadFlatnessCalCoefficient must use the same layout.
							string val = flatPwrSavedCal.Freq[j].ToString() + ";" + flatPwrSavedCal.PwrCal[offset].Pwr[j + k* MAX_FLAT_PWR_FREQ].ToString()
								+ ";" +flatPwrSavedCal.PwrCal[offset].Atten[j + k* MAX_FLAT_PWR_FREQ].ToString();
							// Each row is "freq;pwr;atten". The reader takes only the second and
							// third fields, so the frequency column is not read back.
							XMLHelper.WriteXMLElementString("Index_" + j, val, w); 
						}
						w.WriteEndElement();
					}
					w.WriteEndElement();
				}
				public bool SaveFlatnessPowerCal( string pathName)
				{
					bool success = true;  
					try
					{   
						if (HardwareController.SysCtrl.IsSimulationMode)
						{
							// send fake data
							flatPwrSavedCal = CreateFlatnessCalStruct();
							AssignTimeStampToNow(ref flatPwrSavedCal.time_stamp);
							flatPwrSavedCal.Checksum = MAX_FLAT_PWR_FREQ;
							success = GenerateFileToSave(pathName, HardwareCalEnum.FlatnessPwr);
						}
						else if (Mobius2 != null)
						{
							Mobius2.StopSweep();
							GetFlatnessCal();
							success = GenerateFileToSave(pathName, HardwareCalEnum.FlatnessPwr); 
							Mobius2.StartSweepIfNeeded(false); 
						}  
					}  
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					finally
					{
						SetFileReadOnly(pathName);
					}
					return success;
				}   
				private bool SaveFlatnessPowerCal(XmlTextWriter w)
				{
					bool success = true;  
					try
					{  
						if (HardwareController.SysCtrl.IsSimulationMode)  
						{
							// send fake data
							flatPwrSavedCal = CreateFlatnessCalStruct();
							AssignTimeStampToNow(ref flatPwrSavedCal.time_stamp);
							flatPwrSavedCal.Checksum = MAX_FLAT_PWR_FREQ;
							success = WriteContentFileFlatnessCal(w);
						}
						else if (Mobius2 != null)
						{
							GetFlatnessCal();
							success = WriteContentFileFlatnessCal(w);	
						} 
					}  
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					return success;
				}
				/// <summary>
				/// Reads Freq_ elements into flatPwrLoadedCal.Freq in document order, up to the
				/// Frequency end tag.
				/// </summary>
				private bool ReadFlatnessCalFrequency(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					int i = 0;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							switch (r.NodeType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									// Points beyond FreqPoints are ignored, and the array holds
									// MAX_FLAT_PWR_FREQ entries, so TotalFreqPts must come before
									// Frequency in the file.
									if ((elementName.Contains("Freq_")) && (i < flatPwrLoadedCal.FreqPoints))
									{
										// Frequencies are written as doubles and truncated back to
										// whole hertz here.
										flatPwrLoadedCal.Freq[i] = (uint)r.ReadElementContentAsDouble();
										i++;
									}
									break;

								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadIFNormCoeff of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Passes every child element of Coefficients to ReadFlatnessCalPwrLvl, with the
				/// table offset chosen by the element's name, and stops at the Coefficients end
				/// tag.
				/// </summary>
				private bool ReadFlatnessCalCoefficients(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							// offset is reset on every node, so any element under Coefficients
							// whose name is not one of the three level names is read into table 0.
							XmlNodeType nType = r.NodeType; int offset = 0;
							switch (nType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									switch (elementName)
									{
										case "HighPwrLevel": 
											offset = 0;
											break;
										case "LowPwrLevel":
											offset = 1;
											break;
										case "MediumPwrLevel":
											offset = 2;
											break;
									}
									ReadFlatnessCalPwrLvl(r, offset);
									break;
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadIFNormCoeff of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Reads one power-level element: TotalPwrPts sets PwrPoints, and each TargetPwr
				/// element fills the next row. More than 20 TargetPwr elements index past the
				/// TargetPwr array and end the read with a logged error.
				/// </summary>
				private bool ReadFlatnessCalPwrLvl(XmlTextReader r, int lvl)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					int i = 0;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							XmlNodeType nType = r.NodeType;
							switch (nType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									switch (elementName)
									{
										case "TotalPwrPts":
											// Convert.ToByte throws for a count above 255.
											flatPwrLoadedCal.PwrCal[lvl].PwrPoints = Convert.ToByte(r.ReadElementContentAsInt());
											break;
										case "TargetPwr":
											// i counts TargetPwr elements in document order, and
											// it becomes both the TargetPwr slot and the row
											// offset for that point's coefficients.
											flatPwrLoadedCal.PwrCal[lvl].TargetPwr[i] = Convert.ToInt16(r.GetAttribute("Pwr"));
											// The reader is still on the TargetPwr start tag, so
											// ReadFlatnessCalCoefficient reads its Index_ children
											// up to its end tag.
											ReadFlatnessCalCoefficient(r, lvl, i);
											i++;
											break;
									}
									break;
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadIFNormCoeff of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Reads the Index_ rows of one TargetPwr element into row offset of level lvl,
				/// stopping at the TargetPwr end tag.
				/// </summary>
				private bool ReadFlatnessCalCoefficient(XmlTextReader r, int lvl, int offset)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					int i = 0;
					// freqPts is taken once at the start, so the row length comes from the
					// TotalFreqPts value already parsed.
					int freqPts = flatPwrLoadedCal.FreqPoints;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							switch (r.NodeType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									// Index_ elements past FreqPoints are ignored, so TotalFreqPts
									// must appear in the file before Coefficients or every row is
									// dropped.
									if ((elementName.Contains("Index_")) && (i < freqPts))
									{
										string val = r.ReadElementContentAsString();
										string[] valsplit = val.Split(';');
										// Pwr and Atten are flat arrays of 20 power points by
										// MAX_FLAT_PWR_FREQ (100) frequencies, indexed as
										// frequency + powerPoint * 100. For example, power point 2
										// at frequency index 5 is slot 205, the same layout
										// WriteFlatnessCalCoeff uses when it writes the file.
										flatPwrLoadedCal.PwrCal[lvl].Pwr[i+offset*MAX_FLAT_PWR_FREQ] = Convert.ToInt16(valsplit[1]);
										flatPwrLoadedCal.PwrCal[lvl].Atten[i + offset * MAX_FLAT_PWR_FREQ] = Convert.ToUInt16(valsplit[2]);
										i++;
									}
									break;

								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadIFNormCoeff of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Walks the flatness HardwareCal element into flatPwrLoadedCal. success is
				/// overwritten by each TimeStamp, Frequency and Coefficients read, so the result
				/// reflects the last of these in the file.
				/// </summary>
				private bool ReadFlatnessCalDetail(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					bool readingComplete = false;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							switch (r.NodeType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									switch (elementName)
									{
										case "CalVersion":
											r.ReadElementContentAsInt();
											break;
										case "CheckSum":
											flatPwrLoadedCal.Checksum = r.ReadElementContentAsInt();
											break;
										case "TimeStamp":
											success = ReadTimeElement(r, ref flatPwrLoadedCal.time_stamp);
											break;
										case "Temperature":
											flatPwrLoadedCal.TemperatureSensor =  (short)r.ReadElementContentAsDecimal();
											break; 
										case "TotalFreqPts":
											// A TotalFreqPts above MAX_FLAT_PWR_FREQ lets the
											// frequency loop run past the 100-slot array; the
											// exception is logged in ReadFlatnessCalFrequency and
											// reported as false.
											flatPwrLoadedCal.FreqPoints = (ushort)r.ReadElementContentAsInt();
											break; 
										case "Frequency":
											success = ReadFlatnessCalFrequency(r);
											break;
										case "Coefficients":
											success = ReadFlatnessCalCoefficients(r);
											break;
									}
									break;
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch (Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of KFactor cal", e);
					}
					return success;
				}
				/// <summary>
				/// Combined-file flatness loader. On success it runs the flatness step of
				/// ConnectToMobiusToLoadAllHWCal.
				/// </summary>
				private bool LoadFlatnessPowerCal(XmlTextReader r)
				{
					bool success = true;
					try
					{
						flatPwrLoadedCal = CreateFlatnessCalStruct();
						success = ReadFlatnessCalDetail(r);    
						if (success) 
						{
							HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.FlatnessPwr;
							ConnectToMobiusToLoadAllHWCal(HardwareCalEnum.FlatnessPwr);
							return success;
						}
					}
					catch(VNASystemException ex)
					{
						throw ex;
					}
					catch(Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in LoadFlatnessPowerCal(XmlTextReader) of KrakatoaCal.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Loads a single-cal flatness file and sends it through ConnectToMobiusToLoad,
				/// which shows a progress message for this cal.
				/// </summary>
				public bool LoadFlatnessPowerCal(string pathName)
				{
					bool success = true;
					try
					{
						string location; 
						using (XmlTextReader r = new XmlTextReader(pathName))
						{
							r.XmlResolver = null;
							flatPwrLoadedCal = CreateFlatnessCalStruct();
							r.ReadToFollowing("HardwareCal");
							location = r.GetAttribute("CalType");
							if (location.CompareTo("FlatnessCal")!= 0)
							{
								success = false;
								throw new VNASystemException(ExceptionEnum.HardwareCalFileInvalid, "File not valid for this cal.", "Invalid File");
							}
							success = ReadFlatnessCalDetail(r);    
							if (success) 
							{
								HardwareController.CurrentLoadCal.CurrentCalName = HardwareCalEnum.FlatnessPwr;
								ConnectToMobiusToLoad(HardwareCalEnum.FlatnessPwr);
								return success;
							}
						}
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of flatness cal", e);
					}
					return success;
				} 
				#endregion FlatnessPower
				public override void Perform()
				{
					throw new Exception("The method or operation is not implemented.");
				}
				public override void LogStatus(CalStatus status)
				{
					throw new Exception("The method or operation is not implemented.");
				}
				/// <summary>
				/// Writes the combined file's opening comments and opens the AllHardwareCal root,
				/// with a fixed PC_Version attribute and the DSP version from the configuration.
				/// The method always returns true.
				/// </summary>
				private bool GenerateHeaderForAllHC(XmlTextWriter w)
				{
					bool success = true;
					// The save time is written as a comment, so loading never reads it.
					w.WriteComment("Cal saved on: " + System.DateTime.Now.ToString());
					if (SysCtrl.IsSimulationMode)
					{
						w.WriteComment("Is in simulation mode.");
					}

					// The root element is left open here. GenerateFileToSaveAllHC closes it after
					// the sections are written.
					w.WriteStartElement("AllHardwareCal");
					w.WriteStartAttribute("PC_Version");
					w.WriteValue("V1.1.05.0002");
					w.WriteEndAttribute();
					w.WriteStartAttribute("NIOS_FPGA_Version");
					w.WriteValue(SysCtrl.Configuration.DSPVersionNumber);
					w.WriteEndAttribute();
					return success;
				}
				/// <summary>
				/// Writes the combined file: the header, then the IF filter, time base, LO and ALC
				/// sections, then the close of the root. The section writers' results are ignored.
				/// A general exception from any of them stops the file at that point, is logged and
				/// is reported as false.
				/// </summary>
				private bool GenerateFileToSaveAllHC(string pathName)
				{
					bool success = true;
					XmlTextWriter w = null;
					try
					{
						w = XMLHelper.CreateXMLFile(pathName);
						GenerateHeaderForAllHC(w);
						// One sweep stop covers all sections of the combined file. The per-cal
						// writers called below do not stop or restart it themselves.
						if (Mobius2 != null)
						{
							Mobius2.StopSweep();
						}
						// Section order in the combined file is IF filter, time base, LO, then
						// ALC, each wrapped in start/end comments.
						w.WriteComment("*********START IF FILTER CAL********");
						SaveIFFilterCal(w);
						w.WriteComment("*********END IF FILTER CAL********");
						w.WriteComment("*********START TIME BASE CAL********");
						SaveTimeBaseCal(w);
						w.WriteComment("*********END TIME BASE CAL********");
						w.WriteComment("*********START LO CAL********");
						SaveLOCal(w);
						w.WriteComment("*********END LO CAL********");
						w.WriteComment("*********START ALC CAL********");
						SaveALCCal(w);
						w.WriteComment("*********END ALC CAL********"); 

						// This closes the AllHardwareCal root opened in GenerateHeaderForAllHC.
						w.WriteEndElement();
						w.WriteEndDocument();
						w.Flush(); 
						// The sweep restarts only when writing finished without an exception.
						if(Mobius2 != null)
						{
							Mobius2.StartSweepIfNeeded(false);
						}
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch(Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Error in GenerateFileToSave of All Cal.", e);	
						success = false;
					}
					finally
					{
						if(w != null)
						{	
							w.Close();	
						}
					}
					return success;
				}  
				/// <summary>
				/// Saves the combined file and sets it read-only in every case, including when
				/// writing threw.
				/// </summary>
				public bool SaveAllHardwareCal(String fileName)
				{ 	 
					bool success = true; 
					try
					{  
						success = GenerateFileToSaveAllHC(fileName);
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					} 
					finally
					{
						SetFileReadOnly(fileName);
					}
					return success;
				}
				/// <summary>
				/// Reads the children of the AllHardwareCal root and hands each HardwareCal element
				/// to the loader named by its CalType. The loaders' results are not checked here.
				/// </summary>
				private bool ReadAllHwCalDetail(XmlTextReader r)
				{
					bool success = true;
					string elementName = "";
					string location = "";
					bool readingComplete = false;
					try
					{
						while (!readingComplete)
						{
							r.Read();
							XmlNodeType nType = r.NodeType;
							switch (nType)
							{
								case XmlNodeType.Element:
									elementName = r.Name;
									if (elementName == "HardwareCal")
									{ 
										location = r.GetAttribute("CalType");
										// Only these eight CalTypes are dispatched; any other
										// section in the file is passed over by this switch.
										switch (location)
										{
											case "LO":
												LoadLOCal(r);
												break;
											case "ALC":
												LoadALCCal(r);
												break;
											case "TimeBaseCal":
												LoadTimeBaseCal(r);
												break;
											case "FlatnessCal":
												LoadFlatnessPowerCal(r);
												break;
											case "IFNormalization":
												LoadIFNormalizationCal(r);
												break;
											case "IFFilterCal":
												LoadIFFilterCal(r);
												break;
											case "KFactor":
												LoadKFactorCal(r);
												break;
											case "VCO":
												LoadVCOCal(r);
												break;
										}
									}
									break;
								// The first end tag reached at this level ends the read, so each
								// loader above must consume its own section through its closing
								// tag.
								case XmlNodeType.EndElement:
									readingComplete = true;
									break;
							}
						}
					}
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in ReadAllHwCalDetail of Krakatoa.cs", e);
					}
					return success;
				}
				/// <summary>
				/// Only the first AllHardwareCal element in the file is read. Unlike the single-cal
				/// loaders, no CalType is checked.
				/// </summary>
				public bool LoadAllHardwareCal(string pathName)
				{ 
					bool success = true;
					// The front panel and sweep are handled once for the whole file. The finally
					// block restores both even on failure.
					SysCtrl.DisableFrontPanel(true);
					SysCtrl.InformClientOfDisplayMessage("Loading All Hardware Cal, Please Wait....", DisplayInfoType.ProgressInformation);
					if(Mobius2 != null)
					{
						Mobius2.StopSweep();
					}
					try
					{
						using (XmlTextReader sr = new XmlTextReader(pathName))
						{
							sr.XmlResolver = null;
							sr.ReadToFollowing("AllHardwareCal");
							success = ReadAllHwCalDetail(sr);    
							if (success) 
							{
								// The return still runs the finally block, so the panel and the
								// sweep are restored on success as well.
								return success;
							}
						} 
					}
					catch(VNASystemException ex)
					{
						success = false;
						throw ex;
					}
					catch(Exception e)
					{
						success = false;
						MtELWrapper.WriteErrorToEventLog("Error in LoadAllHWCal of KrakatoaCal.cs", e);
					}
					finally
					{
						SysCtrl.DisableFrontPanel(false); 
						if(Mobius2 != null)
						{
							Mobius2.StartSweepIfNeeded(false);
						} 
					} 
					return success;
				} 

				/// <summary>
				/// The temperature is passed as stored in the struct, without the division by 100
				/// that WriteContentFileTimeBaseCal applies.
				/// </summary>
				public ITimeStamp HardwareCalTimeStamp
				{
					get
					{	 
						// This reports the time base cal last read from the module, not the one
						// last loaded from a file.
						return new TimeStamp(timeBaseSavedCal.time_stamp, timeBaseSavedCal.TemperatureSensor);
					}
				}
				/// <summary>
				/// A new TimeStamp is built on every access.
				/// </summary>
				internal ITimeStamp FirstUseTimeStamp
				{
					get
					{
						if (Mobius2 != null)
						{
							return new TimeStamp(Mobius2.FirstUseTimeStamp);
						}
						else
						{
							// Without a module, the current time is used.
							return new TimeStamp(System.DateTime.Now);
						}
					}
				}
				/// <summary>
				/// Returns the value set by SetFirstUseTimeStamp, or null if none has been set.
				/// </summary>
				internal ITimeStamp FirstUseTimeStampToSet
				{
					get
					{
						return firstUseTimeStamp;
					}
				}
				/// <summary>
				/// Failures while copying the time stamp are logged and leave the previous value in
				/// place.
				/// </summary>
				internal void SetFirstUseTimeStamp(ITimeStamp tS)
				{
					try
					{
						firstUseTimeStamp = new TimeStamp(tS);
					}
					catch (Exception e)
					{
						MtELWrapper.WriteErrorToEventLog("Exception caught in KrakatoaCal when trying to SetFirstUseTimeStamp " + e.Message);
					}
				}
				/// <summary>
				/// Asks the module to run the K factor cal; with no module, nothing happens.
				/// </summary>
				public bool PerformKfactorCal ()
				{
					if (Mobius2 != null)
					{
						// Errors are only logged, and the method always returns true.
						try	{	Mobius2.PerformKFactorCal();	}
						catch(Exception ex)
						{
							MtELWrapper.WriteErrorToEventLog(ex.Message + ": PerformKfactorCal");
						}
					} 
					return true;
				} 
				#endregion general
			}
	}
}
