internal partial class Module1
{
    /// <summary>
    /// Clears bits in the Standard Event Status Register
    /// </summary>
    /// <param name="clearbits">hexadecimal value of bits to clear</param>
    internal static unsafe void baqc(CEgParser* b, byte clearbits)
    {
        short port;
        // The per-port status byte sits at 150708 plus the port value read from offset 12560, so
        // each port keeps its own byte; the same pattern recurs throughout this file.
        CEgParser* statusReg = (CEgParser*)((nint)b + *(short*)((nint)b + 12560) + 150708);
        
        *(sbyte*)statusReg = (sbyte)(~clearbits & *(byte*)statusReg & 191);
        
        // Clear bits and & 191 first, then forward the byte to the driver. 191 is 0xBF, so bit 6
        // (value 64) is always dropped from the stored byte.
        port = *(short*)((nint)b + 12560);
        
        // The port is reread after the write so the driver receives the value just stored for that
        // port.
        ni_updatestatusbyte(port, *(byte*)((nint)b + port + 150708));

        // Recompute the request-for-service state last, because clearing bits here can take away
        // the only enabled bit that was raising it.
        baqe(b);
    }
    
    /// <summary>
    /// Determine if the 488.2 status byte has changed
    /// </summary>
    /// <param name="OldStatusByte">Previous status byte.</param>
    /// <param name="OldStatusMask">Previous status mask.</param>
    /// <returns>TRUE if the status byte has changed, FALSE if it has not changed</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool baqd(CEgParser* b, byte OldStatusByte, byte OldStatusMask)
    {
        CEgParser* current;
        CEgParser* portBase;
        
        bool changed = true;

        portBase = (CEgParser*)((nint)b + *(short*)((nint)b + 12560));

        // A change is reported when a bit that is both set (150708) and enabled (150723) was
        // absent from the old mask. Example: enable 0x10, status 0x10, old mask 0x00 gives 0x10,
        // which is not zero, so the result is true.
        if ((*(byte*)((nint)portBase + 150723) & *(byte*)((nint)portBase + 150708) & ~OldStatusMask) == 0)
        {
            current = (CEgParser*)((nint)b + *(short*)((nint)b + 12560));
            
            // Reached only when the mask test found nothing new; the same test is then run against
            // the old status byte.
            if ((*(byte*)((nint)current + 150723) & *(byte*)((nint)current + 150708) & ~OldStatusByte) == 0)
            {
                // False only when neither the old mask nor the old status byte misses any bit that
                // is currently set and enabled.
                changed = false;
            }
        }

        return changed;
    }

    /// <summary>
    /// Update the request for service bit
    /// </summary>
    internal static unsafe void baqe(CEgParser* b)
    {
        bool requestFlag = true;
        bool requesting;
        
        CEgParser* portBase = (CEgParser*)((nint)b + *(short*)((nint)b + 12560));

        // Keep the previous request state so the clear below runs only on a falling edge.
        bool wasRequesting = *(byte*)((nint)portBase + 150648) != 0;
        requesting = false;

        // Service is requested whenever any status bit (150708) is also enabled (150723).
        if ((byte)(*(byte*)((nint)portBase + 150723) & *(byte*)((nint)portBase + 150708)) != 0)
        {
            requesting = true;
        }

        *(bool*)((nint)b + *(short*)((nint)b + 12560) + 150648) = requesting;
        
        // Clear the driver's request and the byte at 150663 only when the request moved from true
        // to false. A request that stays false, or any rising edge, leaves the driver untouched.
        if (!requesting && wasRequesting == requestFlag)
        {
            *(sbyte*)((nint)b + *(short*)((nint)b + 12560) + 150663) = 0;
            ni_clearrequestforservice(*(short*)((nint)b + 12560));
        }
    }
    
    /// <summary>
    /// Manage enabling or disabling the serial poll bits
    /// </summary>
    /// <param name="whichreg">Which register, so we can determine the correct bit to turn on or off</param>
    /// <param name="setthebit">TRUE if setting the bit, FALSE if clearing it.</param>
    internal static unsafe void baqg(CEgParser* b, ushort whichreg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool setthebit)
    {
        uint xtemp = default, xtempclear;
        int regNumber = whichreg;
        // Register numbers other than 17, 18 and 19 keep whichreg unchanged and a zero bit. That
        // zero bit then goes to baqf as a no-op set or clear.
        if (regNumber == 17)
        {
            // MEMORY_REG
            whichreg = 1;
            xtemp = 128;
        }
        else if (regNumber == 18)
        {
            // ERROR_REG
            whichreg = 1;
            xtemp = 8;
        }
        else if (regNumber == 19)
        {
            // CALCULATE_REG
            whichreg = 18;
            xtemp = 2;
        }
        // Only one of the set and clear masks holds the bit: when setting, the clear mask becomes
        // 0, and when clearing, the set mask becomes 0.
        xtempclear = xtemp;
        if (setthebit)
        {
            xtempclear = 0;
        }
        else
        {
            xtemp = 0;
        }
        // Register 1 is the status byte itself. It is updated only when the mode at 12592 equals
        // 1; in any other mode the call is silently ignored.
        if (whichreg == 1)
        {
            if (*(ushort*)((nint)b + 12592) == 1)
            {
                if (setthebit)
                {
                    baqb(b, (byte) xtemp);
                }
                else
                {
                    baqc(b, (byte)xtempclear);
                }
            }
        }
        else
        {
            baqf(b, whichreg, xtemp, xtempclear);
        }
    }
    
    /// <summary>
    /// Return mask based on bits we are interested in
    /// </summary>
    /// <param name="mask">what mask is</param>
    /// <param name="maskout">bits we want</param>
    /// <returns>value after applying masks</returns>
    internal static unsafe uint baqi(CEgParser* b, int mask, uint maskout)
    {
        // Only the low 16 bits of mask are kept. A maskout of 0 means no extra filtering, so
        // 0x12345 with maskout 0 gives 0x2345.
        uint result = (uint)(mask & 65535);
        if (maskout > 0)
        {
            result = result & maskout;
        }
        return result;
    }

