/*
 * Gives callers session-checked access to the NXN application object held by a session object:
 * device lengths, the IF path de-embed flag, file and sweep direction, device-pair S2P path names,
 * and device solving. Every method except Instance() follows one pattern: ask the bridge to
 * validate the session id, return 1022 if the reported product status is Unassigned, and touch
 * NXNApp only when the validation error code is zero. Results are returned as uint error codes,
 * while exceptions from validation or NXNApp reach the caller unchanged. One lazily created
 * instance is shared through Instance().
 */
using AC_MiddleTier;
using AC_MiddleTierPublic;
using System;
using System.Xml.XPath;

namespace AC_BridgeLayer
{
    class NxN
    {
        /// <summary>
        /// Returned when ValidateSession leaves the product status Unassigned; this takes
        /// precedence over whatever code ValidateSession itself returned.
        /// </summary>
        private const uint InvalidSessionError = 1022;

        /// <summary>
        /// Created on the first Instance() call and reused by every later call.
        /// </summary>
        private static NxN instance = null;
        /// <summary>
        /// Returns the instance avaiable.
        /// </summary>
        /// <returns>
        /// Returns the internal instance. Otherwise, creates a new one if
        /// no instance has been created already.
        /// </returns>
        public static NxN Instance()
        {
            if (instance == null)
            {
                instance = new NxN();
            }
            return instance;
        }

        /// <summary>
        /// Stores the length of Device1 on the session's NXN application and returns the validation
        /// error code, or 1022 for an unassigned session.
        /// </summary>
        public uint SetNXNDevice1Length(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, double DeviceLength)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                // ValidateSession gives two results, an error code and a product status through
                // the out parameter, and both are checked below.
                errCode = bridge.ValidateSession(sessionId, out status);
                // Checked before errCode, so an Unassigned status returns 1022 even when errCode
                // is 0; with an assigned status and a nonzero errCode, that code is returned and
                // nothing is written.
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                // For example, if validation returns 0 with an assigned status, the length is
                // written and 0 is returned; if it returns 5, the device keeps its old length and
                // 5 is returned.
                if (errCode == 0)
                {
                    // No range check is made here, so any double the caller passes is handed to
                    // the Length setter.
                    sessionObject.NXNApp.Devices[MTEnum.NbyNDeviceEnum.Device1].Length = DeviceLength;
                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace, so failures
                // surface as exceptions rather than as error codes.
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Reads Device1's length into the ref parameter; on 1022 or a nonzero validation code the
        /// caller's variable keeps the value it had before the call.
        /// </summary>
        public uint GetNXNDevice1Length(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref double DeviceLength)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    DeviceLength = sessionObject.NXNApp.Devices[MTEnum.NbyNDeviceEnum.Device1].Length;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Same pattern as the Device1 setter, applied to Device2.
        /// </summary>
        public uint SetNXNDevice2Length(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, double DeviceLength)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    sessionObject.NXNApp.Devices[MTEnum.NbyNDeviceEnum.Device2].Length = DeviceLength;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Same pattern as the Device1 getter; DeviceLength stays untouched unless validation
        /// returns 0 with an assigned status.
        /// </summary>
        public uint GetNXNDevice2Length(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref double DeviceLength)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    DeviceLength = sessionObject.NXNApp.Devices[MTEnum.NbyNDeviceEnum.Device2].Length;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Same pattern as the Device1 setter, applied to Device3.
        /// </summary>
        public uint SetNXNDevice3Length(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, double DeviceLength)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    sessionObject.NXNApp.Devices[MTEnum.NbyNDeviceEnum.Device3].Length = DeviceLength;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Same pattern as the Device1 getter, reading Device3.
        /// </summary>
        public uint GetNXNDevice3Length(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref double DeviceLength)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    DeviceLength = sessionObject.NXNApp.Devices[MTEnum.NbyNDeviceEnum.Device3].Length;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Turns IF path de-embedding on or off for the session's NXN application.
        /// </summary>
        public uint SetNXNIFDeEmbed(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, bool applyIFDeEmbed)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    // Only the flag is set here; the de-embed file path is set separately through
                    // LoadNXNIFDeEmbedS2PFile.
                    sessionObject.NXNApp.IFPath.IsIFPathDeembed = applyIFDeEmbed;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Reads the IF path de-embed flag into the ref parameter, leaving it unchanged on any
        /// error return.
        /// </summary>
        public uint GetNXNIFDeEmbed(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref bool applyIFDeEmbed)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    applyIFDeEmbed = sessionObject.NXNApp.IFPath.IsIFPathDeembed;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }


