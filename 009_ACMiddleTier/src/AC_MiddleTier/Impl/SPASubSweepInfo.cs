namespace AC_MiddleTier.Impl {
    #region Using Directives

    using static AC_MiddleTierPublic.MTEnum;

    #endregion


    /// <summary>
    /// Represents the index range and number of a sub sweep
    /// </summary>
    class SPASubSweepInfo : ISPASubSweepInfo {

        #region variable decleration
        /// <summary>
        /// start index of subSweep
        /// </summary>
        int startIndex;

        /// <summary>
        /// Stop index of sub sweep
        /// </summary>
        int stopIndex;

        /// <summary>
        /// sub sweep number
        /// </summary>
        int subSweepNum;
        #endregion

        #region properties
        /// <summary>
        /// Start index of sweeep
        /// </summary>
        public int StartIndex {
            get {
                return startIndex;
            }
            // Any value is accepted, including negative ones and values past StopIndex.
            set {
                startIndex = value;
            }
        }

        /// <summary>
        /// stpo index of sub sweep
        /// </summary>
        public int StopIndex {
            get {
                return stopIndex;
            }
            set {
                stopIndex = value;
            }
        }

        /// <summary>
        /// Sets start index, stop index and sub sweep number
        /// </summary>
        public void SetIndex(int strt, int stp, int subSweepCnt){
            // No check is made that strt is not greater than stp, or that either lies inside the
            // sweep; the three values are stored exactly as given.
            StartIndex = strt;
            StopIndex = stp;
            // The number is set together with the range so a caller sees the index pair and the
            // sub sweep it belongs to as one assignment.
            SubSweepNum = subSweepCnt;
        }

        /// <summary>
        /// subsweep number
        /// </summary>
        public int SubSweepNum {
            get {
                return subSweepNum;
            }
            set {
                subSweepNum = value;
            }
        }
        #endregion

    }
}
