/*
 * Describes a waveguide calibration kit by its cutoff frequency, dielectric value and short offset
 * length, on top of the base CalKit data. Setting the cutoff frequency or the dielectric raises a
 * change event for listeners. Serialization and InitializeFromClone write the fields directly and
 * raise no event.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	using System;
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using AC_MiddleTierPublic.PostProcessing.Calibration;
	using AC_MiddleTierPublic.VNAException;

	[Serializable]
	internal class WaveGuideKit : CalKit
	{
		/// <summary>
		/// Zero until set; nothing checks its range.
		/// </summary>
		private double cutOffFreq = 0;
		/// <summary>
		/// Starts at 1.0, and the setter falls back to 1.0 when given zero or a negative value.
		/// </summary>
		private double dielectric = 1.0;
		private double short1OffsetLength = 0;

		public event EventHandler CutOffFrequencyEvent;
		public event EventHandler DielectricEvent;

		public double CutOffFreq
		{
			get { return this.cutOffFreq; }
			set
			{
				this.cutOffFreq = value;
				// Raised on every assignment, even when the value does not change.
				if (this.CutOffFrequencyEvent != null)
				{
					this.CutOffFrequencyEvent(this, EventArgs.Empty);
				}
			}
		}

		public double Dieletric
		{
			get { return this.dielectric; }
			set 
			{
				try
				{
					// A value of zero or below, such as -2.0, stores 1.0 and throws OutOfRange.
					// The finally block still raises DielectricEvent, so listeners see the reset
					// value before the caller gets the exception.
					if (value <= 0.0)
					{
						this.dielectric = 1.0;
						throw new VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.OutOfRange, "Out of range.", "Out of range.");
					}
					else
					{
						this.dielectric = value;
					}
				}
				catch (VNAArgumentException ex)
				{
					throw ex;
				}
				finally
				{
					if (this.DielectricEvent != null)
					{
						this.DielectricEvent(this, EventArgs.Empty);
					}
				}
			}
		}

		public double Short1OffsetLength
		{
			get { return this.short1OffsetLength; }
			// Unlike the other two settings, this setter raises no event.
			set { this.short1OffsetLength = value; }
		}

		// Constructor
		public WaveGuideKit(ICalKitAccessPoint kitAccess)
			: base(kitAccess)
		{
		}

		protected WaveGuideKit(SerializationInfo info, StreamingContext context) : 
			base(info,context)
		{
			try
			{
				this.cutOffFreq           = info.GetDouble("CutOffFreq");
				// The key Dieletric is spelled the same way in GetObjectData; changing only one
				// side makes stored kits fail to load.
				this.dielectric           = info.GetDouble("Dieletric");
				this.short1OffsetLength   = info.GetDouble("Short1OffsetLength");
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog(
					"Error in Serialization of WaveGuideKit.", ex);
				throw ex;
			}
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				base.GetObjectData(info, context);

				info.AddValue("CutOffFreq", this.cutOffFreq);
				info.AddValue("Dieletric", this.dielectric);
				info.AddValue("Short1OffsetLength", this.short1OffsetLength);
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog(
					"Error in GetObjectData of WaveGuideKit.", ex);
				throw ex;
			}
		}
		#region Clone
		public void InitializeFromClone(WaveGuideKit clone)
		{
			try
			{
				// Fields are copied directly, bypassing the setters, so no events fire and a
				// clone's dielectric is kept as is. Any exception, including one from the base
				// copy, is logged and not rethrown.
				this.cutOffFreq = clone.cutOffFreq;
				this.dielectric = clone.dielectric; ;
				this.short1OffsetLength = clone.short1OffsetLength;

				base.InitializeFromClone(clone);
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog(
					"Exception caught in InitializeFromClone of WaveGuideKit.",
					ex);
			}
		}
		#endregion /////////
	}
}
