/*
 * Exposes the power-sweep settings and power calibration of a test session as calls that return
 * numeric status codes. Each method validates the session through the bridge, and save and recall
 * check the file path first. An Unassigned product becomes eRetValException before any state is
 * touched. Port-scoped calls then convert the short port number to a PortNumberEnum with
 * ConversionFunctions and read or write that entry of
 * TRApp.LinearPowerSweep.PowerSweepPortPowerCollection. Calibration is started and aborted through
 * the session object, save uses the collection's current port, and exceptions from lower layers
 * pass straight through to the caller.
 */
using AC_MiddleTierPublic;
using DriverWrapper_Vesuvius;
using System;
using System.Collections.Generic;

namespace AC_BridgeLayer
{
	/// <summary>
	/// Holds no per-session data of its own; all state lives in the ISessionObj passed to each
	/// call, so one shared instance serves every session.
	/// </summary>
	internal class PowerSweepPowerCal
	{
		/// <summary>
		/// Created on the first Instance call and then reused for the rest of the process.
		/// </summary>
		private static PowerSweepPowerCal instance;
		/// <summary>
		/// Private, so the only way to get an object is through Instance.
		/// </summary>
		private PowerSweepPowerCal()
		{
		}
		//! @cond Doxygen_Suppress
		public static PowerSweepPowerCal Instance()
		{
			// The first call creates the object and later calls return the same reference.
			if (instance == null)
			{
				instance = new PowerSweepPowerCal();
			}
			return instance;
		}
		//! @endcond

		public uint SetCWFrequencyPowerCalibrationPort(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber)
		{
			// Starts as success but is overwritten by the validation result below, so the bridge's
			// code decides the path from there on.
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;

			try
			{
				// This overload receives the port as well as the session id; any non-success code
				// it returns becomes the method's result unchanged.
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				// An Unassigned product takes priority over whatever code validation returned; the
				// call reports eRetValException and exits without touching the session.
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				// Read only property, Port number is set at the time of power calibration @ PerformCWFrequencyPowerCalibration
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// A valid session gets eRetValNotImplemented rather than success, so a caller
					// cannot mistake this setter for one that stored the port.
					retVal = (uint) DefaultValues.RetVals.eRetValNotImplemented;
				}
			}
			catch (Exception ex)
			{
				// Rethrows with the original stack trace; nothing is logged or turned into a
				// status code at this layer.
				throw;
			}
			return retVal;
		}

		public uint GetCWFrequencyPowerCalibrationPort(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref short portNumber)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;