    /// <summary>
    /// Atomic operation to update an SCPI register bit.
    /// </summary>
    /// <param name="zchannel">Currently active channel</param>
    /// <param name="whichreg">which register we are dealing with</param>
    /// <param name="setbits">bits we want to set</param>
    /// <param name="clearbits">bits we want to clear</param>
    internal static unsafe void baqm(CEgParser* b, short zchannel, ushort whichreg, uint setbits, uint clearbits)
    {
        // A null register from baqr means the channel/register pair has nothing to update, so the
        // call does nothing.
        SCPI_REG* selectedreg = baqr(b, zchannel, whichreg);
        if (selectedreg != null)
        {
            bool current_event;
            uint ltemp3, enabled_events, ltemp2;
            bool wasActive = false;
            // The comparison is between the bits at +16 and the enabled events at +12, taken
            // before the update. This lets only a real transition propagate.
            ltemp3 = (uint)(*(int*)((nint)selectedreg + 16));
            enabled_events = (uint)(*(int*)((nint)selectedreg + 12));
            if ((enabled_events & ltemp3) != 0)
            {
                wasActive = true;
            }
            // Condition bits at offset 0: set bits are ORed in, then clear bits are removed, so a
            // bit in both masks ends up cleared.
            ltemp2 = ((uint)(*(int*)selectedreg) | setbits) & ~clearbits;
            *(int*)selectedreg = (int)ltemp2;
            // Bits at +4 latch events for bits that are now 0, and bits at +8 latch events for
            // bits that are now 1. Both are ORed into the existing events and never clear them.
            // Example: +4=0x2, +8=0x1, condition=0x1 gives (0x2&~0x1)|(0x1&0x1)=0x3 added to the
            // events.
            enabled_events = (uint)(*(int*)((nint)selectedreg + 4)) & ~ltemp2 | (uint)(*(int*)((nint)selectedreg + 8)) & ltemp2 | enabled_events;
            *(int*)((nint)selectedreg + 12) = (int)enabled_events;
            current_event = false;
            if ((ltemp3 & enabled_events) != 0)
            {
                current_event = true;
            }

            // Propagate upward only when the summary state changes; this keeps the recursion
            // through baqn bounded to edges.
            if (current_event != wasActive)
            {
                baqn(b, zchannel, whichreg, current_event);
            }
        }
    }

    /// <summary>
    /// Manage enabling or disabling the serial poll bits
    /// </summary>
    /// <param name="zchannel">Current channel</param>
    /// <param name="whichreg">which register this is so we can determine the correct bit to turn on or off</param>
    /// <param name="setthebit">TRUE if setting the bit, FALSE if clearing it.</param>
    /// <remarks>WARNING: Since this is usually used in conjunction with baqm subroutine, if you make any updates to this subroutine,
    /// ensure that you make similar updates to atomic function baqm</remarks>
    internal static unsafe void baqn(CEgParser* b, short zchannel, ushort whichreg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool setthebit)
    {
        // A negative channel is treated as channel 0 so that the shift and index arithmetic below
        // stays non-negative.
        if (zchannel < 0) { zchannel = 0; }    //just in case
        uint xtemp = default;
        // Each source register is mapped to its parent register and the summary bit it drives.
        // Values outside 5..16 leave whichreg unchanged with a zero bit.
        switch (whichreg - 5)
        {
            case 0:
                // measure register
                whichreg = 1;
                xtemp = 128;
                break;
            case 1:
                // operation complete register
                whichreg = 5;
                xtemp = 512;
                break;
            case 2:
                // QUESTIONABLE_EVENT_REG
                whichreg = 6;
                // Channels above 2 share bit 3. Example: channel 0 gives 1<<1=2, channel 2 gives
                // 4, channel 5 is capped to 2 and gives 4.
                if (zchannel > 2)
                {
                    zchannel = 2;
                }
                // The shift is 1 << (zchannel + 1) because + binds tighter than <<.
                xtemp = 1U << zchannel + 1;
                break;
            case 3:
                // OPER_EVENT_REG
                whichreg = 5;
                xtemp = 1024;
                break;
            case 4:
                // OPERATION_CONDITION_REG
                if (zchannel > 9)
                {
                    zchannel = 9;
                }
                else if (zchannel == 0)
                {
                    whichreg = 5;
                    xtemp = 1024;
                    break;
                }
                whichreg = 9;
                xtemp = 1;
                // Converts to a zero-based channel index for the per-channel parent register.
                zchannel -= 1;
                break;
            case 5:
                // error reg
                whichreg = 1;
                xtemp = 8;
                break;
            case 6:
                // OPERATION_CONDITION
                whichreg = 10;
                xtemp = 512;
                break;
            case 7:
                // CALIBRATION_EVENT_REG
                if (zchannel > 2)
                {
                    zchannel = 2;
                }
                else if (zchannel == 0)
                {
                    whichreg = 11;
                    xtemp = 1;
                    break;
                }
                whichreg = 12;
                xtemp = 1;
                zchannel -= 1;
                break;
            case 8:
                // CALIBRATION_PHASE_CLEAR
                whichreg = 11;
                xtemp = 4;
                break;
            case 9:
                // HARDWARE_CONDITION
                whichreg = 10;
                xtemp = 2048;
                break;
            case 10:
                // CHANNEL_CONFIG_EVENT_REG
                whichreg = 14;
                if (zchannel > 2)
                {
                    zchannel = 2;
                }
                xtemp = 1U << zchannel + 1;
                break;
            case 11:
                // status condition
                if (zchannel > 9)
                {
                    zchannel = 9;
                }
                else if (zchannel == 0)
                {
                    whichreg = 10;
                    xtemp = 1024;
                    break;
                }
                whichreg = 16;
                xtemp = 1;
                zchannel -= 1;
                break;
        } /* WHICHREG */
        // Only one of the set and clear masks holds the bit, the same as in baqg.
        uint xtempclear = xtemp;
        if (setthebit)
        {
            xtempclear = 0;
        }
        else
        {
            xtemp = 0;
        }
        // Register 1 (the status byte) is not forwarded, so propagation stops here. Every other
        // parent is updated through baqm, which may call this method again one level up.
        if (whichreg != 1)
        {
            baqm(b, zchannel, whichreg, xtemp, xtempclear);
        }
    }
    
    /// <summary>
    /// Sets or clears the specified register bits of an SCPI register
    /// </summary>
    /// <param name="whichreg">Register</param>
    /// <param name="reg">Enabled, preset, transition, etc.</param>
    /// <param name="mask_value">Bit pattern to set or clear</param>
    internal static unsafe uint baqo(CEgParser* b, ushort whichreg, ushort reg, int mask_value)
    {
        SCPI_REG* selectedreg;
        bool current_event;
        uint ltemp3, enabled_events, ltemp2;
        int lreg;
        uint par1_status;
        bool wasActive;
        // The active channel stored at 158534 is one-based; the register lookup needs it
        // zero-based.
        short zchannel = (short)(*(short*)((nint)b + 158534) - 1);

        selectedreg = baqr(b, zchannel, whichreg);
        if (selectedreg != null)
        {
            wasActive = false;
            // The events are taken before the write. They are kept and ORed back in below, so
            // rewriting a mask never erases events already latched.
            ltemp3 = (uint)(*(int*)((nint)selectedreg + 12));
            if ((*(int*)((nint)selectedreg + 16) & (int)ltemp3) != 0)
            {
                wasActive = true;
            }


            // Values are limited to 15 bits, so bit 15 (value 32768) can never be stored in a
            // mask.
            ltemp2 = (uint)(mask_value & 32767);

            // determine which register we are trying to enable / disable
            lreg = reg;
            // reg 2 writes the mask at +8, reg 3 the mask at +4, and any other value writes the
            // enable at +16.
            if (lreg == 2)
            {
                *(int*)((nint)selectedreg + 8) = (int)ltemp2;
            }
            else if (lreg == 3)
            {
                *(int*)((nint)selectedreg + 4) = (int)ltemp2;
            }
            else
            {
                *(int*)((nint)selectedreg + 16) = (int)ltemp2;
            }
            par1_status = (uint)(*(int*)selectedreg);
            // Recomputing the events from the current condition applies a new mask right away, in
            // addition to the events already latched.
            enabled_events = (uint)(*(int*)((nint)selectedreg + 4)) & ~par1_status | (uint)(*(int*)((nint)selectedreg + 8)) & par1_status | ltemp3;
            *(int*)((nint)selectedreg + 12) = (int)enabled_events;
            current_event = false;
            if ((*(int*)((nint)selectedreg + 16) & (int)enabled_events) != 0)
            {
                current_event = true;
            }

            if (current_event != wasActive)
            {
                baqn(b, zchannel, whichreg, current_event);
            }
        }

        // Always returns 0, including when no register is found for the channel.
        return 0;
    }

