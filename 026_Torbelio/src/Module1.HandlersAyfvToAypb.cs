internal partial class Module1 {
    /// <summary>
    /// Reads the 16-bit values at byte offsets 158526 and 158530 inside the parser block and passes
    /// them to bbai with the fixed code 78. bbai's uint result is returned unchanged. The offsets
    /// are added to the address as an nint, so they count bytes from b rather than multiples of
    /// sizeof(CEgParser).
    /// </summary>
    internal static unsafe uint ayfv(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 78);
    }

    /// <summary>
    /// This handler has the same shape as ayfv and reads the same two fields. Only the constant
    /// handed to bbai differs (79 instead of 78), so editing one of these handlers has no effect on
    /// the others.
    /// </summary>
    internal static unsafe uint ayfx(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 79);
    }

    /// <summary>
    /// Calls bbal instead of bbai, with the same field pair and a code (85). The one-line handlers
    /// here switch between bbai, bbal and bbam while keeping the two fields fixed, so moving a
    /// handler to another of these helpers changes only the callee and its constant.
    /// </summary>
    internal static unsafe uint ayfz(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 85);
    }

    internal static unsafe uint aygb(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 81);
    }

    internal static unsafe uint aygd(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 82);
    }

    internal static unsafe uint aygf(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 83);
    }

    internal static unsafe uint aygh(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 80);
    }

    internal static unsafe uint aygj(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 70);
    }

    internal static unsafe uint aygl(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 88);
    }

    /// <summary>
    /// bbam receives the two shorts and a code, plus a 32-bit int read from byte offset 152679 of
    /// b. That int is read at call time and not checked here, so it must already hold the intended
    /// value before the handler is invoked.
    /// </summary>
    internal static unsafe uint aygm(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbam(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 87, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint aygp(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 84);
    }

    internal static unsafe uint aygr(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 71);
    }

    /// <summary>
    /// bbhi gets no constant code. Its only inputs are the two shorts and the int at offset 152679,
    /// so which operation runs depends only on the callee.
    /// </summary>
    internal static unsafe uint aygs(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbhi(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// bbhh receives only b and the two shorts, with no code and no extra field, so nothing beyond
    /// those two offsets needs to be set up before this call.
    /// </summary>
    internal static unsafe uint aygt(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbhh(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530));
    }

    /// <summary>
    /// baxl takes its code (1338) first and then a fixed slot layout: the short at 158526, two
    /// zeros, the short at 158530 and a final zero. The baxv, bawf, baxo, baxq and bawk calls below
    /// use the same layout, and the later ones fill the second and fourth slots from offset 158528
    /// and a literal 1.
    /// </summary>
    internal static unsafe uint aygv(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxl(b, 1338, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// This is the same call pattern as the one-line handlers, but the reads go into locals first.
    /// The result is identical to reading the fields inline in the call.
    /// </summary>
    internal static unsafe uint aygw(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        // Assigning the short to an int sign-extends it. A stored 0xFFFF therefore becomes -1
        // here, and baxv receives that negative value, not 65535.
        int thirdArg = *(short*)((nint)b + 158530);
        // The field at 158530 is read before the one at 158526. The order makes no difference,
        // because both are plain memory reads with no write between them.
        firstArg = *(short*)((nint)b + 158526);
        // Every baxv call with code 2321 in this file puts a different second code in the third
        // slot (2201 here; elsewhere values between 2194 and 2208). The remaining slots keep the
        // same layout in each of them.
        return baxv(b, 2321, firstArg, 2201, 0, thirdArg, 0);
    }

    /// <summary>
    /// Codes 1 to 5 reach bbai here and in the handlers that follow, in exactly the same way as the
    /// codes in the 70s to 90s above. The constant is the only thing that separates one such
    /// handler from another.
    /// </summary>
    internal static unsafe uint aygy(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 1);
    }

    internal static unsafe uint ayha(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 2);
    }

    internal static unsafe uint ayhc(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 3);
    }

    internal static unsafe uint ayhe(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 4);
    }

    internal static unsafe uint ayhg(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 91);
    }

    /// <summary>
    /// bbal with code 7. It sits beside the bbai codes 1 to 5 and the bbam call with 9, and all of
    /// them use the same two shorts.
    /// </summary>
    internal static unsafe uint ayhi(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 7);
    }

    internal static unsafe uint ayhk(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 90);
    }

    internal static unsafe uint ayhm(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 5);
    }

    internal static unsafe uint ayho(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 10);
    }

    /// <summary>
    /// Like aygm, this bbam handler reads the int at 152679 on each call, so any change to that
    /// field between calls shows up in the next one.
    /// </summary>
    internal static unsafe uint ayhp(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbam(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 9, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayhs(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 6);
    }

    /// <summary>
    /// This has the same argument layout as aygv, with code 1577 instead of 1338. Both read only
    /// the shorts at 158526 and 158530.
    /// </summary>
    internal static unsafe uint ayhu(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxl(b, 1577, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// This is the 2321 call with second code 2202. The local-variable form here behaves exactly
    /// like the inline reads in the neighbouring handlers.
    /// </summary>
    internal static unsafe uint ayhv(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2202, 0, thirdArg, 0);
    }

    internal static unsafe uint ayhw(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2197, 0, thirdArg, 0);
    }

    internal static unsafe uint ayhy(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 95);
    }

    /// <summary>
    /// The bbai codes 21 to 25 start here. The same field pair is read again, and nothing from
    /// earlier handlers is stored or reused between calls.
    /// </summary>
    internal static unsafe uint ayia(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 21);
    }

    internal static unsafe uint ayic(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 22);
    }

    internal static unsafe uint ayie(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 23);
    }

    internal static unsafe uint ayig(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 24);
    }

    internal static unsafe uint ayii(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 27);
    }

    internal static unsafe uint ayik(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 94);
    }

    internal static unsafe uint ayim(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 25);
    }

    internal static unsafe uint ayio(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 30);
    }

    internal static unsafe uint ayip(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbam(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 29, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayis(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 26);
    }

    /// <summary>
    /// This is the 2321 call with second code 2198. Like the other handlers in this form, it reads
    /// 158530 into thirdArg before it reads 158526.
    /// </summary>
    internal static unsafe uint ayit(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2198, 0, thirdArg, 0);
    }

    /// <summary>
    /// This bbai call uses code 97. It comes between the groups for codes 21 to 30 and 31 to 40,
    /// but it takes the same inputs as all of them.
    /// </summary>
    internal static unsafe uint ayiv(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 97);
    }

    internal static unsafe uint ayix(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 31);
    }

    internal static unsafe uint ayiz(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 32);
    }

    internal static unsafe uint ayjb(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 33);
    }

    internal static unsafe uint ayjd(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 34);
    }

    internal static unsafe uint ayjf(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 37);
    }

    internal static unsafe uint ayjh(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 96);
    }

    internal static unsafe uint ayjj(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 35);
    }

    internal static unsafe uint ayjl(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 40);
    }

    internal static unsafe uint ayjm(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbam(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 39, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayjp(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 36);
    }

    internal static unsafe uint ayjq(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2199, 0, thirdArg, 0);
    }

    /// <summary>
    /// This bbai call uses code 99, next to the group for codes 41 to 50. The handler order here
    /// does not follow numeric code order.
    /// </summary>
    internal static unsafe uint ayjs(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 99);
    }

    internal static unsafe uint ayju(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 41);
    }

    internal static unsafe uint ayjw(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 42);
    }

    internal static unsafe uint ayjy(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 43);
    }

    internal static unsafe uint ayka(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 44);
    }

    internal static unsafe uint aykc(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 47);
    }

    internal static unsafe uint ayke(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 98);
    }

    internal static unsafe uint aykg(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 45);
    }

    internal static unsafe uint ayki(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 50);
    }

    internal static unsafe uint aykj(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbam(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 49, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint aykm(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 46);
    }

    internal static unsafe uint ayko(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 93);
    }

    /// <summary>
    /// The bbai codes 11 to 15 start here, with bbal and bbam handlers around them for 16, 17, 19
    /// and 20, following the same pattern as the earlier groups.
    /// </summary>
    internal static unsafe uint aykq(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 11);
    }

    internal static unsafe uint ayks(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 12);
    }

    internal static unsafe uint ayku(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 13);
    }

    internal static unsafe uint aykw(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 14);
    }

    internal static unsafe uint ayky(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 17);
    }

    internal static unsafe uint ayla(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 92);
    }

    internal static unsafe uint aylc(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 15);
    }

    internal static unsafe uint ayle(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 20);
    }

    internal static unsafe uint aylf(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbam(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 19, *(int*)((nint)b + 152679));
    }

    internal static unsafe uint ayli(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbal(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 16);
    }

    /// <summary>
    /// Handlers aylj to aylo make the 2321 call with consecutive second codes 2203 to 2208. The
    /// same two fields go into the same slots in each.
    /// </summary>
    internal static unsafe uint aylj(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2203, 0, thirdArg, 0);
    }

    internal static unsafe uint aylk(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2204, 0, thirdArg, 0);
    }

    internal static unsafe uint ayll(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2205, 0, thirdArg, 0);
    }

    internal static unsafe uint aylm(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2206, 0, thirdArg, 0);
    }

    internal static unsafe uint ayln(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2207, 0, thirdArg, 0);
    }

    internal static unsafe uint aylo(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2208, 0, thirdArg, 0);
    }

    /// <summary>
    /// This bbai call uses code 89. It needs the same two shorts as the other bbai handlers and
    /// nothing else.
    /// </summary>
    internal static unsafe uint aylq(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbai(b, *(short*)((nint)b + 158526), *(short*)((nint)b + 158530), 89);
    }

    internal static unsafe uint aylr(CEgParser* b, gpib_input_buffer* gpib_in) {
        // Unlike the 2321 handlers, this baxv call puts its code (2313) first and passes 0 in the
        // third slot. That matches the layout of the baxl calls.
        return baxv(b, 2313, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    internal static unsafe uint ayls(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2196, 0, thirdArg, 0);
    }

    internal static unsafe uint aylu(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxl(b, 1336, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// bawf takes the same slot layout as baxl. Its code here is 45, and aymo and aymd make the
    /// same call with 44 and 46.
    /// </summary>
    internal static unsafe uint aylw(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawf(b, 45, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// baxo follows the slot layout and adds a trailing int read from offset 152679. ayly, just
    /// below, uses the same code 1831 with baxq instead.
    /// </summary>
    internal static unsafe uint aylx(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxo(b, 1831, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// Runs two calls in order. First, baxq with code 1831 receives the region inside b that starts
    /// at byte 6411. Only if baxq returns 0 is that same region passed to basd, and basd's result
    /// becomes the handler's result.
    /// </summary>
    internal static unsafe uint ayly(CEgParser* b, gpib_input_buffer* gpib_in) {
        uint result;
        CEgParser* buffer;
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        // The region's pointer is typed CEgParser* but is cast to sbyte* before each use, so only
        // its address matters. aymi, aymq and ayoy pass the same address, so all four handlers
        // share that part of b.
        buffer = (CEgParser*)((nint)b + 6411);
        // The count 2048 is passed together with the region pointer. firstArg and thirdArg go into
        // the same slots as in the baxo call with code 1831 above.
        result = baxq(b, 1831, firstArg, 0, 0, thirdArg, 0, (sbyte*)buffer, 2048);
        // A zero result from baxq is the only case that reaches basd. For example, if baxq returns
        // 5, that 5 is returned to the caller and basd is never called.
        if (result == 0u) {
            result = basd(b, (sbyte*)buffer);
        }

        // Holds either baxq's nonzero result or basd's result, so the caller cannot tell from this
        // value alone which of the two calls produced it.
        return result;
    }

    internal static unsafe uint aymd(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawf(b, 46, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    internal static unsafe uint ayme(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2194, 0, thirdArg, 0);
    }

    /// <summary>
    /// bawk takes a trailing double read from byte offset 152571 of b. Codes 621 to 624 (ayms,
    /// aymj, ayml and this handler) use the same layout and the same double.
    /// </summary>
    internal static unsafe uint aymf(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 624, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aymh(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxo(b, 1833, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// This runs the baxq-then-basd sequence with code 1833, matching the baxo call in aymh. It
    /// uses the shared region at 6411 and skips basd on any nonzero result.
    /// </summary>
    internal static unsafe uint aymi(CEgParser* b, gpib_input_buffer* gpib_in) {
        uint result;
        CEgParser* buffer;
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        buffer = (CEgParser*)((nint)b + 6411);
        result = baxq(b, 1833, firstArg, 0, 0, thirdArg, 0, (sbyte*)buffer, 2048);
        if (result == 0u) {
            result = basd(b, (sbyte*)buffer);
        }

        return result;
    }

    internal static unsafe uint aymj(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 622, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayml(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 623, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aymo(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawf(b, 44, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0);
    }

    internal static unsafe uint aymp(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxo(b, 1832, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// This is the same two-step sequence with code 1832, paired with the baxo call in aymp. Only
    /// the code differs from ayly and aymi.
    /// </summary>
    internal static unsafe uint aymq(CEgParser* b, gpib_input_buffer* gpib_in) {
        uint result;
        CEgParser* buffer;
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        buffer = (CEgParser*)((nint)b + 6411);
        result = baxq(b, 1832, firstArg, 0, 0, thirdArg, 0, (sbyte*)buffer, 2048);
        if (result == 0u) {
            result = basd(b, (sbyte*)buffer);
        }

        return result;
    }

    internal static unsafe uint aymr(CEgParser* b, gpib_input_buffer* gpib_in) {
        int firstArg;
        int thirdArg = *(short*)((nint)b + 158530);
        firstArg = *(short*)((nint)b + 158526);
        return baxv(b, 2321, firstArg, 2195, 0, thirdArg, 0);
    }

    internal static unsafe uint ayms(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 621, *(short*)((nint)b + 158526), 0, 0, *(short*)((nint)b + 158530), 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// This bawk call passes 0 in the fifth slot, where the bawk calls above pass the short at
    /// 158530. So the field at 158530 is not read here, but the double at 152571 still is.
    /// </summary>
    internal static unsafe uint aymw(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 827, *(short*)((nint)b + 158526), 0, 0, 0, 0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// The handlers from ayna to aynk fill only the first data slot from 158526 and pass zeros in
    /// all the others. They differ only in the callee and code.
    /// </summary>
    internal static unsafe uint ayna(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxv(b, 2193, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aync(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxl(b, 1315, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint ayne(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawf(b, 24, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aynf(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxv(b, 2312, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    internal static unsafe uint aynk(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxv(b, 2318, *(short*)((nint)b + 158526), 0, 0, 0, 0);
    }

    /// <summary>
    /// baxk receives a literal 1 in the fourth slot and 0 in the second. The handlers that follow
    /// instead put the short at 158528 in the second slot next to that 1.
    /// </summary>
    internal static unsafe uint aynm(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxk(b, 1798, *(short*)((nint)b + 158526), 0, 1, 0, 0);
    }

    /// <summary>
    /// From here on, the second slot is filled from the short at byte offset 158528, which lies
    /// between the two fields used above, and the fourth slot is the literal 1. The bawk codes 1206
    /// and 1209 to 1225 all use this layout, each with the trailing double from 152571.
    /// </summary>
    internal static unsafe uint aynn(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1206, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, 0, 0,
            *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// bbhk uses the same slot layout but has no trailing value. The fifth slot is 0 here, and aynw
    /// fills it from 158530 with code 2377.
    /// </summary>
    internal static unsafe uint aynp(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbhk(b, 2376, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, 0, 0);
    }

    internal static unsafe uint aynq(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1210, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, 0, 0,
            *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayns(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1211, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, 0, 0,
            *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aynu(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1209, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, 0, 0,
            *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aynw(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bbhk(b, 2377, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0);
    }

    /// <summary>
    /// From here the fifth slot also carries the short at 158530, so these handlers read all three
    /// short fields plus the double. aynn to aynu pass 0 in that slot instead.
    /// </summary>
    internal static unsafe uint aynx(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1212, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint aynz(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1213, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayob(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1214, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayod(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1215, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayof(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1216, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayoh(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1217, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayoj(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1218, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayol(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1219, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayon(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1221, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayop(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1222, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayor(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1223, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayot(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1220, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    internal static unsafe uint ayov(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1225, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }

    /// <summary>
    /// baxo with code 2151 uses the full three-field layout plus the int at 152679. ayoy passes the
    /// same code and fields to baxq.
    /// </summary>
    internal static unsafe uint ayox(CEgParser* b, gpib_input_buffer* gpib_in) {
        return baxo(b, 2151, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(int*)((nint)b + 152679));
    }

    /// <summary>
    /// This repeats ayly's baxq-then-basd sequence, but baxq also receives the short at 158528 and
    /// the literal 1, matching ayox's layout. It uses the same region at byte 6411.
    /// </summary>
    internal static unsafe uint ayoy(CEgParser* b, gpib_input_buffer* gpib_in) {
        uint result;
        CEgParser* buffer;
        int firstArg, secondArg;
        int thirdArg = *(short*)((nint)b + 158530);
        secondArg = *(short*)((nint)b + 158528);
        firstArg = *(short*)((nint)b + 158526);
        buffer = (CEgParser*)((nint)b + 6411);
        // If this call returns nonzero, that value becomes the result and the region at 6411 is
        // not handed to basd.
        result = baxq(b, 2151, firstArg, secondArg, 1, thirdArg, 0, (sbyte*)buffer, 2048);
        if (result == 0u) {
            result = basd(b, (sbyte*)buffer);
        }

        return result;
    }

    /// <summary>
    /// bawf with code 423 uses the three-field layout and, unlike the bawk handlers around it,
    /// takes no trailing double.
    /// </summary>
    internal static unsafe uint aypa(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawf(b, 423, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530), 0);
    }

    /// <summary>
    /// This handler reads the three short fields and the double at 152571 when it is called, so all
    /// four must be set before it runs.
    /// </summary>
    internal static unsafe uint aypb(CEgParser* b, gpib_input_buffer* gpib_in) {
        return bawk(b, 1224, *(short*)((nint)b + 158526), *(short*)((nint)b + 158528), 1, *(short*)((nint)b + 158530),
            0, *(double*)((nint)b + 152571));
    }
}
