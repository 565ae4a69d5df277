/*
 * Collects IMD status per tone and a list of other errors, and derives an overall pass or fail
 * from how many entries they hold. Both properties hand out the stored dictionary and list
 * themselves, so callers fill them directly.
 */
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    class IMDStatus : AC_MiddleTierPublic.IIMDStatus
    {
        //Tone IMDStatus
        IDictionary<ToneEnum, AC_MiddleTierPublic.MTEnum.IMDStatus> toneStat;
        IList<AC_MiddleTierPublic.MTEnum.IMDStatus> otherErrors;
        /// <summary>
        /// Starts with both collections empty, so OveralStat reports PASS until an entry is added.
        /// </summary>
        public IMDStatus()
        {
            toneStat = new Dictionary<ToneEnum, AC_MiddleTierPublic.MTEnum.IMDStatus>();
            otherErrors = new List<AC_MiddleTierPublic.MTEnum.IMDStatus>();
        }

        /// <summary>
        /// Only the counts matter, not the stored values: one tone entry and no other errors gives
        /// FAIL even if that entry holds PASS; both empty gives PASS.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.IMDStatus OveralStat
        {
            get 
            {
                if ((toneStat.Count > 0) || (otherErrors.Count > 0))
                {
                    return AC_MiddleTierPublic.MTEnum.IMDStatus.FAIL;
                }
                else
                {
                    return AC_MiddleTierPublic.MTEnum.IMDStatus.PASS;
                }
            }
        }

        public IDictionary<ToneEnum, AC_MiddleTierPublic.MTEnum.IMDStatus> ToneStatus
        {
            get
            {
                return toneStat;
            }
        }
        
        public IList<AC_MiddleTierPublic.MTEnum.IMDStatus> OtherErrors
        {
            get
            {
                return otherErrors;
            }
        }

    }
}
