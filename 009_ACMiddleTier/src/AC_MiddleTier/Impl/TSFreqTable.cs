/*
 * Holds the settings of one frequency-table entry: on/off switch states, eight source and eight LO
 * PLL register words, 16-bit DAC and divider values, DAC numbers, frequency bounds and offsets,
 * and a collection of per-port parameters. Every public setter except PortRelatedParams writes its
 * field and then calls InformParentUpdateNeeded, which forwards to the parent's InformToUpdate
 * when a parent is attached. The constructor builds the port collection with the same parent
 * before storing Parent, and all other values start at their type defaults. No setter checks
 * ranges, compares old and new values, or relates one value to another.
 */
using System.Xml.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Implements ITSFreqTable as a plain value holder whose only behaviour is telling its owner
    /// that something changed.
    /// </summary>
    internal class TSFreqTable: ITSFreqTable
    {
        /// <summary>
        /// Switch flags start false after construction, so a fresh table has every switch off until
        /// a caller sets it; each has a public Enable property of the same spelling.
        /// </summary>
        private bool enableOUTGT4G;
        private bool enableA1_SEL;
        private bool enableA1_30DB_SEL;
        private bool enableREF_TUNE_SEL0;
        private bool enableB1_30DB_SEL;
        private bool enableB2_B_20DB_L;
        private bool enableB2_B_10DB_L;
        private bool enableB1_B_20DB_L;
        private bool enableB1_B_10DB_L;
        private bool enableB2_SEL;
        private bool enableB1_SEL;
        private bool enableB2_30DB_SEL;
        private bool enableA1B_20DB_L;
        private bool enableA1B_10DB_L;
        private bool enablePLLDAC_SH_RF;
        private bool enablePLLDAC_SH_LO;
        private bool enableREF_TUNE_SEL1;
        private bool enableDIVA_SW1;
        private bool enableDIV1_DIS;
        private bool enableDIVC_EN;
        private bool enableDIVB_SW1;
        private bool enableDIVB_EN;
        private bool enableDIVA_EN;
        private bool enableMEDPWR_EN;
        private bool enableHIPWR_EN;
        private bool enableDBLR_EN;
        private bool enableOUTGT1pt5G;
        /// <summary>
        /// Eight 32-bit register words for the source PLL, stored exactly as given with no masking
        /// or packing; they start at 0.
        /// </summary>
        private uint srcPLLReg0;
        private uint srcPLLReg1;
        private uint srcPLLReg2;
        private uint srcPLLReg3;
        private uint srcPLLReg4;
        private uint srcPLLReg5;
        private uint srcPLLReg6;
        private uint srcPLLReg7;
        /// <summary>
        /// LO counterparts of the source register words, handled the same way and independent of
        /// them.
        /// </summary>
        private uint loPLLReg0;
        private uint loPLLReg1;
        private uint loPLLReg2;
        private uint loPLLReg3;
        private uint loPLLReg4;
        private uint loPLLReg5;
        private uint loPLLReg6;
        private uint loPLLReg7;
        /// <summary>
        /// The type limits these values to 0–65535, so a caller holding an int must cast; in an
        /// unchecked context 70000 would arrive as 70000 − 65536 = 4464 without any error here.
        /// </summary>
        private ushort srcOuputAttenVal;
        private ushort srcPreesterDACVal;
        private ushort loPreesterDACVal;
        private ushort a1IFDACVal;
        private ushort b1IFDACVal;
        private ushort b2IFDACVal;
        private ushort refPretuneDACVal;
        private ushort srcPLDDivVal;
        private ushort loPLDDivVal;
        /// <summary>
        /// These fields back properties with longer names, for example enableAlcBW1 behind
        /// EnableALCBandwidth1, so searching by property name will not find the field.
        /// </summary>
        private bool enableAlcBW1;
        private bool enableAlcBW2;
        private bool enableHet1Osc;
        private bool enableHet2Osc;
        private bool enableHighBandAlc;
        private bool enableLOHighBand;
        private bool enableLOSwitchFilterControl;
        private bool enableLOVCOBand;
        private bool enableLowBandALC;
        private bool enableSqmAlc;
        private bool enableShaperGain;
        private bool enableSrcHighBand;
        private bool enableSrcVCOBand;
        /// <summary>
        /// Frequencies are stored as given; nothing ties a lower bound to its upper bound or an
        /// offset to either, and NaN or negative values are accepted.
        /// </summary>
        private double hetOscLOFreq;
        private double hetOscSrcFreq;
        private double lODdsFreq;
        private double lOLowerBoundFreq;
        private double lOOffsetFreq;
        private double lOUpperBoundFreq;
        private double srcDDSFreq;
        private double srcLwrBoundFreq;
        private double srcOffsetFreq;
        private double srcUpperBoundFreq;
        /// <summary>
        /// DAC numbers are unsigned, so zero is the smallest value that can be stored and negative
        /// input is impossible without a cast.
        /// </summary>
        private uint lOLevelDacNumber;
        private uint lOPretuneDacNumber;
        private uint srcPretuneDacNumber;
        /// <summary>
        /// Created in the constructor; replacing it later through PortRelatedParams sends no update
        /// notice.
        /// </summary>
        private ITSFreqTablePortCollection portRelatedParams;

        /// <summary>
        /// May be null, in which case changes are stored silently and no one is told.
        /// </summary>
        private IITSFreqTableControl parent;
        /// <summary>
        /// Assigning Parent sends no notice and does not pass the new parent to the port
        /// collection, which was built with the constructor's argument.
        /// </summary>
        internal IITSFreqTableControl Parent
        {
            get {return parent;}
            set {parent = value;}
        }
        /// <summary>
        /// Builds the port collection first and then stores Parent; because fields are only written
        /// here and no property setter runs, constructing a table never triggers InformToUpdate.
        /// </summary>
        public TSFreqTable(IITSFreqTableControl parent)
        {
            PortRelatedParams = new TSFreqTablePortCollection(parent);
            Parent = parent;
            
        }

        /// <summary>
        /// Called by each notifying setter after the field write, so a parent that reads the table
        /// inside InformToUpdate already sees the new value. It runs even when the value did not
        /// change, and setting ten properties in a row produces ten separate calls.
        /// </summary>
        private void InformParentUpdateNeeded()
        {
            if (Parent != null)
            {
                Parent.InformToUpdate();
            }
        }


        /// <summary>
        /// Like every property in the groups below, the setter stores the value and then notifies
        /// the parent, with no check that the value actually differs.
        /// </summary>
        public bool EnableOUTGT4G
        {
            get{return enableOUTGT4G; }
            set { enableOUTGT4G = value; InformParentUpdateNeeded();}
        }
        /// <summary>
        /// Property order here does not follow field order, so a flag is easier to find by name
        /// than by position.
        /// </summary>
        public bool EnablePLLDAC_SH_LO
        {
            get { return enablePLLDAC_SH_LO; }
            set { enablePLLDAC_SH_LO = value; InformParentUpdateNeeded(); }
        }
        public bool EnableDBLR_EN
        {
            get { return enableDBLR_EN; }
            set { enableDBLR_EN = value; InformParentUpdateNeeded(); }
        }
        public bool EnableOUTGT1pt5G
        {
            get { return enableOUTGT1pt5G; }
            set { enableOUTGT1pt5G = value; InformParentUpdateNeeded(); }
        }
        public bool EnableHIPWR_EN
        {
            get { return enableHIPWR_EN; }
            set { enableHIPWR_EN = value; InformParentUpdateNeeded(); }
        }
        public bool EnableMEDPWR_EN
        {
            get { return enableMEDPWR_EN; }
            set { enableMEDPWR_EN = value; InformParentUpdateNeeded(); }
        }
        public bool EnableDIVA_EN
        {
            get { return enableDIVA_EN; }
            set { enableDIVA_EN = value; InformParentUpdateNeeded(); }
        }
        public bool EnableDIVB_EN
        {
            get { return enableDIVB_EN; }
            set { enableDIVB_EN = value; InformParentUpdateNeeded(); }
        }
        public bool EnableDIVB_SW1
        {
            get { return enableDIVB_SW1; }
            set { enableDIVB_SW1 = value; InformParentUpdateNeeded(); }
        }
        public bool EnableDIV1_DIS
        {
            get { return enableDIV1_DIS; }
            set { enableDIV1_DIS = value; InformParentUpdateNeeded(); }
        }
        public bool EnableDIVC_EN
        {
            get { return enableDIVC_EN; }
            set { enableDIVC_EN = value; InformParentUpdateNeeded(); }
        }
        public bool EnableDIVA_SW1
        {
            get { return enableDIVA_SW1; }
            set { enableDIVA_SW1 = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// REF_TUNE_SEL1 and REF_TUNE_SEL0 are separate flags; setting one never clears or sets the
        /// other.
        /// </summary>
        public bool EnableREF_TUNE_SEL1
        {
            get { return enableREF_TUNE_SEL1; }
            set { enableREF_TUNE_SEL1 = value; InformParentUpdateNeeded(); }
        }
        public bool EnablePLLDAC_SH_RF
        {
            get { return enablePLLDAC_SH_RF; }
            set { enablePLLDAC_SH_RF = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// Each attenuation flag is independent, so any combination of the 10 dB and 20 dB flags
        /// can be on at the same time; nothing here makes them mutually exclusive.
        /// </summary>
        public bool EnableA1B_10DB_L
        {
            get { return enableA1B_10DB_L; }
            set { enableA1B_10DB_L = value; InformParentUpdateNeeded(); }
        }
        public bool EnableA1B_20DB_L
        {
            get { return enableA1B_20DB_L; }
            set { enableA1B_20DB_L = value; InformParentUpdateNeeded(); }
        }
        public bool EnableB2_30DB_SEL
        {
            get { return enableB2_30DB_SEL; }
            set { enableB2_30DB_SEL = value; InformParentUpdateNeeded(); }
        }
        public bool EnableB1_SEL
        {
            get { return enableB1_SEL; }
            set { enableB1_SEL = value; InformParentUpdateNeeded(); }
        }
        public bool EnableB2_SEL
        {
            get { return enableB2_SEL; }
            set { enableB2_SEL = value; InformParentUpdateNeeded(); }
        }
        public bool EnableB1_B_10DB_L
        {
            get { return enableB1_B_10DB_L; }
            set { enableB1_B_10DB_L = value; InformParentUpdateNeeded(); }
        }
        public bool EnableB1_B_20DB_L
        {
            get { return enableB1_B_20DB_L; }
            set { enableB1_B_20DB_L = value; InformParentUpdateNeeded(); }
        }
        public bool EnableB2_B_10DB_L
        {
            get { return enableB2_B_10DB_L; }
            set { enableB2_B_10DB_L = value; InformParentUpdateNeeded(); }
        }
        public bool EnableB2_B_20DB_L
        {
            get { return enableB2_B_20DB_L; }
            set { enableB2_B_20DB_L = value; InformParentUpdateNeeded(); }
        }
        public bool EnableB1_30DB_SEL
        {
            get { return enableB1_30DB_SEL; }
            set { enableB1_30DB_SEL = value; InformParentUpdateNeeded(); }
        }
        public bool EnableREF_TUNE_SEL0
        {
            get { return enableREF_TUNE_SEL0; }
            set { enableREF_TUNE_SEL0 = value; InformParentUpdateNeeded(); }
        }
        public bool EnableA1_30DB_SEL
        {
            get { return enableA1_30DB_SEL; }
            set { enableA1_30DB_SEL = value; InformParentUpdateNeeded(); }
        }
        public bool EnableA1_SEL
        {
            get { return enableA1_SEL; }
            set { enableA1_SEL = value; InformParentUpdateNeeded(); }
        }
        

        /// <summary>
        /// Register words are written whole; a caller updating several registers triggers one
        /// notification per register, and the parent can see a state where only some of them have
        /// the new value.
        /// </summary>
        public uint SrcPLLReg0
        {
            get { return srcPLLReg0; }
            set { srcPLLReg0 = value; InformParentUpdateNeeded(); }
        }
        public uint SrcPLLReg1
        {
            get { return srcPLLReg1; }
            set { srcPLLReg1 = value; InformParentUpdateNeeded(); }
        }
        public uint SrcPLLReg2
        {
            get { return srcPLLReg2; }
            set { srcPLLReg2 = value; InformParentUpdateNeeded(); }
        }
        public uint SrcPLLReg3
        {
            get { return srcPLLReg3; }
            set { srcPLLReg3 = value; InformParentUpdateNeeded(); }
        }
        public uint SrcPLLReg4
        {
            get { return srcPLLReg4; }
            set { srcPLLReg4 = value; InformParentUpdateNeeded(); }
        }
        public uint SrcPLLReg5
        {
            get { return srcPLLReg5; }
            set { srcPLLReg5 = value; InformParentUpdateNeeded(); }
        }
        public uint SrcPLLReg6
        {
            get { return srcPLLReg6; }
            set { srcPLLReg6 = value; InformParentUpdateNeeded(); }
        }
        public uint SrcPLLReg7
        {
            get { return srcPLLReg7; }
            set { srcPLLReg7 = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// Same pattern as the source registers; changing an LO word never touches the matching
        /// source word.
        /// </summary>
        public uint LOPLLReg0
        {
            get { return loPLLReg0; }
            set { loPLLReg0 = value; InformParentUpdateNeeded(); }
        }
        public uint LOPLLReg1
        {
            get { return loPLLReg1; }
            set { loPLLReg1 = value; InformParentUpdateNeeded(); }
        }
        public uint LOPLLReg2
        {
            get { return loPLLReg2; }
            set { loPLLReg2 = value; InformParentUpdateNeeded(); }
        }
        public uint LOPLLReg3
        {
            get { return loPLLReg3; }
            set { loPLLReg3 = value; InformParentUpdateNeeded(); }
        }
        public uint LOPLLReg4
        {
            get { return loPLLReg4; }
            set { loPLLReg4 = value; InformParentUpdateNeeded(); }
        }
        public uint LOPLLReg5
        {
            get { return loPLLReg5; }
            set { loPLLReg5 = value; InformParentUpdateNeeded(); }
        }
        public uint LOPLLReg6
        {
            get { return loPLLReg6; }
            set { loPLLReg6 = value; InformParentUpdateNeeded(); }
        }
        public uint LOPLLReg7
        {
            get { return loPLLReg7; }
            set { loPLLReg7 = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// The property keeps the field's spelling, so code that binds by name must use
        /// SrcOuputAttenVal as written.
        /// </summary>
        public ushort SrcOuputAttenVal
        {
            get { return srcOuputAttenVal; }
            set { srcOuputAttenVal = value; InformParentUpdateNeeded(); }
        }
        public ushort SrcPreesterDACVal
        {
            get { return srcPreesterDACVal; }
            set { srcPreesterDACVal = value; InformParentUpdateNeeded(); }
        }
        public ushort LOPreesterDACVal
        {
            get { return loPreesterDACVal; }
            set { loPreesterDACVal = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// The three IF DAC values for A1, B1 and B2 are stored and notified separately.
        /// </summary>
        public ushort A1IFDACVal
        {
            get { return a1IFDACVal; }
            set { a1IFDACVal = value; InformParentUpdateNeeded(); }
        }
        public ushort B1IFDACVal
        {
            get { return b1IFDACVal; }
            set { b1IFDACVal = value; InformParentUpdateNeeded(); }
        }
        public ushort B2IFDACVal
        {
            get { return b2IFDACVal; }
            set { b2IFDACVal = value; InformParentUpdateNeeded(); }
        }
        public ushort RefPretuneDACVal
        {
            get { return refPretuneDACVal; }
            set { refPretuneDACVal = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// A divider value of zero is accepted and stored; any check on it has to happen where the
        /// value is used.
        /// </summary>
        public ushort SrcPLDDivVal
        {
            get { return srcPLDDivVal; }
            set { srcPLDDivVal = value; InformParentUpdateNeeded(); }
        }
        public ushort LOPLDDivVal
        {
            get { return loPLDDivVal; }
            set { loPLDDivVal = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// Names the setting EnableALCBandwidth1 while storing it in enableAlcBW1.
        /// </summary>
        public bool EnableALCBandwidth1
        {
            get { return enableAlcBW1; }
            set { enableAlcBW1 = value; InformParentUpdateNeeded(); }
        }
        public bool EnableALCBandwidth2
        {
            get { return enableAlcBW2; }
            set { enableAlcBW2 = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// The two oscillator flags are independent; both, one or neither may be on.
        /// </summary>
        public bool EnableHet1Oscillator
        {
            get { return enableHet1Osc; }
            set { enableHet1Osc = value; InformParentUpdateNeeded(); }
        }
        public bool EnableHet2Oscillator
        {
            get { return enableHet2Osc; }
            set { enableHet2Osc = value; InformParentUpdateNeeded(); }
        }
        public bool EnableHighBandALC
        {
            get { return enableHighBandAlc; }
            set { enableHighBandAlc = value; InformParentUpdateNeeded(); }
        }
        public bool EnableLOHighBand
        {
            get { return enableLOHighBand; }
            set { enableLOHighBand = value; InformParentUpdateNeeded(); }
        }
        public bool EnableLOSwitchFilterControl
        {
            get { return enableLOSwitchFilterControl; }
            set { enableLOSwitchFilterControl = value; InformParentUpdateNeeded(); }
        }
        public bool EnableLOVCOBand
        {
            get { return enableLOVCOBand; }
            set { enableLOVCOBand = value; InformParentUpdateNeeded(); }
        }
        public bool EnableLowBandALC
        {
            get { return enableLowBandALC; }
            set { enableLowBandALC = value; InformParentUpdateNeeded(); }
        }
        public bool EnableSQMALC
        {
            get { return enableSqmAlc; }
            set { enableSqmAlc = value; InformParentUpdateNeeded(); }
        }
        public bool EnableShaperGain
        {
            get { return enableShaperGain; }
            set { enableShaperGain = value; InformParentUpdateNeeded(); }
        }
        public bool EnableSrcHighBand
        {
            get { return enableSrcHighBand; }
            set { enableSrcHighBand = value; InformParentUpdateNeeded(); }
        }
        public bool EnableSrcVCOBand
        {
            get { return enableSrcVCOBand; }
            set { enableSrcVCOBand = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// Stored as given with no link to HetOscSrcFreq or to the DDS frequencies.
        /// </summary>
        public double HetOscLOFreq
        {
            get { return hetOscLOFreq; }
            set { hetOscLOFreq = value; InformParentUpdateNeeded(); }
        }
        public double HetOscSrcFreq
        {
            get { return hetOscSrcFreq; }
            set { hetOscSrcFreq = value; InformParentUpdateNeeded(); }
        }
        public double LODDSFreq
        {
            get { return lODdsFreq; }
            set { lODdsFreq = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// Unlike the ushort DAC values above, DAC numbers are uint, so they can exceed 65535.
        /// </summary>
        public uint LOLevelDacNumber
        {
            get { return lOLevelDacNumber; }
            set { lOLevelDacNumber = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// Setting LOLowerBoundFreq and then LOUpperBoundFreq sends two notices, and between them
        /// the parent can see a new lower bound with the old upper bound, for example lower 2.0
        /// with upper still 1.5.
        /// </summary>
        public double LOLowerBoundFreq
        {
            get { return lOLowerBoundFreq; }
            set { lOLowerBoundFreq = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// The offset is stored apart from the bounds and is not applied to them here.
        /// </summary>
        public double LOOffsetFreq
        {
            get { return lOOffsetFreq; }
            set { lOOffsetFreq = value; InformParentUpdateNeeded(); }
        }
        public uint LOPretuneDacNumber
        {
            get { return lOPretuneDacNumber; }
            set { lOPretuneDacNumber = value; InformParentUpdateNeeded(); }
        }
        public double LOUpperBoundFreq
        {
            get { return lOUpperBoundFreq; }
            set { lOUpperBoundFreq = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// The only public setter that does not notify the parent; null is accepted, so readers of
        /// the collection cannot assume it is present after a replacement.
        /// </summary>
        public ITSFreqTablePortCollection PortRelatedParams
        {
            get { return portRelatedParams; }
            set { portRelatedParams = value; }
        }
        /// <summary>
        /// Source DDS frequency, stored as given and notified like the LO one.
        /// </summary>
        public double SrcDDSFreq
        {
            get { return srcDDSFreq; }
            set { srcDDSFreq = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// Backed by srcLwrBoundFreq; like the LO bounds, nothing keeps it at or below
        /// SrcUpperBoundFreq.
        /// </summary>
        public double SrcLowerBoundFreq
        {
            get { return srcLwrBoundFreq; }
            set { srcLwrBoundFreq = value; InformParentUpdateNeeded(); }
        }
        public double SrcOffsetFreq
        {
            get { return srcOffsetFreq; }
            set { srcOffsetFreq = value; InformParentUpdateNeeded(); }
        }
        /// <summary>
        /// Follows the same store-then-notify pattern as LOPretuneDacNumber.
        /// </summary>
        public uint SrcPretuneDacNumber
        {
            get { return srcPretuneDacNumber; }
            set { srcPretuneDacNumber = value; InformParentUpdateNeeded(); ;}
        }
        /// <summary>
        /// Last of the notifying setters; a caller setting both source bounds should expect two
        /// notices, one per bound.
        /// </summary>
        public double SrcUpperBoundFreq
        {
            get { return srcUpperBoundFreq; }
            set { srcUpperBoundFreq = value; InformParentUpdateNeeded(); }
        }
    }
}
