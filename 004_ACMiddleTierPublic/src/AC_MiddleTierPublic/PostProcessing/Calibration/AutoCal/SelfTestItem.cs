/*
 * Holds one named pass/fail test outcome with a comment string and an optional list of child
 * outcomes, so items can nest into a tree. The shorter constructors chain to the four-argument
 * one, and the child list stays null until that constructor supplies one or AddSubItem creates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal
{
	public class SelfTestItem
	{
		public SelfTestItem()
		{
		}
		public SelfTestItem(string name, bool res)
			:this(name, res, string.Empty, null)
		{ }
		public SelfTestItem(string name, bool res, string comments)
			:this(name, res, comments, null)
		{ }
		public SelfTestItem(string name, bool res, string comments, List<SelfTestItem> subItems)
		{
			m_sTestName = name;
			m_bResult = res;
			m_sComments = comments; 
			m_subItems = subItems;
		}
		public override string ToString()
		{
			// For name "Gain", result true and empty comments, this yields "Name:Gain; ResultTrue;
			// Comments:".
			return string.Format("Name:{0}; Result{1}; Comments:{2}", m_sTestName, m_bResult, m_sComments);
		}

		#region private members
		private string m_sTestName = string.Empty;
		/// <summary>
		/// A parameterless item reads as passed until TestResult is set.
		/// </summary>
		private bool m_bResult = true;
		private string m_sComments = string.Empty;
		private List<SelfTestItem> m_subItems = null;
		#endregion

		#region public methods
		public string TestName
		{
			get { return m_sTestName; }
			set { m_sTestName = value; }
		}

		public bool TestResult
		{
			get { return m_bResult; }
			set { m_bResult = value; }
		}

		public string Comments
		{
			get { return m_sComments; }
			set { m_sComments = value; }
		}

		/// <summary>
		/// Adds sub-item
		/// </summary>
		public void AddSubItem(SelfTestItem item)
		{
			if(m_subItems == null)
				m_subItems = new List<SelfTestItem>();
			// Contains uses reference equality here, so re-adding the same instance is ignored,
			// but two distinct items with the same name are both kept.
			if(!m_subItems.Contains(item))
				m_subItems.Add(item);
		}

		/// <summary>
		/// Returns the internal list itself, or null if no sub-items exist.
		/// </summary>
		public List<SelfTestItem> GetSubItemsList()
		{ return m_subItems; }

		public SelfTestItem GetSubItemByName(string name)
		{
			// Returns the first match or null; the list must exist first, or this throws
			// NullReferenceException.
			return m_subItems.Find(item => item.TestName == name);
		}
		#endregion
	}

}
