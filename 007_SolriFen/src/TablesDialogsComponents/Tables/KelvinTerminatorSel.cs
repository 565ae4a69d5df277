/*
 * Converts between the Kelvin terminator enum value and its text "K" by overriding the
 * BaseTerminatorSel encode and decode pair.
 */
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Tables
{
    class KelvinTerminatorSel : BaseTerminatorSel
    {
        /// <summary>
        /// Encodes terminator according to enum
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public override string encodeTerminator(Terminator.TerminatorPrefix code)
        {
            string term = "";
            // Only TERMINATOR_K maps to "K", taken from kelvinTerminatorSel[0]. Any other code
            // returns the empty string.
            switch (code)
            {
                case Terminator.TerminatorPrefix.TERMINATOR_K:
                    term = kelvinTerminatorSel[0];
                    break;
            }

            return (term);
        }
        /// <summary>
        /// Decodes terminator according to enum
        /// </summary>
        /// <param name="terminator"></param>
        /// <returns></returns>
        public override Terminator.TerminatorPrefix decodeTerminator(string terminator)
        {
            // TERMINATOR_K is both the start value and the only assigned case, so every input,
            // including null or unmatched text, decodes to TERMINATOR_K.
            Terminator.TerminatorPrefix term = Terminator.TerminatorPrefix.TERMINATOR_K;
            switch (terminator)
            {
                case "dBm":
                    term = Terminator.TerminatorPrefix.TERMINATOR_K;
                    break;
            }

            return (term);
        }

        public string[] kelvinTerminatorSel = { "K" };
    }
}
