/*
 * Turns a raw lock-status bit word from a Vesuvius unit into an error record. The record holds the
 * bits, a point number, a timestamp, an error flag and a letter message. ParseLockErrors fills the
 * point, time, flag and message in one step, and fills LockFail only when it finds an error. So
 * Message and IsAnyError mean nothing until it has run. The public properties let callers read or
 * override each field afterwards.
 */
using System;
using Microsoft.Win32;
using System.Threading;
using AC_MiddleTierPublic;

namespace Mobius_USB_Interface_Vesuvius 
{
	internal class VesuviusLock : AC_MiddleTierPublic.IVesuviusLockedError
	{
		/// <summary>
		/// Each letter stands for one lock and is appended to Message in bit order.
		/// </summary>
		private const string RefPhaseLock = "A";
		private const string PLLSrc1Locked = "B";
		private const string PLLLoLocked = "C";
		private const string IFNormalLocked = "D";
		private const string PLLSrc1PostLocked = "E";
		private const string PLLLOPostLocked = "F";
		private const string IFNormalPostLocked = "G";


		private ushort lockFailBit;
		private ushort		point = 0;
		private DateTime	time;
		private bool anyError = false;
		private AC_MiddleTierPublic.Utilities.UShortBitFieldClass	errorBits;
		internal AC_MiddleTierPublic.Utilities.UShortBitFieldClass		ErrorBits
			{
				get{ return errorBits; }
				set{ errorBits = value; }
			}

		private string msg = "";

		internal VesuviusLock()
		{
			ErrorBits = new AC_MiddleTierPublic.Utilities.UShortBitFieldClass(
				AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.Clear);
		}

		public ushort LockFail
		{
			get{ return lockFailBit; }
			set{ lockFailBit = value; }
		}
		public uint LockFailStatus
		{
			// Both accessors throw, so callers must read the failing bits through LockFail.
			get{ throw new Exception("No implementation in Vesuvius");	}
			set{ throw new Exception("No implementation in Vesuvius");	}
		}
		public ushort PointNumber
		{
			get{ return point; }
			set{ point = value;	}
		}
		public DateTime Time
		{
			get{ return time;	}
			set{ time = value; }
		}
		public bool IsAnyError
		{
			get{ return anyError;}
			set{anyError = value;}
		}

		internal void ParseLockErrors(ushort bit, ushort pointNumber, DateTime time)
		{
			this.time		= time;
			point			= pointNumber;
			// The field is cleared before the new bits are loaded so that no bits from an earlier
			// call remain. It is then toggled against AllSevenBits before any test is made.
			ErrorBits.ClearField();
			ErrorBits.Mask = bit;
			ErrorBits.SetToggle(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.AllSevenBits);

			AC_MiddleTierPublic.Utilities.UShortBitFieldClass	lockBits = new AC_MiddleTierPublic.Utilities.UShortBitFieldClass(ErrorBits.Mask);
			msg = "";

			if(ErrorBits.AnyOn())
			{
				msg += "Lock Errors: ";
				// LockFail is written only on this branch, so a parse with no errors leaves the
				// previous failing mask in place.
				LockFail = ErrorBits.Mask;

				// When every bit is on, the full letter string is added in one step instead of
				// through the individual tests below.
				if(ErrorBits.AllOn(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.AllSevenBits)) //all locks bad
				{
					msg += "ABCDEFG";
				}
				else
				{
					if(ErrorBits.AnyOn(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.BitZero))
					{
						msg += VesuviusLock.RefPhaseLock;
					}
					if(ErrorBits.AnyOn(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.BitOne))
					{
						msg += VesuviusLock.PLLSrc1Locked;
					}
					if(ErrorBits.AnyOn(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.BitTwo))
					{
						msg += VesuviusLock.PLLLoLocked;
					}
					// Bit three has no letter, so D comes from bit four. For example, if ErrorBits
					// holds bits zero and four after the toggle, Message becomes "Lock Errors:
					// AD".
					if(ErrorBits.AnyOn(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.BitFour))
					{
						msg += VesuviusLock.IFNormalLocked;
					}
					if(ErrorBits.AnyOn(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.BitFive))
					{
						msg += VesuviusLock.PLLSrc1PostLocked;
					}
					if(ErrorBits.AnyOn(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.BitSix))
					{
						msg += VesuviusLock.PLLLOPostLocked;
					}
					if(ErrorBits.AnyOn(AC_MiddleTierPublic.Utilities.UShortBitFieldClass.Flag.BitSeven))
					{
						msg += VesuviusLock.IFNormalPostLocked;
					}
				}
				anyError = true;
			}
			else
			{
				// A parse with no errors leaves Message as an empty string.
				anyError = false;
			}
		}
		public string Message
		{
			get{ return msg;}
		}
	}
}
