namespace AC_Ham
{
	using System;
	using System.Runtime.InteropServices;

	using Mobius_USB_Interface;
  using BrireZo;

	public class TraceDataEventArgs : System.EventArgs
	{
		public RalleRa.DspConst.CHANNEL_TYPE channelIndex;
		public byte[]		byteData;
	}
	
	//***********************************************************
	public class DspInfoEventArgs : System.EventArgs
	{
		public byte[] byteData;
	}
	
	// This class is used to save the board.
	// This is used in data event handler. If data event occurs, the data received need to be inserted into
	// a queue.
	public partial class DifClass : System.IDisposable, IDif
	{
		#region Event
		// Raw data notification chain internal defines
		public virtual event EventHandler OnRawTraceData;

		// Called when the raw data is to be sent to the parent
		protected virtual void raise_OnRawTraceData(object value0, EventArgs value1)
		{
			// Copying the delegate to a local first means a handler removed between the null check
			// and the call cannot cause a null invocation.
			EventHandler handler = OnRawTraceData;
			if (handler != null)
				handler(value0, value1);
		}

		// Raw data notification chain internal defines
		public virtual event EventHandler OnRawInfoDisplayData;

		// Called when the raw data is to be sent to the parent
		protected virtual void raise_OnRawInfoDisplayData(object value0, EventArgs value1)
		{
			EventHandler handler = OnRawInfoDisplayData;
			if (handler != null)
				handler(value0, value1);
		}

		public virtual event EventHandler OnGpioStatusChanged;

		protected virtual void raise_OnGpioStatusChanged(object value0, EventArgs value1)
		{
			EventHandler handler = OnGpioStatusChanged;
			if (handler != null)
				handler(value0, value1);
		}
		#endregion

		// This private member var is used to hold the instance of the class to true to 
		// create only one instance of a board
		protected static DifClass instance = null;
		/// <summary>
		/// Static, so it is shared by every DifClass. Each constructor resets it to false for all
		/// instances.
		/// </summary>
		private static bool isStarted = false;

		// Packet Controllers
		PacketController TracepacketController;
		PacketController InfoPacketController;
		PacketController QueryReturnDataPacketController;
		unsafe void* difBoard;

		private SystemMode systemMode;

		private IMobius dataFilter = null;
	
		System.ComponentModel.BackgroundWorker backgroundWorker = null;

		//********************************  Yoda
		// This event handler deals with the work of sorting 
		// through the results.  It is called on its own thread.
		private void backgroundWorker_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e )
		{
			if ( sender != null )
			{
				// e.Argument must be a byte[][]; anything else throws InvalidCastException here.
				// One inner array is handled as sequential-sweep data, two or more as
				// simultaneous.
				byte[][] outer = (byte[][]) e.Argument; 
				if( 1 == outer.GetLength(0) ) 
				{ 
					HandleSequentialSweepData( sender, e );
				} 
				else 
				{ 
					HandleSimultaneousSweepData( sender, e );
				}
			}
	
		}

		public void CreateYodaBridge(int dataSource, SystemMode enumMode)
		{
			backgroundWorker = new System.ComponentModel.BackgroundWorker();
			// Needed because CancelAsync in CleanupInternal throws InvalidOperationException on a
			// worker that does not support cancellation.
			backgroundWorker.WorkerSupportsCancellation =true;

			// The handler is attached before Subscribe hands the worker to the filter, so any work
			// the filter starts already has DoWork in place.
			backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.backgroundWorker_DoWork );
			// Only SOURCE_BOARD counts as USB mode; every other source passes false.
			bool usbMode = dataSource == (int) SourceType.SOURCE_BOARD ? true : false;

			// enumMode must be one of the listed modes. Any other leaves dataFilter unchanged,
			// which is null on a new instance, and Subscribe then fails.
			switch (enumMode)
			{
				case SystemMode.MODE_VESUVIUS:
					dataFilter = new Mobius_USB_Interface_Vesuvius.DataFilter();
					break;
				case SystemMode.MODE_KRAKATOA_STANDARD:
                    dataFilter = new Mobius_USB_Interface_Krakatoa.DataFilter();
					break;
				case SystemMode.MODE_KRAKATOA_4PORT:
                    dataFilter = new Mobius_USB_Interface_Krakatoa.DataFilter4Port();
					break;
				case SystemMode.MODE_KITTYHAWK:
					dataFilter = new Mobius_USB_Interface_KittyHawk.DataFilter();
					break;
				case SystemMode.MODE_ONEPORT:
					dataFilter = new Mobius_USB_Interface_ONEPort.DataFilter();
					break;
			}

