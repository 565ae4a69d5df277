/*
 * Static state for an evaluation-license notice: an expiry moment, a 60-day evaluation span and a
 * 53-day warning span. It also holds caption and product text, plus fields for a computed
 * difference, a message and a flag that starts false.
 */
using System;

namespace CenterSpace.NMath.Core
{
   internal class LicenseChecker
	{
      static private System.DateTime expiration = 
         new DateTime(2007, 11, 1);

      static private TimeSpan eval = new TimeSpan(60, 0, 0, 0);
      static private TimeSpan warning = new TimeSpan(53, 0, 0, 0);
      static private string caption = "Eval License Notice";
      static private string product = "NMath";
      static private TimeSpan difference;
      static private string message;
      static private System.Text.StringBuilder buffer;
      static private bool beenHere = false;
	}
}
