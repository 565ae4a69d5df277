/*
 * Declares a calibration built on IRFCalBase whose standards are measured one call at a time.
 * Reflection standards such as shorts, offset shorts, loads, open and match take a single
 * PortNumberEnum. Transmission, isolation and the device line standards take a TransmissionPort
 * pair. The numbered variants give each standard in a set its own entry point, while
 * MeasureMSSSTOffsetShort picks the short through an MSSSShortNum argument instead. Port settings
 * come through PortConnectors and waveguide values through WaveguideParams, and CalMethod,
 * CheckAppropriateCalType and WarningMessage report on the result.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMSSSTCal : IRFCalBase
    {
        CalMethod CalMethod { get; }
        void MeasureOffsetShort1(PortNumberEnum port);
        void MeasureOffsetShort2(PortNumberEnum port);
        void MeasureOffsetShort3(PortNumberEnum port);
        void MeasureLoad(PortNumberEnum port);
        void MeasureLoad2(PortNumberEnum port);
        void MeasureLoad3(PortNumberEnum port);
        void MeasureIsolation(TransmissionPort port);
        void MeasureOpen(PortNumberEnum port);
        void MeasureShort(PortNumberEnum port);
        void MeasureTransmission(TransmissionPort port);
        void MeasureTransmission2(TransmissionPort port);
        void MeasureTransmission3(TransmissionPort port);
        void MeasureTransmission4(TransmissionPort port);
        void MeasureDevice1Line(TransmissionPort port);
        void MeasureDevice2Line(TransmissionPort port);
        void MeasureDevice3Line(TransmissionPort port);
        void MeasureDevice4Line(TransmissionPort port);
        void MeasureDevice1Match(PortNumberEnum port);
        void MeasureDevice2Match(PortNumberEnum port);
        void MeasureDevice3Match(PortNumberEnum port);
        void MeasureDevice4Match(PortNumberEnum port);
        void MeasureMSSSTOffsetShort(PortNumberEnum port, MSSSShortNum shortNum);
        void MeasureMSSSTMatch(PortNumberEnum port);
        void CreateMeasurementCompletedTable();
        void ClearMeasurementCompletedTable();
        void UpdateConnectors(LineType type);
        CalType CheckAppropriateCalType();
        IMSSSTCalPortCollection PortConnectors { get; }
        IWaveguideModel WaveguideParams { get; }
        String WarningMessage { get; }
    }
}
