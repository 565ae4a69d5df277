using System;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTierPublic
{
    /*--------------------------------------------------------------------- 
Interface Name      : ISystemCalResult
Description         : Holds the result of a cal on a channel for polling
                      after the cal process is completed
Member Functions    : None
Public Members      : None
Events              : None
Constructor         : None
Modification History: 
-----------------------------------------------------------------------*/
    public interface ISystemCalResult
    {
        MTEnum.ChannelEnum ChanNum { get;}
        MTEnum.SystemCalStatus CalSubStatus { get;}
    }

    /*--------------------------------------------------------------------- 
Structure Name      : TestSetCalResult
Description         : <summary>variable holds the results of each alc cal in
                      array for polling result after the cal process is completed</summary>
Member Functions    : None
Public Members      : None
Events              : None
Constructor         : None
Modification History: 
-----------------------------------------------------------------------*/
    [Serializable]
    public struct TestSetCalResult : ISystemCalResult
    {
        public TestSetCalResult(MTEnum.ChannelEnum chanNum, MTEnum.SystemCalStatus calStatus)
        {
            this.chanNum = chanNum;
            this.calStatus = calStatus;
        }

        private MTEnum.ChannelEnum chanNum;
        public MTEnum.ChannelEnum ChanNum
        {
            get { return this.chanNum; }
        }

        private MTEnum.SystemCalStatus calStatus;
        public MTEnum.SystemCalStatus CalSubStatus
        {
            get { return calStatus; }
        }
    }

    /*--------------------------------------------------------------------- 
Structure Name      : SystemCalResult
Description         : <summary>variable holds the results of each system cal in
                      array for polling result after the cal process is completed</summary>
Member Functions    : None
Public Members      : None
Events              : None
Constructor         : None
Modification History: 
-----------------------------------------------------------------------*/
    [Serializable]
    public struct SystemCalResult : ISystemCalResult
    {
        public SystemCalResult(MTEnum.ChannelEnum chanNum, MTEnum.SystemCalStatus calStatus)
        {
            this.chanNum = chanNum;
            this.calStatus = calStatus;
        }

        private MTEnum.ChannelEnum chanNum;
        public MTEnum.ChannelEnum ChanNum
        {
            get { return this.chanNum; }
        }
        
        private MTEnum.SystemCalStatus calStatus;
        public MTEnum.SystemCalStatus CalSubStatus
        {
            get{return calStatus;}
        }
    }
    /*---------------------------------------------------------------------
Interface Name      : IApplyChanCalCalStateVector
Description         : Used to update cal states
                      <summary>
Member Functions    : None
Public Members      : 1) ChannelNumber : The channel number that was altered
                      : 2) CalChanged: True if the cal has changed for at least one of the cal
                      : 3) BalanceChanged: True if the balance state has changed
                      : 4) NoiseFloorChanged: True if the noise floor has changed
Events              : None
Constructor         : None
Modification History: 
-----------------------------------------------------------------------*/
    public interface IApplyChanCalCalStateVector
    {
        MTEnum.ChannelEnum ChannelNumber { get; }
        bool CalChanged { get; }
        bool BalanceChanged { get; }
        bool NoiseFloorChanged { get; }
    }

    /*--------------------------------------------------------------------- 
    Interface Name      : IMultipleSourceDump
    Description         : <summary>Provides data to save state information pertaining
    to MultipleSource.  This interface should only be used for
    TestSetTable.WriteXml()</summary>
    Member Functions    : None
    Public Members      : None
    Events              : None
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface IMultipleSourceDump
    {
        double MultiSrcCursorPos { get;}
    }
}
