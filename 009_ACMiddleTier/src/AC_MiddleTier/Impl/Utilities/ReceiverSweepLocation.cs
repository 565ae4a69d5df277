/*
 * Describes one receiver reading by its port, intermodulation order, stimulus tone and response
 * frequency locations, and a position in the frequency array. Instances are ordered and subtracted
 * only by that array position, so sorting or differencing ignores the other four fields. Values
 * are written out by name through custom serialization.
 */
#region Using Directives

using System;

using System.Runtime.Serialization;

using static AC_MiddleTierPublic.MTEnum;

#endregion

namespace AC_MiddleTier.Impl.Utilities
{
	[Serializable] public class ReceiverSweepLocation : IComparable, ISerializable
	{
		public PortNumberEnum ReceiverPort;
		public IMDResponseIMOrderEnum ReceiverIMOrder;
		public FreqLocation StimulusToneLocation;
		public FreqLocation ResponseFreqLocation;
		public IMDTonesFreqIdx ReceiverFrequencyArrayIndex;

		/// <summary>
		/// default Ctor
		/// </summary>
		public ReceiverSweepLocation()
		{
			// Port, IM order and array index keep their enum default, the value zero, while both
			// locations start at FreqLocation.n.
			StimulusToneLocation = FreqLocation.n;
			ResponseFreqLocation = FreqLocation.n;
		}

		/// <summary>
		/// Copy Ctor
		/// </summary>
		public ReceiverSweepLocation(ReceiverSweepLocation SrcReceiverSweepLocation)
		{
			// All five fields are enum values, so each is copied by value and the new object
			// shares nothing with the source.
			ReceiverFrequencyArrayIndex = SrcReceiverSweepLocation.ReceiverFrequencyArrayIndex;
			ReceiverIMOrder = SrcReceiverSweepLocation.ReceiverIMOrder;
			ReceiverPort = SrcReceiverSweepLocation.ReceiverPort;
			ResponseFreqLocation = SrcReceiverSweepLocation.ResponseFreqLocation;
			StimulusToneLocation = SrcReceiverSweepLocation.StimulusToneLocation;
		}

		public ReceiverSweepLocation(PortNumberEnum inPort, IMDResponseIMOrderEnum inReceiverIMOrder,
			FreqLocation inStimulusToneLocations, FreqLocation inResponseFreqLocations, IMDTonesFreqIdx inFreqIdx)
		{
			ReceiverPort = inPort;
			ReceiverIMOrder = inReceiverIMOrder;
			StimulusToneLocation = inStimulusToneLocations;
			ResponseFreqLocation = inResponseFreqLocations;
			ReceiverFrequencyArrayIndex = inFreqIdx;
		}
    #region IComparable Members

     public int CompareTo(object obj) 
     {
         // A null argument sorts before this object, which follows the usual IComparable
         // convention.
         if (obj == null)
             return 1;

         ReceiverSweepLocation otherReceiverSweepLocObj = obj as ReceiverSweepLocation;
         if (this.ReceiverFrequencyArrayIndex == otherReceiverSweepLocObj.ReceiverFrequencyArrayIndex)
             return 0;
         // Equal indices have already returned 0, so this test acts as a strict less-than: a lower
         // index sorts first and returns -1.
         if (this.ReceiverFrequencyArrayIndex <= otherReceiverSweepLocObj.ReceiverFrequencyArrayIndex)
             return -1;

         return 1;
     }
 
    #endregion

    #region Operator overloaded methods

	/// <summary>
	/// This will subtract index ReceiverFrequencyArrayIndex of two ReceiverSweepLocation objects.
	/// </summary>
	public static int operator - (ReceiverSweepLocation MinuendReceiverSweepLocation, ReceiverSweepLocation SubtrahendReceiverSweepLocation) 
	{
		// Either operand having the NONE or NDBW2 index makes the difference meaningless, so these
		// cases throw instead of returning a number.
		if (MinuendReceiverSweepLocation.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.NONE_IMDTONESFREQ_INDEX ||
			MinuendReceiverSweepLocation.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.NDBW2_IMDTONESFREQ_INDEX ||
            SubtrahendReceiverSweepLocation.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.NONE_IMDTONESFREQ_INDEX ||
			SubtrahendReceiverSweepLocation.ReceiverFrequencyArrayIndex == IMDTonesFreqIdx.NDBW2_IMDTONESFREQ_INDEX)
			throw new Exception("Subtraction is not defined for 2nd order IMD.");

		// Subtracting two enum values yields the difference of their underlying integers, so
		// adjacent indices give 1 or -1.
		return (MinuendReceiverSweepLocation.ReceiverFrequencyArrayIndex -
			SubtrahendReceiverSweepLocation.ReceiverFrequencyArrayIndex);
	}

    #endregion

    #region ISerializable Members
    /// <summary>
    /// Serializes the data
    /// </summary>
    /// <param name="info">SerializationInfo Object</param>
    /// <param name="context">StreamingContext Object</param>
    public void GetObjectData(SerializationInfo info,
      StreamingContext context)
    {
      try
      {
        // Each value is stored under its field's name, so renaming a key changes what gets
        // written.
        info.AddValue("ReceiverPort", this.ReceiverPort);
        info.AddValue("ReceiverIMOrder", this.ReceiverIMOrder);
        info.AddValue("StimulusToneLocation", this.StimulusToneLocation);
        info.AddValue("ResponseFreqLocation", this.ResponseFreqLocation);
        info.AddValue("ReceiverFrequencyArrayIndex", ReceiverFrequencyArrayIndex);
      }
      catch(Exception)
      {

      }
    }
    #endregion
	}
}
