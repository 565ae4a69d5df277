namespace SolriFen
{
    #region Enums

    public class GUIEnum
    {
        /// <summary>
        /// The Foward spelling is used throughout these enums; renaming members breaks every
        /// reference to them.
        /// </summary>
        public enum OnePathTwoPortType
        {
            Foward,
            Reverse,
        }

        public enum DirectionType
        {
            Foward,
            Reverse,
        }

        /// <summary>
        /// Explicit values, so these can be stored or cast as integers.
        /// </summary>
        public enum ThruRecipType
        {
            Thru = 0,
            Recip = 1,
        }

        public enum ReturnStripType
        {
            Back,
            Next,
            Home
        }

        /// <summary>
        /// Explicit values, so these can be stored or cast as integers.
        /// </summary>
        public enum KnobDirectionEnum
        {
            Foward = 0,
            Backward = 1,
            Select = 2,
        }

        /// <summary>
        /// Starts at 1, so the default 0 is no key. None, All, Knob, Clear, Select and ShutDown are
        /// ignored by the help key handler.
        /// </summary>
        public enum FrontPanelKeys
        {
            Calibration = 1,
            Measurement,
            Application,
            System,
            File,
            Help,
            Preset,
            Frequency,
            Power,
            Sweep,
            Average,
            Response,
            Display,
            Scale,
            Marker,
            Channel,
            Trace,
            Knob,
            None,
            All,
            Clear,
            Select,
            ShutDown,
            TDomain,
            Diagnostics,
            EasyTest,
            Home
        }

        public enum MenuType
        {
            Normal = 0,
            RFCalPerform,
            LayoutType,
        }

        /// <summary>
        /// Order sets the image list index of each entry; inserting a member shifts every index
        /// after it.
        /// </summary>
        public enum ImageIndeces
        {
            Frequency,  //Channel Menu
            Power,      //Channel Menu
            Marker,     //Marker Menu
            Scale,      //Scale Menu
            Channel,    //Channel Menu
            Trace,      //Trace Menu
            Display,    //Trace Menu
            Response,   //Cal Menu
            Calibration,//Cal Menu
            Preset,
            Measurement,
            Application,
            Average,    //Channel Menu
            Sweep,      //Channel Menu
            Print,
            File,       //File Menu
            Help,       //Help Menu
            System,     //System Menu
            ChannelMax,
            ChannelNext,
            ChannelPrev,
            TraceMax,
            TraceNext,
            TracePrev,
            MarkerPeak,
            MarkerPeakLeft,
            MarkerPeakRight,
            MarkerMax,
            MarkerMin,
            MarkerOff,
            Hold,
            Continue,
            TDomain,
            EasyTest,
            Home,
            CustomIcon1,    //Custom toolbar icons (CustomIconProvider)
            CustomIcon2,
            CustomIcon3,
            CustomIcon4,
            CustomIcon5,
        }

        /// <summary>
        /// Instrument model family of the Model setting (Settings.ModelEnum).
        /// </summary>
        public enum Model
        {
            CMT_Series,
            ENA_Series,
            ENA_Series_NIVNA,
            Fieldfox_Depricated,
            FieldFox
        }

        /// <summary>
        /// Entries of the modular broadband drop-down lists in their order, with the debug-only
        /// 175 GHz entries (CondorItemsDlg) and without them (CondorItemsDlgAlt). The fourth entry
        /// reads "to 110GHz" or "to 125GHz" depending on the module option.
        /// </summary>
        public enum CondorItemsDlg
        {
            Off,
            BroadBandTo220GHz,
            BroadBandTo175GHz,
            BroadBandTo150GHz,
            BroadBandTo125GHz,
            LowBandTo220GHz,
            LowBandTo175GHz,
            LowBandTo150GHz,
            EBand,
            WBand
        }

        public enum CondorItemsDlgAlt
        {
            Off,
            BroadBandTo220GHz,
            BroadBandTo150GHz,
            BroadBandTo125GHz,
            LowBandTo220GHz,
            LowBandTo150GHz,
            EBand,
            WBand
        }

        /// <summary>
        /// Noise figure receiver cal setups the noise cal menu hands to the receiver cal dialog.
        /// </summary>
        public enum NFCalTypeUseInNFRcvrCalDlg
        {
            CombinerSwapped,
            CombinerSEDUTVNAB1,
            CombinerSEDUTVNAB2
        }

        public enum ToggleSel
        {
            Selection1,
            Selection2
        }

        public enum ToggleType
        {
            OnOff,                  //Used for toggle On and Off
            ActiveInactive,         //Used for manual offset, 1 port cal
            FreqBaseIndexBase,      //Used for Time domain transform
            HighLow,                //Used for Fast mode 
            PerPointPerSweep,       //Used for Sweep Delay, Per Sweep and per Segment
            FrequencyTime,          // x-axis setting
            ExternalInternal,       //Reference oscillator 
            PerAllChannels,         // Channel/Traces
            DrivingPort,            //Clocked ports
            TestRefPort,            //Clocked ports
            DistanceTime,           //TDR reflectrion
            DefaultUser,            
            FowardReverse,          // fwd,rev,both for TFR cals
            ThruRecip,              // thru recip for TFR cals
            ResponseType,           // open short stuff for response Cals on TFR cals            
            CompletePartial,        // complete partial for kit cal selection
            AutoManual,             // manual/automatic for kit cal selection
            SequentialSimultaneous, // sequential/simultaneous for FCA cal
            HoldMeasure,            // hold/measure of a channel
            DisplayOff,             // display on/off of a trace
        }

        #region Smith Chart Style

        public enum SmithType
        {
            LinPhase,
            LogPhase,
            RealImag,
            Impedance,
            Admittance
        }

        public enum LinearPolarType
        {
            LinPhase,
            RealImag
        }

        public enum LogPolarType
        {
            LogPhase,
            RealImag
        }

        public enum ImpedanceGraphType
        {
            Real,
            Imaginary,
            Magnitude,
            RealImaginary,
            Inductance,
            Capacitance
        }
        #endregion
        
        public enum IncrementMode
        {
            mtExactValue,
            mtSpinUp,
            mtSpinDown,
            mtPageUp,
            mtPageDown
        }

        public enum InstrumentType
        {
            VectorStar,
            VesuviusT,
            Vesuvius,
            CustomerService
        }

        /// <summary>
        /// Stored as short with explicit values; Unassigned is 0 so a default value reads as
        /// unassigned.
        /// </summary>
        public enum ValleNor : short
        {
            ONEPort = 4,
            KittyHawk = 3,
            Krakatoa = 2,
            Vesuvius = 1,
            Unassigned = 0
        }

        /// <summary>
        /// The display texts whose font the font setup sets (one per font of the system's FontConfig).
        /// </summary>
        public enum FontItem
        {
            ChannelTitle,
            TraceTitle,
            MarkerReadout,
            MarkerTable,
            LimitTestResult,
            GraticuleMainFont
        }



        /// <summary>
        /// Explicit values, so these can be stored or cast as integers.
        /// </summary>
        public enum TextBoxKeyType
        {
            None = 0,
            DataEntry = 1,
            Terminator = 2,
            Escape = 3,
            Backspace = 4,
            Increment = 5,
            Decrement = 6,
            CursorLeft = 7,
            CursorRight = 8
        }

        public enum TextBoxEditAction
        {
            None,
            BeginDataEntry,
            Escape,
            Increment,
            Decrement,
            CursorLeft,
            CursorRight,
            Termination,
        }

        public enum TopMenuItem
        {
            File,
            Main,
            Channel,
            Trace,
            Application,
            Tools,
            System,
            Utilities,
            Help,
            None
        }

        public enum GUIPort
        {
            PortX,
            PortY,
            PortZ,
            PortA,
            TransmissionPort,
            Transmission12,
            Transmission13,
            Transmission14,
            Transmission23,
            Transmission24,
            Transmission34
        }

        public enum TFRType
        {
            Foward,
            Reverse,
            Both,
        }

        public enum TwoPortCalType
        {
            Full,
            TFRFoward,
            TFRReverse,
            TFRBoth,
            OnePathTwoPortFoward,
            OnePathTwoPortReverse,
            ReflectionBothPorts,
            ThruUpdate,
            ResponseType,
        }

        public enum PassFail
        {
            Success,
            Fail,
        }

        public enum CalKitSelectionType
        {
            Manual,
            Auto,
            Both,
            None
        }

        public enum ResponseType
        {
            Short,
            Open,
        }

        public enum CalPortType
        {
            Response,
            OnePortCal,
            TwoPortCal,
            ThreePortCal,
            FourPortCal
        }

        public enum CalPerformMenuType
        {
            FullOnePort,
            FullTwoPort,
            FullThreePort,
            FullFourPort,
            TFR,
            Response,
            None,
        }
        #endregion

        public GUIEnum()
        {
        }
    }
}
