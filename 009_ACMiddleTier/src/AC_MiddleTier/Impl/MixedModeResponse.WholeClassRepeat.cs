/*
 * Keeps a mixed-mode measurement's response type and holds the label and active port setup in step
 * with it. Every change to ResponseType passes through ValidateResponseType, which maps the
 * request onto a type the external-ports test-set setting allows. SetActiveSetup then picks the
 * label and one of four setups from portSettings and, outside initialization, passes the type to
 * that setup. SetType switches layout by replaying the type a setup last held. InitializeFromClone
 * and SetToDefaults reset port settings before the type, so the new setup is chosen from updated
 * settings. Bit masks per sweep live in a collection that SetBitField ORs into, and ISerializable
 * carries bit fields, names, port settings and type.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Mixed-mode (differential and common) response; the response type is checked against the
    /// test-set configuration and chooses which port setup is active.
    /// </summary>
    [Serializable]
	internal class MixedModeResponse : Response, AC_MiddleTierPublic.IMixedModeResponse, ISerializable
	{
		/// <summary>
		/// Runs when a serialized response is read back and fills fields from the named entries
		/// GetObjectData wrote. It doesn't call SetActiveSetup, so this constructor itself doesn't
		/// rebuild the label or activeSetup from the loaded type.
		/// </summary>
		private MixedModeResponse(SerializationInfo info, StreamingContext context)
        {
            // Defaults are set first so that a failed read further down leaves a usable type and
            // bit-field collection.
            responseType = MTEnum.MixedModeEnum.RESP_CCSD1D1;
            bitFieldCollection = new ResponseTableBitFieldCollection();

            // Any failure while reading is logged nowhere; fields read before the failure keep
            // their loaded values and the rest keep the defaults.
            try
            {
                try
                {
                    // A missing "BitField" entry alone does not stop the remaining fields from
                    // loading.
                    this.BitField = (ResponseTableBitField[])info.GetValue("BitField", this.BitField.GetType());
                }
                catch (Exception e)
                {
                }
                // paramName and chanNum are enums, so GetType on their current value gives the
                // enum type even before anything has been loaded.
                paramName = (MTEnum.ResponseEnum)info.GetValue("ParamName", this.paramName.GetType());
                chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", this.chanNum.GetType());
                // Read order matters only on failure: if this entry can't be read, the
                // ResponseType read below never runs and the type stays RESP_CCSD1D1 from the top
                // of the constructor.
                this.portSettings = (MixedModePortSetups)info.GetValue("PortSettings", typeof(MixedModePortSetups));
                // The stored type is assigned straight to the field, without ValidateResponseType,
                // so it can differ from what the current configuration would allow.
                this.responseType = (MTEnum.MixedModeEnum)info.GetValue("ResponseType", typeof(MTEnum.MixedModeEnum));
            }
            catch (Exception e)
            {
            }
        }

		#region ISerializable Members

		/// <summary>
		/// Serialization errors are swallowed, so a partial stream may be written without any error
		/// being raised.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
            // Entry names must match the ones read in the deserialization constructor; a name
            // changed on one side only leaves that field at its default on load.
            try
            {
                info.AddValue("BitField", this.BitField);
                // Written through the ParamName property but read back into the paramName field.
                info.AddValue("ParamName", this.ParamName);
                info.AddValue("ChanNum", this.chanNum);
                // Stored as the runtime settings object; the deserialization constructor casts it
                // back to MixedModePortSetups.
                info.AddValue("PortSettings", this.portSettings);
                info.AddValue("ResponseType", this.responseType);
            }
            catch (Exception e)
            {
            }
		}
		#endregion


        /// <summary>
        /// Copies port settings first and the type second, so SetActiveSetup chooses its setup from
        /// the copied settings. The clone must be a MixedModeResponse; any other IMixedModeResponse
        /// makes the cast throw, and that is logged.
        /// </summary>
        internal void InitializeFromClone(IMixedModeResponse clone)
        {
            try
            {
                ((MixedModePortSetups)portSettings).InitializeFromClone(((MixedModeResponse)clone).PortSettings);
                // Goes through the ResponseType setter, so the clone's type is checked against the
                // current configuration and the events fire.
                this.ResponseType = clone.ResponseType;
            }
            catch (Exception e)
            {
                // Every exception lands here, including a VNAArgumentException from the
                // ResponseType setter, so a clone type the configuration rejects is logged rather
                // than passed to the caller, while the substituted type stays in place.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MixedModeResponse.", e);
            }

        }

        /// <summary>
        /// Resets to the constructor's starting type: SD1D1 with the test set, CDCD without it.
        /// </summary>
        internal void SetToDefaults()
        {
            // Port settings are reset before the type, so the setup SetActiveSetup selects already
            // holds default values.
            try
            {
                ((MixedModePortSetups)portSettings).SetToDefaults();
                // Each default passes ValidateResponseType unchanged in its own configuration:
                // RESP_CCSD1D1 falls to the pass-through default with the test set, and RESP_CDCD
                // is kept without it, so this never raises the not-available exception.
                this.ResponseType = this.IsExternalPortsTestSetOn ?
                    MTEnum.MixedModeEnum.RESP_CCSD1D1 : MTEnum.MixedModeEnum.RESP_CDCD;
            }
            catch (Exception e)
            {
                // A failure in either reset is logged and swallowed, so the response can be left
                // with some old and some default state.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MixedModeResponse.", e);
            }
        }

		/// <summary>
		/// constructor
		/// </summary>
		public MixedModeResponse(MTEnum.ChannelEnum chanNum, AC_MiddleTierPublic.ITrace parentTrace, IIApplicationAccessPoint chComponent)
            : base(chComponent)	
		{
            // Same starting value as the deserialization constructor; it is replaced below once
            // the test-set state is known.
            responseType = MTEnum.MixedModeEnum.RESP_CCSD1D1;
			bitFieldCollection = new ResponseTableBitFieldCollection();

			// Numerator and Denominator both get Numerator_MixMode1, and their setters ignore
			// writes, so these values stay as set here.
			numerator = MTEnum.ParamDefEnum.Numerator_MixMode1;
			denominator =  MTEnum.ParamDefEnum.Numerator_MixMode1;
            // 253 is not a real port number; the DrivingPort setter is a no-op, so this value
            // never changes.
            drivingPort = 253;
			paramName  = MTEnum.ResponseEnum.MixMode_Resp;
            // Masks for the second sweep, with four port slots; the first sweep uses the inherited
            // BitField array.
            this.bitFieldSwp2 = new ResponseTableBitField[4] ;
            // The test-set state and port count are read from this configuration once; later
            // changes reach the object only through ValidateResponseType and
            // IsExternalPortsTestSetOn.
            AC_MiddleTierPublic.ISystemConfiguration config = chComponent.SysControl.Configuration;

            // Only the first MaxPortsAvailableWithExtTestSetIntVal entries are cleared;
            // bitFieldSwp2 has 4 entries, so a larger count overruns the array.
            for (int i = 0; i < config.MaxPortsAvailableWithExtTestSetIntVal; i++)
            {
                this.bitFieldSwp2[i].ClearField();
            }

			// Only the first two BitField entries are cleared here, whatever the port count;
			// ClearAllBitField later clears up to the configured count.
			this.BitField[0].ClearField();
            this.BitField[1].ClearField();
            // Collection index 0 holds the first sweep's fields and index 1 the second sweep's;
            // SetBitField indexes by this order.
            bitFieldCollection.BitList.Add(BitField);
			// The collection holds references to the two arrays, so ClearAllBitField and
			// SetBitField act on the same storage.
			bitFieldCollection.BitList.Add(bitFieldSwp2);

            // The starting type follows the test set: SD1D1 (two differential pairs) with it, SDD
            // (one differential pair) without it.
            if (config.IsExternalPortsTestSetOn)
            {
                responseType = MTEnum.MixedModeEnum.RESP_CCSD1D1;
            }
            else
            {
                responseType = MTEnum.MixedModeEnum.RESP_CDCD;
            }

			// Placeholder label; SetActiveSetup below replaces it, e.g. RESP_CDCD gives "SDD" and
			// RESP_CCSD1D1 gives "SD1D1".
			this.userDefinedLabel = "Mixed-Mode";
			this.chanNum = chanNum;
            // Each response builds its own port settings for the parent trace.
            this.portSettings = new MixedModePortSetups(parentTrace);
            // Must follow the portSettings assignment, because it reads setups from portSettings.
            this.SetActiveSetup();
		}


		/// <summary>
		/// Writes are ignored; the value fixed in the constructor is always returned.
		/// </summary>
		public override AC_MiddleTierPublic.MTEnum.ParamDefEnum Numerator{get{return numerator;} set{}}

		public override AC_MiddleTierPublic.MTEnum.ParamDefEnum Denominator{get{return denominator;} set{}}

		public override uint DrivingPort
		{
			get{return drivingPort;}
			set {}
		}

        /// <summary>
        /// Assigning a new collection detaches it from BitField and bitFieldSwp2, which the
        /// constructor placed in the old one.
        /// </summary>
        internal ResponseTableBitFieldCollection BitFieldCollection
        {
            get { return bitFieldCollection; }
            set { bitFieldCollection = value; }
        }

		/// <summary>
		/// The drivingPort parameter is an enum distinct from the drivingPort field and picks the
		/// port slot within the sweep's array.
		/// </summary>
		internal void SetBitField(AC_MiddleTierPublic.MTEnum.PortNumberEnum drivingPort, ushort mask, AC_MiddleTierPublic.MTEnum.MeasureSweep swp) 
		{
			// The sweep argument is overwritten, so the mask always goes into the collection slot
			// for SwpNumInvalid, whatever sweep the caller passed.
			swp = AC_MiddleTierPublic.MTEnum.MeasureSweep.SwpNumInvalid;
			// The ushort mask is widened through ResponseTableBitField.ToUlong and ORed into the
			// slot; e.g. a slot holding 1 and a val of 4 ends at 5.
			ulong val = ResponseTableBitField.ToUlong(mask);
			// ORs the mask in; bits already set are never cleared here.
			bitFieldCollection[(int)swp][(int)drivingPort].Mask = bitFieldCollection[(int)swp][(int)drivingPort].Mask | val;
		}

		/// <summary>
		/// Empty override, as is the averaging variant below; calling either leaves the response
		/// unchanged.
		/// </summary>
		public override void CalculateResponse()
		{
		}

		public override void CalculateResponseWAveraging()
		{
		}

		/// <summary>
		/// Writes are ignored; the label changes only when SetActiveSetup runs for a new response
		/// type.
		/// </summary>
		override public string Label
		{
			get{return userDefinedLabel;}
			set {}
		}

		/// <summary>
		/// Reads the active setup's layout; this getter and the pair, port and label getters below
		/// dereference activeSetup, so SetActiveSetup must have chosen one.
		/// </summary>
		public MTEnum.MixedModeType Type
		{
			get 
			{ 
                return this.activeSetup.Type; 
			}
		}

        /// <summary>
        /// Replacing the settings doesn't call SetActiveSetup, so activeSetup keeps pointing at a
        /// setup of the old settings until the response type next changes.
        /// </summary>
        internal AC_MiddleTierPublic.IMixedModePortSettings PortSettings
        {
            get
            {
                return this.portSettings;
            }

            set
            {
                this.portSettings = value;
            }
        }

        /// <summary>
        /// Sets the label and the active port setup from responseType; several types share a label
        /// (e.g. CSCC and CSCC2 both give "SCC") and differ only in their setup.
        /// </summary>
        private void SetActiveSetup()
        {
            // Each type maps to a label and to one of TwoDifferentialSetup, OneDifferentialSetup,
            // OneDiffOneSingletonSetup or OneDiffTwoSingletonsSetup; the chosen setup is then
            // given the type, which is what SetType later reads back to restore a layout.
            switch  (this.responseType)
            {
                // All sixteen RESP_CC types use TwoDifferentialSetup, and their label is the name
                // after RESP_CC, e.g. RESP_CCSD2C1 gives "SD2C1".
                case MTEnum.MixedModeEnum.RESP_CCSD1C1:
                    this.userDefinedLabel = "SD1C1";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSD1C2:
                    this.userDefinedLabel = "SD1C2";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSD1D1:
                    this.userDefinedLabel = "SD1D1";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSD1D2:
                    this.userDefinedLabel = "SD1D2";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSD2C1:
                    this.userDefinedLabel = "SD2C1";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSD2C2:
                    this.userDefinedLabel = "SD2C2";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSD2D1:
                    this.userDefinedLabel = "SD2D1";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSD2D2:
                    this.userDefinedLabel = "SD2D2";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSC1C1:
                    this.userDefinedLabel = "SC1C1";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSC1C2:
                    this.userDefinedLabel = "SC1C2";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSC1D1:
                    this.userDefinedLabel = "SC1D1";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSC1D2:
                    this.userDefinedLabel = "SC1D2";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSC2C1:
                    this.userDefinedLabel = "SC2C1";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSC2C2:
                    this.userDefinedLabel = "SC2C2";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSC2D1:
                    this.userDefinedLabel = "SC2D1";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CCSC2D2:
                    this.userDefinedLabel = "SC2D2";
                    this.activeSetup = this.portSettings.TwoDifferentialSetup;
                    break;
                // A four-letter type uses OneDifferentialSetup, and the same name ending in 2
                // keeps the label but selects OneDiffOneSingletonSetup, e.g. RESP_CSCC and
                // RESP_CSCC2 both give "SCC".
                case MTEnum.MixedModeEnum.RESP_CSCC:
                    this.userDefinedLabel = "SCC";
                    this.activeSetup = this.portSettings.OneDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CSCC2:
                    this.userDefinedLabel = "SCC";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CSCD:
                    this.userDefinedLabel = "SCD";
                    this.activeSetup = this.portSettings.OneDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CSCD2:
                    this.userDefinedLabel = "SCD";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                // Types with an X term appear only in the singleton layouts; RESP_CSCX gives "SCX"
                // on OneDiffOneSingletonSetup.
                case MTEnum.MixedModeEnum.RESP_CSCX:
                    this.userDefinedLabel = "SCX";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCC:
                    this.userDefinedLabel = "SDC";
                    this.activeSetup = this.portSettings.OneDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCC2:
                    this.userDefinedLabel = "SDC";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCD:
                    this.userDefinedLabel = "SDD";
                    this.activeSetup = this.portSettings.OneDifferentialSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCD2:
                    this.userDefinedLabel = "SDD";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCX:
                    this.userDefinedLabel = "SDX";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXCC:
                    this.userDefinedLabel = "SXC";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXCD:
                    this.userDefinedLabel = "SXD";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXCX:
                    this.userDefinedLabel = "SXX";
                    this.activeSetup = this.portSettings.OneDiffOneSingletonSetup;
                    break;
                // The longer types all use OneDiffTwoSingletonsSetup; a doubled X shows as Y in
                // the label, e.g. RESP_CSCXX gives "SCY" and RESP_CXXCXX gives "SYY", while
                // RESP_CSCCC shares "SCC" with RESP_CSCC.
                case MTEnum.MixedModeEnum.RESP_CSCCC:
                    this.userDefinedLabel = "SCC";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CSCDC:
                    this.userDefinedLabel = "SCD";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CSCXC:
                    this.userDefinedLabel = "SCX";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CSCXX:
                    this.userDefinedLabel = "SCY";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCCC:
                    this.userDefinedLabel = "SDC";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCDC:
                    this.userDefinedLabel = "SDD";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCXC:
                    this.userDefinedLabel = "SDX";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CDCXX:
                    this.userDefinedLabel = "SDY";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXCDC:
                    this.userDefinedLabel = "SXD";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXCXC:
                    this.userDefinedLabel = "SXX";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXCCX:
                    this.userDefinedLabel = "SXC";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXCXX:
                    this.userDefinedLabel = "SXY";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXXCC:
                    this.userDefinedLabel = "SYC";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXXCD:
                    this.userDefinedLabel = "SYD";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXXCX:
                    this.userDefinedLabel = "SYX";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                case MTEnum.MixedModeEnum.RESP_CXXCXX:
                    this.userDefinedLabel = "SYY";
                    this.activeSetup = this.portSettings.OneDiffTwoSingletonsSetup;
                    break;
                // An unlisted type leaves the label and activeSetup as they were.
                default:
                    break;
            }

            // During initialization the setup is not told the type, so a setup that is not fully
            // built is left untouched.
            if (!SysCtrl.InitializationPhase)
            {
                ((IIMixedModePortSetup)this.activeSetup).SetResponseType(this.responseType);
            }
        }

        /// <summary>
        /// Maps a requested type to one the current configuration supports. With the test set the
        /// four one-pair types become their "2" forms; without it only CDCD, CDCC, CSCD and CSCC
        /// survive, their "2" and three-port forms fold back to them, and everything else becomes
        /// CDCD.
        /// </summary>
        private MTEnum.MixedModeEnum ValidateResponseType(MTEnum.MixedModeEnum type)
        {
            // The test-set state is read on every call, so a configuration change after
            // construction affects the next set.
            bool isExtTestSet = SysCtrl.Configuration.IsExternalPortsTestSetOn;

            MTEnum.MixedModeEnum theType = type; 

            // With the test set, e.g. RESP_CDCD becomes RESP_CDCD2 and so selects
            // OneDiffOneSingletonSetup instead of OneDifferentialSetup; two-pair and X types pass
            // through unchanged.
            if (isExtTestSet)
            {
                switch (type)
                {
                    case MTEnum.MixedModeEnum.RESP_CSCD:
                        theType = MTEnum.MixedModeEnum.RESP_CSCD2;
                        break;
                    case MTEnum.MixedModeEnum.RESP_CDCD:
                        theType = MTEnum.MixedModeEnum.RESP_CDCD2;
                        break;
                    case MTEnum.MixedModeEnum.RESP_CDCC:
                        theType = MTEnum.MixedModeEnum.RESP_CDCC2;
                        break;
                    case MTEnum.MixedModeEnum.RESP_CSCC:
                        theType = MTEnum.MixedModeEnum.RESP_CSCC2;
                        break;
                    default:
                        theType = type;
                        break;
                }
            }
            else // not ext test set
            {
                // Without the test set, e.g. RESP_CDCDC folds to RESP_CDCD, and RESP_CCSD1D1 or
                // RESP_CSCX falls to the default RESP_CDCD.
                switch (type)
                {
                    case MTEnum.MixedModeEnum.RESP_CDCD:
                    case MTEnum.MixedModeEnum.RESP_CDCC:
                    case MTEnum.MixedModeEnum.RESP_CSCD:
                    case MTEnum.MixedModeEnum.RESP_CSCC:
                        theType = type;
                        break;
                    case MTEnum.MixedModeEnum.RESP_CDCD2:
                    case MTEnum.MixedModeEnum.RESP_CDCDC:
                        theType = MTEnum.MixedModeEnum.RESP_CDCD;
                        break;
                    case MTEnum.MixedModeEnum.RESP_CDCC2:
                    case MTEnum.MixedModeEnum.RESP_CDCCC:
                        theType = MTEnum.MixedModeEnum.RESP_CDCC;
                        break;
                    case MTEnum.MixedModeEnum.RESP_CSCD2:
                    case MTEnum.MixedModeEnum.RESP_CSCDC:
                        theType = MTEnum.MixedModeEnum.RESP_CSCD;
                        break;
                    case MTEnum.MixedModeEnum.RESP_CSCC2:
                    case MTEnum.MixedModeEnum.RESP_CSCCC:
                        theType = MTEnum.MixedModeEnum.RESP_CSCC;
                        break;
                    default:
                        theType = MTEnum.MixedModeEnum.RESP_CDCD;
                        break;
                }
            }

            return theType;
        }

        public MTEnum.MixedModeEnum ResponseType
        {
            get
            {
                return this.responseType;
            }

            set
            {
                try
                {
                    // Validation runs before the comparison, so a request that maps to the current
                    // type, e.g. RESP_CDCDC while already RESP_CDCD without the test set, changes
                    // nothing and raises no exception.
                    MTEnum.MixedModeEnum validType = this.ValidateResponseType(value);

                    // Nothing is recomputed when the checked type equals the current one, yet the
                    // finally block still raises the event and marks a setting change.
                    if (validType != this.responseType)
                    {
                        this.responseType = validType;
                        // Called after the field is stored, because SetActiveSetup switches on
                        // this.responseType.
                        this.SetActiveSetup();
                        // The substituted type is stored before the throw, so a rejected request
                        // still changes the response; during recall the substitution is silent.
                        if (validType != value)
                        {
                            // A failed cast to SystemControl is caught by the general handler
                            // below and logged, so no exception reaches the caller in that case.
                            if (!((SystemControl)SysCtrl).InRecallState)
                            {
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidModeMeasurement, 
                                    "ResponseType set is not available with current configuration.", "Not Available.");
                            }
                        }

                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    // Only the not-available exception reaches the caller; responseType and the
                    // setup have already changed when it is thrown, and the finally block runs
                    // before it leaves.
                    throw e;
                }
                catch (Exception e)
                {
                    // Any other failure, e.g. from SetActiveSetup, is logged and swallowed.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in ResponseType of MixedModeResponse.", e);
                }
                finally
                {
                    // Runs on every path, so subscribers also hear about rejected and unchanged
                    // sets; the argument is the stored type, which after a substitution is the
                    // substituted one, not the value requested.
                    if (null != this.ResponseTypeChangedEvent)
                    {
                        this.ResponseTypeChangedEvent(this, 
                            new OneParamEventArg<AC_MiddleTierPublic.MTEnum.MixedModeEnum>(this.responseType));
                    }

                    // Marks the measurement translation configuration for update and then reports
                    // a setting change, again on every set.
                    this.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();
                }
            }
        }


        /// <summary>
        /// Raised only from the ResponseType setter's finally block; with no subscribers the null
        /// check skips it.
        /// </summary>
        public event EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.MixedModeEnum>> ResponseTypeChangedEvent;

        public MTEnum.MixedModePortPairEnum Pair1
        {
            get 
            { 
                return this.activeSetup.Pair1; 
            }
        }

        public MTEnum.MixedModePortPairEnum Pair2
        {
            get
            {
                // A second pair exists only in the two-pair layout; every other layout reports
                // MP_PairInvalid.
                if (this.activeSetup.Type == MTEnum.MixedModeType.MIXED_MODE_TYPE_2XDIFF)
                {
                    // Reads Pair2 from TwoDifferentialSetup directly rather than through
                    // activeSetup.
                    return this.portSettings.TwoDifferentialSetup.Pair2;
                }
                else
                {
                    return MTEnum.MixedModePortPairEnum.MP_PairInvalid;
                }

            }
        }

        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1
        {
            get 
            { 
                // Starts invalid so the default branch, for any unlisted layout, also reports
                // MSEP_Invalid.
                MTEnum.MixedModeSingleEndedPortEnum port = MTEnum.MixedModeSingleEndedPortEnum.MSEP_Invalid;

                switch (this.activeSetup.Type)
                {
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_2XDIFF:
                    // Only the singleton layouts have a single-ended port; the two-pair and
                    // invalid types report MSEP_Invalid.
                    case MTEnum.MixedModeType.MIXED_MODE_INVALID:
                        port = MTEnum.MixedModeSingleEndedPortEnum.MSEP_Invalid;
                        break;
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_1XDIFF_1XSINGLETON:
                        port = this.portSettings.OneDiffOneSingletonSetup.SingleEndedPort1;
                        break;
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_1XDIFF_2XSINGLETONS:
                        port = this.portSettings.OneDiffTwoSingletonsSetup.SingleEndedPort1;
                        break;
                    default:
                        break;
                }
                return port;
            }
        }

        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort2
        {
            get 
            { 
                // Same start-invalid pattern as SingleEndedPort1; only one layout overwrites it.
                MTEnum.MixedModeSingleEndedPortEnum port = MTEnum.MixedModeSingleEndedPortEnum.MSEP_Invalid;

                switch (this.activeSetup.Type)
                {
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_2XDIFF:
                    case MTEnum.MixedModeType.MIXED_MODE_INVALID:
                    // A second single-ended port exists only in the two-singleton layout.
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_1XDIFF_1XSINGLETON:
                        port = MTEnum.MixedModeSingleEndedPortEnum.MSEP_Invalid;
                        break;
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_1XDIFF_2XSINGLETONS:
                        port = this.portSettings.OneDiffTwoSingletonsSetup.SingleEndedPort2;
                        break;
                    default:
                        break;
                }
                return port;
            }
        }

        public string PortLabel
        {
            get
            {
                // The port label comes from the active setup, not from userDefinedLabel set in
                // SetActiveSetup.
                return this.activeSetup.PortLabel;
            }
        }

        /// <summary>
        /// Always false for mixed-mode responses.
        /// </summary>
        internal override bool IsSpecialCombo()
        {
            return false;
        }

        /// <summary>
        /// Clears both sweeps' masks for ports 0 up to the configured port count; SetBitField only
        /// ever ORs bits in, so this is where they are reset.
        /// </summary>
        internal void ClearAllBitField()
        {
            // bitFieldSwp2 is checked for null because deserialization never sets it.
            for (int i = 0 ; i < SysCtrl.Configuration.MaxPortsAvailableWithExtTestSetIntVal; i++)
            {
                BitField[i].ClearField();
                if (bitFieldSwp2 != null)
                {
                    bitFieldSwp2[i].ClearField();
                }
            }
        }

        /// <summary>
        /// Reads the test-set state through SysConfig, while ValidateResponseType reads it through
        /// SysCtrl.Configuration.
        /// </summary>
        private bool IsExternalPortsTestSetOn
        {
            get
            {
                return SysConfig.IsExternalPortsTestSetOn;
            }
        }

        /// <summary>
        /// Switches layout by applying the response type last held by that layout's setup;
        /// MIXED_MODE_INVALID selects the one-pair setup and is refused when the test set is on,
        /// while the other layouts require it.
        /// </summary>
        public void SetType(MTEnum.MixedModeType type)
        {
            try
            {
                // For example, with the test set on, MIXED_MODE_TYPE_2XDIFF reads
                // TwoDifferentialSetup's ResponseType, say RESP_CCSD2D1, and assigns it through
                // ResponseType, which validates it, relabels to "SD2D1" and raises the change
                // event.
                switch (type)
                {
                    case MTEnum.MixedModeType.MIXED_MODE_INVALID:
                        if (this.IsExternalPortsTestSetOn)
                        {
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidPortError, "Invalid selection.", "Not Allowed.");
                        }

                        this.ResponseType = ((IMixedModePortSetup)this.portSettings.OneDifferentialSetup).ResponseType;

                        break;
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_1XDIFF_1XSINGLETON:
                        if (!this.IsExternalPortsTestSetOn)
                        {
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidPortError, "Invalid selection.", "Not Allowed.");
                        }

                        this.ResponseType = ((IMixedModePortSetup)this.portSettings.OneDiffOneSingletonSetup).ResponseType;
                        break;
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_1XDIFF_2XSINGLETONS:
                        if (!this.IsExternalPortsTestSetOn)
                        {
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidPortError, "Invalid selection.", "Not Allowed.");
                        }

                        this.ResponseType = ((IMixedModePortSetup)this.portSettings.OneDiffTwoSingletonsSetup).ResponseType;
                        break;
                    case MTEnum.MixedModeType.MIXED_MODE_TYPE_2XDIFF:
                        if (!this.IsExternalPortsTestSetOn)
                        {
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidPortError, "Invalid selection.", "Not Allowed.");
                        }

                        this.ResponseType = ((IMixedModePortSetup)this.portSettings.TwoDifferentialSetup).ResponseType;
                        break;

                    // Any other type value is ignored without error.
                    default:
                        break;
                }
            }
            catch (VNAException.VNAArgumentException e)
            {
                // The validation exception, whether from here or from the ResponseType setter,
                // goes on to the caller; other exceptions are not caught here at all.
                throw e;
            }
        }
	}
}
