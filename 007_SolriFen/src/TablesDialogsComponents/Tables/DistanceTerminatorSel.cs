/*
 * Converts between metric prefixes and distance unit strings, in both directions. encodeTerminator
 * picks an entry of distanceTerminatorSel by prefix, and decodeTerminator turns the same seven
 * strings back into prefixes. For example, encoding micro gives "um", and decoding "um" gives
 * micro. Any prefix without a case encodes as "m", and any unknown string decodes as noPrefix.
 */
using AC_MiddleTierPublic.Utilities;





namespace SolriFen.TablesDialogsComponents.Tables
{
    class DistanceTerminatorSel : BaseTerminatorSel
    {
        /// <summary>
        /// encodeTerminator reads this array by fixed index, so reordering it changes which unit
        /// each prefix produces.
        /// </summary>
        public string[] distanceTerminatorSel = new string[] { "km", "m", "cm", "mm", "um", "nm", "pm" };
    
        public override string encodeTerminator(Terminator.TerminatorPrefix code)
        {
            string strTerminator = "";
            switch (code)
            {
                case Terminator.TerminatorPrefix.kilo:
                    strTerminator = distanceTerminatorSel[0];
                    break;
                case Terminator.TerminatorPrefix.noPrefix: // m
                    strTerminator = distanceTerminatorSel[1];
                    break;
                case Terminator.TerminatorPrefix.centi:
                    strTerminator = distanceTerminatorSel[2];
                    break;
                case Terminator.TerminatorPrefix.milli:
                    strTerminator = distanceTerminatorSel[3];
                    break;
                case Terminator.TerminatorPrefix.micro:
                    strTerminator = distanceTerminatorSel[4];
                    break;
                case Terminator.TerminatorPrefix.nano:
                    strTerminator = distanceTerminatorSel[5];
                    break;
                case Terminator.TerminatorPrefix.pico:
                    strTerminator = distanceTerminatorSel[6];
                    break;
                default:
                   // Prefixes without a distance unit here, such as mega, fall back to metres.
                   strTerminator = distanceTerminatorSel[1];
                    break;
            }
            return strTerminator;
        }

        public override Terminator.TerminatorPrefix decodeTerminator(string terminator)
        {
            Terminator.TerminatorPrefix code = Terminator.TerminatorPrefix.noPrefix;
            // A null or unknown string matches no case and leaves noPrefix, which is metres.
            switch (terminator)
            {
                case "km":
                    code = Terminator.TerminatorPrefix.kilo;
                    break;
                case "cm":
                    code = Terminator.TerminatorPrefix.centi;
                    break;
                case "m":
                    code = Terminator.TerminatorPrefix.noPrefix;
                    break;
                case "mm":
                    code = Terminator.TerminatorPrefix.milli;
                    break;
                case "um":
                    code = Terminator.TerminatorPrefix.micro;
                    break;
                case "nm":
                    code = Terminator.TerminatorPrefix.nano;
                    break;
                case "pm":
                    code = Terminator.TerminatorPrefix.pico;
                    break;
            }
            return code;
        }
    }
}
