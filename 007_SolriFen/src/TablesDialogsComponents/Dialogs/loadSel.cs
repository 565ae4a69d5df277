using AC_MiddleTierPublic;
using System;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// load selection
    /// </summary>
    class loadSel
    {
        /// <summary>
        /// Load type lead selections
        /// </summary>
        /// <returns></returns>
        public string[] LoadSelList()
        {
            // Entries come from the enum names, so the display text follows any rename of Fixed or
            // Sliding, and position 0 is Fixed.
            String[] MixedLoad = new String[] 
            {
                MTEnum.LoadSelection.Fixed.ToString(),
                MTEnum.LoadSelection.Sliding.ToString()
            };

            return MixedLoad;
        }

        /// <summary>
        /// load note
        /// </summary>
        /// <returns></returns>
        public string BBloadNote
        {
            get
            {
                // Shown as a fixed footnote next to the load list; the leading asterisk marks it
                // as a note.
                return @"* Still requires broadband loads below sliding load breakpoint frequency. ";
            }
        }

    }
}
