using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using BrireZo;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Analysis;
using CenterSpace.NMath.Core;
using PAL;
using System.IO;
using RalleRa;
using PulseReceiverType = AC_MiddleTierPublic.MTEnum.PulseReceiverType;
using DigitizerProcessingMode = AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode;
using PulseSyncType = AC_MiddleTierPublic.MTEnum.PulseSyncType;
using DisplayInfoType = AC_MiddleTierPublic.MTEnum.DisplayInfoType;
using IFDigitizerDataExportType = AC_MiddleTierPublic.MTEnum.IFDigitizerDataExportType;
using DigitzerAppType = AC_MiddleTierPublic.MTEnum.DigitzerAppType;

namespace PAL
{
    /// <summary>
    /// Implements IPALIFDigitizerProcessing. Only the constructors that take a channel access point
    /// or a digitizer setup call commonInstance and set bPulseAccessPoint. The constructor that
    /// takes only board parameters does neither, so it leaves the shared dictionaries and the gain
    /// state untouched, and AssignOutputPoints does nothing for that instance.
    /// </summary>
    public class PulseProcessing : IPALIFDigitizerProcessing
    {

        #region Instance Variables
        /// <summary>
        /// Starts true, so unless a constructor passes false, WriteRawBytes writes every chunk to
        /// disk and throwPalException traces each error. The text dump helpers also run only while
        /// this is set.
        /// </summary>
        protected bool DJ_DEBUG = true;
        private IPALFactory mActivePalChannel;
        private bool is4Port;
        /// <summary>
        /// Window-width threshold in samples. Windows wider than 3 samples take the binned 4-point
        /// DFT in processQ. Windows of 2 or 3 samples are stored for the curve fit, and
        /// single-sample windows feed the K-pulse DFT in StuffOutputData.
        /// </summary>
        private int DFT_Min_Points = 3;
        /// <summary>
        /// Bin count for short windows. ResetPulseProcessing sets it to ScaleFactorK when that is
        /// above 1 and to 4 otherwise. It also sets the column count of the 2–3 sample profile
        /// arrays and the columns that calcYMean and the curve fit read.
        /// </summary>
        private int DFTPoints = 4;
        /// <summary>
        /// Measured receivers decoded from the trace's translation value. In 4-port mode, two of
        /// them can map onto the same digitizer receiver through
        /// GetAppropriateDigitizerRcvrMapping.
        /// </summary>
        private List<PulseReceiverType> ActiveReceivers;
        /// <summary>
        /// Backing delegate for DisplayMessageEvent. processQ raises progress text through it only
        /// for the ONEA receiver and only when a handler is attached.
        /// </summary>
        private EventHandler<TwoParamEventArgs<String, DisplayInfoType>> g;
        /// <summary>
        /// Static, so setting IsCancel on any instance cancels processing in every instance. The
        /// processing steps check it between stages and inside their loops and return early, which
        /// leaves partial results in place.
        /// </summary>
        private static bool isCancel = false;
        private bool isSimulation;
        private IHardwareIFBoardParameters mIFBoardParams;
        private int mOutputCount;
        /// <summary>
        /// Static output with one list per digitizer receiver, sized by AssignOutputPoints. Sync
        /// search, averaging and the done check all loop over its keys, so its keys decide which
        /// receivers get queued and averaged.
        /// </summary>
        private static Dictionary<PulseReceiverType, List<FloatComplex>> mOutputData;
        private IDigitizerProcessingSetup mDigitizerSetup;
        /// <summary>
        /// DFT factors for the K-pulse path. calcCoeff rebuilds them each time StuffOutputData
        /// finds a single-sample window.
        /// </summary>
        private List<FloatComplex> DFTCoeff = new List<FloatComplex>();
        private PALEnums.VGARefChannel[] VGARecv = new PALEnums.VGARefChannel[] { PALEnums.VGARefChannel.A1, PALEnums.VGARefChannel.A2, PALEnums.VGARefChannel.B1, PALEnums.VGARefChannel.B2 };
        /// <summary>
        /// The four digitizer receivers whose VGA channels hold gain state. addGainRangeSettings
        /// and GainRangeResetToStart walk this list to create and reset that state.
        /// </summary>
        private PulseReceiverType[] cGRRecv = new PulseReceiverType[] { PulseReceiverType.ONEA_REFCHNL, PulseReceiverType.TWOA_REFCHNL, PulseReceiverType.ONEB_REFCHNL, PulseReceiverType.TWOB_REFCHNL };
        /// <summary>
        /// All 32 gain-range reference keys, receivers A1–B4 crossed with ports P1–P4, primed to
        /// Low in 4-port mode.
        /// </summary>
        private PALEnums.GainRangeRef[] cGainRangeRef4P = new PALEnums.GainRangeRef[] {
            PALEnums.GainRangeRef.A1P1, PALEnums.GainRangeRef.A1P2, PALEnums.GainRangeRef.A1P3, PALEnums.GainRangeRef.A1P4,
            PALEnums.GainRangeRef.A2P1, PALEnums.GainRangeRef.A2P2, PALEnums.GainRangeRef.A2P3, PALEnums.GainRangeRef.A2P4,
            PALEnums.GainRangeRef.A3P1, PALEnums.GainRangeRef.A3P2, PALEnums.GainRangeRef.A3P3, PALEnums.GainRangeRef.A3P4,
            PALEnums.GainRangeRef.A4P1, PALEnums.GainRangeRef.A4P2, PALEnums.GainRangeRef.A4P3, PALEnums.GainRangeRef.A4P4,
            PALEnums.GainRangeRef.B1P1, PALEnums.GainRangeRef.B1P2, PALEnums.GainRangeRef.B1P3, PALEnums.GainRangeRef.B1P4,
            PALEnums.GainRangeRef.B2P1, PALEnums.GainRangeRef.B2P2, PALEnums.GainRangeRef.B2P3, PALEnums.GainRangeRef.B2P4,
            PALEnums.GainRangeRef.B3P1, PALEnums.GainRangeRef.B3P2, PALEnums.GainRangeRef.B3P3, PALEnums.GainRangeRef.B3P4,
            PALEnums.GainRangeRef.B4P1, PALEnums.GainRangeRef.B4P2, PALEnums.GainRangeRef.B4P3, PALEnums.GainRangeRef.B4P4};
        /// <summary>
        /// The 8 keys primed in 2-port mode: A1, A2, B1 and B2 crossed with P1 and P2.
        /// </summary>
        private PALEnums.GainRangeRef[] cGainRangeRef2P = new PALEnums.GainRangeRef[] {
            PALEnums.GainRangeRef.A1P1, PALEnums.GainRangeRef.A1P2,
            PALEnums.GainRangeRef.A2P1, PALEnums.GainRangeRef.A2P2,
            PALEnums.GainRangeRef.B1P1, PALEnums.GainRangeRef.B1P2,
            PALEnums.GainRangeRef.B2P1, PALEnums.GainRangeRef.B2P2};
        /// <summary>
        /// Static field behind the RepetitionInterval property, shared by every instance.
        /// checkParams compares a new setup's interval against the value stored here by an earlier
        /// run.
        /// </summary>
        private  static double mRepetitionInterval = 0.0;
        /// <summary>
        /// Packed capture buffer with 8 bytes per sample word. It is set through PointerA1B1, by
        /// the overloads that take simulated data, or by GenerateSimulatedData. Sync search and
        /// processQ read it using byte offsets relative to the current chunk.
        /// </summary>
        private byte[] mPointerA1B1;
        /// <summary>
        /// Buffer the simulators pack into. It is kept while its length matches the bytes needed
        /// and reallocated otherwise.
        /// </summary>
        private byte[] packA;
        /// <summary>
        /// C0 and C1 form the reduced integer pair that calc_C0C1 derives from the repetition
        /// interval and the two board sampling frequencies.
        /// </summary>
        private uint C0;
        private uint C1;
        private MTEnum.DigitizerProcessingMode mPPScheme;
        /// <summary>
        /// True only for the constructors that also run commonInstance. AssignOutputPoints and
        /// AssignRandomData do nothing while it is false.
        /// </summary>
        private bool bPulseAccessPoint;
        /// <summary>
        /// Static sample times and mean-removed values for the current curve fit. The static
        /// objective f1 reads them, so calcCurveFitWithMean must fill them before the minimizer
        /// starts.
        /// </summary>
        private static double[] dblXArray;
        private static double[] dblYArray;
        private IChannelAccessPoint channelAccessPoint;
        private int chunkCount;
        #endregion
        #region Instance Properties

        /// <summary>
        /// The channel that supplies the translation value and the reference port. The gain code
        /// and ResetPulseProcessing fall back to port 0 and a default translation value when it is
        /// null. The first chunk of PerformPulseProcessing and ResetIFCalProcessing read through it
        /// directly.
        /// </summary>
        public IPALFactory ActivePalChannel
        {
            get { return this.mActivePalChannel; }
            set { this.mActivePalChannel = value; }
        }
        public event EventHandler<TwoParamEventArgs<String, DisplayInfoType>> DisplayMessageEvent
        {
            add { g += value; }
            remove { g -= value; }
        }
        public bool IsSimulation
        {
            get { return this.isSimulation; }
            set { isSimulation = value; }
        }

        /// <summary>
        /// Sample period taken from the IF board parameters on each read. It is the time resolution
        /// for window layout, curve-fit times and sample counts.
        /// </summary>
        private double mSamplingInterval
        {
            get
            {
                return this.mIFBoardParams.SamplingInterval;
            }
        }
        /// <summary>
        /// Set when sync search gives up, either after three repetition intervals' worth of words
        /// with no sync or when the first sync leaves no expected pulses. Each Perform call clears
        /// it before searching.
        /// </summary>
        bool syncMarkingNotFound = false;
        /// <summary>
        /// Static byte total of the previous pulse run, one of the values checkParams compares
        /// before reusing accumulator arrays. ResetIFCalProcessing sets it to 0, so the next pulse
        /// reset rebuilds its arrays unless that run's total is also 0.
        /// </summary>
        static Int64 LastTotalBytes = 0;
        private long mTotalBytes;
        /// <summary>
        /// Absolute sample index of the latest sync found, or -1 before any. Sync search uses it to
        /// predict where the next pulse starts, including at the start of the next chunk.
        /// </summary>
        private long mLastSyncFoundSample;
        /// <summary>
        /// When no sync has been found yet and ADPFirstSync is nonzero, sync search starts at twice
        /// this sample index.
        /// </summary>
        private long mADPFirstSync = 0;
        private long mADPSecondSync = 0;
        /// <summary>
        /// Repetition interval as a whole number of samples, truncated. It is the step between
        /// predicted syncs and the modulus in the bin-selection helpers.
        /// </summary>
        private long mPRIStepSample;
        /// <summary>
        /// Sync sample relative to the chunk's first sample. It is negative when the pulse began in
        /// an earlier chunk.
        /// </summary>
        private long mThisSyncChunkSample;
        /// <summary>
        /// One past the chunk's last absolute sample. A slice whose start or stop index is below
        /// this value counts as starting or stopping inside the chunk.
        /// </summary>
        private long mThisMaxSample;
        private long mThisStartSample;
        /// <summary>
        /// Pulses expected in the run. Sync search stops once it has found this many.
        /// StuffOutputData waits for this many finished pulses unless the last chunk arrives first.
        /// </summary>
        private int mExpectedPulses;
        /// <summary>
        /// Static, so the ModeSelectedNumberOfPointsOrPulses property is shared by every instance.
        /// checkParams compares against this value before ResetPulseProcessing overwrites it.
        /// </summary>
        private static int mModeSelectedNumberOfPointsOrPulses = 0;

        public bool IsCancel
        {
            get { return isCancel; }
            set { isCancel = value; }
        }
        private long TotalBytes
        {
            get { return this.mTotalBytes; }
            set { this.mTotalBytes = value; }
        }

        private long LastSyncFoundSample
        {
            get { return this.mLastSyncFoundSample; }
            set { this.mLastSyncFoundSample = value; }
        }
        public long ADPFirstSync
        {
            get { return this.mADPFirstSync; }
            set { this.mADPFirstSync = value; }
        }
        public long ADPSecondSync
        {
            get { return this.mADPSecondSync; }
            set { this.mADPSecondSync = value; }
        }
        private long PRIStepSample
        {
            get { return this.mPRIStepSample; }
            set { this.mPRIStepSample = value; }
        }

        private long ThisSyncChunkSample
        {
            get { return this.mThisSyncChunkSample; }
            set { this.mThisSyncChunkSample = value; }
        }

        private long ThisMaxSample
        {
            get { return this.mThisMaxSample; }
            set { this.mThisMaxSample = value; }
        }

        private long ThisStartSample
        {
            get { return this.mThisStartSample; }
            set { this.mThisStartSample = value; }
        }

        public int ExpectedPulses
        {
            get { return this.mExpectedPulses; }
            set { this.mExpectedPulses = value; }
        }

        public int ModeSelectedNumberOfPointsOrPulses
        {
            get
            {
                return mModeSelectedNumberOfPointsOrPulses;
            }
            set
            {
                mModeSelectedNumberOfPointsOrPulses = value;
            }
        }

        /// <summary>
        /// The channel whose number starts the raw-dump file names in WriteRawBytes.
        /// </summary>
        public IChannelAccessPoint ChannelAccessPoint
        {
            get { return this.channelAccessPoint; }
            set { this.channelAccessPoint = value; }
        }

        #region IFPPScheme Region
        /// <summary>
        /// Static list of pulses still being processed. Sync search appends to it, setupQ and
        /// processQ walk it in order, and processQ removes each item whose last slice is done.
        /// Items for unfinished pulses stay queued across chunks.
        /// </summary>
        private static List<PulseProcessing.QueueProcess> myProcessQueue = new List<PulseProcessing.QueueProcess>();
        /// <summary>
        /// Static record of each digitizer receiver's measurement width from the last reset, which
        /// checkParams compares against the new setup.
        /// </summary>
        private static Dictionary<PulseReceiverType, double> LastMW = null;

        /// <summary>
        /// Work item for one receiver and one sync pulse. setupQ prepares the Next* fields, and the
        /// following setupQ call copies them into ThisSliceCounterStart and ThisSampleIndex. sa1
        /// and DFTCounter hold the partial bin sums and counts of a slice cut by a chunk boundary,
        /// keyed by slice index.
        /// </summary>
        internal class QueueProcess
        {
            /// <summary>
            /// Absolute sample index of this pulse's sync.
            /// </summary>
            private long thisSyncG;
            /// <summary>
            /// Chunk-relative byte offset where the sync flag was read; processQ starts its cursor
            /// here.
            /// </summary>
            private Int64 pcFoundByte;
            /// <summary>
            /// First and last slice indices to process in the current chunk; setupQ sets the last
            /// one.
            /// </summary>
            private int thisSliceCounterStart;
            private int thisSliceCounterStop;
            /// <summary>
            /// Slice index and sample offset from the sync at which the next chunk resumes.
            /// </summary>
            private int nextSliceCounterStart;
            private int nextSampleIndex;
            private int thisSampleIndex;
            /// <summary>
            /// Sample offset from the sync at which processing stops in the current chunk. For a
            /// slice cut by the chunk end it is the chunk end; otherwise it is a slice's own stop
            /// index.
            /// </summary>
            private int stopSliceSample;
            private Boolean mContinue;
            /// <summary>
            /// Zero-based pulse number. It indexes the accumulator and profile arrays, and sets
            /// NumberPulsesComplete when the item is removed.
            /// </summary>
            private int mPulseCount;
            private PulseReceiverType myRecv;
            /// <summary>
            /// Per-slice bin sums and counts saved when a slice's samples span two chunks. processQ
            /// restores them when that slice resumes.
            /// </summary>
            public Dictionary<int, float[]> sa1 = new Dictionary<int, float[]>();
            public Dictionary<int, int[]> DFTCounter = new Dictionary<int, int[]>();
            /// <summary>
            /// A new item starts at slice 0 with no continuation; sync search then sets
            /// ThisSampleIndex to the receiver's first start index.
            /// </summary>
            public QueueProcess()
            {
                this.ThisSync = 0;
                this.NextSliceCounterStart = 0;
                this.NextSampleIndex = 0;
                this.StopSliceSample = 0;
                this.PulseCount = 0;
                this.Continue = false;
                this.Recv = PulseReceiverType.ONEA_REFCHNL;
            }

            public Int64 PcFoundByte
            {
                get { return this.pcFoundByte; }
                set { this.pcFoundByte = value; }
            }

            public int PulseCount
            {
                get { return this.mPulseCount; }
                set { this.mPulseCount = value; }
            }


            public Boolean Continue
            {
                get { return this.mContinue; }
                set { this.mContinue = value; }
            }

            public int ThisSampleIndex
            {
                get { return this.thisSampleIndex; }
                set { this.thisSampleIndex = value; }
            }

            public PulseReceiverType Recv
            {
                get { return this.myRecv; }
                set { this.myRecv = value; }
            }

            public int NextSliceCounterStart
            {
                get { return this.nextSliceCounterStart; }
                set { this.nextSliceCounterStart = value; }
            }
            public int ThisSliceCounterStart
            {
                get { return this.thisSliceCounterStart; }
                set { this.thisSliceCounterStart = value; }
            }
            public int ThisSliceCounterStop
            {
                get { return this.thisSliceCounterStop; }
                set { this.thisSliceCounterStop = value; }
            }


            public long ThisSync
            {
                get { return this.thisSyncG; }
                set { this.thisSyncG = value; }
            }

            public int NextSampleIndex
            {
                get { return this.nextSampleIndex; }
                set { this.nextSampleIndex = value; }
            }

            public int StopSliceSample
            {
                get { return this.stopSliceSample; }
                set { this.stopSliceSample = value; }
            }
        }

        /// <summary>
        /// Cursor over the packed buffer, in bytes relative to the chunk. Each sample is a
        /// BoxSize-byte word: the sync flag is read at byte 1 of a word, and each receiver's 16-bit
        /// value at its mOffset. The move methods step to the next word boundary, add an offset and
        /// return the new byte index.
        /// </summary>
        internal class PulseCounter
        {
            private const int BoxSize = 8;
            /// <summary>
            /// Chunk size in bytes. Outside CPIP_HW, checkMaxIndex wraps returned indices at or
            /// above this value.
            /// </summary>
            private Int64 mMaxIndex;
            /// <summary>
            /// Byte position of each receiver's value inside a word: ONEA at 0, ONEB at 2, TWOA at
            /// 4 and TWOB at 6.
            /// </summary>
            private Dictionary<PulseReceiverType, Int64> mOffset;
            private DigitizerProcessingMode processingMode;
            /// <summary>
            /// Absolute byte offsets of the chunk's first and last byte. AbsoluteCurrent adds the
            /// start to the chunk-relative cursor.
            /// </summary>
            private Int64 mTotalStartIndex;
            private Int64 mTotalStopIndex;
            private Int64 mCurrent;
            internal DigitizerProcessingMode ProcessingMode
            {
                get { return processingMode; }
                set { processingMode = value; }
            }
            public Int64 TotalStartIndex
            {
                get { return mTotalStartIndex; }
                set
                {
                    mTotalStartIndex = value;
                }
            }
            public Int64 TotalStopIndex
            {
                get { return mTotalStopIndex; }
                set { mTotalStopIndex = value; }
            }

            public Int64 Current
            {
                get { return this.mCurrent; }
                set { this.mCurrent = value; }
            }
            public Int64 AbsoluteCurrent
            {
                get { return this.mCurrent + this.TotalStartIndex; }
            }
            public Int64 CurrentSample
            {
                // Word index of the cursor by integer division by 8: byte 17 gives sample 2, and
                // byte -1 gives 0 because C# division truncates toward zero.
                get { return (Int64)Math.Floor((double)(this.mCurrent / BoxSize)); }
            }
            /// <summary>
            /// Default counter covering 1,000,000,000 bytes from byte 0.
            /// </summary>
            public PulseCounter()
                : this(1000000000, 0)
            {
            }
            /// <summary>
            /// The mode only affects checkMaxIndex; the two-argument constructor leaves it at the
            /// enum's default value.
            /// </summary>
            public PulseCounter(Int64 maxSize, Int64 iStartIndex, DigitizerProcessingMode mode)
                : this(maxSize, iStartIndex)
            {
                this.processingMode = mode;
            }
            public PulseCounter(Int64 maxSize, Int64 iStartIndex)
            {
                // -1 marks a fresh counter. Both sync searches treat it as meaning no sync has
                // been predicted yet.
                mCurrent = -1;
                mMaxIndex = maxSize;
                mOffset = new Dictionary<PulseReceiverType, long>(4);
                mOffset.Add(PulseReceiverType.ONEA_REFCHNL, 0);
                mOffset.Add(PulseReceiverType.ONEB_REFCHNL, 2);
                mOffset.Add(PulseReceiverType.TWOA_REFCHNL, 4);
                mOffset.Add(PulseReceiverType.TWOB_REFCHNL, 6);
                this.TotalStartIndex = iStartIndex;
                // Inclusive last byte: a start of 800 with 400 bytes gives 1199.
                this.TotalStopIndex = iStartIndex + maxSize - 1;
            }

            /// <summary>
            /// Outside CPIP_HW, an index at or past the chunk size is reduced modulo 16777216.
            /// Smaller indices, and every index in CPIP_HW, pass through unchanged. mCurrent itself
            /// is not altered here.
            /// </summary>
            internal Int64 checkMaxIndex(Int64 myTest)
            {
                Int64 newValue = myTest;
                if (processingMode != DigitizerProcessingMode.CPIP_HW && myTest >= mMaxIndex)
                    newValue = myTest % (Int64)16777216;
                return newValue;
            }

