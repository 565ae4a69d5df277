/*
 * Runs a manual adapter removal and records its outcome. Perform checks both extracted cal files
 * in a fixed order and, at the first failure, returns a ManualAdapterRemovalMsg with Port None and
 * that error code. On success the cal engine overwrites the first cal's coefficients in place,
 * that cal is serialized back over its extracted file, and the port pair, selected port and
 * electrical length are stored, the last raising ElectricalLengthChangeEvent. ManualAdapterRemoval
 * saves these settings through ISerializable alongside what CalOptions saves.
 */
using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>The outcome of a manual adapter removal: its status and the port it concerns.</summary>
    [Serializable]
    internal class ManualAdapterRemovalMsg : IManualAdapterRemovalMsg
    {
        /// <summary>
        /// Both fields are fixed at construction, so a message never changes after Perform returns
        /// it.
        /// </summary>
        private readonly PortNumberEnum port;
        private readonly CalFilesErrorEnum errorCode;

        internal ManualAdapterRemovalMsg(PortNumberEnum port, CalFilesErrorEnum errorCode)
        {
            this.port = port;
            this.errorCode = errorCode;
        }

        /// <summary>
        /// On success Port holds the second port of the pair; every failure message carries
        /// PortNumberEnum.None.
        /// </summary>
        public CalFilesErrorEnum ErrorCode { get { return errorCode; } }
        public PortNumberEnum Port { get { return port; } }
    }

    /// <summary>
    /// Manual adapter removal: from two full two-port cals, one with the adapter on port X and
    /// one with it on port Y, the cal engine (BaseCal.AdapterRemoval_Manual) computes the cal
    /// without the adapter. The result replaces the error terms of the first cal, which is
    /// written back to its extracted file for the calibrator to recall.
    /// </summary>
    [Serializable]
    internal class ManualAdapterRemoval : CalOptions, IManualAdapterRemoval, ISerializable
    {
        /// <summary>
        /// Stays zero until a removal succeeds, because only SetElectricalLength assigns it.
        /// </summary>
        private double electricalLength;
        /// <summary>
        /// These defaults, Port1, Port2 and Port12, apply until Perform succeeds or the port
        /// setters are used.
        /// </summary>
        private PortNumberEnum firstPort = PortNumberEnum.Port1;
        private PortNumberEnum secondPort = PortNumberEnum.Port2;
        private TransmissionPort selectedPort = TransmissionPort.Port12;

        /// <summary>
        /// The field: target keeps subscribers out of serialized data, so a deserialized instance
        /// starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<double>> ElectricalLengthChangeEvent;

        public ManualAdapterRemoval(IICommonRFCalParamAccess commonParam)
            : base(commonParam)
        {
        }

        /// <summary>
        /// Reads the same four keys GetObjectData writes; renaming a key on one side breaks loading
        /// of saved objects.
        /// </summary>
        protected ManualAdapterRemoval(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            electricalLength = info.GetDouble("ElectricalLength");
            firstPort = (PortNumberEnum)info.GetValue("FirstPort", typeof(PortNumberEnum));
            secondPort = (PortNumberEnum)info.GetValue("SecondPort", typeof(PortNumberEnum));
            selectedPort = (TransmissionPort)info.GetValue("SelectedPort", typeof(TransmissionPort));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is added first, then this class's four values.
            base.GetObjectData(info, context);
            info.AddValue("ElectricalLength", electricalLength);
            info.AddValue("FirstPort", firstPort);
            info.AddValue("SecondPort", secondPort);
            info.AddValue("SelectedPort", selectedPort);
        }

        #region IManualAdapterRemoval

        public double ElectricalLength
        {
            get { return electricalLength; }
        }

        /// <summary>
        /// These return the paths recorded by the last Perform call, which sets them before any
        /// check runs, so they are updated even when that removal fails.
        /// </summary>
        public string AdaptorOnPortXPathName { get { return firstFilePathName; } }
        public string AdaptorOnPortYPathName { get { return secondFilePathName; } }

        /// <summary>
        /// Perform overwrites both ports on success, replacing any value set here.
        /// </summary>
        public PortNumberEnum FirstPort
        {
            get { return firstPort; }
            set { firstPort = value; }
        }

        public PortNumberEnum SecondPort
        {
            get { return secondPort; }
            set { secondPort = value; }
        }

        public TransmissionPort SelectedPort { get { return selectedPort; } }

        #endregion

        private void SetElectricalLength(double length)
        {
            electricalLength = length;
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            EventHandler<OneParamEventArg<double>> handler = ElectricalLengthChangeEvent;
            if (handler != null)
                handler(this, new OneParamEventArg<double>(length));
        }

        /// <summary>Removal on the port pair of the first cal.</summary>
        internal IManualAdapterRemovalMsg PerformAdapterRemoval(string portXPathName, string portYPathName,
            string extractedXFile, string extractedYFile, double length)
        {
            // TX_NULL is never read here, because withSelectedPort is false and the pair then
            // comes from the first cal.
            return Perform(portXPathName, portYPathName, extractedXFile, extractedYFile, length, false, TransmissionPort.TX_NULL);
        }

        /// <summary>Removal on the given port pair.</summary>
        internal IManualAdapterRemovalMsg PerformAdapterRemoval(string portXPathName, string portYPathName,
            string extractedXFile, string extractedYFile, double length, TransmissionPort portSelected)
        {
            // The given pair is used for the removal instead of the first cal's own port
            // selection.
            return Perform(portXPathName, portYPathName, extractedXFile, extractedYFile, length, true, portSelected);
        }

        private IManualAdapterRemovalMsg Perform(string portXPathName, string portYPathName,
            string extractedXFile, string extractedYFile, double length, bool withSelectedPort, TransmissionPort portSelected)
        {
            firstFilePathName = portXPathName;
            secondFilePathName = portYPathName;
            // Only the extracted files are opened; the X and Y path names are just recorded.
            if (!RFCalibratorHelper.CheckFileExist(extractedXFile) || !RFCalibratorHelper.CheckFileExist(extractedYFile))
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.FilesDoesNotExist);

            RFCalibrator calX = RFCalibratorHelper.GetRFCalibrator(extractedXFile);
            RFCalibrator calY = RFCalibratorHelper.GetRFCalibrator(extractedYFile);
            // A file that exists but cannot be loaded gives a null calibrator, reported per file
            // as File1Corrupted or File2Corrupted.
            if (calX == null)
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.File1Corrupted);
            if (calY == null)
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.File2Corrupted);
            if (RFCalibratorHelper.IsIncompatiblePortsInFile(calX) || RFCalibratorHelper.IsIncompatiblePortsInFile(calY))
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.Ports);
            // Each check returns as soon as it fails, so only the first problem found is reported.
            if (!calX.CalExist || !calY.CalExist)
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.NoCalExist);
            // Both cals must be full two-port cals of the same pair on the same frequencies.
            if (calX.ExistingCal.CalType != CalType.TwoPortCal || calY.ExistingCal.CalType != CalType.TwoPortCal)
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.InvalidCalType);
            // Both cals must have the same port selection and compatible frequencies before the
            // engine combines them.
            if (calX.PortSelection != calY.PortSelection)
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.InvalidPortSelection);
            if (RFCalibratorHelper.IsInvalidFreq(calX.CoefficientsCollection, calY.CoefficientsCollection))
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.IncompatibleFreq);

            // With a selected port, the pair may differ from the cals' own selection; it is only
            // checked for mapping to two real ports.
            CalPort pair = withSelectedPort ? HelperFunctions.ConvertTransmissionPortToCalPort(portSelected) : calX.PortSelection;
            PortNumberEnum pX = PortNumberEnum.None;
            PortNumberEnum pY = PortNumberEnum.None;
            HelperFunctions.GetPortEnumPairFromCalPort(ref pX, ref pY, pair);
            // A pair that does not resolve to two ports is rejected before the engine is called.
            if (pX == PortNumberEnum.None || pY == PortNumberEnum.None)
                return new ManualAdapterRemovalMsg(PortNumberEnum.None, CalFilesErrorEnum.InvalidPortSelection);

            // result is the first cal's own collection, so the engine writes the adapter-free
            // terms straight into calX.
            IRFCalCoefficientCollection result = calX.CoefficientsCollection;
            Rendalor.Calibration.BaseCal cal = CommonRFStructures.BaseCal;
            // Only the overload with a selected port passes the pair to the engine.
            if (withSelectedPort)
                cal.AdapterRemoval_Manual(calX.CoefficientsCollection, calY.CoefficientsCollection, result, length, pair);
            else
                cal.AdapterRemoval_Manual(calX.CoefficientsCollection, calY.CoefficientsCollection, result, length);

            // The first cal now holds the cal without the adapter; the calibrator recalls it from
            // its extracted file.
            new BinarySerializer<RFCalibrator>(extractedXFile).ToStream(calX, extractedXFile);

            // The stored ports, selected port and length change only here, after a successful
            // removal.
            firstPort = pX;
            secondPort = pY;
            selectedPort = HelperFunctions.ConvertsCalPortToTransmissionPort(pair);
            SetElectricalLength(length);
            // Success reports the second port of the pair together with ApplyMergeCalComplete.
            return new ManualAdapterRemovalMsg(pY, CalFilesErrorEnum.ApplyMergeCalComplete);
        }
    }
}
