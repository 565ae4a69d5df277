using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Flexible port collection interface
    /// </summary>
    public interface IACCalPortCollection 
    {
        /// <summary>
        /// Indexed by port number. The setter allows a port entry to be replaced.
        /// </summary>
        IACCalPort this[MTEnum.PortNumberEnum key] 
        { 
            // Gets or replaces the entry for a port.
            get; 
            set; 
        }

        /// <summary>
        /// Gets the port collection.
        /// </summary>
        IEnumerator<IACCalPort> GetEnumerator();
        /// <summary>
        /// Gets the number of ports
        /// </summary>        
        int Count
        {
            // Number of ports in the collection.
            get;
        }
    }
}