            /// <summary>
            /// Assumes a counter does not cross a chunk.
            /// </summary>
            /// <returns></returns>
            internal Int64 setStart()
            {
                // Moves from a sync byte to the byte just before that sync's word, so the next
                // word move lands on the sync word. Example: sync byte 17 rounds up to 24 and
                // drops to 15, and nextWordIndex from 15 returns 16. A negative cursor becomes -1,
                // which also sits just before word 0.
                if (mCurrent < 0)
                {
                    mCurrent = -1;
                }
                else
                {
                    nextWordIndex();
                    mCurrent = mCurrent - (BoxSize + 1);
                }
                return mCurrent;
            }
            /// <summary>
            /// Moves to byte 1 of the next word, where the sync flag is stored: -1 goes to 1, 1
            /// goes to 9, and 15 goes to 17. The result is chunk-relative.
            /// </summary>
            internal Int64 nextSyncIndex()
            {
                Int64 temp = nextWordIndex();
                Int64 add = 1;
                if (temp >= 0)
                {
                    mCurrent = temp + add;
                }
                else if (temp < 0)
                {
                    mCurrent = 1;
                }
                return mCurrent;
            }
            /// <summary>
            /// Same move as nextSyncIndex, but it returns the absolute byte offset by adding
            /// TotalStartIndex, which sync search compares against TotalStopIndex.
            /// </summary>
            internal Int64 nextAbsoluteSyncIndex()
            {
                Int64 temp = nextWordIndex();
                Int64 add = 1;
                if (temp >= 0)
                {
                    mCurrent = temp + add;
                }
                else if (temp < 0)
                {
                    mCurrent = 1;
                }
                return mCurrent + TotalStartIndex;
            }
            /// <summary>
            /// Moves to the next word, then to this receiver's byte inside it: from 15, ONEB gives
            /// 16 + 2 = 18. Calling it again from 18 rounds up to 24 and gives 26, so each call
            /// advances exactly one word.
            /// </summary>
            internal Int64 nextSampleIndex(PulseReceiverType myRecv)
            {
                Int64 myUpper = nextWordIndex();
                Int64 myMod = mOffset[myRecv];
                mCurrent = myUpper + myMod;
                return checkMaxIndex(mCurrent);
            }

            /// <summary>
            /// Rounds the cursor up to the next multiple of 8 and always moves at least one byte:
            /// 15 goes to 16, and 16 goes to 24. A negative cursor with a nonzero remainder, such
            /// as -1 or -9, becomes 0, because C# remainders take the sign of the dividend.
            /// </summary>
            internal Int64 nextWordIndex()
            {
                Int64 myTest = mCurrent % BoxSize;
                if (myTest >= 0)
                    mCurrent = mCurrent + (BoxSize - myTest);
                else
                    mCurrent = (Int64)0;
                return checkMaxIndex(mCurrent);
            }

            /// <summary>
            /// Same rounding as nextWordIndex, but without the wrap at the chunk size.
            /// </summary>
            internal Int64 nextAbsWordIndex()
            {
                Int64 myTest = mCurrent % BoxSize;
                if (myTest >= 0)
                    mCurrent = mCurrent + (BoxSize - myTest);
                else
                    mCurrent = (Int64)0;
                return mCurrent;
            }

            internal Int64 nextRecvSampleIndex(PulseReceiverType myRecv)
            {
                return nextSampleIndex(myRecv);
            }

            /// <summary>
            /// Moves the cursor by p whole sample words (p × 8 bytes). Both branches do the same
            /// thing, and p may be negative.
            /// </summary>
            internal void moveSamples(Int64 p)
            {
                if (this.Current < 0)
                    this.Current = this.Current + (p * BoxSize);
                else
                    this.Current = this.Current + (p * BoxSize);
            }

            /// <summary>
            /// Places the cursor one byte before absolute sample p's word, relative to this chunk,
            /// so the next word move lands on p. Example: for a chunk starting at byte 8000, p =
            /// 1100 gives 8800 − 8000 − 1 = 799, and nextAbsoluteSyncIndex then returns absolute
            /// byte 8801.
            /// </summary>
            internal void moveToAbsoluteSample(Int64 p)
            {
                this.Current = (p * BoxSize) - TotalStartIndex - 1;

            }
        }

        /// <summary>
        /// Lays out one receiver's measurement windows (slices) relative to its sync. It places
        /// numPts windows starting at startDelay, spaced evenly up to stopDelay, each covering a
        /// sample count derived from width. StartIndex and StopIndex hold sample offsets from the
        /// sync and are read by setupQ and processQ.
        /// </summary>
        internal class PulseProfileWindows
        {
            private double mStartDelay;
            private double mStopDelay;
            private double mWidth;
            private long mNumPts;
            private double mTimeStep;  // Local TimeStep
            /// <summary>
            /// One two-thousandth of the sample period, trimmed from each window width before the
            /// point count is rounded.
            /// </summary>
            private double halfSample;
            private double mPeriod;
            private List<double> mStartTimes;
            private List<double> mStopTimes;
            private List<int> mStartIndex;
            private List<int> mStopIndex;
            private List<int> mDFTDivisor;
            /// <summary>
            /// Window width rounded to whole samples. PointsPerWindow selects the processing path:
            /// more than 3, 2 or 3, or 1.
            /// </summary>
            private int mPointsPerWindow;
            /// <summary>
            /// Offset and scale used to normalize raw samples; processQ stores (x − average) /
            /// average.
            /// </summary>
            private double mDataAverage;

            public double DataAverage
            {
                get { return this.mDataAverage; }
                set { mDataAverage = value; }
            }

            public List<int> DFTDivisor
            {
                get { return this.mDFTDivisor; }
            }

            public Int64 PointsPerWindow
            {
                get { return this.mPointsPerWindow; }
            }
            public List<int> StopIndex
            {
                get { return this.mStopIndex; }
                set { this.mStopIndex = value; }
            }
            public List<int> StartIndex
            {
                get { return this.mStartIndex; }
            }
            public List<double> StartTimes
            {
                get { return this.mStartTimes; }
            }
            public List<double> StopTimes
            {
                get { return this.mStopTimes; }
            }

            private int DFTPoints = 4;
            /// <summary>
            /// Spacing example: start 0, stop 90 ns and 10 points give windows every 10 ns; with
            /// one point the whole span is used as the period. calculateStartStopTimes must run
            /// before calculateDFTDivisor, which reads the point count that it sets.
            /// </summary>
            public PulseProfileWindows(double startDelay, double stopDelay, double width, long numPts, double samplingInterval)
            {
                this.mStartDelay = startDelay;
                this.mStopDelay = stopDelay;
                this.mWidth = width;
                this.mNumPts = numPts;
                this.mTimeStep = samplingInterval;
                this.halfSample = (this.mTimeStep / 2.0) / (1000.0);
                if (mNumPts <= 1)
                {
                    mPeriod = mStopDelay - mStartDelay;
                }
                else
                {
                    this.mPeriod = (this.mStopDelay - this.mStartDelay) / (this.mNumPts - 1);
                }
                this.mStartTimes = new List<double>((int)this.mNumPts);
                this.mStopTimes = new List<double>((int)this.mNumPts);
                this.mStartIndex = new List<int>((int)this.mNumPts);
                this.mStopIndex = new List<int>((int)this.mNumPts);
                this.mDFTDivisor = new List<int>(this.DFTPoints);
                calculateStartStopTimes();
                calculateDFTDivisor();
            }

            /// <summary>
            /// Splits the window's points across four bins, gives the first remainder bins one
            /// extra point each, and stores twice each share. Example: 10 points give a base of 2
            /// and a remainder of 2, so [6, 6, 4, 4]; 8 points give [4, 4, 4, 4]; fewer than 4
            /// points give four 2s.
            /// </summary>
            private void calculateDFTDivisor()
            {
                DFTDivisor.Clear();
                if (mPointsPerWindow < 4)
                {
                    for (int i = 0; i < DFTPoints; i++)
                    {
                        DFTDivisor.Add(2);
                    }
                }
                else
                {
                    double divResult = ((double)mPointsPerWindow / (double)DFTPoints);
                    int baseDiv = (int)Math.Floor(divResult);
                    // Points equal 4 × base + r with r below 4, and base is at least 1 here, so
                    // this modulus is never zero and the result is r.
                    int mod = ((mPointsPerWindow) % (baseDiv * DFTPoints));
                    for (int i = 0; i < DFTPoints; i++)
                    {
                        if (mod == 0)
                        {
                            DFTDivisor.Add(baseDiv * 2);
                        }
                        else
                        {
                            if (i < mod)
                                DFTDivisor.Add((baseDiv + 1) * 2);
                            else
                                DFTDivisor.Add((baseDiv) * 2);
                        }
                    }
                }
            }

            /// <summary>
            /// Fills the four lists with one entry per window. A window narrower than about 3
            /// samples is widened so that StartIndex to StopIndex spans 4 samples, except a
            /// single-sample window, which keeps 1. The point count is not changed, so a 2-sample
            /// width still reports PointsPerWindow 2 while its StopIndex is StartIndex + 4.
            /// </summary>
            private void calculateStartStopTimes()
            {
                this.mStartTimes.Clear();
                this.mStopTimes.Clear();
                this.mStartIndex.Clear();
                this.mStopIndex.Clear();
                double deltaStart = 0;
                double adjWidth = 0;

                adjWidth = mWidth - halfSample;
                // A width of exactly 8 sample periods gives 7.9995 periods after trimming, which
                // rounds to 8 points.
                mPointsPerWindow = Round(adjWidth / mTimeStep);
                int modStep = mPointsPerWindow;
                if (adjWidth < ((3 * mTimeStep) + halfSample))
                {
                    adjWidth = (4 * mTimeStep) - halfSample;
                    modStep = DFTPoints;
                }

                if (mPointsPerWindow == 1)
                {
                    modStep = 1;
                }
                for (int i = 0; i < mNumPts; i++)
                {
                    this.mStartTimes.Add(mStartDelay + deltaStart);
                    this.mStopTimes.Add(this.mStartTimes[i] + adjWidth);
                    // Start offset in samples from HelperClass.GetNSamples. The stop is the start
                    // plus modStep and is exclusive in processQ's loops.
                    this.mStartIndex.Add((int)HelperClass.GetNSamples(this.mStartTimes[i], mTimeStep));
                    this.mStopIndex.Add(this.mStartIndex[i] + modStep);
                    // Computed from the index rather than summed, so window i always starts
                    // exactly i periods after startDelay.
                    deltaStart = (i + 1) * mPeriod;
                }
            }
            private int mySample(double pulseDelay, double resol)
            {
                double temp = (pulseDelay);
                return Round(Math.Floor(temp / resol));
            }

        }

        /// <summary>
        /// Per digitizer receiver, the pulse index + 1 of the latest item removed from the queue.
        /// It is compared with ExpectedPulses to decide when outputs are averaged and when later
        /// chunks are skipped.
        /// </summary>
        public Dictionary<MTEnum.PulseReceiverType, int> NumberPulsesComplete;
        /// <summary>
        /// Lowest and highest raw 16-bit values seen per receiver during the run. They start at
        /// 0xFFFF and 0 so the first sample sets both, and Peak_OR_Detect uses half their
        /// difference.
        /// </summary>
        public Dictionary<MTEnum.PulseReceiverType, UInt16> DataMin;
        public Dictionary<MTEnum.PulseReceiverType, UInt16> DataMax;
        /// <summary>
        /// IF calibration pass over one chunk. The first chunk resets to a single window over the
        /// whole capture with one expected pulse; sync search, queue setup and sample processing
        /// follow, and each point's mean over finished pulses goes to OutputData. Unlike the pulse
        /// path, it writes no raw dump and runs no peak detection or gain test.
        /// </summary>
        public void PerformIFCalProcessing(long myTotalBytes, long myChunkBytes, long iStart)
        {
            try
            {
                this.TotalBytes = myTotalBytes;
                this.ChunkBytes = myChunkBytes;
                this.StartProcessingFrom = iStart;
                // Cleared on every chunk; sync search sets it again if it gives up.
                SyncMarkingNotFound = false;
                if (iStart == 0)
                {
                    ResetIFCalProcessing();
                }
                if (this.IsCancel)
                    return;
                findIFCalSyncThisChunk();
                if (this.IsCancel)
                    return;
                setupQ();
                if (this.IsCancel)
                    return;
                processQ();
                if (this.IsCancel)
                    return;
                StuffIFCalOutputData();

            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALIFCalProcessing");
            }
        }

