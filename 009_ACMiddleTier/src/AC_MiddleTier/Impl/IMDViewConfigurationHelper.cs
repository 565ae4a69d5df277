/*
 * Holds the setup state for one IMD view and derives hardware choices from it. The stored state
 * covers internal and external source states, the IF bandwidths, the receiver and application
 * configuration, the frequency limits, the tone offset and the per-tone sources. Computed
 * properties such as RcvrConfig, CommonOffsetEnabled, AlcBandWidthEn and UseAlternativeIFFreq read
 * the stored offset and flags, together with the sweep settings of the owning view. Sweep type and
 * mode come through the access point's IMDViewSetup, while the spur, equation and channel checks
 * use the parent passed to the constructor. DefaultSetup resets only the source states and the
 * small-delta setup.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// System configuration class.
    /// </summary>
    class IMDViewConfigurationHelper : IIMDViewConfigurationHelper
    {
        private MTEnum.IFBWEnum productIFBW = MTEnum.IFBWEnum.bandwidth300Hz;
		private MTEnum.IFBWEnum mainToneIFBW = MTEnum.IFBWEnum.bandwidth300Hz;
        private MTEnum.ModularRcvrConfig modularRcvrCnfg = MTEnum.ModularRcvrConfig.Config3R;
        /// <summary>
        /// These initializers run before the constructor body, so SystemControl.Instance and its
        /// Configuration must already exist whenever a helper is created.
        /// </summary>
        private long maxFreq = (long)SystemControl.Instance.Configuration.HighSrcFreqFudge;
        private long minFreq = (long)SystemControl.Instance.Configuration.LowSrcFreqFudge;
        private MTEnum.DeltaDependentAnalysis wideBandAnalysis = MTEnum.DeltaDependentAnalysis.Standard;
        private bool deltaShifted;
        private bool thirdOrFifthOrder;
        private bool commonOffsetEnabled;
        /// <summary>
        /// The default equals the break point tested in
        /// IsOffsetLessThanSmallOffsetHardwareBreakPoint with a strict less-than, so a new helper
        /// does not count as small offset.
        /// </summary>
        private long offset = 3000000;
        // for QA - Capability - since measurement results depend on
        // the tone frequencies, let the user control which src and
        // which src band is used to source each tone.
        private MTEnum.IMDSource tone1Source = MTEnum.IMDSource.srcType5k;
        private MTEnum.IMDSource tone2Source = MTEnum.IMDSource.srcType4k;
        // End for QA

        SortedSet<MTEnum.IMDTonesFreqIdx> SetToneIndexes;
        IDictionary<MTEnum.IntSrcEnum, MTEnum.IntSrcStateEnum> internalSrcState;

		private MTEnum.ExtModuleCtrlType extModType;

        IDictionary<MTEnum.ExtSrcEnum, MTEnum.ExternalSrcStateEnum> externalSrcState;

        AC_MiddleTierPublic.IIMDView imdViewSetup;

        private AC_MiddleTierPublic.IIMDView ImdViewSetup
        {
            get
            {
                return this.imdViewSetup;
            }
            set
            {
                this.imdViewSetup = value;
            }
        }

        public MTEnum.DeltaDependentAnalysis WideBandAnalysis
        {
            get
            {
                return this.wideBandAnalysis;
            }
            set
            {
                this.wideBandAnalysis = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
		/// <param name="maxIntSrc">Maximum number of internal source.</param>
		/// <param name="accessPoint">Application access point of the channel.</param>
		/// <param name="parent">Owning IMD view.</param>
		public IMDViewConfigurationHelper(
			int maxIntSrc,
			IIApplicationAccessPoint accessPoint,
            AC_MiddleTierPublic.IIMDView parent)
        {
            // Internal source keys are the integers 0 to maxIntSrc-1 cast to IntSrcEnum, each
            // starting at None. If maxIntSrc is zero or negative, the dictionary stays empty.
            // External sources always get one NoSync entry for each enum value from Ext1 through
            // Ext4.
            this.internalSrcState = new Dictionary<AC_MiddleTierPublic.MTEnum.IntSrcEnum, AC_MiddleTierPublic.MTEnum.IntSrcStateEnum>();
            for (int i = 0; i < maxIntSrc; i++)
            {
                this.internalSrcState.Add((AC_MiddleTierPublic.MTEnum.IntSrcEnum)i, AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.None);
            }
            msBand = new List<IIMDViewMSBands>();
            msBandDigFilter = new MultipleSrcBand();

            userMSBand = new List<IIMDViewMSBands>();
            this.externalSrcState = new Dictionary<AC_MiddleTierPublic.MTEnum.ExtSrcEnum, AC_MiddleTierPublic.MTEnum.ExternalSrcStateEnum>();
            for (AC_MiddleTierPublic.MTEnum.ExtSrcEnum i = AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Ext1; i <= AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Ext4; i++)
            {
                this.externalSrcState.Add(i, AC_MiddleTierPublic.MTEnum.ExternalSrcStateEnum.NoSync);
            }
            // The access point is the route by which IsInSegmentedSweep and
            // IsInSpectrumViewSegmentedSweep read the sweep settings, and by which PointToCollect
            // gets its point count. It must not be null before those are read.
            this.ChannelComponents = accessPoint;
            this.imdViewSetup = parent;
        }

        public void InitializeInternalExternalSrcState()
        {
            // Indexes by 0 to Count-1 cast to the key type, which matches the keys the constructor
            // creates. If IntSrcState was replaced by a dictionary with other keys, this indexer
            // assignment adds those integer keys instead of resetting the existing ones.
            for (int i = 0; i < this.internalSrcState.Count; i++)
            {
                this.internalSrcState[(AC_MiddleTierPublic.MTEnum.IntSrcEnum)i] = MTEnum.IntSrcStateEnum.None;
            }
            for (AC_MiddleTierPublic.MTEnum.ExtSrcEnum i = AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Ext1; i <= AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Ext4; i++)
            {
                this.externalSrcState[i] = MTEnum.ExternalSrcStateEnum.NoSync;
            }
        }

        /// <summary>
        /// Multi-Source band.
        /// </summary>
        private List<IIMDViewMSBands> msBand = null;


        /// <summary>
        /// Multi-source band for setting up digital filtering between 2 tones.
        /// Proper pairing of sources is not checked at the time of use.
        /// </summary>
        private AC_MiddleTierPublic.IMultipleSrcBand msBandDigFilter = null;

        /// <summary>
        /// The digital-filter band object is created in the constructor. Setting it replaces the
        /// object shared with any caller that still holds the old reference.
        /// </summary>
        public AC_MiddleTierPublic.IMultipleSrcBand MSBandDigFilter
        {
            get
            {
                return this.msBandDigFilter;
            }
            set
            {
                this.msBandDigFilter = value;
            }
        }

        /// <summary>
        /// Multi-source band for individual sweep state.
        /// </summary>
        private List<IIMDViewMSBands> userMSBand = null;

        public List<IIMDViewMSBands> MSBandList
        {
            get
            {
                return this.msBand;
            }
            set
            {
                this.msBand = value;
            }
        }

        public List<IIMDViewMSBands> UserMSBandList
        {
            get
            {
                return this.userMSBand;
            }
            set
            {
                this.userMSBand = value;
            }
        }

        public IDictionary<AC_MiddleTierPublic.MTEnum.IntSrcEnum, AC_MiddleTierPublic.MTEnum.IntSrcStateEnum> IntSrcState
        {
            get
            {
                return this.internalSrcState;
            }
            set
            {
                this.internalSrcState = value;
            }
        }

        public bool EnabledSpurReduction
        {
            get
            {
                return this.imdViewSetup.EnableSpurReduction;
            }
        }

        public bool DeltaShifted
        {
            get
            {
                return this.deltaShifted;
            }
            set
            {
                this.deltaShifted = value;
            }
        }
        public bool ThirdOrFifthOrder
        {
            get
            {
                return this.thirdOrFifthOrder;
            }
            set
            {
                this.thirdOrFifthOrder = value;
            }
        }
        /// <summary>
        /// Linear source offsets.
        /// </summary>
        public bool CommonOffsetEnabled
        {
            get
            {
                // The checks run in a fixed precedence. Valid combined multi-source equations
                // defer to the channel's internal source control. Otherwise, a spectrum-mode
                // segmented sweep that includes second order gives false. Otherwise, the result is
                // true when the offset is below 3000000, or when the delta is shifted and the
                // order flag is set. Because && binds tighter than ||, offset 2000000 alone
                // already gives true.
                if (ImdViewSetup.CombinedMSEquationsValid)
                {
                    return SystemControl.Instance.ChannelCollection[ImdViewSetup.ChannelNum].InternalSrcControl.CommonOffsetEnabled;
                }
                else if (IsInSpectrumViewSegmentedSweep && ImdViewSetup.SpectrumView.IncludeSecondOrder)
                {
                    // per STAR spec
                    return false;
                }
                else if (IsOffsetLessThanSmallOffsetHardwareBreakPoint || deltaShifted && thirdOrFifthOrder)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.commonOffsetEnabled = value;
            }
        }
		
		
		public MTEnum.IFBWEnum ProductIFBW
		{
			get
			{
				return this.productIFBW;
			}
		
			set
			{
				this.productIFBW = value;
			}
		}
        

		public MTEnum.IFBWEnum MainToneIFBW
        {
			get
			{
                return this.mainToneIFBW;
            }
			
			set
			{
				this.mainToneIFBW = value;
			}
		}
        

		private MTEnum.AppConfigType appCngType;

		public MTEnum.AppConfigType AppConfigType
        {
			get
			{
				return appCngType;
	        }
			set
			{
				appCngType = value;
			}
        }
        

        public MTEnum.ModularRcvrConfig ModularRcvrConfig
        {
            get
            {
                return this.modularRcvrCnfg;
            }
                
            set
            {
                this.modularRcvrCnfg = value;
            }
        }
        

        public long MinFreq
        {
            get
            {
                return this.minFreq;
            }

            set
            {
                this.minFreq = value;
            }
        }
        

        public long MaxFreq
        {
            get
            {
                return this.maxFreq;
            }
            set
            {
                this.maxFreq = value;
            }
        }
        

		public RalleRa.DspConst.RCVR_CONFIG RcvrConfig
		{
			
			get	{
				
                // Only the Modular application type maps to a band-specific receiver config. For
                // example, Modular with Config6R gives RCVR_CONFIG_6_5_GHZ. Any modular value not
                // listed in the switch, and every non-modular type, leave RCVR_CONFIG_FIXED.
                RalleRa.DspConst.RCVR_CONFIG rtnConfig = RalleRa.DspConst.RCVR_CONFIG.RCVR_CONFIG_FIXED;
                MTEnum.AppConfigType cfg = this.AppConfigType;
                
                if( cfg == MTEnum.AppConfigType.Modular )
                {
					switch( this.modularRcvrCnfg )
                	{
	                    case MTEnum.ModularRcvrConfig.Config3:
	                    case MTEnum.ModularRcvrConfig.Config3R:
	                    case MTEnum.ModularRcvrConfig.Config7B:
	                        {
	                            rtnConfig = RalleRa.DspConst.RCVR_CONFIG.RCVR_CONFIG_3_GHZ;
	                            break;
	                        }
	                    case MTEnum.ModularRcvrConfig.Config6:
	                    case MTEnum.ModularRcvrConfig.Config6R:
	                        {
	                            rtnConfig = RalleRa.DspConst.RCVR_CONFIG.RCVR_CONFIG_6_5_GHZ;
	                            break;
	                        }
	                    case MTEnum.ModularRcvrConfig.Config7:
	                    case MTEnum.ModularRcvrConfig.Config7R:
	                        {
	                            rtnConfig = RalleRa.DspConst.RCVR_CONFIG.RCVR_CONFIG_8_5_GHZ;
	                            break;
	                        }
	                    default:
	                    	break;
					}	// End switch

				} else {
					rtnConfig = RalleRa.DspConst.RCVR_CONFIG.RCVR_CONFIG_FIXED;
				}	// End If

                return rtnConfig;
			}

		}


       	
        public bool AlcBandWidthEn
       	{
  	       	get
       		{
				// Follows the small-offset test exactly: offset 2999999 gives true and 3000000
				// gives false.
				if( this.IsOffsetLessThanSmallOffsetHardwareBreakPoint )
       			{
					// Small Delta
					return true;
				} else
				{
					return false;
				}
       		}
       		
       	}

       	public bool IsOffsetLessThanSmallOffsetHardwareBreakPoint
        {
            get
            {
                // The comparison is strict, so 3000000 itself is not below the break point.
                // AlcBandWidthEn and CommonOffsetEnabled both depend on this result.
                if (this.offset < 3000000)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
       	
        public long Offset
        {
        	get{
        		return this.offset;
        	} 
        	
        	set {
        		this.offset = value;
        	}
        }
        

		public SortedSet<MTEnum.IMDTonesFreqIdx> CurrentSweptToneIndexes
        {
			get {
				// Stays null until a caller assigns a set, because the constructor does not create
				// one.
				return this.SetToneIndexes;
			}
			
			set {
				this.SetToneIndexes = value;
			}
        }
		
        

        public MTEnum.ExtModuleCtrlType ExtModuleCtrlType
		{
			
			get {

				return this.extModType;

			}

			set {

				this.extModType = value;

			}

		}



        /// <summary>
        /// Per tone / domain source control for QA functionality.
        /// </summary>

        public MTEnum.IMDSource Tone1Source
        {
            // The tone sources default to srcType5k for tone 1 and srcType4k for tone 2.
            // InitializeSetupForMeasuringSmallDelta reads both when it picks the source used to
            // find the sampling frequency.
            get
            {
                return this.tone1Source;
            }

            set
            {
                this.tone1Source = value;
            }
        }

        public MTEnum.IMDSource Tone2Source
        {
            get
            {
                return this.tone2Source;
            }

            set
            {
                this.tone2Source = value;
            }
        }

        // End for QA.

        public MTEnum.IntExtSrcTypeEnum Tone1IntExtSrcType
        {
            get
            {
                // The internal/external type is recomputed from the current tone source on every
                // read, so it follows any later change to Tone1Source.
                return Impl.Utilities.IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(this.tone1Source);
            }
        }

        public MTEnum.IntExtSrcTypeEnum Tone2IntExtSrcType
        {
            get
            {
                return Impl.Utilities.IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(this.tone2Source);
            }
        }

        /// <summary>
        /// External source control.
        /// </summary>
        public IDictionary<MTEnum.ExtSrcEnum, MTEnum.ExternalSrcStateEnum> ExternalSrcState
        {
            // The dictionary is created by the constructor with Ext1 to Ext4, and
            // InitializeInternalExternalSrcState resets it in place. Replacing it through this
            // setter changes which dictionary that reset writes to.
            get
            {
                return this.externalSrcState;
            }
            set
            {
                this.externalSrcState = value;
            }
        }

        /// <summary>
        /// Points to collect.
        /// </summary>
        public int PointToCollect
        {
            get
            {
                // In small-delta mode the fixed SmallDeltaSampleSize is used, 25000 unless
                // changed. Otherwise the count comes from the channel's access point.
                if (this.MeasuringSmallDelta)
                {
                    return SmallDeltaSampleSize;
                }
                else
                {
                    return ChannelComponents.GetAppropriateNumPointsUsed();
                }
            }
        }
        /// <summary>
        /// Measuring small delta.
        /// </summary>
        bool isSmallDelta;
        public bool MeasuringSmallDelta
        {
            get
            {
                return this.isSmallDelta;
            }
            
            set
            {
                this.isSmallDelta = value;
            }
        }

        private int smallDeltaSampleSize = 25000;
        /// <summary>
        /// Size of small delta sample.
        /// </summary>
        public int SmallDeltaSampleSize
        {
            get
            {
                return smallDeltaSampleSize;
            }
            set
            {
                smallDeltaSampleSize = value;
            }
        }

        /// <summary>
        /// Digital filtering.
        /// </summary>
        bool digitalFilteringSamplingFrequencyFound = false;
        public bool DigitalFilteringSamplingFrequencyFound
        {
            get
            {
                return this.digitalFilteringSamplingFrequencyFound;
            }
            set
            {
                this.digitalFilteringSamplingFrequencyFound = value;
            }
        }


        MTEnum.IMDSource activeSrcWhenMeasuringSamplingFreq = MTEnum.IMDSource.srcType5k;
        public MTEnum.IMDSource ActiveSrcWhenMeasuringForDigitalFilterSamplingFrequency
        {
            get
            {
                return this.activeSrcWhenMeasuringSamplingFreq;
            }
            set
            {
                this.activeSrcWhenMeasuringSamplingFreq = value;
            }
        }

        /// <summary>
        /// The analysis type and the small-delta flag are always stored. The rest runs only when
        /// small delta is requested: it clears the found-sampling-frequency flag, so the sampling
        /// frequency must be determined again, and then records which source and tone carry the
        /// signal for that measurement. With false, the earlier active source and tone remain as
        /// they were.
        /// </summary>
        public void InitializeSetupForMeasuringSmallDelta(bool isMeasuringSmallDelta, MTEnum.DeltaDependentAnalysis analysisType)
        {
            this.WideBandAnalysis = analysisType;
            this.MeasuringSmallDelta = isMeasuringSmallDelta;

            if (isMeasuringSmallDelta)
            {
                try
                {
                    // The following are also used when we need wide band analysis for small deltas, with one tone being VCO...
                    this.MeasuringSmallDelta = true;
                    this.DigitalFilteringSamplingFrequencyFound = false;

                    MTEnum.IMDSource src = MTEnum.IMDSource.srcType5k;
                    MTEnum.ToneEnum toneUsed = MTEnum.ToneEnum.Tone1;
                    // try and get a synthesizer as the active source used to put down the signal over which sampling frequency is determined
                    if (this.Tone1IntExtSrcType == MTEnum.IntExtSrcTypeEnum.Internal)
                    {
                        src = this.Tone1Source;
                        toneUsed = MTEnum.ToneEnum.Tone1;
                    }
                    else
                        if (this.Tone2IntExtSrcType == MTEnum.IntExtSrcTypeEnum.Internal)
                    {
                        src = this.Tone2Source;
                        toneUsed = MTEnum.ToneEnum.Tone2;
                    }
                    else
                    {
                        // whatever it is, its not a synthesizer.  
                        src = this.Tone1Source;
                        toneUsed = MTEnum.ToneEnum.Tone1;
                    }
                    this.ActiveSrcWhenMeasuringForDigitalFilterSamplingFrequency = src;
                    this.ToneNumUsedInSettingActiveSrcWhenMeasuringForDigitalFilterSamplingFrequency = toneUsed;

                } catch( Exception ex )
                {
                    // The exception is logged and not rethrown. Fields set before the failure,
                    // such as MeasuringSmallDelta, keep their new values.
                    MtELWrapper.WriteErrorToEventLog( "Exception caught in InitializeSetupForMeasuringSmallDelta.", ex );
                }
            }

        }


        private AC_MiddleTierPublic.MTEnum.ToneEnum toneNumUsedToSetActiveSrcWhenMeasuringDigitalFilterSamplingFreq = MTEnum.ToneEnum.Tone1;
        /// <summary>
        /// Tone number used to set active source when measuring sampling freq
        /// </summary>
        public MTEnum.ToneEnum ToneNumUsedInSettingActiveSrcWhenMeasuringForDigitalFilterSamplingFrequency
        {
            get
            {
                return toneNumUsedToSetActiveSrcWhenMeasuringDigitalFilterSamplingFreq;
            }
            set
            {
                toneNumUsedToSetActiveSrcWhenMeasuringDigitalFilterSamplingFreq = value;
            }
        }

        IIApplicationAccessPoint channelComponents;
        internal IIApplicationAccessPoint ChannelComponents
        {
            get { return this.channelComponents; }
            set { this.channelComponents = value; }
        }


        private bool IsInSegmentedSweep
        {
            get
            {
                bool v = false;

                // Both segmented sweep types count as segmented. Every other sweep type gives
                // false.
                switch (this.channelComponents.IMDViewSetup.SweepType)
                {
                    case MTEnum.SweepTypeEnum.IndividualSegmentedSweep:
                    case MTEnum.SweepTypeEnum.MasterSegmentedSweep:

                        v = true;

                        break;

                    default:

                        v = false;

                        break;
                }

                return v;
            }
        }

        private bool IsInSpectrumViewSegmentedSweep
        {
            get
            {



                bool v = false;
                // Requires Spectrum sweep mode and a segmented sweep together. This result
                // suppresses both the common offset and the alternative IF choice.
                if ((this.channelComponents.IMDViewSetup.SweepMode == MTEnum.IMDSweepModeEnum.Spectrum) && this.IsInSegmentedSweep)
                {
                    v = true;
                }

                return v;
            }
        }

        private bool IsWithinRange(long val, long min, long max)
        {
            bool b = false;
            // Both ends are inclusive, so a value equal to min or max is in range.
            if ((val >= min) && (val <= max))
            {
                b = true;
            }

            return b;
        }

        public bool UseAlternativeIFFreq
        {
            get
            {
                /*
                Alternate IF frequencies will be used when measuring in the bands:
     
                Fudge:   5 675 - 6 675 MHz        *
                Fudge:  11 850 - 12 850 MHz       *
                Fudge:  15 330 - 15 550 MHz       *
                Fudge:  18 025 - 19 025 MHz       *
                Fudge:  24 450 - 24 950 MHz       *
                Fudge:  30 780 - 30 980 MHz       *
                Fudge:  36 880 - 37 220 MHz       *
                Fudge:  46 210 - 46 410 MHz       *
                Fudge:  49 280 - 49 520 MHz       *
                */
                bool useAlt = false;
                // A spectrum-mode segmented sweep never uses alternative IF frequencies, whatever
                // the offset.
                if (this.IsInSpectrumViewSegmentedSweep)
                {
                    useAlt = false;
                }
                else if (this.IsWithinRange(offset, 5675000, 49520000))
                {
                    if (this.IsWithinRange(offset, 5675000, 6675000))
                    {
                        useAlt = true;
                    }
                    else if (IsWithinRange(offset, 11850000, 12850000))
                    {
                        useAlt = true;
                    }
                    else if (IsWithinRange(offset, 15330000, 15550000))
                    {
                        useAlt = true;
                    }
                    else if (IsWithinRange(offset, 18025000, 19025000))
                    {
                        useAlt = true;
                    }
                    else if (IsWithinRange(offset, 24450000, 24950000))
                    {
                        useAlt = true;
                    }
                    else if (IsWithinRange(offset, 30780000, 30980000))
                    {
                        useAlt = true;
                    }
                    else if (IsWithinRange(offset, 36880000, 37220000))
                    {
                        useAlt = true;
                    }
                    else if (IsWithinRange(offset, 46210000, 46410000))
                    {
                        useAlt = true;
                    }
                    else if (IsWithinRange(offset, 49280000, 49520000))
                    {
                        useAlt = true;
                    }
                }

                return useAlt;
            }
        }

        #region Method DefaultSetup

        /// <summary>Method DefaultSetup.</summary>
        public void DefaultSetup()
        {
            // Only the source states and the small-delta setup are reset. Bandwidths, offset,
            // frequency limits, tone sources and receiver settings keep their current values.
            InitializeInternalExternalSrcState();
            InitializeSetupForMeasuringSmallDelta(false, AC_MiddleTierPublic.MTEnum.DeltaDependentAnalysis.Standard);
        }
        #endregion
    }
}
