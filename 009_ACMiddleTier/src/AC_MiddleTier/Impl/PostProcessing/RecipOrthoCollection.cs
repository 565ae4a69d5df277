/*
 * Stores the ratio data of each reciprocal/orthogonal table in one dictionary. The indexer and the
 * six named properties read and write the same entries, so a table set through one is seen through
 * the others.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The ratio data of the reciprocal / orthogonal measurements of one channel, keyed by table.
    /// The calibrator hands the measured traces' data in; the cal math reads them by table.
    /// </summary>
    [Serializable]
    internal class RecipOrthoCollection : IRecipOrthoCollection
    {
        private readonly Dictionary<RecipOrthoTableEnum, IRatioData> tables = new Dictionary<RecipOrthoTableEnum, IRatioData>();

        /// <summary>
        /// Set by the caller; nothing here ties it to the length of the stored data.
        /// </summary>
        public int NumPoints { get; set; }

        public int Count
        {
            // Counts the tables assigned so far, including any assigned null, not the points.
            get { return tables.Count; }
        }

        public IRatioData this[RecipOrthoTableEnum key]
        {
            get
            {
                IRatioData data;
                // A table never assigned yields null instead of throwing.
                tables.TryGetValue(key, out data);
                return data;
            }
            // Assigning a table again replaces its earlier data.
            set { tables[key] = value; }
        }

        /// <summary>
        /// Each named property is a shortcut to the indexer with a fixed key.
        /// </summary>
        public IRatioData AxBx_YDriving
        {
            get { return this[RecipOrthoTableEnum.AXBX_YDriving]; }
            set { this[RecipOrthoTableEnum.AXBX_YDriving] = value; }
        }

        public IRatioData AyBy_XDriving
        {
            get { return this[RecipOrthoTableEnum.AYBY_XDriving]; }
            set { this[RecipOrthoTableEnum.AYBY_XDriving] = value; }
        }

        public IRatioData SXX
        {
            get { return this[RecipOrthoTableEnum.SXX]; }
            set { this[RecipOrthoTableEnum.SXX] = value; }
        }

        public IRatioData SXY
        {
            get { return this[RecipOrthoTableEnum.SXY]; }
            set { this[RecipOrthoTableEnum.SXY] = value; }
        }

        public IRatioData SYX
        {
            get { return this[RecipOrthoTableEnum.SYX]; }
            set { this[RecipOrthoTableEnum.SYX] = value; }
        }

        public IRatioData SYY
        {
            get { return this[RecipOrthoTableEnum.SYY]; }
            set { this[RecipOrthoTableEnum.SYY] = value; }
        }
    }
}
