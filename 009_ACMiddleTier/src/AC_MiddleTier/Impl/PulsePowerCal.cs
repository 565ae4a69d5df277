/*
 * Keeps a gate window (start and stop times in seconds) and a pulsed-power flag for one pulse
 * configuration, with the parent IPulse supplying PRI and channel number. Setting GateStart or
 * GateStop passes the value through UnitConversion with a 2.5 ns step, then runs the recursive
 * ValidateGateValue. That check clamps both edges to 0 through twice the PRI and widens the gate
 * to a minimum set by the channel's receiver frequencies. Setting UsePulsedPower flags the
 * channel's active action object and forces a commit. Gate values and the stored flag are
 * serialized by name; the parent is not.
 */
namespace AC_MiddleTier.Impl
{
    using System;
    using AC_MiddleTier.Impl.ActionClass;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;
    using System.Runtime.Serialization;

    [Serializable] 
    class PulsePowerCal : IPulsePowerCal, ISerializable
    {
        #region Public Events

            # region  IPulsePowerCal Members

        /// <summary>
        /// Raised with the stored flag, not the combined value the getter returns.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> UsePulsedPowerChanged;

        public event EventHandler GateStartChanged;

        public event EventHandler GateStopChanged;

        #endregion
            #endregion

        /// <summary>
        /// The only constructor that sets parent. Gates start at 0 and the flag at false until
        /// SetToDefault or a clone sets them.
        /// </summary>
        public PulsePowerCal(IPulse parent)

        {
            this.parent = parent;
        }
        /// <summary>
        /// parent is readonly and not restored, so a deserialized instance has a null parent:
        /// UsePulsedPower reads false, and any path reading parent.PRI or parent.ChannelNum throws
        /// NullReferenceException. A missing entry makes GetDouble or GetBoolean throw; the catch
        /// then sets SystemControl's SerializationException flag and keeps values already read.
        /// </summary>
        protected PulsePowerCal(SerializationInfo info, StreamingContext context)
        {
            try
            {
                gateStart = info.GetDouble("GateStart");
                gateStop = info.GetDouble("GateStop");
                usePulsedPower = info.GetBoolean("UsePulsedPower");
            }
            catch (Exception )
            {
                SystemControl.Instance.SerializationException = true;

            }
        }
        #region ISerializable Members

        /// <summary>
        /// Provides a helper method during the serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [System.Security.Permissions.SecurityPermission
          (System.Security.Permissions.SecurityAction.Demand,
          SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {

                // These names must match those read by the deserializing constructor.
                info.AddValue("GateStart", gateStart);
                info.AddValue("GateStop", gateStop);
                info.AddValue("UsePulsedPower", usePulsedPower);

            }
            catch (Exception )
            {
                // Serialization exception already been caught
            }
        }
        #endregion

   #region ObjectMethods
        /// <summary>
        /// Provides a helper method used by the system control to initialize from the clone
        /// </summary>
        /// <param name="clone"></param>
        internal void InitializeFromClone(IPulsePowerCal clone)
        {
            try
            {

                if (clone == null)
                {
                    this.SetToDefault();
                    return;
                }

                // Gate values are copied as stored, bypassing ValidateGateValue and the change
                // events.
                this.gateStart = clone.GateStart;
                this.gateStop = clone.GateStop;
                // A PulsePowerCal source gives up its raw field. Its getter also needs an on
                // parent not IsInModBB and would report false otherwise, losing the stored choice.
                PulsePowerCal cal = clone as PulsePowerCal;
                this.usePulsedPower = cal != null ? cal.usePulsedPower : clone.UsePulsedPower;
            }
            catch (Exception e)
            {

                MtELWrapper.WriteErrorToEventLog(
                    "Error in InitializeFromClone(IPulsePowerCal clone).", e);
            }
        }

        /// <summary>
        /// performs a general initialization to default
        /// </summary>
        internal void SetToDefault()
        {
            try
            {

                // A 10 ns window; these defaults are stored without going through validation.
                gateStart = 0;
                gateStop = 1.0E-8;
                this.usePulsedPower = false;

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Error in IPulsePowerCal - SetToDefault().", e);
            }
        }
        /// <summary>
        /// Method to validate the gate start and stop
        /// 
        /// </summary>
        public void ValidateGateValue()
        {
            // Both passes take the stored fields as input and each writes both ref results, so the
            // values saved below come from the second, stop-side pass.
            double retStart = this.gateStart;
            double retStop = this.gateStop;

            this.ValidateGateValue(this.gateStart, ref retStart,
                                    this.gateStop, ref retStop, true);
            ValidateGateValue(this.gateStart, ref retStart,
                                   this.gateStop, ref retStop, false);

            this.gateStart = retStart;
            this.gateStop = retStop;

        }
        
