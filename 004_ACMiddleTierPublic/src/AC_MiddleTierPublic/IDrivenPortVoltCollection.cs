/*
 * Driven-port voltages indexed by PortNumberEnum and settable per port; GetEnumerator lets foreach
 * walk them.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IDrivenPortVoltCollection
    {
        IDrivenPortVolt this[MTEnum.PortNumberEnum key] { get; set; }

        #region Method - GetEnumerator

        IEnumerator<IDrivenPortVolt> GetEnumerator();

        #endregion
    }
}
