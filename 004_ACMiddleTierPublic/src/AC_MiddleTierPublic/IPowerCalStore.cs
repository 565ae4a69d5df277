namespace AC_MiddleTierPublic
{
    /// <summary>
    /// One power calibration point: a frequency with its power and power offset. A value type, so
    /// list elements are copied on read.
    /// </summary>
    public struct PowerCalElement
    {
        private double _frequency;

        private float _powerOffset;

        private float _power;

        public double Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
		
        public float PowerOffset
        {
            get { return _powerOffset; }
            set { _powerOffset = value; }
        }
        
        public float Power
        {
            get { return _power; }
            set { _power = value; }
        }
    }

	/// <summary>
	/// Power calibration for one port, with a flag saying whether it should be applied.
	/// </summary>
	public class PowerCalStore
	{
		private bool _apply;
		private System.Collections.Generic.List<PowerCalElement> _powerCal;
		private MTEnum.PortNumberEnum _port;

		/// <summary>
		/// Initializes a new instance of the <see cref="PowerCalStore"/> class.
		/// </summary>
		/// <param name="apply">if set to <c>true</c> [apply].</param>
		/// <param name="port">The port.</param>
		/// <param name="powerCal">The power cal.</param>
		public PowerCalStore(bool apply, MTEnum.PortNumberEnum port, System.Collections.Generic.List<PowerCalElement> powerCal)
		{
			_apply = apply;
			_port = port;
			// The caller's list is kept by reference, not copied, so later changes to it show
			// through PowerCal.
			_powerCal = powerCal;
		}

		/// <summary>
		/// Gets a value indicating whether [should apply].
		/// </summary>
		/// <value><c>true</c> if [should apply]; otherwise, <c>false</c>.</value>
		public bool Apply
		{
			get
			{
				return _apply;
			}
		}

		/// <summary>
		/// Gets the power cal.
		/// </summary>
		/// <value>The power cal.</value>
		public System.Collections.Generic.List<PowerCalElement> PowerCal
		{
			get
			{
				return _powerCal;
			}
		}

		/// <summary>
		/// Gets the port.
		/// </summary>
		/// <value>The port.</value>
		public MTEnum.PortNumberEnum Port
		{
			get
			{
				return _port;
			}
		}
	}
}
