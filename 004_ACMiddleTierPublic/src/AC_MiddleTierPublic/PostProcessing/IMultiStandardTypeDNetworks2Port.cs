/*
 * Adds estimated delays keyed by UInt32 to the multi-standard extraction setup.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IMultiStandardTypeDNetworks2Port : IMultiStandardNetworkExtractionSetup
    {
        IDictionary<UInt32, double> EstimatedDelay { get; set; }
    }
}
