/*
 * Extends the response and response-setting contracts with a measured transmission pair and its
 * change event.
 */
namespace AC_MiddleTierPublic
{
    public interface IMaxEfficiencyResponse : IResponse, IResponseSetting 
    {
        event System.EventHandler MeasuredPortsEvent;
        MTEnum.TransmissionPort MeasuredPair { get; set; }   
    }

}
