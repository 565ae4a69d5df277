/*
 * Declares 4-port DUT characterization: a settable port-assignment map, an SnP file type with a
 * change event, and loading of gain offset data from a file for a chosen receiver.
 */
using System;
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INoiseFigureDeviceChar4PortDUT : IAbstractNoiseFigureDeviceChar
    {
        // NFmethod takes advantage of s4PPortsAssignment as the DUT's port assignment
        IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> S4PPortsAssignment { get; set;}

        event EventHandler<OneParamEventArg<MTEnum.SnPType>> DUTSnpFileTypeEvent;
        MTEnum.SnPType DUTSnpFileType { get; }

        /// <summary>
        /// needToSave is passed alongside the filename, and rcvrToUse selects the receiver the data
        /// is applied to.
        /// </summary>
        void LoadGainOffsetUserData(string filename, bool needToSave, MTEnum.DiffNoiseFigureReceiverTypeEnum rcvrToUse);
    }
}
