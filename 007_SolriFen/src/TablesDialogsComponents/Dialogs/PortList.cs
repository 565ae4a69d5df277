/*
 * Holds one true/false selection flag per port, indexed by the PortNumberEnum value cast to int,
 * and counts how many flags are set.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Contains Data that shows Port Selection. Index starts at 0.
	/// </summary>
	class PortList
	{
		private List<bool> coll;

		public int CheckCount
		{	
			get
			{ 
				int result= 0;
				foreach(bool valBool in coll)
				{
					if (valBool == true)
						result++;
				}
				return result;
			}
		}

		public PortList(PortNumberEnum maxPort)
		{
			coll = null;
			coll = new List<bool>();
			// The loop is inclusive, so a maxPort whose int value is 3 yields four entries,
			// indexes 0 to 3.
			for (PortNumberEnum i = 0; i <= maxPort; ++i)
			{
				coll.Add(false);
			}
		}
	
		public int Count
		{
			get
			{ 
				return coll.Count;
			}
		}
		public bool this[PortNumberEnum key]
		{
			get
			{
				// A key whose int value is at or past Count throws from the List indexer.
				return coll[(int)key];
			}
			set
			{
				coll[(int)key] = value;
			}
		}
		public IEnumerator<bool> GetEnumerator()
		{
			return coll.GetEnumerator();
		}

		public void SetAllValuesTo(bool val)
		{
			int count = coll.Count;
			for (PortNumberEnum i = 0; (int)i < count; ++i)
			{
				this[i] = val;
			}
		}
	}
}
