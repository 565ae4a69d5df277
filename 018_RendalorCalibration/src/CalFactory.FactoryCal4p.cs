/*
 * Builds a four-port correction object from the factory error-term table held by the channel
 * access point. RecallFactoryCal4p creates the cal, binds it to the channel access point, sizes it
 * for the table's point count and four ports, and loads the table's frequency list. It then copies
 * each stored error term, point by point, into its own list. These lists go to
 * setupRFFactoryCorrection for the base terms and then to setupRFFactoryCorrection_AdditionalTerms
 * for the rest. Each call reads the table afresh and returns a new object.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    public partial class CalFactory
    {
        /// <summary>
        /// Loads every factory term into a SOLT cal sized for four ports. Note that a CalSOLT is
        /// used here, not CalSOLT4.
        /// </summary>
        public BaseCal RecallFactoryCal4p(MTEnum.ValleNor valleNor)
        {
            // The object is created as CalSOLT but held and returned through the BaseCal type, so
            // every call below goes through that base reference and callers see only BaseCal
            // members.
            BaseCal thisCal = new CalSOLT();
            thisCal.ValleNor = valleNor;
            // The copy loops read the table through thisCal.ChannelAccessPoint rather than
            // this.channelAccessPoint, so this assignment must come before them. After this line
            // both names refer to the same object.
            thisCal.ChannelAccessPoint = this.channelAccessPoint;
            // The point count comes from the coefficient table and the port count is fixed at 4.
            // The loops below are bounded by thisCal.NPoints, not by the table's NumPoints, so
            // each term's DataValue must hold at least NPoints entries.
            thisCal.init(this.channelAccessPoint.FactoryRFCalCoefficientsTable.NumPoints, 4);
            // ToArray gives DataIn a separate array of the table frequencies under the FREQ key.
            // The two setup calls at the end receive the FrequencyList itself instead.
            thisCal.DataIn("FREQ", channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList.ToArray());
            // Each block that follows builds one list by copying a single error term out of the
            // table, one value per point in index order. With 201 points, for example, S11Factory
            // ends with 201 entries, and entry 0 belongs to the first frequency. The blocks do not
            // depend on each other, so their order does not matter; only the argument order in the
            // two setup calls does.
            List<FloatComplex> S11Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                // The table is indexed by error term first and by point second. The term lookup is
                // repeated on every pass, so each value costs one table lookup and one DataValue
                // access.
                S11Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_11].DataValue[i]);

            }
            // DirectivityFactory goes to the base-term call, directly after TransFactory21.
            List<FloatComplex> DirectivityFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_11].DataValue[i]);

            }
            // TrackingFactory is the first term list passed to the base-term call, right after the
            // frequency list.
            List<FloatComplex> TrackingFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_11].DataValue[i]);

            }
            // Of the port-2 reflection set, only DirectivityFactory22 reaches the base-term call,
            // where it sits third after TrackingFactory and LMFactory22.
            List<FloatComplex> S22Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S22Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_22].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_22].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_22].DataValue[i]);

            }


            // Isolation is read under one key with no port suffix and is passed once, in the
            // additional-terms call.
            List<FloatComplex> ISOFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                ISOFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Isolation].DataValue[i]);

            }
            // LMFactory21 and LMFactory11 both go to the base-term call, with LMFactory11 as its
            // last argument.
            List<FloatComplex> LMFactory21 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory21.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_21].DataValue[i]);

            }
            List<FloatComplex> LMFactory11 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory11.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_11].DataValue[i]);

            }
            // TransFactory21 is filled from the TransmissionTrackingError_11 key, not a _21 key.
            // When tracing a value, match the list to its table key rather than to its name.
            List<FloatComplex> TransFactory21 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory21.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_11].DataValue[i]);

            }
            // LMFactory22 is the second term list in the base-term call.
            List<FloatComplex> LMFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_22].DataValue[i]);

            }
            List<FloatComplex> TransFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_22].DataValue[i]);

            }

            // The port-3 and port-4 reflection terms are read from here on. All of them go to the
            // additional-terms call, each in its own fixed slot.
            List<FloatComplex> S33Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S33Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_33].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory33 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory33.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_33].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory33 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory33.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_33].DataValue[i]);

            }
            List<FloatComplex> S44Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S44Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_44].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory44 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory44.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_44].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory44 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory44.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_44].DataValue[i]);

            }

            // Load-match terms for the pairs 43, 42, 41, 31, 32 and 34 follow. LMFactory33 and
            // LMFactory44 are read further down, and all eight go to the additional-terms call.
            List<FloatComplex> LMFactory43 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory43.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_43].DataValue[i]);

            }
            List<FloatComplex> LMFactory42 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory42.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_42].DataValue[i]);

            }
            List<FloatComplex> LMFactory41 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory41.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_41].DataValue[i]);

            }
            List<FloatComplex> LMFactory31 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory31.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_31].DataValue[i]);

            }
            List<FloatComplex> LMFactory32 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory32.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_32].DataValue[i]);

            }
            List<FloatComplex> LMFactory34 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory34.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_34].DataValue[i]);

            }
            // TransFactory41, 42 and 43 read the TransmissionTrackingError_4x keys, while
            // TransTrackFactory41, 42 and 43 further down read the TransmissionTrack_4x keys. The
            // two families are separate table terms and are passed in separate argument slots.
            List<FloatComplex> TransFactory41 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory41.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_41].DataValue[i]);

            }
            List<FloatComplex> TransFactory42 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory42.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_42].DataValue[i]);

            }
            List<FloatComplex> TransFactory43 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory43.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_43].DataValue[i]);

            }
            // For port-3 pairs the naming flips. TransErrorFactory3x holds the
            // TransmissionTrackingError_3x keys and TransFactory3x holds the TransmissionTrack_3x
            // keys, the opposite of the port-4 lists above.
            List<FloatComplex> TransErrorFactory31 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransErrorFactory31.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_31].DataValue[i]);

            }
            List<FloatComplex> TransErrorFactory32 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransErrorFactory32.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_32].DataValue[i]);

            }
            List<FloatComplex> TransErrorFactory34 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransErrorFactory34.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_34].DataValue[i]);

            }
            // These TransmissionTrack_3x lists share the TransFactory prefix with the port-4
            // TransmissionTrackingError lists. Swapping one for the other in the argument list
            // would still compile, because every list has the same type.
            List<FloatComplex> TransFactory31 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory31.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_31].DataValue[i]);

            }
            List<FloatComplex> TransFactory32 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory32.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_32].DataValue[i]);

            }
            List<FloatComplex> TransFactory34 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory34.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_34].DataValue[i]);

            }
            List<FloatComplex> TransTrackFactory41 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransTrackFactory41.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_41].DataValue[i]);

            }
            List<FloatComplex> TransTrackFactory42 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransTrackFactory42.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_42].DataValue[i]);

            }
            List<FloatComplex> TransTrackFactory43 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransTrackFactory43.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_43].DataValue[i]);

            }

            // The diagonal load-match terms for ports 3 and 4 are copied the same way as the
            // off-diagonal ones. LMFactory44 is passed near the end of the additional-terms call,
            // just before the two port-match lists.
            List<FloatComplex> LMFactory33 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory33.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_33].DataValue[i]);

            }
            List<FloatComplex> LMFactory44 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory44.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_44].DataValue[i]);

            }
            // ContactPortMatch and MixerPortMatch have no port suffix and are the last two
            // arguments of the additional-terms call, in that order.
            List<FloatComplex> ContactPortMatchFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                ContactPortMatchFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ContactPortMatch].DataValue[i]);

            }
            List<FloatComplex> MixerPortMatchFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                MixerPortMatchFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.MixerPortMatch].DataValue[i]);

            }







            // The base two-port terms are set up first and the remaining four-port terms are added
            // after them. S22, tracking 22, transmission 22 and isolation go only through the
            // additional-terms call.
            thisCal.setupRFFactoryCorrection(channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList, TrackingFactory, LMFactory22, DirectivityFactory22, TransFactory21, DirectivityFactory, LMFactory21, S11Factory, LMFactory11);

            // This is a long positional list of same-typed arguments, so its order must match the
            // parameter order of setupRFFactoryCorrection_AdditionalTerms exactly.
            thisCal.setupRFFactoryCorrection_AdditionalTerms
                (channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList,
                TrackingFactory44, TransFactory43, LMFactory33, TransTrackFactory41, DirectivityFactory33, TransErrorFactory31,
                LMFactory42, TransTrackFactory43, S22Factory, TrackingFactory22, TransFactory22, ISOFactory,
                S33Factory, TrackingFactory33, DirectivityFactory44, S44Factory, LMFactory43, LMFactory41,
                LMFactory31, LMFactory32, LMFactory34, TransErrorFactory32, TransErrorFactory34, TransFactory41,
                TransFactory42, TransTrackFactory42, TransFactory31, TransFactory32, TransFactory34, LMFactory44,
                ContactPortMatchFactory, MixerPortMatchFactory);
            // Each call returns a new cal built from the table as it stands at the time of the
            // call. The frequencies, the four-port size and every copied term are set on it before
            // it is handed back.
            return thisCal;
        }
    }
}
