/*
 * Declares the external analog output contract: a marker collection, a settable marker stimulus
 * whose change event carries the new double, and a read-only data point count.
 * NumberOfDataPointEvent uses the plain EventHandler, so listeners must read
 * NumberOfDataPointsForExternalAnalogOut to learn the new count.
 */
using System;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
 
namespace AC_MiddleTierPublic
{/*---------------------------------------------------------------------
 Class Name          : IExtAnalogOut
 Description         : Provide way to get the fault count data
 <summary>
 Member Functions    : None
 Public Members      : 1) MarkerStimulus : double - Set/Get Marker Stimulus
 Events              : OneParamEventArg.MarkerStimulusChangeEvent - notifies the user of the marker stimulus change
 Constructor         : None
 Modification History: 29Feb2004: Converted to C#.
 -----------------------------------------------------------------------*/
    public interface IExtAnalogOut
    {
        event System.EventHandler<OneParamEventArg<double>> MarkerStimulusChangeEvent;
        event System.EventHandler NumberOfDataPointEvent;

        /// <summary>
        /// This is a read-only reference, so callers change markers through the returned
        /// collection.
        /// </summary>
        IMarkerCollection MarkerCollection { get; } 
        double MarkerStimulus { get; set;}
        /// <summary>
        /// Read-only; NumberOfDataPointEvent reports changes.
        /// </summary>
        int NumberOfDataPointsForExternalAnalogOut { get;}
    }
}
