/*
 * Declares a calibration built on IRFCalBase that measures reflection standards per PortNumberEnum
 * and transmission and isolation standards per TransmissionPort. It keeps its settings as
 * IMTRLSubSet entries in MTRLSubSetCollections. Kits are read from and written to XML files for a
 * given CalNum. ReadKitFromXMLFile reports success as a bool and returns the kit's LineType
 * through an out parameter, and CreateDefaultInstance also hands back its result through an out
 * parameter.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTRLCal : IRFCalBase
    {
        void CreateDefaultInstance(out IMTRLCal mtrlCal);
        void OnDeserialization(object sender);
        AC_MiddleTierPublic.MTEnum.CalMethod CalMethod { get; }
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
        void CreateMeasurementCompletedTable();
        void UpdateConnectors(LineType type);
        CalType CheckAppropriateCalType();
        ILRXWaveGuideKit WaveGuideParams { get; }
        bool ReadKitFromXMLFile(string filename, out LineType lineType, CalNum calNum);
        /// <summary>
        /// The line lengths arrive as lists of strings, one list for Cal A and one for Cal B, and
        /// the result is a single bool.
        /// </summary>
        bool ValidateMTRLLineLength(System.Collections.Generic.List<string> valuesCalA, System.Collections.Generic.List<string> valuesCalB);
        void WriteKitToXMLFile(LineType linetype, string filename, string kitname, CalNum calNum);
        IMTRLSubSetCollection MTRLSubSetCollections { get; }
        void SetMatchInfoChanged();
    }
}
