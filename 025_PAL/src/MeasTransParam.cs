/*
 * Defines ushort measurement codes in which each bit stands for one port, a layout that holds for
 * every name below. Bits 0 to 3 are A1 to A4 (0x01, 0x02, 0x04, 0x08) and bits 4 to 7 are B1 to B4
 * (0x10, 0x20, 0x40, 0x80). A code is the OR of its ports, e.g. MeasA3B4 = 0x04 | 0x80 = 0x84, and
 * NoMeas sets no bits. Several groups reuse the same values under other names, so a code cannot be
 * mapped back to one name.
 */
using System.Linq;

namespace PAL
{
    /// <summary>
    /// Each index defines the port that has the SWITCH open.
    /// </summary>
    public static class MeasTransParam
    {
        /// <summary>
        /// User side takes index
        /// </summary>
        public const ushort NoMeas = 0;

        /// <summary>
        /// The three-port set uses both B1 and B2 (0x30) plus A bits, e.g. MeasA1A2B1B2 = 0x03 |
        /// 0x30 = 0x33.
        /// </summary>
        public const ushort MeasA1B1B2 = 0x31;	//49
        public const ushort MeasA2B1B2 = 0x32;	//50
        public const ushort MeasA1A2B1B2 = 0x33;	//51

        /// <summary>
        /// A zero nibble means no port of that kind: MeasA1A2 has no B bits and MeasB1B2 has no A
        /// bits.
        /// </summary>
        public const ushort MeasA1B1 = 0x11;	//17
        public const ushort MeasA1A2 = 0x03;	//3
        public const ushort MeasA1B2 = 0x21;	//33
        public const ushort MeasB1B2 = 0x30;	//48
        public const ushort MeasA2B1 = 0x12;	//18
        public const ushort MeasA2B2 = 0x22;	//34
        public const ushort MeasA1A2B1 = 0x13;	//19
        public const ushort MeasA1A2B2 = 0x23;	//35

        /// <summary>
        /// Ports 3 and 4 use 0x04 and 0x08 for A and 0x40 and 0x80 for B, e.g. MeasA4B3 = 0x08 |
        /// 0x40 = 0x48.
        /// </summary>
        public const ushort MeasA1B3 = 0x41;	//65
        public const ushort MeasA1B4 = 0x81;	//129
        public const ushort MeasA2B3 = 0x42;	//66
        public const ushort MeasA2B4 = 0x82;	//130
        public const ushort MeasA3B1 = 0x14;	//20
        public const ushort MeasA3B2 = 0x24;	//36
        public const ushort MeasA3B3 = 0x44;	//68
        public const ushort MeasA3B4 = 0x84;	//132
        public const ushort MeasA4B1 = 0x18;	//24
        public const ushort MeasA4B2 = 0x28;	//40
        public const ushort MeasA4B3 = 0x48;	//72
        public const ushort MeasA4B4 = 0x88;	//136

        /// <summary>
        /// A-only pairs keep the upper nibble zero, e.g. MeasA2A4 = 0x02 | 0x08 = 0x0A.
        /// </summary>
        public const ushort MeasA1A3 = 0x05;	//5
        public const ushort MeasA1A4 = 0x09;	//9
        public const ushort MeasA2A3 = 0x06;	//6
        public const ushort MeasA2A4 = 0x0A;	//10
        public const ushort MeasA3A4 = 0x0C;	//12

        /// <summary>
        /// B-only pairs keep the lower nibble zero, e.g. MeasB2B4 = 0x20 | 0x80 = 0xA0, decimal
        /// 160.
        /// </summary>
        public const ushort MeasB1B3 = 0x50;
        public const ushort MeasB1B4 = 0x90;
        public const ushort MeasB2B3 = 0x60;
        public const ushort MeasB2B4 = 0xA0;
        public const ushort MeasB3B4 = 0xC0;

        /*** MA1E3 control index defintions ***/

