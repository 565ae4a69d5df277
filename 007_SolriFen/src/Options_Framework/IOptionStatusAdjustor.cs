using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.Options_Framework
{
    /// <summary>
    /// Adjusts option statuses in the collection it is given.
    /// </summary>
    internal interface IOptionStatusAdjustor
    {
        void Validate(ref Dictionary<Constants.Options, IVectorStarOption> OptionsCollection);
    }
}
