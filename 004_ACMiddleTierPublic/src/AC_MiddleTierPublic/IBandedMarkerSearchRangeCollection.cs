using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IBandedMarkerSearchRangeCollection
    {   
        /// <summary>
        /// Reports which band changed and in which domain.
        /// </summary>
        event EventHandler<TwoParamEventArgs<MTEnum.BandedSearchRangeEnum, 
                                              MTEnum.BandedSearchRangeDomainEnum>> SearchRangeChangeEvent;

        /// <summary>
        /// Lookup by band number.
        /// </summary>
        IBandedMarkerSearchRange this [MTEnum.BandedSearchRangeEnum key] {get;}

        IEnumerator<IBandedMarkerSearchRange> GetEnumerator();

        /// <summary>
        /// The smallest possible step size, taking into account
        /// the step gain, which may be multiplied by 10 - note
        /// that this value can vary as the step gain is changed
        /// with this class.
        /// </summary>
        double GetCurrentStepSize();
    }
}
