/*
 * Exposes per-channel numeric settings as get and set accessors that share one signature,
 * (channel, trace, marker, port, reg) plus a double value for setters, although none of the shown
 * bodies read marker or reg. The multi-standard accessors go through
 * svs_rfcalibratorptr(channel).NtwkExtraction to the Type D, F and G extraction setups. There they
 * reach line data, the short, open and load reflect models, and estimated delay. The
 * reference-plane accessors go through svs_channelptr(channel).CurrentApplication.ReferencePlane.
 * Nothing is cached: every call resolves the channel object again and acts on the live property,
 * so a getter returns whatever was last stored there. One-based trace and port numbers become
 * zero-based indexes, and three reference-plane setters forward to three-argument overloads taking
 * channel, port and value.
 */
using System;

namespace SystemVariables
{
	public partial class SYSVars // One class to hold all of the SystemVariables
	{

		#region Multistandard Type D Network Extraction

			// Multi Standard Type D

				public double svs_getMSTDDDELAY(int channel, int trace, int marker, int port, int reg)
				{
					// Reads one delay property held directly on NtwkExtraction, not on the Type D
					// setup object or its Line array. The trace argument plays no part, so every
					// trace number on a channel returns the same value.
					double d;
					d = svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardExtractionDEstimatedDelay;
					return d;
				}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Writes one element of the Type F EstimatedDelay array, reached by viewing
			/// MultiStandardTypeF as IMultiStandardTypeDNetworks2Port. Trace is one-based, so trace
			/// 2 writes index 1. The explicit interface cast throws InvalidCastException if the
			/// Type F object does not implement that interface.
			/// </summary>
			public void svs_setMSTDFDELAY(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardTypeDNetworks2Port)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).EstimatedDelay[(uint)(trace - 1)] = (double)value;
			}

			/// <summary>
			/// Reads the element that svs_setMSTDFDELAY writes for the same channel and trace,
			/// through the same interface cast and the same trace - 1 index. The pair stays in step
			/// only while both use that identical arithmetic.
			/// </summary>
			public double svs_getMSTDFDELAY(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardTypeDNetworks2Port)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).EstimatedDelay[(uint)(trace - 1)];
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			/// <summary>
			/// Type D is reached through MultiStandardTypeD2P with no cast, unlike F and G. Line is
			/// indexed by (uint)(trace - 1): trace 1 selects Line[0]. Trace 0 is not rejected here;
			/// under C#'s default unchecked conversion it becomes 4294967295, not -1.
			/// </summary>
			public void svs_setMSTDDLINELENGTH(int channel, int trace, int marker, int port, int reg, double value)
			{
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)(trace - 1)].Length = value;
			}

			/// <summary>
			/// Same object path and trace-to-index rule as the setter above, so a length written
			/// for trace 3 is read back from Line[2] of the same channel.
			/// </summary>
			public double svs_getMSTDDLINELENGTH(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)(trace - 1)].Length;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F exposes Line only after MultiStandardTypeF is cast to
			/// IMultiStandardNetworkExtractionSetup. The same cast appears in every Type F accessor
			/// below, and it throws InvalidCastException if the object does not implement that
			/// interface.
			/// </summary>
			public void svs_setMSTDFLINELENGTH(int channel, int trace, int marker, int port, int reg, double value)
			{
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)(trace-1)].Length = value;
			}

			/// <summary>
			/// Reads Line[trace - 1].Length through the same cast as the setter, so trace 1 reads
			/// Line[0].
			/// </summary>
			public double svs_getMSTDFLINELENGTH(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)(trace - 1)].Length;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G follows the Type F path exactly, with MultiStandardTypeG in place of
			/// MultiStandardTypeF, including the cast to IMultiStandardNetworkExtractionSetup and
			/// the one-based trace index.
			/// </summary>
			public void svs_setMSTDGLINELENGTH(int channel, int trace, int marker, int port, int reg, double value)
			{
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)(trace-1)].Length = value;
			}

			/// <summary>
			/// Reads back the Line length written by svs_setMSTDGLINELENGTH for the same channel
			/// and trace.
			/// </summary>
			public double svs_getMSTDGLINELENGTH(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)(trace - 1)].Length;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			/// <summary>
			/// Loss lives in a LossModel nested under each Line, so LineLoss is stored per trace
			/// index next to that line's Length. Trace 1 writes Line[0].LossModel.LineLoss.
			/// </summary>
			public void svs_setMSTDDLINELOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)(trace-1)].LossModel.LineLoss = value;
			}

			/// <summary>
			/// Reads LineLoss from the LossModel of Line[trace - 1]. This is separate from the
			/// LossModel of the reflect standards further down.
			/// </summary>
			public double svs_getMSTDDLINELOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)(trace - 1)].LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F counterpart of the Type D line-loss setter, reaching Line through the
			/// IMultiStandardNetworkExtractionSetup cast.
			/// </summary>
			public void svs_setMSTDFLINELOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)(trace-1)].LossModel.LineLoss = value;
			}

			/// <summary>
			/// Reads the Type F line loss for trace - 1 through the same cast used by its setter.
			/// </summary>
			public double svs_getMSTDFLINELOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)(trace - 1)].LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G counterpart of the line-loss setter. It uses the same interface cast and
			/// index rule as Type F.
			/// </summary>
			public void svs_setMSTDGLINELOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)(trace - 1)].LossModel.LineLoss = value;
			}

			/// <summary>
			/// Reads Type G Line[trace - 1].LossModel.LineLoss.
			/// </summary>
			public double svs_getMSTDGLINELOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)(trace - 1)].LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			/// <summary>
			/// Writes only RefFrequency on the LossModel of Line[trace - 1]. LineLoss on that same
			/// model is handled by the LINELOSS pair, so the two are set by separate calls.
			/// </summary>
			public void svs_setMSTDDLINEFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)(trace-1)].LossModel.RefFrequency = value;
			}

			/// <summary>
			/// Reads RefFrequency from the same per-line LossModel the setter writes. Trace 2 reads
			/// Line[1].LossModel.RefFrequency.
			/// </summary>
			public double svs_getMSTDDLINEFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)(trace - 1)].LossModel.RefFrequency;
                return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F reference frequency for the line chosen by trace - 1, reached through the
			/// IMultiStandardNetworkExtractionSetup cast.
			/// </summary>
			public void svs_setMSTDFLINEFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
				((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)(trace-1)].LossModel.RefFrequency = value;
			}

			/// <summary>
			/// Reads the Type F per-line reference frequency. It goes through the same cast and
			/// index as the setter.
			/// </summary>
			public double svs_getMSTDFLINEFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)(trace - 1)].LossModel.RefFrequency;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G per-line reference frequency setter, following the Type F path with
			/// MultiStandardTypeG.
			/// </summary>
			public void svs_setMSTDGLINEFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)(trace - 1)].LossModel.RefFrequency = value;
			}

			/// <summary>
			/// Reads the Type G per-line reference frequency for trace - 1.
			/// </summary>
			public double svs_getMSTDGLINEFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)(trace - 1)].LossModel.RefFrequency;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			// Standard S parameters

			public void svs_setMSTDDSHORTOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                // Reflect standards are not indexed by trace. ReflectSetup holds a single
                // ShortModel, and the trace argument is unused here, so the stored OffsetLength
                // does not depend on which trace number the caller passes.
                svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.ShortModel.OffsetLength = (double)value;
			}

			/// <summary>
			/// Reads the short OffsetLength of the Type D setup. Like its setter it ignores trace,
			/// port, marker and reg.
			/// </summary>
			public double svs_getMSTDDSHORTOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.ShortModel.OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F short-standard offset, reached as ReflectSetup.ShortModel after casting
			/// MultiStandardTypeF to IMultiStandardNetworkExtractionSetup.
			/// </summary>
			public void svs_setMSTDFSHORTOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.ShortModel.OffsetLength = (double)value;
			}

			/// <summary>
			/// Reads the Type F short offset through the same cast as the setter; trace is unused.
			/// </summary>
			public double svs_getMSTDFSHORTOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.ShortModel.OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G short-standard offset setter, using the same cast and path as Type F.
			/// </summary>
			public void svs_setMSTDGSHORTOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.ShortModel.OffsetLength = (double)value;
			}

			/// <summary>
			/// Reads the Type G short offset. The result does not depend on trace.
			/// </summary>
			public double svs_getMSTDGSHORTOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.ShortModel.OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			public void svs_setMSTDDSHORTLOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
				// The short standard carries its own LossModel, separate from every Line's
				// LossModel. These loss values therefore do not change with trace and are not
				// affected by the LINELOSS accessors.
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.ShortModel.LossModel.LineLoss = (double)value;
			}

			/// <summary>
			/// Reads LineLoss from the Type D ShortModel's LossModel.
			/// </summary>
			public double svs_getMSTDDSHORTLOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.ShortModel.LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F short-standard loss, reached through the IMultiStandardNetworkExtractionSetup
			/// cast.
			/// </summary>
			public void svs_setMSTDFSHORTLOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.ShortModel.LossModel.LineLoss = (double)value;
			}

			/// <summary>
			/// Reads the Type F short-standard loss via the same cast as its setter.
			/// </summary>
			public double svs_getMSTDFSHORTLOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.ShortModel.LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G short-standard loss setter.
			/// </summary>
			public void svs_setMSTDGSHORTLOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.ShortModel.LossModel.LineLoss = (double)value;
			}

			/// <summary>
			/// Reads the Type G short-standard loss.
			/// </summary>
			public double svs_getMSTDGSHORTLOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.ShortModel.LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			/// <summary>
			/// Sets RefFrequency on the short standard's LossModel. The loss value on that model is
			/// written separately by svs_setMSTDDSHORTLOSS.
			/// </summary>
			public void svs_setMSTDDSHORTFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.ShortModel.LossModel.RefFrequency = (double)value;
			}

			/// <summary>
			/// Reads the Type D short-standard reference frequency; trace is not used.
			/// </summary>
			public double svs_getMSTDDSHORTFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.ShortModel.LossModel.RefFrequency;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F short-standard reference frequency setter, behind the same interface cast.
			/// </summary>
			public void svs_setMSTDFSHORTFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.ShortModel.LossModel.RefFrequency = (double)value;
			}

			/// <summary>
			/// Reads the Type F short-standard reference frequency.
			/// </summary>
			public double svs_getMSTDFSHORTFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.ShortModel.LossModel.RefFrequency;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G short-standard reference frequency setter.
			/// </summary>
			public void svs_setMSTDGSHORTFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.ShortModel.LossModel.RefFrequency = (double)value;
			}

			/// <summary>
			/// Reads the Type G short-standard reference frequency.
			/// </summary>
			public double svs_getMSTDGSHORTFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.ShortModel.LossModel.RefFrequency;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			// Open S parameters

			public void svs_setMSTDDOPENOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
				// OpenModel has the same shape as ShortModel as these accessors use it: an
				// OffsetLength plus a LossModel with LineLoss and RefFrequency. It is likewise one
				// per setup and not indexed by trace.
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.OpenModel.OffsetLength = (double)value;
			}

			/// <summary>
			/// Reads the Type D open-standard OffsetLength.
			/// </summary>
			public double svs_getMSTDDOPENOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.OpenModel.OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction


            /// <summary>
            /// Type F open-standard offset setter, reached after casting MultiStandardTypeF to
            /// IMultiStandardNetworkExtractionSetup.
            /// </summary>
            public void svs_setMSTDFOPENOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.OpenModel.OffsetLength = (double)value;
			}

			/// <summary>
			/// Reads the Type F open-standard offset.
			/// </summary>
			public double svs_getMSTDFOPENOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.OpenModel.OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G open-standard offset setter.
			/// </summary>
			public void svs_setMSTDGOPENOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.OpenModel.OffsetLength = (double)value;
			}

			/// <summary>
			/// Reads the Type G open-standard offset.
			/// </summary>
			public double svs_getMSTDGOPENOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.OpenModel.OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			public void svs_setMSTDDOPENLOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
				// Writes LineLoss on the open standard's own LossModel, independent of the short
				// model and of the per-line models.
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.OpenModel.LossModel.LineLoss = (double)value;
			}

			/// <summary>
			/// Reads the Type D open-standard loss.
			/// </summary>
			public double svs_getMSTDDOPENLOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.OpenModel.LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F open-standard loss setter through the interface cast.
			/// </summary>
			public void svs_setMSTDFOPENLOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.OpenModel.LossModel.LineLoss = (double)value;
			}

			/// <summary>
			/// Reads the Type F open-standard loss.
			/// </summary>
			public double svs_getMSTDFOPENLOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.OpenModel.LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G open-standard loss setter.
			/// </summary>
			public void svs_setMSTDGOPENLOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.OpenModel.LossModel.LineLoss = (double)value;
			}

			/// <summary>
			/// Reads the Type G open-standard loss.
			/// </summary>
			public double svs_getMSTDGOPENLOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.OpenModel.LossModel.LineLoss;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			public void svs_setMSTDDOPENFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
				// Sets RefFrequency on the open standard's LossModel, leaving its LineLoss to
				// svs_setMSTDDOPENLOSS.
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.OpenModel.LossModel.RefFrequency = (double)value;
			}

			/// <summary>
			/// Reads the Type D open-standard reference frequency.
			/// </summary>
			public double svs_getMSTDDOPENFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.OpenModel.LossModel.RefFrequency;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F open-standard reference frequency setter.
			/// </summary>
			public void svs_setMSTDFOPENFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.OpenModel.LossModel.RefFrequency = (double)value;
			}

			/// <summary>
			/// Reads the Type F open-standard reference frequency.
			/// </summary>
			public double svs_getMSTDFOPENFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.OpenModel.LossModel.RefFrequency;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G open-standard reference frequency setter.
			/// </summary>
			public void svs_setMSTDGOPENFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.OpenModel.LossModel.RefFrequency = (double)value;
			}

			/// <summary>
			/// Reads the Type G open-standard reference frequency.
			/// </summary>
			public double svs_getMSTDGOPENFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.OpenModel.LossModel.RefFrequency;
				return d;
			}
		#endregion

		#region Multistandard Type D Network Extraction

			// Load Reflect S parameters
			public void svs_setMSTDDLOADOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IGeneralizedBStandardModel)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.LoadModel).OffsetLength = (double)value;
			}

			/// <summary>
			/// For the load standard, OffsetLength is reached only by casting LoadModel to
			/// IGeneralizedBStandardModel, both here and in the setter above. The cast throws
			/// InvalidCastException if LoadModel does not implement that interface. Resistance and
			/// Inductance below are read from LoadModel without it.
			/// </summary>
			public double svs_getMSTDDLOADOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IGeneralizedBStandardModel)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.LoadModel).OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Two casts are chained. The Type F setup is cast to
			/// IMultiStandardNetworkExtractionSetup to reach ReflectSetup.LoadModel, and that model
			/// is cast to IGeneralizedBStandardModel to reach OffsetLength. Either cast throws if
			/// its target interface is not implemented.
			/// </summary>
			public void svs_setMSTDFLOADOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IGeneralizedBStandardModel)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.LoadModel).OffsetLength = (double)value;
			}

			/// <summary>
			/// Reads the Type F load OffsetLength through the same two casts as the setter.
			/// </summary>
			public double svs_getMSTDFLOADOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IGeneralizedBStandardModel)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.LoadModel).OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G load offset setter, using the same double cast as Type F.
			/// </summary>
			public void svs_setMSTDGLOADOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IGeneralizedBStandardModel)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.LoadModel).OffsetLength = (double)value;
			}

			/// <summary>
			/// Reads the Type G load OffsetLength.
			/// </summary>
			public double svs_getMSTDGLOADOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IGeneralizedBStandardModel)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.LoadModel).OffsetLength;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			public void svs_setMSTDDLOADR(int channel, int trace, int marker, int port, int reg, double value)
			{
				// Writes Resistance directly on the Type D LoadModel; no
				// IGeneralizedBStandardModel cast is needed for this property.
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.LoadModel.Resistance = (double)value;
			}

			/// <summary>
			/// Reads the Type D load Resistance.
			/// </summary>
			public double svs_getMSTDDLOADR(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.LoadModel.Resistance;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F load resistance setter. It needs only the setup cast, not the load-model
			/// cast.
			/// </summary>
			public void svs_setMSTDFLOADR(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.LoadModel.Resistance = (double)value;
			}

			/// <summary>
			/// Reads the Type F load Resistance.
			/// </summary>
			public double svs_getMSTDFLOADR(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.LoadModel.Resistance;
				return d;
			}

		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G load resistance setter.
			/// </summary>
			public void svs_setMSTDGLOADR(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.LoadModel.Resistance = (double)value;
			}

			/// <summary>
			/// Reads the Type G load Resistance.
			/// </summary>
			public double svs_getMSTDGLOADR(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.LoadModel.Resistance;
				return d;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			public void svs_setMSTDDLOADL(int channel, int trace, int marker, int port, int reg, double value)
			{
				// Writes Inductance directly on the Type D LoadModel. Like Resistance, it is one
				// value per setup and not per trace.
				svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.LoadModel.Inductance = (double)value;
			}

		#endregion

		#region Multistandard Type D Network Extraction

			/// <summary>
			/// Reads the Type D load Inductance written by the setter above.
			/// </summary>
			public double svs_getMSTDDLOADL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.LoadModel.Inductance;
				return d;
			}

		#endregion

		#region Multistandard Type F Network Extraction

			/// <summary>
			/// Type F load inductance setter, reached through the
			/// IMultiStandardNetworkExtractionSetup cast.
			/// </summary>
			public void svs_setMSTDFLOADL(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.LoadModel.Inductance = (double)value;
			}

			/// <summary>
			/// Reads the Type F load Inductance.
			/// </summary>
			public double svs_getMSTDFLOADL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.LoadModel.Inductance;
				return d;
			}
		#endregion

		#region Multistandard Type G Network Extraction

			/// <summary>
			/// Type G load inductance setter.
			/// </summary>
			public void svs_setMSTDGLOADL(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.LoadModel.Inductance = (double)value;
			}

			/// <summary>
			/// Reads the Type G load Inductance.
			/// </summary>
			public double svs_getMSTDGLOADL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = (double)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.LoadModel.Inductance;
				return d;
			}

		#endregion

		#region Reference Plane

			/// <summary>
			/// Reference-plane accessors resolve svs_channelptr rather than svs_rfcalibratorptr and
			/// go through CurrentApplication. They act on whichever application the channel reports
			/// at the moment of the call.
			/// </summary>
			public double svs_getRPDIELVAL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.DielectricVal;
				return d;
			}

		#endregion

		#region Reference Plane

			public double svs_getSQRTRPDIELVAL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                // Returns the square root of the same DielectricVal that svs_getRPDIELVAL reads;
                // for example, 4.0 gives 2.0. Math.Sqrt returns 0 for 0 and NaN for a negative
                // value.
                d = Math.Sqrt(svs_channelptr(channel).CurrentApplication.ReferencePlane.DielectricVal);
				return d;
			}

		#endregion

		#region Reference Plane

			public void svs_setRPOTHERVAL(int channel, int trace, int marker, int port, int reg, double value)
			{
				// Stores the value unchanged in ReferencePlane.OtherValue. Trace, marker, port and
				// reg are ignored.
				svs_channelptr(channel).CurrentApplication.ReferencePlane.OtherValue = value;
			}

			public double svs_getRPOTHERVAL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.OtherValue;
				return d;
			}

		#endregion

		#region Reference Plane

			public void svs_setRPMICROEFFDIEL(int channel, int trace, int marker, int port, int reg, double value)
			{
                // Microstrip settings live under MicroStripParams, one set per reference plane
                // rather than per port or trace.
                svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.EffectiveDielectric = (double)value;
			}

			public double svs_getRPMICROEFFDIEL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                // Reads the same EffectiveDielectric the setter writes.
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.EffectiveDielectric;
				return d;
			}
		#endregion

		#region Reference Plane

			public void svs_setRPMICROIMPEDANCE(int channel, int trace, int marker, int port, int reg, double value)
			{
				// Writes the microstrip Impedance value unchanged.
				svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.Impedance = (double)value;
			}

			public double svs_getRPMICROIMPEDANCE(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.Impedance;
				return d;
			}

		#endregion

		#region Reference Plane

			public void svs_setRPMICROWIDTH(int channel, int trace, int marker, int port, int reg, double value)
			{
				// Writes StripWidth on the same MicroStripParams object used by the other
				// microstrip accessors.
				svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.StripWidth = (double)value;
			}

			public double svs_getRPMICROWIDTH(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.StripWidth;
				return d;
			}

		#endregion

		#region Reference Plane

			public void svs_setRPMICROSUBDIEL(int channel, int trace, int marker, int port, int reg, double value)
			{
                // Writes SubstrateDielectric in MicroStripParams. It is separate from
                // EffectiveDielectric, which has its own accessor pair above.
                svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.SubstrateDielectric = (double)value;
			}

			public double svs_getRPMICROSUBDIEL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.SubstrateDielectric;
				return d;
			}

		#endregion

		#region Reference Plane

			public void svs_setRPMICROSUBTHICK(int channel, int trace, int marker, int port, int reg, double value)
			{
                // Writes SubstrateThickness in MicroStripParams.
                svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.SubstrateThickness = (double)value;
			}

			public double svs_getRPMICROSUBTHICK(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.MicroStripParams.SubstrateThickness;
				return d;
			}

		#endregion

		#region Reference Plane

			public void svs_setRPWAVECUTOFF(int channel, int trace, int marker, int port, int reg, double value)
			{
                // Waveguide settings live under WaveGuideParams, separate from MicroStripParams.
                // Writing here leaves the microstrip values untouched.
                svs_channelptr(channel).CurrentApplication.ReferencePlane.WaveGuideParams.CutOffFrequency = (double)value;
			}

			public double svs_getRPWAVECUTOFF(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.WaveGuideParams.CutOffFrequency;
				return d;
			}

		#endregion

		#region Reference Plane

			public void svs_setRPWAVEDIEL(int channel, int trace, int marker, int port, int reg, double value)
			{
				// Writes the waveguide Dielectric, distinct from DielectricVal and from the
				// microstrip dielectric properties.
				svs_channelptr(channel).CurrentApplication.ReferencePlane.WaveGuideParams.Dielectric = (double)value;
			}

			public double svs_getRPWAVEDIEL(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = svs_channelptr(channel).CurrentApplication.ReferencePlane.WaveGuideParams.Dielectric;
				return d;
			}

		#endregion

		#region Reference Plane

			/// <summary>
			/// Port is one-based and is converted to PortNumberEnum by subtracting 1, so port 1
			/// maps to enum value 0. The entry fetched from ReferencePortCollection is cast to
			/// IReferencePlaneSetup to reach Loss, and the cast throws InvalidCastException if the
			/// entry does not implement it.
			/// </summary>
			public void svs_setRPLOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
                ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)]).Loss = (double)value;
			}

			/// <summary>
			/// Reads Loss for the port entry at PortNumberEnum value port - 1, using the same cast
			/// as the setter.
			/// </summary>
			public double svs_getRPLOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                d = ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)]).Loss;
				return d;
			}

		#endregion

		#region Reference Plane

			/// <summary>
			/// Passes channel, port and value unchanged to the three-argument overload; trace,
			/// marker and reg are dropped. Port is handed on still one-based, without the - 1
			/// applied elsewhere in this region.
			/// </summary>
			public void svs_setRPFDEPLOSS(int channel, int trace, int marker, int port, int reg, double value)
			{
				svs_setRPFDEPLOSS(channel, port, value);   // Call an external system variable "set" function to populate path independent global system variables
			}

			public double svs_getRPFDEPLOSS(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                // Reads FreqDependentRefLoss straight from the port entry at PortNumberEnum value
                // port - 1, not through the forwarding overload the setter uses.
                d = ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)]).FreqDependentRefLoss;
				return d;
			}

		#endregion

		#region Reference Plane

			/// <summary>
			/// Forwards channel, port and value to the three-argument overload, dropping trace,
			/// marker and reg.
			/// </summary>
			public void svs_setRPFDEPFREQ(int channel, int trace, int marker, int port, int reg, double value)
			{
				svs_setRPFDEPFREQ(channel, port, value);   // Call an external system variable "set" function to populate path independent global system variables
			}

		#endregion

		#region Reference Plane

			public double svs_getRPFDEPFREQ(int channel, int trace, int marker, int port, int reg)
			{
                double d;
                // Reads FreqDependentRefFrequency from the port entry at port - 1, through the
                // same IReferencePlaneSetup cast as svs_getRPLOSS.
                d = ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)]).FreqDependentRefFrequency;
                return d;
			}

		#endregion

		#region Reference Plane

			/// <summary>
			/// Forwards channel, one-based port and value to the three-argument overload, ignoring
			/// trace, marker and reg.
			/// </summary>
			public void svs_setRPDIST(int channel, int trace, int marker, int port, int reg, double value)
			{
				svs_setRPDIST(channel, port, value);   // Call an external system variable "set" function to populate path independent global system variables
			}
		#endregion

	}
}
