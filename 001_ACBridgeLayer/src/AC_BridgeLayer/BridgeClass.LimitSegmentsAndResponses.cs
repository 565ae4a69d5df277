using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using DriverWrapper_Vesuvius;
using System.Xml.Serialization;
using System.Resources;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_BridgeLayer
{
	/// <summary>
	///********************************************************************
	///Names:			AC_BridgeLayer.BridgeClass
	///Description:		This class acts as a bridge between the 
	///					DLL and the NMath library. It provides wrapper 
	///					methods for direct access to the DLL 
	///					from the application
	///********************************************************************
	/// </summary>
	public partial class BridgeClass : IBridgeClass
	{

		#region DLL Wrapper Methods

        /*************************Limit Setting Related Functions***********************************/
		/// <Summary>
		/// This method is a wrapper for Middle Tier call to delete the limit at the segment.
		/// </Summary>
		/// <returns> It returns a NIVNAResult class.</returns>
		public UInt32 DeleteLimitSegment(UInt32 sessionId, UInt32 traceNum)
		{
			// A status of 0 means success. Nonzero values come from session validation or from
			// HandleException.
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{
					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum))
					{
                        try
                        {
                            // No segment number is given here. The choice of segment is left to
                            // LimitController.DeleteLimitSegment.
                            sessionList[sessionId].TraceCollection[traceNumEnum].LimitController.DeleteLimitSegment();
                        }
                        finally
                        {
                            // The commit runs even if the delete throws. The exception still
                            // reaches the catch below and becomes the status code.
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						// Every argument failure goes through HandleException, so the caller
						// receives a status code instead of an exception.
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <Summary>
		/// This method is a wrapper for Middle Tier call to set the limit.
		/// </Summary>
		/// <param name="x1">X1 value</param>
		/// <param name="x2">X2 value</param>
		/// <param name="y1">Y1 value</param>
		/// <param name="y2">Y2 value</param>
		/// <param name="testType">Value indicating the type of test - upper, lower or inactive</param>
        /// <param name="radius">radius for a round limit test</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 AddLimitSegment(UInt32 sessionId, UInt32 traceNum, double x1, double x2,
									  float y1, float y2, UInt32 testType, float radius)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{
					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					AC_MiddleTierPublic.MTEnum.LimitTestType testTypeEnum = AC_MiddleTierPublic.MTEnum.LimitTestType.INACTIVE;


					if ((ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum)) &&
						(ConversionFunctions.GetAppropriateLimitTestingType(testType, ref testTypeEnum)))
					{
                        try
                        {
                            // The controller takes x1, y1, x2, y2 in that order, which differs
                            // from this method's parameter order.
                            sessionList[sessionId].TraceCollection[traceNumEnum].LimitController.AddLimitSegment(x1, y1, x2, y2, testTypeEnum, radius);
                        }
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <Summary>
		/// To validate the limit segment count.
		/// </Summary>
		/// <param name="currentCnt">Limit Count</param>
		/// <param name="segmentNum">Segment Number</param>
		/// <returns>returns true if limit segment is valid else false</returns>
		private bool ValidateLimitSegment(int currentCnt, UInt32 segmentNum)
		{
			// Accepts a segment number only if it is at most 50 and no larger than the current
			// segment count. Callers subtract one from the number to index LimitCollection.
			bool flag = true;
			// segmentNum is unsigned, so the "< 0" test can never be true. Only the two upper
			// bounds reject a number.
			if ((segmentNum < 0) || (segmentNum > 50) || (segmentNum > currentCnt))
			{
				flag = false;
			}
			return flag;
		}

		/// <Summary>
		/// This method is a wrapper for Middle Tier call to set the limit values.
		/// </Summary>
		/// <param name="x1">X1 value</param>
		/// <param name="x2">X2 value</param>
		/// <param name="y1">Y1 value</param>
		/// <param name="y2">Y2 value</param>
		/// <param name="testType">Value indicating the type of test - upper, lower or inactive</param>
		/// <param name="segmentNum">One based segment number</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetLimitValues(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, double x1, double x2,
									 float y1, float y2, UInt32 testType)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{
					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					AC_MiddleTierPublic.MTEnum.LimitTestType testTypeEnum = AC_MiddleTierPublic.MTEnum.LimitTestType.INACTIVE;

					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
                        sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;

					if ((isTraceValid) &&
						(ConversionFunctions.GetAppropriateLimitTestingType(testType, ref testTypeEnum)) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						// Commit happens in finally, so fields assigned before a failing setter
						// are still sent to the instrument.
						try
						{
							// Segment numbers are one based and the collection is zero based, so
							// segment 3 reads LimitCollection[2].
							ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];
							
                            refLimitSegment.TestType = testTypeEnum;
                            refLimitSegment.X1 = x1;
                            refLimitSegment.X2 = x2;
                            refLimitSegment.Y1 = y1;
                            refLimitSegment.Y2 = y2;
						}
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <Summary>
		/// This method gets the various limit segment values.
		/// </Summary>
		/// <param name="x1">X1 value</param>
		/// <param name="x2">X2 value</param>
		/// <param name="y1">Y1 value</param>
		/// <param name="y2">Y2 value</param>
		/// <param name="testType">Value indicating the type of test - upper, lower or inactive</param>
		/// <param name="segmentNum">One based segment number</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetLimitValues(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, 
									 ref double x1, ref double x2, ref float y1,
									 ref float y2, ref UInt32 testType)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					AC_MiddleTierPublic.MTEnum.LimitTestType testTypeEnum = AC_MiddleTierPublic.MTEnum.LimitTestType.INACTIVE;

					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
                        sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;

					// The incoming testType is converted as an input, so the caller must pass a
					// valid test type value or the call fails before it is overwritten with the
					// stored one.
					if ((isTraceValid) &&
						(ConversionFunctions.GetAppropriateLimitTestingType(testType, ref testTypeEnum)) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];

						testType = ConversionFunctions.ConvertLimitTestTypeToUint32(refLimitSegment.TestType);
						x1 = refLimitSegment.X1;
						x2 = refLimitSegment.X2;
						y1 = refLimitSegment.Y1;
						y2 = refLimitSegment.Y2;
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to set the x1 value for the limit.
		/// </summary>
		/// <param name="x1">X1 value</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetLimitX1Val(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, double x1)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);

				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						try
						{
							ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];
							
                            refLimitSegment.X1 = x1;
						}
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the x1 value for the limit.
		/// </summary>
		/// <param name="x1">X1 value</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetLimitX1Val(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, ref double x1)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
                        // This read-only getter also commits in its finally block, unlike the
                        // other limit getters.
                        try
                        {
                            ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];
                            x1 = refLimitSegment.X1;
                        }
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to set the x2 value for the limit.
		/// </summary>
		/// <param name="x2">X2 value</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetLimitX2Val(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, double x2)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						try
						{
							ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];

							refLimitSegment.X2 = x2;
						}
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the x2 value for the limit.
		/// </summary>
		/// <param name="x2">X2 value</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetLimitX2Val(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, ref double x2)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];
						x2 = refLimitSegment.X2;
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to set the y1 value for the limit.
		/// </summary>
		/// <param name="y1">y1 value</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetLimitY1Val(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, float y1)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						try
						{
							ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];

							refLimitSegment.Y1 = y1;
						}
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the y1 value for the limit.
		/// </summary>
		/// <param name="y1">y1 value</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetLimitY1Val(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, ref float y1)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];
						y1 = refLimitSegment.Y1;
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to set the y2 value for the limit.
		/// </summary>
		/// <param name="y2">y2 value</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetLimitY2Val(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, float y2)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						try
						{
							ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];
							refLimitSegment.Y2 = y2;
						}
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the y2 value for the limit.
		/// </summary>
		/// <param name="y2">y2 value</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetLimitY2Val(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, ref float y2)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];
						y2 = refLimitSegment.Y2;
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to set the limit type for the segment.
		/// </summary>
		/// <param name="segmentNum">one based segment number</param>
		/// <param name="type">Value indicating the type of test - upper, lower or inactive</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetLimitType(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, UInt32 type)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					AC_MiddleTierPublic.MTEnum.LimitTestType testTypeEnum = AC_MiddleTierPublic.MTEnum.LimitTestType.INACTIVE;

					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;

					if ((isTraceValid) &&
						(ConversionFunctions.GetAppropriateLimitTestingType(type, ref testTypeEnum)) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						try
						{
							ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];

							refLimitSegment.TestType = testTypeEnum;
						}
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the limit type for the segment.
		/// </summary>
		/// <param name="segmentNum">one based segment number</param>
		/// <param name="type">Value indicating the type of test - upper, lower or inactive</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetLimitType(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum, ref UInt32 type)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						ILimitSegment refLimitSegment = refLimitController.LimitCollection[(int)(segmentNum - 1)];

						type = ConversionFunctions.ConvertLimitTestTypeToUint32(refLimitSegment.TestType);
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to delete the limit at the segment.
		/// </summary>
		/// <param name="segmentNum">1-based segment number</param>
		/// <returns> It returns a NIVNAResult class.</returns>
		public UInt32 DeleteLimitSegmentAt(UInt32 sessionId, UInt32 traceNum, UInt32 segmentNum)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{

					AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					bool isTraceValid = ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum);
					ILimitController refLimitController =
						sessionList[sessionId].TraceCollection[traceNumEnum].LimitController;
					if ((isTraceValid) &&
						((ValidateLimitSegment(refLimitController.Count, segmentNum)) == true))
					{
						try
						{
							// Segments after the removed one shift down by one, so callers holding
							// segment numbers must renumber them.
							refLimitController.DeleteLimitSegmentAt((int)(segmentNum - 1));
						}
                        finally
                        {
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}




		/*****************************************************************************************************/
		/*************************Our Bridge Layer API's******************************************************/
		/*****************************************************************************************************/


        internal UInt32 SetIsDisplayFlagOnlyToChangeResponseTrace(
            UInt32 sessionId,
            TraceEnum currentTrace)
        {
            UInt32 Error = 0;
            NIVNAProduct nivnaProduct = NIVNAProduct.Unassigned;

            try
            {
                // Only the session is validated, and the resulting status is returned.
                Error = ValidateSession(sessionId, out nivnaProduct);
            }
            catch (Exception ex)
            {
                Error = HandleException(ex);
            }
            return Error;
        }

		/// <summary>
		/// This method is a wrapper for Middle Tier call to set the response.
		/// </summary>
		/// <param name="response">One of the MTEnum.ResponseEnum type</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetResponse(UInt32 sessionId, UInt32 traceNum, UInt32 response, bool bCommit)
		{
			UInt32 returnVal = 0;
			NIVNAProduct nivnaProduct = NIVNAProduct.Unassigned;

			try
			{
				returnVal = ValidateSession(sessionId, out nivnaProduct);
				if (returnVal == 0)
				{
                    TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					ResponseEnum responseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum.InvalidTrace;

					if ((ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum)) 
                        && (ConversionFunctions.GetAppropriateResponseType(response, nivnaProduct, ref responseEnum)))
					{
                        try
                        {
                            sessionList[sessionId].TraceCollection[traceNumEnum].SetResponse(responseEnum);
                        }
                        finally
                        {
                            //For the Krakatoa/Tx cal application, the call to session.SendCommit is making an instance of exactCW sweep when the message we are sending has response as none.
                            //currently the Tx and Picasso calibration software do not call this procedure after switching the response to none. They switch the response
                            //to none by writing to the Hilight app_state and issuing the load app_state command

                            if (nivnaProduct == NIVNAProduct.Krakatoa)
                            {
                                if (bCommit == true)
                                {
                                    sessionList[sessionId].SendCommit();
                                }
                            }
                            else if (nivnaProduct == NIVNAProduct.Picasso)
                            {//for Picasso don't do CW sweep for changing the model only or set the response
                                sessionList[sessionId].SendCommit();
                            }
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the response.
		/// </summary>
		/// <param name="response">One of the MTEnum.ResponseEnum type</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetResponse(UInt32 sessionId, UInt32 traceNum, ref UInt32 response)
		{
			UInt32 returnVal = 0;
			NIVNAProduct nivnaProduct = NIVNAProduct.Unassigned;

			try
			{
				returnVal = ValidateSession(sessionId, out nivnaProduct);
				if (returnVal == 0)
				{
					//TraceEnum is defined under MTEnum
                    AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum))
					{
						// The stored response is mapped back to its numeric code per product, so
						// the same response may give different numbers on different products.
						response = ConversionFunctions.ConvertResponseTypeToUint32(sessionList[sessionId].TraceCollection[traceNumEnum].Response.ParamName, nivnaProduct);
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}







		/// <summary>
		/// This method is a wrapper for Middle Tier call to set the response.
		/// </summary>
		/// <param name="response">One of the MTEnum.ResponseEnum type</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetResponseForActiveTrace(UInt32 sessionId, UInt32 response)
		{
			UInt32 returnVal = 0;
			NIVNAProduct nivnaProduct = NIVNAProduct.Unassigned;

			try
			{
				returnVal = ValidateSession(sessionId, out nivnaProduct);
				if (returnVal == 0)
				{
					ResponseEnum responseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum.InvalidTrace;
					// The accepted response codes depend on the product returned by session
					// validation.
					if (ConversionFunctions.GetAppropriateResponseType(response, nivnaProduct, ref responseEnum))
					{
						try
						{
							sessionList[sessionId].ActiveTrace.SetResponse(responseEnum);
						}
                        finally
                        {
                            // Unlike SetResponse, this always commits, whatever the product.
                            sessionList[sessionId].SendCommit();
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the response.
		/// </summary>
		/// <param name="response">One of the MTEnum.ResponseEnum type</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetResponseForActiveTrace(UInt32 sessionId, ref UInt32 response)
		{
			UInt32 returnVal = 0;
			NIVNAProduct nivnaProduct = NIVNAProduct.Unassigned;

			try
			{
				returnVal = ValidateSession(sessionId, out nivnaProduct);

				if (returnVal == 0)
				{
					// No trace validation is needed, because the session's active trace is used
					// directly.
					response =
						ConversionFunctions.ConvertResponseTypeToUint32(sessionList[sessionId].ActiveTrace.Response.ParamName, nivnaProduct);
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to set the user define Response.
		/// </summary>
		/// <param name="traceNum">Trace in which the response is defined</param>
		/// <param name="numer">Defines the method by which the numerator value needs to be calculated</param>
		/// <param name="denom">Defines the method by which the denominator value needs to be calculated</param>
		/// <param name="portNumber">This is actually optional for all responses except V2P1 and V2P2, and
		/// will be ignored in these cases</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 SetUserDefinedTrace(UInt32 sessionId, UInt32 traceNum, UInt32 numer, UInt32 denom, short portNumber, bool bCommit)
		{
			UInt32 returnVal = 0;
			NIVNAProduct nivnaProduct = NIVNAProduct.Unassigned;

			MTEnum.CalPort calPort = MTEnum.CalPort.None;
			MTEnum.PortNumberEnum portNumberEnum = AC_MiddleTierPublic.MTEnum.PortNumberEnum.NULL;
			
			try
			{
				returnVal = ValidateSession(sessionId, out nivnaProduct);
				if (returnVal == 0)
				{
					returnVal = ValidatePortNumberInput(nivnaProduct, portNumber, out calPort);
				}

				// Only these two port-validation codes return here. Any other nonzero status skips
				// the block below because of the returnVal == 0 test and is returned as it is.
				if ((returnVal == (UInt32)VNAErrorCode.INVALID_RANGE) || (returnVal == (UInt32)VNAErrorCode.VNA_PORT_NOT_CAL_PORT))
				{
					return(returnVal); //return before using the scope variables defined within the try clause
				}
			
	            TraceEnum traceNumEnum;
				ParamDefEnum numerEnum, denomEnum;
				if (returnVal == 0)
				{
                    traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;
					numerEnum = AC_MiddleTierPublic.MTEnum.ParamDefEnum.Sa;
					denomEnum = AC_MiddleTierPublic.MTEnum.ParamDefEnum.Sr1;

					if ((ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref  traceNumEnum)) &&
						(ConversionFunctions.GetAppropriateParamDefine(numer, ref  numerEnum)) &&
						(ConversionFunctions.GetAppropriateParamDefine(denom, ref  denomEnum)))
					{

                        try
                        {
                            // The response is switched to the sweep-dependent ratio first, so that
                            // the numerator, denominator and driving port written below apply to
                            // that user-defined response.
                            sessionList[sessionId].TraceCollection[traceNumEnum].SetResponse(ResponseEnum.V1OverV2Port1SweepDepend);

                            sessionList[sessionId].TraceCollection[traceNumEnum].Response.Numerator = numerEnum;

                            sessionList[sessionId].TraceCollection[traceNumEnum].Response.Denominator = denomEnum;

                            // An unknown port leaves the status as INVALID_RANGE, but the
                            // numerator and denominator are already applied and the commit in the
                            // finally block still runs.
                            if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNumberEnum))
                                sessionList[sessionId].TraceCollection[traceNumEnum].Response.DrivingPort = portNumberEnum;
                            else
                                returnVal = (UInt32)VNAErrorCode.INVALID_RANGE;
                        }

                        finally
                        {
							//For the Krakatoa/Tx cal application, the call to session.SendCommit is making an instance of exactCW sweep when the message we are sending has response as none.
							//currently the Tx and Picasso calibration software do not call this procedure after switching the response to none. They switch the response
							//to none by writing to the Hilight app_state and issuing the load app_state command

							if (nivnaProduct == NIVNAProduct.Krakatoa)
							{
								if (bCommit == true)
								{
									sessionList[sessionId].SendCommit();
								}
							}
							else if (nivnaProduct == NIVNAProduct.Picasso)
							{//for Picasso don't do CW sweep for changing the model only or set the response
								sessionList[sessionId].SendCommit();	
							}
                        }
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the response numerator.
		/// </summary>
		/// <param name="numer">Numerator definition of the response</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetResponseNumerator(UInt32 sessionId, UInt32 traceNum, ref  UInt32 numer)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{
					//TraceEnum is defined under MTEnum
                    AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum))
					{
						// The numerator is returned as its numeric parameter-definition code.
						numer = ConversionFunctions.ConvertParamDefineToUint32(sessionList[sessionId].TraceCollection[traceNumEnum].Response.Numerator);
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for Middle Tier call to get the response denominator.
		/// </summary>
		/// <param name="denominator">Denominator definition of the response</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetResponseDenominator(UInt32 sessionId, UInt32 traceNum, ref UInt32 denominator)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{
					//TraceEnum is defined under MTEnum
                    AC_MiddleTierPublic.MTEnum.TraceEnum traceNumEnum = AC_MiddleTierPublic.MTEnum.TraceEnum.None;

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref traceNumEnum))
					{
						// The denominator is returned as its numeric parameter-definition code.
						denominator = ConversionFunctions.ConvertParamDefineToUint32(sessionList[sessionId].TraceCollection[traceNumEnum].Response.Denominator);
					}
					else
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for the Middle Tier call to get the buffer size needed to accommodate
		/// the re coefficients. RE coefficients refer to the reflection coefficients of the
		/// calibration elements during the response-type of calibrations, calculated during 
		/// the isloation experiment.
		/// </summary>
		/// <param name="arraySize">Value of the buffer size.</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetBufferSizeNeededForRFCalCoeff(UInt32 sessionId, ref UInt32 arraySize)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{
					// Without an existing calibration, the call reports CALIBRATION_DOES_NOT_EXIST
					// and arraySize is left unchanged.
					if (sessionList[sessionId].TRApp.RFCalibrator.CalExist)
					{
						Int32 temp = sessionList[sessionId].TRApp.RFCalibrator.ExistingCal.CalPoints;
						// Each cal point yields one complex value stored as two floats, real then
						// imaginary. For example, 201 points need a buffer of 402.
						arraySize = (UInt32)(temp * 2);
					}
					else
					{
						throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.CALIBRATION_DOES_NOT_EXIST, "Calibration does not exist.",
							"Calibration does not exist");
					}
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}

		/// <summary>
		/// This method is a wrapper for the Middle Tier call to get the response calibration coefficients.
		/// RE coefficients refer to the reflection coefficients of the
		/// calibration elements during the response-type of calibrations, calculated during 
		/// the isloation experiment.
		/// </summary>
		/// <param name="errorTerm"> 0 for Ed, else for Er.</param>
		/// <param name="coeff">Coefficient values.</param>
		/// <param name="readCount">Amount of values that are read</param>
		/// <returns>It returns a NIVNAResult class.</returns>
		public UInt32 GetRFCalCoefficients(UInt32 sessionId, UInt32 errorTerm, float[] coeff, UInt32 readCount)
		{
			UInt32 returnVal = 0;
			try
			{
				returnVal = ValidateSession(sessionId);
				if (returnVal == 0)
				{
					if (sessionList[sessionId].TRApp.RFCalibrator.CalExist)
					{
                        AC_MiddleTierPublic.MTEnum.ErrorTerms errorTermEnum = AC_MiddleTierPublic.MTEnum.ErrorTerms.Ed;
						// errorTerm is mapped through GetAppropriateErrorTerms. Values it rejects
						// yield INVALID_RANGE.
						if (ConversionFunctions.GetAppropriateErrorTerms(errorTerm, ref errorTermEnum))
						{
							Int32 calPoints = sessionList[sessionId].TRApp.RFCalibrator.ExistingCal.CalPoints;
							//First check if the size of the input buffer is correct. 
							if (coeff.Length < (calPoints * 2))
							{
								throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.BAD_PARAM_SIZE_TOO_SMALL, "size too small",
																"Bad Parameter");
							}
							IList<FloatComplex> refCoeff = sessionList[sessionId].TRApp.RFCalibrator.GetErrorTerms(errorTermEnum);
							UInt32 count = 0;
							// Values are interleaved: coeff[2i] holds the real part of point i and
							// coeff[2i+1] holds the imaginary part.
							for (int i = 0; i < calPoints; i++)
							{
								coeff[count++] = refCoeff[i].Real;
								coeff[count++] = refCoeff[i].Imag;
							}
							refCoeff = null;
						}
						else
						{
							throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_RANGE, "Invalid range.",
								"Invalid");

						}
					}
					else
					{
						throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.CALIBRATION_DOES_NOT_EXIST, "Calibration does not exist.",
							"Calibration does not exist");
					}
					
				}
			}
			catch (Exception ex)
			{
				returnVal = (HandleException(ex));
			}
			return returnVal;
		}





        #endregion
    }
}
