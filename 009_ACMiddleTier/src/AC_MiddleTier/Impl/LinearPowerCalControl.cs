#define VEE_PORT_STATE
using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic.Utilities;
using System.IO;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// LinearPowerCalControl calss. This calss will load the cal data set from the cal xml,
    /// and coordinate the linear power cal feature.
    /// </summary>
    class LinearPowerCalControl : MTObjectsWithSystemControl, ILinearPowerCalControl
    {
        private SystemPath sp { get { return (SystemPath)SysCtrl.SystemPath; } }

        /// <summary>
        /// RecallSucceed is true if the last reported linear power cal status was good.
        /// </summary>
        private bool recallSucceed;
        private ILPCCalData tempLPCCalData;
        public bool RecallSucceed
        {
            get { return recallSucceed; }
            set { recallSucceed = value; }
        }

        public IIActionClass ChActionClass
        {
            get
            {
                return SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.Zero].TrActionObj;
            }
        }
        
        public ILPCCalData TempLPCCalData
        {
            get
            {
                if (tempLPCCalData == null)
                    tempLPCCalData = new LPCCalData();

                return tempLPCCalData;
            }
            set { tempLPCCalData = value; }
        }
        #region Fields
        private string setupdir = "";
        private string fileType = "";

        public event EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> LPCCalMaxErrEvent;

        public event EventHandler<DisplayInfoOneParamEventArgs<double>> LPCUnsettledMeasurementFoundEvent;
        
        #endregion

        #region ctor
        /// <summary>
        /// Build proper setupdir and filename
        /// </summary>
        public LinearPowerCalControl(SystemControl sysCtrl)
            : base(sysCtrl)
        {
            this.SubscribeEvents();
            setupdir = sp.DependenciesFolderPath + @"\" + "LinearPowerCal\\";
            fileType = @"LinearCal";
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    this.isAlreadySent[i, j] = false;
                }
            }
            LPCCalData lpcCalData = new LPCCalData();
        }
        #endregion

        private void SubscribeEvents()
        {
            this.SysCtrl.DisplayInfoUtil.LPCCalMaxErrEvent += new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(DisplayInfoUtil_LPCCalMaxErrEvent);

            this.SysCtrl.DisplayInfoUtil.UnsettledMeasurementFoundEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(DisplayInfoUtil_UnsettledMeasurementFoundEvent);

            this.SysCtrl.DisplayInfoUtil.LinearPowerCalGoodNotWInfoEvent += new EventHandler<PortRelatedParamEventArgs<MTEnum.CalStatus>>(DisplayInfoUtil_LinearPowerCalGoodNotWInfoEvent);

        }

        void DisplayInfoUtil_LinearPowerCalGoodNotWInfoEvent(object sender, PortRelatedParamEventArgs<MTEnum.CalStatus> e)
        {
            if (e.ParamValue == MTEnum.CalStatus.GoodCal)
                RecallSucceed = true;
            else
                recallSucceed = false;

            ILinearPowerCalibration linearPortCalInfo = SysCtrl.ChannelCollection[(int)(e.ChanNum)].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[e.PortNumber].LinearPowerCal;
            #if VEE_PORT_STATE
            // flat port in vee did not work up
            ((LinearPowerCal)linearPortCalInfo).LoadedCalCompleteEvent.Set();
            #endif
            if (((LinearPowerCal)linearPortCalInfo).IsLoadCal)
                ((LinearPowerCal)linearPortCalInfo).changeCalStatus(e);
            else
                displayCalFileStatusAndSetLinearCal(e);
        }

        void DisplayInfoUtil_UnsettledMeasurementFoundEvent(object sender, DisplayInfoOneParamEventArgs<double> e)
        {
            string sRet = "";
            if (LPCUnsettledMeasurementFoundEvent != null)
            {
                sRet = " " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(e.Arg1, Terminator.TerminatorType.Power);
                e.Msg = "Measured power is unsettled at power:" + sRet;
                LPCUnsettledMeasurementFoundEvent(this, e);
                MtELWrapper.WriteInfoToServiceLog("Linear Power Cal Msg: " + e.Msg);
            }
        }

        void DisplayInfoUtil_LPCCalMaxErrEvent(object sender, TwoParamEventArgs<float, MTEnum.DisplayInfoType> e)
        {
            if (LPCCalMaxErrEvent != null)
            {
                LPCCalMaxErrEvent(this, new TwoParamEventArgs<float, MTEnum.DisplayInfoType>(e.Arg1, e.Arg2));
            }
        }

        #region ILinearPowerCalControl 

        #region Private Variable definations for ILinearPowerCalControl

        private bool[,] isLinearCalOn = new bool[16, 2];
        private bool[,] IsLinearCalOn
        {
            get { return isLinearCalOn; }
            set { isLinearCalOn = value; }
        }

        private bool[,] isAlreadySent = new bool[16, 2];
        /// <summary>
        /// IsAlreadySent[channelNum, portNum] indicates linea cal is already sent for particular
        /// channel and port. 
        /// </summary>
        /// <see cref="setLinearPowerCalCofficient"/>
        public bool[,] IsAlreadySent
        {
            get { return isAlreadySent; }
            set { isAlreadySent = value; }
        }
        #endregion Private Variable definations for ILinearPowerCalControl
        #region isLinearPowerCalON Methods

        #region setLinearPowerCalCofficient
        /// <summary>
        /// set linear power cal coefficient 
        /// </summary>
        /// <remarks>
        /// attempt to retrieve the IILPCCalData SweepChannel data and set the correct cal coefficents
        /// to the hooks from the linear power cal file residing under SAG root directory.
        /// </remarks>
        /// <param name="channelColl">channel collection</param>
        /// <remarks>
        /// It will download presently setup linear power cal to the Channels that are not been assinged to linear power cal before
        /// </remarks>
        private void setLinearPowerCalCofficient(IChannelCollection channelColl)
        {
            // download the cal switch/atten-related information to the DSP
            if (channelColl.ActiveChannel.CurrentApplication != null)
            {
                // Backup the linear cal status.
                backUpLinearCalStatus(channelColl);
                for (int i = 0; i < 16; i++)
                {
                    // repeat the operation on Presetly setup Channels
                    if (channelColl[i].IsDisplay)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            string fullfilename = setupdir + System.Convert.ToString((MTEnum.ChannelEnum)i) + "_"
                                + System.Convert.ToString((MTEnum.PortNumberEnum)j) + fileType + ".xml";
                            // judge if already sent
                            if (File.Exists(fullfilename) && !(IsAlreadySent[i, j]))
                            {
                                // set to flse then to trace and send to dsp
                                setLinearPowerCalOFF(i, j, channelColl);
                            }
                        }
                    }
                }
                // send the LPFLinearPowerCalActiveCoefficents
                ChActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendAllLinearCalCoefficient);
                ChActionClass.SettingChanges();
                channelColl.ActiveChannel.CurrentApplication.Commit();
            }
        }

        /// <summary>
        /// Backup the linear cal from ILinearPowerCalConfig to local filed
        /// </summary>
        public void backUpLinearCalStatus(IChannelCollection channelColl)
        {
            for (int i = 0; i < 16; i++)
            {
                IPowerSweepPortPowerCollection portPowerCollection = channelColl[i].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection;
                for (int j = 0; j < 2; j++)
                {
                    IsLinearCalOn[i, j] = portPowerCollection[(MTEnum.PortNumberEnum)j].IsLinearCalOn;

                }
            }

        }

        /// <summary>
        /// Backup the lienar cal status.
        /// </summary>
        public void backUpLinearCalStatus()
        {
            for (int i = 0; i < 16; i++)
            {
                IPowerSweepPortPowerCollection portPowerCollection = SysCtrl.ChannelCollection[i].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection;
                for (int j = 0; j < 2; j++)
                {
                    IsLinearCalOn[i, j] = portPowerCollection[(MTEnum.PortNumberEnum)j].IsLinearCalOn;
                }

            }

        }

        /// <summary>
        /// To set the <paramref name="channelNum"/> and <paramref name="portNum"/> is set "IsLinearCalOn" to faluse, after
        /// "IsLinearCalOn" is set, it will set the same value to the "CAL" in TFI.xml hook via call the hook within
        /// PortPowerCollection interface.
        /// </summary>
        /// <param name="channelNum">channel number to set</param>
        /// <param name="portNum">port number to set</param>
        public void setLinearPowerCalOFF(int channelNum, int portNum, IChannelCollection channelColl)
        {
            IPowerSweepPortPowerCollection powerSweepPortPower = channelColl[channelNum].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection;

            // turn off the flag "IsLinearCalOn" and set the value back to the TFI.xml hook. 

            powerSweepPortPower[(MTEnum.PortNumberEnum)portNum].IsLinearCalOn = false;
        }
        /// <summary>
        /// call the PortPowerCollectioin's IsLinearCalOn with the validate the current measurment cal availability
        /// </summary>
        /// <param name="channelColl">channel collection</param>
        public void setLinearPowerCalCofficentWValidation(IChannelCollection channelColl)
        {
            setLinearPowerCalCofficient(channelColl);
        }

        #endregion setLinearPowerCalCofficient
        /// <summary>
        /// display the cal file status to the UI
        /// </summary>
        private void displayCalFileStatusAndSetLinearCal(PortRelatedParamEventArgs<MTEnum.CalStatus> e)
        {
            IPowerSweepPortPowerCollection powerSweepPortPower = SysCtrl.ChannelCollection[(int)(e.ChanNum)].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection;

            if (e.ParamValue == MTEnum.CalStatus.BadCal)
            {
                // Write to eventlog if error.
                MtELWrapper.WriteErrorToEventLog("Linear Cal data is bad for " + e.ChanNum.ToString() + " " + e.PortNumber.ToString());
                ((HardwareCalStatus)powerSweepPortPower[(e.PortNumber)].LinearPowerCal.CalInfo).CalExist = false;
                IsLinearCalOn[(int)(e.ChanNum), (int)(e.PortNumber)] = false;

            }
            else if (e.ParamValue == MTEnum.CalStatus.GoodCal)
            {
                    // for linear Port UI "not fecth snp file" issue
                    ((HardwareCalStatus)powerSweepPortPower[e.PortNumber].LinearPowerCal.CalInfo).CalExist = true;


            }
            powerSweepPortPower[e.PortNumber].IsLinearCalOn = IsLinearCalOn[(int)(e.ChanNum), (int)(e.PortNumber)];
            SysCtrl.ChannelCollection[(int)(e.ChanNum)].CurrentApplication.Commit();
        }
        #endregion Methods with ILinearPowerCalControl 
        #endregion ILinearPowerCalControl 
    }
}
