/*
 * Groups a point's frequency, point number, direction, mode and channel with a set of unsigned
 * register values and three VT DAC values, plus a ModeInfo of byte-wide mode fields. Both are
 * plain value types without methods, so assigning one copies all of its fields.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Cryptography.X509Certificates;
using AC_IntCommonInterfaces;
using System.Management;
using AC_MiddleTierPublic;

namespace Mobius_USB_Interface_Vesuvius
{
    public struct ComputedSettingsStruct
    {
        public long   Frequency;
        public ushort PointNumber;
        public ushort Direction;
        public ushort MobiusMode;
        public ushort Channel;
        public uint   R1;
        public uint   R2;
        public uint   R3;
        public uint   R2A;
        public uint   N2A;
        public uint   N4;
        public uint   N1W;
        public uint   N2W;
        public uint   N3W; 
        public uint   G1;
        public uint   G2;
        public uint   G3;
        public uint   D1F;
        public uint   D2F;
        public uint   D3F;
        public uint   N1F;
        public uint   N2F;
        public uint   N3F;
        public uint   D1;
        public uint   D2;
        public uint   D3;
        public uint   VT1DAC;
        public uint   VT2DAC;
        public uint   VT3DAC;
        /// <summary>
        /// ModeInfo is a struct, so it is stored inline and copied along with the whole
        /// ComputedSettingsStruct, not shared by reference.
        /// </summary>
        public ModeInfo   myModeInfo;
    }


    public struct ModeInfo
    {
        public byte EN_10_7;
        public byte LFEN;
        public byte PA_ON;
        public byte ASRC_ON;
        public byte BSRC_ON;
        public byte IFA_ON;
        public byte Dummy1;
        public byte ENABLE_SampleHoldLine;
    }
}
