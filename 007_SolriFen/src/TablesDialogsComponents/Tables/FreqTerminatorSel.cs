/*
 * Converts between metric prefixes and frequency unit strings for giga, mega, kilo and no prefix.
 * encodeTerminator indexes freqTerminatorSel, whose order runs from GHz down to Hz.
 * decodeTerminator maps those four strings back to their prefixes.
 */
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Tables
{
    class FreqTerminatorSel : BaseTerminatorSel
    {
        /// <summary>
        /// Index 0 is GHz and index 3 is Hz, which is the reverse of the order in the switch below.
        /// </summary>
        public string[] freqTerminatorSel = new string[] { "GHz", "MHz", "kHz", "Hz" };
        
        public override string encodeTerminator(Terminator.TerminatorPrefix code)
        {
            string strTerminator = "";
            switch (code)
            {
                case Terminator.TerminatorPrefix.noPrefix: //Hz
                    strTerminator = freqTerminatorSel[3];
                    break;
                case Terminator.TerminatorPrefix.kilo: // kHz
                    strTerminator = freqTerminatorSel[2];
                    break;
                case Terminator.TerminatorPrefix.mega: // MHz
                    strTerminator = freqTerminatorSel[1];
                    break;
                case Terminator.TerminatorPrefix.giga: // GHz
                    strTerminator = freqTerminatorSel[0];
                    // There is no default, so any other prefix, such as milli, encodes as an empty
                    // string.
                    break;
            }
            return strTerminator;
        }

        public override Terminator.TerminatorPrefix decodeTerminator(string terminator)
        {
            Terminator.TerminatorPrefix code = Terminator.TerminatorPrefix.noPrefix;
            switch (terminator)
            {
                case "GHz":
                    code = Terminator.TerminatorPrefix.giga;
                    break;
                case "MHz":
                    code = Terminator.TerminatorPrefix.mega;
                    break;
                case "kHz":
                    code = Terminator.TerminatorPrefix.kilo;
                    break;
                case "Hz":
                    code = Terminator.TerminatorPrefix.noPrefix;
                    // Any other string, including the empty one, decodes as noPrefix, which is Hz.
                    break;
            }
            return code;
        }
    }
}
