internal partial class Module1
{
    /// <summary>
    /// Byte offset into the parser object where PreviewMarkerQuery's reply region starts. With
    /// ReplyBufferSize 2048 this region spans 264 to 2311, so it ends before the region at
    /// ReplyBufferOffset begins. Marker replies and the other query replies therefore never
    /// overwrite each other.
    /// </summary>
    private const int MarkerReplyBufferOffset = 264;
    /// <summary>
    /// Start of the reply region shared by every QueryIntoReplyBuffer caller. It spans 6411 to
    /// 8458, which ends before ChannelOffset at 12574, so filling it cannot reach the channel
    /// field.
    /// </summary>
    private const int ReplyBufferOffset = 6411;
    /// <summary>
    /// Location of a 16-bit channel number that the Channel helper reads. Handlers zero-extend it
    /// to int before passing it on, so it is never negative and stays in 0 to 65535.
    /// </summary>
    private const int ChannelOffset = 12574;
    /// <summary>
    /// The double argument occupies the 8 bytes from 152571 to 152578. The float argument follows
    /// immediately at 152579 for 4 bytes, and the first int starts right after it at 152583, so the
    /// three slots sit back to back without overlapping.
    /// </summary>
    private const int DoubleArgumentOffset = 152571;
    private const int FloatArgumentOffset = 152579;
    private const int IntArgumentOffset = 152583;
    /// <summary>
    /// Second and third int slots for SaveFile. They lie 18 and 36 bytes past IntArgumentOffset
    /// (152601 and 152619), not 4 and 8 bytes past it.
    /// </summary>
    private const int SecondIntArgumentOffset = 152601;
    private const int ThirdIntArgumentOffset = 152619;
    /// <summary>
    /// Location of the int that GlobalStringLoad and SourceSegmentCount pass on as an index.
    /// </summary>
    private const int RegisterIndexOffset = 152679;
    /// <summary>
    /// One-byte flag that SourceAdd sets to 1 and SourceByteQuery always clears. It is the only
    /// state in this file that carries over from one handler call to the next.
    /// </summary>
    private const int ByteQueryPendingOffset = 162802;
    /// <summary>
    /// SourceByteQuery passes a pointer to ByteDataOffset together with the int count stored at
    /// ByteDataLengthOffset.
    /// </summary>
    private const int ByteDataOffset = 162808;
    private const int ByteDataLengthOffset = 175632;
    /// <summary>
    /// Capacity passed to both baxq and baue, so both reply regions are assumed to hold 2048 bytes.
    /// </summary>
    private const int ReplyBufferSize = 2048;

    /// <summary>
    /// Reinterprets 8 bytes at a fixed offset inside the parser object as a double, with no bounds
    /// or validity check. The value is whatever was last stored there, so the numeric argument must
    /// be written before the handler runs. The float, int, channel and register readers below work
    /// the same way with their own widths.
    /// </summary>
    private static unsafe double DoubleArgument(CEgParser* b)
    {
        return *(double*)((byte*)b + DoubleArgumentOffset);
    }

    private static unsafe float FloatArgument(CEgParser* b)
    {
        return *(float*)((byte*)b + FloatArgumentOffset);
    }

    private static unsafe int IntArgument(CEgParser* b)
    {
        return *(int*)((byte*)b + IntArgumentOffset);
    }

    private static unsafe ushort Channel(CEgParser* b)
    {
        return *(ushort*)((byte*)b + ChannelOffset);
    }

    private static unsafe int RegisterIndex(CEgParser* b)
    {
        return *(int*)((byte*)b + RegisterIndexOffset);
    }

    /// <summary>
    /// Two-step query used by four handlers with different command codes. First baxq is given the
    /// command and the 2048-byte region at ReplyBufferOffset. Only when baxq returns 0 is basd
    /// called on that same region, and its result becomes the return value. Any nonzero status from
    /// baxq is returned unchanged and basd is skipped.
    /// </summary>
    private static unsafe uint QueryIntoReplyBuffer(CEgParser* b, int command)
    {
        sbyte* reply = (sbyte*)((byte*)b + ReplyBufferOffset);
        uint result = baxq(b, command, 0, 0, 0, 0, 0, reply, ReplyBufferSize);
        if (result == 0u)
        {
            result = basd(b, reply);
        }
        return result;
    }

