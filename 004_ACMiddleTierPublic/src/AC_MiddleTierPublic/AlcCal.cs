using System;
using System.Threading;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
         Interface Name      : IAlcCal
         Description         : <summary>This is a public type declaration (contract) of the Applied Levelling
                             calibration.  It specifies the methods used to perform the calibration on one
                             or both ports and bands, to abort, save and load it, and the events reporting
                             its progress, warnings and power meter errors.
                            </summary>
         Constructor         : None
     ---------------------------------------------------------------------*/
    public interface IAlcCal
    {
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event System.EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        event System.EventHandler<System.EventArgs> ProcessCalDataEvent;
        event System.EventHandler<AlcStepEventArgs> CurrentAlcStepChangeEvent;
        event System.EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        event System.EventHandler<AlcVerifyEventArgs> AlcVerifyFailStatusEvent;
        event System.EventHandler InformUserInteractionNeededEvent;
        event System.EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> AlcMaxErrEvent;
        event System.EventHandler<TwoParamEventArgs<MTEnum.ALCBandEnum, MTEnum.DisplayInfoType>> AlcPwrLevelBandEvent;
        event System.EventHandler<TwoParamEventArgs<MTEnum.ALCWarningInfo, MTEnum.DisplayInfoType>> AlcWarningEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.ALCPartialType>> OverallAlcTypePerformEvent;
        event System.EventHandler<DisplayInfoOneParamEventArgs<double>> AlcDisplayInfoWithDoubleValueEvent;

        /// <summary>
        /// Auto-reset, so a successful wait releases one waiter and resets the event.
        /// </summary>
        System.Threading.AutoResetEvent CalCompleteAutoEvent { get;}
        /// <summary>
        /// Performs the calibration on two ports in the same band.
        /// </summary>
        bool PerformBothPortsLowOrHighBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum firstPort, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand band);
        /// <summary>
        /// The band named by bandToPerformFirst is calibrated first, and then the other band.
        /// </summary>
        bool PerformBothPortsFullBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum firstPort, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand bandToPerformFirst, int PowerMterAddress);
        bool PerformBothPortsFullBandWithFullRangePowerMeter(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum firstPort, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand bandToPerformFirst, int PowerMterAddress);
        /// <summary>
        /// Two overloads exist; this one takes an explicit power meter channel and address.
        /// </summary>
        bool PerformOnePortLowOrHighBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand band, MTEnum.PowerMeterChannel channel, int PowerMeterAddress);
        bool PerformOnePortLowOrHighBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand band);
        bool PerformOnePortFullBand(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand bandToPerformFirst);
        bool PerformOnePortFullBandWithFullRangePowerMeter(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand bandToPerformFirst, MTEnum.PowerMeterChannel channel, int PowerMterAddress);
        bool PerformOnePortFullBandWithFullRangePowerMeter(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand bandToPerformFirst);
        bool PerformBothPorts(MTEnum.ALCPartialType type, MTEnum.PortNumberEnum firstPort, MTEnum.LowHighCalBand firstPortBand, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand secondPortBand);
        bool PerformALCOffset();
        /// <summary>
        /// Lets a paused step go on; pairs with InformUserInteractionNeededEvent.
        /// </summary>
        void ContinueNextStep();
        IAlcCalPortCollection AlcCalPorts { get;}
        void AbortCal();
        float PercentageComplete { get;}
        MTEnum.ALCPartialType AlcTypePerform { get;}
        MTEnum.ALCPartialType CurrentAlcStep { get;}
        MTEnum.PortNumberEnum CurrentPortPerform { get;}
        IHardwareCalStatus AlcOffsetCalInfo { get;}
        /// <summary>
        /// Returns a bool to report success; callers check it instead of catching exceptions.
        /// </summary>
        bool SaveCal(string fileName);
        bool LoadCal(string fileName);
        bool SaveAlcOffsetCal(string fileName);
        bool LoadAlcOffsetCal(string fileName);
        bool AnyAlcCalExists();
    }

    /*---------------------------------------------------------------------
         Class Name          : IAlcPort
         Description         : <This is a public type declaration (contract) of class AlcPort.
                             It specifies the Read Only properties used to access information from
                             the class AlcPort and properties provided for adjusting and viewing
                             any Applied Levelling configurations settings and calibration status. This
                             is specific to an channel and port.
                            </summary>
         Member Functions    : None
         Public Members      : 
                             1) BandPerform: ReadOnly property.  Retrieves the currently select 
                                             calibration band in the instrument.
                             2) LowBandCalInfo: ReadOnly property.  Retrieves the lower band hardware
                                                calibration information.  
                             3) HighBandCalInfo: ReadOnly property.  Retrieves the higher band hardware
                                                calibration information.  
                             4) LowBandPowerMeterChannel: Read/Write property.  Designate/Retrieve the power meter
                                                          channel for the lower band calibration.
                             5) HighBandPowerMeterChannel: Read/Write property.  Designate/Retrieve the power meter
                                                          channel for the higher band calibration.
         Events              : 
                             1) BandPerformEvent: Notifies user when lower/upper band calibration is performed.
                             2) LowBandPowerMeterChangeEvent: Notifies user when lower band power meter channel is changed.
                             3) HighBandPowerMeterChangeEvent: Notifies user when higher band power meter channel is changed.
         Constructor         : None
         Modification History: 
     ---------------------------------------------------------------------*/
    public interface IAlcPort
    {
        event System.EventHandler<OneParamEventArg<MTEnum.LowHighCalBand>> BandPerformEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.PowerMeterChannel>> HighBandPowerMeterChangeEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.PowerMeterChannel>> LowBandPowerMeterChangeEvent;

        MTEnum.LowHighCalBand BandPerform { get;}
        IHardwareCalStatus LowBandCalInfo { get;}
        IHardwareCalStatus HighBandCalInfo { get;}
        MTEnum.PortNumberEnum PortNum { get;}

        /// <summary>
        /// Each band has its own power meter channel, and each change raises its own event.
        /// </summary>
        MTEnum.PowerMeterChannel LowBandPowerMeterChannel { get; set;}
        MTEnum.PowerMeterChannel HighBandPowerMeterChannel { get; set;}   
        MTEnum.PowerMeterChannel HighBand150GPowerMeterChannel { get; set; }
        MTEnum.PowerMeterChannel HighBand220GPowerMeterChannel { get; set; }
    }

    /*---------------------------------------------------------------------
         Class Name          : IAlcCalPortCollection
         Description         : <This is a public type declaration (contract) of class AlcCalPortCollection.
                             It specifies the Read Only properties used to access information from
                             the class AlcCalPortCollection and properties provided for adjusting and viewing
                             any Applied Levelling configurations settings and calibration status. This
                             is specific to a port on a channel.
                            </summary>
         Member Functions    : 
                             1) IAlcPort this[MTEnum.PortNumberEnum key]: ReadOnly Property 
                                 GetEnumerator():
         Public Members      : 
                             1) Indexer[]: ReadOnly
                             2) GetEnumerator()
         Events              : None
         Constructor         : None
         Modification History: 
     ---------------------------------------------------------------------*/
    public interface IAlcCalPortCollection
    {
        /// <summary>
        /// Indexed by port number, not by position.
        /// </summary>
        IAlcPort this[MTEnum.PortNumberEnum key] { get;}
        System.Collections.Generic.IEnumerator<IAlcPort> GetEnumerator();
        int Count {get;}        
    }
}