			try
			{
				// Validates without a port, so the incoming portNumber is neither read nor
				// assigned.
				retVal = bridge.ValidateSession(sessionId, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// A valid session gets eRetValNotImplemented and portNumber comes back as the
					// caller passed it.
					retVal = (uint)DefaultValues.RetVals.eRetValNotImplemented;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint SetCWFrequencyPowerCalibrationTargetStartPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, double startPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			// PORT_NOT_AVAILABLE is the placeholder kept if the conversion below fails.
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				// The && short-circuits, so the port is converted only after validation succeeds.
				// If the conversion returns false, nothing is written and the call still returns
				// success. For example, success from validation plus an unmappable port gives a
				// success code with no change.
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess &&
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// The double argument is narrowed to float before it is stored, so digits
					// beyond float precision are lost. A value read back through the getter can
					// differ slightly from the value that was passed in.
					sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].LinearPowerCal.TargetStartPower = (float)startPower;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint GetCWFrequencyPowerCalibrationTargetStartPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref double startPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				// Getters use the same validate-then-convert steps as the setters; on any failed
				// step startPower keeps the value the caller passed in.
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess &&
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// The stored float is widened to double, so the caller sees the float-rounded
					// value rather than the exact double it may have set.
					startPower = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].LinearPowerCal.TargetStartPower;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint SetCWFrequencyPowerCalibrationTargetStopPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, double stopPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				// Validation and conversion work as in the start-power setter, with the same early
				// exit for an Unassigned product.
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					/// Target Stop Power.
					retVal = (uint)DefaultValues.RetVals.eRetValBadArgument;
				}

			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint GetCWFrequencyPowerCalibrationTargetStopPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref double stopPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// Reads the stop target from the same LinearPowerCal entry that holds the
					// start target, widened from float to double.
					stopPower = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].LinearPowerCal.TargetStopPower;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		/// <summary>
		/// Starts a power-sweep calibration on the converted port. The returned code reflects only
		/// session and port validation; progress and outcome are read through
		/// IsCWFrequencyPowerCalibrationComplete and IsCWFrequencyPowerCalibrationSuccessful.
		/// </summary>
		public uint PerformCWFrequencyPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				//! @MTAPI MTP.8008
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// The PowerSweep calibration type is passed with the converted port; if the
					// conversion failed this line is skipped and success is still returned.
					sessionObject.PerformPowerCalibration(availablePortNumber, PowerCalibrationType.PowerSweep);
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}


		//! @MTAPI MTP.8007
		public uint IsCWFrequencyPowerCalibrationComplete(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref bool isComplete)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				// portNumber takes part only in validation and is not converted to a port entry
				// here.
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// The flag is read from the session object, not from a per-port entry, so
					// every valid port number yields the same answer.
					isComplete = sessionObject.LinearPowerCalibrationComplete;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint IsCWFrequencyPowerCalibrationSuccessful(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref bool isSuccessful)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// Like the completion flag, this comes from the session as a whole; portNumber
					// only affects validation.
					isSuccessful = sessionObject.LinearPowerCalibrationSuccessful;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8008
		public uint SaveCWFrequencyPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string fileNameWithPath)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				// The path is checked before the session. Any non-success result from
				// isValidString is reported as eRetValNoSuchPath instead of the bridge's own code.
				retVal = bridge.isValidString(fileNameWithPath, sessionId);
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// The session-only overload is used because no port is given; the port comes
					// from the collection's CurrentPort below.
					retVal = bridge.ValidateSession(sessionId, out product);
					if (product == NIVNAProduct.Unassigned)
					{
						return (uint)DefaultValues.RetVals.eRetValException;
					}
					if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
					{
						// Only the CurrentPort entry is saved, so which port's calibration lands
						// in the file depends on CurrentPort when this runs. Without an existing
						// calibration the result is eRetNoCalibrationExists and SaveCal is not
						// called.
						if (sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.CalInfo.CalExist)
						{
							sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.SaveCal(fileNameWithPath);
						}
						else
						{
							retVal = (uint)DefaultValues.RetVals.eRetNoCalibrationExists;
						}
					}
				}
				else
				{
					retVal = (uint) DefaultValues.RetVals.eRetValNoSuchPath;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8009
		public uint RecallCWFrequencyPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string fileNameWithPath)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				// Unlike save, recall uses isValidFile and returns its code unchanged on failure,
				// so the caller sees the bridge's own reason.
				retVal = bridge.isValidFile(fileNameWithPath, sessionId);
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					retVal = bridge.ValidateSession(sessionId, out product);
					if (product == NIVNAProduct.Unassigned)
					{
						return (uint)DefaultValues.RetVals.eRetValException;
					}
					if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
					{
						// The load is issued on the collection as a whole rather than on a chosen
						// port entry.
						sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.LoadLinearCal(fileNameWithPath);

					}
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint GetCWFrequencyPowerCalibrationInstructionString(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
			ref string instruction)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				// This call takes no port, so validation checks only the session.
				retVal = bridge.ValidateSession(sessionId, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// A valid session gets eRetNotApplicable and instruction is left as the caller
					// passed it.
					retVal = (uint) DefaultValues.RetVals.eRetNotApplicable;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint DoesCWFrequencyPowerCalibrationExist(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref bool doesCalExist)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				// Unlike the value accessors, this method checks validation and port conversion in
				// two separate steps so it can report a conversion failure.
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// A port that cannot be converted fails the call with eRetValException. The
					// setters and getters instead return success and leave the value untouched.
					if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
					{
						doesCalExist = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].LinearPowerCal.CalInfo.CalExist;
					}
					else
					{
						return retVal = (uint)DefaultValues.RetVals.eRetValException;
					}
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8010
		public uint ApplyCWFrequencyPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, bool applyCal)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				// Validation and conversion must both succeed before the calibration state is
				// looked at or changed.
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// Switching on needs a stored calibration for that port. With applyCal=true
					// and CalExist=false the call returns eRetValBadArgument and leaves
					// IsLinearCalOn as it was. With applyCal=false the flag is cleared whether or
					// not a calibration exists.
					if (applyCal && !(sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].LinearPowerCal.CalInfo.CalExist))
					{
						return retVal = (uint)DefaultValues.RetVals.eRetValBadArgument;
					}
					// Only this port's entry changes; other ports keep their own IsLinearCalOn
					// setting.
					sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].IsLinearCalOn = applyCal;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint SetCWFrequencyPowerSweepNumberOfPoints(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, int numPoints)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				retVal = bridge.ValidateSession(sessionId, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// The point count belongs to the sweep as a whole, so no port is validated.
					// The value is handed to TRApp without a range check at this layer.
					sessionObject.TRApp.LinearPowerSweep.NumPoints = numPoints;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint GetCWFrequencyPowerSweepNumberOfPoints(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref int numOfPoints)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				retVal = bridge.ValidateSession(sessionId, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// Returns the sweep-wide count shared by all ports.
					numOfPoints = sessionObject.TRApp.LinearPowerSweep.NumPoints;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint SetCWFrequencyPowerSweepPortSelection(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;

			try
			{
				// The port is passed to validation, so an invalid port can still yield a different
				// error code before eRetValNotImplemented is reached.
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				// Read only Port Number is set at the time of the power sweep measurement.
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					retVal = (uint)DefaultValues.RetVals.eRetValNotImplemented;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint GetCWFrequencyPowerSweepPortSelection(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref short portNumber)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;

			try
			{
				// portNumber is sent to validation with its incoming value and is never assigned,
				// so the caller gets back what it passed in.
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					retVal = (uint)DefaultValues.RetVals.eRetValNotImplemented;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint SetCWFrequencyPowerSweepStartPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, float startPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// Start, stop, offset, step size, single-power mode and single-power level are
					// each stored on the port's own entry through this same validate, convert and
					// write sequence.
					sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].StartPower = startPower;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint GetCWFrequencyPowerSweepStartPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref float startPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// On a failed validation or conversion, startPower keeps the caller's value,
					// so callers should check the returned code before using it.
					startPower = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].StartPower;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint SetCWFrequencyPowerSweepStopPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, float stopPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// No ordering check against the start power is made here; any start/stop
					// combination is passed down as given.
					sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].StopPower = stopPower;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint GetCWFrequencyPowerSweepStopPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref float stopPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					stopPower = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].StopPower;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint SetCWFrequencyPowerSweepPowerOffset(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, float powerOffset)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// The offset is stored per port and is independent of the start and stop
					// values written by the neighbouring setters.
					sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].PowerOffset = powerOffset;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint GetCWFrequencyPowerSweepPowerOffset(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref float powerOffset)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					powerOffset = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].PowerOffset;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint SetCWFrequencyPowerSweepStepSize(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, float stepSize)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// The step size is stored as given; this layer does not check it against the
					// start-to-stop span.
					sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].StepSize = stepSize;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint GetCWFrequencyPowerSweepStepSize(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref float stepSize)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// The explicit float cast matches the out parameter's type.
					stepSize = (float)sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].StepSize;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint SetCWFrequencyPowerSweepSinglePowerMode(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, bool singlePowerMode)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// This sets only the mode flag; the level has its own setter further down, and
					// each is stored on the port entry separately.
					sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].IsSinglePowerOn = singlePowerMode;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint GetCWFrequencyPowerSweepSinglePowerMode(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref bool singlePowerMode)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// Reads back the same per-port flag the setter writes.
					singlePowerMode = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].IsSinglePowerOn;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint SetCWFrequencyPowerSweepSinglePowerLevel(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, float singlePowerLevel)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// The level is stored even if single-power mode is currently off.
					sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].SinglePowerValue = singlePowerLevel;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		public uint GetCWFrequencyPowerSweepSinglePowerLevel(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref float singlePowerLevel)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					singlePowerLevel = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[availablePortNumber].SinglePowerValue;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8005
		public uint CouplePortPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, bool couplePortPower)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				// Coupling is session-wide, so only the session is validated.
				retVal = bridge.ValidateSession(sessionId, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// This writes LinearFrequencySweep's PortPowerCollection, not the power-sweep
					// collection the other methods use.
					sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = couplePortPower;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		/// <summary>
		/// Takes a PortNumberEnum directly, so there is no short-to-enum conversion and no port
		/// validation. powerList is null on every early return and otherwise holds whatever
		/// EffPowerListDisplay returns.
		/// </summary>
		public uint GetPowerValues(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, MTEnum.PortNumberEnum portNumberEnum, out List<float> powerList)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			// An out parameter must be assigned before any return, including the Unassigned exit,
			// hence null here.
			powerList = null;
			try
			{
				retVal = bridge.ValidateSession(sessionId, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					// An enum value with no matching entry is left to the collection indexer, and
					// anything it throws propagates through the rethrow below.
					powerList = sessionObject.TRApp.LinearPowerSweep.PowerSweepPortPowerCollection[portNumberEnum].EffPowerListDisplay;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		/// <summary>
		/// Counterpart to PerformCWFrequencyPowerCalibration: it takes the same port and PowerSweep
		/// type and goes to the session object's abort call.
		/// </summary>
		public uint AbortPowerSweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			MTEnum.PortNumberEnum availablePortNumber = MTEnum.PortNumberEnum.PORT_NOT_AVAILABLE;
			try
			{
				retVal = bridge.ValidateSession(sessionId, portNumber, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				//! @MTAPI MTP.8008
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess && 
						ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref availablePortNumber))
				{
					// As with starting a calibration, the returned code reflects only validation
					// and conversion, not the abort itself.
					sessionObject.AbortPowerCalibration(availablePortNumber, PowerCalibrationType.PowerSweep);
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}


	}
}
