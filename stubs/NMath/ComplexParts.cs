// Stand-in for outside code: members of the CenterSpace NMath complex structs (020 holds the rest)
// that this project calls and no file holds.
namespace CenterSpace.NMath.Core
{
  public partial struct DoubleComplex
  {
    public static readonly DoubleComplex Zero = new DoubleComplex(0.0, 0.0);

    /// <summary>Narrows both parts to single precision.</summary>
    public static explicit operator FloatComplex(DoubleComplex c) { return new FloatComplex((float)c.Real, (float)c.Imag); }
  }

  public partial struct FloatComplex
  {
    /// <summary>Scales by a double, the result kept in single precision.</summary>
    public static FloatComplex operator *(double left, FloatComplex right) { return new FloatComplex(left * right.Real, left * right.Imag); }
  }
}
