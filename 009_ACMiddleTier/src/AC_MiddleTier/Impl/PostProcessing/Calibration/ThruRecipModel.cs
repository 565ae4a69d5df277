/*
 * Stores the thru or reciprocal standard settings for one transmission port pair and tells
 * listeners about changes. The pair is fixed at construction. The parent is held so that a change
 * affecting which measurements are needed can ask the calibrator to rebuild and revalidate its
 * needed bits. That happens only when UseReciprocal or IsIncluded actually changes value, whereas
 * ThruParamsEvent fires on every set of those and of the electrical properties. Neither the event
 * subscribers nor the parent are serialized, so a restored model is silent and makes no bit
 * requests until SetParent is called and listeners subscribe again.
 */
using System;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The thru (or reciprocal) standard of one transmission port pair: its line parameters and
    /// whether the pair is included in the cal. Including or excluding a pair, or switching it
    /// between thru and reciprocal, changes which measurements the cal needs, so the calibrator
    /// reconfigures its needed bits; every change is announced through ThruParamsEvent.
    /// </summary>
    [Serializable]
    internal class ThruRecipModel : IThruRecipModel
    {
        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are not saved with the model.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler ThruParamsEvent;

        [NonSerialized]
        private IICommonRFCalParamAccess parent;

        private readonly TransmissionPort portId;
        private bool useReciprocal;
        /// <summary>
        /// A new pair starts included, reciprocal off, impedance 50.0, reference frequency 1e9 and
        /// line selection LineAdapterLine.
        /// </summary>
        private bool isIncluded = true;
        private double impedance = 50.0;
        private double lineLoss;
        private double refFrequency = 1e9;
        private double length;
        private LineSelection lineSelection = LineSelection.LineAdapterLine;
        private string label = string.Empty;
        private string serialNumber = string.Empty;
        private CalKitColor color;
        private bool isLoadS1P;
        private bool isOldModel;
        private string s1pFilePath = string.Empty;
        private string s1pFileName = string.Empty;
        private bool useS1PData;
        private IS1PData s1pData;
        private string s1pTempFileName = string.Empty;
        private string s1pModelNumber = string.Empty;
        private string s1pSerialNumber = string.Empty;

        public ThruRecipModel(TransmissionPort portId, IICommonRFCalParamAccess parent)
        {
            this.portId = portId;
            this.parent = parent;
        }

        /// <summary>
        /// Hands the model to the calibrator's common structures again (after a recall).
        /// </summary>
        internal void SetParent(IICommonRFCalParamAccess parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Sets the inclusion without reconfiguring the calibrator's needed bits, for callers that
        /// reconfigure them once after changing several pairs.
        /// </summary>
        internal void SetIsIncludeWithOutConfiguringBits(bool include)
        {
            // The event still fires, so listeners see the change even though no needed-bit request
            // is made.
            this.isIncluded = include;
            OnThruParamsChanged();
        }

        private void ConfigureNeededBits()
        {
            // The null check lets a restored model accept changes before SetParent without
            // throwing; those changes simply make no request.
            if (parent != null)
            {
                // Both flags are set in one call so the calibrator rebuilds the needed bits and
                // then revalidates them.
                parent.SetCalActions(CalActionBitField.ActionFlag.ConfigureBitsNeeded |
                                     CalActionBitField.ActionFlag.ValidateCompleteNeededBits);
            }
        }

        private void OnThruParamsChanged()
        {
            if (ThruParamsEvent != null)
            {
                ThruParamsEvent(this, EventArgs.Empty);
            }
        }

        #region IThruRecipModel
        public bool UseReciprocal
        {
            get { return useReciprocal; }
            set
            {
                // Bits are reconfigured only on an actual change, but the event fires on every
                // set, including setting the same value.
                if (useReciprocal != value)
                {
                    useReciprocal = value;
                    ConfigureNeededBits();
                }
                OnThruParamsChanged();
            }
        }

        public double Impedance
        {
            get { return impedance; }
            // Electrical values only raise the event; they do not alter which measurements are
            // needed, so no bit request is made.
            set { impedance = value; OnThruParamsChanged(); }
        }

        public double LineLoss
        {
            get { return lineLoss; }
            set { lineLoss = value; OnThruParamsChanged(); }
        }

        public double RefFrequency
        {
            get { return refFrequency; }
            set { refFrequency = value; OnThruParamsChanged(); }
        }

        public TransmissionPort PortId
        {
            get { return portId; }
        }

        public bool IsIncluded
        {
            get { return isIncluded; }
            set
            {
                if (isIncluded != value)
                {
                    isIncluded = value;
                    ConfigureNeededBits();
                }
                OnThruParamsChanged();
            }
        }

        public LineSelection LineSelection
        {
            get { return lineSelection; }
            set { lineSelection = value; OnThruParamsChanged(); }
        }
        #endregion

        #region ICalModel
        public StdType Type
        {
            // The standard type follows UseReciprocal, giving ThruRecip when it is true and
            // ThruCal otherwise, so switching it changes the type reported to the cal.
            get { return useReciprocal ? StdType.ThruRecip : StdType.ThruCal; }
        }

        public string Label
        {
            get { return label; }
            // Label, serial number, color and the S1P fields change silently; only the properties
            // that call OnThruParamsChanged notify listeners.
            set { label = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public double Length
        {
            get { return length; }
            set { length = value; OnThruParamsChanged(); }
        }

        public CalKitColor Color
        {
            get { return color; }
            set { color = value; }
        }

        public bool IsLoadS1P
        {
            get { return isLoadS1P; }
            set { isLoadS1P = value; }
        }

        public bool IsOldModel
        {
            get { return isOldModel; }
            set { isOldModel = value; }
        }

        public string S1PFilePath
        {
            get { return s1pFilePath; }
            set { s1pFilePath = value; }
        }

        public string S1PFileName
        {
            get { return s1pFileName; }
            set { s1pFileName = value; }
        }

        public bool UseS1PData
        {
            get { return useS1PData; }
            set { useS1PData = value; }
        }

        /// <summary>
        /// A thru is a two-port standard: it carries no one-port data of its own.
        /// </summary>
        public IS1PData S1PData
        {
            get { return s1pData; }
        }

        public string S1PTempFileName
        {
            get { return s1pTempFileName; }
            set { s1pTempFileName = value; }
        }

        public string S1PModelNumber
        {
            get { return s1pModelNumber; }
            set { s1pModelNumber = value; }
        }

        public string S1PSerialNumber
        {
            get { return s1pSerialNumber; }
            set { s1pSerialNumber = value; }
        }
        #endregion
    }
}
