using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization.Formatters.Soap;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;

using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
  internal partial class RFCalibrator :
                          PostProcessingControlBase,
                          IRFCalibrator
  {
    #region Cal Merge public methods

    /// <summary>
    /// Extracts the two given two-port cal files and removes the adapters they contain,
    /// optionally using the selected transmission port. On success the resulting cal is
    /// recalled and applied to the current channel.
    /// </summary>
    /// <param name="adapterPortXPathName">The full file name of the cal file with the adapter on port X.</param>
    /// <param name="adaptorPortYPathName">The full file name of the cal file with the adapter on port Y.</param>
    /// <param name="electricalLength">The electrical length of the adapter.</param>
    /// <param name="withSelectedPort">True to perform the removal for the selected port.</param>
    /// <param name="selectedPort">The port whose transmission parameters are removed.</param>
    /// <returns>Interface containing information about the adapter removal.</returns>
    internal IManualAdapterRemovalMsg PerformManualAdapterRemoval(string adapterPortXPathName, string adaptorPortYPathName, double electricalLength, bool withSelectedPort, TransmissionPort selectedPort)
    {
      IManualAdapterRemovalMsg removalMsg = null;

      // These folders are shared with PerformCalMerge, and the finally block below deletes them on
      // every exit path.
      string extractFirstFilePath = SysCtrl.SystemPath.SerializationPath + "File1";
      string extractSecondFilePath = SysCtrl.SystemPath.SerializationPath + "File2";

      // Each unzipped archive must hold ChRFCalibrator.xml at its top level. These paths are
      // passed to the removal and read back afterwards.
      string actualFirstFile = extractFirstFilePath + "\\ChRFCalibrator.xml";
      string actualSecondFile = extractSecondFilePath + "\\ChRFCalibrator.xml";

      try
      {
        try
        {
          inCalOptions = true;
          if (this.InRFCalState)
          {
            // This message is the one returned, not the exception. The catch below only logs the
            // exception, so the caller gets OtherFailure with no throw.
            removalMsg = new ManualAdapterRemovalMsg(PortNumberEnum.Port5, CalFilesErrorEnum.OtherFailure);
            ChannelComponents.InformClientOfDisplayMessage(this.ChanNum, "Not allow at to do cal merge at this point, currently already in RF state.",
                                          DisplayInfoType.DisplayInfoMsg);
            throw new VNAArgumentException(ExceptionEnum.VNAArgumentOutOfRange, "Not allow at this point, currently already in RF state.", "Not Allowed.");
          }

          if (this.BaseCal == null)
          {
            this.CommonRFAccess.InitializeBaseCal();
          }
          else
          {
            // When the base cal was built for a different cal method, the method is forced to SOLT
            // before the base cal is rebuilt. The removal therefore always starts from a SOLT base
            // cal in that case.
            if (this.BaseCal.calMethod != this.CalMethod)
            {
              if (this.CalMethod != CalMethod.SOLT)
              {
                this.CalMethod = CalMethod.SOLT;
              }
              this.CommonRFAccess.InitializeBaseCal();
            }
          }

          try
          {
            // Both archives are unzipped before the removal, which reads the extracted files. If
            // unzipping or the removal throws, the error is only logged and null is returned.
            SerializerDeserializerFilesHandler.UnzipToPredefineFolder(adapterPortXPathName, extractFirstFilePath);
            SerializerDeserializerFilesHandler.UnzipToPredefineFolder(adaptorPortYPathName, extractSecondFilePath);

            if (withSelectedPort)
            {
              removalMsg = ((ManualAdapterRemoval)this.manualAdapterRemoval).PerformAdapterRemoval(adapterPortXPathName, adaptorPortYPathName, actualFirstFile, actualSecondFile, electricalLength, selectedPort);
            }
            else
            {
              // Without a selected port, the removal chooses its own method. The public
              // three-argument overload passes PortEightToSeven only to fill this parameter.
              removalMsg = ((ManualAdapterRemoval)this.manualAdapterRemoval).PerformAdapterRemoval(adapterPortXPathName, adaptorPortYPathName, actualFirstFile, actualSecondFile, electricalLength);
            }
          }
          catch (VNAArgumentException ie)
          {
            throw ie;
          }

          // The channel's cal state changes only when the result is ApplyMergeCalComplete. Any
          // other code is returned as is.
          if (removalMsg.ErrorCode == CalFilesErrorEnum.ApplyMergeCalComplete)
          {
            this.CalType = CalType.TwoPortCal;
            // The result is read back from the first extracted file. This has to happen before the
            // finally block deletes that folder.
            RFCalibrator recalledCal = GetRFCalibrator(actualFirstFile);
            this.CalExist = true;
            this.CalStatus = true;
            this.AssignExistingCal(recalledCal, true);
            // Cal lists are generated for the port the removal settled on, and only after the
            // recalled cal is assigned. The base cal is recalled after that, and the commit comes
            // last.
            this.commonRFCalAcces.GenerateCalLists(CalType.TwoPortCal, HelperFunctions.ConvertTransmissionPortToCalPort(this.manualAdapterRemoval.SelectedPort));
            this.RecallBaseCal();
            this.SysCtrl.ChannelCollection[this.ChannelComponents.ChanNum].CurrentApplication.Commit();
          }
        }
        catch (Exception e)
        {
          MtELWrapper.WriteErrorToEventLog("Error in PerformManualAdapterRemoval", e);
        }
      }
      finally
      {
        if (System.IO.Directory.Exists(extractFirstFilePath))
        {
          System.IO.Directory.Delete(extractFirstFilePath, true);
        }
        if (System.IO.Directory.Exists(extractSecondFilePath))
        {
          System.IO.Directory.Delete(extractSecondFilePath, true);
        }
        inCalOptions = false;
      }
      return removalMsg;
    }

    /// <summary>
    /// Performs adapter removal with the two given full two-port cal file 
    /// which contains the adapters you wish removed using the specified test set ports.
    /// If these files contain the wrong test set ports for adapter removal, the command
    /// will fail/throw an appropriate exception.
    /// The ManualAdapterRemoval interface gives you the ability to query the ErrorCode
    /// which gives you the specific failure/success of the operation. Furthermore,
    /// the properties of the merged file are also given in the ManualAdapterRemoval
    /// interface.
    /// </summary>
    /// <param name="adapterOnPortXPathName">The full file name including file path of a two-port
    /// cal file that contains the adapter attached to test set port X</param>
    /// <param name="adaptorOnPortYPathName">The full file name including file path of a two-port
    /// cal file that contains the adapter attached to test set port Y</param>
    /// <param name="portSelected"> Port of which the transmission parameters will be removed
    ///  from the results generated. </param>
    /// <returns>Interface containing information about the merge
    /// including the status code, and the calibration type of the merged file</returns>
    public IManualAdapterRemovalMsg PerformManualAdapterRemoval(string adapterOnPortXPathName, string adaptorOnPortYPathName, double electricalLength, TransmissionPort portSelected)
    {
      return this.PerformManualAdapterRemoval(adapterOnPortXPathName, adaptorOnPortYPathName, electricalLength, true, portSelected);
    }

    /// <summary> 
    /// This method will execute manual adapter removal and it will determine the best removal method based
    /// on the cal coefficients of each path name. Do note that all transmission coefficient for both
    /// input path names must be present to execute manual adapter removal. 
    /// </summary>
    /// <param name="adapterPortXPathName"></param>
    /// <param name="adaptorPortYPathName"></param>
    /// <param name="electricalLength"></param>
    /// <returns></returns>
    public IManualAdapterRemovalMsg PerformManualAdapterRemoval(string adapterPortXPathName, string adaptorPortYPathName, double electricalLength)
    {
      //  TransmissionPort.PortEightToSeven is the default for t method, simply to comply with getting 
      //  the active cal method as reflective.
      return this.PerformManualAdapterRemoval(adapterPortXPathName, adaptorPortYPathName, electricalLength, false, TransmissionPort.PortEightToSeven);
    }

    public void AssignPrevCalMethodIfNeedTo()
    {
      // The previous cal method is restored only when the current method is an autocal one.
      if (this.CheckIFAutocal(this.CalMethod))
      {
        this.SetCalMethodToPrev();
      }
    }

    public void AssignPrevACCalMethod()
    {
      this.CalMethod = this.PrevACCalMethod;
    }

    /// <summary>
    /// Copies the IF bandwidth, averaging and port power settings of the given channel
    /// to the current channel.
    /// </summary>
    /// <param name="chan">The channel whose settings are copied.</param>
    private void SetChannelSetup(IChannel chan)
    {
      IApplication fileApp = chan.TransmisionReflection;

      // IF bandwidth is written only when it differs. Averaging settings are always copied.
      if (this.ChannelComponents.AveragingControl.IFBWVal != fileApp.IFBWVal)
      {
        IApplication currentApp = this.SysCtrl.ChannelCollection[this.ChanNum].TransmisionReflection;
        currentApp.IFBWVal = fileApp.IFBWVal;
      }

      AC_MiddleTierPublic.IAveraging currentAveraging = this.ChannelComponents.AveragingControl;
      AC_MiddleTierPublic.IAveraging fileAveraging = fileApp.Averaging;
      currentAveraging.AveragingFactor = fileAveraging.AveragingFactor;
      currentAveraging.AveragingIsOn = fileAveraging.AveragingIsOn;
      currentAveraging.Type = fileAveraging.Type;

      // Each current port looks up the file's power by its own port number, so the file's
      // collection must contain every port present here. Coupling is copied after the per-port
      // values.
      foreach (IPortPower portPower in this.ChannelComponents.LinearFrequencySweep.PortPowerCollection)
      {
        portPower.SourcePower = fileApp.LinearFrequencySweep.PortPowerCollection[portPower.PortNum].SourcePower;
        portPower.Slope = fileApp.LinearFrequencySweep.PortPowerCollection[portPower.PortNum].Slope;
      }
      this.ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = fileApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
    }

    /// <summary>
    /// Copies the IF bandwidth, averaging factor and port powers of the given channel
    /// into the first segment of the current frequency based segmented sweep.
    /// </summary>
    /// <param name="chan">The channel whose settings are copied.</param>
    private void SetChannelSetupForSegSweep(IChannel chan)
    {
      try
      {
        // Only segment 0 of the current frequency-based sweep is written. A segmented file
        // supplies the values of its own first segment.
        ISegmentedSweep segSweep = this.ChannelComponents.LinearSegmentedSweep.FreqBased;
        IApplication fileApp = chan.TransmisionReflection;
        int averagingFactor = 0;
        float port1Power = 0f;
        float port2Power = 0f;
        double ifbw = 0d;

        switch (chan.CurrentApplication.SweepType)
        {
          case SweepTypeEnum.SegmentFreqBased:
            {
              ISegmentedSweep fileSegments = chan.TransmisionReflection.LinearSegmentedSweep.FreqBased;
              averagingFactor = fileSegments[0].AveragingFactor;
              port1Power = fileSegments[0].PowerCollections[PortNumberEnum.Port1].SrcPower;
              port2Power = fileSegments[0].PowerCollections[PortNumberEnum.Port2].SrcPower;
              ifbw = fileSegments[0].SegmentIFBW;
            }
            break;
          case SweepTypeEnum.SegmentIndexBased:
            {
              ISegmentedSweep fileSegments = chan.TransmisionReflection.LinearSegmentedSweep.IndexBased;
              averagingFactor = fileSegments[0].AveragingFactor;
              port1Power = fileSegments[0].PowerCollections[PortNumberEnum.Port1].SrcPower;
              port2Power = fileSegments[0].PowerCollections[PortNumberEnum.Port2].SrcPower;
              ifbw = fileSegments[0].SegmentIFBW;
            }
            break;
          default:
            // A non-segmented file contributes its averaging factor only when averaging is on and
            // of sweep type; otherwise it is 0.
            if (fileApp.Averaging.AveragingIsOn && fileApp.Averaging.Type == AveragingTypeEnum.Sweep)
            {
              averagingFactor = fileApp.Averaging.AveragingFactor;
            }
            else
            {
              averagingFactor = 0;
            }
            ifbw = fileApp.Averaging.IFBWVal;

            // Power sweeps have no fixed source power, so the start power is used.
            if (chan.CurrentApplication.SweepType == SweepTypeEnum.PowerSweep ||
                chan.CurrentApplication.SweepType == SweepTypeEnum.CwPowerSweep)
            {
              port1Power = chan.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[PortNumberEnum.Port1].StartPower;
              port2Power = chan.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[PortNumberEnum.Port2].StartPower;
            }
            else
            {
              port1Power = fileApp.LinearFrequencySweep.PortPowerCollection[PortNumberEnum.Port1].SourcePower;
              port2Power = fileApp.LinearFrequencySweep.PortPowerCollection[PortNumberEnum.Port2].SourcePower;
            }
            break;
        }

        segSweep[0].SegmentIFBW = ifbw;
        segSweep[0].AveragingFactor = averagingFactor;
        segSweep[0].PowerCollections[PortNumberEnum.Port1].SrcPower = port1Power;
        segSweep[0].PowerCollections[PortNumberEnum.Port2].SrcPower = port2Power;
      }
      catch (Exception e)
      {
        // Failures are only logged. Segment values already written stay in place.
        MtELWrapper.WriteErrorToEventLog("Exception caught in SetchannelSetupForSegSweep.", e);
      }
    }

    /// <summary>
    /// This will exctract the full two-port file (in this class's case port 1 to port 2 as 
    /// defined by the manual ) which contains a cal already merged external to the test
    /// system, and apply it to the current channel provided an error did not occur during
    /// the process of extracting and applying.
    /// </summary>
    /// <param name="firstFilePathName">The full path of the first file for merge.</param>
    /// <param name="secondFilePathName">The full path of the second file for merge.</param>
    /// <returns></returns>
    public CalFilesErrorEnum PerformCalMerge(string firstFilePathName, string secondFilePathName)
    {
      string errorIfAnyCaught = string.Empty;

      CalFilesErrorEnum applyErrorEnum = CalFilesErrorEnum.ApplyMergeCalComplete;

      // The merge and the manual adapter removal extract into the same File1 and File2 folders,
      // and each deletes them when it finishes. Running one while the other is in progress would
      // remove the other's extracted files.
      string extractFirstFilePath = SysCtrl.SystemPath.SerializationPath + "File1";
      string extractSecondFilePath = SysCtrl.SystemPath.SerializationPath + "File2";

      string actualFirstFile = extractFirstFilePath + "\\ChRFCalibrator.xml";
      string actualSecondFile = extractSecondFilePath + "\\ChRFCalibrator.xml";

      try
      {
        inCalOptions = true;
        // The exception thrown here is caught by the outer catch, and its message is rethrown from
        // the finally block. So here, unlike in adapter removal, the caller does get an exception.
        if (this.InRFCalState)
        {
          applyErrorEnum = CalFilesErrorEnum.OtherFailure;
          ChannelComponents.InformClientOfDisplayMessage(this.ChanNum, "Not allow at to do cal merge at this point, currently already in RF state.",
                                        DisplayInfoType.DisplayInfoMsg);
          throw new VNAArgumentException(ExceptionEnum.VNAArgumentOutOfRange, "Not allow at this point, currently already in RF state.", "Not Allowed.");
        }

        if (this.BaseCal == null)
        {
          this.CommonRFAccess.InitializeBaseCal();
        }
        else
        {
          // Unlike adapter removal, the cal method is left as it is, and only the base cal is
          // rebuilt.
          if (this.BaseCal.calMethod != this.CalMethod)
          {
            this.CommonRFAccess.InitializeBaseCal();
          }
        }

        IRFCalCoefficientCollection mergeCollection = new RFCalCoefficientCollection(this.ChanNum);
        CalType mergeCalType = CalType.TwoPortCal;

        // CalStatus is saved so it can be restored if the merge does not complete. InRFCalState
        // stays set only while the files are extracted and merged.
        bool isOriginalCalActive = this.CalStatus;
        this.InRFCalState = true;

        try
        {
          // Both files are checked. If either is missing, the result is CannotFindPasedInFile, and
          // unzipping and merging are skipped.
          if (!SerializerDeserializerFilesHandler.CheckFileExist(firstFilePathName))
          {
            applyErrorEnum = CalFilesErrorEnum.CannotFindPasedInFile;
          }

          if (!SerializerDeserializerFilesHandler.CheckFileExist(secondFilePathName))
          {
            applyErrorEnum = CalFilesErrorEnum.CannotFindPasedInFile;
          }

          if (applyErrorEnum == CalFilesErrorEnum.ApplyMergeCalComplete)
          {
            try
            {
              SerializerDeserializerFilesHandler.UnzipToPredefineFolder(firstFilePathName, extractFirstFilePath);
              SerializerDeserializerFilesHandler.UnzipToPredefineFolder(secondFilePathName, extractSecondFilePath);

              applyErrorEnum = ((CalMerge)this.calMerge).Perform(firstFilePathName, secondFilePathName, actualFirstFile, actualSecondFile, ref mergeCollection, ref mergeCalType);
            }
            catch (VNAArgumentException ie)
            {
              // An argument error while unzipping or merging is reported as a missing file. Its
              // message is then rethrown from the finally block.
              applyErrorEnum = CalFilesErrorEnum.CannotFindPasedInFile;
              errorIfAnyCaught = ie.Message;
            }
          }

          this.InRFCalState = false;
          if (applyErrorEnum == CalFilesErrorEnum.ApplyMergeCalComplete)
          {
            this.CalType = mergeCalType;
            this.CalExist = true;

            RFCalibrator autoRecalledCollection = GetRFCalibrator(actualFirstFile);

            //  Notify recall complete.
            this.AssignExistingCal(autoRecalledCollection, false);

            // The channel is committed before the ExistingCal fields below are overwritten, so the
            // overwritten values are only for UI access.
            ChannelComponents.ForceCommit(this.ChanNum);

            // overwrite those params with cal params only for UI easy access.
            this.existingCal.CalPoints = mergeCollection.NumPoints;
            // Start and stop come from the first and last merged points; with 201 points these are
            // indices 0 and 200. The merged collection needs at least one point.
            this.existingCal.StartFrequency = mergeCollection.FrequencyList[0];
            this.existingCal.StopFrequency = mergeCollection.FrequencyList[mergeCollection.NumPoints - 1];

            // The merged cal is always presented as a frequency-based segmented sweep, with CW
            // taken from the first point and CW mode off.
            this.existingCal.CwFrequency = mergeCollection.FrequencyList[0];
            this.existingCal.CwMode = false;
            this.existingCal.CalSweepType = SweepTypeEnum.SegmentFreqBased;

            // this segset up has to be before recalling base cal. 
            RFCalCoefficientCollection.CopyRFCalCollection(this.CoefficientsCollection, mergeCollection);

            // Sweep settings are taken from Ch.xml in the first extracted archive. The folder must
            // still exist at this point.
            IChannel chanFile = SerializerDeserializerFilesHandler.GetChannel(extractFirstFilePath + "\\Ch.xml");

            //  seg sweep setup will be constructed based on previous states off the file.
            this.SetChannelSetupForSegSweep(chanFile);
            // The segment setup has to be built after the first segment has been filled from the
            // file. Otherwise it would record the old segment values.
            IISegSweepSetup segSetup = new SegSweepSetup(this.ChannelComponents.LinearSegmentedSweep.FreqBased.StartFreq, this.ChannelComponents.LinearSegmentedSweep.FreqBased.StopFreq, 
                                              this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments, this.ChannelComponents);

            (this.ExistingCal as CommonRFCalParamAccess).AssignSegSetup(SweepTypeEnum.SegmentFreqBased, segSetup);

            // Recalling the base cal comes after the coefficients and segment setup are in place.
            // CalStatus is set only after that, followed by the commit.
            this.RecallBaseCal();
            this.CalStatus = true;

            AC_MiddleTierPublic.IChannel appWrapper = this.SysCtrl.ChannelCollection[this.ChannelComponents.ChanNum];
            appWrapper.CurrentApplication.Commit();
          }
          else
          {
            // On failure, the cal status seen before the merge is put back.
            if(this.CalStatus != isOriginalCalActive)
            {
              this.CalStatus = isOriginalCalActive;
            }
          }
        }
        catch (VNAArgumentException ie)
        {
          errorIfAnyCaught = ie.Message;
        }
        catch (Exception e)
        {
          this.InRFCalState = false;
          applyErrorEnum = CalFilesErrorEnum.OtherFailure;
          MtELWrapper.WriteErrorToEventLog("Error in PerformManualAdapterRemoval", e);
        }
      }
      catch (VNAArgumentException ie)
      {
        errorIfAnyCaught = ie.Message;
      }
      finally
      {
        if (System.IO.Directory.Exists(extractFirstFilePath))
        {
          System.IO.Directory.Delete(extractFirstFilePath, true);
        }
        if (System.IO.Directory.Exists(extractSecondFilePath))
        {
          System.IO.Directory.Delete(extractSecondFilePath, true);
        }
        // Throwing from this finally block replaces the normal return. Any argument error recorded
        // above reaches the caller as an exception, and inCalOptions is cleared only when no such
        // error was recorded.
        if (errorIfAnyCaught != string.Empty)
        {
          throw new VNAArgumentException(ExceptionEnum.VNAArgumentOutOfRange, errorIfAnyCaught, "Not Allowed");
        }
        else
        {
          inCalOptions = false;
        }
      }
      return applyErrorEnum;
    }
    #endregion

    #region Random RFCalibrator API

    public bool IsolationMeasured
    {
      get
      {
        return (this.commonRFCalAcces as IIHybridCalAcess).IsolationMeasured;
      }
      internal set
      {
        (this.commonRFCalAcces as IIHybridCalAcess).IsolationMeasured = value;
        // The event is raised after the value is stored, on every set, even when the value is
        // unchanged.
        if (this.isolationMeasuredChangeEvent != null)
        {
          this.isolationMeasuredChangeEvent(this, new ThreeParamEventArgs<bool>(value, this.ChanNum, this.AppName));
        }
      }
    }


    /// <summary>
    /// This method checks to see if the number of measurements required for the current
    /// cal has completed measurement.
    /// </summary>
    /// <returns>Returns true if measurement for current cal is complete.</returns>
    public bool CheckIfReflectionMeasurementCompletePerPort(PortNumberEnum p)
    {
      int portNum = (int)p;
      bool isComplete = false;

      // A zero needed mask means nothing is required for the port, and it reports false rather
      // than complete. The port enum value is used directly as the array index.
      if (this.measurementCompleteBitField[portNum].AllOn(this.measurementNeededBitField[portNum].Mask) && this.measurementNeededBitField[portNum].Mask != 0)
      {
        isComplete = true;
      }
      return isComplete;
    }

    /// <summary>
    /// This method checks to see if the number of measurements required for
    /// transmissive standard is complete.
    /// </summary>
    /// <returns>Returns true if measurement for current cal is complete.</returns>
    public bool CheckIfTransmissionMeasurementComplete()
    {
      bool isComplete = false;

      // Transmission measurements are tracked in a single bit field at index 0. A zero needed mask
      // reports false.
      if (this.transMeasurementCompleteBitField[0].AllOn(
        (this.transMeasurementNeededBitField[0].Mask)) && this.transMeasurementNeededBitField[0].Mask != 0)
      {
        isComplete = true;
      }
      return isComplete;
    }

    /// <summary>
    /// This does the same thing as above but on a port-by-port basis.
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public bool CheckIfTransmissionMeasurementComplete(CalPort p)
    {
      bool isComplete = false;

      // True as soon as any bit for this cal port's thru or reciprocal measurement is set.
      if (this.transMeasurementCompleteBitField[0].AnyOn(DetermineThruRecipBitToSet(p)))
      {
        isComplete = true;
      }
      return isComplete;
    }

    /// <summary>
    /// This method checks to see if any of the isolation measurements are complete.
    /// </summary>
    /// <returns>Returns true if isolations are complete.</returns>
    public bool CheckIfAnyIsolMeasurementComplete()
    {
      bool isComplete = false;

      if (this.transMeasurementCompleteBitField[0].AnyOn(CalTransMeasurementBitField.Flag.AllIsol))
      {
        isComplete = true;
      }
      return isComplete;
    }


    /// <summary>
    /// This method checks to see if the nubmer of measurements required for the current
    /// 87050B two-port cal has completed measurement
    /// </summary>
    /// <returns>Returns true if measurement for the Cal is complete.</returns>
    public bool CheckIfReflectionMeasurementCompleteFor12Term()
    {
      bool isComplete = false;
      try
      {
        if (this.CalType != CalType.TwoPortCal)
        {
          throw new VNAArgumentException(ExceptionEnum.VNAArgumentNotAllowed, "This method is only available for 2 port calibration.", "Not Available.");
        }
        // Needed masks are copied for every port, but only ports at index 0 and 1 are compared. A
        // two-port cal is checked as two one-port cals.
        CalMeasurementBitField[] bfNeededForTwoPort = new CalMeasurementBitField[SysConfig.MaxPortsAvailableWithExtTestSetIntVal];
        for (int i = 0; i < SysConfig.MaxPortsAvailableWithExtTestSetIntVal; i++)
        {
          bfNeededForTwoPort[i] = new CalMeasurementBitField(this.measurementNeededBitField[i].Mask);
        }
        //  Two port cal is composed of two one port calibration.
        if (this.measurementCompleteBitField[0].AllOn(bfNeededForTwoPort[0].Mask) &&
            this.measurementCompleteBitField[1].AllOn(bfNeededForTwoPort[1].Mask))
        {
          isComplete = true;
        }
      }
      catch (VNAArgumentException ie)
      {
        throw ie;
      }
      return isComplete;
    }

    public bool CheckIfReflectiveMeasurementCompleteForLRX(TransmissionPort p)
    {
      bool isComplete = false;
      try
      {
        if (!this.isLRXCal())
        {
          throw new VNAArgumentException(ExceptionEnum.VNAArgumentNotAllowed, "This method is only available for LRX calibration.", "Not Available.");
        }
        PortNumberEnum portA = PortNumberEnum.Port1;
        PortNumberEnum portB = PortNumberEnum.Port2;
        HelperFunctions.GetPortEnumPairFromTransmissionPort(ref portA, ref portB, p);

        // The needed masks are copied for the two ports mapped from the transmission port.
        // Clearing the line-match bits on the copies leaves the stored needed fields unchanged and
        // limits the check to reflect standards.
        CalMeasurementBitField[] bfNeededForLRX = new CalMeasurementBitField[SysConfig.MaxPortsAvailableWithExtTestSetIntVal];
        bfNeededForLRX[0] = new CalMeasurementBitField(this.measurementNeededBitField[(int)portA].Mask);
        bfNeededForLRX[1] = new CalMeasurementBitField(this.measurementNeededBitField[(int)portB].Mask);

        //  Here we only take offs line match and line match as the reflective bit flied.
        bfNeededForLRX[0].SetOff(CalMeasurementBitField.Flag.AllLRXLineMatch);
        bfNeededForLRX[1].SetOff(CalMeasurementBitField.Flag.AllLRXLineMatch);

        if (this.measurementCompleteBitField[(int)portA].AllOn(bfNeededForLRX[0].Mask) &&
            this.measurementCompleteBitField[(int)portB].AllOn(bfNeededForLRX[1].Mask))
        {
          isComplete = true;
        }

      }
      catch (VNAArgumentException ie)
      {
        throw ie;
      }
      return isComplete;
    }

    /// <summary>
    /// This method checks to see if the nubmer of measurements required for the current
    /// LRX and transmission cal has completed measurement
    /// </summary>
    /// <returns>Returns true if measurement for the Cal is complete.</returns>
    public bool CheckIfLineMatchMeasurementCompleteForLRX(TransmissionPort p)
    {
      bool isComplete = false;
      try
      {
        if (!this.isLRXCal())
        {
          throw new VNAArgumentException(ExceptionEnum.VNAArgumentNotAllowed, 
                                        "This method is only available for LRX calibration.", "Not Available.");
        }
        PortNumberEnum portA = PortNumberEnum.Port1;
        PortNumberEnum portB = PortNumberEnum.Port2;
        HelperFunctions.GetPortEnumPairFromTransmissionPort(ref portA, ref portB, p);

        CalMeasurementBitField[] bfNeededForLRX = new CalMeasurementBitField[SysConfig.MaxPortsAvailableWithExtTestSetIntVal];
        // Copies are used so that clearing LRXRefTypeUseBoth does not change the stored needed
        // fields.
        bfNeededForLRX[0] = new CalMeasurementBitField(this.measurementNeededBitField[(int)portA].Mask);
        bfNeededForLRX[1] = new CalMeasurementBitField(this.measurementNeededBitField[(int)portB].Mask);

        //  Here we only take off the both as the reflective bit flied.
        bfNeededForLRX[0].SetOff(CalMeasurementBitField.Flag.LRXRefTypeUseBoth);
        bfNeededForLRX[1].SetOff(CalMeasurementBitField.Flag.LRXRefTypeUseBoth);

        if (this.measurementCompleteBitField[(int)portA].AllOn(bfNeededForLRX[0].Mask) &&
            this.measurementCompleteBitField[(int)portB].AllOn(bfNeededForLRX[1].Mask))
        {
          isComplete = true;
        }
      }
      catch (VNAArgumentException ie)
      {
        throw ie;
      }

      return isComplete;
    }

    /// <summary>
    /// This method checks to see if the nubmer of measurements required for the current
    /// 87050B two-port and transmission cal has completed measurement
    /// </summary>
    /// <returns>Returns true if measurement for the Cal is complete.</returns>
    public bool CheckIfReflectiveMeasurementCompleteFor12TermLRX()
    {
      bool isComplete = false;
      try
      {
        if(this.CalType != CalType.TwoPortCal || !this.isLRXCal())
        {
          throw new VNAArgumentException(ExceptionEnum.VNAArgumentNotAllowed, "This method is only available for 2 port LRX calibration.", "Not Available.");
        }
        CalMeasurementBitField[] bfNeededForTwoPort = new CalMeasurementBitField[SysConfig.MaxPortsAvailableWithExtTestSetIntVal];
        //  Two port cal is composed of two one port calibration.
        for(int i = 0; i < SysConfig.MaxPortsAvailableWithExtTestSetIntVal; i++)
        {
          bfNeededForTwoPort[i] = new CalMeasurementBitField(this.measurementNeededBitField[i].Mask);
        }
        //  Here we only take offs line match and line match as the reflective bit flied.
        bfNeededForTwoPort[0].SetOff(CalMeasurementBitField.Flag.AllLRXLineMatch);
        // The line-match bits are cleared on the copies, so only reflect standards on ports 0 and
        // 1 count.
        bfNeededForTwoPort[1].SetOff(CalMeasurementBitField.Flag.AllLRXLineMatch);

        if (this.measurementCompleteBitField[0].AllOn(bfNeededForTwoPort[0].Mask) &&
            this.measurementCompleteBitField[1].AllOn(bfNeededForTwoPort[1].Mask))
        {
          isComplete = true;
        }
      }
      catch (VNAArgumentException ie)
      {
        throw ie;
      }
      return isComplete;
    }

    public bool CheckIfHasAnyMeasurementDone()
    {
      bool isDone = false;
      if (this.measurementCompleteBitField != null)
      {
        // Only the bit fields at index 0 and 1 are looked at. A null array counts as nothing done.
        if (this.measurementCompleteBitField[0].AnyOn() ||
            this.measurementCompleteBitField[1].AnyOn())
        {
          isDone = true;
        }
      }
      return isDone;
    }

    private bool IsNonStandardMode()
    {
      bool isNonStdMode = false;
      AppConfigType apt = this.SysCtrl.ChannelCollection[(int)this.ChanNum].CurrentApplication.AppConfigType;
      switch (apt)
      {
        case AppConfigType.ExtTestSetAppConfig:
        case AppConfigType.RFPlusMechanicalAppConfig:
        case AppConfigType.SystemTestAppConfig:
        case AppConfigType.MechanicalAppConfig:
          isNonStdMode = true;
          break;
        default:
          isNonStdMode = false;
          break;
      }
      return isNonStdMode;

    }
    /// <summary>
    /// Checks to see if the system cal is applying/currently in RF state.
    /// </summary>
    public bool IsRFFactoryCalBeingApplied
    {
      get
      {
        bool isBeingApplied = false;

        // In these app configurations the factory RF cal is never reported as applied.
        if (this.IsNonStandardMode())
        {
          return false;
        }

        // True only when the factory RF cal is set to apply and exists, and this channel's own cal
        // is not active.
        if (this.SysCtrl.FactoryCal.RFCal.ApplyCal)
        {
          if (this.SysCtrl.FactoryCal.RFCal.CalExist)
          {
            if (this.CalStatus)
            {
              isBeingApplied = false;
            }
            else if (this.SysCtrl.FactoryCal.RFCal.CalExist)
            {
              isBeingApplied = true;
            }
            else
            {
              isBeingApplied = false;
            }
          }
        }

        return isBeingApplied;
      }
    }

    /// <summary>
    /// Returns an interface that stores the calibration port of ports used in the current calibration.
    /// </summary>
    public ICalPortUsed IsPortUsedInCal
    {
      get
      {
        return this.CommonRFAccess.IsPortUsedInCal;
      }
    }


    /// <summary>
    /// Returns 2 port calibration subset collection.
    /// This property is to pass to the server for calculation.
    /// </summary>
    public ITwoPortCalSubSetCollection TwoPortCalSubSet
    {
      get
      {
        return this.CommonRFAccess.TwoPortSubSets;
      }
    }

    /// <summary>
    /// Returns Full 12 term calibration subset collection.
    /// This property is to pass to the server for calculation.
    /// </summary>
    public ITFRCalSubSetCollection TFRCalSubSet
    {
      get
      {
        return this.CommonRFAccess.TFRCalSubSets;
      }
    }

    /// <summary>
    /// Returns a dictionary to show how each port was calibrated. You need to do
    /// cal list[CalPort.Port1] to determine Port 1.
    /// </summary>
    public IDictionary<CalPort, CalType> CalLists
    {
      get
      {
        return this.CommonRFAccess.CalLists;
      }
    }

    #endregion

    #region Load Match Recip Standard Methods

    public ILoadTypeSubSetCollection LoadTypeCollection
    {
      get
      {
        return this.CommonRFAccess.LoadTypeCollection;
      }
    }
    #endregion

    #region Hybrid Cal related Methods.
    /// <summary>
    /// Measure the current active port's Ths on the HybridCal Object. This function will trigger the All Port coverage to make
    /// Ths coverage as accurate as possible, non-preferred coverage combination are removed. 
    /// </summary>
    public void MeasureHybridCalTransmission(TransmissionPort port)
    {
      try
      {
        if (this.HybridCal.CanMeasureThru)
        {
          // The sweep is set up for hybrid cal before every thru measurement. A thru is measured
          // only once the hybrid setup allows it.
          this.NeedToSetupForHybridCal();
          this.MeasureTransmission(port);
        }
        else
        {
          throw new VNAArgumentException(ExceptionEnum.VNAArgumentOutOfRange,
                                          "Not allowed when setup has not been set yet. Please input appropriate file" +
                                          " before measuring.", "Not allowed at this time.");
        }
      }
      catch (VNAArgumentException ie)
      {
        throw ie;
      }
      catch (Exception e)
      {
        // Other exceptions are logged and then rethrown to the caller.
        MtELWrapper.WriteErrorToEventLog("Exception caught in MeasureHybridCalTransmission.", e);
        throw e;
      }

    }
    /// <summary>
    /// Inputs the hybrid cal setup up and get the cal to update the cal parameters.
    /// This method should be executed prior to executing cal. 
    /// </summary>
    /// <param name="calType">The calibration type of which hybeid cal setup is prepared.</param>
    /// <param name="calPort">The resultant calibration port, in what port combination does the combination
    /// of Two two port cals occur, 12, 34, 56, 78.</param>
    /// <param name="numFiles">The number of two port calibration files is used to compute the final hybrid cal setup</param>
    /// <param name="file1Path">The file path that was used to construct the hybrid two port cal or a whole four port cal.</param>
    /// <param name="file2Path">The file path that was used to construct the hybrid two port cal</param>
    /// <param name="file3Path">The file path that was used to construct the hybrid two port cal of a four port cal</param>
    /// <param name="file4Path">The file path that was used to construct the hybrid two port cal of a four port cal</param>
    /// <returns>Returns whehther the setup input is successful or not.</returns>
    public HybridCalInputStatus InputHybridCalSetup(HybridCalTypes calType, HybridCalResultantCalPorts calPort, int numFiles,
      string file1Path, string file2Path, string file3Path, string file4Path)
    {
      try
      {
        // inHybridCal is set before the setup is handed off, and it stays set even if the setup
        // throws.
        this.inHybridCal = true;
        return ((Calibration.HybridCal)this.HybridCal).InputHybridCalSetup(this, calType, calPort, numFiles, file1Path, file2Path, file3Path, file4Path);
      }
      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in InputHybridCalSetup of RFCalibrator.", e);
        throw e;
      }
    }

    /// <summary>
    /// Inputs the hybrid cal setup up and get the cal to update the cal parameters.
    /// This method should be executed prior to executing cal. 
    /// </summary>
    /// <param name="calType">The calibration type of which hybeid cal setup is prepared.</param>
    /// <param name="calPort">The resultant calibration port, in what port combination does the combination
    /// of Two two port cals occur, 12, 34, 56, 78.</param>
    /// <param name="numFiles">The number of two port calibration files is used to compute the final hybrid cal setup</param>
    /// <param name="calAPort">The cal port of the four cal where we perform calibration.</param>
    /// <param name="file1Path">The file path that was used to construct the hybrid two port cal.</param>
    /// <param name="file2Path">The file path that was used to construct the hybrid two port cal</param>
    /// <returns>Returns whehther the setup input is successful or not.</returns>
    public HybridCalInputStatus InputHybridCalSetupForTwoPortToFourPort(HybridCalTypes calType, HybridCalResultantCalPorts calPort, int numFiles, TransmissionPort calAPort,
      string file1Path, string file2Path)
    {
      try
      {
        // inHybridCal is set before the setup is handed off, and it stays set even if the setup
        // throws.
        this.inHybridCal = true;
        return ((Calibration.HybridCal)this.HybridCal).InputHybridCalSetupForTwoPortToFourPort(this, calType, calPort, numFiles, calAPort, file1Path, file2Path);
      }
      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in InputHybridCalSetup of RFCalibrator.", e);
        throw e;
      }
    }

    #endregion
  }
}
