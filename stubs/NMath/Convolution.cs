// Stand-in for outside code: the CenterSpace NMath 1D convolution classes, with only what this
// project calls, written from the callers. Full linear convolution computed directly in managed code.
using System;

namespace CenterSpace.NMath.Core
{
  /// <summary>What the convolution classes share: the full output length and its trimming.</summary>
  public abstract class ConvolutionBase
  {
    /// <summary>FullKernelOverlap: the outputs where the kernel lies wholly inside the data.
    /// CenterWindow: as many outputs as data, centred on the kernel's middle.</summary>
    public enum Windowing { FullKernelOverlap, CenterWindow }

    protected readonly int kernelLength_, dataLength_;

    protected ConvolutionBase(int kernelLength, int dataLength)
    {
      if (kernelLength < 1 || dataLength < 1) throw new NMathException("Convolution kernel and data lengths must be positive.");
      kernelLength_ = kernelLength; dataLength_ = dataLength;
    }

    /// <summary>Length of the full convolution: kernel length + data length - 1.</summary>
    public int Length { get { return kernelLength_ + dataLength_ - 1; } }

    protected Slice TrimSlice(int resultLength, Windowing window)
    {
      if (resultLength != Length) throw new MismatchedSizeException("The result is not a full convolution of this kernel and data length.");
      if (window == Windowing.CenterWindow) return new Slice((kernelLength_ - 1) / 2, dataLength_);
      int n = Math.Abs(dataLength_ - kernelLength_) + 1;
      return new Slice(Math.Min(kernelLength_, dataLength_) - 1, n);
    }

    protected void CheckSizes(int dataLength, int resultLength)
    {
      if (dataLength != dataLength_) throw new MismatchedSizeException("Data length differs from the length the convolution was made for.");
      if (resultLength < Length) throw new MismatchedSizeException("The result vector is shorter than the convolution.");
    }
  }

  public class FloatComplex1DConvolution : ConvolutionBase
  {
    readonly FloatComplex[] kernel_;
    public FloatComplex1DConvolution(FloatComplexVector kernel, int dataLength) : base(kernel.Length, dataLength) { kernel_ = kernel.ToArray(); }

    public void Convolve(FloatComplexVector data, ref FloatComplexVector result)
    {
      CheckSizes(data.Length, result.Length);
      for (int n = 0; n < Length; n++)
      {
        double re = 0, im = 0;
        for (int k = Math.Max(0, n - dataLength_ + 1); k <= Math.Min(n, kernelLength_ - 1); k++)
        {
          FloatComplex a = kernel_[k], b = data[n - k];
          re += (double)a.Real * b.Real - (double)a.Imag * b.Imag;
          im += (double)a.Real * b.Imag + (double)a.Imag * b.Real;
        }
        result[n] = new FloatComplex((float)re, (float)im);
      }
    }

    public FloatComplexVector TrimConvolution(FloatComplexVector result, Windowing window) { return result[TrimSlice(result.Length, window)]; }
  }

  public class DoubleComplex1DConvolution : ConvolutionBase
  {
    readonly DoubleComplex[] kernel_;
    public DoubleComplex1DConvolution(DoubleComplexVector kernel, int dataLength) : base(kernel.Length, dataLength) { kernel_ = kernel.ToArray(); }

    public void Convolve(DoubleComplexVector data, ref DoubleComplexVector result)
    {
      CheckSizes(data.Length, result.Length);
      for (int n = 0; n < Length; n++)
      {
        DoubleComplex s = DoubleComplex.Zero;
        for (int k = Math.Max(0, n - dataLength_ + 1); k <= Math.Min(n, kernelLength_ - 1); k++) s += kernel_[k] * data[n - k];
        result[n] = s;
      }
    }

    public DoubleComplexVector TrimConvolution(DoubleComplexVector result, Windowing window) { return result[TrimSlice(result.Length, window)]; }
  }

  public class Float1DConvolution : ConvolutionBase
  {
    readonly float[] kernel_;
    public Float1DConvolution(FloatVector kernel, int dataLength) : base(kernel.Length, dataLength) { kernel_ = kernel.ToArray(); }

    public void Convolve(FloatVector data, ref FloatVector result)
    {
      CheckSizes(data.Length, result.Length);
      for (int n = 0; n < Length; n++)
      {
        double s = 0;
        for (int k = Math.Max(0, n - dataLength_ + 1); k <= Math.Min(n, kernelLength_ - 1); k++) s += (double)kernel_[k] * data[n - k];
        result[n] = (float)s;
      }
    }

    public FloatVector TrimConvolution(FloatVector result, Windowing window) { return result[TrimSlice(result.Length, window)]; }
  }
}
