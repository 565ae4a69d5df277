/*
 * Merges two stored calibration files into one calibration and switches the active channel to a
 * receiver setup that fits both. Perform drives the flow: it checks that both files exist, loads
 * each one as an RFCalibrator, rejects port sets the system cannot use, and calls CheckIfValid to
 * compare cal type, port selection and receiver mode. Only then are the coefficient tables
 * combined through the shared BaseCal. Once the merged point count is within bounds,
 * SetFinalRcvrMode picks and applies the receiver mode, and the merged frequency list goes into
 * the sweep only if that succeeds.
 */
using System;
using System.Runtime.Serialization;
using Rendalor.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Adds no serialized state of its own; the two file path names are stored by CalOptions.
    /// </summary>
    [Serializable()]
    internal class CalMerge : CalOptions, ICalMerge,ISerializable 
    {
        public CalMerge()
        {
        }

        /// <summary>
        /// The accessor passed here supplies SysCtrl, SysConfig, BaseCal and CalFactory; the
        /// parameterless constructor leaves it unset, so Perform cannot run until
        /// CommonRFStructures is assigned.
        /// </summary>
        public CalMerge(IICommonRFCalParamAccess commonParam)
            : base(commonParam)
        {
        }

        protected CalMerge(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #region ISerializable Members

        /// <summary>
        /// Logs and rethrows, so a failure in the base data still reaches the formatter.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of CalMerge", e);
                throw;
            }

        }

        #endregion


        #region properties

        /// <summary>
        /// Set by Perform before any check runs, so the chosen names are serialized even when the
        /// merge is rejected.
        /// </summary>
        public string FirstFilePathName
        {
            get { return firstFilePathName; }
            internal set { firstFilePathName = value; }
        }

        public string SecondFilePathName
        {
            get { return secondFilePathName; }
            internal set { secondFilePathName = value; }
        }

        /// <summary>
        /// The checks run in a fixed order and the first failure wins. A missing calibration in
        /// either file gives DoesnotExist, and a differing cal type or port selection gives
        /// Incompatible. The receiver mode is compared only after these pass.
        /// </summary>
        private CalFilesErrorEnum CheckIfValid(RFCalibrator calA, RFCalibrator calB)
        {
            if (!calA.CalExist)
            {
                return CalFilesErrorEnum.DoesnotExist;
            }
            if (!calB.CalExist)
            {
                return CalFilesErrorEnum.DoesnotExist;
            }
            if (calB.ExistingCal.CalType != calA.ExistingCal.CalType)
            {
                return CalFilesErrorEnum.Incompatible;
            }
            if (calB.ExistingCal.PortSelection != calA.ExistingCal.PortSelection)
            {
                return CalFilesErrorEnum.Incompatible;
            }
            if (!CheckIfReceiveModeCompatiable(calA, calB))
            {
                return CalFilesErrorEnum.IncompatibleReceiveMode;
            }

            return CalFilesErrorEnum.Valid;
        }

        /// <summary>
        /// Equal modes match, except that two BROADBAND files must also share a band type.
        /// Differing modes match only for the NORMAL/BROADBAND pair, and only when the BROADBAND
        /// file has IsBB set. For example, calA NORMAL with calB BROADBAND and IsBB true gives
        /// true, while DIRECTRECALL against NORMAL falls to the default case and gives false.
        /// </summary>
        private bool CheckIfReceiveModeCompatiable(RFCalibrator calA, RFCalibrator calB)
        {
            bool isCompatible = false;
            AppConfigType calARcvConfig = getRcvrMode(calA);
            AppConfigType calBRcvConfig = getRcvrMode(calB);
            //if hardware receive mode match
            if (calARcvConfig == calBRcvConfig)
            {
                //for broadband waveguide, check the number of bands
                if (calARcvConfig == AppConfigType.BROADBAND)
                {
                    if (calA.ExistingCal.BBWaveSetup.BandType == calB.ExistingCal.BBWaveSetup.BandType)
                    {
                        isCompatible = true;
                    }
                }
                else
                {
                    isCompatible = true;
                }
            }
            else  //if hardware receive mode not match, the two files still mathc if 
            {
                switch (calARcvConfig)
                {
                    //if the base receiver branch still match
                    case AppConfigType.NORMAL:
                        if ((calBRcvConfig == AppConfigType.BROADBAND) && (calB.ExistingCal.BBWaveSetup.IsBB == true))
                        {
                            isCompatible = true;
                        }
                        break;
                    case AppConfigType.BROADBAND:
                        if ((calBRcvConfig == AppConfigType.NORMAL) && (calA.ExistingCal.BBWaveSetup.IsBB == true))
                        {
                            isCompatible = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return isCompatible;
        }

        /// <summary>
        /// Returns the mode the stored cal actually used. The multiple-source setup takes priority
        /// over the broadband setup, and the stored RcvrConfig is returned only if neither was
        /// applied.
        /// </summary>
        private AppConfigType getRcvrMode(RFCalibrator cal)
        {
            if (cal.ExistingCal.MultipleSrcSetup.MsApplyInCal)
            {
                return AppConfigType.DIRECTRECALL;
            }
            else if (cal.ExistingCal.BBWaveSetup.ApplyInCal)
            {
                return AppConfigType.BROADBAND;
            }
            else
            {
                return cal.ExistingCal.RcvrConfig;
            }
        }
        /// <summary>
        /// this function check combine the receive mode of two cal, checking if firmware/hardware support
        /// </summary>
        private bool SetFinalRcvrMode(RFCalibrator calA, RFCalibrator calB)
        {
            bool finalHardwareSupport = true;
            bool isIntflag = true;
            // Equal modes keep that mode, any pairing that includes BROADBAND becomes BROADBAND,
            // and every other mix falls back to NORMAL.
            AppConfigType finalRcvrConfig = AppConfigType.NORMAL;
            AppConfigType calARcvConfig = getRcvrMode(calA);
            AppConfigType calBRcvConfig = getRcvrMode(calB);
            if (calARcvConfig == calBRcvConfig)
            {
                finalRcvrConfig = calARcvConfig;
            }
            else if ((calARcvConfig == AppConfigType.BROADBAND) || (calBRcvConfig == AppConfigType.BROADBAND))
            {
                finalRcvrConfig = AppConfigType.BROADBAND;
            }

            // CUSTOM needs the ModularBB_080 option, and any other non-NORMAL mode needs
            // ReceiverOffset_007. Without the option the mode drops to NORMAL and false is
            // returned, with nothing on the channel changed.
            if(finalRcvrConfig != AppConfigType.NORMAL)
            {
                if (finalRcvrConfig == AppConfigType.CUSTOM)
                {
                    if (!SysConfig.OptionsAvailable.ModularBB_080)
                    {
                        finalRcvrConfig = AppConfigType.NORMAL;
                        finalHardwareSupport = false;
                    }
                }
                else if (!SysConfig.OptionsAvailable.ReceiverOffset_007)
                {
                    finalRcvrConfig = AppConfigType.NORMAL;
                    finalHardwareSupport = false;
                }
            }

            if (finalHardwareSupport)
            {
                try
                {
                    //to undo interpolation from sweep type
                    if ((SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.INTERPOLATED) ||
                        (SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.REDUCED))
                    {
                        // Interpolated or reduced sweeps are forced to stepped before the mode
                        // change, so this change stays in place even if a later step throws.
                        SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.SweepType = SweepTypeEnum.STEPPED;
                    }

                    if (finalRcvrConfig == AppConfigType.BROADBAND)
                    {
                        // When both files agree, their shared IsBB value is used; when they
                        // differ, the mixed NORMAL/BROADBAND merge runs with the flag set to true.
                        if (calA.ExistingCal.BBWaveSetup.IsBB == calB.ExistingCal.BBWaveSetup.IsBB)
                        {
                            isIntflag = calA.ExistingCal.BBWaveSetup.IsBB;
                        }
                        else
                        {
                            isIntflag = true;
                        }
                        ((IApplication)SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection).TestSet.IsPanorama = isIntflag;                 
                    }

                    // The application mode is written only when it differs from the current one.
                    AppConfigType prevRcvrMode = SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.AppConfigType;

                    if(prevRcvrMode != finalRcvrConfig)
                    {
                        SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.AppConfigType = finalRcvrConfig;
                    }
                }
                catch (VNAArgumentException ex)
                {
                    finalHardwareSupport = false;
                    throw ex;
                }

            }

            return finalHardwareSupport;
        }

        #endregion

        /// <summary>
        /// Returns Valid after switching the channel, or otherwise the first error code found.
        /// coeffC and calType are ref outputs and are assigned before the point-count and receiver
        /// checks, so the caller gets them even when a later code is returned. The merged table and
        /// frequency list are sized to the sum of both files' points as an upper bound (201 and 401
        /// points reserve 602 slots), and MergeCal sets how many are used. A VNAArgumentException
        /// propagates to the caller.
        /// </summary>
        public CalFilesErrorEnum Perform(string firstFile, string secondFile, string firstFileLoc, string secondFileLoc, ref IRFCalCoefficientCollection coeffC, ref CalType calType)
        {
            CalFilesErrorEnum retVal = CalFilesErrorEnum.Valid;
            try
            {
                //save the information in the xml file.
                FirstFilePathName = firstFile;
                SecondFilePathName = secondFile;


                IRFCalCoefficientCollection coeffA = null;
                IRFCalCoefficientCollection coeffB = null;
                RFCalibrator rfCal1 = null;
                RFCalibrator rfCal2 = null;

                // The *Loc arguments are the paths actually read; the first two arguments are only
                // recorded as names.
                if (CheckFileExist(firstFileLoc) == false)
                {
                    return CalFilesErrorEnum.FileName;
                }
                if (CheckFileExist(secondFileLoc) == false)
                {
                    return CalFilesErrorEnum.FileName;
                }

                //Get cal rfCal1 and rfCal2
                rfCal1 = GetRFCalibrator(firstFileLoc);
                rfCal2 = GetRFCalibrator(secondFileLoc);

                // Each file is checked against the ports in SysConfig before the two are compared
                // with each other.
                if (RFCalibratorHelper.IsIncompatiblePortsInFile(rfCal1, SysConfig))
                {
                    return CalFilesErrorEnum.Ports;
                }
                if (RFCalibratorHelper.IsIncompatiblePortsInFile(rfCal2, SysConfig))
                {
                    return CalFilesErrorEnum.Ports;
                }

                retVal = CheckIfValid(rfCal1, rfCal2);
                if (retVal == CalFilesErrorEnum.Valid)
                {
                    coeffA = rfCal1.CoefficientsCollection;
                    coeffB = rfCal2.CoefficientsCollection;
                    // The merged cal takes its type from the first file; CheckIfValid has already
                    // required both types to be equal.
                    calType = rfCal1.ExistingCal.CalType;
                }
                else
                {
                    return retVal;
                }

                // BaseCal lives on the shared accessor, so a cal created here is kept for later
                // operations, and CommonRFStructures.BaseCal below refers to the same object.
                if (null == BaseCal)
                {
                    //initalize if null
                    BaseCal = CalFactory.orderCal();
                }

                //allocate memory for error terms needed, for VectorPair with 2 error terms, we can allocate 1 space
                ((RFCalCoefficientCollection)CommonRFStructures.ChannelComponents.RFCalNonInterpolativeCoefficientsTable).CreateCoefficientTable(
                    CommonRFStructures.GetMaxErrorTermsNeeded(), coeffA.NumPoints);

                //let commParam know the calType;
                CommonRFStructures.CalType = calType;

                //allocate memory for calibration
                coeffC = (IRFCalCoefficientCollection)new RFCalCoefficientCollection(CommonRFStructures.ChanNum);
                ((RFCalCoefficientCollection)coeffC).CreateCoefficientTable(CommonRFStructures.GetMaxErrorTermsNeeded(), (coeffA.NumPoints + coeffB.NumPoints));
                ((RFCalCoefficientCollection)coeffC).CreateFreqList(coeffA.NumPoints + coeffB.NumPoints);

                //calculate Merge
                CommonRFStructures.BaseCal.MergeCal(coeffA, coeffB, coeffC);

                //after merging frequency list is stored in coeffC.FrequencyList.

                if (coeffC.NumPoints < 2)
                {
                    // A merge with fewer than two points is rejected before the receiver mode or
                    // the sweep is touched.
                    retVal = CalFilesErrorEnum.TooFewPoints;
                    return retVal;
                }

                // The limit comes from the system configuration; for example, with a maximum of
                // 10001, a merge giving 15000 points returns TooManyPoints.
                if (coeffC.NumPoints > SysConfig.MaxNumPointAvailable)
                {
                    retVal = CalFilesErrorEnum.TooManyPoints;
                    return retVal;
                }

                if (CalFilesErrorEnum.Valid == retVal)
                {
                    // This is where current receiver mode is changed base on the calibration and changed the frequency list according rec configuration.
                    try
                    {
                        // The frequency list is loaded only after the receiver mode has been
                        // applied. When the hardware lacks the option, nothing is loaded and
                        // ReceiveModeNotSupported is returned.
                        if ( SetFinalRcvrMode(rfCal1, rfCal2))
                        {
                            CommonRFStructures.ChannelComponents.LinearFrequencySweep.Frequency.InputFrequencyList(coeffC.FrequencyList);
                        }
                        else
                        {
                            retVal = CalFilesErrorEnum.ReceiveModeNotSupported;
                        }

                    }
                    catch (VNAArgumentException)
                    {
                        retVal = CalFilesErrorEnum.FileName;
                        throw;
                    }

                    return retVal;
                }
            }
            catch (VNAArgumentException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                // Any failure other than VNAArgumentException is logged and reported as FileName
                // instead of being thrown.
                MtELWrapper.WriteErrorToEventLog("Error in CalMerge.", e);
                retVal = CalFilesErrorEnum.FileName;
            }
            return retVal;
        }

    }
}