        /// <summary>
        /// For each receiver with at least one finished pulse, each output point becomes the mean
        /// of that point's accumulator over the finished pulses. Receivers with no finished pulses
        /// keep their previous output values.
        /// </summary>
        private void StuffIFCalOutputData()
        {
            try
            {
                foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
                {
                    long mypointsPerWindow = myProfiles[myRecv].PointsPerWindow;
                    if (NumberPulsesComplete[myRecv] >= 1)
                    {
                        {
                            for (int j = 0; j < this.ModeSelectedNumberOfPointsOrPulses; j++)
                            {
                                mOutputData[myRecv][j] = 0;
                                for (int i = 0; i < NumberPulsesComplete[myRecv]; i++)
                                {
                                    // Each term is divided before it is added: 2 pulses holding 1
                                    // and 3 give 0.5 + 1.5 = 2.
                                    mOutputData[myRecv][j] += myProfileAcc[myRecv][i][j] / NumberPulsesComplete[myRecv];
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-StuffIFCalOutputData");
            }
        }

        /// <summary>
        /// Processes one chunk of a capture. Callers pass chunks in order, with iStart as this
        /// chunk's byte offset within myTotalBytes. The first chunk loads the active setup,
        /// rebuilds all state and zeroes chunkCount; later chunks continue the queue left by
        /// earlier ones.
        /// </summary>
        public void PerformPulseProcessing(long myTotalBytes, long myChunkBytes, long iStart)
        {
            try
            {
                this.TotalBytes = myTotalBytes;
                this.ChunkBytes = myChunkBytes;
                this.StartProcessingFrom = iStart;
                SyncMarkingNotFound = false;
                if (iStart == 0)
                {
                    this.mDigitizerSetup = this.ActivePalChannel.ChannelAccessPoint.ActiveDigitzerSetup;
                    PalELWrapper.WriteToDebugWindow("Perform Pulse Processing at 0 with Expected pulse of : " + ExpectedPulses.ToString());
                    ResetPulseProcessing();
                    mRepetitionInterval = this.mDigitizerSetup.RepetitionInterval;
                    // chunkCount is zeroed on the first chunk and increased once per call, so it
                    // counts the chunks seen in this run.
                    chunkCount = 0;
                }
                chunkCount++;
                // Exact equality: only a chunk that ends precisely at the total enables the gain
                // test and the averaging of partial pulse counts. This line runs after the reset,
                // which clears the flag, so a single-chunk capture still gets tested.
                if (iStart + myChunkBytes == myTotalBytes)
                    mGainRangeReadyToTest = true;

                Int64 myIStartSamples = HelperClass.BytesToSamples(StartProcessingFrom);
                // Raw dump of this chunk, named by its first sample index. WriteRawBytes writes
                // only when DJ_DEBUG is set or an export type is selected.
                WriteRawBytes(myIStartSamples.ToString(), mPointerA1B1, ChunkBytes);
                #region chunkCheck
                // When every receiver already has ExpectedPulses finished, the rest of the chunk
                // is skipped, including the gain test.
                bool chunkChecked = checkedForAlreadyDone();
                if (chunkChecked == false)
                {
                    #endregion
                    if (this.IsCancel)
                    {
                        return;
                    }
                    findSyncThisChunk();
                    if (this.IsCancel)
                        return;
                    setupQ();
                    if (this.IsCancel)
                        return;
                    processQ();
                    // Peak detection runs before StuffOutputData and the gain test, because the
                    // test reads the peaks it stores. It only updates peaks on the last chunk.
                    Peak_OR_Detect();
                    if (this.IsCancel)
                        return;
                    StuffOutputData();
                    if (mGainRangeReadyToTest)
                        this.GainRangeTestForOverUnder();
                }
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-PerformPulseProcessing, check if IPulse parameter has been passed to class");
            }
        }

        /// <summary>
        /// True only when every OutputData receiver has at least ExpectedPulses finished pulses. It
        /// is also true when OutputData has no keys.
        /// </summary>
        private bool checkedForAlreadyDone()
        {
            bool rets = true;
            foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
            {
                if (NumberPulsesComplete[myRecv] < ExpectedPulses)
                    rets = false;
            }
            return rets;
        }

        public void PerformPulseProcessing(long myTotalBytes, long myChunkBytes, long iStart, byte[] simulatedData)
        {
            try
            {
                // Installs the given packed bytes as the capture buffer, then runs the normal
                // chunk path on them.
                mPointerA1B1 = simulatedData;
                PerformPulseProcessing(myTotalBytes, myChunkBytes, iStart);
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-PerformPulseProcessing, check if IPulse parameter has been passed to class");
            }
        }
        public void PerformIFCalProcessing(long myTotalBytes, long myChunkBytes, long iStart, byte[] simulatedData)
        {
            try
            {
                mPointerA1B1 = simulatedData;
                PerformIFCalProcessing(myTotalBytes, myChunkBytes, iStart);
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-PerformPulseProcessing, check if IPulse parameter has been passed to class");
            }
        }

        /// <summary>
        /// Processes the whole capture as one chunk starting at byte 0. The sample count comes from
        /// CaptureSamples; outside simulation, the byte total is capped at 1 MiB (1,048,576 bytes).
        /// The elapsed time is written to the trace in milliseconds.
        /// </summary>
        public void PerformPulseProcessing()
        {
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                this.StartProcessingFrom = 0;
                int g = this.CaptureSamples();
                int h = HelperClass.SamplesToBytes(g);
                this.TotalBytes = h;
                if (!this.isSimulation && (this.TotalBytes > 1 * 1024 * 1024))
                    this.TotalBytes = 1 * 1024 * 1024;
                this.ChunkBytes = this.TotalBytes;
                PerformPulseProcessing(this.TotalBytes, ChunkBytes, 0);

                sw.Stop();

                long ticksPerSecond = Stopwatch.Frequency;
                // Nanoseconds per stopwatch tick, by integer division; dividing ticks ×
                // nanoseconds by 1,000,000 gives milliseconds.
                long NanoSecPerTick = (1000L * 1000L * 1000L) / ticksPerSecond;
                long differenceInTicks = sw.ElapsedTicks;
                string ms = String.Format("{0}", differenceInTicks * NanoSecPerTick / 1000000.0);
                Trace.WriteLine("Process Time (ms): " + ms);
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-PerformPulseProcessing, check if IPulse parameter has been passed to class");
            }
        }


        /// <summary>
        /// Averages per-pulse results into OutputData once a receiver has all its expected pulses
        /// or the last chunk has arrived. P2P and CPIP_HW give one output per pulse. SISO, DFT and
        /// DFT_2_5 give one output per slice averaged over pulses; single-sample windows are first
        /// combined K pulses at a time by calc2_5_DFT, and windows of 2 or 3 samples go through the
        /// curve fit.
        /// </summary>
        private void StuffOutputData()
        {
            try
            {
                foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
                {
                    long mypointsPerWindow = myProfiles[myRecv].PointsPerWindow;
                    uint myK = 1;
                    if (mypointsPerWindow == 1)
                    {
                        myK = this.mDigitizerSetup.ScaleFactorK;
                        // K below 4 is raised to 4, as in processQ and setupProfiles. The DFT
                        // factors and scratch arrays are then rebuilt for that K.
                        if (myK < 4) myK = 4;
                        calcCoeff((int)myK);
                        DFTDivisor_2p5 = new int[myK];
                        sa1_2p5 = new float[myK];
                    }
                    if ((NumberPulsesComplete[myRecv] >= this.ExpectedPulses) || mGainRangeReadyToTest)
                    {
                        // Means are needed only for the 2–3 sample windows, which are fitted after
                        // their mean is removed.
                        if (mypointsPerWindow <= DFT_Min_Points && mypointsPerWindow > 1)
                            calcYMean(myRecv);
                        if (IsP2P_or_CPIP() == true)
                        {
                            int j = 0;
                            for (int i = 0; i < NumberPulsesComplete[myRecv]; i++)
                            {
                                // For windows of 3 samples or fewer, the fit result overwrites the
                                // accumulator before it is copied out.
                                if (mypointsPerWindow <= DFT_Min_Points)
                                    calcCurveFitWithMean(myRecv, i, j, mypointsPerWindow);
                                // Only slice 0 is read, because in these modes each pulse has a
                                // single slice and OutputData is indexed by pulse.
                                mOutputData[myRecv][i] = myProfileAcc[myRecv][i][j];
                            }
                        }
                        else if (mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.SISO || mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.DFT || mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.DFT_2_5)
                        {
                            for (int j = 0; j < this.ModeSelectedNumberOfPointsOrPulses; j++)
                            {
                                mOutputData[myRecv][j] = 0;
                                if (mypointsPerWindow == 1)
                                {
                                    // Steps through one block of K pulses at a time and skips a
                                    // trailing block with fewer than K pulses. Example: 20 pulses
                                    // with K = 8 process the blocks starting at 0 and 8; at 16 the
                                    // check finds 24 > 20 and stops the loop.
                                    for (int i = 0; i < NumberPulsesComplete[myRecv]; i += (int)myK)
                                    {
                                        if (i + myK > NumberPulsesComplete[myRecv]) break;
                                        calc2_5_DFT(myRecv, i, j, (int)myK);
                                        // Number of blocks the sum is divided by. For example, 16
                                        // pulses with K = 8 gives 2. This is the number of whole
                                        // blocks actually summed.
                                        double s = Math.Floor(((double)NumberPulsesComplete[myRecv] / myK));
                                        // Block index, where calc2_5_DFT stored this block's
                                        // result.
                                        int iCmpl = (int)(i / myK);
                                        mOutputData[myRecv][j] += (myProfileAcc[myRecv][iCmpl][j] / (float)s);
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < NumberPulsesComplete[myRecv]; i++)
                                    {
                                        if (mypointsPerWindow <= DFT_Min_Points)
                                            calcCurveFitWithMean(myRecv, i, j, mypointsPerWindow);
                                        // Plain mean over the finished pulses: 3 pulses holding 1,
                                        // 2 and 3 give 2.
                                        mOutputData[myRecv][j] += (myProfileAcc[myRecv][i][j] / NumberPulsesComplete[myRecv]);
                                    }
                                }
                            }
                        }
                    }
                }  //Foreach Pulse receiver type
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-StuffOutputData");
            }
        }

        #region old 2.5 Math method

        /// <summary>
        /// Scratch bins and counts for calc2_5_DFT, sized to K by StuffOutputData before each use.
        /// </summary>
        int[] DFTDivisor_2p5;
        float[] sa1_2p5;
        /// <summary>
        /// Builds one complex value for slice mSlice from K consecutive pulses that each hold one
        /// sample. getModKIndex picks each pulse's bin from the block's first phase byte and the
        /// pulse's position in the block. The bins are averaged, divided by K/2 and combined with
        /// the K DFTCoeff factors, and the result goes to accumulator qPulse / K. With K = 4 the
        /// factors are 1, −i, −1, i, the same as the fixed DFT in processQ.
        /// </summary>
        private void calc2_5_DFT(PulseReceiverType myRecv, int qPulse, int mSlice, int K)
        {
            try
            {
                int fa1 = myProfileX[myRecv][qPulse][mSlice, 0];
                int p = 0;
                clearArrays(K);

                for (int a = 0; a < K; a++)
                {
                    p = getModKIndex(fa1, a, this.PRIStepSample, K);
                    sa1_2p5[p] += (float)myProfileY[myRecv][qPulse + a][mSlice, 0];
                    DFTDivisor_2p5[p] += 1;
                }

                // K / 2 is computed in integer arithmetic: 4 for K = 8, and 2 for both K = 4 and K
                // = 5.
                float divisor = K / 2;
                for (int a = 0; a < K; a++)
                {
                    // An empty bin is divided by 1 and stays 0.
                    if (DFTDivisor_2p5[a] == 0) DFTDivisor_2p5[a] = 1;
                    sa1_2p5[a] = (sa1_2p5[a] / (float)(divisor * DFTDivisor_2p5[a]));
                }
                int cmplNumPul = qPulse / (K);
                FloatComplex sc = new FloatComplex(0);
                for (int a = 0; a < K; a++)
                {
                    sc += DFTCoeff[a] * sa1_2p5[a];
                }
                // An exact zero is replaced by the previous slice's value, or by 1e-10 for slice
                // 0, so an accumulator that is written never holds exact zero.
                if (sc.Real == 0 && sc.Imag == 0)
                {
                    if (mSlice > 0)
                        myProfileAcc[myRecv][cmplNumPul][mSlice] = myProfileAcc[myRecv][cmplNumPul][mSlice - 1];
                    else
                        myProfileAcc[myRecv][cmplNumPul][mSlice] = new FloatComplex(0.0000000001, 0);
                }
                else
                    myProfileAcc[myRecv][cmplNumPul][mSlice] = sc;
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-calc2_5_DFT");
            }
        }


        private void clearArrays(int K)
        {
            for (int a = 0; a < K; a++)
            {
                DFTDivisor_2p5[a] = 0;
                sa1_2p5[a] = 0;
            }
        }

        /// <summary>
        /// Chooses the bin for pulse pulseNumber of a K-pulse block. Each pulse moves by priModK ×
        /// (K/4) + 1 bins, plus one more bin per wrap of K when priModK × (K/4) is odd; the total
        /// is offset by startIndex and taken mod K. Example: K = 4, an interval of 1001 samples
        /// (priModK 1) and start 0 put pulses 0–3 in bins 0, 2, 1 and 3.
        /// </summary>
        public int getModKIndex(int startIndex, int pulseNumber, Int64 priStep, int K)
        {
            int priModK = (int)priStep % K;
            int kMult = K / 4;
            pulseNumber = pulseNumber % K;
            int pcK = pulseNumber * ((priModK * kMult) + 1);
            
            int qOdd = 0;
            int odd = 1;
            if ((priModK * kMult) % 2 != 0)
            {
                qOdd = (int)Math.Floor((pcK) / (double)(K * odd));
            }
            int ifout = ((startIndex + (pcK + qOdd)) % K);
            return ifout;
        }

        private int getKMult(int priModK)
        {
            int result = 1;
            if (priModK == 5)
            {
                result = 3;
            }
            else if (priModK == 9)
            {
                result = 5;
            }
            else if (priModK == 11)
            {
                result = 3;
            }
            else if (priModK == 13)
            {
                result = 7;
            }
            else if (priModK == 17)
            {
                result = 3;
            }
            else if (priModK == 19)
            {
                result = 5;
            }
            else if (priModK == 21)
            {
                result = 11;
            }
            else if (priModK == 23)
            {
                result = 3;
            }
            else if (priModK == 25)
            {
                result = 11;
            }
            else if (priModK == 27)
            {
                result = 7;
            }
            else if (priModK == 29)
            {
                result = 15;
            }
            return result;
        }

        /// <summary>
        /// Returns only the extra-wrap term of getModKIndex; processQ uses it as a sample shift for
        /// single-sample windows. Example: K = 4, an interval of 1001 samples and pulse 6, which
        /// reduces to 2, give pcK = 4 and a shift of floor(4 / 4) = 1, so that pulse is read one
        /// sample later. When priModK × (K/4) is even, the shift is 0.
        /// </summary>
        public int getMyModKShift(int pulseNumber, Int64 priStep, int K)
        {
            if (K == 0) K = 1;     // Needed to prevent divide-by-zero errors/crashes during real-time simulation switching 2.5-->0.
            int priModK = (int)priStep % K;
            pulseNumber = pulseNumber % K;
            int kMult = K / 4;
            int pcK = pulseNumber * ((priModK * kMult) + 1);

            int qOdd = 0;
            int odd = 1;
            if ((priModK * kMult) % 2 != 0)
            {
                qOdd = (int)Math.Floor((pcK) / (double)(K * odd));
            }

            return qOdd;
        }
        #endregion

        /// <summary>
        /// Table lookup of a shift by interval mod 8 and pulse mod 8. It is zero for even
        /// remainders or when K is above 8, and equals the pulse position when the remainder is 7.
        /// </summary>
        private int getMyMod8Shift_old(int pulseNumber, Int64 priStep)
        {
            int result = 0;
            int M = (int)(priStep % 8);
            int q = pulseNumber % (8);

            if (M == 0 || M == 2 || M == 4 || M == 6 || mDigitizerSetup.ScaleFactorK > 8)
                result = 0;
            else if (M == 1)
            {
                switch (q)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 0;
                        break;
                    case 2:
                        result = 0;
                        break;
                    case 3:
                        result = 0;
                        break;
                    case 4:
                        result = 1;
                        break;
                    case 5:
                        result = 1;
                        break;
                    case 6:
                        result = 1;
                        break;
                    case 7:
                        result = 1;
                        break;
                }
            }
            else if (M == 3)
            {
                switch (q)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 0;
                        break;
                    case 2:
                        result = 1;
                        break;
                    case 3:
                        result = 1;
                        break;
                    case 4:
                        result = 2;
                        break;
                    case 5:
                        result = 2;
                        break;
                    case 6:
                        result = 3;
                        break;
                    case 7:
                        result = 3;
                        break;
                }
            }
            else if (M == 5)
            {
                switch (q)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 0;
                        break;
                    case 2:
                        result = 0;
                        break;
                    case 3:
                        result = 0;
                        break;
                    case 4:
                        result = 1;
                        break;
                    case 5:
                        result = 1;
                        break;
                    case 6:
                        result = 1;
                        break;
                    case 7:
                        result = 1;
                        break;
                }
            }
            else if (M == 7)
            {
                switch (q)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 1;
                        break;
                    case 2:
                        result = 2;
                        break;
                    case 3:
                        result = 3;
                        break;
                    case 4:
                        result = 4;
                        break;
                    case 5:
                        result = 5;
                        break;
                    case 6:
                        result = 6;
                        break;
                    case 7:
                        result = 7;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Table form of a bin lookup: the interval remainder selects a row that maps position kk
        /// (0–7) to a bin, and startIndex is then added mod K. A remainder of 0, or any kk outside
        /// 0–7, keeps kk.
        /// </summary>
        private int getModKIndex_old(int startIndex, int kk, Int64 priStep, int K)
        {
            int m = (int)priStep % K;
            int result = kk;
            if (m == 0)
                result = kk;
            else if (m == 1)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 2;
                        break;
                    case 2:
                        result = 4;
                        break;
                    case 3:
                        result = 6;
                        break;
                    case 4:
                        result = 1;
                        break;
                    case 5:
                        result = 3;
                        break;
                    case 6:
                        result = 5;
                        break;
                    case 7:
                        result = 7;
                        break;
                }
            }
            else if (m == 2)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 6;
                        break;
                    case 3:
                        result = 1;
                        break;
                    case 4:
                        result = 4;
                        break;
                    case 5:
                        result = 7;
                        break;
                    case 6:
                        result = 2;
                        break;
                    case 7:
                        result = 5;
                        break;
                }
            }
            else if (m == 3)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 4;
                        break;
                    case 2:
                        result = 1;
                        break;
                    case 3:
                        result = 5;
                        break;
                    case 4:
                        result = 2;
                        break;
                    case 5:
                        result = 6;
                        break;
                    case 6:
                        result = 3;
                        break;
                    case 7:
                        result = 7;
                        break;
                }
            }
            else if (m == 4)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 5;
                        break;
                    case 2:
                        result = 2;
                        break;
                    case 3:
                        result = 7;
                        break;
                    case 4:
                        result = 4;
                        break;
                    case 5:
                        result = 1;
                        break;
                    case 6:
                        result = 6;
                        break;
                    case 7:
                        result = 3;
                        break;
                }
            }
            else if (m == 5)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 6;
                        break;
                    case 2:
                        result = 2;
                        break;
                    case 3:
                        result = 7;
                        break;
                    case 4:
                        result = 4;
                        break;
                    case 5:
                        result = 1;
                        break;
                    case 6:
                        result = 6;
                        break;
                    case 7:
                        result = 3;
                        break;
                }
            }
            else if (m == 6)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 7;
                        break;
                    case 2:
                        result = 6;
                        break;
                    case 3:
                        result = 5;
                        break;
                    case 4:
                        result = 4;
                        break;
                    case 5:
                        result = 3;
                        break;
                    case 6:
                        result = 2;
                        break;
                    case 7:
                        result = 1;
                        break;
                }
            }
            else if (m == 7)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 1;
                        break;
                    case 2:
                        result = 2;
                        break;
                    case 3:
                        result = 3;
                        break;
                    case 4:
                        result = 4;
                        break;
                    case 5:
                        result = 5;
                        break;
                    case 6:
                        result = 6;
                        break;
                    case 7:
                        result = 7;
                        break;
                }
            }
            result = (startIndex + result) % K;
            return result;
        }
        /// <summary>
        /// Four-bin table: interval mod 4 selects a reordering of positions 0–3, which is skipped
        /// when K is above 4. The result is offset by startIndex mod 4.
        /// </summary>
        private int getMod4Index(int startIndex, int kk, Int64 priStep)
        {
            int m = (int)priStep % 4;
            int result = kk;
            if (m == 0 || mDigitizerSetup.ScaleFactorK > 4)
                result = kk;
            else if (m == 1)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 1;
                        break;
                    case 3:
                        result = 2;
                        break;
                }
            }
            else if (m == 2)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                        result = 2;
                        break;
                    case 3:
                        result = 1;
                        break;
                }
            }
            else if (m == 3)
            {
                switch (kk)
                {
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 1;
                        break;
                    case 2:
                        result = 3;
                        break;
                    case 3:
                        result = 2;
                        break;
                }
            }

            result = (startIndex + result) % 4;
            return result;
        }
        /// <summary>
        /// Fills DFTCoeff with exp(i(2π − 2πk/K)) for k = 0 to K − 1, rounded to 10 decimals so
        /// that parts such as cos(3π/2) become exact zeros. For K = 4 this gives 1, −i, −1 and i.
        /// </summary>
        private void calcCoeff(int K)
        {
            DFTCoeff.Clear();
            double TWOPI = 2.0 * Math.PI;

            for (int k = 0; k < K; k++)
            {
                double exponent = TWOPI - ((double)k * TWOPI) / K;
                DoubleComplex dc = new DoubleComplex(0, exponent);
                DoubleComplex exp = NMathFunctions.Exp(dc);
                FloatComplex f = new FloatComplex(Math.Round(exp.Real, 10), Math.Round(exp.Imag, 10));
                DFTCoeff.Add(f);
            }
        }
        /// <summary>
        /// Bins the first two sample columns of K pulses by (phase + position) mod K, and runs the
        /// K-factor DFT on each column. The second column's result is scaled by ws = 2π/K +
        /// 2π·Ts/(K·interval), and the mean of the two results goes to the block's accumulator.
        /// </summary>
        private void calc2SampleSlip(PulseReceiverType myRecv, int qPulse, int mSlice, int K)
        {
            int[] DFTDivisor = new int[K];
            int fa1 = myProfileX[myRecv][qPulse][mSlice, 0];
            float[] sa1 = new float[K];
            float[] sa2 = new float[K];
            for (int a = 0; a < K; a++)
            {
                int p = (fa1 + a) % K;
                sa1[p] += (float)myProfileY[myRecv][qPulse + a][mSlice, 0];
                DFTDivisor[p] += 1;
            }
            for (int a = 0; a < K; a++)
            {
                int p = (fa1 + a) % K;
                sa2[p] += (float)myProfileY[myRecv][qPulse + a][mSlice, 1];
            }
            for (int a = 0; a < K; a++)
            {
                if (DFTDivisor[a] == 0) DFTDivisor[a] = 1;
                sa1[a] = sa1[a] / (2 * DFTDivisor[a]);
                sa2[a] = sa2[a] / (2 * DFTDivisor[a]);
            }
            int cmplNumPul = qPulse / (K);
            FloatComplex sc1 = new FloatComplex(0.0f);
            FloatComplex sc2 = new FloatComplex(0.0f);
            for (int a = 0; a < K; a++)
            {
                sc1 += DFTCoeff[a] * sa1[a];
                sc2 += DFTCoeff[a] * sa2[a];
            }
            double fo = 1 / (K * RepetitionInterval);
            double wo = 2 * Math.PI * mSamplingInterval * fo;
            double ws = (2 * Math.PI / K) + wo;
            sc2 = (float)(ws) * sc2;

            myProfileAcc[myRecv][cmplNumPul][mSlice] = ((sc1 + sc2) / 2);
        }
        /// <summary>
        /// Three-column form of calc2SampleSlip: the third column's result is scaled by 2·ws, and
        /// the three results are averaged.
        /// </summary>
        private void calc3SampleSlip(PulseReceiverType myRecv, int qPulse, int mSlice, int K)
        {
            int[] DFTDivisor = new int[K];
            int fa1 = myProfileX[myRecv][qPulse][mSlice, 0];
            float[] sa1 = new float[K];
            float[] sa2 = new float[K];
            float[] sa3 = new float[K];
            for (int a = 0; a < K; a++)
            {
                int p = (fa1 + a) % K;
                sa1[p] += (float)myProfileY[myRecv][qPulse + a][mSlice, 0];
                DFTDivisor[p] += 1;
            }
            for (int a = 0; a < K; a++)
            {
                int p = (fa1 + a) % K;
                sa2[p] += (float)myProfileY[myRecv][qPulse + a][mSlice, 1];
            }

            for (int a = 0; a < K; a++)
            {
                int p = (fa1 + a) % K;
                sa3[p] += (float)myProfileY[myRecv][qPulse + a][mSlice, 2];
            }
            for (int a = 0; a < K; a++)
            {
                if (DFTDivisor[a] == 0) DFTDivisor[a] = 1;
                sa1[a] = sa1[a] / (2 * DFTDivisor[a]);
                sa2[a] = sa2[a] / (2 * DFTDivisor[a]);
                sa3[a] = sa3[a] / (2 * DFTDivisor[a]);
            }
            int cmplNumPul = qPulse / (K);
            FloatComplex sc1 = new FloatComplex(0.0f);
            FloatComplex sc2 = new FloatComplex(0.0f);
            FloatComplex sc3 = new FloatComplex(0.0f);
            for (int a = 0; a < K; a++)
            {
                sc1 += DFTCoeff[a] * sa1[a];
                sc2 += DFTCoeff[a] * sa2[a];
                sc3 += DFTCoeff[a] * sa3[a];
            }
            double fo = 1 / (K * RepetitionInterval);
            double wo = 2 * Math.PI * mSamplingInterval * fo;
            double ws = (2 * Math.PI / K) + wo;
            sc2 = (float)(ws) * sc2;
            sc3 = (float)(2 * ws) * sc3;

            myProfileAcc[myRecv][cmplNumPul][mSlice] = ((sc1 + sc2 + sc3) / 3);
        }
        /// <summary>
        /// Rounds timeX / resolution to the nearest sample index.
        /// </summary>
        private int calcDFTStartIndex(double timeX, double resolution)
        {
            double myTemp = (timeX / resolution);
            int indx = (int)HelperClass.Round(myTemp);
            return indx;
        }
        /// <summary>
        /// Mean of the stored normalized samples over all finished pulses and the first DFTPoints
        /// columns, computed per slice, or only for slice 0 in P2P and CPIP_HW. Example: 2 pulses
        /// with columns [0.1, 0.3, 0.1, 0.3] and [0.2, 0.2, 0.2, 0.2] give 1.6 / 8 = 0.2.
        /// calcCurveFitWithMean subtracts this mean before fitting.
        /// </summary>
        private void calcYMean(MTEnum.PulseReceiverType myRecv)
        {
            double[] myRatios = new double[NumberPulsesComplete[myRecv]];

            if (IsP2P_or_CPIP() == true)
            {
                int Index1 = 0;
                myYMean[myRecv][Index1] = 0;
                int numPoints = 0;
                for (int i = 0; i < NumberPulsesComplete[myRecv]; i++)
                {
                    myRatios[i] = 0;    //*Ratio Stuffing*
                    for (int j = 0; j < this.DFTPoints; j++)
                    {
                        myRatios[i] += myProfileY[myRecv][i][Index1, j];  //*Ratio Stuffing*
                        myYMean[myRecv][Index1] += myProfileY[myRecv][i][Index1, j];
                        numPoints++;
                    }
                    myRatios[i] = myRatios[i] / 4;  //Need to do division because DFTPoints(4) is constant
                }
                myYMean[myRecv][Index1] = myYMean[myRecv][Index1] / numPoints;
            }
            else
            {
                for (int qSlice = 0; qSlice < this.ModeSelectedNumberOfPointsOrPulses; qSlice++)
                {
                    myYMean[myRecv][qSlice] = 0;
                    int numPoints = 0;
                    for (int i = 0; i < NumberPulsesComplete[myRecv]; i++)
                    {
                        myRatios[i] = 0;    //*Ratio Stuffing*
                        for (int j = 0; j < this.DFTPoints; j++)
                        {
                            myRatios[i] += myProfileY[myRecv][i][qSlice, j];  //*Ratio Stuffing*
                            myYMean[myRecv][qSlice] += myProfileY[myRecv][i][qSlice, j];
                            numPoints++;
                        }
                        myRatios[i] = myRatios[i] / 4;  //Need to do division because DFTPoints(4) is constant
                    }
                    myYMean[myRecv][qSlice] = myYMean[myRecv][qSlice] / numPoints;
                }
            }
        }
        /// <summary>
        /// Fits A·cos(2π·300000000·t + φ) to one pulse's stored samples for one slice, after
        /// removing the slice mean, and stores A·e^{iφ}. Each time t is the stored phase byte
        /// multiplied by the sample period. The fit starts from amplitude 0.001 and a phase chosen
        /// by where the largest deviation lies, using NMath's downhill simplex with at most 200
        /// iterations and tolerance 1e-7.
        /// </summary>
        private void calcCurveFitWithMean(PulseReceiverType myRecv, int qPulse, int mSlice, Int64 pointPerWindow)
        {
            DblXArray = new double[pointPerWindow];
            DblYArray = new double[pointPerWindow];
            MultiVariableFunction F = new MultiVariableFunction(f1);
            double mymax = -10000000000;
            double Tmax = 0;
            double init_phi = 0;
            double ymean = 0;

            uint PtoP_YMean_Index = 0;

            if (IsP2P_or_CPIP() == true)
                ymean = myYMean[myRecv][PtoP_YMean_Index];
            else
                ymean = myYMean[myRecv][mSlice];

            for (int j = 0; j < pointPerWindow; j++)
            {
                DblXArray[j] = (double)(mSamplingInterval * myProfileX[myRecv][qPulse][mSlice, j]);
                DblYArray[j] = myProfileY[myRecv][qPulse][mSlice, j] - ymean;
            }

            // The peak search reads at most DFTPoints columns, and never more than the array
            // holds.
            for (int j = 0; j < DFTPoints && j < myProfileY[myRecv][qPulse].GetLength(1); j++)
            {
                if (Math.Abs(myProfileY[myRecv][qPulse][mSlice, j] - ymean) > mymax)
                {
                    mymax = Math.Abs(myProfileY[myRecv][qPulse][mSlice, j] - ymean);
                    Tmax = (double)(mSamplingInterval * myProfileX[myRecv][qPulse][mSlice, j]);
                }
            }

            double Dphi = 0.000000001;

            // Initial phase by the time of the largest deviation: at time 0 it is 0, at one sample
            // period π/2, at two periods π, and at three or more −π/2. The 1e-9 slack absorbs
            // rounding in the time products.
            if (Tmax < Dphi) init_phi = 0;
            else if (Tmax < mSamplingInterval + Dphi) init_phi = Math.PI / 2;
            else if (Tmax < 2 * mSamplingInterval + Dphi) init_phi = Math.PI;
            else init_phi = -Math.PI / 2;

            DoubleVector initial = new DoubleVector(new double[] { 0.001, init_phi });
            DownhillSimplexMinimizer o = new DownhillSimplexMinimizer();

            o.MaxIterations = 200;
            o.Tolerance = 0.0000001;
            // f1 reads the static arrays filled above, so they must be set before this call.
            DoubleVector mymin = o.Minimize(F, initial);

            float myAmp = (float)mymin[0];
            float myphi = (float)mymin[1];

            FloatComplex fc = new FloatComplex(0, myphi);
            FloatComplex myVal = (myAmp) * NMathFunctions.Exp(fc);
            if (myVal.Real == 0 && myVal.Imag == 0)
            {
                if (mSlice > 0)
                    myProfileAcc[myRecv][qPulse][mSlice] = myProfileAcc[myRecv][qPulse][mSlice - 1];
                else
                    myProfileAcc[myRecv][qPulse][mSlice] = new FloatComplex(0.0000000001, 0);
            }
            else
                myProfileAcc[myRecv][qPulse][mSlice] = myVal;
        }
        /// <summary>
        /// Objective for the simplex, where x[0] is the amplitude and x[1] the phase. It returns
        /// the sum of squared differences between the model cosine at the stored times and the
        /// stored mean-removed samples.
        /// </summary>
        private static double f1(DoubleVector x)
        {
            DoubleVector myXData = new DoubleVector(DblXArray);
            DoubleVector myYData = new DoubleVector(dblYArray);
            DoubleVector y = 2.0 * Math.PI * 300000000 * myXData + x[1];
            DoubleVector result = x[0] * NMathFunctions.Cos(y);
            DoubleVector yRzdl = result - myYData;
            double d = NMathFunctions.Sum(NMathFunctions.Pow(yRzdl, 2.0));
            return d;
        }
        /// <summary>
        /// Rebuilds OutputData with the four digitizer receivers, each holding
        /// ModeSelectedNumberOfPointsOrPulses zeros. Sync search, averaging and SetAverages all
        /// walk these keys, so each of the four receivers needs a profile. Nothing happens unless
        /// bPulseAccessPoint is set.
        /// </summary>
        private void AssignOutputPoints()
        {
            RandGenUniform m_RandGen = new RandGenUniform();
            mOutputCount = 0;
            if (bPulseAccessPoint)
            {
                mOutputCount = ModeSelectedNumberOfPointsOrPulses;
                mOutputData.Clear();
                mOutputData.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL, new List<FloatComplex>(mOutputCount));
                mOutputData.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL, new List<FloatComplex>(mOutputCount));
                mOutputData.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL, new List<FloatComplex>(mOutputCount));
                mOutputData.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL, new List<FloatComplex>(mOutputCount));
                foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
                {
                    mOutputData[myRecv].Clear();
                    for (int i = 0; i < mOutputCount; i++)
                    {
                        mOutputData[myRecv].Add((new FloatComplex(0)));
                    }
                }
            }
        }

        /// <summary>
        /// Fills one receiver's output with ModeSelectedNumberOfPointsOrPulses random complex
        /// points, computing each part as 1 − 2r from a uniform generator.
        /// </summary>
        private void AssignRandomData(MTEnum.PulseReceiverType mykey)
        {
            RandGenUniform m_RandGen = new RandGenUniform();
            if (bPulseAccessPoint)
            {
                mOutputCount = ModeSelectedNumberOfPointsOrPulses;

                mOutputData[mykey].Clear();
                for (int i = 0; i < mOutputCount; i++)
                {
                    mOutputData[mykey].Add((new FloatComplex(1.0f - 2.0f * m_RandGen.Next(), 1.0f - 2.0f * m_RandGen.Next())));
                }
            }
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Unit conversions: PS, NS, US and MS turn a count of that unit into seconds, and the
        /// toUnits forms convert seconds back.
        /// </summary>
        private double PS(double time) { return time * 1E-12; }
        private double toUnitsPS(double time) { return time / 1E-12; }
        private double NS(double time) { return time * 1E-9; }
        private double toUnitsNS(double time) { return time / 1E-9; }
        private double US(double time) { return time * 1E-6; }
        private double toUnitsUS(double time) { return time / 1E-6; }
        private double MS(double time) { return time * 1E-3; }
        private double toUnitsMS(double time) { return time / 1E-3; }
        /// <summary>
        /// Adds a quarter of the resolution before flooring, so a time just below a sample boundary
        /// still counts that sample: 9.8 at resolution 1 gives floor(10.05) = 10, while 9.7 gives
        /// 9.
        /// </summary>
        private int GetSample(double pulseDelay, double resol)
        {
            double temp = (pulseDelay + (resol / 4));
            return Round(Math.Floor(temp / resol));
        }
        /// <summary>
        /// Same quarter-sample rounding; CaptureSamples uses it to turn a capture duration into a
        /// sample count.
        /// </summary>
        private int GetNSamples(double width, double resol)
        {
            double temp = (width + (resol / 4));
            return Round(Math.Floor(temp / resol));
        }
        /// <summary>
        /// Math.Round's default rounds halves to the even neighbour: 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private static int Round(double x) { return (int)Math.Round(x); }
        /// <summary>
        /// roundDigits(2.5E-9) always returns 12, so this rounds to 12 decimals.
        /// </summary>
        private static double RoundX(double x)
        {
            int roundDigit = roundDigits(2.5E-9); //faster than ceil
            return Math.Round(x, roundDigit);
        }
        /// <summary>
        /// Picks a decimal count from the resolution's magnitude: above 1e-3 gives 6, above 1e-6
        /// gives 9, above 1e-9 gives 12, above 1e-12 gives 15, and anything smaller gives 3.
        /// </summary>
        private static int roundDigits(double resol)
        {
            int roundDigit = 3;
            if (resol > 1.0E-3) roundDigit = 6;
            else if (resol > 1.0E-6) roundDigit = 9;
            else if (resol > 1.0E-9) roundDigit = 12;
            else if (resol > 1.0E-12) roundDigit = 15;
            //otherwise use 3
            return roundDigit;
        }
        #endregion

        #region Writing to File region for debugging
        /// <summary>
        /// Debug dump of one channel as tab-separated time and value lines in a fixed folder on the
        /// C drive. It runs only while DJ_DEBUG is set and ignores any I/O error.
        /// </summary>
        private void writeStandard(string param, List<ushort> data)
        {
            try
            {
                if (this.DJ_DEBUG)
                {
                    double dt = this.HardwareIFBoardParams.SamplingInterval;
                    int sampleCount = data.Count; ;
                    string bpath = "C:\\";
                    if (!Directory.Exists(bpath + "DJData")) Directory.CreateDirectory(bpath + "DJData");
                    string dpath = bpath + "\\DJData\\";
                    StreamWriter w = new StreamWriter(dpath + param + ".txt");
                    for (int i = 0; i < sampleCount; i++)
                    {
                        w.WriteLine("{0}\t{1}", (i * dt), data[i]);
                    }
                    w.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same as writeStandard, but writes only the values, one per line.
        /// </summary>
        private void WriteRawInn(string param, List<ushort> data)
        {
            try
            {

                if (this.DJ_DEBUG)
                {
                    double dt = this.HardwareIFBoardParams.SamplingInterval;
                    int sampleCount = data.Count; ;
                    string bpath = "C:\\";
                    if (!Directory.Exists(bpath + "DJData")) Directory.CreateDirectory(bpath + "DJData");
                    string dpath = bpath + "\\DJData\\";
                    StreamWriter w = new StreamWriter(dpath + param + ".txt");
                    for (int i = 0; i < sampleCount; i++)
                    {
                        w.WriteLine("{0}", data[i]);
                    }
                    w.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the first iSize bytes of data to a .dat file in the fixed debug folder, replacing
        /// any existing file; errors are ignored.
        /// </summary>
        private void WriteRawBytes_original(string param, byte[] data, long iSize)
        {
            try
            {
                if (this.DJ_DEBUG)
                {
                    string bpath = "C:\\";
                    if (!Directory.Exists(bpath + "DJData")) Directory.CreateDirectory(bpath + "DJData");
                    string dpath = bpath + "\\DJData\\";
                    if (File.Exists(dpath + param + ".dat")) File.Delete(dpath + param + ".dat");
                    FileInfo modpacFb = new FileInfo(dpath + param + ".dat");
                    using (BinaryWriter modpacBwb = new BinaryWriter(modpacFb.OpenWrite()))
                    {

                        for (int i = 0; i < iSize; i++)
                        {
                            modpacBwb.Write(data[i]);
                        }
                        modpacBwb.Close();
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Writes the first iSize bytes of data under BinaryDataPath, creating the folder and
        /// replacing any existing file. The name is the channel number, an app-type tag and param,
        /// so channel 2 in pulse mode with param 0 writes 2_pulse_0.dat, and each chunk start gets
        /// its own file. Errors are written to the event log and not rethrown.
        /// </summary>
        private void WriteRawBytes(string param, byte[] data, long iSize)
        {
            try
            {

                if (this.DJ_DEBUG || this.DigitizerSetup.DataExportType != IFDigitizerDataExportType.NONE)
                {
                    string fName = this.channelAccessPoint.ChanNum.ToString();
                    if (this.DigitizerSetup.AppType == DigitzerAppType.PULSE)
                        fName = fName + "_pulse_";
                    else if (this.DigitizerSetup.AppType == DigitzerAppType.FAST_CW)
                        fName = fName + "_fastCW_";
                    else fName = fName + "_xxx_";
                    fName = fName + param;
                    string dpath = this.DigitizerSetup.BinaryDataPath + "\\";
                    if (!Directory.Exists(dpath)) Directory.CreateDirectory(dpath);
                    if (File.Exists(dpath + fName + ".dat")) File.Delete(dpath + fName + ".dat");
                    FileInfo modpacFb = new FileInfo(dpath + fName + ".dat");
                    using (BinaryWriter modpacBwb = new BinaryWriter(modpacFb.OpenWrite()))
                    {

                        for (int i = 0; i < iSize; i++)
                        {
                            modpacBwb.Write(data[i]);
                        }
                        modpacBwb.Close();
                    }
                }
            }
            catch (Exception f)
            {
                PalELWrapper.WriteErrorToEventLog(f.Message);
            }
        }
        /// <summary>
        /// Debug dump of complex points as index, real and imaginary columns.
        /// </summary>
        private void writeStandard(string param, List<FloatComplex> data)
        {
            try
            {
                if (this.DJ_DEBUG)
                {
                    int sampleCount = data.Count; ;
                    string bpath = "C:\\";
                    if (!Directory.Exists(bpath + "DJData")) Directory.CreateDirectory(bpath + "DJData");
                    string dpath = bpath + "\\DJData\\";
                    StreamWriter w = new StreamWriter(dpath + param + ".txt");
                    for (int i = 0; i < sampleCount; i++)
                    {
                        w.WriteLine("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag);
                    }
                    w.Close();
                }
            }
            catch
            { }
        }
        #endregion

        #region Misc
        /// <summary>
        /// Writes the message and the exception text to the trace when DJ_DEBUG is set, and never
        /// rethrows. Every catch block that calls it therefore ends its method normally, with
        /// whatever state was reached.
        /// </summary>
        private void throwPalException(Exception ex, string p)
        {
            if (this.DJ_DEBUG)
            {
                Trace.WriteLine(p);
                Trace.Write(ex.Message);
            }
        }
        
        #endregion
        #endregion
        /// <summary>
        /// Simulates with noise between pulses.
        /// </summary>
        public void GenerateSimulatedData(double totalSpan)
        {
            this.GenerateSimulatedData(totalSpan, true);
        }

        /// <summary>
        /// Builds a synthetic capture of totalSpan seconds into the packed buffer. Each repetition
        /// interval starts with a sync flag, except under external sync. delSamples after the flag,
        /// a pulse of widSamples + 1 samples carries four tones with a period of 4 samples around
        /// 8192; other samples are 8192, or with noise 8192 + floor(10·(r − 0.5)). Each sample is
        /// packed into 8 bytes together with its flag.
        /// </summary>
        public void GenerateSimulatedData(double totalSpan, bool optionalNoise)
        {
            try
            {

                double delay = 0, width = 0;
                bool noPG = false;
                if (DigitizerSetup.AnyPGEnabled == false)
                    noPG = true;
                if (noPG == false)
                {
                    delay = DigitizerSetup.PulseGenerators[MTEnum.PulseGeneratorName.ONE].PulseInfo[0].Delay;
                    width = DigitizerSetup.PulseGenerators[MTEnum.PulseGeneratorName.ONE].PulseInfo[0].Width;
                }

                RandGenUniform RG = new RandGenUniform();

                double mSamplingInterval = this.HardwareIFBoardParams.SamplingInterval;

                bool isExternalTrigger = false;
                if (this.mDigitizerSetup.SyncType == PulseSyncType.EXTERNAL)
                {
                    delay = 0;
                    // Under external sync the pulse starts at the beginning of each interval and
                    // lasts the whole interval.
                    width = RepetitionInterval;
                    isExternalTrigger = true;
                }
                int totalSamples = HelperClass.ClosestInt(totalSpan, mSamplingInterval);
                int priSamples = HelperClass.ClosestInt(RepetitionInterval, mSamplingInterval);
                int widSamples = HelperClass.ClosestInt(width, mSamplingInterval);
                int delSamples = HelperClass.ClosestInt(delay, mSamplingInterval);
                List<UInt16> x = new List<ushort>(totalSamples);
                List<UInt16> y = new List<ushort>(totalSamples);
                List<UInt16> z = new List<ushort>(totalSamples);
                List<UInt16> w = new List<ushort>(totalSamples);

                List<Byte> pcUp = new List<Byte>(totalSamples);
                int n = 0;
                int m = 0;
                for (int i = 0; i < totalSamples; i++)
                {
                    // A new interval restarts the delay count and ends any pulse still in
                    // progress.
                    if (i == 0 || i % priSamples == 0)
                    {
                        if (isExternalTrigger)
                        {
                            pcUp.Add((byte)(0));
                            n = 0;
                            m = -1;
                        }
                        else
                        {
                            pcUp.Add((byte)(1));
                            n = 0;
                            m = -1;
                        }
                    }
                    else
                    {
                        pcUp.Add((byte)(0));
                    }
                    // Trace with delSamples 10 and widSamples 20: the pulse starts at sample 10 of
                    // the interval, m counts from 1 to 21, and after sample 30 both counters go to
                    // −1 until the next interval.
                    if (n == delSamples)
                    {
                        m = 0;
                        n = -1;
                    }
                    else if (n >= 0)
                    {
                        n++;
                    }

                    if (m >= 0)
                    {
                        x.Add((UInt16)Math.Floor(8192 + 6220 * Math.Cos(2 * Math.PI * i / 4 + 0.3)));
                        y.Add((UInt16)Math.Floor(8192 + 1150 * Math.Cos(2 * Math.PI * i / 4 + -1.2)));
                        z.Add((UInt16)Math.Floor(8192 + 100 * Math.Cos(2 * Math.PI * i / 4 + 1.0)));
                        w.Add((UInt16)Math.Floor(8192 + 4444 * Math.Cos(2 * Math.PI * i / 4 + -0.2)));
                        m++;
                    }
                    else
                    {
                        if (!optionalNoise)
                        {
                            x.Add((UInt16)8192);
                            y.Add((UInt16)8192);
                            z.Add((UInt16)8192);
                            w.Add((UInt16)8192);
                        }
                        else
                        {
                            x.Add((UInt16)(8192 + Math.Floor(10 * (RG.Next() - .5))));
                            y.Add((UInt16)(8192 + Math.Floor(10 * (RG.Next() - .5))));
                            z.Add((UInt16)(8192 + Math.Floor(10 * (RG.Next() - .5))));
                            w.Add((UInt16)(8192 + Math.Floor(10 * (RG.Next() - .5))));
                        }
                    }

                    if (m > widSamples)
                    {
                        m = -1;
                        n = -1;
                    }
                }
                writeStandard("A1", x);
                writeStandard("B1", y);
                writeStandard("A2", z);
                writeStandard("B2", w);
                UInt64 pack = 0;
                // 8 bytes per sample; the buffer is reused when its size already matches.
                Int64 uBytes = totalSamples * 8;
                if (packA == null || packA.Length != uBytes)
                {
                    packA = new byte[uBytes];
                }
                int a = 0;
                for (int i = 0; i < totalSamples; i++)
                {
                    // Arguments go flag first, then w, z, y and x, which the dumps above label B2,
                    // A2, B1 and A1.
                    pack = PulseProcessingFunctions.ULWordPacker(pcUp[i], w[i], z[i], y[i], x[i]);
                    for (int j = 0; j < 8; j++)
                    {
                        Byte next = PulseProcessingFunctions.GetByte(pack, j);
                        packA[a++] = next;
                    }
                }

                mPointerA1B1 = packA;
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-GenerateSimulatedData, check if IPulse parameter has been passed to class");
            }
        }

        /// <summary>
        /// Chunked form. It walks every sample from 0 to the chunk end so the delay and width
        /// counters reach the chunk start in the same state as in one long run, but keeps only
        /// samples from iStartSamples on. The buffer holds just this chunk, at 8 bytes per sample.
        /// </summary>
        public void GenerateSimulatedData(Int64 TotalBytes, Int64 ChunkBytes, Int64 iStartBytes, bool optionalNoise)
        {
            try
            {
                double delay = 0, width = 0;
                bool noPG = false;


                if (DigitizerSetup.AnyPGEnabled == false)
                    noPG = true;
                if (noPG == false)
                {
                    delay = DigitizerSetup.PulseGenerators[MTEnum.PulseGeneratorName.ONE].PulseInfo[0].Delay;
                    width = DigitizerSetup.PulseGenerators[MTEnum.PulseGeneratorName.ONE].PulseInfo[0].Width;
                }

                RandGenUniform RG = new RandGenUniform();

                double mSamplingInterval = this.HardwareIFBoardParams.SamplingInterval;

                bool isExternalTrigger = false;
                if (this.DigitizerSetup.SyncType == PulseSyncType.EXTERNAL)
                {
                    delay = 0;
                    width = RepetitionInterval;
                    isExternalTrigger = true;
                }

                Int64 TotalSamples = HelperClass.BytesToSamples(TotalBytes);
                Int64 ChunkSamples = HelperClass.BytesToSamples(ChunkBytes);
                Int64 iStartSamples = HelperClass.BytesToSamples(iStartBytes);
                int priSamples = HelperClass.ClosestInt(RepetitionInterval, mSamplingInterval);
                int widSamples = HelperClass.ClosestInt(width, mSamplingInterval);
                int delSamples = HelperClass.ClosestInt(delay, mSamplingInterval);
                List<UInt16> x = new List<ushort>((int)ChunkSamples);
                List<UInt16> y = new List<ushort>((int)ChunkSamples);
                List<UInt16> z = new List<ushort>((int)ChunkSamples);
                List<UInt16> w = new List<ushort>((int)ChunkSamples);

                List<Byte> pcUp = new List<Byte>((int)ChunkSamples);
                int n = 0;
                int m = 0;
                for (int i = 0; i < (int)(iStartSamples + ChunkSamples); i++)
                {
                    if (i == 0 || i % priSamples == 0)
                    {
                        if (isExternalTrigger)
                        {
                            if (i >= iStartSamples)
                                pcUp.Add((byte)(0));
                            n = 0;
                            m = -1;
                        }
                        else
                        {
                            if (i >= iStartSamples)
                                pcUp.Add((byte)(1));
                            n = 0;
                            m = -1;
                        }
                    }
                    else
                    {
                        if (i >= iStartSamples)
                            pcUp.Add((byte)(0));
                    }
                    if (n == delSamples)
                    {
                        m = 0;
                        n = -1;
                    }
                    else if (n >= 0)
                    {
                        n++;
                    }

                    if (m >= 0)
                    {
                        if (i >= iStartSamples)
                        {
                            x.Add((UInt16)Math.Floor(8192 + 6220 * Math.Cos(2 * Math.PI * i / 4 + 0.3)));
                            y.Add((UInt16)Math.Floor(8192 + 1150 * Math.Cos(2 * Math.PI * i / 4 + -1.2)));
                            z.Add((UInt16)Math.Floor(8192 + 100 * Math.Cos(2 * Math.PI * i / 4 + 1.0)));
                            w.Add((UInt16)Math.Floor(8192 + 4444 * Math.Cos(2 * Math.PI * i / 4 + -0.2)));
                        }
                        m++;
                    }
                    else if (i >= iStartSamples)
                    {
                        if (!optionalNoise)
                        {
                            x.Add((UInt16)8192);
                            y.Add((UInt16)8192);
                            z.Add((UInt16)8192);
                            w.Add((UInt16)8192);
                        }
                        else
                        {
                            x.Add((UInt16)(8192 + Math.Floor(10 * (RG.Next() - .5))));
                            y.Add((UInt16)(8192 + Math.Floor(10 * (RG.Next() - .5))));
                            z.Add((UInt16)(8192 + Math.Floor(10 * (RG.Next() - .5))));
                            w.Add((UInt16)(8192 + Math.Floor(10 * (RG.Next() - .5))));
                        }
                    }
                    if (m > widSamples)
                    {
                        m = -1;
                        n = -1;
                    }
                }
                UInt64 pack = 0;
                Int64 uBytes = ChunkSamples * 8;
                if (packA == null || packA.Length != uBytes)
                {
                    packA = new byte[uBytes];
                }
                int a = 0;
                for (int i = 0; i < (int)ChunkSamples; i++)
                {
                    pack = PulseProcessingFunctions.ULWordPacker(pcUp[i], w[i], z[i], y[i], x[i]);
                    for (int j = 0; j < 8; j++)
                    {
                        Byte next = PulseProcessingFunctions.GetByte(pack, j);
                        packA[a++] = next;
                    }
                }
                mPointerA1B1 = packA;
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-GenerateSimulatedData, check if IPulse parameter has been passed to class");
            }
        }

        /// <summary>
        /// Reset for the IF calibration path: one point, one expected pulse, and for each of the
        /// four digitizer receivers one window from sample 0 spanning TotalSamples − 1 sample
        /// periods. Unlike the pulse reset, it always reallocates the accumulators and does not
        /// compute C0/C1 or extra pulses.
        /// </summary>
        private void ResetIFCalProcessing()
        {

            ActiveReceivers = this.DecipherTranslationTableToResponseTableBitField(this.ActivePalChannel.ProcessingParams.TraceDescriptor.MeasTranslationParam);
            this.RepetitionInterval = DigitizerSetup.RepetitionInterval;
            this.ModeSelectedNumberOfPointsOrPulses = 1;
            this.PRIStepSample = HelperClass.TruncateToSamples(RepetitionInterval, mSamplingInterval);
            Int64 TotalSamples = HelperClass.BytesToSamples(TotalBytes);

            double PRITicks = Math.Round(RepetitionInterval / mSamplingInterval);

            ExpectedPulses = 1;

            LastTotalBytes = 0;
            this.AssignOutputPoints();
            this.NumPulsesProcessed = 0;
            LastSyncFoundSample = -1;
            setupIFCalProfiles(MTEnum.PulseReceiverType.ONEA_REFCHNL, TotalSamples - 1);
            setupIFCalProfiles(MTEnum.PulseReceiverType.ONEB_REFCHNL, TotalSamples - 1);
            setupIFCalProfiles(MTEnum.PulseReceiverType.TWOA_REFCHNL, TotalSamples - 1);
            setupIFCalProfiles(MTEnum.PulseReceiverType.TWOB_REFCHNL, TotalSamples - 1);

            myProcessQueue.Clear();

            ModMaxBytes = ChunkBytes;
            SetAverages();
            // A pending re-measure keeps the current gain settings and only clears its flags;
            // otherwise the settings start from the previous test's results.
            if (GainRangeReMeasureFlag == true)
                this.GainRangeResetWithReMeasure();
            else
                this.GainRangeResetFromPrev();
        }

        /// <summary>
        /// Rebuilds per-run state on the first chunk, and its order matters. checkParams compares
        /// the new setup with values stored by the earlier run, so it runs before LoadLastMW and
        /// before the interval and point count are overwritten. ExpectedPulses is computed before
        /// setupProfiles because the accumulator arrays are sized by it.
        /// </summary>
        private void ResetPulseProcessing()
        {
            try
            {

                // Without an active channel, the default translation value 0 is decoded, which
                // selects ONEA, TWOA, ONEB and TWOB.
                RalleRa.DspConst.MEAS_PARAM measTranslationBitField = default(RalleRa.DspConst.MEAS_PARAM);
                if (this.ActivePalChannel != null)
                    measTranslationBitField = this.ActivePalChannel.ProcessingParams.TraceDescriptor.MeasTranslationParam;

                ActiveReceivers = this.DecipherTranslationTableToResponseTableBitField(measTranslationBitField);

                bool sameParams = this.checkParams(this.mDigitizerSetup.RepetitionInterval, this.mDigitizerSetup.ModeSelectedNumberOfPointsOrPulses, this.TotalBytes);
                // Changed parameters drop the accumulated arrays so setupProfiles reallocates
                // them; unchanged parameters keep them for reuse.
                if (false == sameParams)
                {
                    foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
                    {
                        if (myProfileAcc.ContainsKey(myRecv))
                        {
                            myProfileAcc[myRecv] = null;
                            myProfileX[myRecv] = null;
                            myProfileY[myRecv] = null;
                            myYMean[myRecv] = null;

                            myProfileAcc.Remove(myRecv);
                            myProfileX.Remove(myRecv);
                            myProfileY.Remove(myRecv);
                            myYMean.Remove(myRecv);
                        }
                    }
                }

                LastTotalBytes = TotalBytes;

                LoadLastMW();


                this.RepetitionInterval = this.mDigitizerSetup.RepetitionInterval;
                this.ModeSelectedNumberOfPointsOrPulses = (int)mDigitizerSetup.ModeSelectedNumberOfPointsOrPulses;
                PRIStepSample = HelperClass.TruncateToSamples(RepetitionInterval, mSamplingInterval);

                Int64 TotalSamples = HelperClass.BytesToSamples(TotalBytes);

                this.calc_C0C1();

                this.AssignOutputPoints();
                this.NumPulsesProcessed = 0;
                double PRITicks = Math.Round(RepetitionInterval / mSamplingInterval);
                int extrapulses = this.calcExtraPulses();
                // Example: 100,000 samples, an interval of 1,000 samples and 1 extra pulse give
                // 99. The overrides below then apply in order, and the minimum of 1 is applied
                // last.
                ExpectedPulses = Round((double)TotalSamples / PRITicks) - extrapulses;
                // A DFT_2_5 run, and any external-sync run, expects a single pulse; P2P and
                // CPIP_HW expect one pulse per output point.
                if (this.DigitizerSetup.ProcessingMode == DigitizerProcessingMode.DFT_2_5)
                {
                    ExpectedPulses = 1;
                }
                if ((IsP2P_or_CPIP() == true))
                    ExpectedPulses = this.ModeSelectedNumberOfPointsOrPulses;

                if (this.mDigitizerSetup.SyncType == PulseSyncType.EXTERNAL)
                    ExpectedPulses = 1;
                if (ExpectedPulses < 1)
                    ExpectedPulses = 1;
                LastSyncFoundSample = -1;
                double mw1;
                this.anyRecvOneSample = false;
                this.allRecvOneSample = true;
                // DFTPoints follows ScaleFactorK when that is above 1; this also sets the column
                // count of the 2–3 sample arrays allocated below.
                if (mDigitizerSetup.ScaleFactorK > 1)
                {
                    DFTPoints = (int)mDigitizerSetup.ScaleFactorK;
                }
                else
                {
                    DFTPoints = 4;
                }
                foreach (MTEnum.PulseReceiverType myRecv in ActiveReceivers)
                {
                    MTEnum.PulseReceiverType temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                    // Profiles are keyed by the digitizer mapping. When two active receivers share
                    // a mapping, the later receiver's setup replaces the earlier profile.
                    setupProfiles(temp1, myRecv, this.mDigitizerSetup.PulseMeasurements[myRecv].MeasurementWidth, sameParams);
                    if (myProfiles[temp1].PointsPerWindow == 1)
                    {
                        anyRecvOneSample = true;
                    }
                    else
                    {
                        allRecvOneSample = false;
                    }
                }
                // A mix of single-sample and wider windows is not kept: every receiver is rebuilt
                // with a one-sample width, so all of them take the single-sample path.
                if (anyRecvOneSample == true && allRecvOneSample == false)
                {
                    mw1 = mSamplingInterval;
                    foreach (MTEnum.PulseReceiverType myRecv in ActiveReceivers)
                    {
                        MTEnum.PulseReceiverType temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                        setupProfiles(temp1, myRecv, mw1, 1, sameParams);
                    }
                }

                myProcessQueue.Clear();

                ModMaxBytes = ChunkBytes;

                SetAverages();

                // Cleared here; PerformPulseProcessing sets it again for the last chunk after this
                // reset returns.
                mGainRangeReadyToTest = false;
                if (this.GainRangeReMeasureFlag == true)
                    this.GainRangeResetWithReMeasure();
                else
                    this.GainRangeResetFromPrev();
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-ResetPulseProcessing");
            }
        }

        /// <summary>
        /// P2P and CPIP_HW treat each pulse as one output point with a single slice.
        /// </summary>
        private bool IsP2P_or_CPIP()
        {
            bool rets = false;
            if (mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.P2P
                || mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.CPIP_HW)

                rets = true;
            return rets;
        }
        /// <summary>
        /// Stores each active receiver's measurement width under its digitizer mapping for the next
        /// checkParams; when two receivers share a mapping, the later width is kept.
        /// </summary>
        private void LoadLastMW()
        {
            MTEnum.PulseReceiverType temp1;
            foreach (MTEnum.PulseReceiverType myRecv in ActiveReceivers)
            {
                temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                LastMW[temp1] = this.mDigitizerSetup.PulseMeasurements[myRecv].MeasurementWidth;
            }
        }

        private bool Is4Port()
        {
            return this.is4Port;
        }

        /// <summary>
        /// In 4-port mode, ONE and TWO A map to ONEA, THREE and FOUR A to TWOA, and the same pairs
        /// on the B side to ONEB and TWOB; any other value gives ONEA. In 2-port mode, the four
        /// ONE/TWO receivers map to themselves and anything else to ONEA.
        /// </summary>
        private MTEnum.PulseReceiverType GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType type)
        {
            MTEnum.PulseReceiverType mapped = MTEnum.PulseReceiverType.ONEA_REFCHNL;
            if (this.Is4Port())
            {
                switch (type)
                {
                    case MTEnum.PulseReceiverType.ONEA_REFCHNL:
                    case MTEnum.PulseReceiverType.TWOA_REFCHNL:
                        mapped = MTEnum.PulseReceiverType.ONEA_REFCHNL;
                        break;
                    case MTEnum.PulseReceiverType.THREEA_REFCHNL:
                    case MTEnum.PulseReceiverType.FOURA_REFCHNL:
                        mapped = MTEnum.PulseReceiverType.TWOA_REFCHNL;
                        break;
                    case MTEnum.PulseReceiverType.ONEB_REFCHNL:
                    case MTEnum.PulseReceiverType.TWOB_REFCHNL:
                        mapped = MTEnum.PulseReceiverType.ONEB_REFCHNL;
                        break;
                    case MTEnum.PulseReceiverType.THREEB_REFCHNL:
                    case MTEnum.PulseReceiverType.FOURB_REFCHNL:
                        mapped = MTEnum.PulseReceiverType.TWOB_REFCHNL;
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case MTEnum.PulseReceiverType.ONEA_REFCHNL:
                    case MTEnum.PulseReceiverType.TWOA_REFCHNL:
                    case MTEnum.PulseReceiverType.ONEB_REFCHNL:
                    case MTEnum.PulseReceiverType.TWOB_REFCHNL:
                        mapped = type;
                        break;
                    default:
                        mapped = MTEnum.PulseReceiverType.ONEA_REFCHNL;
                        break;
                }
            }
            return mapped;
        }

        /// <summary>
        /// Translates the measurement translation value into the four measured receivers, listing
        /// the A side first and then the B side. A value with no matching case gives an empty list.
        /// </summary>
        private List<MTEnum.PulseReceiverType> DecipherTranslationTableToResponseTableBitField(RalleRa.DspConst.MEAS_PARAM param)
        {
            List<MTEnum.PulseReceiverType> receivers = new List<MTEnum.PulseReceiverType>();
            switch ((int)param)
            {
                case 0: case 1: case 2: case 3: case 4: case 5:
                case 6: case 7: case 8: case 9: case 10: case 11:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    break;
                case 12: case 34:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    break;
                case 14: case 16: case 38: case 58:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    break;
                case 20: case 42:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 22: case 24: case 46:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    break;
                case 28: case 50:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 32: case 54:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 13: case 35:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    break;
                case 17: case 39:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    break;
                case 18: case 21: case 43:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 25: case 47:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    break;
                case 26: case 29: case 51:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 30: case 33: case 55:
                    receivers.Add(MTEnum.PulseReceiverType.ONEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 36:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    break;
                case 15: case 40:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    break;
                case 44:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 23: case 48:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    break;
                case 52:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 31: case 56:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 37:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    break;
                case 41:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    break;
                case 19: case 45:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.ONEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 49:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    break;
                case 27: case 53:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.TWOB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 57:
                    receivers.Add(MTEnum.PulseReceiverType.TWOA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
                case 59:
                    receivers.Add(MTEnum.PulseReceiverType.THREEA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURA_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.THREEB_REFCHNL);
                    receivers.Add(MTEnum.PulseReceiverType.FOURB_REFCHNL);
                    break;
            }
            return receivers;
        }

        /// <summary>
        /// True only when the interval, point count and byte total equal the stored values and
        /// every active receiver's width matches LastMW. Any exception, such as a missing key,
        /// gives false, so the arrays are rebuilt.
        /// </summary>
        private bool checkParams(double pri, uint points, Int64 TotalBytes)
        {
            bool rets;
            try
            {
                bool same = false;
                if (pri == mRepetitionInterval && points == mModeSelectedNumberOfPointsOrPulses && TotalBytes == LastTotalBytes)
                {
                    same = true;
                    foreach (MTEnum.PulseReceiverType myRecv in ActiveReceivers)
                    {
                        MTEnum.PulseReceiverType temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                        if (LastMW[temp1] != mDigitizerSetup.PulseMeasurements[myRecv].MeasurementWidth)
                            same = false;
                    }
                }
                rets = same;
            }
            catch
            {
                rets = false;
            }
            return rets;
        }

        /// <summary>
        /// In SISO and DFT_2_5, counts the whole repetition intervals covered by the latest window
        /// end (stop delay + width) across the OutputData receivers; other modes give 0. Example: a
        /// stop delay of 2.5 µs and a width of 1 µs with a 1 µs interval give floor(3.5) = 3.
        /// </summary>
        private int calcExtraPulses()
        {
            double maxEnd = 0;
            double end = 0;
            int extra = 0;
            foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
            {
                if (mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.SISO || mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.DFT_2_5)
                {
                    end = mDigitizerSetup.PulseMeasurements[myRecv].StopDelay + mDigitizerSetup.PulseMeasurements[myRecv].MeasurementWidth;
                    if (end > maxEnd)
                        maxEnd = end;
                    extra = (int)Math.Floor(maxEnd / RepetitionInterval);
                }
            }
            return extra;
        }

        #region GainRange functions
        /// <summary>
        /// Per digitizer receiver, whether any sample read during the run had its over-range bit
        /// set; getMinMaxOR ORs each sample's bit into this flag.
        /// </summary>
        private Dictionary<MTEnum.PulseReceiverType, bool> mGainRangeBitSet;
        /// <summary>
        /// Half the raw peak-to-peak value per receiver, stored by Peak_OR_Detect; setupProfiles
        /// starts it at 100.
        /// </summary>
        private Dictionary<MTEnum.PulseReceiverType, int> mGainRangePeak;
        /// <summary>
        /// Current gain per VGA channel: A1, A2, B1 or B2.
        /// </summary>
        private Dictionary<PALEnums.VGARefChannel, PALEnums.GainState> mGainRangeSetting;
        /// <summary>
        /// Gain carried into the next run, keyed by receiver and reference port.
        /// </summary>
        private Dictionary<PALEnums.GainRangeRef, PALEnums.GainState> mPrevGainRangeSetting;
        /// <summary>
        /// Per VGA channel: the last test asked for another measurement with the changed gain.
        /// </summary>
        private Dictionary<PALEnums.VGARefChannel, bool> mReMeasureByRecv;
        /// <summary>
        /// When false, the gain test forces every channel to Low gain.
        /// </summary>
        private bool GainRangeSystemOn;
        /// <summary>
        /// Per VGA channel: the test has reached a final setting for this run.
        /// </summary>
        private Dictionary<PALEnums.VGARefChannel, bool> mDoneChecking;
        bool mGainRangeLowGainOverFlowFlag = false;   //determined after testing to see if the Low Gain is Over the ADC RANGE
        bool mGainRangeReadyToTest = false;     //determined by finding out if the system has completed capture.
        /// <summary>
        /// Determined by whether or not front end is injected with ADC Signal, or we need to use captured data to determine which region the test
        /// signal is in, HIGHER or LOWER
        /// </summary>
        public Dictionary<MTEnum.PulseReceiverType, bool> GainRangeBitSet
        {
            get { return this.mGainRangeBitSet; }
            set { this.mGainRangeBitSet = value; }
        }
        public Dictionary<MTEnum.PulseReceiverType, int> GainRangePeak
        {
            get { return this.mGainRangePeak; }
            set { this.mGainRangePeak = value; }
        }
        public Dictionary<PALEnums.VGARefChannel, PALEnums.GainState> GainRangeSetting
        {
            get { return mGainRangeSetting; }
        }

        /// <summary>
        /// True when any active receiver's VGA channel has a re-measure pending;
        /// ResetPulseProcessing uses it to choose between the two reset paths.
        /// </summary>
        public bool GainRangeReMeasureFlag
        {
            get
            {
                bool rets = false;
                MTEnum.PulseReceiverType temp1;
                PALEnums.VGARefChannel vga;

                foreach (MTEnum.PulseReceiverType myRecv in this.ActiveReceivers)
                {
                    temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                    vga = getVGA(temp1);

                    rets = rets | mReMeasureByRecv[vga];
                }

                return rets;
            }
        }

        /// <summary>
        /// Use this flag to determine if testing is completed, and OV/UV flag is true after gain range is measured.
        /// Without getting this flag, you may not get accurate results.
        /// </summary>
        
        public Boolean GainRangeLowGainOverFlowFlag
        {
            get { return this.mGainRangeLowGainOverFlowFlag; }
        }

        public Dictionary<PALEnums.VGARefChannel, bool> GainRangeReMeasureByRecv
        {
            get { return this.mReMeasureByRecv; }
        }

        /// <summary>
        /// Call this function whenever the system is starting anew.
        /// </summary>
        public void GainRangeResetToStart(Boolean GainRangeOn)
        {
            // Full reset: sets all four VGA channels to Low with their flags cleared, sets every
            // reference key for the port count to Low, and switches the gain-range system on or
            // off.
            GainRangeSystemOn = GainRangeOn;
            this.mGainRangeLowGainOverFlowFlag = false;
            foreach (PulseReceiverType myRecv in this.cGRRecv)
            {
                MTEnum.PulseReceiverType temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                PALEnums.VGARefChannel vga = getVGA(temp1);
                mReMeasureByRecv[vga] = false;
                mDoneChecking[vga] = false;
                mGainRangeSetting[vga] = PALEnums.GainState.Low;
            }
            if (this.Is4Port())
            {
                foreach (PALEnums.GainRangeRef mRef in this.cGainRangeRef4P)
                {
                    mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;
                }
            }
            else
            {
                foreach (PALEnums.GainRangeRef mRef in this.cGainRangeRef2P)
                {
                    mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;
                }
            }
        }

        /// <summary>
        /// Starts each active receiver's VGA channel from the setting the previous test left under
        /// its reference key, turning LowOverFlow into Low. It then sets that key back to Low, so a
        /// carried setting is used only once.
        /// </summary>
        public void GainRangeResetFromPrev()
        {
            this.mGainRangeLowGainOverFlowFlag = false;
            RalleRa.DspConst.PORT_NUM_TYPE refChannel = RalleRa.DspConst.PORT_NUM_TYPE.PORT0;
            if (this.ActivePalChannel != null)
            {
                refChannel = this.ActivePalChannel.ProcessingParams.TraceDescriptor.Refchannel;
            }
            foreach (PulseReceiverType myRecv in this.ActiveReceivers)
            {
                /***********************************
                 According to the mapping,
             Channel  |   Measured objects   |   GRM name
                1            A1C1                  A1P1
                2            A2C1                  A2P1
                3            A3C1                  A3P1
                4            A4C1                  A4P1
                5            B1C1                  B1P1
                6            B2C1                  B2P1
                7            B3C1                  B3P1
                8            B4C1                  B4P1

                Channel  |   Measured objects   |   GRM name
                1            A1C2                  A1P2
                2            A2C2                  A2P2
                3            A3C2                  A3P2
                4            A4C2                  A4P2
                5            B1C2                  B1P2
                6            B2C2                  B2P2
                7            B3C2                  B3P2
                8            B4C2                  B4P2

                Channel  |   Measured objects   |   GRM name
                1            A1C3                  A1P3
                2            A2C3                  A2P3
                3            A3C3                  A3P3
                4            A4C3                  A4P3
                5            B1C3                  B1P3
                6            B2C3                  B2P3
                7            B3C3                  B3P3
                8            B4C3                  B4P3

                Channel  |   Measured objects   |   GRM name
                1            A1C4                  A1P4
                2            A2C4                  A2P4
                3            A3C4                  A3P4
                4            A4C4                  A4P4
                5            B1C4                  B1P4
                6            B2C4                  B2P4
                7            B3C4                  B3P4
                8            B4C4                  B4P4
                      ***********************************/

                PALEnums.GainRangeRef mRef = constructGRRef(myRecv, refChannel);
                MTEnum.PulseReceiverType temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                PALEnums.VGARefChannel vga = getVGA(temp1);
                mReMeasureByRecv[vga] = false;
                mDoneChecking[vga] = false;
                mGainRangeSetting[vga] = mPrevGainRangeSetting[mRef];
                if (this.mGainRangeSetting[vga] == PALEnums.GainState.LowOverFlow)
                {
                    this.mGainRangeSetting[vga] = PALEnums.GainState.Low;
                }
                mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;   // set back to Low Gain
            }
        }
        /// <summary>
        /// Builds the reference key from the receiver (A1–A4, B1–B4) and the reference port, with
        /// PORT0–PORT3 giving P1–P4. Combinations not listed give A1P1.
        /// </summary>
        private PALEnums.GainRangeRef constructGRRef(MTEnum.PulseReceiverType myRecv, RalleRa.DspConst.PORT_NUM_TYPE refChannel)
        {
            PALEnums.GainRangeRef gainRef = PALEnums.GainRangeRef.A1P1;
            switch (refChannel)
            {
                case DspConst.PORT_NUM_TYPE.PORT0:
                    switch (myRecv)
                    {
                        case MTEnum.PulseReceiverType.ONEA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A1P1;
                            break;
                        case MTEnum.PulseReceiverType.TWOA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A2P1;
                            break;
                        case MTEnum.PulseReceiverType.THREEA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A3P1;
                            break;
                        case MTEnum.PulseReceiverType.FOURA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A4P1;
                            break;
                        case MTEnum.PulseReceiverType.ONEB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B1P1;
                            break;
                        case MTEnum.PulseReceiverType.TWOB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B2P1;
                            break;
                        case MTEnum.PulseReceiverType.THREEB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B3P1;
                            break;
                        case MTEnum.PulseReceiverType.FOURB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B4P1;
                            break;
                    }
                    break;
                case DspConst.PORT_NUM_TYPE.PORT1:
                    switch (myRecv)
                    {
                        case MTEnum.PulseReceiverType.ONEA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A1P2;
                            break;
                        case MTEnum.PulseReceiverType.TWOA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A2P2;
                            break;
                        case MTEnum.PulseReceiverType.THREEA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A3P2;
                            break;
                        case MTEnum.PulseReceiverType.FOURA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A4P2;
                            break;
                        case MTEnum.PulseReceiverType.ONEB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B1P2;
                            break;
                        case MTEnum.PulseReceiverType.TWOB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B2P2;
                            break;
                        case MTEnum.PulseReceiverType.THREEB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B3P2;
                            break;
                        case MTEnum.PulseReceiverType.FOURB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B4P2;
                            break;
                    }
                    break;
                case DspConst.PORT_NUM_TYPE.PORT2:
                    switch (myRecv)
                    {
                        case MTEnum.PulseReceiverType.ONEA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A1P3;
                            break;
                        case MTEnum.PulseReceiverType.TWOA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A2P3;
                            break;
                        case MTEnum.PulseReceiverType.THREEA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A3P3;
                            break;
                        case MTEnum.PulseReceiverType.FOURA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A4P3;
                            break;
                        case MTEnum.PulseReceiverType.ONEB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B1P3;
                            break;
                        case MTEnum.PulseReceiverType.TWOB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B2P3;
                            break;
                        case MTEnum.PulseReceiverType.THREEB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B3P3;
                            break;
                        case MTEnum.PulseReceiverType.FOURB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B4P3;
                            break;
                    }
                    break;
                case DspConst.PORT_NUM_TYPE.PORT3:
                    switch (myRecv)
                    {
                        case MTEnum.PulseReceiverType.ONEA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A1P4;
                            break;
                        case MTEnum.PulseReceiverType.TWOA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A2P4;
                            break;
                        case MTEnum.PulseReceiverType.THREEA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A3P4;
                            break;
                        case MTEnum.PulseReceiverType.FOURA_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.A4P4;
                            break;
                        case MTEnum.PulseReceiverType.ONEB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B1P4;
                            break;
                        case MTEnum.PulseReceiverType.TWOB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B2P4;
                            break;
                        case MTEnum.PulseReceiverType.THREEB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B3P4;
                            break;
                        case MTEnum.PulseReceiverType.FOURB_REFCHNL:
                            gainRef = PALEnums.GainRangeRef.B4P4;
                            break;
                    }
                    break;
            }
            return gainRef;
        }
        /// <summary>
        /// Clears only the active receivers' re-measure flags and keeps gain settings and done
        /// states, so the next test evaluates the setting the last test chose.
        /// </summary>
        public void GainRangeResetWithReMeasure()
        {
            foreach (PulseReceiverType myRecv in this.ActiveReceivers)
            {
                MTEnum.PulseReceiverType temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                PALEnums.VGARefChannel vga = getVGA(temp1);
                mReMeasureByRecv[vga] = false;
            }
        }

        /// <summary>
        /// This function is the meat of the class. It uses the GainRangePeak dictionary, indexed
        /// by PulseReceiverType, and then determines the mPrevGainRangeSetting and mGainRangeSetting
        /// values for this pulse measurement by receiver.
        /// mReMeasureFlag is also notified
        /// </summary>
        public void GainRangeTestForOverUnder()
        {
            double toHi = 250;
            double toLo = 7700;
            RalleRa.DspConst.PORT_NUM_TYPE refChannel = RalleRa.DspConst.PORT_NUM_TYPE.PORT0;
            if (this.ActivePalChannel != null)
            {
                refChannel = this.ActivePalChannel.ProcessingParams.TraceDescriptor.Refchannel;
            }
            foreach (MTEnum.PulseReceiverType myRecv in ActiveReceivers)
            {
                MTEnum.PulseReceiverType temp1 = GetAppropriateDigitizerRcvrMapping(myRecv);
                PALEnums.VGARefChannel vga = getVGA(temp1);
                PALEnums.GainRangeRef mRef = constructGRRef(myRecv, refChannel);
                if (this.mDoneChecking[vga] == false)
                {
                    // With the system off, every channel is fixed at Low and marked done.
                    if (this.GainRangeSystemOn == false)
                    {
                        this.mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;
                        this.mGainRangeSetting[vga] = PALEnums.GainState.Low;
                        this.mReMeasureByRecv[vga] = false;
                        this.mDoneChecking[vga] = true;
                    }

                    else if (this.mGainRangeSetting[vga] == PALEnums.GainState.Low)
                    {
                        if (this.GainRangePeak[temp1] < toHi)
                        {
                            if (this.mReMeasureByRecv[vga] == true)
                            {
                                this.mGainRangeSetting[vga] = PALEnums.GainState.Low;
                                this.mReMeasureByRecv[vga] = false;
                                this.mDoneChecking[vga] = true;
                            }
                            else
                            {
                                this.mGainRangeSetting[vga] = PALEnums.GainState.High;
                                this.mReMeasureByRecv[vga] = true;
                                this.mDoneChecking[vga] = false;
                            }
                        }
                        else if (this.GainRangePeak[temp1] > toLo || this.GainRangeBitSet[temp1] == true)
                        {
                            this.mPrevGainRangeSetting[mRef] = PALEnums.GainState.LowOverFlow;
                            this.mGainRangeSetting[vga] = PALEnums.GainState.Low;
                            this.mReMeasureByRecv[vga] = false;
                            this.mDoneChecking[vga] = true;
                            this.mGainRangeLowGainOverFlowFlag = true;
                        }
                        else
                        {
                            this.mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;
                            this.mGainRangeSetting[vga] = PALEnums.GainState.Low;
                            this.mReMeasureByRecv[vga] = false;
                            this.mDoneChecking[vga] = true;
                        }
                    }
                    else if (this.mGainRangeSetting[vga] == PALEnums.GainState.High)
                    {
                        if ((this.GainRangePeak[temp1] > toLo)
                            || (this.GainRangeBitSet[temp1] == true))
                        {
                            this.mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;
                            this.mGainRangeSetting[vga] = PALEnums.GainState.Low;
                            this.mReMeasureByRecv[vga] = true;
                            this.mDoneChecking[vga] = true;
                        }
                        else
                        {
                            this.mPrevGainRangeSetting[mRef] = PALEnums.GainState.High;
                            this.mGainRangeSetting[vga] = PALEnums.GainState.High;
                            this.mReMeasureByRecv[vga] = false;
                            this.mDoneChecking[vga] = true;
                        }
                    }
                    else if (this.mGainRangeSetting[vga] == PALEnums.GainState.LowOverFlow)
                    {
                        this.mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;
                        this.mGainRangeSetting[vga] = PALEnums.GainState.Low;
                        this.mReMeasureByRecv[vga] = false;
                        this.mDoneChecking[vga] = true;
                    }
                }
                else
                {
                    // A channel that is already decided only drops its re-measure request.
                    this.mReMeasureByRecv[vga] = false;
                }
            }
        }

        /// <summary>
        /// Maps ONEA to A1, TWOA to A2, ONEB to B1 and TWOB to B2; any other receiver gives A1, so
        /// callers map to a digitizer receiver first.
        /// </summary>
        private PALEnums.VGARefChannel getVGA(MTEnum.PulseReceiverType pulseReceiverType)
        {
            PALEnums.VGARefChannel rt = PALEnums.VGARefChannel.A1;
            if (pulseReceiverType == MTEnum.PulseReceiverType.ONEA_REFCHNL)
            {
                rt = PALEnums.VGARefChannel.A1;
            }
            else if (pulseReceiverType == MTEnum.PulseReceiverType.TWOA_REFCHNL)
            {
                rt = PALEnums.VGARefChannel.A2;
            }
            else if (pulseReceiverType == MTEnum.PulseReceiverType.ONEB_REFCHNL)
            {
                rt = PALEnums.VGARefChannel.B1;
            }
            else if (pulseReceiverType == MTEnum.PulseReceiverType.TWOB_REFCHNL)
            {
                rt = PALEnums.VGARefChannel.B2;
            }
            return rt;
        }
        /// <summary>
        /// Inverse of getVGA; any other channel gives ONEA.
        /// </summary>
        private MTEnum.PulseReceiverType getPulseRecv(PALEnums.VGARefChannel rt)
        {
            MTEnum.PulseReceiverType myRecv = MTEnum.PulseReceiverType.ONEA_REFCHNL;
            if (rt == PALEnums.VGARefChannel.A1)
            {
                myRecv = MTEnum.PulseReceiverType.ONEA_REFCHNL;
            }
            else if (rt == PALEnums.VGARefChannel.A2)
            {
                myRecv = MTEnum.PulseReceiverType.TWOA_REFCHNL;
            }
            else if (rt == PALEnums.VGARefChannel.B1)
            {
                myRecv = MTEnum.PulseReceiverType.ONEB_REFCHNL;
            }
            else if (rt == PALEnums.VGARefChannel.B2)
            {
                myRecv = MTEnum.PulseReceiverType.TWOB_REFCHNL;
            }
            return myRecv;
        }

        /// <summary>
        /// On the last chunk only, stores (max − min) / 2 of the raw values as each receiver's
        /// peak: min 4000 and max 12000 give 4000. The subtraction is done in int, so with no
        /// samples read the starting values give −32767 rather than an unsigned wrap.
        /// </summary>
        private void Peak_OR_Detect()
        {
            try
            {
                UInt16 maxValue, minValue;
                Int32 pkValue;

                foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
                {
                    if (mGainRangeReadyToTest == true)
                    {
                        if (mGainRangeBitSet[myRecv] == true)
                        {
                        }
                        maxValue = this.DataMax[myRecv];
                        minValue = this.DataMin[myRecv];
                        pkValue = (maxValue - minValue) / 2;
                        mGainRangePeak[myRecv] = pkValue;
                    }
                }
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in PALPulseProcessing-StuffOutputData");
            }
        }
        #endregion
        #region Process region for debugging
        /// <summary>
        /// Scans the chunk word by word for sync flags and queues one QueueProcess per OutputData
        /// receiver for each pulse found. After each sync it jumps to the predicted next sync and
        /// scans forward from there. The jump is three samples short of one interval, or 0.95 of an
        /// interval with external trigger marking, or 0.25 of an interval in CPIP_HW. A sync found
        /// in an earlier chunk sets where this chunk's search begins.
        /// </summary>
        private void findSyncThisChunk()
        {
            try
            {
                byte lngth = 0;
                double expected = 0.95;    //5% Padding for a jump here and there..
                Int64 mChunkSampleLength = HelperClass.BytesToSamples(ChunkBytes);
                Int64 TotalSamples = HelperClass.BytesToSamples(TotalBytes);
                if (this.DigitizerSetup.ProcessingMode == DigitizerProcessingMode.CPIP_HW)
                    expected = .25;
                Int64 PRISamples = this.PRIStepSample;
                if (this.DigitizerSetup.IsExternalTriggerMarkingUsed || this.DigitizerSetup.ProcessingMode == DigitizerProcessingMode.CPIP_HW)
                    PRISamples = this.PRIStepSample;
                ThisStartSample = HelperClass.BytesToSamples(StartProcessingFrom);
                ThisMaxSample = ThisStartSample + mChunkSampleLength;

                PulseCounter myCounter = new PulseCounter(ChunkBytes, StartProcessingFrom, this.DigitizerSetup.ProcessingMode);
                int iSamplesFoundLastTime = 0;

                Int64 expectedPredictNextSync;
                // Example: a last sync at sample 5000 with an interval of 1000 samples starts the
                // search at 6000; with the 0.95 factor it starts at 5950.
                if (LastSyncFoundSample >= 0)
                {
                    expectedPredictNextSync = (LastSyncFoundSample + this.PRIStepSample);
                    if (this.DigitizerSetup.IsExternalTriggerMarkingUsed || this.DigitizerSetup.ProcessingMode == DigitizerProcessingMode.CPIP_HW)
                        expectedPredictNextSync = (Int64)(LastSyncFoundSample + this.PRIStepSample * expected);
                    myCounter.moveToAbsoluteSample(expectedPredictNextSync);
                }
                else if (ADPFirstSync != 0)
                {
                    expectedPredictNextSync = 2 * ADPFirstSync;
                    myCounter.moveToAbsoluteSample(expectedPredictNextSync);
                }

                // Stops at the chunk end, or once ExpectedPulses syncs have been found across the
                // whole run.
                while (myCounter.AbsoluteCurrent < myCounter.TotalStopIndex && NumPulsesProcessed < ExpectedPulses)
                {
                    if (this.DigitizerSetup.ProcessingMode != DigitizerProcessingMode.CPIP_HW)
                    {
                        // The miss count is the number of sample words scanned since the last
                        // sync; outside CPIP_HW, three intervals' worth ends the search.
                        if (iSamplesFoundLastTime > this.PRIStepSample * 3)
                        {
                            //no sync found in this chunk and predicted next sync has been far
                            this.SyncMarkingNotFound = true;
                            break;
                        }
                    }

                    // With external sync and a fresh counter, the chunk's first word is taken as
                    // the sync without reading its flag.
                    if (mDigitizerSetup.SyncType == PulseSyncType.EXTERNAL && myCounter.Current == -1)
                    {
                        lngth = (byte)1;
                        myCounter.Current = 0;
                    }
                    else
                    {
                        lngth = 0;
                        // Advance to the next word's sync byte, and read its flag only if that
                        // byte is still inside the chunk.
                        if (myCounter.nextAbsoluteSyncIndex() < myCounter.TotalStopIndex)
                        {
                            PulseProcessingFunctions.syncA4UnPacker(mPointerA1B1, (int)myCounter.Current, out lngth);
                        }
                        else
                        {
                            PalELWrapper.WriteToDebugWindow("Went over or reach end of counter.");
                            break;
                        }
                    }
                    if (lngth == 1)
                    {
                        iSamplesFoundLastTime = 0;

                        // Absolute sample of the sync word: the chunk-relative word index plus the
                        // chunk's first sample.
                        this.LastSyncFoundSample = myCounter.CurrentSample + HelperClass.BytesToSamples(StartProcessingFrom);
                        this.NumPulsesProcessed++;
                        PalELWrapper.WriteToDebugWindow("Sync sample found at :  " + LastSyncFoundSample.ToString() + " NumPulseProcessed is :  " + NumPulsesProcessed.ToString());

                        if (this.NumPulsesProcessed == 1)
                        {
                            // The first sync shows how many whole intervals passed before it, and
                            // those pulses are removed from the expected count. Example: an
                            // interval of 1000 samples, a first sync at sample 2500 and 10
                            // expected pulses leave 8.
                            double pDiff = Math.Floor((double)this.LastSyncFoundSample / (double)this.PRIStepSample);
                            this.ExpectedPulses -= (int)pDiff;
                            if (this.ExpectedPulses == 0)
                            {
                                this.SyncMarkingNotFound = true;
                            }
                        }
                        foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
                        {
                            QueueProcess item = new QueueProcess();
                            item.Recv = myRecv;
                            item.PcFoundByte = myCounter.Current;
                            item.ThisSliceCounterStart = 0;
                            item.ThisSync = LastSyncFoundSample;
                            item.ThisSampleIndex = myProfiles[myRecv].StartIndex[item.ThisSliceCounterStart];
                            item.PulseCount = this.NumPulsesProcessed - 1;
                            myProcessQueue.Add(item);
                        }
                        // The search resumes three samples before one interval later, so a sync
                        // that arrives up to three samples early is still found.
                        Int64 TempExpectSync = LastSyncFoundSample + this.PRIStepSample - 3;
                        if (this.DigitizerSetup.IsExternalTriggerMarkingUsed || this.DigitizerSetup.ProcessingMode == DigitizerProcessingMode.CPIP_HW)
                            TempExpectSync = (Int64)(LastSyncFoundSample + this.PRIStepSample * expected);
                        PalELWrapper.WriteToDebugWindow("Predicted next sync sample at :  " + TempExpectSync.ToString());
                        myCounter.moveToAbsoluteSample(TempExpectSync);
                        if (myCounter.AbsoluteCurrent > myCounter.TotalStopIndex || IsCancel)
                        {
                            PalELWrapper.WriteToDebugWindow("Went over or reach end of counter.");
                            break;
                        }
                    }
                    else
                    {
                        iSamplesFoundLastTime++;
                    }
                }
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in findSyncThisChunk");
            }
        }

        private Boolean testC0C1Relationship()
        {
            Boolean retVal = false;
            if (this.C1 > C0 + 1)
            {
                retVal = true;
            }
            return retVal;
        }
        /// <summary>
        /// Derives a reduced integer pair from the repetition interval (RI) and the board's
        /// sampling (Fs) and PG sampling frequencies. When RI × PG frequency equals floor(RI × Fs),
        /// or the two frequencies are equal, the pair is (1, 0). Otherwise it finds the first
        /// multiple of the sample ratio whose fractional part is below 0.01, within 0.1 s of
        /// intervals, and splits that multiple using the ratio's fraction. Example: a ratio of
        /// 1000.25 first becomes whole at 4, giving C1 = 1 and C0 = 3.
        /// </summary>
        private void calc_C0C1()
        {
            double SamplingFrequency = mIFBoardParams.SamplingFrequency;
            double PGSamplingFrequency = mIFBoardParams.PGSamplingFrequency;
            double RIInvokingFrequency = mDigitizerSetup.RepetitionInterval * PGSamplingFrequency;
            double SampleMRIFreq = Math.Floor(mDigitizerSetup.RepetitionInterval * SamplingFrequency);
            if (RIInvokingFrequency == SampleMRIFreq || SamplingFrequency == PGSamplingFrequency)
            {
                C0 = (uint)1;
                C1 = (uint)0;
                return;
            }
            C0 = (uint)1;
            C1 = (uint)1;
            // Algebraically this equals RI × Fs; the order of the products only affects rounding.
            double SamplingRatio = RIInvokingFrequency * (SamplingFrequency / PGSamplingFrequency);
            // Search limit is the number of intervals in 0.1 s: a 1 ms interval gives 100
            // candidates. An interval longer than 0.1 s sets the limit to 2, so only i = 1 is
            // tested.
            double maxtime = 0.1;
            Int32 counter = (int)Math.Floor(maxtime / this.mDigitizerSetup.RepetitionInterval);
            if (counter < 1)
                counter = 2;
            int MinFind = counter;

            for (int i = 1; i < counter; i++)
            {
                double test = (i * SamplingRatio);
                double test2 = Math.Floor(i * SamplingRatio);
                if ((test - test2) < 0.01)
                {
                    MinFind = i;
                    break;
                }
                if (this.mDigitizerSetup.RepetitionInterval * i > maxtime)
                {
                    MinFind = i;
                    break;
                }

            }


            // The ratio's fractional part: 1000.25 gives 0.25.
            double dif3 = SamplingRatio - SampleMRIFreq;


            // 4 × 0.25 = 1 becomes C1, and C0 = 4 − 1 = 3.
            C1 = HelperClass.Round(MinFind * dif3);
            C0 = HelperClass.Round(MinFind - C1);

            // Dividing by the GCD reduces the pair, so (6, 2) becomes (3, 1).
            uint myGCD = GCD(C0, C1);
            C0 /= myGCD;
            C1 /= myGCD;
        }

        /// <summary>
        /// Euclid's algorithm; GCD(a, 0) is a.
        /// </summary>
        private static uint GCD(uint a, uint b)
        {
            return b == 0 ? a : GCD(b, a % b);
        }
        /// <summary>
        /// IF calibration sync search. A fresh counter takes the chunk's first word as the sync.
        /// After each sync the cursor jumps PRIStepSample × 8 − 2 bytes, which from sync byte 8k +
        /// 1 lands on the last byte of the word one sample before the next interval, so
        /// nextSyncIndex then reads exactly one interval later. With the one pulse that
        /// ResetIFCalProcessing expects, the loop ends after the first sync.
        /// </summary>
        private void findIFCalSyncThisChunk()
        {
            try
            {
                byte lngth = 0;
                Int64 ThisLastSample = 0;
                Int64 mChunkSampleLength = HelperClass.BytesToSamples(ChunkBytes);
                Int64 TotalSamples = HelperClass.BytesToSamples(TotalBytes);
                Int32 mStep = (int)(PRIStepSample * 8) - 2;
                ThisStartSample = HelperClass.BytesToSamples(StartProcessingFrom);
                ThisMaxSample = ThisStartSample + mChunkSampleLength;

                PulseCounter myCounter = new PulseCounter(ChunkBytes, StartProcessingFrom);
                int iSamplesFoundLastTime = 0;

                // A sync from an earlier chunk places the cursor one interval later, measured from
                // this chunk's first sample.
                if (LastSyncFoundSample >= 0)
                {
                    Int64 expectedPredictNextSync = LastSyncFoundSample + PRIStepSample - ThisStartSample;
                    myCounter.moveSamples(expectedPredictNextSync);
                }

                while (myCounter.Current < ChunkBytes && NumPulsesProcessed < ExpectedPulses)
                {
                    if (myCounter.Current == -1)
                    {
                        lngth = (byte)1;
                        myCounter.Current = 0;
                    }
                    else
                    {

                        lngth = 0;
                        if (myCounter.nextSyncIndex() < ChunkBytes)
                        {
                            PulseProcessingFunctions.syncA4UnPacker(mPointerA1B1, (int)myCounter.Current, out lngth);
                        }
                    }
                    
                    if (lngth == 1)
                    {
                        iSamplesFoundLastTime = 0;

                        ThisLastSample = myCounter.Current;
                        this.LastSyncFoundSample = myCounter.CurrentSample + HelperClass.BytesToSamples(StartProcessingFrom);
                        this.NumPulsesProcessed++;

                        foreach (MTEnum.PulseReceiverType myRecv in mOutputData.Keys)
                        {
                            QueueProcess item = new QueueProcess();
                            item.Recv = myRecv;
                            item.PcFoundByte = myCounter.Current;
                            item.ThisSliceCounterStart = 0;
                            item.ThisSync = LastSyncFoundSample;
                            item.ThisSampleIndex = myProfiles[myRecv].StartIndex[item.ThisSliceCounterStart];
                            item.PulseCount = this.NumPulsesProcessed - 1;
                            myProcessQueue.Add(item);
                        }
                        myCounter.Current = ThisLastSample + mStep;
                        if (myCounter.Current > ChunkBytes)
                            break;
                    }
                    else
                    {
                        iSamplesFoundLastTime++;
                    }
                }
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in findSyncThisChunk");
            }
        }

        /// <summary>
        /// For each queued pulse, decides which slices fall in this chunk and where the next chunk
        /// resumes. ThisSliceCounterStop becomes the last slice whose start lies before the chunk
        /// end, and tDex the last slice whose stop does. The four cases below then set Continue and
        /// the Next* fields, which the following setupQ call copies into ThisSliceCounterStart and
        /// ThisSampleIndex.
        /// </summary>
        private void setupQ()
        {
            try
            {
                Int64 ThisChunkSample = HelperClass.BytesToSamples(ChunkBytes);
                Int64 myDT;
                foreach (QueueProcess qp in myProcessQueue)
                {
                    if (this.IsCancel)
                    {
                        return;
                    }
                    myDT = qp.ThisSync;
                    Int64 myTSCS = myDT - ThisStartSample;

                    ThisSyncChunkSample = myTSCS;

                    int localSlices = ModeSelectedNumberOfPointsOrPulses;
                    if (IsP2P_or_CPIP() == true)
                        localSlices = 1;

                    // Only a pulse carried over from the previous chunk resumes; a new pulse keeps
                    // slice 0 and its first start index.
                    if (qp.Continue == true)
                    {
                        qp.ThisSliceCounterStart = qp.NextSliceCounterStart;
                        qp.ThisSampleIndex = qp.NextSampleIndex;
                    }

                    int thisDex0;
                    int thisDex;
                    int tDex0 = -1;
                    // Example: slices starting at sync + 0, 10, 20 and 30 with the chunk ending at
                    // sync + 25; the scan stops at slice 2, the last one starting inside the
                    // chunk.
                    if (CalcSliceStartSample(qp, localSlices - 1) < ThisMaxSample) tDex0 = localSlices - 1;
                    else
                    {
                        thisDex0 = CalcSliceStartSample(qp, 0);
                        while (thisDex0 < ThisMaxSample && tDex0 < localSlices - 2)
                        {
                            tDex0++;
                            thisDex0 = CalcSliceStartSample(qp, tDex0 + 1);
                        }
                    }
                    qp.ThisSliceCounterStop = tDex0;

                    int tDex = -1;
                    if (CalcSliceStopSample(qp, localSlices - 1) < ThisMaxSample) tDex = localSlices - 1;
                    else
                    {
                        thisDex = CalcSliceStopSample(qp, 0);
                        while (thisDex < ThisMaxSample && tDex < localSlices - 2)
                        {
                            tDex++;
                            thisDex = CalcSliceStopSample(qp, tDex + 1);
                        }
                    }


                    if (tDex0 == -1 && tDex == -1)	// nothing recorded in this chunk
                    {
                        qp.Continue = true;

                        qp.NextSliceCounterStart = 0;
                        qp.NextSampleIndex = myProfiles[qp.Recv].StartIndex[qp.NextSliceCounterStart];
                        qp.StopSliceSample = 0;

                    }
                    else if (tDex0 == 0 && tDex == -1)  // some slices in from previous chunk, but none found in this chunk
                    {
                        qp.Continue = true;

                        qp.NextSliceCounterStart = 0;
                        // Resume at the chunk end, measured from the sync. Example: a 1000-sample
                        // chunk, a sync at chunk sample 900 and slice 0 spanning 50–150; this
                        // chunk reads offsets 50–99 and the next chunk resumes at 100.
                        qp.NextSampleIndex = (int)(ThisChunkSample - ThisSyncChunkSample);
                        qp.StopSliceSample = qp.NextSampleIndex;

                    }
                    else if (tDex < localSlices - 1)
                    {
                        qp.Continue = true;
                        // All started slices finish in this chunk, so the next chunk starts the
                        // following slice at its own start; otherwise the cut slice resumes at the
                        // chunk end.
                        if (tDex == tDex0)
                        {
                            qp.NextSliceCounterStart = tDex0 + 1;
                            qp.NextSampleIndex = myProfiles[qp.Recv].StartIndex[qp.NextSliceCounterStart];
                            qp.StopSliceSample = myProfiles[qp.Recv].StopIndex[tDex0];
                        }
                        else
                        {
                            qp.NextSliceCounterStart = tDex + 1;
                            qp.NextSampleIndex = (int)(ThisChunkSample - ThisSyncChunkSample);
                            qp.StopSliceSample = qp.NextSampleIndex;
                        }
                    }
                    else if (tDex == localSlices - 1)
                    {
                        // Every slice ends in this chunk, so processQ removes the item after
                        // processing it.
                        qp.Continue = false;
                        qp.NextSliceCounterStart = 0;
                        qp.NextSampleIndex = 0;
                        // In CPIP_HW, a pulse whose sync lies before this chunk is read from byte
                        // 0.
                        if (DigitizerSetup.ProcessingMode == DigitizerProcessingMode.CPIP_HW && myTSCS < 0)
                            qp.PcFoundByte = 0;
                        qp.StopSliceSample = myProfiles[qp.Recv].StopIndex[localSlices - 1];

                    }
                }
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in setupQ");
            }
        }

        /// <summary>
        /// Reads each queued pulse's samples for the slices that setupQ chose. Windows wider than 3
        /// samples are normalized, summed into four bins by absolute sample index mod 4, and turned
        /// into one complex value by a fixed 4-point DFT. Windows of 2–3 samples, and single
        /// samples, are stored with their phase in myProfileX and myProfileY for StuffOutputData.
        /// Finished items are removed and set NumberPulsesComplete; an exception in one item is
        /// logged and the next item continues.
        /// </summary>
        private void processQ()
        {
            try
            {
                List<QueueProcess> markForRemove = new List<QueueProcess>();
                Int64 ThisChunkSample = HelperClass.BytesToSamples(ChunkBytes);

                // Factors of the 4-point DFT for bins 0–3: 1, −i, −1 and i.
                FloatComplex f1 = new FloatComplex(1, 0);
                FloatComplex f2 = new FloatComplex(0, -1);
                FloatComplex f3 = new FloatComplex(-1, 0);
                FloatComplex f4 = new FloatComplex(0, 1);

                // Reads go through this local reference to the capture buffer, which shadows the
                // packA field.
                byte[] packA = mPointerA1B1;
                PulseCounter myCounter = new PulseCounter(ChunkBytes, StartProcessingFrom, mDigitizerSetup.ProcessingMode);
                UInt16 xA1;
                int scaleFactorK = (int)mDigitizerSetup.ScaleFactorK;

                int localSlices = this.ModeSelectedNumberOfPointsOrPulses;
                if (IsP2P_or_CPIP() == true)
                    localSlices = 1;
                foreach (QueueProcess qp in myProcessQueue)
                {
                    try
                    {
                        myCounter.Current = qp.PcFoundByte;
                        // Moves from the sync byte to the byte before the sync word; the position
                        // is saved so that each slice starts from the same place.
                        myCounter.setStart();
                        Int64 myCounterSave = myCounter.Current;
                        int pcs = qp.PulseCount;
                        if (this.IsCancel)
                        {
                            return;
                        }

                        Int64 pointsPerWindow = myProfiles[qp.Recv].PointsPerWindow;

                        // Wide windows always use 4 bins, matching the fixed 4-point DFT below.
                        int binCount = (pointsPerWindow > DFT_Min_Points) ? 4 : DFTPoints;
                        int[] DFTDivisor = new int[binCount];
                        for (int i = qp.ThisSliceCounterStart; i <= qp.ThisSliceCounterStop; i++)
                        {
                            if (this.IsCancel)
                            {
                                return;
                            }
                            float[] sa1 = new float[binCount];
                            DFTDivisor = new int[binCount];
                            myCounter.Current = myCounterSave;
                            int iQ0;
                            // The first slice of this chunk, or a slice already partly read,
                            // starts at the resume offset; any other slice starts at its own start
                            // index.
                            if (i == qp.ThisSliceCounterStart || qp.ThisSampleIndex > myProfiles[qp.Recv].StartIndex[i])
                                iQ0 = qp.ThisSampleIndex;
                            else
                                iQ0 = myProfiles[qp.Recv].StartIndex[i];
                            // A slice partly read in an earlier chunk restores its saved bin sums
                            // and counts.
                            if (qp.ThisSampleIndex > myProfiles[qp.Recv].StartIndex[i])
                            {
                                for (int p = 0; p < binCount; p++)
                                {
                                    sa1[p] = qp.sa1[i][p];
                                    DFTDivisor[p] = qp.DFTCounter[i][p];
                                }
                            }
                            int myShift = 0;
                            if (pointsPerWindow == 1)
                            {
                                // This clamp to 4 stays in effect for the rest of this call.
                                if (scaleFactorK < 4) scaleFactorK = 4;
                                myShift = getMyModKShift(qp.PulseCount, this.mPRIStepSample, scaleFactorK);
                            }
                            // The cursor now sits just before sample sync + iQ0 + shift, so the
                            // first read returns that sample.
                            myCounter.moveSamples(iQ0 + myShift);
                            int iQ1;
                            // End offset: the stop that setupQ prepared, for the chunk's last
                            // slice or a cut slice; otherwise the slice's own stop.
                            if (i == qp.ThisSliceCounterStop || qp.StopSliceSample < myProfiles[qp.Recv].StopIndex[i])

                                iQ1 = qp.StopSliceSample;
                            else
                                iQ1 = myProfiles[qp.Recv].StopIndex[i];

                            int ix = 0;

                            // Phase of the first sample within the DFTPoints cycle, from its
                            // absolute sample index.
                            Int32 patternSync = (Int32)(qp.ThisSync + iQ0) % (DFTPoints);
                            if (this.IsCancel)
                            {
                                return;
                            }
                            if (this.mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.SISO
                                || this.mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.DFT_2_5)
                            {
                                if (qp.Recv == MTEnum.PulseReceiverType.ONEA_REFCHNL && g != null)
                                {
                                    // Progress is reported only for runs that pass these size
                                    // tests. The fraction is the pulse share plus the slice share
                                    // within one pulse: 10 pulses, pulse 3 and slice 50 of 101
                                    // points give 0.3 + 0.1 × 0.5, shown as 35 percent.
                                    if ((ExpectedPulses > 3 || ModeSelectedNumberOfPointsOrPulses > 4999 || PRIStepSample > 20000))
                                    {
                                        double shading = (double)(qp.PulseCount) / (double)(ExpectedPulses);
                                        double shading2 = ((double)1 / (double)ExpectedPulses) * (double)((double)i / (double)(ModeSelectedNumberOfPointsOrPulses - 1));
                                        String cntr = (String.Format("{0:p0}", shading + shading2));
                                        g(this, new TwoParamEventArgs<String, DisplayInfoType>("Processing Pulse Data, " + cntr, DisplayInfoType.SYSTEM_MESSAGE));
                                        // Pauses the thread for about a millisecond after each
                                        // message.
                                        Thread.Sleep(1);
                                    }
                                }
                            }
                            else if (this.mDigitizerSetup.ProcessingMode != DigitizerProcessingMode.SISO
                                && this.mDigitizerSetup.ProcessingMode != DigitizerProcessingMode.DFT_2_5
                                && qp.Recv == MTEnum.PulseReceiverType.ONEA_REFCHNL && g != null)
                            {
                                if ((ExpectedPulses > 5000 || ((iQ1 - iQ0) > 1000) || (ExpectedPulses > 1 && PRIStepSample > 20000) || (ExpectedPulses > 1000 && PRIStepSample > 5000)))
                                {
                                    double shading = (double)(qp.PulseCount + 1) / (double)(ExpectedPulses);

                                    String cntr = (String.Format("{0:p0}", shading));
                                    g(this, new TwoParamEventArgs<String, DisplayInfoType>("Processing Pulse Data, " + cntr, DisplayInfoType.SYSTEM_MESSAGE));
                                    Thread.Sleep(1);
                                }
                            }

                            if (pointsPerWindow > DFT_Min_Points)
                            {
                                for (int iq = iQ0; iq < iQ1; iq++)
                                {
                                    int liq = (int)myCounter.nextRecvSampleIndex(qp.Recv);
                                    // Bins are chosen by absolute sample index mod 4, so each bin
                                    // holds the same phase across pulses and chunks.
                                    int patternSampleIndex = (int)(qp.ThisSync + iq) % (binCount);
                                    DFTDivisor[patternSampleIndex]++;

                                    PulseProcessingFunctions.UnPacker16(packA, liq, out xA1);
                                    getMinMaxOR(qp.Recv, packA, liq, xA1);
                                    // Normalized deviation from the 0x2000 average: a raw 9192
                                    // gives 1000 / 8192 ≈ 0.122.
                                    float rzdlA1I = (float)((xA1 - myProfiles[qp.Recv].DataAverage) / myProfiles[qp.Recv].DataAverage);
                                    sa1[patternSampleIndex] += rzdlA1I;
                                }
                                // Bins are divided only when the slice finishes in this chunk; a
                                // cut slice keeps its raw sums for the next chunk. Dividing by 2 ×
                                // count makes a period-4 tone of amplitude A give bins A/2, 0,
                                // −A/2, 0, so the DFT below returns A.
                                if (qp.StopSliceSample >= myProfiles[qp.Recv].StopIndex[i])
                                {
                                    for (int a = 0; a < binCount; a++)
                                    {
                                        if (DFTDivisor[a] == 0) DFTDivisor[a] = 1;
                                        sa1[a] = sa1[a] / (2 * DFTDivisor[a]);
                                    }
                                }
                                // Fixed 4-point DFT over the 4 bins that this path always
                                // uses.
                                FloatComplex sc = (f1 * sa1[0] + f2 * sa1[1] + f3 * sa1[2] + f4 * sa1[3]);
                                if (sc.Real == 0 && sc.Imag == 0)
                                {
                                    if (i > 0)
                                        myProfileAcc[qp.Recv][qp.PulseCount][i] = myProfileAcc[qp.Recv][qp.PulseCount][i - 1];
                                    else
                                        myProfileAcc[qp.Recv][qp.PulseCount][i] = new FloatComplex(0.0000000001, 0);
                                }
                                else
                                    myProfileAcc[qp.Recv][qp.PulseCount][i] = sc;
                            }
                            else if (pointsPerWindow > 1)
                            {
                                for (int iq = iQ0; iq < iQ1; iq++)
                                {
                                    int liq = (int)myCounter.nextRecvSampleIndex(qp.Recv);

                                    PulseProcessingFunctions.UnPacker16(packA, liq, out xA1);
                                    getMinMaxOR(qp.Recv, packA, liq, xA1);
                                    float rzdlA1I = (float)((xA1 - myProfiles[qp.Recv].DataAverage) / myProfiles[qp.Recv].DataAverage);
                                    // The phase byte increases without wrapping, so the curve fit
                                    // sees consecutive sample times starting from the window's
                                    // first phase.
                                    myProfileX[qp.Recv][qp.PulseCount][i, ix] = Convert.ToByte(patternSync);
                                    myProfileY[qp.Recv][qp.PulseCount][i, ix] = rzdlA1I;

                                    patternSync++;
                                    ix++;
                                }
                            }
                            else
                            {
                                int lindx;
                                lindx = (int)myCounter.nextRecvSampleIndex(qp.Recv);

                                PulseProcessingFunctions.UnPacker16(packA, lindx, out xA1);
                                getMinMaxOR(qp.Recv, packA, lindx, xA1);
                                float rzdlA1I = (float)((xA1 - myProfiles[qp.Recv].DataAverage) / myProfiles[qp.Recv].DataAverage);
                                myProfileX[qp.Recv][qp.PulseCount][i, ix] = Convert.ToByte(patternSync);
                                myProfileY[qp.Recv][qp.PulseCount][i, ix] = rzdlA1I;

                                patternSync++;
                                ix++;
                            }
                            // A slice cut by the chunk end saves its arrays for the next chunk and
                            // keeps the item queued.
                            if (qp.StopSliceSample < myProfiles[qp.Recv].StopIndex[i])
                            {
                                if (qp.DFTCounter.ContainsKey(i))
                                    qp.DFTCounter.Remove(i);
                                qp.DFTCounter.Add(i, DFTDivisor);
                                if (qp.sa1.ContainsKey(i))
                                    qp.sa1.Remove(i);
                                qp.sa1.Add(i, sa1);
                                qp.Continue = true;
                            }
                        }

                        if (!qp.Continue)
                            markForRemove.Add(qp);
                    }
                    catch(Exception e)
                    {
                        PalELWrapper.WriteToDebugWindow("Exception caught in processQ ." + e.ToString());
                    }
                }
                foreach (QueueProcess qp in markForRemove)
                {
                    // Sets the count to this pulse's index + 1; for each receiver, the last item
                    // removed decides the value.
                    NumberPulsesComplete[qp.Recv] = qp.PulseCount + 1;
                    myProcessQueue.Remove(qp);
                }

                markForRemove.Clear();
            }
            catch (Exception ex)
            {
                this.throwPalException(ex, "Error in initializeQ");
            }
        }

        /// <summary>
        /// For K above 4, defers to getMyModKShift. Otherwise it looks up a table by interval mod 4
        /// and pulse mod 4, which is zero whenever the remainder is 0 or 2.
        /// </summary>
        private int getMyMod4Shift(int pulseNumber, Int64 priStep)
        {
            int retVal = 0;
            int myK = (int)mDigitizerSetup.ScaleFactorK;
            if(myK < 4)
            {
                myK = 4;
            }
            if (myK > 4)
            {
                retVal = getMyModKShift(pulseNumber, priStep, myK);
            }
            else
            {
                int M = (int)(priStep % 4);
                int q = pulseNumber % 4;

                if (M == 0 || mDigitizerSetup.ScaleFactorK > 4)
                    retVal = 0;
                else if (M == 1)
                {
                    switch (q)
                    {
                        case 0:
                            retVal = 0;
                            break;
                        case 1:
                            retVal = 1;
                            break;
                        case 2:
                            retVal = 1;
                            break;
                        case 3:
                            retVal = 0;
                            break;
                    }
                }
                else if (M == 2)
                {
                    switch (q)
                    {
                        case 0:
                            retVal = 0;
                            break;
                        case 1:
                            retVal = 0;
                            break;
                        case 2:
                            retVal = 0;
                            break;
                        case 3:
                            retVal = 0;
                            break;
                    }
                }
                else if (M == 3)
                {
                    switch (q)
                    {
                        case 0:
                            retVal = 0;
                            break;
                        case 1:
                            retVal = 1;
                            break;
                        case 2:
                            retVal = 3;
                            break;
                        case 3:
                            retVal = 2;
                            break;
                    }
                }
            }

             return retVal;
        }

        /// <summary>
        /// ORs this sample's over-range bit into the receiver's flag and widens the receiver's raw
        /// min and max.
        /// </summary>
        private void getMinMaxOR(MTEnum.PulseReceiverType pulseReceiverType, Byte[] myData, int iaddr, UInt16 A0)
        {
            mGainRangeBitSet[pulseReceiverType] = mGainRangeBitSet[pulseReceiverType] | PulseProcessingFunctions.OverRangeUnPacker(myData, iaddr, pulseReceiverType);
            if (A0 > DataMax[pulseReceiverType]) DataMax[pulseReceiverType] = A0;
            if (A0 < DataMin[pulseReceiverType]) DataMin[pulseReceiverType] = A0;
        }

        /// <summary>
        /// Absolute sample where a slice starts: the sync plus the slice's start offset. The stop
        /// version below works the same way.
        /// </summary>
        private int CalcSliceStartSample(QueueProcess qp, int thisChunkSliceOK)
        {
            return (int)(qp.ThisSync + myProfiles[qp.Recv].StartIndex[thisChunkSliceOK]);

        }
        private int CalcSliceStopSample(QueueProcess qp, int thisChunkSliceOK)
        {
            return (int)(qp.ThisSync + myProfiles[qp.Recv].StopIndex[thisChunkSliceOK]);
        }

        #endregion
        #region Properties
        /// <summary>
        /// Loads the active setup from the channel on first use and copies its interval into the
        /// static RepetitionInterval.
        /// </summary>
        public IDigitizerProcessingSetup DigitizerSetup
        {
            get
            {
                if (this.mDigitizerSetup == null)
                {
                    this.mDigitizerSetup = this.ActivePalChannel.ChannelAccessPoint.ActiveDigitzerSetup;
                    this.RepetitionInterval = this.mDigitizerSetup.RepetitionInterval;
                }
                return this.mDigitizerSetup;
            }
        }
        public IHardwareIFBoardParameters HardwareIFBoardParams
        {
            get { return this.mIFBoardParams; }
            set { this.mIFBoardParams = value; }
        }
        public int OutputCount
        {
            get { return this.mOutputCount; }
        }
        /// <summary>
        /// Returns the static dictionary itself, so callers see every later update.
        /// </summary>
        public Dictionary<MTEnum.PulseReceiverType, List<FloatComplex>> OutputData
        {
            get { return PulseProcessing.mOutputData; }
        }
        /// <summary>
        /// Backed by a static field shared by every instance.
        /// </summary>
        public double RepetitionInterval
        {
            get { return PulseProcessing.mRepetitionInterval; }
            set { PulseProcessing.mRepetitionInterval = value; }
        }
        public MTEnum.DigitizerProcessingMode PPScheme
        {
            get { return this.mPPScheme; }
            set { this.mPPScheme = value; }
        }

        public byte[] PointerA1B1
        {
            get { return this.mPointerA1B1; }
            set { this.mPointerA1B1 = value; }
        }
        /// <summary>
        /// Static arrays shared with f1 for the current curve fit.
        /// </summary>
        public static double[] DblYArray
        {
            get { return PulseProcessing.dblYArray; }
            set { dblYArray = value; }
        }
        public static double[] DblXArray
        {
            get { return PulseProcessing.dblXArray; }
            set { PulseProcessing.dblXArray = value; }
        }

        #endregion
        #region Constructors
        /// <summary>
        /// Leaves the shared dictionaries and gain state unset, and bPulseAccessPoint stays false.
        /// </summary>
        public PulseProcessing(IHardwareIFBoardParameters ifBoard)
        {
            this.mOutputCount = 0;
            this.mIFBoardParams = ifBoard;
            this.bPulseAccessPoint = false;
            this.IsCancel = false;
        }

        /// <summary>
        /// is4Port is set before commonInstance, which reads it to size the gain dictionaries and
        /// to choose between 32 and 8 reference keys.
        /// </summary>
        public PulseProcessing(IChannelAccessPoint channelAccess, IHardwareIFBoardParameters ifBoard, bool is4Port)
        {
            this.is4Port = is4Port;
            this.mOutputCount = 0;
            this.mIFBoardParams = ifBoard;
            this.channelAccessPoint = channelAccess;
            this.bPulseAccessPoint = true;
            commonInstance();
            this.IsCancel = false;
        }

        /// <summary>
        /// Uses the given setup directly. Is4Port stays false, so the 2-port reference keys are
        /// primed.
        /// </summary>
        public PulseProcessing(IDigitizerProcessingSetup digitizerSetup, IHardwareIFBoardParameters ifBoard)
            : this(ifBoard)
        {
            this.mDigitizerSetup = digitizerSetup;
            this.RepetitionInterval = this.mDigitizerSetup.RepetitionInterval;
            this.bPulseAccessPoint = true;
            commonInstance();
            this.IsCancel = false;
        }
        public PulseProcessing(IDigitizerProcessingSetup digitizerSetup, IHardwareIFBoardParameters ifBoard, Boolean debugFlag)
            : this(digitizerSetup, ifBoard)
        {
            this.DJ_DEBUG = debugFlag;
        }
        public PulseProcessing(IChannelAccessPoint channelAccess, IHardwareIFBoardParameters ifBoard, Boolean debugFlag, bool is4Port)
            : this(channelAccess, ifBoard, is4Port)
        {
            this.DJ_DEBUG = debugFlag;
        }

        public PulseProcessing(IHardwareIFBoardParameters ifBoard, Boolean debugFlag)
            : this(ifBoard)
        {
            this.DJ_DEBUG = debugFlag;
        }
        #endregion
        #region Setups

        /// <summary>
        /// Static per-receiver state shared by every instance: window layouts, accumulators indexed
        /// by pulse or K-pulse block and then by slice, stored phase bytes and samples for short
        /// windows, and per-slice means.
        /// </summary>
        private static Dictionary<MTEnum.PulseReceiverType, PulseProcessing.PulseProfileWindows> myProfiles;
        public static Dictionary<MTEnum.PulseReceiverType, FloatComplex[][]> myProfileAcc;
        public static Dictionary<MTEnum.PulseReceiverType, byte[][,]> myProfileX;
        public static Dictionary<MTEnum.PulseReceiverType, float[][,]> myProfileY;
        public static Dictionary<MTEnum.PulseReceiverType, double[]> myYMean;
        /// <summary>
        /// Size of the current chunk, and its start offset in bytes within the capture.
        /// </summary>
        Int64 mChunkBytes;
        Int64 mModMaxBytes;
        Int64 mStartProcessingFrom;
        Int64 mNextSkip;
        Int64 mNextSkipThisChunk;
        int mNumPulsesProcessed;

        private Int64 ChunkBytes
        {
            get { return this.mChunkBytes; }
            set { mChunkBytes = value; }
        }
        private Int64 ModMaxBytes
        {
            get { return this.mModMaxBytes; }
            set { mModMaxBytes = value; }
        }
        private Int64 StartProcessingFrom
        {
            get { return this.mStartProcessingFrom; }
            set
            {
                mStartProcessingFrom = value;
            }
        }
        private Int64 NextSkip
        {
            get { return this.mNextSkip; }
            set { mNextSkip = value; }
        }
        private Int64 NextSkipThisChunk
        {
            get { return this.mNextSkipThisChunk; }
            set { mNextSkipThisChunk = value; }
        }
        /// <summary>
        /// Syncs found so far in the run, across all chunks; both resets zero it.
        /// </summary>
        public int NumPulsesProcessed
        {
            get { return this.mNumPulsesProcessed; }
            set { this.mNumPulsesProcessed = value; }
        }

        /// <summary>
        /// Sets 0x2000 (8192), the baseline the simulators write, as the normalization average of
        /// all four digitizer receivers. Each of the four must already have a profile.
        /// </summary>
        void SetAverages()
        {
            myProfiles[PulseReceiverType.ONEA_REFCHNL].DataAverage = 0x2000;
            myProfiles[PulseReceiverType.TWOA_REFCHNL].DataAverage = 0x2000;
            myProfiles[PulseReceiverType.ONEB_REFCHNL].DataAverage = 0x2000;
            myProfiles[PulseReceiverType.TWOB_REFCHNL].DataAverage = 0x2000;
        }

        /// <summary>
        /// The default of 4 keeps the normal allocation; passing 1 forces the single-sample arrays.
        /// </summary>
        void setupProfiles(MTEnum.PulseReceiverType DRecv, PulseReceiverType myRecv, double MeasurementWidth, Boolean sameParams)
        {
            setupProfiles(DRecv, myRecv, MeasurementWidth, 4, sameParams);
        }

        /// <summary>
        /// Callers can read this after a chunk to learn whether sync search gave up.
        /// </summary>
        public bool SyncMarkingNotFound
        {
            get { return syncMarkingNotFound; }
            set { syncMarkingNotFound = value; }
        }

        /// <summary>
        /// Rebuilds one digitizer receiver's window layout and per-run counters, allocating storage
        /// only when parameters changed. In DFT, P2P and CPIP_HW the stop delay is replaced by
        /// start + measurement width, and P2P and CPIP_HW use one window. Storage follows the
        /// resulting points per window: 4 or more get only accumulators, 2–3 also get per-pulse
        /// sample arrays with DFTPoints columns, and 1 gets single-column arrays and block
        /// accumulators.
        /// </summary>
        void setupProfiles(MTEnum.PulseReceiverType DRecv, PulseReceiverType myRecv, double MeasurementWidth, int samples, Boolean sameParams)
        {

            if (myProfiles.ContainsKey(DRecv))
            {
                myProfiles.Remove(DRecv);
                NumberPulsesComplete.Remove(DRecv);
                DataMax.Remove(DRecv);
                DataMin.Remove(DRecv);
                mGainRangeBitSet.Remove(DRecv);
                mGainRangePeak.Remove(DRecv);
                if (!sameParams)
                {
                    myProfileAcc.Remove(DRecv);
                    myProfileX.Remove(DRecv);
                    myProfileY.Remove(DRecv);
                    myYMean.Remove(DRecv);
                }

            }

            double delay, width;


            delay = mDigitizerSetup.PulseMeasurements[myRecv].StartDelay;
            width = mDigitizerSetup.PulseMeasurements[myRecv].StopDelay;

            double mw;
            // Width snapped to whole samples, and at least one sample.
            mw = calcMeasWidth(MeasurementWidth, mSamplingInterval);
            if (mDigitizerSetup.ProcessingMode == DigitizerProcessingMode.DFT || this.IsP2P_or_CPIP() == true)
                width = delay + (mw);
            int mypoints = ModeSelectedNumberOfPointsOrPulses;
            if (this.IsP2P_or_CPIP() == true)
                mypoints = 1;

            double resolution = mSamplingInterval;
            PulseProfileWindows myProfile = new PulseProfileWindows(delay, width, mw, mypoints, resolution);
            myProfiles.Add(DRecv, myProfile);

            if (!sameParams)
            {
                if (myProfile.PointsPerWindow >= 4 && samples != 1)
                {
                    byte[][,] localMyProfileX = new byte[1][,];
                    for (int ptr = 0; ptr < localMyProfileX.Length; ptr++)
                    {
                        localMyProfileX[ptr] = new byte[1, 1];
                    }

                    myProfileX.Add(DRecv, localMyProfileX);
                    float[][,] localMyProfileY = new float[1][,];
                    for (int ptr = 0; ptr < localMyProfileY.Length; ptr++)
                    {
                        localMyProfileY[ptr] = new float[1, 1];
                    }
                    myProfileY.Add(DRecv, localMyProfileY);
                    double[] localmyYMean = new double[1];
                    myYMean.Add(DRecv, localmyYMean);
                    FloatComplex[][] localmyProfileAcc = new FloatComplex[ExpectedPulses][];
                    for (int ptr = 0; ptr < localmyProfileAcc.Length; ptr++)
                    {
                        localmyProfileAcc[ptr] = new FloatComplex[mypoints];
                    }
                    myProfileAcc.Add(DRecv, localmyProfileAcc);
                }
                else if (myProfile.PointsPerWindow > 1 && samples != 1)
                {
                    byte[][,] localMyProfileX = new byte[ExpectedPulses][,];
                    for (int ptr = 0; ptr < localMyProfileX.Length; ptr++)
                    {
                        localMyProfileX[ptr] = new byte[mypoints, DFTPoints];
                    }

                    myProfileX.Add(DRecv, localMyProfileX);
                    float[][,] localMyProfileY = new float[ExpectedPulses][,];
                    for (int ptr = 0; ptr < localMyProfileY.Length; ptr++)
                    {
                        localMyProfileY[ptr] = new float[mypoints, DFTPoints];
                    }
                    myProfileY.Add(DRecv, localMyProfileY);
                    double[] localmyYMean = new double[mypoints];
                    myYMean.Add(DRecv, localmyYMean);
                    FloatComplex[][] localmyProfileAcc = new FloatComplex[ExpectedPulses][];
                    for (int ptr = 0; ptr < localmyProfileAcc.Length; ptr++)
                    {
                        localmyProfileAcc[ptr] = new FloatComplex[mypoints];
                    }
                    myProfileAcc.Add(DRecv, localmyProfileAcc);
                }
                else
                {
                    byte[][,] localMyProfileX = new byte[ExpectedPulses][,];
                    for (int ptr = 0; ptr < localMyProfileX.Length; ptr++)
                    {
                        localMyProfileX[ptr] = new byte[mypoints, 1];
                    }

                    myProfileX.Add(DRecv, localMyProfileX);
                    float[][,] localMyProfileY = new float[ExpectedPulses][,];
                    for (int ptr = 0; ptr < localMyProfileY.Length; ptr++)
                    {
                        localMyProfileY[ptr] = new float[mypoints, 1];
                    }
                    myProfileY.Add(DRecv, localMyProfileY);
                    double[] localmyYMean = new double[mypoints];
                    myYMean.Add(DRecv, localmyYMean);
                    int myK = (int)mDigitizerSetup.ScaleFactorK;
                    if (myK < 4)
                    {
                        myK = 4;
                    }
                    // Single-sample windows are combined into blocks of K pulses, so there are
                    // ExpectedPulses / K accumulators. For example, 100 pulses with K = 8 gives
                    // 12. In P2P and CPIP_HW each pulse is its own output point, so there is one
                    // accumulator per pulse.
                    FloatComplex[][] localmyProfileAcc = new FloatComplex[IsP2P_or_CPIP() ? ExpectedPulses : ExpectedPulses / myK][];
                    for (int ptr = 0; ptr < localmyProfileAcc.Length; ptr++)
                    {
                        localmyProfileAcc[ptr] = new FloatComplex[mypoints];
                    }
                    myProfileAcc.Add(DRecv, localmyProfileAcc);
                }
            }
            // Min starts at 0xFFFF and max at 0 so the first sample sets both; the peak starts at
            // 100.
            NumberPulsesComplete.Add(DRecv, 0);
            DataMin.Add(DRecv, 0xffff);
            DataMax.Add(DRecv, 0x0000);
            mGainRangeBitSet.Add(DRecv, false);
            mGainRangePeak.Add(DRecv, 100);
        }
        /// <summary>
        /// IF calibration layout: one window from sample 0 spanning TotalSamples sample periods,
        /// one-element sample arrays, and ExpectedPulses × 1 accumulators.
        /// </summary>
        void setupIFCalProfiles(MTEnum.PulseReceiverType myRecv, Int64 TotalSamples)
        {
            if (myProfiles.ContainsKey(myRecv))
            {
                myProfiles.Remove(myRecv);
                myProfileAcc.Remove(myRecv);
                NumberPulsesComplete.Remove(myRecv);
                myProfileX.Remove(myRecv);
                myProfileY.Remove(myRecv);
                myYMean.Remove(myRecv);
                DataMax.Remove(myRecv);
                DataMin.Remove(myRecv);
                mGainRangeBitSet.Remove(myRecv);
                mGainRangePeak.Remove(myRecv);
            }
            double delay, width, mw;
            delay = 0;
            width = mSamplingInterval * TotalSamples;
            mw = mSamplingInterval * TotalSamples;
            long mypoints = 1;

            double resolution = mSamplingInterval;
            PulseProfileWindows myProfile = new PulseProfileWindows(delay, width, mw, mypoints, resolution);
            myProfiles.Add(myRecv, myProfile);
            byte[][,] localMyProfileX = new byte[1][,];
            for (int ptr = 0; ptr < localMyProfileX.Length; ptr++)
            {
                localMyProfileX[ptr] = new byte[1, 1];
            }

            myProfileX.Add(myRecv, localMyProfileX);
            float[][,] localMyProfileY = new float[1][,];
            for (int ptr = 0; ptr < localMyProfileY.Length; ptr++)
            {
                localMyProfileY[ptr] = new float[1, 1];
            }
            myProfileY.Add(myRecv, localMyProfileY);
            double[] localmyYMean = new double[1];
            myYMean.Add(myRecv, localmyYMean);
            FloatComplex[][] localmyProfileAcc = new FloatComplex[ExpectedPulses][];
            for (int ptr = 0; ptr < localmyProfileAcc.Length; ptr++)
            {
                localmyProfileAcc[ptr] = new FloatComplex[1];
            }
            myProfileAcc.Add(myRecv, localmyProfileAcc);
            NumberPulsesComplete.Add(myRecv, 0);
            DataMin.Add(myRecv, 0xffff);
            DataMax.Add(myRecv, 0x0000);
            mGainRangeBitSet.Add(myRecv, false);
            mGainRangePeak.Add(myRecv, 100);
        }

        #region TONE_CR80
        /// <summary>
        /// Rounds p / p_2 to a whole count, raised to 1 if smaller, and returns that many p_2: a
        /// width of 0.3 sample periods becomes one period.
        /// </summary>
        private double calcMeasWidth(double p, double p_2)
        {
            double	wd = (p / p_2);
            UInt32 temp = HelperClass.Round(wd);
            if (temp < 1)
                temp = 1;
            double result = temp * p_2;
            return result;
        }
        #endregion

        /// <summary>
        /// Creates fresh static dictionaries, replacing any that earlier instances filled, plus
        /// this instance's counters and gain dictionaries, then primes the gain state through
        /// addGainRangeSettings. LastMW starts at 0 for the four digitizer receivers, so the first
        /// checkParams fails unless the widths are 0.
        /// </summary>
        private void commonInstance()
        {
            mOutputData = new Dictionary<PulseReceiverType, List<FloatComplex>>(4);
            myProfiles = new Dictionary<PulseReceiverType, PulseProcessing.PulseProfileWindows>(4);
            myProfileAcc = new Dictionary<PulseReceiverType, FloatComplex[][]>(4);
            myProfileX = new Dictionary<PulseReceiverType, byte[][,]>(4);
            myProfileY = new Dictionary<PulseReceiverType, float[][,]>(4);
            myYMean = new Dictionary<PulseReceiverType, double[]>(4);
            LastMW = new Dictionary<PulseReceiverType, double>(4);
            LastMW.Clear();
            LastMW.Add(PulseReceiverType.ONEA_REFCHNL, 0);
            LastMW.Add(PulseReceiverType.TWOA_REFCHNL, 0);
            LastMW.Add(PulseReceiverType.ONEB_REFCHNL, 0);
            LastMW.Add(PulseReceiverType.TWOB_REFCHNL, 0);
            NumberPulsesComplete = new Dictionary<PulseReceiverType, int>(4);
            DataMin = new Dictionary<PulseReceiverType, UInt16>(4);
            DataMax = new Dictionary<PulseReceiverType, UInt16>(4);
            int gs = 8;

            if (this.Is4Port())
            {
                gs = 32;
            }
            this.mPrevGainRangeSetting = new Dictionary<PALEnums.GainRangeRef, PALEnums.GainState>(gs);

            int temp = 4;
            mGainRangeBitSet = new Dictionary<PulseReceiverType, bool>(temp);
            mGainRangePeak = new Dictionary<PulseReceiverType, int>(temp);
            mReMeasureByRecv = new Dictionary<PALEnums.VGARefChannel, bool>(temp);
            mDoneChecking = new Dictionary<PALEnums.VGARefChannel, bool>(temp);
            mGainRangeSetting = new Dictionary<PALEnums.VGARefChannel, PALEnums.GainState>(temp);
            this.addGainRangeSettings();
        }

        /// <summary>
        /// Set by ResetPulseProcessing while profiles are built. If some but not all receivers have
        /// single-sample windows, every receiver is rebuilt with a one-sample width.
        /// </summary>
        bool anyRecvOneSample = false;
        bool allRecvOneSample = true;

        #endregion

        /// <summary>
        /// Adds Low gain, no re-measure and not-done for the four VGA channels, and primes the
        /// reference keys for the port count. Any exception here, such as from adding a key twice,
        /// is swallowed.
        /// </summary>
        private void addGainRangeSettings()
        {
            try
            {

                foreach (PulseReceiverType myRecv in this.cGRRecv)
                {
                    PALEnums.VGARefChannel vga = this.getVGA(myRecv);
                    mReMeasureByRecv.Add(vga, false);
                    mDoneChecking.Add(vga, false);
                    mGainRangeSetting.Add(vga, PALEnums.GainState.Low);
                }
                if (this.Is4Port())
                {
                    foreach (PALEnums.GainRangeRef mRef in this.cGainRangeRef4P)
                    {
                        mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;
                    }
                }
                else
                {
                    foreach (PALEnums.GainRangeRef mRef in this.cGainRangeRef2P)
                    {
                        mPrevGainRangeSetting[mRef] = PALEnums.GainState.Low;
                    }
                }
            }
            catch
            {
          
            }
        }
        #region old
        /// <summary>
        /// Sample count of the capture: the buffer length / 8 when the setup's duration is 0 or in
        /// simulation, and otherwise the duration converted by GetNSamples.
        /// </summary>
        private int CaptureSamples()
        {
            double prev = mDigitizerSetup.CaptureDuration;
            int result = 0;
            if (prev == 0 || this.IsSimulation)
            {
                result = mPointerA1B1.Length / 8;
            }
            else result = GetNSamples(prev, mIFBoardParams.SamplingInterval);
            return result;
        }
        #endregion


    }   //Main Class
}   //Name Space
