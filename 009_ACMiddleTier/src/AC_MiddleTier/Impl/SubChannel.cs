/*
 * Holds a sub-channel's layout and visibility as plain stored values, with no checks and no
 * events. Its trace-collection query returns null, so it yields no traces.
 */
namespace AC_MiddleTier.Impl
{
    using System;
    using AC_MiddleTierPublic;

    /// <summary>
    /// Defines the SubChannel class.
    /// </summary>
    [Serializable]
    class SubChannel : ISubChannel
    {
        private MTEnum.ChannelSubChannelLayoutEnum layout;
        private bool isVisible;
        public SubChannel()
        {
        }
        public MTEnum.ChannelSubChannelLayoutEnum Layout
        {
            get
            {

                return layout;
            }
            set
            {

                layout = value;

            }
        }
        public bool IsVisible
        {
            get
            {

                return isVisible;
            }
            set
            {

                isVisible = value;

            }
        }
        #region ISubChannel Members

        public ITraceCollection GetAssociatedTraceCollection()
        {
            // Callers must handle this null result.
            return null;
        }

        #endregion // ISubChannel Members
    }
}
