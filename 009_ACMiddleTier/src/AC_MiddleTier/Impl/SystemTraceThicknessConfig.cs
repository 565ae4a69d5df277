namespace AC_MiddleTier.Impl
{
	using System;
	using System.Runtime.Serialization;
	using AC_MiddleTierPublic;
	using static AC_MiddleTierPublic.MTEnum;
	using AC_MiddleTierPublic.VNAException;

	/// <summary>
	/// Serializable class to store the System trace thickness.
	/// </summary>
	[Serializable]
	internal class SystemTraceThicknessConfig : ISystemTraceThicknessConfig, ISerializable
	{
		private int traceThicknessValue;

        /// <summary>Trace Thickness changed event</summary>
		public event EventHandler<OneParamEventArg<int>> TraceThicknessValueChangeEvent;

		/// <summary>
		/// Property to Get / Set the trace thickness value.
		/// </summary>
		public int TraceThickness
		{
			get
			{
				return this.traceThicknessValue;
			}
			set
			{
				// Setting the same value again does nothing and raises no event.
				if (this.traceThicknessValue != value)
				{
					try
					{
						// Values out of range are clamped to 0 or 10 and then rejected with an
						// exception. The stored value has still changed at that point.
						if (value > 10)
						{
							this.traceThicknessValue = 10;
							throw new VNAArgumentException(ExceptionEnum.InvalidInputArgument, "Invalid value. Trace thickness value should be between 0 and 10.", "Trace Thickness");
						}
						if (value < 0)
						{
							this.traceThicknessValue = 0;
							throw new VNAArgumentException(ExceptionEnum.InvalidInputArgument, "Invalid value. Trace thickness value should be between 0 and 10.", "Trace Thickness");
						}
						this.traceThicknessValue = value;
					}
					catch (VNAArgumentException)
					{
						throw;
					}
					finally
					{
						// The event is raised from finally, so it also fires on the clamped path.
						// It carries the stored value. For example, setting
						// 15 stores 10 and sends 10.
						if (this.TraceThicknessValueChangeEvent != null)
						{
							this.TraceThicknessValueChangeEvent(this, new OneParamEventArg<int>(this.traceThicknessValue));
						}
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the SystemTraceThicknessConfig class.
		/// Uses Default constructor.
		/// </summary>
		public SystemTraceThicknessConfig()
            : base()
        {
        }

		/// <summary>
		/// Initializes a new instance of the SystemTraceThicknessConfig class.
		/// Uses Default serialize deSerializable constructor.
		/// </summary>
		/// <param name="info">Serialization info class.</param>
		/// <param name="context">Streaming context.</param>
		private SystemTraceThicknessConfig(SerializationInfo info, StreamingContext context)
		{
			try
			{
				foreach (SerializationEntry entry in info)
				{
					switch (entry.Name)
					{
						case "TraceThicknessValue":
							// The serialization constructor writes the field directly. This skips
							// the 0..10 clamp and the change event. Unknown entries are ignored.
							this.traceThicknessValue = (int)entry.Value;
							break;
						default:
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in serialization of SystemTraceThicknessConfig.", ex);
				throw;
			}
		}

		/// <summary>
		/// Gets serialization object data.
		/// </summary>
		/// <param name="info">Serialization info class.</param>
		/// <param name="context">Streaming context.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("TraceThicknessValue", this.traceThicknessValue);
		}

		/// <summary>
		/// initialize from the cloned object.
		/// </summary>
		/// <param name="clone">The object to copy the settings from.</param>
		internal void InitializeFromClone(ISystemTraceThicknessConfig clone)
		{
			if (clone != null)
			{
				// This goes through the property, so the copied value is range-checked and raises
				// the change event.
				this.TraceThickness = clone.TraceThickness;
			}
			else
			{
				this.SetToDefault();
			}
		}

		/// <summary>
		/// Reset the trace thickness to its default.
		/// </summary>
		public void SetToDefault()
		{
			this.TraceThickness = 0;
		}
	}
}