        /// <summary>
        /// Minimum gate width is 2.5 ns, or 55 ns when a receiver frequency is below 110 MHz.
        /// </summary>
        /// <returns></returns>

        private decimal GetMinimumGateWidth()
        {
            // Example: receivers from 50 MHz to 6 GHz give 5.5e-8 s because the first entry is
            // below 1.1e8 Hz, while 200 MHz to 6 GHz keeps 2.5e-9 s. Only the first and last
            // entries are checked, and an empty list throws on index 0.
            decimal minGateWidth = (decimal)2.5E-9;
            double lowestFreq = ChannelAccess.RcvrFreqList[0];
            int timemax = ChannelAccess.RcvrFreqList.Count -1;
            double highestFreq = ChannelAccess.RcvrFreqList[timemax];
            if (lowestFreq < 1.1e8 || highestFreq < 1.1e8)
            {
                minGateWidth = (decimal)5.5E-8;
            }
            return minGateWidth;
        }

        /// <summary>
        /// Method which validates the gate value
        /// Parameters:
        /// <param name="newValueStart">new value of the gate start</param>
        /// <param name="resultStart">ref to validated gate start</param>
        /// <param name="newValue">new value of gate stop</param>
        /// <param name="result">ref to validated grate stop</param>
        /// param start jsut a mean to identify wether the method is used to check start or stop.
        /// </summary> 
        public void ValidateGateValue(double newValueStart,
                                        ref  double resultStart,
                                        double newValueStop,
                                        ref double resultStop, bool start)
        {
            // Each edge may range from 0 to 2 × PRI; with PRI 1e-5 s, that is 0 to 2e-5 s. Sums
            // and differences are formed in decimal and converted back to double.
            decimal itsMinGate = this.GetMinimumGateWidth();
            decimal doublePRI = (decimal)(2* this.parent.PRI);
            decimal temp;
            // Double.Epsilon is the smallest positive double, so comparisons against it act as
            // strict greater-than tests, and Abs(x) <= Double.Epsilon effectively tests x == 0.
            if (start)       // GateStart has been changed
            {
                if (newValueStart < 0)
                    newValueStart = 0;
                else if (newValueStart - (double)doublePRI > Double.Epsilon)
                    newValueStart = (double)doublePRI;

                // Start past stop: stop moves to start plus the minimum, then the stop pass clamps
                // it and pulls start back. Example with PRI 1e-5 s and a 2.5 ns minimum: start
                // 3e-5 clamps to 2e-5, stop becomes 2.00025e-5 and clamps to 2e-5, and start ends
                // at 1.99975e-5.
                if (newValueStart - newValueStop > Double.Epsilon)
                { 
                    temp = (decimal)newValueStart + itsMinGate;
                    newValueStop = (double)temp;
                    ValidateGateValue(newValueStart, ref newValueStart,
                                       newValueStop, ref newValueStop, false);

                }
                else
                {
                    // check if the gap is less than min, 

                    decimal difference = (decimal)newValueStop - (decimal)newValueStart;
                    if (difference < itsMinGate)
                    {
                        // A stop already at the upper limit cannot grow, so start moves down
                        // instead. Otherwise stop becomes start plus the minimum and is rechecked;
                        // for example, start 1e-6 and stop 1.001e-6 give stop 1.0025e-6.
                        if (Math.Abs(newValueStop - (double)doublePRI) < Double.Epsilon)
                        {

                            temp = (decimal)newValueStop - itsMinGate;
                            newValueStart = (double)temp;

                        }
                        else
                        {
                            temp = (decimal)newValueStop + itsMinGate - difference;
                            newValueStop = (double)temp;

                            ValidateGateValue(newValueStart, ref newValueStart,
                                               newValueStop, ref newValueStop, false);
                        }
                    }
                }
            }
            else
            {
                // else start did not changed, only Stop did
                if (newValueStop < 0)
                    newValueStop = 0;
                else if (newValueStop - (double)doublePRI > Double.Epsilon)
                    newValueStop = (double)doublePRI;

                // Stop before start: start is set to stop minus the minimum, and the start pass
                // clamps a negative start to 0 and widens stop. Example: start 5e-9 and stop 1e-9
                // end at 0 and 2.5e-9.
                if (newValueStart - newValueStop > Double.Epsilon)
                {
                    temp = (decimal)newValueStop - itsMinGate;
                    newValueStart = (double)temp;

                    ValidateGateValue(newValueStart, ref newValueStart,
                                      newValueStop, ref newValueStop, true);
                }
                else
                {
                    decimal difference = (decimal)newValueStop - (decimal)newValueStart;
                    if (difference < itsMinGate)
                    {
                        // A start at 0 cannot move down, so stop grows to the minimum width;
                        // otherwise start drops to stop minus the minimum and is rechecked.
                        if (Math.Abs(newValueStart) <= Double.Epsilon)
                        {
                            temp = (decimal)newValueStart + itsMinGate;
                            newValueStop = (double)temp;
                        }
                        else
                        {
                            temp = (decimal)newValueStart - itsMinGate + difference;
                            newValueStart = (double)temp;

                            ValidateGateValue(newValueStart, ref newValueStart,
                                              newValueStop, ref newValueStop, true);
                        }
                    }
                }
            }
            // Recursive calls receive these locals by ref, which is how their corrections reach
            // this level before being passed out.
            resultStart = newValueStart;
            resultStop = newValueStop;
        }
        #endregion


