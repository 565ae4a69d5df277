using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Controls conversion of the measured trace into another form.
    /// </summary>
    public interface ITraceConversion
    {
        
        /// <summary>
        /// Event that is invoked when Conversion Type has been changed.
        /// </summary>
        event EventHandler ConversionTypeChangedEvent;

        /// <summary>
        /// Event that is invoked when Conversion Mode has been changed.
        /// </summary>
        event EventHandler ConversionModeChangedEvent;
        
        /// <summary>
        /// Gets or sets a value indicating whether [converison mode].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [converison mode]; otherwise, <c>false</c>.
        /// </value>
        bool ConversionMode { get; set; }
        
        /// <summary>
        /// Gets or sets the type of the converison.
        /// </summary>
        /// <value>
        /// The type of the converison.
        /// </value>
        MTEnum.TraceConversionEnum ConversionType { get; set; }

    }
}
