using System;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_Vesuvius
{
    /// <summary>
    /// The Vesuvius data filter's device side: the IMobius card the DIF hands to this family's
    /// DspConfig, DspExec and DspQuery. It speaks to the board as the Krakatoa data filter does,
    /// and, as that one, answers as the board does with no device attached: nothing is written,
    /// nothing is read, and the calls report failure.
    /// </summary>
    public class DataFilter : Mobius_USB_Interface_Krakatoa.DataFilter
    {
    }
}
