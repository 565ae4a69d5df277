/*
 * Holds a validation range for a serializable type T: min and max, a separate MaxTS and MinTS, a
 * step size, the action flags a change calls for, a default value and a current value. The static
 * constructor refuses a non-serializable T. Custom serialization stores six of the eight fields by
 * name. No method here checks a value against the range; the class only carries the data.
 */
namespace AC_MiddleTier.Impl.Validation
{
    using System;
    using System.Runtime.Serialization;
    using AC_MiddleTier.Impl.ActionClass;    
    using BrireZo;

    [Serializable]
    class ValidationSpec<T> : ISerializable
    {
        private T max;
        private T min;
        private T maxTS;
        private T minTS;
        private T stepSize;
        /// <summary>
        /// A bitwise combination of flags; constructors without an action argument set Clear.
        /// </summary>
        private ActionBitField.Flag actionNeeded;
        private T defaultVal;
        private T val;

        public T Val
        {

            get { return val; }
            set { val = value; }
        }

        public T DefaultVal
        {

            get { return defaultVal; }
            set { defaultVal = value; }
        }

        internal ActionBitField.Flag ActionNeeded
        {

            get { return actionNeeded; }
            set { actionNeeded = value; }
        }

        /// <summary>
        /// Runs once per closed type on first use. A non-serializable T makes it throw, which
        /// surfaces as TypeInitializationException and leaves that ValidationSpec&lt;T&gt;
        /// unusable; ValidationSpec&lt;int&gt; passes because int is serializable.
        /// </summary>
        static ValidationSpec()
        {
            ConstrainType(typeof(T));
        }

        private static void ConstrainType(Type type)
        {
            bool isSerializable = type.IsSerializable;
            if(!isSerializable)
            {
                String msg = "The type " + type + " is not serializable";
                throw new InvalidOperationException(msg);
            }
        }

        /// <summary>
        /// Min and max are stored as given with no ordering check, so a min above max is accepted.
        /// Constructors without a stepSize argument leave it at default(T).
        /// </summary>
        public ValidationSpec(T min, T max)
        {
            this.max = max;
            this.min = min;
            this.actionNeeded = ActionBitField.Flag.Clear;
        }

        public ValidationSpec(T min, T max, ActionBitField.Flag action)
        {
            this.max = max;
            this.min = min;
            this.actionNeeded = action;
        }

        /// <summary>
        /// This overload sets the current value but leaves DefaultVal at default(T).
        /// </summary>
        public ValidationSpec(T min, T max, ActionBitField.Flag action, T val)
        {
            this.max = max;
            this.min = min;
            this.actionNeeded = action;
            this.val = val;
        }

        public ValidationSpec(T min, T max, T stepSize)
        {
            this.max = max;
            this.min = min;
            this.stepSize = stepSize;
            this.actionNeeded = ActionBitField.Flag.Clear;
        }

        public ValidationSpec(T min, T max, T stepSize, ActionBitField.Flag action)
        {
            this.max = max;
            this.min = min;
            this.stepSize = stepSize;
            this.actionNeeded = action;
        }

        public virtual T Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        public virtual T Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
            }
        }

        public virtual T MaxTS
        {
            get
            {
                return maxTS;
            }
            set
            {
                maxTS = value;
            }
        }

        public virtual T MinTS
        {
            get
            {
                return minTS;
            }
            set
            {
                minTS = value;
            }
        }

        public T StepSize
        {
            get
            {
                return stepSize;
            }
            set
            {
                stepSize = value;
            }
        }

        /// <summary>
        /// Reads the same six keys that GetObjectData writes; a missing key or wrong type throws,
        /// which is logged by message and rethrown. MaxTS and MinTS are neither written nor read,
        /// so after a round trip they are default(T).
        /// </summary>
        protected ValidationSpec(SerializationInfo info, StreamingContext context)
        {
            try
            {
                max = (T)info.GetValue("Max", typeof(T));
                min = (T)info.GetValue("Min", typeof(T));
                stepSize = (T)info.GetValue("StepSize", typeof(T));
                actionNeeded = (ActionBitField.Flag)info.GetValue("ActionNeeded", typeof(ActionBitField.Flag));
                defaultVal = (T)info.GetValue("DefaultVal", typeof(T));
                val = (T)info.GetValue("Val", typeof(T));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog(e.Message);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Max", max);
            info.AddValue("Min", min);
            info.AddValue("StepSize", stepSize);
            info.AddValue("ActionNeeded", actionNeeded);
            info.AddValue("DefaultVal", defaultVal);
            info.AddValue("Val", val);
        }
    }
}
