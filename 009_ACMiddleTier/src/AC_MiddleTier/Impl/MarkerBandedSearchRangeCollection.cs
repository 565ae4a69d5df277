/*
 * Owns a fixed-size list of banded search ranges that all share one domain, indexed by the range
 * enum. It acts as their parent: each range asks it for the domain's minimum step and reports its
 * changes to it, and it re-raises them as one event tagged with the domain. It also computes the
 * current step size from the active trace's marker values. It can copy positions from another
 * collection, reset every range to zero, and serialize the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    class MarkerBandedSearchRangeCollection : IBandedMarkerSearchRangeCollection, ISerializable
    {
        /// <summary>
        /// Position i holds the range whose RangeNum is i, which the indexer relies on.
        /// </summary>
        private List<IBandedMarkerSearchRange> bandedSearchRangeList;
        private readonly IIApplicationAccessPoint channelComponents;
        private readonly MTEnum.BandedSearchRangeDomainEnum domain;

        public event EventHandler<TwoParamEventArgs<MTEnum.BandedSearchRangeEnum, MTEnum.BandedSearchRangeDomainEnum>> SearchRangeChangeEvent;

        #region Construction and Destructions
        public MarkerBandedSearchRangeCollection(int maxSize, IIApplicationAccessPoint accessPoint,MTEnum.BandedSearchRangeDomainEnum domainType)
        {
            domain = domainType;
            channelComponents = accessPoint;
            bandedSearchRangeList =
                new List<IBandedMarkerSearchRange>(maxSize);
            // Builds ranges 0 through maxSize - 1 by casting the counter to the enum, each with
            // this collection as its parent.
            for (MTEnum.BandedSearchRangeEnum i = 0; i < (MTEnum.BandedSearchRangeEnum)maxSize; i++)
            {
                bandedSearchRangeList.Add(new BandedMarkerSearchRange(i, channelComponents, this));
            }
        }

        #endregion

        #region IBandedMarkerSearchRangeCollection Members

        public double GetCurrentStepSize()
        {
            double step = 0;
            // Unitless ranges always step by 1.
            if (domain == MTEnum.BandedSearchRangeDomainEnum.UnitLess)
            {
                step = 1;
            }
            else
            {
                // The domain is mapped to a marker type, and that type's list of values is taken
                // from the active trace's marker collection.
                List<double> searchableRangeList = ((MarkerCollection)channelComponents.TraceCollection.ActiveTrace.MarkerCollection).Helper.GetAppropriateListRange(HelperClass.ConvertBandedSearchDomainToMarkerType(domain));
                int actualCount = searchableRangeList.Count - 2;
                // Averages the spacing over the first count - 2 intervals. For example, 10 values
                // give actualCount 8 and a step of |list[8] - list[0]| / 8. With exactly 2 values
                // this is 0 / 0, which gives NaN, and with fewer the index is negative and throws.
                step = Math.Abs((searchableRangeList[actualCount] - searchableRangeList[0]) / actualCount);
            }
            return step;
        }
        #endregion

        /// <summary>
        /// Called by each child range after either of its ends changes.
        /// </summary>
        internal void InformUserSearchRangeChangeEvent(MTEnum.BandedSearchRangeEnum range)
        {
            if (SearchRangeChangeEvent != null) SearchRangeChangeEvent(this, new TwoParamEventArgs<MTEnum.BandedSearchRangeEnum, MTEnum.BandedSearchRangeDomainEnum>(range, domain));
        }

        internal double GetMinStepSize()
        {
            // The minimum is chosen by domain alone, so every range in the collection shares it.
            return HelperClass.GetAppropriateMinStepSize(domain);
        }
        #region ISerializable Members
        /// <summary>
        /// Implement a constructor for the object, used during deserilization.
        /// </summary>
        /// <param name="info">Information we need to deserilize.</param>
        /// <param name="context">Information about the stream.</param>
        private MarkerBandedSearchRangeCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Only the list is restored; domain and channelComponents keep their default
                // values. The entries are rebuilt through their own deserialization constructor,
                // so their parent is null.
                SerializationInfoEnumerator infoEnum = info.GetEnumerator();
                while (infoEnum.MoveNext())
                {
                    SerializationEntry serializationEntry = infoEnum.Current;
                    switch (serializationEntry.Name)
                    {
                        case "SearchRangeList":
                        bandedSearchRangeList =
                            (List<IBandedMarkerSearchRange>)serializationEntry.Value;
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of MarkerBandedSearchRangeCollection.", exp);
                // Unlike the range classes, this constructor rethrows after logging, so a failed
                // list stops the whole deserialization.
                throw;
            }

        }

        internal void InitializeFromClone(IBandedMarkerSearchRangeCollection clone)
        {
            try
            {
                // Always walks indices 0 to 19, whatever the list's size. Each index has its own
                // try block, so an index past either list's end is logged and the loop continues.
                for (MTEnum.BandedSearchRangeEnum i = 0; (int)i < 20; i++)
                {
                    try
                    {
                        ((BandedMarkerSearchRange)bandedSearchRangeList[(int)i]).InitializeFromClone(clone[i]);
                    }
                    catch (Exception exp)
                    {
                        MtELWrapper.WriteErrorToEventLog("Error in initializing from clone for MarkerBandedSearchRangeCollection # " + i.ToString(), exp);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        internal void SetToDefault()
        {
            try
            {
                foreach (IBandedMarkerSearchRange range in BandedSearchRangeList)
                {
                    try
                    {
                        ((BandedMarkerSearchRange)range).SetToDefault();
                    }
                    catch (Exception exp)
                    {
                        MtELWrapper.WriteErrorToEventLog("Error setting to default in MarkerBandedSearchRangeCollection for  " + range.RangeNum.ToString(), exp);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Method called during the Serialization process. 
        /// </summary>
        /// <param name="info">Store the info we need to serialize.</param>
        /// <param name="context">Information about the stream.</param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The list is written as one value, and each entry writes its own positions
                // through its GetObjectData.
                info.AddValue("SearchRangeList",
                              bandedSearchRangeList);
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of BandedMarkerSearchRangeCollection.", exp);
                throw;
            }
        }

        #endregion

        #region Setter / Getter


        public IBandedMarkerSearchRange this[MTEnum.BandedSearchRangeEnum key]
        {
            // The enum value is used as a list position, so a key at or beyond the list's count
            // throws.
            get { return
                  bandedSearchRangeList[(int)key]
                ; }
        }

        /// <summary>
        /// Hands out the live list, so changes made by callers act on this collection directly.
        /// </summary>
        public List<IBandedMarkerSearchRange> BandedSearchRangeList
        {
            get { return bandedSearchRangeList; }
            internal set { bandedSearchRangeList = value; }
        }
        #endregion

        public System.Collections.Generic.IEnumerator<IBandedMarkerSearchRange> GetEnumerator()
        {
            return bandedSearchRangeList.GetEnumerator();
        }
    }


}
