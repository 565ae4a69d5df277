/*
 * Exposes boolean instrument settings as get/set method pairs that all share one signature:
 * channel, trace, marker, port and reg, plus the value for setters. Most setters assign one
 * property on an object reached from mts or from the svs_channelptr, svs_rfcalibratorptr or
 * svs_traceptr lookups, and the matching getter reads that same property back. Digitizer, trigger
 * and fast-CW flags hang off mts and ignore every index. Calibration, optical, noise-figure and
 * power-sweep flags are keyed by channel, and eye statistic flags by channel and trace. IMD, eye
 * and 4-port optical swap flags pass through shared svs_ helpers with a sysvarlbs id or string
 * keys instead. No method here reads marker, port or reg; they exist only to keep the signature
 * uniform.
 */
using System.Windows.Forms;
using CenterSpace.NMath.Core;
using MT = AC_MiddleTierPublic.MTEnum;
using AC = AC_MiddleTierPublic;

namespace SystemVariables
{      
    public partial class SYSVars
    {                                                
        /// <summary>
        /// Every digitizer troubleshooting pair from here through svs_getDIGADCCLOCKB2 ignores all
        /// five index arguments and touches one flag under
        /// mts.Diagnostics.IFDigitizerTroubleShooting. A value written while channel is 3 is
        /// therefore the same value a read for channel 1 returns.
        /// </summary>
        public void svs_setDIGAAFILTERCHANB(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            // The value is assigned straight through with no range, state or channel check in this
            // method.
            mts.Diagnostics.IFDigitizerTroubleShooting.AAFControl.AAFControlBEnabled = value;
        }
                                        
        /// <summary>
        /// Reads the same AAFControl property the setter above writes, so a set followed by a get
        /// goes through one property and nothing else.
        /// </summary>
        public bool svs_getDIGAAFILTERCHANB(int channel, int trace, int marker, int port, int reg)
        {                
            // The property is read on every call and nothing is cached here, so the result
            // reflects whatever last changed AAFControl, whether or not that was this class.
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.AAFControl.AAFControlBEnabled;
            return ret;
        }
                                              
        /// <summary>
        /// The IF calibration flag lives under IFCalControl, apart from AAFControl, so toggling it
        /// does not touch the anti-alias filter flag in this code.
        /// </summary>
        public void svs_setDIGIFCALONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.IFCalOn = value;
        }
                                        
        /// <summary>
        /// Getter counterpart of svs_setDIGIFCALONOFF, reading IFCalControl.IFCalOn with every
        /// index argument ignored.
        /// </summary>
        public bool svs_getDIGIFCALONOFF(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.IFCalOn;
            return ret;
        }
                                             
        /// <summary>
        /// A1 and A2 modulation are two independent properties of ModulationControl. Setting A1
        /// leaves A2 as it was, so turning both on needs two calls.
        /// </summary>
        public void svs_setDIGMODA1(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.A1ModOn = value;
        }
                                        
        /// <summary>
        /// Returns ModulationControl.A1ModOn for the instrument as a whole; the channel argument
        /// does not select anything.
        /// </summary>
        public bool svs_getDIGMODA1(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.A1ModOn;
            return ret;
        }
                                             
        /// <summary>
        /// Second modulation flag. It follows the same pattern as A1 and has no coupling to it
        /// here.
        /// </summary>
        public void svs_setDIGMODA2(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.A2ModOn = value;
        }
                                        
        /// <summary>
        /// Reads ModulationControl.A2ModOn, independent of the A1 getter above.
        /// </summary>
        public bool svs_getDIGMODA2(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.A2ModOn;
            return ret;
        }
                                             