			dataFilter.Subscribe( backgroundWorker, usbMode );
		}

		public virtual IMobius GetDataFilter()
		{
			return dataFilter;
		}
			
		#region Constructors
		// This constructor allows one to have multiple
		// instances of this class
		public unsafe DifClass(int dataSource, [MarshalAs(UnmanagedType.U1)]bool isSimulation, void* pBoard, SystemMode enumMode)
		{
			isStarted = false;

			// Create all the packet assemblers for the different types of data
			systemMode = enumMode;
			difBoard = pBoard;

			// With dataSource zero or less no data filter is created, so SetDeviceIdx and a
			// repeated Start would meet a null dataFilter.
			if (dataSource > 0)
			{
				CreateYodaBridge(dataSource, enumMode);
			}

			// Here all three controllers use SWEEP_ID, so trace data goes through
			// ReceiveMultiPacketClass rather than the trace-specific state the other constructors
			// select.
			TracepacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, isSimulation);
			TracepacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnTraceData);

			InfoPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, isSimulation);
			InfoPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnInfoData);

			QueryReturnDataPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, isSimulation);
			QueryReturnDataPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnQueryData);

		} //DIF

		/// <summary>
		/// This constructor and the ones below create no data filter; GetDataFilter returns null
		/// until CreateYodaBridge is called.
		/// </summary>
		public unsafe DifClass([MarshalAs(UnmanagedType.U1)]bool isSimulation, void* pBoard)
		{
			isStarted = false;

			// Create all the packet assemblers for the different types of data
			TracepacketController = new PacketController(COMMAND_TYPE.DATA_TRACE_ID, isSimulation);
			TracepacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnTraceData);

			InfoPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, isSimulation);
			InfoPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnInfoData);

			QueryReturnDataPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, isSimulation);
			QueryReturnDataPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnQueryData);

			difBoard = pBoard;

		} //DIF

		public unsafe DifClass(void* pBoard)
		{
			isStarted = false;

			// Create all the packet assemblers for the different types of data
			TracepacketController = new PacketController(COMMAND_TYPE.DATA_TRACE_ID, true);
			TracepacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnTraceData);

			InfoPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, true);
			InfoPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnInfoData);

			QueryReturnDataPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, true);
			QueryReturnDataPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnQueryData);

			difBoard = pBoard;

		} //DIF

		// This constructor for simulation test
		public unsafe DifClass()
		{
			isStarted = false;

			// Create all the packet assemblers for the different types of data
			TracepacketController = new PacketController(COMMAND_TYPE.DATA_TRACE_ID, true);
			TracepacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnTraceData);

			InfoPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, true);
			InfoPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnInfoData);

			QueryReturnDataPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, true);
			QueryReturnDataPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnQueryData);

			// The board comes from the Krakatoa factory whatever the mode.
			difBoard = (void*)HamClassFactoryKrakatoa.Instance.GetDspDriverInterface();

		} //DIF

		public unsafe DifClass(SystemMode systemMode)
		{
			isStarted = false;

			// Create all the packet assemblers for the different types of data
			TracepacketController = new PacketController(COMMAND_TYPE.DATA_TRACE_ID, true);
			TracepacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnTraceData);

			InfoPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, true);
			InfoPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnInfoData);

			QueryReturnDataPacketController = new PacketController(COMMAND_TYPE.SWEEP_ID, true);
			QueryReturnDataPacketController.OnReceiveCompletePacket += new ReceiveCompletePacketCallBack(this.OnQueryData);

			// MODE_KRAKATOA_4PORT and any unlisted mode leave difBoard null.
			switch (systemMode)
			{
			case SystemMode.MODE_VESUVIUS:
				difBoard =	(void*) HamClassFactoryVesuvius.Instance.GetDspDriverInterface();
				break;
			case SystemMode.MODE_KRAKATOA_STANDARD:
				difBoard =	(void*) HamClassFactoryKrakatoa.Instance.GetDspDriverInterface();
				break;
			case SystemMode.MODE_KITTYHAWK:
				difBoard = (void*) HamClassFactoryKittyHawk.Instance.GetDspDriverInterface();
				break;
			case SystemMode.MODE_ONEPORT:
				difBoard = (void*) HamClassFactoryONEPort.Instance.GetDspDriverInterface();
				break;
			}
		} //DIF

		public unsafe void SetDifBoard(void* board)
		{
			difBoard = board;
		}
			
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool SetDeviceIdx(uint idx,
			[MarshalAs(UnmanagedType.U1)]bool FakeMeasData)
		{
			// Requires a data filter. The result is always true when no exception is raised.
			dataFilter.SetDeviceIdx(idx, FakeMeasData);
			return true;
		}
		#endregion  // Constructor
		
		#region ICallback Implementations
		public void OnInfoData(byte[] rawData)
		{
			DspInfoEventArgs args = new DspInfoEventArgs();
			args.byteData = rawData;
			raise_OnRawInfoDisplayData(this, args);
		}
			
		/// <summary>
		/// Each data kind has its own controller, so segments of query, trace and info messages
		/// never mix in one segment list.
		/// </summary>
		public virtual unsafe void NotifyRawQueryAndConfigAckData(byte *rawData)
		{
			QueryReturnDataPacketController.Receive(rawData);
		}

		public virtual unsafe void NotifyRawTraceData(byte* rawData)
		{
			TracepacketController.Receive(rawData);
		} //NotifyRawData

		public virtual unsafe void NotifyRawInfoDisplayData(byte* rawData)
		{
			InfoPacketController.Receive(rawData);
		} //NotifyRawData

		public virtual void InputFowardData(float[] A1, float[] B1, float[] B2, int numPoints)
		{
		} // InputFowardReverseData

		public virtual void InputReverseData(float[] A2, float[] B1, float[] B2, int numPoints)
		{
		} // InputFowardReverseData
		#endregion  // ICallback Implementations
		
		~DifClass()
		{
			this.Dispose(false);
		}

		#region Cleanup
		/// <summary>
		/// Each field is cleaned up and then set to null, so repeated calls do nothing more.
		/// </summary>
		public unsafe void CleanupInternal()
		{
			if(null != TracepacketController) 
			{
				TracepacketController.Cleanup();
				TracepacketController = null;
			}
			if(null != InfoPacketController) 
			{
				InfoPacketController.Cleanup();
				InfoPacketController = null;
			}
			if(null != QueryReturnDataPacketController) 
			{
				QueryReturnDataPacketController.Cleanup();
				QueryReturnDataPacketController = null;
			}
			if(dataFilter !=null)
			{
				dataFilter.Cleanup();
				dataFilter = null;
			}
			if (null != backgroundWorker)
			{
				// CancelAsync only raises a cancellation request and does not interrupt DoWork.
				backgroundWorker.CancelAsync();
				System.IDisposable disposeit = backgroundWorker as System.IDisposable;
				if ( disposeit != null )
				{
					disposeit.Dispose();
				}
				backgroundWorker = null;
			}
			// Only the pointer is cleared; the board itself is not released here.
			difBoard = (void*) 0;
		} // CleanupInstanceInternal
		#endregion // Cleanup

		#region Control Methods
		public virtual void Start()
		{
			// The first Start across all instances only sets the shared flag. Later calls read
			// dataFilter.IsStarted, which needs a data filter.
			if (isStarted == false)
			{

				isStarted = true;
			}
			else
			{
				bool start = dataFilter.IsStarted;
			}
		}
		
		public virtual void	Stop()
		{
		}

		private bool timerAllowed = true;
		private int sweepingChannelIndex;

		/// <summary>
		/// Lets the DIF's data timer run or stops it: the PC schedulers stop it while they cancel a
		/// PC-controlled sweep and allow it again once the channel to sweep is set.
		/// </summary>
		public virtual void AllowTimerEnabled(bool allow)
		{
			timerAllowed = allow;
		}

		public bool IsTimerAllowed
		{
			get { return timerAllowed; }
		}

		/// <summary>The channel the PC scheduler is sweeping, whose data comes next.</summary>
		public virtual void SetChannelIndex(int index)
		{
			sweepingChannelIndex = index;
		}

		public int SweepingChannelIndex
		{
			get { return sweepingChannelIndex; }
		}
		#endregion // Control Methods

		#region IDisposable Members

		// this protected implementation allows passing a value to distinquish 
		// the two paths to resource cleanup
		protected virtual void Dispose(bool e)
		{
			// Both branches run CleanupInternal, so finalization performs the same cleanup as an
			// explicit Dispose.
			if(e)
			{
				CleanupInternal();
			}
			else
			{
				CleanupInternal();
			}
		}

		// this implementation merely calls the protected Dispose interface
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
	} // DIF

	partial class DspMsgDriver : IDspMsgDriver, System.IDisposable
	{
		~DspMsgDriver()
		{
			this.Dispose(false);
		}
		#region IDisposable Members

		// this protected implementation allows passing a value to distinquish 
		// the two paths to resource cleanup
		protected virtual void Dispose(bool e)
		{
			// Both paths end in Cleanup, since internalCleanup only forwards to it.
			if(e)
			{
				Cleanup();
			}
			else
			{
				internalCleanup();
			}
		}

		// this implementation merely calls the protected Dispose interface
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion

		protected unsafe CDifBoard* pDriver;
		protected unsafe byte *pDspMsgCache;
		protected unsafe _RTL_CRITICAL_SECTION *cs_lock;

		public virtual unsafe void Send(byte* pDataOut, uint outByte)
		{
			this.SendAndWait(pDataOut, outByte);
		}

		public virtual unsafe _RTL_CRITICAL_SECTION *Get_cs_lock()
		{
			return this.cs_lock;
		}

		public virtual unsafe void Recieve(byte[] pDataIn, uint inByte)
		{
			try
			{
				lock(this) 
				{
					// Receive only contents of the DSP message part
					// copy memory starting at tail of header size
					if (null == this.pDspMsgCache)
					{
						throw new System.Exception("Receive Data : No data received from DSP");
					}

					byte* p = pDspMsgCache;
					// Skips the 48-byte header, the same payload offset the packet receiver reads
					// from. An inByte above int.MaxValue turns negative in the cast below, and
					// Marshal.Copy then throws.
					IntPtr local = (IntPtr)(p + 48); 
					IntPtr src = local;
					System.Runtime.InteropServices.Marshal.Copy(src, pDataIn, 0, (int) inByte );
				}
			}
			catch ( System.Exception ex )
			{
				System.Console.WriteLine( ex.Message );
				throw; 
			}
		}

		public virtual unsafe void SendAndReceive(byte* pDataOut, uint outByte, byte* pDataIn, uint inByte)
		{
			// Send comes first, so Recieve reads the cache only after the outgoing message has
			// been handled.
			this.Send(pDataOut, outByte);
			this.Recieve(pDataIn, inByte);
		}

		private void internalCleanup()
		{
			Cleanup();
		}

		public virtual unsafe void Cleanup()
		{
			try
			{
				if (null != this.pDspMsgCache)
				{
					byte *tmpDspMsgCache = this.pDspMsgCache;
					// The field is cleared before the memory is freed, so a repeated Cleanup skips
					// the free instead of deleting twice. The same holds for cs_lock.
					this.pDspMsgCache = null;
					
					NativeMethods.DeleteArray(tmpDspMsgCache);
				}
				
				if (null != this.cs_lock)
				{
					_RTL_CRITICAL_SECTION *tmp_cs_lock = this.cs_lock;
					this.cs_lock = null;
					
					// The critical section is deleted before its memory is freed.
					NativeMethods.DeleteCriticalSection(tmp_cs_lock);
					NativeMethods.delete(tmp_cs_lock);
				}
			}
			catch (System.Exception ex)
			{
        // Exceptions are logged and not rethrown, because this also runs on the finalizer path.
        ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.RT, 
          "Exception handled in the Finalizer of the DspMsgDriver module : " + ex.Message);
			}
		} // CleanupInstanceInternal

		protected static DspMsgDriver instance = null;

		protected static object driverLock = null;
	}; // End class DspMsgDriver
} // AC_Ham
