/*
 * Adapts flat native-style arguments into calls on one shared bridge object and hands back its
 * status as an int. The arguments are unsigned session ids, ushort 0/1 flags, pointers to
 * zero-terminated byte strings and pointers to numeric buffers. Most methods fetch the bridge
 * through GetBridgeClass, which reads StaticBridgeClass.g_BridgeClass, forward the converted
 * arguments and cast the result. Incoming flags become bools: most setters treat only 1 as true,
 * while a smaller group treats any nonzero value as true. Getters write 1 or 0 back through the
 * caller's pointer after the call, whatever status the bridge returned. Initialize writes out the
 * session id that most other methods take as their first argument.
 */
using System;
using System.Runtime.InteropServices;
using AC_BridgeLayer;

namespace KBridgeCom
{
	/// <summary>
	/// Holds no state of its own. Every method reaches the bridge through the static field
	/// StaticBridgeClass.g_BridgeClass, either directly or through GetBridgeClass, so all sessions
	/// share that one object. If the field were null, every call here would throw
	/// NullReferenceException on the member access.
	/// </summary>
	internal class Module1
	{
		/// <summary>
		/// Reads the static field on every call instead of caching it, so a new object stored in
		/// StaticBridgeClass.g_BridgeClass is used from the next call on.
		/// </summary>
		internal static IBridgeClass GetBridgeClass()
		{
			return StaticBridgeClass.g_BridgeClass;
		}

		/// <summary>
		/// Maps an incoming 16-bit flag to bool by exact comparison with 1. Only 1 gives true; 0, 2
		/// and 65535 all give false. Initialize uses it for both of its flags.
		/// </summary>
		[return:MarshalAs(UnmanagedType.I1)]
		internal static bool ConvertViBooleanToBool(ushort value)
		{
			if (value != 1)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reverse mapping of ConvertViBooleanToBool: true gives 1, and false gives 0.
		/// </summary>
		internal static ushort ConvertBoolToViBoolean([MarshalAs(UnmanagedType.I1)] bool value)
		{
			if (value != true)
			{
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Unlike the other wrappers, it reads the static field directly and throws the bridge's
		/// result away. It returns 0 whenever the call itself returns normally, so the caller
		/// cannot see a failure status from the bridge here.
		/// </summary>
		internal static int ShutDownApp(uint sessionId)
		{
			StaticBridgeClass.g_BridgeClass.ShutDownApp(sessionId);
			return 0;
		}

		/// <summary>
		/// Plain passthrough setter, the shape most methods in this class share. Arguments go to
		/// the bridge unchanged, and the bridge's result is cast to int and returned as the status.
		/// No range check is made here, so a value such as 0 reaches the bridge as it is.
		/// </summary>
		internal static int SetIFBW(uint sessionId, uint value)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetIFBW(sessionId, value);
		}

		/// <summary>
		/// Forwards the averaging factor unchanged; any limit on its range is up to the bridge,
		/// since nothing is checked here.
		/// </summary>
		internal static int SetAveragingFactor(uint sessionId, uint value)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAveragingFactor(sessionId, value);
		}

		/// <summary>
		/// Converts the flag with an exact test for 1, so 1 switches averaging on while 0, 2 or any
		/// other value passes false.
		/// </summary>
		internal static int SetAveragingOnOff(uint sessionId, ushort value)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAveragingOnOff(sessionId, (value == 1) ? true : false);
		}

		/// <summary>
		/// Template for every bool getter in this class. The bridge fills a local bool by ref, the
		/// bool becomes 1 or 0, and that value is written through the caller's pointer, which must
		/// be valid and writable.
		/// </summary>
		internal static unsafe int GetAveragingOnOff(uint sessionId, ushort* value)
		{
			ushort viBoolean;
			// boolValue starts false, so if the bridge leaves it untouched the caller receives 0.
			bool boolValue = false;
			// The status is only held here; it does not gate the write-back below, so *value is
			// set even when the bridge reports a failure.
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetAveragingOnOff(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*value = viBoolean;
			return result;
		}

		/// <summary>
		/// The averaging type is an opaque uint passed through unchanged; its meaning lives in the
		/// bridge.
		/// </summary>
		internal static int SetAveragingType(uint sessionId, uint value)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAveragingType(sessionId, value);
		}

		/// <summary>
		/// Takes only the session, so the reset applies to whatever averaging state the bridge
		/// keeps for that session.
		/// </summary>
		internal static int ResetAveragingCount(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ResetAveragingCount(sessionId);
		}

		/// <summary>
		/// Smoothing is set per trace: traceNum passes through unchanged, and mode uses the exact
		/// test for 1, so mode 2 turns smoothing off.
		/// </summary>
		internal static int SetSmoothingMode(uint sessionId, uint traceNum, ushort mode)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetSmoothingMode(sessionId, traceNum, (mode == 1) ? true : false);
		}

		/// <summary>
		/// Per-trace counterpart of GetAveragingOnOff: the bridge's bool for traceNum comes back
		/// through *mode as 1 or 0, and the write happens whatever the status.
		/// </summary>
		internal static unsafe int GetSmoothingMode(uint sessionId, uint traceNum, ushort* mode)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetSmoothingMode(sessionId, traceNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*mode = viBoolean;
			return result;
		}

