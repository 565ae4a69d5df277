#define VEE_PORT_STATE
using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic.Utilities;
using System.IO;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// FlatTestPortCalControl calss. This calss will load the cal data set from the cal xml,
    /// and coordinate the flat port power cal feature.
    /// </summary>
    class FlatTestPortCalControl : MTObjectsWithSystemControl, IFlatTestPortCalControl
    {
        private SystemPath sp { get { return (SystemPath)SysCtrl.SystemPath; } }

        /// <summary>
        /// RecallSucceed is true if the last reported flat port cal status was good.
        /// </summary>
        private bool recallSucceed;
        private IFPCCalData tempFPCCalData;
        public IFPCCalData TempFPCCalData
        {
            get
            {
                if (tempFPCCalData == null)
                    tempFPCCalData = new FPCCalData();
                return tempFPCCalData;
            }
            set { tempFPCCalData = value; }
        }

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
        #region Fields
        private string setupdir = "";
        private string fileType = "";

        public event EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> FPCCalMaxErrEvent;

        public event EventHandler<DisplayInfoOneParamEventArgs<double>> FPCUnsettledMeasurementFoundEvent;

        #endregion

        #region ctor
        /// <summary>
        /// Build proper setupdir and filename
        /// </summary>
        public FlatTestPortCalControl(SystemControl sysCtrl)
            : base(sysCtrl)
        {
            this.SubscribeEvents();
            setupdir = sp.DependenciesFolderPath + @"\" + "FlatPowerCal\\";
            fileType = @"FlatnessCal";
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    this.isAlreadySent[i, j] = false;
                }
            }
            FPCCalData fpcCalData = new FPCCalData();
        }
        #endregion

        /// <summary>
        /// subscribe event handler function to Display INfo Util
        /// </summary>
        private void SubscribeEvents()
        {
            this.SysCtrl.DisplayInfoUtil.FPCCalMaxErrEvent += new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(DisplayInfoUtil_FPCCalMaxErrEvent);

            this.SysCtrl.DisplayInfoUtil.UnsettledMeasurementFoundEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(DisplayInfoUtil_UnsettledMeasurementFoundEvent);

            this.SysCtrl.DisplayInfoUtil.FlatPowerCalGoodNotWInfoEvent += new EventHandler<PortRelatedParamEventArgs<MTEnum.CalStatus>>(DisplayInfoUtil_FlatPowerCalGoodNotWInfoEvent);


        }

        /// <summary>
        /// This function receives the evnet of the flat port's cal status load/recall complete,
        /// and check if the current operation is load or not, depending on the flag it will 
        /// call the correspoinding functions.
        /// </summary>
        /// <param name="sender">the caller</param>
        /// <param name="e">cal status send with event</param>
        void DisplayInfoUtil_FlatPowerCalGoodNotWInfoEvent(object sender, PortRelatedParamEventArgs<MTEnum.CalStatus> e)
        {
            if (e.ParamValue == MTEnum.CalStatus.GoodCal)
                RecallSucceed = true;
            else
                recallSucceed = false;

            IFlatTestPortCalibration flatPortCalInfo = SysCtrl.ChannelCollection[(int)(e.ChanNum)].CurrentApplication.LinearFrequencySweep.PortPowerCollection[e.PortNumber].FlatTestPort;

            #if VEE_PORT_STATE
            // flat port in vee did not work up
            ((FlatTestPortCalibration)flatPortCalInfo).LoadedCalCompleteEvent.Set();
            #endif
            if(((FlatTestPortCalibration)flatPortCalInfo).IsLoadCal)
                ((FlatTestPortCalibration)flatPortCalInfo).changeCalStatus(e);
            else
                displayCalFileStatusAndSetFlatnessCal(e);
        }

        /// <summary>
        /// subscripe event to power display util. which transfer the exact unsettled freq to UI.
        /// </summary>
        /// <param name="sender">the caller</param>
        /// <param name="e">freq unsettled</param>
        void DisplayInfoUtil_UnsettledMeasurementFoundEvent(object sender, DisplayInfoOneParamEventArgs<double> e)
        {

            string sRet = "";
            if (FPCUnsettledMeasurementFoundEvent != null)
            {
                sRet = " " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(e.Arg1, Terminator.TerminatorType.Time);
                e.Msg = "Measured power is unsettled at freq:" + sRet;
                FPCUnsettledMeasurementFoundEvent(this, e);
                MtELWrapper.WriteInfoToServiceLog("Flat Test Port Power Cal Msg: " + e.Msg);
            }
        }

        /// <summary>
        /// call the evnet's invoke function to pass the max cal error
        /// </summary>
        /// <param name="sender">the aller</param>
        /// <param name="e">the max cal error reported from the display info util</param>
        void DisplayInfoUtil_FPCCalMaxErrEvent(object sender, TwoParamEventArgs<float, MTEnum.DisplayInfoType> e)
        {
            if (FPCCalMaxErrEvent != null)
            {
                FPCCalMaxErrEvent(this, new TwoParamEventArgs<float, MTEnum.DisplayInfoType>(e.Arg1, e.Arg2));
            }
        }

        #region IFlatTestPortCalControl
        #region Private Variable definations for IFlatTestPortCalControl

        private bool[,] isFlatnessCalOn = new bool[16, 2];
        private bool[,] IsFlatnessCalOn
        {
            get { return isFlatnessCalOn; }
            set { isFlatnessCalOn = value; }
        }

        private bool[,] isAlreadySent = new bool[16, 2];
        /// <summary>
        /// IsAlreadySent[channelNum, portNum] indicates flat port cal is already sent for particular
        /// channel and port. 
        /// </summary>
        /// <see cref="setFlatPowerCalCofficient"/>
        public bool[,] IsAlreadySent
        {
            get { return isAlreadySent; }
            set { isAlreadySent = value; }
        }
        #endregion Private Variable definations for IFlatTestPortCalControl

        #region IFlatTestPortCalControl Methods

        #region setFlatPowerCalCofficient
        /// <summary>
        /// set flat power cal coefficient 
        /// </summary>
        /// <remarks>
        /// attempt to retrieve the IIFlatPowerCal
        /// channel data and set the correct cal coefficents to the hooks from the flat power cal file residing under SAG root directory.
        /// </remarks>
        /// <param name="channelColl">channel collection</param>
        /// <remarks>
        /// It will download presently setup flat power cal to the Channels that are not been assinged to flat power cal before
        /// </remarks>
        private void setFlatPowerCalCofficient(IChannelCollection channelColl)
        {
            // download the cal switch/atten-related information to the DSP
            if (channelColl.ActiveChannel.CurrentApplication != null)
            {
                // Backup the Flatness Cal status.
                backUpFlatnessCalStatus(channelColl);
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
                                setFlatPowerCalOFF(i, j, channelColl);
                            }
                        }
                    }
                }
                // send the PFTFPowerCalActiveCoefficents
                ChActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendAllFlatnessCalCoefficient);
                ChActionClass.SettingChanges();
                channelColl.ActiveChannel.CurrentApplication.Commit();
            }
        }
        /// <summary>
        /// Backup the FLatness Cal from IFlatPowerCal to local filed
        /// </summary>
        public void backUpFlatnessCalStatus(IChannelCollection channelColl)
        {
            for (int i = 0; i < 16; i++)
            {
                IPortPowerCollection portPowerCollection = channelColl[i].CurrentApplication.LinearFrequencySweep.PortPowerCollection;
                for (int j = 0; j < 2; j++)
                {
                    IsFlatnessCalOn[i, j] = portPowerCollection[(MTEnum.PortNumberEnum)j].IsFlatnessCal;
                   
                }
                
            }
           

        }

        /// <summary>
        /// Back up the flat port cal statua
        /// </summary>
        public void backUpFlatnessCalStatus()
        {
            for (int i = 0; i < 16; i++)
            {
                IPortPowerCollection portPowerCollection = SysCtrl.ChannelCollection[i].CurrentApplication.LinearFrequencySweep.PortPowerCollection;
                for (int j = 0; j < 2; j++)
                {
                    IsFlatnessCalOn[i, j] = portPowerCollection[(MTEnum.PortNumberEnum)j].IsFlatnessCal;
                }

            }

        }
        

        /// <summary>
        /// To set the <paramref name="channelNum"/> and <paramref name="portNum"/> is set "IsFlatnessCal" to faluse, after
        /// "IsFlatnessCal" is set, it will set the same value to the "CAL" in TIF.xml hook via call the hook within
        /// PortPowerCollection interface.
        /// </summary>
        /// <param name="channelNum">channel number to set</param>
        /// <param name="portNum">port number to set</param>
        public void setFlatPowerCalOFF(int channelNum, int portNum, IChannelCollection channelColl)
        {
            IPortPowerCollection portPowerCollection = channelColl[channelNum].CurrentApplication.LinearFrequencySweep.PortPowerCollection;

            // turn off the flag "IsFlatnessCal" and set the value back to the TFI.xml hook. 

            portPowerCollection[(MTEnum.PortNumberEnum)portNum].IsFlatnessCal = false;
        }
        /// <summary>
        /// call the PortPowerCollectioin's IsFlatnessCal with the validate the current measurment cal availability
        /// </summary>
        /// <param name="channelColl">channel collection</param>
        public void setFlatPowerCalCoefficentWValidation(IChannelCollection channelColl)
        {
            setFlatPowerCalCofficient(channelColl);
        }

        #endregion setFlatPowerCalCofficient
        /// <summary>
        /// display the cal file status to the UI
        /// </summary>
        private void displayCalFileStatusAndSetFlatnessCal(PortRelatedParamEventArgs<MTEnum.CalStatus> e)
        {
            IPortPowerCollection portPowerCollection = SysCtrl.ChannelCollection[(int)(e.ChanNum)].CurrentApplication.LinearFrequencySweep.PortPowerCollection;

            if (e.ParamValue == MTEnum.CalStatus.BadCal)
            {
                // Write to eventlog if error.
                MtELWrapper.WriteErrorToEventLog("Flatness Cal data is bad for " + e.ChanNum.ToString() + " " + e.PortNumber.ToString());
                ((HardwareCalStatus)portPowerCollection[e.PortNumber].FlatTestPort.CalInfo).CalExist = false;
                IsFlatnessCalOn[(int)(e.ChanNum), (int)(e.PortNumber)] = false;

            }
            else if (e.ParamValue == MTEnum.CalStatus.GoodCal)
            {
                // for flat port UI "not fecth snp file" issue
                ((HardwareCalStatus)portPowerCollection[e.PortNumber].FlatTestPort.CalInfo).CalExist = true;


            }
            portPowerCollection[e.PortNumber].IsFlatnessCal = IsFlatnessCalOn[(int)(e.ChanNum), (int)(e.PortNumber)];
            SysCtrl.ChannelCollection[(int)(e.ChanNum)].CurrentApplication.Commit();
        }
        #endregion Methods with IFlatTestPortCalControl
        #endregion IFlatTestPortCalControl
    }
}
