using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Interface for RF Calibration object
    /// </summary>
    public interface IRFCalibrator
    {
        #region ... Events ...
        /// <summary>
        /// Event that is invoked when the RF Calibration status has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> CalStatusEvent;

        /// <summary>
        /// Event that is invoked when the RF Calibration interpolation has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> CalInterpolationEvent;

        /// <summary>
        /// Event that is invoked when the RF Cal status is being turned on/off.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> DisplayCalStatusEvent;

        /// <summary>
        /// Event that is invoked when the CalMethod has been changed.
        /// </summary>
        event EventHandler CalMethodEvent;

        /// <summary>
        /// Event that is invoked when the Line type has been changed.
        /// </summary>
        event EventHandler LineTypeEvent;

        /// <summary>
        /// Event that is invoked when the CalType has been changed.
        /// </summary>
        event EventHandler CalTypeEvent;

        /// <summary>
        /// Event that is invoked when the port selection has been changed.
        /// </summary>
        event EventHandler CalPortSelectionEvent;

        /// <summary>
        /// Event that is invoked when including isolation status has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> IncludeIsolationEvent;

        /// <summary>
        /// Event that is invoked when the load type has been changed.
        /// </summary>
        event EventHandler LoadTypeEvent;

        /// <summary>
        /// Event that is invoked when the RF Cal measurements have changed status.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>> CalMeasureTableEvent;

        /// <summary>
        /// Event that is invoked when the RF Cal  has been completed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> CalCompleteEvent;

        /// <summary>
        /// Event that is invoked when Allow Thru Correction check box changes event.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> CheckAllowThruUpdateEvent;

        /// <summary>
        /// Event that is invoked when the ref impedance has been changed.
        /// </summary>
        event EventHandler RefImpedanceEvent;

        /// <summary>
        /// Event that is invoked when the complete needed measurement state has been changed.
        /// </summary>
        event EventHandler CompleteNeededMeasurementEvent;

        /// <summary>
        /// Event that is invoked when the isolation measured state has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<bool>> IsolationMeasuredChangeEvent;

        /// <summary>
        /// Event that is invoked when the RF cal corrected status has been changed.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.RFCalApplyStatusEnum>> RFCalCorrectedEvent;
        #endregion

        #region ... Methods ...

        /// <summary>
        /// Sets To default.
        /// </summary>
        void SetToDefault();

        /// <summary>
        /// Aborts the  cal.
        /// </summary>
        void AbortCal();

        /// <summary>
        /// Sets the RF cal state... some are done during CW mode... Before we
        /// call SetupStandard routines we need to make sure there is not
        /// a Smith chart being resolved. 
        /// </summary>
        /// <param name="set">if set to <c>true</c> [set].</param>
        void SetRFCalState(bool set);

        /// <summary>
        /// Assigns the prev cal method if need to.
        /// </summary>
        /// <remarks>
        /// if we are moving into the length offset cal we need to revert to any
        /// autcal we might have been in... we need to do that here.
        /// </remarks>
        void AssignPrevCalMethodIfNeedTo();

        /// <summary>
        /// Assigns the prev AC cal method.
        /// </summary>
        void AssignPrevACCalMethod();

        /// <summary>
        /// Cleans up the calibrator.
        /// </summary>
        void Cleanup();
        #endregion
        #region ... Properties ...

        /// <summary>
        /// Allows thru correction update.
        /// </summary>
        /// <returns></returns>
        bool AllowThruUpdate();

        #region . Posstprocessing core function Properties .

        /// <summary>
        /// Gets a value indicating whether [complete needed measurement].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [complete needed measurement]; otherwise, <c>false</c>.
        /// </value>
        bool CompleteNeededMeasurement { get; }

        /// <summary>
        /// Gets or sets the port selection.
        /// </summary>
        /// <value>
        /// The port selection.
        /// </value>        
        MTEnum.CalPort PortSelection { get; set; }
        /// <summary>
        /// Gives access to the cal kit definitions that the standards measurements are compared
        /// against.
        /// </summary>
        ICalKitAccessPoint CalKitAccess { get; }

        /// <summary>
        /// Gets or sets the cal method.
        /// </summary>
        /// <value>
        /// The cal method.
        /// </value>
        MTEnum.CalMethod CalMethod { get; set; }

        /// <summary>
        /// Gets or sets the type of the line.
        /// </summary>
        /// <value>
        /// The type of the line.
        /// </value>
        MTEnum.LineType LineType { get; set; }

        /// <summary>
        /// Gets or sets the type of the cal.
        /// </summary>
        /// <value>
        /// The type of the cal.
        /// </value>
        MTEnum.CalType CalType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include isolation].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [include isolation]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeIsolation { get; set; }

        /// <summary>
        /// Gets a value indicating whether [isolation measured].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [isolation measured]; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>
        /// Finally, we need to know which routine was called into this method from
        /// the CalWindow.  This is so that apply OptionsFour button click can just be
        /// dismissed, and only process if we really need to.
        /// Only set this to true if it is not true, thats why we need to know which
        /// call into it is coming from.
        /// </remarks>
        bool IsolationMeasured { get; }

        /// <summary>
        /// Parameter sets for each cal method. Only the one matching CalMethod is meaningful for
        /// the current cal.
        /// </summary>
        ISolxCal SolxParams { get; }
        ISSLTCal SSLTParams { get; }
        ISSSTCal SSSTParams { get; }
        ILRXCal LRXParams { get; }
        IACCal ACParams { get; }
        /// <summary>
        /// AutoCal settings keyed by configuration. This is separate from ACParams, which drives
        /// the AutoCal hardware.
        /// </summary>
        IAutoCalConfigColl AutoCalConfigColl { get; }

        /// <summary>
        /// Gets or sets a value indicating whether calibration is complete.
        /// </summary>
        bool CalComplete { get; set; }

        /// <summary>
        /// Gets a value indicating whether calibration exists
        /// </summary>
        /// <value>
        ///  <c>true</c> if calibration exists; otherwise, <c>false</c>
        /// </value>
        bool CalExist { get; }

        /// <summary>
        /// Gets or sets a value indicating whether calibration has been done.
        /// </summary>
        /// <value>
        ///  <c>true</c> if performing status is [cal status]; otherwise, <c>false</c>.
        /// </value>
        bool CalStatus { get; set; }

        /// <summary>
        /// Gets the cal corrected status.
        /// </summary>
        /// <value>
        /// The cal corrected status.
        /// </value>
        MTEnum.RFCalApplyStatusEnum CalCorrectedStatus { get; }

        /// <summary>
        /// Gets or sets a value indicating whether calibration has interpolation.
        /// </summary>
        /// <value>
        ///  <c>true</c> if performing status is [cal status]; otherwise, <c>false</c>.
        /// </value>
        bool Interpolation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether display calibration's status.
        /// </summary>
        /// <value>
        ///  <c>true</c> if performing status is [Display cal status]; otherwise, <c>false</c>.
        /// </value>
        bool DisplayCalStatus { get; set; }

        /// <summary>
        /// Gets or sets the ref impedance.
        /// </summary>
        /// <value>
        /// The ref impedance.
        /// </value>
        double RefImpedance { get; set; }
        #endregion
        #region . RFCalibrator Methods .
        /// <summary>
        /// Checks that the display setup has been saved for the AutoCal.
        /// </summary>
        void ACCalCheckSetupSaved();

        /// <summary>
        /// Saves the display setup before an AutoCal.
        /// </summary>
        void AcSaveDisplaySetup();

        /// <summary>
        /// Restores the display setup after an AutoCal.
        /// </summary>
        /// <param name="isaborting">if set to <c>true</c> the AutoCal is aborting.</param>
        void AcRestoreDisplaySetup(bool isaborting);

        /// <summary>
        /// Copies the calibration term.
        /// </summary>
        /// <param name="calterm">The calterm.</param>
        /// <param name="termvalues">The termvalues.</param>
        /// <returns></returns>
        bool CopyCalibrationTerm(MTEnum.ErrorTerms calterm, float[] termvalues);

        /// <summary>
        /// Simulates the calibration.
        /// </summary>
        /// <param name="caltype">The type of calibration single, dual, two port, tFR, or pseudo.</param>
        void SimulateCalibration(MTEnum.CalType caltype);

        /// <summary>
        /// Simulates a cal of the given type on a specific port selection, rather than on the
        /// current PortSelection.
        /// </summary>
        void SimulateCalibration(MTEnum.CalType caltype, MTEnum.CalPort port);

        /// <summary>
        /// Calculates the coefficients.
        /// </summary>
        void CalculateCoefficients();

        /// <summary>
        /// Finishes the adapter removal.
        /// </summary>
        void FinishAdapterRemoval();

        /// <summary>
        /// Measures the load.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureLoad(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the load2.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureLoad2(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the load3.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureLoad3(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the transmission.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureTransmission(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the transmission2.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureTransmission2(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the transmission3.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureTransmission3(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the transmission4.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureTransmission4(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the open.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureOpen(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the short.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureShort(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the isolation.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureIsolation(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the offset short1.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureOffsetShort1(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the offset short2.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureOffsetShort2(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the offset short3.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureOffsetShort3(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the sliding load1.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureSlidingLoad1(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the sliding load2.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureSlidingLoad2(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the sliding load3.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureSlidingLoad3(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the sliding load4.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureSlidingLoad4(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the sliding load5.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureSlidingLoad5(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the sliding load6.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureSlidingLoad6(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the device1 line.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureDevice1Line(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the device2 LINE.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureDevice2Line(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the device3 LINE.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureDevice3Line(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the device4 LINE.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureDevice4Line(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the device1 match.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureDevice1Match(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the device2 match.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureDevice2Match(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the device3 match.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureDevice3Match(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the device4 match.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureDevice4Match(MTEnum.PortNumberEnum port);

        /// <summary>
        /// Measures the thru update.
        /// </summary>
        /// <param name="port">The port.</param>
        void MeasureThruUpdate(MTEnum.TransmissionPort port);

        /// <summary>
        /// Measures the true thru.
        /// </summary>
        void MeasureTrueThru();

        /// <summary>
        /// Measures after swap.
        /// </summary>
        void MeasureAfterSwap();
        #endregion
        #region RF Correction Terms
        /// <summary>
        /// Gets the error terms.
        /// </summary>
        /// <param name="terms">The terms.</param>
        /// <returns></returns>
        List<FloatComplex> GetErrorTerms(MTEnum.ErrorTerms terms);

        /// <summary>
        /// Gets the RF cal error terms.
        /// </summary>
        /// <param name="dataarray">The dataarray.</param>
        /// <param name="terms">The terms.</param>
        void GetRFCalErrorTerms(float[] dataarray, MTEnum.ErrorTerms terms);
        #endregion

        /// <summary>
        /// Gets the existing cal.
        /// </summary>
        /// <value>
        /// The existing cal.
        /// </value>
        ICommonRFCalParams ExistingCal { get; }
        /// <summary>
        /// True while the calibrator is in the RF cal state set through SetRFCalState.
        /// </summary>
        bool InRFCalState { get; }

        /// <summary>
        /// Completed standards measurements, grouped by measurement type. The Check* methods report
        /// on this kind of completion state.
        /// </summary>
        IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> MeasurementsCompletedTable { get; }

        /// <summary>
        /// Choosing a kit id selects which microstrip parameters MicrostripParam exposes.
        /// </summary>
        CalKitConst.MicrostripKitId MicrostripKitId { get; set; }
        IMicroStripKit MicrostripParam { get; }


        /// <summary>
        /// Gets or sets the type of the load.
        /// </summary>
        /// <value>
        /// The type of the load.
        /// </value>
        MTEnum.LoadType LoadType { get; set; }
        /// <summary>
        /// Load type options available for LoadType.
        /// </summary>
        ILoadTypeSubSetCollection LoadTypeCollection { get; }
        /// <summary>
        /// Thru model for each transmission path, used by the transmission measurements.
        /// </summary>
        IDictionary<MTEnum.TransmissionPort, IThruRecipModel> TransmissionPorts { get; }
        /// <summary>
        /// Cal type per port selection. It allows different cal types to coexist on different
        /// ports.
        /// </summary>
        IDictionary<MTEnum.CalPort, MTEnum.CalType> CalLists { get; }

        //RF Cal changes for In-Place and Out-Of-Place Calibration
        /// <summary>
        /// Gets the ES cal coefficients collection.
        /// </summary>
        /// <value>
        /// The coefficients collection.
        /// </value>
        IRFCalCoefficientCollection CoefficientsCollection { get; }
        #endregion

        /// <summary>
        /// Saves the calibration to a file, and RecallCal loads one back from a path.
        /// </summary>
        void SaveCal(string pathName);
        void RecallCal(string pathName);
        /// <summary>
        /// Sub-features that build on this calibrator. NtwkExtraction works through IRFCalibrator
        /// instances passed to it.
        /// </summary>
        IManualAdapterRemoval ManualAdapterRemoval { get; }
        ICalMerge CalMerge { get; }
        INetworkExtraction NtwkExtraction { get; }
        IFlexCal FlexibleCal { get; }
        /// <summary>
        /// Reflects the state set by SetInHybridCalState. HybridCal holds the hybrid setup itself.
        /// </summary>
        bool InHybridCal { get; }
        IHybridCal HybridCal { get; }

        #region ... Utilities ...
        /// <summary>
        /// Performs the adapter removal cal.
        /// </summary>
        /// <param name="adapterOnPortXPathName">Full pathname of the adapter x.</param>
        /// <param name="adaptorOnPortYPathName">Full pathname of the adaptor Y.</param>
        /// <param name="electricalLength">Length of the electrical.</param>
        /// <returns>IManualAdapterRemovalMsg: Status message of manual adapter removal process</returns>
        IManualAdapterRemovalMsg PerformManualAdapterRemoval(string adapterOnPortXPathName, string adaptorOnPortYPathName, double electricalLength);

        /// <summary>
        /// Performs the adapter removal cal.
        /// </summary>
        /// <param name="adapterOnPortXPathName">Full pathname of the adapter x.</param>
        /// <param name="adaptorOnPortYPathName">Full pathname of the adaptor Y.</param>
        /// <param name="electricalLength">Length of the electrical.</param>
        /// <param name="portSelected">The port selected.</param>
        /// <returns>IManualAdapterRemovalMsg: Status message of manual adapter removal process</returns>
        IManualAdapterRemovalMsg PerformManualAdapterRemoval(string adapterOnPortXPathName, string adaptorOnPortYPathName, double electricalLength, MTEnum.TransmissionPort portSelected);

        /// <summary>
        /// Performs the Calibration Merge.
        /// </summary>
        /// <param name="firstFilePathName">First file pathname.</param>
        /// <param name="secondFilePathName">Second file pathname.</param>
        /// <returns>MTEnum.CalFilesErrorEnum</returns>
        MTEnum.CalFilesErrorEnum PerformCalMerge(string firstFilePathName, string secondFilePathName);

        /// <summary>
        /// Two separate checks because LRX needs a different set of reflection standards for
        /// 12-term completion than the other methods.
        /// </summary>
        bool CheckIfReflectionMeasurementCompleteFor12Term();
        bool CheckIfReflectiveMeasurementCompleteFor12TermLRX();

        /// <summary>
        /// True once any standard has been measured.
        /// </summary>
        bool CheckIfHasAnyMeasurementDone();

        /// <summary>
        /// Completion checks for each port and each path. A cal can be applied only when every
        /// required check for its type passes.
        /// </summary>
        bool CheckIfReflectionMeasurementCompletePerPort(MTEnum.PortNumberEnum p);
        bool CheckIfTransmissionMeasurementComplete();
        bool CheckIfTransmissionMeasurementComplete(MTEnum.CalPort p);
        bool CheckIfAnyIsolMeasurementComplete();
        /// <summary>
        /// LRX checks are done per transmission path because LRX works on port pairs.
        /// </summary>
        bool CheckIfReflectiveMeasurementCompleteForLRX(MTEnum.TransmissionPort p);
        bool CheckIfLineMatchMeasurementCompleteForLRX(MTEnum.TransmissionPort p);

        /// <summary>
        /// True while the factory cal is applied in place of a user calibration.
        /// </summary>
        bool IsRFFactoryCalBeingApplied { get; }

        /// <summary>
        /// Reports which ports take part in the current calibration.
        /// </summary>
        ICalPortUsed IsPortUsedInCal { get; }

        /// <summary>
        /// Subset collections of two-port and TFR cal types.
        /// </summary>
        ITwoPortCalSubSetCollection TwoPortCalSubSet { get; }
        ITFRCalSubSetCollection TFRCalSubSet { get; }

        /// <summary>
        /// Measures a thru for the hybrid cal on a given transmission path.
        /// </summary>
        void MeasureHybridCalTransmission(MTEnum.TransmissionPort port);
        /// <summary>
        /// numFiles says how many of the four file paths are used. The rest are ignored. The result
        /// status reports whether the setup is accepted.
        /// </summary>
        MTEnum.HybridCalInputStatus InputHybridCalSetup(MTEnum.HybridCalTypes calType, MTEnum.HybridCalResultantCalPorts calPort, int numFiles, string file1Path, string file2Path, string file3Path, string file4Path);
        /// <summary>
        /// Variant for building a four-port cal from two-port files. calAPort names the path the
        /// first file covers.
        /// </summary>
        MTEnum.HybridCalInputStatus InputHybridCalSetupForTwoPortToFourPort(MTEnum.HybridCalTypes calType, MTEnum.HybridCalResultantCalPorts calPort, int numFiles, 
                                        MTEnum.TransmissionPort calAPort, string file1Path, string file2Path);
        /// <summary>
        /// Sets the state that InHybridCal reports.
        /// </summary>
        void SetInHybridCalState(bool val);

        #endregion

        /// <summary>
        /// Toggles the high sensitivity measurement mode on the calibrator.
        /// </summary>
        bool HighSensitivityMode { get; set; }

        /// <summary>
        /// True when the given method is an AutoCal method, so callers can route to ACParams.
        /// </summary>
        bool CheckIFAutocal(MTEnum.CalMethod method);

        #region .  .
        /// <summary>
        /// When true, the thru comes from an S2P file given by SetS2PThruConfigCalibrator instead
        /// of being measured.
        /// </summary>
        bool UseS2PThru { get; set; }
        void SetS2PThruConfigCalibrator(bool useS2P, string strS2PFile);
        /// <summary>
        /// Checks that calA and calB agree on a port. The port is returned through rtnPort, and
        /// false means no valid port was found.
        /// </summary>
        bool ValidateSelectedPort(IRFCalibrator calA, IRFCalibrator calB, ref MTEnum.PortNumberEnum rtnPort);
        /// <summary>
        /// Sweep configuration the cal was taken in, with its per-mode cal status flags.
        /// </summary>
        MTEnum.AppConfigType CalSweepConfiguration { get; set; }
        MTEnum.CalSweepConfigurationCalStatus CalSweepConfigurationCalStatus { get; set; }
        bool SimultaneousModeCalStatus { get; set; }
        bool SequentialModeCalStatus { get; set; }
        #endregion

        ITRXCal TRXParams { get; }
        IMTRLCal MTRLParams { get; }
        IMSSSTCal MSSSTParams { get; }
        IBroadbandCal BroadbandCalParams { get; }
        IMixerMatchCalSubSetCollection MixerMatchCalSubSet { get; }
        ILRXSubSetCollection GetLRXTRXSubSet();
        void GetFrequencyList(out List<double> freqList);
        void GetNumPoints(out int numPoints);
        FloatComplex GetMixerNormOffsetCoefficient(int freqIndex, int index);
        MTEnum.SMCSetupType SecondaryMatchSetupType { get; set; }
        event EventHandler<ThreeParamEventArgs<MTEnum.SMCSetupType>> SecondaryMatchSetupTypeChangeEvent;
        bool IsSecondaryMatchCorrectionEnabled { get; set; }
        bool UpdateOnlyOnRevSweepWithFullCal { get; set; }
        bool DisplayCalData { get; set; }
        bool IsMixerCalType();
        event EventHandler<OneParamEventArg<bool>> DisplayCalDataChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> UpdateOnlyOnRevSweepWithFullCalChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> IsSecondaryMatchEnabledChangeEvent;
        event EventHandler<ThreeParamEventArgs<double>> SecondaryMatchKValueChangeEvent;
        double SecondaryMatchKValueToUse { get; set; }
        IMixerGainCalSubSetCollection MixerGainCalSubSet { get; }
        ushort PortSelectionBitField { get; set; }
        MTEnum.OpticalCalType OpticalCalStatus { get; }
        void MeasureDeviceMatch(MTEnum.PortNumberEnum port, MTEnum.LRXDevicesNum device);
        void MeasureDeviceLine(MTEnum.TransmissionPort port, MTEnum.LRXDevicesNum device);
        void MeasureMSSSTMatch(MTEnum.PortNumberEnum port);
        void MeasureMSSSTOffsetShort(MTEnum.PortNumberEnum port, MTEnum.MSSSShortNum shortNum);
        string GetExistingCalInformation(bool useOhmSymbol);
        /// <summary>
        /// The K value that widens the secondary match correction's second-pass gate for a setup
        /// type.
        /// </summary>
        double GetSecondaryMatchKValueToUse(MTEnum.SMCSetupType setupType);
        /// <summary>The mixer cal's power configurations and its receiver cal power settings.</summary>
        IMixerCalPowerConfigurations MixerCalPowerConfigurations { get; }
        IMixerCalPowerSettings MixerRcvrCalPowerSettings { get; }
        IHybridEnhancedMatchCal HybridEnhancedMatchCal { get; }
        MTEnum.HybridCalInputStatus InputHybridEnhancedMatchCalSetupAndPerformCal(string file1Path, string file2Path);
        void CreateLocalS1PCopy(string fileName, string label, MTEnum.CalMeasurementType calStandard, ref string targetFileName);
        void CreateLocalS1PCopy(string fileName, string label, string standard, ref string targetFileName);
    }
}
