/*
 * Declares the embedding/de-embedding post-processing stage as a list of IEdeCircuit entries. Most
 * circuit parameters come both as a property without an index and as a Set/Get pair taking
 * position i, and dielectric, line loss and impedance add overloads taking MTEnum.OddEvenType.
 * Circuits can be added field by field or as a whole, deleted, cleared, and saved to or recalled
 * from a path.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic.PostProcessing.Calibration;
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IEmbeddingDeembedding : IPostProcessing
    {
        /// <summary>
        /// The list property has a setter, so callers can replace the list object itself as well as
        /// edit entries through the indexed methods.
        /// </summary>
        List<IEdeCircuit> EmbedList   { get; set; }
        int ItemCount { get; }

        string S2PFilespec { get; set; }
        /// <summary>
        /// The indexed methods take the circuit's position i; the property above takes no index.
        /// </summary>
        void SetS2PFilespec(int i, string value);
        string GetS2PFilespec(int i);

        bool IsSwapPort    { get; set; }
        void SetIsSwapPort(int i, bool value); 
        bool GetIsSwapPort(int i);

        MTEnum.EmbedType embedType   { get; set; }
        void SetembedType(int i, MTEnum.EmbedType value); 
        MTEnum.EmbedType GetembedType(int i);

        MTEnum.CircuitType circuitType    { get; set; }
        void SetcircuitType(int i, MTEnum.CircuitType value); 
        MTEnum.CircuitType GetcircuitType(int i);

        MTEnum.CalPort calPort   { get; set; }
        void SetcalPort(int i, MTEnum.CalPort value); 
        MTEnum.CalPort GetcalPort(int i);

        Double Capacitance   { get; set; }
        void SetCapacitance(int i, Double value); 
        Double GetCapacitance(int i);
 
        Double Inductance { get; set; }
        void SetInductance(int i, Double value); 
        Double GetInductance(int i);

        Double Resistance { get; set; }
        void SetResistance(int i, Double value);
        Double GetResistance(int i);

        Double lineLoss { get; set;}
        void SetlineLoss(int i, Double value); 
        Double GetlineLoss(int i);

        Double lineLength   { get; set;}
        void SetlineLength(int i, Double value); 
        Double GetlineLength(int i);

        Double refFrequency  { get; set; }
        void SetrefFrequency(int i, Double value); 
        Double GetrefFrequency(int i);

        Double lineImpedance   { get; set; }
        void SetlineImpedance(int i, Double value); 
        Double GetlineImpedance(int i);

        Double Dielectric   { get; set; }
        IRFCalCoefficientCollection SavedCoefCol { get; }

        void SetDielectric(int i, Double value);
        Double GetDielectric(int i);

        /// <summary>
        /// The thirteen parameters follow the order of the indexed setters above, from file spec,
        /// port swap, embed and circuit types and cal port through capacitance c1, inductance i1,
        /// resistance r, loss, length, frequency, impedance and dielectric.
        /// </summary>
        void AddEdeCircuit( string filespec,
                            bool   isSwapPrt,
                            MTEnum.EmbedType embtype,
                            MTEnum.CircuitType ckttype,
                            MTEnum.CalPort cport,
                            Double c1,
                            Double i1,
                            double r,
                            Double loss,
                            Double len,
                            Double frequency,
                            Double impedance,
                            Double dielectric
                          );

        void AddEdeCircuit(IEdeCircuit ec);

        void ClearList();
        /// <summary>
        /// Takes no arguments, unlike the two AddEdeCircuit overloads.
        /// </summary>
        void AddListItem();
        void DeleteItem(int index); 

        void SaveCircuits( string path );
        void RecallCircuits( string path );

        /// <summary>
        /// Returns an IEdeCircuit that a caller can fill in and pass to AddEdeCircuit(IEdeCircuit).
        /// </summary>
        IEdeCircuit GetBlankCircuit();

        void SaveNewCal();

        Double DielectricOdd { get; set; }
        Double DielectricEven { get; set; }
        void SetDielectric(int i, Double value, MTEnum.OddEvenType type);
        Double GetDielectric(int i, MTEnum.OddEvenType type);

        Double LineLossOdd { get; set; }
        Double LineLossEven { get; set; }
        void SetlineLoss(int i, Double value, MTEnum.OddEvenType type);
        Double GetlineLoss(int i, MTEnum.OddEvenType type);

        Double ImpedanceOdd { get; set; }
        Double ImpedanceEven { get; set; }
        void SetImpedance(int i, Double value, MTEnum.OddEvenType type);
        Double GetImpedance(int i, MTEnum.OddEvenType type);

        string S4PFilespec { get; set; }
        void SetS4PFilespec(int i, string value);
        string GetS4PFilespec(int i);

        /// <summary>
        /// Settable here, while IEdeCircuit exposes IsS4PTermsIgnore as get-only; entries for a
        /// single circuit go through the indexed Set/Get pair with a key.
        /// </summary>
        IDictionary<MTEnum.SparamSXPEnum, bool> IsS4PTermsIgnore { get; set; }
        void SetIsS4PTermsIgnore(int index, MTEnum.SparamSXPEnum key, bool val);
        bool GetIsS4PTermsIgnore(int index, MTEnum.SparamSXPEnum key);

        IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> S4PPortsAssignment { get; set; }
        void SetS4PPortAssignmentX(int i, MTEnum.PortNumberEnum key,  MTEnum.PortNumberEnum val);
        MTEnum.PortNumberEnum GetS4PPortAssignmentX(int i, MTEnum.PortNumberEnum key);

        /// <summary>
        /// Maps each MTEnum.TransmissionPort to an IS4PData and is get-only at the property level.
        /// </summary>
        IDictionary<MTEnum.TransmissionPort, IS4PData> FourPortDUTMatrix { get; }
        UInt16 S4PTransmissionTermSetTo { get; set; }
        void ClearListAndDefaultSetup();
    }
}
