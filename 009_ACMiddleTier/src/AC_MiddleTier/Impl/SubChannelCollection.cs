/*
 * Wraps a list of sub-channels so they can be enumerated through ISubChannelCollection. The setter
 * stores the caller's list reference as given.
 */
namespace AC_MiddleTier.Impl
{
    using System;
    using System.Collections.Generic;
    using AC_MiddleTierPublic;
    /// <summary>
    /// Defines the SubChannelCollection class.
    /// </summary>
    [Serializable]
    class SubChannelCollection : ISubChannelCollection
    {

        List<ISubChannel> subChannels;
        public List<ISubChannel> SubChannels
        {
            get
            {
                return subChannels;
            }
            set
            {
                subChannels = value;
            }
        }
        public SubChannelCollection()
        {

        }
        #region ISubChannelCollection Members

        public IEnumerator<ISubChannel> GetEnumerator()
        {
            // The list starts null, so SubChannels must be assigned before enumerating or this
            // throws. The cast boxes the list's struct enumerator.
            return (IEnumerator<ISubChannel>)SubChannels.GetEnumerator();
        }

        #endregion
    }
}
