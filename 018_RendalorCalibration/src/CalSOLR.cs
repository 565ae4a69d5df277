/*
 * A serializable CalSOLT subclass whose construction leaves StandardsKeynames empty.
 */
using System;


using TraceName = System.String;
using TraceNumber = System.Int32;

namespace Rendalor.Calibration
{
    [Serializable()]
    class CalSOLR : CalSOLT
    {
        #region CTOR
        public CalSOLR()
        {
            // Runs after the CalSOLT constructor, so this discards any keynames that constructor
            // set.
            StandardsKeynames.Clear();
        }
        #endregion

    }
}
