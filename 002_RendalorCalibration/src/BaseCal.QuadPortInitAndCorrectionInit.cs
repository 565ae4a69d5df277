/*
 * Prepares the shared fields that BaseCal's calibration and correction code reads, by picking
 * buffers out of the channel's S-parameter table and choosing error-term indices for a given set
 * of calibrated ports. PerformCorrectionInit loads the per-port-pair S fields (S11r through S44c)
 * from channelAccessPoint.SparamData. init_24Quad then copies those fields into generic a/b/c
 * slots, together with a/b/c error-term indices, for one three-port subset of a four-port setup.
 * init_Quad_SP and init_Quad_ArbImp instead read table entries straight into generic x/y (and z)
 * slots for a port pair or triple, and init_Quad sets x/y indices and label strings for the port 1
 * and 2 pair. Every selector switches on a CalPortBit mask, and a mask that matches no case leaves
 * all fields as an earlier call left them.
 */
using Rendalor.MathLibary;
using AC_MiddleTierPublic;
namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Maps the three ports set in thisPort, in ascending order, onto the letters a, b and c.
        /// Each letter pair then receives the error-term index and the S fields for that pair of
        /// physical ports. For example, bit0|bit2|bit3 gives a=port 1, b=port 3 and c=port 4, so
        /// ETbc becomes ETS34 and Sbcr takes S34r. The S fields are read as they stand at call
        /// time, so PerformCorrectionInit must already have run with NPorts equal to 4. Otherwise
        /// the S13 to S44 fields still hold whatever they held before.
        /// </summary>
        protected void init_24Quad(MTEnum.CalPortBit thisPort)
        {
            // Casting the flags to int lets each case name an OR of three bits. Only the four
            // three-bit masks are listed, so a mask with one, two or four bits set matches nothing
            // and every a/b/c field keeps its old value.
            switch ((int)thisPort)
            {
                // Ports 1, 2 and 3: a, b and c map straight onto 1, 2 and 3, so every index and S
                // field keeps its own digits.
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit2):
                    {
                        //terms 1-3
                        EDa = (int)MTEnum.ErrorTerms.EDR1;
                        EDb = (int)MTEnum.ErrorTerms.EDR2;
                        EDc = (int)MTEnum.ErrorTerms.EDR3;
                        EPaS = (int)MTEnum.ErrorTerms.EPS1;
                        EPbS = (int)MTEnum.ErrorTerms.EPS2;
                        EPcS = (int)MTEnum.ErrorTerms.EPS3;
                        EPaL = (int)MTEnum.ErrorTerms.EPL1;
                        EPbL = (int)MTEnum.ErrorTerms.EPL2;
                        EPcL = (int)MTEnum.ErrorTerms.EPL3;
                        // ET indices cover all nine ordered letter pairs, diagonal included (ETaa,
                        // ETbb, ETcc), while the EX indices below cover only the six off-diagonal
                        // pairs, each in both directions.
                        ETaa = (int)MTEnum.ErrorTerms.ETS11;
                        ETab = (int)MTEnum.ErrorTerms.ETS12;
                        ETac = (int)MTEnum.ErrorTerms.ETS13;
                        ETba = (int)MTEnum.ErrorTerms.ETS21;
                        ETbb = (int)MTEnum.ErrorTerms.ETS22;
                        ETbc = (int)MTEnum.ErrorTerms.ETS23;
                        ETca = (int)MTEnum.ErrorTerms.ETS31;
                        ETcb = (int)MTEnum.ErrorTerms.ETS32;
                        ETcc = (int)MTEnum.ErrorTerms.ETS33;
                        EXab = (int)MTEnum.ErrorTerms.EXL12;
                        EXba = (int)MTEnum.ErrorTerms.EXL21;
                        EXac = (int)MTEnum.ErrorTerms.EXL13;
                        EXca = (int)MTEnum.ErrorTerms.EXL31;
                        EXbc = (int)MTEnum.ErrorTerms.EXL23;
                        EXcb = (int)MTEnum.ErrorTerms.EXL32;

                        // Saar through Sccc follow the same letter-to-port mapping as the ET
                        // indices above, once for the r set and once for the c set.
                        Saar = S11r;
                        Sabr = S12r;
                        Sacr = S13r;
                        Sbar = S21r;
                        Sbbr = S22r;
                        Sbcr = S23r;
                        Scar = S31r;
                        Scbr = S32r;
                        Sccr = S33r;
                        Saac = S11c;
                        Sabc = S12c;
                        Sacc = S13c;
                        Sbac = S21c;
                        Sbbc = S22c;
                        Sbcc = S23c;
                        Scac = S31c;
                        Scbc = S32c;
                        Sccc = S33c;
                    }
                    break;
                // Ports 1, 2 and 4: c now stands for port 4, so every term involving c uses digit
                // 4, for example ETcb = ETS42 and EXac = EXL14. The a/b terms match the 1, 2, 3
                // case.
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit3):
                    {
                        //terms 1,2 and 4
                        EDa = (int)MTEnum.ErrorTerms.EDR1;
                        EDb = (int)MTEnum.ErrorTerms.EDR2; 
                        EDc = (int)MTEnum.ErrorTerms.EDR4;
                        EPaS = (int)MTEnum.ErrorTerms.EPS1;
                        EPbS = (int)MTEnum.ErrorTerms.EPS2; 
                        EPcS = (int)MTEnum.ErrorTerms.EPS4;
                        EPaL = (int)MTEnum.ErrorTerms.EPL1;
                        EPbL = (int)MTEnum.ErrorTerms.EPL2; 
                        EPcL = (int)MTEnum.ErrorTerms.EPL4;
                        ETaa = (int)MTEnum.ErrorTerms.ETS11;
                        ETab = (int)MTEnum.ErrorTerms.ETS12; 
                        ETac = (int)MTEnum.ErrorTerms.ETS14;
                        ETba = (int)MTEnum.ErrorTerms.ETS21;
                        ETbb = (int)MTEnum.ErrorTerms.ETS22; 
                        ETbc = (int)MTEnum.ErrorTerms.ETS24;
                        ETca = (int)MTEnum.ErrorTerms.ETS41;
                        ETcb = (int)MTEnum.ErrorTerms.ETS42; 
                        ETcc = (int)MTEnum.ErrorTerms.ETS44;
                        EXab = (int)MTEnum.ErrorTerms.EXL12;
                        EXba = (int)MTEnum.ErrorTerms.EXL21; 
                        EXac = (int)MTEnum.ErrorTerms.EXL14;
                        EXca = (int)MTEnum.ErrorTerms.EXL41;
                        EXbc = (int)MTEnum.ErrorTerms.EXL24;
                        EXcb = (int)MTEnum.ErrorTerms.EXL42;

                        // Port 4 fields fill the c positions, so Sacr takes S14r and Scar takes
                        // S41r.
                        Saar = S11r;
                        Sabr = S12r;
                        Sacr = S14r;
                        Sbar = S21r;
                        Sbbr = S22r;
                        Sbcr = S24r;
                        Scar = S41r;
                        Scbr = S42r;
                        Sccr = S44r;
                        Saac = S11c;
                        Sabc = S12c;
                        Sacc = S14c;
                        Sbac = S21c;
                        Sbbc = S22c;
                        Sbcc = S24c;
                        Scac = S41c;
                        Scbc = S42c;
                        Sccc = S44c;
                    }
                    break;
                // Ports 1, 3 and 4: a is still port 1 but b shifts to port 3, so ETab becomes
                // ETS13 and EXbc becomes EXL34.
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit2 | MTEnum.CalPortBit.bit3):
                    {
                        //terms 1, 3, 4
                        EDa = (int)MTEnum.ErrorTerms.EDR1;
                        EDb = (int)MTEnum.ErrorTerms.EDR3; 
                        EDc = (int)MTEnum.ErrorTerms.EDR4;
                        EPaS = (int)MTEnum.ErrorTerms.EPS1;
                        EPbS = (int)MTEnum.ErrorTerms.EPS3; 
                        EPcS = (int)MTEnum.ErrorTerms.EPS4;
                        EPaL = (int)MTEnum.ErrorTerms.EPL1;
                        EPbL = (int)MTEnum.ErrorTerms.EPL3; 
                        EPcL = (int)MTEnum.ErrorTerms.EPL4;
                        ETaa = (int)MTEnum.ErrorTerms.ETS11;
                        ETab = (int)MTEnum.ErrorTerms.ETS13; 
                        ETac = (int)MTEnum.ErrorTerms.ETS14;
                        ETba = (int)MTEnum.ErrorTerms.ETS31;
                        ETbb = (int)MTEnum.ErrorTerms.ETS33; 
                        ETbc = (int)MTEnum.ErrorTerms.ETS34;
                        ETca = (int)MTEnum.ErrorTerms.ETS41;   
                        ETcb = (int)MTEnum.ErrorTerms.ETS43; 
                        ETcc = (int)MTEnum.ErrorTerms.ETS44;
                        EXab = (int)MTEnum.ErrorTerms.EXL13;
                        EXba = (int)MTEnum.ErrorTerms.EXL31; 
                        EXac = (int)MTEnum.ErrorTerms.EXL14;
                        EXca = (int)MTEnum.ErrorTerms.EXL41;
                        EXbc = (int)MTEnum.ErrorTerms.EXL34;
                        EXcb = (int)MTEnum.ErrorTerms.EXL43;
                        
                        //and the scattering paramters for the uncorrected, correction is a function of s,p and L
                        Saar = S11r;
                        Sabr = S13r;
                        Sacr = S14r;
                        Sbar = S31r;
                        Sbbr = S33r;
                        Sbcr = S34r;
                        Scar = S41r;
                        Scbr = S43r;
                        Sccr = S44r;
                        Saac = S11c;
                        Sabc = S13c;
                        Sacc = S14c;
                        Sbac = S31c;
                        Sbbc = S33c;
                        Sbcc = S34c;
                        Scac = S41c;
                        Scbc = S43c;
                        Sccc = S44c;
                    }
                    break;
                // Ports 2, 3 and 4: port 1 drops out entirely, so a is port 2 and ETaa becomes
                // ETS22. No term or S field with digit 1 is touched.
                case (int)(MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit2 | MTEnum.CalPortBit.bit3):
                    {
                        //terms 2, 3, 4
                        EDa = (int)MTEnum.ErrorTerms.EDR2;
                        EDb = (int)MTEnum.ErrorTerms.EDR3; 
                        EDc = (int)MTEnum.ErrorTerms.EDR4;
                        EPaS = (int)MTEnum.ErrorTerms.EPS2;
                        EPbS = (int)MTEnum.ErrorTerms.EPS3; 
                        EPcS = (int)MTEnum.ErrorTerms.EPS4;
                        EPaL = (int)MTEnum.ErrorTerms.EPL2;
                        EPbL = (int)MTEnum.ErrorTerms.EPL3; 
                        EPcL = (int)MTEnum.ErrorTerms.EPL4;
                        ETaa = (int)MTEnum.ErrorTerms.ETS22;
                        ETab = (int)MTEnum.ErrorTerms.ETS23; 
                        ETac = (int)MTEnum.ErrorTerms.ETS24;
                        ETba = (int)MTEnum.ErrorTerms.ETS32;
                        ETbb = (int)MTEnum.ErrorTerms.ETS33; 
                        ETbc = (int)MTEnum.ErrorTerms.ETS34;
                        ETca = (int)MTEnum.ErrorTerms.ETS42;   
                        ETcb = (int)MTEnum.ErrorTerms.ETS43; 
                        ETcc = (int)MTEnum.ErrorTerms.ETS44;
                        EXab = (int)MTEnum.ErrorTerms.EXL23;
                        EXba = (int)MTEnum.ErrorTerms.EXL32; 
                        EXac = (int)MTEnum.ErrorTerms.EXL24;
                        EXca = (int)MTEnum.ErrorTerms.EXL42;
                        EXbc = (int)MTEnum.ErrorTerms.EXL34;
                        EXcb = (int)MTEnum.ErrorTerms.EXL43;
                        // No port 1 field is read in this case, so S11r, S12r and the other port 1
                        // fields play no part in the a/b/c slots for this subset.
                        Saar = S22r;
                        Sabr = S23r;
                        Sacr = S24r;
                        Sbar = S32r;
                        Sbbr = S33r;
                        Sbcr = S34r;
                        Scar = S42r;
                        Scbr = S43r;
                        Sccr = S44r;
                        Saac = S22c;
                        Sabc = S23c;
                        Sacc = S24c;
                        Sbac = S32c;
                        Sbbc = S33c;
                        Sbcc = S34c;
                        Scac = S42c;
                        Scbc = S43c;
                        Sccc = S44c;
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads table buffers for one port pair into the generic x/y slots, where x is the
        /// lower-numbered port and y the higher. Each slot has an r version and a c version taken
        /// from different SparamData entries. For bit1|bit2 (ports 2 and 3), Sxxr takes CH1_S22_3,
        /// Sxyr CH1_S23_13, Syxr CH1_S32_15 and Syyr CH1_S33_16. When channelAccessPoint is null,
        /// the choice is handed to _nUnit_init_Quad_SP with the same mask and the table is not
        /// touched here.
        /// </summary>
        private void init_Quad_SP(MTEnum.CalPortBit thisPort)
        {
            //start with the uncorrected s-parameters
            // the ordering of S-parameters in this buffer is a function of the port
            // for instance, for portA: S11, S12, S21, S22
            // For S31 etc, thes follow
            if (null != channelAccessPoint)
            {
                // Only the six two-bit masks are listed. A single port or a three-port mask
                // matches no case, and the eight x/y fields keep their previous values.
                switch ((int)thisPort)
                {
                    // Ports 1 and 2 use the same table entries that PerformCorrectionInit loads
                    // into S11r through S22c.
                    case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit1):
                        {
                            Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_0].DataBuffer;
                            Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S12_1].DataBuffer;
                            Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S21_2].DataBuffer;
                            Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S22_3].DataBuffer;
                            Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_4].DataBuffer;
                            Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S12_5].DataBuffer;
                            Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S21_6].DataBuffer;
                            Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S22_7].DataBuffer;
                        }
                        break;
                    // Port 3 entries are read straight from the table here, so this case does not
                    // depend on PerformCorrectionInit having run with NPorts equal to 4.
                    case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit2):
                        {
                            Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_0].DataBuffer;
                            Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S13_12].DataBuffer;
                            Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S31_14].DataBuffer;
                            Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S33_16].DataBuffer;
                            Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_4].DataBuffer;
                            Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S13_17].DataBuffer;
                            Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S31_19].DataBuffer;
                            Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S33_21].DataBuffer;
                        }
                        break;
                    // In all three pairs with port 4, Syyr and Syyc come from the S44 entries and
                    // Sxy/Syx from the entries pairing the lower port with port 4.
                    case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit3):
                        {
                            Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_0].DataBuffer;
                            Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S14_27].DataBuffer;
                            Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S41_30].DataBuffer;
                            Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S44_33].DataBuffer;
                            Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_4].DataBuffer;
                            Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S14_34].DataBuffer;
                            Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S41_37].DataBuffer;
                            Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S44_40].DataBuffer;
                        }
                        break;
                    // Neither port is port 1, so Sxx comes from the port 2 reflection entries
                    // (CH1_S22_3 and CH1_S22_7) rather than the S11 ones.
                    case (int)(MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit2):
                        {
                            Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S22_3].DataBuffer;
                            Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S23_13].DataBuffer;
                            Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S32_15].DataBuffer;
                            Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S33_16].DataBuffer;
                            Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S22_7].DataBuffer;
                            Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S23_18].DataBuffer;
                            Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S32_20].DataBuffer;
                            Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S33_21].DataBuffer;
                        }
                        break;
                    case (int)(MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit3):
                        {
                            Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S22_3].DataBuffer;
                            Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S24_28].DataBuffer;
                            Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S42_31].DataBuffer;
                            Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S44_33].DataBuffer;
                            Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S22_7].DataBuffer;
                            Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S24_35].DataBuffer;
                            Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S42_38].DataBuffer;
                            Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S44_40].DataBuffer;
                        }
                        break;
                    // Ports 3 and 4: Sxx reads the S33 entries and Syy the S44 entries.
                    case (int)(MTEnum.CalPortBit.bit2 | MTEnum.CalPortBit.bit3):
                        {
                            Sxxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S33_16].DataBuffer;
                            Sxyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S34_29].DataBuffer;
                            Syxr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S43_32].DataBuffer;
                            Syyr = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S44_33].DataBuffer;
                            Sxxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S33_21].DataBuffer;
                            Sxyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S34_36].DataBuffer;
                            Syxc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S43_39].DataBuffer;
                            Syyc = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S44_40].DataBuffer;
                        }
                        break;
                }           
            }
            else
            {
                // Fallback when no channel access point is set. It receives the unchanged mask and
                // fills the x/y slots on its own.
                _nUnit_init_Quad_SP(thisPort);
            }
        }
        /// <summary>
        /// Fills the p slots from ARB table entries, either for a port pair (2x2, Sxxp to Syyp) or
        /// for a port triple (3x3, adding the z row and column). It records the chosen ports as
        /// zero-based indices in arb1, arb2 and arb3, with bit0 giving 0 through bit3 giving 3. For
        /// bit1|bit3 that gives arb1 = 1, arb2 = 3 and Sxyp from ARB_S24_42. A one-port or
        /// four-port mask matches no case and changes nothing. channelAccessPoint is read with no
        /// null check, so it must be set, or a NullReferenceException results.
        /// </summary>
        private void init_Quad_ArbImp(MTEnum.CalPortBit thisPort)
        {
            // save S-params from Arb_z probe cal. (for arbitrary impedance conversion)
            switch ((int)thisPort)
            {
                // Two-port cases set only the four x/y slots plus arb1 and arb2. Sxzp, Syzp, Szxp,
                // Szyp, Szzp and arb3 keep whatever an earlier three-port call left in them.
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit1):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S11_8].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S12_9].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S21_10].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S22_11].DataBuffer;
                        arb1 = 0;
                        arb2 = 1;
                    }
                    break;
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit2):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S11_8].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S13_22].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S31_24].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S33_26].DataBuffer;
                        arb1 = 0;
                        arb2 = 2;
                    }
                    break;
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit3):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S11_8].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S14_41].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S41_44].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S44_47].DataBuffer;
                        arb1 = 0;
                        arb2 = 3;

                    }
                    break;
                case (int)(MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit2):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S22_11].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S23_23].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S32_25].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S33_26].DataBuffer;
                        arb1 = 1;
                        arb2 = 2;
                    }
                    break;
                case (int)(MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit3):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S22_11].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S24_42].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S42_45].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S44_47].DataBuffer;
                        arb1 = 1;
                        arb2 = 3;
                    }
                    break;
                // Ports 3 and 4 give arb1 = 2 and arb2 = 3, one less than the port digits in the
                // ARB entry names.
                case (int)(MTEnum.CalPortBit.bit2 | MTEnum.CalPortBit.bit3):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S33_26].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S34_43].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S43_46].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S44_47].DataBuffer;
                        arb1 = 2;
                        arb2 = 3;
                    }
                    break;
                // Three-port masks fill the full 3x3 set, with x, y and z as the ports in
                // ascending order. Here x=port 1, y=port 2 and z=port 3, so Sxzp reads ARB_S13_22
                // and arb3 = 2.
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit2):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S11_8].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S12_9].DataBuffer;
                        Sxzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S13_22].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S21_10].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S22_11].DataBuffer;
                        Syzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S23_23].DataBuffer;
                        Szxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S31_24].DataBuffer;
                        Szyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S32_25].DataBuffer;
                        Szzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S33_26].DataBuffer;
                        arb1 = 0;
                        arb2 = 1;
                        arb3 = 2;
                    }
                    break;
                // With port 4 as z, every z slot reads a port 4 entry, for example Sxzp from
                // ARB_S14_41 and Szzp from ARB_S44_47, and arb3 = 3.
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit3):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S11_8].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S12_9].DataBuffer;
                        Sxzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S14_41].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S21_10].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S22_11].DataBuffer;
                        Syzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S24_42].DataBuffer;
                        Szxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S41_44].DataBuffer;
                        Szyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S42_45].DataBuffer;
                        Szzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S44_47].DataBuffer;
                        arb1 = 0;
                        arb2 = 1;
                        arb3 = 3;
                    }
                    break;
                // Port 2 is skipped: y is port 3 (arb2 = 2) and z is port 4 (arb3 = 3), so Syyp
                // reads ARB_S33_26.
                case (int)(MTEnum.CalPortBit.bit0 | MTEnum.CalPortBit.bit2 | MTEnum.CalPortBit.bit3):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S11_8].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S13_22].DataBuffer;
                        Sxzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S14_41].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S31_24].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S33_26].DataBuffer;
                        Syzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S34_43].DataBuffer;
                        Szxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S41_44].DataBuffer;
                        Szyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S43_46].DataBuffer;
                        Szzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S44_47].DataBuffer;
                        arb1 = 0;
                        arb2 = 2;
                        arb3 = 3;
                    }
                    break;
                // Ports 2, 3 and 4: every index is one higher than in the 1, 2, 3 case, and no
                // port 1 entry is read.
                case (int)(MTEnum.CalPortBit.bit1 | MTEnum.CalPortBit.bit2 | MTEnum.CalPortBit.bit3):
                    {
                        Sxxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S22_11].DataBuffer;
                        Sxyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S23_23].DataBuffer;
                        Sxzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S24_42].DataBuffer;
                        Syxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S32_25].DataBuffer;
                        Syyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S33_26].DataBuffer;
                        Syzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S34_43].DataBuffer;
                        Szxp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S42_45].DataBuffer;
                        Szyp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S43_46].DataBuffer;
                        Szzp = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.ARB_S44_47].DataBuffer;
                        arb1 = 1;
                        arb2 = 2;
                        arb3 = 3;
                    }
                    break;
            }
        }
        /// <summary>
        /// Sets the x/y error-term indices, term numbers and label strings used for a two-port
        /// correction. Only the bit0|bit1 mask (ports 1 and 2) is handled, and any other mask
        /// leaves every field as it was. The method is virtual, so a derived class can override it
        /// to cover other pairs.
        /// </summary>
        protected virtual void init_Quad(AC_MiddleTierPublic.MTEnum.CalPortBit calPort)
        {
            // These fixed numbers are stored unchanged into AxBx, AyBy, Tyy, Txx, Txy and Tyx in
            // the port 1 and 2 case. They are plain ints and are not taken from ErrorTerms.
            int axBxTerm = 52;
            int ayByTerm = 49;
            int tyyTerm = 15;
            int txxTerm = 12;
            int txyTerm = 13;
            int tyxTerm = 14;
            


            // Unlike the int switches above, this one switches on the enum itself. The OR of two
            // CalPortBit flags is a constant, so it can serve as a case label.
            switch (calPort)
            {
                case AC_MiddleTierPublic.MTEnum.CalPortBit.bit0 | AC_MiddleTierPublic.MTEnum.CalPortBit.bit1:
                    //port1<-->port2
                    EDx = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.EDR1;
                    EDy = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.EDR2;
                    Tyy = tyyTerm;
                    Txx = txxTerm;
                    Txy = txyTerm;
                    Tyx = tyxTerm;
                    EPxS = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.EPS1;
                    EPyS = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.EPS2;
                    ETxy = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.ETS12;
                    ETyx = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.ETS21;
                    ETxx = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.ETS11;
                    ETyy = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.ETS22;
                    EPxL = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.EPL1;
                    EPyL = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.EPL2;

                    // strPort and strPort12 both hold T12. The T, X and S-label strings below use
                    // the same port 1 and port 2 digits as the indices.
                    strPort = "T12";
                    strPort11 = "T11";
                    strPort12 = "T12";
                    strPort21 = "T21";
                    strPort22 = "T22";
                    // The enum-typed fields hold ETS12, ETS21, EPL1 and EPL2 as ErrorTerms values,
                    // next to the int versions kept in ETxy, ETyx, EPxL and EPyL.
                    enumxy = AC_MiddleTierPublic.MTEnum.ErrorTerms.ETS12;
                    enumyx = AC_MiddleTierPublic.MTEnum.ErrorTerms.ETS21;
                    enumLMx = AC_MiddleTierPublic.MTEnum.ErrorTerms.EPL1;
                    enumLMy = AC_MiddleTierPublic.MTEnum.ErrorTerms.EPL2;
                    EXxy = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.EXL12;
                    EXyx = (int)AC_MiddleTierPublic.MTEnum.ErrorTerms.EXL21;
                    strX12 = "X12";
                    strX21 = "X21";
                    // AxBx and AyBy take the locals 52 and 49 set at the top of the method.
                    AxBx = axBxTerm;
                    AyBy = ayByTerm;
                    strR11 = "S11R";
                    strR12 = "S12R";
                    strR21 = "S21R";
                    strR22 = "S22R";
                    strC11 = "S11C";
                    strC12 = "S12C";
                    strC21 = "S21C";
                    strC22 = "S22C";
                    // These port numbers are one-based (1 and 2), whereas init_Quad_ArbImp stores
                    // zero-based ports in arb1 and arb2.
                    xxport = 1;
                    yyport = 2;
                    break;
            }
        }
        /// <summary>
        /// Sets only the four transmission fields, all from the CH1_S11 table entries. S12r and
        /// S21r are both set from the CH1_S11_0 entry, and S12c and S21c both from the CH1_S11_4
        /// entry. S11r, S22r and the four-port fields are not set here and keep their earlier
        /// values. channelAccessPoint must be non-null, since it is read without a check.
        /// </summary>
        private void PerformCorrectionMixerInit()
        {
            // we need either S12 or the S21 and (S12 convert)
            // we obtain the open/thru/reflection (for elec. cal.) or Match/Open/Short (for mech. cal.)
            //(sets of uncorrected S-paramaters for S12 are   0 and 4
            S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_0].DataBuffer;
            S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_0].DataBuffer;
            S12c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_4].DataBuffer;
            S21c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_4].DataBuffer;
        }
        /// <summary>
        /// Loads the per-pair S fields from channelAccessPoint.SparamData. The eight port 1/2
        /// fields are always loaded; the twenty-four fields involving port 3 or 4 are loaded only
        /// when NPorts is exactly 4. Each pair has an r field and a c field read from separate
        /// table entries, for example S13r from CH1_S13_12 and S13c from CH1_S13_17. init_24Quad
        /// reads these fields, so this method has to run first for a three-port subset to see
        /// current data. It is virtual, so a derived class can replace this loading.
        /// </summary>
        protected virtual void PerformCorrectionInit()
        {
            S11r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_0].DataBuffer;
            S12r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S12_1].DataBuffer;
            S21r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S21_2].DataBuffer;
            S22r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S22_3].DataBuffer;
            S11c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S11_4].DataBuffer;
            S12c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S12_5].DataBuffer;
            S21c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S21_6].DataBuffer;
            S22c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S22_7].DataBuffer;
            //if 2-port only, channel 2 SP data not required
            if (NPorts == 4)
            {
                // Any NPorts other than 4, including 3, skips this block, so S13r through S44c
                // keep whatever values they had before.
                S13r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S13_12].DataBuffer;
                S14r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S14_27].DataBuffer;
                S23r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S23_13].DataBuffer;
                S24r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S24_28].DataBuffer;
                S31r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S31_14].DataBuffer;
                S32r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S32_15].DataBuffer;
                S33r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S33_16].DataBuffer;
                S34r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S34_29].DataBuffer;
                S41r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S41_30].DataBuffer;
                S42r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S42_31].DataBuffer;
                S43r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S43_32].DataBuffer;
                S44r = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S44_33].DataBuffer;
                S13c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S13_17].DataBuffer;
                S14c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S14_34].DataBuffer;
                S23c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S23_18].DataBuffer;
                S24c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S24_35].DataBuffer;
                S31c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S31_19].DataBuffer;
                S32c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S32_20].DataBuffer;
                S33c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S33_21].DataBuffer;
                S34c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S34_36].DataBuffer;
                S41c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S41_37].DataBuffer;
                S42c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S42_38].DataBuffer;
                S43c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S43_39].DataBuffer;
                S44c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CH1_S44_40].DataBuffer;
                if (myCalTypes.Count == 0)
                {
                    // The calibration list is taken from ChannelAccessPoint.TrCalibrator.CalLists
                    // only when myCalTypes is empty, and only on the four-port path. A non-empty
                    // myCalTypes is kept as it is. myCalTypes must not be null, because its Count
                    // is read first.
                    myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
                }
            }
        }
    }
}
