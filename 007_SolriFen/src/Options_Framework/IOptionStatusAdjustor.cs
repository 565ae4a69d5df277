/*
 * Validate receives the option dictionary by ref, so an implementation may replace the whole
 * dictionary rather than just edit its entries.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    internal interface IOptionStatusAdjustor
    {
        void Validate(ref Dictionary<Constants.Options, IVectorStarOption> OptionsCollection);
    }
}
