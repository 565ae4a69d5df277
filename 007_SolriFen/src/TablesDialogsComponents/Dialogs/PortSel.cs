/*
 * Converts between the MT calibration enums, port numbers, and the text "1" and "2" offered in a
 * port selection list. The class holds no state. Each method maps its input with a switch and
 * falls back to a fixed default for values it does not list.
 */
using System;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class PortSel
    {
        // <summary>
        // Select the port number between 1 and 2
        // </summary>
        public string[] OnePortSelList()
        {
            // The order fixes the mapping: index 0 is "1" for P1 and index 1 is "2" for P2.
            // DecodePortSel relies on the same order.
            string[] CalList = new string[2] { "1", "2" };
            return CalList;
        }

        // <summary>
        // Encode the MT cal port number.
        // </summary>
        public string EncodeByCalPort(AC_MiddleTierPublic.MTEnum.CalPort CalPort)
        {
            // CalPort values other than P1 and P2 return an empty string.
            string strCalPort = "";
            switch (CalPort)
            {
                case AC_MiddleTierPublic.MTEnum.CalPort.P1:
                    strCalPort = OnePortSelList()[0];
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P2:
                    strCalPort = OnePortSelList()[1];
                    break;
            }
            return strCalPort;
        }

        // <summary>
        // Encode the MT cal type.
        // </summary>
        public string EncodeByCalType(AC_MiddleTierPublic.MTEnum.CalType Type)
        {
            // FullTwoPort gives "1" and OnePortP2 gives "2"; every other CalType returns an empty
            // string.
            string strCalPort = "";
            switch (Type)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.FullTwoPort:
                    strCalPort = OnePortSelList()[0];
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.OnePortP2:
                    strCalPort = OnePortSelList()[1];
                    break;
            }
            return strCalPort;
        }

        // <summary>
        // Convert to MT cal port
        // </summary>
        public AC_MiddleTierPublic.MTEnum.CalPort DecodePortSel(int SelIndex)
        {
            // Any index other than 0 or 1, such as -1, gives P1.
            AC_MiddleTierPublic.MTEnum.CalPort CalPort = AC_MiddleTierPublic.MTEnum.CalPort.P1;
            switch (SelIndex)
            {
                case 0:
                    CalPort = AC_MiddleTierPublic.MTEnum.CalPort.P1;
                    break;
                case 1:
                    CalPort = AC_MiddleTierPublic.MTEnum.CalPort.P2;
                    break;
            }
            return CalPort;
        }

        // <summary>
        // Convert and compare to MT cal port
        // </summary>
        public AC_MiddleTierPublic.MTEnum.PortNumberEnum DecodePortNum(AC_MiddleTierPublic.MTEnum.CalPort calPort)
        {
            // Here P12 gives One, while DecodePortNum2 gives Two for P12, so together they cover
            // both ports. Unlisted values give One.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum MTPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.One;
            switch (calPort)
            {
                case AC_MiddleTierPublic.MTEnum.CalPort.P1:
                    MTPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.One;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P2:
                    MTPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P3:
                    MTPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Three;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P4:
                    MTPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Four;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P12:
                    MTPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.One;
                    break;
            }
            return MTPort;
        }

        public AC_MiddleTierPublic.MTEnum.PortNumberEnum DecodePortNum2(AC_MiddleTierPublic.MTEnum.CalPort calPort)
        {
            // Every input returns Two, because the only case sets the same value as the default.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum MTPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two;
            switch (calPort)
            {
                case AC_MiddleTierPublic.MTEnum.CalPort.P12:
                    MTPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two;
                    break;
            }
            return MTPort;
        }
    } //end of class
} //end of namespace
