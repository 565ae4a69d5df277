/*
 * Turns a key press into a unit prefix for a numeric entry, with the meaning of each key chosen by
 * the unit type of the field. A static dictionary holds one handler per Terminator.TerminatorType,
 * and CreateInstance must fill it before GetTerminatorPrefixOnType is called; otherwise every
 * lookup falls into the catch and returns false. Each handler fills its own Hashtable from
 * AcceleratorKey to an Accelerators value in its constructor. HandleAccelerators then looks the
 * pressed key up, and a switch turns the found value into a TerminatorPrefix. A true result means
 * the key was accepted, while keys not in the table give false with prefix Unspecified.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TextBoxComponents
{
    public class AcceleratorsHandler
    {
        /// <summary>
        /// Shared by every caller of the static methods and filled only by CreateInstance. A type
        /// never added here has no entry, so looking it up throws, which GetTerminatorPrefixOnType
        /// catches.
        /// </summary>
        private static Dictionary<Terminator.TerminatorType, BaseAcceleratorsHandler> _accelObjetcs = new Dictionary<Terminator.TerminatorType, BaseAcceleratorsHandler>();
        /// <summary>
        /// Assigns through the indexer rather than Add, so a second call replaces each handler
        /// instead of throwing on duplicate keys. Each call builds new handler objects, and each
        /// handler builds its key table in its constructor. GainPerVolt reuses
        /// PowerAcceleratorsHandler, so for both types the D key is accepted with no prefix.
        /// </summary>
        public static void CreateInstance()
        {
            _accelObjetcs[Terminator.TerminatorType.Frequency] = new FreqAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Sweep] = new SweepAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Distance] = new DistanceAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.AbsolutePower] = new AbsolutePowerAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Power] = new PowerAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Volt] = new VoltAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Omega] = new OmegaAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Siemens] = new SiemensAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Angle] = new AngleAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.NoUnits] = new NoUnitsAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.UnitLess] = new UnitLessAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.GainPerVolt] = new PowerAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Inductance] = new InductanceAcceleratorsHandler();
            _accelObjetcs[Terminator.TerminatorType.Capacitance] = new CapacitanceAcceleratorsHandler();
        }

        /// <summary>
        /// Picks the handler for terminatorType and lets it map keyData. For example, Frequency
        /// with Keys.M reaches FreqAcceleratorsHandler, which finds Mega and returns true with
        /// prefix Mega, while Sweep with Keys.M returns true with Milli instead. keyData is matched
        /// as a whole number, so a key combined with modifier bits, such as Keys.M | Keys.Shift,
        /// has a different value and finds no entry.
        /// </summary>
        public static bool GetTerminatorPrefixOnType(Terminator.TerminatorType terminatorType, Keys keyData, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            // Set before the try so the out parameter holds Unspecified even when the lookup
            // throws.
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            try
            {
                // The dictionary indexer throws KeyNotFoundException for a type with no handler,
                // for instance when CreateInstance has not run. The null test only covers a stored
                // null.
                if (_accelObjetcs[terminatorType] != null)
                    retVal = _accelObjetcs[terminatorType].HandleAccelerators(keyData, out terminatorPrefix);
            }
            catch (Exception ex)
            {
                // The error is only written to the console, so the caller still gets false and
                // Unspecified, the same result as an unknown key.
                Console.WriteLine(ex.Message);
            }
            return retVal;
        }
    }

    /// <summary>
    /// Common base for the per-unit handlers. Subclasses add their keys to _accelHash in their
    /// constructors and override HandleAccelerators, while the base version accepts no key.
    /// </summary>
    public class BaseAcceleratorsHandler
    {
        /// <summary>
        /// Keys are AcceleratorKey objects and values are boxed Accelerators. Lookups pass a plain
        /// boxed Keys value, which still finds the entry because AcceleratorKey's hash code is the
        /// key's int value and its Equals compares that number with the argument's hash code.
        /// Hashtable.Add throws ArgumentException on a key already present, so one constructor must
        /// not register the same key twice.
        /// </summary>
        protected Hashtable _accelHash = new Hashtable();
        public BaseAcceleratorsHandler()
        {
        }

        /// <summary>
        /// Default for a handler with no table: always rejects, with prefix Unspecified.
        /// </summary>
        public virtual bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            return false;
        }
    }

    /// <summary>
    /// Only Return is registered. It maps to None and is accepted with prefix Unspecified, and
    /// every other key gives false.
    /// </summary>
    public class NoUnitsAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public NoUnitsAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.Return), Accelerators.None);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            // ContainsKey comes first because the Hashtable indexer gives null for a missing key,
            // and unboxing null into the Accelerators enum would throw NullReferenceException. A
            // missing key leaves accelType at Unspecified, whose case sets nothing, so the result
            // is false.
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key]; 
            }
            // Only the None case accepts; any other value, including Unspecified, keeps the false
            // result.
            switch (accelType)
            {
                case Accelerators.None :
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified :
                    break;

            }
            return retVal;
        }
    }

    /// <summary>
    /// N, U and M give nano, micro and milli. M means milli here but mega in
    /// FreqAcceleratorsHandler, because each unit type looks keys up in its own table.
    /// </summary>
    public class UnitLessAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public UnitLessAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.N), Accelerators.Nano);
            _accelHash.Add(new AcceleratorKey(Keys.U), Accelerators.Micro);
            _accelHash.Add(new AcceleratorKey(Keys.M), Accelerators.Milli);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                // Example: Keys.U finds Micro, so the switch below sets prefix Micro and returns
                // true.
                accelType = (Accelerators)_accelHash[key];
            }
            // Values with no case, and Unspecified from a missing key, pass through the switch and
            // return false.
            switch (accelType)
            {
                case Accelerators.Nano :
                    terminatorPrefix = Terminator.TerminatorPrefix.Nano;
                    retVal = true;
                    break;
                case Accelerators.Micro :
                    terminatorPrefix = Terminator.TerminatorPrefix.Micro;
                    retVal = true;
                    break;
                case Accelerators.Milli:
                    terminatorPrefix = Terminator.TerminatorPrefix.Milli;
                    retVal = true;
                    break;
            }
            return retVal;
        }
    }

    /// <summary>
    /// Registers E, P, T, G, M, K and H. G, M and K give giga, mega and kilo, and H is accepted
    /// with no prefix. E, P and T are found in the table but their cases set nothing, so those keys
    /// return false with Unspecified, just like an unregistered key.
    /// </summary>
    public class FreqAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public FreqAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.E), Accelerators.Exa);
            _accelHash.Add(new AcceleratorKey(Keys.P), Accelerators.Peta);
            _accelHash.Add(new AcceleratorKey(Keys.T), Accelerators.Tera);
            _accelHash.Add(new AcceleratorKey(Keys.G), Accelerators.Giga);
            _accelHash.Add(new AcceleratorKey(Keys.M), Accelerators.Mega);
            _accelHash.Add(new AcceleratorKey(Keys.K), Accelerators.Kilo);
            _accelHash.Add(new AcceleratorKey(Keys.H), Accelerators.Hz);
        }
        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            // Example: Keys.K finds Kilo, so the switch sets Kilo and returns true. Keys.Z is
            // absent, so accelType stays Unspecified and the method returns false.
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key]; 
            }
            switch (accelType)
            {
                case Accelerators.Giga:
                    terminatorPrefix = Terminator.TerminatorPrefix.Giga;
                    retVal = true;
                    break;
                case Accelerators.Mega:
                    terminatorPrefix = Terminator.TerminatorPrefix.Mega;
                    retVal = true;
                    break;
                case Accelerators.Kilo:
                    terminatorPrefix = Terminator.TerminatorPrefix.Kilo;
                    retVal = true;
                    break;
                // H is accepted but adds no prefix.
                case Accelerators.Hz:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
                case Accelerators.Exa:
                    break;
                case Accelerators.Peta:
                    break;
                case Accelerators.Tera:
                    break;
            }
            return retVal;
        }
    }

    /// <summary>
    /// S is accepted with no prefix, and M, U, N and P give milli, micro, nano and pico. P means
    /// pico here, while FreqAcceleratorsHandler registers P for Peta.
    /// </summary>
    public class SweepAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public SweepAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.S), Accelerators.Sec);
            _accelHash.Add(new AcceleratorKey(Keys.M), Accelerators.Milli);
            _accelHash.Add(new AcceleratorKey(Keys.U), Accelerators.Micro);
            _accelHash.Add(new AcceleratorKey(Keys.N), Accelerators.Nano);
            _accelHash.Add(new AcceleratorKey(Keys.P), Accelerators.Pico);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            // Reset first so every path, including a rejected key, leaves the out value assigned.
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key];
            }
            switch (accelType)
            {
                // S accepts the key but leaves the prefix Unspecified.
                case Accelerators.Sec:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Milli:
                    terminatorPrefix = Terminator.TerminatorPrefix.Milli;
                    retVal = true;
                    break;
                case Accelerators.Micro:
                    terminatorPrefix = Terminator.TerminatorPrefix.Micro;
                    retVal = true;
                    break;
                case Accelerators.Nano:
                    terminatorPrefix = Terminator.TerminatorPrefix.Nano;
                    retVal = true;
                    break;
                case Accelerators.Pico:
                    terminatorPrefix = Terminator.TerminatorPrefix.Pico;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
                case Accelerators.Centi:
                    break;

            }
            return retVal;
        }
    }

    /// <summary>
    /// K, C, M and U give kilo, centi, milli and micro. N maps to None and is accepted with prefix
    /// Unspecified, so on a distance field N does not mean nano as it does for the sweep,
    /// unit-less, inductance and capacitance handlers.
    /// </summary>
    public class DistanceAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public DistanceAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.K), Accelerators.Kilo);
            _accelHash.Add(new AcceleratorKey(Keys.N), Accelerators.None);
            _accelHash.Add(new AcceleratorKey(Keys.C), Accelerators.Centi);
            _accelHash.Add(new AcceleratorKey(Keys.M), Accelerators.Milli);
            _accelHash.Add(new AcceleratorKey(Keys.U), Accelerators.Micro);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key];
            }
            switch (accelType)
            {
                case Accelerators.Kilo:
                    terminatorPrefix = Terminator.TerminatorPrefix.Kilo;
                    retVal = true;
                    break;
                // Reached by Keys.N: true, with no prefix.
                case Accelerators.None:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Centi:
                    terminatorPrefix = Terminator.TerminatorPrefix.Centi;
                    retVal = true;
                    break;
                case Accelerators.Milli:
                    terminatorPrefix = Terminator.TerminatorPrefix.Milli;
                    retVal = true;
                    break;
                case Accelerators.Micro:
                    terminatorPrefix = Terminator.TerminatorPrefix.Micro;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
                case Accelerators.Hz:
                    break;
                case Accelerators.Sec:
                    break;

            }
            return retVal;
        }
    }

    /// <summary>
    /// Only D is registered. It maps to dBm and is accepted, but it sets no prefix.
    /// </summary>
    public class AbsolutePowerAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public AbsolutePowerAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.D), Accelerators.dBm);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            // Example: Keys.D returns true with Unspecified, and any other key, such as Keys.M,
            // returns false.
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key]; 
            }
            switch (accelType)
            {
                case Accelerators.dBm:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
            }
            return retVal;
        }
    }

    /// <summary>
    /// Only D, mapped to dB, is accepted, and it sets no prefix. CreateInstance uses this class for
    /// both Power and GainPerVolt.
    /// </summary>
    public class PowerAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public PowerAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.D), Accelerators.dB);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key]; 
            }
            switch (accelType)
            {
                case Accelerators.dB:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;                    
                    break;
                case Accelerators.Unspecified:
                    break;
            }
            return retVal;
        }
    }


    /// <summary>
    /// Only V is accepted. It maps to Volts and sets no prefix, so a volt field has no key for
    /// milli or kilo.
    /// </summary>
    public class VoltAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public VoltAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.V), Accelerators.Volts);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key]; 
            }
            switch (accelType)
            {
                case Accelerators.Volts:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
            }
            return retVal;
        }
    }

    /// <summary>
    /// Only O is accepted, mapped to Omega, with no prefix.
    /// </summary>
    public class OmegaAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public OmegaAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.O), Accelerators.Omega);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {

            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key] ;
            }
            switch (accelType)
            {
                case Accelerators.Omega:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
            }
            return retVal;
        }
    }

    /// <summary>
    /// Only S is accepted, mapped to Siemens, with no prefix. The same S key means seconds in
    /// SweepAcceleratorsHandler, and the unit type decides which table is used.
    /// </summary>
    public class SiemensAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public SiemensAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.S), Accelerators.Siemens);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {

            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key]; 
            }
            switch (accelType)
            {
                case Accelerators.Siemens:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
            }
            return retVal;
        }
    }

    /// <summary>
    /// Only A is accepted, mapped to Angle, with no prefix.
    /// </summary>
    public class AngleAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public AngleAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.A), Accelerators.Angle);
        }

        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {

            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key]; 
            }
            switch (accelType)
            {
                case Accelerators.Angle:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
            }
            return retVal;
        }
    }

    /// <summary>
    /// F, P, N, U and M give femto, pico, nano, micro and milli, and any other key returns false.
    /// </summary>
    public class InductanceAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public InductanceAcceleratorsHandler()
        {
            _accelHash.Add(new AcceleratorKey(Keys.F), Accelerators.Femto);
            _accelHash.Add(new AcceleratorKey(Keys.P), Accelerators.Pico);
            _accelHash.Add(new AcceleratorKey(Keys.N), Accelerators.Nano);
            _accelHash.Add(new AcceleratorKey(Keys.U), Accelerators.Micro);
            _accelHash.Add(new AcceleratorKey(Keys.M), Accelerators.Milli);
        }
        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key];
            }
            // Example: Keys.F finds Femto, so the switch sets prefix Femto and returns true.
            // Keys.K is not registered and returns false.
            switch (accelType)
            {
                case Accelerators.Femto:
                    terminatorPrefix = Terminator.TerminatorPrefix.Femto;
                    retVal = true;
                    break;
                case Accelerators.Pico:
                    terminatorPrefix = Terminator.TerminatorPrefix.Pico;
                    retVal = true;
                    break;
                case Accelerators.Nano:
                    terminatorPrefix = Terminator.TerminatorPrefix.Nano;
                    retVal = true;
                    break;
                case Accelerators.Micro:
                    terminatorPrefix = Terminator.TerminatorPrefix.Micro;
                    retVal = true;
                    break;
                case Accelerators.Milli:
                    terminatorPrefix = Terminator.TerminatorPrefix.Milli;
                    retVal = true;
                    break;
                case Accelerators.None:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
            }
            return retVal;
        }
    }

    /// <summary>
    /// F, P, N and U give femto, pico, nano and micro. Unlike the inductance table, M is not
    /// registered, so M returns false on a capacitance field.
    /// </summary>
    public class CapacitanceAcceleratorsHandler : BaseAcceleratorsHandler
    {
        public CapacitanceAcceleratorsHandler()
        {
            // Each key must stay unique within this table, since a second Add of the same key
            // throws ArgumentException from the constructor.
            _accelHash.Add(new AcceleratorKey(Keys.F), Accelerators.Femto);
            _accelHash.Add(new AcceleratorKey(Keys.P), Accelerators.Pico);
            _accelHash.Add(new AcceleratorKey(Keys.N), Accelerators.Nano);
            _accelHash.Add(new AcceleratorKey(Keys.U), Accelerators.Micro);
        }
        public override bool HandleAccelerators(Keys key, out Terminator.TerminatorPrefix terminatorPrefix)
        {
            bool retVal = false;
            Accelerators accelType = Accelerators.Unspecified;
            terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
            if (_accelHash.ContainsKey(key))
            {
                accelType = (Accelerators)_accelHash[key];
            }
            switch (accelType)
            {
                case Accelerators.Femto:
                    terminatorPrefix = Terminator.TerminatorPrefix.Femto;
                    retVal = true;
                    break;
                case Accelerators.Pico:
                    terminatorPrefix = Terminator.TerminatorPrefix.Pico;
                    retVal = true;
                    break;
                case Accelerators.Nano:
                    terminatorPrefix = Terminator.TerminatorPrefix.Nano;
                    retVal = true;
                    break;
                case Accelerators.Micro:
                    terminatorPrefix = Terminator.TerminatorPrefix.Micro;
                    retVal = true;
                    break;
                case Accelerators.None:
                    terminatorPrefix = Terminator.TerminatorPrefix.Unspecified;
                    retVal = true;
                    break;
                case Accelerators.Unspecified:
                    break;
            }
            return retVal;
        }

    }
}
