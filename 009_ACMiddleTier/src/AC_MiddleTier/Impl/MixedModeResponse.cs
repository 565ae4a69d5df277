/*
 * Holds one mixed-mode response for a channel and computes no data itself: both Calculate methods
 * are empty, and Numerator, Denominator and DrivingPort stay fixed at their "none" values.
 * ResponseType is the central setting. It is validated against whether the external test set is
 * on, and it selects the active port setup and label through HelperFunctions. After each set it
 * raises ResponseTypeChangedEvent and flags a measurement-translation settings change. Measurement
 * bits for two sweeps are kept in BitField and bitFieldSwp2, and both arrays are reached through
 * bitFieldCollection by sweep index. The constructor must create portSettings before
 * SetActiveSetup runs.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
#region MixedModeResponse

    [Serializable]
	internal class MixedModeResponse : Response, IMixedModeResponse, ISerializable
	{
        #region member declarations

        //members read and writes from and to an xml file during recall&save
        private MTEnum.MixedModeEnum responseType = MTEnum.MixedModeEnum.TwoDifferentialM1;
        /// <summary>
        /// Holds one setup per mixed-mode type. ResponseType and SetType read from it, and
        /// InitializeFromClone and SetToDefaults reset it.
        /// </summary>
        private IMixedModePortSettings portSettings;
        /// <summary>
        /// BitList holds BitField at index 0 and bitFieldSwp2 at index 1, so SetBitField's
        /// MeasureSweep value indexes that order.
        /// </summary>
        private ResponseTableBitFieldCollection bitFieldCollection = new ResponseTableBitFieldCollection();
        
        //members dont read and writes from and to an xml file during recall&save
        private ResponseTableBitField[] bitFieldSwp2;
        /// <summary>
        /// The setup from portSettings that matches responseType. It is assigned by SetActiveSetup,
        /// and Type, Pair1 and PortLabel read from it.
        /// </summary>
        private IMixedModePortSetup activeSetup;

        #endregion member declarations

        #region event declarations

        public event EventHandler<OneParamEventArg<MTEnum.MixedModeEnum>> ResponseTypeChangedEvent;

        #endregion event declarations

        #region ISerializable Members

        private MixedModeResponse(SerializationInfo info, StreamingContext context) 
        {
            // Every read shares one try. A missing key skips the reads after it, so an older
            // stream without ResponseType keeps the field initializer TwoDifferentialM1;
            // bitFieldSwp2 and activeSetup are not restored here.
            try
            {
                BitField = (ResponseTableBitField[])info.GetValue("BitField", BitField.GetType());
                paramName = (MTEnum.ResponseEnum)info.GetValue("ParamName", paramName.GetType());
                chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", chanNum.GetType());
                portSettings = (MixedModePortSetups)info.GetValue("PortSettings", typeof(MixedModePortSetups));
                // to support U2, backward compatibility is maintained.
                // The Response label and type is now handled gracefully.
                responseType = (MTEnum.MixedModeEnum)info.GetValue("ResponseType", typeof(MTEnum.MixedModeEnum));
            }
            catch (Exception)
            {
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Any failure while writing is swallowed, which leaves the remaining values out of the
            // stream.
            try
            {
                info.AddValue("BitField", BitField);
                info.AddValue("ParamName", ParamName);
                info.AddValue("ChanNum", chanNum);
                info.AddValue("PortSettings", portSettings);
                info.AddValue("ResponseType", responseType);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        internal void InitializeFromClone(IMixedModeResponse clone)
        {
            // Port settings are copied first, so that setting ResponseType picks its active setup
            // from the cloned settings. The mask is recalculated only after the new setup is
            // active. The clone must actually be a MixedModeResponse; any exception, including an
            // argument exception rethrown by ResponseType, is logged here and not propagated.
            try
            {
                ((MixedModePortSetups)portSettings).InitializeFromClone(((MixedModeResponse)clone).PortSettings);
                ResponseType = clone.ResponseType;
                ((MixedModePortSetup)activeSetup).CalculateBitMask();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in " +
                       "InitializeFromClone of MixedModeResponse.", e);
            }
        }

        internal void SetToDefaults()
        {
            try
            {
                ((MixedModePortSetups)portSettings).SetToDefaults();
                // Resets to the default type for the current configuration, as the constructor
                // does.
                ResponseType = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn ?
                    MTEnum.MixedModeEnum.TwoDifferentialM1 : MTEnum.MixedModeEnum.PairOneSingleEndedM1;
                ((MixedModePortSetup)activeSetup).CalculateBitMask();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in " +
                       "InitializeFromClone of MixedModeResponse.", e);
            }
        }

        public void CalculateBitMask()
        {
            ((MixedModePortSetup)activeSetup).CalculateBitMask();
        }

        /// <summary>
        /// Pair1 is split into its two individual ports, starting from Port1 and Port2 as the ref
        /// defaults. The check covers only the first-sweep BitField of those ports, not
        /// bitFieldSwp2.
        /// </summary>
        public bool IsBitMaskEmpty()
        {
            MTEnum.PortNumberEnum first = MTEnum.PortNumberEnum.Port1,
                            second = MTEnum.PortNumberEnum.Port2;

            HelperClass.GetIndividualPortPair(ref first, ref second,
                Pair1);

            return IsBitFieldEmpty(first, second);
        }

        /// <summary>
        /// ChannelComponents is not set here; the factory constructor at the end assigns it after
        /// this body has run.
        /// </summary>
        public MixedModeResponse(MTEnum.ChannelEnum chanNum, ITrace parentTrace)
        {
            numerator = MTEnum.ParamDefEnum.DefNone;
            denominator = MTEnum.ParamDefEnum.DefNone;
            drivingPort = MTEnum.PortNumberEnum.PortNone;
            paramName = MTEnum.ResponseEnum.Stimulus;

            // Entries are cleared only up to the configured port count, while the array holds 4.
            bitFieldSwp2 = new ResponseTableBitField[4];

            for (int ctr = 0; ctr < SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal;
                ctr++)
            {
                (bitFieldSwp2[ctr]).ClearField();
            }

            BitField[0].ClearField();
            BitField[1].ClearField();

			// This add order fixes the sweep indexes used by SetBitField: BitField is index 0 and
			// bitFieldSwp2 is index 1.
			bitFieldCollection.BitList.Add(BitField);
			bitFieldCollection.BitList.Add(bitFieldSwp2);

			// The default type depends on the configuration: TwoDifferentialM1 with the external
			// test set, PairOneSingleEndedM1 without it. SetToDefaults repeats this choice.
			if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
			{
				responseType = MTEnum.MixedModeEnum.TwoDifferentialM1;
			}
			else
			{
				responseType = MTEnum.MixedModeEnum.PairOneSingleEndedM1;
			}

            label = "Mixed-Mode";// _TL_256_ Immediately after power-up mixed-mode should
            //not look like a standard response with 'standard' name.
            this.chanNum = chanNum;

            portSettings = new MixedModePortSetups(parentTrace, false);

            // This must come last, because it needs both responseType and portSettings to choose
            // activeSetup and the label.
            SetActiveSetup();
        }

        public override MTEnum.ParamDefEnum Numerator
        {
            get
            {
                return numerator;
            }
            set
            {
            }
        }

        public override MTEnum.ParamDefEnum Denominator
        {
            get
            {
                return denominator;
            }
            set
            {
            }
        }

        public override MTEnum.PortNumberEnum DrivingPort
        {
            get { return drivingPort; }
            set 
            { 
            }
        }

        #region internal functions

        internal ResponseTableBitFieldCollection BitFieldCollection
        {
            get { return bitFieldCollection; }
            set { bitFieldCollection = value; }
        }

        /// <summary>
        /// Bits are OR-ed in, so repeated calls accumulate; only ClearAllBitField removes them.
        /// </summary>
        internal void SetBitField(MTEnum.PortNumberEnum drivingPort, ushort mask, MTEnum.MeasureSweep swp)
        {
            (bitFieldCollection[(int)swp])[(int)drivingPort].Mask |= mask;
        }

        /// <summary>
        /// Combines both sweeps for one port. For example, a first-sweep mask 0x0001 and a
        /// second-sweep mask 0x0002 give 0x0003. With bitFieldSwp2 null, only the first sweep
        /// counts.
        /// </summary>
        internal ushort GetMask(int drivingPort)
        {
            ushort mask = BitField[drivingPort].Mask;
            //TL_BACKWARD_COMPATIBILITY - Following added to support backward compatibility.
            //In 3.1, there was only Y11 parameter. Now there's also a Y21 parameter.
            //We need to set both the bits while calculating S-parameters.
            if (bitFieldSwp2 != null)
            {
                mask |= bitFieldSwp2[drivingPort].Mask; 
            }
            return (mask);
        }
        #endregion internal functions

        #region IResponse implementation for response functionality

        public override void CalculateResponse()
        {
        }

        public override void CalculateResponseWAveraging()
        {
            // same as above since averager is  on down sample not on specific parameter
        }
        #endregion IResponse implementation for response functionality

        public override string Label
        {
            get
            {
                return label;
            }
            set
            {
            }
        }

		public MTEnum.MixedModeType Type
		{
			get
			{
				return activeSetup.Type;
			}
		}

        #region IMixedModeResponse Members

        internal IMixedModePortSettings PortSettings
        {
            get { return portSettings; }
            set { portSettings = value; }
        }

        /// <summary>
        /// The helper rewrites label and activeSetup by reference. The type is pushed into the
        /// setup only after the initialization phase.
        /// </summary>
        void SetActiveSetup()
        {
            HelperFunctions.SetAppropriateMixedModeLabelAndActiveSetup(
                responseType, ref label, portSettings, ref activeSetup);

            //The protocol changes the ResponseType..but if it has not been called once..it is n
            //ot required to change it.
            if (!SystemControl.Instance.InitializationPhase)
            {
                ((IIMixedModePortSetup)activeSetup).SetResponseType(responseType);
            }
        }

		private MTEnum.MixedModeEnum ValidateResponseType(MTEnum.MixedModeEnum type)
		{
			return HelperFunctions.ValidateMixedModeResponseType(type, 
				SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);
		}

        public MTEnum.MixedModeEnum ResponseType
        {
            get { return responseType; }
            set
            {
                try
                {
                    // Validation may return a different type when the requested one is not
                    // available in the current configuration.
                    MTEnum.MixedModeEnum validatedValue = ValidateResponseType(value);

                    // When the validated type equals the current one, nothing changes, but the
                    // finally block still raises the event and flags the settings change.
                    if (validatedValue != responseType)
                    {
                        responseType = validatedValue;

                        SetActiveSetup();

                        // The substituted type has already been applied at this point. Outside
                        // recall the setter then throws, and the finally block reports that
                        // substituted type.
                        if (validatedValue != value)
                        {
                            if (SystemControl.Instance.InRecallState == false)
                            {
                                throw new VNAArgumentException(ExceptionEnum.VNANotAvailableException,
                                    "ResponseType set is not available with current configuration.",
                                    "Not Available.");
                            }
                        }
                    }
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    // Exceptions other than argument exceptions are logged and swallowed, so the
                    // caller sees the property unchanged or partly changed without an error.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in " +
                       "ResponseType of MixedModeResponse.", e);
                }
                finally
                {
                    if (ResponseTypeChangedEvent != null)
                    {
                        ResponseTypeChangedEvent(this,
                            new OneParamEventArg<MTEnum.MixedModeEnum>(responseType));
                    }

					ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
					ActionClass.SettingChanges();
				}
            }
        }

        public MTEnum.MixedModePortPairEnum Pair1
        {
            get
            {
                return activeSetup.Pair1;
            }
        }

        //TL_BACKWARD_COMPATIBILITY - This getter is implemented since Pair2 is added in 10.0.
        public MTEnum.MixedModePortPairEnum Pair2
        {
            get
            {
                // Only the two-differential setup has a second pair; every other type reports
                // PairNone.
                if (activeSetup.Type == MTEnum.MixedModeType.TwoDifferential)
                {
                    return portSettings.TwoDifferentialSetup.Pair2;
                }
                else
                {
                    return MTEnum.MixedModePortPairEnum.PairNone;
                }
            }
        }

        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1
        {
            get
            {
                // Port3 is the value returned for types whose setup has no first single-ended port
                // (PairOne, TwoDifferential).
                MTEnum.MixedModeSingleEndedPortEnum toReturn = MTEnum.MixedModeSingleEndedPortEnum.Port3;
                switch (activeSetup.Type)
                {
                    case MTEnum.MixedModeType.PairOne:
                    case MTEnum.MixedModeType.TwoDifferential:
                        toReturn = MTEnum.MixedModeSingleEndedPortEnum.Port3;
                        break;
                    case MTEnum.MixedModeType.OneDiffOneSingleton:
                        toReturn = portSettings.OneDiffOneSingletonSetup.SingleEndedPort1;
                        break;
                    case MTEnum.MixedModeType.OneDiffTwoSingletons:
                        toReturn = portSettings.OneDiffTwoSingletonsSetup.SingleEndedPort1;
                        break;
                }

                return toReturn;
            }
        }

        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort2
        {
            get
            {
                // Only OneDiffTwoSingletons has a second single-ended port; the other listed types
                // return Port3.
                MTEnum.MixedModeSingleEndedPortEnum toReturn = MTEnum.MixedModeSingleEndedPortEnum.Port3;
                switch (activeSetup.Type)
                {
                    case MTEnum.MixedModeType.PairOne:
                    case MTEnum.MixedModeType.OneDiffOneSingleton:
                    case MTEnum.MixedModeType.TwoDifferential:
                        toReturn = MTEnum.MixedModeSingleEndedPortEnum.Port3;
                        break;
                    case MTEnum.MixedModeType.OneDiffTwoSingletons:
                        toReturn = portSettings.OneDiffTwoSingletonsSetup.SingleEndedPort2;
                        break;
                }

                return toReturn;
            }
        }

        public string PortLabel
        {
            get
            {
                return activeSetup.PortLabel;
            }
        }
        #endregion

		#region IPropertyBag override
		/// <summary>
		/// Implements IPropertyBag.IsSpecialCombo optional method. If an IPropertyBag implementor uses property enums
        /// to request downstream object's mnemonics BOL depth and types change does not automatically update them because their types are different.
		/// </summary>
		/// <returns>true if there are non-obvious effects with those property enums that need to then
		/// effect it's ControlGroup parent's optional IControlGroupEvent.</returns>
        internal override bool IsSpecialCombo()
		{
			return false;
		}
		#endregion

        #region TL_BACKWARD_COMPATIBILITY

		/// <summary>
		/// Clears both sweeps for every configured port, skipping the second sweep when it was
		/// never created.
		/// </summary>
		internal void ClearAllBitField()
		{
            for (int i = 0; i < SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal;
                i++)
            {
                BitField[i].ClearField();
                if (bitFieldSwp2 != null)
                {
                    bitFieldSwp2[i].ClearField();
                }
            }
        }

        /// <summary>
        /// True only when the first-sweep masks of both given ports are zero.
        /// </summary>
        internal bool IsBitFieldEmpty(MTEnum.PortNumberEnum x, MTEnum.PortNumberEnum y)
        {
            if ((BitField[(int)x].Mask == 0) &&
                (BitField[(int)y].Mask == 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// PairOne is allowed only without the external test set, and the other three types only
        /// with it. When allowed, the ResponseType stored in that type's setup is applied through
        /// the ResponseType setter, so it is validated and the event fires. A type not listed here
        /// changes nothing.
        /// </summary>
        public void SetType(MTEnum.MixedModeType type)
        {
            try
            {
                switch (type)
                {
                    case MTEnum.MixedModeType.PairOne:

                        if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            //TL_BACKWARD_COMPATIBILITY - If an app tries to set something which is not supported,
                            //we need to pop-up a message.
                            throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                                "Invalid selection.", "Not Allowed.");
                        }
                        else
                        {
                            ResponseType = ((IMixedModePortSetup)portSettings.OneDifferentialSetup).ResponseType;
                        }
                        break;
                    case MTEnum.MixedModeType.OneDiffOneSingleton:
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                                "Invalid selection.", "Not Allowed.");
                        }
                        else
                        {
                            ResponseType = ((IMixedModePortSetup)portSettings.OneDiffOneSingletonSetup).ResponseType;
                        }
                        break;
                    case MTEnum.MixedModeType.OneDiffTwoSingletons:
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                                "Invalid selection.", "Not Allowed.");
                        }
                        else
                        {
                            ResponseType = ((IMixedModePortSetup)portSettings.OneDiffTwoSingletonsSetup).ResponseType;
                        }
                        break;
                    case MTEnum.MixedModeType.TwoDifferential:
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNAArgumentException,
                                "Invalid selection.", "Not Allowed.");
                        }
                        else
                        {
                            ResponseType = ((IMixedModePortSetup)portSettings.TwoDifferentialSetup).ResponseType;
                        }
                        break;
                }
            }
            catch (VNAArgumentException e)
            {
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// The response as the object factory creates it, given the channel's components.
        /// </summary>
        public MixedModeResponse(MTEnum.ChannelEnum chanNum, ITrace parentTrace, IIApplicationAccessPoint chComponent)
            : this(chanNum, parentTrace)
        {
            // This runs after the chained constructor, so the active setup is chosen before
            // ChannelComponents is available.
            ChannelComponents = chComponent;
        }
    }
    #endregion MixedModeResponse
}
