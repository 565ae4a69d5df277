/*
 * A thru standard model tied to one transmission port. It has a reciprocal option, impedance, line
 * loss, reference frequency, an inclusion flag, a line selection and a ThruParamsEvent.
 */
using System;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IThruRecipModel : ICalModel
    {
        bool UseReciprocal { get; set; }
        double Impedance { get; set; }
        double LineLoss { get; set; }
        double RefFrequency { get; set; }
        MTEnum.TransmissionPort PortId { get;}
        bool IsIncluded { get; set; }

         event EventHandler ThruParamsEvent;
        MTEnum.LineSelection LineSelection { get; set; }
    }
}
