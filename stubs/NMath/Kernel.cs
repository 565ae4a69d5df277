// Stand-in for outside code: the part of the CenterSpace NMath kernel (and of Intel MKL's DFTI/VSL
// and PARDISO interfaces) that 036's files refer to and no file holds. Managed code does the work;
// nothing here calls a native library.
using System;
using CenterSpace.NMath.Core;

namespace CenterSpace.NMath.Kernel
{
  public interface INMathKernel { }
  public interface IBlasLikeKernel { }
  public interface ICorrelationKernel { }
  public interface IConvolutionKernel { }
  public interface IFFTKernel<P> { }

  public interface IFFTKernelInstantiator
  {
    IFFTKernel<double> CreateDoubleKernel();
    IFFTKernel<DoubleComplex> CreateDoubleComplexKernel();
    IFFTKernel<float> CreateFloatKernel();
    IFFTKernel<FloatComplex> CreateFloatComplexKernel();
  }

  public enum FFTPrecision { Float, Double }
  public enum FFTDomain { Real, Complex }

  /// <summary>What an FFT kernel reports about the transform it runs.</summary>
  public interface IFFTManager
  {
    int Dimension { get; }
    int Length { get; }
    FFTPrecision Precision { get; }
    FFTDomain Domain { get; }
  }

  public class FFTKernelException : NMathException
  {
    public FFTKernelException(string message, int status, int dimension, int length, FFTPrecision precision, FFTDomain domain)
      : base(String.Format("{0} status {1}, dimension {2}, length {3}, {4} {5}", message, status, dimension, length, precision, domain)) { }
  }

  /// <summary>A transform descriptor: the settings DftiSetValue stores.</summary>
  public struct DFTI_DESCRIPTOR
  {
    public int Placement, NumberOfTransforms, InputDistance, PackedFormat, Committed;
  }

  public enum DFTI_CONFIG_PARAM { DFTI_PLACEMENT, DFTI_NUMBER_OF_TRANSFORMS, DFTI_INPUT_DISTANCE, DFTI_PACKED_FORMAT }

  public static class DftiConstants
  {
    public const int DFTI_NO_ERROR = 0, DFTI_MEMORY_ERROR = 1, DFTI_INVALID_CONFIGURATION = 2;
    public const int DFTI_INPLACE = 43, DFTI_NOT_INPLACE = 44, DFTI_CCS_FORMAT = 54, DFTI_PACK_FORMAT = 55;
  }

  public static class Const1
  {
    public const int VSL_STATUS_OK = 0;
  }

  /// <summary>Managed stand-ins of the native DFTI/VSL/MKL entry points that 036 calls.</summary>
  public static unsafe class Module1
  {
    public static int DftiSetValue(DFTI_DESCRIPTOR* desc, DFTI_CONFIG_PARAM param, int value)
    {
      if (desc == null) return DftiConstants.DFTI_INVALID_CONFIGURATION;
      switch (param)
      {
        case DFTI_CONFIG_PARAM.DFTI_PLACEMENT: desc->Placement = value; break;
        case DFTI_CONFIG_PARAM.DFTI_NUMBER_OF_TRANSFORMS: desc->NumberOfTransforms = value; break;
        case DFTI_CONFIG_PARAM.DFTI_INPUT_DISTANCE: desc->InputDistance = value; break;
        case DFTI_CONFIG_PARAM.DFTI_PACKED_FORMAT: desc->PackedFormat = value; break;
      }
      desc->Committed = 0;
      return DftiConstants.DFTI_NO_ERROR;
    }

    public static int DftiCommitDescriptor(DFTI_DESCRIPTOR* desc)
    {
      if (desc == null) return DftiConstants.DFTI_INVALID_CONFIGURATION;
      desc->Committed = 1;
      return DftiConstants.DFTI_NO_ERROR;
    }

    /// <summary>Nonzero when status belongs to the error class.</summary>
    public static int DftiErrorClass(int status, int errorClass)
    {
      return status == errorClass ? 1 : 0;
    }

    /// <summary>The managed kernel keeps no buffers between calls.</summary>
    public static void MKL_FreeBuffers() { }

    /// <summary>The managed convolution always computes in double precision.</summary>
    public static int vslConvSetInternalPrecision(void* task, int precision)
    {
      return Const1.VSL_STATUS_OK;
    }
  }

  public unsafe partial class MklPardisoSolver
  {
    public MklPardisoSolver(int msgLevel, int matrixType)
    {
      Msglvl = msgLevel; mtype_ = matrixType; maxfct_ = 1; mnum_ = 1;
      Iparm = new int[iparmSize];
      Pt = new void*[64];
    }

    /// <summary>The managed stand-in holds no native memory.</summary>
    void ReleaseNativeMemory()
    {
      for (int i = 0; Pt != null && i < Pt.Length; i++) Pt[i] = null;
    }
  }
}

namespace CenterSpace.NMath.Matrix
{
  public interface IMklPardisoSolverKernel
  {
    IMklPardisoSolverKernel GetInstance(int msgLevel, int matrixType);
  }
}