        //Basic A/B cal
        public const ushort MeasA1B1B2_mp70 = 0x31;	//49
        /// <summary>
        /// Each basic group fixes two B bits in the upper nibble and steps one A bit through 0x1,
        /// 0x2, 0x4 and 0x8; the first two codes of the B1B2 group equal MeasA1B1B2 and MeasA2B1B2.
        /// </summary>
        public const ushort MeasA2B1B2_mp70 = 0x32;	//50
        public const ushort MeasA3B1B2_mp70 = 0x34;	//52
        public const ushort MeasA4B1B2_mp70 = 0x38;	//56

        public const ushort MeasA1B1B3_mp70 = 0x51;	//81
        public const ushort MeasA2B1B3_mp70 = 0x52;	//82
        public const ushort MeasA3B1B3_mp70 = 0x54;	//84
        public const ushort MeasA4B1B3_mp70 = 0x58;	//88

        public const ushort MeasA1B1B4_mp70 = 0x91;	//145
        public const ushort MeasA2B1B4_mp70 = 0x92;	//146
        public const ushort MeasA3B1B4_mp70 = 0x94;	//148
        public const ushort MeasA4B1B4_mp70 = 0x98;	//152

        public const ushort MeasA1B2B3_mp70 = 0x61;	//97
        public const ushort MeasA2B2B3_mp70 = 0x62;	//98
        public const ushort MeasA3B2B3_mp70 = 0x64;	//100
        public const ushort MeasA4B2B3_mp70 = 0x68;	//104

        public const ushort MeasA1B2B4_mp70 = 0xA1;	//161
        public const ushort MeasA2B2B4_mp70 = 0xA2;	//162
        public const ushort MeasA3B2B4_mp70 = 0xA4;	//164
        public const ushort MeasA4B2B4_mp70 = 0xA8;	//168

        public const ushort MeasA1B3B4_mp70 = 0xC1;	//193
        public const ushort MeasA2B3B4_mp70 = 0xC2;	//194
        public const ushort MeasA3B3B4_mp70 = 0xC4;	//196
        public const ushort MeasA4B3B4_mp70 = 0xC8;	//200

        //Full A/B cal
        public const ushort MeasA1A3B1B2_mp70 = 0x35;	//53
        /// <summary>
        /// The full groups set two A bits, so the low nibble is 0x5, 0x9, 0x6 or 0xA for A1A3,
        /// A1A4, A2A3 and A2A4, e.g. MeasA2A4B1B3_mp70 = 0x0A | 0x50 = 0x5A.
        /// </summary>
        public const ushort MeasA1A4B1B2_mp70 = 0x39;	//57
        public const ushort MeasA2A3B1B2_mp70 = 0x36;	//54
        public const ushort MeasA2A4B1B2_mp70 = 0x3A;	//58

        public const ushort MeasA1A3B1B3_mp70 = 0x55;	//85
        public const ushort MeasA1A4B1B3_mp70 = 0x59;	//89
        public const ushort MeasA2A3B1B3_mp70 = 0x56;	//86
        public const ushort MeasA2A4B1B3_mp70 = 0x5A;	//90
 
        public const ushort MeasA1A3B1B4_mp70 = 0x95;	//149
        public const ushort MeasA1A4B1B4_mp70 = 0x99;	//153
        public const ushort MeasA2A3B1B4_mp70 = 0x96;	//150
        public const ushort MeasA2A4B1B4_mp70 = 0x9A;	//154

        public const ushort MeasA1A3B2B3_mp70 = 0x65;	//101
        public const ushort MeasA1A4B2B3_mp70 = 0x69;	//105
        public const ushort MeasA2A3B2B3_mp70 = 0x66;	//102
        public const ushort MeasA2A4B2B3_mp70 = 0x6A;	//106

        public const ushort MeasA1A3B2B4_mp70 = 0xA5;	//165
        public const ushort MeasA1A4B2B4_mp70 = 0xA9;	//169
        public const ushort MeasA2A3B2B4_mp70 = 0xA6;	//166
        public const ushort MeasA2A4B2B4_mp70 = 0xAA;	//170

        public const ushort MeasA1A3B3B4_mp70 = 0xC5;	//197
        public const ushort MeasA1A4B3B4_mp70 = 0xC9;	//201
        public const ushort MeasA2A3B3B4_mp70 = 0xC6;	//198
        public const ushort MeasA2A4B3B4_mp70 = 0xCA;	//202

