/*
 * Holds self-test results for one instrument family, chosen by a ValleNor value, plus an overall
 * pass status. The constructor creates only the dictionary that matches that value, so the getters
 * for the other families return null. The one exception is SelfTestsK2, which creates its
 * dictionary on first read whatever the family is. OverallPass starts as Fail, and only code
 * inside the assembly can change it.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using System.Collections;
using RalleRa;
using static AC_MiddleTierPublic.MTConstants;

namespace AC_MiddleTier.Impl
{
    internal class SelfTestConfig : ISelfTestConfig 
    {
        IDictionary<MTEnum.SelfTestNameEnum, SelfTestEventArgs> vesuviusSelfTestResults = null;
        IDictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs> krakatoaSelfTestResults = null;
        IDictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs> krakatoa2SelfTestResults = null;
        IDictionary<MTEnum.SelfTestNameEnumKittyHawk, SelfTestEventArgs> kittyhawkSelfTestResults = null;
        IDictionary<MTEnum.SelfTestNameEnumONEPort, SelfTestEventArgs> onePortSelfTestResults = null;
        /// <summary>
        /// Fail until set through the internal OverallPass setter, so an untouched config never
        /// reports a pass.
        /// </summary>
        MTEnum.CalStatus overallResult = MTEnum.CalStatus.Fail;
        MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.INVALID;

        public SelfTestConfig(MTEnum.ValleNor enumValleNor)
        {
            m_ValleNor = enumValleNor;
            // A value other than the four listed, such as INVALID, leaves every dictionary null
            // except the one SelfTestsK2 creates on demand.
            if (m_ValleNor == MTEnum.ValleNor.VESUVIUS)
            {
                vesuviusSelfTestResults = new Dictionary<MTEnum.SelfTestNameEnum, SelfTestEventArgs>();
            }
            else if (m_ValleNor == MTEnum.ValleNor.KRAKATOA)
            {
                krakatoaSelfTestResults = new Dictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs>();
            }
            else if (m_ValleNor == MTEnum.ValleNor.KITTYHAWK)
            {
                kittyhawkSelfTestResults = new Dictionary<MTEnum.SelfTestNameEnumKittyHawk, SelfTestEventArgs>();
            }
            else if (m_ValleNor == MTEnum.ValleNor.ONEPORTKRAKATOA)
            {
                onePortSelfTestResults = new Dictionary<MTEnum.SelfTestNameEnumONEPort, SelfTestEventArgs>();
            }
        }

        #region ISelfTestConfig Members

        public IDictionary<MTEnum.SelfTestNameEnum, SelfTestEventArgs> SelfTests
        {
            get { return vesuviusSelfTestResults; }
        }

        public IDictionary<MTEnum.SelfTestNameEnumKittyHawk, SelfTestEventArgs> SelfTestsKitty
        {
            get { return kittyhawkSelfTestResults; }
        }

        public IDictionary<MTEnum.SelfTestNameEnumONEPort, SelfTestEventArgs> SelfTestsONEPort
        {
            get { return onePortSelfTestResults; }
        }

        public IDictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs> SelfTestsK
        {
            get { return krakatoaSelfTestResults; }
        }

        public IDictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs> SelfTestsK2
        {
            get 
            {
                // Created on first read and kept, so repeated reads return the same dictionary;
                // unlike SelfTestsK, it does not depend on the KRAKATOA family being chosen.
                if (krakatoa2SelfTestResults == null)
                {
                    krakatoa2SelfTestResults = new Dictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs>();
                }
                return krakatoa2SelfTestResults; 
            }
        }

        public MTEnum.CalStatus OverallPass
        {
            get
            {
                return overallResult;
            }
            internal set
            {
                overallResult = value;
            }
        }
        #endregion
    }
}
