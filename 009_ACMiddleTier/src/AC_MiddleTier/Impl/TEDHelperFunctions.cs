namespace AC_MiddleTier.Impl
{
	using static AC_MiddleTierPublic.MTEnum;
	using AC_MiddleTier.Impl.PostProcessing;
	using AC_MiddleTierPublic;


	/// <summary>
	/// Holds miscellaneous helper functions for TED.
	/// </summary>
	internal static class TEDHelperFunctions
	{
        /// <summary>
        /// Sets up a points based eye diagram.
        /// </summary>
        /// <param name="channelNum">The channel number.</param>
		public static void UpdateTEDTraceBasedOnSweepPoints(ChannelEnum channelNum)
		{
			// Nothing is recalculated while the system is in its preset state. Only traces that
			// have the eye diagram on are set up again.
			if (SystemControl.Instance.IsInPresetState == false)
			{
				ITraceCollection traceCollection = SystemControl.Instance.ChannelCollection[channelNum].CurrentApplication.TraceCollection;
				// This walks TRACE1 to TRACE16 inclusive, which assumes the enum values for those
				// traces are contiguous.
				for (TraceEnum traceCounter = TraceEnum.TRACE1; traceCounter <= TraceEnum.TRACE16; traceCounter++)
				{
					if (traceCollection[traceCounter].EyeDiagramOn)
					{
						// if this trace has eye diagram on, we recalc its traceData
						EyeDiagram curTED = (EyeDiagram)traceCollection[traceCounter].EyeDiagram;
						// The cast assumes every trace's EyeDiagram member is the concrete
						// EyeDiagram class.
						curTED.SetupEyeDiagram();
					}
				}
			}
		}
	}
}
