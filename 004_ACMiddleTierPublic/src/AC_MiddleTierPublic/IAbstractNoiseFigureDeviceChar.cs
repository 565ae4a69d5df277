using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Characterization of the device: network embed and deembed state, receiver cal offsets, and
    /// gain and S-parameter lookups indexed by sweep point.
    /// </summary>
    public interface IAbstractNoiseFigureDeviceChar
    {
        /// <summary>
        /// This method is called from subclasses, in response to the
        /// ReceiverChannelEvent event.  It allows reporting
        /// on when user data sets are loaded.
        /// </summary>
        /// <param name="isRcvrOffsetLoaded">True if data set is loaded; false otherwise.</param>
        /// <param name="channel">The receiver channel of the set loaded.</param>
        event EventHandler<TwoParamEventArgs<Boolean, MTEnum.DiffNoiseFigureRcvrChannelEnum>> IsRcvrCalOffsetOnChangeEvent;

        /// <summary>
        /// When EventArg is true, the deembed network is on
        /// </summary>
        event EventHandler<OneParamEventArg<Boolean>> IsNetworkDeembedOnChangeEvent;

        /// <summary>
        /// When EventArg is true, the embed network is on
        /// </summary>
        event EventHandler<OneParamEventArg<Boolean>> IsNetworkEmbedOnChangeEvent;

        /// <summary>
        /// Raised when ReceiverChannel changes. Implementations report loaded data sets in response
        /// to it.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.DiffNoiseFigureRcvrChannelEnum>> ReceiverChannelEvent;

        /// <summary>
        /// Loads the s.02p characterization, independent of any path
        /// state.  We assume that the calling code explicitly wants
        /// to contribute the characterization data from this file
        /// regardless of the network path state.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="needToSave">Should normally be true.</param>
        void LoadSParameterUserData(string filename, bool needToSave);

        /// <summary>
        /// Loads the s.02p characterization directly from the file,
        /// without touching any path state - this is required if we are
        /// allowing VNABs to supply files that participate in a network
        /// extraction.
        /// </summary>
        /// <param name="filename"></param>
        void LoadSParameterUserData(string filename, Int32 numSweepPoints, ref List<Double> sweepFrequencyList);

        /// <summary>
        /// Selects which receiver channel the cal offset lookups refer to.
        /// </summary>
        MTEnum.DiffNoiseFigureRcvrChannelEnum ReceiverChannel { get; set; }

        bool IsNetworkDeembedOn { get; set; }

        bool IsNetworkEmbedOn { get; set; }

        Boolean IsRcvrCalOffsetOn { get; set; }

        /// <summary>
        /// Indexed by sweep point, so the index must fall within the current sweep.
        /// </summary>
        Double LookupInsertionGain(Int32 sweepIndex, MTEnum.NoiseFigureResponseConfigurationEnum respCfg);

        Double LookupAvailableGain(Int32 sweepIndex, MTEnum.NoiseFigureResponseConfigurationEnum respCfg);

        /// <summary>
        /// Returns the tracked parameter used for insertion loss. GetSParameter returns the raw
        /// characterization instead.
        /// </summary>
        FloatComplex LookupSParameter(Int32 sweepIndex, MTEnum.SparamSXPEnum sParam);

        /// <summary>
        /// This is a newer method that returns a complex for the 
        /// given sParam - it doesn't track insertion loss, but rather
        /// raw Sparam characterization of the device.
        /// </summary>
        
        FloatComplex GetSParameter(Int32 sweepIndex, MTEnum.SparamSXPEnum sParam);
        
        Boolean SParameterUserDataIsLoaded { get; set; }

        /// <summary>
        /// Flags that the network data must be interpolated again before the lookups are valid.
        /// </summary>
        Boolean NeedToReInterpolateNetwork { get; set; }

        Boolean NeedToReInterpolateUserData { get; set; }

        /// <summary>
        /// Loads the s1p representing cal offset for the VNAB2.
        /// </summary>
        /// <param name="filename"></param>
        void LoadRcvrCalOffsetData(string filename, MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan);

        /// <summary>
        /// Loads the s1p representing cal offset for the VNAB2.
        /// </summary>
        /// <param name="filename"></param>
        void LoadRcvrCalOffsetData(string filename);
        

        /// <summary>
        /// Read-only here. Entries are added through LoadRcvrCalOffsetData, keyed by receiver
        /// channel.
        /// </summary>
        IDictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum, INFRcvrCalOffset> RcvrCalOffsets { get; }

        Boolean RcvrCalOffsetDataVNAB2IsLoaded { get; }

        /// <summary>
        /// Looks up the offset for one sweep point on the given receiver channel.
        /// </summary>
        double LookupRcvrCalOffset(Int32 sweepIndex, MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan);

        /// <summary>
        /// This is true if the S1P array is valid and the S1P array
        /// was included into the s2p by loadSParameterUserData.
        /// </summary>
        Boolean IsRcvrCalOffsetVNAB2On { get; set; }

        Boolean RcvrCalOffsetVNAB1DataIsLoaded { get; }
        

        /// <summary>
        /// This is true if the S1P array for VNAB1 is valid and the 
        /// S1P array was included into the s2p by loadSParameterUserData.
        /// </summary>
        Boolean IsRcvrCalOffsetVNAB1On { get; set; }

        /// <summary>
        /// Flags a pending re-interpolation of the VNAB2 offset data after the sweep changes.
        /// </summary>
        Boolean NeedToReInterpolateUserRcvrCalOffsetVNAB2Data { get; set; }

        /// <summary>
        /// Flags a pending re-interpolation of the VNAB1 offset data after the sweep changes.
        /// </summary>
        Boolean NeedToReInterpolateUserRcvrCalOffsetVNAB1Data { get; set; }
    }
}
