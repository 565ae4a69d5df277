using System;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using System.Threading;
using System.IO;

using BrireZo;
using RalleRa;
using Mobius_USB_Interface;

namespace AC_Ham
{
	#region Packet Controller
	class PacketInfo
	{
		public PacketInfo()
		{
		}
		public uint m_Segment_Words;
		public uint m_Remain_Segment_Words;
	} // PacketInfo

	class ReceiveSinglePacketClass : IReceivePacketState, System.IDisposable
	{
		protected PacketController pController;

		public ReceiveSinglePacketClass(PacketController hostController)
		{
			pController = hostController;
		}

		/// <summary>
		/// First segment of a message, with the multi-packet header layout. A message in one
		/// segment goes up at once; otherwise the segment is kept and the rest are received in the
		/// multi-packet state.
		/// </summary>
		public virtual unsafe void Receive(byte* rawData)
		{
			int dataByteCount = *(Int32 *)(rawData+32);
			dataByteCount <<= 2;

			if (*(Int32 *)(rawData+40) != 0)
			{
				pController.StreamBytes(rawData + 48, dataByteCount);
				pController.CurrentState = pController.ReceiveMorePacketState;
			}
			else
			{
				byte[] data = new byte[dataByteCount];
				Marshal.Copy((IntPtr)(rawData + 48), data, 0, dataByteCount);
				if (pController.OnReceiveCompletePacket != null)
					pController.OnReceiveCompletePacket(data);
			}
		}

		#region IDisposable Members
		protected virtual void Dispose(bool e)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
	} // ReceiveSinglePacketClass

	// when acquire more than one data packet
	class ReceiveMultiPacketClass : IReceivePacketState, System.IDisposable
	{
		protected PacketController pController;

		/// <summary>
		/// Joins the saved segments in arrival order into one array. Capacity is never less than
		/// the bytes written, so the summed capacity is an upper bound and the joined stream does
		/// not need to grow.
		/// </summary>
		protected virtual byte[] GetBytesFromStream()
		{
			int size = 0;

			foreach (MemoryStream stream in pController.SegmentStreams)
			{
				size += stream.Capacity;
			}

			MemoryStream sourceStream = new MemoryStream(size);

			foreach (MemoryStream stream in pController.SegmentStreams)
			{
				// GetBuffer returns the whole backing buffer, which can be longer than the data.
				// Position marks the end of what StreamBytes wrote, since it writes from offset
				// zero without seeking.
				long count = stream.Position;

				sourceStream.Write(stream.GetBuffer(), 0, (int)count);
			}

			return sourceStream.ToArray();
		}

		public ReceiveMultiPacketClass(PacketController hostController)
		{
			pController = hostController;
		}

		/// <summary>
		/// Header layout as read here: word count at byte 32, a more-segments flag at byte 40,
		/// payload from byte 48. The count is in 4-byte words, so 250 words give 1000 payload
		/// bytes.
		/// </summary>
		public virtual unsafe void Receive(byte* rawData)
		{
			int dataByteCount;
			dataByteCount = *(Int32 *)(rawData+32);
			dataByteCount <<= 2;

			// A non-zero flag means more segments follow. Zero marks the last segment of the
			// message.
			if (*(Int32 *)(rawData+40) != 0)
			{
				// This is not the last packet, so just save the data for now
				try
				{
					// We should never return false.
					pController.StreamBytes(rawData + 48, dataByteCount);
				}
				catch (System.Exception ex)
				{
				  System.Console.WriteLine( ex.Message );
					// The state goes back to single-packet before the rethrow, so the next packet
					// is not handled as a continuation.
					pController.CurrentState = pController.ReceiveSinglePacketState;
					throw;
				}
			}
			else
			{
				// last packet so we can send data up
				try
				{
					// We should never return false.
					pController.StreamBytes(rawData + 48, dataByteCount);
					System.Threading.Thread.Sleep(0);		// yield just a little
					byte[] data = GetBytesFromStream();
					if (pController.OnReceiveCompletePacket != null)
					pController.OnReceiveCompletePacket(data);
				}
				catch (System.Exception ex)
				{
				  System.Console.WriteLine( ex.Message );
					pController.CurrentState = pController.ReceiveSinglePacketState;
					throw;
				}
				finally
				{
					// Runs even when the callback throws, so the next message starts with an empty
					// segment list and the single-packet state. With no subscriber the joined data
					// is dropped but still cleared.
					pController.Clear();
				}
			}
			return;
		}


