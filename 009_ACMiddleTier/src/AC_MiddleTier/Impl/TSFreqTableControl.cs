/*
 * Lets troubleshooting code inspect and program the per-frequency hardware tables of the active
 * channel. An index into the channel's frequency list picks the frequency to program, and changing
 * it raises events. DSP troubleshooting modes are switched by setting action flags and then
 * calling SettingChanges. Register snapshots move between the shared FreqInfo struct and the
 * working FreqTable through mobius2, and tables are saved to or loaded from XML. Loading first
 * calls EnsureCorrectMode to enter table-control mode and hold the channel. Sweep properties are
 * looked up through the active channel on every access, so they follow whichever channel is active
 * when called.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTier.Impl.ActionClass;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One instance per troubleshooting parent; the working FreqTable it creates is the table that
    /// hardware reads and writes and individual-file loads and saves operate on.
    /// </summary>
    internal class TSFreqTableControl : IITSFreqTableControl
    {
        #region Private Constants
        /// <summary>
        /// Root element written by GenerateEntireFreqTableHeader; LoadEntireFreqTableFileToHardware
        /// skips to it with ReadToFollowing before parsing, so a file without it yields no header
        /// values and fails the point-count check.
        /// </summary>
        private const string EntireFreqTblRoot = "EntireFreqTable";
        /// <summary>
        /// Element written once per frequency entry, carrying the frequency in its Frequency
        /// attribute; both loaders locate entries by this name and hand them to FreqTableReader.
        /// </summary>
        private const string FreqTblRoot = "FrequencyTable";
        /// <summary>
        /// Root used by SaveIndividualFreqTableToFile; the individual loader never checks it and
        /// goes straight to the first FrequencyTable element.
        /// </summary>
        private const string IndividualFreqTblRoot = "IndividualFreqTable";
        #endregion

        #region Private Enum
        enum FileType { EntireFreqTable = 0, IndividualFreqTable = 1 } 
        #endregion

        #region Attributes
        /// <summary>
        /// Taken from the data filter in the constructor; every hardware method tests it for null
        /// and returns false or does nothing when it is missing.
        /// </summary>
        private Mobius_USB_Interface.IMobius mobius2 = null;

        /// <summary>
        /// Working table: filled from hardware by SetTSToReadHWProgMode, encoded to hardware by
        /// SetTSToWriteHWProgMode, overwritten by LoadIndividualFreqTableFileToHardware and written
        /// out by SaveIndividualFreqTableToFile.
        /// </summary>
        private  ITSFreqTable  freqTable;

        /// <summary>
        /// Position into FreqIndexList, not directly into FreqList; the frequency is
        /// FreqList[FreqIndexList[freqIndex]]. Changed only through the FreqIndexUsed setter so
        /// range checking and the change event apply.
        /// </summary>
        private  int freqIndex;

        /// <summary>
        /// Backing store for InFreqTableControl; its setter only acts on a real change, which keeps
        /// the CW-mode handler from being subscribed twice.
        /// </summary>
        private bool inFreqTableControlMode;

        /// <summary>
        /// Starts at 1 and is changed only through the internal LastReadIndex setter.
        /// </summary>
        private int lastReadFreqIndex = 1;

        private IITroubleShooting parent;

        /// <summary>
        /// Records whether the channel was already held when table-control mode was entered, so
        /// leaving the mode can restore that same hold state.
        /// </summary>
        private bool isInHold;

        /// <summary>
        /// Frequencies read from an entire-table file, in the same order as tempFreqTableList; its
        /// first and point-count-minus-one entries become the sweep start and stop.
        /// </summary>
        private List<double> tempFreqList;

        /// <summary>
        /// Parallel to tempFreqList: entry i holds the table read for frequency i, and both lists
        /// are inserted into or appended to together.
        /// </summary>
        private List<ITSFreqTable> tempFreqTableList;

        /// <summary>
        /// Turned on after a successful entire-table load; turning it off also clears TempFreqList
        /// through the property setter.
        /// </summary>
        private bool useTempFreqList;

        /// <summary>
        /// Register snapshot shared by the hardware read and write paths and passed by ref to
        /// mobius2; the write path rebuilds it from FreqTable, the read path decodes it into
        /// FreqTable.
        /// </summary>
        private Mobius_USB_Interface.DebugParameterStruct FreqInfo;
        #endregion

        #region Events
        /// <summary>
        /// Raised by InformChangeInProgramFreq with the current FreqToProgram value, which happens
        /// whenever the FreqIndexUsed setter stores a different index.
        /// </summary>
        public event EventHandler<OneParamEventArg<double>> FreqToProgramChange;

        /// <summary>
        /// Raised only by the FreqIndex setter, after the index is stored, and on every successful
        /// set even if the value did not change.
        /// </summary>
        public event EventHandler<OneParamEventArg<int>> FreqIndexToProgramChange;

        /// <summary>
        /// Raised by InformToUpdate with a null argument, and only while allowCallToUpdate is true.
        /// </summary>
        public event EventHandler UpdateAllFreqTableEvent;

        #endregion

        #region Constructors
        /// <summary>
        /// Parent is assigned first because SysCtrl, used below to fetch mobius2, resolves through
        /// Parent.SysCtrl and would fail on a null parent.
        /// </summary>
        public TSFreqTableControl(IITroubleShooting parent)
        {
            Parent = parent;
            FreqTable = new TSFreqTable(this);

            inFreqTableControlMode = false;
            UseTempFreqList = false;
            freqIndex = 0;
            lastReadFreqIndex = 1;

            // Both arrays get eight slots because the read and write codecs index PLL registers 0
            // to 7 in them.
            FreqInfo.RFProgrammingData = new uint[8];
            FreqInfo.LOProgrammingData = new uint[8];
            mobius2 = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
           
        }

        /// <summary>
        /// Subscribed only while table-control mode is on; when CW mode switches on there is a
        /// single table, so the index is forced back to 0, which raises FreqToProgramChange through
        /// the FreqIndexUsed setter.
        /// </summary>
        void CwMode_CwModeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (e.ParamValue)
            {
                if (FreqIndexUsed != 0)
                {
                    FreqIndexUsed = 0;
                }
            }
        }

        /// <summary>
        /// Same reset as the CW event handler but reads the current CW state; InFreqTableControl
        /// calls it on entry so a mode already in CW starts at index 0.
        /// </summary>
        void CheckIndexInCaseOfCwMode()
        {
            if (CwModeIsOn)
            {
                if (FreqIndexUsed != 0)
                {
                    FreqIndexUsed = 0;
                }
            }
        }
        #endregion

        #region IITSFRequncyTableControl Members

        public List<double> TempFreqList
        {
            get
            {
                return tempFreqList;
            }
            set
            {
                tempFreqList = value;
            }
        }

        /// <summary>
        /// Setting false empties TempFreqList but leaves TempFreqTableList untouched; the null test
        /// covers the list not yet being created by a load.
        /// </summary>
        public bool UseTempFreqList
        {
            get
            {
                return useTempFreqList;
            }
            set
            {
                useTempFreqList = value;
                if (!value)
                {
                    if (TempFreqList != null)
                    {
                        TempFreqList.Clear();
                    }
                }
            }
        }

        public List<ITSFreqTable> TempFreqTableList
        {
            get
            {
                return tempFreqTableList;
            }
            set
            {
                tempFreqTableList = value;
            }
        }

        /// <summary>
        /// Set on entering table-control mode from IsTSChannelOnHold and passed back to
        /// PutSystemOnHold on leaving.
        /// </summary>
        public bool IsInHold
        {
            get
            {
                return isInHold;
            }
            set
            {
                isInHold = value;
            }
        }

        internal IITroubleShooting Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        #region Active Channel Related

        /// <summary>
        /// Looked up from the active channel on each access, so every sweep property below reads
        /// and writes whichever channel is active at that moment.
        /// </summary>
        IIActionClass ActionClass
        {
            get
            {
                return SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.Active].ActiveAppActionObj;
            }
        }
        double OriginalCWFrequency;
        /// <summary>
        /// Only stored and returned here; nothing else in this class reads or writes the value.
        /// </summary>
        public double SetGetOriginalCWFrequency
        {
            get
            {
                return OriginalCWFrequency;
            }
            set
            {
                OriginalCWFrequency = value;
            }
        }
        double OriginalStartFrequency;
        public double SetGetOriginalStartFrequency
        {
            get
            {
                return OriginalStartFrequency;
            }
            set
            {
                OriginalStartFrequency = value;
            }
        }
        public double CwFrequency
        {
            get
            {
                return ActionClass.ChannelComponents.LinearFrequencySweep.CwMode.CwFrequency;
            }
            set
            {
                ActionClass.ChannelComponents.LinearFrequencySweep.CwMode.CwFrequency = value;
            }
        }
        /// <summary>
        /// Pass-through to the active channel's CW mode; NumPoints and GetNumberOfFreqTable both
        /// branch on it, so set it before the point count when changing both.
        /// </summary>
        public bool CwModeIsOn
        {
            get
            {
                return ActionClass.ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn;
            }
            set
            {
                ActionClass.ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn = value;
            }
        }


        /// <summary>
        /// Accepts 0 through NumPoints inclusive, for example 0..201 when NumPoints is 201;
        /// anything else throws VNAArgumentException with FrequencyIndexOutOfRange. A different
        /// value is stored and announced through FreqToProgramChange; an equal one does nothing.
        /// </summary>
        public int FreqIndexUsed
        {
            get
            {
                return freqIndex;
            }
            set
            {
                try
                {
                    
                    if (value < 0 || value > NumPoints)
                    {
                        throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyIndexOutOfRange, "Index not within range.", "Out of range.");
                    }
                    if (value != freqIndex)
                    {
                        freqIndex = value;
                        InformChangeInProgramFreq();
                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Public form of FreqIndexUsed: a changed value first raises FreqToProgramChange inside
        /// FreqIndexUsed, then FreqIndexToProgramChange is raised here; a range failure throws
        /// before either event.
        /// </summary>
        public int FreqIndex
        {
            get
            {
                return FreqIndexUsed;
            }
            set
            {
                try
                {
                    FreqIndexUsed = value;
                    if (FreqIndexToProgramChange != null)
                    {
                        FreqIndexToProgramChange.Invoke(this, new OneParamEventArg<int>(FreqIndex));
                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
            }

        }

        public ITSFreqTable FreqTable
        {
            get
            {
                return freqTable;
            }
            internal set
            {
                freqTable = value;
            }
        }

        public double StartFreq
        {
            get
            {
                return ActionClass.ChannelComponents.LinearFrequencySweep.Frequency.StartFreq;
            }
            set
            {
                ActionClass.ChannelComponents.LinearFrequencySweep.Frequency.StartFreq = value;
            }
        }

        public double StopFreq
        {
            get
            {
                return ActionClass.ChannelComponents.LinearFrequencySweep.Frequency.StopFreq;
            }
            set
            {
                ActionClass.ChannelComponents.LinearFrequencySweep.Frequency.StopFreq = value;
            }
        }

        /// <summary>
        /// The getter reads the channel's Datapoints, but the setter writes the CW-mode count or
        /// the swept-frequency count depending on CwModeIsOn at the moment of the call.
        /// </summary>
        public int NumPoints
        {
            get
            {
                return ActionClass.Datapoints;
            }
            set
            {
                if (CwModeIsOn)
                {
                    ActionClass.ChannelComponents.LinearFrequencySweep.CwMode.NumPoints = value;
                }
                else
                {
                    ActionClass.ChannelComponents.LinearFrequencySweep.Frequency.NumPoints = value;
                }
            }
        }

        /// <summary>
        /// Number of tables the DSP holds: 1 in CW mode, otherwise the swept point count;
        /// SaveEntireFreqTableToFile uses it to size its query, matching the header's
        /// NumberOfFreqTableItems.
        /// </summary>
        private int GetNumberOfFreqTable()
        {
            if (CwModeIsOn)
            {
                return 1;
            }
            else
            {
                return ActionClass.ChannelComponents.LinearFrequencySweep.Frequency.NumPoints;
            }
        }
        /// <summary>
        /// Frequency values of the active channel; FreqIndexList maps each index position to a slot
        /// here, so with FreqIndexList [2, 0, 1] index 0 reads FreqList[2].
        /// </summary>
        List<double> FreqList
        {
            get
            {
                return ActionClass.ChannelComponents.FrequencyList;
            }
        }

        List<int> FreqIndexList
        {
            get
            {
                return ActionClass.ChannelComponents.FrequencyIndexes;
            }
        }

        /// <summary>
        /// Evaluates FreqToProgram before raising the event, so an index past the end is clamped
        /// first and subscribers get the clamped frequency.
        /// </summary>
        public void InformChangeInProgramFreq()
        {
            if (FreqToProgramChange != null)
            {
                FreqToProgramChange.Invoke(this, new OneParamEventArg<double>(FreqToProgram));
            }
        }

        public double FreqToProgram
        {
            get
            {
                // An index equal to NumPoints passes the FreqIndexUsed range check, so it is
                // pulled back here: with NumPoints 101 and index 101 the index becomes 100 through
                // FreqIndex, which also raises both index events.
                if(FreqIndexUsed >= NumPoints)
                {
                    FreqIndex = NumPoints - 1;
                }
               
                return FreqList[FreqIndexList[FreqIndexUsed]];
            }
            set
            {
                int oriIndex = FreqIndexUsed;
                // FindClosestValue returns the index whose frequency is nearest the requested
                // value, using the active channel's CW flag; the FreqIndexUsed setter then
                // range-checks and announces the change.
                FreqIndexUsed = ActionHelper.FindClosestValue(value, ActionClass.ChannelComponents.CwMode.IsCwOn, false, FreqList, FreqIndexList);
               
                if (FreqIndexUsed != oriIndex)
                {
                    InformChangeInProgramFreq();
                }
            }
        }

        /// <summary>
        /// Passes the flag straight to mobius2; nothing happens when mobius2 is missing.
        /// </summary>
        public void SetTunningMode(bool arg)
        {
            if (mobius2 != null)
                mobius2.SetTunningMode(arg);
        }
        /// <summary>
        /// start normal work no troubleshooting
        /// </summary>
        public void SetTSToDefaultMode()
        {
          
            // The flag marks the DSP action and SettingChanges is then called to act on pending
            // flags; the other mode setters follow the same two steps.
            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendTBSDefault);
            ActionClass.SettingChanges();
        }


        /// <summary>
        /// The only mode setter that catches and logs its own exceptions; the default and LO
        /// variants let them reach the caller.
        /// </summary>
        public void SetTSToSrcVCOTuningMode()
        {
            try
            {
                ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendTBSSrcVCOTunning);
                ActionClass.SettingChanges();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetTSToSrcVCOTuningMode.", e);
            }
        }

        public void SetTSToLOVCOTuningMode()
        {
            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendTBSLOVCOTunning);
            ActionClass.SettingChanges();
        }

        /// <summary>
        /// This is no longer Applicable, use REF_LOOP_FREQ bit control instead.
        /// </summary>
        public void SetTSToRefVCOTuningMode()
        { 
        }
        /// <summary>
        /// The troubleshooting mode and port state are applied through Diagnostics first; then
        /// measurement configuration and the frequency list are flagged together and acted on by a
        /// single SettingChanges call.
        /// </summary>
        public void SetTSToTuningMode(MTEnum.TS_MODE mode, MTEnum.PORT_STATE portState)
        {

            SysCtrl.Diagnostics.TroubleShooting.SetTroubleshootingModeKrakatoa(mode, portState);


            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendFreqList);
            ActionClass.SettingChanges();
        }

        /// <summary>
        /// Resolves through Parent on each access, so it reflects whatever Parent is assigned at
        /// the time.
        /// </summary>
        public SystemControl SysCtrl
        {
            get
            {
                return Parent.SysCtrl;
            }
        }

        /// <summary>
        /// The sweep is stopped before entering programmed-frequency mode; StopSweep sits outside
        /// the try, so its exceptions reach the caller, while a failing StartTSProgFreq is logged
        /// and yields false.
        /// </summary>
        public bool SetTSToHWProgFreqMode()
        {
            bool ret = false;
            if (mobius2 != null)
            {
                mobius2.StopSweep();
                try
                {
                    ret = mobius2.StartTSProgFreq();
                }
                catch (System.Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog(e.Message + ": SetTSToHWProgFreqMode in the TSFreqTableControl.cs");
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns true only when GetTSProgFreqInfo reports success and the result has been decoded
        /// into FreqTable; a missing mobius2, a false result or an exception gives false.
        /// </summary>
        public bool SetTSToReadHWProgMode()
        {
            if (mobius2 != null)
            {
                // The three control registers are zeroed before the query; the PLL arrays and DAC
                // fields keep whatever the previous read or write left in them.
                FreqInfo.VNA1ControlRegister = 0;
                FreqInfo.VNA2ControlRegister = 0;
                FreqInfo.VNA3ControlRegister = 0;
                mobius2.StopSweep();
                try
                {
                    if (mobius2.GetTSProgFreqInfo(ref FreqInfo))
                    {
                        AssignFreqTable2Read(ref FreqInfo, FreqTable);
                        return true;
                    }

                }
                catch (System.Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog(e.Message + ": SetTSToReadHWProgMode in TSFreqTableControl");
                }
            }
            return false;
        }

        /// <summary>
        /// Converts one DSP table record into the ITSFreqTable form used for XML export: each
        /// enable field becomes true only when it equals exactly 1, so 0 or 2 both give false, and
        /// numeric fields are copied as they are.
        /// </summary>
        void AssignFreqTable(RalleRa.DspConst.TBS_FREQ_TABLE t, ITSFreqTable tbl)
        {
            if (t.ALC_bandwidth_en == (uint)1)
            {
                tbl.EnableALCBandwidth1 = true;
            }
            else
            {
                tbl.EnableALCBandwidth1 = false;
            }

            if (t.ALC_bandwidth_en2 == 1)
            {
                tbl.EnableALCBandwidth2 = true;
            }
            else
            {
                tbl.EnableALCBandwidth2 = false;
            }

            if (t.Het1_Osc_en == 1)
            {
                tbl.EnableHet1Oscillator = true;
            }
            else
            {
                tbl.EnableHet1Oscillator = false;
            }

            if (t.Het2_Osc_en == 1)
            {
                tbl.EnableHet2Oscillator = true;
            }
            else
            {
                tbl.EnableHet2Oscillator = false;
            }

            if (t.High_band_ALC_en == 1)
            {
                tbl.EnableHighBandALC = true;
            }
            else
            {
                tbl.EnableHighBandALC = false;
            }

            if (t.Lo_high_band_en == 1)
            {
                tbl.EnableLOHighBand = true;
            }
            else
            {
                tbl.EnableLOHighBand = false;
            }

            if (t.Lo_switch_filter_control_en == 1)
            {
                tbl.EnableLOSwitchFilterControl = true;
            }
            else
            {
                tbl.EnableLOSwitchFilterControl = false;
            }

            if (t.Lo_VCO_Band_en == 1)
            {
                tbl.EnableLOVCOBand = true;
            }
            else
            {
                tbl.EnableLOVCOBand = false;
            }

            if (t.Low_band_ALC_en == 1)
            {
                tbl.EnableLowBandALC = true;
            }
            else
            {
                tbl.EnableLowBandALC = false;
            }

            if (t.Shaper_Gain_en == 1)
            {
                tbl.EnableShaperGain = true;
            }
            else
            {
                tbl.EnableShaperGain = false;
            }

            if (t.SQM_ALC_en == 1)
            {
                tbl.EnableSQMALC = true;
            }
            else
            {
                tbl.EnableSQMALC = false;
            }

            if (t.Src_high_band_en == 1)
            {
                tbl.EnableSrcHighBand = true;
            }
            else
            {
                tbl.EnableSrcHighBand = false;
            }

            if (t.Src_VCO_Band_en == 1)
            {
                tbl.EnableSrcVCOBand = true;
            }
            else
            {
                tbl.EnableSrcVCOBand = false;
            }

            tbl.HetOscLOFreq = t.Het_osc_Lo_freq;
            tbl.HetOscSrcFreq = t.Het_osc_Src_freq;

            tbl.LODDSFreq = t.Lo_DDS_freq;

            tbl.LOLevelDacNumber = t.Lo_level_dac;

            tbl.LOLowerBoundFreq = t.Lo_lower_bound_freq;

            tbl.LOOffsetFreq = t.Lo_ofst_freq;

            tbl.LOPretuneDacNumber = t.Lo_pretune_dac;

            tbl.LOUpperBoundFreq = t.Lo_upper_bound_freq;

            tbl.SrcDDSFreq = t.Src_DDS_freq;

            tbl.SrcLowerBoundFreq = t.Src_lower_bound_freq;

            tbl.SrcOffsetFreq = t.Src_ofst_freq;

            tbl.SrcPretuneDacNumber = t.Src_pretune_dac;

            tbl.SrcUpperBoundFreq = t.Src_upper_bound_freq;

            // Port-specific source DACs live in PortRelatedParams keyed by port, three values each
            // for Port1 and Port2.
            tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcClampDacNumber = t.src_clamp_dac_p1;

            tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcLevelDacNumber = t.Src_level_dac_p1;

            tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcShaperDacNumber = t.Src_shaper_dac_p1;

            tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcClampDacNumber = t.src_clamp_dac_p2;

            tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcLevelDacNumber = t.Src_level_dac_p2;

            tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcShaperDacNumber = t.Src_shaper_dac_p2;
        }


        /// <summary>
        /// Decodes the snapshot into the table: each flag is true when its mask bit is set in the
        /// matching control register, so VNA1 equal to OUT_GT4G | DBLR_EN enables just those two
        /// VNA1 flags. The parameter shares the field's name and the caller passes the field itself
        /// by ref.
        /// </summary>
        void AssignFreqTable2Read( ref Mobius_USB_Interface.DebugParameterStruct FreqInfo, ITSFreqTable table)
        { 
        
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits. OUT_GT4G) > 0)
                table.EnableOUTGT4G = true;
            else table.EnableOUTGT4G = false;

            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.PLL_DAC_SH_LO) > 0)
                   table.EnablePLLDAC_SH_LO = true;
                else table.EnablePLLDAC_SH_LO = false;
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.DBLR_EN) > 0)
                   table.EnableDBLR_EN = true;
                else table.EnableDBLR_EN = false;
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.OUT_GT1pt5G) > 0)
                   table.EnableOUTGT1pt5G = true;
                else table.EnableOUTGT1pt5G = false;
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.HIPWR_EN) > 0)
                   table.EnableHIPWR_EN = true;
                else table.EnableHIPWR_EN = false;
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.MEDPWR_EN) > 0)
                   table.EnableMEDPWR_EN = true;
                else table.EnableMEDPWR_EN = false;
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVA_EN) > 0)
                   table.EnableDIVA_EN = true;
                else table.EnableDIVA_EN = false;
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVA_SW1) > 0)
                   table.EnableDIVA_SW1 = true;
                else table.EnableDIVA_SW1 = false;
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVB_EN) > 0)
                   table.EnableDIVB_EN = true;
                else table.EnableDIVB_EN = false; 
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVB_SW1) > 0)
                   table.EnableDIVB_SW1 = true;
                else table.EnableDIVB_SW1 = false; 
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIV1_DIS) > 0)
                   table.EnableDIV1_DIS = true;
                else table.EnableDIV1_DIS = false; 
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVC_EN) > 0)
                   table.EnableDIVC_EN = true;
                else table.EnableDIVC_EN = false; 
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.REF_TUNE_SEL1) > 0)
                   table.EnableREF_TUNE_SEL1 = true;
                else table.EnableREF_TUNE_SEL1 = false; 
            if ((FreqInfo.VNA1ControlRegister & (uint)Mobius_USB_Interface.VNA1Ctrlbits.PLL_DAC_SH_RF) > 0)
                   table.EnablePLLDAC_SH_RF = true;
                else table.EnablePLLDAC_SH_RF = false; 

            // end bit 29 of VNA1
// Port Control, VNA2
            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.A1B_10DB_L) > 0)
                table.EnableA1B_10DB_L = true;
            else 
                table.EnableA1B_10DB_L = false;
            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.A1B_20DB_L) > 0)
                table.EnableA1B_20DB_L = true;
            else 
                table.EnableA1B_20DB_L = false;

            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.B2_30DB_SEL) > 0)
                table.EnableB2_30DB_SEL = true;
            else 
                table.EnableB2_30DB_SEL = false;
           
            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.B1_SEL) > 0)
                table.EnableB1_SEL = true;
            else 
                table.EnableB1_SEL = false;
            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.B2_SEL) > 0)
                table.EnableB2_SEL = true;
            else 
                table.EnableB2_SEL = false;

            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.B1_B_10DB_L) > 0)
                table.EnableB1_B_10DB_L = true;
            else 
                table.EnableB1_B_10DB_L = false;
            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.B1_B_20DB_L) > 0)
                table.EnableB1_B_20DB_L = true;
            else 
                table.EnableB1_B_20DB_L = false;
            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.B2_B_10DB_L) > 0)
                table.EnableB2_B_10DB_L = true;
            else 
                table.EnableB2_B_10DB_L = false;
            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.B2_B_20DB_L) > 0)
                table.EnableB2_B_20DB_L = true;
            else 
                table.EnableB2_B_20DB_L = false;

            if ((FreqInfo.VNA2ControlRegister & (uint)Mobius_USB_Interface.VNA2Ctrlbits.B1_30DB_SEL) > 0)
                table.EnableB1_30DB_SEL = true;
            else 
                table.EnableB1_30DB_SEL = false;

            //VNA3
            if ((FreqInfo.VNA3ControlRegister & (uint)Mobius_USB_Interface.VNA3Ctrlbits.REF_TUNE_SEL0) > 0)
                table.EnableREF_TUNE_SEL0 = true;
            else 
                table.EnableREF_TUNE_SEL0 = false;
 

            if ((FreqInfo.VNA3ControlRegister & (uint)Mobius_USB_Interface.VNA3Ctrlbits.A1_30DB_SEL) > 0)
                table.EnableA1_30DB_SEL = true;
            else 
                table.EnableA1_30DB_SEL = false;
            if ((FreqInfo.VNA3ControlRegister & (uint)Mobius_USB_Interface.VNA3Ctrlbits.A1_SEL) > 0)
                table.EnableA1_SEL = true;
            else 
                table.EnableA1_SEL = false;

            // PLL programming words are copied slot for slot, RF data to the Src registers and LO
            // data to the LO registers, eight each.
            table.SrcPLLReg0 = (FreqInfo.RFProgrammingData[0]);
            table.SrcPLLReg1 = (FreqInfo.RFProgrammingData[1]);
            table.SrcPLLReg2 = (FreqInfo.RFProgrammingData[2]);
            table.SrcPLLReg3 = (FreqInfo.RFProgrammingData[3]);
            table.SrcPLLReg4 = (FreqInfo.RFProgrammingData[4]);
            table.SrcPLLReg5 = (FreqInfo.RFProgrammingData[5]);
            table.SrcPLLReg6 = (FreqInfo.RFProgrammingData[6]);
            table.SrcPLLReg7 = (FreqInfo.RFProgrammingData[7]);
        
            //lo PLL data
            table.LOPLLReg0 = (FreqInfo.LOProgrammingData[0]);
            table.LOPLLReg1 = (FreqInfo.LOProgrammingData[1]);
            table.LOPLLReg2 = (FreqInfo.LOProgrammingData[2]);
            table.LOPLLReg3 = (FreqInfo.LOProgrammingData[3]);
            table.LOPLLReg4 = (FreqInfo.LOProgrammingData[4]);
            table.LOPLLReg5 = (FreqInfo.LOProgrammingData[5]);
            table.LOPLLReg6 = (FreqInfo.LOProgrammingData[6]);
            table.LOPLLReg7 = (FreqInfo.LOProgrammingData[7]);

            // Peripheral DAC and attenuator values, then divider bits, are copied one to one;
            // AssignFreqTable2Write performs the exact reverse mapping.
            table.SrcOuputAttenVal = FreqInfo.Attenuator;
            table.SrcPreesterDACVal   = FreqInfo.RFPresteerDAC;
            table.LOPreesterDACVal   = FreqInfo.LOPresteerDAC;
            table.A1IFDACVal   = FreqInfo.A1A2BIFLevelDAC;
            table.B1IFDACVal   = FreqInfo.B1A1BIFLevelDAC;
            table.B2IFDACVal   = FreqInfo.B2A2BIFLevelDAC;
            table.RefPretuneDACVal = FreqInfo.RefVCXOPresteerDac;

        // new Turaco Stuffs            
            table.SrcPLDDivVal   = FreqInfo.RFDividerBits;
            table.LOPLDDivVal   = FreqInfo.LODividerBits;
        }

        /// <summary>
        /// Stops the sweep, encodes FreqTable into FreqInfo, then sends it; the encoding runs
        /// outside the try, so an exception from a table getter reaches the caller, while a failing
        /// send is logged and returns false.
        /// </summary>
        public bool SetTSToWriteHWProgMode()
        {
            bool ret = false;

            if (mobius2 != null)
            {
                mobius2.StopSweep();

                AssignFreqTable2Write(ref FreqInfo, FreqTable);
                //now write the setting down

                try
                {
                    ret = mobius2.SendTSProgFreqInfo(ref FreqInfo);
                }
                catch (System.Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog(e.Message + ": SetTSToWriteHWProgMode in TSFreqTableControl");
                }
            }
            return ret;
        }

        /// <summary>
        /// Each control register is rebuilt from zero and then ORed with the mask of every enabled
        /// flag, so no bit from an earlier read or write survives; a table with only EnableDBLR_EN
        /// set gives VNA1 = DBLR_EN | OUT_170M | ALC_UP_BW.
        /// </summary>
        void AssignFreqTable2Write(ref Mobius_USB_Interface.DebugParameterStruct FreqInfo, AC_MiddleTierPublic.ITSFreqTable table)
        { 
            //first clear the regs
            FreqInfo.VNA1ControlRegister = 0;

            //now decide individually

            if (table.EnableOUTGT4G) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.OUT_GT4G;
            if (table.EnablePLLDAC_SH_LO) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.PLL_DAC_SH_LO;
            if (table.EnableDBLR_EN) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.DBLR_EN;
            if (table.EnableOUTGT1pt5G) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.OUT_GT1pt5G;
            if (table.EnableHIPWR_EN) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.HIPWR_EN;
            if (table.EnableMEDPWR_EN) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.MEDPWR_EN;
            if (table.EnableDIVA_EN) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVA_EN;
            if (table.EnableDIVA_SW1) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVA_SW1;
            if (table.EnableDIVB_EN) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVB_EN;
            if (table.EnableDIVB_SW1) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVB_SW1;
            if (table.EnableDIV1_DIS) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIV1_DIS;
            if (table.EnableDIVC_EN) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.DIVC_EN;
            if (table.EnableREF_TUNE_SEL1) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.REF_TUNE_SEL1;
            if (table.EnablePLLDAC_SH_RF) 
                   FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.PLL_DAC_SH_RF;
            // These two VNA1 bits are set on every write whatever the table holds.
            FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits. OUT_170M;// Bit 9
            FreqInfo.VNA1ControlRegister |= (uint)Mobius_USB_Interface.VNA1Ctrlbits.ALC_UP_BW ;//; Bit 10

            // VNA2, control PORT state

            FreqInfo.VNA2ControlRegister = 0;
            if (table.EnableA1B_10DB_L)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.A1B_10DB_L;
            if (table.EnableA1B_20DB_L)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.A1B_20DB_L;

            if (table.EnableB2_30DB_SEL)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.B2_30DB_SEL;

            if (table.EnableB1_SEL)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.B1_SEL;
            if (table.EnableB2_SEL)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.B2_SEL;

            if (table.EnableB1_B_10DB_L)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.B1_B_10DB_L;
            if (table.EnableB1_B_20DB_L)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.B1_B_20DB_L;
            if (table.EnableB2_B_10DB_L)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.B2_B_10DB_L;
            if (table.EnableB2_B_20DB_L)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.B2_B_20DB_L;

            if (table.EnableB1_30DB_SEL)
                FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.B1_30DB_SEL;

            // The three LODIS bits are added on every write regardless of table flags, and the
            // read path does not report them back into the table.
            FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.LODIS_B1;//bit 13
            FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.LODIS_B2;
            FreqInfo.VNA2ControlRegister |= (uint)Mobius_USB_Interface.VNA2Ctrlbits.LODIS_A1;


            // VNA3 Port Control Reg

            FreqInfo.VNA3ControlRegister = 0;
            if (table.EnableREF_TUNE_SEL0)
                FreqInfo.VNA3ControlRegister |= (uint)Mobius_USB_Interface.VNA3Ctrlbits.REF_TUNE_SEL0;

            if (table.EnableA1_30DB_SEL)
                FreqInfo.VNA3ControlRegister |= (uint)Mobius_USB_Interface.VNA3Ctrlbits.A1_30DB_SEL;
            if (table.EnableA1_SEL)
                FreqInfo.VNA3ControlRegister |= (uint)Mobius_USB_Interface.VNA3Ctrlbits.A1_SEL;

            // The arrays written here are the eight-slot arrays created in the constructor.
            FreqInfo.RFProgrammingData[0] = table.SrcPLLReg0;
            FreqInfo.RFProgrammingData[1] = table.SrcPLLReg1;
            FreqInfo.RFProgrammingData[2] = table.SrcPLLReg2;
            FreqInfo.RFProgrammingData[3] = table.SrcPLLReg3;
            FreqInfo.RFProgrammingData[4] = table.SrcPLLReg4;
            FreqInfo.RFProgrammingData[5] = table.SrcPLLReg5;
            FreqInfo.RFProgrammingData[6] = table.SrcPLLReg6;
            FreqInfo.RFProgrammingData[7] = table.SrcPLLReg7;
        
            //lo PLL data
            FreqInfo.LOProgrammingData[0] = table.LOPLLReg0;
            FreqInfo.LOProgrammingData[1] = table.LOPLLReg1;
            FreqInfo.LOProgrammingData[2] = table.LOPLLReg2;
            FreqInfo.LOProgrammingData[3] = table.LOPLLReg3;
            FreqInfo.LOProgrammingData[4] = table.LOPLLReg4;
            FreqInfo.LOProgrammingData[5] = table.LOPLLReg5;
            FreqInfo.LOProgrammingData[6] = table.LOPLLReg6;
            FreqInfo.LOProgrammingData[7] = table.LOPLLReg7;

        // peripherals device data
            FreqInfo.Attenuator = table.SrcOuputAttenVal;
            FreqInfo.RFPresteerDAC  = table.SrcPreesterDACVal;
            FreqInfo.LOPresteerDAC   = table.LOPreesterDACVal;
            FreqInfo.A1A2BIFLevelDAC   = table.A1IFDACVal;
            FreqInfo.B1A1BIFLevelDAC   = table.B1IFDACVal;
            FreqInfo.B2A2BIFLevelDAC   = table.B2IFDACVal;
            FreqInfo.RefVCXOPresteerDac    = table.RefPretuneDACVal;

        // new Turaco Stuffs            

            FreqInfo.RFDividerBits = table.SrcPLDDivVal;
            FreqInfo.LODividerBits = table.LOPLDDivVal;
        }
        #endregion
        #region TS Channel Related

        /// <summary>
        /// Only the CommitThendHold function counts as held; any other hold function reports false,
        /// which makes EnsureCorrectMode request a hold.
        /// </summary>
        bool IsTSChannelOnHold()
        {
            if (TSChannelHold.Function == MTEnum.HoldFunctionEnum.CommitThendHold)
                return true;
            return false;
        }

        /// <summary>
        /// Fetched from the active channel on every access, like ActionClass.
        /// </summary>
        IHold TSChannelHold
        {
            get
            {
                return SysCtrl.HoldSetup[MTEnum.ChannelEnum.Active];
            }
        }
        #endregion

        #region private Functions

        /// <summary>
        /// Entering table-control mode already requests a hold; the second check then holds the
        /// channel if it still is not in CommitThendHold.
        /// </summary>
        private void EnsureCorrectMode()
        {
            if (!InFreqTableControl)
            {
                InFreqTableControl = true;
            }
            if (!IsTSChannelOnHold())
            {
                Parent.PutSystemOnHold(true);
            }
        }

        #region FreqTable Read, Write Xml Related
        private void WriteXMLElementDouble(string ElementName, double value, XmlTextWriter w)
        {
            XMLHelper.WriteXMLElementDouble(ElementName, value, w);
        }


        private void WriteXMLElementInt(string ElementName, int value, XmlTextWriter w)
        {
            XMLHelper.WriteXMLElementInt(ElementName, value, w);
       }
        

        private void WriteXMLElementBoolean(string ElementName, bool value, XmlTextWriter w)
        {
            XMLHelper.WriteXMLElementBoolean(ElementName, value, w);
        }

        private XmlTextWriter CreateXMLFile(string fileName)
        {
            return XMLHelper.CreateXMLFile(fileName);
        }

        /// <summary>
        /// Opens the root element without closing it; SaveEntireFreqTableToFile writes all entries
        /// inside it and closes it afterwards. The item count mirrors GetNumberOfFreqTable: 1 in CW
        /// mode, otherwise NumPoints.
        /// </summary>
        private void GenerateEntireFreqTableHeader(XmlTextWriter w)
        {
            int numberOfFreqTableItems = 0;

            w.WriteStartElement(EntireFreqTblRoot);

            WriteXMLElementInt("Numpoints", NumPoints, w);
            if (CwModeIsOn)
            {
                numberOfFreqTableItems = 1;
            }
            else
            {
                numberOfFreqTableItems = NumPoints;
            }
            WriteXMLElementInt("NumberOfFreqTableItems", numberOfFreqTableItems, w);
            WriteXMLElementBoolean("CwMode", CwModeIsOn, w);


            w.WriteComment("Note all units are in MKS.");
        }


        /// <summary>
        /// Element names here must match the case labels in ReadSources; the unsigned DAC numbers
        /// are written as int and read back through GetUIntValueFromXML.
        /// </summary>
        private void WriteSrcRelatedXML(XmlTextWriter w, ITSFreqTable tbl)
        {
            w.WriteComment("Src Related");
            w.WriteStartElement("Source");
            WriteXMLElementDouble("OffsetFreq", tbl.SrcOffsetFreq, w);

            WriteXMLElementDouble("LowerBoundFreq", tbl.SrcLowerBoundFreq, w);
            WriteXMLElementDouble("UpperBoundFreq", tbl.SrcUpperBoundFreq, w);
            WriteXMLElementDouble("DDSFreq", tbl.SrcDDSFreq, w);
            WriteXMLElementInt("Port1LevelDac", (int)tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcLevelDacNumber, w);
            WriteXMLElementInt("Port2LevelDac", (int)tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcLevelDacNumber, w);
            WriteXMLElementInt("Port1ShaperDac", (int)tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcShaperDacNumber, w);
            WriteXMLElementInt("Port2ShaperDac", (int)tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcShaperDacNumber, w);
            WriteXMLElementInt("Port1ClampDac", (int)tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcClampDacNumber, w);
            WriteXMLElementInt("Port2ClampDac", (int)tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcClampDacNumber, w);
            WriteXMLElementInt("PretuneDac", (int)tbl.SrcPretuneDacNumber, w);
            WriteXMLElementBoolean("VCOBandEnable", tbl.EnableSrcVCOBand, w);
            WriteXMLElementBoolean("HighBandEnable", tbl.EnableSrcHighBand, w);
            w.WriteEndElement();
        }

        private double GetDoubleValueFromXML(XmlReader r)
        {
            // ReadElementContentAs methods consume the element's content and its end tag, which is
            // what lets the section readers stop at their parent's end tag.
            return r.ReadElementContentAsDouble();
        }

        private int GetIntValueFromXML(XmlReader r)
        {
             return r.ReadElementContentAsInt();
        }

        private uint GetUIntValueFromXML(XmlReader r)
        {
            // Convert.ToUInt32 throws OverflowException for a negative integer, so such content
            // aborts the load and reaches the loader's catch.
            return Convert.ToUInt32(r.ReadElementContentAsInt());
        }

        private bool GetBooleanValueFromXML(XmlReader r)
        {
           return r.ReadElementContentAsBoolean();
        }

        /// <summary>
        /// Called with the reader on the Source start tag; known children are read in any order,
        /// and since each value read consumes its own end tag, the first EndElement met is Source's
        /// own and ends the loop.
        /// </summary>
        private void ReadSources(XmlReader r, ITSFreqTable tbl)
        {
            string name = "";
            bool done = false;
            while (!done)
            {
                // Comments and whitespace between elements fall through the switch and are
                // skipped.
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        name = r.Name;
                        switch (name)
                        {
                            case "OffsetFreq":
                                tbl.SrcOffsetFreq = GetDoubleValueFromXML(r);
                                break;
                            case "LowerBoundFreq":
                                tbl.SrcLowerBoundFreq = GetDoubleValueFromXML(r);
                                break;
                            case "UpperBoundFreq":
                                tbl.SrcUpperBoundFreq = GetDoubleValueFromXML(r);
                                break;
                            case "DDSFreq":
                                tbl.SrcDDSFreq = GetDoubleValueFromXML(r);
                                break;
                            case "Port1LevelDac":
                                tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcLevelDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "Port2LevelDac":
                                tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcLevelDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "Port1ShaperDac":
                                tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcShaperDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "Port2ShaperDac":
                                tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcShaperDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "Port1ClampDac":
                                tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port1].SrcClampDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "Port2ClampDac":
                                tbl.PortRelatedParams[MTEnum.PortNumberEnum.Port2].SrcClampDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "PretuneDac":
                                tbl.SrcPretuneDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "VCOBandEnable":
                                tbl.EnableSrcVCOBand = GetBooleanValueFromXML(r);
                                break;
                            case "HighBandEnable":
                                tbl.EnableSrcHighBand = GetBooleanValueFromXML(r);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        done = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Same scheme as ReadSources for the LO section, which has a single LevelDac rather than
        /// one per port.
        /// </summary>
        private void ReadLO(XmlReader r, ITSFreqTable tbl)
        {
            string name = "";
            bool done = false;
            while (!done)
            {
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        name = r.Name;
                        switch (name)
                        {
                            case "OffsetFreq":
                                tbl.LOOffsetFreq = GetDoubleValueFromXML(r);
                                break;
                            case "LowerBoundFreq":
                                tbl.LOLowerBoundFreq = GetDoubleValueFromXML(r);
                                break;
                            case "UpperBoundFreq":
                                tbl.LOUpperBoundFreq = GetDoubleValueFromXML(r);
                                break;
                            case "DDSFreq":
                                tbl.LODDSFreq = GetDoubleValueFromXML(r);
                                break;
                            case "LevelDac":
                                tbl.LOLevelDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "PretuneDac":
                                tbl.LOPretuneDacNumber = GetUIntValueFromXML(r);
                                break;
                            case "VCOBandEnable":
                                tbl.EnableLOVCOBand = GetBooleanValueFromXML(r);
                                break;
                            case "HighBandEnable":
                                tbl.EnableLOHighBand = GetBooleanValueFromXML(r);
                                break;
                            case "SwitchFltrCtrlEnable":
                                tbl.EnableLOSwitchFilterControl = GetBooleanValueFromXML(r);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        done = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the HetOscillator section written by WriteHetOscillatorXML and returns on its end
        /// tag.
        /// </summary>
        private void ReadHetOscillator(XmlReader r, ITSFreqTable tbl)
        {
            string name = "";
            bool done = false;
            while (!done)
            {
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        name = r.Name;
                        switch (name)
                        {
                            case "LOFreq":
                                tbl.HetOscLOFreq = GetDoubleValueFromXML(r);
                                break;
                            case "SrcFreq":
                                tbl.HetOscSrcFreq = GetDoubleValueFromXML(r);
                                break;
                            case "Het1Enable":
                                tbl.EnableHet1Oscillator = GetBooleanValueFromXML(r);
                                break;
                            case "Het2Enable":
                                tbl.EnableHet2Oscillator = GetBooleanValueFromXML(r);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        done = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the ALC section written by WriteALCRelatedXML and returns on its end tag.
        /// </summary>
        private void ReadALC(XmlReader r, ITSFreqTable tbl)
        {
            string name = "";
            bool done = false;
            while (!done)
            {
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        name = r.Name;
                        switch (name)
                        {
                            case "LowBandEnable":
                                tbl.EnableLowBandALC = GetBooleanValueFromXML(r);
                                break;
                            case "HighBandEnable":
                                tbl.EnableHighBandALC = GetBooleanValueFromXML(r);
                                break;
                            case "Bandwidth1Enable":
                                tbl.EnableALCBandwidth1 = GetBooleanValueFromXML(r);
                                break;
                            case "Bandwidth2Enable":
                                tbl.EnableALCBandwidth2 = GetBooleanValueFromXML(r);
                                break;
                            case "SQMEnable":
                                tbl.EnableSQMALC = GetBooleanValueFromXML(r);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        done = true;
                        break;
                }
            }
        }
        
        private double FreqTableReader(XmlTextReader r, ITSFreqTable tbl)
        {
            double freqValue;
            bool done = false;
            freqValue = Convert.ToDouble(r.GetAttribute("Frequency"));
            string name = "";
            while (!done)
            {
                r.Read();
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        name = r.Name;
                        switch (name)
                        {
                            case "Source":
                                ReadSources(r, tbl);
                                break;
                            case "LO":
                                ReadLO(r, tbl);
                                break;
                            case "HetOscillator":
                                ReadHetOscillator(r, tbl);
                                break;
                            case "ALC":
                                ReadALC(r, tbl);
                                break;
                            case "ShaperGainEnable":
                                tbl.EnableShaperGain = GetBooleanValueFromXML(r);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        done = true;
                        break;
                }
            }

            return freqValue;

        }

        /// <summary>
        /// Writes one entry in the order Source, LO, HetOscillator, ALC, ShaperGainEnable, which
        /// the reader accepts in any order; exceptions are logged and not rethrown, so the calling
        /// loop continues with the next entry.
        /// </summary>
        private void FreqTableWriter(XmlTextWriter w, double freqVal, ITSFreqTable tbl)
        {
            
            try
            {
                w.WriteStartElement(FreqTblRoot);
                w.WriteStartAttribute("Frequency");
                w.WriteValue(freqVal);
                w.WriteEndAttribute();
                WriteSrcRelatedXML(w, tbl);
                WriteLORelatedXML(w, tbl);
                WriteHetOscillatorXML(w, tbl);
                WriteALCRelatedXML(w, tbl);
                WriteXMLElementBoolean("ShaperGainEnable", tbl.EnableShaperGain, w);

                w.WriteEndElement();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error when parsing FreqTable", e);
            }
            
        }

        private void WriteHetOscillatorXML(XmlTextWriter w, ITSFreqTable tbl)
        {
            w.WriteComment("Het Oscillator Related");
            w.WriteStartElement( "HetOscillator");
            WriteXMLElementDouble("LOFreq", tbl.HetOscLOFreq, w);
            WriteXMLElementDouble("SrcFreq", tbl.HetOscSrcFreq, w);
            WriteXMLElementBoolean("Het1Enable", tbl.EnableHet1Oscillator, w);
            WriteXMLElementBoolean("Het2Enable", tbl.EnableHet2Oscillator, w);
            w.WriteEndElement();
        }

        private void WriteALCRelatedXML(XmlTextWriter w, ITSFreqTable tbl)
        {
            w.WriteComment("ALC Related");
            w.WriteStartElement("ALC");
            WriteXMLElementBoolean("LowBandEnable", tbl.EnableLowBandALC, w);
            WriteXMLElementBoolean("HighBandEnable", tbl.EnableHighBandALC, w);
            WriteXMLElementBoolean("Bandwidth1Enable", tbl.EnableALCBandwidth1, w);
            WriteXMLElementBoolean("Bandwidth2Enable", tbl.EnableALCBandwidth2, w);
            WriteXMLElementBoolean("SQMEnable", tbl.EnableSQMALC, w);
            w.WriteEndElement();
        }

        private void WriteLORelatedXML(XmlTextWriter w, ITSFreqTable tbl)
        {
            w.WriteComment("LORelated");
            w.WriteStartElement( "LO");
            WriteXMLElementDouble("OffsetFreq", tbl.LOOffsetFreq, w);
            WriteXMLElementDouble("LowerBoundFreq", tbl.LOLowerBoundFreq, w);
            WriteXMLElementDouble("UpperBoundFreq", tbl.LOUpperBoundFreq, w);
            WriteXMLElementDouble("DDSFreq", tbl.LODDSFreq, w);
            WriteXMLElementInt("LevelDac", (int)tbl.LOLevelDacNumber, w);
            WriteXMLElementInt("PretuneDac", (int)tbl.LOPretuneDacNumber, w);
            WriteXMLElementBoolean("VCOBandEnable", tbl.EnableLOVCOBand, w);
            WriteXMLElementBoolean("HighBandEnable", tbl.EnableLOHighBand, w);
            WriteXMLElementBoolean("SwitchFltrCtrlEnable", tbl.EnableLOSwitchFilterControl, w);
            w.WriteEndElement();
        }

        /// <summary>
        /// Same double lookup as FreqToProgram but with no clamping; an index past either list
        /// throws.
        /// </summary>
        private double GetFrequency(int index)
        {
            return FreqList[FreqIndexList[index]];
        }

        #endregion

        #endregion

        #region FreqTableInterface


        /// <summary>
        /// Parses the whole file into TempFreqList and TempFreqTableList, validates the header
        /// against what was read, and only when every check passes applies CW mode, point count and
        /// start/stop to the channel before sending all tables. Any exception returns false after
        /// logging.
        /// </summary>
        public bool LoadEntireFreqTableFileToHardware(string fileName)
        {
            bool ret = true;
            try
            {
                EnsureCorrectMode();
                // The list is created on first use and emptied on later loads, so entries from an
                // earlier file never mix with this one.
                if (TempFreqList == null)
                {
                    TempFreqList = new List<double>();
                }
                else if (TempFreqList.Count > 0)
                {
                    TempFreqList.Clear();
                }
                if (TempFreqTableList == null)
                {
                    TempFreqTableList = new List<ITSFreqTable>();
                }
                else if (TempFreqTableList.Count > 0)
                {
                    TempFreqTableList.Clear();
                }

                int numOfItems = 0;
                int numPoints = 0;
                bool cwMode = false;

                int numOfItemsInFile = 0;
                using (XmlTextReader r = new XmlTextReader(fileName))
                {
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched.
                    r.XmlResolver = null;
                    ITSFreqTable newTable;
                    double last = 0;
                    double freqValue = 0;

                    // If the root is absent the reader reaches end of file, the loop below reads
                    // nothing, and numPoints stays 0, which the later check rejects.
                    r.ReadToFollowing(EntireFreqTblRoot);

                    string name = "";
                    
                    while (r.Read())
                    {
                        switch (r.NodeType)
                        {
                            
                            case XmlNodeType.Element:
                                name = r.Name;
                                switch (name)
                                {
                                    case "Numpoints":
                                        numPoints = GetIntValueFromXML(r);
                                        break;
                                    case "NumberOfFreqTableItems":
                                        numOfItemsInFile = GetIntValueFromXML(r);
                                        break;
                                    case "CwMode":
                                        cwMode = GetBooleanValueFromXML(r);
                                        break;
                                    // The header values must come before the entries, since the
                                    // count check after each node compares against
                                    // numOfItemsInFile read so far.
                                    case FreqTblRoot:
                                        newTable = new TSFreqTable(this);
                                        last = freqValue;
                                        freqValue = FreqTableReader(r, newTable);
                                        // Only the previous value is compared, so an entry smaller
                                        // than the one before it is placed one slot earlier:
                                        // reading 1, 3, 2 appends 1 and 3, then inserts 2 at
                                        // position 1, giving 1, 2, 3.
                                        if (freqValue < last)
                                        {
                                            TempFreqList.Insert(numOfItems - 1, freqValue);
                                            TempFreqTableList.Insert(numOfItems - 1, newTable);
                                        }
                                        else
                                        {
                                            TempFreqList.Add(freqValue);
                                            TempFreqTableList.Add(newTable);
                                        }
                                        numOfItems++;
                                        break;
                                }
                                break;
                        }

                        // These checks run after every node and do not stop the read; once
                        // triggered, ret stays false and later checks cannot reset it.
                        if (cwMode && numOfItemsInFile > 1)
                        {
                            ret = false;
                            MtELWrapper.WriteErrorToServiceLog("Can only have one freqTable item to program in CwMode");
                            SysCtrl.InformClientOfDisplayMessage("Can only have one freqTable item to program in CwMode", MTEnum.DisplayInfoType.Log);
                        }

                        // Only more entries than declared is caught here; fewer entries than
                        // declared passes this check.
                        if (numOfItems > numOfItemsInFile)
                        {
                            ret = false;
                            MtELWrapper.WriteErrorToServiceLog("NumberOfFreqTableItems does not match");
                            SysCtrl.InformClientOfDisplayMessage("NumberOfFreqTableItems does not match", MTEnum.DisplayInfoType.Log);
                        }
                    }
                   
                }

                if (numPoints <= 0)
                {
                    ret = false;
                    SysCtrl.InformClientOfDisplayMessage("Invalid or Corrupt file read for loading freqtable.", MTEnum.DisplayInfoType.Log);
                }
                // A count equal to the configured maximum is rejected too, not just larger ones.
                if (numPoints >= SysCtrl.Configuration.MaxNumPointAvailable)
                {
                    ret = false;
                    SysCtrl.InformClientOfDisplayMessage("Points exceeded maximum number of points allowed with current setup.", MTEnum.DisplayInfoType.Log);
                }

                if (ret)
                {
                    // CW mode is applied before the point count because the NumPoints setter
                    // writes to the CW or swept count depending on the current CW state.
                    if (cwMode != CwModeIsOn)
                    {
                        CwModeIsOn = cwMode;
                    }
                    
                    if (numPoints != NumPoints)
                    {
                        NumPoints = numPoints;
                    }

                    if (TempFreqList[0] != StartFreq)
                    {
                        StartFreq = TempFreqList[0];
                    }

                    // Start always takes the first entry; stop takes entry numPoints minus 1 only
                    // when sweeping, and a file with fewer entries than numPoints throws here and
                    // ends in the catch with false.
                    if (!cwMode && TempFreqList[numPoints - 1] != StopFreq)
                    {
                        StopFreq = TempFreqList[numPoints - 1];
                    }

                    UseTempFreqList = true;

                    // The new list and range are committed with the sweep released first, then the
                    // hold and the all-table configuration are flagged and acted on by a second
                    // SettingChanges.
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.UpdateFreqList | ActionBitField.Flag.SendUnHoldSweep);
                    ActionClass.SettingChanges();
                    SysCtrl.ForceCommit(MTEnum.ChannelEnum.Active);
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHoldSweep);
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendTBSAllFreqTableConfig);
                    ActionClass.SettingChanges();
                    
                }
               
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in LoadIndividualFreqTable", e);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Queries every table from the DSP and writes each one with its frequency under the
        /// header. A VNASystemException is rethrown to the caller, any other failure is logged and
        /// returns false, and the writer is closed in every case.
        /// </summary>
        public bool SaveEntireFreqTableToFile(string fileName)
        {
            bool ret = true;
            XmlTextWriter w = null;
            try
            {
                // Refuses to query when the system does not allow DSP queries, throwing instead of
                // returning false.
                if (!SysCtrl.QueryDSPAllow)
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DSPQueryAllowFailed, "Cannot Query at this point, in Middle of cal.", "Not allowed.");
                }
            
                w = CreateXMLFile(fileName);


                GenerateEntireFreqTableHeader(w);

                AC_Ham.IDspSystemChannel dspChnl = this.SysCtrl.HamClass.DspSystemChannel;

                // The as cast yields null if the query result is not this list type; the foreach
                // then throws and the general catch returns false.
                List<RalleRa.DspConst.TBS_FREQ_TABLE> tbl =
                    dspChnl.TbsQuery.GetAllFrequencyTable(GetNumberOfFreqTable()) as List<RalleRa.DspConst.TBS_FREQ_TABLE>;

                // One table object is reused for every entry; AssignFreqTable overwrites all the
                // fields the writer emits, so nothing carries over between entries.
                ITSFreqTable t = new TSFreqTable(this);
                int index = 0;
                foreach (RalleRa.DspConst.TBS_FREQ_TABLE item in tbl)
                {
                    AssignFreqTable(item, t);
                    FreqTableWriter(w, GetFrequency(index), t);
                    index++;
                }

                // Closes the root element left open by GenerateEntireFreqTableHeader.
                w.WriteEndElement();
                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNAException.VNASystemException vna)
            {
                ret = false;
                throw vna;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveIndividualFreqTable.", e);
                ret = false;
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                }
            }
            return ret;
        } 

        /// <summary>
        /// Reads the first FrequencyTable of the file into the working FreqTable, moves the sweep
        /// when that frequency is not exactly on the current list, then flags the single-table
        /// configuration. Failures are logged and return false, though FreqTable may already hold
        /// the file's values.
        /// </summary>
        public bool LoadIndividualFreqTableFileToHardware(string fileName)
        {
            bool ret = true;
            try
            {
                EnsureCorrectMode();

                double freqValue;
                using (XmlTextReader r = new XmlTextReader(fileName))
                {
                    r.XmlResolver = null;
                    r.ReadToFollowing(FreqTblRoot);
                    freqValue = FreqTableReader(r, FreqTable);
                }

                // If the nearest list frequency equals the file's value exactly, the sweep is left
                // alone and only the table configuration is sent.
                int index = ActionHelper.FindClosestValue(freqValue, ActionClass.ChannelComponents.CwMode.IsCwOn, false, FreqList, FreqIndexList);
                bool needCommit = false;
                if (GetFrequency(index) != freqValue)
                {
                    double offset;
                    // A small span is added above the frequency when stop must move: 1 for the two
                    // listed models, 10 otherwise.
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.VNA26xD || SysCtrl.ValleNor == MTEnum.ValleNor.VNA26xDB)
                        offset = 1;
                    else offset = 10;

                    needCommit = true;
                    // Below the current stop only start moves; otherwise, for example with value
                    // 5e9 and stop 3e9 on another model, stop becomes 5e9 + 10 before start
                    // becomes 5e9, so start never exceeds stop between the two writes.
                    if (freqValue < StopFreq)
                    {
                        StartFreq = freqValue;
                    }
                    else
                    {
                        StopFreq = freqValue + offset;
                        StartFreq = freqValue;
                    }

                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendUnHoldSweep);
                    ActionClass.SettingChanges();
                    SysCtrl.ForceCommit(MTEnum.ChannelEnum.Active);
                }
                // The hold is restored only when the sweep was released and committed above; the
                // table configuration is flagged in both cases.
                if (needCommit)
                {
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendHoldSweep);
                }
                ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendTBSFreqTableConfig);
                ActionClass.SettingChanges();
                
                

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in LoadIndividualFreqTable", e);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Writes the working FreqTable under the FreqToProgram frequency, which may clamp the
        /// index; nothing is queried from hardware, unlike SaveEntireFreqTableToFile. Failures are
        /// logged and return false, and the writer is always closed.
        /// </summary>
        public bool SaveIndividualFreqTableToFile(string fileName)
        {
            bool ret = true;
            XmlTextWriter w = null;
            try
            {
                w = CreateXMLFile(fileName);
                w.WriteStartElement(IndividualFreqTblRoot);
                // The count is always 1; the individual loader ignores it and reads only the first
                // FrequencyTable.
                WriteXMLElementInt("NumberOfFreqTableItems", 1, w);
                w.WriteComment("Note all units are in MKS.");
                FreqTableWriter(w, FreqToProgram, FreqTable);
                w.WriteEndElement();
                w.WriteEndDocument();
                w.Flush();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveIndividualFreqTable.", e);
                ret = false;
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                }
            }
            return ret;
        }

        #region TS Only Related
        /// <summary>
        /// allowCallToUpdate starts true and nothing in this class changes it, so the event fires
        /// whenever it has subscribers.
        /// </summary>
        public void InformToUpdate()
        {
            if (allowCallToUpdate && UpdateAllFreqTableEvent != null)
            {
                UpdateAllFreqTableEvent.Invoke(this, null);
            }
        }

        public bool InFreqTableControl
        {
            get
            {
                return inFreqTableControlMode;
            }
            // Entering records the current hold, resets the index for CW mode, subscribes the CW
            // handler and requests a hold; leaving unsubscribes and passes back the recorded hold
            // state. A new delegate with the same target and method compares equal, so the -=
            // removes the handler added on entry.
            set
            {
                if (value != inFreqTableControlMode)
                {
                    bool ret = false;
                    if (value)
                    {
                        IsInHold = IsTSChannelOnHold();
                        CheckIndexInCaseOfCwMode();
                        ActionClass.ChannelComponents.CwMode.CwModeEvent += new EventHandler<ThreeParamEventArgs<bool>>(CwMode_CwModeEvent);
                        ret = true;
                    }
                    else
                    {
                        ret = IsInHold;
                        ActionClass.ChannelComponents.CwMode.CwModeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(CwMode_CwModeEvent);
                    }
                    inFreqTableControlMode = value;
                   
                    Parent.PutSystemOnHold(ret);
                }
            }
        }

        public int LastReadIndex
        {
            get
            {
                return lastReadFreqIndex;
            }
            // Internal setter; the value is stored only when it differs, which leaves the result
            // the same as a plain assignment.
            internal set
            {
                if (lastReadFreqIndex != value)
                {
                    lastReadFreqIndex  = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Gate for InformToUpdate, initialised to true.
        /// </summary>
        private bool allowCallToUpdate = true;
        #endregion
        #endregion

    }


}
