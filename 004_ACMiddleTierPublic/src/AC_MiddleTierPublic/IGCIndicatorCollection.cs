using System;
using System.Collections.Generic;
using System.Drawing;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Summary description for IGCIndicatorCollection.
	/// </summary>
	public interface IGCIndicatorCollection
	{

		/// <summary>
		/// Returns one indicator. The indicator color below is shared by all of them, so it cannot
		/// be set per indicator.
		/// </summary>
		IGCIndicator this[MTEnum.GCIndicator key]{get;}
		/// <summary>
		/// Returns the enumerator for the GC Indicator Collection.
		/// </summary>
		IEnumerator<IGCIndicator> GetEnumerator();

		/// <summary>
		/// Gets/Sets the indicator color for all the GC indicators, the default color is blue.
		/// </summary>
		Color GcIndicatorColor {get; set;}
	}
}
