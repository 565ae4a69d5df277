/*
 * Holds one instrument model's options keyed by option enum and built through an option factory,
 * with serial number and option version read-only.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    internal interface IVectorStarModel
    {
        Dictionary<Constants.Options, IVectorStarOption> OptionCollection { get; }
        VectorStarOptionFactoryBase OptionFactory { get; }
        Constants.VectorStarModelType Model { get; set; }
        string SerialNumber { get; }
        string OptionVersion { get; }
        Constants.AllowUse AllowUse { get; set; }
        int NumberOfOptions { get; set; }

        /// <summary>
        /// Results come back through out parameters rather than return values: error status from
        /// CreateOptions, AlterOption and ApplyRules, and option status from IsOptionAvailable and
        /// GetOption, so callers must read those to learn of failure.
        /// </summary>
        void CreateOptions(out Constants.ErrorStatus enumErrorStatus);
        void IsOptionAvailable(Constants.Options enumOptionName, out Constants.OptionStatus enumOptionStatus);
        void AlterOption(IVectorStarOption OptionsObject, out Constants.ErrorStatus enumErrorStatus);
        void GetOption(Constants.Options enumOptionName, out IVectorStarOption OptionsObject, out Constants.OptionStatus enumOptionStatus);
        void ApplyRules(out Constants.ErrorStatus enumErrorStatus);
    }
}
