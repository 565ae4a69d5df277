using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using AC_MiddleTier;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// Equality comparer for IIHardwareSwitchFrequency
	/// </summary>
	class HardwareSwitchFreqComparer : IEqualityComparer<IIHardwareSwitchFrequency>
	{
		#region IEqualityComparer<IIHardwareSwitchFrequency> Members

		/// <summary>
		/// Equality here uses Frequency and Type, while HardwareSwitchFrequency.Equals uses
		/// Frequency and SourceType, so the same items may group differently depending on which one
		/// a collection uses.
		/// </summary>
		public bool Equals(IIHardwareSwitchFrequency x, IIHardwareSwitchFrequency y)
		{
			return x.Frequency.Equals(y.Frequency) && x.Type.Equals(y.Type);
		}

		/// <summary>
		/// Hashing only Frequency stays consistent with both equality rules, since equal items
		/// always share a frequency.
		/// </summary>
		public int GetHashCode(IIHardwareSwitchFrequency obj)
		{
			return obj.Frequency.GetHashCode();
		}

		#endregion
	}

	/// <summary>
	/// Hardware Switch frequency used for scheduling
	/// </summary>
	class HardwareSwitchFrequency : IIHardwareSwitchFrequency, IComparable<IIHardwareSwitchFrequency>, IEquatable<IIHardwareSwitchFrequency>
	{
		#region Copied from FrequencyListData
		/// <summary>
		/// Freq to send to the Hardware switch during each freq change event 
		/// </summary>
		private long freq;
		public long Frequency
		{
			get
			{
				return freq;
			}
			set
			{
				freq = value;
			}
		}

		private MTEnum.HardwareSwitchType type = MTEnum.HardwareSwitchType.Undefined;
		public MTEnum.HardwareSwitchType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		
		#endregion
		#region Constructor
		private MTEnum.HardwareSwitchSourceListType srcType = MTEnum.HardwareSwitchSourceListType.Undefined;
		/// <summary>
		/// Hit always starts false, so every new frequency counts as not yet sent for the current
		/// scan.
		/// </summary>
		public HardwareSwitchFrequency(long freq, MTEnum.HardwareSwitchType type,MTEnum.HardwareSwitchSourceListType srcType)
		{
			this.type = type;
			this.freq = freq;
			hit = false;
			this.srcType = srcType;
		}

		public HardwareSwitchFrequency(long freq, MTEnum.HardwareSwitchType type)
		{
			this.type = type;
			this.freq = freq;
			hit = false;
			this.srcType = MTEnum.HardwareSwitchSourceListType.Undefined;
		}
		#endregion

		#region Hardwareswitch freq settings
		/// <summary>
		/// Freq was already sent to the Hardware switch for a given scan
		/// </summary>
		private bool hit;
		public bool Hit
		{
			get
			{
				return hit;
			}
			set
			{
				hit = value;
			}
		}
		#region Hardware hint mode
		public MTEnum.HardwareSwitchSourceListType SourceType
		{
			get
			{
				return srcType;
			}
			set
			{
				srcType = value; 
			}
		}
		#endregion
		#region Compare related functions
		/// <summary>
		/// Ordering looks only at Frequency, so a sort puts items with the same frequency but
		/// different types next to each other in no set order.
		/// </summary>
		public int CompareTo(IIHardwareSwitchFrequency other)
		{
			return this.Frequency.CompareTo(other.Frequency);
		}

		public bool Equals(IIHardwareSwitchFrequency other)
		{
			// If other is null return false; if same instance return true.
			if (object.ReferenceEquals(other, null))
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			// If not equal return false, else true*
			return this.Frequency.Equals(other.Frequency) && this.SourceType.Equals(other.SourceType);
		}

		/// <summary>
		/// This overload takes an argument and so does not override object.GetHashCode; only the
		/// comparer's hash is used by hashed collections.
		/// </summary>
		public int GetHashCode(IIHardwareSwitchFrequency obj)
		{
			return obj.Frequency.GetHashCode();
		}
		#endregion
		#endregion //Hardwareswitch freq setttings
	}//CLASS IIHardwareSwitchFreq
}