        //Limited case for interconnectivity check
        public const ushort MeasA1A2_mp70 = 0x03;	//3
        public const ushort MeasA3A4_mp70 = 0x0C;	//12

        /*** Trigger from mapper itself defintions ***/

        public const ushort MeasS11 = 0x11;	//17
        /// <summary>
        /// An S-parameter code puts its first index on a B bit and its second on an A bit. For
        /// example, MeasS21 = B2 0x20 | A1 0x01 = 0x21, equal to MeasA1B2, and MeasS13 = 0x10 |
        /// 0x04 = 0x14.
        /// </summary>
        public const ushort MeasS22 = 0x22;	//34
        public const ushort MeasS21 = 0x21;	//33
        public const ushort MeasS12 = 0x12;	//18
        public const ushort MeasS13 = 0x14;	//20
        public const ushort MeasS14 = 0x18;	//24
        public const ushort MeasS23 = 0x24;	//36
        public const ushort MeasS24 = 0x28;	//40

        public const ushort MeasS31 = 0x41;	//65
        public const ushort MeasS32 = 0x42;	//66
        public const ushort MeasS33 = 0x44;	//68
        public const ushort MeasS34 = 0x48;	//72
        public const ushort MeasS41 = 0x81;	//129
        public const ushort MeasS42 = 0x82;	//130
        public const ushort MeasS43 = 0x84;	//132
        public const ushort MeasS44 = 0x88;	//136

        /// <summary>
        /// MeasBxOver1 equals MeasA1B1B2, while MeasB1Over1 and MeasB2Over1 set a single B bit and
        /// no A bit.
        /// </summary>
        public const ushort MeasBxOver1 = 0x31;	//49
        public const ushort MeasB1Over1 = 0x10;	//16
        public const ushort MeasB2Over1 = 0x20;	//32

        public const ushort MeasMixerGainF = 0x20;	//32
        public const ushort MeasMixerGainR = 0x10;	//16
        /// <summary>
        /// MeasMixerMatchF and MeasMixerMatchR are the same constant, so a switch over ushort
        /// cannot list both as case labels; the compiler rejects a repeated case value, and the
        /// same holds for every other pair of equal codes here.
        /// </summary>
        public const ushort MeasMixerMatchF = 0x33;	//51
        public const ushort MeasMixerMatchR = 0x33;	//51

		/*** All S-Paramter measurement config ***/

		public const ushort MeasAllSparam = 0x33; //B1B2
		/// <summary>
		/// 0xFF sets all eight bits, A1 to A4 and B1 to B4.
		/// </summary>
		public const ushort MeasAllSparamMultiPort = 0xFF; //B1B2
        /// <summary>
        /// The legacy codes set the same port numbers in both nibbles, e.g. MeasAllSparamP134 =
        /// 0x0D | 0xD0 = 0xDD, ports 1, 3 and 4 on both A and B.
        /// </summary>
        public const ushort MeasAllSparamP12 = 0x33;  //Old Definition for support off legacy 4-port: B1B2
        public const ushort MeasAllSparamP13 = 0x55;  //Old Definition for support of legacy 4-port: B1B3
        public const ushort MeasAllSparamP14 = 0x99;  //Old Definition for support of legacy 4-port: B1B4
        public const ushort MeasAllSparamP23 = 0x66;  //Old Definition for support of legacy 4-port: B2B3
        public const ushort MeasAllSparamP24 = 0xAA;  //Old Definition for support of legacy 4-port: B2B4
        public const ushort MeasAllSparamP34 = 0xCC;	//Old Definition for support of legacy 4-port: B3B4
        public const ushort MeasAllSparamP123 = 0x77;	//Old Definition for support of legacy 4-port: B1B2B3
        public const ushort MeasAllSparamP124 = 0xBB;	//Old Definition for support of legacy 4-port: B1B2B4
        public const ushort MeasAllSparamP134 = 0xDD;	//Old Definition for support of legacy 4-port: B1B3B4
        public const ushort MeasAllSparamP234 = 0xEE;	//Old Definition for support of legacy 4-port: B2B3B4
    }
}
