using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// The I/O handler's settings of one channel. Port data is held as the handler writes it,
	/// active low: a port with no data set out reads 0xFF. Ports A and B start disabled, C and D
	/// as inputs, index and ready trigger off, and every bit of port B open to writes.
	/// </summary>
	[Serializable]
	public class HandlerSettings : IHandlerSettings
	{
		public byte portAOut { get; set; }
		public byte portBOut { get; set; }
		public byte portCOut { get; set; }
		public byte portDOut { get; set; }
		public byte portBMask { get; set; }
		public bool portAState { get; set; }
		public bool portBState { get; set; }
		public bool portCDir { get; set; }
		public bool portDDir { get; set; }
		public bool indexOn { get; set; }
		public bool rdyTrgOn { get; set; }

		public HandlerSettings()
		{
			SetToDefault();
		}

		public void SetToDefault()
		{
			portAOut = Handler.DEFAULTPORTOUT;
			portBOut = Handler.DEFAULTPORTOUT;
			portCOut = Handler.DEFAULTPORTOUT;
			portDOut = Handler.DEFAULTPORTOUT;
			portBMask = 0xFF;
			portAState = false;
			portBState = false;
			portCDir = false;
			portDDir = false;
			indexOn = false;
			rdyTrgOn = false;
		}
	}
}
