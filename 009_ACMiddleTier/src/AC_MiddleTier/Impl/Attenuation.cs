using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.Validation;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This class represents the Group of Attenuators for a particular port.
    /// </summary>
    [Serializable]
    class Attenuation : MTObjectsWithSystemControl, IAttenuation, ISerializable
    {

        #region Events
        /// <summary>
        /// Event that is raised when the reference attenuation is changed.
        /// </summary>
        public event EventHandler RefAttenuatorChangeEvent;

        /// <summary>
        /// Event that is raised when the test attenuation is changed.
        /// </summary>
        public event EventHandler TestAttenuatorChangeEvent;

        /// <summary>
        /// Event that is raised when either one of the internal attenuators are changed.
        /// </summary>
        public event EventHandler TestAttenuator3Event;

        /// <summary>
        /// Event that is raised when either one of the internal attenuators are changed.
        /// </summary>
        public event EventHandler TestAttenuator4Event;
        #endregion

        #region instance variables

        /// <summary>
        /// <para>
        /// This is the internal <see cref="AttenuatorValidator"/> that is used to validate all external settings that this class exposes.
        /// </para>
        /// </summary>
        AttenuatorValidator attenuatorValidator;


        /// <summary>
        /// <para> This is a property that is used to access the <see cref="AttenuatorValidator"/> for this class. </para>
        /// <para> This can be used to share this attenuator validator with other instances in the system.</para>
        /// </summary>
        public AttenuatorValidator AttenuatorValidator
        {
            get { return attenuatorValidator; }
            set { attenuatorValidator = value; }
        }

        /// <summary>
        /// The value of the Reference Attenuator.
        /// </summary>
        private int refAttenuator;

        /// <summary>
        /// The value of the Test Attenuator.
        /// </summary>
        private int testAttenuator;

        /// <summary>
        /// The value of an Instrument Attenuator that is not externally accessible.
        /// </summary>
        private int attenuator3;

        /// <summary>
        /// The value of an Instrument Attenuator that is not externally accessible.
        /// </summary>
        private int attenuator4;

        /// <summary>
        /// The value to indicate which port this object is reseponisble for.
        /// </summary>
        private MTEnum.PortNumberEnum port;
        #endregion



        /// <summary>
        /// Constructor takes a port and a reference to <see cref="ISystemControl"/>
        /// </summary>
        /// <param name="port"> The port of this attenuation object.</param>
        /// <param name="sysCtrl"> A refrence to <see cref="ISystemControl"/></param>
        public Attenuation(MTEnum.PortNumberEnum port, ISystemControl sysCtrl) 
            : base(sysCtrl)
        {
            this.port = port;
        }

        #region Serialization Logic


        /// <summary>
        /// The base constructor restores the shared system-control state first; the keys read here
        /// must match those written in GetObjectData.
        /// </summary>
        private Attenuation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
            : base(info, context){

            try {
                port = (MTEnum.PortNumberEnum) info.GetValue("Port", typeof(MTEnum.PortNumberEnum));
                attenuator4 = info.GetInt32("Attenuator4");
                attenuator3 = info.GetInt32("Attenuator3");
                testAttenuator = info.GetInt32("TestAttenuator");
                refAttenuator = info.GetInt32("RefAttenuator");

            } catch (Exception e) {
                MtELWrapper.WriteErrorToEventLog(e.Message);
                throw;
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {

            try {
                // Any failure while writing is swallowed, so a partly filled SerializationInfo can
                // be saved without any error being logged.
                base.GetObjectData(info, context);
                info.AddValue("RefAttenuator", refAttenuator);
                info.AddValue("TestAttenuator", testAttenuator);
                info.AddValue("Attenuator3", attenuator3);
                info.AddValue("Attenuator4", attenuator4);
                info.AddValue("Port", port);
            } catch (Exception) {
            }
        }
        #endregion

        #region private internal logic functions
        /// <summary>
        /// Method to indicate if equipment supports options.
        /// </summary>
        /// <returns></returns>
        private bool Options61_62Available()
        {
            bool returnValue = false;

            if (SysConfig.OptionsAvailable.ActiveMeasurementSuite_061
                || SysConfig.OptionsAvailable.ActiveMeasurementSuite_062)
            {
                returnValue = true;
            }
            
            return returnValue;
        }


        /// <summary>
        /// Method to determine if only option062 is applicable.
        /// </summary>
        /// <returns></returns>
        private bool Options62Available()
        {
            bool returnValue = false;

            if (SysConfig.OptionsAvailable.ActiveMeasurementSuite_062)
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Method to indicate if only option 61 is availale.
        /// </summary>
        /// <returns></returns>
        private bool OnlyOption61Available()
        {
            bool returnValue = false;

            if (SysConfig.OptionsAvailable.ActiveMeasurementSuite_061 
                && !SysConfig.OptionsAvailable.ActiveMeasurementSuite_062)
            {
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Read only flag that indicates if this object is for port 2
        /// </summary>
        private bool IsPort2
        {
            get { 
                if( port == MTEnum.PortNumberEnum.port2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Read only flag that indicates if this object is for port 1
        /// </summary>
        private bool IsPort1
        {
            get
            {
                if (port == MTEnum.PortNumberEnum.port1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #region New method to determine whether the Ref Atten is valid or not
        /// <summary>
        /// Method that checks to see if the Ref Attenuation is valid or not.
        /// <para/> 
        /// Port1 is always valid.
        /// <para/> 
        /// For any 2 port, Port2 is valid only if Option 62 is available.
        /// </summary>
        /// <returns></returns>
        private bool RefAttenValid()
        {
            bool returnValue = false;

            // Six-port models allow ref attenuation on every port, single-port models on none, and
            // all other models depend on the installed options.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.SixPort)
            {
                returnValue = true;
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.SinglePort)
            {
                returnValue = false;
            }
            else
            {
                if (Options62Available())
                {
                    returnValue = true;
                }
                else if (OnlyOption61Available() && IsPort1)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }

            return returnValue;
        }
        #endregion


        #region New method to determine if Test Atten is valid or not
        /// <summary>
        /// Method that checks to see if the Test Attenuation is valid or not based on madol type and port avaialability.
        /// <para/> 
        /// Valid if Option 62 is available.
        /// <para/> 
        /// With only Option 61, valid only for Port2.
        /// </summary>
        /// <returns></returns>
        private bool TestAttenValid()
        {
            bool returnValue = false;

            // Unlike RefAttenValid, the instrument model is not checked here; only the installed
            // options and the port decide.
            if (Options62Available())
            {
                returnValue = true;
            }
            else if (OnlyOption61Available() && IsPort2)
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        #endregion



        #endregion

        #region Implementation of IAttenuation

        #region Properties




        /// <summary>
        /// reference attenuator value.
        /// </summary>
        public int RefAttenuator 
        { 
            get 
            {
                // When not valid for this port and model, the stored value is hidden and 0 is
                // reported, so a stale stored value never reaches callers.
                if (RefAttenValid())
                {
                    return refAttenuator;
                }
                else
                {
                    return 0;
                }
            } 
            set 
            {
                // Starts at the stored value so that if validation throws, the finally block sees
                // no change and keeps the stored value before the exception propagates.
                int changeVar = refAttenuator;
                try
                {
                        if (RefAttenValid())
                        {
                            AttenuatorValidator.Validate(value,ref changeVar);
                        }
                        else
                        {
                            changeVar = 0;
                        }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    // The action flags and recalculation are raised only on a real change, but the
                    // change event below fires on every set, even when the value is unchanged.
                    if (changeVar != refAttenuator)
                    {
                        refAttenuator = changeVar;
                        SysCtrl.ActionClass.ActionFlag.SetOn(AttenuatorValidator.ValidationSpec.ActionNeeded);
                        SysCtrl.ActionClass.SettingChanges();
                        // Only six-port models keep ref attenuation in step across ports; on other
                        // models each port keeps its own value.
                        if (SysCtrl.ValleNor == MTEnum.ValleNor.SixPort)
                        {
                            ISystemPortCollection portCtrl = SysCtrl.SystemPortCollection;
                            if (portCtrl != null)
                                portCtrl.NotifyPortRefAttenuationChange(port);
                        }
                    }

                    if (RefAttenuatorChangeEvent != null)
                    {
                        RefAttenuatorChangeEvent(this, new PortRelatedParamEventArgs<Int32>(refAttenuator, MTEnum.ChannelEnum.h1A, MTEnum.ApplicationEnum.Tx, port));
                    }
                }
            } 
        }

        /// <summary>
        /// Sets the value with no validation, no action flags and no further propagation; it is
        /// meant for cross-port sync, and calling the public setter here instead would recurse
        /// through NotifyPortRefAttenuationChange.
        /// </summary>
        public void SetRefAttenInternal(int val)
        {
            refAttenuator = val;
            if (RefAttenuatorChangeEvent != null)
            {
                RefAttenuatorChangeEvent(this, new PortRelatedParamEventArgs<Int32>(refAttenuator, MTEnum.ChannelEnum.h1A, MTEnum.ApplicationEnum.Tx, port));
            }
        }


        internal void ResetAttenuation()
        {
            testAttenuator = 0;
            attenuator3 = 0;
            attenuator4 = 0;
            // The public setter is used only when needed, so that on six-port models the reset of
            // ref attenuation also reaches the other ports.
            if (this.refAttenuator != 0)
            {
                RefAttenuator = 0;
            }
            SysCtrl.ActionClass.ActionFlag.SetOn(AttenuatorValidator.ValidationSpec.ActionNeeded);
            SysCtrl.ActionClass.SettingChanges();
        }

        internal void ResetMaxValidator()
        {
            try
            {
                // Lowers or raises the shared validator limit to the configured mechanical
                // maximum, then clamps any current value above it.
                int maxMechanicalAttenuation = SysConfig.MaxAttenuation;

                attenuatorValidator.ValidationSpec.Max = maxMechanicalAttenuation;

                // Reads go through the getters, so an attenuator that is not valid reads as 0 and
                // is never clamped.
                if (TestAttenuator > maxMechanicalAttenuation)
                {
                    TestAttenuator = maxMechanicalAttenuation;
                }

                if (RefAttenuator > maxMechanicalAttenuation)
                {
                    RefAttenuator = maxMechanicalAttenuation;
                }

                if (Attenuator3 > maxMechanicalAttenuation)
                {
                    Attenuator3 = maxMechanicalAttenuation;
                }

                if (Attenuator4 > maxMechanicalAttenuation)
                {
                    Attenuator4 = maxMechanicalAttenuation;
                }
            }
            catch (Exception exception)
            {
                // A failure part-way is only logged; the limit may already be changed while some
                // values are still above it.
                MtELWrapper.WriteErrorToEventLog("Exception caught in ResetMaxValidator.", exception);
            }

        }


        /// <summary>
        /// Test attenuator value.
        /// </summary>
        public int TestAttenuator 
        { 
            get 
            {
                if (TestAttenValid())
                {
                    return testAttenuator;
                }
                else
                {
                    return 0;
                }
            } 
            set 
            {
                int changeVar = testAttenuator;
                try
                {
                    if (TestAttenValid())
                    {
                        AttenuatorValidator.Validate(value,ref changeVar);
                    }
                    else
                    {
                        changeVar = 0;
                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    if (changeVar != testAttenuator)
                    {
                        testAttenuator = changeVar;
                        // A test attenuator change also needs the receiver frequency list rebuilt,
                        // which the ref and internal attenuators do not request.
                        SysCtrl.ActionClass.ActionFlag.SetOn(AttenuatorValidator.ValidationSpec.ActionNeeded |
                            ActionClass.ActionBitField.Flag.UpdateRcvrFreqList);
                        SysCtrl.ActionClass.SettingChanges();
                    }

                    if (TestAttenuatorChangeEvent != null)
                    {
                        TestAttenuatorChangeEvent(this, new PortRelatedParamEventArgs<Int32>(testAttenuator, MTEnum.ChannelEnum.h1A, MTEnum.ApplicationEnum.Tx, port));
                    }
                }
            } 
        }


        /// <summary>
        /// Internal attenuator.
        /// </summary>
        public int Attenuator3 
        { 
            get { return attenuator3; } 
            set 
            {
                int changeVar = attenuator3;
                try
                {
                    // The internal attenuators accept values only with option 62; otherwise any
                    // write forces them to 0.
                    if (Options62Available())
                    {
                        AttenuatorValidator.Validate(value, ref changeVar);
                    }
                    else 
                    {
                        changeVar = 0;
                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    if (changeVar != attenuator3)
                    {
                        attenuator3 = changeVar;
                        SysCtrl.ActionClass.ActionFlag.SetOn(AttenuatorValidator.ValidationSpec.ActionNeeded);
                        SysCtrl.ActionClass.SettingChanges();
                    }

                    if(TestAttenuator3Event != null)
                    {
                        TestAttenuator3Event(this, new PortRelatedParamEventArgs<Int32>(attenuator3, MTEnum.ChannelEnum.h1A, MTEnum.ApplicationEnum.Tx, port));
                    }
                }
            } 
        }

        /// <summary>
        /// Internal attenuator.
        /// </summary>
        public int Attenuator4
        { 
            get { return attenuator4; } 
            set 
            {
                int changeVar = attenuator4;
                try
                {
                    if (Options62Available())
                    {
                        AttenuatorValidator.Validate(value, ref changeVar);
                    }
                    else
                    {
                        changeVar = 0;
                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    if (changeVar != attenuator4)
                    {
                        attenuator4 = changeVar;
                        SysCtrl.ActionClass.ActionFlag.SetOn(AttenuatorValidator.ValidationSpec.ActionNeeded);
                        SysCtrl.ActionClass.SettingChanges();
                    }

                    if (TestAttenuator4Event != null)
                    {
                        TestAttenuator4Event(this, new PortRelatedParamEventArgs<Int32>(attenuator4, MTEnum.ChannelEnum.h1A, MTEnum.ApplicationEnum.Tx, port));
                    }
                }
            } 
        }



        #endregion

        #endregion
    }
}
