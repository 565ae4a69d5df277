/*
 * Holds one marker's bandwidth or notch search settings and results, storing the two cut-offs only
 * as fractional data-point values and working out stimulus positions each time they are read.
 * PositionOf asks the marker's parent helper for each position, and Bandwidth, CenterPosition and
 * QFactor are built on those positions. Readout wraps the live instance, so its strings follow
 * later changes. InitializeFromClone and DefaultSetup write the same nine fields and leave marker
 * and type alone.
 */
using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A marker's bandwidth or notch search setup and results. Marker.SearchBandwidth and
    /// Marker.SearchNotch store the cut-off points DefinedValue (3 dB by default) below the
    /// marker; positions, center, bandwidth and Q follow from them.
    /// </summary>
    [Serializable]
    internal class BandwidthNotchParameters : IBandwidthNotchParameters
    {
        /// <summary>
        /// Every position read goes through marker.Parent.Helper, so a null marker fails only when
        /// a position is read, not at construction.
        /// </summary>
        private readonly Marker marker;
        /// <summary>
        /// Fixed at construction and used only by IsBandwidthDisplay; InitializeFromClone does not
        /// copy it.
        /// </summary>
        private readonly MTEnum.BandwidthType type;
        private bool foundVal;
        private bool includeShapeFactorInSearch;
        /// <summary>
        /// DefaultSetup repeats this default, so a change here must be made there too.
        /// </summary>
        private float definedValue = 3;
        private float loss;
        private float lowerCutOffPositionPointValue;
        private float higherCutOffPositionPointValue;
        private double shapeFactorResult;
        /// <summary>
        /// DefaultSetup repeats both shape-factor defaults (6 and 60).
        /// </summary>
        private float highShapeFactor = 6;
        private float lowShapeFactor = 60;

        internal BandwidthNotchParameters(Marker marker, MTEnum.BandwidthType type)
        {
            this.marker = marker;
            this.type = type;
        }

        public bool FoundVal
        {
            get { return foundVal; }
            internal set { foundVal = value; }
        }

        public bool IncludeShapeFactorInSearch
        {
            get { return includeShapeFactorInSearch; }
            set { includeShapeFactorInSearch = value; }
        }

        public float DefinedValue
        {
            get { return definedValue; }
            set { definedValue = value; }
        }

        public float Loss
        {
            get { return loss; }
            internal set { loss = value; }
        }

        public double Bandwidth
        {
            // Calls PositionOf twice. For example, positions 100 and 140 give 40. The result is
            // negative if the lower point lies above the higher one.
            get { return HigherCutOffPosition - LowerCutOffPosition; }
        }

        public double LowerCutOffPosition
        {
            get { return PositionOf(lowerCutOffPositionPointValue); }
        }

        public double HigherCutOffPosition
        {
            get { return PositionOf(higherCutOffPositionPointValue); }
        }

        public double CenterPosition
        {
            // With positions 100 and 140 the center is 120. The value comes from the positions,
            // not from CenterDataPointValue.
            get { return (LowerCutOffPosition + HigherCutOffPosition) / 2; }
        }

        public float LowerCutOffPositionPointValue
        {
            get { return lowerCutOffPositionPointValue; }
            internal set { lowerCutOffPositionPointValue = value; }
        }

        public float HigherCutOffPositionPointValue
        {
            get { return higherCutOffPositionPointValue; }
            internal set { higherCutOffPositionPointValue = value; }
        }

        public float CenterDataPointValue
        {
            // For points 10.5 and 20.5 this gives 15.5, an index, not a stimulus value.
            get { return (lowerCutOffPositionPointValue + higherCutOffPositionPointValue) / 2; }
        }

        public float BandwidthDataPointValue
        {
            get { return higherCutOffPositionPointValue - lowerCutOffPositionPointValue; }
        }

        /// <summary>Center position over bandwidth.</summary>
        public float QFactor
        {
            // With center 120 and bandwidth 40, Q is 3. The zero check returns 0 instead of
            // Infinity or NaN when the cut-offs coincide, as in the default state where both
            // points are 0.
            get { return Bandwidth == 0 ? 0 : (float)(CenterPosition / Bandwidth); }
        }

        /// <summary>Center data point over bandwidth in data points.</summary>
        public float PointQFactor
        {
            // For points 10.5 and 20.5, the center 15.5 over the width 10 gives 1.55. The guard
            // returns 0 when the points are equal.
            get { return BandwidthDataPointValue == 0 ? 0 : CenterDataPointValue / BandwidthDataPointValue; }
        }

        public double ShapeFactorResult
        {
            get { return shapeFactorResult; }
            internal set { shapeFactorResult = value; }
        }

        public float HighShapeFactor
        {
            get { return highShapeFactor; }
            set { highShapeFactor = value; }
        }

        public float LowShapeFactor
        {
            get { return lowShapeFactor; }
            set { lowShapeFactor = value; }
        }

        public IBandwidthNotchParameterDisplayInfo BandwidthReadout
        {
            // Each read builds a new wrapper over this instance, so it is not a snapshot: the text
            // reflects whatever the fields hold when a string is read.
            get { return new Readout(this); }
        }

        public bool IsBandwidthDisplay
        {
            get { return type == MTEnum.BandwidthType.Bandwidth; }
        }

        /// <summary>Stimulus position of a fractional data point, as the marker computes it.</summary>
        private double PositionOf(float point)
        {
            // The float is passed by value, so even if the helper changes it through ref, only
            // this local copy changes and the stored point field stays the same.
            return marker.Parent.Helper.GetAppropriateMarkerPosition(false, ref point);
        }

        /// <summary>
        /// Copies the nine fields but keeps this instance's own marker and type, so copying from a
        /// notch setup into a bandwidth setup still reports bandwidth.
        /// </summary>
        internal void InitializeFromClone(IBandwidthNotchParameters clone)
        {
            foundVal = clone.FoundVal;
            includeShapeFactorInSearch = clone.IncludeShapeFactorInSearch;
            definedValue = clone.DefinedValue;
            loss = clone.Loss;
            lowerCutOffPositionPointValue = clone.LowerCutOffPositionPointValue;
            higherCutOffPositionPointValue = clone.HigherCutOffPositionPointValue;
            shapeFactorResult = clone.ShapeFactorResult;
            highShapeFactor = clone.HighShapeFactor;
            lowShapeFactor = clone.LowShapeFactor;
        }

        /// <summary>
        /// Restores the field-initializer defaults, which clears FoundVal and zeroes both cut-off
        /// points, so every derived position collapses to the position of point 0.
        /// </summary>
        internal void DefaultSetup()
        {
            foundVal = false;
            includeShapeFactorInSearch = false;
            definedValue = 3;
            loss = 0;
            lowerCutOffPositionPointValue = 0;
            higherCutOffPositionPointValue = 0;
            shapeFactorResult = 0;
            highShapeFactor = 6;
            lowShapeFactor = 60;
        }

        /// <summary>The bandwidth or notch results as readout text.</summary>
        private class Readout : IBandwidthNotchParameterDisplayInfo
        {
            private readonly BandwidthNotchParameters par;

            internal Readout(BandwidthNotchParameters par)
            {
                this.par = par;
            }

            /// <summary>
            /// Each headed string calls its unheaded partner, and ToString with no arguments
            /// formats using the current culture.
            /// </summary>
            public string LossReadoutWHeading { get { return "Loss: " + LossReadout; } }
            public string LossReadout { get { return par.Loss.ToString(); } }
            public string LowerCutOffPositionWHeading { get { return "Lower: " + LowerCutOffPosition; } }
            public string LowerCutOffPosition { get { return par.LowerCutOffPosition.ToString(); } }
            public string HigherCutOffFreqWHeading { get { return "Upper: " + HigherCutOffPosition; } }
            public string HigherCutOffPosition { get { return par.HigherCutOffPosition.ToString(); } }
            public string CenterPositionWHeading { get { return "Center: " + CenterPosition; } }
            public string CenterPosition { get { return par.CenterPosition.ToString(); } }
            public string BandwidthWHeading { get { return "BW: " + Bandwidth; } }
            public string Bandwidth { get { return par.Bandwidth.ToString(); } }
            public string QFactorWHeading { get { return "Q: " + QFactor; } }
            public string QFactor { get { return par.QFactor.ToString(); } }
            public string ShapeFactorWHeading { get { return "SF: " + ShapeFactor; } }
            public string ShapeFactor { get { return par.ShapeFactorResult.ToString(); } }
        }
    }
}
