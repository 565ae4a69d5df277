using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Interface to an Embedded Circuit.  Part of the Error Distribution
    /// Network (EDN).
    /// </summary>
    public interface IEdeCircuit
    {
        /// <summary>
        /// Specify the file of 2-port data to use.
        /// </summary>
        string  S2PFileSpec { get; set; }

        /// <summary>
        /// The 4-port file has its own term-ignore flags, port mapping and transmission term
        /// choice, kept apart from the 2-port file.
        /// </summary>
        string S4PFileSpec { get; set; }
        IDictionary<MTEnum.SparamSXPEnum, bool> IsS4PTermsIgnore { get; }
        /// <summary>
        /// Maps each port in the file to an instrument port.
        /// </summary>
        IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> S4PPortsAssignment { get; set; }
        UInt16 S4PTransmissionTermSetTo { get; set; }


        /// <summary>
        /// To indicate whether or not the two ports were swapped for the 
        /// uploaded cal data file.
        /// </summary>
        bool    IsSwapPort   { get; set; }

        /// <summary>
        /// Specify whether to embed or de-embed this Embedded Circuit.
        /// </summary>
        MTEnum.EmbedType  EmbedType { get; set; }
        
        /// <summary>
        /// Specify what kind of circuit:  series, shunt, or lossy line.
        /// </summary>
        MTEnum.CircuitType   CircuitType { get; set; }
        
        /// <summary>
        /// Specify the location of this ECKT within the EDN.
        /// </summary>
        MTEnum.CalPort    CalPort { get; set; }
        
        /// <summary>
        /// Specify the Capacitance, in Farads; only used for shunt
        /// circuits.
        /// </summary>
        Double  Cap1 { get; set; }
     
        /// <summary>
        /// Specify the Inductance, in Henries; only used for series
        /// circuits.
        /// </summary>
        Double  Ind1  { get; set; }
        
        /// <summary>
        /// Resistance of the feed line.
        /// </summary>
        Double Resistance { get; set; }

        /// <summary>
        /// Specify the line loss, in negative dB/unit length/unit om frequency;
        /// only used for line circuits.
        /// </summary>
        Double  LineLoss  { get; set; }
        
        /// <summary>
        /// Specify the electrical length, in seconds; only used for line
        /// circuits.
        /// </summary>
        Double  Length  { get; set; }
        
        /// <summary>
        /// Specify the reference frequency, in Hz, for the DR; only used for lossy 
        /// line circuits.
        /// </summary>
        Double  RefFrequency  { get; set; }

        /// <summary>
        /// Characteristic impedance of a transmission line.
        /// </summary>
        Double LineImpedance { get; set; }

        /// <summary>
        /// Relative dilectric constant of the transmission line.
        /// </summary>
        Double   RelDielectric { get; set; }

        /// <summary>
        /// Relative dielectric constant of the transmission line for
        /// the even mode (differential)
        /// </summary>

        Double RelDieletricEven { get; set; }

        /// <summary>
        /// Relative dielectric constant of the transmission line for
        /// the odd mode (common)
        /// </summary>

        Double RelDieletricOdd { get; set; }

        /// <summary>
        /// Characteristic impedance of a transmission line for
        /// the odd mode (common)
        /// </summary>
        Double ImpedanceOdd { get; set; }

        /// <summary>
        /// Characteristic impedance of a transmission line for
        /// the even mode (differential)
        /// </summary>
        Double ImpedanceEven { get; set; }

        /// <summary>
        /// Line lsses of a transmission line for
        /// the even mode (differential)
        /// </summary>
        Double LossEven { get; set; }

        /// <summary>
        /// Line losses of a transmission line for
        /// the odd mode (common)
        /// </summary>
        Double LossOdd { get; set; }

       
        /// <summary>
        /// Identifies this circuit; the embedding list also addresses circuits by their index.
        /// </summary>
        int CircuitId {get; set;}
    }
}