    /// <summary>
    /// Uses command 1813 through QueryIntoReplyBuffer, so the result is either baxq's nonzero
    /// status or basd's result.
    /// </summary>
    internal static unsafe uint CurrentTrace(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return QueryIntoReplyBuffer(b, 1813);
    }

    /// <summary>
    /// Abort and Abortwf call baxk with the consecutive codes 1284 and 1285 and all five extra
    /// arguments zero, returning baxk's value unchanged.
    /// </summary>
    internal static unsafe uint Abort(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1284, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint Abortwf(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1285, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint AddCheckSum(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1419, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint ArbWfmDisplayMode(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return QueryIntoReplyBuffer(b, 1820);
    }

    /// <summary>
    /// The double is read at call time, so the time value must already be stored at
    /// DoubleArgumentOffset. It is passed as bawk's last argument, with code 865.
    /// </summary>
    internal static unsafe uint ChunkTime(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 865, 0, 0, 0, 0, 0, DoubleArgument(b));
    }

    /// <summary>
    /// Calls bazi with selector 4 and flag true. MarkerQueryCtotal passes the same selector with
    /// false, so only the bool separates the two handlers. The CopyType and Preview handlers pair
    /// up the same way on selectors 9, 7, 8 and 5.
    /// </summary>
    internal static unsafe uint ClearDisplayModeSetup(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 4, true);
    }

    /// <summary>
    /// Code 23 is shared by three handlers. Off and On call bawc with a final value of 0 or 1, and
    /// ClockRefQuery calls bawe with the same code and no value. The same set/query split appears
    /// for codes 6, 21, 27, 276 and 5.
    /// </summary>
    internal static unsafe uint ClockRefOff(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 23, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint ClockRefOn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 23, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint ClockRefQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 23, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint ColorSelect(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0u;
    }

    /// <summary>
    /// Unlike the double-based setters, this reads the 4-byte float slot at 152579 and passes it to
    /// bawh with code 510.
    /// </summary>
    internal static unsafe uint ClockSetSample(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 510, 0, 0, 0, 0, 0, FloatArgument(b));
    }

    /// <summary>
    /// CopyExecute sends 1 and CopySegDest sends 0 through bawc code 6. CopyName reads back through
    /// bawe with the same code.
    /// </summary>
    internal static unsafe uint CopyExecute(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 6, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint CopyName(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 6, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint CopySegDest(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 6, 0, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// CopyType handlers differ only in the bazi selector (9, 7, 8, 5), always with the flag true.
    /// </summary>
    internal static unsafe uint CopyTypeFile(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 9, true);
    }

    internal static unsafe uint CopyTypeList(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 7, true);
    }

    internal static unsafe uint CopyTypeSequence(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 8, true);
    }

    internal static unsafe uint CopyTypeWaveform(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 5, true);
    }

    internal static unsafe uint CopyWaveformDescription(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2181, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint DelayAdjustment(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1049, 0, 0, 0, 0, 0, DoubleArgument(b));
    }

