/*
 * Passes adapter removal calibration requests, identified by session id, to the session's RF
 * calibrator and AutoCal settings, and returns uint status codes. Every public method except
 * Instance() first validates the session through the bridge, and returns 1022 if the reported
 * product is PNAL. Otherwise it acts only when validation gave NO_ERROR, and returns that
 * validation code. Manual adapter removal converts electrical length between picoseconds and
 * seconds, while the AutoCal members read and write the SOLT12 configuration entry, converting
 * length between millimetres and metres and orientation between short codes and the port
 * orientation enum. Any exception is rethrown unchanged, and one shared instance is created lazily
 * by Instance().
 */
using System;

//NOTE: CALLERS SHOULD NEVER CONSTRUCT THIS CLASS DIRECTLY BUT
//  RATHER SHOULD DO AdapterRemovalCalibration.Instance() TO CALL ITS METHODS

namespace AC_BridgeLayer
{
    /// <summary>
    /// Internal class for Adapter Removal calibration related bridge functionality.
    /// </summary>
    internal class AdapterRemovalCalibration
    {
        /// <summary>
        /// Shared instance behind Instance(); it stays null until the first call and is then reused
        /// for the life of the process.
        /// </summary>
        private static AdapterRemovalCalibration instance;
        /// <summary>
        /// Creates the instance on the first call and returns the same object on every later call,
        /// so the class keeps no per-session state and each method gets its session through its
        /// arguments.
        /// </summary>
        public static AdapterRemovalCalibration Instance()
        {
            if (instance == null) instance = new AdapterRemovalCalibration();
            return instance;
        }

        #region GetAdapterRemovalCalibrationInstructions
        /// <summary>
        /// Leaves calInstructions untouched. A PNAL product yields 1022, and a failed validation
        /// yields the validation code unchanged.
        /// </summary>
        public uint GetAdapterRemovalCalibrationInstructions(
                                                     IBridgeClass bridge,
                                                     ISessionObj sessionObject,
                                                     uint sessionId,
                                                     ref string calInstructions)
        {

            uint result = ErrCode.NO_ERROR;
            // Unassigned is only the starting value; ValidateSession fills it through its out
            // parameter before it is read.
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                // result could be INVALID_SESSION
                result = bridge.ValidateSession(sessionId, out VNAType);
                // The product check comes before the result check, so PNAL returns 1022 whatever
                // code validation produced.
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                if (result == ErrCode.NO_ERROR)
                {
                    result = 99u; // placeholder, for real error.
                }
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so the
                // try/catch adds no handling or translation.
                throw;
            }
            return result;
        }

        #endregion GetAdapterRemovalCalibrationInstructions

        #region PerformAdapterRemovalCalibration

