// Resources of the main program. The pictures and the icon it shows are not in the tree, so each
// property gives a blank placeholder of a plain size: a new transparent 100 x 100 bitmap on each
// read (as a resource manager hands out a new object), and a blank 16 x 16 icon.
namespace SolriFen.Properties {
    using System.Drawing;
    using System.IO;
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        internal Resources() {
        }
        
        private static Bitmap Blank() {
            return new Bitmap(100, 100);
        }
        
        /// <summary>
        /// The window icon: a blank 16 x 16, 32-bit icon built as .ico data.
        /// </summary>
        internal static Icon Icon_Final_c {
            get {
                const int size = 16;
                int image = 40 + size * size * 4 + size * 4;
                MemoryStream ico = new MemoryStream();
                BinaryWriter w = new BinaryWriter(ico);
                w.Write((short)0); w.Write((short)1); w.Write((short)1);
                w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
                w.Write((short)1); w.Write((short)32); w.Write(image); w.Write(6 + 16);
                w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
                w.Write(0); w.Write(size * size * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                w.Write(new byte[size * size * 4 + size * 4]);
                w.Flush();
                ico.Position = 0;
                return new Icon(ico);
            }
        }
        
        internal static Bitmap C2R1R2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap C2R2R1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap CaculatorDisabled {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_bb_ext_ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_bb_ext_int1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_bb_ext_int2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_bb_ext_int3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_bb_ext_int4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_bb_int1_int3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_bb_int1_int4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_bb_int2_int3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_bb_int2_int4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_ext_int1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_ext_int2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_ext_int3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_ext_int4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_int1_int3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_int1_int4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_int2_int3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_dual_int2_int4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_ext_ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_single_bb_ext_int1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_single_bb_ext_int2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_single_bb_ext_int3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_single_bb_ext_int4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_single_ext_int1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_single_ext_int2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_single_ext_int3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_4p_single_ext_int4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_Condor_dualsrc_ExtAM_S2Left {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_Condor_dualsrc_ExtAM_S2Right {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_Condor_dualsrc_S1AM_S2Left {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_Condor_dualsrc_S1AM_S2Right {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_Condor_singlesrc_ExtAM_S1Left {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_Condor_singlesrc_ExtAM_S1Right {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_dualsrc_Ext_Ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_dualsrc_S1P1_Ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_dualsrc_S1P1_S2P1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_dualsrc_S1P1_S2P2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_dualsrc_S2P1_Ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_dualsrc_S2P2_Ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_singlesrc_Ext_Ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_singlesrc_S1P1_Ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap IMD_singlesrc_S1P2_Ext {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap Inductance {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap LC_Example {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap LIGHTON {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap MixerA {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap MixerB {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap NoiseFigure_NoiseCal {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap NoiseFigure_NoiseCalVNAB1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap OneDiff2Port {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap OneDiff2PortRevTMS {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap OptionInstalledIcon {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap OptionUninstalledIcon {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R1C1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R1C2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R1C3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R1C4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R2C1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R2C1C2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R2C2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R2C2C1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R2C3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R2C4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R2C5 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R3C1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R3C2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R3C3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R3C4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R4C1 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R4C2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R4C3 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R4C4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap R5C2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap SpectViewMenu {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap SpectViewMenu7 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap SpectrumView8 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap SpectrumView_Animation {
            get {
                return Blank();
            }
        }
        
        /// <summary>
        /// The splash picture that the power-up self test and progress windows size themselves to:
        /// blank, at the power-up self test's design size (its progress bar stands at y = 248).
        /// </summary>
        internal static Bitmap SplashScreen_small_edit8 {
            get {
                return new Bitmap(516, 344);
            }
        }
        
        internal static Bitmap SweptFc4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap SweptFcMenu {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap SweptFcMenu4 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap TFRTwoPorts {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap TwoPortEO {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap capacitance {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap deembedNetwork {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap delayWidthRef {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap embedNetwork {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap fourPortAutocalPic {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap fourPortCalLRLThruPicVerySmall {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap fourPortCalThruPic {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap loadModel {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap networkExtractionGeneralizedBImage {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionThru2P {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionThru3P {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionThru4P_2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionThru4P_2P {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeA_n {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeB {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeB_n {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeB_nUFX {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeC_n {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeD_n {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeD_nUFX {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeE_n {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeF_n {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeF_nUFX {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeG_n {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap ntwkExtractionTypeG_nUFX {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap oneDiff2Singletons54Rev_New {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap oneDiff2Singletons54_New {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap oneDiffOneSingleton54 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap oneDiffOneSingleton54Rev_New {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap oneDiffOneSingleton54_New {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap pin2 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap resistive {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap singlaEnded2Port_New {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap swept_delta_animation {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap swept_delta_image {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap swept_fc_animation {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap swept_fc_image {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap swept_power_animation {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap swept_power_image {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap tLine {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap threePortCalCoaxialLRLSingleton {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap threePortCalTRLSingleton {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap twoDiff54 {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap twoDiff54Rev_New {
            get {
                return Blank();
            }
        }
        
        internal static Bitmap twoDiff54_New {
            get {
                return Blank();
            }
        }
    }
}
