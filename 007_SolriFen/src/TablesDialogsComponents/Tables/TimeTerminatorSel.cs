/*
 * Converts between metric prefixes and time unit strings from seconds down to picoseconds.
 * encodeTerminator indexes timeTerminatorSel by prefix and sends prefixes it does not list to "s".
 * decodeTerminator maps the same strings back to prefixes and also accepts "ks".
 */
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Tables
{
    class TimeTerminatorSel : BaseTerminatorSel
    {
        /// <summary>
        /// encodeTerminator reads this array by fixed index, from s at 0 down to ps at 4.
        /// </summary>
        public string[] timeTerminatorSel = new string[] { "s", "ms", "us", "ns", "ps" };

        public override string encodeTerminator(Terminator.TerminatorPrefix code)
        {
            string strTerminator = "";
            switch (code)
            {
                case Terminator.TerminatorPrefix.noPrefix:
                    strTerminator = timeTerminatorSel[0];
                    break;
                case Terminator.TerminatorPrefix.milli:
                    strTerminator = timeTerminatorSel[1];
                    break;
                case Terminator.TerminatorPrefix.micro:
                    strTerminator = timeTerminatorSel[2];
                    break;
                case Terminator.TerminatorPrefix.nano:
                    strTerminator = timeTerminatorSel[3];
                    break;
                case Terminator.TerminatorPrefix.pico:
                    strTerminator = timeTerminatorSel[4];
                    break;
                default:
                    // Prefixes not listed here, including kilo, encode as seconds.
                    strTerminator = timeTerminatorSel[0];
                    break;
            }
            return strTerminator;
        }
        public override Terminator.TerminatorPrefix decodeTerminator(string terminator)
        {
            Terminator.TerminatorPrefix code = Terminator.TerminatorPrefix.noPrefix;
            switch (terminator)
            {
                // "ks" decodes to kilo, but kilo encodes back as "s" through the default branch
                // above.
                case "ks":
                    code = Terminator.TerminatorPrefix.kilo;
                    break;
                case "s":
                    code = Terminator.TerminatorPrefix.noPrefix;
                    break;
                case "ms":
                    code = Terminator.TerminatorPrefix.milli;
                    break;
                case "us":
                    code = Terminator.TerminatorPrefix.micro;
                    break;
                case "ns":
                    code = Terminator.TerminatorPrefix.nano;
                    break;
                case "ps":
                    code = Terminator.TerminatorPrefix.pico;
                    break;
            }
            return code;
        }
    }
}
