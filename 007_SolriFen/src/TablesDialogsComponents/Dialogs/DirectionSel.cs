/*
 * Supplies the display strings for two-port calibration direction lists and converts between a
 * list's selected index, the matching MTEnum.CalType and back to display text. The decode methods
 * assume that index 0, 1 and 2 follow the order of the arrays returned by TransDirSel and
 * OnePathTwoPortDirSel. EncodeByCalType reads its text from those same arrays, so reordering an
 * array changes both directions of the mapping and must be matched in the switch cases.
 */
using AC_MiddleTierPublic;
using System;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Get lists and translations of two port calibration directions.
    /// </summary>
    class DirectionSel
    {
        /// <summary>
        /// transmission direction
        /// </summary>
        /// <returns></returns>
        public string[] TransDirSel()
        {
            // Each call builds a new array, so callers can change the result without affecting
            // later calls.
            string[] direction = new string[] { 
                "Forward(S21)",
                "Reverse(S12)",
                "Both(S21, S12)"
            };
            return direction;
        }

        /// <summary>
        /// convert the index to calibration type.
        /// </summary>
        /// <param name="SelIndex"></param>
        /// <returns></returns>
        public MTEnum.CalType DecodeTranDir(int SelIndex)
        {
            // Any index outside 0 to 2, such as -1 for no selection or 3, keeps this ForwardTrans
            // default.
            MTEnum.CalType calType = MTEnum.CalType.ForwardTrans;

            switch (SelIndex)
            {
                case 0:
                    calType = MTEnum.CalType.ForwardTrans;
                    break;
                case 1:
                    calType = MTEnum.CalType.ReverseTrans;
                    break;
                case 2:
                    calType = MTEnum.CalType.FwdRevTrans;
                    break;
            }

            return calType;

        }

        /// <summary>
        /// Transmission and reflection direction
        /// </summary>
        /// <returns></returns>
        public string[] OnePathTwoPortDirSel()
        {
            // Index 0 must stay forward and index 1 reverse to match DecodeOnePathTwoPortDir and
            // the port mapping.
            string[] direction = new string[] { 
                "Forward(S11, S21)",
                "Reverse(S22, S12)"
            };
            return direction;
        }

        /// <summary>
        /// convert the index to calibration type.
        /// </summary>
        /// <param name="SelIndex"></param>
        /// <returns></returns>
        public MTEnum.CalType DecodeOnePathTwoPortDir(int SelIndex)
        {
            // Index 1 gives ReverseOnePathTwoPort; every other index, including negative ones,
            // gives the forward default.
            MTEnum.CalType calType = MTEnum.CalType.ForwardOnePathTwoPort;

            switch (SelIndex)
            {
                case 0:
                    calType = MTEnum.CalType.ForwardOnePathTwoPort;
                    break;
                case 1:
                    calType = MTEnum.CalType.ReverseOnePathTwoPort;
                    break;
                default:
                    break;
            }

            return calType;
        }

        /// <summary>
        /// return transmission direction
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public string EncodeByCalType(MTEnum.CalType Type)
        {
            // A CalType not listed below leaves the result as an empty string rather than
            // throwing.
            string str = "";

            switch (Type)
            {
                case MTEnum.CalType.ForwardTrans:
                    // For example, ForwardTrans reads element 0, giving the same text as selection
                    // 0 in DecodeTranDir.
                    str = TransDirSel()[0];
                    break;
                case MTEnum.CalType.ReverseTrans:
                    str = TransDirSel()[1];
                    break;
                case MTEnum.CalType.FwdRevTrans:
                    str = TransDirSel()[2];
                    break;
                case MTEnum.CalType.ForwardOnePathTwoPort:
                    str = OnePathTwoPortDirSel()[0];
                    break;
                case MTEnum.CalType.ReverseOnePathTwoPort:
                    str = OnePathTwoPortDirSel()[1];
                    break;
            }
            return str;
        }

        /// <summary>
        /// Decode port number by calibration type
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public MTEnum.PortNumberEnum DecodePortByCalType(MTEnum.CalType Type)
        {
            // Only ReverseOnePathTwoPort maps to Port2; every other CalType, including the
            // transmission types, gives Port1.
            MTEnum.PortNumberEnum portNo = MTEnum.PortNumberEnum.Port1;

            switch (Type)
            {
                case MTEnum.CalType.ForwardOnePathTwoPort:
                    portNo = MTEnum.PortNumberEnum.Port1;
                    break;
                case MTEnum.CalType.ReverseOnePathTwoPort:
                    portNo = MTEnum.PortNumberEnum.Port2;
                    break;
            }

            return portNo;
        }

     }
}
