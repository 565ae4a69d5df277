/*
 * Maps two boolean processing-order options of a session onto TRApp enum properties and back. One
 * covers impedance transformation versus reference-plane order, the other trace math versus group
 * delay. Each setter and getter validates the session through the bridge, returns eRetValException
 * for an Unassigned product, and reads or writes TRApp only when validation succeeds.
 */
using AC_MiddleTierPublic;
using DriverWrapper_Vesuvius;
using System;

namespace AC_BridgeLayer
{
	internal class ProcessingOrder
	{
		/// <summary>
		/// Created on the first Instance call and shared after that; session state lives in the
		/// ISessionObj argument.
		/// </summary>
		private static ProcessingOrder instance;
		//! @cond Doxygen_Suppress
		public static ProcessingOrder Instance()
		{
			if (instance == null)
			{
				instance = new ProcessingOrder();
			}
			return instance;
		}
		//! @endcond

		/// ---------------------------------
		/// Both SetProcessingOrderImpedanceTransformationRefPlane and SetProcessingOrderTraceMathBeforeGroupDelay toggle
		/// a switch that ensures execution of steps when processing new sweep data.  
		/// Impedance Transformation = true indicates that TRApp.PostProcessingPriority = MTEnum.PostProcessingTypeEnum.ImpTransBeforeRef;	
		/// Impedance Transformation = false the opposite..
		/// ---------------------------------
		//! @MTAPI MTP.8002
		public uint SetProcessingOrderImpedanceTransformationRefPlane(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, bool ImpedTransBeforeRefPlane)
		{
			uint retVal = (uint)DefaultValues.RetVals.eRetValSuccess;
			NIVNAProduct product;
			try
			{
				// No port is involved, so the session-only validation overload is used.
				retVal = bridge.ValidateSession(sessionId, out product);
				if (product == NIVNAProduct.Unassigned)
				{
					return (uint)DefaultValues.RetVals.eRetValException;
				}
				if (retVal == (uint)DefaultValues.RetVals.eRetValSuccess)
				{
					sessionObject.TRApp.PostProcessingPriority = ImpedTransBeforeRefPlane ? MTEnum.PostProcessingTypeEnum.ImpTransBeforeRef : 
																							MTEnum.PostProcessingTypeEnum.RefBeforeImpTrans;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8002
		public uint GetProcessingOrderImpedanceTransformationRefPlane(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref bool ImpedTransBeforeRefPlane)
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
					// Only ImpTransBeforeRef reads back as true; any other enum value gives false,
					// not just RefBeforeImpTrans.
					ImpedTransBeforeRefPlane = sessionObject.TRApp.PostProcessingPriority == MTEnum.PostProcessingTypeEnum.ImpTransBeforeRef ? true : false;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8003
		public uint SetProcessingOrderTraceMathBeforeGroupDelay(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, bool traceMathBeforeGroupDelay)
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
					// true selects MathBeforeGD and false selects GDBeforeMath, so the getter
					// below reverses this mapping exactly.
					sessionObject.TRApp.GroupDelayPriority = traceMathBeforeGroupDelay ? MTEnum.GroupDelayOrderTypeEnum.MathBeforeGD : MTEnum.GroupDelayOrderTypeEnum.GDBeforeMath;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			return retVal;
		}

		//! @MTAPI MTP.8003
		public uint GetProcessingOrderTraceMathBeforeGroupDelay(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref bool traceMathBeforeGroupDelay)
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
					// Any value other than MathBeforeGD reads back as false.
					traceMathBeforeGroupDelay = sessionObject.TRApp.GroupDelayPriority == MTEnum.GroupDelayOrderTypeEnum.MathBeforeGD ? true : false;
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
