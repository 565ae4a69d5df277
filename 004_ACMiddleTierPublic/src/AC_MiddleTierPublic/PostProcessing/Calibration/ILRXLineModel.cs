/*
 * Length, loss and reference frequency of an LRX line; each change event carries the new value,
 * the device slot and the cal number.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILRXLineModel
    {
        double Length { get; set; }
        double LineLoss { get; set; }
        double RefFrequency { get; set; }
        event System.EventHandler<ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum>> LineLengthChangedEvent;
        event System.EventHandler<ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum>> LineLossChangedEvent;
        event System.EventHandler<ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum>> RefFrequencyChangedEvent;
    }
}
