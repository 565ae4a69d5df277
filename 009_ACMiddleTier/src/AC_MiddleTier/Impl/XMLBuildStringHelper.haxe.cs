// This module is used to build the strings from enumerated types that are needed in
// the error msgs and printing.
// BuildChannel takes the channel enumerator and returns a string of the format
// CHANNEL.n where n is the channel number.

using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    internal static class XMLBuildStringHelper
    {
        /// <summary>
        /// After picking the CHANNEL.n text, looks the channel up in
        /// SystemControl.Instance.ChannelCollection, so that lookup also runs in the NO.CHANNEL
        /// case.
        /// </summary>
        public static string BuildChannel(ChannelEnum channel)
        {

            string chan;
            // Each of the 16 channel values maps to its own number; any other value gives
            // NO.CHANNEL.
            switch (channel)
            {	//strings are specified by the coding standard for these enums
                case ChannelEnum.CHANNEL_1: chan = "CHANNEL.1"; break;
                case ChannelEnum.CHANNEL_2: chan = "CHANNEL.2"; break;
                case ChannelEnum.CHANNEL_3: chan = "CHANNEL.3"; break;
                case ChannelEnum.CHANNEL_4: chan = "CHANNEL.4"; break;
                case ChannelEnum.CHANNEL_5: chan = "CHANNEL.5"; break;
                case ChannelEnum.CHANNEL_6: chan = "CHANNEL.6"; break;
                case ChannelEnum.CHANNEL_7: chan = "CHANNEL.7"; break;
                case ChannelEnum.CHANNEL_8: chan = "CHANNEL.8"; break;
                case ChannelEnum.CHANNEL_9: chan = "CHANNEL.9"; break;
                case ChannelEnum.CHANNEL_10: chan = "CHANNEL.10"; break;
                case ChannelEnum.CHANNEL_11: chan = "CHANNEL.11"; break;
                case ChannelEnum.CHANNEL_12: chan = "CHANNEL.12"; break;
                case ChannelEnum.CHANNEL_13: chan = "CHANNEL.13"; break;
                case ChannelEnum.CHANNEL_14: chan = "CHANNEL.14"; break;
                case ChannelEnum.CHANNEL_15: chan = "CHANNEL.15"; break;
                case ChannelEnum.CHANNEL_16: chan = "CHANNEL.16"; break;
                default: chan = "NO.CHANNEL"; break;
            }

            // Title and DUT id go after the channel text, so CHANNEL_2 with title mode on and the
            // title Mixer gives CHANNEL.2 Mixer.
            chan = AppendChannelTitleAndDeviceIdToBuildChannel(SystemControl.Instance.ChannelCollection[channel], chan);
            return chan;
        }

        /// <summary>
        /// Appends the channel title when its title mode is on, then the DUT identity when
        /// EnableDutId is set, each after one space; with both off, chan is returned unchanged.
        /// cChannel must not be null.
        /// </summary>
        public static string AppendChannelTitleAndDeviceIdToBuildChannel(IChannel cChannel, string chan)
        {
            if (cChannel.ChannelTitleMode)
            {
                chan = chan + ' ' + cChannel.ChannelTitle;
            }

            if (SystemControl.Instance.gpibData.EnableDutId)
            {
                chan = chan + ' ' + SystemControl.Instance.gpibData.DutIdentity;
            }
            return chan;
        }

        /// <summary>
        /// Turns a calibration type into its fixed report text; any type not listed gives NO.CAL.
        /// </summary>
        public static string BuildCaltype(CalType ct)
        {
            string caltype;
            switch (ct)
            {	//strings are specified by the coding standard for these enums
                // Both single-port types and the one-port response type share one string, so the
                // text cannot tell them apart.
                case CalType.ONE_PORT_S11:
                case CalType.ONE_PORT_S22:
                case CalType.RESPONSE_ONE_PORTB:
                    caltype = "RESPONSE.ONE.PORT"; break;
                case CalType.RESPONSE_TWO_PORT: caltype = "RESPONSE.TWO.PORT"; break;
                case CalType.REFLECTION_BOTH_PORTS: caltype = "REFLECTION.BOTH.PORTS"; break;
                case CalType.ONE_PATH_TWO_PORT_S21: caltype = "ONE.PATH.TWO.PORT.FORWARD"; break;
                case CalType.ONE_PATH_TWO_PORT_S12: caltype = "ONE.PATH.TWO.PORT.REVERSE"; break;
                case CalType.TRANSMISSION_FREQUENCY_RESPONSE_S21: caltype = "TRANSMISSION.FREQUENCY.RESPONSE.FORWARD"; break;
                case CalType.TRANSMISSION_FREQUENCY_RESPONSE_S12: caltype = "TRANSMISSION.FREQUENCY.RESPONSE.REVERSE"; break;
                case CalType.TRANSMISSION_FREQUENCY_RESPONSE_BOTH_PATHS: caltype = "TRANSMISSION.FREQUENCY.RESPONSE.BOTH.PATHS"; break;
                case CalType.TWELVE_TERM_CAL: caltype = "12.TERM.CAL"; break;
                case CalType.TWENTY_FOUR_TERM_CAL: caltype = "24.TERM.CAL"; break;
                case CalType.TWO_PATH_THREE_PORT_S21S23: caltype = "TWO.PATH.THREE.PORT"; break;
                case CalType.FORTY_TERM_CAL: caltype = "40.TERM.CAL"; break;
                default: caltype = "NO.CAL"; break;
            }
            return caltype;
        }

        /// <summary>
        /// Formats one complex point for graph type gt. graphdetails supplies the dither mode,
        /// which decides which parts are shown, and two format strings: the first is used only for
        /// the real part and the second only for the imaginary part.
        /// </summary>
        public static string BuildTraceData(GraphTypeEnum gt, float real, float imag)
        {
            graphdetails gd = new graphdetails(gt, 0);
            string firstformat = gd.firstformat;
            string secondformat = gd.secondformat;

            String traceData = "";
            String rString = "";
            switch (gd.dither)
            {	//strings are specified by the coding standard for these enums
                case GraphDither.DITHER_RE:
                    traceData = string.Format(firstformat, real);
                    break;
                case GraphDither.DITHER_IM:
                    traceData = string.Format(secondformat, imag);
                    break;
                case GraphDither.DITHER_RE_AND_IM:
                    traceData = string.Format(firstformat, real);
                    rString = string.Format(secondformat, imag);
                    // Both parts are joined with a semicolon; if both formats were {0}, real 1.5
                    // and imag -2 would give 1.5;-2 in a culture that uses a dot.
                    traceData = traceData + ";" + rString;
                    break;
                // Any other dither mode gives NO.TRACE.DATA and ignores both values.
                default: traceData = "NO.TRACE.DATA"; break;
            }
            return traceData;
        }


        /// <summary>
        /// Turns an IF bandwidth setting into its text with an HZ, KHZ or MHZ unit, so KHZ_3_IFBW
        /// gives 3KHZ; any value not listed gives NO.IFBW.
        /// </summary>
        public static string BuildIFBW(IFBWEnum IFBW)
        {
            string ifbw;
            switch (IFBW)
            {	//strings are specified by the coding standard for these enums
                case IFBWEnum.HZ_1_IFBW: ifbw = "1HZ"; break;
                case IFBWEnum.HZ_2_IFBW: ifbw = "2HZ"; break;
                case IFBWEnum.HZ_3_IFBW: ifbw = "3HZ"; break;
                case IFBWEnum.HZ_5_IFBW: ifbw = "5HZ"; break;
                case IFBWEnum.HZ_7_IFBW: ifbw = "7HZ"; break;
                case IFBWEnum.HZ_10_IFBW: ifbw = "10HZ"; break;
                case IFBWEnum.HZ_20_IFBW: ifbw = "20HZ"; break;
                case IFBWEnum.HZ_30_IFBW: ifbw = "30HZ"; break;
                case IFBWEnum.HZ_50_IFBW: ifbw = "50HZ"; break;
                case IFBWEnum.HZ_70_IFBW: ifbw = "70HZ"; break;
                case IFBWEnum.HZ_100_IFBW: ifbw = "100HZ"; break;
                case IFBWEnum.HZ_200_IFBW: ifbw = "200HZ"; break;
                case IFBWEnum.HZ_300_IFBW: ifbw = "300HZ"; break;
                case IFBWEnum.HZ_500_IFBW: ifbw = "500HZ"; break;
                case IFBWEnum.HZ_700_IFBW: ifbw = "700HZ"; break;
                // From here the unit switches to KHZ, so 1KHZ follows 700HZ in the sequence.
                case IFBWEnum.KHZ_1_IFBW: ifbw = "1KHZ"; break;
                case IFBWEnum.KHZ_2_IFBW: ifbw = "2KHZ"; break;
                case IFBWEnum.KHZ_3_IFBW: ifbw = "3KHZ"; break;
                case IFBWEnum.KHZ_5_IFBW: ifbw = "5KHZ"; break;
                case IFBWEnum.KHZ_7_IFBW: ifbw = "7KHZ"; break;
                case IFBWEnum.KHZ_10_IFBW: ifbw = "10KHZ"; break;
                case IFBWEnum.KHZ_20_IFBW: ifbw = "20KHZ"; break;
                case IFBWEnum.KHZ_30_IFBW: ifbw = "30KHZ"; break;
                case IFBWEnum.KHZ_50_IFBW: ifbw = "50KHZ"; break;
                case IFBWEnum.KHZ_70_IFBW: ifbw = "70KHZ"; break;
                case IFBWEnum.KHZ_100_IFBW: ifbw = "100KHZ"; break;
                case IFBWEnum.KHZ_200_IFBW: ifbw = "200KHZ"; break;
                case IFBWEnum.KHZ_300_IFBW: ifbw = "300KHZ"; break;
                case IFBWEnum.KHZ_500_IFBW: ifbw = "500KHZ"; break;
                case IFBWEnum.KHZ_700_IFBW: ifbw = "700KHZ"; break;
                // MHZ_1_IFBW is the only MHZ case.
                case IFBWEnum.MHZ_1_IFBW: ifbw = "1MHZ"; break;
                default: ifbw = "NO.IFBW"; break;
            }
            return ifbw;
        }
    }
}
