/*
 * Holds the settings of one embedding/de-embedding network as a plain mutable record, and copies
 * it. The constructor gives the defaults that a new list entry starts with. Clone and From make
 * independent copies, giving each copy its own dictionaries so that editing one circuit's S4P term
 * flags or port map never changes another circuit's. From accepts any IEdeCircuit implementation,
 * so the owning list can turn caller objects into this type before storing or serializing them.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// One network of the embedding/de-embedding list: what it is (an S2P/S4P file, a lumped L, C
    /// or R circuit, a transmission line or a flat loss), its values, the port it sits at and
    /// whether it is embedded or de-embedded there.
    /// </summary>
    [Serializable]
    internal class EdeCircuit : IEdeCircuit
    {
        /// <summary>
        /// Holds one flag per S4P term; the owning list reads a missing key as false. It is kept in
        /// a field so that the internal setter can replace a null with an empty dictionary.
        /// </summary>
        private IDictionary<MTEnum.SparamSXPEnum, bool> isS4PTermsIgnore = new Dictionary<MTEnum.SparamSXPEnum, bool>();

        public EdeCircuit()
        {
            S2PFileSpec = string.Empty;
            S4PFileSpec = string.Empty;
            S4PPortsAssignment = new Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>();
            // Identity port map: each of the four port values (0 to 3 cast to the enum) maps to
            // itself, so an unassigned S4P keeps its file port order.
            for (int p = 0; p < 4; p++)
                S4PPortsAssignment[(MTEnum.PortNumberEnum)p] = (MTEnum.PortNumberEnum)p;
            // A new circuit de-embeds, has no circuit type (so the processing skips it) and sits
            // at port 1. Line values start at 50 ohms and the air dielectric constant.
            EmbedType = MTEnum.EmbedType.Deembed;
            CircuitType = MTEnum.CircuitType.NULL;
            CalPort = MTEnum.CalPort.Port1;
            LineImpedance = 50.0;
            RelDielectric = MTConstants.DielConstAir;
            RelDieletricEven = MTConstants.DielConstAir;
            RelDieletricOdd = MTConstants.DielConstAir;
            ImpedanceEven = 50.0;
            ImpedanceOdd = 50.0;
        }

        public string S2PFileSpec { get; set; }
        public string S4PFileSpec { get; set; }
        public IDictionary<MTEnum.SparamSXPEnum, bool> IsS4PTermsIgnore
        {
            get { return isS4PTermsIgnore; }
            // A null assignment becomes an empty dictionary, so readers never get null through
            // this property.
            internal set { isS4PTermsIgnore = value ?? new Dictionary<MTEnum.SparamSXPEnum, bool>(); }
        }
        public IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> S4PPortsAssignment { get; set; }
        public UInt16 S4PTransmissionTermSetTo { get; set; }
        public bool IsSwapPort { get; set; }
        public MTEnum.EmbedType EmbedType { get; set; }
        public MTEnum.CircuitType CircuitType { get; set; }
        public MTEnum.CalPort CalPort { get; set; }
        /// <summary>Capacitance (F).</summary>
        public Double Cap1 { get; set; }
        /// <summary>Inductance (H).</summary>
        public Double Ind1 { get; set; }
        /// <summary>Resistance (ohms).</summary>
        public Double Resistance { get; set; }
        /// <summary>Line loss (dB) at the reference frequency, or the flat loss (dB).</summary>
        public Double LineLoss { get; set; }
        /// <summary>Line length (m).</summary>
        public Double Length { get; set; }
        /// <summary>
        /// Frequency (Hz) at which LineLoss is given. The line model scales the loss by the square
        /// root of f over this value, and skips the scaling when it is zero or below.
        /// </summary>
        public Double RefFrequency { get; set; }
        public Double LineImpedance { get; set; }
        public Double RelDielectric { get; set; }
        public Double RelDieletricEven { get; set; }
        public Double RelDieletricOdd { get; set; }
        public Double ImpedanceOdd { get; set; }
        public Double ImpedanceEven { get; set; }
        public Double LossEven { get; set; }
        public Double LossOdd { get; set; }
        /// <summary>
        /// Position in the owning list, renumbered from 0 on add, delete and recall.
        /// </summary>
        public int CircuitId { get; set; }

        internal EdeCircuit Clone()
        {
            // MemberwiseClone copies every value field and the string references. The two
            // dictionaries are then replaced by copies, because otherwise the clone would share
            // them with this circuit.
            EdeCircuit c = (EdeCircuit)MemberwiseClone();
            c.isS4PTermsIgnore = new Dictionary<MTEnum.SparamSXPEnum, bool>(isS4PTermsIgnore);
            c.S4PPortsAssignment = new Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>(S4PPortsAssignment);
            return c;
        }

        /// <summary>
        /// Own instances are cloned. Other implementations are copied field by field onto a new
        /// default circuit, and null yields a plain default circuit. A null dictionary on the
        /// source leaves the default in place (empty flags, identity port map).
        /// </summary>
        internal static EdeCircuit From(IEdeCircuit other)
        {
            EdeCircuit own = other as EdeCircuit;
            if (own != null)
                return own.Clone();
            EdeCircuit c = new EdeCircuit();
            if (other == null)
                return c;
            c.S2PFileSpec = other.S2PFileSpec;
            c.S4PFileSpec = other.S4PFileSpec;
            if (other.IsS4PTermsIgnore != null)
                c.isS4PTermsIgnore = new Dictionary<MTEnum.SparamSXPEnum, bool>(other.IsS4PTermsIgnore);
            if (other.S4PPortsAssignment != null)
                c.S4PPortsAssignment = new Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>(other.S4PPortsAssignment);
            c.S4PTransmissionTermSetTo = other.S4PTransmissionTermSetTo;
            c.IsSwapPort = other.IsSwapPort;
            c.EmbedType = other.EmbedType;
            c.CircuitType = other.CircuitType;
            c.CalPort = other.CalPort;
            c.Cap1 = other.Cap1;
            c.Ind1 = other.Ind1;
            c.Resistance = other.Resistance;
            c.LineLoss = other.LineLoss;
            c.Length = other.Length;
            c.RefFrequency = other.RefFrequency;
            c.LineImpedance = other.LineImpedance;
            c.RelDielectric = other.RelDielectric;
            c.RelDieletricEven = other.RelDieletricEven;
            c.RelDieletricOdd = other.RelDieletricOdd;
            c.ImpedanceOdd = other.ImpedanceOdd;
            c.ImpedanceEven = other.ImpedanceEven;
            c.LossEven = other.LossEven;
            c.LossOdd = other.LossOdd;
            c.CircuitId = other.CircuitId;
            return c;
        }
    }
}
