/*
 * Provides the 0.8 mm variant of the W1 reference model. W1RefModel handles construction from a
 * connector sex and serialization, while the overrides here supply the label and the female and
 * male coefficient sets. Each Create method assigns newly built open, short, offset-short and load
 * objects. Any object fetched before that, such as one a BroadbandCalRefModel took from the 0.8 mm
 * kit, still holds the old values. A serialization failure is logged and then passed on to the
 * caller.
 */
using System;

using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// 0.8 mm reference model: reuses the base serialization and supplies its own label and per-sex
    /// standard coefficients.
    /// </summary>
    [Serializable()]
    class Point8MMRefModel : W1RefModel, IPoint8mmRefModel
    {
        /// <summary>
        /// This constructor adds no state of its own and hands the sex to W1RefModel unchanged.
        /// </summary>
        public Point8MMRefModel(MTEnum.ConnectorSex s)
            : base(s)
        { }
        /// <summary>
        /// No fields are added here, so the serialized layout is exactly the base class's.
        /// </summary>
        protected Point8MMRefModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch (Exception e)
            {
                // The log message names the base class, not this one.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of W1RefModel.", e);
                // The bare throw keeps the original stack trace, unlike the override in
                // ApplySpectrumAnalysisFrequencyControl, which swallows every exception.
                throw;
            }
        }


        protected override void CreateLabel()
        {
            label = "0.8mm";
        }


        /// <summary>
        /// Female coefficients: open and short each take four polynomial terms and then an offset
        /// length; offset shorts are indexed 0 to 2 with increasing lengths 0.0012, 0.00163 and
        /// 0.00206.
        /// </summary>
        protected override void CreateFemaleModel()
        {
            OpenModel = new OpenModel
                            (2.328e-014,
                            -1.083e-025,
                            -4.316e-036,
                            4.826e-047,
                            0.0012);
            ShortModel = new ShortModel
                             (1.418e-012,
                            -1.161e-022,
                            3.827e-034,
                            1.922e-044,
                            0.0012);
            // A new three-entry collection is filled field by field; Color is never set, so each
            // entry keeps the colour the collection gives it.
            OffsetShorts = new ShortModelCollection(3);
            OffsetShorts[0].Inductance0 = 3.239e-014;
            OffsetShorts[0].Inductance1 = 7.187e-022;
            OffsetShorts[0].Inductance2 = -9.682e-033;
            OffsetShorts[0].Inductance3 = 3.319e-044;
            OffsetShorts[0].Length = 0.0012;
            OffsetShorts[1].Inductance0 = 1.25e-014;
            OffsetShorts[1].Inductance1 = 2.419e-022;
            OffsetShorts[1].Inductance2 = -1.984e-033;
            OffsetShorts[1].Inductance3 = 1.659e-045;
            OffsetShorts[1].Length = 0.00163;
            OffsetShorts[2].Inductance0 = 8.984e-015;
            OffsetShorts[2].Inductance1 = 7.177e-022;
            OffsetShorts[2].Inductance2 = -9.826e-033;
            OffsetShorts[2].Inductance3 = 3.393e-044;
            OffsetShorts[2].Length = 0.00206;
            // The load model comes from its parameterless constructor, so it carries default
            // values rather than fitted coefficients.
            LoadModel1

                        = new LoadModel();
        }

        /// <summary>
        /// Male short model matches the female one; open and offset-short coefficients differ, most
        /// of the offset-short inductance terms flip sign, and the lengths are the same.
        /// </summary>
        protected override void CreateMaleModel()
        {
            OpenModel = new OpenModel
                        (1.147e-014,
                        -1.457e-025,
                        4.276e-036,
                        -2.419e-047,
                        0.0012);
            ShortModel = new ShortModel
                            (1.418e-012,
                        -1.161e-022,
                        3.827e-034,
                        1.922e-044,
                        0.0012);
            // The male set also builds a fresh collection rather than editing the female one, so
            // the two sexes never share offset-short objects.
            OffsetShorts = new ShortModelCollection(3);
            OffsetShorts[0].Inductance0 = -3.045e-014;
            OffsetShorts[0].Inductance1 = -5.936e-022;
            OffsetShorts[0].Inductance2 = 1.201e-032;
            OffsetShorts[0].Inductance3 = -5.528e-044;
            OffsetShorts[0].Length = 0.0012;
            OffsetShorts[1].Inductance0 = -3.214e-014;
            OffsetShorts[1].Inductance1 = -4.627e-022;
            OffsetShorts[1].Inductance2 = 9.442e-033;
            OffsetShorts[1].Inductance3 = -4.441e-044;
            OffsetShorts[1].Length = 0.00163;
            OffsetShorts[2].Inductance0 = -2.782e-014;
            OffsetShorts[2].Inductance1 = -5.143e-022;
            OffsetShorts[2].Inductance2 = 1.014e-032;
            OffsetShorts[2].Inductance3 = -4.637e-044;
            OffsetShorts[2].Length = 0.00206;
            LoadModel1

                        = new LoadModel();
        }

    }

}
