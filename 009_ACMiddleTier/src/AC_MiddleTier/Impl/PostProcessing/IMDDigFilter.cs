using System;
using System.Runtime.InteropServices;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// These declarations are the only managed entry points to the native intermodulation routines;
    /// each uses Cdecl, so the signatures must match the native exports exactly or the stack is
    /// corrupted on return.
    /// </summary>
    public class IMDDigFilter
    {
        /// <summary>
        /// Calculates the fundamental and 3rd order IB powers for up to 3 src tones 
        /// Use DecimatedDFTFreq to determine whether to perform nyquist or decimation
        /// The DFT size will be divided by the DFT Decimation factor in order to optimize filter performance
        /// for a fixed ifbw.
        /// </summary>
        [DllImport("MTH.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe bool GetIMDPowerIFBW(Int32 DFT_Size, double Fs,
						 double DecimatedDFTFreq,
						 double IFFreq, double Fc, double DeltaFreq,
						 [MarshalAs(UnmanagedType.LPArray)] double[] SrcPowers,
						 [MarshalAs(UnmanagedType.LPArray)] double[] SrcInitialPhases,
						 [MarshalAs(UnmanagedType.LPArray)] double[] DUT_Coefficients,
						 Int32 sizeFrArray, double* FrArray,
						 Int32 AllRequestedIdxTonesArrayLength, Int32* AllRequestedIdxTonesArray,
						 double* FrPowerArray, Int32 NumberSamples, Int32 NumberChunks,
						 float* DFT_DUT_OutputSignal,
						 double* DUT_IMPowerValues, bool bRegenerateFilters,
						 Int32 AnalysisAccuracyType, Int32* NumberEffectiveChunks, Int64 MainToneIFBW,
						 Int64 ProductToneIFBW, bool LogResults);

        /// <summary>
        /// Obsolete, replaced by GetIMDPowerIFBW, which also allows for calculating powers by specifying filter IFBWs
        /// </summary>
        [DllImport("MTH.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe bool GetIMDPowerDFTFixed(Int32 DFT_Size, double Fs,
						     double DecimatedDFTFreq,
						     double IFFreq, double Fc, double DeltaFreq,
						     [MarshalAs(UnmanagedType.LPArray)] double[] SrcPowers,
						     [MarshalAs(UnmanagedType.LPArray)] double[] SrcInitialPhases,
						     [MarshalAs(UnmanagedType.LPArray)] double[] DUT_Coefficients,
						     Int32 sizeFrArray, double* FrArray,
						     Int32 AllRequestedIdxTonesArrayLength, Int32* AllRequestedIdxTonesArray,
						     double* FrPowerArray, Int32 NumberSamples,
						     Int32 NumberChunks, float* DFT_DUT_OutputSignal,
						     double* DUT_IMPowerValues, bool bRegenerateFilters,
						     Int32 AnalysisAccuracyType,
						     Int32* NumberEffectiveChunks, Int64 AnalysisMainToneIFBW, Int64 AnalysisProductToneIFBW, bool LogResults);

        /// <summary>
        /// Obsolete, replaced by GetIMDPowerIFBW, which also allows for calculating powers by specifying filter IFBWs
        /// </summary>
        [DllImport("MTH.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe bool GetIMDPowerFixed(Int32 DFT_Size, double Fs,
					      double DecimatedDFTFreq,
					      double IFFreq, double Fc, double DeltaFreq,
					      [MarshalAs(UnmanagedType.LPArray)] double[] SrcPowers,
					      [MarshalAs(UnmanagedType.LPArray)] double[] SrcInitialPhases,
					      [MarshalAs(UnmanagedType.LPArray)] double[] DUT_Coefficients,
					      Int32 sizeFrArray, double* FrArray,
					      Int32 AllRequestedIdxTonesArrayLength, Int32* AllRequestedIdxTonesArray,
					      double* FrPowerArray, Int32 NumberSamples,
					      Int32 NumberChunks, float* DFT_DUT_OutputSignal, double* DUT_IMPowerValues,
					      bool bRegenerateFilters,
					      Int32 AnalysisAccuracyType,
					      Int32* NumberEffectiveChunks, Int64 AnalysisIFBW, bool LogResults);


        /// <summary>
        /// Obsolete, replaced by GetIMDPowerIFBW, which also allows for calculating powers by specifying filter IFBWs
        /// Supported for nyquist and decimation IFBW only.
        /// </summary>
        [DllImport("MTH.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe bool GetIMDPower(Int32 DFT_Size, double Fs,
                     double DecimatedDFTFreq,
                     double IFFreq, double Fc, double DeltaFreq,
                     [MarshalAs(UnmanagedType.LPArray)] double[] SrcPowers,
                     [MarshalAs(UnmanagedType.LPArray)] double[] SrcInitialPhases,
                     [MarshalAs(UnmanagedType.LPArray)] double[] DUT_Coefficients,
                     Int32 sizeFrArray, [MarshalAs(UnmanagedType.LPArray)] double[] FrArray,
                     Int32 AllRequestedIdxTonesArrayLength, [MarshalAs(UnmanagedType.LPArray)] Int32[] AllRequestedIdxTonesArray,
                     [MarshalAs(UnmanagedType.LPArray)] double[] FrPowerArray, Int32 NumberSamples,
                     Int32 NumberChunks, [MarshalAs(UnmanagedType.LPArray)] float[] DFT_DUT_OutputSignal,
                     [MarshalAs(UnmanagedType.LPArray)] double[] DUT_IMPowerValues, bool bRegenerateFilters,
                     Int32 AnalysisAccuracyType,
                     Int32* NumberEffectiveChunks, Int64 AnalysisIFBW, bool LogResults);

        /// <summary>
        /// Determines the sampling frequency of a capture for a cosine source.
        /// </summary>
        [DllImport("MTH.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe double GetSamplingFrequency(double Fo, float* SrcTimeSamples, int NumberSamples);
    }
}
