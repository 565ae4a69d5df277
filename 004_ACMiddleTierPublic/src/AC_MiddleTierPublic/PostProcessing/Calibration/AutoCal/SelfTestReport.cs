/*
 * Gathers the top-level SelfTestItem results for one board, together with the temperature at test
 * time. AddTestResults creates the list on first use and skips an instance already present.
 * Lookups match the exact test name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal
{
	public class SelfTestReport
	{
		public SelfTestReport()
		{
		}
		#region private members
		/// <summary>
		/// Constructors take an int board ID, stored here as a float; for example, 7 becomes 7.0f.
		/// </summary>
		private float m_iBoardID;
		private float m_fCurrentTemperature;
		private List<SelfTestItem> m_selfTestItems;
		#endregion

		#region public methods
		public SelfTestReport(int boardID, float currTemp)
			:this(boardID, currTemp, null)
		{ }

		public SelfTestReport(int boardID, float currTemp, List<SelfTestItem> selfTestItems)
		{ 
			m_iBoardID = boardID;
			m_fCurrentTemperature = currTemp;
			m_selfTestItems = selfTestItems;
		}

		public float BoardID
		{
			get { return m_iBoardID; }
			set { m_iBoardID = value; }
		}
		public float CurrentTemperature
		{
			get { return m_fCurrentTemperature; }
			set { m_fCurrentTemperature = value; }
		}

		public void AddTestResults(SelfTestItem item)
		{
			if(m_selfTestItems == null)
				m_selfTestItems = new List<SelfTestItem>();
			if(!m_selfTestItems.Contains(item))
				m_selfTestItems.Add(item);
		}

		/// <summary>
		/// Gives back the internal list, or null if nothing was added.
		/// </summary>
		public List<SelfTestItem> GetTestResultsList()
		{ return m_selfTestItems; }

		public SelfTestItem GetTestItemByName(string name)
		{
			// Returns the first item with that name, or null; this throws if no list exists yet.
			return m_selfTestItems.Find(item => item.TestName == name);
		}
		#endregion
	}

}