    /// <summary>
    /// Return mask based on bits we are interested in
    /// </summary>
    /// <param name="mask">what mask is</param>
    /// <param name="maskout">bits we want</param>
    /// <returns>value after applying masks</returns>
    internal static unsafe uint baqp(CEgParser* b, int mask, uint maskout)
    {
        // Same as baqi, but limited to 15 bits: 0xFFFF with maskout 0 gives 0x7FFF.
        uint result = (uint)(mask & 32767);
        if (maskout > 0)
        {
            result = result & maskout;
        }
        return result;
    }
    
    /// <summary>
    /// Atomic operation to update an SCPI register bit.
    /// </summary>
    /// <param name="whichreg">Which register we are dealing with</param>
    /// <param name="setbits">Bits we want to set</param>
    /// <param name="clearbits">Bits we want to clear</param>
    internal static unsafe void baqt(CEgParser* b, ushort whichreg, ushort setbits, ushort clearbits)
    {
        bool isActive, wasActive;
        byte ltemp1;
        // Register 4 uses a 16-bit pair (condition 150742, enable 150744) that feeds status bit
        // 128. Every other value uses the 8-bit pair at 150740/150741, which feeds status bit 2.
        if (whichreg == 4)
        {
            wasActive = false;
            ushort setbits2, ltemp4;
            ushort enableMask = *(ushort*)((nint)b + 150744);
            setbits2 = *(ushort*)((nint)b + 150742);
            if ((ushort)(setbits2 & enableMask) != 0)
            {
                wasActive = true;
            }
            ltemp4 = (ushort)(((uint)setbits2 | (uint)setbits) & ~(uint)clearbits);

            *(ushort*)((nint)b + 150742) = ltemp4;
            isActive = false;
            if ((ushort)(ltemp4 & enableMask) != 0)
            {
                isActive = true;
            }
            ltemp1 = 128;
        }
        else
        {
            wasActive = false;
            byte enableBits = *(byte*)((nint)b + 150741);
            byte regBits = *(byte*)((nint)b + 150740);
            if ((byte)(regBits & enableBits) != 0)
            {
                wasActive = true;
            }
            byte newBits = (byte)(((uint)regBits | (uint)setbits) & ~(uint)clearbits);
            *(byte*)((nint)b + 150740) = newBits;
            isActive = false;
            if ((byte)(newBits & enableBits) != 0)
            {
                isActive = true;
            }
            ltemp1 = 2;
        }
        // The status byte follows only on a change, and only in mode 2 at 12592.
        if (isActive != wasActive && *(ushort*)((nint)b + 12592) == 2)
        { /* goto eventreg, send to srq routines*/
            if (isActive)
            {
                baqb(b, ltemp1);
            }
            else
            {
                baqc(b, ltemp1);
            }
        }
    }

    /// <summary>
    /// Manually enable or disable the Service Request (SRQ)
    /// </summary>
    /// <param name="setbits">Bits to set</param>
    /// <param name="clearbits">Bits to clear</param>
    internal static unsafe void baqx(CEgParser* b, byte setbits, byte clearbits)
    {
        bool isActive;
        byte ltemp, setbits2, clearbits2;
        bool wasActive = false;
        clearbits2 = *(byte*)((nint)b + 150739);
        setbits2 = *(byte*)((nint)b + 150738);
        // The byte at 150739 acts as the enable mask for the value at 150738. That same byte is
        // what baqy writes as byteb.
        if ((byte)(setbits2 & clearbits2) != 0)
        {
            wasActive = true;
        }
        ltemp = (byte)(((uint)setbits2 | (uint)setbits) & ~(uint)clearbits);
        *(byte*)((nint)b + 150738) = ltemp;
        isActive = false;
        if ((byte)(ltemp & clearbits2) != 0)
        {
            isActive = true;
        }

        // The status-byte bit 128 follows only in mode 3. Modes 2 and 3 route different registers
        // into the same bit 128.
        if (isActive != wasActive && *(ushort*)((nint)b + 12592) == 3)
        { /* goto srecreg, send to srq routines*/
            if (isActive)
            {
                baqb(b, 128);
            }
            else
            {
                baqc(b, 128);
            }
        }
    }

    /// <summary>
    /// Sets the BYTEA and BYTEB registers
    /// </summary>
    internal static unsafe uint baqy(CEgParser* b, int bytea, int byteb)
    {
        *(sbyte*)((nint)b + 150739) = (sbyte)byteb;

        *(sbyte*)((nint)b + *(short*)((nint)b + 12560) + 150723) = (sbyte)((byte) bytea & 191);

        return 0;
    }

    /// <summary>
    /// Reads and returns the *opc? command
    /// </summary>
    internal static unsafe sbyte* barb(CEgParser* b, sbyte* target, int sizetarget)
    {
        // The query writes a null-terminated string into target. The scan below then finds its
        // terminator.
        baxq(b, 2049, 0, 0, 0, 0, 0, target, sizetarget);
        sbyte* ltemp1 = target;
        if (*target != 0)
        {
            do
            {
                ltemp1 = (sbyte*)((nint)ltemp1 + 1);
                
            } while (*ltemp1 != 0);
        }
        // The arithmetic cancels out to ltemp1, so the pointer returned is the one at the
        // terminating null.
        return (sbyte*)((nint)ltemp1 - (nint)target + (nint)target);
    }

    /// <summary>
    /// Converts a string to 7-bit characters, replacing control characters with spaces
    /// </summary>
    internal static unsafe void barc(CEgParser* b, sbyte* source)
    {
        sbyte ltemp1 = *source;
        if (ltemp1 != 0)
        {
            do
            {
                // The high bit is stripped first, so 0xC1 becomes 0x41. Values that are below 32
                // after the strip become spaces, and the string length is unchanged.
                ltemp1 = (sbyte)(ltemp1 & 127);
                if (ltemp1 < 32)
                {
                    ltemp1 = 32;
                }
                
                *source = ltemp1;
                source = (sbyte*)((nint)source + 1);
                ltemp1 = *source;
            } while (ltemp1 != 0);
        }
    }
    
