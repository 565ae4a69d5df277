using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;


namespace Mobius_USB_Interface_Krakatoa
{
	/// <summary>
	/// This class has the ability to parse different location lock indications
	/// stemming from two different locations on the board. Additionally, internal to
	/// the parsing mechanism, a second level of lock errors are parsed. These are the
	/// lock errors post the rf setting.
	/// </summary>
	internal class VesuviusLock : AC_MiddleTierPublic.IVesuviusLockedError
	{
		/// <summary>
		/// used during the parsing of the errors that result 
		/// from the old_out bank
		/// </summary>
		#region Component Bit Fields
			protected const string Src1PLL1Locked       = "A";
			protected const string Src1PLL2Locked       = "B";
			protected const string Src1Level			= "C";
			protected const string Src2PLL1Locked		= "D";
			protected const string Src2PLL2Locked		= "E";
			protected const string Src2Level			= "F";
			protected const string LoPLL1Locked			= "G";
			protected const string LoPLL2Locked			= "H";
			protected const string ExtTenMHzLocked		= "I";

		#endregion

		#region Utility Bit Fields

			protected string msg="";

			/// <summary>
			/// used during the parsing of the errors that result 
			/// from the old_out bank
			/// </summary>
            protected UIntBitFieldClass errorBits;
			internal UIntBitFieldClass ErrorBits
			{
				get{return errorBits;}
				set{errorBits = value;}
			}

			protected const string Src1PLL1PostMeasLocked	= "J";
			protected const string Src1PLL2PostMeasLocked	= "K";
			protected const string Src1LevelPostMeasLocked  = "L";
			protected const string Src2PLL1PostMeasLocked	= "M";
			protected const string Src2PLL2PostMeasLocked	= "N";
			protected const string Src2LevelPostMeasLocked	= "O";
			protected const string LoPLL1PostMeasLocked		= "P";
			protected const string LoPLL2PostMeasLocked		= "Q";
			protected const string ExtTenMHzPostMeasLocked  = "R";

		#endregion

		/// <summary>
		/// Starts with an empty field, so ErrorBits is never null before the first parse.
		/// </summary>
		internal VesuviusLock()
		{
			ErrorBits = new UIntBitFieldClass(UIntBitFieldClass.Flag.Clear);
		}

		uint lockFailBit = 0;

		uint point = 0;

		DateTime time;

		bool anyError = false;

		public ushort LockFail
		{
			get
			{
				throw new System.Exception("No implementation in Krakatoa");
			}
			set
			{
				throw new System.Exception("No implementation in Krakatoa");
			}
		}

		/// <summary>
		/// This holds the raw pattern from the last call to ParseLockErrors that had a bit on. A
		/// caller can also set it directly.
		/// </summary>
		public uint LockFailStatus
		{
			get
			{
				return lockFailBit;

			}
			set
			{
				lockFailBit = value;
			}
		}

		public ushort PointNumber
		{
			get
			{
				// The cast keeps only the low 16 bits of the stored point. Numbers above 65535
				// wrap, so 65536 reads back as 0.
				return (ushort) point;
			}
			set
			{
				point = value;
			}
		}

		public System.DateTime Time
		{
			get
			{
				return time;
			}
			set
			{
				time = value;
			}
		}

		public bool IsAnyError
		{
			get
			{
				return anyError;
			}
			set
			{
				anyError = value;
			}
		}	

