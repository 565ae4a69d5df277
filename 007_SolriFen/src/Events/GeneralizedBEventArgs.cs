/*
 * Event data carrying one GeneralizedBStandardNumKey value, set at construction and writable
 * afterwards.
 */
using System;
using AC_MiddleTierPublic;

namespace SolriFen.Events
{
    public class GeneralizedBEventArgs : EventArgs
    {
        public MTEnum.GeneralizedBStandardNumKey Key { get; set; }

        public GeneralizedBEventArgs(MTEnum.GeneralizedBStandardNumKey key)
        {
            Key = key;
        }
    }
}
