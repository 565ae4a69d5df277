/*
 * Microstrip kit line parameters: strip width, substrate thickness and dielectric, impedance and
 * effective dielectric. Each has its own change event, and RestoreFactoryCoef returns to factory
 * coefficients.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMicroStripKit : ICalKit
    {
        CalKitConst.MicrostripKitId KitId { get; }
        double StripWidth { get; set; }
        double SubstrateThickness { get; set; }
        double Impedance { get; set; }
        double SubstrateDielectric { get; set; }
        double EffectiveDielectric { get; set; }

        event EventHandler StripWidthEvent;
        event EventHandler SubstrateThicknessEvent;
        event EventHandler ImpedanceEvent;
        event EventHandler EffectiveDielectricEvent;
        event EventHandler SubstrateDielectricEvent;

        void RestoreFactoryCoef();
    }
}
