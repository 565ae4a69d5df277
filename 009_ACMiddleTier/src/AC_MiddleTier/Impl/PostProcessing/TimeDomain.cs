#region Using Directives
using System;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;


using AC_MiddleTier.Impl.Utilities;


#endregion

namespace AC_MiddleTier.Impl.PostProcessing
{
	/// <summary>
	/// Implmentation of the TimeDomainEquationEditor public interface: ITimeDomainEquationEditor
	/// All time domain settings commands will call into this class if its the active type.
	/// This object is always owned by a MathTrace object.  It is actually contained in a 
	/// MathPreProc object.  A MathPreProc object is in turn referenced by a Trace. 
	/// </summary>
	[Serializable]
	internal class TimeDomainEquationEditor : AbstractTimeDomain, AC_MiddleTierPublic.PostProcessing.ITimeDomainEquationEditor , ISerializable
	{
		public TimeDomainEquationEditor(IIParentTrace parent) : base(parent)
		{
		}

		protected TimeDomainEquationEditor(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				base.GetObjectData(info, context);
				
			}
			catch
			{
				throw;
			}
		}

		#region ITimeDomainEquationEditor Members


		/// <summary>
		/// Sets the apply attribute.
		/// This only effects the equation editor trace.
		/// </summary>
		/// <param name="value">Set time gate on if true</param>
		public void SetApplyForEquationEditor(bool value)
		{
			// Only stores the flag; no check from CheckIfTimeDomainCanBeAppliedToEquationEditor is
			// run here.
			timeDomainApply = value;
		}

		/// <summary>
		/// Checks whether or not time domain can be applied to this trace by
		/// evaluating the current state of the application
		/// </summary>
		/// <param name="value">Type of time domain proposed</param>
		/// <returns>true if time domain is allowed, false</returns>
		public bool CheckIfTimeDomainCanBeAppliedToEquationEditor(TDModeEnum value)
		{
			//Check if time gating is allowed
			
			//Can't enable time gate or lowpass in the following situations:
			//Power App is on
			//IMD view is on
			if(IsTimeDomainAllowed() == false)				
			{
				// Checked only when time domain is not allowed; with Power app measurement even
				// TIME_NO_MODE is refused, so the trace cannot take any time domain mode.
				if(SystemControl.Instance.ChannelCollection[ChanNum].ApplicationMeasurementType == ApplicationMeasurementEnum.POWER)
					return false;
				// IMD view blocks only real modes; TIME_NO_MODE (switching off) still passes this
				// check.
				if(value != TDModeEnum.TIME_NO_MODE && SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.IMDViewIsOn)
					return false;
			}

			// Any mode other than TIME_NO_MODE is refused while time domain is not allowed, even
			// when neither Power nor IMD view caused it.
			if(value != TDModeEnum.TIME_NO_MODE && IsTimeDomainAllowed() == false)				
			{
				return false;
			}
			
			//Can't enable time gating on Magnitude (log) Graph Type
			if(ParentTrace.GraphType == GraphTypeEnum.MAGNITUDE)
				return false;

			//Can't enable low pass if not support with the graph type
			if(value == TDModeEnum.LOW_PASS_MODE && CheckIfLowPassAllowed() == false)
				return false;

			//Can't enable low pass if not supported with the linetype
			if(value == TDModeEnum.LOW_PASS_MODE && CheckIfLowPassAllowWithLinetype() == false)
				return false;

			

			// Reached only when no rule above refused the proposed mode.
			return true;
		}


		#endregion
		/// <summary>
		/// Get/Set the domain type
		/// </summary>
		public override TDModeEnum DomainType
		{
			get
			{
				return domainType;
			}
			set
			{
				try
				{
					// Setting the same type again does nothing, so the eye diagram is left as is
					// and widths are not recalculated.
					if(domainType != value)
					{
                        // A domain type change turns the eye diagram off, but only when that
                        // option is available and the trace has one; the cast assumes the parent
                        // is a Trace.
                        if (SystemControl.Instance.Configuration.OptionsAvailable.EyeDiagram_047 && ((Trace)ParentTrace).EyeDiagram != null)
                        {
                            ((Trace)ParentTrace).EyeDiagram.EyeDiagramIsOn = false;
                        }

						//What should we do if new domain type is not allowed?  
						//It really should have been checked a level up, so here we will just ignore it
						//Now we will allow it to go through.
						
							domainType =value;
					
							// Must follow the assignment, since the min and max widths depend on
							// the new domain type.
							CalculateImpulseWidthOrRiseTime();  //recalculates the minWidth and maxWidth
					}					
				}
				catch(VNAArgumentException )
				{
					throw;
				}
			}
		}


	}

	/// <summary>
	/// Time domain settings of a trace.
	/// </summary>
	[Serializable]
	internal class TimeDomain : AbstractTimeDomain, ISerializable
	{
		public TimeDomain(IIParentTrace parent) : base(parent)
		{
		}

		protected TimeDomain(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				base.GetObjectData(info, context);
			}
			catch
			{
				throw;
			}
		}
	}
}
