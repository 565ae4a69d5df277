/*
 * Restores saved instrument setups from serialized files. It checks the version and instrument
 * model of the recalled data, unpacks setup archives into working and temporary folders, and
 * copies recalled system, channel, RF calibration, receiver calibration, marker and limit objects
 * into the live objects. Whole-instrument recall runs through DeserializeAllChannelSetup: it
 * validates the system file with DeserializeSystem, then recalls RF calibrators, receiver cals,
 * each channel through DeserializeChannel, limits and markers, in that order. Single-channel
 * recall runs through DeserializeSingleChannel, which validates the channel file before copying
 * anything into the working folder. Most per-part failures are logged and remembered so later
 * parts still load, and IncompatibleVersion errors always reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Holds only static members. All state lives in the objects and folders passed in, plus the
    /// temporary folder IntMTConstants.TempZipFiles, which single-channel recall empties before and
    /// after each use.
    /// </summary>
    internal class SerializerDeserializerFilesHandler
    {
        public static bool TruncateVersionNum(string version, ref int major, ref int middle, ref int minor)
        {
            bool success = true;

            string[] versionParts = version.Split(new char[] { '.' });

            if (versionParts.Length < 3 || versionParts.Length > 3)
            {
                success = false;
                return success;
            }

            bool isSubstringValid = false;
            bool isSubstringValid_2 = false;
            bool isSubstringValid_3 = false;
			major = HelperFunctions.GetDigitFromString(versionParts[0], ref isSubstringValid);
			middle = HelperFunctions.GetDigitFromString(versionParts[1], ref isSubstringValid_2);
            minor = HelperFunctions.GetDigitFromString(versionParts[2], ref isSubstringValid_3);

            return true;
        }

        /// Description: Return true if current phase is greater than recalled phase.
        public static bool IsCurrentPhaseGreaterThanRecalledPhase(IVersionBreakDown current, IVersionBreakDown recalled)
        {
            // d > (a, b, f)
            if (current.Phase == 'd' && (recalled.Phase == 'a' || recalled.Phase == 'b') || recalled.Phase=='f')
            {
                return false;
            }
            // a > (b, f)
            if (current.Phase == 'a')
            {
                // A current alpha build refuses a recalled beta or final build here. Later tests
                // then decide which older phases it accepts.
                if (recalled.Phase == 'b' || recalled.Phase == 'f')
                {
                    return false;
                }
            }
            // it should not happen that we are in MP version trying to recall PP version, but if this happens, return false for now. 
            // or it should not reach here since we already take care of this in HelperFunctions.IdentifyVersioningScheme()
            // b > (f)
            if (current.Phase == 'b' && recalled.Phase == 'f')
            {
                return false;
            }

            // it should not happen that we have an alpha recalled version , but if this happens, return false for now. 
            //f > others

            if (current.Phase == 'f' && recalled.Phase != 'f')
            {
                // A current final build accepts every recalled phase that reaches this test and is
                // not also final.
                return true;
            }


            // A current alpha build accepts a recalled 'd' build.
            if (current.Phase == 'a' && recalled.Phase == 'd')
            {
                return true;
            }

			if (current.Phase == 'b' && recalled.Phase == 'a' || recalled.Phase == 'd')
			{
				return true;
			}

			// If none of the above criteras are met, we return false by default.
			return false;
        }

        /// <summary>
        /// Accepts a recalled numeric version only when lastCompatible &lt;= recalled &lt;=
        /// current, with both ends included. For example, with lastCompatible 100 and current 200,
        /// a recalled 100 or 200 passes, 99 fails the first test and 201 fails the second.
        /// </summary>
        public static bool IsValidVersion(long recalled, long current, long lastCompatible)
        {
            if (lastCompatible > recalled)
            {
                return false;
            }
            if (recalled > current)
            {
                return false;
            }
            return true;
        }        

        /// <summary>
        /// Chooses the comparison from the scheme numbers that
        /// HelperFunctions.IdentifyVersioningScheme gives. A current branch version (scheme 3) goes
        /// to branchVersionCheck. A recalled branch version under a non-branch current version is
        /// refused. Every other pair is compared as numbers from HelperFunctions.ConvertVersionNum,
        /// inside the same inclusive window as the numeric overload, and lastCompatible only
        /// matters on that last path. Every caller in this class passes "V1.1.05.0002" as current
        /// and "1.0.0f0" as lastCompatible, so only the recalled string varies.
        /// </summary>
        public static bool IsValidVersion(string recalled, string current, string lastCompatible)
        {
            bool success = true;

            // A way to indentify Versioning schemes.
            // 1: "PP" (V1.0.0.XXXX) : Short version breakdown, default case, no longer supported.
            // 2: "MP" (V2.0.0.XXXX) : Long version breakdown, including phases like 'a', 'd', 'f', supported.
            // 3: "P#" (P1.0.0.XXXX) : Branch version, supported between same branches; if different branches; only when version
            //                         is greater than what actually recalled version is supported.
            int currentScheme = HelperFunctions.IdentifyVersioningScheme(current);
            int recalledScheme = HelperFunctions.IdentifyVersioningScheme(recalled);
            int lastCompatibleScheme = HelperFunctions.IdentifyVersioningScheme(lastCompatible);

            // Old logic takes care of everything perfectly, no need to touch it
            // since old setup should never be recalled afte Solaris was introduced.
            // Hence, we shouldn't even need to take "lastCompatible" into account.
            // we are not going to need lastCompatible scheme since it should never happen
            // that we try to recall a setup with lastCompatibleScheme != recalledScheme.
            // For exmple, recalled = "MP..", lastCompatible = "PP.." (name is correct), should not happen.
            // But for now we do nothing about it, since we do not want to touch backward compatibility
            // logic for version releases before Solaris.
            long currentDigit = 0;
            long recalledDigit = 0;
            long lastCompatibleDigit = 0;
            bool isSubstringValid = false;

            // For branch version numbering, we compare the last digit difference
            // and the system only allows recalling earlier versions of the same branch.
            if (currentScheme == 3)
            {
                success = branchVersionCheck(current, recalled);
            }
            // It should not happen that we are in solaris world
            // trying to recall branch version, but if this happens
            // we return false.
            else if (recalledScheme == 3)
            {
                success = false;
            }
			// V1.0.0.XXXX #10
            else 
            {
                // V1.1.01.0000
	    	    currentDigit = HelperFunctions.ConvertVersionNum(current, ref isSubstringValid);
	    	    recalledDigit = HelperFunctions.ConvertVersionNum(recalled, ref isSubstringValid);
	    	    lastCompatibleDigit = HelperFunctions.ConvertVersionNum(lastCompatible, ref isSubstringValid);

                // Both range tests always run. Either one can clear success and neither sets it
                // back to true, so the result is true only when the recalled number lies inside
                // the window.
                if (lastCompatibleDigit > recalledDigit)
                {
                    success = false;
                }

                if (recalledDigit > currentDigit)
                {
                    success = false;
                }
			}

            return success;
        }

        /// <summary>
        /// Compares a current version that is in branch form. A recalled scheme 2 string makes the
        /// current sections line up with the recalled one before a numeric comparison. A recalled
        /// branch string must have equal leading sections and a last section at least as large. Any
        /// other recalled scheme is refused.
        /// </summary>
        private static bool branchVersionCheck(string current, string recalled)
        {
            // Figure out recalled scheme type
            // if this is PP world, we compare differently;
            // if this is branch version world, then compare 1nd to last
            // section of the verstion string, if match, then compare last
            // section.
            int recalledScheme = HelperFunctions.IdentifyVersioningScheme(recalled);

            // break current version to facilitate comparisons
            string[] currentVersionArray = current.Split(new char[]{'.'});
            string[] recalledVersionArray = recalled.Split(new char[]{'.'});
            bool result = true;
            int i = 0;
            bool isSubstringValid = false;
            if (recalledScheme == 2)
            {
                //  P1.0.0.0013  vs.  V1.0.0.0000  (convert to P1.0.0.0000)
                currentVersionArray[0] = "V" + recalledVersionArray[0][1];
                currentVersionArray[1] = recalledVersionArray[1];
                currentVersionArray[currentVersionArray.Length - 1] = "0000";
                result = HelperFunctions.ConvertVersionNum(string.Join(".", currentVersionArray), ref isSubstringValid) >= HelperFunctions.ConvertVersionNum(recalled, ref isSubstringValid);
            }
            else if (recalledScheme == 3)
            {
                // A 'V' first character on either side means the two strings are not both in
                // branch form, so the pair is refused.
                if ((current[0] == 'V') || (recalled[0] == 'V'))
                {
                    result = false;
                }
                else
                {
                    // When the loop ends, i is the index of the last section, and the numeric test
                    // below reads that section. For example, P1.0.0.0013 against P1.0.0.0010
                    // matches "P1", "0" and "0", then 13 >= 10 gives true. Against P1.0.1.0000 the
                    // third section differs and the result is false.
                    for (i = 0; i < currentVersionArray.Length - 1; i++)
                    {
                        result &= (currentVersionArray[i] == recalledVersionArray[i]);
                    }
                    // Convert.ToInt32 throws FormatException when the last section is not a plain
                    // integer. That exception is not caught here and goes to the caller.
                    result &= (Convert.ToInt32(currentVersionArray[i])
                              >= Convert.ToInt32(recalledVersionArray[i]));
                }
            }
            else
            {
                result = false;
            }

            // P1.0.0.0013 vs P1.0.1.0000 - > should be false

            return result;
        }

        /// <summary>
        /// Check whether or not two finals releases of main/service branches are compatible.
        /// </summary>
        /// <param name="current"></param>
        /// <param name="recalled"></param>
        /// <param name="lastCompatible"></param>
        /// <returns></returns>
        public static bool IsValidVersion(IVersionBreakDown current, 
                                          IVersionBreakDown recalled, 
                                          IVersionBreakDown lastCompatible,
                                          ref bool incompatiableMode)
        {

            // Compares major, minor and maint in that order and stops at the first difference. An
            // older recalled number returns true at once and a newer one returns false. The phase,
            // instrument-type, last-compatible and 100K checks below therefore run only when all
            // three numbers match. For example, current 2.1.0 against recalled 2.0.9 returns true
            // at the minor test and leaves incompatiableMode as the caller set it.
            if (recalled.Major > current.Major)
             {
                return false;
            }
            else if (recalled.Major < current.Major)
            {
                return true;
            }
            
            if (recalled.Minor > current.Minor)
            {
                return false;
            }
            else if (recalled.Minor < current.Minor)
            {
                return true;
            }

            if (recalled.Maint > current.Maint)
            {
                return false;
            }
            else if (recalled.Maint < current.Maint)
            {
                return true;
            }

            // Deal with release phase
            if (current.Phase == recalled.Phase)
            {
                // When major, minor, maint and phase all match, the recalled release number must
                // not be above the current one. For example, current release 3 refuses recalled
                // release 4 and accepts 3 or 2.
                if (current.ReleaseNum < recalled.ReleaseNum) {
                    return false;
                }
            }
            else
            {
                // When the phases differ, IsCurrentPhaseGreaterThanRecalledPhase alone decides the
                // result. None of the instrument, last-compatible or 100K checks below run in that
                // case.
                if (SerializerDeserializerFilesHandler.IsCurrentPhaseGreaterThanRecalledPhase(current, recalled))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // Numbers and phase agree, so the saved setup must also come from the same instrument
            // type.
            if (recalled.InstrumentType != current.InstrumentType)
            {
                return false;
            }

            // last compat validation
            if (lastCompatible.Major > recalled.Major)
            {
                // A lastCompatible major above the recalled one refuses the setup. From here on
                // the tests repeat the ones above with recalled in the place of current: recalled
                // must be at least lastCompatible, and a recalled number that is strictly higher
                // at any level returns true before the release and 100K checks. For example,
                // lastCompatible 1.0.0 against recalled 1.2.0 returns true at the minor test.
                return false;
            }
            else if (lastCompatible.Major < recalled.Major)
            {
                return true;
            }

            if (lastCompatible.Minor > recalled.Minor)
            {
                return false;
            }
            else if (lastCompatible.Minor < recalled.Minor)
            {
                return true;
            }

            if (lastCompatible.Maint > recalled.Maint)
            {
                return false;
            }
            else if (lastCompatible.Maint < recalled.Maint)
            {
                return true;
            }

            // Once major, minor and maint all equal lastCompatible, the recalled release number
            // must be at least lastCompatible's. Phase is not compared on this side.
            if (lastCompatible.ReleaseNum > recalled.ReleaseNum)
            {
                return false;
            }
            if (recalled.InstrumentType != current.InstrumentType)
            {
                return false;
            }

            // This function does not distinguish compatibility btw test/debug; this is
            // already taken care of by instrument type.
            if (recalled.Is100KSetup != current.Is100KSetup)
            {
                // incompatiableMode is written only when every check has passed. A mismatch in
                // Is100KSetup still returns true, and it is up to the caller to act on the flag.
                incompatiableMode = true;
            }
            else
            {
                incompatiableMode = false;
            }            

            return true;
        }

        /// <summary>
        /// Reads the saved SystemControl through the configuration manager and checks its port
        /// count, instrument model and version. Only when all three pass is it cloned into the live
        /// system with numPorts. A failed check throws VNASystemException with IncompatibleVersion
        /// before InitializeFromClone runs, so this method never changes the live system on
        /// refusal.
        /// </summary>
        public static void DeserializeSystem(int numPorts, SystemConfigurationManager sysCon, ISystemControl sysCtrl)
        {
            SystemControl tmpSysCtrl = (SystemControl)sysCon.RecallSystemControl();

            // The live port count is 4 with the external test set on (tested first, so it wins
            // over HARMONIC), 1 for the HARMONIC model, and 2 otherwise.
            uint ports = 2; // 2 ports(default)
            if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                ports = 4;
            }
            else if (sysCtrl.ValleNor == ValleNor.HARMONIC)
            {
                ports = 1;
            }

            // Only a 2-port instrument refuses a port mismatch. A saved 4-port setup on a 2-port
            // instrument throws, while a 4-port or 1-port instrument accepts any saved port count
            // at this step.
            if (tmpSysCtrl.NumPorts != ports && ports == 2)
            {
                throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                       "Version recalled is not compatible,number of available ports in version does not match current instrument ports.  Attempting to load multiport setup into non-multiport setup instrument.", "Incompatible version.");
            }
            // A saved model of UNIVERSAL loads on any instrument. Any other saved model must equal
            // the live one.
            if ((tmpSysCtrl.ValleNor != ValleNor.UNIVERSAL) && (tmpSysCtrl.ValleNor != sysCtrl.ValleNor))
            {
                throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                "Version recalled is not compatible.  Attempting to load setup from a different instrument type.", "Incompatible version.");
            }

            // The saved VersionNum must pass the string IsValidVersion, with "V1.1.05.0002" as
            // current and "1.0.0f0" as last compatible, under that method's scheme rules.
            if (true == SerializerDeserializerFilesHandler.IsValidVersion(tmpSysCtrl.VersionNum, 
                                                                          "V1.1.05.0002", 
                                                                          "1.0.0f0"))
            {
                ((SystemControl)sysCtrl).InitializeFromClone(tmpSysCtrl, numPorts);
            }
            else
            {
                throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                       "Version recalled is not compatible,version recalled is newer than that supported by this version.", "Incompatible version.");
            }
        }

        public static void DeserializeChannelLimits(IChannelCollection channelColl, IChannelCollection refChannelCollection)
        {
        }

        /// <summary>
        /// Registers the channel's ChannelLimitController with the system limit controller and
        /// points the controller back at it. The list is indexed with (int)ChannelNumber, so it
        /// must already reach that index. A null entry there leads to Add, which appends to the end
        /// of the list, and a filled entry is replaced in place.
        /// </summary>
        private static void ConnectSingleChannelLimitController(Channel channel, ISystemControl sysCtrl)
        {
            ChannelLimitController tgtChannelLimitCtrl = (channel.CurrentApplication as ApplicationBase).ChannelLimitController;
            int index = (int)channel.ChannelNumber;
            if (sysCtrl.SystemLimitController.ChannelLimitControllers[index] == null)
            {
                sysCtrl.SystemLimitController.ChannelLimitControllers.Add((IChannelLimitController)tgtChannelLimitCtrl);
            }
            else
            {
                sysCtrl.SystemLimitController.ChannelLimitControllers[index] = (IChannelLimitController)tgtChannelLimitCtrl;
            }
            tgtChannelLimitCtrl.SystemLimitController = sysCtrl.SystemLimitController as SystemLimitController;
        }

        /// <summary>
        /// Loads the file named "&lt;channel number&gt;Limit" if it exists and makes the recalled
        /// controller the channel's limit controller, both on the application and on its
        /// ChannelComponents. Traces are paired with LimitControllerList entries by position: the
        /// first trace in the collection gets entry 0, the next gets entry 1, and so on. The list
        /// therefore needs at least as many entries as the channel has traces. With no file, the
        /// channel keeps its current limits.
        /// </summary>
        private static void DeSerializeSingleChannelLimit(IChannel targetChannel)
        {
            string fileName = targetChannel.ChannelNumber.ToString() + "Limit";
            BinarySerializer<ChannelLimitController> limitSerializer = new BinarySerializer<ChannelLimitController>(fileName);
            if (limitSerializer.IsFileExist())
            { 
                ChannelLimitController recalledLimit = limitSerializer.FromStream();

                // Connect to Channel Limit Controller.
                (targetChannel.CurrentApplication as ApplicationBase).ChannelLimitController = recalledLimit;
                (targetChannel.CurrentApplication as ApplicationBase).ChannelComponents.ChannelLimitController = recalledLimit;
                // limitIndex moves in step with the foreach over the trace collection, which is
                // what ties each trace to its list entry.
                int limitIndex = 0;
                ITraceCollection traceCollection = (targetChannel.CurrentApplication as ApplicationBase).TraceCollection;
                foreach (Trace trace in traceCollection)
                {
                    trace.LimitController = recalledLimit.LimitControllerList[limitIndex];
                    (trace.LimitController as LimitController).ChannelComponent = (targetChannel.CurrentApplication as ApplicationBase).ChannelComponents;
                    trace.LimitController.HostTrace = (ITrace)trace;
                    // Each list entry must be a DualTraceLimitController. Otherwise this cast
                    // throws, and because it is outside the try below, the exception leaves the
                    // method.
                    DualTraceLimitController dualTLC = (DualTraceLimitController)trace.LimitController;
                    dualTLC.LowerHostTrace = trace;

                    // Assign System Limit Controller
                    ISystemControl sysCtrl = ((IIApplicationAccessPoint)((IApplication)((Channel)targetChannel).TransmisionReflection).AppAccessPoint).SysControl;
                    // The system controller is looked up again through the channel's application
                    // access point on every pass, and the channel's controller is registered each
                    // time.
                    ConnectSingleChannelLimitController((Channel)targetChannel, sysCtrl);

                    limitIndex++;
                }

                // Re-applies the active trace's test state, so its IsTesting flag decides between
                // TestOn and TestOff. Any failure here, including a missing active trace or a
                // controller of another type, is ignored so the recall goes on.
                try
                {
                    DualTraceLimitController activeTLC = (DualTraceLimitController)(traceCollection.ActiveTrace.LimitController);
                    if (activeTLC.IsTesting == true)
                    {
                        activeTLC.TestOn();
                    }
                    else
                    {
                        activeTLC.TestOff();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Recalls the receiver calibration of every channel from files named "&lt;channel
        /// number&gt;RCVRCal". A channel with no file keeps its current receiver cal.
        /// </summary>
        public static void DeserializeChannelsRcvrCal(IChannelCollection channelColl, IChannelCollection refChannelCollection)
        {
            try
            {
                ChannelEnum chanId = ChannelEnum.CH1;

                // The recalled collection only sets how many channels are visited. The n-th
                // channel visited is paired with live channel CH1 plus n, and that live channel's
                // own number names the file.
                foreach (IChannel recalledChannel in refChannelCollection)
                {
                    IChannel targetChannel = channelColl[chanId];
                    string fileName = targetChannel.ChannelNumber.ToString() + "RCVRCal";
                    RcvrCalModule rc = (RcvrCalModule)((IApplication)targetChannel.TransmisionReflection).RcvrCalModule;
                    BinarySerializer<RcvrCalModule> rcSerializer = new BinarySerializer<RcvrCalModule>(fileName);
                    if (rcSerializer.IsFileExist())
                    {
                        DeserializeChannelRcvrCal(rcSerializer, rc);
                    }
                    chanId++;
                }
            }
            catch (Exception exSave)
            {
                // The error is logged and thrown again. The first failing channel therefore ends
                // the loop, and the channels after it are not recalled.
                MtELWrapper.WriteErrorToEventLog("Error in deserialization all channels rcvr cal.", exSave);
                throw exSave;                
            }
        }

        /// <summary>
        /// Reads the module from the serializer's default location and copies it into the live
        /// module rc.
        /// </summary>
        public static void DeserializeChannelRcvrCal(BinarySerializer<RcvrCalModule> bs, RcvrCalModule rc)
        {
            RcvrCalModule refRC = bs.FromStream();
            DeserializeRcvrCal(rc, refRC);
        }

        /// <summary>
        /// Does the same as the overload above, but reads the module from pathName.
        /// </summary>
        public static void DeserializeChannelRcvrCal(BinarySerializer<RcvrCalModule> bs, RcvrCalModule rc, string pathName)
        {
            RcvrCalModule refRC = bs.FromStream(pathName);
            DeserializeRcvrCal(rc, refRC);
        }

        /// <summary>
        /// Copies the recalled module refRc into rc with InitializeFromClone. A failure is logged
        /// under the RF calibration message and thrown again.
        /// </summary>
        private static void DeserializeRcvrCal(RcvrCalModule rc, RcvrCalModule refRc)
        {
            try
            {
                rc.InitializeFromClone(refRc);
            }
            catch (Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialization rf calibration.", exSave);
                throw exSave;                
            }
        }

        /// <summary>
        /// Recalls the RF calibrator of every channel from files named "&lt;channel
        /// number&gt;RFCalibrator", pairing channels the same way as DeserializeChannelsRcvrCal.
        /// calSerializerList gets one serializer per channel visited, whether or not its file
        /// exists. DeserializeAllChannelSetup later reads the list at (int)ChannelNumber to read
        /// each calibrator again after its channel has been recalled.
        /// </summary>
        public static void DeserializeChannelsRFCalibrator(IChannelCollection channelColl, 
															IChannelCollection refChannelCollection, 
															bool includeCoeff,
															List<BinarySerializer<RFCalibrator>> calSerializerList,
                                                            ISystemControl sysCtrl)
        {
            try
            {
                ChannelEnum chanId = ChannelEnum.CH1;

                foreach (IChannel recalledChannel in refChannelCollection)
                {
                    IChannel targetChannel = channelColl[chanId];
                    string fileName = targetChannel.ChannelNumber.ToString() + "RFCalibrator";
                    RFCalibrator rf = (RFCalibrator)targetChannel.TransmisionReflection.RFCalibrator;
                    BinarySerializer<RFCalibrator> calSerializer = new BinarySerializer<RFCalibrator>(fileName);

                    // The serializer is added before the existence check. This keeps list
                    // positions in step with channel order even for channels that have no saved
                    // calibrator.
                    calSerializerList.Add(calSerializer);
                    if(calSerializer.IsFileExist())
                    {
                        DeserializeChannelRFCalibrator(calSerializer, rf, includeCoeff, sysCtrl);
                    }
                    chanId++;
                }
            }
            catch (Exception exSave)
            {
                // The error is logged and thrown again, so the channels after the failing one get
                // no calibrator recall.
                MtELWrapper.WriteErrorToEventLog("Error in deserialization all channels rf calibration.", exSave);
                throw exSave;                
            }
        }

        /// <summary>
        /// Copies an already recalled calibrator refRf into rf. A calibration swept as LINPOW also
        /// needs its power sweep: the saved channel collection is read again from the configuration
        /// file, the entry at rf.ChanNum is taken, and its LinearPowerSweep is cloned into rf's
        /// components before the corrected status is worked out again.
        /// </summary>
        public static void DeserializeChannelRFCalibrator(RFCalibrator refRf, RFCalibrator rf, bool includeCoeff, ISystemControl sysCtrl)
        {
            try
            {
                // Recall calibration setup.
                DeserializeRFCalibrator(rf, refRf, includeCoeff, sysCtrl);


                // if flatRFPower calibration, send LinearFrequnecySweep related info to FP;
                // if linearPower calibration; send LinearPowerSweep related info to FP;
                if (rf.CalExist && rf.ExistingCal.CalSweepType == SweepTypeEnum.LINPOW)
                {
                    // GetRecallCollection reads the saved channels again on every call, so the
                    // configuration file is read once for each recalled LINPOW calibrator.
                    IChannelCollection recallChannelCollection = GetRecallCollection();
                    IChannel refChannel = recallChannelCollection[(int)rf.ChanNum];
                    ((LinearPowerSweep)rf.ChannelComponents.LinearPowerSweep).InitializeFromClone(refChannel.TransmisionReflection.LinearPowerSweep);
                    rf.SetCalCorrectedStatus();
                }           
                
            }
            catch (VNAArgumentOutOfRangeException exSave)
            {
                // Range errors from the copy step reach the caller unchanged. Other exception
                // types are not caught here, so they reach the caller too.
                throw exSave;
            }
        }

        /// <summary>
        /// Reads the calibrator from the serializer's default location, then follows the same steps
        /// as the overload above, including the LINPOW power-sweep follow-up.
        /// </summary>
        public static void DeserializeChannelRFCalibrator(BinarySerializer<RFCalibrator> bs, RFCalibrator rf, bool includeCoeff, ISystemControl sysCtrl)
        {
            try
            {
                // Recall calibration setup.
                RFCalibrator recalledRf = bs.FromStream();
                DeserializeRFCalibrator(rf, recalledRf, includeCoeff, sysCtrl);

                // if flatRFPower calibration, send LinearFrequnecySweep related info to FP;
                // if linearPower calibration; send LinearPowerSweep related info to FP;
                if (rf.CalExist && rf.ExistingCal.CalSweepType == SweepTypeEnum.LINPOW)
                {
                    IChannelCollection recallChannelCollection = GetRecallCollection();
                    IChannel refChannel = recallChannelCollection[(int)rf.ChanNum];
                    ((LinearPowerSweep)rf.ChannelComponents.LinearPowerSweep).InitializeFromClone(refChannel.TransmisionReflection.LinearPowerSweep);
                    rf.SetCalCorrectedStatus();
                }
            }
            catch (VNAArgumentOutOfRangeException exSave)
            {
                throw exSave;
            }
        }

        /// <summary>
        /// Reads the calibrator from pathName and copies it into rf. Unlike the other two
        /// overloads, it does no LINPOW power-sweep follow-up.
        /// </summary>
        public static void DeserializeChannelRFCalibrator(BinarySerializer<RFCalibrator> bs, RFCalibrator rf, string pathName, bool includeCoeff, ISystemControl sysCtrl)
        {
            try
            {
                RFCalibrator recalledRf = bs.FromStream(pathName);
                DeserializeRFCalibrator(rf, recalledRf, includeCoeff, sysCtrl);
            }
            catch (VNAArgumentOutOfRangeException exSave)
            {
                throw exSave;
            }
        }        

        /// <summary>
        /// Copies a recalled calibrator refRf into the live rf in a fixed order. It checks the
        /// point count and port count, links refRf to rf, carries calculated matches across, clears
        /// rf and takes refRf's parameter groups, takes the coefficients if wanted, and finally
        /// rebuilds the cal setup and corrected status. includeCoeff decides whether the saved
        /// coefficients and existing-cal record are taken. Without them rf keeps its previous
        /// coefficients, unless a port mismatch forces the cal to be cleared.
        /// </summary>
        private static void DeserializeRFCalibrator(RFCalibrator rf, RFCalibrator refRf, bool includeCoeff, ISystemControl sysCtrl)
        {
            try
            {
                ISystemConfiguration tmpSysCon = sysCtrl.Configuration;
                // A recall whose coefficients have more points than the instrument allows stops
                // before rf is touched. For example, 20001 points against a MaxNumPointAvailable
                // of 16001 logs and throws RecalledDataOutsideRange. A recalled calibrator with no
                // coefficient collection skips this test.
                if ((refRf.CoefficientsCollection != null) && (refRf.CoefficientsCollection.NumPoints > tmpSysCon.MaxNumPointAvailable))
                {
                    MtELWrapper.WriteErrorToEventLog("NumPoints exceed max. allow when trying to recall calibration.");
                    throw new VNAArgumentOutOfRangeException(ExceptionEnum.RecalledDataOutsideRange, "NumPoints in cal exceed maximum allowed.", "Genrange");
                }
                bool restorePresetCal = false;
                // Uses the same port rule as DeserializeSystem: 4 with the external test set, 1
                // for HARMONIC, and 2 otherwise.
                int ports = 2; // 2 ports
                if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
                {
                    ports = 4;
                }
                else if (sysCtrl.ValleNor == ValleNor.HARMONIC)
                {
                    ports = 1;
                }
                // A port mismatch is accepted only while the system is in its preset state. In
                // that case the coefficients are dropped and the cal is cleared further down.
                // Otherwise the recall stops with RecalledDataOutsideRange before rf is changed.
                if (refRf.CommonRFAccess.AvailablePorts != ports)
                {
                    restorePresetCal = true;
                    MtELWrapper.WriteErrorToEventLog("AvailablePorts not equal to system available ports when trying to recall calibration.");
                    if (((SystemControl)sysCtrl).IsInPresetState == true)
                    {
                        // recalled is preset cal, current setting is different number of ports, no need to recall.
                        includeCoeff = false;
                    }
                    else
                    {
                        throw new VNAArgumentOutOfRangeException(ExceptionEnum.RecalledDataOutsideRange,
                             "Available ports in cal not equal to current available ports.", "Genrange");
                    }
                }
                
                // refRf is linked to rf before any parameter group moves across.
                refRf.AssignSerializationObject(rf);
                // Any failure in the LRX, parameter-group or model-specific copying below is
                // caught and ignored. rf may then end up with only some of refRf's groups, and the
                // coefficient step still runs.
                try
                {
                    //Phase 1 uses Intf calibration, Phase 1&2 on PNV uses Harmonic for LRX calibration
                    if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC || sysCtrl.ValleNor == ValleNor.NONLINEAR)
                    {
                        if (refRf.LRXParams != null)
                        {
                            // As we are maintaining calculated match at both rfcal level and sub-set level, we need 
                            // a bit of house keeping here, that is strange enough when it comes to calibrators(but 
                            // nonetheless we need to preserve this feature).
                            IDictionary<BandNum, AC_MiddleTierPublic.PostProcessing.Calibration.IALRMCalculatedMatch> calculatedMatches 
                                                             = rf.LRXParams.CalculatedMatches;

                            // The live rf's LRX-level calculated matches are handed to the
                            // recalled CALNUM0 subset so they survive the swap below. When rf has
                            // none, the recalled subset builds fresh ones. On QUAD the recalled
                            // RFCalLRX also takes the live set directly.
                            if (calculatedMatches == null || calculatedMatches.Count == 0)
                            {
                                ((LRXSubSet)refRf.LRXParams.LRXSubSetCollections[CalNum.CALNUM0]).CreateCalculatedMatches();
                            }
                            else
                            {
                                ((LRXSubSet)refRf.LRXParams.LRXSubSetCollections[CalNum.CALNUM0]).CreateCalculatedMatches(calculatedMatches);
                                if (sysCtrl.ValleNor == ValleNor.QUAD)
                                {
                                    ((RFCalLRX)refRf.LRXParams).CalculatedMatches = calculatedMatches;
                                }
                            }
                            
                            // NONLINEAR does the same for the CALNUM1 subset, reading the matches
                            // from the live CALNUM1 subset when it exists. The variable is reset
                            // to null first, so the CALNUM0 matches are never reused for CALNUM1.
                            if (sysCtrl.ValleNor == ValleNor.NONLINEAR)
                            {
                                calculatedMatches = null;
                                if (rf.LRXParams.LRXSubSetCollections[CalNum.CALNUM1] != null)
                                {
                                    calculatedMatches = rf.LRXParams.LRXSubSetCollections[CalNum.CALNUM1].CalculatedMatches;
                                }
                                if (calculatedMatches == null || calculatedMatches.Count == 0)
                                {
                                    ((LRXSubSet)refRf.LRXParams.LRXSubSetCollections[CalNum.CALNUM1]).CreateCalculatedMatches();
                                }
                                else
                                {
                                    ((LRXSubSet)refRf.LRXParams.LRXSubSetCollections[CalNum.CALNUM1]).CreateCalculatedMatches(calculatedMatches);
                                }
                            }

                        }
                    }

                    // rf is cleaned up before the groups shared by every model are assigned from
                    // refRf. FlexibleCal is among them on every model.
                    rf.CleanUpObjects();
                    rf.CommonRFAccess = refRf.CommonRFAccess;
                    rf.SolxParams = refRf.SolxParams;
                    rf.SSLTParams = refRf.SSLTParams;
                    rf.SSSTParams = refRf.SSSTParams;
                    rf.ACParams = refRf.ACParams;
                    rf.FlexibleCal = refRf.FlexibleCal; // the correction reads it (RFCalibrator.ApplyCalibration)
                    
                    //Phase 1 uses Intf calibration
                    if (sysCtrl.ValleNor == ValleNor.QUAD)
                    {
                        // On QUAD, LRX parameters and manual adapter removal are taken only when
                        // refRf has them. A saved setup without them leaves rf's own values after
                        // the clean-up. ValidateCalPort runs on the LRX collection that rf now
                        // holds.
                        if (refRf.LRXParams != null)
                        {
                            rf.LRXParams = refRf.LRXParams;
                            ((LRXSubSetCollection)rf.LRXParams.LRXSubSetCollections).ValidateCalPort();
                        }

                        if (refRf.ManualAdapterRemoval != null)
                        {
                            rf.ManualAdapterRemoval = refRf.ManualAdapterRemoval;
                        }
                    }
                    else if (sysCtrl.ValleNor == ValleNor.NONLINEAR || sysCtrl.ValleNor == ValleNor.HARMONIC)
                    {
                        // NONLINEAR and HARMONIC also take CalMerge, NtwkExtraction and
                        // FlexibleCal and check the flexible cal's allocated terms. HybridCal is
                        // cloned into rf's existing object rather than replaced.
                        rf.SSLTParams = refRf.SSLTParams;
                        rf.SSSTParams = refRf.SSSTParams;
                        
                        if (refRf.LRXParams != null)
                        {
                            rf.LRXParams = refRf.LRXParams;
                            ((LRXSubSetCollection)rf.LRXParams.LRXSubSetCollections).ValidateCalPort();
                        }

                        if (refRf.ManualAdapterRemoval != null)
                        {
                            rf.ManualAdapterRemoval = refRf.ManualAdapterRemoval;
                        }

                        rf.CalMerge = refRf.CalMerge;
                        rf.NtwkExtraction = refRf.NtwkExtraction;
                        rf.FlexibleCal = refRf.FlexibleCal;
                        ((FlexCal)rf.FlexibleCal).ValidateAllocatedTerms();
                        if (refRf.HybridCal != null)
                        {
                            ((HybridCal)rf.HybridCal).InitializeFromClone(refRf.HybridCal);
                        }
                    }
                }
                catch (Exception)
                {
                }

                // With includeCoeff, the cal-existence flag, sweep configuration, coefficient
                // collection and existing-cal record all come from refRf.
                if (includeCoeff == true)
                {
                    rf.CalExist = refRf.calExist;
                    rf.CalSweepConfiguration = refRf.CalSweepConfiguration;
                    rf.CoefficientsCollection = null;
                    rf.CoefficientsCollection = refRf.CoefficientsCollection;
                    rf.ExistingCal = null;
                    rf.ExistingCal = refRf.ExistingCal;
                }
                else if (restorePresetCal == true)
                {
                    // This is the preset-state port mismatch: includeCoeff was forced off above,
                    // so the cal flag, record and status are cleared.
                    rf.CalExist = false;
                    rf.ExistingCal = null;
                    rf.CalStatus = false;
                }                

                // AssignSerializationParam gets includeCoeff as it stands after any forcing above.
                // RecallCalSetup(true) runs only when rf ends up with a cal.
                rf.AssignSerializationParam(refRf, includeCoeff);
                if (rf.CalExist)
                {
                    rf.RecallCalSetup(true);
                }
                rf.SetCalCorrectedStatus();
            }
            catch (VNAArgumentOutOfRangeException exSave)
            {
                // Range errors are thrown again without a second log entry. Any other error is
                // logged once here and then thrown again.
                throw exSave;
            }
            catch (Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialization rf calibration.", exSave);
                throw exSave;
            }
        }        
        

        /// <summary>
        /// Recalls markers for every channel from files named "&lt;channel number&gt;Marker",
        /// pairing the n-th recalled channel with live channel CH1 plus n. Errors are logged and
        /// not thrown, so a marker failure never stops a recall, and the catch around this call in
        /// DeserializeAllChannelSetup never sees one.
        /// </summary>
        public static void DeserializeChannelMarkers(IChannelCollection channelColl, IChannelCollection refChannelCollection, ISystemControl sysCtrl)
        {
            try
            {
                ChannelEnum chanId = ChannelEnum.CH1;

                foreach (IChannel recalledChannel in refChannelCollection)
                {
                    IChannel targetChannel = channelColl[chanId];
                    string fileName = targetChannel.ChannelNumber.ToString() + "Marker";
                    BinarySerializer<ChanMarker> chSerializer = new BinarySerializer<ChanMarker>(fileName);
                    if (chSerializer.IsFileExist())
                    {
                        ChanMarker refChanMarker = chSerializer.FromStream();

                        targetChannel.CurrentApplication.Markers.DisplayMarkerAndReadout = refChanMarker.DisplayMarkerAndReadout;
                        
                        ITraceCollection tmpTrcCol = ((ApplicationBase)targetChannel.CurrentApplication).TraceCollection;
                        // j is the number of traces whose markers are restored. It is 16 for every
                        // model except INTF, where it is 4.
                        int j = 16;
                        if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.NONLINEAR)
                        {
                            j = 16;
                        }
                        else if (sysCtrl.ValleNor == ValleNor.HARMONIC)
                        {
                            j = 16;
                        }
                        else if (sysCtrl.ValleNor == ValleNor.INTF)
                        {
                            j = 4;
                        }
                        // The loop stops before j, so 16 covers Trc0 to Trc15 and 4 covers Trc0 to
                        // Trc3. MrkList and the live trace collection must both hold at least j
                        // entries.
                        for (TraceEnum i = TraceEnum.Trc0; (int)i < j; i++)
                        {
                            ((MarkerCollection)tmpTrcCol[(int)i].MarkerCollection).CloneCollection((MarkerCollection)refChanMarker.MrkList[i], (IIChanMarker)targetChannel.CurrentApplication.Markers, (IIParentTrace)tmpTrcCol[(int)i]);
                        }
                        // Coupling and the coupled search range are restored after all the marker
                        // collections have been cloned.
                        targetChannel.CurrentApplication.Markers.Couple = refChanMarker.Couple;
                        targetChannel.CurrentApplication.Markers.CoupleSearchRange = refChanMarker.CoupleSearchRange;
                    }
                    chanId++;
                }
            }
            catch(Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserializing markers.", exSave);
            }
        }
        
        /// <summary>
        /// Returns null when the configuration file does not exist. Otherwise it returns every
        /// saved channel, freshly read through a new SystemConfigurationManager. Read failures go
        /// to the caller.
        /// </summary>
        public static IChannelCollection GetRecallCollection()
        {
            SystemConfigurationManager sysConMgr = new SystemConfigurationManager();
            IChannelCollection refChannelCollection = null;
            try
            {
                if (false == sysConMgr.IsConfigurationFileExist())
                {
                    return null;
                }

                refChannelCollection = sysConMgr.RecallAllChannels();
            }
            catch (Exception exSave)
            {
                throw exSave;
            }

            return refChannelCollection;
        }
      
        /// <summary>
        /// Copies a recalled channel into a live one part by part, each part in its own try so one
        /// failure does not stop the rest. Order matters: channel, averaging, IF bandwidth, sweep
        /// time, impedance transformation and segmented sweeps come first. The application type is
        /// set either before the sweep type or after port power. Reference plane, linear power
        /// sweep, priorities, hold, gain ranging and embedding follow. Most failures are logged and
        /// the latest is thrown after all parts run. Gain ranging and embedding failures are thrown
        /// at once. Limits are recalled in finally whatever happens.
        /// </summary>
        public static void DeserializeChannel(IChannel refChannel, IChannel targetChannel)
        {
            ISystemControl sysCtrl = null;
            // exSave keeps only the latest recorded failure, and it is thrown once every part has
            // had its turn.
            Exception exSave = null;

            try
            {                
                // Recall Single Channel
                try
                {                    
                    // The system controller taken here supplies the model and the configuration
                    // used by the segmented sweep and application-type steps below.
                    sysCtrl = ((IIApplicationAccessPoint)((IApplication)targetChannel.TransmisionReflection).AppAccessPoint).SysControl;
                    ((Channel)targetChannel).InitializeFromClone(refChannel);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization of targetChannel.", e);
                    exSave = e;
                }

                try
                {
                    ((SParameterProcessing)((IApplication)targetChannel.TransmisionReflection).Averaging).InitializeFromClone(((IApplication)refChannel.TransmisionReflection).Averaging);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization of averaging.", e);
                    exSave = e;
                }
                ((IApplication)targetChannel.TransmisionReflection).IFBW = ((IApplication)refChannel.TransmisionReflection).IFBW;
                ((IApplication)targetChannel.TransmisionReflection).IFBWVal = ((IApplication)refChannel.TransmisionReflection).IFBWVal;

                try
                {
                    ((SweepTime)targetChannel.SweepTime).InitializeFromClone(((IApplication)refChannel.TransmisionReflection).SweepTime);
                }
                catch (Exception exSave1)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization of sweep time item.", exSave1);
                    exSave = exSave1;
                }

                try
                {
                    // The impedance transformation is cloned only when the recalled channel has
                    // one. Otherwise the live channel keeps its own.
                    if (refChannel.TransmisionReflection.ImpedanceTransformation != null)
                    {
                        ((PostProcessing.ImpedanceTransformation)targetChannel.TransmisionReflection.ImpedanceTransformation).InitializeFromClone(refChannel.TransmisionReflection.ImpedanceTransformation);
                    }
                }
                catch (Exception exSave1)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization impedance transformation.", exSave1);
                    exSave = exSave1;
                }

                try
                {
                    // Sweep Segment Handling ----------------------------------------------------------

                    // Stage 0
                    // First, make sure that frequencybase/index based display mode selection is taken form
                    // the cloned object.
                    ILinearSegmentedSweep tgtLinSegSweep = targetChannel.TransmisionReflection.LinearSegmentedSweep;
                    // The display selections are copied before the segment lists are cloned, as
                    // the comment above requires.
                    targetChannel.TransmisionReflection.LinearSegmentedSweep.DisplayIFBWSelection = refChannel.TransmisionReflection.LinearSegmentedSweep.DisplayIFBWSelection;
                    targetChannel.TransmisionReflection.LinearSegmentedSweep.DisplayPowerSelection = refChannel.TransmisionReflection.LinearSegmentedSweep.DisplayPowerSelection;
                    targetChannel.TransmisionReflection.LinearSegmentedSweep.DisplayAveragingSelection = refChannel.TransmisionReflection.LinearSegmentedSweep.DisplayAveragingSelection;

                    // Stage 1: Transfer Information from reference channel to target channel.
                    IFreqBasedSegmentedSweep srcFBSws = refChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased;
                    IFreqBasedSegmentedSweep tgtFBSws = tgtLinSegSweep.FreqBased;
                    // CloneSegmentList fills totalNumPoints through the ref argument, and that
                    // value becomes the target's TotalNumPoints. It starts at 0 so the count
                    // covers only this list.
                    int totalNumPoints = 0;
                    HelperFunctions.CloneSegmentList(((ISegmentedSweep)srcFBSws).Segments, ((ISegmentedSweep)tgtFBSws).Segments, SegSweepType.FreqBased, ref totalNumPoints , (SegmentedSweepBase)tgtFBSws, sysCtrl.ValleNor , (IIApplicationAccessPoint)((IApplication)targetChannel.TransmisionReflection).AppAccessPoint);

                    ((FrequencyBaseSegmentedSweep)tgtFBSws).TotalNumPoints = totalNumPoints;
                    ((FrequencyBaseSegmentedSweep)tgtFBSws).TotalDisplayPoints = ((ISegmentedSweep)srcFBSws).TotalDisplayPoints;
                    ((FrequencyBaseSegmentedSweep)tgtFBSws).IsFrequencyBasedDisplayMode = srcFBSws.IsFrequencyBasedDisplayMode;
                    // Here we diable segment list bootup, since 1) pristine object has never done segmented sweep to generate freq index list.
                    // 2) Instead of generating list on FP, we propagate it down from MT to FP so both of them has a consistent view on the freq index list.
                    // Indeed, the performance hit on MT/FP is insignificant at this point, since at this stage, both MT/FP has the exact/same segment freq list.
                    ((FrequencyBaseSegmentedSweep)tgtFBSws).NeedToGenerateFreqList = true;


                    ((LinearSegSweep)tgtLinSegSweep).SetListOnBootup(SegSweepType.FreqBased, ((FrequencyBaseSegmentedSweep)srcFBSws).FreqIndex, ((FrequencyBaseSegmentedSweep)srcFBSws).FullFreqIndex, ((FrequencyBaseSegmentedSweep)srcFBSws).FreqList);
                    ((LinearSegSweep)tgtLinSegSweep).GenerateSegFreqList(SegSweepType.FreqBased);

                    // Adjust Start/Stop Freq
                    ((FrequencyBaseSegmentedSweep)tgtFBSws).StopFreq = srcFBSws.StopFreq;
                    ((FrequencyBaseSegmentedSweep)tgtFBSws).StartFreq = srcFBSws.StartFreq;
										// Enforce Harmonic Mode
										((FrequencyBaseSegmentedSweep)tgtFBSws).SetHarmonicSweep();

                    // The index-based list follows the same steps as the frequency-based one,
                    // except that it uses no SetListOnBootup and no harmonic mode, and it sets
                    // stop and start index instead of frequencies.
                    IIndexBasedSegmentedSweep srcIBSws = refChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased;
                    IIndexBasedSegmentedSweep tgtIBSws = tgtLinSegSweep.IndexBased;
                    // The same counter is reused, so it goes back to 0 before the index-based
                    // segments are counted.
                    totalNumPoints = 0;
                    HelperFunctions.CloneSegmentList(((ISegmentedSweep)srcIBSws).Segments, ((ISegmentedSweep)tgtIBSws).Segments, SegSweepType.IndexBased, ref totalNumPoints, (SegmentedSweepBase)tgtIBSws, sysCtrl.ValleNor , (IIApplicationAccessPoint)((IApplication)targetChannel.TransmisionReflection).AppAccessPoint);
                    ((IndexBaseSegmentedSweep)tgtIBSws).TotalNumPoints = totalNumPoints;
                    ((IndexBaseSegmentedSweep)tgtIBSws).TotalDisplayPoints = ((ISegmentedSweep)srcIBSws).TotalDisplayPoints;
                    ((IndexBaseSegmentedSweep)tgtIBSws).NeedToGenerateFreqList = true;
                    ((LinearSegSweep)tgtLinSegSweep).GenerateSegFreqList(SegSweepType.IndexBased);
                    ((IndexBaseSegmentedSweep)tgtIBSws).StopIndex = srcIBSws.StopIndex;
                    ((IndexBaseSegmentedSweep)tgtIBSws).StartIndex = srcIBSws.StartIndex;

                    // End Segmented Sweep. ---------------------------------------------------------------------------------
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization segmented sweep.", e);
                    exSave = e;
                }
                // The order of setting sweep type/ frequency parameter is different. For UDFCal, we need to set aggtype first, whereas
                // we need to set frequency first for freqsweep.
                if (needSetApplicationBeforeSweepType(((IApplication)refChannel.TransmisionReflection).SweepType, refChannel.CurrentApplication.AppConfigType))
                {
                    // Only one of the two setApplicationType calls runs. It runs here when
                    // needSetApplicationBeforeSweepType picks the pair, and otherwise after port
                    // power further down.
                    setApplicationType(refChannel, targetChannel, ref exSave, sysCtrl.Configuration);
                }

                try
                {
                     // Sweep Type AppConfigType need to be the first thing to be set as other prop gets should be able to get
                     // the right data before app type is changed.
                     ((IApplication)targetChannel.TransmisionReflection).SweepType = ((IApplication)refChannel.TransmisionReflection).SweepType;
                     targetChannel.CurrentApplication.SubChannelLayout = refChannel.CurrentApplication.SubChannelLayout;
                }
                catch (VNAArgumentException e)
                {
                    // A VNAArgumentException here is logged but not recorded, so on its own it
                    // never makes DeserializeChannel throw. The display-trace, trace and power
                    // parts below split their errors the same way.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting sweep type of deserializeChannel.", e);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization.", e);
                    exSave = e;
                }
                try
                {
                    targetChannel.CurrentApplication.NumberOfDisplayTrace = refChannel.CurrentApplication.NumberOfDisplayTrace;
                }
                catch (VNAArgumentException e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting number of display traces of deserializeChannel.", e);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization .", e);
                    exSave = e;
                }


                // recall trace related items
                try
                {
                    // The active trace number is set before the traces are cloned. The n-th source
                    // trace is cloned into target trace Trc0 plus n, so the target must have at
                    // least as many traces as the source.
                    ITraceCollection srcTrcCol = refChannel.CurrentApplication.TraceCollection;
                    TraceEnum i = TraceEnum.Trc0;
                    ITraceCollection tgtTrcCol = targetChannel.CurrentApplication.TraceCollection;
                    tgtTrcCol.ActiveTraceNum = srcTrcCol.ActiveTraceNum;
                    foreach (ITrace tmpTrc in srcTrcCol)
                    {
                        ITrace trace = tgtTrcCol[i];
                        ((Trace)trace).InitializeFromClone(tmpTrc);
                        i++;
                    }
                }
                catch (VNAArgumentException e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting trace related items of deserializeChannel.", e);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization .", e);
                    exSave = e;
                }               

                // recall power and frequency related items.
                try
                {
                    // Port power is cloned before the later setApplicationType call, as the
                    // comment below requires.
                    IPortPowerCollection srcPwrCol = refChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection;
                    IPortPowerCollection tgtPwrCol = targetChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection;
                    ((PortPowerCollection)tgtPwrCol).InitializeFromClone(srcPwrCol);
                }
                catch (VNAArgumentException e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting power related items of deserializeChannel.", e);
                }
                catch (Exception exSave1)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization .", exSave1);
                    exSave = exSave1;                      
                }
                // End Power ----------------------------------------------------------------------

                // Aggtype has to be before the cw/frequency params, otherwise upon setting aggtype, it will inherit the parameters
                // as a pristine object. Additionally, power has to be set before aggtype as UDF has coupled power, setting udf will reset power.
                // End Frequency and Power --------------------------------------------------------

                // Deal with the caluation model
                if (!needSetApplicationBeforeSweepType(((IApplication)refChannel.TransmisionReflection).SweepType, refChannel.CurrentApplication.AppConfigType))
                {
                    // This is the second setApplicationType call site. It is used for every sweep
                    // and app type pair that was not handled before the sweep type.
                    setApplicationType(refChannel, targetChannel, ref exSave, sysCtrl.Configuration);
                }

                // reference plane -----------
                try
                {
                    // The target reference plane is initialised from the recalled one.
                    PostProcessing.ReferencePlane refRefPln = (PostProcessing.ReferencePlane)refChannel.CurrentApplication.ReferencePlane;
                    PostProcessing.ReferencePlane targetRefPln = (PostProcessing.ReferencePlane)targetChannel.CurrentApplication.ReferencePlane;
                    targetRefPln.Initialize(refRefPln);
                }
                catch (Exception exSave1)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization reference plane.", exSave1);
                    exSave = exSave1;
                }
                //End ReferencePlane.Initialize

                try
                {
                    // Previous FP LinearPowerSweep, NumPoints,PowerCalRange, IsAutoCalEnabled
                    // port 1 & 2, SweepTimeLimit, CouplePortPower, KeepLastPointFixed, POI
                    // Frequency, Number of sweep pts, Start and stop freq, IsAutoCalEnable ...
                    // Need to be initialized with a flow as below.
                    // Serialization Stage
                    //     1. Cross web("SerilaizationParams"), the necesary info to Serialization partner for seriliazation.
                    //     2. Sync up with shared local memory("SerilaizationParams")
                    // Deserialization Stage
                    //     3. Cross web the necessary info("SerilaizationParams") To deserialization Partner
                    //     4. Update all the other props.                    
                    // End Serialization Stage
                    // Hence channel linear power sweep object needs to be aware of this dependecy.
                    // i.e. it has to know that it is running inside of Channle/TransReflection
                    // context,aware of serialization and "SerilaizationParams" and be able to
                    // InitializeFromClone(). IntializeFromClone alone already achieves
                    // all of the aboving.
                    ((LinearPowerSweep)targetChannel.TransmisionReflection.LinearPowerSweep).InitializeFromClone(refChannel.TransmisionReflection.LinearPowerSweep);
                }
                catch (Exception e)
                {
                    // A linear power sweep failure is logged but not recorded, so it never makes
                    // this method throw.
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization linear power sweep related items.", e);
                }
                //End PowerSweep.Initialize

                try
                {
                    ((IApplication)targetChannel.TransmisionReflection).PostProcessingPriority = ((IApplication)refChannel.TransmisionReflection).PostProcessingPriority;
                    ((IApplication)targetChannel.TransmisionReflection).GroupDelayPriority = ((IApplication)refChannel.TransmisionReflection).GroupDelayPriority;
                }
                catch (Exception e)
                {
                    // This was put in after Solaris3.2 because these two variables are not serialized in the release. 
                    // In this case, we need this try-catch statement to prevent PostprocessingPriority and GrouopDelayPriority from being 
                    // initialized.
                    MtELWrapper.WriteErrorToEventLog("Error in setting postprocessing order.", e);
                }

                // Hold settings are cloned, and a failure is recorded in exSave.
                try
                {
                    ((Sweep.Hold)targetChannel.Hold).InitializeFromClone(refChannel.Hold);
                }
                catch (Exception exSave1)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization hold.", exSave1);
                    exSave = exSave1;
                }

                try
                {
                    ((GainRanging)targetChannel.CurrentApplication.GainRanging).InitializeFromClone(refChannel.CurrentApplication.GainRanging);
                }
                catch (Exception exSave1)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in Deserialize GainRanging", exSave1);
                    // A gain ranging failure is thrown at once. Embedding and the final exSave
                    // check are skipped, the outer catch logs the channel number, and finally
                    // still recalls limits.
                    throw exSave1;
                }
                try
                {
                    // Embedding is cloned only when the live channel has an embedding object. A
                    // failure is thrown at once, like gain ranging.
                    if (targetChannel.TransmisionReflection.EmbeddingDeembedding != null)
                    {
                        ((EmbeddingDeembedding)targetChannel.TransmisionReflection.EmbeddingDeembedding).InitializeFromClone(refChannel.TransmisionReflection.EmbeddingDeembedding);
                    }
                }
                catch (Exception exSave1)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in Deserialize EmbeddingDeembedding", exSave1);
                    throw exSave1;
                }
                // Only the last recorded failure is thrown. Earlier ones are visible only in the
                // event log.
                if (exSave != null)
                {
                    throw exSave;
                }
            }
            catch (Exception e)
            {
                // Every failure that leaves the body is logged once more, with the channel number,
                // before it is thrown again.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization channel: " + targetChannel.ChannelNumber.ToString() + " ", e);
                throw e;
            }
            finally
            {
                // Runs after a failure too. An exception thrown from the limit recall would
                // replace the one already on its way out.
                DeSerializeSingleChannelLimit(targetChannel);
            }
        }


        /// <summary>
        /// Sets up, before AppConfigType changes, the parts that must already be in place: the
        /// multiple-source control (with the ReceiverOffset_007 option), the QUAD internal source
        /// configuration and the UDF test set. It then sets AppConfigType with Serializing raised,
        /// and finally the frequency range. Each failure is logged and written into the caller's
        /// exSave, and the later parts still run.
        /// </summary>
        private static void setApplicationType(IChannel refChannel, IChannel targetChannel, ref Exception exSave, ISystemConfiguration sysConfig)
        {
            ISystemControl sysCtrl = null;
            try
            {
                sysCtrl = ((IIApplicationAccessPoint)((IApplication)targetChannel.TransmisionReflection).AppAccessPoint).SysControl;
                // Multiple SRC
                if (sysConfig.OptionsAvailable.ReceiverOffset_007)
                {
                    MultipleSourceControl srcMultipleSource = (MultipleSourceControl)refChannel.CurrentApplication.MultipleSource;
                    MultipleSourceControl tgtMultipleSource = (MultipleSourceControl)targetChannel.CurrentApplication.MultipleSource;
                    // The multiple-source settings are cloned only when both channels have a
                    // multiple-source object.
                    if (srcMultipleSource != null && tgtMultipleSource != null)
                    {
                        tgtMultipleSource.InitializeFromClone(srcMultipleSource);
                    }
                    //need Instrantiate from Clone for multiple src control object.
                    if ((sysCtrl.ValleNor == ValleNor.QUAD))
                    {
                        InternalSrcChanConfigCollection srcInternalChanConfig = (InternalSrcChanConfigCollection)refChannel.InternalSrcControl;
                        InternalSrcChanConfigCollection tgtInternalChanConfig = (InternalSrcChanConfigCollection)targetChannel.InternalSrcControl;
                        // The QUAD internal source configuration is cloned only when both channels
                        // have one.
                        if (srcInternalChanConfig != null && tgtInternalChanConfig != null)
                        {
                            tgtInternalChanConfig.InitializeFromClone(srcInternalChanConfig);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserializing multiple src.", e);
                exSave = e;
            }

            //Need to set test set mode before app type.
            try
            {
                // The test set is cloned only for a recalled UDF application with the option
                // present, before the application type is assigned.
                if ((sysConfig.OptionsAvailable.ReceiverOffset_007) && (refChannel.CurrentApplication.AppConfigType == AppConfigType.UDF))
                {
                    TestSetControl srcTestSet = (TestSetControl)refChannel.CurrentApplication.TestSet;
                    TestSetControl tgtTestSet = (TestSetControl)targetChannel.CurrentApplication.TestSet;
                    tgtTestSet.InitializeFromClone(srcTestSet);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserializing test set.", e);
                exSave = e;
            }

            //Set AppConfigType            
            try
            {
                // Serializing is raised only around the AppConfigType assignment.
                targetChannel.CurrentApplication.Serializing = true;
                targetChannel.CurrentApplication.AppConfigType = refChannel.CurrentApplication.AppConfigType;
                targetChannel.CurrentApplication.Serializing = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in setting appconfig type", e);
                exSave = e;
            }

            // AssignFrequencyRange returns exSave unchanged unless its own step fails, in which
            // case it returns that failure.
            exSave = AssignFrequencyRange(sysCtrl, refChannel, targetChannel, exSave);
        }
        
        /// Description: Need to set application type before sweep type.
        private static bool needSetApplicationBeforeSweepType(SweepTypeEnum sweepType, AppConfigType appType)
        {
            // For these Application types, SweepType
            // should be set after they are set since they would
            // inherit frequency range from FS if otherwise.
            if ((sweepType == SweepTypeEnum.COMPINT)
                && (appType == AppConfigType.PwrSens))
            {
                return true;
            }
            else if ((sweepType == SweepTypeEnum.HARM)
                && (appType == AppConfigType.PwrSens))
            {
		        return true;
            }
            // Every other pair returns false, including PwrSens with any other sweep type. The
            // application type is then set after the sweep type and port power.
            return false;
        }

        /// <summary>
        /// Copies the start and stop frequency, point count, CW state, CW frequency and CW point
        /// count from the recalled channel. Start and stop are clamped into the target's allowed
        /// range, and when clamping would cross them, at least minGap is kept between them. A
        /// failure is logged and returned as the new exSave.
        /// </summary>
        private static Exception AssignFrequencyRange(ISystemControl sysCtrl, IChannel refChannel,
                                                              IChannel targetChannel, Exception exSave)
        {
            try
            {
                // The gap is 1 for the NONLINEAR and HARMONIC models and 10 for all others.
                double minGap = (sysCtrl.ValleNor == ValleNor.NONLINEAR 
                                 || sysCtrl.ValleNor == ValleNor.HARMONIC) ? 1 : 10;
                double startFreq = ((IApplication)refChannel.TransmisionReflection).LinearFrequencySweep.Frequency.StartFreq;
                double stopFreq  = ((IApplication)refChannel.TransmisionReflection).LinearFrequencySweep.Frequency.StopFreq;
                // For example, with an allowed range of 300000 to 20000000000 and a recalled start
                // of 100000 and stop of 200000, start rises to 300000. Stop is now below it, so it
                // becomes 300010, and the max test then leaves it alone.
                if (startFreq < targetChannel.MinFreqAllow)
                {
                    startFreq = targetChannel.MinFreqAllow;
                    if (stopFreq < startFreq)
                    {
                        stopFreq = startFreq + minGap;
                    }
                }
                // For example, a recalled range of 25000000000 to 30000000000 with a max of
                // 20000000000 leaves start alone at the min test. Stop drops to 20000000000, and
                // start, now above it, becomes 19999999990.
                if (stopFreq > targetChannel.MaxFreqAllow)
                {
                    stopFreq = targetChannel.MaxFreqAllow;
                    if (startFreq > stopFreq)
                    {
                        startFreq = stopFreq - minGap;
                    }
                }
                ((IApplication)targetChannel.TransmisionReflection).LinearFrequencySweep.Frequency.ConfigureStartStopFreq(startFreq, stopFreq);
                ((IApplication)targetChannel.TransmisionReflection).LinearFrequencySweep.Frequency.NumPoints = ((IApplication)refChannel.TransmisionReflection).LinearFrequencySweep.Frequency.NumPoints;
                ((IApplication)targetChannel.TransmisionReflection).LinearFrequencySweep.CwMode.IsCwOn = ((IApplication)refChannel.TransmisionReflection).LinearFrequencySweep.CwMode.IsCwOn;
                // Only set freq within limits
                double CWFreq = ((IApplication)refChannel.TransmisionReflection).LinearFrequencySweep.CwMode.CwFrequency;
                // The CW frequency is copied only when it lies strictly between the limits. A
                // value equal to either limit leaves the target's own CW frequency, and a setter
                // failure is ignored.
                if (CWFreq < targetChannel.MaxFreqAllow && CWFreq > targetChannel.MinFreqAllow)
                {
                    try
                    {
                        ((IApplication)targetChannel.TransmisionReflection).LinearFrequencySweep.CwMode.CwFrequency = ((IApplication)refChannel.TransmisionReflection).LinearFrequencySweep.CwMode.CwFrequency;
                    }
                    catch (Exception)
                    {
                    }
                }
                ((IApplication)targetChannel.TransmisionReflection).LinearFrequencySweep.CwMode.NumPoints = ((IApplication)refChannel.TransmisionReflection).LinearFrequencySweep.CwMode.NumPoints;
            }
            catch (Exception exSave1)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserializing frequency related items.", exSave1);
                exSave = exSave1;                
            }

            return exSave;
        }

        /// <summary>
        /// Recalls one channel's front-panel settings from a zipped setup without the calibration
        /// coefficients, by passing includeCoeff false.
        /// </summary>
        public static void DeserializeSingleChannelFrontPanelSetup(string workingPath, string entireFilePath, IChannel channel, ISystemControl sysCtrl)
        {
            try
            {
                DeserializeSingleChannel(workingPath, entireFilePath, channel, false, sysCtrl);
            }
            catch (VNASystemException exSave)
            {
                throw exSave;
            }
        }

        /// <summary>
        /// Recalls one channel's front-panel settings together with its calibration coefficients,
        /// by passing includeCoeff true.
        /// </summary>
        public static void DeserializeSingleChannelFrontPanelAndCalSetup(string workingPath, string entireFilePath, IChannel channel, ISystemControl sysCtrl)
        {
            try
            {
                DeserializeSingleChannel(workingPath, entireFilePath, channel, true, sysCtrl);
            }
            catch (VNASystemException exSave)
            {
                throw exSave;
            }
        }

        /// <summary>
        /// Deletes every file directly in workingPath whose full path, once upper-cased, contains
        /// "CH1_PORT". Subfolders are not searched.
        /// </summary>
        public static void DeletePowerCalFilesFromSerializationFolder(string workingPath)
        {
            string[] strFileNames = Directory.GetFiles(workingPath);
            foreach (string strFil in strFileNames)
            {
                if (strFil.ToUpper().Contains("CH1_PORT") == true)
                {
                    File.Delete(strFil);
                }
            }
        }

        /// <summary>
        /// Reads the channel saved at path through a serializer named after chanNum and hands it
        /// back through ch. It throws IncompatibleVersion when the saved model is neither UNIVERSAL
        /// nor the live model. It returns true only when the saved VersionNum passes the string
        /// IsValidVersion against "V1.1.05.0002" and "1.0.0f0". A false result lets the caller
        /// raise its own error.
        /// </summary>
        private static bool ValidateChannelVersion(ChannelEnum chanNum, string path,
                                                     string currentVersion, ref bool incompatiableMode, out Channel ch,
                                                     ISystemControl sysCtrl)
        {
            bool result = false;
            BinarySerializer<Channel> channelSer
                         = new BinarySerializer<Channel>(chanNum.ToString());
            ch = channelSer.FromStream(path);
            if ((ch.ValleNor != ValleNor.UNIVERSAL) && (ch.ValleNor != sysCtrl.ValleNor))
            {
                result = false;
                throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                    "Version recalled is not compatible.  Attempting to load setup from a different instrument type.", "Incompatible version.");
            }

            if (true == SerializerDeserializerFilesHandler.IsValidVersion(ch.VersionNum,
                                                                          "V1.1.05.0002",
                                                                          "1.0.0f0"))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Works like ValidateChannelVersion but turns all three versions into numbers with
        /// ConvertVersionNum and uses the numeric window check. It requires the saved
        /// InstrumentType to be NA and throws IncompatibleVersion otherwise.
        /// </summary>
        private static bool ValidateChannelVersionOld(ChannelEnum chanNum, string path, 
                                                    string currentVersion,ref bool incompatibleMode, out Channel ch)
        {
            bool result = false;

            bool isSubstringValid = false;

            BinarySerializer<Channel> channelSer
                         = new BinarySerializer<Channel>(chanNum.ToString());
            ch = channelSer.FromStream(path);

            long recalled = HelperFunctions.ConvertVersionNum(ch.VersionNum, ref isSubstringValid);
            long current  = HelperFunctions.ConvertVersionNum("V1.1.05.0002", ref isSubstringValid);
            long last     = HelperFunctions.ConvertVersionNum("1.0.0f0", ref isSubstringValid);

            if (ch.InstrumentType != InstrumentType.NA)
            {
                result = false;
                throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                    "Version recalled is not compatible.  Attempting to load setup from a different instrument type.", "Incompatible version.");
            }

            if (true == SerializerDeserializerFilesHandler.IsValidVersion(recalled, current, last))
            {
                result = true;
            }

            return result;
        }
        

        /// <summary>
        /// Recalls one channel from a zipped setup. The archive is unpacked into
        /// IntMTConstants.TempZipFiles and the channel file there is validated; only then are the
        /// "Ch"-named temporary files copied over this channel's files in workingPath, so a refused
        /// setup leaves the working files as they were. After that, system control (QUAD and
        /// HARMONIC only), RF calibrator, channel, receiver cal and markers are recalled in that
        /// order. The finally block rebinds trace limits and empties the temporary folder except
        /// for "DetachedView" files.
        /// </summary>
        private static void DeserializeSingleChannel(string workingPath, string entireFilePath, IChannel channel, bool includeCoeff, ISystemControl sysCtrl)
        {
            string tmpDir = IntMTConstants.TempZipFiles;
            Channel ch = null;

            try
            {
                // Try to unzip
                if (true == File.Exists(entireFilePath))
                {
                    // The temporary folder is emptied first so that files left from an earlier
                    // archive cannot be copied along with this one.
                    DeleteAllFilesInDirectory(tmpDir);
                    ZipWrap.UnzipFiles(entireFilePath, tmpDir);

                    List<string> tmpList = new List<string>();
                    List<string> orgList = new List<string>();

                    string channelNum = channel.ChannelNumber.ToString();
                    // orgList and tmpList are parallel lists: entry n of tmpList is copied to
                    // entry n of orgList. They must be filled in the same order and under the same
                    // conditions, for example "Ch.xml" to "<channel number>.xml" and
                    // "ChMarker.xml" to "<channel number>Marker.xml".
                    orgList.Add(workingPath + channelNum + ".xml");
                    orgList.Add(workingPath + channelNum + "Marker.xml");
                    // Channel rec cal files will be serialized for NIVNA Model "Quad"
                    if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC || sysCtrl.ValleNor == ValleNor.NONLINEAR)
                    {
                        orgList.Add(workingPath + channelNum + "RCVRCal.xml");
                    }
                    orgList.Add(workingPath + channelNum + "RFCalibrator.xml");
                    orgList.Add(workingPath + channelNum + "Limit.xml");

                    tmpList.Add(tmpDir + "\\Ch.xml");
                    tmpList.Add(tmpDir + "\\ChMarker.xml");
                    // Channel rec cal files will be serialized for NIVNA Model "Quad"
                    if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC || sysCtrl.ValleNor == ValleNor.NONLINEAR)
                    {
                        tmpList.Add(tmpDir + "\\ChRCVRCal.xml");
                    }
                    tmpList.Add(tmpDir + "\\ChRFCalibrator.xml");
                    tmpList.Add(tmpDir + "\\ChLimit.xml");

                    // This is this channel's QData file in the working folder. It is either
                    // overwritten from the archive or deleted after recall.
                    string tmpQDataFile = workingPath + channelNum + "QData.xml";

                    SystemPath sysPath = (SystemPath)sysCtrl.SystemPath;
                    string powerCalPath = sysPath.DependenciesFolderPath + "\\LinearPowerCal";
                    string flatCalPath  = sysPath.DependenciesFolderPath + "\\FlatPowerCal";
                    /// Reset the send cal flags on system, when they are trying to recall from another instrument
                    bool needToResetFlatCal = false;
                    bool needToResetLinCal = false;
                    IFlatTestPortCalControl flatTestPortCalCtrl = sysCtrl.Diagnostics.HardwareCal.FlatTestPortCalCtrl;
                    ILinearPowerCalControl linearPowerCalCtrl = sysCtrl.Diagnostics.HardwareCal.LinearPowerCalCtrl;

                    bool isQdataExisted = false;
                    // Channel deserialization for Quad has to checked for QData.xml file.
                    if ((sysCtrl.ValleNor == ValleNor.QUAD) || (sysCtrl.ValleNor == ValleNor.HARMONIC))
                    {
                        // The QData pair is added only when the archive holds it, and at the end
                        // of both lists, so the pairing stays intact.
                        if (true == File.Exists(tmpDir + "\\ChQData.xml"))
                        {
                            // Channel spacific files.
                            orgList.Add(tmpQDataFile);
                            tmpList.Add(tmpDir + "\\ChQData.xml");
                            isQdataExisted = true;
                        }
                    }

                    string QFilePath = tmpDir + "\\Ch.xml";
                    // Verify it before we real serailzie every file.
                    bool incompatibleMode = false;
                    try
                    {
                        // Validation reads the unpacked Ch.xml and hands back the recalled channel
                        // as ch. A model mismatch throws inside. A false result leads to the
                        // "newer than supported" IncompatibleVersion error below.
                        if (true == ValidateChannelVersion(channel.ChannelNumber, QFilePath,
                                                           "V1.1.05.0002",
                                                           ref incompatibleMode, out ch,sysCtrl))
                        {
                            if (incompatibleMode)
                            {
                                throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                                                    "Version recalled is not compatible,version recalled has different Max. Num of Points Allowed than that supported by this version.", "Incompatible version.");
                            }
                            // CopyFile overwrites the working files. A temporary file that is
                            // missing is logged and skipped, not thrown.
                            for (int i = 0; i < tmpList.Count; i++)
                            {
                                //higher performance with directl utilizing file system APi.
                                CopyFile(tmpList[i], orgList[i]);                                
                            }

                            if ((sysCtrl.ValleNor == ValleNor.QUAD) 
                                || (sysCtrl.ValleNor == ValleNor.NONLINEAR) 
                                || (sysCtrl.ValleNor == ValleNor.HARMONIC))
                            {
                                // When the archive held no QData, any older QData for this channel
                                // is deleted from the working folder so it is not left beside the
                                // newly copied channel files.
                                if(isQdataExisted == false)
                                {
                                    // after recalled, if no Qdatafile available, rm the original
                                    // one if any. This should only happen for Pre-Solaris4.0 setup
                                    if(File.Exists(tmpQDataFile) == true)
                                    {File.Delete(tmpQDataFile);}
                                }
                            }
                            if(sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC)
                            {
                                if (includeCoeff)
                                {
                                    if (needToResetFlatCal)
                                    {
                                        MakeSurePathExists(sysPath.DependenciesFolderPath);
                                        MakeSurePathExists(flatCalPath);
                                        ((TransmisionReflection)channel.CurrentApplication).AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendAllFlatnessCalCoefficient);                                    
                                    }

                                    if (needToResetLinCal)
                                    {
                                        MakeSurePathExists(sysPath.DependenciesFolderPath);
                                        MakeSurePathExists(powerCalPath);
                                        ((TransmisionReflection)channel.CurrentApplication).AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendAllLinearCalCoefficient);
                                    }
                                    ((SystemControl)sysCtrl).ResetPowerCal(channel.ChannelNumber);
                                    // Ports 0 and 1 are handled for this channel. Their
                                    // IsAlreadySent flags are cleared, and the files "<channel
                                    // number>_<port>FlatnessCal.xml" and "<channel
                                    // number>_<port>LinearCal.xml" are copied from workingPath
                                    // into the dependency folders when present. Each port copied
                                    // is marked as having that cal.
                                    for (int portIndex = 0; portIndex < 2; portIndex++)
                                    {
                                        ((FlatTestPortCalControl)flatTestPortCalCtrl).IsAlreadySent[(int)channel.ChannelNumber, portIndex] = false;
                                        ((LinearPowerCalControl)linearPowerCalCtrl).IsAlreadySent[(int)channel.ChannelNumber, portIndex] = false;
                                        string fileNamePFTCal = "_" + Convert.ToString((PortNumberEnum)portIndex) + "FlatnessCal.xml";
                                        string targetFileNamePFTCal = channelNum + fileNamePFTCal;
                                        if (System.IO.File.Exists(workingPath + targetFileNamePFTCal))  //bug-hack: for quad, specified channel file can not be opened if IxmTestPort&Ch1TestPort files aren't same time.
                                        {
                                            CopyFile(workingPath + targetFileNamePFTCal, flatCalPath + "\\" + targetFileNamePFTCal);
                                            ((PortPower)channel.CurrentApplication.AppAccessPoint.LinearFrequencySweep.PortPowerCollection[(PortNumberEnum)portIndex]).SetFlatnessCalExistFlag(true);
                                        }

                                        string fileNamePLCal = "_" + Convert.ToString((PortNumberEnum)portIndex) + "LinearCal.xml";
                                        string targetFileNamePLCal = channelNum + fileNamePLCal;
                                        if (System.IO.File.Exists(workingPath + targetFileNamePLCal))  //bug-hack: for quad, specified channel file can not be opened if IxmTestPort&Ch1TestPort files aren't same time.
                                        {
                                            CopyFile(workingPath + targetFileNamePLCal, powerCalPath + "\\" + targetFileNamePLCal);
                                            ((PowerSweepPortPower)channel.CurrentApplication.AppAccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection[(PortNumberEnum)portIndex]).SetLinearCalExistFlag(true);
                                        }
                                    }

                                    // On QUAD the DSP configuration variables are updated once,
                                    // after both ports have been handled.
                                    if (sysCtrl.ValleNor == ValleNor.QUAD)
                                    {
                                        ((SystemControl)sysCtrl).UpdateDspConfigVariables();
                                    }
                                }
                            }      
                        }
                        else
                        {
                            throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                                 "Version recalled is not compatible,version recalled is newer than that supported by this version.", "Incompatible version.");
                        }
                    }
                    catch (VNASystemException exSave)
                    {
                        throw exSave;
                    }
                    catch (Exception exSave)
                    {
                        throw exSave;
                    }
                }
                else
                {
                    // A missing archive ends the recall with InvalidFilePath before anything has
                    // been changed.
                    throw new VNASystemException(ExceptionEnum.InvalidFilePath, "File not valid or not exist.", "Invalid File Path.");
                }


                /// for NIVNA Model "Quad", the elements of SystemControl need to be recalled besided of Channel's.
                if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC || sysCtrl.ValleNor == ValleNor.NONLINEAR)
                {
                    if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC)
                    {
                        try
                        {
                            // The system control comes from ch, the channel read during
                            // validation, and is cloned with 2 ports. A failure is logged only,
                            // and the recall goes on.
                            SystemControl srcSysCtrl = ch.SysCtrl;
                            if (srcSysCtrl != null)
                            {
                                // Deserialize entire SystemControl object                         
                                ((SystemControl)sysCtrl).InitializeFromClone(srcSysCtrl, 2);
                            }
                        }
                        catch (Exception exSave)
                        {
                            MtELWrapper.WriteErrorToEventLog("Error in System deserialization.", exSave);
                        }
                    }
                }

                string rfCalPath = channel.ChannelNumber.ToString() + "RFCalibrator";
                RFCalibrator rf = (RFCalibrator)channel.TransmisionReflection.RFCalibrator;
                BinarySerializer<RFCalibrator> rfSerializer = new BinarySerializer<RFCalibrator>(rfCalPath);
                RFCalibrator refRf = rfSerializer.FromStream();
                // Recall Channel RFCalibrator first to add DspConfig to ChannelComponent.GenericDataLink

                // We need to reset cal flag firt before recalling
                // to avoid unecessary inconsitency, in rare case that
                // some members are initialized and recalled before "cal flag"
                // is intially set.
                if (true == channel.TransmisionReflection.RFCalibrator.CalStatus)
                {
                    channel.TransmisionReflection.RFCalibrator.CalStatus = false;
                }

                try
                {
                    // Recall calibration setup.
                    if (true == rfSerializer.IsFileExist())
                    {
                        // The coefficients are recalled according to includeCoeff. A failure is
                        // logged and thrown again, and the outer catch logs it a second time.
                        DeserializeChannelRFCalibrator(refRf, rf, includeCoeff, sysCtrl);
                    }
                }
                catch (Exception exSave)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization of RFCalibrator.", exSave);
                    throw exSave;                    
                }

                // Recall Channel files
                try
                {
                    // The channel is applied from ch, the object already read during validation.
                    // After that, AssignSerializationParam and RecallCalSetup(false) run again. If
                    // the CW state or CW frequency then differs from the recalled channel, it is
                    // set back to the recalled value.
                    DeserializeChannel(ch, channel);
                    if (rfSerializer != null)
                    {
                        rf.AssignSerializationParam(refRf, includeCoeff);
                        if (rf.CalExist)
                        {
                            rf.RecallCalSetup(false);
                            if (((IApplication)ch.TransmisionReflection).LinearFrequencySweep.CwMode.IsCwOn != ((IApplication)channel.TransmisionReflection).LinearFrequencySweep.CwMode.IsCwOn)
                            {
                                ((IApplication)channel.TransmisionReflection).LinearFrequencySweep.CwMode.IsCwOn = ((IApplication)ch.TransmisionReflection).LinearFrequencySweep.CwMode.IsCwOn;                                
                            }
                            if (((IApplication)ch.TransmisionReflection).LinearFrequencySweep.CwMode.CwFrequency != ((IApplication)channel.TransmisionReflection).LinearFrequencySweep.CwMode.CwFrequency)
                            {
			    		                ((IApplication)channel.TransmisionReflection).LinearFrequencySweep.CwMode.CwFrequency = ((IApplication)ch.TransmisionReflection).LinearFrequencySweep.CwMode.CwFrequency;                               
                            }
                        }
                    }
                }
                catch (VNASystemException exSave)
                {
                    // Only IncompatibleVersion leaves this step. Other VNASystemExceptions are
                    // dropped without a log entry, other errors are logged, and the recall goes on
                    // to the receiver cal and markers.
                    if (exSave.ErrorCode == ExceptionEnum.IncompatibleVersion)
                    {
                        throw exSave;
                    }                    
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization of channel.", e);                    
                }

                if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC || sysCtrl.ValleNor == ValleNor.NONLINEAR)
                {
                    try
                    {
                        string rcvrCalPath = channel.ChannelNumber.ToString() + "RCVRCal";
                        RcvrCalModule rc = (RcvrCalModule)((IApplication)channel.TransmisionReflection).RcvrCalModule;
                        BinarySerializer<RcvrCalModule> rcSerializer = new BinarySerializer<RcvrCalModule>(rcvrCalPath);
                        // The receiver cal is recalled only when its file exists. Failures are
                        // logged only.
                        if (rcSerializer.IsFileExist())
                        {
                            DeserializeChannelRcvrCal(rcSerializer, rc);
                        }
                    }
                    catch (Exception e)
                    {
                        MtELWrapper.WriteErrorToEventLog("Error in deserialization of Rcvr Cal.", e);                        
                    }
                }
             
                try
                {
                    string markerPath = channel.ChannelNumber.ToString() + "Marker";
                    BinarySerializer<ChanMarker> chSerializer = new BinarySerializer<ChanMarker>(markerPath);
                    if (chSerializer.IsFileExist())
                    {
                        ChanMarker refChanMarker = chSerializer.FromStream();

                        channel.CurrentApplication.Markers.DisplayMarkerAndReadout = refChanMarker.DisplayMarkerAndReadout;

                        ITraceCollection tmpTrcCol = ((ApplicationBase)channel.CurrentApplication).TraceCollection;

                        // j is the last trace index restored, and the loop includes it. The
                        // default 11 covers Trc0 to Trc11 (12 traces), 15 covers 16 traces for
                        // QUAD, HARMONIC and NONLINEAR, and 3 covers 4 traces for INTF.
                        int j = 11;
                        if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC)
                        {
                            j = 15;
                        }
                        else if (sysCtrl.ValleNor == ValleNor.NONLINEAR)
                        {
                            j = 15;
                        }
                        else if (sysCtrl.ValleNor == ValleNor.INTF)
                        {
                            j = 3;
                        }

                        for (TraceEnum i = TraceEnum.Trc0; (int)i <= j; i++)
                        {
                            ((MarkerCollection)tmpTrcCol[(int)i].MarkerCollection).CloneCollection((MarkerCollection)refChanMarker.MrkList[i], (IIChanMarker)channel.CurrentApplication.Markers, (IIParentTrace)tmpTrcCol[(int)i]);
                        }

                        channel.CurrentApplication.Markers.Couple = refChanMarker.Couple;
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in deserialization of Channel Markers.", e);                    
                }   
            }
            catch (VNASystemException exSave)
            {
                throw exSave;
            }
            catch (Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialization DeserializeSingleChannel.", exSave);
                throw exSave;
            }
            finally
            {
                // Set limit flags
                TraceCollection tmpCol = (TraceCollection)channel.CurrentApplication.TraceCollection;
                // Every trace's limit controller is bound to that trace and its limits are updated
                // again. This runs after failed recalls too.
                foreach (Trace tmpTrc in tmpCol)
                {
                    DualTraceLimitController dTLC = (DualTraceLimitController)tmpTrc.LimitController;
                    bool dualTrcMode = IsDualTraceMode(tmpTrc);                    
                    dTLC.LowerHostTrace = tmpTrc;
                    dTLC.HostTrace = tmpTrc;
                    dTLC.UpdateLimits();
                }
                // The temporary folder is emptied except for files whose path contains
                // "DetachedView".
                DeleteAllFilesInDirectoryWithout(tmpDir, "DetachedView");
            }
        }

        /// <summary>
        /// Reads a channel through a serializer named fileName, applies it to channel with
        /// DeserializeChannel, and then deletes fileName if a file exists at that path. The delete
        /// is skipped when DeserializeChannel throws.
        /// </summary>
        public static void DeserializeChannelFile(string fileName, IChannel channel)
        {
            BinarySerializer<Channel> chSerializer = new BinarySerializer<Channel>(fileName);
            Channel ch = chSerializer.FromStream();
            DeserializeChannel(ch, channel);
            DeleteFile(fileName);
        }

        /// <summary>
        /// Only the channel layout is taken from the saved collection. The file is then deleted if
        /// it exists at that path.
        /// </summary>
        public static void DeserializeChannelCollectionFile(string fileName, IChannelCollection ch)
        {
            BinarySerializer<ChannelCollection> chSerializer
                          = new BinarySerializer<ChannelCollection>(fileName);
            ChannelCollection chCol = chSerializer.FromStream();
            ch.ChannelLayout = chCol.ChannelLayout;
            DeleteFile(fileName);
        }

		/// <summary>
		/// Copies the file, overwriting the destination. A missing source is logged and nothing is
		/// thrown, while other IO failures from File.Copy reach the caller.
		/// </summary>
		public static void CopyFile(string srcfileNameFullPath, string toFileNameFullPath)
		{
			if (true == System.IO.File.Exists(srcfileNameFullPath))
			{
				System.IO.File.Copy(srcfileNameFullPath, toFileNameFullPath, true);
			}
			else
			{
				MtELWrapper.WriteErrorToEventLog("Issue occurs when trying to CopyFile in FilesHandler.cs");
			}
		}

        /// <summary>
        /// Deletes the file, or does nothing when it does not exist.
        /// </summary>
        public static void DeleteFile(string fileNameFullPath)
        {
            if (true == System.IO.File.Exists(fileNameFullPath))
            {
                System.IO.File.Delete(fileNameFullPath);
            }
        }

        /// Delete all files in the path.
        /// Sub directories are left untouched.
        public static void DeleteAllFilesInDirectory(string filePath)
        {            
            // Deletes only the files directly in filePath; subfolders are left alone. A file whose
            // attributes are just ReadOnly is made Normal first, since File.Delete refuses
            // read-only files. The first failure ends the loop and is logged, not thrown, so the
            // files after it remain.
            try
            {
                if (Directory.Exists(filePath))
                {
                    FileAttributes att;
                    foreach (String file in Directory.GetFiles(filePath))
                    {
                        att = File.GetAttributes(file);
                        if (att == FileAttributes.ReadOnly)
                            File.SetAttributes(file, FileAttributes.Normal);
                        File.Delete(file);
                    }
                }
            }
            catch (Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occured in DeleteAllFilesInDirectory.", exSave);
            }
        }

        /// <summary>
        /// An empty path returns false without touching the disk. Otherwise a missing folder is
        /// created, any creation failure is ignored, and the result is whether the folder exists
        /// afterwards.
        /// </summary>
        public static bool MakeSurePathExists(string path)
        {
            bool success = false;
            
            if(path != "")
            {
                success = Directory.Exists(path);
                if (success != true)
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch
                    {
                        // if actually exception occurs, it is probably rooted from permission denied operation
                    }
                    finally
                    {
                        success = Directory.Exists(path);
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Delete all files with the specific substring in the path.
        /// </summary>
        /// <param name="filePath">The path to delete.</param>
        /// <param name="withSubString">The substring delete file if contain.</param>
        public static void DeleteAllFilesInDirectory(string filePath, string withSubString)
        {
            // The substring is matched case-sensitively against the full path that
            // Directory.GetFiles returns, so a folder name containing it matches every file.
            // Failures end the loop and are logged.
            try
            {
                if (Directory.Exists(filePath))
                {
                    FileAttributes att;
                    foreach (String file in Directory.GetFiles(filePath))
                    {
                        if (file.Contains(withSubString))
                        {
                            att = File.GetAttributes(file);
                            if (att == FileAttributes.ReadOnly)
                                File.SetAttributes(file, FileAttributes.Normal);
                            File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occured in DeleteAllFilesInDirectory.", exSave);
            }
        }

        /// <summary>
        /// Delete all files without the specific substring in the path.
        /// </summary>
        /// <param name="filePath">The path to delete.</param>
        /// <param name="withoutSubString">The substring keep file if contain.</param>
        public static void DeleteAllFilesInDirectoryWithout(string filePath, string withoutSubString)
        {
            // This is the inverse of the overload above: files whose full path contains
            // withoutSubString are kept and all others deleted. DeserializeSingleChannel uses it
            // to keep "DetachedView" files.
            try
            {
                if (Directory.Exists(filePath))
                {
                    FileAttributes att;
                    foreach (String file in Directory.GetFiles(filePath))
                    {
                        if (file.Contains(withoutSubString) == false)
                        {
                            att = File.GetAttributes(file);
                            if (att == FileAttributes.ReadOnly)
                                File.SetAttributes(file, FileAttributes.Normal);
                            File.Delete(file);
                        }
                    }
                }
            }
            catch (Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occured in DeleteAllFilesInDirectoryWithout.", exSave);
            }
        }

        /// <summary>
        /// Recalls the whole instrument with the calibration coefficients.
        /// </summary>
        public static void DeserializeAllChannelsFrontPanelAndCalSetup(string workingPath, string entireFilePath, bool isPowerUp, ISystemControl sysCtrl)
        {            
            DeserializeAllChannelSetup(workingPath, entireFilePath, isPowerUp, true ,sysCtrl);
        }

        /// <summary>
        /// Recalls the whole instrument without the calibration coefficients.
        /// </summary>
        public static void DeserializeAllChannelsFrontPanelSetup(string workingPath, string entireFilePath, bool isPowerUp, ISystemControl sysCtrl)
        {
            DeserializeAllChannelSetup(workingPath, entireFilePath, isPowerUp, false ,sysCtrl);
        }

        /// <summary>
        /// Returns null when pathName does not exist. Otherwise the collection is read through a
        /// serializer named with pathName, from that same path.
        /// </summary>
        public static FactoryRcvrCalPortCollection GetFactoryRcvrCalPortCollection(string pathName)
        {
            if (true == CheckFileExist(pathName))
            {
                FactoryRcvrCalPortCollection refFRCPC = null;
                BinarySerializer<FactoryRcvrCalPortCollection> frcpcSerializer
                                   = new BinarySerializer<FactoryRcvrCalPortCollection>(pathName);
                refFRCPC = frcpcSerializer.FromStream(pathName);

                return refFRCPC;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when pathName does not exist. Otherwise it reads the coefficient collection
        /// from that path.
        /// </summary>
        public static RFCalCoefficientCollection GetRFCalCoefficient(string pathName)
        {    
            if (true == CheckFileExist(pathName))
            {
                RFCalCoefficientCollection refCalColl = null;
                BinarySerializer<RFCalCoefficientCollection> calSerializer
                               = new BinarySerializer<RFCalCoefficientCollection>(pathName);
                refCalColl = calSerializer.FromStream(pathName);

                return refCalColl;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Does no existence check, so a missing or unreadable file makes the read throw to the
        /// caller.
        /// </summary>
        public static RFCalibrator GetRFCalibrator(string pathName)
        {
            RFCalibrator refRF = null;
            BinarySerializer<RFCalibrator> rfSerializer 
                           = new BinarySerializer<RFCalibrator>(pathName);
            refRF = rfSerializer.FromStream(pathName);
            return refRF;
        }

        /// <summary>
        /// Does no existence check, so a missing or unreadable file makes the read throw to the
        /// caller.
        /// </summary>
        public static Channel GetChannel(string pathName)
        {
            Channel refCh = null;
            BinarySerializer<Channel> chSerializer
                           = new BinarySerializer<Channel>(pathName);
            refCh = chSerializer.FromStream(pathName); 
            return refCh;
        }
        /// <summary>
        /// This function is implemented to recall Power On Settings.
        /// </summary>
        /// <returns>Recalled Power On settings.</returns>
        public static PowerOnSetup RecallPowerOnSetting()
        {
            // Stays null when "PowerUpSettings" is absent or cannot be read. Read errors are
            // logged, not thrown.
            PowerOnSetup tmpRefPwrOnSetting = null;

            // This is to retrieve 100K system control setting.
            // It is stored separately from channel app setting.
            try
            {
                BinarySerializer<PowerOnSetup> pwrOnSettingSerializer
                    = new BinarySerializer<PowerOnSetup>("PowerUpSettings");
                if (pwrOnSettingSerializer.IsFileExist())
                {
                    tmpRefPwrOnSetting = pwrOnSettingSerializer.FromStream();
                }
            }
            catch (Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecallPowerOnSetting.", exSave);
            }
            return tmpRefPwrOnSetting;
        }

        /// <summary>
        /// This function is implemented to recall Preset Setting.
        /// </summary>
        /// <returns>Recalled Preset settings.</returns>
        public static PresetSetup RecallPresetSetting()
        {
            // Stays null when "PresetSetting" is absent or cannot be read. Read errors are logged,
            // not thrown.
            PresetSetup tmpRefPresetSetting = null;

            // This is to retrieve 100K system control setting.
            // It is stored separately from channel app setting.
            try
            {
                BinarySerializer<PresetSetup> presetSettingSerializer
                    = new BinarySerializer<PresetSetup>("PresetSetting");
                if (presetSettingSerializer.IsFileExist())
                {
                    tmpRefPresetSetting = presetSettingSerializer.FromStream();
                }
            }
            catch (Exception exSave)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecallPresetSetting.", exSave);
            }
            return tmpRefPresetSetting;
        }

        /// <summary>
        /// Returns the result of File.Exists for pathName.
        /// </summary>
        public static bool CheckFileExist(string pathName)
        {
            if (true == System.IO.File.Exists(pathName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Does nothing when srcFile does not exist. Otherwise it unpacks it into dstFile.
        /// </summary>
        public static void UnzipToPredefineFolder(string srcFile, string dstFile)
        {
            if (true == System.IO.File.Exists(srcFile))
            {
                ZipWrap.UnzipFiles(srcFile, dstFile);
            }
        }

        /// <summary>
        /// Unpacks the archive into workingPath when it exists, overwriting files there, then
        /// checks the saved SystemControl for port count, model and version like DeserializeSystem,
        /// without applying it. It returns true only when all checks pass. IncompatibleVersion
        /// errors are thrown, any other VNASystemException makes it return false, and other
        /// exceptions are thrown again.
        /// </summary>
        public static bool VerifyCompatibility(string workingPath, string entireFilePath, ISystemControl sysCtrl)
        {
            bool success = false;

            if (true == File.Exists(entireFilePath))
            {
                ZipWrap.UnzipFiles(entireFilePath, workingPath);
            }

            SystemControl currSysCtrl = (SystemControl)sysCtrl;
            SystemConfigurationManager sysConMgr = new SystemConfigurationManager();
            try
            {
                // With no saved SystemControl, the live one is saved first, so the checks below
                // then compare the live system with itself.
                if (sysConMgr.IsSystemConfigFileExist("SystemControl") == false)
                {
                    sysConMgr.SaveSystemControl(sysCtrl);
                }

                SystemControl tmpSysCtrl = (SystemControl)sysConMgr.RecallSystemControl();

                // The port count here is 4 with the external test set on and 2 otherwise, and only
                // a 2-port instrument refuses a mismatch.
                uint ports = 2;
                if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
                {
                    ports = 4;
                }
                if ((tmpSysCtrl.NumPorts != ports) && (ports == 2))
                {
                    throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                  "Version recalled is not compatible,number of available ports in version does not match current instrument ports.  Attempting to load multiport setup into non-multiport setup instrument.",
                  "Incompatible version.");
                }

                if ((tmpSysCtrl.ValleNor != ValleNor.UNIVERSAL) && 
                    (tmpSysCtrl.ValleNor != sysCtrl.ValleNor))
                {
                    throw new VNASystemException(ExceptionEnum.IncompatibleVersion,
                     "Version recalled is not compatible.  Attempting to load setup from a different instrument type.", "Incompatible version.");
                }

                if (true == IsValidVersion(tmpSysCtrl.VersionNum, 
                                                    "V1.1.05.0002", 
                                                    "1.0.0f0"))
                {
                    success = true;
                }

            }
            catch (VNASystemException exSave)
            {
                if (exSave.ErrorCode == ExceptionEnum.IncompatibleVersion)
                {
                    throw exSave;
                }
            }
            catch (Exception exSave)
            {
                throw exSave;
            }
            return success;
        }

        #region Private Helper Functions ------------------- ------------------- -------------------- ------ --------------

        /// <summary>
        /// Recalls the whole instrument from the archive, or writes a fresh preset setup when there
        /// is nothing usable to recall. First the system file is checked and applied. Then either a
        /// preset is saved, when no configuration file exists or a power-up recall was
        /// incompatible, or every channel is recalled in this order: layout, preset overrides,
        /// frequency limits, RF calibrators, receiver cals, channels, limits and markers. Failures
        /// in the recall parts are logged, the last is thrown at the end, and finally always
        /// rebinds every trace's limit controller.
        /// </summary>
        private static void DeserializeAllChannelSetup(string workingPath, string entireFilePath, bool isPowerUp,
                                                       bool includeCoeff, ISystemControl sysCtrl)
        {
            if (true == File.Exists(entireFilePath))
            {
                // The archive, when present, is unpacked over the working files before anything is
                // read.
                ZipWrap.UnzipFiles(entireFilePath, workingPath);
            }
            
            bool restorePresetSetup = false;            
            SystemControl srcSysCtrl = (SystemControl)sysCtrl;
            SystemAction sysAction = (SystemAction)srcSysCtrl.ActionClass;

            SystemConfigurationManager sysConMgr = new SystemConfigurationManager();
            IChannelCollection chCol = sysCtrl.ChannelCollection;
            try
            {
                // recall SystemControl
                if (false == sysConMgr.IsSystemConfigFileExist("SystemControl"))
                {
                    // With no saved system file, the live system is saved, and the recall goes on
                    // against it.
                    sysConMgr.SaveSystemControl(sysCtrl);
                }
                else
                {
                    try
                    {
                        // At power-up an incompatible saved system leads to the preset path
                        // instead of an error. At any other time the error is thrown.
                        DeserializeSystem(2, sysConMgr, sysCtrl);
                    }
                    catch(VNASystemException exSave)
                    {
                        if ((exSave.ErrorCode == ExceptionEnum.IncompatibleVersion) && (isPowerUp == true))
                        {
                            restorePresetSetup = true;                        
                        }
                        else
                        {
                            throw exSave;
                        }
                    }
                }

                // we do this here to prevent the system from immediational performing the measument during the system
                // power up. OnDisplayOn is not used since a GP-IB called is DisplayOn happens to be used by a customer.
                if(isPowerUp == true)
                {
                    // InPwrUpSelfTest is set only at power-up: true when DutAut is off, false when
                    // it is on.
                    if (sysCtrl.HoldSetup.HoldCondition.DutAut == false)
                    {
                        sysAction.InPwrUpSelfTest = true;
                        
                    }
                    else
                    {
                        sysAction.InPwrUpSelfTest = false;
                    }
                }

                // save new setup
                if ((false == sysConMgr.IsConfigurationFileExist()) || (restorePresetSetup == true))
                {

                    // The preset path presets the system, serializes it, all channels and, for
                    // QUAD, HARMONIC and NONLINEAR, every receiver cal. When workingPath exists,
                    // the serialization folder is then zipped into LastSetupFilePath and copied on
                    // to DefaultSetupFilePath and from there to PresetSetupFilePath.
                    sysCtrl.Preset();
                    SystemConfigurationManager.SerializeSystemControl("", srcSysCtrl);
                    ((SystemControl)sysCtrl).StateController.SerializeAllChannels("");   

                    if ((sysCtrl.ValleNor == ValleNor.QUAD) || (sysCtrl.ValleNor == ValleNor.HARMONIC) || (sysCtrl.ValleNor == ValleNor.NONLINEAR))
                    {
                        foreach (IChannel recalledChannel in chCol)
                        {
                            ((RcvrCalModule)((IApplication)recalledChannel.TransmisionReflection).RcvrCalModule).SerializeRcvrCal();
                        }
                    }

                    if (Directory.Exists(workingPath))
                    {
                        string presetSetupWholePath = IntMTConstants.LastSetupFilePath;
                        ZipWrap.ZipFiles(sysCtrl.SystemPath.SerializationPath, presetSetupWholePath);
                        CopyFile(presetSetupWholePath, IntMTConstants.DefaultSetupFilePath);
                        CopyFile(IntMTConstants.DefaultSetupFilePath, IntMTConstants.PresetSetupFilePath);
                    }
                }
                else
                {
                    // recall
                    try
                    {
                        Exception tmpExcep = null;
                        List<BinarySerializer<RFCalibrator>> ls = null;
                        // recall all channles.
                        IChannelCollection recalledChannelCollection = sysConMgr.RecallAllChannels();
                        // Layout and the all-channels sweep setting are taken from the saved
                        // collection before any channel is touched.
                        chCol.ChannelLayout = recalledChannelCollection.ChannelLayout;
                        chCol.ChannelsAllSweep = recalledChannelCollection.ChannelsAllSweep;

                        ChannelEnum chanId = ChannelEnum.CH1;
                        foreach (IChannel channel in chCol)
                        {
                            // since presetPwrConfig is just about pwrmtr appcfgtype recall appcfgtype as pwrmtr only when in preset mode,controlled by presetPwrConfig
                            // If power onconfig was gpib, we need to take it's config into account when recalling
                            // appconfigtype & sweeptype from setup file . In otherwords, the changed type will be
                            // a lost in gui, and the user will see stall response and blank screen in gui.

                            if (srcSysCtrl.IsInPresetState == true)
                            {
                                // In preset state with a power-meter preset type, each live
                                // channel is forced to PwrMtr with a CW sweep before the rest of
                                // the recall.
                                if ((sysCtrl.PresetSetting.Type == PresetSetupEnum.PwrMtr)
                                    || (sysCtrl.PresetSetting.Type == PresetSetupEnum.OptPwrMtr))
                                {
                                    if (channel.CurrentApplication.AppConfigType != AppConfigType.PwrMtr)
                                    {
                                        channel.CurrentApplication.AppConfigType = AppConfigType.PwrMtr;
                                    }
                                    if (channel.CurrentApplication.SweepType != SweepTypeEnum.CW)
                                    {
                                        channel.CurrentApplication.SweepType = SweepTypeEnum.CW;
                                    }
                                }
                            }
                        }                        

                        // set correct freq
                        try
                        {
                            // Each channel action gets its frequency limits from the system
                            // configuration. In the preset power-meter case only AdjustFreqs runs;
                            // otherwise only AdjustMinMaxFreqs runs. A failing channel is logged
                            // and the next one is still adjusted.
                            foreach (ChannelActions chActn in (srcSysCtrl.ActionCollectionInstance).ChannelActionsList)
                            {
                                try
                                {
                                    /// If in preset mode and power on state is in harmonic or IM2, we should inform 
                                    /// measAdjustFreq machinery of this preset power on config, since when "preset" button is
                                    /// hit again in harm or IM2, we should not allow a very high preset harmonic to be combinded
                                    /// with a regular input freq >= 160MHz+.
                                    /// 
                                    /// we need to let "ActiveAppActionObj" know, the info that was stored in sysCtrl.PresetSetting's 
                                    /// channel state of srcSctrl.
                                    if (srcSysCtrl.IsInPresetState == true)
                                    {
                                        if ((sysCtrl.PresetSetting.Type == PresetSetupEnum.PwrMtr)                                            
                                            || (sysCtrl.PresetSetting.Type == PresetSetupEnum.OptPwrMtr))
                                        {
                                            chActn.ActiveAppActionObj.AdjustFreqs(((SystemConfiguration)((SystemControl)sysCtrl).Configuration).GetLowSrcFreq(),
                                                    ((SystemConfiguration)((SystemControl)sysCtrl).Configuration).GetHighSrcFreq(),
                                                    ((SystemConfiguration)((SystemControl)sysCtrl).Configuration).GetLowSrcFreqFudge(),
                                                    ((SystemConfiguration)((SystemControl)sysCtrl).Configuration).GetHighSrcFreqFudge());
                                            continue;
                                        }
                                    }
                                    chActn.ActiveAppActionObj.AdjustMinMaxFreqs(((SystemConfiguration)((SystemControl)sysCtrl).Configuration).GetLowSrcFreq(),
                                             ((SystemConfiguration)((SystemControl)sysCtrl).Configuration).GetHighSrcFreq(),
                                             ((SystemConfiguration)((SystemControl)sysCtrl).Configuration).GetLowSrcFreqFudge(),
                                             ((SystemConfiguration)((SystemControl)sysCtrl).Configuration).GetHighSrcFreqFudge());
                                }
                                catch (Exception exSave)
                                {
                                    MtELWrapper.WriteErrorToEventLog("Exception caught when adustint Freq of DeserializeAllChannelSetup.", exSave);
                                }
                            }
                        }
                        catch (Exception exSave)
                        {
                            MtELWrapper.WriteErrorToEventLog("Exception caught in DeserializeAllchannelSetup.", exSave);
                        }

                        try
                        {
                            ls = new List<BinarySerializer<RFCalibrator>>();
                            // RF calibrators are recalled before the channels, and ls receives one
                            // serializer per channel for the second read below.
                            DeserializeChannelsRFCalibrator(chCol, recalledChannelCollection, includeCoeff, ls, sysCtrl);
                        }
                        catch (Exception exSave)
                        {
                            MtELWrapper.WriteErrorToEventLog("Error in deserialization of RFCalibrator.", exSave);
                            tmpExcep = exSave;
                        }

                        if (sysCtrl.ValleNor == ValleNor.QUAD || sysCtrl.ValleNor == ValleNor.HARMONIC || sysCtrl.ValleNor == ValleNor.NONLINEAR)
                        {
                            try
                            {
                                // recall receiver related info
                                DeserializeChannelsRcvrCal(chCol, recalledChannelCollection);
                            }
                            catch (Exception exSave)
                            {
                                MtELWrapper.WriteErrorToEventLog("Error in deserialization of Rcvr Cal.", exSave);
                                tmpExcep = exSave;
                            }
                        }
                        
                        try
                        {
                            // recall channel data
                            foreach (IChannel recalledChannel in recalledChannelCollection)
                            {
                                // chanId started at CH1 and steps once per recalled channel, so
                                // the n-th saved channel lands on live channel CH1 plus n. An
                                // exception from any channel ends this loop for the channels after
                                // it.
                                IChannel currentChannel = chCol[chanId++];
                                DeserializeChannel(recalledChannel, currentChannel);
                                // to square all the calibration states stored in trc pointing
                                // to current calibrator.
                                if ((currentChannel.TransmisionReflection.RFCalibrator.CalExist == true))
                                {
                                    // When the channel ends up with a cal, its calibrator is read
                                    // again through ls at (int)ChannelNumber and
                                    // RecallCalSetup(false) runs after the channel recall, as in
                                    // single-channel recall.
                                    int indx = (int) currentChannel.ChannelNumber;
                                    BinarySerializer<RFCalibrator> calSerializer = null;

                                    if (ls != null)
                                    {
                                        // This read depends on positions in ls matching
                                        // (int)ChannelNumber, which holds when channels start at
                                        // CH1 at list position 0.
                                        calSerializer = ls[indx];
                                    }

                                    if (calSerializer != null)
                                    {
                                        // to square all the calibration states stored in trc pointing
                                        // to current calibrator.
                                        // so we don't need to use UnApplyTrcCal
                                        RFCalibrator rf = (RFCalibrator)
                                                                currentChannel.TransmisionReflection.RFCalibrator;
                                        RFCalibrator recalledRf = calSerializer.FromStream();
                                        rf.AssignSerializationParam(recalledRf, includeCoeff);
                                        if (rf.CalExist == true)
                                        {
                                            rf.RecallCalSetup(false);
                                        }
                                    }  
                                    /// The CalSweepType must match the one from recalled channel.
                                    /// e.g. for Preset from lineaar cal setup. The actual sweeptype is
                                    /// recorded in Ch.xml extracted from the setup.xml.
                                    else if(currentChannel.CurrentApplication.SweepType == SweepTypeEnum.LINPOW)
                                    {
                                        // we merely implement the part of calsetup.recall that should happen after channel
                                        // has been recalled.
                                        // we check the cal points here.                                
                                        ((LinearPowerSweep)currentChannel.TransmisionReflection.LinearPowerSweep).LastNumPoints = currentChannel.TransmisionReflection.RFCalibrator.ExistingCal.CalPoints;
                                    }                                    
                                    else
                                    {
                                        (( FrequencySweep ) (( IApplication ) (currentChannel.TransmisionReflection))
                                                                .LinearFrequencySweep.Frequency).LastFrequencyNumPoints
                                            =
                                            currentChannel.TransmisionReflection.RFCalibrator.ExistingCal.
                                                CalPoints;
                                    }
                                }
                            }                            
                        }
                        catch (Exception exSave)
                        {
                            MtELWrapper.WriteErrorToEventLog("Error in deserializing channels.", exSave);
                            tmpExcep = exSave;
                        }

                        try
                        {
                            DeserializeChannelLimits(chCol, recalledChannelCollection);
                        }
                        catch (Exception exSave)
                        {
                            MtELWrapper.WriteErrorToEventLog("Error in deserialization of channel limit.", exSave);
                            tmpExcep = exSave;
                        }

                        try
                        {
                            DeserializeChannelMarkers(chCol, recalledChannelCollection, sysCtrl);
                        }
                        catch (Exception exSave)
                        {
                            MtELWrapper.WriteErrorToEventLog("Error in deserialization of Channel Markers.", exSave);
                            tmpExcep = exSave;
                        }

                        // The active channel is set only after every part has been recalled.
                        chCol.ActiveChannelNumber = recalledChannelCollection.ActiveChannelNumber;
                        
                        // Throw the toString()-able exception if anything happended in the try block.
                        if (tmpExcep != null)
                        {
                            // Only the last recorded failure is thrown, after every part has had
                            // its turn.
                            throw tmpExcep;
                        }
                    }
                    catch (Exception exSave)
                    {
                        throw exSave;
                    }
                }
            }
            catch (VNASystemException exSave)
            {
                // A VNASystemException other than IncompatibleVersion is dropped here, and the
                // method returns normally.
                if (exSave.ErrorCode == ExceptionEnum.IncompatibleVersion)
                {
                    throw exSave;                    
                }
            }            
            catch (Exception exSave)
            {
                throw exSave;
            }                
            finally
            {
                // Runs after success and failure alike. Every trace's dual limit controller is
                // bound to its trace, and each channel's limits are then updated as a whole.
                ChannelCollection tmpChColl = (ChannelCollection)sysCtrl.ChannelCollection;
                foreach (Channel tmpChannel in tmpChColl)
                {
                    TraceCollection tmpCol = (TraceCollection)tmpChannel.CurrentApplication.TraceCollection;
                    foreach (Trace tmpTrc in tmpCol)
                    {
                        DualTraceLimitController dTLC = (DualTraceLimitController)tmpTrc.LimitController;
                        bool dualTrcMode = IsDualTraceMode(tmpTrc);                        
                        dTLC.LowerHostTrace = tmpTrc;
                        dTLC.HostTrace = tmpTrc;                        
                    }
                    (tmpChannel.CurrentApplication as ApplicationBase).ChannelComponents.ChannelLimitController.UpdateAllLimits();
                }
            }
        }        

        /// <summary>
        /// Returns true only for the three dual graph types listed. Every other graph type gives
        /// false.
        /// </summary>
        private static bool IsDualTraceMode(Trace trace)
        {
            bool dualTrcMode = false;
            switch (trace.GraphType)
            {
                case GraphTypeEnum.DUAL_REC_AND_LOWER:
                case GraphTypeEnum.DUAL_UP_AND_REIMAGINARY:
                case GraphTypeEnum.DUAL_UP_AND_LOWER:
                    dualTrcMode = true;
                    break;
            }
            return dualTrcMode;
        }

        /// <summary>
        /// Reads propName from info as type T. Any failure, such as a missing entry or a value of
        /// another type, is ignored and leaves param as the caller set it, so a default value the
        /// caller set beforehand survives.
        /// </summary>
        public static void LoadProperty<T>(SerializationInfo info, string propName, ref T param)
        {
            try
            {
                param = (T)info.GetValue(propName, typeof(T));
            }
            catch (Exception )
            {
            }
        }

        #endregion

        /// <summary>
        /// Folder of the network extractions' SnP files, in the serialization folder (without a
        /// trailing separator).
        /// </summary>
        public static string GetNetworkExtractionsNpFilesPath()
        {
            // Combines the serialization folder with "NetworkExtractions". Path.Combine adds no
            // trailing separator.
            return Path.Combine(SystemControl.Instance.SystemPath.SerializationPath, "NetworkExtractions");
        }

        /// <summary>
        /// The S8P file that holds a channel's type G cross-talk network.
        /// </summary>
        public static string GetNetworkExtractionTypeGCrossTalkS8PFileName(ChannelEnum chanNum)
        {
            // Builds "NetworkExtractionTypeGCrossTalk_" followed by the channel enum name and
            // ".s8p", with no folder.
            return "NetworkExtractionTypeGCrossTalk_" + chanNum.ToString() + ".s8p";
        }
        #region noise figure S-parameter files
        /// <summary>The folder of the noise figure applications' saved SnP files (no final separator).</summary>
        public static string GetNoiseFiguresNpFilesPath()
        {
            // Trailing slashes and backslashes are removed so callers can add exactly one
            // separator.
            return NoiseFigureHelperClass.NoiseFigurePath.TrimEnd('\\', '/');
        }

        /// <summary>
        /// The name a channel's saved DUT SnP file has ("2_DUT.s4p"); with fullPath, in the noise
        /// figure folder.
        /// </summary>
        public static string GetNoiseFigureDUTsNpFileName(MTEnum.ChannelEnum chanNum, uint numPorts, bool fullPath)
        {
            // The file name gets the "_DUT" kind, so a numPorts of 4 gives the channel name plus
            // "_DUT.s4p".
            return NoiseFigureNpFileName(chanNum, "_DUT", numPorts, fullPath);
        }

        /// <summary>The name a channel's saved combiner SnP file has ("2_CombsNp.s3p").</summary>
        public static string GetNoiseFigureCombinersNpFileName(MTEnum.ChannelEnum chanNum, uint numPorts, bool fullPath)
        {
            // The file name gets the "_CombsNp" kind, so a numPorts of 3 gives the channel name
            // plus "_CombsNp.s3p".
            return NoiseFigureNpFileName(chanNum, "_CombsNp", numPorts, fullPath);
        }

        private static string NoiseFigureNpFileName(MTEnum.ChannelEnum chanNum, string kind, uint numPorts, bool fullPath)
        {
            // The port count is written between ".s" and "p", so 2 gives ".s2p". With fullPath,
            // the noise figure folder and one backslash go in front.
            string name = chanNum.ToString() + kind + ".s" + numPorts.ToString() + "p";
            return fullPath ? GetNoiseFiguresNpFilesPath() + @"\" + name : name;
        }

        /// <summary>Deletes the saved noise figure files (a preset of the noise figure setups).</summary>
        public static void DeleteNoiseFigureFiles(string noiseFigurePath)
        {
            // Deletes only the files directly in the folder, through DeleteAllFilesInDirectory.
            // Subfolders stay, and failures are logged, not thrown.
            DeleteAllFilesInDirectory(noiseFigurePath);
        }
        #endregion
    }
}