    /// <summary>
    /// Return the current value for the OPC bit without waiting for result.
    /// </summary>
    /// <returns>Success, or an error</returns>
    internal static unsafe uint barf(CEgParser* b)
    {
        short ltemp;
        // The status byte is changed only when the command succeeds, so a failed command leaves it
        // as it was.
        uint status = baxv(b, 2246, 0, 0, 0, 0, 0);

        if (status == 0)
        {
            sbyte* tempptr = (sbyte*)((nint)b + *(short*)((nint)b + 12560) + 150708);
            *tempptr = (sbyte)(*(byte*)tempptr & 187);

            ltemp = *(short*)((nint)b + 12560);
            ni_updatestatusbyte(ltemp, *(byte*)((nint)b + ltemp + 150708));

            // Clearing bits can end a service request, so the request state is recomputed.
            baqe(b);
        }
        return status;
    }

    internal static unsafe uint barj(CEgParser* b)
    {
        hgic = true;
        return 0;
    }
    
    /// <summary>
    /// Builds full string for queries that check whether command is performed or enabled.
    /// Builds command in *target
    /// Assumes target is pointed to first character after the channel character (C) or terminating character if command is not channel related.
    /// </summary>
    internal static unsafe void barm(CEgParser* b, sbyte* shortform, sbyte* target, int targetsize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool queryflag)
    {
        // Copy first, then cut the copy: the last three characters are replaced by a '?' when
        // queryflag is set, or are simply dropped. Example: "ABCxyz" gives "ABC?". The copy must
        // hold at least three characters, or the pointer goes before target.
        strcpy_s(target, (uint) targetsize, shortform);

        sbyte* ltemp3;
        sbyte* ckptr = target;

        if (*target != 0) {
            do
            {
                ckptr = (sbyte*)((nint)ckptr + 1);
                
            } while (*ckptr != 0);
        }
        int ltemp = (int)((nint)ckptr - (nint)target);
        ltemp3 = (sbyte*)((nint)target + ltemp - 3);
        if (queryflag)
        {
            *ltemp3 = 63;
            ltemp3 = (sbyte*)((nint)ltemp3 + 1);
        }
        *ltemp3 = 0;
    }

    /// <summary>
    /// Writes the terminating character (line feed or comma) followed by a null
    /// </summary>
    /// <param name="eolptr">terminating character address</param>
    internal static unsafe void barq(CEgParser* b, sbyte* eolptr)
    {
        // When the value at 12584 is 61 the terminator is a line feed (10); for any other value it
        // is a comma (44).
        if (*(ushort*)((nint)b + 12584) == 61)
        {
            *eolptr = 10;
            eolptr = (sbyte*)((nint)eolptr + 1);
        }
        else
        {
            *eolptr = 44;
            eolptr = (sbyte*) ((nint)eolptr + 1);
        }
        *eolptr = 0;
    }

    /// <summary>
    /// Free up memory for a specific buffer_ptr.
    /// </summary>
    /// <param name="buffer_ptr">pointer to buffer memory to free</param>
    /// <param name="procedure_name">Name of procedure</param>
    /// <returns>Usage error if there is an error. No error if successful.</returns>
    internal static unsafe uint baru(CEgParser* b, sbyte* buffer_ptr, sbyte* procedure_name)
    {
        uint status = 0;
        try
        {
            sbyte* tempptr = buffer_ptr;
            // This is a native delete, not managed memory. A failure is reported through bapq with
            // code 4 and the procedure name.
            delete((void*) buffer_ptr);
        }
        catch (System.Exception)
        {
            status = bapq(b, 4, procedure_name);
        }

        return status;
    }