        //
        //  ADAPTER REMOVAL
        //
        ////Performs the Adapter Removal using the two calibration files and the specified adapter removal extension
        public uint PerformAdapterRemovalCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
                    double adapterElectricalLengthinps,
                    string file1WithFullPath, //the first calibration standard file name 
                    string file2WithFullPath, //the second calibration standard file name
                    ref AC_MiddleTierPublic.MTEnum.CalFilesErrorEnum calFilesErrorEnum)
        {
            // Runs a manual adapter removal from two calibration files and an adapter electrical
            // length given in picoseconds. The return value covers session problems only, while
            // calFilesErrorEnum carries the calibrator's own outcome.
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                // A PNAL product returns 1022 before any calibrator access, and a failed
                // validation returns its code with calFilesErrorEnum left as the caller passed it.
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                {

                    AC_MiddleTierPublic.PostProcessing.IManualAdapterRemovalMsg ret;

                    if (result == ErrCode.NO_ERROR)
                    {
                        // Returns 1023 without touching the files while the calibrator reports it
                        // is already in RF calibration state. This check runs only after
                        // validation has succeeded.
                        if (sessionObject.TRApp.RFCalibrator.InRFCalState)
                        {
                            return 1023u;
                        }

                        //convert to seconds:
                        adapterElectricalLengthinps = adapterElectricalLengthinps / 1e12;

                        // The length was converted from picoseconds to seconds just above, so for
                        // example 50 ps reaches the calibrator as 5e-11 s. The two file paths are
                        // passed through as given.
                        ret = sessionObject.TRApp.RFCalibrator.PerformManualAdapterRemoval
                        (file1WithFullPath,
                        file2WithFullPath,
                        adapterElectricalLengthinps);
                        // The calibrator's error code goes back through the ref argument, while
                        // the method's return value stays NO_ERROR. Callers must check both to
                        // know whether the removal worked.
                        calFilesErrorEnum = ret.ErrorCode;
                    }



                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }

        #endregion PerformAdapterRemovalCalibration


        #region SetAdapterRemovalCalibrationAdapterLength
        /// <summary>
        /// Does not store adapterLength. It returns 1022 for PNAL, the validation code when
        /// validation fails, and 1007 for a valid session.
        /// </summary>
        public uint SetAdapterRemovalCalibrationAdapterLength(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
                    double adapterLength) //ps
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }



                if (result == ErrCode.NO_ERROR)
                {
                    result = 1007u;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Reads the manual adapter removal electrical length, which the calibrator holds in
        /// seconds, and returns it in picoseconds, the same unit PerformAdapterRemovalCalibration
        /// takes.
        /// </summary>
        public uint GetAdapterRemovalCalibrationAdapterLength(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
              ref double adapterLength) //ps
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                {

                    if (result == ErrCode.NO_ERROR)
                    {
                        adapterLength = sessionObject.TRApp.RFCalibrator.ManualAdapterRemoval.ElectricalLength;
                        // Scales seconds to picoseconds, for example 5e-11 s becomes 50 ps.
                        // adapterLength is left unchanged when validation fails.
                        adapterLength = adapterLength * 1e12; //get in ps from seconds

                    }



                }


            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }
        #endregion SetAdapterRemovalCalibrationAdapterLength

        #region SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation
        /// <summary>
        /// Sets which adapter port is treated as port 1 for AutoCal adapter removal, taking a short
        /// code that ConvertAdapterPortOrientationNumberToEnum understands.
        /// </summary>
        public uint SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
                    short orientation)
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;
            // This default only fills the ref slot before conversion; the converter overwrites it
            // for every recognised code.
            AC_MiddleTierPublic.MTEnum.PortOrientation portOrientation =
                AC_MiddleTierPublic.MTEnum.PortOrientation.Port1IsADC1;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                // Because && short-circuits, conversion runs only for a valid session. An
                // unrecognised code makes the converter return false, so the setting is left as it
                // was, yet the method still returns NO_ERROR.
                if ((result == ErrCode.NO_ERROR) &&
                    (this.ConvertAdapterPortOrientationNumberToEnum(orientation,
                                            ref portOrientation)))
                {

                    // Only the SOLT12 entry of the AutoCal configuration collection is written;
                    // the same entry is read back by the getter.
                    sessionObject.TRApp.RFCalibrator.AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.SOLT12].
                        AdapterRemovalPortOrientation = portOrientation;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }

        public uint GetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
                            ref short orientation)
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                if (result == ErrCode.NO_ERROR)
                {

                    // Any enum value other than the two known ones comes back as PORTONEISADC1, so
                    // the returned code is always one of the two short constants.
                    orientation = this.ConvertAdapterPortOrientationEnumToNumber(
                            sessionObject.TRApp.RFCalibrator.AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.SOLT12].
                            AdapterRemovalPortOrientation);

                }


            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }
        #endregion SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation

        #region SetAutoCalAdapterRemovalCalibrationAdapterLength

        /// <summary>
        /// Takes the AutoCal adapter length in millimetres and stores it in metres on the SOLT12
        /// configuration entry.
        /// </summary>
        public uint SetAutoCalAdapterRemovalCalibrationAdapterLength(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
                    double adapterLength)
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                // As in the other setters, a failed validation leaves the stored length unchanged
                // and returns the validation code.
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                if (result == ErrCode.NO_ERROR)
                {
                    //adapterLength is given in mm but would be better in meters
                    //like so many other properties

                    sessionObject.TRApp.RFCalibrator.AutoCalConfigColl[
                    AC_MiddleTierPublic.MTEnum.CalXConfig.SOLT12].Length = (float)(adapterLength / 1000);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns the SOLT12 adapter length in millimetres, which is the reverse of
        /// SetAutoCalAdapterRemovalCalibrationAdapterLength.
        /// </summary>
        public uint GetAutoCalAdapterRemovalCalibrationAdapterLength(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
              ref double adapterLength)
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                if (result == ErrCode.NO_ERROR)
                {
                    // The stored float is widened to double here, and adapterLength is left
                    // unchanged when validation fails.
                    adapterLength = sessionObject.TRApp.RFCalibrator.AutoCalConfigColl[
                       AC_MiddleTierPublic.MTEnum.CalXConfig.SOLT12].Length;

                    //adapter length returned needs to be in mm, not meters
                    adapterLength = adapterLength*1000;
                }

            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }

        #endregion SetAutoCalAdapterRemovalCalibrationAdapterLength

        #region IsAutoCalReadyForAdapterRemovalCalStep
        /// <summary>
        /// Reports readiness for the adapter removal step as the session's FlipModule flag. Nothing
        /// else about the calibrator is checked.
        /// </summary>
        public uint IsAutoCalReadyForAdapterRemovalCalStep(IBridgeClass bridge,
                                                             ISessionObj sessionObject,
                                                             uint sessionId,
                                                             ref bool areWeReady)
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                {
                    if (result == ErrCode.NO_ERROR)
                    {
                        // areWeReady keeps its incoming value on a failed validation, so callers
                        // should check the return code before using it.
                        areWeReady = sessionObject.FlipModule;
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }
        #endregion IsAutoCalReadyForAdapterRemovalCalStep

        #region ContinueAutoCalAfterAdapterRemovalCalStep
        /// <summary>
        /// Resumes the AutoCal adapter removal sequence on the session. Nothing here checks
        /// FlipModule first, so confirming readiness through IsAutoCalReadyForAdapterRemovalCalStep
        /// is left to the caller.
        /// </summary>
        public uint ContinueAutoCalAfterAdapterRemovalCalStep(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId)
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                if (result == ErrCode.NO_ERROR)
                {
                    sessionObject.ContinueAdapterRemovalCalAfterFlippingModule();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }
        #endregion ContinueAutoCalAfterAdapterRemovalCalStep

        #region SetAutoCalAutoSense/GetAutoCalAutoSense
        /// <summary>
        /// Writes useAutoSense in the calibrator's AutoCal parameters, which GetAutoCalAutoSense
        /// reads back. A failed validation leaves it unchanged.
        /// </summary>
        public uint SetAutoCalAutoSense(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            bool autoSense)
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                if (result == ErrCode.NO_ERROR)
                {
                    sessionObject.TRApp.RFCalibrator.ACParams.useAutoSense = autoSense;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Reads useAutoSense; the ref argument keeps its incoming value when validation fails or
        /// the product is PNAL.
        /// </summary>
        public uint GetAutoCalAutoSense(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            ref bool autoSense)
        {
            uint result = ErrCode.NO_ERROR;
            NIVNAProduct VNAType = NIVNAProduct.Unassigned;

            try
            {
                result = bridge.ValidateSession(sessionId, out VNAType);
                if (VNAType == NIVNAProduct.PNAL)
                {
                    return 1022u;
                }

                {

                    if (result == ErrCode.NO_ERROR)
                    {
                        autoSense = sessionObject.TRApp.RFCalibrator.ACParams.useAutoSense;
                    }

                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }

        #endregion SetAutoCalAutoSense/GetAutoCalAutoSense

        #region Help Functions
        /// <summary>
        /// Maps the two known short codes to the enum and returns true. For any other value it
        /// returns false and leaves portOrientation as the caller passed it, which the setter
        /// relies on to skip the write.
        /// </summary>
        private bool ConvertAdapterPortOrientationNumberToEnum(
                                   short AdapterPortOrientation,
                                   ref AC_MiddleTierPublic.MTEnum.PortOrientation portOrientation)
        {
            bool retVal = true;

            switch (AdapterPortOrientation)
            {

                case AdapterPortOrientationNum.PORTONEISADC1:
                    portOrientation = AC_MiddleTierPublic.MTEnum.PortOrientation.Port1IsADC1;
                    break;
                case AdapterPortOrientationNum.PORTONEISADC2:
                    portOrientation = AC_MiddleTierPublic.MTEnum.PortOrientation.Port1IsADC2;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Reverse mapping used by the orientation getter. The initial value and the default branch
        /// both give PORTONEISADC1, so an unexpected enum value never raises an error.
        /// </summary>
        private short ConvertAdapterPortOrientationEnumToNumber(
                                   AC_MiddleTierPublic.MTEnum.PortOrientation portOrientation)
        {
            short retVal = AdapterPortOrientationNum.PORTONEISADC1;

            switch (portOrientation)
            {

                case AC_MiddleTierPublic.MTEnum.PortOrientation.Port1IsADC1:
                    retVal = AdapterPortOrientationNum.PORTONEISADC1;
                    break;

                case AC_MiddleTierPublic.MTEnum.PortOrientation.Port1IsADC2:
                    retVal = AdapterPortOrientationNum.PORTONEISADC2;
                    break;

                default:
                    retVal = AdapterPortOrientationNum.PORTONEISADC1;
                    break;
            }
            return retVal;
        }

        #endregion Help Functions




    }
}
