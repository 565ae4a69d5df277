/*
 * Holds one channel's complex ratio data and, on OSNA and MWNA systems, a parallel gain-setting
 * list, both sized through NumPoints. The constructors allocate the lists with the requested
 * capacity and then set NumPoints, which fills them with DefaultVal and zero gains. StartIndex and
 * StopIndex are plain stored values that every NumPoints assignment resets to 0.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
	[Serializable]
	partial class RatioData : IRatioData
	{
    public RatioData(ValleNor enumValleNor)
		{
			dfltVal = IntMTConstants.OneComplex;
      m_ValleNor = ValleNor.Invalid;
      m_ValleNor = enumValleNor;
      data = new List<FloatComplex>(201);
      gainSetting = new List<ushort>(201);
			NumPoints = 201;
		}
		public RatioData(int points, ValleNor enumValleNor)
		{
			dfltVal = IntMTConstants.OneComplex;
      m_ValleNor = ValleNor.Invalid;
      m_ValleNor = enumValleNor;
      data = new List<FloatComplex>(points);
      gainSetting = new List<ushort>(points);
			NumPoints = points;
		}

		#region IRAtioData Members

		public FloatComplex DefaultVal
		{
			get
			{
				return dfltVal;
			}
			set
			{
				dfltVal = value;
			}
		}

    /// <summary>
    /// Index reads and writes go straight to DataBuffer, so an index at or beyond its count throws.
    /// </summary>
    public FloatComplex this[int key]
		{
			get
			{
				return DataBuffer[key];
			}
			set
			{
				DataBuffer[key] = value;
			}
		}

		public List<FloatComplex> DataBuffer
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public List<ushort> GainSetting
		{
			get
			{
				return gainSetting;
			}
			set
			{
				gainSetting = value;
			}
		}

		public int NumPoints
		{
			get
			{
				return numPoints;
			}
			// Growing resets every existing point to DefaultVal and appends the rest. Shrinking
			// removes the tail and resets what remains, and an equal count leaves the data
			// untouched. Example: going from 101 to 201 resets 101 points and appends 100. Gain
			// entries follow only for OSNA and MWNA.
			set
			{
				if (DataBuffer == null)
					DataBuffer = new List<FloatComplex>();
				if(value > DataBuffer.Count)
				{
					int add = value - DataBuffer.Count;
					
					// This is for the case where the user is trying
					// to overwrite the existing data;
					for(int i=0; i<DataBuffer.Count; i++)
					{
						DataBuffer[i] = DefaultVal;
						if(m_ValleNor == ValleNor.OSNA ||
							 m_ValleNor == ValleNor.MWNA)
						{
							GainSetting[i] = 0;
						}
					}

					for(int i=0; i<add; i++)
					{ 
						DataBuffer.Add(DefaultVal);
					  if(m_ValleNor == ValleNor.OSNA ||
										 m_ValleNor == ValleNor.MWNA)
						{
							GainSetting.Add(0);
						}
					}
				}

			
				if (value < DataBuffer.Count)
				{
					int remove = DataBuffer.Count - value;
					int first = value;
					DataBuffer.RemoveRange(first, remove);
				  if(m_ValleNor == ValleNor.OSNA ||
									 m_ValleNor == ValleNor.MWNA)
						{
							GainSetting.RemoveRange(first, remove);
						}


					// Clear the entire buffer
					for (int i = 0; i < DataBuffer.Count; i++)
					{
						DataBuffer[i] = DefaultVal;
						if(m_ValleNor == ValleNor.OSNA ||
									 m_ValleNor == ValleNor.MWNA)
						{
							GainSetting[i] = 0;
						}
					}
					// if the trim excessed condition is met then trim it.
					// this case is the specific case like (101,256)
					if (HelperFunctions.CallTrimExcess(DataBuffer))
					{
						// Capacity is pinned to Count so the shrunken list keeps no spare slots.
						DataBuffer.TrimExcess();
						DataBuffer.Capacity = DataBuffer.Count;
					}
				}
				numPoints = value;
				startIndex = 0;
				StopIndex = 0;
			}
		}

		public int StartIndex
		{
			get
			{
				return startIndex;
			}
			set
			{
				startIndex = value;
			}
		}

		public int StopIndex
		{
			get
			{
				return stopIndex;
			}
			set
			{
				stopIndex = value;
			}
		}
		#endregion
	}
}
