/*
 * Part of HardwareConfigurationuW, a subclass of Mobius_USB_Interface.HardwareConfiguration. It
 * defines the per-band and per-point setting structures that subclass works with, plus its Dispose
 * override. COMPUTE_SETTING_STRUCT describes one sweep point. It holds a point number, a hardware
 * delay, five synthesizer settings (two sources, each forward and reverse, plus the LO) and the IF
 * chain settings. SYNTH_SETTING_STRUCT is laid out byte-packed in declaration order because it is
 * copied into the device byte array.
 */
using System;
using AC_MiddleTierPublic;

namespace Mobius_USB_Interface_AXIe
{
    public partial class HardwareConfigurationuW : Mobius_USB_Interface.HardwareConfiguration
    {
        #region Structures

        /// <summary>
        /// Band Information Structure
        /// </summary>
        public struct BAND_INFO_STRUCT
        {
            public Int32 BandNumber;
            public UInt64 BandStop;
            public UInt16 LOLevelDAC;
            public UInt16 P1uWBits;
            public UInt16 P2uWBits;
            public UInt16 P1LevelDAC;
            public UInt16 P2LevelDAC;
            public UInt16 P1AmpDAC;
            public UInt16 P2AmpDAC;
            public double Filt1A_VpGHz;
            public double Filt1A_VOffset;
            public double Filt1B_VpGHz;
            public double Filt1B_VOffset;
            public double Filt2A_VpGHz;
            public double Filt2A_VOffset;
            public double Filt2B_VpGHz;
            public double Filt2B_VOffset;
            public Int32 RFMultiplier;
            public Int32 LOMultiplier;
            public UInt16 BandDelay;
            public UInt16 PointDelay;

            /// <summary>
            /// Each parameter is copied into the field of the same name. Many parameters share a
            /// type (UInt16, double), so swapping two arguments still compiles but stores values in
            /// the wrong fields.
            /// </summary>
            public BAND_INFO_STRUCT(Int32 BandNumber, UInt64 BandStop, UInt16 LOLevelDAC, UInt16 P1uWBits
            , UInt16 P2uWBits, UInt16 P1LevelDAC, UInt16 P2LevelDAC
            , UInt16 P1AmpDAC, UInt16 P2AmpDAC, double Filt1A_VpGHz, double Filt1A_VOffset
            , double Filt1B_VpGHz, double Filt1B_VOffset, double Filt2A_VpGHz
            , double Filt2A_VOffset, double Filt2B_VpGHz, double Filt2B_VOffset
            , Int32 RFMultiplier, Int32 LOMultiplier, UInt16 BandDelay, UInt16 PointDelay)
            {
                this.BandNumber = BandNumber;
                this.BandStop = BandStop;
                this.LOLevelDAC = LOLevelDAC;
                this.P1uWBits = P1uWBits;
                this.P2uWBits = P2uWBits;
                this.P1LevelDAC = P1LevelDAC;
                this.P2LevelDAC = P2LevelDAC;
                this.P1AmpDAC = P1AmpDAC;
                this.P2AmpDAC = P2AmpDAC;
                this.Filt1A_VpGHz = Filt1A_VpGHz;
                this.Filt1A_VOffset = Filt1A_VOffset;
                this.Filt1B_VpGHz = Filt1B_VpGHz;
                this.Filt1B_VOffset = Filt1B_VOffset;
                this.Filt2A_VpGHz = Filt2A_VpGHz;
                this.Filt2A_VOffset = Filt2A_VOffset;
                this.Filt2B_VpGHz = Filt2B_VpGHz;
                this.Filt2B_VOffset = Filt2B_VOffset;
                this.RFMultiplier = RFMultiplier;
                this.LOMultiplier = LOMultiplier;
                this.BandDelay = BandDelay;
                this.PointDelay = PointDelay;
            }
        }

        /// <summary>
        /// Pairs a frequency with the DAC value used at that frequency.
        /// </summary>
        public struct TeatheredLODACValuesStruct
        {
            public double Frequency;
            public Int32 DACValue;

            public TeatheredLODACValuesStruct(double Frequency, Int32 DACValue)
            {
                this.Frequency = Frequency;
                this.DACValue = DACValue;
            }
        }

        /// <summary>
        /// Because it is a struct, assigning it copies the value. Setting Freq through a field of
        /// SRC_LO_FREQ_DOUBLE_PRECISION changes the stored value, but setting it on a local copy
        /// does not.
        /// </summary>
        struct SYNTH_FREQUENCY_STRUCT_PRECISION
        {
            private double _freq;
            public double Freq
            {
                get { return _freq; }
                set { _freq = value; }
            }
        }