		#region IDisposable Members
		protected virtual void Dispose(bool e)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	} // ReceiveMultiPacketClass

	// when acquire more than one data packet
	class DataTraceMultiPacketClass : ReceiveMultiPacketClass
	{
		public DataTraceMultiPacketClass(PacketController hostController) : base(hostController)
		{
		}

		#region IDisposable Members
		protected override void Dispose(bool e)
		{
			if (e)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion
	} // DataTraceMultiPacketClass


	class PacketController : System.IDisposable
	{
		public IReceivePacketState CurrentState;

		public IReceivePacketState ReceiveSinglePacketState;

		public IReceivePacketState ReceiveMorePacketState;

		public System.Collections.Generic.List<System.IO.MemoryStream> SegmentStreams;
		public ReceiveCompletePacketCallBack OnReceiveCompletePacket;

		public bool IsSimulationMode;

		public MemoryStream GetMemoryStream(int byteCount)
		{
			return new MemoryStream(byteCount);
		}

		/// <summary>
		/// A byteCount of zero still adds an empty segment. A negative one makes the MemoryStream
		/// constructor throw before anything is added.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool StreamBytes(byte* pSrc, int byteCount)
		{
			bool success = false;

			// Open a memory stream based on byteCount
			// create stream
			MemoryStream stream = null;	// do not delete this
			try
			{
				// Each call needs its own stream because the list keeps a reference to it; reusing
				// one would overwrite earlier segments.
				stream = GetMemoryStream(byteCount); // must createa new instance
			}
			catch (System.Exception ex)
			{
				throw;
			}

			for (int i = 0; i < byteCount; i++)
			{
				// write the data to the stream
				try
				{
					stream.WriteByte(*pSrc);
					pSrc++;
				}
				catch (System.Exception ex)
				{
					throw;
				}
			}
			// add the stream to the list of streams to handle
			SegmentStreams.Add(stream);

			success = true;

			return success;
		}


		#region Constructor
		public PacketController(COMMAND_TYPE commandType, [MarshalAs(UnmanagedType.U1)] bool isSimulation)
		{
			IsSimulationMode = isSimulation;

			// Create a list to hold a packet segment
			System.Collections.Generic.List<MemoryStream> list = new System.Collections.Generic.List<MemoryStream>(8);
			SegmentStreams = list;
			System.Diagnostics.Trace.Assert(null != list);

			// Only DATA_TRACE_ID gets the trace-specific multi-packet state; every other command
			// type uses ReceiveMultiPacketClass. Both start in the single-packet state.
			if ((int)commandType == (int)COMMAND_TYPE.DATA_TRACE_ID)
			{
				ReceiveSinglePacketState = new ReceiveSinglePacketClass(this);
				ReceiveMorePacketState = new DataTraceMultiPacketClass(this);
			}
			else
			{
				ReceiveSinglePacketState = new ReceiveSinglePacketClass(this);
				ReceiveMorePacketState = new ReceiveMultiPacketClass(this);
			}

			// State machine
			CurrentState = ReceiveSinglePacketState;
		}

		#endregion //Constructor

		#region Cleanup
		public void Cleanup()
		{
			// After this, Clear finds no list and leaves CurrentState as it is, and StreamBytes
			// can no longer add segments.
			SegmentStreams = null;
		}

		#endregion // Cleanup

		#region Methods
		public unsafe void Receive(byte* rawData)
		{
			CurrentState.Receive(rawData);
			return;
		}

		/// <summary>
		/// Truncates every segment, empties the list and returns to the single-packet state, so the
		/// next packet starts a new message.
		/// </summary>
		public void Clear()
		{
			System.Collections.Generic.List<MemoryStream> streams = this.SegmentStreams;
			if (null != streams)
			{
				System.Collections.Generic.List<MemoryStream>.Enumerator e = streams.GetEnumerator();
				if (e.MoveNext())
				{
					MemoryStream stream;
					do
					{
						stream = e.Current;
						stream.SetLength(0);
					}
					while (e.MoveNext());
				}
				this.SegmentStreams.Clear();
				this.CurrentState = this.ReceiveSinglePacketState;
			}
			return;
		}

		#endregion // Methods

		#region IDisposable Members
		protected virtual void Dispose(bool e)
		{
			if (e)
			{
				Cleanup();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
	} // PacketController
	#endregion
}