		/// <summary>
		/// Rebuilds msg, point, time and anyError on every call, so one instance can be reused per
		/// measurement point. LockFailStatus is only written when a bit is on, so a zero pattern
		/// leaves the previous status in place.
		/// </summary>
		internal void ParseLockErrors(uint bit, uint pointNumber, DateTime time)
		{
			this.time = time;

			// Clears the field before the new pattern is loaded, so bits from an earlier call are
			// not carried into this one.
			ErrorBits.ClearField();
			
			point = pointNumber;

			ErrorBits.Mask = bit;

			ErrorBits.SetToggle(UIntBitFieldClass.Flag.Clear);

			UIntBitFieldClass ub = new UIntBitFieldClass(ErrorBits.Mask);

			msg = "";

			// A zero pattern gives an empty Message and sets IsAnyError to false; the "Lock
			// Errors: " prefix appears only when a bit is on.
			if (ErrorBits.AnyOn())
			{

				msg += "Lock Errors: ";

				LockFailStatus = ErrorBits.Mask;

				// When every bit in ClearAll is on, all eighteen letters are appended at once, in
				// the same A to R order the single-bit checks below use.
				if (ErrorBits.AllOn(UIntBitFieldClass.Flag.Clear))
				{
					msg += Src1PLL1Locked +
						   Src1PLL2Locked +
						   Src1Level +
						   Src2PLL1Locked +
						   Src2PLL2Locked +
						   Src2Level +
						   LoPLL1Locked +
						   LoPLL2Locked +
						   ExtTenMHzLocked +
						   Src1PLL1PostMeasLocked +
						   Src1PLL2PostMeasLocked +
						   Src1LevelPostMeasLocked +
						   Src2PLL1PostMeasLocked +
						   Src2PLL2PostMeasLocked +
						   Src2LevelPostMeasLocked +
						   LoPLL1PostMeasLocked +
						   LoPLL2PostMeasLocked +
						   ExtTenMHzPostMeasLocked;				
				}
				else
				{
					// not the complete health - some bits on...

					// **********************************Checking first level Lock Failures***************************************

					//check for Src1PLL1Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitZero))
					{
						// Letters are appended in bit order, so the Message lists failures from
						// LockBit0 upward. For example, if only LockBit0 and LockBit9 are on, the
						// Message is "Lock Errors: AJ".
						msg += Src1PLL1Locked;
					}

					//check for Src1PLL2Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitOne))
					{
						msg += Src1PLL2Locked;
					}

					//check for Src1Level failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitTwo))
					{
						msg += Src1Level;
					}

					//check for Src2PLL1Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitThree))
					{
						msg += Src2PLL1Locked;
					}

					//check for Src2PLL2Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitFour))
					{
						msg += Src2PLL2Locked;
					}

					//check for Src2Level failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitFive))
					{
						msg += Src2Level;
					}

					//check for LoPLL1Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitSix))
					{
						msg += LoPLL1Locked;
					}

					//check for LoPLL2Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitSeven))
					{
						msg += LoPLL2Locked;
					}

					//check for ExtTenMHzLock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitEight))
					{
						msg += ExtTenMHzLocked;
					}

					//************************************Checking Post Meas Lock Failures********************************

					//check for Src1PLL1Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitNine))
					{
						msg += Src1PLL1PostMeasLocked;
					}

					//check for Src1PLL2Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitTen))
					{
						msg += Src1PLL2PostMeasLocked;
					}

					//check for Src1Level failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitEleven))
					{
						msg += Src1LevelPostMeasLocked;
					}

					//check for Src2PLL1Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitTwelve))
					{
						msg += Src2PLL1PostMeasLocked;
					}

					//check for Src2PLL2Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitThirteen))
					{
						msg += Src2PLL2PostMeasLocked;
					}

					//check for Src2Level failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitFourteen))
					{
						msg += Src2LevelPostMeasLocked;
					}

					//check for LoPLL1Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitFifteen))
					{
						msg += LoPLL1PostMeasLocked;
					}

					//check for LoPLL2Lock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitSixteen))
					{
						msg += LoPLL2PostMeasLocked;
					}

					//check for ExtTenMHzLock failure
					if (ErrorBits.AnyOn(UIntBitFieldClass.Flag.BitSeventeen))
					{
						msg += ExtTenMHzPostMeasLocked;
					}
				}
				
				// anyError is set in both branches, so IsAnyError always matches the most recently
				// parsed pattern unless a caller sets it directly.
				anyError = true;
			}
			else
			{
				anyError = false;
			}		
		}

		public string Message
		{
			get
			{
				return msg;
			}
		}
	}	
}
