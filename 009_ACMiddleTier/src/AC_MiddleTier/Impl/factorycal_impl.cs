namespace AC_MiddleTier.Impl
{
    using System;
    using AC_MiddleTierPublic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Implementation of IFactoryCal; the highest class in the factory
    /// calibration hierarchy
    /// </summary>
    [Serializable]
    class FactoryCal : IFactoryCal, ISerializable
    {

        #region private data members

        private IFactoryRFCal rfCal;
        private IFactoryRcvrCalModule rcvrCal;


        #endregion

        /// <summary>
        /// An external-ports test set starts the RF calibration at Port3; otherwise it starts at
        /// Port1. The receiver module is built the same way in both cases.
        /// </summary>
        internal FactoryCal(ISystemControl sysCtrl)
        {
            if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                this.rfCal = new FactoryRFCal(MTEnum.PortNumberEnum.Port3, sysCtrl);
                this.rcvrCal = new FactoryRcvrCalModule(sysCtrl);
            }
            else
            {
                this.rfCal = new FactoryRFCal(MTEnum.PortNumberEnum.Port1, sysCtrl);
                this.rcvrCal = new FactoryRcvrCalModule(sysCtrl);
            }
        }

        /// <summary>
        /// A missing or unreadable key is logged by the catch. RFCal or RcvrCalModule can then be
        /// null after loading.
        /// </summary>
        protected FactoryCal(SerializationInfo info, StreamingContext context)
        {
            try{
                this.rfCal = (IFactoryRFCal)info.GetValue("RFCal", typeof(IFactoryRFCal));
                this.rcvrCal = (IFactoryRcvrCalModule)info.GetValue("RcvrCal", typeof(IFactoryRcvrCalModule));
            }
            catch(Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of FactoryCal.", e);
            }
        }

        /// <summary>
        /// Both parts are stored as objects, so their types must also be serializable. Any failure
        /// here is swallowed silently and leaves a partial record.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    info.AddValue("RFCal", this.rfCal);
                    info.AddValue("RcvrCal", this.rcvrCal);
                }
                catch (Exception e)
                {
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of FactoryCal", e);
            }
        }

        #region internal function

        internal void InitializeFromClone(IFactoryCal clone)
        {

        }

        internal void DefaultSetup()
        {

        }

        #endregion

        #region properties

        public IFactoryRFCal RFCal
        {
            get
            {
                return this.rfCal;
            }
        }
        public IFactoryRcvrCalModule RcvrCalModule
        {
            get
            {
                return this.rcvrCal;
            }
        }


        #endregion

        private IFactoryPhaseCal phaseCal;

        /// <summary>
        /// The factory phase cal of the instrument, made on first use: the four-port one with the
        /// external ports test set on, else the two-port one.
        /// </summary>
        public IFactoryPhaseCal GetPhaseCal()
        {
            if (this.phaseCal == null)
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    this.phaseCal = new FourPortPhaseCal();
                else
                    this.phaseCal = new TwoPortPhaseCal();
            }
            return this.phaseCal;
        }
    }



}
