/*
 * Declares flexible calibration term selection: per-response dictionaries of applied, applicable
 * and customized terms, per-port selections for full and reflection-only terms, an input method,
 * an on switch and a permission flag, with ApplySelection to act on the choices and
 * ThreeParamEventArgs events reporting changes.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IFlexCal
    {
        event EventHandler<ThreeParamEventArgs<bool>> IsOnChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.FlexCalMethodEnum>> InputMethodChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.FlexCalMethodEnum>> UpdateSelectionEvent;
        event EventHandler<ThreeParamEventArgs<bool>> AllowToBeTurnedOnChangeEvent;

        IDictionary<MTEnum.ResponseEnum, bool> TermsApplied { get; }
        IDictionary<MTEnum.ResponseEnum, bool> TermsCanBeApplied { get; }
        MTEnum.FlexCalMethodEnum InputMethod { get; set; }
        IDictionary<MTEnum.ResponseEnum, bool> CustomizeTerms { get; }
        IDictionary<MTEnum.PortNumberEnum, bool> FullTermPortSel { get; }
        IDictionary<MTEnum.PortNumberEnum, bool> ReflOnlyPortSel { get; }
        bool FlexCalIsOn { get; set; }
        void ApplySelection();
        bool AnyTermsApplied();
        bool AllowToBeTurnOn { get; }
    }
}
