/*
 * Gathers the calibration kits in one place. Microstrip, coax and waveguide kit collections are
 * grouped by method: SOLX, AC, SSST, SSLT, LRX and broadband. Named fixed kits sit beside them,
 * along with the file reader/writer and bookkeeping for user-defined kit indexes. A caller picks
 * the collection for its method and line type, then indexes it by kit id.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalKitAccessPoint
    {
        /// <summary>
        /// The next free user-defined slot depends on both line type and cal method, because each
        /// such pair has its own collection.
        /// </summary>
        int GetUserDefinedNextAvailableIndex(MTEnum.LineType linetype, MTEnum.CalMethod calmethod);
        int UserDefinedCurrAvailableIndex { get; set; }
        int TempUserDefinedIndex { get; set; }
        string TempUserDefinedName { get; set; }
        
        //VNA Cal Kits
        IMicrostripKitCollection MicrostripKits { get; }
        /// <summary>
        /// Three microstrip kits are exposed directly, in addition to the MicrostripKits
        /// collection.
        /// </summary>
        IMicroStripKit   MilKit10 { get;}
        IMicroStripKit   MilKit15 { get;}
        IMicroStripKit   MilKit25 { get;}

        ISOLXMicrostripRefModelKitCollection SOLXMicrostripKits { get; }
        ISOLXCoaxRefModelKitCollection       SOLXCoaxKits { get; }

        IW1Kit W1Kit {get;}
        /// <summary>
        /// Coax kits are exposed directly by connector, alongside the SOLXCoaxKits collection.
        /// </summary>
        ISOLXCoaxRefModelKit GPC7Kit { get; }
        ISOLXCoaxRefModelKit TwoPointFourKit { get; }
        ISOLXCoaxRefModelKit GPC3P5Kit { get; }
        ISOLXCoaxRefModelKit KConnKit { get; }
        ISOLXCoaxRefModelKit NConnKit { get; }
        ISOLXCoaxRefModelKit SMAKit { get; }
        ISOLXCoaxRefModelKit TNCKit { get; }
        ISOLXCoaxRefModelKit VConnKit { get; }
        ISOLXCoaxRefModelKit SevenSixteenKit { get; }
        ISOLXCoaxRefModelKit NConn75Kit { get; }

        ISOLXWaveGuideKitCollection SOLXWaveGuideKits { get; }
        
        IACMicrostripRefModelKitCollection ACMicrostripKits { get; }
        IACCoaxRefModelKitCollection ACCoaxKits { get; }
        IACWaveGuideKitCollection ACWaveGuideKits { get; }

        ISSSTMicrostripRefModelKitCollection SSSTMicrostripKits { get; }
        ISSSTCoaxRefModelKitCollection  SSSTCoaxKits { get; }
        ISSSTWaveGuideKitCollection  SSSTWaveGuideKits { get; }

        ISSLTMicrostripRefModelKitCollection SSLTMicrostripKits { get; }
        ISSLTCoaxRefModelKitCollection  SSLTCoaxKits { get; }
        ISSLTWaveGuideKitCollection  SSLTWaveGuideKits { get; }

        ILRXWaveGuideKitCollection LRXWaveGuideKits { get; }
        ICalKitFileReaderWriter CalKitFileReaderWriter { get; }

        void SetToDefault();
        IBroadbandCalCoaxRefModelKitCollection BroadbandCalCoaxKits { get; }
        /// <summary>
        /// The 0.8 mm kit, whose models the broadband cal's 3.5 mm standards use.
        /// </summary>
        IPoint8mmKit Point8MMKit { get; }
    }
}
