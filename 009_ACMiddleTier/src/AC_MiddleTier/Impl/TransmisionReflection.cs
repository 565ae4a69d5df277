/*
 * Implements the transmission/reflection application for one channel. It serialises its impedance
 * transformation, segmented sweep and embedding components and reports sweep start and stop by
 * sweep type. Sweep-type changes are guarded: an incompatible calibration is dropped and action
 * flags are raised so the frequency setup is resent. GenerateProcessingList fixes the order of the
 * post-processing stages, placing reference plane and impedance transformation according to the
 * requested priority. The remaining members save screen images from a temporary bitmap, write
 * S-parameter and mixed-mode files through Process* writers, and compute mixed-mode terms from
 * single-ended S-parameter buffers.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using AC_IntCommonInterfaces;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using static AC_MiddleTier.Impl.Channel;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.Sweep;

namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// TransmisionReflection
	/// </summary>
	[Serializable]
	internal partial class TransmisionReflection : ApplicationBase, AC_MiddleTierPublic.ITransmissionReflection
	{
		/// <summary>
		/// Set by the first Dispose call; later calls skip the body, so base.Dispose runs at most
		/// once per instance.
		/// </summary>
		private bool disposed;
		/// <summary>
		/// Holds the last exception caught by the image save methods, which still rethrow it.
		/// </summary>
		private Exception exx;
		private AC_MiddleTierPublic.Sweep.ILinearSegmentedSweep linearSegmentedSweep;
		private AC_MiddleTierPublic.Sweep.ILogFrequencySweep logFrequencySweep;
		private AC_MiddleTierPublic.PostProcessing.IEmbeddingDeembedding embeddingDeembedding;
		private AC_MiddleTierPublic.PostProcessing.IImpedanceTransformation impedanceTransformation;
		private AC_MiddleTierPublic.PostProcessing.ITrueBalancedDifferential trueBalancedDifferential;
		private AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCalibrator;
		private AC_MiddleTierPublic.ISparamDataCollection sparamBuffer;
		private bool regenerateWholeSweep;
		private EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>> boolParamChanged;

		/// <summary>
		/// Native export from cajabmp.dll that takes one bool. The W-prefixed image saves call it
		/// with the marker table setting inverted, before they read the temporary bitmap.
		/// </summary>
		[DllImport( "cajabmp.dll", EntryPoint = "write_bitmap", CharSet = CharSet.Auto )]
		public static extern bool write_bitmap( [MarshalAs( UnmanagedType.Bool )] bool table );

		protected override void Dispose( bool disposing )
		{
			if ( !this.disposed )
			{
				try
				{
					this.disposed = true;
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}
		
		#region Serialization
		/// <summary>
		/// Deserialisation constructor. It restores the impedance transformation and the linear
		/// segmented sweep, then the embedding/deembedding object. The key names must match those
		/// written in GetObjectData.
		/// </summary>
		TransmisionReflection( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
			try
			{
				this.impedanceTransformation = ( AC_MiddleTierPublic.PostProcessing.IImpedanceTransformation )info.GetValue( "ImpedanceTransformation", typeof( AC_MiddleTierPublic.PostProcessing.IImpedanceTransformation ) );
				this.linearSegmentedSweep = ( LinearSegSweep )info.GetValue( "LinearSegmentedSweep", typeof( AC_MiddleTier.Impl.Sweep.LinearSegSweep ) );

				// SerializationInfo.GetValue throws when a name is absent. This inner try lets
				// data without an EmbeddingDeembedding entry still load, leaving that field null.
				// A missing entry for either of the first two still fails, and is logged and
				// rethrown.
				try
				{
					this.embeddingDeembedding = ( EmbeddingDeembedding )info.GetValue( "EmbeddingDeembedding", typeof( AC_MiddleTier.Impl.PostProcessing.EmbeddingDeembedding ) );
				}
				catch ( Exception )
				{
				}
			}
			catch ( Exception ex )
			{
				MtELWrapper.WriteErrorToEventLog( "Error in Deserialization of TransmisionReflection.", ex );
				throw ex;
			}
		}

		/// <summary>
		/// Writes the base state first, then the three fields under the keys the deserialisation
		/// constructor reads.
		/// </summary>
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			try
			{
				base.GetObjectData( info, context );

				info.AddValue( "ImpedanceTransformation", this.impedanceTransformation);
				info.AddValue( "LinearSegmentedSweep", this.linearSegmentedSweep );

				// The embedding/deembedding value is added in its own try, so a failure while
				// adding it does not stop the rest of the serialisation.
				try
				{
					info.AddValue( "EmbeddingDeembedding", this.embeddingDeembedding );
				}
				catch ( Exception )
				{
				}
			}
			catch ( Exception ex )
			{
				MtELWrapper.WriteErrorToEventLog( "Error in GetObjectData of TransmisionReflection.", ex );
				throw ex;
			}
		}
		#endregion

		public TransmisionReflection( AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass, AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum )
			: base( AC_MiddleTierPublic.MTEnum.ApplicationEnum.TransmissionReflectionApplication, actionClass, chanNum )
		{
		}
				
		/// <summary>
		/// Returns the sweep start in the unit of the current sweep type. That is a frequency for
		/// the frequency-based sweeps, port one's start power for a power sweep, and a display
		/// index, returned as a double, for an index-based segmented sweep. Log and hold sweeps
		/// also read LinearFrequencySweep. Any other sweep type throws VNAArgumentException.
		/// </summary>
		public override double StartRange
		{
			get
			{
				switch ( this.SweepType )
				{
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearFrequencySweep:
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LogFrequencySweep:
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.HoldFrequency:
					{
						return this.LinearFrequencySweep.Frequency.StartFreq;
					}
									// For SPGContinuous, isSPGCA chooses the segmented sweep's
									// display start; otherwise the linear sweep's start is used.
									case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SPGContinuous:
										if (this.SysCtrl.gpibData.isSPGCA)
										{
											return this.linearSegmentedSweep.FreqBased.DisplayStartFreq;
										}
										else
										{
											return this.LinearFrequencySweep.Frequency.StartFreq;
										}
					
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearPower:
					{
						return this.LinearPowerSweep.PowerSweepPortPowerCollection[ AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne ].StartPower;
					}
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmented:
					{
						return this.linearSegmentedSweep.FreqBased.DisplayStartFreq;
					}
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmentSweepIndexBased:
					{
						return this.linearSegmentedSweep.IndexBased.DisplayStartIndex;
					}
					default:
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException( ExceptionEnum.InvalidArugment, "Out of Range", "Invalid SweepType" );
					}
				}
			}
		}
		
		/// <summary>
		/// Mirrors StartRange branch for branch and returns the stop value, so a change to one
		/// belongs in both.
		/// </summary>
		public override double StopRange
		{
			get
			{
				switch ( this.SweepType )
				{
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearFrequencySweep:
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LogFrequencySweep:
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.HoldFrequency:
					{
						return this.LinearFrequencySweep.Frequency.StopFreq;
					}
									case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SPGContinuous:
										if (this.SysCtrl.gpibData.isSPGCA)
										{
											return this.linearSegmentedSweep.FreqBased.DisplayStopFreq;
										}
										else
										{
											return this.LinearFrequencySweep.Frequency.StopFreq;
										}
					
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearPower:
					{
				return this.LinearPowerSweep.PowerSweepPortPowerCollection[ AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne ].StopPower;
					}
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmented:
					{
						return this.linearSegmentedSweep.FreqBased.DisplayStopFreq;
					}
					case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmentSweepIndexBased:
					{
						return this.linearSegmentedSweep.IndexBased.DisplayStopIndex;
					}
					default:
					{
						throw new AC_MiddleTierPublic.VNAException.VNAArgumentException( ExceptionEnum.InvalidArugment, "Out of Range", "Invalid SweepType" );
					}
				}
			}
		}
		
		public override AC_MiddleTierPublic.MTEnum.SweepTypeEnum SweepType
		{
			get
			{
				return base.SweepType;
			}
			set
			{
				// Only a real change runs the calibration check, the point limit and the base
				// update. Setting the same value skips these, though for segmented types the else
				// branch still raises the flags.
				if ( base.SweepType != value )
				{
					// need to take action here whether to switch off cal status or not based on whether or not
					// the cal is interchangeable or not
					if ( this.RFCalibrator.CalStatus && !( ( RFCalibrator )this.RFCalibrator ).IsCalInterchangable( value, this.RFCalibrator.ExistingCal.CalSweepType ) )
					{
						this.RFCalibrator.CalStatus = false;
					}

					// Segmented types tell the segmented sweep its new mode and raise flags to
					// update and resend the frequency list, segment configuration and index, stop
					// and restart the sweep, clear and reconfigure data buffers, reset averaging
					// and update the receiver frequency list.
					if ( value == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmented || value == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmentSweepIndexBased )
					{
						( ( LinearSegSweep )this.LinearSegmentedSweep ).SweepType = value;
						base.AppActionClass.ActionFlag.SetOn( ActionBitField.Flag.UpdateFreqList
															| ActionBitField.Flag.SendFreqList
															| ActionBitField.Flag.SendStopSweep
															| ActionBitField.Flag.SendStartSweep
															| ActionBitField.Flag.SendSegSweepConfig
															| ActionBitField.Flag.SendFreqIndex
															| ActionBitField.Flag.ClearDataBuffer
															| ActionBitField.Flag.ReconfigureDataBuffer
									| ActionBitField.Flag.ResetAvgCount
									| ActionBitField.Flag.UpdateRcvrFreqList );
					}

					// SPGContinuous allows at most 401 points. For example, a channel at 1601
					// points is cut to 401, and the client gets a modeless warning that starts
					// with the channel number.
					if(value == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.SPGContinuous && AppAccessPoint.FrequencySweep.NumPoints > 401)
					{
						AppAccessPoint.FrequencySweep.NumPoints = 401;
						this.ChannelComponents.InformClientOfDisplayMessage(this.channelNumber.ToString() + ": maximum number of points allowed in this mode is 401.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.WarningMessageModelessReturnImmed);
					}

					// oldVal keeps the previous type so that a failure in base.SweepType can put
					// the segmented sweep back. Only that sweep's mode and the flags raised above
					// are undone; a calibration switched off earlier or a lowered point count
					// stays as it is.
					AC_MiddleTierPublic.MTEnum.SweepTypeEnum oldVal = base.SweepType;
					try
					{
						base.SweepType = value;
					}
					catch ( Exception e )
					{
						if ( value == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmented || value == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmentSweepIndexBased )
						{
							( ( LinearSegSweep )this.LinearSegmentedSweep ).SweepType = oldVal;
							base.AppActionClass.ActionFlag.SetOff( ActionBitField.Flag.UpdateFreqList
														| ActionBitField.Flag.SendFreqList
														| ActionBitField.Flag.SendStopSweep
														| ActionBitField.Flag.SendStartSweep
														| ActionBitField.Flag.SendSegSweepConfig
														| ActionBitField.Flag.SendFreqIndex
														| ActionBitField.Flag.ClearDataBuffer
														| ActionBitField.Flag.ReconfigureDataBuffer
								| ActionBitField.Flag.ResetAvgCount
								| ActionBitField.Flag.UpdateRcvrFreqList );
						}

						throw;  // rethrow exception
					}

					SParameterProcessing ctrl = ( SParameterProcessing )this.AppConfig.Averaging;
				}
				else
				{
					// Re-selecting the same segmented type sets the segmented sweep mode again and
					// raises the same flags once more.
					if ( value == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmented || value == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSegmentSweepIndexBased )
					{
						( ( LinearSegSweep )this.LinearSegmentedSweep ).SweepType = value;
						base.AppActionClass.ActionFlag.SetOn( ActionBitField.Flag.UpdateFreqList
													| ActionBitField.Flag.SendFreqList
													| ActionBitField.Flag.SendStopSweep
													| ActionBitField.Flag.SendStartSweep
													| ActionBitField.Flag.SendSegSweepConfig
													| ActionBitField.Flag.SendFreqIndex
													| ActionBitField.Flag.ClearDataBuffer
													| ActionBitField.Flag.ReconfigureDataBuffer
								| ActionBitField.Flag.ResetAvgCount
								| ActionBitField.Flag.UpdateRcvrFreqList );
					}
				}
			}
		}
		
		public override AC_MiddleTierPublic.Sweep.ILinearFrequencySweep LinearFrequencySweep
		{
			get
			{
				return this.linearFrequencySweep;
			}
			set
			{
				this.linearFrequencySweep = value;
			}
		}
		
		public AC_MiddleTierPublic.Sweep.ILinearPowerSweep LinearPowerSweep
		{
			get
			{
				return this.linearPowerSweep;
			}
			internal set
			{
				this.linearPowerSweep = value;
			}
		}
		
		public AC_MiddleTierPublic.Sweep.ILogFrequencySweep LogFrequencySweep
		{
			get
			{
				return this.logFrequencySweep;
			}
			internal set
			{
				this.logFrequencySweep = value;
			}
		}

		public AC_MiddleTierPublic.PostProcessing.IEmbeddingDeembedding EmbeddingDeembedding
		{
			get
			{
				return this.embeddingDeembedding;
			}
			internal set
			{
				this.embeddingDeembedding = value;
			}
		}
		
		public AC_MiddleTierPublic.PostProcessing.ITrueBalancedDifferential TrueBalancedDifferentialMeasurement
		{
			get
			{
				return this.trueBalancedDifferential;
			}
			internal set
			{
				this.trueBalancedDifferential = value;
			}
		}

		public AC_MiddleTierPublic.Sweep.ILinearSegmentedSweep LinearSegmentedSweep
		{
			get
			{
				return this.linearSegmentedSweep;
			}
			internal set
			{
				this.linearSegmentedSweep = value;
			}
		}

		public AC_MiddleTierPublic.PostProcessing.IRFCalibrator RFCalibrator
		{
			get
			{
				return this.rfCalibrator;
			}
			internal set
			{
				this.rfCalibrator = value;
			}
		}

		public void AutoScale()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public AC_MiddleTierPublic.PostProcessing.IImpedanceTransformation	ImpedanceTransformation
		{
			get
			{
				return this.impedanceTransformation;
			}
			internal set
			{
				this.impedanceTransformation = value;
			}
		}



		/// <summary>
		/// Rebuilds the ordered list of post-processing stages, unless type equals
		/// PostProcessingPriority, in which case the list is left untouched. Each rebuild starts
		/// with S-parameter processing, receiver calibration and RF calibration, and ends with
		/// trace post-processing.
		/// </summary>
		internal override void GenerateProcessingList( AC_MiddleTierPublic.MTEnum.PostProcessingTypeEnum type )
		{
			if ( type != this.PostProcessingPriority )
			{
				// The list is cleared and refilled under its own lock, so code that locks it while
				// iterating never sees it half built.
				lock ( this.PostProcessingController.ProcessingList )
				{
					this.PostProcessingController.ProcessingList.Clear();

					this.PostProcessingController.ProcessingList.Add( this.sparameterProcessing );
					this.PostProcessingController.ProcessingList.Add( ( IIPostProcessingControl )this.RcvrCalModule );
					this.PostProcessingController.ProcessingList.Add( ( IIPostProcessingControl )this.RFCalibrator );

					// The requested type sets the order of the middle stages: ReferencePlane adds
					// impedance transformation and then reference plane, and
					// ImpedanceTransformation adds them the other way round. Any other type adds
					// neither, leaving four stages in the list.
					switch ( type )
					{
						case AC_MiddleTierPublic.MTEnum.PostProcessingTypeEnum.ReferencePlane:
						{
							this.PostProcessingController.ProcessingList.Add( ( IIPostProcessingControl )this.impedanceTransformation );
							
							this.PostProcessingController.ProcessingList.Add( ( IIPostProcessingControl )this.referencePlane );
						}
							break;
						case AC_MiddleTierPublic.MTEnum.PostProcessingTypeEnum.ImpedanceTransformation:
						{
							this.PostProcessingController.ProcessingList.Add( ( IIPostProcessingControl )this.referencePlane );

							this.PostProcessingController.ProcessingList.Add( ( IIPostProcessingControl )this.impedanceTransformation );
						}
							break;
					}

					this.PostProcessingController.ProcessingList.Add( ( IIPostProcessingControl )this.tracesPostProcessing );
				}
			}
		}

		public AC_MiddleTierPublic.ISparamDataCollection SparamBuffer
		{
			get
			{
				return this.sparamBuffer;
			}
			internal set
			{
				this.sparamBuffer = value;
			}
		}

		/// <summary>
		/// Passes the forward receiver arrays straight to the system control's HamClass. The cast
		/// throws InvalidCastException if SysCtrl is not the SystemControl implementation.
		/// </summary>
		public void InputForwardData( float[] A1, float[] B1, float[] B2, int numPoints )
		{
			( ( AC_MiddleTier.Impl.SystemControl )this.SysCtrl ).HamClass.InputForwardData( A1, B1, B2, numPoints );
		}

		/// <summary>
		/// Reverse-direction counterpart of InputForwardData, with A2 in place of A1.
		/// </summary>
		public void InputReverseData( float[] A2, float[] B1, float[] B2, int numPoints )
		{
			( ( AC_MiddleTier.Impl.SystemControl )this.SysCtrl ).HamClass.InputReverseData( A2, B1, B2, numPoints );
		}

		#region Misc SaveFile Command
		/// <summary>
		/// Waits 1.5 seconds, calls the native write_bitmap with the marker table flag inverted,
		/// and then saves. The PNG and JPG variants below differ only in their final save call.
		/// </summary>
		public override void WSaveBMPFile( string fileName )
		{
			System.Threading.Thread.Sleep( 1500 );
			write_bitmap( !SysCtrl.MarkerController.MarkerTable );
			this.SaveBMPFile( fileName );
		}

		public override void WSavePNGFile( string fileName )
		{
			System.Threading.Thread.Sleep( 1500 );
			write_bitmap( !SysCtrl.MarkerController.MarkerTable );
			this.SavePNGFile( fileName );
		}

		public override void WSaveJPGFile( string fileName )
		{
			System.Threading.Thread.Sleep( 1500 );
			write_bitmap( !SysCtrl.MarkerController.MarkerTable );
			this.SaveJPGFile( fileName );
		}

		public override void SaveBMPFile( string fileName )
		{
			// Every image format is produced from the same source file, image.bmp in the Temp
			// folder under the default data path. BMP is a plain copy that overwrites an existing
			// target. Errors are stored in exx, logged and rethrown with their original stack.
			string origin = this.SysCtrl.SystemPath.DefaultData + @"\Temp\image.bmp";
			try
			{
				File.Copy( origin, fileName, true );
			}
			catch ( Exception e )
			{
				this.exx = e;
				MtELWrapper.WriteErrorToEventLog( "Could not create file", e );
				throw;
			}
		}
		
		public override void SavePNGFile( string fileName )
		{
			string origin = this.SysCtrl.SystemPath.DefaultData + @"\Temp\image.bmp";
			// The bitmap is loaded and re-encoded as PNG, and the using statement disposes it
			// after the save, releasing the lock GDI+ holds on the source file. The Bitmap
			// constructor runs before the try, so a missing or unreadable source throws without
			// being logged here.
			using ( Bitmap bmp = new Bitmap( origin ) )
			try
			{
				bmp.Save( fileName, ImageFormat.Png );
			}
			catch ( Exception e )
			{
				this.exx = e;
				MtELWrapper.WriteErrorToEventLog( "Could not create file", e );
				throw;
			}
		}
		
		public override void SaveJPGFile( string fileName )
		{
			string origin = this.SysCtrl.SystemPath.DefaultData + @"\Temp\image.bmp";
			// Same as the PNG path, but the image is encoded as JPEG.
			using ( Bitmap bmp = new Bitmap( origin ) )
			try
			{
				bmp.Save( fileName, ImageFormat.Jpeg );
			}
			catch ( Exception e )
			{
				this.exx = e;
				MtELWrapper.WriteErrorToEventLog( "Could not create file", e );
				throw;
			}
		}
		#endregion

		#region SXP File Save
		/// <summary>
		/// FileMode.Create creates or truncates the target, and FileShare.None keeps it from being
		/// opened elsewhere while ProcessS2PFile writes. Disposing the writer also closes fs. The
		/// S1P, S3P, S4P and mixed-mode saves below follow the same pattern.
		/// </summary>
		public override void SaveS2PFile( string fileName )
		{
			FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None );
			using ( StreamWriter writer = new StreamWriter( fs ) )
			{
				this.ProcessS2PFile( writer, fileName );
			}
			fs.Close();
		}

		private void SaveS1PFile( string fileName )
		{
			FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None );
			using ( StreamWriter writer = new StreamWriter( fs ) )
			{
				this.ProcessS1PFile( writer, fileName );
			}
			fs.Close();
		}

		private void SaveS3PFile( string fileName )
		{
			FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None );
			using ( StreamWriter writer = new StreamWriter( fs ) )
			{
				this.ProcessS3PFile( writer, fileName );
			}
			fs.Close();
		}

		private void SaveS4PFile( string fileName )
		{
			FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None );
			using ( StreamWriter writer = new StreamWriter( fs ) )
			{
				this.ProcessS4PFile( writer, fileName );
			}
			fs.Close();
		}

		/// <summary>
		/// Dispatches by tag file type to the save routines. Three- and four-port saves need the
		/// external test set and otherwise throw VNAArgumentException with InvalidMethod. A type
		/// not listed writes nothing.
		/// </summary>
		public override void SaveSXPFile( string fileName, AC_MiddleTierPublic.MTEnum.SXPFileType type )
		{
			try
			{
				switch ( type )
				{
					case AC_MiddleTierPublic.MTEnum.SXPFileType.TagFileOnePort:
					{
						this.SaveS1PFile( fileName );
						break;
					}
					case AC_MiddleTierPublic.MTEnum.SXPFileType.TagFileTwoPort:
					{
						this.SaveS2PFile( fileName );
						break;
					}
					case AC_MiddleTierPublic.MTEnum.SXPFileType.TagFileThreePort:
					{
						if ( this.SysConfig.IsExternalPortsTestSetOn )
						{
							this.SaveS3PFile( fileName );
						}
						else
						{
							throw new AC_MiddleTierPublic.VNAException.VNAArgumentException( ExceptionEnum.InvalidMethod,
								"Ext. Test Set need for this operation.", "Not Available." );
						}
						break;
					}
					case AC_MiddleTierPublic.MTEnum.SXPFileType.TagFileFourPort:
					{
						if ( this.SysConfig.IsExternalPortsTestSetOn )
						{
							this.SaveS4PFile( fileName );
						}
						else
						{
							throw new AC_MiddleTierPublic.VNAException.VNAArgumentException( ExceptionEnum.InvalidMethod,
								"Ext. Test Set need for this operation.", "Not Available." );
						}
						break;
					}
				}
			}
			catch ( System.IO.IOException )
			{
				// Any IOException, including file-not-found and directory-not-found, reaches
				// callers as a VNAArgumentOutOfRange argument error. Argument errors pass through
				// unchanged; other exceptions are logged and rethrown.
				throw new AC_MiddleTierPublic.VNAException.VNAArgumentException( ExceptionEnum.VNAArgumentOutOfRange,
														"IO Exception.", "Bad Parameter." );
			}
			catch ( AC_MiddleTierPublic.VNAException.VNAArgumentException vnae )
			{
				throw vnae;
			}
			catch ( Exception ex )
			{
				MtELWrapper.WriteErrorToEventLog( "Exception caught in SaveSXPFile.", ex );
				throw ex;
			}
		}
		#endregion

		#region M2P File Save
		/// <summary>
		/// Two-port mixed-mode save using the same create-and-no-share pattern; the file content
		/// comes from ProcessM2PFile.
		/// </summary>
		public void SaveM2PFile( string fileName )
		{
			FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None );
			using ( StreamWriter writer = new StreamWriter( fs ) )
			{
				this.ProcessM2PFile( writer, fileName );
			}
			fs.Close();
		}
		#endregion

		#region M3P File Save
		public void SaveM3PFile( string fileName )
		{
			FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None );
			using ( StreamWriter writer = new StreamWriter( fs ) )
			{
				this.ProcessM3PFile( writer, fileName );
			}
			fs.Close();
		}
		#endregion

		#region M4P File Save
		/// <summary>
		/// The two M4P variants, one and two differential pairs, differ only in the Process routine
		/// that writes the content.
		/// </summary>
		public void SaveM4PPFileOneDiff( string fileName )
		{
			FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None );
			using ( StreamWriter writer = new StreamWriter( fs ) )
			{
				this.ProcessM4POneDiffFile( writer, fileName );
			}
			fs.Close();
		}

		public void SaveM4PFileTwoDiff( string fileName )
		{
			FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write, FileShare.None );
			using ( StreamWriter writer = new StreamWriter( fs ) )
			{
				this.ProcessM4PTwoDiffFile( writer, fileName );
			}
			fs.Close();
		}

		/// <summary>
		/// Maps a port to its reflection table S11, S22, S33 or S44. Any other port value falls
		/// back to S11.
		/// </summary>
		private MTEnum.SparamTableEnum GetAppropSparamToUse( MTEnum.PortNumberEnum p )
		{
			MTEnum.SparamTableEnum ret = MTEnum.SparamTableEnum.S11;
			switch ( p )
			{
				case MTEnum.PortNumberEnum.PortOne:
				{
					ret = MTEnum.SparamTableEnum.S11;
					break;
				}
				case MTEnum.PortNumberEnum.PortTwo:
				{
					ret = MTEnum.SparamTableEnum.S22;
					break;
				}
				case MTEnum.PortNumberEnum.PortThree:
				{
					ret = MTEnum.SparamTableEnum.S33;
					break;
				}
				case MTEnum.PortNumberEnum.PortFour:
				{
					ret = MTEnum.SparamTableEnum.S44;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Maps an ordered port pair to a transmission table through
		/// ConvertTwoPortToTransmissionPort. Only the six tags TrnsfrPort12 to TrnsfrPort34 are
		/// handled; any other tag the helper returns yields the S12 default.
		/// </summary>
		private MTEnum.SparamTableEnum GetAppropSparamToUse( MTEnum.PortNumberEnum x, MTEnum.PortNumberEnum y )
		{
			MTEnum.SparamTableEnum ret = MTEnum.SparamTableEnum.S12;
			MTEnum.TransmissionPort tempPort = HelperFunctions.ConvertTwoPortToTransmissionPort( x, y );
			switch ( tempPort )
			{
				case AC_MiddleTierPublic.MTEnum.TransmissionPort.TrnsfrPort12:
				{
					ret = MTEnum.SparamTableEnum.S12;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.TransmissionPort.TrnsfrPort13:
				{
					ret = MTEnum.SparamTableEnum.S13;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.TransmissionPort.TrnsfrPort14:
				{
					ret = MTEnum.SparamTableEnum.S14;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.TransmissionPort.TrnsfrPort23:
				{
					ret = MTEnum.SparamTableEnum.S23;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.TransmissionPort.TrnsfrPort24:
				{
					ret = MTEnum.SparamTableEnum.S24;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.TransmissionPort.TrnsfrPort34:
				{
					ret = MTEnum.SparamTableEnum.S34;
					break;
				}
			}
			return ret;
		}

		private void PerformMixedModePairSingleton( List<CenterSpace.NMath.Core.FloatComplex> myOutBuffer,
											  MTEnum.MixedModePortPairEnum p1,
											  MTEnum.MixedModeSingleEndedPortEnum s,
											  MTEnum.MixedModeSingleEndedPortEnum s2,
											  MTEnum.MixedModeEnum type,
											  int srtindex, int endindex )
		{
			double temp = 1 / Math.Sqrt( 2 );
			CenterSpace.NMath.Core.FloatComplex frac = new CenterSpace.NMath.Core.FloatComplex( 0.5, 0 );
			CenterSpace.NMath.Core.FloatComplex root = new CenterSpace.NMath.Core.FloatComplex( temp, 0 );
			MTEnum.PortNumberEnum port1 = MTEnum.PortNumberEnum.PortOne;
			MTEnum.PortNumberEnum port2 = MTEnum.PortNumberEnum.PortTwo;
			MTEnum.PortNumberEnum port3 = MTEnum.PortNumberEnum.PortThree;
			MTEnum.PortNumberEnum port4 = MTEnum.PortNumberEnum.PortFour;

			HelperClass.GetIndividualPortPair( ref port1, ref port2, p1 );
			HelperClass.GetSingletonPortPair( ref port3, s );
			HelperClass.GetSingletonPortPair( ref port4, s );

		}

		/// <summary>
		/// Computes four mixed-mode terms for indices from start up to end minus one. The inputs
		/// are the single-ended buffers of the two ports in the M2P setup's first pair. Each list
		/// entry for SDD11, SCC11, SDC11 and SCD11 must already hold at least end elements, as must
		/// the four S-parameter buffers. The method only overwrites elements and never adds any.
		/// </summary>
		private void PerformM2PCalc( IDictionary<MTEnum.MixedModeEnum, List<CenterSpace.NMath.Core.FloatComplex>> list, int start, int end )
		{
			MTEnum.MixedModePortPairEnum port = ( ( AC_MiddleTierPublic.IMXPSetup )this.MXPSetups.M2PSetup ).Pair1;
			double temp = 1 / Math.Sqrt( 2 );
			CenterSpace.NMath.Core.FloatComplex halfFrac = new CenterSpace.NMath.Core.FloatComplex( 0.5, 0 );
			CenterSpace.NMath.Core.FloatComplex rootTwoFrac = new CenterSpace.NMath.Core.FloatComplex( temp, 0 );
			MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.PortOne;
			MTEnum.PortNumberEnum p2 = MTEnum.PortNumberEnum.PortTwo;
			// GetIndividualPortPair sets p1 and p2 from the pair through its ref parameters. The
			// four tables below follow from those two ports: a reflection table for each port and
			// a transmission table in each direction.
			HelperClass.GetIndividualPortPair( ref p1, ref p2, port );

			MTEnum.SparamTableEnum S11 = this.GetAppropSparamToUse( p1 );
			MTEnum.SparamTableEnum S22 = this.GetAppropSparamToUse( p2 );
			MTEnum.SparamTableEnum S12 = this.GetAppropSparamToUse( p1, p2 );
			MTEnum.SparamTableEnum S21 = this.GetAppropSparamToUse( p2, p1 );
			List<CenterSpace.NMath.Core.FloatComplex> dataS11 = this.SparamBuffer[ S11 ].DataBuffer;
			List<CenterSpace.NMath.Core.FloatComplex> dataS22 = this.SparamBuffer[ S22 ].DataBuffer;
			List<CenterSpace.NMath.Core.FloatComplex> dataS12 = this.SparamBuffer[ S12 ].DataBuffer;
			List<CenterSpace.NMath.Core.FloatComplex> dataS21 = this.SparamBuffer[ S21 ].DataBuffer;
			for (int i = start; i < end; i++ )
			{
				// Each term is half a signed sum of the four values. For example, with S11 = S22 =
				// 0.2 and S12 = S21 = 0.1: SDD11 = 0.5 × (0.2 − 0.1 − 0.1 + 0.2) = 0.1 and SCC11 =
				// 0.5 × 0.6 = 0.3. SDC11 and SCD11 both come to 0 because the pair is symmetric.
				list[ MTEnum.MixedModeEnum.SDD11 ][ i ] = halfFrac * ( dataS11[ i ] - dataS12[ i ] - dataS21[ i ] + dataS22[ i ] );
				list[ MTEnum.MixedModeEnum.SCC11 ][ i ] = halfFrac * ( dataS11[ i ] + dataS12[ i ] + dataS21[ i ] + dataS22[ i ] );
				list[ MTEnum.MixedModeEnum.SDC11 ][ i ] = halfFrac * ( dataS11[ i ] + dataS12[ i ] - dataS21[ i ] - dataS22[ i ] );
				list[ MTEnum.MixedModeEnum.SCD11 ][ i ] = halfFrac * ( dataS11[ i ] - dataS12[ i ] + dataS21[ i ] - dataS22[ i ] );
			}
		}
		#endregion
	}
}
