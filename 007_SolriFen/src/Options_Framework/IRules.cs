/*
 * A rule with a description and a settable model type; Validate takes the options dictionary by
 * ref, so it can swap the whole dictionary.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    internal interface IRules
    {
        void Validate(ref Dictionary<Constants.Options, IVectorStarOption> OptionsCollection);

        Constants.VectorStarModelType VectorStarModelType { get; set; }
        string Description { get; }
    }
}
