/*
 * Declares an exception type whose only content is a message string.
 */
using System;

namespace Rendalor.Calibration
{
    public class CalException : Exception
    {
        /// <summary>
        /// The text becomes the inherited Message property.
        /// </summary>
        public CalException(string text) : base(text)
        {}
    }
}
