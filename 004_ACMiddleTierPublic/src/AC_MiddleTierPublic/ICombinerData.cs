/*
 * Single-precision calibration data tagged with its combiner data type.
 */
using System;

namespace AC_MiddleTierPublic
{
  public interface ICombinerData : INFCalData<Single>
    {
      MTEnum.DiffNoiseFigureCombinerData DataType { get; }
    }
}