        /// <summary>
        /// This is the instrument-wide diagnostics gain-ranging switch. It is a different property
        /// from the per-channel AutoGainRangingEnabled behind svs_setAUTOGAINRANGING and from the
        /// IMD gain-ranging flag set through svs_SetIMDBooleans.
        /// </summary>
        public void svs_setDIGGAINCONTROL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.AutoControlEnabled = value;
        }
                                        
        /// <summary>
        /// Reads GainRangingControl.AutoControlEnabled, which is shared by every channel because no
        /// index is used.
        /// </summary>
        public bool svs_getDIGGAINCONTROL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.AutoControlEnabled;
            return ret;
        }
                                              
        /// <summary>
        /// MuxControl carries AutoControlEnabled plus six path flags: high band, low band and
        /// external, each with an input and an output. These methods change one property per call
        /// with no cross-check, so any rule about which combinations make sense is left to
        /// MuxControl itself.
        /// </summary>
        public void svs_setDIGMUXCONTROL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.AutoControlEnabled = value;
        }
                                        
        /// <summary>
        /// Reads the mux auto-control flag only; the six path flags below have their own getters.
        /// </summary>
        public bool svs_getDIGMUXCONTROL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.AutoControlEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// The high-band input path flag is set on its own and does not change the matching output
        /// flag.
        /// </summary>
        public void svs_setDIGHIBANDINPUT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.HighBandInputEnabled = value;
        }
                                        
        /// <summary>
        /// Reads MuxControl.HighBandInputEnabled.
        /// </summary>
        public bool svs_getDIGHIBANDINPUT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.HighBandInputEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// The high-band output path is the counterpart of the input flag above and is set
        /// independently of it.
        /// </summary>
        public void svs_setDIGHIBANDOUTPUT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.HighBandOutputEnabled = value;
        }
                                        
        /// <summary>
        /// Reads MuxControl.HighBandOutputEnabled.
        /// </summary>
        public bool svs_getDIGHIBANDOUTPUT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.HighBandOutputEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// The low-band input path flag follows the same per-property pattern as the high-band
        /// pair.
        /// </summary>
        public void svs_setDIGLOWBANDINPUT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.LowBandInputEnabled = value;
        }
                                        
        /// <summary>
        /// Reads MuxControl.LowBandInputEnabled.
        /// </summary>
        public bool svs_getDIGLOWBANDINPUT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.LowBandInputEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// The low-band output path flag is set independently of the low-band input flag.
        /// </summary>
        public void svs_setDIGLOWBANDOUTPUT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.LowBandOutputEnabled = value;
        }
                                        
        /// <summary>
        /// Reads MuxControl.LowBandOutputEnabled.
        /// </summary>
        public bool svs_getDIGLOWBANDOUTPUT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.LowBandOutputEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// The external input path flag is the fifth of the six MuxControl path flags.
        /// </summary>
        public void svs_setDIGEXTERNALINPUT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.ExternalInputEnabled = value;
        }
                                        
        /// <summary>
        /// Reads MuxControl.ExternalInputEnabled.
        /// </summary>
        public bool svs_getDIGEXTERNALINPUT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.ExternalInputEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// The external output path flag is the last MuxControl path flag written by this class.
        /// </summary>
        public void svs_setDIGEXTERNALOUTPUT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.ExternalOutputEnabled = value;
        }
                                        
        /// <summary>
        /// Reads MuxControl.ExternalOutputEnabled.
        /// </summary>
        public bool svs_getDIGEXTERNALOUTPUT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.MuxControl.ExternalOutputEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// The ADCControl group holds an auto-control flag, two DDS filter bits and four clock
        /// flags, and each has its own set/get pair with every index ignored.
        /// </summary>
        public void svs_setDIGADCCONTROL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.AutoControlEnabled = value;
        }
                                        
        /// <summary>
        /// Reads ADCControl.AutoControlEnabled, a separate property from the mux and gain-ranging
        /// auto-control flags above.
        /// </summary>
        public bool svs_getDIGADCCONTROL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.AutoControlEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// The two DDS filter bits are separate booleans. A combination such as bit 1 on and bit 2
        /// off takes one call to each setter, and between the two calls the intermediate pair is in
        /// effect.
        /// </summary>
        public void svs_setDIGADCFILTBIT1(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.DDSFilterBit1Enabled = value;
        }
                                        
        /// <summary>
        /// Reads only bit 1; combining it with bit 2 is up to the caller.
        /// </summary>
        public bool svs_getDIGADCFILTBIT1(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.DDSFilterBit1Enabled;
            return ret;
        }
                                             
        /// <summary>
        /// The second DDS filter bit, written independently of bit 1.
        /// </summary>
        public void svs_setDIGADCFILTBIT2(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.DDSFilterBit2Enabled = value;
        }
                                        
        /// <summary>
        /// Reads ADCControl.DDSFilterBit2Enabled.
        /// </summary>
        public bool svs_getDIGADCFILTBIT2(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.DDSFilterBit2Enabled;
            return ret;
        }
                                             
        /// <summary>
        /// Clock flags come in four: A1, A2, B1 and B2. Each is its own property, so enabling one
        /// leaves the other three untouched.
        /// </summary>
        public void svs_setDIGADCCLOCKA1(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockA1Enabled = value;
        }
                                        
        /// <summary>
        /// Reads ADCControl.ClockA1Enabled.
        /// </summary>
        public bool svs_getDIGADCCLOCKA1(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockA1Enabled;
            return ret;
        }
                                             
        /// <summary>
        /// The second A clock flag.
        /// </summary>
        public void svs_setDIGADCCLOCKA2(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockA2Enabled = value;
        }
                                        
        /// <summary>
        /// Reads ADCControl.ClockA2Enabled.
        /// </summary>
        public bool svs_getDIGADCCLOCKA2(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockA2Enabled;
            return ret;
        }
                                             
        /// <summary>
        /// The first B clock flag, written through the same direct-property pattern as the A
        /// clocks.
        /// </summary>
        public void svs_setDIGADCCLOCKB1(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockB1Enabled = value;
        }
                                        
        /// <summary>
        /// Reads ADCControl.ClockB1Enabled.
        /// </summary>
        public bool svs_getDIGADCCLOCKB1(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockB1Enabled;
            return ret;
        }
                                             
        /// <summary>
        /// The second B clock flag and the last of the digitizer troubleshooting setters.
        /// </summary>
        public void svs_setDIGADCCLOCKB2(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockB2Enabled = value;
        }
                                        
        /// <summary>
        /// Reads ADCControl.ClockB2Enabled.
        /// </summary>
        public bool svs_getDIGADCCLOCKB2(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockB2Enabled;
            return ret;
        }
                                             
        /// <summary>
        /// From here the calibration flags are reached through svs_rfcalibratorptr(channel), so
        /// each channel number selects its own calibrator object. Trace, marker, port and reg are
        /// still ignored.
        /// </summary>
        public void svs_setENHMATTRUEMATCH(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_rfcalibratorptr(channel).MixerMatchCalSubSet.UseTrueSourceMatch = value;
        }
                                        
        /// <summary>
        /// Reads MixerMatchCalSubSet.UseTrueSourceMatch from the calibrator that
        /// svs_rfcalibratorptr returns for this channel.
        /// </summary>
        public bool svs_getENHMATTRUEMATCH(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_rfcalibratorptr(channel).MixerMatchCalSubSet.UseTrueSourceMatch;
            return ret;
        }
                                              
        /// <summary>
        /// The real-time adjustment flag sits on the channel calibrator's
        /// MixerCalPowerConfigurations rather than on MixerMatchCalSubSet, so it is unaffected by
        /// the true-match setting above.
        /// </summary>
        public void svs_setMIXERRTPC(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_rfcalibratorptr(channel).MixerCalPowerConfigurations.IsRealTimeAdjustment = value;
        }
                                        
        /// <summary>
        /// Reads MixerCalPowerConfigurations.IsRealTimeAdjustment for the given channel's
        /// calibrator.
        /// </summary>
        public bool svs_getMIXERRTPC(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_rfcalibratorptr(channel).MixerCalPowerConfigurations.IsRealTimeAdjustment;
            return ret;
        }
                                              
        /// <summary>
        /// Writes HybridEnhancedMatchCal.RevertS2PPort on the channel's calibrator. The method name
        /// and the property name differ, so search by the property when tracing usage.
        /// </summary>
        public void svs_setREVERSEPORTS(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.RevertS2PPort = value;
        }
                                        
        /// <summary>
        /// Reads HybridEnhancedMatchCal.RevertS2PPort for the given channel.
        /// </summary>
        public bool svs_getREVERSEPORTS(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.RevertS2PPort;
            return ret;
        }
                                              
        /// <summary>
        /// CurrentApplication is looked up again on every call. Set and get therefore reach the
        /// same GainRanging object only while the channel's CurrentApplication still returns the
        /// same application.
        /// </summary>
        public void svs_setAUTOGAINRANGING(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).CurrentApplication.GainRanging.AutoGainRangingEnabled = value;
        }
                                        
        /// <summary>
        /// Reads the per-channel auto gain ranging flag, not the diagnostics GainRangingControl
        /// flag used by svs_getDIGGAINCONTROL.
        /// </summary>
        public bool svs_getAUTOGAINRANGING(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).CurrentApplication.GainRanging.AutoGainRangingEnabled;
            return ret;
        }
                                             
        /// <summary>
        /// Trigger output and sweep-end transfer are single mts.Trigger flags, so like the
        /// digitizer flags they ignore channel and every other index.
        /// </summary>
        public void svs_setTRIGOUT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Trigger.EnableTriggerOut = value;
        }
                                        
        /// <summary>
        /// Reads mts.Trigger.EnableTriggerOut.
        /// </summary>
        public bool svs_getTRIGOUT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Trigger.EnableTriggerOut;
            return ret;
        }
                                               
        /// <summary>
        /// Sets whether data transfer is restricted to sweep end; the value is passed straight to
        /// mts.Trigger with no check.
        /// </summary>
        public void svs_setTRANSFERATSWPEND(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            mts.Trigger.TransferDataOnlyAtSweepEnd = value;
        }
                                        
        /// <summary>
        /// Reads mts.Trigger.TransferDataOnlyAtSweepEnd.
        /// </summary>
        public bool svs_getTRANSFERATSWPEND(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = mts.Trigger.TransferDataOnlyAtSweepEnd;
            return ret;
        }
                                              
        /// <summary>
        /// The setter delegates to svs_setOpticalMeasurementOnOFF with channel and value, while the
        /// getter reads OpticalMeasurements.IsOn directly. Any extra work done on switching lives
        /// in that helper, and a read does not pass through it.
        /// </summary>
        public void svs_setOPTICALONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        {                                    
            this.svs_setOpticalMeasurementOnOFF(channel, value);
        }
                                        
        /// <summary>
        /// The TransmisionReflection spelling is the property name as it stands on the channel
        /// object and must be kept as-is.
        /// </summary>
        public bool svs_getOPTICALONOFF(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).TransmisionReflection.OpticalMeasurements.IsOn;
            return ret;
        }
                                              
        /// <summary>
        /// The 2-port EO swap is a plain property on EO2PortMeasurement, whereas the 4-port swaps
        /// further down go through svs_SetOpticalSwapPorts instead.
        /// </summary>
        public void svs_setEOMEASISSWAP(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement.IsSwapPort = value;
        }
                                        
        /// <summary>
        /// Reads EO2PortMeasurement.IsSwapPort for the given channel.
        /// </summary>
        public bool svs_getEOMEASISSWAP(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement.IsSwapPort;
            return ret;
        }
                                              
        /// <summary>
        /// The OE 2-port swap is a separate object from the EO one, so each direction keeps its own
        /// swap flag per channel.
        /// </summary>
        public void svs_setOEMEASISSWAP(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.IsSwapPort = value;
        }
                                        
        /// <summary>
        /// Reads OE2PortMeasurement.IsSwapPort for the given channel.
        /// </summary>
        public bool svs_getOEMEASISSWAP(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.IsSwapPort;
            return ret;
        }
                                              
        /// <summary>
        /// 4-port swaps pass a measurement key ("EOM", "OEM" or "OOM") and a direction key ("EO" or
        /// "OE") to shared helpers. A getter must pass exactly the same pair as its setter to read
        /// back the flag that setter wrote.
        /// </summary>
        public void svs_setEO4PORTISSWAP(int channel, int trace, int marker, int port, int reg, bool value)
        {                                    
            this.svs_SetOpticalSwapPorts(channel, value, "EOM", "EO");
        }
                                        
        /// <summary>
        /// Uses the same "EOM"/"EO" pair as svs_setEO4PORTISSWAP.
        /// </summary>
        public bool svs_getEO4PORTISSWAP(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetOpticalSwapPorts(channel, "EOM", "EO");
            return ret;
        }
                                              
        /// <summary>
        /// Uses the OE measurement key with the OE direction key, mirroring the EO 4-port pair
        /// above.
        /// </summary>
        public void svs_setOE4PORTISSWAP(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetOpticalSwapPorts(channel, value, "OEM", "OE");
        }
                                        
        /// <summary>
        /// Uses the same "OEM"/"OE" pair as svs_setOE4PORTISSWAP.
        /// </summary>
        public bool svs_getOE4PORTISSWAP(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetOpticalSwapPorts(channel, "OEM", "OE");
            return ret;
        }
                                              
        /// <summary>
        /// The OO 2-port measurement carries two swap flags, one for its EO side and one for its OE
        /// side. Each is set on its own.
        /// </summary>
        public void svs_setOOMEASISEOSWAP(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.IsEOSwapPort = value;
        }
                                        
        /// <summary>
        /// Reads OO2PortMeasurement.IsEOSwapPort; the OE-side flag has a separate getter below.
        /// </summary>
        public bool svs_getOOMEASISEOSWAP(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.IsEOSwapPort;
            return ret;
        }
                                        
        /// <summary>
        /// The OE-side swap flag of the OO 2-port measurement, independent of the EO-side flag
        /// above.
        /// </summary>
        public void svs_setOOMEASISOESWAP(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.IsOESwapPort = value;
        }
                                        
        /// <summary>
        /// Reads OO2PortMeasurement.IsOESwapPort.
        /// </summary>
        public bool svs_getOOMEASISOESWAP(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.IsOESwapPort;
            return ret;
        }
                                        
        /// <summary>
        /// The OO measurement key is used with both direction keys, matching the two OO 2-port
        /// flags. This call passes "EO".
        /// </summary>
        public void svs_setOO4PORTISEOSWAP(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetOpticalSwapPorts(channel, value, "OOM", "EO");
        }
                                        
        /// <summary>
        /// Uses the same "OOM"/"EO" pair as its setter.
        /// </summary>
        public bool svs_getOO4PORTISEOSWAP(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetOpticalSwapPorts(channel, "OOM", "EO");
            return ret;
        }
                                             
        /// <summary>
        /// The second OO 4-port swap, with the "OE" direction key.
        /// </summary>
        public void svs_setOO4PORTISOESWAP(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetOpticalSwapPorts(channel, value, "OOM", "OE");
        }
                                        
        /// <summary>
        /// Uses the same "OOM"/"OE" pair as its setter.
        /// </summary>
        public bool svs_getOO4PORTISOESWAP(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetOpticalSwapPorts(channel, "OOM", "OE");
            return ret;
        }
                                              
        /// <summary>
        /// This value is read-only here, with no setter. It checks NoiseFigure2PortDUT rather than
        /// the ActiveNoiseFigure used by the embed on/off pairs below. The explicit cast requires
        /// that object to implement AC.IAbstractNoiseFigure, and otherwise throws
        /// InvalidCastException.
        /// </summary>
        public bool svs_getNENFISDEMBNWPATH(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = ((AC.IAbstractNoiseFigure)this.svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT).IsValidNetworkFilePathDeEmbed();
            return ret;
        }
                                              
        /// <summary>
        /// The embed counterpart of the de-embed path check above. It uses the same object and the
        /// same cast, and calls IsValidNetworkFilePathEmbed instead.
        /// </summary>
        public bool svs_getNENFISEMBNWPATH(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = ((AC.IAbstractNoiseFigure)this.svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT).IsValidNetworkFilePathEmbed();
            return ret;
        }
                                              
        /// <summary>
        /// GetDeviceCharacterization() is called on ActiveNoiseFigure at each access, so the flag
        /// lands on whatever that call returns for the noise figure that is active at the moment of
        /// the call.
        /// </summary>
        public void svs_setNENFDEMBON(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsNetworkDeembedOn = value;
        }
                                        
        /// <summary>
        /// Reads the de-embed flag through the same ActiveNoiseFigure lookup as the setter, so a
        /// set and a get match only if the active noise figure has not changed in between.
        /// </summary>
        public bool svs_getNENFDEMBON(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsNetworkDeembedOn;
            return ret;
        }
                                              
        /// <summary>
        /// Embed on/off, written through the same GetDeviceCharacterization() path as the de-embed
        /// flag but as a separate property.
        /// </summary>
        public void svs_setNENFEMBON(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsNetworkEmbedOn = value;
        }
                                        
        /// <summary>
        /// Reads IsNetworkEmbedOn from the active noise figure's device characterization.
        /// </summary>
        public bool svs_getNENFEMBON(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsNetworkEmbedOn;
            return ret;
        }
                                              
        /// <summary>
        /// The power-sweep EDE flags belong to the channel object, and trace is ignored.
        /// </summary>
        public void svs_setPOWSWEEPEDEPOWERINON(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).PowerSweepEde.IsPowerInSelected = value;
        }
                                        
        /// <summary>
        /// Reads PowerSweepEde.IsPowerInSelected for the channel.
        /// </summary>
        public bool svs_getPOWSWEEPEDEPOWERINON(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).PowerSweepEde.IsPowerInSelected;
            return ret;
        }
                                              
        /// <summary>
        /// Normalization on/off for the channel's PowerSweepEde, independent of the power-in
        /// selection above.
        /// </summary>
        public void svs_setPOWSWEEPEDENORMON(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).PowerSweepEde.IsNormOn = value;
        }
                                        
        /// <summary>
        /// Reads PowerSweepEde.IsNormOn for the channel.
        /// </summary>
        public bool svs_getPOWSWEEPEDENORMON(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).PowerSweepEde.IsNormOn;
            return ret;
        }
                                             
        /// <summary>
        /// The setter goes through svs_SetIMDView, while the getter reads IMDViewSetups directly.
        /// Any side effects of turning the IMD view on or off belong to that helper.
        /// </summary>
        public void svs_setIMDENABLE(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetIMDView(channel, value);
        }
                                        
        public bool svs_getIMDENABLE(int channel, int trace, int marker, int port, int reg)
        {                
            // The channel number is 1-based here: channel 1 becomes (MT.ChannelEnum)0, and channel
            // 4 becomes 3. An enum cast does no range check, so channel 0 yields the value -1, and
            // the IMDViewSetups indexer decides what happens.
            bool ret = this.mts.IMDViewController.IMDViewSetups[(MT.ChannelEnum)(channel - 1)].IsOn;
            return ret;
        }
                                            
        /// <summary>
        /// IMD flags are identified by a sysvarlbs id and passed with channel and trace to shared
        /// helpers. Each getter below uses the same id as its setter so the pair addresses the same
        /// flag.
        /// </summary>
        public void svs_setIMDCONFIG(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetIMDBooleans(sysvarlbs.IMDCONFIG, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the IMDCONFIG flag for the given channel and trace through svs_GetIMDBooleans.
        /// </summary>
        public bool svs_getIMDCONFIG(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetIMDBooleans(sysvarlbs.IMDCONFIG, channel, trace);
            return ret;
        }
                                              
        /// <summary>
        /// This IMD-specific gain-ranging flag is distinct from both the per-channel and the
        /// diagnostics gain-ranging switches above.
        /// </summary>
        public void svs_setIMDAUTOGAINRANGING(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetIMDBooleans(sysvarlbs.IMDAUTOGAINRANGING, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the IMDAUTOGAINRANGING flag through the shared IMD helper.
        /// </summary>
        public bool svs_getIMDAUTOGAINRANGING(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetIMDBooleans(sysvarlbs.IMDAUTOGAINRANGING, channel, trace);
            return ret;
        }
                                             
        /// <summary>
        /// The spur-avoidance flag, routed by its sysvarlbs id like the other IMD booleans.
        /// </summary>
        public void svs_setIMDAVOIDSPUR(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetIMDBooleans(sysvarlbs.IMDAVOIDSPUR, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the IMDAVOIDSPUR flag through svs_GetIMDBooleans.
        /// </summary>
        public bool svs_getIMDAVOIDSPUR(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetIMDBooleans(sysvarlbs.IMDAVOIDSPUR, channel, trace);
            return ret;
        }
                                             
        /// <summary>
        /// The power-coupling flag, routed by the IMDCOUPLEPWR id.
        /// </summary>
        public void svs_setIMDCOUPLEPWR(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetIMDBooleans(sysvarlbs.IMDCOUPLEPWR, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the IMDCOUPLEPWR flag through svs_GetIMDBooleans.
        /// </summary>
        public bool svs_getIMDCOUPLEPWR(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetIMDBooleans(sysvarlbs.IMDCOUPLEPWR, channel, trace);
            return ret;
        }
                                      
        /// <summary>
        /// The second-order segment flag, routed by the IMDSPECSEGMSECONDORDER id.
        /// </summary>
        public void svs_setIMDSPECSEGMSECONDORDER(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetIMDBooleans(sysvarlbs.IMDSPECSEGMSECONDORDER, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the IMDSPECSEGMSECONDORDER flag for the channel and trace.
        /// </summary>
        public bool svs_getIMDSPECSEGMSECONDORDER(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetIMDBooleans(sysvarlbs.IMDSPECSEGMSECONDORDER, channel, trace);
            return ret;
        }
                                           
        /// <summary>
        /// The response-trace flag, the last IMD boolean handled through svs_SetIMDBooleans.
        /// </summary>
        public void svs_setIMDRESPONSETRACEON(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetIMDBooleans(sysvarlbs.IMDRESPONSETRACEON, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the IMDRESPONSETRACEON flag through the shared IMD helper.
        /// </summary>
        public bool svs_getIMDRESPONSETRACEON(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetIMDBooleans(sysvarlbs.IMDRESPONSETRACEON, channel, trace);
            return ret;
        }
                                          
        /// <summary>
        /// Unlike the other IMD flags, the normalization cal state does not use svs_SetIMDBooleans.
        /// It writes the channel's CurrentApplication.NormalizationCALModule directly and ignores
        /// trace.
        /// </summary>
        public void svs_setIMDNORMCALSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_channelptr(channel).CurrentApplication.NormalizationCALModule.NormalizationCALApplied = value;
        }
                                        
        /// <summary>
        /// Reads NormalizationCALApplied from whichever application the channel currently has.
        /// </summary>
        public bool svs_getIMDNORMCALSTATE(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_channelptr(channel).CurrentApplication.NormalizationCALModule.NormalizationCALApplied;
            return ret;
        }
                                             
        /// <summary>
        /// Eye jitter, noise, Dirac and sinusoid flags go through svs_SetEYEBooleans and
        /// svs_GetEYEBooleans, keyed by a sysvarlbs id plus channel and trace.
        /// </summary>
        public void svs_setEYEJITRMSSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetEYEBooleans(sysvarlbs.EYEJITRMSSTATE, channel, trace, value);
        }
                                        
        /// <summary>
        /// Uses the same EYEJITRMSSTATE id as the setter above.
        /// </summary>
        public bool svs_getEYEJITRMSSTATE(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetEYEBooleans(sysvarlbs.EYEJITRMSSTATE, channel, trace);
            return ret;
        }
                                          
        /// <summary>
        /// RMS amplitude noise state, routed by its own sysvarlbs id.
        /// </summary>
        public void svs_setEYENOISERMSAMPSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetEYEBooleans(sysvarlbs.EYENOISERMSAMPSTATE, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the EYENOISERMSAMPSTATE flag through svs_GetEYEBooleans.
        /// </summary>
        public bool svs_getEYENOISERMSAMPSTATE(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetEYEBooleans(sysvarlbs.EYENOISERMSAMPSTATE, channel, trace);
            return ret;
        }
                                              
        /// <summary>
        /// DIRAC1 and DIRAC2 are separate ids, so each is switched on its own; enabling both takes
        /// two calls.
        /// </summary>
        public void svs_setEYEDIRAC1(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetEYEBooleans(sysvarlbs.EYEDIRAC1, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the EYEDIRAC1 flag.
        /// </summary>
        public bool svs_getEYEDIRAC1(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetEYEBooleans(sysvarlbs.EYEDIRAC1, channel, trace);
            return ret;
        }
                                              
        /// <summary>
        /// The second Dirac flag, independent of EYEDIRAC1.
        /// </summary>
        public void svs_setEYEDIRAC2(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetEYEBooleans(sysvarlbs.EYEDIRAC2, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the EYEDIRAC2 flag.
        /// </summary>
        public bool svs_getEYEDIRAC2(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetEYEBooleans(sysvarlbs.EYEDIRAC2, channel, trace);
            return ret;
        }
                                              
        /// <summary>
        /// SINU1 and SINU2 follow the same two-id pattern as the Dirac flags.
        /// </summary>
        public void svs_setEYESINU1(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetEYEBooleans(sysvarlbs.EYESINU1, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the EYESINU1 flag.
        /// </summary>
        public bool svs_getEYESINU1(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetEYEBooleans(sysvarlbs.EYESINU1, channel, trace);
            return ret;
        }
                                              
        /// <summary>
        /// The second sinusoid flag, independent of EYESINU1.
        /// </summary>
        public void svs_setEYESINU2(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_SetEYEBooleans(sysvarlbs.EYESINU2, channel, trace, value);
        }
                                        
        /// <summary>
        /// Reads the EYESINU2 flag.
        /// </summary>
        public bool svs_getEYESINU2(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_GetEYEBooleans(sysvarlbs.EYESINU2, channel, trace);
            return ret;
        }
                                            
        /// <summary>
        /// Eye statistic display flags live on svs_traceptr(channel,
        /// trace).EyeDiagram.EyeStatisticInfo, so each trace keeps its own set. From here on they
        /// are plain property writes with no helper in between.
        /// </summary>
        public void svs_setEYEMSTATAMPREL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsAmplitudeStatisticDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsAmplitudeStatisticDisplay for the addressed trace.
        /// </summary>
        public bool svs_getEYEMSTATAMPREL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsAmplitudeStatisticDisplay;
            return ret;
        }
                                           
        /// <summary>
        /// The time-statistic display flag, set independently of the amplitude-statistic flag
        /// above.
        /// </summary>
        public void svs_setEYEMSTATTIMEREL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsTimeStatisticDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsTimeStatisticDisplay for the addressed trace.
        /// </summary>
        public bool svs_getEYEMSTATTIMEREL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsTimeStatisticDisplay;
            return ret;
        }
                                             
        /// <summary>
        /// Zero-level, one-level and mean-level display flags are three separate properties, and
        /// each is toggled alone.
        /// </summary>
        public void svs_setEYEMSTATZLEVEL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsZeroLevelDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsZeroLevelDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATZLEVEL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsZeroLevelDisplay;
            return ret;
        }
                                             
        /// <summary>
        /// The one-level display flag.
        /// </summary>
        public void svs_setEYEMSTATOLEVEL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsOneLevelDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsOneLevelDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATOLEVEL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsOneLevelDisplay;
            return ret;
        }
                                             
        /// <summary>
        /// The mean-level display flag.
        /// </summary>
        public void svs_setEYEMSTATMLEVEL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsMeanLevelDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsMeanLevelDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATMLEVEL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsMeanLevelDisplay;
            return ret;
        }
                                              
        /// <summary>
        /// The eye amplitude display flag, distinct from the amplitude-statistic flag written by
        /// svs_setEYEMSTATAMPREL.
        /// </summary>
        public void svs_setEYEMSTATAMPL(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeAmplitudeDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeAmplitudeDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATAMPL(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeAmplitudeDisplay;
            return ret;
        }
                                             
        /// <summary>
        /// The eye height display flag for the addressed trace.
        /// </summary>
        public void svs_setEYEMSTATHEIGHT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeHeightDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeHeightDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATHEIGHT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeHeightDisplay;
            return ret;
        }
                                             
        /// <summary>
        /// The eye opening factor display flag.
        /// </summary>
        public void svs_setEYEMSTATOFACTOR(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeOpenFactorDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeOpenFactorDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATOFACTOR(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeOpenFactorDisplay;
            return ret;
        }
                                             
        /// <summary>
        /// The signal-to-noise ratio display flag.
        /// </summary>
        public void svs_setEYEMSTATSNRATIO(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeSNRatioDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeSNRatioDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATSNRATIO(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeSNRatioDisplay;
            return ret;
        }
                                              
        /// <summary>
        /// The eye width display flag.
        /// </summary>
        public void svs_setEYEMSTATWIDTH(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeWidthDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeWidthDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATWIDTH(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeWidthDisplay;
            return ret;
        }
                                              
        /// <summary>
        /// Rise time and fall time are shown by separate flags, so each has its own pair.
        /// </summary>
        public void svs_setEYEMSTATRTIME(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeRiseTimeDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeRiseTimeDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATRTIME(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeRiseTimeDisplay;
            return ret;
        }
                                            
        /// <summary>
        /// The fall time display flag, independent of the rise time flag.
        /// </summary>
        public void svs_setEYEMSTATFTIME(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeFallTimeDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeFallTimeDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATFTIME(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeFallTimeDisplay;
            return ret;
        }
                                           
        /// <summary>
        /// Peak-to-peak and RMS jitter display are separate flags. They are also separate from the
        /// EYEJITRMSSTATE flag handled by svs_SetEYEBooleans.
        /// </summary>
        public void svs_setEYEMSTATPPJITTER(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyePPJitterDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyePPJitterDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATPPJITTER(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyePPJitterDisplay;
            return ret;
        }
                                           
        /// <summary>
        /// The RMS jitter display flag on EyeStatisticInfo.
        /// </summary>
        public void svs_setEYEMSTATRMSJITTER(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeRMSJitterDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeRMSJitterDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATRMSJITTER(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeRMSJitterDisplay;
            return ret;
        }
                                            
        /// <summary>
        /// The duty cycle distortion display flag.
        /// </summary>
        public void svs_setEYEMSTATDCDIST(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeDutyCycDistortionDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeDutyCycDistortionDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATDCDIST(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeDutyCycDistortionDisplay;
            return ret;
        }
                                          
        /// <summary>
        /// The crossing percentage display flag, the last eye statistic handled in this class.
        /// </summary>
        public void svs_setEYEMSTATCPERCENT(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeCrossingPercentageDisplay = value;
        }
                                        
        /// <summary>
        /// Reads IsEyeCrossingPercentageDisplay for the trace.
        /// </summary>
        public bool svs_getEYEMSTATCPERCENT(int channel, int trace, int marker, int port, int reg)
        {                
            bool ret = this.svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.IsEyeCrossingPercentageDisplay;
            return ret;
        }
                                              
        /// <summary>
        /// The fast CW state is a single flag on mts.gpibData.RemoteFastCW and ignores channel and
        /// every other index. It is the only setting in this class with a setter but no getter.
        /// </summary>
        public void svs_setFCWSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        {                                     
            this.mts.gpibData.RemoteFastCW.IsOn = value;                                                                                                
        }
    }
}
