/*
 * One option's record: its name, type, status and promotional status, number, description, display
 * status text, inclusion flag, installation and expiration dates, and its dependencies.
 */
using System;
using System.Collections;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    public interface IVectorStarOption
    {
        Constants.Options Name { get; set; }
        /// <summary>
        /// The dependency Hashtable is untyped, so its keys and values need casts when read.
        /// </summary>
        Hashtable OptionDependency { get; set; }
        Constants.OptionStatus Status { get; set; }
        Constants.OptionType OptionType { get; set; }
        Constants.PromotionalStatus Promotional { get; set; }
        DateTime ExpirationDate { get; set; }
        DateTime InstallationDate { get; set; }
        string Description { get; set; }
        long OptionNumber { get; set; }
        string DisplayOptionStatus { get; set; }
        bool Included { get; set; }
    }
}
