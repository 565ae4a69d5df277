using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Tables
{
    /// <summary>
    /// Turns a unit prefix into the unit text a table cell shows, and back. Each kind of value
    /// (frequency, time, power, distance ...) has its own selector.
    /// </summary>
    public abstract class BaseTerminatorSel
    {
        public abstract string encodeTerminator(Terminator.TerminatorPrefix code);

        public abstract Terminator.TerminatorPrefix decodeTerminator(string terminator);
    }

    /// <summary>
    /// Selector for a list of units, each with its prefix; a prefix or text that is not listed
    /// gives an empty unit or no prefix.
    /// </summary>
    public abstract class ListTerminatorSel : BaseTerminatorSel
    {
        private readonly string[] units;
        private readonly Terminator.TerminatorPrefix[] prefixes;

        protected ListTerminatorSel(string[] units, Terminator.TerminatorPrefix[] prefixes)
        {
            this.units = units;
            this.prefixes = prefixes;
        }

        public override string encodeTerminator(Terminator.TerminatorPrefix code)
        {
            int i = System.Array.IndexOf(prefixes, code);
            return (i < 0) ? "" : units[i];
        }

        public override Terminator.TerminatorPrefix decodeTerminator(string terminator)
        {
            int i = System.Array.IndexOf(units, terminator);
            return (i < 0) ? Terminator.TerminatorPrefix.noPrefix : prefixes[i];
        }
    }

    /// <summary>Absolute power, in dBm.</summary>
    internal class AbsolutePowerTerminatorSel : ListTerminatorSel
    {
        public AbsolutePowerTerminatorSel()
            : base(new string[] { "dBm" }, new Terminator.TerminatorPrefix[] { Terminator.TerminatorPrefix.noPrefix })
        {
        }
    }

    /// <summary>Values without a unit: only the prefix is shown.</summary>
    internal class UnitLessTerminatorSel : ListTerminatorSel
    {
        public UnitLessTerminatorSel()
            : base(new string[] { "k", "", "m", "u", "n", "p" },
                   new Terminator.TerminatorPrefix[] { Terminator.TerminatorPrefix.kilo, Terminator.TerminatorPrefix.noPrefix, Terminator.TerminatorPrefix.milli,
                                                       Terminator.TerminatorPrefix.micro, Terminator.TerminatorPrefix.nano, Terminator.TerminatorPrefix.pico })
        {
        }
    }

    /// <summary>Angles, in degrees.</summary>
    internal class AngleTerminatorSel : ListTerminatorSel
    {
        public AngleTerminatorSel()
            : base(new string[] { Terminator.Degree }, new Terminator.TerminatorPrefix[] { Terminator.TerminatorPrefix.noPrefix })
        {
        }
    }

    /// <summary>Resistance: kilo-ohm, ohm, milli-ohm.</summary>
    internal class OhmTerminatorSel : ListTerminatorSel
    {
        public OhmTerminatorSel()
            : base(new string[] { "k" + Terminator.GreekOmega, Terminator.GreekOmega, "m" + Terminator.GreekOmega },
                   new Terminator.TerminatorPrefix[] { Terminator.TerminatorPrefix.kilo, Terminator.TerminatorPrefix.noPrefix, Terminator.TerminatorPrefix.milli })
        {
        }
    }

    /// <summary>Inductance: H down to pH.</summary>
    internal class HenryTerminatorSel : ListTerminatorSel
    {
        public HenryTerminatorSel()
            : base(new string[] { "H", "mH", "uH", "nH", "pH" },
                   new Terminator.TerminatorPrefix[] { Terminator.TerminatorPrefix.noPrefix, Terminator.TerminatorPrefix.milli, Terminator.TerminatorPrefix.micro,
                                                       Terminator.TerminatorPrefix.nano, Terminator.TerminatorPrefix.pico })
        {
        }
    }

    /// <summary>Capacitance: F down to fF.</summary>
    internal class FaradTerminatorSel : ListTerminatorSel
    {
        public FaradTerminatorSel()
            : base(new string[] { "F", "mF", "uF", "nF", "pF", "fF" },
                   new Terminator.TerminatorPrefix[] { Terminator.TerminatorPrefix.noPrefix, Terminator.TerminatorPrefix.milli, Terminator.TerminatorPrefix.micro,
                                                       Terminator.TerminatorPrefix.nano, Terminator.TerminatorPrefix.pico, Terminator.TerminatorPrefix.femto })
        {
        }
    }
}
