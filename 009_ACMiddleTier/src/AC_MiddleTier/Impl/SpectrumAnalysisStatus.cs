/*
 * Collects spectrum-analysis validation results as an error list and a warning list, which callers
 * fill through the exposed IList references. OverallStatus is ERROR as soon as the error list
 * holds any entry and VALID otherwise, so warnings never affect it.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;



namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class SpectrumAnalysisStatus:ISpectrumAnalysisStatus
    {
        /// <summary>
        /// The references are readonly: both lists are created once in the constructor and changed
        /// only in place.
        /// </summary>
        readonly IList<MTEnum.SAValidStatus> errors;
        readonly IList<MTEnum.SAWarningStatus> warnings;

        public IList<MTEnum.SAValidStatus> Errors
        {
            get { return errors; }
        }

        public IList<MTEnum.SAWarningStatus> Warnings
        {
            get { return warnings; }
        }

        public MTEnum.SAValidStatus OverallStatus
        {
            get 
            {
                if (errors.Count > 0) return MTEnum.SAValidStatus.ERROR;
                else return MTEnum.SAValidStatus.VALID; 
            }
        }

        public SpectrumAnalysisStatus()
        {
            errors = new List<MTEnum.SAValidStatus>();
            warnings = new List<MTEnum.SAWarningStatus>();
        }
    }
}
