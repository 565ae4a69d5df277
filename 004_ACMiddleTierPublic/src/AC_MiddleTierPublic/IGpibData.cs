using System;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// GPIB data
    /// </summary>
    public interface IGpibData
    {
        #region functions
        // Note: this Interface is also called by FrontPanelKeys;  changes made here might
        //       also need to be made in FrontPanelKeys...
        // NOTE NOTE NOTE:  This interface has a clone call as well so make sure you have a go
        // at setting up the clone as well


        /// <summary>
        /// Re-Initalize all data variable from the new ISystemControl clone
        /// </summary>
        /// <param name="clone"> New ISystemControl clone</param>
        void InitializeGpibDataFromClone(ISystemControl clone);


        /// <summary>
        /// Called at PowerUp, sets up the internal GPIB parameter variables to the "defaults"
        /// </summary>
        void DefaultSetup();


        /// <summary>
        /// Sets the system to shutdown or reboot
        /// </summary>
        /// <param name="doReboot">True if reboot, False if shutdown</param>
        void setRebootOrShutdown(bool doReboot);


        /// <summary>
        /// Sets visibility of the FPKMainFrame on the Application Screen
        /// </summary>
        /// <param name="fpknumber">Menu button pressed, 0 for Stimulus, 1 for Response, 2 for Avg/BW</param>
        void setFPKMenu(int fpknumber);


        /// <summary>
        /// Handles the maximizing of the trace table window.
        /// </summary>
        /// <param name="maxstate">True to maximize the window, false to restore back to normal.</param>
        void setTraceMax(bool maxstate);


        /// <summary>
        /// Gets the maximized state of the trace table window from the main application via event.
        /// Once the state is recieved, then faux application listener is called to send
        /// the proper data back out through the com port.
        /// </summary>
        void GetTraceMaxState();


        /// <summary>
        /// Handles the maximizing of the channel graph window.
        /// </summary>
        /// <param name="maxstate">True to maximize the window, false to restore back to normal.</param>
        void setChannelMax(bool maxstate);


        /// <summary>
        /// Gets the maximized state of the channel graphs from the main application via event.
        /// Once the state is recieved, then faux application listener is called to send
        /// the proper data back out through the com port.
        /// </summary>
        void GetChannelMaxState();


        /// <summary>
        /// Determines if the window is to be maximized or restored back to normal size.
        /// </summary>
        /// <param name="maxminstate">true is to maximize the window state, false is the restore back to the normal state.</param>
        void setwindowsMaxmin(bool maxminstate);


        /// <summary>
        /// Gets the maximized state of the general window from the main application via events.
        /// Once the state is recieved, then faux application listener is called to the state back
        /// to the proper data back out reguarding the state.
        /// </summary>
        void GetWindowMaxState();
        #endregion

        #region Methods
        /// <summary>
        /// Prints the graphics; listeners hear it through AppExecutePrinterGraphics.
        /// </summary>
        void PrintoutPrinterGraphics();
        #endregion

        #region public events
        /// <summary>
        /// The application raises these events to act on the requests above or to answer the state
        /// queries.
        /// </summary>
        event EventHandler<OneParamEventArg<bool>> AppShutDownRebootEvent;
        event EventHandler<OneParamEventArg<int>> AppSetFPKMenuEvent;
        event EventHandler<OneParamEventArg<bool>> AppSetTraceMaxEvent;
        event EventHandler<OneParamEventArg<bool>> AppGetTraceMaxStateEvent;
        event EventHandler<OneParamEventArg<bool>> AppSetChannelMaxEvent;
        event EventHandler<OneParamEventArg<bool>> AppGetChannelMaxStateEvent;
        event EventHandler<OneParamEventArg<bool>> WindowMaxMinStateChangeEvent;
        event EventHandler<OneParamEventArg<bool>> AppGetWindowMaxStateEvent;
        event EventHandler<OneParamEventArg<bool>> AppGetSM6449StateEvent;
        event EventHandler<OneParamEventArg<bool>> AppExecutePrinterGraphics;
        #endregion

        #region properties

        /// <summary>
        /// Remote-bus flags and data kept for command handling.
        /// </summary>
        bool includeIsolation { get; set; }

        bool mixDevices
        {
            get;
            set;
        }

        bool rpcExists
        {
            get;
            set;
        }

        /// <summary>
        /// Date and time strings.
        /// </summary>
        String DateStr
        {
            get;
            set;
        }

        String TimeStr
        {
            get;
            set;
        }

        /// <summary>
        /// Operator and DUT texts; each one is paired with an Enable flag below.
        /// </summary>
        String DutIdentity { get; set; }

        String OperatorName { get; set; }

        String DutModelSerial { get; set; }

        String OperatorComment { get; set; }

        bool EnableDutId { get; set; }

        bool EnableOpName { get; set; }

        bool EnableDutModSer { get; set; }

        bool EnableOpComment { get; set; }

        /// <summary>
        /// Selects what is printed.
        /// </summary>
        bool PrintHeaders { get; set; }

        bool PrintData { get; set; }

        bool PrintMarkers { get; set; }

        bool PrintDate { get; set; }

        bool PrintEESOF { get; set; }

        /// <summary>
        /// Bus address, with the last command text and response text.
        /// </summary>
        int GpibAddress
        {
            get;
            set;
        }

        String CommandString
        {
            get;
            set;
        }

        String ResponseString
        {
            get;
            set;
        }


        bool isSPGCA	// Set port GCAL Active flag
        {
            get;
            set;
        }

        bool isSPGCT	// Set port GCAL R/S from the series port (2-port only)
        {
            get;
            set;
        }

        bool isSPAMPMT	// Set port Active R/S flag
        {
            get;
            set;
        }

        bool isSFGCT	// Set sweep frequency GCAL R/S
        {
            get;
            set;
        }

        bool isSFGCA	// Set sweep frequency GCAL Active flag
        {
            get;
            set;
        }


        /// <summary>
        /// Maximized states of the window, the trace table and the channel graphs.
        /// </summary>
        bool isMaximized
        {
            get;
            set;
        }

        bool isWindowMaximized
        {
            get;
            set;
        }

        bool isChannelMaximized
        {
            get;
            set;
        }



        /// <summary>
        /// Normalization, linearity cal and discrete fill flags.
        /// </summary>
        bool isNormS21
        {
            get;
            set;
        }

        bool AllowDiscreteFill { get; set; }

        bool isLincalExist
        {
            get;
            set;
        }

        bool isLincalOn
        {
            get;
            set;
        }


        /// <summary>
        /// Number of points to skip.
        /// </summary>
        int SkipPoints
        {
            get;
            set;
        }



        /// <summary>
        /// Start and stop power of a power sweep.
        /// </summary>
        float PowStart  // Power sweep START power
        {
            get;
            set;
        }

        float PowStop // Power sweep STOP power
        {
            get;
            set;
        }

        float PspPow // Stores the Power level of the PSP sweep
        {
            get;
            set;
        }

        /// <summary>
        /// Whether the RF factory cal is on.
        /// </summary>
        bool RFFactoryCalOn
        {
            get;
            set;
        }


        /// <summary>
        /// GC frequency data.
        /// </summary>
        List<Double> gcFreqData
        {
            get;
            set;
        }


        /// <summary>
        /// User parameter types, as two arrays.
        /// </summary>
        int[] UserParmType
        {
            get;
            set;
        }

        int[] UserParmType2
        {
            get;
            set;
        }

        /// <summary>
        /// Whether spur avoidance is on.
        /// </summary>
        bool SpurAvoidanceOn
        {
            get;
            set;
        }

        List<FloatComplex> coeffET21 // 2-port Path-Thru coeficients
        {
            get;
            set;
        }

        /// <summary>
        /// Active coefficient, held as a single complex value.
        /// </summary>
        FloatComplex coeffActive // Total active coeficients
        {
            get;
            set;
        }

        /// <summary>
        /// GC correction state and the index of the closest point.
        /// </summary>
        bool gcCorrectionisOK
        {
            get;
            set;
        }

        int closestIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Flatness cal flags: one general flag plus one for each of the two sources, for existence
        /// and for on state.
        /// </summary>
        bool isFlatCalExist
        {
            get;
            set;
        }

        /// <summary>
        /// Further mode flags, kept under the command names.
        /// </summary>
        bool isMFGCT
        {
            get;
            set;
        }

        bool isAMKR
        {
            get;
            set;
        }

        bool isFlatCalExist1
        {
            get;
            set;
        }

        bool isFlatCalExist2
        {
            get;
            set;
        }


        /// <summary>
        /// Reported to the application through AppGetSM6449StateEvent.
        /// </summary>
        bool isSM6449
        {
            get;
            set;
        }


        bool isFlatCalOn
        {
            get;
            set;
        }

        bool isFlatCal1On
        {
            get;
            set;
        }

        bool isFlatCal2On
        {
            get;
            set;
        }

        /// <summary>
        /// Whether a continue command was sent.
        /// </summary>
        bool isCtnSent
        {
            get;
            set;
        }
        #endregion
        bool useRendalorLogo { get; set; }
        bool useLogoBmp { get; set; }
        string LogoPath { get; set; }
        bool ResizeWindow { get; set; }
        bool enableGraphicHeader { get; set; }
        IRemoteFastCW RemoteFastCW { get; }
        int ColorScheme { get; set; }
        bool ShowTable { get; set; }
        bool MarkerTableVisible { get; set; }
        System.Drawing.Point VnaDispPanelToScreen { get; set; }
        System.Drawing.Size VnaDispPanelSize { get; set; }
        System.Drawing.Point VnaDispPanel2ToScreen { get; set; }
        System.Drawing.Size VnaDispPanel2Size { get; set; }
        MTEnum.RemoteLanguageSel CmdLanguage { get; set; }
        bool isDSPDisplay { get; set; }
        bool CrtDisplayed { get; set; }
        string CmdPrevious { get; set; }
        string CmdCurrent { get; set; }
        MTEnum.MenuEnum CurrentRemoteMenu { get; set; }
        int ACSwitches { get; set; }
        System.Threading.ManualResetEvent remoteSetComplete { get; }
    }
}