        class SRC_LO_FREQ_DOUBLE_PRECISION
        {
            public SYNTH_FREQUENCY_STRUCT_PRECISION Synth_Src1_Frwd_DoublePrecision;
            public SYNTH_FREQUENCY_STRUCT_PRECISION Synth_Src1_Rvrs_DoublePrecision;
            public SYNTH_FREQUENCY_STRUCT_PRECISION Synth_Src2_Frwd_DoublePrecision;
            public SYNTH_FREQUENCY_STRUCT_PRECISION Synth_Src2_Rvrs_DoublePrecision;
            public SYNTH_FREQUENCY_STRUCT_PRECISION Synth_LO_DoublePrecision;

            /// <summary>
            /// Every field starts with Freq at 0.0.
            /// </summary>
            public SRC_LO_FREQ_DOUBLE_PRECISION()
            {
                Synth_Src1_Frwd_DoublePrecision = new SYNTH_FREQUENCY_STRUCT_PRECISION();
                Synth_Src1_Rvrs_DoublePrecision = new SYNTH_FREQUENCY_STRUCT_PRECISION();
                Synth_Src2_Frwd_DoublePrecision = new SYNTH_FREQUENCY_STRUCT_PRECISION();
                Synth_Src2_Rvrs_DoublePrecision = new SYNTH_FREQUENCY_STRUCT_PRECISION();
                Synth_LO_DoublePrecision = new SYNTH_FREQUENCY_STRUCT_PRECISION();
            }
        }

        //Structure that describes what gets put into the byte array that gets sent to the device
        public struct COMPUTE_SETTING_STRUCT
        {
            /// <summary>
            /// Fields of this struct are not marked Pack = 1, so unlike SYNTH_SETTING_STRUCT the
            /// runtime may pad between them.
            /// </summary>
            public UInt32 PointNum;
            public UInt16 HWPointDelay;
            public UInt16 Reserved2;
            /// <summary>
            /// Forward and reverse settings are kept separately for each of the two sources; the LO
            /// has a single setting.
            /// </summary>
            public SYNTH_SETTING_STRUCT Synth_Src1_Frwd;
            public SYNTH_SETTING_STRUCT Synth_Src1_Rvrs;
            public SYNTH_SETTING_STRUCT Synth_Src2_Frwd;
            public SYNTH_SETTING_STRUCT Synth_Src2_Rvrs;
            public SYNTH_SETTING_STRUCT Synth_LO;
            public IF_SETTING_STRUCT IF_Chain;
        }

        public enum DDSCLOCK : int
        {
            _900 = 0,
            _1000 = 1,
            Unassigned = 2
        }

        //Structure that describes the source settings for one source
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct SYNTH_SETTING_STRUCT
        {
            /// <summary>
            /// With Pack = 1 the fields sit back to back. freq takes bytes 0–7, Pwr 8–9, the two
            /// switch bytes 10–11, AlcDac 12–13 and DDS_FTW 16–23. The whole struct is 44 bytes,
            /// and adding, removing or reordering a field changes every later offset.
            /// </summary>
            public UInt64               freq;
            public Int16                Pwr;
            public byte                 Clock_Div8_SW;      //0-10 & 11-20 section, 1 (closes high-pass divide by 8 switch), 0 (not closed)
            public byte                 CLock_DDS_SW;       //0-20 & 21-40 section, 1 (closes DDS clock  switch), 0 (not closed)
            public UInt16               AlcDac;
            public byte                 SC_BAND_NUM;
            public byte                 ALC_Mode;
            public UInt64               DDS_FTW;
            public byte                 PLL_Ref;
            public byte                 PLL2_PLL1_Loop_Gain;
            public byte                 BandDly;
            /// <summary>
            /// Occupies byte 27, so SC_SW starts at byte 28; removing it moves every later field
            /// one byte earlier.
            /// </summary>
            public byte                 Dummy1;
            public UInt32               SC_SW;
            public UInt16               uWBits;
            public UInt16               LevelDAC;
            public UInt16               AMP_DAC;
            public UInt16               Filt_A_DAC;
            public UInt16               Filt_B_DAC;
            public UInt16               TetheredLOPowerDAC;
        };

        /// <summary>
        /// Each member is a single bit, so members combine with |; for example, uW_MODULE_EN |
        /// SAMPLER_EN is 2 + 128 = 130. The ushort base matches the UInt16 uWBits fields.
        /// </summary>
        [FlagsAttribute]
        enum uwBitsValues : ushort
        {
            uW_LB_SEL = 1,
            uW_MODULE_EN = 2,
            uW8_11 = 4,
            X1_uW = 8,
            X2_uW = 16,
            X4_uW = 32,
            SAMP_N = 64,
            SAMPLER_EN = 128,
            OPENLOOP = 256,
        }

        #endregion

        #region Methods

        /// <summary>
        /// Disposes of the memory held by an instance of this class
        /// </summary>
        public override void Dispose()
        {
            // Drops the references to the data buffer and the AXIe frequency list so they can be
            // collected; nothing else is released here.
            DataBuffer = null;
            _FrequencyListAXIe = null;
        }

        #endregion

    }
}
