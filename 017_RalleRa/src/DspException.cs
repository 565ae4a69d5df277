namespace RalleRa.LmParam
{
  using System;

  /// <summary>
  /// A failed command to the DSP board (a sweep that will not start or stop). The action classes
  /// catch it to ignore DSP failures in simulation mode.
  /// </summary>
  [Serializable]
  public class DspException : Exception
  {
    public DspException(string message) : base(message) { }
  }
}