		/// <summary>
		/// The percentage stays a float all the way to the bridge, with no scaling or clamping
		/// here.
		/// </summary>
		internal static int SetSmoothingPercentage(uint sessionId, uint traceNum, float percentage)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetSmoothingPercentage(sessionId, traceNum, percentage);
		}

		/// <summary>
		/// Port numbers are 16-bit signed values in this API. The port and float power level pass
		/// through without conversion.
		/// </summary>
		internal static int SetInternalSrcPwr(uint sessionId, short portNumber, float pwrLevel)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetInternalSrcPwr(sessionId, portNumber, pwrLevel);
		}

		/// <summary>
		/// Start, stop, center and span each go to the bridge in a separate call. This layer keeps
		/// no relation among them and does not reorder or check them, so any coupling between them
		/// happens beyond this wrapper.
		/// </summary>
		internal static int SetStartFrequency(uint sessionId, double start)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetStartFrequency(sessionId, start);
		}

		internal static int SetStopFrequency(uint sessionId, double stop)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetStopFrequency(sessionId, stop);
		}

		internal static int SetCenterFrequency(uint sessionId, double center)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCenterFrequency(sessionId, center);
		}

		internal static int SetSpanFrequency(uint sessionId, double span)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetSpanFrequency(sessionId, span);
		}

		/// <summary>
		/// The point count passes through as a uint, and nothing here checks it against any limit.
		/// </summary>
		internal static int SetNumberOfFrequencyPoints(uint sessionId, uint numPoints)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNumberOfFrequencyPoints(sessionId, numPoints);
		}

		/// <summary>
		/// CW frequency is a double passed unchanged. SetCwMode below toggles the mode itself with
		/// the exact-1 rule.
		/// </summary>
		internal static int SetCwFrequency(uint sessionId, double cwFreq)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCwFrequency(sessionId, cwFreq);
		}

		/// <summary>
		/// cwOnOff of 1 enables CW mode; every other value, including 2, passes false.
		/// </summary>
		internal static int SetCwMode(uint sessionId, ushort cwOnOff)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCwMode(sessionId, (cwOnOff == 1) ? true : false);
		}

		/// <summary>
		/// Writes the CW mode back as 1 or 0 through cwOnOff, even when the bridge call fails.
		/// </summary>
		internal static unsafe int GetCwMode(uint sessionId, ushort* cwOnOff)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetCwMode(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*cwOnOff = viBoolean;
			return result;
		}

		/// <summary>
		/// The CW point count is forwarded unchanged as a uint.
		/// </summary>
		internal static int SetCwNumberOfPoints(uint sessionId, uint cwPoints)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCwNumberOfPoints(sessionId, cwPoints);
		}

		/// <summary>
		/// The method name keeps the bridge's spelling, Sensistivity, because the call must match
		/// the bridge member. The result is reported as 1 or 0 through isHigh.
		/// </summary>
		internal static unsafe int GetExistingRFCalHighSensistivity(uint sessionId, ushort* isHigh)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetExistingRFCalHighSensistivity(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*isHigh = viBoolean;
			return result;
		}

		/// <summary>
		/// useCalB uses the nonzero rule, unlike most setters here: 0 gives false and any other
		/// value gives true, so useCalB of 2 selects true. portNumber and calType pass through
		/// unchanged.
		/// </summary>
		internal static int SetRFCalType(uint sessionId, ushort useCalB, short portNumber, uint calType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetRFCalType(sessionId, (useCalB != 0) ? true : false, portNumber, calType);
		}

		/// <summary>
		/// Forwards the abort with the session only; any RF calibration in progress is identified
		/// by the bridge, not by an argument here.
		/// </summary>
		internal static int AbortCurrentRFCal(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().AbortCurrentRFCal(sessionId);
		}

		/// <summary>
		/// Reports the RF calibration status flag as 1 or 0. The local starts false, so 0 is
		/// written if the bridge leaves it alone.
		/// </summary>
		internal static unsafe int GetRFCalStatus(uint sessionId, ushort* status)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetRFCalStatus(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*status = viBoolean;
			return result;
		}

		/// <summary>
		/// Setter half of GetRFCalStatus. It uses the exact-1 rule, so a status of 2 is sent as
		/// false.
		/// </summary>
		internal static int SetRFCalStatus(uint sessionId, ushort status)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetRFCalStatus(sessionId, (status == 1) ? true : false);
		}

		/// <summary>
		/// Passes the standard type as a uint and the port as a short, in that order, which matches
		/// the bridge call.
		/// </summary>
		internal static int MeasureReflectionStandard(uint sessionId, uint type, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().MeasureReflectionStandard(sessionId, type, portNumber);
		}

		/// <summary>
		/// The short port is cast to uint for the bridge. Positive ports keep their value, while a
		/// negative one wraps, for example -1 becomes 4294967295.
		/// </summary>
		internal static int MeasureTransmissionStandard(uint sessionId, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().MeasureTransmissionStandard(sessionId, (uint)portNumber);
		}

		/// <summary>
		/// Takes no port from the caller and always passes a fixed second argument of 1 to the
		/// bridge.
		/// </summary>
		internal static int MeasureIsolationStandard(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().MeasureIsolationStandard(sessionId, 1);
		}

		/// <summary>
		/// Takes only the session; any measured standards the bridge holds for that session are
		/// what it acts on.
		/// </summary>
		internal static int SetRFCalComplete(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetRFCalComplete(sessionId);
		}

		/// <summary>
		/// Flag for whether an RF calibration exists, written as 1 or 0 whatever status the bridge
		/// returns.
		/// </summary>
		internal static unsafe int GetRFCalExistStatus(uint sessionId, ushort* status)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetRFCalExistStatus(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*status = viBoolean;
			return result;
		}

		/// <summary>
		/// Starts the automatic calibration sequence. The Continue, IsReady and IsAutoCalibration
		/// methods below drive and query the same session.
		/// </summary>
		internal static int BeginAutoCalCalibration(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().BeginAutoCalCalibration(sessionId);
		}

		/// <summary>
		/// Template for string inputs. new string(sbyte*) reads bytes from the pointer up to the
		/// first zero byte, so the caller's buffer must be zero-terminated. The resulting managed
		/// string is what the bridge receives; nothing is written back to the buffer.
		/// </summary>
		internal static unsafe int LoadAutoCalCharacterizationFile(uint sessionId, sbyte* pathName)
		{
			string pathName2 = new string(pathName);
			return (int)KBridgeCom.Module1.GetBridgeClass().LoadAutoCalCharacterizationFile(sessionId, pathName2);
		}

		/// <summary>
		/// Same string handling as LoadAutoCalCharacterizationFile. The path is read only and
		/// passed on, and no file access happens in this layer.
		/// </summary>
		internal static unsafe int SaveAutoCalCharacterizationFile(uint sessionId, sbyte* pathName)
		{
			string pathName2 = new string(pathName);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveAutoCalCharacterizationFile(sessionId, pathName2);
		}

		/// <summary>
		/// The COM port text is passed to the bridge as a string, not parsed into a number here.
		/// </summary>
		internal static unsafe int SetComPort(uint sessionId, sbyte* comPort)
		{
			string com = new string(comPort);
			return (int)KBridgeCom.Module1.GetBridgeClass().SetComPort(sessionId, com);
		}

		/// <summary>
		/// The thru type is an opaque uint forwarded unchanged.
		/// </summary>
		internal static int SetAutoCalThruType(uint sessionId, uint type)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAutoCalThruType(sessionId, type);
		}

		/// <summary>
		/// Orientation is set per port. isLeft uses the exact-1 rule, so only 1 passes true.
		/// </summary>
		internal static int SetAutoCalModuleOrientation(uint sessionId, short portNum, ushort isLeft)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAutoCalModuleOrientation(sessionId, portNum, (isLeft == 1) ? true : false);
		}

		/// <summary>
		/// Reads the per-port orientation back and writes 1 or 0 through isLeft whatever the
		/// status.
		/// </summary>
		internal static unsafe int GetAutoCalModuleOrientation(uint sessionId, short portNum, ushort* isLeft)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetAutoCalModuleOrientation(sessionId, portNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*isLeft = viBoolean;
			return result;
		}

		/// <summary>
		/// The 16-bit unsigned orientation is cast to short for the bridge. Values up to 32767 keep
		/// their value, while 65535 becomes -1.
		/// </summary>
		internal static int SetAutoCalPortOrientation(uint sessionId, short portNum, ushort orient)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAutoCalPortOrientation(sessionId, portNum, (short)orient);
		}

		/// <summary>
		/// The port count is narrowed from ushort to short. For example, 4 stays 4, but 40000 wraps
		/// to -25536.
		/// </summary>
		internal static int SetAutoCalNumberOfPorts(uint sessionId, ushort value)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAutoCalNumberOfPorts(sessionId, (short)value);
		}

		/// <summary>
		/// Only the session is passed, so the abort targets whatever automatic calibration the
		/// bridge is running for it.
		/// </summary>
		internal static int AbortAutoCal(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().AbortAutoCal(sessionId);
		}

		/// <summary>
		/// Reports completion as 1 or 0. IsAutoCalibrationSuccessful is a separate query for the
		/// outcome, so a complete flag alone does not report success.
		/// </summary>
		internal static unsafe int IsAutoCalibrationComplete(uint sessionId, ushort* status)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsAutoCalibrationComplete(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*status = viBoolean;
			return result;
		}

		/// <summary>
		/// One of the steps that resumes the automatic calibration after a manual connection. It
		/// carries no data, only the session.
		/// </summary>
		internal static int ContinueAutoCalWithTrueThruConnected(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ContinueAutoCalWithTrueThruConnected(sessionId);
		}

		internal static int ContinueAutoCalWithIsolationConnected(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ContinueAutoCalWithIsolationConnected(sessionId);
		}

		/// <summary>
		/// Flag the bridge sets for the true-thru step, copied out as 1 or 0 even when the call
		/// fails.
		/// </summary>
		internal static unsafe int IsReadyForTrueThru(uint sessionId, ushort* status)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsReadyForTrueThru(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*status = viBoolean;
			return result;
		}

		/// <summary>
		/// Flag for the isolation step after an automatic-calibration true thru, written as 1 or 0
		/// through status.
		/// </summary>
		internal static unsafe int IsReadyForIsolationAfterACTrueThru(uint sessionId, ushort* status)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsReadyForIsolationAfterACTrueThru(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*status = viBoolean;
			return result;
		}

		/// <summary>
		/// Thru settings are keyed by a destination and source port pair, passed in that order to
		/// the bridge. The inclusion flag comes back as 1 or 0.
		/// </summary>
		internal static unsafe int GetAdditionalThru(uint sessionId, uint destPort, uint srcPort, ushort* isIncluded)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetAdditionalThru(sessionId, destPort, srcPort, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*isIncluded = viBoolean;
			return result;
		}

		/// <summary>
		/// isIncluded uses the nonzero rule, so any value other than 0 includes the thru. The
		/// matching getter only ever reports 1 or 0.
		/// </summary>
		internal static int SetAdditionalThru(uint sessionId, uint destPort, uint srcPort, ushort isIncluded)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAdditionalThru(sessionId, destPort, srcPort, (isIncluded != 0) ? true : false);
		}

		/// <summary>
		/// The true-thru length, impedance, line loss and reference frequency setters share one
		/// shape. Each passes destPort, srcPort and a double unchanged.
		/// </summary>
		internal static int SetTrueThruLength(uint sessionId, uint destPort, uint srcPort, double trueThruLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTrueThruLength(sessionId, destPort, srcPort, trueThruLength);
		}

		internal static int SetTrueThruImpedance(uint sessionId, uint destPort, uint srcPort, double trueThruImpedance)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTrueThruImpedance(sessionId, destPort, srcPort, trueThruImpedance);
		}

		internal static int SetTrueThruLineLoss(uint sessionId, uint destPort, uint srcPort, double trueThruLineLoss)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTrueThruLineLoss(sessionId, destPort, srcPort, trueThruLineLoss);
		}

		internal static int SetTrueThruReferenceFrequency(uint sessionId, uint destPort, uint srcPort, double trueThruRefFrequency)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTrueThruReferenceFrequency(sessionId, destPort, srcPort, trueThruRefFrequency);
		}

		/// <summary>
		/// Reciprocity is per port pair. The flag is converted to 1 or 0 and written through
		/// isThruReciprocal even on failure.
		/// </summary>
		internal static unsafe int GetIsThruReciprocal(uint sessionId, uint destPort, uint srcPort, ushort* isThruReciprocal)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetIsThruReciprocal(sessionId, destPort, srcPort, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*isThruReciprocal = viBoolean;
			return result;
		}

		/// <summary>
		/// Unlike SetAdditionalThru, this setter uses the exact-1 rule, so a value of 2 passes
		/// false here.
		/// </summary>
		internal static int SetIsThruReciprocal(uint sessionId, uint destPort, uint srcPort, ushort isThruReciprocal)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetIsThruReciprocal(sessionId, destPort, srcPort, (isThruReciprocal == 1) ? true : false);
		}

		/// <summary>
		/// Reports whether the automatic calibration succeeded, separately from
		/// IsAutoCalibrationComplete. It writes 1 or 0 regardless of status.
		/// </summary>
		internal static unsafe int IsAutoCalibrationSuccessful(uint sessionId, ushort* status)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsAutoCalibrationSuccessful(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*status = viBoolean;
			return result;
		}

		/// <summary>
		/// Flag for whether the needed measurements are complete, delivered as 1 or 0 through
		/// isComplete.
		/// </summary>
		internal static unsafe int GetIsCompleteNeededMeasurement(uint sessionId, ushort* isComplete)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetIsCompleteNeededMeasurement(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*isComplete = viBoolean;
			return result;
		}

		/// <summary>
		/// Written as 1 or 0 after the call, so a caller polling this gets a defined value even
		/// when the bridge reports an error.
		/// </summary>
		internal static unsafe int GetIsLastRFStandardMeasurementDone(uint sessionId, ushort* done)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetIsLastRFStandardMeasurementDone(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*done = viBoolean;
			return result;
		}

		/// <summary>
		/// The port parameter is spelled portNUmber and is passed as a short, alongside the
		/// connector type as a uint.
		/// </summary>
		internal static int SetConnectorType(uint sessionId, short portNUmber, uint connectorType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetConnectorType(sessionId, portNUmber, connectorType);
		}

		/// <summary>
		/// The hold state is a uint passed unchanged. SweepAllChannels uses the nonzero rule, so
		/// any value other than 0 passes true.
		/// </summary>
		internal static int SetHoldState(uint sessionId, uint holdState, ushort SweepAllChannels)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetHoldState(sessionId, holdState, (SweepAllChannels != 0) ? true : false);
		}

		/// <summary>
		/// The file type comes before the path here and in SaveSxPFile. RecallSxPFile takes them in
		/// the reverse order.
		/// </summary>
		internal static unsafe int SaveTxtFile(uint sessionId, uint type, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveTxtFile(sessionId, type, filePath2);
		}

		internal static unsafe int SaveSxPFile(uint sessionId, uint type, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveSxPFile(sessionId, type, filePath2);
		}

		/// <summary>
		/// memoryTrace uses the exact-1 rule to choose between memory and data trace; any other
		/// value, such as 2, selects false.
		/// </summary>
		internal static unsafe int SaveTraceFormattedData(uint sessionId, uint traceNum, sbyte* filePath, ushort memoryTrace)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveTraceFormattedData(sessionId, traceNum, filePath2, (memoryTrace == 1) ? true : false);
		}

		internal static unsafe int SaveTraceUnformattedData(uint sessionId, uint traceNum, sbyte* filePath, ushort memoryTrace)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveTraceUnformattedData(sessionId, traceNum, filePath2, (memoryTrace == 1) ? true : false);
		}

		/// <summary>
		/// The path comes before the type in this call, the reverse of SaveSxPFile, and the bridge
		/// receives them in that same order.
		/// </summary>
		internal static unsafe int RecallSxPFile(uint sessionId, sbyte* filePath, uint type)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallSxPFile(sessionId, filePath2, type);
		}

		/// <summary>
		/// Forwards to the bridge member named RecallFormattedData, not RecallTraceFormattedData.
		/// intoMemory uses the exact-1 rule.
		/// </summary>
		internal static unsafe int RecallTraceFormattedData(uint sessionId, uint traceNum, sbyte* filePath, ushort intoMemory)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallFormattedData(sessionId, traceNum, filePath2, (intoMemory == 1) ? true : false);
		}

		/// <summary>
		/// Forwards to RecallUnformattedData on the bridge, with the same exact-1 rule for
		/// intoMemory.
		/// </summary>
		internal static unsafe int RecallTraceUnformattedData(uint sessionId, uint traceNum, sbyte* filePath, ushort intoMemory)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallUnformattedData(sessionId, traceNum, filePath2, (intoMemory == 1) ? true : false);
		}

		/// <summary>
		/// The setup save and recall methods below share one shape: a zero-terminated path is read
		/// into a string and passed on, and only the status returns.
		/// </summary>
		internal static unsafe int RecallSetupAndCal(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallSetupAndCal(sessionId, filePath2);
		}

		internal static unsafe int RecallSetup(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallSetup(sessionId, filePath2);
		}

		internal static unsafe int SaveSetupAndCal(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveSetupAndCal(sessionId, filePath2);
		}

		internal static unsafe int SaveSetup(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveSetup(sessionId, filePath2);
		}

		internal static unsafe int SaveAllChannelSetup(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveAllChannelSetup(sessionId, filePath2);
		}

		internal static unsafe int RecallAllChannelSetup(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallAllChannelSetup(sessionId, filePath2);
		}

		internal static unsafe int SaveAllChannelSetupAndCal(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveAllChannelSetupAndCal(sessionId, filePath2);
		}

		internal static unsafe int RecallAllChannelSetupAndCal(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallAllChannelSetupAndCal(sessionId, filePath2);
		}

		/// <summary>
		/// Passes the session only; no state in this class is reset, since the class holds none.
		/// </summary>
		internal static int Preset(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Preset(sessionId);
		}

		/// <summary>
		/// The bridge's bool is written as a 16-bit 1 or 0 through a short pointer view of the
		/// caller's ushort. It is the same two bytes either way. The uint status is cast to int,
		/// which keeps its bit pattern in the default unchecked context, so 0x80000000 returns as
		/// int.MinValue.
		/// </summary>
		internal static unsafe int PerformSelfTest(uint sessionId, ushort* selfTestResult)
		{
			bool passed = false;
			uint result = KBridgeCom.Module1.GetBridgeClass().PerformSelfTest(sessionId, ref passed);
			*(short*)selfTestResult = (short)(passed ? 1 : 0);
			return (int)result;
		}

		/// <summary>
		/// bCommit uses the exact-1 rule; response passes through as an opaque uint.
		/// </summary>
		internal static int SetResponse(uint sessionId, uint traceNum, uint response, ushort bCommit)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetResponse(sessionId, traceNum, response, (bCommit == 1) ? true : false);
		}

		/// <summary>
		/// Port-based form of SetResponse: the receiver port comes before the source port, and
		/// bCommit again uses the exact-1 rule.
		/// </summary>
		internal static int SetResponseXY(uint sessionId, uint traceNum, uint rcvrPort, uint srcPort, ushort bCommit)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetResponseXY(sessionId, traceNum, rcvrPort, srcPort, (bCommit == 1) ? true : false);
		}

		/// <summary>
		/// The managed array has readCount elements, and the bridge is told the same count. Values
		/// are copied to data only when the status is 0; on any other status the caller's buffer is
		/// not touched. A readCount of 0 makes an empty array and skips the copy.
		/// </summary>
		internal static unsafe int GetSparameterData(uint sessionId, uint response, int dataType, float* data, uint readCount)
		{
			float[] sparameterValues = new float[readCount];
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetSparameterData(sessionId, response, dataType, sparameterValues, readCount);
			if (result == 0)
			{
				uint i = 0;
				if (i < readCount)
				{
					do
					{
						// The index expression (i*4)/4 reduces to i, so element i of the
						// managed array lands at element i of data.
						data[(int)(i * 4) / 4] = sparameterValues[(int)i];
					}
					while (++i < readCount);
				}
			}
			return result;
		}

		/// <summary>
		/// readCount is in/out: on entry it is the capacity of data in floats, and on success it
		/// becomes the number actually copied. The bridge allocates the array through its out
		/// parameter, so its length is not set by the caller.
		/// </summary>
		internal static unsafe int GetTraceFormattedDataValues(uint sessionId, uint traceNum, ushort isMemoryTrace, float* data, uint* readCount)
		{
			float[] formattedValues = null;
			int traceFormattedDataValues;
			byte isMemoryTrace2;
			// The memory-trace flag follows the exact-1 rule, going through a byte before it
			// becomes the bool argument; 2 selects false.
			if (isMemoryTrace == 1)
			{
				isMemoryTrace2 = 1;
			}
			else
			{
				isMemoryTrace2 = 0;
			}

			traceFormattedDataValues = (int)KBridgeCom.Module1.GetBridgeClass().GetTraceFormattedDataValues(sessionId, traceNum, isMemoryTrace2 != 0, out formattedValues);

			// formattedValues is dereferenced only on status 0. On any other status neither data nor
			// readCount is touched.
			if (traceFormattedDataValues == 0)
			{
				uint thisLength = (uint)formattedValues.GetLength(0);
				uint otherLength = *readCount;
				// Copies the smaller of the two lengths. For example, 401 values with capacity 201
				// copies 201 and sets readCount to 201, and 101 values with capacity 201 copies
				// 101 and sets readCount to 101.
				if (thisLength > otherLength)
				{
					thisLength = otherLength;
				}

				// Marshal.Copy copies thisLength floats from index 0 of the managed array to data,
				// so data must hold at least the entry value of *readCount floats.
				Marshal.Copy(formattedValues, 0, (IntPtr)data, (int)thisLength);
				*readCount = thisLength;
			}
			return traceFormattedDataValues;
		}

		/// <summary>
		/// The caller's readCount floats are copied into a new managed array before the call, and
		/// the bridge gets that copy with the same count. The memory-trace flag uses the exact-1
		/// rule.
		/// </summary>
		internal static unsafe int SetTraceUnFormattedDataValues(uint sessionId, uint traceNum, ushort isMemoryTrace, float* data, uint readCount)
		{
			float[] unformattedValues = new float[readCount];
			uint i = 0u;
			if (0u < readCount)
			{
				do
				{
					unformattedValues[(int)i] = data[(int)(i * 4u) / 4];
				}
				while (++i < readCount);
			}
			byte memoryTrace;
			if (isMemoryTrace == 1)
			{
				memoryTrace = 1;
			}
			else
			{
				memoryTrace = 0;
			}

			return (int)KBridgeCom.Module1.GetBridgeClass().SetTraceUnFormattedDataValues(sessionId, traceNum, memoryTrace != 0, unformattedValues, readCount);
		}

		/// <summary>
		/// Same in/out count scheme as GetTraceFormattedDataValues, but for doubles. On status 0,
		/// min(returned length, *readCount) values are copied and that count is written back; on
		/// any other status data and readCount keep their entry contents.
		/// </summary>
		internal static unsafe int GetFrequencyValues(uint sessionId, double* data, uint* readCount)
		{
			double[] frequencies = null;
			int frequencyValues = (int)KBridgeCom.Module1.GetBridgeClass().GetFrequencyValues(sessionId, out frequencies);
			{
				if (frequencyValues == 0)
				{
					// For example, 1001 returned frequencies with *readCount 500 copies 500 and
					// leaves 500 in readCount.
					uint thisLength = (uint)frequencies.GetLength(0);
					uint otherLength = *readCount;
					if (thisLength > otherLength)
					{
						thisLength = otherLength;
					}

					Marshal.Copy(frequencies, 0, (IntPtr)data, (int)thisLength);
					*readCount = thisLength;
				}
				return frequencyValues;
			}
		}

		/// <summary>
		/// The bridge supplies a float array through its out parameter, and each element is widened
		/// to double as it is copied into data. The copy runs for arraySize elements whatever the
		/// status, so the returned array must hold at least arraySize values.
		/// </summary>
		internal static unsafe int GetPowerValues_ByPort(uint sessionId, uint drivingPort, int arraySize, double* data)
		{
			float[] powerValues = null;
			int getPowerValues_ByPort = (int)KBridgeCom.Module1.GetBridgeClass().GetPowerValues_ByPort(sessionId, drivingPort, arraySize, out powerValues);
			int i = 0;
			if (0 < arraySize)
			{
				do
				{
					data[i] = powerValues[i];
				} while (++i < arraySize);
			}
			return getPowerValues_ByPort;
		}

		/// <summary>
		/// The double array is preallocated with arraySize elements and filled by the bridge. It is
		/// copied to data whatever the status, so elements the bridge did not set reach the caller
		/// as 0.0. A negative arraySize makes the allocation throw before the bridge is called.
		/// </summary>
		internal static unsafe int GetPowerValues_ByTrace(uint sessionId, uint traceNum, int arraySize, double* data)
		{
			double[] powerValues = new double[arraySize];
			int powerValues_ByTrace = (int)KBridgeCom.Module1.GetBridgeClass().GetPowerValues_ByTrace(sessionId, traceNum, arraySize, powerValues);
			int i = 0;
			if (0 < arraySize)
			{
				do
				{
					data[i] = powerValues[i];
				}
				while (++i < arraySize);
			}
			return powerValues_ByTrace;
		}

		/// <summary>
		/// Trigger source, edge and backplane line are opaque uints forwarded unchanged, one call
		/// each.
		/// </summary>
		internal static int SetTriggerSource(uint sessionId, uint type)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTriggerSource(sessionId, type);
		}

		internal static int SetTriggerEdge(uint sessionId, uint edge)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTriggerEdge(sessionId, edge);
		}

		internal static int SetBackplaneLineSelection(uint sessionId, uint lineNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetBackplaneLineSelection(sessionId, lineNum);
		}

		/// <summary>
		/// Returns only the bridge status. No ready flag passes through this wrapper;
		/// GetLastReadTriggerReady is the method here that hands a ready flag back to the caller.
		/// </summary>
		internal static int ReadTriggerReadyFlag(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ReadTriggerReadyFlag(sessionId);
		}

		/// <summary>
		/// Writes the bridge's last ready flag as 1 or 0, even when the call reports a failure.
		/// </summary>
		internal static unsafe int GetLastReadTriggerReady(uint sessionId, ushort* triggerReady)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetLastReadTriggerReady(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*triggerReady = viBoolean;
			return result;
		}

		/// <summary>
		/// The division count arrives as a ushort and is handed on without conversion in this
		/// wrapper.
		/// </summary>
		internal static int SetNumberOfVerticalDivisions(uint sessionId, ushort verticalDiv)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNumberOfVerticalDivisions(sessionId, verticalDiv);
		}

		/// <summary>
		/// Reference line and reference value are set per trace; refLine is a ushort and
		/// referenceVal a float, both unchanged.
		/// </summary>
		internal static int SetReferenceLine(uint sessionId, uint traceNum, ushort refLine)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetReferenceLine(sessionId, traceNum, refLine);
		}

		internal static int SetReferenceValue(uint sessionId, uint traceNum, float referenceVal)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetReferenceValue(sessionId, traceNum, referenceVal);
		}

		/// <summary>
		/// Format, trace count, layout and view mode are opaque uint codes interpreted by the
		/// bridge.
		/// </summary>
		internal static int SetTraceFormat(uint sessionId, uint traceNum, uint format)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTraceFormat(sessionId, traceNum, format);
		}

		internal static int SetNumberOfTraces(uint sessionId, uint numberOfTraces)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNumberOfTraces(sessionId, numberOfTraces);
		}

		internal static int SetTraceLayout(uint sessionId, uint layoutType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTraceLayout(sessionId, layoutType);
		}

		internal static int SetViewTraceMode(uint sessionId, uint traceNum, uint mode)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetViewTraceMode(sessionId, traceNum, mode);
		}

		internal static int SetActiveTraceNum(uint sessionId, uint traceNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetActiveTraceNum(sessionId, traceNum);
		}

		/// <summary>
		/// Copies nothing here; the trace number is the only data passed, and
		/// IsMemoryTraceAvailable reports the matching availability flag.
		/// </summary>
		internal static int StoreDataToMemory(uint sessionId, uint traceNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().StoreDataToMemory(sessionId, traceNum);
		}

		/// <summary>
		/// Per-trace flag written as 1 or 0 through isAvailable, whatever the status.
		/// </summary>
		internal static unsafe int IsMemoryTraceAvailable(uint sessionId, uint traceNum, ushort* isAvailable)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsMemoryTraceAvailable(sessionId, traceNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*isAvailable = viBoolean;
			return result;
		}

		/// <summary>
		/// The math operation is an opaque uint; which operations exist is decided by the bridge.
		/// </summary>
		internal static int SetDataMemoryMathOperation(uint sessionId, uint traceNum, uint operation)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetDataMemoryMathOperation(sessionId, traceNum, operation);
		}

		/// <summary>
		/// Marker mode is a signed short passed unchanged, unlike the uint codes used by most other
		/// setters.
		/// </summary>
		internal static int SetMarkerMode(uint sessionId, short markerMode)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerMode(sessionId, markerMode);
		}

		/// <summary>
		/// Turns all markers on or off for one trace, with no marker index.
		/// </summary>
		internal static int TurnAllMarkersOn(uint sessionId, uint traceNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().TurnAllMarkersOn(sessionId, traceNum);
		}

		internal static int TurnAllMarkersOff(uint sessionId, uint traceNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().TurnAllMarkersOff(sessionId, traceNum);
		}

		/// <summary>
		/// Uses the nonzero rule: onOff of 0 turns the marker off and any other value, such as 2,
		/// turns it on. The byte only carries the choice into the bool argument.
		/// </summary>
		internal static int SetMarkerOnOff(uint sessionId, uint traceNum, uint markerNum, ushort onOff)
		{
			byte isOn;
			if (onOff == 0)
			{
				isOn = 0;
			}
			else
			{
				isOn = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerOnOff(sessionId, traceNum, markerNum, isOn != 0);
		}

		/// <summary>
		/// Marker value and marker frequency are both doubles addressed by trace and marker number.
		/// </summary>
		internal static int SetMarkerValue(uint sessionId, uint traceNum, uint markerNum, double val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerValue(sessionId, traceNum, markerNum, val);
		}

		internal static int SetMarkerFrequency(uint sessionId, uint traceNum, uint markerNum, double val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerFrequency(sessionId, traceNum, markerNum, val);
		}

		/// <summary>
		/// Same nonzero rule as SetMarkerOnOff: only 0 uncouples markers.
		/// </summary>
		internal static int SetCoupleMarkerMode(uint sessionId, ushort coupleOrNot)
		{
			byte isCoupled;
			if (coupleOrNot == 0)
			{
				isCoupled = 0;
			}
			else
			{
				isCoupled = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCoupleMarkerMode(sessionId, isCoupled != 0);
		}

		/// <summary>
		/// Tracking is per marker, and onOff follows the nonzero rule.
		/// </summary>
		internal static int SetMarkerTrackingMode(uint sessionId, uint traceNum, uint markerNum, ushort onOff)
		{
			byte isOn;
			if (onOff == 0)
			{
				isOn = 0;
			}
			else
			{
				isOn = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerTrackingMode(sessionId, traceNum, markerNum, isOn != 0);
		}

		internal static int SetMarkerSearchType(uint sessionId, uint traceNum, uint markerNum, uint type)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerSearchType(sessionId, traceNum, markerNum, type);
		}

		/// <summary>
		/// The search range switch is per trace, not per marker, and uses the nonzero rule.
		/// </summary>
		internal static int SetMarkerSearchRangeOnOff(uint sessionId, uint traceNum, ushort onOff)
		{
			byte isOn;
			if (onOff == 0)
			{
				isOn = 0;
			}
			else
			{
				isOn = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerSearchRangeOnOff(sessionId, traceNum, isOn != 0);
		}

		/// <summary>
		/// Range start and stop are separate calls; nothing here checks that start is below stop.
		/// </summary>
		internal static int SetMarkerSearchRangeStart(uint sessionId, uint traceNum, double val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerSearchRangeStart(sessionId, traceNum, val);
		}

		internal static int SetMarkerSearchRangeStop(uint sessionId, uint traceNum, double val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerSearchRangeStop(sessionId, traceNum, val);
		}

		/// <summary>
		/// Polarity is an opaque uint per marker.
		/// </summary>
		internal static int SetMarkerPeakPolarity(uint sessionId, uint traceNum, uint markerNum, uint type)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMarkerPeakPolarity(sessionId, traceNum, markerNum, type);
		}

		/// <summary>
		/// Forwards to the bridge member named SetPeakExcursion. The float value passes unchanged.
		/// </summary>
		internal static int SetMarkerPeakExcursion(uint sessionId, uint traceNum, uint markerNum, float val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetPeakExcursion(sessionId, traceNum, markerNum, val);
		}

		/// <summary>
		/// Forwards to SetPeakThreshold on the bridge.
		/// </summary>
		internal static int SetMarkerPeakThreshold(uint sessionId, uint traceNum, uint markerNum, float val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetPeakThreshold(sessionId, traceNum, markerNum, val);
		}

		/// <summary>
		/// Forwards to SetTargetValue on the bridge, with the float unchanged.
		/// </summary>
		internal static int SetMarkerTargetValue(uint sessionId, uint traceNum, uint markerNum, float val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTargetValue(sessionId, traceNum, markerNum, val);
		}

		/// <summary>
		/// Forwards to SetTargetTransition on the bridge.
		/// </summary>
		internal static int SetMarkerTargetTransition(uint sessionId, uint traceNum, uint markerNum, uint type)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTargetTransition(sessionId, traceNum, markerNum, type);
		}

		/// <summary>
		/// Reference plane calls take the port as a short named portNUmber, passed through
		/// unchanged.
		/// </summary>
		internal static int PerformAutoReferencePlane(uint sessionId, short portNUmber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().PerformAutoReferencePlane(sessionId, portNUmber);
		}

		internal static int SetReferencePlaneDistance(uint sessionId, short portNUmber, double distance)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetReferencePlaneDistance(sessionId, portNUmber, distance);
		}

		internal static int SetReferencePlaneTime(uint sessionId, short portNUmber, double time)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetReferencePlaneTime(sessionId, portNUmber, time);
		}

		/// <summary>
		/// The dielectric type is a uint code. SetDielectricOtherVal supplies a separate double
		/// value.
		/// </summary>
		internal static int SetDielectricType(uint sessionId, uint type)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetDielectricType(sessionId, type);
		}

		internal static int SetDielectricOtherVal(uint sessionId, double val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetDielectricOtherVal(sessionId, val);
		}

		/// <summary>
		/// The phase offset is a float, while distance, time and loss are doubles; each is passed
		/// as given.
		/// </summary>
		internal static int SetReferencePlanePhaseOffset(uint sessionId, short portNUmber, float val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetReferencePlanePhaseOffset(sessionId, portNUmber, val);
		}

		internal static int SetReferencePlaneLossValue(uint sessionId, short portNUmber, double val)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetReferencePlaneLossValue(sessionId, portNUmber, val);
		}

		/// <summary>
		/// The system reference is an opaque uint passed unchanged.
		/// </summary>
		internal static int SetSystemReference(uint sessionId, uint type)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetSystemReference(sessionId, type);
		}

		/// <summary>
		/// Exact-1 rule, so only 1 enables the delay-per-point mode.
		/// </summary>
		internal static int SetDelayPerPointMode(uint sessionId, ushort onOff)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetDelayPerPointMode(sessionId, onOff == 1 ? true : false);
		}

		/// <summary>
		/// Writes the delay-per-point mode as 1 or 0 through onOff.
		/// </summary>
		internal static unsafe int GetDelayPerPointMode(uint sessionId, ushort* onOff)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetDelayPerPointMode(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*onOff = viBoolean;
			return result;
		}

		/// <summary>
		/// The delay is a double with no unit conversion in this layer.
		/// </summary>
		internal static int SetDelayPerPoint(uint sessionId, double delay)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetDelayPerPoint(sessionId, delay);
		}

		/// <summary>
		/// First step of a single-sweep sequence. RestartSweepAndInformComplete and
		/// GetSweepCompleteFlag continue it with the same session.
		/// </summary>
		internal static int PrepareForSingleSweep(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().PrepareForSingleSweep(sessionId);
		}

		/// <summary>
		/// The count passes unchanged as a uint.
		/// </summary>
		internal static int RestartSweepAndInformComplete(uint sessionId, uint count)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().RestartSweepAndInformComplete(sessionId, count);
		}

		/// <summary>
		/// waitTime is cast from uint to int. Values up to int.MaxValue keep their value, while
		/// 4294967295 becomes -1. The completion flag is written as 1 or 0 regardless of status.
		/// </summary>
		internal static unsafe int GetSweepCompleteFlag(uint sessionId, uint waitTime, ushort* sweepComplete)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetSweepCompleteFlag(sessionId, (int)waitTime, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*sweepComplete = viBoolean;
			return result;
		}

		/// <summary>
		/// Exact-1 rule for the high-sensitivity switch.
		/// </summary>
		internal static int SetHighSensitivity(uint sessionId, ushort isHigh)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetHighSensitivity(sessionId, (isHigh == 1) ? true : false);
		}

		/// <summary>
		/// Counterpart of SetHighSensitivity, written as 1 or 0.
		/// </summary>
		internal static unsafe int GetHighSensitivity(uint sessionId, ushort* isHigh)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetHighSensitivity(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*isHigh = viBoolean;
			return result;
		}

		/// <summary>
		/// Returns only the bridge status; no temperature value passes through this wrapper.
		/// </summary>
		internal static int ReadTemperature(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ReadTemperature(sessionId);
		}

		/// <summary>
		/// The channel number is a uint, while SetNumOfDisplayChannels takes a signed int.
		/// </summary>
		internal static int SetActiveChannelNumber(uint sessionId, uint channelNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetActiveChannelNumber(sessionId, channelNum);
		}

		internal static int SetNumOfDisplayChannels(uint sessionId, int numChannels)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNumOfDisplayChannels(sessionId, numChannels);
		}

		/// <summary>
		/// The channel-reconfiguration methods take the session throughout: reset, set data,
		/// perform, then poll the complete flag.
		/// </summary>
		internal static int ResetChannelReconfigData(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ResetChannelReconfigData(sessionId);
		}

		/// <summary>
		/// The device id is read as a zero-terminated string and passed with the channel count.
		/// </summary>
		internal static unsafe int SetChannelReconfigData(uint sessionId, sbyte* deviceId, int numChannels)
		{
			string oldDeviceId = new string(deviceId);
			return (int)KBridgeCom.Module1.GetBridgeClass().SetChannelReconfigData(sessionId, oldDeviceId, numChannels);
		}

		internal static int PerformChannelReconfig(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().PerformChannelReconfig(sessionId);
		}

		/// <summary>
		/// Same waitTime cast as GetSweepCompleteFlag; the flag comes back as 1 or 0 even on
		/// failure.
		/// </summary>
		internal static unsafe int GetChannelReconfigCompleteFlag(uint sessionId, uint waitTime, ushort* complete)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetChannelReconfigCompleteFlag(sessionId, (int)waitTime, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*complete = viBoolean;
			return result;
		}

		/// <summary>
		/// Opens the session that every other entry point takes; the new id is written to sessionId.
		/// </summary>
		internal static unsafe int Initialize(uint deviceId, ushort idQuery, ushort reset, uint* sessionId)
		{
			// Starts at 0 and is written to *sessionId whatever the status, so if the bridge
			// leaves it untouched the caller receives 0.
			uint newSessionId = 0;
			// Both flags go through ConvertViBooleanToBool, so only 1 counts as true; an idQuery
			// of 2 is passed as false.
			int result = (int)KBridgeCom.Module1.GetBridgeClass().Initialize(deviceId, ConvertViBooleanToBool(idQuery), ConvertViBooleanToBool(reset), ref newSessionId);
			*sessionId = newSessionId;
			return result;
		}

		/// <summary>
		/// Takes no session, unlike almost every other call here.
		/// </summary>
		internal static int FinishEnumerateDevices()
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().FinishEnumerateDevices();
		}

		/// <summary>
		/// Takes a device id instead of a session. A uint array of barAddrLength elements is filled
		/// by the bridge and copied out in full whatever the status.
		/// </summary>
		internal static unsafe int GetPciBarAddress(uint id, uint* barAddress, uint barAddrLength)
		{
			uint[] barAddresses = new uint[barAddrLength];
			int pciBarAddress = (int)KBridgeCom.Module1.GetBridgeClass().GetPciBarAddress(id, barAddresses, barAddrLength);
			uint i = 0;
			if (0u < barAddrLength)
			{
				do
				{
					barAddress[(int)(i * 4) / 4] = barAddresses[(int)i];
				}
				while (++i < barAddrLength);
			}
			return pciBarAddress;
		}

		/// <summary>
		/// Same scheme as GetPciBarAddress for sizes: barSizeLength elements are copied back
		/// without regard to the status.
		/// </summary>
		internal static unsafe int GetPciBarSize(uint id, uint* barSize, uint barSizeLength)
		{
			uint[] barSizes = new uint[barSizeLength];
			int pciBarSize = (int)KBridgeCom.Module1.GetBridgeClass().GetPciBarSize(id, barSizes, barSizeLength);
			uint i = 0;
			if (0u < barSizeLength)
			{
				do
				{
					barSize[(int)(i * 4) / 4] = barSizes[(int)i];
				}
				while (++i < barSizeLength);
			}
			return pciBarSize;
		}

		/// <summary>
		/// Same shape as GetSweepCompleteFlag: waitTime is cast to int and the flag is written as 1
		/// or 0.
		/// </summary>
		internal static unsafe int GetRegenerateWholeSweepCompleteFlag(uint sessionId, uint waitTime, ushort* completeFlag)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetRegenerateWholeSweepCompleteFlag(sessionId, (int)waitTime, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*completeFlag = viBoolean;
			return result;
		}

		/// <summary>
		/// Each time-stamp field has its own setter and SetFirstUseTimeStamp sets all of them at
		/// once. No calendar check is made here, so a month of 13 is forwarded as it is.
		/// </summary>
		internal static int SetFirstUseYear(uint sessionId, uint year)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFirstUseYear(sessionId, year);
		}

		internal static int SetFirstUseMonth(uint sessionId, uint month)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFirstUseMonth(sessionId, month);
		}

		internal static int SetFirstUseDay(uint sessionId, uint day)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFirstUseDay(sessionId, day);
		}

		internal static int SetFirstUseHour(uint sessionId, uint hour)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFirstUseHour(sessionId, hour);
		}

		internal static int SetFirstUseMinute(uint sessionId, uint minute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFirstUseMinute(sessionId, minute);
		}

		internal static int SetFirstUseSecond(uint sessionId, uint second)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFirstUseSecond(sessionId, second);
		}

		/// <summary>
		/// Takes year through second in one call, in that order, matching the separate field
		/// setters above.
		/// </summary>
		internal static int SetFirstUseTimeStamp(uint sessionId, uint year, uint month, uint day, uint hour, uint minute, uint second)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFirstUseTimeStamp(sessionId, year, month, day, hour, minute, second);
		}

		/// <summary>
		/// bCommit uses the exact-1 rule. numer and denom are uints, and portNumber is the usual
		/// short.
		/// </summary>
		internal static int SetUserDefinedTrace(uint sessionId, uint traceNum, uint numer, uint denom, short portNumber, ushort bCommit)
		{
			byte isCommit;
			if (bCommit == 1)
			{
				isCommit = 1;
			}
			else
			{
				isCommit = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetUserDefinedTrace(sessionId, traceNum, numer, denom, portNumber, isCommit != 0);
		}

		/// <summary>
		/// The mixed-mode responses vary by how many pairs and singletons they take. All arguments
		/// are uints forwarded unchanged.
		/// </summary>
		internal static int SetMixedModeOneDifferentialPairResponse(uint sessionId, uint traceNum, uint pair1, uint responseS)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMixedModeOneDifferentialPairResponse(sessionId, traceNum, pair1, responseS);
		}

		internal static int SetMixedModeTwoDifferentialPairsResponse(uint sessionId, uint traceNum, uint pair1, uint pair2, uint responseS)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMixedModeTwoDifferentialPairsResponse(sessionId, traceNum, pair1, pair2, responseS);
		}

		internal static int SetMixedModeOneDifferentialPairOneSingletonResponse(uint sessionId, uint traceNum, uint pair1, uint singleton1, uint responseS)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMixedModeOneDifferentialPairOneSingletonResponse(sessionId, traceNum, pair1, singleton1, responseS);
		}

		internal static int SetMixedModeOneDifferentialPairTwoSingletonsResponse(uint sessionId, uint traceNum, uint pair1, uint singleton1, uint singleton2, uint responseS)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMixedModeOneDifferentialPairTwoSingletonsResponse(sessionId, traceNum, pair1, singleton1, singleton2, responseS);
		}

		/// <summary>
		/// Two port numbers named Port1 and Port2 pass through as uints.
		/// </summary>
		internal static int SetMaxEfficiencyResponse(uint sessionId, uint traceNum, uint Port1, uint Port2)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMaxEfficiencyResponse(sessionId, traceNum, Port1, Port2);
		}

		/// <summary>
		/// optionNum is a ushort and availability comes back as 1 or 0.
		/// </summary>
		internal static unsafe int IsOptionAvailable(uint sessionId, ushort optionNum, ushort* isAvailable)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsOptionAvailable(sessionId, optionNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*isAvailable = viBoolean;
			return result;
		}

		/// <summary>
		/// Forwards to the bridge member WriteSerialNum.
		/// </summary>
		internal static unsafe int SetSerialNum(uint sessionId, sbyte* serialNum)
		{
			string serialNumber = new string(serialNum);
			return (int)KBridgeCom.Module1.GetBridgeClass().WriteSerialNum(sessionId, serialNumber);
		}

		/// <summary>
		/// Reads StaticBridgeClass.g_BridgeClass directly instead of through GetBridgeClass. Since
		/// GetBridgeClass returns that same field, both serial-number setters reach the same
		/// object.
		/// </summary>
		internal static unsafe int SetSerialNumMolly(uint sessionId, sbyte* serialNum)
		{
			string serialNumber = new string(serialNum);
			return (int)StaticBridgeClass.g_BridgeClass.WriteSerialNum(sessionId, serialNumber);
		}

		/// <summary>
		/// readCount floats are allocated, filled for the given error term, and copied to
		/// calCoefficients whatever the status.
		/// </summary>
		internal static unsafe int GetRFCalCoefficients(uint sessionId, uint errorTerm, float* calCoefficients, uint readCount)
		{
			float[] coefficients = new float[readCount];
			int rfCalCoefficients = (int)KBridgeCom.Module1.GetBridgeClass().GetRFCalCoefficients(sessionId, errorTerm, coefficients, readCount);
			uint i = 0;
			if (0u < readCount)
			{
				do
				{
					calCoefficients[(int)(i * 4) / 4] = coefficients[(int)i];
				}
				while (++i < readCount);
			}
			return rfCalCoefficients;
		}

		/// <summary>
		/// Copies numFreqs doubles from the caller before the call. The int index is compared with
		/// a uint count, and C# widens both to long for that comparison, so the loop stops
		/// correctly.
		/// </summary>
		internal static unsafe int SetDiscreteFrequencyValues(uint sessionId, double* freqList, uint numFreqs)
		{
			double[] freqLis = new double[numFreqs];
			int i = 0;
			if (0 < numFreqs)
			{
				do
				{
					freqLis[i] = freqList[i];
				}
				while (++i < numFreqs);
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetDiscreteFrequencyValues(sessionId, freqLis, numFreqs);
		}

		/// <summary>
		/// Clears the service log for the session; no data returns here.
		/// </summary>
		internal static int ClearServiceLog(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ClearServiceLog(sessionId);
		}

		/// <summary>
		/// filePath is read only; nothing is written back into it, and only the status returns.
		/// </summary>
		internal static unsafe int GetServiceLog(uint sessionId, sbyte* filePath)
		{
			string filePath2 = new string(filePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().GetServiceLog(sessionId, filePath2);
		}

		/// <summary>
		/// Time-domain type and display unit are per-trace uint codes, forwarded unchanged.
		/// </summary>
		internal static int SetTimeDomainType(uint sessionId, uint traceNum, uint timeDomainType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainType(sessionId, traceNum, timeDomainType);
		}

		internal static int SetTimeDomainDisplayUnit(uint sessionId, uint traceNum, uint timeDomainDisplayUnit)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainDisplayUnit(sessionId, traceNum, timeDomainDisplayUnit);
		}

		/// <summary>
		/// bCompute uses the exact-1 rule here and in every time-domain range and gate setter below
		/// that takes it.
		/// </summary>
		internal static int SetTimeDomainTripDefinition(uint sessionId, uint traceNum, uint timeDomainTripDefinition, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainTripDefinition(sessionId, traceNum, timeDomainTripDefinition, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainRangeSetupDisplayUnit(uint sessionId, uint traceNum, uint timeDomainDisplayUnit)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupDisplayUnit(sessionId, traceNum, timeDomainDisplayUnit);
		}

		/// <summary>
		/// Two flags are converted with the exact-1 rule and passed in swapped order relative to
		/// the parameters: the start-step flag comes first, then the compute flag.
		/// </summary>
		internal static int SetTimeDomainRangeStartStepAtT0(uint sessionId, uint traceNum, ushort ViStartStepAtT0, ushort bCompute)
		{
			bool input2;
			if (bCompute == 1)
			{
				input2 = true;
			}
			else
			{
				input2 = false;
			}
			bool input3;
			if (ViStartStepAtT0 == 1)
			{
				input3 = true;
			}
			else
			{
				input3 = false;
			}

			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeStartStepAtT0(sessionId, traceNum, input3, input2);
		}

		/// <summary>
		/// Range start, stop, span and center each take a double and a bCompute flag; nothing here
		/// keeps them consistent with each other.
		/// </summary>
		internal static int SetTimeDomainRangeSetupStart(uint sessionId, uint traceNum, double start, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupStart(sessionId, traceNum, start, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainRangeSetupStop(uint sessionId, uint traceNum, double stop, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupStop(sessionId, traceNum, stop, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainRangeSetupSpan(uint sessionId, uint traceNum, double span, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupSpan(sessionId, traceNum, span, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainRangeSetupCenter(uint sessionId, uint traceNum, double center, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupCenter(sessionId, traceNum, center, (bCompute == 1) ? true : false);
		}

		/// <summary>
		/// The window shape is a uint code; the two following setters pass its beta and gamma
		/// values as doubles.
		/// </summary>
		internal static int SetTimeDomainRangeSetupWindowShape(uint sessionId, uint traceNum, uint timeDomainWindowShape, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupWindowShape(sessionId, traceNum, timeDomainWindowShape, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainRangeSetupWindowShapeKaisserBesselBeta(uint sessionId, uint traceNum, double kaisserBesselBetaVal, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupWindowShapeKaisserBesselBeta(sessionId, traceNum, kaisserBesselBetaVal, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainRangeSetupWindowShapeDolphChebyshevGamma(uint sessionId, uint traceNum, double dolphchebyshevGamma, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupWindowShapeDolphChebyshevGamma(sessionId, traceNum, dolphchebyshevGamma, (bCompute == 1) ? true : false);
		}

		/// <summary>
		/// As in SetTimeDomainRangeStartStepAtT0, the phasor-impulse flag comes before the compute
		/// flag, both converted with the exact-1 rule.
		/// </summary>
		internal static int SetTimeDomainRangeSetupPhasorImpulse(uint sessionId, uint traceNum, ushort phasorImpulse, ushort bCompute)
		{
			byte isCompute;
			if (bCompute == 1)
			{
				isCompute = 1;
			}
			else
			{
				isCompute = 0;
			}
			byte isCompute2;
			if (phasorImpulse == 1)
			{
				isCompute2 = 1;
			}
			else
			{
				isCompute2 = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupPhasorImpulse(sessionId, traceNum, isCompute2 != 0, isCompute != 0);
		}

		/// <summary>
		/// Reads the phasor-impulse flag back as 1 or 0.
		/// </summary>
		internal static unsafe int GetTimeDomainRangeSetupPhasorImpulse(uint sessionId, uint traceNum, ushort* phasorImpulse)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetTimeDomainRangeSetupPhasorImpulse(sessionId, traceNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*phasorImpulse = viBoolean;
			return result;
		}

		/// <summary>
		/// Response, extrapolation type and extrapolation method are uint codes paired with the
		/// usual exact-1 compute flag.
		/// </summary>
		internal static int SetTimeDomainRangeSetupResponse(uint sessionId, uint traceNum, uint response, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupResponse(sessionId, traceNum, response, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainRangeSetupDCTermExtrapolationType(uint sessionId, uint traceNum, uint extrapolationType, double extrapolation, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupDCTermExtrapolationType(sessionId, traceNum, extrapolationType, extrapolation, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainRangeSetupDCTermExtrapolationMethod(uint sessionId, uint traceNum, uint extrapolationMethod, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainRangeSetupDCTermExtrapolationMethod(sessionId, traceNum, extrapolationMethod, (bCompute == 1) ? true : false);
		}

		/// <summary>
		/// Gate display unit takes no compute flag, unlike the other gate setters.
		/// </summary>
		internal static int SetTimeDomainGateSetupDisplayUnit(uint sessionId, uint traceNum, uint displayUnit)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupDisplayUnit(sessionId, traceNum, displayUnit);
		}

		internal static int SetTimeDomainGateSetupStart(uint sessionId, uint traceNum, double start, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupStart(sessionId, traceNum, start, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainGateSetupStop(uint sessionId, uint traceNum, double stop, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupStop(sessionId, traceNum, stop, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainGateSetupSpan(uint sessionId, uint traceNum, double span, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupSpan(sessionId, traceNum, span, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainGateSetupCenter(uint sessionId, uint traceNum, double center, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupCenter(sessionId, traceNum, center, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainGateSetupGateFunctionGateShape(uint sessionId, uint traceNum, uint gateShape, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupGateFunctionGateShape(sessionId, traceNum, gateShape, (bCompute == 1) ? true : false);
		}

		/// <summary>
		/// The notch flag goes first and the compute flag second, both exact-1 converted.
		/// </summary>
		internal static int SetTimeDomainGateSetupNotch(uint sessionId, uint traceNum, ushort notch, ushort bCompute)
		{
			byte isCompute;
			if (bCompute == 1)
			{
				isCompute = 1;
			}
			else
			{
				isCompute = 0;
			}
			byte isNotch;
			if (notch == 1)
			{
				isNotch = 1;
			}
			else
			{
				isNotch = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupNotch(sessionId, traceNum, isNotch != 0, isCompute != 0);
		}

		/// <summary>
		/// Writes the notch flag as 1 or 0 through notch.
		/// </summary>
		internal static unsafe int GetTimeDomainGateSetupNotch(uint sessionId, uint traceNum, ushort* notch)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetTimeDomainGateSetupNotch(sessionId, traceNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*notch = viBoolean;
			return result;
		}

		internal static int SetTimeDomainGateSetupGateShapeKaisserBesselBeta(uint sessionId, uint traceNum, double kaisserBesselBetaVal, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupGateShapeKaisserBesselBeta(sessionId, traceNum, kaisserBesselBetaVal, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainGateSetupGateShapeDolphChebyshevGamma(uint sessionId, uint traceNum, double dolphchebyshevGamma, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupGateShapeDolphChebyshevGamma(sessionId, traceNum, dolphchebyshevGamma, (bCompute == 1) ? true : false);
		}

		internal static int SetTimeDomainGateSetupFunction(uint sessionId, uint traceNum, uint gateFunction, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetTimeDomainGateSetupFunction(sessionId, traceNum, gateFunction, (bCompute == 1) ? true : false);
		}

		/// <summary>
		/// A float array of readCount elements is filled by the bridge and copied to data only on
		/// status 0.
		/// </summary>
		internal static unsafe int GetTimeDomainRawGateData(uint sessionId, uint traceNum, float* data, uint readCount)
		{
			float[] values = new float[readCount];
			int timeDomainRawGateData = (int)KBridgeCom.Module1.GetBridgeClass().GetTimeDomainRawGateData(sessionId, traceNum, values, readCount);
			if (timeDomainRawGateData == 0)
			{
				uint i = 0;
				if (0u < readCount)
				{
					do
					{
						data[(int)(i * 4) / 4] = values[(int)i];
					}
					while (++i < readCount);
				}
			}
			return timeDomainRawGateData;
		}
		/// <summary>
		/// This mirrors GetTimeDomainRawGateData for doubles. (i*8)/8 reduces to i.
		/// </summary>
		internal static unsafe int GetTimeDistanceValues(uint sessionId, uint traceNum, double* data, uint readCount)
		{
			double[] values = new double[readCount];
			int timeDistanceValues = (int)KBridgeCom.Module1.GetBridgeClass().GetTimeDistanceValues(sessionId, traceNum, values, readCount);
			if (timeDistanceValues == 0)
			{
				uint i = 0u;
				if (0u < readCount)
				{
					do
					{
						// The index expression equals i, so the copy is element for element.
						data[(int)(i * 8u) / 8] = values[(int)i];
					}
					while (++i < readCount);
				}
			}
			return timeDistanceValues;
		}

		/// <summary>
		/// The password text is read from the zero-terminated buffer and forwarded; nothing in this
		/// class keeps it.
		/// </summary>
		internal static unsafe int EnableTimeDomainOption(uint sessionId, sbyte* strPassword)
		{
			string password = new string(strPassword);
			return (int)KBridgeCom.Module1.GetBridgeClass().EnableTimeDomainOption(sessionId, password);
		}

		internal static int DisableTimeDomainOption(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().DisableTimeDomainOption(sessionId);
		}

		/// <summary>
		/// Writes installation state as 1 or 0 through bInstalled.
		/// </summary>
		internal static unsafe int IsTimeDomainOptionInstalled(uint sessionId, ushort* bInstalled)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsTimeDomainOptionInstalled(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*bInstalled = viBoolean;
			return result;
		}

		/// <summary>
		/// Exact-1 rule for bCompute.
		/// </summary>
		internal static int RecomputeTimeDomainData(uint sessionId, uint traceNum, ushort bCompute)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().RecomputeTimeDomainData(sessionId, traceNum, (bCompute == 1) ? true : false);
		}

		/// <summary>
		/// The connector id is a uint, and the display text is read from a zero-terminated buffer.
		/// </summary>
		internal static unsafe int ChangeUserDefinedLocationDisplayString(uint sessionId, uint userDefinedConnectorId, sbyte* to)
		{
			string displayString = new string(to);
			return (int)KBridgeCom.Module1.GetBridgeClass().ChangeUserDefinedLocationDisplayString(sessionId, userDefinedConnectorId, displayString);
		}

		/// <summary>
		/// Two zero-terminated strings, file name and label, are read before the call and passed
		/// with three uint codes in the same order.
		/// </summary>
		internal static unsafe int LoadCalKit(uint sessionId, sbyte* strFilename, sbyte* strLabel, uint fileType, uint lineType, uint calMethod)
		{
			string strFilename2 = new string(strFilename);
			string strLabel2 = new string(strLabel);
			return (int)KBridgeCom.Module1.GetBridgeClass().LoadCalKit(sessionId, strFilename2, strLabel2, fileType, lineType, calMethod);
		}

		internal static int RestoreStandardCalKit(uint sessionId, uint connectorId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().RestoreStandardCalKit(sessionId, connectorId);
		}

		/// <summary>
		/// Forwards to the bridge member RecallFlatnessPowerCal.
		/// </summary>
		internal static unsafe int RecallPowerCal(uint sessionId, sbyte* strFilenameWithPath)
		{
			string strFilenameWithPath2 = new string(strFilenameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallFlatnessPowerCal(sessionId, strFilenameWithPath2);
		}

		internal static int SetSweepType(uint sessionId, short sweepType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetSweepType(sessionId, sweepType);
		}

		/// <summary>
		/// Start and stop target powers are set separately per port, then
		/// PerformCWFrequencyPowerCalibration runs for a port.
		/// </summary>
		internal static int SetCWFrequencyPowerCalibrationTargetStopPower(uint sessionId, short portNumber, double stopPower)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerCalibrationTargetStopPower(sessionId, portNumber, stopPower);
		}

		internal static int PerformCWFrequencyPowerCalibration(uint sessionId, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().PerformCWFrequencyPowerCalibration(sessionId, portNumber);
		}

		internal static int SetCWFrequencyPowerCalibrationTargetStartPower(uint sessionId, short portNumber, double startPower)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerCalibrationTargetStartPower(sessionId, portNumber, startPower);
		}

		internal static unsafe int SaveCWFrequencyPowerCalibration(uint sessionId, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveCWFrequencyPowerCalibration(sessionId, fileNameWithPath2);
		}

		internal static unsafe int RecallCWFrequencyPowerCalibration(uint sessionId, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallCWFrequencyPowerCalibration(sessionId, fileNameWithPath2);
		}

		/// <summary>
		/// The caller's buffer is read as a zero-terminated string on entry, so it must already
		/// hold a terminated string. It is passed by ref, and whatever string the bridge leaves is
		/// written back whatever the status.
		/// </summary>
		internal static unsafe int GetCWFrequencyPowerCalibrationInstructionString(uint sessionId, sbyte* instruction)
		{
			string instruction2 = null;
			instruction2 = new string(instruction);
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetCWFrequencyPowerCalibrationInstructionString(sessionId, ref instruction2);
			// With no length passed, the buffer must be large enough for the returned text plus
			// its terminating zero byte.
			CopyToAnsiBuffer(instruction2, instruction);
			return result;
		}

		/// <summary>
		/// Writes the string into the caller's buffer as a null-terminated byte string in the
		/// system default code page.
		/// </summary>
		private static unsafe void CopyToAnsiBuffer(string value, sbyte* buffer)
		{
			// Marshal.StringToHGlobalAnsi returns IntPtr.Zero for a null string, and in that case
			// the buffer keeps its entry contents.
			IntPtr ansi = Marshal.StringToHGlobalAnsi(value);
			if (ansi == IntPtr.Zero)
			{
				return;
			}
			try
			{
				sbyte* src = (sbyte*)ansi.ToPointer();
				int i = 0;
				// The do-while writes each byte before testing it, so the terminating zero is
				// copied too. For "OK" the bytes 'O', 'K' and 0 are written, three writes in all.
				do
				{
					buffer[i] = src[i];
				}
				while (src[i++] != 0);
			}
			finally
			{
				// The unmanaged copy is freed in finally, so it is released even if a write into
				// the buffer throws.
				Marshal.FreeHGlobal(ansi);
			}
		}

		/// <summary>
		/// Exact-1 rule for applyCal.
		/// </summary>
		internal static int ApplyCWFrequencyPowerCalibration(uint sessionId, short portNumber, ushort applyCal)
		{
			byte isApply;
			if (applyCal == 1)
			{
				isApply = 1;
			}
			else
			{
				isApply = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().ApplyCWFrequencyPowerCalibration(sessionId, portNumber, isApply != 0);
		}

		/// <summary>
		/// Segmented-sweep calls take a segment number and the FreqOrIndex short. cwMode uses the
		/// exact-1 rule.
		/// </summary>
		internal static int SetFrequencyOrIndexBasedSegmentedSweepCWMode(uint sessionId, short segment, short FreqOrIndex, ushort cwMode)
		{
			byte isOn;
			if (cwMode == 1)
			{
				isOn = 1;
			}
			else
			{
				isOn = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencyOrIndexBasedSegmentedSweepCWMode(sessionId, segment, FreqOrIndex, isOn != 0);
		}

		internal static int SetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(uint sessionId, short segment, short FreqOrIndex, short spanType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(sessionId, segment, FreqOrIndex, spanType);
		}

		internal static int SetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(uint sessionId, short segment, short FreqOrIndex, double f1Freq)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(sessionId, segment, FreqOrIndex, f1Freq);
		}

		internal static int SetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(uint sessionId, short segment, short FreqOrIndex, double f2Freq)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(sessionId, segment, FreqOrIndex, f2Freq);
		}

		internal static int SetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(uint sessionId, short segment, short FreqOrIndex, uint numPoints)
		{
			// numPoints is cast from uint to int, so values above int.MaxValue wrap negative; for
			// example 4294967295 becomes -1.
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(sessionId, segment, FreqOrIndex, (int)numPoints);
		}

		internal static int SetFrequencyOrIndexBasedSegmentedSweepIFBW(uint sessionId, short segment, short FreqOrIndex, double ifbw)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencyOrIndexBasedSegmentedSweepIFBW(sessionId, segment, FreqOrIndex, ifbw);
		}

		internal static int SetFrequencyOrIndexBasedSegmentedSweepAveraging(uint sessionId, short segment, short FreqOrIndex, short numberofAverages)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencyOrIndexBasedSegmentedSweepAveraging(sessionId, segment, FreqOrIndex, numberofAverages);
		}

		internal static int SetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(uint sessionId, short segment, short FreqOrIndex, short portNumber, float portPower)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(sessionId, segment, FreqOrIndex, portNumber, portPower);
		}

		/// <summary>
		/// Adding a segment takes only FreqOrIndex; the segment number is not chosen by the caller.
		/// </summary>
		internal static int AddFrequencyOrIndexBasedSegmentedSweepSegment(uint sessionId, short FreqOrIndex)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().AddFrequencyOrIndexBasedSegmentedSweepSegment(sessionId, FreqOrIndex);
		}

		/// <summary>
		/// This call passes FreqOrIndex before segment, the reverse of the segmented-sweep setters
		/// above.
		/// </summary>
		internal static int DeleteFrequencyOrIndexBasedSegmentedSweepSegment(uint sessionId, short FreqOrIndex, short segment)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().DeleteFrequencyOrIndexBasedSegmentedSweepSegment(sessionId, FreqOrIndex, segment);
		}

		internal static int ClearAllFrequencyOrIndexBasedSegmentedSweepSegments(uint sessionId, short FreqOrIndex)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ClearAllFrequencyOrIndexBasedSegmentedSweepSegments(sessionId, FreqOrIndex);
		}

		/// <summary>
		/// Save and recall take FreqOrIndex plus a zero-terminated path.
		/// </summary>
		internal static unsafe int SaveFrequencyOrIndexBasedSegmentedSweepConfiguration(uint sessionId, short FreqOrIndex, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveFrequencyOrIndexBasedSegmentedSweepConfiguration(sessionId, FreqOrIndex, fileNameWithPath2);
		}

		internal static unsafe int RecallFrequencyOrIndexBasedSegmentedSweepConfiguration(uint sessionId, short FreqOrIndex, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallFrequencyOrIndexBasedSegmentedSweepConfiguration(sessionId, FreqOrIndex, fileNameWithPath2);
		}

		/// <summary>
		/// The calibration method is a short code forwarded unchanged.
		/// </summary>
		internal static int SetCalMethod(uint sessionId, short calMethod)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCalMethod(sessionId, calMethod);
		}

		/// <summary>
		/// LRLM settings are single-value setters, each passing a double or a short straight
		/// through.
		/// </summary>
		internal static int SetLRLMReferenceImpedance(uint sessionId, double refImpedance)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMReferenceImpedance(sessionId, refImpedance);
		}

		internal static int SetLRLMReferencePlaneLocation(uint sessionId, short refPlaneLocation)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMReferencePlaneLocation(sessionId, refPlaneLocation);
		}

		internal static int SetLRLMNumberOfBands(uint sessionId, short numBands)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMNumberOfBands(sessionId, numBands);
		}

		internal static int SetLRLMDevice1LineLength(uint sessionId, double lineLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMDevice1LineLength(sessionId, lineLength);
		}

		internal static int SetLRLMDevice1LineLoss(uint sessionId, double lineLoss)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMDevice1LineLoss(sessionId, lineLoss);
		}

		internal static int SetLRLMDevice1LineFrequency(uint sessionId, double lineFrequency)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMDevice1LineFrequency(sessionId, lineFrequency);
		}

		internal static int SetLRLMBand1Device2(uint sessionId, short device2)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMBand1Device2(sessionId, device2);
		}

		internal static int SetLRLMBand1Device2LineLength(uint sessionId, double lineLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMBand1Device2LineLength(sessionId, lineLength);
		}

		internal static int SetLRLMBand1ReflectionType(uint sessionId, short reflectionType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMBand1ReflectionType(sessionId, reflectionType);
		}

		internal static int SetLRLMBand2Device3(uint sessionId, short device3)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMBand2Device3(sessionId, device3);
		}

		internal static int SetLRLMBand2Device4(uint sessionId, short device4)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMBand2Device4(sessionId, device4);
		}

		internal static int SetLRLMDevice3LineLength(uint sessionId, double lineLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMDevice3LineLength(sessionId, lineLength);
		}

		internal static int SetLRLMDevice3LineLoss(uint sessionId, double lineLoss)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMDevice3LineLoss(sessionId, lineLoss);
		}

		internal static int SetLRLMDevice3LineFrequency(uint sessionId, double lineFrequency)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMDevice3LineFrequency(sessionId, lineFrequency);
		}

		internal static int SetLRLMBand2Device4LineLength(uint sessionId, double lineLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMBand2Device4LineLength(sessionId, lineLength);
		}

		internal static int SetLRLMBand2ReflectionType(uint sessionId, short reflectionType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMBand2ReflectionType(sessionId, reflectionType);
		}

		/// <summary>
		/// Takes a reflection type together with its offset length in one call.
		/// </summary>
		internal static int SetLRLMBandReflectionTypeOffsetLength(uint sessionId, short reflectionType, double reflectionTypeOffsetLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMBandReflectionTypeOffsetLength(sessionId, reflectionType, reflectionTypeOffsetLength);
		}

		internal static int SetLRLMManualBreakPointFrequency(uint sessionId, double breakPointFrequency)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLRLMManualBreakPointFrequency(sessionId, breakPointFrequency);
		}

		/// <summary>
		/// Reflective-device and line-match measurements take shorts for port, device type and
		/// device.
		/// </summary>
		internal static int MeasureLRXReflectiveDevices(uint sessionId, short portNumber, short reflectiveDevice)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().MeasureLRXReflectiveDevices(sessionId, portNumber, reflectiveDevice);
		}

		internal static int MeasureLRXLineMatch(uint sessionId, short portNumber, short deviceType, short device)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().MeasureLRXLineMatch(sessionId, portNumber, deviceType, device);
		}

		/// <summary>
		/// Exact-1 rule for the interpolated-calibration flag.
		/// </summary>
		internal static int SetInterpolatedCalibrationStatus(uint sessionId, ushort interpolatedCalStatus)
		{
			byte isInterpolated;
			if (interpolatedCalStatus == 1)
			{
				isInterpolated = 1;
			}
			else
			{
				isInterpolated = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetInterpolatedCalibrationStatus(sessionId, isInterpolated != 0);
		}

		/// <summary>
		/// Same in/out buffer handling as GetCWFrequencyPowerCalibrationInstructionString, so the
		/// buffer must hold a terminated string on entry.
		/// </summary>
		internal static unsafe int GetAdapterRemovalCalibrationInstructions(uint sessionId, sbyte* calInstructions)
		{
			string calInstructions2 = null;
			calInstructions2 = new string(calInstructions);
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetAdapterRemovalCalibrationInstructions(sessionId, ref calInstructions2);
			CopyToAnsiBuffer(calInstructions2, calInstructions);
			return result;
		}

		/// <summary>
		/// Reads two zero-terminated paths and forwards them with the adapter length, in that
		/// order.
		/// </summary>
		internal static unsafe int PerformAdapterRemovalCalibration(uint sessionId, double adapterElectricalLengthinps, sbyte* file1WithFullPath, sbyte* file2WithFullPath)
		{
			string file1WithFullPath2 = new string(file1WithFullPath);
			string file2WithFullPath2 = new string(file2WithFullPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().PerformAdapterRemovalCalibration(sessionId, adapterElectricalLengthinps, file1WithFullPath2, file2WithFullPath2);
		}

		internal static int SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(uint sessionId, short orientation)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(sessionId, orientation);
		}

		internal static int SetAutoCalAdapterRemovalCalibrationAdapterLength(uint sessionId, double adapterLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAutoCalAdapterRemovalCalibrationAdapterLength(sessionId, adapterLength);
		}

		internal static int ContinueAutoCalAfterAdapterRemovalCalStep(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ContinueAutoCalAfterAdapterRemovalCalStep(sessionId);
		}

		/// <summary>
		/// Exact-1 rule for autoSense.
		/// </summary>
		internal static int SetAutoCalAutoSense(uint sessionId, ushort autoSense)
		{
			byte autoSense2;
			if (autoSense == 1)
			{
				autoSense2 = 1;
			}
			else
			{
				autoSense2 = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetAutoCalAutoSense(sessionId, autoSense2 != 0);
		}

		/// <summary>
		/// Nonzero rule: only 0 passes false, so 2 turns the RF power hold condition on.
		/// </summary>
		internal static int SetHoldConditionRFPower(uint sessionId, ushort bTurnOn)
		{
			byte isTurnOn;
			if (bTurnOn == 0)
			{
				isTurnOn = 0;
			}
			else
			{
				isTurnOn = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetHoldConditionRFPower(sessionId, isTurnOn != 0);
		}

		/// <summary>
		/// Nonzero rule, same as SetHoldConditionRFPower.
		/// </summary>
		internal static int SetMinimizeRFPowerState(uint sessionId, ushort bMinimize)
		{
			byte isMinimize;
			if (bMinimize == 0)
			{
				isMinimize = 0;
			}
			else
			{
				isMinimize = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMinimizeRFPowerState(sessionId, isMinimize != 0);
		}

		/// <summary>
		/// Nonzero rule: any value other than 0 sets the order flag to true.
		/// </summary>
		internal static int SetProcessingOrderImpedanceTransformationRefPlane(uint sessionId, ushort ImpedTransBeforeRefPlane)
		{
			byte isProcess;
			if (ImpedTransBeforeRefPlane == 0)
			{
				isProcess = 0;
			}
			else
			{
				isProcess = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetProcessingOrderImpedanceTransformationRefPlane(sessionId, isProcess != 0);
		}

		/// <summary>
		/// Nonzero rule, unlike EnableEmbeddingDeEmbedding, which uses the exact-1 rule. For an
		/// input of 2 this one enables and that one does not.
		/// </summary>
		internal static int EnableImpedanceTransformation(uint sessionId, ushort enable)
		{
			byte isEnable;
			if (enable == 0)
			{
				isEnable = 0;
			}
			else
			{
				isEnable = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().EnableImpedanceTransformation(sessionId, isEnable != 0);
		}

		/// <summary>
		/// Resistive and reactive terms are doubles per port. The bridge member keeps the spelling
		/// Reeactive.
		/// </summary>
		internal static int SetImpedanceTransformationResistiveTerm(uint sessionId, short portNumber, double resistance)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetImpedanceTransformationResistiveTerm(sessionId, portNumber, resistance);
		}

		internal static int SetImpedanceTransformationReeactiveTerm(uint sessionId, short portNumber, double reactiveTerm)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetImpedanceTransformationReeactiveTerm(sessionId, portNumber, reactiveTerm);
		}

		/// <summary>
		/// Embedding circuits are identified by a signed int circuitId, which passes unchanged.
		/// </summary>
		internal static int SetEmbeddingDeEmbedding2pTransmissionLineImpedance(uint sessionId, int circuitId, double impedance)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding2pTransmissionLineImpedance(sessionId, circuitId, impedance);
		}

		internal static int SetEmbeddingDeEmbedding2pTransmissionLineLength(uint sessionId, int circuitId, double lineLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding2pTransmissionLineLength(sessionId, circuitId, lineLength);
		}

		internal static int SetEmbeddingDeEmbedding2pTransmissionLineLoss(uint sessionId, int circuitId, double lineLoss)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding2pTransmissionLineLoss(sessionId, circuitId, lineLoss);
		}

		internal static int SetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(uint sessionId, int circuitId, double lineLossFrequency)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(sessionId, circuitId, lineLossFrequency);
		}

		/// <summary>
		/// The dielectric short and the other-value double go together in one call.
		/// </summary>
		internal static int SetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(uint sessionId, int circuitId, short dielectric, double dielectricOtherValue)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(sessionId, circuitId, dielectric, dielectricOtherValue);
		}

		/// <summary>
		/// The S2P path is read from a zero-terminated buffer.
		/// </summary>
		internal static unsafe int LoadEmbeddingDeEmbeddingS2PFile(uint sessionId, int circuitId, sbyte* s2pFileNameWithPath)
		{
			string s2pFileNameWithPath2 = new string(s2pFileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().LoadEmbeddingDeEmbeddingS2PFile(sessionId, circuitId, s2pFileNameWithPath2);
		}

		/// <summary>
		/// Exact-1 rule for swapPortAssignment.
		/// </summary>
		internal static int SetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(uint sessionId, int circuitId, ushort swapPortAssignment)
		{
			byte isSwap;
			if (swapPortAssignment == 1)
			{
				isSwap = 1;
			}
			else
			{
				isSwap = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(sessionId, circuitId, isSwap != 0);
		}

		/// <summary>
		/// The network adders share one shape: circuit, port, an embed-or-deembed short and one
		/// double, all forwarded with no unit conversion here.
		/// </summary>
		internal static int Add2pEmbeddingDeEmbeddingLSNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double inductanceInnH)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add2pEmbeddingDeEmbeddingLSNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, inductanceInnH);
		}

		internal static int Add2pEmbeddingDeEmbeddingLPNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double inductanceInnH)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add2pEmbeddingDeEmbeddingLPNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, inductanceInnH);
		}

		internal static int Add2pEmbeddingDeEmbeddingCSNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double capacitanceinpF)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add2pEmbeddingDeEmbeddingCSNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, capacitanceinpF);
		}

		internal static int Add2pEmbeddingDeEmbeddingCPNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double capacitanceinpF)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add2pEmbeddingDeEmbeddingCPNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, capacitanceinpF);
		}

		internal static int Add2pEmbeddingDeEmbeddingRSNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double resistanceinOhms)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add2pEmbeddingDeEmbeddingRSNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, resistanceinOhms);
		}

		internal static int Add2pEmbeddingDeEmbeddingRPNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double resistanceinOhms)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add2pEmbeddingDeEmbeddingRPNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, resistanceinOhms);
		}

		/// <summary>
		/// The transmission-line network adder takes no value; the line's own setters supply it.
		/// </summary>
		internal static int Add2pEmbeddingDeEmbeddingTransLineNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add2pEmbeddingDeEmbeddingTransLineNetwork(sessionId, circuitId, portNumber, emdebOrDeembed);
		}

		internal static int Add4pEmbeddingDeEmbeddingLNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double inductanceinnH)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add4pEmbeddingDeEmbeddingLNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, inductanceinnH);
		}

		internal static int Add4pEmbeddingDeEmbeddingCNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double capacitanceinpF)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add4pEmbeddingDeEmbeddingCNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, capacitanceinpF);
		}

		internal static int Add4pEmbeddingDeEmbeddingRNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double resistanceinOhms)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add4pEmbeddingDeEmbeddingRNetwork(sessionId, circuitId, portNumber, emdebOrDeembed, resistanceinOhms);
		}

		/// <summary>
		/// The four-port line setters each pass one double per circuit.
		/// </summary>
		internal static int SetEmbeddingDeEmbedding4pTransmissionLineLength(uint sessionId, int circuitId, double lengthinmm)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4pTransmissionLineLength(sessionId, circuitId, lengthinmm);
		}

		internal static int SetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(uint sessionId, int circuitId, double lossFrequencyinGHz)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(sessionId, circuitId, lossFrequencyinGHz);
		}

		internal static int SetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(uint sessionId, int circuitId, double impedanceinOhms)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(sessionId, circuitId, impedanceinOhms);
		}

		internal static int SetEmbeddingDeEmbedding4pTransmissionImpedanceEven(uint sessionId, int circuitId, double impedanceinOhms)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4pTransmissionImpedanceEven(sessionId, circuitId, impedanceinOhms);
		}

		internal static int SetEmbeddingDeEmbedding4pTransmissionLineLossOdd(uint sessionId, int circuitId, double lossindBpermm)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4pTransmissionLineLossOdd(sessionId, circuitId, lossindBpermm);
		}

		internal static int SetEmbeddingDeEmbedding4pTransmissionLineLossEven(uint sessionId, int circuitId, double lossindBpermm)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4pTransmissionLineLossEven(sessionId, circuitId, lossindBpermm);
		}

		/// <summary>
		/// Odd and even dielectric settings each take a short code and a double.
		/// </summary>
		internal static int SetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(uint sessionId, int circuitId, short dielectric, double dielectricOtherValue)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(sessionId, circuitId, dielectric, dielectricOtherValue);
		}

		internal static int SetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(uint sessionId, int circuitId, short dielectric, double dielectricOtherValue)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(sessionId, circuitId, dielectric, dielectricOtherValue);
		}

		internal static int Add4pEmbeddingDeEmbeddingTransLineNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().Add4pEmbeddingDeEmbeddingTransLineNetwork(sessionId, circuitId, portNumber, emdebOrDeembed);
		}

		internal static unsafe int LoadEmbeddingDeEmbeddingS4PFile(uint sessionId, int circuitId, sbyte* s4pFileNameWithPath)
		{
			string s4pFileNameWithPath2 = new string(s4pFileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().LoadEmbeddingDeEmbeddingS4PFile(sessionId, circuitId, s4pFileNameWithPath2);
		}

		/// <summary>
		/// Both port arguments are shorts forwarded unchanged.
		/// </summary>
		internal static int ReassignEmbeddingDeEmbedding4ps4pPort(uint sessionId, int circuitId, short portNumber, short reassignedPort)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ReassignEmbeddingDeEmbedding4ps4pPort(sessionId, circuitId, portNumber, reassignedPort);
		}

		internal static int SetEmbeddingDeEmbedding4ps4pTransmissionTermsTo(uint sessionId, int circuitId, short transmissionTermsSetting)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4ps4pTransmissionTermsTo(sessionId, circuitId, transmissionTermsSetting);
		}

		/// <summary>
		/// The signed int is cast to uint for the bridge, so -1 becomes 4294967295 while
		/// non-negative values are unchanged.
		/// </summary>
		internal static int SetEmbeddingDeEmbedding4ps4pSParametertoIgnore(uint sessionId, int circuitId, int sParamtoIgnore)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetEmbeddingDeEmbedding4ps4pSParametertoIgnore(sessionId, circuitId, (uint)sParamtoIgnore);
		}

		/// <summary>
		/// Save and recall take one zero-terminated path each.
		/// </summary>
		internal static unsafe int SaveEmbeddingDeEmbedding(uint sessionId, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveEmbeddingDeEmbedding(sessionId, fileNameWithPath2);
		}

		internal static unsafe int RecallEmbeddingDeEmbedding(uint sessionId, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallEmbeddingDeEmbedding(sessionId, fileNameWithPath2);
		}

		/// <summary>
		/// Exact-1 rule for enable, so only 1 turns embedding on.
		/// </summary>
		internal static int EnableEmbeddingDeEmbedding(uint sessionId, ushort enable)
		{
			byte isEnable;
			if (enable == 1)
			{
				isEnable = 1;
			}
			else
			{
				isEnable = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().EnableEmbeddingDeEmbedding(sessionId, isEnable != 0);
		}

		/// <summary>
		/// Exact-1 rule for self-normalization.
		/// </summary>
		internal static int SetCWFrequencyGainCompressionSelfNormalization(uint sessionId, ushort selfNormalization)
		{
			byte isSelfNormalization;
			if (selfNormalization == 1)
			{
				isSelfNormalization = 1;
			}
			else
			{
				isSelfNormalization = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyGainCompressionSelfNormalization(sessionId, isSelfNormalization != 0);
		}

		/// <summary>
		/// The compression reference is a short code; the manual reference and the compression
		/// point are doubles.
		/// </summary>
		internal static int SetCWFrequencyGainCompressionCompressionReference(uint sessionId, short compressionReference)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyGainCompressionCompressionReference(sessionId, compressionReference);
		}

		internal static int SetCWFrequencyGainCompressionManualCompressionReference(uint sessionId, double manualCompressionReference)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyGainCompressionManualCompressionReference(sessionId, manualCompressionReference);
		}

		internal static int SetCWFrequencyGainCompressionCompressionPoint(uint sessionId, double manualCompressionPoint)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyGainCompressionCompressionPoint(sessionId, manualCompressionPoint);
		}

		/// <summary>
		/// The three disable calls take only the session.
		/// </summary>
		internal static int DisableAllTriggerSignals(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().DisableAllTriggerSignals(sessionId);
		}

		internal static int DisableAllInputSignals(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().DisableAllInputSignals(sessionId);
		}

		internal static int DisableAllOutputSignals(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().DisableAllOutputSignals(sessionId);
		}

		/// <summary>
		/// Line identifier, signal and signal type are shorts passed unchanged.
		/// </summary>
		internal static int AssignBackPlaneFrontPanelTriggerLineToSignal(uint sessionId, short pxipfiLineIdentifier, short signal, short signalType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().AssignBackPlaneFrontPanelTriggerLineToSignal(sessionId, pxipfiLineIdentifier, signal, signalType);
		}

		/// <summary>
		/// The trigger source is a short forwarded as it is.
		/// </summary>
		internal static int SetKrakatoaTriggerSource(uint sessionId, short triggerSource)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetKrakatoaTriggerSource(sessionId, triggerSource);
		}

		/// <summary>
		/// cwMode uses the exact-1 rule. A fixed value of 1 is inserted between multiplier and
		/// offsetFrequency, so the caller cannot set that argument.
		/// </summary>
		internal static int ConfigureMultipleSourceSrcReceiver(uint sessionId, short srcReceiver, ushort cwMode, double multiplier, double offsetFrequency)
		{
			byte isCw;
			if (cwMode == 1)
			{
				isCw = 1;
			}
			else
			{
				isCw = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().ConfigureMultipleSourceSrcReceiver(sessionId, srcReceiver, isCw != 0, multiplier, 1, offsetFrequency);
		}

		/// <summary>
		/// Takes only the session. ConfigureMultipleSourceSrcReceiver and the state setters supply
		/// the setup first.
		/// </summary>
		internal static int CommitChangestotheMultipleSourceSetup(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().CommitChangestotheMultipleSourceSetup(sessionId);
		}

		internal static int SetMultipleSourceInternalSourceState(uint sessionId, short src, short activeInactive)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetMultipleSourceInternalSourceState(sessionId, src, activeInactive);
		}

		/// <summary>
		/// Exact-1 rule for phase inversion.
		/// </summary>
		internal static int SetMultipleSourcePhaseInversion(uint sessionId, ushort phaseInvert)
		{
			byte isInvert;
			if (phaseInvert == 1)
			{
				isInvert = 1;
			}
			else
			{
				isInvert = 0;
			}

			return (int)KBridgeCom.Module1.GetBridgeClass().SetMultipleSourcePhaseInversion(sessionId, isInvert != 0);
		}

		/// <summary>
		/// Exact-1 rule for the multiple-source measurement flag.
		/// </summary>
		internal static int SetMultipleSourceMeasurement(uint sessionId, ushort msmOn)
		{
			byte isMeasurement;
			if (msmOn == 1)
			{
				isMeasurement = 1;
			}
			else
			{
				isMeasurement = 0;
			}

			return (int)KBridgeCom.Module1.GetBridgeClass().SetMultipleSourceMeasurement(sessionId, isMeasurement != 0);
		}

		/// <summary>
		/// Exact-1 rule, so only 1 passes true for sequential.
		/// </summary>
		internal static int SetSweepConfiguration(uint sessionId, ushort sequential)
		{
			byte isSequential;
			if (sequential == 1)
			{
				isSequential = 1;
			}
			else
			{
				isSequential = 0;
			}

			return (int)KBridgeCom.Module1.GetBridgeClass().SetSweepConfiguration(sessionId, isSequential != 0);
		}

		/// <summary>
		/// Port power, target power and power offset are floats per port.
		/// </summary>
		internal static int SetFrequencySweepPortPower(uint sessionId, short portNumber, float power)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencySweepPortPower(sessionId, portNumber, power);
		}

		internal static int SetFrequencySweepPowerCalTargetPower(uint sessionId, short portNumber, float power)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencySweepPowerCalTargetPower(sessionId, portNumber, power);
		}

		internal static int SetSegmentedSweepPowerCalPowerOffset(uint sessionId, short portNumber, float powerOffset)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetSegmentedSweepPowerCalPowerOffset(sessionId, portNumber, powerOffset);
		}

		/// <summary>
		/// Same in/out instruction-buffer handling as the CW variant.
		/// </summary>
		internal static unsafe int GetFrequencySweepPowerCalibrationInstructionString(uint sessionId, sbyte* instructionString)
		{
			string instructionString2 = null;
			instructionString2 = new string(instructionString);
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetFrequencySweepPowerCalibrationInstructionString(sessionId, ref instructionString2);
			CopyToAnsiBuffer(instructionString2, instructionString);
			return result;
		}

		/// <summary>
		/// Perform and both abort calls take the session and a port.
		/// </summary>
		internal static int PerformFrequencySweepPowerCalibration(uint sessionId, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().PerformFrequencySweepPowerCalibration(sessionId, portNumber);
		}

		internal static int AbortFrequencySweepPowerCalibration(uint sessionId, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().AbortFrequencySweepPowerCalibration(sessionId, portNumber);
		}

		internal static int AbortPowerSweepPowerCalibration(uint sessionId, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().AbortPowerSweepPowerCalibration(sessionId, portNumber);
		}

		/// <summary>
		/// Exact-1 rule, going straight to bool without the byte step used elsewhere.
		/// </summary>
		internal static int ApplyFrequencySweepPowerCalibration(uint sessionId, short portNumber, ushort applyCal)
		{
			bool isApply;
			if (applyCal == 1)
			{
				isApply = true;
			}
			else
			{
				isApply = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().ApplyFrequencySweepPowerCalibration(sessionId, portNumber, isApply);
		}

		internal static int SetFrequencySweepPortPowerSlope(uint sessionId, short portNumber, float slope)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetFrequencySweepPortPowerSlope(sessionId, portNumber, slope);
		}

		/// <summary>
		/// Exact-1 rule for applySlope.
		/// </summary>
		internal static int ApplyFrequencySweepPortPowerSlope(uint sessionId, ushort applySlope)
		{
			bool isSlope;
			if (applySlope == 1)
			{
				isSlope = true;
			}
			else
			{
				isSlope = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().ApplyFrequencySweepPortPowerSlope(sessionId, isSlope);
		}

		/// <summary>
		/// Exact-1 rule for coupling.
		/// </summary>
		internal static int CoupleFrequencySweepPowerCalibrationPortPower(uint sessionId, ushort couple)
		{
			bool isCouple;
			if (couple == 1)
			{
				isCouple = true;
			}
			else
			{
				isCouple = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().CoupleFrequencySweepPowerCalibrationPortPower(sessionId, isCouple);
		}

		/// <summary>
		/// Frequency-sweep power calibration save and recall take one zero-terminated path each.
		/// </summary>
		internal static unsafe int SaveFrequencySweepPowerCalibration(uint sessionId, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveFrequencySweepPowerCalibration(sessionId, fileNameWithPath2);
		}

		internal static unsafe int RecallFrequencySweepPowerCalibration(uint sessionId, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallFrequencySweepPowerCalibration(sessionId, fileNameWithPath2);
		}

		/// <summary>
		/// Target power is a float per port; perform and apply follow for the same port.
		/// </summary>
		internal static int SetSegmentedSweepPowerCalTargetPower(uint sessionId, short portNumber, float power)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetSegmentedSweepPowerCalTargetPower(sessionId, portNumber, power);
		}

		internal static int SetSegmentedSweepPowerCalPerformCalibration(uint sessionId, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetSegmentedSweepPowerCalPerformCalibration(sessionId, portNumber);
		}

		/// <summary>
		/// Exact-1 rule for applyCal.
		/// </summary>
		internal static int ApplySegmentedSweepPowerCalibration(uint sessionId, short portNumber, ushort applyCal)
		{
			bool isApply;
			if (applyCal == 1)
			{
				isApply = true;
			}
			else
			{
				isApply = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().ApplySegmentedSweepPowerCalibration(sessionId, portNumber, isApply);
		}

		internal static unsafe int SaveSegmentedSweepPowerCalibration(uint sessionId, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveSegmentedSweepPowerCalibration(sessionId, fileNameWithPath2);
		}

		internal static unsafe int RecallSegmentedSweepPowerCalibration(uint sessionId, sbyte* fileNameWithPath)
		{
			string fileNameWithPath2 = new string(fileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallSegmentedSweepPowerCalibration(sessionId, fileNameWithPath2);
		}

		/// <summary>
		/// The point count is a signed int here, unlike the uint counts used elsewhere.
		/// </summary>
		internal static int SetCWFrequencyPowerSweepNumberOfPoints(uint sessionId, int numPoints)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerSweepNumberOfPoints(sessionId, numPoints);
		}

		internal static int SetCWFrequencyPowerSweepStartPower(uint sessionId, short portNumber, float startPower)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerSweepStartPower(sessionId, portNumber, startPower);
		}

		internal static int SetCWFrequencyPowerSweepStopPower(uint sessionId, short portNumber, float stopPower)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerSweepStopPower(sessionId, portNumber, stopPower);
		}

		internal static int SetCWFrequencyPowerSweepPowerOffset(uint sessionId, short portNumber, float powerOffset)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerSweepPowerOffset(sessionId, portNumber, powerOffset);
		}

		internal static int SetCWFrequencyPowerSweepStepSize(uint sessionId, short portNumber, float stepSize)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerSweepStepSize(sessionId, portNumber, stepSize);
		}

		/// <summary>
		/// Exact-1 rule for singlePowerMode.
		/// </summary>
		internal static int SetCWFrequencyPowerSweepSinglePowerMode(uint sessionId, short portNumber, ushort singlePowerMode)
		{
			bool isCoupled;
			if (singlePowerMode == 1)
			{
				isCoupled = true;
			}
			else
			{
				isCoupled = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerSweepSinglePowerMode(sessionId, portNumber, isCoupled);
		}

		internal static int SetCWFrequencyPowerSweepSinglePowerLevel(uint sessionId, short portNumber, float singlePowerLevel)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCWFrequencyPowerSweepSinglePowerLevel(sessionId, portNumber, singlePowerLevel);
		}

		/// <summary>
		/// Exact-1 rule for coupling port power.
		/// </summary>
		internal static int CouplePortPower(uint sessionId, ushort couplePortPower)
		{
			bool isCouple;
			if (couplePortPower == 1)
			{
				isCouple = true;
			}
			else
			{
				isCouple = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().CouplePortPower(sessionId, isCouple);
		}

		/// <summary>
		/// Exact-1 rule for bApply; the reference-receiver variant below is the same.
		/// </summary>
		internal static int ApplyTestReceiverCal(uint sessionId, short portNumber, ushort bApply)
		{
			bool isApply;
			if (bApply == 1)
			{
				isApply = true;
			}
			else
			{
				isApply = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().ApplyTestReceiverCal(sessionId, portNumber, isApply);
		}

		internal static int ApplyReferenceReceiverCal(uint sessionId, short portNumber, ushort bApply)
		{
			bool isApply;
			if (bApply == 1)
			{
				isApply = true;
			}
			else
			{
				isApply = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().ApplyReferenceReceiverCal(sessionId, portNumber, isApply);
		}

		/// <summary>
		/// Receiver type, receiver port and driver port are set before PerformReceiverCalibration.
		/// </summary>
		internal static int SetReceiverType(uint sessionId, short receiverType)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetReceiverType(sessionId, receiverType);
		}

		internal static int SetReceiverPort(uint sessionId, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetReceiverPort(sessionId, portNumber);
		}

		internal static int SetDriverPort(uint sessionId, short portNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetDriverPort(sessionId, portNumber);
		}

		internal static int PerformReceiverCalibration(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().PerformReceiverCalibration(sessionId);
		}

		internal static unsafe int SaveReceiverCalibration(uint sessionId, sbyte* strFilename)
		{
			string strFilename2 = new string(strFilename);
			return (int)KBridgeCom.Module1.GetBridgeClass().SaveReceiverCalibration(sessionId, strFilename2);
		}

		internal static unsafe int RecallReceiverCalibration(uint sessionId, sbyte* strFileName)
		{
			string strFileName2 = new string(strFileName);
			// This entry point forwards to the bridge's RecallReceiverCalibration with the supplied
			// file name.
			return (int)KBridgeCom.Module1.GetBridgeClass().RecallReceiverCalibration(sessionId, strFileName2);
		}

		/// <summary>
		/// Exact-1 rule for bApply.
		/// </summary>
		internal static int ApplyReceiverCalibrationToSParameters(uint sessionId, ushort bApply)
		{
			bool isApply;
			if (bApply == 1)
			{
				isApply = true;
			}
			else
			{
				isApply = false;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().ApplyReceiverCalibrationToSParameters(sessionId, isApply);
		}

		/// <summary>
		/// Power meter device id and COM port number are signed ints forwarded unchanged.
		/// </summary>
		internal static int SetPowerMeterIDForPowerCalibration(uint sessionId, int powerMeterDeviceId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetPowerMeterIDForPowerCalibration(sessionId, powerMeterDeviceId);
		}

		internal static int SetPowerMeterCOMPortForPowerCalibration(uint sessionId, int comPortNumber)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetPowerMeterCOMPortForPowerCalibration(sessionId, comPortNumber);
		}

		/// <summary>
		/// Writes the next-port readiness as 1 or 0, followed by
		/// ContinueAutoCalAfterNextPortConnection.
		/// </summary>
		internal static unsafe int IsAutoCalReadyForConnectionToNextPort(uint sessionId, ushort* status)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsAutoCalReadyForConnectionToNextPort(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*status = viBoolean;
			return result;
		}

		internal static int ContinueAutoCalAfterNextPortConnection(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ContinueAutoCalAfterNextPortConnection(sessionId);
		}

		/// <summary>
		/// The calibration port is a short.
		/// </summary>
		internal static int SetCalPortForOnePortCal(uint sessionId, short calPort)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetCalPortForOnePortCal(sessionId, calPort);
		}

		/// <summary>
		/// Forwards to the bridge member RequestanIFCal.
		/// </summary>
		internal static int PerformIFCalibration(uint sessionId)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().RequestanIFCal(sessionId);
		}

		/// <summary>
		/// useS1P uses the nonzero rule. The file name is read from its buffer even when useS1P is
		/// 0, so that pointer must still reach a terminated string.
		/// </summary>
		internal static unsafe int SetUseS1PSSSTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, ushort useS1P, sbyte* strFileName)
		{
			string strFileName2 = new string(strFileName);
			byte isUseS1P;
			if (useS1P == 0)
			{
				isUseS1P = 0;
			}
			else
			{
				isUseS1P = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetUseS1PSSSTCalibration
				(sessionId, linetypeCalMethod, connectorId, model, calstandard, isUseS1P != 0, strFileName2);
		}

		/// <summary>
		/// Same shape as the SSST variant, including the nonzero rule.
		/// </summary>
		internal static unsafe int SetUseS1PSSLTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, ushort useS1P, sbyte* strFileName)
		{
			string strFileName2 = new string(strFileName);
			byte isUseS1P;
			if (useS1P == 0)
			{
				isUseS1P = 0;
			}
			else
			{
				isUseS1P = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetUseS1PSSLTCalibration(sessionId, linetypeCalMethod, connectorId, model, calstandard, isUseS1P != 0, strFileName2);
		}

		/// <summary>
		/// Same shape again, for the SOLT variant.
		/// </summary>
		internal static unsafe int SetUseS1PSOLTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, ushort useS1P, sbyte* strFileName)
		{
			string strFileName2 = new string(strFileName);
			byte isUseS1P;
			if (useS1P == 0)
			{
				isUseS1P = 0;
			}
			else
			{
				isUseS1P = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetUseS1PSOLTCalibration(sessionId, linetypeCalMethod, connectorId, model, calstandard, isUseS1P != 0, strFileName2);
		}

		/// <summary>
		/// Device lengths are doubles set one device at a time.
		/// </summary>
		internal static int SetNXNDevice1Length(uint sessionId, double DeviceLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNXNDevice1Length(sessionId, DeviceLength);
		}

		internal static int SetNXNDevice2Length(uint sessionId, double DeviceLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNXNDevice2Length(sessionId, DeviceLength);
		}

		internal static int SetNXNDevice3Length(uint sessionId, double DeviceLength)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNXNDevice3Length(sessionId, DeviceLength);
		}

		/// <summary>
		/// Exact-1 rule for applyIFDeEmbed.
		/// </summary>
		internal static int SetNXNIFDeEmbed(uint sessionId, ushort applyIFDeEmbed)
		{
			byte isApplyIFDeEmbed;
			if (applyIFDeEmbed == 1)
			{
				isApplyIFDeEmbed = 1;
			}
			else
			{
				isApplyIFDeEmbed = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNXNIFDeEmbed(sessionId, isApplyIFDeEmbed != 0);
		}

		internal static unsafe int GetNXNIFDeEmbed(uint sessionId, ushort* applyIFDeEmbed)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetNXNIFDeEmbed(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*applyIFDeEmbed = viBoolean;
			return result;
		}

		/// <summary>
		/// Exact-1 rule for the sweep direction flag.
		/// </summary>
		internal static int SetNXNIFSweepDirection(uint sessionId, ushort bDirection)
		{
			byte isDirection;
			if (bDirection == 1)
			{
				isDirection = 1;
			}
			else
			{
				isDirection = 0;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetNXNIFSweepDirection(sessionId, isDirection != 0);
		}

		internal static unsafe int GetNXNIFSweepDirection(uint sessionId, ushort* bDirection)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetNXNIFSweepDirection(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*bDirection = viBoolean;
			return result;
		}

		internal static unsafe int LoadNXNIFDeEmbedS2PFile(uint sessionId, sbyte* IFDeEmbeds2pFileNameWithPath)
		{
			string IFDeEmbeds2pFileNameWithPath2 = new string(IFDeEmbeds2pFileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().LoadNXNIFDeEmbedS2PFile(sessionId, IFDeEmbeds2pFileNameWithPath2);
		}

		/// <summary>
		/// Three zero-terminated paths are read and passed in parameter order.
		/// </summary>
		internal static unsafe int LoadNXNS2PFiles(uint sessionId, sbyte* Dev1P2s2pFileNamePath, sbyte* Dev1P3s2pFileNamePath, sbyte* Dev2P3s2pFileNamePath)
		{
			string Dev1P2s2pFileNamePath2 = new string(Dev1P2s2pFileNamePath);
			string Dev1P3s2pFileNamePath2 = new string(Dev1P3s2pFileNamePath);
			string Dev2P3s2pFileNamePath2 = new string(Dev2P3s2pFileNamePath);
			return (int)KBridgeCom.Module1.GetBridgeClass().LoadNXNS2PFiles(sessionId, Dev1P2s2pFileNamePath2, Dev1P3s2pFileNamePath2, Dev2P3s2pFileNamePath2);
		}

		/// <summary>
		/// The solve calls each take one zero-terminated S2P path.
		/// </summary>
		internal static unsafe int SolveNXNModifiedIF(uint sessionId, sbyte* s2pFileNameWithPath)
		{
			string s2pFileNameWithPath2 = new string(s2pFileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SolveNXNModifiedIF(sessionId, s2pFileNameWithPath2);
		}

		internal static unsafe int SolveNXNDevice1(uint sessionId, sbyte* s2pFileNameWithPath)
		{
			string s2pFileNameWithPath2 = new string(s2pFileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SolveNXNDevice1(sessionId, s2pFileNameWithPath2);
		}

		internal static unsafe int SolveNXNDevice2(uint sessionId, sbyte* s2pFileNameWithPath)
		{
			string s2pFileNameWithPath2 = new string(s2pFileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SolveNXNDevice2(sessionId, s2pFileNameWithPath2);
		}

		internal static unsafe int SolveNXNDevice3(uint sessionId, sbyte* s2pFileNameWithPath)
		{
			string s2pFileNameWithPath2 = new string(s2pFileNameWithPath);
			return (int)KBridgeCom.Module1.GetBridgeClass().SolveNXNDevice3(sessionId, s2pFileNameWithPath2);
		}

		/// <summary>
		/// Nonzero rule for turning limit testing on.
		/// </summary>
		internal static int SetLimitTestingOnOff(uint sessionId, uint traceNum, ushort onOff)
		{
			byte isOn;
			if (onOff == 0)
			{
				isOn = 0;
			}
			else
			{
				isOn = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitTestingOnOff(sessionId, traceNum, isOn != 0);
		}

		internal static unsafe int GetLimitTestingOnOff(uint sessionId, uint traceNum, ushort* onOff)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetLimitTestingOnOff(sessionId, traceNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*onOff = viBoolean;
			return result;
		}

		/// <summary>
		/// Nonzero rule for the result sign flag.
		/// </summary>
		internal static int SetLimitTestResultSign(uint sessionId, ushort onOff)
		{
			byte isOn;
			if (onOff == 0)
			{
				isOn = 0;
			}
			else
			{
				isOn = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitTestResultSign(sessionId, isOn != 0);
		}

		internal static unsafe int GetLimitTestResultSign(uint sessionId, ushort* onOff)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetLimitTestResultSign(sessionId, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*onOff = viBoolean;
			return result;
		}

		internal static int ClearAllLimits(uint sessionId, uint traceNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().ClearAllLimits(sessionId, traceNum);
		}

		/// <summary>
		/// Calls the two-argument AddLimitSegment on the bridge, while AddLimitSegment below passes
		/// explicit coordinates.
		/// </summary>
		internal static int AddDefaultLimitSegment(uint sessionId, uint traceNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().AddLimitSegment(sessionId, traceNum);
		}

		internal static int DeleteLimitSegment(uint sessionId, uint traceNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().DeleteLimitSegment(sessionId, traceNum);
		}

		/// <summary>
		/// The limit type is a uint per segment.
		/// </summary>
		internal static int SetLimitType(uint sessionId, uint traceNum, uint segmentNum, uint type)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitType(sessionId, traceNum, segmentNum, type);
		}

		/// <summary>
		/// Limit x values are doubles, y values and the radius are floats, all passed in parameter
		/// order.
		/// </summary>
		internal static int AddLimitSegment(uint sessionId, uint traceNum, double x1, double x2, float y1, float y2, uint testType, float radius)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().AddLimitSegment(sessionId, traceNum, x1, x2, y1, y2, testType, radius);
		}

		internal static int SetLimitValues(uint sessionId, uint traceNum, uint segmentNum, double x1, double x2, float y1, float y2, uint testType, float radius)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitValues(sessionId, traceNum, segmentNum, x1, x2, y1, y2, testType, radius);
		}

		/// <summary>
		/// Deletes by index, while DeleteLimitSegment takes no segment number.
		/// </summary>
		internal static int DeleteLimitSegmentAt(uint sessionId, uint traceNum, uint segmentNum)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().DeleteLimitSegmentAt(sessionId, traceNum, segmentNum);
		}

		/// <summary>
		/// Each limit coordinate has its own setter per segment.
		/// </summary>
		internal static int SetLimitX1Val(uint sessionId, uint traceNum, uint segmentNum, double x1)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitX1Val(sessionId, traceNum, segmentNum, x1);
		}

		internal static int SetLimitX2Val(uint sessionId, uint traceNum, uint segmentNum, double x2)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitX2Val(sessionId, traceNum, segmentNum, x2);
		}

		internal static int SetLimitY1Val(uint sessionId, uint traceNum, uint segmentNum, float y1)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitY1Val(sessionId, traceNum, segmentNum, y1);
		}

		internal static int SetLimitY2Val(uint sessionId, uint traceNum, uint segmentNum, float y2)
		{
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitY2Val(sessionId, traceNum, segmentNum, y2);
		}

		/// <summary>
		/// Writes pass as 1 and fail as 0 through passNoPass, whatever the status.
		/// </summary>
		internal static unsafe int IsLimitTestPass(uint sessionId, uint traceNum, ushort* passNoPass)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().IsLimitTestPass(sessionId, traceNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*passNoPass = viBoolean;
			return result;
		}

		/// <summary>
		/// Nonzero rule for limit lines.
		/// </summary>
		internal static int SetLimitLinesOnOff(uint sessionId, uint traceNum, ushort onOff)
		{
			byte isOn;
			if (onOff == 0)
			{
				isOn = 0;
			}
			else
			{
				isOn = 1;
			}
			return (int)KBridgeCom.Module1.GetBridgeClass().SetLimitLinesOnOff(sessionId, traceNum, isOn != 0);
		}

		/// <summary>
		/// Writes the limit-line state as 1 or 0 through onOff.
		/// </summary>
		internal static unsafe int GetLimitLinesOnOff(uint sessionId, uint traceNum, ushort* onOff)
		{
			ushort viBoolean;
			bool boolValue = false;
			int result = (int)KBridgeCom.Module1.GetBridgeClass().GetLimitLinesOnOff(sessionId, traceNum, ref boolValue);
			if (boolValue == true)
			{
				viBoolean = 1;
			}
			else
			{
				viBoolean = 0;
			}
			*onOff = viBoolean;
			return result;
		}
	}
}