    /// <summary>
    /// Returns TRUE if function is a processing instruction.
    /// Used when reading data.
    /// </summary>
    /// <returns>TRUE if function is a instruction</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool barw(CEgParser* b)
    {
        bool result = false;
        // True only in state 6 at 12572 with a value of 56, 57 or 58 at 12576. The unsigned cast
        // turns values below 56 into large numbers so a single comparison covers both ends.
        if (*(ushort*)((nint)b + 12572) == 6 && (uint)(*(ushort*)((nint)b + 12576) - 56) <= 2)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Free up memory for I/O buffers.
    /// </summary>
    internal static unsafe uint barx(CEgParser* b, sbyte* procedure_name)
    {
        uint status = 0;
        uint ltemp1;
        try
        {
            // The first buffer is always returned; the second only when its handle is nonzero.
            ni_retbuffer(*(short*)((nint)b + 12560), *(int*)b);
            ltemp1 = (uint)(*(int*)((nint)b + 4));
            if (ltemp1 != 0)
            {
                ni_retbuffer(*(short*)((nint)b + 12560), ltemp1);
            }
        }
        catch (System.Exception)
        {
            status = bapq(b, 4, procedure_name);
        }

        return status;
    }
    
    /// <summary>
    /// copies string pointed to by src_ptr to location pointed to by trg_ptr and capitalize
    /// </summary>
    /// <param name="trg_ptr">pointer to create the capitalized string</param>
    /// <param name="src_ptr">pointer to command</param>
    internal static unsafe void basc(CEgParser* b, sbyte* trg_ptr, sbyte* src_ptr)
    {
        sbyte upper;
        sbyte ltemp3;
        // Writing through the source pointer plus a fixed offset walks both strings together. The
        // terminating null is copied too, because the loop ends only after storing it.
        int offset = (int)((nint)trg_ptr - (nint)src_ptr);
        do
        {
            upper = (sbyte)toupper(*src_ptr);
            
            *(sbyte*)(offset + (nint)src_ptr) = upper;
            ltemp3 = upper;
            src_ptr = (sbyte*)((nint)src_ptr + 1);
        } while (ltemp3 != 0);
    }

    /// <summary>
    /// Determine value of output_time
    /// </summary>
    internal static unsafe uint basi(CEgParser* b)
    {
        // Each port has its own 1025-byte string slot starting at 13393. Example: port 2 reads at
        // 13393+2050.
        return basd(b, (sbyte*)((nint)b + *(short*)((nint)b + 12560) * 1025 + 13393));
    }


    /// <summary>
    /// Determine value of operation_complete_timeout
    /// </summary>
    internal static unsafe uint basj(CEgParser* b)
    {
        // The same per-port 1025-byte layout, with the slots starting at 28768.
        return basd(b, (sbyte*)((nint)b + *(short*)((nint)b + 12560) * 1025 + 28768));
    }
    
    /// <summary>
    /// Determine value of switch time.
    /// </summary>
    internal static unsafe uint basl(CEgParser* b)
    {
        return basd(b, (sbyte*)((nint)b + 151528));
    }

    /// <summary>
    /// Does nothing; returns success.
    /// </summary>
    internal static unsafe uint basp(CEgParser* b)
    {
        return 0;
    }

    /// <summary>
    /// Resets all commands (channels and sources) to default set-up (*RST).
    /// </summary>
    internal static unsafe uint basq(CEgParser* b)
    {
        // Only bapt is called; the result is always success regardless of what it does.
        bapt(b, 1);
        return 0;
    }
    
    /// <summary>
    /// convert a word for byte ordering on NT
    /// </summary>
    internal static unsafe void bass(CEgParser* b, sbyte* target, sbyte* four_bytes)
    {
        // This reverses 4 bytes: source bytes 3,2,1,0 go to target bytes 0,1,2,3. target and
        // four_bytes must not overlap.
        four_bytes = (sbyte*)((nint)four_bytes + 3);
        *target = *four_bytes;
        target = (sbyte*)((nint)target + 1);
        four_bytes = (sbyte*)((nint)four_bytes - 1);
        *target = *four_bytes;
        target = (sbyte*)((nint)target + 1);
        four_bytes = (sbyte*)((nint)four_bytes - 1);
        *target = *four_bytes;
        *(sbyte*)((nint)target + 1) = *(sbyte*)((nint)four_bytes - 1);
    }
    
    /// <summary>
    /// convert a double word for byte ordering on PC
    /// </summary>
    internal static unsafe void bast(CEgParser* b, sbyte* target, sbyte* eight_bytes)
    {
        // This reverses 8 bytes: source byte 7 goes to target byte 0 and so on down to byte 0. The
        // buffers must not overlap.
        eight_bytes = (sbyte*)((nint)eight_bytes + 7);
        *target = *eight_bytes;
        target = (sbyte*)((nint)target + 1);
        eight_bytes = (sbyte*)((nint)eight_bytes - 1);
        *target = *eight_bytes;
        target = (sbyte*)((nint)target + 1);
        eight_bytes = (sbyte*)((nint)eight_bytes - 1);
        *target = *eight_bytes;
        target = (sbyte*)((nint)target + 1);
        eight_bytes = (sbyte*)((nint)eight_bytes - 1);
        *target = *eight_bytes;
        target = (sbyte*)((nint)target + 1);
        eight_bytes = (sbyte*)((nint)eight_bytes - 1);
        *target = *eight_bytes;
        target = (sbyte*)((nint)target + 1);
        eight_bytes = (sbyte*)((nint)eight_bytes - 1);
        *target = *eight_bytes;
        target = (sbyte*)((nint)target + 1);
        eight_bytes = (sbyte*)((nint)eight_bytes - 1);
        *target = *eight_bytes;
        *(sbyte*)((nint)target + 1) = *(sbyte*)((nint)eight_bytes - 1);   
    }
    
    /// <summary>
    /// Update and setup configuration variables
    /// </summary>
    internal static unsafe uint basw(CEgParser* b, ushort value_label, int value)
    {
        // Labels are one-based; any label outside 1..16 stores into the same int at 175696 that
        // several named labels share.
        switch (value_label - 1)
        {
            case 0:
                // time_delay
                *(short*)((nint)b + 162692) = (short)value;
                break;
            case 1:
                // chars_per_int
                *(short*)((nint)b + 12584) = (short)value;
                break;
            case 2:
                *(short*)((nint)b + 12582) = (short)value;
                break;
            case 3:
                *(short*)((nint)b + 12586) = (short)value;
                break;
            case 4:
                // remote_local
                *(int*)((nint)b + 175696) = value;
                break;
            case 5:
                // lock
                *(int*)((nint)b + 175696) = value;
                break;
            case 6:
                // simulate_flag
                int value2;
                ushort simvalue = (ushort)value;
                *(ushort*)((nint)b + 12592) = simvalue;
                value2 = simvalue;
                switch (value2)
                {
                    case 1:
                        basx(b);
                        break;
                    case 2:
                        basy(b);
                        break;
                    case 3:
                        basz(b);
                        break;
                }
                *(ushort*)((nint)b + 12576) = *(ushort*)((nint)b + 12578);
                break;
            case 7:
                // parallel_poll
                *(int*)((nint)b + 175696) = value;
                break;
            case 8:
                *(int*)((nint)b + 175696) = value;
                break;
            case 9:
                *(short*)((nint)b + 12576) = (short)value;
                break;
            case 10:
                *(short*)((nint)b + 12574) = (short)value;
                break;
            case 11:
                // gpib card or gpib instrument were detected
                *(int*)((nint)b + 175696) = value;
                break;
            case 12:
                // Only the low 16 bits of value are passed as the address.
                ni_changeaddress(4, 0, 0, 0, 0, (ushort)value);
                break;
            case 13:
                *(int*)((nint)b + 162788) = (ushort)value;
                break;
            case 14:
                *(int*)((nint)b + 162792) = (ushort)value;
                break;
            case 15:
                *(int*)((nint)b + 175668) = (ushort)value;
                break;
            default:
                *(int*)((nint)b + 175696) = value;
                break;
        }
        return 0;
    }

    /// <summary>
    /// Generates and executes internal digital trigger of each channel in each mainframe.
    /// </summary>
    internal static unsafe uint baud(CEgParser* b)
    {
        uint status;
        CEgParser* reallongstring = (CEgParser*)((nint)b + 264);
        // The reply is built in a 2048-byte buffer at offset 264 of the parser and is then handed
        // to basd, but only on success.
        status = baue(b, (sbyte*)reallongstring, 2048);

        if (status == 0)
        {
            status = basd(b, (sbyte*)reallongstring);
        }
        return status;
    }
    
    /// <summary>
    /// Routine to determine which token in the sub_table a string equals
    /// </summary>
    /// <param name="chardata">input string</param>
    /// <param name="tokens">sub table with possible matching subtable strings</param>
    /// <param name="numtokens">number of strings in the sub_table</param>
    /// <param name="value">INTEGER value from the sub_table to return</param>
    /// <returns>0 if a match was found, 1 if not</returns>
    internal static unsafe uint bauj(CEgParser* b, sbyte* chardata, tokenval* tokens, ushort numtokens, short* value)
    {
        sbyte* ltemp3;
        short ltemp4;
        short remaining;
        bool same;
        short shortLength;
        tokenval* ttoken;
        sbyte* temp_data;
        short ltemp;

        int tokenCount = numtokens;

        for (short tv = 0; tv < tokenCount; tv = (short)(tv + 1))
        {
            // Each table entry is 20 bytes: token value at 0, short-form length at 8, long-form
            // extra length at 10, and the short and long text pointers at 12 and 16.
            ttoken = (tokenval*)((nint)tokens + tv * 20);
            same = true;
            shortLength = *(short*)((nint)ttoken + 8);
            ltemp = *(short*)((nint)ttoken + 10);
            ltemp3 = chardata;
            temp_data = chardata;
            if (*chardata != 0)
            {
                do
                {
                    temp_data = (sbyte*)((nint)temp_data + 1);

                } while (*temp_data != 0);
            }
            // The input length is measured once for each entry. An empty input has length 0 and
            // can only match an entry whose short-form length is 0 and whose extra length is 0.
            ltemp4 = (short)((nint)temp_data - (nint)chardata);

            // An entry with no long form must match the length exactly; without this check a
            // longer input would match on its prefix.
            if (ltemp == 0 && ltemp4 != shortLength)
            {
                continue;
            }

            // compare the short form of the token
            remaining = shortLength;
            temp_data = (sbyte*)(*(int*)((nint)ttoken + 12));
            while (remaining > 0 && same)
            {
                remaining = (short)(remaining - 1);
                // Input is uppercased before comparison, so the table text must be stored in
                // uppercase for any match to happen.
                sbyte upper = (sbyte)toupper(*ltemp3);
                sbyte tableChar = *temp_data;
                temp_data = (sbyte*)((nint)temp_data + 1);
                ltemp3 = (sbyte*)((nint)ltemp3 + 1);
                if (upper != tableChar)
                {
                    same = false;
                }
            }
            if (!same)
            {
                continue;
            }

            // A longer input must be exactly the short form plus the complete extra part. Example:
            // short "FREQ" with extra "UENCY" accepts "freq" or "FREQUENCY" but not "FREQU".
            if (ltemp4 > shortLength)
            {
                //could be a string bigger than the table string
                if (ltemp4 != ltemp + shortLength)
                {
                    continue;
                }

                remaining = ltemp;
                temp_data = (sbyte*)(*(int*)((nint)ttoken + 16));
                while (remaining > 0 && same)
                {
                    remaining = (short)(remaining - 1);
                    sbyte upper = (sbyte)toupper(*ltemp3);
                    sbyte tableChar = *temp_data;
                    temp_data = (sbyte*)((nint)temp_data + 1);
                    ltemp3 = (sbyte*)((nint)ltemp3 + 1);
                    if (upper != tableChar)
                    {
                        same = false;
                    }
                }
                if (!same)
                {
                    continue;
                }
            }

            //match found
            *value = *(short*)ttoken;
            return 0;
        }

        //match not found
        return 1;
    }

    /// <summary>
    /// Determines whether a string matches the tokenized entry of a sub_table.
    /// </summary>
    /// <param name="field">string to be tokenized</param>
    /// <param name="sub_table">sub_table containing the tokens</param>
    /// <returns>1 if found, 0 if not</returns>
    internal static unsafe short bauk(CEgParser* b, sbyte* field, tokenval* sub_table)
    {
        short matched = 1;
        sbyte* ltemp3;
        short remaining;
        sbyte* temp_data;
        // The rules are the same as in bauj, but for a single entry; this returns 1 on a match,
        // the opposite sense of bauj's 0.
        short shortLength = *(short*)((nint)sub_table + 8);
        sbyte* ltemp;
        short temp_length = *(short*)((nint)sub_table + 10);
        temp_data = field;
        ltemp = field;
        if (*field != 0)
        {
            do
            {
                ltemp = (sbyte*)((nint)ltemp + 1);
                
            } while (*ltemp != 0);
        }
        short ltemp4 = (short)((nint)ltemp - (nint)field);
        //no match found
        if (temp_length == 0 && ltemp4 != shortLength)
        {
            matched = 0;
        }
        else
        {
            remaining = shortLength;
            ltemp3 = (sbyte*)(*(int*)((nint)sub_table + 12));
            while (remaining > 0 && matched == 1)
            {
                remaining = (short)(remaining - 1);
                sbyte upper = (sbyte)toupper(*temp_data);
                sbyte tableChar = *ltemp3;
                ltemp3 = (sbyte*)((nint)ltemp3 + 1);
                temp_data = (sbyte*)((nint)temp_data + 1);
                if (upper != tableChar)
                {
                    //no match found
                    matched = 0;
                }
            }
            // The extra part is checked only after the short form matches and the input is longer.
            if (matched == 1 && ltemp4 > shortLength)
            {
                if (ltemp4 != temp_length + shortLength)
                {
                    //no match found
                    matched = 0;
                }
                else
                {
                    remaining = temp_length;
                    ltemp3 = (sbyte*)(*(int*)((nint)sub_table + 16));
                    while (remaining > 0 && matched == 1)
                    {
                        remaining = (short)(remaining - 1);
                        sbyte upper = (sbyte)toupper(*temp_data);
                        sbyte tableChar = *ltemp3;
                        ltemp3 = (sbyte*)((nint)ltemp3 + 1);
                        temp_data = (sbyte*)((nint)temp_data + 1);
                        if (upper != tableChar)
                        {
                            //no match found
                            matched = 0;
                        }
                    }
                }
            }
        }
        return matched;
    }

    /// <summary>
    /// Calculates the size of a buffer required to export the specified data 
    /// </summary>
    /// <param name="fileType"></param>
    /// <param name="numPoints">The number of points in the waveform/s.</param>
    /// <param name="bufferSize">Output - size of buffer required to export the specified data.</param>
    /// <param name="includeHeader">Flag indicating whether or not the include the header when calculating the size.</param>
    internal static unsafe uint bavd(CEgParser* b, int fileType, int numPoints, int* bufferSize, int includeHeader)
    {
        int defaultSize, largeSize, mediumSize;

        if (fileType == 0)
        {
            // The estimate is 180 bytes per point plus 60; the header adds 1000. Example: 100
            // points with a header gives 18000+60+1000=19060. Large point counts can overflow int.
            int smallSize = numPoints * 180 + 60;
            *bufferSize = smallSize;
            if (includeHeader == 1)
            {
                *bufferSize = smallSize + 1000;
            }
        }
        else if (fileType == 1)
        {
            // 405 bytes per point plus 60; the header adds 1380.
            mediumSize = numPoints * 405 + 60;
            *bufferSize = mediumSize;
            if (includeHeader == 1)
            {
                *bufferSize = mediumSize + 1380;
            }
        }
        else if (fileType == 2)
        {
            // 720 bytes per point plus 60; the header adds 1780.
            largeSize = numPoints * 720 + 60;
            *bufferSize = largeSize;
            if (includeHeader == 1)
            {
                *bufferSize = largeSize + 1780;
            }
        }
        else
        {
            // Any other file type uses 45 bytes per point plus 60, with 712 for the header.
            defaultSize = numPoints * 45 + 60;
            *bufferSize = defaultSize;
            if (includeHeader == 1)
            {
                *bufferSize = defaultSize + 712;
            }
        }

        return 0;
    }

    /// <summary>
    /// Clears out all existing history
    /// </summary>
    internal static unsafe void bavt(CEgParser* b)
    {
        *(int*)((nint)b + 158548) = 0;
        *(int*)((nint)b + 158552) = 0;
        *(int*)((nint)b + 158552 + 4) = 0;
        *(sbyte*)((nint)b + 158552 + 8) = 0;
        *(sbyte*)((nint)b + 158552 + 24) = 0;
        *(int*)((nint)b + 158832) = 0;
        *(int*)((nint)b + 158832 + 4) = 0;
        *(sbyte*)((nint)b + 158832 + 8) = 0;
        *(sbyte*)((nint)b + 158832 + 24) = 0;
        *(int*)((nint)b + 159112) = 0;
        *(int*)((nint)b + 159112 + 4) = 0;
        *(sbyte*)((nint)b + 159112 + 8) = 0;
        *(sbyte*)((nint)b + 159112 + 24) = 0;
        *(int*)((nint)b + 159392) = 0;
        *(int*)((nint)b + 159392 + 4) = 0;
        *(sbyte*)((nint)b + 159392 + 8) = 0;
        *(sbyte*)((nint)b + 159392 + 24) = 0;
    }

    /// <summary>
    /// Determines the models of the instruments known by the port and address that we are using.
    /// </summary>
    internal static unsafe uint bavz(CEgParser* b)
    {
        uint status;
        // The reply buffer is at 6411, the same one baxr uses, so each call overwrites the
        // previous reply.
        CEgParser* reallongstring = (CEgParser*)((nint)b + 6411);

        status = baxq(b, 1822, 0, 0, 0, 0, 0, (sbyte*)reallongstring, 2048);

        if (status == 0)
        {
            status = basd(b, (sbyte*)reallongstring);
        }
        return status;
    }

    /// <summary>
    /// Does nothing; returns success.
    /// </summary>
    /// <param name="whichadr">The device address type: TCPIP PORT, ADDRESS, GROUP EXECUTE TRIGGER STRING ADDRESS, GROUP EXECUTE TRIGGER TIMEOUT</param>
    internal static unsafe uint bawa(CEgParser* b, int whichadr, sbyte* addrstring)
    {
        return 0;
    }
    
    /// <summary>
    /// Prepare for a query command by making sure the specified trace is active.
    /// </summary>
    /// <param name="channel">The current channel number</param>
    /// <param name="trace">The current trace number</param>
    /// <param name="activetrace">ouput - The active trace number</param>
    /// <param name="restoretrace">output - Set to 1 if we need to restore the original trace.</param>
    /// <returns>Success, or an error</returns>
    internal static unsafe uint baxc(CEgParser* b, int channel, int trace, int* activetrace, bool* restoretrace)
    {
        *activetrace = 0;
        *(sbyte*)restoretrace = 0;

        // get the active trace, checking for errors
        uint status = baxj(b, 1266, channel, 0, 0, 0, 0, activetrace);

        // was the desired trace active at the time?
        if (status == 0 && trace != *activetrace && trace != 0)
        {
            status = baxi(b, 1266, channel, 0, 0, 0, 0, trace);
            *(sbyte*)restoretrace = 1;
        }

        return status;
    }

    /// <summary>
    /// Restore previous trace if necessary
    /// </summary>
    /// <param name="status">Latest error status</param>
    /// <param name="channel">Channel of instrument</param>
    /// <param name="activetrace">Initially active trace number (output from baxc() )</param>
    /// <param name="restoretrace">Indicates that original trace must be restored (output from baxc() )</param>
    internal static unsafe uint baxd(CEgParser* b, uint status, int channel, int activetrace, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool restoretrace)
    {
        // On an earlier error the original trace is not restored and the error is returned
        // unchanged.
        if (status == 0 && restoretrace)
        {
            //restore originally active trace
            status = baxi(b, 1266, channel, 0, 0, 0, 0, activetrace);
        }
        return status;
    }

    /// <summary>
    /// Queries the specified string, which can populate one or more LCDs (specified by marker)
    /// </summary>
    /// <remarks>for reading and writing information to a GPIB Instrument
    /// Format of the returned string is:	
    ///	<LCD>,<processingstring>,<string_to_show>;
    ///	|		|			|
    ///	|		|			-  String to populate the LCD.  Max length of 30 chars; empty string if ACTIVE was not set.
    ///	|		-  Type of processing on the string: < op1 op2 >; empty string if no processing.
    ///	|		-  Marker location on the trace used for storing the string.
    ///	-  Lcd queried (0-13, 0 stands for ALL)	
    ///Example: "0,m1 > 20,0.20325 nH;1,PEAK  VALUE,-24.961 dBm"
    ///		 would be a return string for a query of ALL 14 LCD instances on an instrument. 	
    ///	two of the LCDs will be populated on the instrument.</remarks>
    internal static unsafe uint baxr(CEgParser* b, int whichstring, int channel, int trace, int marker, int port, int reg)
    {
        uint status = baxq(b, whichstring, channel, trace, marker, port, reg, (sbyte*)((nint)b + 6411), 2048);
        if (status == 0)
        {
            status = basd(b, (sbyte*)((nint)b + 6411));
        }
        return status;
    }

    /// <summary>
    /// Does nothing for don't care
    /// </summary>
    internal static unsafe uint bayc(CEgParser* b)
    {
        return 0;
    }

    /// <summary>
    /// Start a sweep or program
    /// </summary>
    /// <param name="groupcount">Command modifier supplied by the programmer</param>
    internal static unsafe uint baza(CEgParser* b, int channel, ushort countfound, int groupcount)
    {
        uint status = 0;
        bool repeat = false;
        // A count of zero or less still runs one sweep.
        if (groupcount <= 0)
        {
            groupcount = 1;
        }

        while (status == 0)
        { // if no error
            // Reinitiation happens only before the second and later sweeps; the first relies on
            // the state the caller set up.
            if (repeat)
            { // if not the first time through 
                status = baxv(b, 2176, 0, 0, 0, 0, 0); //reinitiate if multiple iterations
            }

            if (status == 0)
            {
                // Get the instrument to sweep or run the program
                status = baxv(b, 2241, channel, 0, 1, 0, 0);
            }

            // The count goes down even when the sweep failed; the outer test then ends the loop on
            // the first error.
            groupcount = groupcount - 1;
            repeat = true;

            if (groupcount <= 0)
            {
                break;
            }
        }
        // bapm always runs, on success and on error alike.
        bapm(b);
        return status;
    }

    /// <summary>
    /// Set the given channel to its default state.
    /// </summary>
    /// <returns>Success, or an error</returns>
    internal static unsafe uint bazb(CEgParser* b, int channel)
    {
        return baxv(b, 2242, channel, 0, 1, 0, 0);
    }
    
    /// <summary>
    /// Start a sweep or program
    /// </summary>
    /// <param name="groupcount">Command modifier supplied by the programmer</param>
    internal static unsafe uint bazc(CEgParser* b, int channel, ushort countfound, int groupcount)
    {
        // The commands run in order and each needs the one before it to succeed. The command sent
        // between them is the same one baza uses to reinitiate.
        uint status = baxv(b, 2174, channel, 0, 0, 0, 0);
        if (status == 0)
        {
            status = baxv(b, 2176, channel, 0, 0, 0, 0);
            if (status == 0)
            {
                status = baza(b, channel, countfound, groupcount);
            }
        }
        return status;
    }
    
    /// <summary>
    /// Execute the calibration (Full Port or Enhanced) specified by caltype. If the calibration type is a response calibration, that type is executed assuming the calibration type, coupled switch states, power tracking and isolation have already been set.
    /// </summary>
    /// <param name="channel">The channel to execute the calibration on</param>
    /// <param name="caltype">The type of calibration to perform (E.G. FULL_CAL_NWA, ect.)</param>
    /// <param name="simulate">Flag simulating if the user merely checks for an error after certain failures; The user is usually advised "no change" and minor error messages should be suppressed accordingly</param>
    /// <returns>Success, or an error</returns>
    internal static unsafe uint bazi(CEgParser* b, int channel, int caltype, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool simulate)
    {
        bool ltemp2 = true;
        uint status;
        int setcalerror = 0;
        int reg;
        int uptype = 1579;
        bool performCheck = false;
        reg = 0;

        // The calibration types are one-based: 1..3 full port, 4..6 response, 7 and 8 performance
        // check, and 9 enhanced response. Unknown types keep uptype 1579 and register 0.
        switch (caltype - 1)
        {
            case 0:
            case 1:
            case 2:
                // full port calibration
                uptype = 1582;
                reg = 12;
                setcalerror = 12;
                break;
            case 3:
            case 4:
            case 5:
                // response calibration
                uptype = 1581;
                reg = 12;
                setcalerror = 12;
                break;
            case 6:
                performCheck = true;
                break;
            case 7:
                setcalerror = 1;
                // Type 8 is sent as caltype 7 with error code 1.
                caltype = 7;
                performCheck = true;
                break;
            case 8:
                // enhanced response calibration
                caltype = 9;
                uptype = 1578;
                reg = 12;
                setcalerror = 12;
                break;
        }

        if (performCheck)
        {
            // performance check
            status = baxi(b, 1316, channel, 0, 0, 0, 0, setcalerror);
            if (status != 0)
            {
                return status;
            }
        }

        // Simulated runs send a single command using the channel at 158526 instead of the channel
        // argument. Real runs first clear the event bits through bawc.
        if (simulate == ltemp2)
        {
            status = baxv(b, 2185, *(short*)((nint)b + 158526), caltype, 0, setcalerror, 0);
            if (status != 0)
            {
                return status;
            }
        }
        else
        {
            // Clear the Cal and Calibration Event register bits
            status = bawc(b, 27, channel, 0, 0, 0, 0, 0);
            if (status != 0)
            {
                return status;
            }

            // update the cal status
            status = baxi(b, uptype, channel, 0, 0, reg, 0, caltype);
            if (status != 0)
            {
                return status;
            }
        }

        // Check cal status for completion...
        baxv(b, 2228, 0, 0, 0, 0, 0);

        return status;
    }
    
    /// <summary>
    /// Perform all unchecked measurements (that have been set but not executed) and save data to non-volatile memory.
    /// </summary>
    /// <param name="channel">The channel of the instrument to update.</param>
    /// <returns>Success, or an error</returns>
    internal static unsafe uint bazu(CEgParser* b, int channel)
    {
        uint status = 0;

        // performsmoothing if necessary
        if (*(ushort*)((nint)b + 152677) == 1)
        { // smoothing auto flag
            status = bazv(b, channel, *(int*)((nint)b + 152679));
            if (status != 0)
            {
                return status;
            }
        }

        if (*(ushort*)((nint)b + 152683) == 1)
        { // averaging auto flag
            status = bazv(b, channel, *(int*)((nint)b + 152685));
            if (status != 0)
            {
                return status;
            }
        }

        if (*(ushort*)((nint)b + 152689) == 1)
        { // interpolation auto flag
            status = bazv(b, channel, *(int*)((nint)b + 152691));
            if (status != 0)
            {
                return status;
            }
        }

        if (*(ushort*)((nint)b + 152695) == 1)
        { // bandwidth auto flag
            status = bazv(b, channel, *(int*)((nint)b + 152697));
        }

        return status;
    }

    /// <summary>
    /// Use vector calibration on top of power cal
    /// </summary>
    internal static unsafe uint bbab(CEgParser* b, int channel, int port, int port1conn, int port2conn)
    {
        int connector;
        // Port 1 uses the first connector; every other port number uses the second.
        if (port == 1)
        {
            connector = port1conn;
        }
        else
        {
            connector = port2conn;
        }
        return bbac(b, channel, port, connector);
    }
    
    /// <summary>
    /// Changes the mechanical or electrical state of the GPIB to accommodate slightly different protocols for different devices
    /// </summary>
    /// <param name="adapterleft">Flags whether or not the adapter is left of the controller</param>
    /// <param name="boxbackwards">Flags whether or not the box is backwards (USB)</param>
    internal static unsafe uint bbbq(CEgParser* b, int adapterleft, int boxbackwards)
    {
        uint status = bawc(b, 84, 0, 0, 0, 0, 0, (short)adapterleft);
        if (status == 0)
        {
            status = bawc(b, 41, 0, 0, 0, 0, 0, (short)boxbackwards);
        }
        return status;
    }
    
    /// <summary>
    /// Copies data from the current trace to memory
    /// </summary>
    internal static unsafe uint bbbs(CEgParser* b, int channel, int trace, int marker, int port, int reg)
    {
        uint status = baxv(b, 2227, channel, trace, marker, port, reg);
        if (status == 0)
        {
            // make sure digits are as indicated, and not tied to instrument preferences that can be changed via the instrument
            status = bawc(b, 85, channel, trace, marker, port, reg, 1);
        }
        return status;
    }

    /// <summary>
    /// Change the Electrical Delay offset to a fixed value.
    /// </summary>
    internal static unsafe uint bbby(CEgParser* b, int channel, double offset)
    {
        // The same offset is written with two commands, and the second runs only if the first
        // succeeds.
        uint status = bawk(b, 825, channel, 0, 0, 0, 0, offset);
        if (status == 0)
        {
            status = bawk(b, 826, channel, 0, 0, 0, 0, offset);
        }
        return status;
    }

    /// <summary>
    /// &amp;LA1: STEP SIZE ON ESCAPE SOURCE (EQUATION OR SOURCE)
	///Arguments: an eqn source (&amp;E1, or 2, or 3, or 4), and a formulated, coupled, or uncoupled source.
    /// </summary>
    /// <returns>the error flag.</returns>
    internal static unsafe uint bbch(CEgParser* b, int eqnsrc, int srcenum)
    {
        // The mode is set (value 0) before the source is applied; if setting it fails, the source
        // is left untouched.
        uint status = bawc(b, 19, 0, -1, -1, -1, 0, 0);
        if (status == 0)
        {
            status = baxu(b, eqnsrc, srcenum);
        }
        return status;
    }
    
    /// <summary>
    /// &amp;LA2: STEP SIZE ON EQUATION SOURCE
	///Arguments: value selected for step size.
	/// </summary>
    /// <returns>the error flag.</returns>
    internal static unsafe uint bbci(CEgParser* b, double fvalue)
    {
        // The step value is written before the mode is switched to 1, so the new mode never
        // applies to a stale value.
        uint status = bawk(b, 620, 0, -1, -1, -1, 0, fvalue);
        if (status == 0)
        {
            status = bawc(b, 19, 0, -1, -1, -1, 0, 1);
        }
        return status;
    }
    
    /// <summary>
    /// Clear all disturbances from the DISTURBANCEN waveform
    /// </summary>
    /// <returns>the error flag.</returns>
    internal static unsafe uint bbdj(CEgParser* b)
    {
        // The count comes from the value at 162792, which label 15 in basw writes. The value at
        // 162788 (label 14) is also passed along.
        int count = bayo(b, 1, *(int*)((nint)b + 162792));
        return baxv(b, 2239, 0, *(int*)((nint)b + 162792), count, 0, *(int*)((nint)b + 162788));
    }
}