        /// <summary>
        /// Maps a boolean direction onto the IF path's port direction.
        /// </summary>
        public uint SetNXNIFSweepDirection(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, bool bDirection)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    // true selects PortOne and false selects PortTwo; GetNXNIFSweepDirection
                    // applies the reverse mapping.
                    if (bDirection == true)
                    {
                        sessionObject.NXNApp.IFPath.IFPathDirection = MTEnum.ApplicationDirection.PortOne;
                    }
                    else
                    {
                        sessionObject.NXNApp.IFPath.IFPathDirection = MTEnum.ApplicationDirection.PortTwo;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Reports the IF path direction as a boolean, true for PortOne.
        /// </summary>
        public uint GetNXNIFSweepDirection(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref bool bDirection)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    // Any direction other than PortOne reads back as false, so a stored PortTwo
                    // gives false and so does any other enum value.
                    if (sessionObject.NXNApp.IFPath.IFPathDirection == MTEnum.ApplicationDirection.PortOne)
                    {
                        bDirection = true;
                    }
                    else
                    {
                        bDirection = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Asks NXNApp to solve the modified IF path, using the given S2P file path.
        /// </summary>
        public uint SolveNXNModifiedIF(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string s2pFileNameWithPath)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    // The path is passed on without checks in this method, so null, empty or
                    // missing paths are left to SolveDevice.
                    sessionObject.NXNApp.SolveDevice(MTEnum.NbyNDeviceEnum.ModifiedIFPath, s2pFileNameWithPath);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Asks NXNApp to solve Device1 with the given S2P file path.
        /// </summary>
        public uint SolveNXNDevice1(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string s2pFileNameWithPath)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    sessionObject.NXNApp.SolveDevice(MTEnum.NbyNDeviceEnum.Device1, s2pFileNameWithPath);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Asks NXNApp to solve Device2 with the given S2P file path.
        /// </summary>
        public uint SolveNXNDevice2(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string s2pFileNameWithPath)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    sessionObject.NXNApp.SolveDevice(MTEnum.NbyNDeviceEnum.Device2, s2pFileNameWithPath);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Asks NXNApp to solve Device3 with the given S2P file path.
        /// </summary>
        public uint SolveNXNDevice3(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string s2pFileNameWithPath)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    sessionObject.NXNApp.SolveDevice(MTEnum.NbyNDeviceEnum.Device3, s2pFileNameWithPath);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

        /// <summary>
        /// Records the IF de-embed S2P path on the IF path; this method doesn't open or read the
        /// file.
        /// </summary>
        public uint LoadNXNIFDeEmbedS2PFile(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string IFDeEmbeds2pFileNameWithPath)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    // Stored as given; turning de-embedding on is a separate call to
                    // SetNXNIFDeEmbed.
                    sessionObject.NXNApp.IFPath.IFPathDeembedPathName = IFDeEmbeds2pFileNameWithPath;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }


        /// <summary>
        /// Sets the S2P path names of three device pairs: Device1–Port2, Device1–Port3 and
        /// Device2–Port3.
        /// </summary>
        public uint LoadNXNS2PFiles(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string Dev1P2s2pFileNamePath, string Dev1P3s2pFileNamePath, string Dev2P3s2pFileNamePath)
        {
            uint errCode = 0;
            NIVNAProduct status = NIVNAProduct.Unassigned;
            try
            {
                errCode = bridge.ValidateSession(sessionId, out status);
                if (status == NIVNAProduct.Unassigned)
                {
                    return InvalidSessionError;
                }

                if (errCode == 0)
                {
                    // Assigned one after another; if a later assignment throws, the paths set
                    // earlier stay in place and the exception reaches the caller.
                    sessionObject.NXNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.Device1Port2].PathName = Dev1P2s2pFileNamePath;
                    sessionObject.NXNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.Device1Port3].PathName = Dev1P3s2pFileNamePath;
                    sessionObject.NXNApp.DevicePairs[MTEnum.NbyNDevicePairsEnum.Device2Port3].PathName = Dev2P3s2pFileNamePath;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return errCode;
        }

    }
}