    internal static unsafe uint DelayCalibration(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 1048, 0, 0, 0, 0, 0, DoubleArgument(b));
    }

    internal static unsafe uint DeleteExecute(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2363, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Passes only the parser pointer; baws takes no command code or argument here.
    /// </summary>
    internal static unsafe uint Delete(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baws(b);
    }

    internal static unsafe uint DisplayExecute(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1272, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint DisplayName(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1337, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Sends the double under selector 52 through bbgu. DisplayStartQuery reads it back via bbai
    /// with the channel and the same 52. DisplayStop and DisplayStopQuery pair on 57 the same way.
    /// </summary>
    internal static unsafe uint DisplayStart(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgu(b, 52, 0, DoubleArgument(b));
    }

    internal static unsafe uint DisplayStartQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbai(b, 0, Channel(b), 52);
    }

    internal static unsafe uint DisplayStop(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgu(b, 57, 0, DoubleArgument(b));
    }

    internal static unsafe uint DisplayStopQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbai(b, 0, Channel(b), 57);
    }

    /// <summary>
    /// Makes exactly the same bawc call as ScrapBeepOff. EditConnectWrap and EditConnectQuery
    /// likewise match ScrapBeepOn and ScrapBeepQuery, so both handler sets reach bawc and bawe with
    /// identical arguments.
    /// </summary>
    internal static unsafe uint EditConnectNone(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 276, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint EditConnectWrap(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 276, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint EditConnectQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 276, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// The EditData handlers all use baxv code 2169 and differ only in the fourth argument, 1
    /// through 5 in the order Point, Lo, Hi, Average, Interpolate.
    /// </summary>
    internal static unsafe uint EditDataPoint(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2169, 0, 1, 0, 0, 0);
    }

    internal static unsafe uint EditDataLo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2169, 0, 2, 0, 0, 0);
    }

    internal static unsafe uint EditDataHi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2169, 0, 3, 0, 0, 0);
    }

    internal static unsafe uint EditDataAverage(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2169, 0, 4, 0, 0, 0);
    }

    internal static unsafe uint EditDataInterpolate(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2169, 0, 5, 0, 0, 0);
    }

    internal static unsafe uint EditEndGoto(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 290, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint EditEndMax(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2229, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// EditEndVoltage and EditMarkerVoltage both call bazr with a trailing 0, and differ only in
    /// codes 1389 and 1391.
    /// </summary>
    internal static unsafe uint EditEndVoltage(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazr(b, 1389, 0);
    }

    internal static unsafe uint EditMarkerVoltage(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazr(b, 1391, 0);
    }

    internal static unsafe uint EditMarkerPoint(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2362, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Move sends 0 and NextMove sends 1 through bawc code 21; EditQuery reads through bawe code
    /// 21.
    /// </summary>
    internal static unsafe uint EditMove(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 21, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint EditNextMove(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 21, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint EditQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 21, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint RawExecute(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1634, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// The nine Filename and FileTable handlers form a grid. Add uses bawe 19, Append uses baxk
    /// 1305 and Replace uses baxk 1306, each passing IntArgument fourth. The last two nonzero
    /// arguments pick the target: (2,0) extension, (1,0) name, (0,1) table. For example,
    /// FilenameExtAppend with IntArgument 7 calls baxk(b, 1305, 0, 7, 2, 0, 0).
    /// </summary>
    internal static unsafe uint FilenameExtAdd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 19, 0, IntArgument(b), 2, 0, 0);
    }

    internal static unsafe uint FilenameExtAppend(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1305, 0, IntArgument(b), 2, 0, 0);
    }

    internal static unsafe uint FilenameExtReplace(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1306, 0, IntArgument(b), 2, 0, 0);
    }

    internal static unsafe uint FilenameAdd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 19, 0, IntArgument(b), 1, 0, 0);
    }

    internal static unsafe uint FilenameAppend(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1305, 0, IntArgument(b), 1, 0, 0);
    }

    internal static unsafe uint FilenameReplace(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1306, 0, IntArgument(b), 1, 0, 0);
    }

    internal static unsafe uint FileTableAdd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 19, 0, IntArgument(b), 0, 1, 0);
    }

    internal static unsafe uint FileTableAppend(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1305, 0, IntArgument(b), 0, 1, 0);
    }

    internal static unsafe uint FileTableReplace(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1306, 0, IntArgument(b), 0, 1, 0);
    }

    internal static unsafe uint FineAdjustBegin(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 818, 0, 0, 0, 0, 0, DoubleArgument(b));
    }

    /// <summary>
    /// Both FineAdjustClkquery and FineAdjustClock pass -1 as the fourth argument alongside the
    /// double. FineAdjustBegin passes 0 there.
    /// </summary>
    internal static unsafe uint FineAdjustClkquery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 619, 0, -1, 0, 0, 0, DoubleArgument(b));
    }

    internal static unsafe uint FineAdjustClock(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 618, 0, -1, 0, 0, 0, DoubleArgument(b));
    }

    /// <summary>
    /// Uses the float slot, not the double, with bawh code 479.
    /// </summary>
    internal static unsafe uint FineAdjustClockRefresh(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawh(b, 479, 0, 0, 0, 0, 0, FloatArgument(b));
    }

    /// <summary>
    /// The FineAdjustSource setters share bazi with the flag false and selectors 1, 3, 2 and 6. The
    /// query and type handlers use bazs and baxv instead.
    /// </summary>
    internal static unsafe uint FineAdjustSourceAll(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 1, false);
    }

    internal static unsafe uint FineAdjustSourceSingle(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 3, false);
    }

    internal static unsafe uint FineAdjustSourceAny(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 2, false);
    }

    internal static unsafe uint FineAdjustSourceQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazs(b, 1416, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint FineAdjustSourceType(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2311, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint FineAdjustSourceMux(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 6, false);
    }

    /// <summary>
    /// FileType handlers call bbaj with the channel and kinds 1 to 4. The first four Open handlers
    /// use the same call with kinds 11 to 14.
    /// </summary>
    internal static unsafe uint FileTypeCal(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaj(b, 0, Channel(b), 1);
    }

    internal static unsafe uint FileTypeList(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaj(b, 0, Channel(b), 2);
    }

    internal static unsafe uint FileTypeSequence(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaj(b, 0, Channel(b), 3);
    }

    internal static unsafe uint FileTypeWaveform(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaj(b, 0, Channel(b), 4);
    }

    /// <summary>
    /// Passes the int stored at RegisterIndexOffset to bauc.
    /// </summary>
    internal static unsafe uint GlobalStringLoad(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bauc(b, RegisterIndex(b));
    }

    internal static unsafe uint MarkerRemove(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2178, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint MarkerSet(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2179, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Hands only the parser pointer to barf; all other marker queries below go through bbac with a
    /// channel and selector.
    /// </summary>
    internal static unsafe uint MarkerQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return barf(b);
    }

    /// <summary>
    /// Each MarkerQuery handler zero-extends the 16-bit channel to int and picks a fixed bbac
    /// selector. The selectors used are 8, 0, 2, 9, 6, 3, 4, 11, 5, 12 and 7.
    /// </summary>
    internal static unsafe uint MarkerQueryChunk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 8);
    }

    internal static unsafe uint MarkerQueryCpoint1(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 0);
    }

    internal static unsafe uint MarkerQueryCpoint3(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 2);
    }

    internal static unsafe uint MarkerQueryCwidth1(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 9);
    }

    internal static unsafe uint MarkerQueryCwidth4(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 6);
    }

    internal static unsafe uint MarkerQueryCmarker1(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 3);
    }

    internal static unsafe uint MarkerQueryCmarker2(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 4);
    }

    internal static unsafe uint MarkerQueryCerror1(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 11);
    }

    internal static unsafe uint MarkerQueryCmarker3(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 5);
    }

    internal static unsafe uint MarkerQueryCerror2(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 12);
    }

    /// <summary>
    /// Unlike its neighbours, MarkerQueryCtotal uses bazi selector 4 with flag false rather than
    /// bbac.
    /// </summary>
    internal static unsafe uint MarkerQueryCtotal(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 4, false);
    }

    internal static unsafe uint MarkerQueryCzero(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 7);
    }

    /// <summary>
    /// Each MarkerMove handler calls baxk with its own code and IntArgument in the fourth position.
    /// Code 1309 also appears in SaveAsExecute, which passes 0 instead of IntArgument.
    /// </summary>
    internal static unsafe uint MarkerMoveCpoint1(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1309, 0, IntArgument(b), 0, 0, 0);
    }

    /// <summary>
    /// bbfl receives IntArgument here; ScrapData calls the same function with 0 in that place.
    /// </summary>
    internal static unsafe uint MarkerMoveQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbfl(b, 0, IntArgument(b));
    }

    internal static unsafe uint MarkerMoveCmarker1(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1406, 0, IntArgument(b), 0, 0, 0);
    }

    internal static unsafe uint MarkerMoveCwidth1(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1278, 0, IntArgument(b), 0, 0, 0);
    }

    /// <summary>
    /// FirstMarker and FirstChunk both call bbgz with IntArgument, ending in 1 and 0 respectively.
    /// </summary>
    internal static unsafe uint MarkerMoveFirstMarker(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgz(b, 0, IntArgument(b), 1);
    }

    internal static unsafe uint MarkerMoveFirstChunk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgz(b, 0, IntArgument(b), 0);
    }

    /// <summary>
    /// The int goes in bawe's third position here, whereas MarkerSetPosition puts it in the fourth.
    /// </summary>
    internal static unsafe uint MarkerRun(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 31, IntArgument(b), 0, 0, 0, 0);
    }

    internal static unsafe uint MarkerMoveCerror1(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1409, 0, IntArgument(b), 0, 0, 0);
    }

    internal static unsafe uint MarkerMoveCmarker3(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1310, 0, IntArgument(b), 0, 0, 0);
    }

    internal static unsafe uint MarkerMoveCerror2(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1293, 0, IntArgument(b), 0, 0, 0);
    }

    /// <summary>
    /// Next and previous chunk moves use the consecutive baxk codes 1562 and 1563 and take no
    /// argument.
    /// </summary>
    internal static unsafe uint MarkerMoveNextChunk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1562, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint MarkerMovePrevChunk(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1563, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Passes IntArgument to bavm.
    /// </summary>
    internal static unsafe uint MarkerQueryChunkNext(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavm(b, 0, IntArgument(b));
    }

    internal static unsafe uint MarkerMoveCzero(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1402, 0, IntArgument(b), 0, 0, 0);
    }

    internal static unsafe uint MarkerSetPosition(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 88, 0, IntArgument(b), 0, 0, 0);
    }

    /// <summary>
    /// Reads the marker position through bbhy with code 1401. MarkerSetPosition writes through bawe
    /// with code 88.
    /// </summary>
    internal static unsafe uint MarkerSetPosQry(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhy(b, 1401, 0, IntArgument(b), 0, 0, 0);
    }

    internal static unsafe uint MarkerYScale(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1266, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint OpenSource(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaj(b, 0, Channel(b), 11);
    }

    internal static unsafe uint OpenDestination(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaj(b, 0, Channel(b), 12);
    }

    internal static unsafe uint OpenCal(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaj(b, 0, Channel(b), 13);
    }

    internal static unsafe uint OpenFileType14(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbaj(b, 0, Channel(b), 14);
    }

    /// <summary>
    /// OpenExecute and OpenName call baxv with codes 2170 and 2365 and no arguments.
    /// </summary>
    internal static unsafe uint OpenExecute(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2170, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint OpenName(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2365, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// These Open handlers call bbac with the zero-extended channel and a kind taken from 77 to 88,
    /// one per handler.
    /// </summary>
    internal static unsafe uint OpenSeg(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 85);
    }

    internal static unsafe uint OpenList(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 77);
    }

    internal static unsafe uint OpenMem(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 79);
    }

    internal static unsafe uint OpenSequence(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 86);
    }

    internal static unsafe uint OpenSetup(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 83);
    }

    internal static unsafe uint OpenTrack(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 80);
    }

    internal static unsafe uint OpenTrace(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 81);
    }

    internal static unsafe uint OpenWfm(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 87);
    }

    internal static unsafe uint OpenWfmx(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 82);
    }

    internal static unsafe uint OpenWsp(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 88);
    }

    internal static unsafe uint OpenGroup(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 84);
    }

    /// <summary>
    /// bbhf gets only the parser pointer and a 0.
    /// </summary>
    internal static unsafe uint OpenLook(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbhf(b, 0);
    }

    /// <summary>
    /// Picks the bbac kind from the channel itself: 89 when the channel is 1, otherwise 13. For
    /// channel 1 the call is bbac(b, 0, 1, 89); for channel 0 or 2 it is bbac(b, 0, channel, 13).
    /// </summary>
    internal static unsafe uint OpenQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        int channel = Channel(b);
        int kind = channel != 1 ? 13 : 89;
        return bbac(b, 0, channel, kind);
    }

    internal static unsafe uint OpenFilename(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbac(b, 0, (int)Channel(b), 10);
    }

    /// <summary>
    /// Passes the double to bawk with code 606.
    /// </summary>
    internal static unsafe uint Pause(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawk(b, 606, 0, 0, 0, 0, 0, DoubleArgument(b));
    }

    /// <summary>
    /// PlayQuery sends 0 and PlayQueryCmd sends 1 via bawc code 27; PlayQueryScpi reads via bawe
    /// code 27.
    /// </summary>
    internal static unsafe uint PlayQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 27, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint PlayQueryCmd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 27, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint PlayQueryScpi(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 27, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Start and stop call bbai with the channel and selectors 5 and 15.
    /// </summary>
    internal static unsafe uint PlaySeqStart(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbai(b, 0, Channel(b), 5);
    }

    internal static unsafe uint PlaySeqStop(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbai(b, 0, Channel(b), 15);
    }

    /// <summary>
    /// Preview navigation reuses the CopyType selectors (9, 7, 8, 5) with the bazi flag false
    /// instead of true.
    /// </summary>
    internal static unsafe uint PreviewNext(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 9, false);
    }

    internal static unsafe uint PreviewPrevious(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 7, false);
    }

    internal static unsafe uint PreviewFirst(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 8, false);
    }

    internal static unsafe uint PreviewLast(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bazi(b, 0, 5, false);
    }

    /// <summary>
    /// Calls bash with only the parser pointer.
    /// </summary>
    internal static unsafe uint PreviewEnterSource(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bash(b);
    }

    /// <summary>
    /// Calls baxv with 2178, the same code MarkerRemove uses. PreviewMarkerOff uses 2175.
    /// </summary>
    internal static unsafe uint PreviewMarkerOn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2178, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint PreviewMarkerOff(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2175, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Follows the same two-step pattern as QueryIntoReplyBuffer but calls baue, which takes no
    /// command code. It works on the separate region at MarkerReplyBufferOffset. basd runs only if
    /// baue returns 0; otherwise baue's status is returned unchanged.
    /// </summary>
    internal static unsafe uint PreviewMarkerQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        sbyte* reply = (sbyte*)((byte*)b + MarkerReplyBufferOffset);
        uint result = baue(b, reply, ReplyBufferSize);
        if (result == 0u)
        {
            result = basd(b, reply);
        }
        return result;
    }

    /// <summary>
    /// Passes the double to bawp with a 0 in the middle argument.
    /// </summary>
    internal static unsafe uint Pulse(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawp(b, 0, DoubleArgument(b));
    }

    /// <summary>
    /// RawFile sends 1 through bawc code 5 and RawView reads through bawe code 5. RawName and
    /// RawType use baxk codes 1261 and 1759.
    /// </summary>
    internal static unsafe uint RawFile(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 5, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint RawView(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 5, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint RawName(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1261, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint RawType(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1759, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// All SaveAs handlers use baxv code 2335. SaveAs passes (2, 2) in the fourth and fifth
    /// arguments; Copy, Move and Rename each pass (4, 11).
    /// </summary>
    internal static unsafe uint SaveAs(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2335, 0, 2, 2, 0, 0);
    }

    internal static unsafe uint SaveAsCopy(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2335, 0, 4, 11, 0, 0);
    }

    internal static unsafe uint SaveAsMove(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2335, 0, 4, 11, 0, 0);
    }

    internal static unsafe uint SaveAsRename(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2335, 0, 4, 11, 0, 0);
    }

    /// <summary>
    /// The SaveAsType handlers and ScrapSetup call bavn code 1296 and differ only in the final
    /// value. The values 1, 2, 16, 32 and 1024 are each a single distinct power of two.
    /// </summary>
    internal static unsafe uint SaveAsTypeSetup(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint SaveAsTypeWaveform(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 2);
    }

    internal static unsafe uint SaveAsExecute(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1309, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Reads three ints at 152583, 152601 and 152619, left to right, and passes them as baxv's last
    /// three arguments with code 2337. All three slots must be filled before this runs.
    /// </summary>
    internal static unsafe uint SaveFile(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxv(b, 2337, 0, 0, IntArgument(b), *(int*)((byte*)b + SecondIntArgumentOffset), *(int*)((byte*)b + ThirdIntArgumentOffset));
    }

    /// <summary>
    /// Uses command 2053 through QueryIntoReplyBuffer.
    /// </summary>
    internal static unsafe uint SaveAsQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return QueryIntoReplyBuffer(b, 2053);
    }

    internal static unsafe uint SaveAsTypeSequence(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 16);
    }

    internal static unsafe uint SaveAsTypeList(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 32);
    }

    /// <summary>
    /// Calls bbfm with the constant 3.
    /// </summary>
    internal static unsafe uint ScaleDependentAlgo(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbfm(b, 3);
    }

    /// <summary>
    /// Max, Min and MaxSize call bbgv with fixed values 1e+07 (10,000,000), 0 and 50.
    /// ScaleDependentRes passes the stored double instead.
    /// </summary>
    internal static unsafe uint ScaleDependentMax(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgv(b, 0, 0, 1e+07);
    }

    internal static unsafe uint ScaleDependentMin(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgv(b, 0, 0, 0d);
    }

    /// <summary>
    /// Source, Dtype and Squery call baxk with codes 1760, 1762 and 1763 and no argument.
    /// </summary>
    internal static unsafe uint ScaleDependentSource(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1760, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint ScaleDependentDtype(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1762, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint ScaleDependentSquery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1763, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint ScaleDependentRes(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgv(b, 0, 0, DoubleArgument(b));
    }

    /// <summary>
    /// Calls baxk with code 1407.
    /// </summary>
    internal static unsafe uint ScaleDependentSeize(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1407, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint ScaleDependentMaxSize(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbgv(b, 0, 0, 50d);
    }

    internal static unsafe uint ScrapBeepOff(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 276, 0, 0, 0, 0, 0, 0);
    }

    internal static unsafe uint ScrapBeepOn(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawc(b, 276, 0, 0, 0, 0, 0, 1);
    }

    internal static unsafe uint ScrapBeepQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bawe(b, 276, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Calls bbfl with both arguments 0.
    /// </summary>
    internal static unsafe uint ScrapData(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bbfl(b, 0, 0);
    }

    internal static unsafe uint ScrapSetup(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return bavn(b, 1296, 0, 0, 0, 0, 0, 1024);
    }

    /// <summary>
    /// Uses command 1814 through QueryIntoReplyBuffer.
    /// </summary>
    internal static unsafe uint SelectSource(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return QueryIntoReplyBuffer(b, 1814);
    }

    /// <summary>
    /// Code 1296 here goes to baxk with all-zero arguments, not to bavn as in the SaveAsType
    /// handlers.
    /// </summary>
    internal static unsafe uint Source(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return baxk(b, 1296, 0, 0, 0, 0, 0);
    }

    /// <summary>
    /// Passes the int at RegisterIndexOffset to batr, the same slot GlobalStringLoad reads.
    /// </summary>
    internal static unsafe uint SourceSegmentCount(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return batr(b, RegisterIndex(b));
    }

    /// <summary>
    /// Only arms SourceByteQuery by storing 1 in the pending flag, then returns 0 without any other
    /// call.
    /// </summary>
    internal static unsafe uint SourceAdd(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        *(sbyte*)((byte*)b + ByteQueryPendingOffset) = 1;
        return 0u;
    }

    /// <summary>
    /// Calls baus only when the pending byte is exactly 1, passing the stored length and a pointer
    /// to the data region. The flag is cleared whether or not baus ran. So SourceAdd followed by
    /// two queries calls baus once, and the second query returns 0. The cast through int and back
    /// to uint keeps baus's bits unchanged.
    /// </summary>
    internal static unsafe uint SourceByteQuery(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        int result = 0;
        if (*((byte*)b + ByteQueryPendingOffset) == 1)
        {
            result = (int)baus(b, *(int*)((byte*)b + ByteDataLengthOffset), (sbyte*)((byte*)b + ByteDataOffset));
        }
        *(sbyte*)((byte*)b + ByteQueryPendingOffset) = 0;
        return (uint)result;
    }

    internal static unsafe uint SourceByteWrite(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0u;
    }

    internal static unsafe uint SourceSelect(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        return 0u;
    }

    internal static unsafe uint SourceNumberSet(CEgParser* b, gpib_input_buffer* gpib_in)
    {
        // Passes the double argument to bbfz.
        return bbfz(b, DoubleArgument(b));
    }
}