    #region IPulsePowerCal Members
            #region Object Properties

        public double GateStart
        {
            get { return gateStart; }
            set
            {

                double newStart, newStop;
                // Casting to decimal throws OverflowException for NaN, infinity or out-of-range
                // values before anything is stored.
                newStart = UnitConversion.GetAppropriateValEnsuringStepSize((decimal)value, minIntrpWidth);
                newStop = this.GateStop;
                ValidateGateValue(newStart, ref newStart, newStop, ref newStop, true);
                // Validation may move both edges, yet only GateStartChanged is raised, with null
                // event args.
                gateStop = newStop;
                gateStart = newStart;

                if (GateStartChanged != null)
                    GateStartChanged(this, null);
            }
        }

        public double GateStop
        {
            get { return gateStop; }
            set
            {
                double newStop, newStart;
                newStop = UnitConversion.GetAppropriateValEnsuringStepSize((decimal)value, minIntrpWidth);
                newStart = this.GateStart;
                ValidateGateValue(newStart, ref newStart, newStop, ref newStop, false);
                gateStart = newStart;
                gateStop = newStop;

                if (GateStopChanged != null)
                    GateStopChanged(this, null);

            }
        }

        public bool UsePulsedPower
        {
            get
            {
                // True only when a parent exists, the parent is on, the channel's current
                // application is not IsInModBB, and the stored flag is set.
                return (parent != null 
                    && parent.IsOn 
                    && !SystemControl.Instance.ChannelCollection[parent.ChannelNum].CurrentApplication.IsInModBB
                    && usePulsedPower);
            }

            set
            {

                usePulsedPower = value;
                // The flag is stored first; ActionClass then reads parent.ChannelNum, so a null
                // parent throws here.
                if (ActionClass != null)
                {
                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
                    SystemControl.Instance.ForceCommit(parent.ChannelNum);
                }

                if (UsePulsedPowerChanged != null)
                    UsePulsedPowerChanged(this, new OneParamEventArg<bool>(this.usePulsedPower));
            }

        }
        #endregion
    #endregion


        #region Private methods
        /// <summary>
        /// Helper method used to retrive the current action classs.
        /// </summary>
        protected IIActionClass ActionClass
        {
            get
            {
                // Looked up on each access, so it follows whichever application is active on the
                // channel.
                return ActionsCollection.Instance[this.parent.ChannelNum].ActiveAppActionObj;
            }
        }

        /// <summary>
        /// Provides the helper accesspoint to access the current application.
        /// </summary>
        private IChannelAccessPoint ChannelAccess
        {
            get
            {
                return SystemControl.Instance.ChannelCollection[parent.ChannelNum].CurrentApplication.AppAccessPoint;
            }
        }
        #endregion

    #region Private Fields
            /// <summary>
            /// Used only as the step size for gate values; GetMinimumGateWidth keeps its own
            /// constants.
            /// </summary>
            private const double minIntrpWidth = 2.5e-09;
            private double gateStart;
            private double gateStop;
            private readonly IPulse parent;
            private bool usePulsedPower;
    #endregion

    }
}
