/*
 * Holds fixed lookup tables that label diagnostic and self-test results and pick how each result
 * is printed. There is one set of tables for each variant named by a suffix: the unsuffixed base
 * set, Krakatoa, KittyHawk and ONEPort. Each set has three arrays: a string label array, an
 * MTEnum.PrintoutType array and a Terminator.TerminatorType array. The three arrays in a set have
 * the same length and describe the same check at the same index, and nothing but position links
 * them. Two more label-only lists follow: troubleshooting mode names and ALC frequency band
 * descriptions. There are no methods, and no table reads another one, so the order of the static
 * initializers has no effect on the values.
 */
using System;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// The class has only public static array fields and no constructor or methods, so an instance
    /// would carry no data. None of the fields is readonly. Any code can replace a whole array or
    /// overwrite a single entry, and every later reader in the process sees that change. Adding or
    /// removing a check in one array of a set means making the same change at the same index in the
    /// other two arrays of that set.
    /// </summary>
    public class DiagnosticConstants
    {
        #region SelfTesttring
        /// <summary>
        /// Holds 36 labels for the base variant. Index 0 is the temperature reading. Indices 1–11
        /// are the voltage, board-ID and tuning-voltage readings. Indices 12–35 are lock checks:
        /// the internal reference, the backplane, three Src locks, three LO locks, then eight IF
        /// locks at high power and the same eight frequencies at low power. Every label except the
        /// first has trailing spaces, so most labels come out the same width. Index 5 of
        /// SelfTestPrintoutType and SelfTestTerminator belongs to "+5 Volt" here.
        /// </summary>
        public static string[] SelfTestString = new string[]{
            "Temperature Sensor Test[In Celcius]" ,
            "+3.3 Volt                    ",
            "+2.5 Volt                    ",
            "+12 Volt                     ",
            "+22 Volt                     ",
            "+5 Volt                      ",
            "RF Board Id                  ",
            "Src1 Tuning Voltage          ",
            "LO Tuning Voltage            ",
            "Digital Board Id             ",
            "Reference Voltage            ",
            "-5 Volt                      ",
            "Internal Ref. Lock           ",
            "PXIE Backplane Lock          ",
            "1510 MHz Src Lock            ",
            "2250 MHz Src Lock            ",
           	"2990 MHz Src Lock            ",
			"1010 MHz LO Lock             ",
			"1500 MHz LO Lock             ",
			"1990 MHz LO Lock             ",
			"10 MHz IF Lock[High Pwr]     ",
			"150 MHz IF Lock[High Pwr]    ",
			"250 MHz IF Lock[High Pwr]    ",
			"1490 MHz IF Lock[High Pwr]   ",
			"1510 MHz IF Lock[High Pwr]   ",
			"2990 MHz IF Lock[High Pwr]   ",
			"3010 MHz IF Lock[High Pwr]   ",
			"6000 MHz IF Lock[High Pwr]   ",
			"10 MHz IF Lock[Low Pwr]      ",
			"150 MHz IF Lock[Low Pwr]     ",
			"250 MHz IF Lock[Low Pwr]     ",
			"1490 MHz IF Lock[Low Pwr]    ",
			"1510 MHz IF Lock[Low Pwr]    ",
			"2990 MHz IF Lock[Low Pwr]    ",
			"3010 MHz IF Lock[Low Pwr]    ",
			"6000 MHz IF Lock[Low Pwr]    "
        };

		/// <summary>
		/// Holds 86 labels for the Krakatoa variant. Index 0 is the digital board temperature and
		/// indices 1–7 are seven digital supply voltages. Next come three five-entry blocks for
		/// Port1 (8–12), Port2 (13–17) and LO (18–22), each in the order PLL1 VTune, PLL2 VTune,
		/// Level Monitor, Temperature, Board ID. After that come five blocks of eleven frequencies,
		/// 100 to 8500 MHz: Src1 lock (23–33), Src2 lock (34–44), LO lock (45–55), Src1 level
		/// (56–66) and Src2 level (67–77). The last eight entries (78–85) are IF Cal values. The
		/// 100 and 300 MHz labels have an extra space after "MHz".
		/// </summary>
		public static string[] SelfTestStringKrakatoa = new string[] {
			  "Digital Board Temperature [in Celcius]"
			, "Digital 24V" 
			, "Digital 12V" 
			, "Digital 5.8V" 
			, "Digital 4V" 
			, "Digital 3.3V" 
			, "Digital 2.5V" 
			, "Digital -5.8V"	
			, "Port1 PLL1 VTune"
			, "Port1 PLL2 VTune"
			, "Port1 Level Monitor"
			, "Port1 Temperature [in Celcius]"
			, "Port1 Board ID [in mV]"
			, "Port2 PLL1 VTune"
			, "Port2 PLL2 VTune"
			, "Port2 Level Monitor"
			, "Port2 Temperature [in Celcius] "
			, "Port2 Board ID [in mV]"
			, "LO PLL1 VTune"
			, "LO PLL2 VTune"
			, "LO Level Monitor"
			, "LO Temperature [in Celcius]"
			, "LO Board ID [in mV]"
			, "100MHz Src1 Lock status"
			, "300MHz Src1 Lock status"
			, "2490MHz Src1 Lock status"
			, "2501MHz Src1 Lock status"
			, "3500MHz Src1 Lock status"
			, "3990MHz Src1 Lock status"
			, "4001MHz Src1 Lock status"
			, "5990MHz Src1 Lock status"
			, "6001MHz Src1 Lock status"
			, "7000MHz Src1 Lock status"
			, "8500MHz Src1 Lock status"
			, "100MHz  Src2 Lock status"
			, "300MHz  Src2 Lock status"
			, "2490MHz Src2 Lock status"
			, "2501MHz Src2 Lock status"
			, "3500MHz Src2 Lock status"
			, "3990MHz Src2 Lock status"
			, "4001MHz Src2 Lock status"
			, "5990MHz Src2 Lock status"
			, "6001MHz Src2 Lock status"
			, "7000MHz Src2 Lock status"
			, "8500MHz Src2 Lock status"
			, "100MHz  LO Lock status"
			, "300MHz  LO Lock status"
			, "2490MHz LO Lock status"
			, "2501MHz LO Lock status"
			, "3500MHz LO Lock status"
			, "3990MHz LO Lock status"
			, "4001MHz LO Lock status"
			, "5990MHz LO Lock status"
			, "6001MHz LO Lock status"
            , "7000MHz LO Lock status"
		    , "8500MHz LO Lock status"
		    , "100MHz  Src1 Level_10dBm"
		    , "300MHz  Src1 Level_10dBm"
		    , "2490MHz Src1 Level_10dBm"
            , "2501MHz Src1 Level_10dBm"
            , "3500MHz Src1 Level_10dBm"
            , "3990MHz Src1 Level_10dBm"
            , "4001MHz Src1 Level_10dBm"
            , "5990MHz Src1 Level_10dBm"
            , "6001MHz Src1 Level_10dBm"
            , "7000MHz Src1 Level_10dBm"
            , "8500MHz Src1 Level_10dBm"
            , "100MHz  Src2 Level_10dBm"
            , "300MHz  Src2 Level_10dBm"
            , "2490MHz Src2 Level_10dBm"
            , "2501MHz Src2 Level_10dBm"
            , "3500MHz Src2 Level_10dBm"
            , "3990MHz Src2 Level_10dBm"
            , "4001MHz Src2 Level_10dBm"
            , "5990MHz Src2 Level_10dBm"
            , "6001MHz Src2 Level_10dBm"
            , "7000MHz Src2 Level_10dBm"
            , "8500MHz Src2 Level_10dBm"
            , "IF Cal A1 Nominal Value"
            , "IF Cal B1 Nominal Value"
            , "IF Cal A2 Nominal Value"
            , "IF Cal B2 Nominal Value"
            , "IF Cal A1 Alternate Value"
            , "IF Cal B1 Alternate Value"
            , "IF Cal A2 Alternate Value"
            , "IF Cal B2 Alternate Value"
        
		};

		/// <summary>
		/// Holds 86 entries that match SelfTestStringKrakatoa position by position. PassFailValue
		/// appears only at indices 0, 11, 16 and 21, which are the four temperature readings.
		/// PassFailValueSpec covers the supply voltages, VTunes, level monitors and board IDs, and
		/// also the eight IF Cal entries at 78–85. Every lock and Level_10dBm entry from 23 to 77
		/// uses PassFail. For example, index 16 ("Port2 Temperature [in Celcius] ") gets
		/// PassFailValue, while its neighbours 15 (Level Monitor) and 17 (Board ID) get
		/// PassFailValueSpec. The blank lines inside the initializer add no elements.
		/// </summary>
		public static MTEnum.PrintoutType[] SelfTestPrintoutTypeKrakatoa = new MTEnum.PrintoutType[] { 
		    MTEnum.PrintoutType.PassFailValue,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValue,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValue,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValue,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,

			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,

			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,

            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,
            MTEnum.PrintoutType.PassFail ,


			
			MTEnum.PrintoutType.PassFailValueSpec, 
			MTEnum.PrintoutType.PassFailValueSpec, 
			MTEnum.PrintoutType.PassFailValueSpec, 
			MTEnum.PrintoutType.PassFailValueSpec, 
			MTEnum.PrintoutType.PassFailValueSpec, 
            MTEnum.PrintoutType.PassFailValueSpec, 
            MTEnum.PrintoutType.PassFailValueSpec, 
            MTEnum.PrintoutType.PassFailValueSpec


		};

		/// <summary>
		/// Holds 36 entries that match SelfTestString position by position. Index 0, the
		/// temperature, uses PassFailValue. Indices 1–11, the voltage and board-ID readings up to
		/// "-5 Volt", use PassFailValueSpec. Indices 12–35, all the lock checks, use PassFail. This
		/// table is declared after the Krakatoa one even though it pairs with the first label
		/// array. Declaration order plays no part in which labels it matches; only index does.
		/// </summary>
		public static MTEnum.PrintoutType[] SelfTestPrintoutType = new MTEnum.PrintoutType[] { 
		    MTEnum.PrintoutType.PassFailValue,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFailValueSpec,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFail 		           
		};

        /// <summary>
        /// Holds 33 labels for the KittyHawk variant. Indices 0–8 are nine supply rails, 9 is the
        /// board ID, 10 is the EEPROM check and 11 is the temperature. Indices 12–30 are nineteen
        /// frequency sweep bands and 31–32 are the two PowerCal availability checks. Here the
        /// temperature is at index 11, not at index 0 as in SelfTestString and
        /// SelfTestStringKrakatoa. So the same index does not name the same check across variants,
        /// and each variant's arrays must be read together.
        /// </summary>
        public static string[] SelfTestStringKittyHawk = new string[] { 
            "+3.3D Supply",
            "+3.3A Supply",
            "+5VA Supply",
            "+5.8VA Supply",
            "+VSys Supply",
            "+1.8V Supply",
            "-5VA Supply",
            "+4VA Supply",
            "+2.5VA Supply",
            "Board ID",
            "EEPROM",
			"Temperature Reading (Degree C)" ,
            "Freq Sweep Band #1",
            "Freq Sweep Band #2",
            "Freq Sweep Band #3",
            "Freq Sweep Band #4",
            "Freq Sweep Band #5",
            "Freq Sweep Band #6",
            "Freq Sweep Band #7",
            "Freq Sweep Band #8",
            "Freq Sweep Band #9",
            "Freq Sweep Band #10",
            "Freq Sweep Band #11",
            "Freq Sweep Band #12",
            "Freq Sweep Band #13",
            "Freq Sweep Band #14",
            "Freq Sweep Band #15",
            "Freq Sweep Band #16",
            "Freq Sweep Band #17",
            "Freq Sweep Band #18",
            "Freq Sweep Band #19",
			"Port1 PowerCal Available",
			"Port2 PowerCal Available"
		};

        /// <summary>
        /// Holds 33 entries that match SelfTestStringKittyHawk position by position. Indices 0–9
        /// (the supplies and Board ID) use PassFailValueSpec. Index 10, the EEPROM, is the only
        /// plain PassFail in this set. Index 11, the temperature, uses PassFailValue. The nineteen
        /// sweep bands at 12–30 use PassFailValueWithInfo, which appears in only this table and
        /// SelfTestPrintoutTypeONEPort. The two PowerCal checks at 31–32 use PassFailValue.
        /// </summary>
        public static MTEnum.PrintoutType[] SelfTestPrintoutTypeKittyHawk = new MTEnum.PrintoutType[] { 
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFailValue,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValue,
			MTEnum.PrintoutType.PassFailValue
		};

        /// <summary>
        /// Holds the same 33 labels as SelfTestStringKittyHawk, in the same order, including both
        /// Port1 and Port2 PowerCal entries. Each initializer creates its own array instance.
        /// Editing an entry here does not change the KittyHawk array, and the reverse is also true.
        /// Any change meant for both variants has to be made in both places.
        /// </summary>
        public static string[] SelfTestStringONEPort = new string[] { 
            "+3.3D Supply",
            "+3.3A Supply",
            "+5VA Supply",
            "+5.8VA Supply",
            "+VSys Supply",
            "+1.8V Supply",
            "-5VA Supply",
            "+4VA Supply",
            "+2.5VA Supply",
            "Board ID",
            "EEPROM",
			"Temperature Reading (Degree C)" ,
            "Freq Sweep Band #1",
            "Freq Sweep Band #2",
            "Freq Sweep Band #3",
            "Freq Sweep Band #4",
            "Freq Sweep Band #5",
            "Freq Sweep Band #6",
            "Freq Sweep Band #7",
            "Freq Sweep Band #8",
            "Freq Sweep Band #9",
            "Freq Sweep Band #10",
            "Freq Sweep Band #11",
            "Freq Sweep Band #12",
            "Freq Sweep Band #13",
            "Freq Sweep Band #14",
            "Freq Sweep Band #15",
            "Freq Sweep Band #16",
            "Freq Sweep Band #17",
            "Freq Sweep Band #18",
            "Freq Sweep Band #19",
			"Port1 PowerCal Available",
			"Port2 PowerCal Available"
		};

        /// <summary>
        /// Holds 33 entries that match SelfTestStringONEPort position by position, with the same
        /// values in the same order as SelfTestPrintoutTypeKittyHawk. Index 10, the EEPROM, is
        /// plain PassFail. Index 11, the temperature, and indices 31–32, the PowerCal checks, use
        /// PassFailValue. The sweep bands at 12–30 use PassFailValueWithInfo. Like the label
        /// arrays, these two tables are separate instances and must be kept in step by hand.
        /// </summary>
        public static MTEnum.PrintoutType[] SelfTestPrintoutTypeONEPort = new MTEnum.PrintoutType[] { 
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFailValueSpec,
            MTEnum.PrintoutType.PassFail ,
			MTEnum.PrintoutType.PassFailValue,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValueWithInfo,
			MTEnum.PrintoutType.PassFailValue,
			MTEnum.PrintoutType.PassFailValue
		};

        /// <summary>
        /// Holds 36 entries that match SelfTestString position by position. Index 0, the
        /// temperature, has no unit (None). Indices 1–11 use VoltUnit, and that includes the "RF
        /// Board Id" and "Digital Board Id" readings. Indices 12–35, the lock checks, use None. The
        /// VoltUnit range lines up exactly with the PassFailValueSpec range in
        /// SelfTestPrintoutType.
        /// </summary>
        public static Terminator.TerminatorType[] SelfTestTerminator = new Terminator.TerminatorType[]{
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None
                        };

        /// <summary>
        /// Holds 86 entries that match SelfTestStringKrakatoa position by position. None appears at
        /// 0, 11, 16 and 21 (the temperatures, which are also the PassFailValue rows). VoltUnit
        /// covers 1–10, 12–15, 17–20 and 22, which are the supplies, VTunes, level monitors and
        /// board IDs. For example, index 22 ("LO Board ID [in mV]") gets VoltUnit. Indices 23–77
        /// use None and the IF Cal entries at 78–85 use dBDiv. The trailing comma after the last
        /// dBDiv adds no element.
        /// </summary>
        public static Terminator.TerminatorType[] SelfTestTerminatorKrakatoa = new Terminator.TerminatorType[]{
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.VoltUnit,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,

						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
						Terminator.TerminatorType.None,
                        Terminator.TerminatorType.None,
                        Terminator.TerminatorType.None,
                        Terminator.TerminatorType.None,
                        Terminator.TerminatorType.None,
		Terminator.TerminatorType.dBDiv,
		Terminator.TerminatorType.dBDiv,
		Terminator.TerminatorType.dBDiv,
		Terminator.TerminatorType.dBDiv,
		Terminator.TerminatorType.dBDiv,
		Terminator.TerminatorType.dBDiv,
		Terminator.TerminatorType.dBDiv,
		Terminator.TerminatorType.dBDiv,

                        
                        };

        /// <summary>
        /// Holds 33 entries that match SelfTestStringKittyHawk position by position. Indices 0–9
        /// (the nine supplies and Board ID) use VoltUnit. Index 10 (EEPROM) and index 11
        /// (temperature) use None. The nineteen sweep bands at 12–30 use FreqUnit, and the PowerCal
        /// checks at 31–32 use None. The trailing comma after the last entry is allowed in a C#
        /// array initializer and does not add a 34th element.
        /// </summary>
        public static Terminator.TerminatorType[] SelfTestTerminatorKittyHawk = new Terminator.TerminatorType[]{
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.None,
            Terminator.TerminatorType.None,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.None,
            Terminator.TerminatorType.None,
        };

        /// <summary>
        /// Holds 33 entries that match SelfTestStringONEPort position by position. The values are
        /// identical to SelfTestTerminatorKittyHawk: VoltUnit for 0–9, None for the EEPROM and
        /// temperature at 10–11, FreqUnit for the sweep bands at 12–30, and None for the PowerCal
        /// checks at 31–32. This is a separate array instance, and the trailing comma adds no
        /// element.
        /// </summary>
        public static Terminator.TerminatorType[] SelfTestTerminatorONEPort = new Terminator.TerminatorType[]{
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.VoltUnit,
            Terminator.TerminatorType.None,
            Terminator.TerminatorType.None,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.FreqUnit,
            Terminator.TerminatorType.None,
            Terminator.TerminatorType.None,
        };
        #endregion SelfTesttring
        #region Hardware Encyclopedia String

        /// <summary>
        /// Holds 48 troubleshooting mode names. Index 0 is a single space rather than a name, so
        /// "Default" is at index 1. Then come Src1 and LO1 voltage readings (2–13), ALC1 and
        /// pretune or flatness DAC voltages (14–20), and five of those repeated with a PwrDacSwp
        /// suffix (21–25). After those are IF1 readings (26–33), RF board readings (34–41), two
        /// ALC1 source-level entries (42–43), three VCO tuning modes (44–46) and "Program Hardware
        /// Mode" (47). No printout-type or terminator table in this class pairs with it.
        /// </summary>
        public static string[] TroubleShootingModeString = new string[]{  " ",
                                                                          "Default", 
                                                                          "Src1 Brd. Rev.", 
                                                                          "DDS1 Ref.Volt.", 
                                                                          "Src1 Main Volt.BaseBnd",
                                                                          "Src1 Main Volt.",
                                                                          "Src1 Off.Volt. BaseBnd",
                                                                          "Src1 Off. Volt.",
                                                                          "Src1 Het Volt.BaseBnd",
                                                                          "LO1 Main Volt.BaseBnd",
                                                                          "LO1 Main Volt.",
                                                                          "LO1 Off.Volt.BaseBnd",
                                                                          "LO1 Off.Voltage",
                                                                          "LO1 Het VCO BaseBnd",
                                                                          "Alc1 Lvl Ampl.Volt.",
                                                                          "Alc1 Log Ampl.Volt.",
                                                                          "Alc1 PwrLvlDac Volt.",
                                                                          "Alc1 Mod.Driver Volt.",
                                                                          "Src1 Pretune Dac Volt.",
                                                                          "LO1 Pretune.Dac Volt.",
                                                                          "LO1 Pwr Flat.Dac Volt",
                                                                          "Alc1 LvlAmplVolt.PwrDacSwp",
                                                                          "Alc1 LogAmplVolt.PwrDacSwp",
                                                                          "Alc1 PwrLvlDacVolt.PwrDacSwp",
                                                                          "Alc1 Mod.Drive Volt.PwrDacSwp",
                                                                          "LO1 Pwr Flat. Dac Volt. PwrDacSwp",
                                                                          "IF1 10Mhz Int.Oscillator",
                                                                          "IF1 Temp.Sensor",
                                                                          "IF1 +5V",
                                                                          "IF1 +12V",
                                                                          "IF1 +3.3V",
                                                                          "IF1 -5V",
                                                                          "IF1 Brd. Rev.",
                                                                          "IF1 Anal. MonitorIn",
                                                                          "RF Brd. Rev.",
                                                                          "RF -13.3V",
                                                                          "RF +5V",
                                                                          "RF -10V",
                                                                          "RF -5V",
                                                                          "RF +3.3V",
                                                                          "RF +10V",
                                                                          "RF Log +9V",
						                                                  "Alc1 Src Lvl DacSwp",
                                                                          "Alc1 Src Lvl",
						                                                  "Source VCO Tuning Mode",
						                                                  "LO VCO Tuning Mode",
						                                                  "Reference VCO Tuning Mode",
						                                                  "Program Hardware Mode" };


        /// <summary>
        /// Holds 23 band descriptions running from 70 kHz up to 70000 MHz in rising order. Each
        /// lower edge is written as the previous band's upper edge plus 1 Hz, so the bands touch
        /// without overlapping and each frequency in range is in exactly one band. The first three
        /// are marked "Low Freq Band". For example, 2500 MHz itself falls in index 6 ("1500 Mhz +
        /// 1Hz to 2500 MHz"), while 2500 MHz + 1 Hz starts index 7, which ends at 3175 MHz. The
        /// last entry, index 22, covers 67000 MHz + 1 Hz to 70000 MHz.
        /// </summary>
        public static string[] AlcBandString = new string[]{ 
			"Low Freq Band: 70 kHz to 200 kHz",
			"Low Freq Band: 200 kHz + 1 Hz to 3 MHz",
			"Low Freq Band: 3 MHz + 1 Hz to 10 MHz",
			"10 Mhz + 1Hz to 50 MHz",
			"50 Mhz + 1Hz to 500 MHz",
			"500 Mhz + 1Hz to 1500 MHz",
			"1500 Mhz + 1Hz to 2500 MHz",
			"2500 Mhz + 1Hz to 3175 MHz",
			"3175 Mhz + 1Hz to 5000 MHz",
			"5000 Mhz + 1Hz to 6500 MHz",
			"6500 Mhz + 1Hz to 8000 MHz",
			"8000 Mhz + 1Hz to 10000 MHz",
			"10000 Mhz + 1Hz to 13000 MHz",
			"13000 Mhz + 1Hz to 16000 MHz",
			"16000 Mhz + 1Hz to 20000 MHz",
			"20000 Mhz + 1Hz to 27000 MHz",
			"27000 Mhz + 1Hz to 33000 MHz",
			"33000 Mhz + 1Hz to 38000 MHz",
			"38000 Mhz + 1Hz to 40000 MHz",
			"40000 Mhz + 1Hz to 50000 MHz",
			"50000 Mhz + 1Hz to 60000 MHz",
			"60000 Mhz + 1Hz to 67000 MHz",
			"67000 Mhz + 1Hz to 70000 MHz"
		};

        #endregion
    }
}
