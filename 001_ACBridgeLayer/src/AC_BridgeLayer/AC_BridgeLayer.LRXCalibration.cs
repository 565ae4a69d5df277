/*
 * Translates numeric calibration settings from an outer caller into the LRX/LRLM parameters held
 * on a session's RF calibrator, and reads them back in the caller's numeric units. Each method
 * that takes a bridge first validates the session through it. It returns the middle-tier
 * invalid-session code when no product is assigned, passes any other nonzero validation status
 * through untouched, and only then reads or writes the session object. Setters turn wire numbers
 * into middle-tier enums with the private converters and return 1022 when a number has no mapping.
 * Lengths and losses cross the boundary scaled by 1000 and frequencies by 1e9, and each getter
 * undoes its setter's scaling. The break-point routine combines the stored line lengths into a
 * frequency, and the two measure methods pass port and device choices to the session object's
 * measurement calls.
 */
using AC_MiddleTierPublic;
using System;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Holds no per-session data of its own: every method works through the ISessionObj and
    /// IBridgeClass passed in, so the one shared instance serves all sessions.
    /// </summary>
    internal class LRXCalibration
    {
        #region UPC2 internal structures

        #endregion

        #region Data Members
        /// <summary>
        /// Shared instance created lazily by Instance(); it stays null until the first call.
        /// </summary>
        private static LRXCalibration instance = null;
        #endregion

        #region Constructor

        #endregion
        #region UPC2 internal functions

        #endregion

        #region UPC2 externally callable functions
        /// <summary>
        /// Returns the shared instance, building it on the first call; once the field is non-null,
        /// every later call gets that same object.
        /// </summary>
        public static LRXCalibration Instance()
        {
            if ( null == instance )
            {
                instance = new LRXCalibration();
            }

            return instance;
        }     

        /// <summary>
        /// Stores the pending calibration method on the session's RF calibrator. Wire value 1 maps
        /// to VECTOR and 2 to VECTOR_TIMEGATE; any other number, including 0 or a negative, becomes
        /// VECTOR and the call still returns 0. The setters further down instead reject unknown
        /// numbers with 1022.
        /// </summary>
        public uint SetCalMethod(IBridgeClass bridge, ISessionObj sessionObject, 
                                    uint sessionId, Int16 calMethod)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                // ValidateSession reports an unknown session through the product type. Unassigned
                // returns the invalid-session code, the MT code offset by MiddleTierErrCode, even
                // when the status it returned was 0, and the session object is never touched.
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                // A nonzero status with an assigned product is handed back unchanged and the write
                // is skipped; only status 0 lets the value reach the session object. Every bridge
                // method below repeats this two-step check in the same order.
                if (returnStatus == 0)
                {
                    // The converter always yields an enum, so this assignment runs for any
                    // calMethod once validation passes.
                    sessionObject.TRApp.RFCalibrator.CalMethod = ConvertCalMethodNumberToEnum(calMethod);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack intact. Failures
                // inside the session object therefore reach the caller as exceptions, not status
                // codes, and the catch adds no handling of its own.
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reads the pending calibration method and reports it as a wire number through the ref
        /// argument: VECTOR reads as 1 and every other method as 2. When the return is nonzero,
        /// calMethod keeps whatever value the caller passed in, so callers should check the status
        /// before using it.
        /// </summary>
        public uint GetCalMethod(IBridgeClass bridge, ISessionObj sessionObject, 
                                    uint sessionId, ref Int16 calMethod)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    calMethod = ConvertCalMethodEnumtoNumber(sessionObject.TRApp.RFCalibrator.CalMethod);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Same conversion as GetCalMethod, but the source is CalMethod on the calibrator's
        /// ExistingCal object. It reports the value held there, not the pending one that
        /// SetCalMethod writes.
        /// </summary>
        public uint GetExistingCalMethod(IBridgeClass bridge, ISessionObj sessionObject, 
                                            uint sessionId, ref Int16 calMethod)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    calMethod = ConvertCalMethodEnumtoNumber(sessionObject.TRApp.RFCalibrator.ExistingCal.CalMethod );
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// For every validated session this returns status 1007. refImpedance is not read and
        /// nothing is stored, so GetLRLMReferenceImpedance keeps reporting whatever RefImpedance
        /// the calibrator already held.
        /// </summary>
        public uint SetLRLMReferenceImpedance(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, double refImpedance)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    returnStatus = 1007;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Copies the calibrator's RefImpedance straight into refImpedance with no unit scaling,
        /// unlike the length, loss and frequency getters below.
        /// </summary>
        public uint GetLRLMReferenceImpedance(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, ref double refImpedance)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    refImpedance = sessionObject.TRApp.RFCalibrator.RefImpedance;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Accepts 1 for DUT or 2 for REFERENCE_PLANE. Any other number returns 1022 before
        /// anything is written, so the stored location keeps its previous value.
        /// </summary>
        public uint SetLRLMReferencePlaneLocation(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, Int16 refPlaneLocation)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            // This starting value only seeds the ref argument; the converter overwrites it on
            // every path.
            MTEnum.LRXRefPlaneLocation lrxRefPlaneLocation = MTEnum.LRXRefPlaneLocation.DUT; 

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    // Writing happens only on a true result. The false path returns at once and
                    // never uses the converter's fallback value.
                    if (ConvertReferencePlaneLocationNumberToEnum(refPlaneLocation, 
                                                                    ref lrxRefPlaneLocation))
                    {
                        sessionObject.TRApp.RFCalibrator.LRXParams.RefPlaneLocation = lrxRefPlaneLocation;
                    }
                    else
                    {
                        return 1022;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reports the stored reference-plane location as 1 or 2; an enum value outside the two
        /// known cases also reads as 1.
        /// </summary>
        public uint GetLRLMReferencePlaneLocation(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, ref Int16 refPlaneLocation)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    refPlaneLocation = ConvertRefPlaneLocationEnumtoNumber(
                                  sessionObject.TRApp.RFCalibrator.LRXParams.RefPlaneLocation);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Only 1 or 2 bands are accepted. For example, 2 stores 2 and returns 0, while 0, 3 or any
        /// negative number returns 1022 and leaves NumBands unchanged.
        /// </summary>
        public uint SetLRLMNumberOfBands(IBridgeClass bridge, ISessionObj sessionObject, 
                                            uint sessionId, Int16 numBands)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            
            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    if ((numBands >= 1) && (numBands <= 2))
                    {
                        sessionObject.TRApp.RFCalibrator.LRXParams.NumBands = numBands;
                    }
                    else
                    {
                        return 1022;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Returns NumBands as stored, with no range check on read.
        /// </summary>
        public uint GetLRLMNumberOfBands(IBridgeClass bridge, ISessionObj sessionObject, 
                                            uint sessionId, ref Int16 numBands)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    numBands = sessionObject.TRApp.RFCalibrator.LRXParams.NumBands;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Writes the line length of the LRX_TH slot, which this API calls device 1. The caller's
        /// value is divided by 1000, and the break-point code treats stored lengths as metres, so
        /// the input is millimetres. For example, 12.5 mm stores 0.0125.
        /// </summary>
        public uint SetLRLMDevice1LineLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, double lineLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    // No range check is applied; zero or negative lengths are stored as given and
                    // feed straight into the break-point differences.
                    sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_TH].LineModel.Length =
                                                                                lineLength / 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reads the LRX_TH line length and multiplies it by 1000 to report millimetres, the
        /// inverse of the setter: a stored 0.0125 reports 12.5.
        /// </summary>
        public uint GetLRLMDevice1LineLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, ref double lineLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    lineLength = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_TH].LineModel.Length;
                    lineLength = lineLength * 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Stores the LRX_TH line loss divided by 1000, the same factor used for lengths; for
        /// example, 2.5 becomes 0.0025. No range check is applied.
        /// </summary>
        public uint SetLRLMDevice1LineLoss(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, double lineLoss)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_TH].LineModel.LineLoss =
                                                                                lineLoss / 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }
        
        /// <summary>
        /// Multiplies the stored LRX_TH loss by 1000, so the caller gets back the scale it used
        /// when setting it: a stored 0.0025 reports 2.5.
        /// </summary>
        public uint GetLRLMDevice1LineLoss(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, ref double lineLoss)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    lineLoss = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_TH].LineModel.LineLoss;
                    lineLoss = lineLoss * 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Takes the LRX_TH line model's reference frequency in GHz and stores it in Hz by
        /// multiplying by 1e9; for example, 1.5 becomes 1.5e9.
        /// </summary>
        public uint SetLRLMDevice1LineFrequency(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, double lineFrequency)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_TH].LineModel.RefFrequency =
                                                     lineFrequency * 1e9;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Divides the stored Hz value by 1e9 to report GHz; a stored 1.5e9 reports 1.5.
        /// </summary>
        public uint GetLRLMDevice1LineFrequency(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, ref double lineFrequency)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    lineFrequency = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_TH].LineModel.RefFrequency;
                    lineFrequency = lineFrequency / 1e9;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Sets the LRX_DEVICE2 slot's type from a CAL_LRX_DEVICE_TYPE number (broadband load,
        /// open/short, line or capacitive). Any other number returns 1022 and keeps the old type.
        /// The type matters later, because the break-point calculation uses the device 2 length
        /// only when this slot is LINE.
        /// </summary>
        public uint SetLRLMBand1Device2(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, Int16 device2)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            // This starting value is overwritten when conversion succeeds; on failure the method
            // returns before it is used.
            MTEnum.LRXDeviceType lrxDeviceType = MTEnum.LRXDeviceType.LINE;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    if (ConvertDeviceTypeNumberToEnum(device2,ref lrxDeviceType))
                    {
                        sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE2].Type = lrxDeviceType;
                    }
                    else
                    {
                        return 1022;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Maps the stored LRX_DEVICE2 type back to its CAL_LRX_DEVICE_TYPE number; an enum value
        /// with no case reads as 1.
        /// </summary>
        public uint GetLRLMBand1Device2(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, ref Int16 device2)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    device2 = ConvertDeviceTypeEnumtoNumber(
                               sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE2].Type);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Stores the LRX_DEVICE2 line length, converted from millimetres to metres by dividing by
        /// 1000. The length is stored whatever the slot's type. The break-point calculation reads
        /// it only while the slot is LINE.
        /// </summary>
        public uint SetLRLMBand1Device2LineLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, double lineLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE2].LineModel.Length =
                                                                                lineLength / 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reports the LRX_DEVICE2 length in millimetres by multiplying the stored metres by 1000.
        /// </summary>
        public uint GetLRLMBand1Device2LineLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, ref double lineLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    lineLength = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE2].LineModel.Length;
                    lineLength = lineLength * 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Chooses which reflect standard band 1 uses, from a CAL_LRX_REFLECTION_TYPE number:
        /// short-like, open-like or capacitive. Any other number returns 1022 and leaves
        /// Band1ReflectionTypeToUse unchanged.
        /// </summary>
        public uint SetLRLMBand1ReflectionType(IBridgeClass bridge, ISessionObj sessionObject, 
                                               uint sessionId, Int16 reflectionType)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            MTEnum.LRXReflectionTypeUse lrxReflectionType 
                = MTEnum.LRXReflectionTypeUse.ShortLike;            

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    if (ConvertReflectionTypeNumberToEnum(reflectionType, ref lrxReflectionType))
                    {
                    sessionObject.TRApp.RFCalibrator.LRXParams.Band1ReflectionTypeToUse
                                                                               = lrxReflectionType;
                    }
                    else
                    {
                        return 1022;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reports Band1ReflectionTypeToUse as its CAL_LRX_REFLECTION_TYPE number; an enum value
        /// with no case reads as 1.
        /// </summary>
        public uint GetLRLMBand1ReflectionType(IBridgeClass bridge, ISessionObj sessionObject, 
                                               uint sessionId, ref Int16 reflectionType)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    reflectionType = ConvertReflectionTypeEnumToNumber(
                                sessionObject.TRApp.RFCalibrator.LRXParams.Band1ReflectionTypeToUse);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Same conversion as SetLRLMBand1Device2, applied to the LRX_DEVICE3 slot. When this slot
        /// is not LINE but device 4 is, the break-point calculation uses the through length in
        /// place of device 3's length.
        /// </summary>
        public uint SetLRLMBand2Device3(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, Int16 device3)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            MTEnum.LRXDeviceType lrxDeviceType = MTEnum.LRXDeviceType.LINE;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    if (ConvertDeviceTypeNumberToEnum(device3, ref lrxDeviceType))
                    {
                        sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].Type = 
                                                                                          lrxDeviceType;
                    }
                    else 
                    {
                        return 1022;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Maps the stored LRX_DEVICE3 type back to its wire number, with 1 for an enum value that
        /// has no case.
        /// </summary>
        public uint GetLRLMBand2Device3(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, ref Int16 device3)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    device3 = ConvertDeviceTypeEnumtoNumber(
                               sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].Type);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Sets the LRX_DEVICE4 type, which decides the break-point path. Only when this slot is
        /// LINE are line lengths used; any other type makes the break point fall back to the
        /// sweep's centre frequency.
        /// </summary>
        public uint SetLRLMBand2Device4(IBridgeClass bridge, ISessionObj sessionObject, 
                                        uint sessionId, Int16 device4)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            MTEnum.LRXDeviceType lrxDeviceType = MTEnum.LRXDeviceType.LINE;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    if (ConvertDeviceTypeNumberToEnum(device4, ref lrxDeviceType))
                    {
                        sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE4].Type =
                                                                                          lrxDeviceType;
                    }
                    else
                    {
                        return 1022;
                    }
                    
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Maps the stored LRX_DEVICE4 type back to its wire number, with 1 for an enum value that
        /// has no case.
        /// </summary>
        public uint GetLRLMBand2Device4(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, ref Int16 device4)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    device4 = ConvertDeviceTypeEnumtoNumber(
                               sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE4].Type);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Stores the LRX_DEVICE3 length in metres from a millimetre value. With LINE in both
        /// device 3 and device 4, band 2's difference is the gap between the device 4 and device 3
        /// lengths.
        /// </summary>
        public uint SetLRLMDevice3LineLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, double lineLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].LineModel.Length =
                                                                                  lineLength / 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reports the LRX_DEVICE3 length in millimetres; a stored 0.01 reports 10.
        /// </summary>
        public uint GetLRLMDevice3LineLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, ref double lineLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    lineLength = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].LineModel.Length;
                    lineLength = lineLength * 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Stores the LRX_DEVICE3 line loss divided by 1000, matching the scale of the device 1
        /// loss setter.
        /// </summary>
        public uint SetLRLMDevice3LineLoss(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, double lineLoss)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].LineModel.LineLoss =
                                                                                    lineLoss / 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Multiplies the stored LRX_DEVICE3 loss by 1000 to undo the setter's scaling.
        /// </summary>
        public uint GetLRLMDevice3LineLoss(IBridgeClass bridge, ISessionObj sessionObject, 
                                            uint sessionId, ref double lineLoss)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    lineLoss = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].LineModel.LineLoss;
                    lineLoss = lineLoss * 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Stores the LRX_DEVICE3 reference frequency in Hz from a GHz value; 2 becomes 2e9.
        /// </summary>
        public uint SetLRLMDevice3LineFrequency(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, double lineFrequency)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].LineModel.RefFrequency =
                                                                                    lineFrequency * 1e9;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reports the LRX_DEVICE3 reference frequency in GHz by dividing the stored Hz by 1e9.
        /// </summary>
        public uint GetLRLMDevice3LineFrequency(IBridgeClass bridge, ISessionObj sessionObject, 
                                                uint sessionId, ref double lineFrequency)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    lineFrequency = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].LineModel.RefFrequency;
                    lineFrequency = lineFrequency / 1e9;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Stores the LRX_DEVICE4 length in metres from millimetres. For example, 15 mm stores
        /// 0.015, which the break-point code reads back as 15 mm.
        /// </summary>
        public uint SetLRLMBand2Device4LineLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, double lineLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }

                if (returnStatus == 0)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE4].LineModel.Length =
                                                                                   lineLength / 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reports the LRX_DEVICE4 length in millimetres by multiplying the stored metres by 1000.
        /// </summary>
        public uint GetLRLMBand2Device4LineLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, ref double lineLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    lineLength = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE4].LineModel.Length;
                    lineLength = lineLength * 1000;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Chooses the band 2 reflect standard with the same number-to-enum mapping as band 1. An
        /// unmapped number returns 1022 and leaves Band2ReflectionTypeToUse as it was.
        /// </summary>
        public uint SetLRLMBand2ReflectionType(IBridgeClass bridge, ISessionObj sessionObject, 
                                               uint sessionId, Int16 reflectionType)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            MTEnum.LRXReflectionTypeUse lrxReflectionType = MTEnum.LRXReflectionTypeUse.ShortLike;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    if (ConvertReflectionTypeNumberToEnum(reflectionType, ref lrxReflectionType))
                    {
                        sessionObject.TRApp.RFCalibrator.LRXParams.Band2ReflectionTypeToUse
                                                                               = lrxReflectionType;
                    }
                    else
                    {
                        return 1022;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reports Band2ReflectionTypeToUse as its wire number, with 1 for an enum value that has
        /// no case.
        /// </summary>
        public uint GetLRLMBand2ReflectionType(IBridgeClass bridge, ISessionObj sessionObject, 
                                               uint sessionId, ref Int16 reflectionType)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    reflectionType = ConvertReflectionTypeEnumToNumber(
                                    sessionObject.TRApp.RFCalibrator.LRXParams.Band2ReflectionTypeToUse);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Writes the offset length of the reflect standard that reflectionType selects, not of a
        /// particular band. Short-like goes to ReflectComponent.ShortLike and open-like to
        /// OpenLike, each divided by 1000, so 3 mm becomes 0.003. A capacitive type converts but
        /// matches neither branch, so nothing is stored and 0 is returned.
        /// </summary>
        public uint SetLRLMBandReflectionTypeOffsetLength(IBridgeClass bridge, ISessionObj sessionObject, 
                                        uint sessionId,Int16 reflectionType, double reflectionTypeOffsetLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            MTEnum.LRXReflectionTypeUse lrxReflectionType = MTEnum.LRXReflectionTypeUse.ShortLike;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    if (ConvertReflectionTypeNumberToEnum(reflectionType, ref lrxReflectionType))
                    {
                // Only the short-like and open-like standards carry an offset length here; the
                // branch chosen decides which ReflectComponent member changes.
                if (lrxReflectionType == MTEnum.LRXReflectionTypeUse.ShortLike)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.ReflectComponent.ShortLike.OffsetLength =
                                                                       reflectionTypeOffsetLength / 1000;
                }
                else if (lrxReflectionType == MTEnum.LRXReflectionTypeUse.OpenLike)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.ReflectComponent.OpenLike.OffsetLength =
                                                                       reflectionTypeOffsetLength / 1000;
                }
                }
                else
                {
                    // This path assigns 1022 rather than returning at once; nothing follows it, so
                    // the caller gets the same result as with the other setters.
                    returnStatus = 1022;
                }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reads back the short-like or open-like offset length in millimetres, the stored value
        /// times 1000. For a capacitive type neither branch runs, so the ref argument keeps the
        /// caller's value and 0 is returned. An unmapped number gives 1022.
        /// </summary>
        public uint GetLRLMBandReflectionTypeOffsetLength(IBridgeClass bridge, ISessionObj sessionObject,
                                            uint sessionId, Int16 reflectionType, 
                                            ref double reflectionTypeOffsetLength)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            MTEnum.LRXReflectionTypeUse lrxReflectionType = MTEnum.LRXReflectionTypeUse.ShortLike;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    if (ConvertReflectionTypeNumberToEnum(reflectionType, ref lrxReflectionType))
                    {
                        if (lrxReflectionType == MTEnum.LRXReflectionTypeUse.ShortLike)
                    {
                        reflectionTypeOffsetLength = sessionObject.TRApp.RFCalibrator.LRXParams.ReflectComponent.ShortLike.OffsetLength * 1000;
                    }
                    else if (lrxReflectionType == MTEnum.LRXReflectionTypeUse.OpenLike)
                    {
                        reflectionTypeOffsetLength = sessionObject.TRApp.RFCalibrator.LRXParams.
                                                           ReflectComponent.OpenLike.OffsetLength * 1000;
                    }
                    }
                    else
                    {
                        returnStatus = 1022;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Computes the break point from the stored device types and lengths, returns it in GHz
        /// through the ref argument and stores it in Hz on LRXParams. When the helper yields -1,
        /// status 1101 is returned, dBreakPointFrequency is left at -1 and the stored break point
        /// is not changed.
        /// </summary>
        public uint CalculateLRLMBandBreakPoint(IBridgeClass bridge, ISessionObj sessionObject, 
                                                    uint sessionId, ref double dBreakPointFrequency)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    dBreakPointFrequency = CalculateBandBreakPointFrequency(sessionObject);
                    // -1 is the helper's only failure marker. The exact comparison works because
                    // the helper returns the literal -1, and a successful result is rounded and
                    // never negative on the length-based paths.
                    if (-1 != dBreakPointFrequency)
                    {
                        // For example, a helper result of 3.333333333 GHz is stored as 3333333333
                        // Hz.
                        sessionObject.TRApp.RFCalibrator.LRXParams.BreakPointFrequency = 
                                                         dBreakPointFrequency * 1e9;
                    }
                    else
                    {
                        returnStatus = 1101;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// The mode argument is never read. An invalid session still gets the invalid-session code
        /// first, and every valid session gets 5004.
        /// </summary>
        public uint ChooseLRLMCalBandBreakPointEntryMode(IBridgeClass bridge, ISessionObj sessionObject,
                                                            uint sessionId, Int16 mode)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            
            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    // It is assumed that wizard will always use the manual mode. So, everytime this function is 
                    // called, an error is returned, indicating that the user should use the manual mode. 
                    returnStatus = 5004;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Stores the break point in Hz from a GHz value, so 2.4 becomes 2.4e9. This field is the
        /// same BreakPointFrequency that CalculateLRLMBandBreakPoint writes, so whichever call runs
        /// last sets the value.
        /// </summary>
        public uint SetLRLMManualBreakPointFrequency(IBridgeClass bridge, ISessionObj sessionObject, 
                                                        uint sessionId, double breakPointFrequency)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    sessionObject.TRApp.RFCalibrator.LRXParams.BreakPointFrequency 
                                                                = breakPointFrequency * 1e9;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Reports BreakPointFrequency in GHz, whether it came from manual entry or from
        /// CalculateLRLMBandBreakPoint.
        /// </summary>
        public uint GetLRLMManualBreakPointFrequency(IBridgeClass bridge, ISessionObj sessionObject, 
                                                        uint sessionId, ref double breakPointFrequency)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                if (returnStatus == 0)
                {
                    breakPointFrequency = 
                        sessionObject.TRApp.RFCalibrator.LRXParams.BreakPointFrequency;
                    breakPointFrequency = breakPointFrequency / 1e9;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Measures a reflection standard on one port: reflectiveDevice 1 measures OPEN and 2
        /// measures SHORT. Any other device number, or a port that GetAppropriatePortNumberEnum
        /// does not accept, measures nothing and still returns the validation status.
        /// </summary>
        public uint MeasureLRXReflectiveDevices(IBridgeClass bridge, ISessionObj sessionObject,
                                            uint sessionId, Int16 portNumber, Int16 reflectiveDevice)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum ePortNumber = MTEnum.PortNumberEnum.PORT_ONE;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                // The && short-circuits, so the port is converted only after validation succeeds.
                // The cast to UInt32 runs unchecked, so a negative port such as -1 arrives as
                // 4294967295.
                if ((returnStatus == 0)
                    && ConversionFunctions.GetAppropriatePortNumberEnum(
                        (UInt32)portNumber, ref ePortNumber))
                {
                    if (1 == reflectiveDevice)
                    {
                        sessionObject.MeasureRFCalReflectionStandard(ePortNumber, 
                                                MTEnum.CalStandardModel.OPEN);
                    }
                    else if (2 == reflectiveDevice)
                    {
                        sessionObject.MeasureRFCalReflectionStandard(ePortNumber, 
                                                MTEnum.CalStandardModel.SHORT);
                    } 
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        /// <summary>
        /// Measures a line or match standard. deviceType must map through
        /// ConvertDeviceTypeNumberToEnum and device (1 to 4) through ConvertDeviceNumberToEnum. If
        /// either fails, nothing is measured and the validation status is returned.
        /// </summary>
        public uint MeasureLRXLineMatch(IBridgeClass bridge, ISessionObj sessionObject,
                            uint sessionId, Int16 portNumber, Int16 deviceType, Int16 device)
        {
            uint returnStatus = 0;
            NIVNAProduct niVNAProductType = NIVNAProduct.Unassigned;
            MTEnum.LRXDeviceType lrxDeviceType = MTEnum.LRXDeviceType.LINE;
            MTEnum.LRXDevicesNum lrxDevice = MTEnum.LRXDevicesNum.LRX_TH;
            MTEnum.PortNumberEnum ePortNumber = MTEnum.PortNumberEnum.PORT_ONE;
            MTEnum.TransmissionPort eTransmissionPort = MTEnum.TransmissionPort.TRANSMISSION_12_21;

            try
            {
                //Validate Session with middletier				
                returnStatus = bridge.ValidateSession(sessionId, out niVNAProductType);
                if ((ushort)NIVNAProduct.Unassigned == (ushort)niVNAProductType)
                {
                    return ErrorCodes.MiddleTierErrCode + (UInt32)MTErrorCodes.MT_ERR_INVALID_SESSION;
                }
                // The conditions are evaluated left to right, so the device conversions run only
                // after a zero validation status, and the device number is converted only if the
                // type converted.
                if ((returnStatus == 0) 
                    && ConvertDeviceTypeNumberToEnum(deviceType, ref lrxDeviceType)
                    && ConvertDeviceNumberToEnum(device, ref lrxDevice))
                {
                    // Port 3 selects the 13_31 transmission path. Every port below 3, including 1
                    // and 2, keeps the 12_21 default set above.
                    if (portNumber == 3)
                    {
                        eTransmissionPort = MTEnum.TransmissionPort.TRANSMISSION_13_31;
                    }
                    else if (portNumber > 3)
                    {
                        // A port above 3 makes the method return 1022, but execution still
                        // continues to the port conversion and measurement below.
                        returnStatus = 1022;
                    }
                    // When the port converts, the measurement runs on that port. Otherwise only a
                    // LINE device is measured, on PORT_ONE, and other device types are skipped.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum(
                        (UInt32)portNumber, ref ePortNumber))
                    {
                        sessionObject.MeasureLRXLineMatch(eTransmissionPort, ePortNumber, lrxDeviceType, lrxDevice);
                    }
                    else
                    {
                        if(lrxDeviceType == MTEnum.LRXDeviceType.LINE)
                        {
                            sessionObject.MeasureLRXLineMatch(eTransmissionPort, MTEnum.PortNumberEnum.PORT_ONE, lrxDeviceType, lrxDevice);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnStatus;
        }

        #endregion       
        #region UPC2 internal functions
        /// <summary>
        /// Returns VECTOR_TIMEGATE for 2 and VECTOR for 1 and for every other number. There is no
        /// failure result, so SetCalMethod cannot report a bad input.
        /// </summary>
        private MTEnum.CalMethod ConvertCalMethodNumberToEnum(Int16 calMethod)
        {
          // VECTOR = 1, VECTOR_TIMEGATE = 6
            MTEnum.CalMethod calmethod = MTEnum.CalMethod.VECTOR;
            if(1 == calMethod)
            {
                return MTEnum.CalMethod.VECTOR;
            }
            else if( 2 == calMethod)
            {
                return MTEnum.CalMethod.VECTOR_TIMEGATE;
            }
            return calmethod;
        }
        
        /// <summary>
        /// VECTOR maps to 1. VECTOR_TIMEGATE and every other enum value map to 2 through the
        /// default case.
        /// </summary>
        private Int16 ConvertCalMethodEnumtoNumber(MTEnum.CalMethod calmethod)
        {
            Int16 retVal = 0;
            switch(calmethod)
            {
                case MTEnum.CalMethod.VECTOR:
                    retVal = 1;
                    break;
                case MTEnum.CalMethod.VECTOR_TIMEGATE:
                    retVal = 2;
                    break;

                default:
                    retVal = 2;
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// Maps 1 to DUT and 2 to REFERENCE_PLANE and returns true. Any other number returns false
        /// and sets DUT, which the setter discards because it stops on false.
        /// </summary>
        private bool ConvertReferencePlaneLocationNumberToEnum(Int16 refPlaneLocation, 
                                                  ref MTEnum.LRXRefPlaneLocation lrxRefPlaneLocation)
        {
            bool success = true;

            if (1 == refPlaneLocation)
            {
                lrxRefPlaneLocation = MTEnum.LRXRefPlaneLocation.DUT;
            }
            else if (2 == refPlaneLocation)
            {
                lrxRefPlaneLocation = MTEnum.LRXRefPlaneLocation.REFERENCE_PLANE;
            }
            else
            {
                success = false;
                lrxRefPlaneLocation = MTEnum.LRXRefPlaneLocation.DUT;
            }

            return success;
        }

        /// <summary>
        /// Inverse of the converter above; an undefined enum value reads as 1, the same number as
        /// DUT.
        /// </summary>
        private Int16 ConvertRefPlaneLocationEnumtoNumber(MTEnum.LRXRefPlaneLocation lrxRefPlaneLocation)
        {
            Int16 refPlaneLoc = 1;

            switch (lrxRefPlaneLocation)
            {
                case MTEnum.LRXRefPlaneLocation.DUT:
                    refPlaneLoc = 1;
                    break;

                case MTEnum.LRXRefPlaneLocation.REFERENCE_PLANE:
                    refPlaneLoc = 2;
                    break;

                default:
                    refPlaneLoc = 1;
                    break;
            }

            return refPlaneLoc;
        }

        /// <summary>
        /// Maps a CAL_LRX_DEVICE_TYPE number to the middle-tier device type by comparing the Int16
        /// against int-cast constants. On an unknown number it returns false and leaves
        /// lrxDeviceType as the caller set it.
        /// </summary>
        private bool ConvertDeviceTypeNumberToEnum(Int16 type, ref MTEnum.LRXDeviceType lrxDeviceType)
        {
            bool success = true;

            switch (type)
            {
                case (int) CAL_LRX_DEVICE_TYPE.CAL_LRX_DEVICE_TYPE_BROADBAND_LOAD:
                    lrxDeviceType = MTEnum.LRXDeviceType.LOAD;
                    break;

                case (int) CAL_LRX_DEVICE_TYPE.CAL_LRX_DEVICE_TYPE_OPEN_SHORT:
                    lrxDeviceType = MTEnum.LRXDeviceType.REFLECT;
                    break;

                case (int)CAL_LRX_DEVICE_TYPE.CAL_LRX_DEVICE_TYPE_LINE:
                    lrxDeviceType = MTEnum.LRXDeviceType.LINE;
                    break;

                case (int) CAL_LRX_DEVICE_TYPE.CAL_LRX_DEVICE_TYPE_CAPACITIVE:
                    lrxDeviceType = MTEnum.LRXDeviceType.REFLECT_CAPACITOR;                    
                    break; 

                default:
                    success = false;
                    break;
            }

            return success;
        }

        /// <summary>
        /// Inverse mapping over the same four pairs; an enum value with no case reads as 1.
        /// </summary>
        private Int16 ConvertDeviceTypeEnumtoNumber(MTEnum.LRXDeviceType lrxDeviceType)
        {
            Int16 device = 1;

            switch (lrxDeviceType)
            {
                case MTEnum.LRXDeviceType.LOAD:
                    device = (int)CAL_LRX_DEVICE_TYPE.CAL_LRX_DEVICE_TYPE_BROADBAND_LOAD;
                    break;

                case MTEnum.LRXDeviceType.REFLECT:
                    device = (int) CAL_LRX_DEVICE_TYPE.CAL_LRX_DEVICE_TYPE_OPEN_SHORT;
                    break;                

                case MTEnum.LRXDeviceType.LINE:
                    device = (int) CAL_LRX_DEVICE_TYPE.CAL_LRX_DEVICE_TYPE_LINE;
                    break;

                case MTEnum.LRXDeviceType.REFLECT_CAPACITOR:
                    device = (int) CAL_LRX_DEVICE_TYPE.CAL_LRX_DEVICE_TYPE_CAPACITIVE;
                    break;

                default:
                    device = 1;
                    break;
            }

            return device;
        }

        /// <summary>
        /// Maps a CAL_LRX_REFLECTION_TYPE number to short-like, open-like or capacitance-like. An
        /// unknown number returns false and leaves the ref argument as the caller set it.
        /// </summary>
        private bool ConvertReflectionTypeNumberToEnum(Int16 reflectionType, 
                                              ref MTEnum.LRXReflectionTypeUse lrxReflectionType)
        {
            bool success = true;

            switch (reflectionType)
            {
                case (int) CAL_LRX_REFLECTION_TYPE.CAL_LRX_REFLECTION_TYPE_SHORT_LIKE:
                    lrxReflectionType = MTEnum.LRXReflectionTypeUse.ShortLike;
                    break;

                case (int) CAL_LRX_REFLECTION_TYPE.CAL_LRX_REFLECTION_TYPE_OPEN_LIKE:
                    lrxReflectionType = MTEnum.LRXReflectionTypeUse.OpenLike;
                    break;

                case (int) CAL_LRX_REFLECTION_TYPE.CAL_LRX_REFLECTION_TYPE_CAPACTIVE:
                    lrxReflectionType = MTEnum.LRXReflectionTypeUse.CapacitanceLike;
                    break;

                default:
                    success = false;
                    break;
            }

            return success;
        }

        /// <summary>
        /// Inverse of the reflection-type mapping; an enum value with no case reads as 1.
        /// </summary>
        private Int16 ConvertReflectionTypeEnumToNumber(MTEnum.LRXReflectionTypeUse lrxReflectionType)
        {
            Int16 refType = 1;

            switch (lrxReflectionType)
            {
                case MTEnum.LRXReflectionTypeUse.ShortLike:
                    refType = (int) CAL_LRX_REFLECTION_TYPE.CAL_LRX_REFLECTION_TYPE_SHORT_LIKE;
                    break;

                case MTEnum.LRXReflectionTypeUse.OpenLike:
                    refType = (int) CAL_LRX_REFLECTION_TYPE.CAL_LRX_REFLECTION_TYPE_OPEN_LIKE;
                    break;

                case MTEnum.LRXReflectionTypeUse.CapacitanceLike:
                    refType = (int) CAL_LRX_REFLECTION_TYPE.CAL_LRX_REFLECTION_TYPE_CAPACTIVE;
                    break;

                default:
                    refType = 1;
                    break;
            }

            return refType;
        }

        /// <summary>
        /// Estimates the band break-point in GHz from the line lengths in mm. Returns -1 when the
        /// session object is null or the result is not finite. The caller treats -1 as failure.
        /// </summary>
        private double CalculateBandBreakPointFrequency(ISessionObj sessionObject)
        {
            // Band differences used for the calculation :
            //          Band 2 : | device 3 length - device 4 length |
            //          Band 1 : | device 2 length - device 1(through device as length)|

            double breakPointFrequency = 0.0;
            // This check runs before any property read, so a missing session yields the -1 failure
            // value rather than an exception.
            if (null == sessionObject)
            {
                return -1;
            }

            // All four slot lengths are read and converted to millimetres up front, even those the
            // chosen branch ignores. The local names run one behind the slots: dev1Length is
            // LRX_DEVICE2, dev2Length LRX_DEVICE3 and dev3Length LRX_DEVICE4.
            double th_length = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_TH].LineModel.Length;
            th_length = th_length * 1000;               //unit conversion to mm from m

            double dev1Length = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE2].LineModel.Length;
            dev1Length = dev1Length * 1000;               //unit conversion to mm from m

            double dev2Length = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].LineModel.Length;
            dev2Length = dev2Length * 1000;               //unit conversion to mm from m

            double dev3Length = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE4].LineModel.Length;
            dev3Length = dev3Length * 1000;               //unit conversion to mm from m

            // The types follow the same offset: dev3Type is LRX_DEVICE4, dev2Type LRX_DEVICE3 and
            // dev1Type LRX_DEVICE2.
            MTEnum.LRXDeviceType dev3Type = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE4].Type;
            MTEnum.LRXDeviceType dev2Type = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE3].Type;
            MTEnum.LRXDeviceType dev1Type = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_DEVICE2].Type;           
            MTEnum.LRXDeviceType dev0Type = sessionObject.TRApp.RFCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.LRX_TH].Type;

            double differenceBand2 = 0.0;
            double differenceBand1 = 0.0;

            // Only a LINE in the LRX_DEVICE4 slot enables the length-based estimate; any other
            // type takes the centre-frequency branch at the end.
            if (dev3Type == MTEnum.LRXDeviceType.LINE)
            {
                if (dev2Type != MTEnum.LRXDeviceType.LINE)
                {
                    //device 3 is not a line, so the through length is used instead
                    dev2Length = th_length;
                }
                // Band 2 difference, in mm, between LRX_DEVICE4 and either LRX_DEVICE3 or the
                // through. For example, device 4 at 15 mm and device 3 at 10 mm give 5.
                differenceBand2 = Convert.ToDouble(Math.Abs(dev3Length - dev2Length));
                
                // With a LINE in LRX_DEVICE2, both bands contribute; otherwise only band 2 sets
                // the result.
                if (dev1Type == MTEnum.LRXDeviceType.LINE)
                {
                    //line model defined for Band 1 
                    differenceBand1 = Convert.ToDouble(Math.Abs(dev1Length - th_length));

                    // After this swap, differenceBand1 holds the larger difference and
                    // differenceBand2 the smaller, so the 400 numerator is always paired with the
                    // larger spacing.
                    if (differenceBand2 > differenceBand1)
                    {
                        // swap these values. 
                        double temp = differenceBand1;
                        differenceBand1 = differenceBand2;
                        differenceBand2 = temp;
                    }

                    double omegaBand2 = 3 * differenceBand1;        //not using 2/3 and 2
                    double omegaBand1 = 3 * differenceBand2;        //not using 2/3 and 2

                    // Worked example with differences of 20 mm and 5 mm: omegaBand2 = 400/60 =
                    // 6.667, omegaBand1 = 25/15 = 1.667, and the square root of their product is
                    // 3.333 GHz. In closed form the result is 100 / (3 · √(d1 · d2)).
                    omegaBand2 = 400 / omegaBand2;
                    omegaBand1 = 25 / omegaBand1;

                    // A zero difference makes one factor infinite and the product infinite, which
                    // the finiteness check below turns into -1.
                    breakPointFrequency = Math.Sqrt(omegaBand2 * omegaBand1);
                    
                }
                else
                {
                    // line model is not defined for Band 1 
                    double omega = 3 * differenceBand2;

                    // With only band 2 defined, the result is 25 / (3 * difference). Example: a 5
                    // mm difference gives 25/15 = 1.667 GHz. A zero difference divides by zero and
                    // gives infinity, which is reported as -1 below.
                    breakPointFrequency = 25 / omega;

                }
            }
            else
            {
                // When LRX_DEVICE4 is not a line, the break point is the linear sweep's centre
                // frequency in GHz; for example, a 6e9 Hz centre gives 6.
                breakPointFrequency = sessionObject.TRApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9; //Hz to GHz conversion;
            }

            // Catches the divide-by-zero results from equal line lengths and hands back the
            // caller's failure marker instead of an infinite frequency.
            if (double.IsInfinity(breakPointFrequency) || double.IsNaN(breakPointFrequency))
            {
                return -1;
            }

            // Rounding to 9 decimal places in GHz keeps one-hertz resolution once the caller
            // multiplies by 1e9; for example, 3.3333333333 becomes 3.333333333.
            breakPointFrequency = Math.Round(breakPointFrequency, 9);
            return breakPointFrequency;

        }

        /// <summary>
        /// Maps device numbers 1 to 4 onto the through slot and device slots 2 to 4, so device 1 is
        /// the through, as with the Device1 setters that write LRX_TH. Other numbers return false
        /// and leave lrxDevice unchanged.
        /// </summary>
        private bool ConvertDeviceNumberToEnum(Int16 type, ref MTEnum.LRXDevicesNum lrxDevice)
        {
            bool success = true;

            switch (type)
            {
                case 1:
                    lrxDevice = MTEnum.LRXDevicesNum.LRX_TH;
                    break;

                case 2:
                    lrxDevice = MTEnum.LRXDevicesNum.LRX_DEVICE2;
                    break;

                case 3:
                    lrxDevice = MTEnum.LRXDevicesNum.LRX_DEVICE3;
                    break;

                case 4:
                    lrxDevice = MTEnum.LRXDevicesNum.LRX_DEVICE4;
                    break;

                default:
                    success = false;
                    break;
            }

            return success;
        }
        #endregion


    }
}
