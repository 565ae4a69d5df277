using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Linq;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.Menus
{
    public class RFCalPerform1PortCalSetupMenu : BaseRFCalPerform
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public RFCalPerform1PortCalSetupMenu()
        {
            InitializeComponent();

            MenuType = GUIEnum.CalPerformMenuType.FullOnePort;

            port1Reflect.ParamLabel = "Port 1" + Environment.NewLine + "Reflective Devices";
            port2Reflect.ParamLabel = "Port 2" +Environment.NewLine + "Reflective Devices";
            port3Reflect.ParamLabel = "Port 3" + Environment.NewLine + "Reflective Devices";
            port4Reflect.ParamLabel = "Port 4" + Environment.NewLine + "Reflective Devices";
            deviceConnectionNoteGrpBox.Visible = false;

            modifyCalSetupSub.ParamLabel = "Modify" + Environment.NewLine + "Cal Setup";
            isolationSub.ParamLabel = "Isolation" + Environment.NewLine + "(Optional)";
            thruRecipSub.ParamLabel = "Thru";
        }

        private void UpdateMenuTitle()
        {
            switch (CalType)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.Cal4Port:
                    this.Title = "Four Port Cal";
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.Cal1Port:
                case AC_MiddleTierPublic.MTEnum.CalType.CalVG:
                case AC_MiddleTierPublic.MTEnum.CalType.VGCAL:
                    this.Title = "One Port Cal/s";
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.Cal3Port:
                    this.Title = "Three Port Cal";
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.CalUnratioed:
                case AC_MiddleTierPublic.MTEnum.CalType.Cal2PortAnyCombo:
                case AC_MiddleTierPublic.MTEnum.CalType.DetUnratioed:
                case AC_MiddleTierPublic.MTEnum.CalType.DetYZConversion:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        this.Title = "Two Port Cal/s";
                    }
                    else
                    {
                        this.Title = "1-Path 2-Port";
                    }
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.CalReflR1:
                case AC_MiddleTierPublic.MTEnum.CalType.CalReflR2:
                case AC_MiddleTierPublic.MTEnum.CalType.CalReflTransfer:
                    this.Title = "Refl.Response";
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.CalResponseLR:
                case AC_MiddleTierPublic.MTEnum.CalType.CalResponseRL:
                case AC_MiddleTierPublic.MTEnum.CalType.DetResponse:
                case AC_MiddleTierPublic.MTEnum.CalType.CalResponseAnyCombo:
                    this.Title = "Trans. Response";
                    break;

            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            String name = item.Name;

            try
            {
                switch (name)
                {
                    case "port1Reflect":
                        ((RFCalPerformReflectiveDeviceMenu)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1);
                        break;
                    case "port2Reflect":
                        ((RFCalPerformReflectiveDeviceMenu)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2);
                        break;
                    case "port3Reflect":
                        ((RFCalPerformReflectiveDeviceMenu)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3);
                        break;
                    case "port4Reflect":
                        ((RFCalPerformReflectiveDeviceMenu)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4);
                        break;
                    case "lineMatchSub":
                        ((VectorStarMenus.RFCalPerformLRXLineMatchMenuVectorStar)MenuCollections["RFCalPerformLRXLineMatchMenu"]).SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum.CalA);
                        break;
                    case "lineMatchSub2":
                        ((VectorStarMenus.RFCalPerformLRXLineMatchMenuVectorStar)MenuCollections["RFCalPerformLRXLineMatchMenu"]).SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum.CalB);
                        break;
                    case "lrxReflective2":
                        ((RFCalPerformLRXReflectiveMenu)MenuCollections["RFCalPerformLRXReflectiveMenu"]).SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum.CalB);
                        break;
                    case "lrxReflective":
                        ((RFCalPerformLRXReflectiveMenu)MenuCollections["RFCalPerformLRXReflectiveMenu"]).SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum.CalA);
                        break;
                    case "singletonSub":
                        ((RFCalPerformReflectiveDeviceMenu)MenuCollections["RFCalPerformReflectiveDeviceMenu"]).SetSelectedPort(MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort);
                        break;
                    case "cancelFunc":
                        AbortCal();
                        break;
                    case "doneFunc":
                        SetCalComplete();
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void UpdatePortSelection()
        {
            String str = "1";
            switch (PortSelection)
            {
                case AC_MiddleTierPublic.MTEnum.CalPort.P1:
                    str = "1";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P12:
                    str = "1,2";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P123:
                    str = "1,2,3";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P1234:
                    str = "1,2,3,4";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P124:
                    str = "1,2,4";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P13:
                    str = "1,3";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P134:
                    str = "1,3,4";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P14:
                    str = "1,4";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P2:
                    str = "2";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P23:
                    str = "2,3";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P234:
                    str = "2,3,4";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P24:
                    str = "2,4";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P3:
                    str = "3";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P34:
                    str = "3,4";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.P4:
                    str = "4";
                    break;
            }
            portSelection.Selection = str;
        }

        protected override void updateMenuSelection()
        {
            base.updateMenuSelection();
            UpdateMenuTitle();
            UpdatePortSelection();
            SetIsolDisable();
        }

        protected override void updatePortLabel()
        {
            updatePortXLabel();
        }

        private bool IsOnlyTwoPortCaltype()
        {
            bool isOnlyTwoPort = false;

            switch (CalType)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.Cal2PortAnyCombo:
                case AC_MiddleTierPublic.MTEnum.CalType.CalUnratioed:
                case AC_MiddleTierPublic.MTEnum.CalType.DetUnratioed:
                case AC_MiddleTierPublic.MTEnum.CalType.DetYZConversion:
                    isOnlyTwoPort = true;
                    break;
                default:
                    isOnlyTwoPort = false;
                    break;
            }

            return isOnlyTwoPort;
        }

        private void SetReflectVisibleForTwoPort()
        {
            if (IsOnlyTwoPortCaltype())
            {
                AC_MiddleTierPublic.MTEnum.TransmissionPort transmissionPort = MTCalibrator.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection;

                // the TwoPortCal has 2 path, if one port of the 2 ports is chosen from r1 or r2, then the other reflective menu need to be disable.
                if (MTCalibrator.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CalA].CalType == AC_MiddleTierPublic.MTEnum.TwoPortCalType.TwoPR1)
                {
                    switch (transmissionPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P12:
                            port2Reflect.Visible = false;
                            port2ReflectSeparator.Visible = false;
                            break;
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P13:
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P23:
                            port3Reflect.Visible = false;
                            port3ReflectSeparator.Visible = false;
                            break;
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P14:
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P24:
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P34:
                            port4Reflect.Visible = false;
                            port4ReflectSeparator.Visible = false;
                            break;
                    }
                }
                else if(MTCalibrator.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CalA].CalType == AC_MiddleTierPublic.MTEnum.TwoPortCalType.TwoPR2)
                {
                    switch (transmissionPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P12:
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P13:
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P14:
                            port1Reflect.Visible = false;
                            port1ReflectSeparator.Visible = false;
                            break;
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P23:
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P24:
                            port2Reflect.Visible = false;
                            port2ReflectSeparator.Visible = false;
                            break;
                        case AC_MiddleTierPublic.MTEnum.TransmissionPort.P34:
                            port3Reflect.Visible = false;
                            port3ReflectSeparator.Visible = false;
                            break;
                    }
                }
            }
        }

        private void SetReflectVisible()
        {
            if (isLRX())
            {
                lrxReflective.Visible = true;
                port1Reflect.Visible = false;
                port1ReflectSeparator.Visible = true;
                AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection LRXSubSets = MTCalibrator.LRXParams.LRXSubSetCollections;

                if (CalType == AC_MiddleTierPublic.MTEnum.CalType.Cal3Port)
                {
                    if (LRXSubSets.ThreePortCalType == AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.LRL)
                    {
                        lrxReflective2.Visible = true;
                        port2ReflectSeparator.Visible = true;
                    }
                    else
                    {
                        lrxReflective2.Visible = false;
                        port2ReflectSeparator.Visible = false;
                    }
                }
                else
                {
                    if (LRXSubSets[AC_MiddleTierPublic.MTEnum.CalNum.CalB].IsUsed)
                    {
                        lrxReflective2.Visible = true;
                        port2ReflectSeparator.Visible = true;
                    }
                    else
                    {
                        lrxReflective2.Visible = false;
                        port2ReflectSeparator.Visible = false;
                    }
                }
                

                port1Reflect.Visible = false;
                port2Reflect.Visible = false;
                port3Reflect.Visible = false;
                port3ReflectSeparator.Visible = false;
                port4Reflect.Visible = false;
                port4ReflectSeparator.Visible = false;


            }
            else
            {
                lrxReflective.Visible = false;
                lrxReflective2.Visible = false;
                if (PortUsed[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1] == true)
                {
                    port1Reflect.Visible = true;
                    port1ReflectSeparator.Visible = true;
                }
                else
                {
                    port1Reflect.Visible = false;
                    port1ReflectSeparator.Visible = false;
                }
                if (PortUsed[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2] == true)
                {
                    port2Reflect.Visible = true;
                    port2ReflectSeparator.Visible = true;
                }
                else
                {
                    port2Reflect.Visible = false;
                    port2ReflectSeparator.Visible = false;
                }
                if (PortUsed[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3] == true)
                {
                    port3Reflect.Visible = true;
                    port3ReflectSeparator.Visible = true;
                }
                else
                {
                    port3Reflect.Visible = false;
                    port3ReflectSeparator.Visible = false;
                }
                if (PortUsed[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4] == true)
                {
                    port4Reflect.Visible = true;
                    port4ReflectSeparator.Visible = true;
                }
                else
                {
                    port4Reflect.Visible = false;
                    port4ReflectSeparator.Visible = false;
                }

                SetReflectVisibleForTwoPort();

            }

        }

        private String GetAppropriatePortLabel(AC_MiddleTierPublic.MTEnum.TransmissionPort t)
        {
            string str = "";
            switch (t)
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P12:
                    str = "Port1-2";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P13:
                    str = "Port1-3";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P14:
                    str = "Port1-4";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P23:
                    str = "Port2-3";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P24:
                    str = "Port2-4";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.P34:
                    str = "Port3-4";
                    break;
            }
            return str;
        }
        private String GetAppropriateLineMatchLabel(AC_MiddleTierPublic.MTEnum.TransmissionPort t)
        {
            string str = GetAppropriatePortLabel(t);
            str = str  + Environment.NewLine + "Lines/Matches";
            return str;
        }
        private String GetAppropriateLRXReflectLabel(AC_MiddleTierPublic.MTEnum.TransmissionPort t)
        {
            string str = GetAppropriatePortLabel(t);
            str = str + Environment.NewLine + "Reflective Devices";
            return str;
        }

        private bool isLRX()
        {
            bool LRFlag = false;
            if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.LRR ||
                CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.LRM ||
                    CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.FourPortLRXSmart)
            {
                LRFlag = true;
            }
            return LRFlag;
        }
        protected override void SetCalComplete()
        {
            try
            {
                if (isLRX())
                {
                    if (MTCalibrator.LRXParams.IsALRMStage())//this is for ALRM only
                        SetupDlgForALRM();
                }

                base.SetCalComplete();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in SetCalComplete of RFCalPerformCalMenu.", ex);
            }
        }

        private void SetupOneCalOnlyALRM(AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet sub)
        {
            System.Windows.Forms.DialogResult returnResult = System.Windows.Forms.DialogResult.None;
            AC_MiddleTierPublic.MTEnum.CalNum calNum = (sub == MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalB]) ? AC_MiddleTierPublic.MTEnum.CalNum.CalB : AC_MiddleTierPublic.MTEnum.CalNum.CalA;

            if (sub.NumALRMBands > 0)
            {
                if (sub.NumALRMBands > 1)
                {
                    ((ALRMTwoBandsMatchInfoDlg)TableDialogController.DialogControl.DialogCollection["ALRMTwoBandsMatchInfoDialog"]).SetCalNum(calNum);
                    returnResult = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoDialog");
                }
                else
                {
                    ((ALRMMatchInfoDlg)TableDialogController.DialogControl.DialogCollection["ALRMMatchInfoDialog"]).SetCalNum(calNum);
                    returnResult = TableDialogController.DisplayDlgAndGetResult("ALRMMatchInfoDialog");
                }
            }
        }
        private void SetupDlgForALRM()
        {
            System.Windows.Forms.DialogResult returnResult = System.Windows.Forms.DialogResult.None;
            try
            {
                MTCalibrator.LRXParams.ProcessFirstStageForTwoStageALRM();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in calling MT ProcessFirstStageForTwoStageALRM() in UI.", ex);
            }

            if (MTCalibrator.LRXParams.NumALRMBands > 1)
            {

                AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet sub1 = MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA];
                AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet sub2 = MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalB];

                if (MTCalibrator.CalType == AC_MiddleTierPublic.MTEnum.CalType.Cal3Port)
                {
                    if (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.LRL)
                    {
                        if (sub1.NumALRMBands > 0 &&  sub2.NumALRMBands > 0)
                        {
                            returnResult = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoTwoCalDlg");
                        }
                        else
                        {
                            if (sub1.NumALRMBands > 0)
                            {
                                SetupOneCalOnlyALRM(sub1);
                            }
                            else
                            {
                                
                                SetupOneCalOnlyALRM(sub2);
                            }
                            
                        }
                    }
                    else
                    {
                        
                        SetupOneCalOnlyALRM(sub1); //cal A only as LRR  A/A A/B
                    }
                }
                else
                {
                    if (MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalB].IsUsed)
                    {
                        if (sub1.NumALRMBands > 0 && sub2.NumALRMBands > 0)
                        {
                            returnResult = TableDialogController.DisplayDlgAndGetResult("ALRMTwoBandsMatchInfoTwoCalDlg");
                        }
                        else
                        {
                            if (sub1.NumALRMBands > 0)
                            {
                                SetupOneCalOnlyALRM(sub1);
                            }
                            else
                            {
                                SetupOneCalOnlyALRM(sub2);
                            }
                        }
                    }
                    else
                    {
                        SetupOneCalOnlyALRM(sub1);
                    }
                    
                }



            }
            else
            {
                ((ALRMMatchInfoDlg)TableDialogController.DialogControl.DialogCollection["ALRMMatchInfoDialog"]).SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum.CalA);
                returnResult = TableDialogController.DisplayDlgAndGetResult("ALRMMatchInfoDialog");
            }
            
        }

        private void SetAdditionalThruVisibleForLRX()
        {
            switch (CalType)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.Cal2PortAnyCombo:
                case AC_MiddleTierPublic.MTEnum.CalType.CalUnratioed:
                    additionalThrusSubSeparator.Visible = false;
                    additionalThrusSub.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.Cal3Port:
                    if (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.LRL)
                    {
                        additionalThrusSub.Visible = false;
                        additionalThrusSubSeparator.Visible = false;
                    }
                    else
                    {
                        additionalThrusSubSeparator.Visible = true;
                        additionalThrusSub.Visible = true;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.Cal4Port:
                    additionalThrusSub.Visible = true;
                    additionalThrusSubSeparator.Visible = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.Cal2LRM:
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.Cal2LRR:
                    break;
            }
        }

        protected override void SetVisibleMeasurementSelection()
        {
            switch (CalType)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.Cal2PortAnyCombo:
                case AC_MiddleTierPublic.MTEnum.CalType.Cal3Port:
                case AC_MiddleTierPublic.MTEnum.CalType.Cal4Port:
                case AC_MiddleTierPublic.MTEnum.CalType.CalUnratioed:

                    thruRecipSubSeparator.Visible = true;

                    if (isLRX())
                    {
                        thruRecipSub.Visible = false;
                        SetAdditionalThruVisibleForLRX();
                        if (CalType == AC_MiddleTierPublic.MTEnum.CalType.Cal3Port)
                        {
                            if (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == AC_MiddleTierPublic.MTEnum.LRXThreePortCalType.LRL)
                            {
                                lineMatchSub.Visible = true;
                                lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection);
                                lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection);
                                lineMatchSub2.Visible = true;
                                lineMatchSub2.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                                lineMatchSub2Separator.Visible = true;
                                lrxReflective2.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);

                                singletonSub.Visible = false;
                                singletonSubSeparator.Visible = false;

                            }
                            else
                            {
                                lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection);
                                lineMatchSub.Visible = true;
                                lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection);
                                lineMatchSub2.Visible = false;
                                lineMatchSub2Separator.Visible = false;

                                singletonSub.Visible = true;
                                singletonSubSeparator.Visible = true;
                            }                            
                        }
                        else
                        {
                            lineMatchSub.Visible = true;
                            lineMatchSub.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection);
                            lrxReflective.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection);
                            
                            
                            if (MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalB].IsUsed)
                            {
                                lineMatchSub2.Visible = true;
                                lineMatchSub2.ParamLabel = GetAppropriateLineMatchLabel(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalB].PortSelection);
                                lineMatchSub2Separator.Visible = true;
                                lrxReflective2.ParamLabel = GetAppropriateLRXReflectLabel(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalB].PortSelection);
                            }
                            else
                            {
                                lineMatchSub2.Visible = false;
                                lineMatchSub2Separator.Visible = false;
                            }

                            singletonSub.Visible = false;
                            singletonSubSeparator.Visible = false;
                        }
                    }
                    else
                    {
                        lineMatchSub.Visible = false;

                        thruRecipSub.Visible = true;
                        lineMatchSub2.Visible = false;
                        lineMatchSub2Separator.Visible = false;
                        additionalThrusSub.Visible = false;
                        additionalThrusSubSeparator.Visible = false;

                        singletonSub.Visible = false;
                        singletonSubSeparator.Visible = false;
                    }

                    isolationSub.Visible = true;
                    isolationSubSeparator.Visible = true;

                    SetReflectVisible();
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.Cal1Port:
                case AC_MiddleTierPublic.MTEnum.CalType.CalVG:
                case AC_MiddleTierPublic.MTEnum.CalType.VGCAL:

                    thruRecipSub.Visible = false;
                    additionalThrusSub.Visible = false;
                    additionalThrusSubSeparator.Visible = false;
                    thruRecipSubSeparator.Visible = false;
                    lineMatchSub.Visible = false;
                    lineMatchSub2.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    isolationSub.Visible = false;
                    isolationSubSeparator.Visible = false;
                    SetReflectVisible();

                    singletonSub.Visible = false;
                    singletonSubSeparator.Visible = false;

                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.CalResponseLR:
                case AC_MiddleTierPublic.MTEnum.CalType.CalResponseRL:
                case AC_MiddleTierPublic.MTEnum.CalType.DetResponse:
                case AC_MiddleTierPublic.MTEnum.CalType.CalResponseAnyCombo:

                    thruRecipSub.Visible = true;
                    additionalThrusSub.Visible = false;
                    additionalThrusSubSeparator.Visible = false;
                    thruRecipSubSeparator.Visible = true;
                    lineMatchSub.Visible = false;
                    lineMatchSub2.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    isolationSub.Visible = true;
                    isolationSubSeparator.Visible = true;

                    port1Reflect.Visible = false;
                    port1ReflectSeparator.Visible = false;
                    port2Reflect.Visible = false;
                    port2ReflectSeparator.Visible = false;
                    port3Reflect.Visible = false;
                    port3ReflectSeparator.Visible = false;
                    port4Reflect.Visible = false;
                    port4ReflectSeparator.Visible = false;
                    lrxReflective2.Visible = false;
                    lrxReflective.Visible = false;

                    singletonSub.Visible = false;
                    singletonSubSeparator.Visible = false;

                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.CalReflR1:
                case AC_MiddleTierPublic.MTEnum.CalType.CalReflR2:
                case AC_MiddleTierPublic.MTEnum.CalType.CalReflTransfer:
                    thruRecipSub.Visible = false;
                    thruRecipSubSeparator.Visible = false;
                    additionalThrusSub.Visible = false;
                    additionalThrusSubSeparator.Visible = false;
                    lineMatchSub.Visible = false;
                    lineMatchSub2Separator.Visible = false;
                    lineMatchSub2.Visible = false;
                    isolationSub.Visible = false;
                    isolationSubSeparator.Visible = false;
                    SetReflectVisible();

                    singletonSub.Visible = false;
                    singletonSubSeparator.Visible = false;

                    break;

            }
        }

        protected override void AssignConnectorType()
        {
        }

        protected override void SetDoneFunc(bool done)
        {
            doneFunc.Enabled = done;
        }

        protected override void SetSOLXComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
        }

        protected override void SetSSLTComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
        }

        protected override void SetSSSTComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
        }

        private void SetIsolDisable()
        {
            if (ShowThruRecipChecked())
            {
                isolationSub.Enabled = true;
            }
            else
            {
                isolationSub.Enabled = false;
            }
        }

        #region Optimization for performance

        private bool ShowThruRecipChecked()
        {

            return MTCalibrator.CheckIfTransmissionMeasurementComplete();
        }

        private bool ShowReflectionChecked(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
        {
            return MTCalibrator.CheckIfReflectionMeasurementCompletePerPort(p);
        }

        private bool ShowIsolChecked()
        {
            return MTCalibrator.CheckIfAnyIsolMeasurementComplete();
        }

        #endregion

        protected override void SetMeasureComplete()
        {
            AC_MiddleTierPublic.MTEnum.CalPort p = (AC_MiddleTierPublic.MTEnum.CalPort)PortX;

            var calsDone = MTCalibrator.MeasurementsCompletedTable;
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRR:
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRM:
                case AC_MiddleTierPublic.MTEnum.CalMethod.FourPortLRXSmart:
                    break;
            }

            isolationSub.ShowChecked = ShowIsolChecked();

            if (port1Reflect.Visible)
            {
                port1Reflect.ShowChecked = ShowReflectionChecked(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1);
            }

            if (lrxReflective.Visible)
            {
                lrxReflective.ShowChecked = MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection);
            }

            if (lrxReflective2.Visible)
            {
                if (CalType == AC_MiddleTierPublic.MTEnum.CalType.Cal3Port)
                {
                    lrxReflective2.ShowChecked = MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                }
                else
                {
                    lrxReflective2.ShowChecked = MTCalibrator.CheckIfReflectiveMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalB].PortSelection);
                }
            }

            if (lineMatchSub.Visible)
            {
                lineMatchSub.ShowChecked = MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalA].PortSelection);
            }

            if (lineMatchSub2.Visible)
            {
                if (CalType == AC_MiddleTierPublic.MTEnum.CalType.Cal3Port)
                {
                    lineMatchSub2.ShowChecked = MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                }
                else
                {
                    lineMatchSub2.ShowChecked = MTCalibrator.CheckIfLineMatchMeasurementCompleteForLRX(MTCalibrator.LRXParams.LRXSubSetCollections[AC_MiddleTierPublic.MTEnum.CalNum.CalB].PortSelection);
                }
            }

            if (port2Reflect.Visible)
            {
                port2Reflect.ShowChecked = ShowReflectionChecked(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2);
            }

            if (port3Reflect.Visible)
            {
                port3Reflect.ShowChecked = ShowReflectionChecked(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3);
            }

            if (port4Reflect.Visible)
            {
                port4Reflect.ShowChecked = ShowReflectionChecked(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4);
            }

            if (thruRecipSub.Visible)
            {
                thruRecipSub.ShowChecked = ShowThruRecipChecked();
            }

            if (singletonSub.Visible)
            {
                singletonSub.ShowChecked = ShowReflectionChecked(MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort);
            }

            if (additionalThrusSub.Visible)
            {
                additionalThrusSub.ShowChecked = ShowThruRecipChecked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.port1Reflect = new SolriFen.MenuComponents.SubRMenuItem();
            this.port1ReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2Reflect = new SolriFen.MenuComponents.SubRMenuItem();
            this.port2ReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port3Reflect = new SolriFen.MenuComponents.SubRMenuItem();
            this.port3ReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4Reflect = new SolriFen.MenuComponents.SubRMenuItem();
            this.port4ReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.doneFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.doneFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cancelFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.cancelFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.modifyCalSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modfySetupGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.thruRecipSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.thruRecipSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineMatchSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.isolationSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.isolationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.portSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineMatchSub2 = new SolriFen.MenuComponents.SubRMenuItem();
            this.lineMatchSub2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.lrxReflective = new SolriFen.MenuComponents.SubRMenuItem();
            this.lrxReflective2 = new SolriFen.MenuComponents.SubRMenuItem();
            this.additionalThrusSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.additionalThrusSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.singletonSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.singletonSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 1062);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(181, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "One Port Cal/s";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupSub,
            this.modifyCalSetupSubSeparator,
            this.modfySetupGrpSeparator,
            this.portSelection,
            this.portSelectionSeparator,
            this.port1Reflect,
            this.lrxReflective,
            this.port1ReflectSeparator,
            this.port2Reflect,
            this.lrxReflective2,
            this.port2ReflectSeparator,
            this.port3Reflect,
            this.port3ReflectSeparator,
            this.port4Reflect,
            this.port4ReflectSeparator,
            this.thruRecipSub,
            this.lineMatchSub,
            this.thruRecipSubSeparator,
            this.lineMatchSub2,
            this.lineMatchSub2Separator,
            this.singletonSub,
            this.singletonSubSeparator,
            this.additionalThrusSub,
            this.additionalThrusSubSeparator,
            this.isolationSub,
            this.isolationSubSeparator,
            this.doneFunc,
            this.doneFuncSeparator,
            this.cancelFunc,
            this.cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1062);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // port1Reflect
            // 
            this.port1Reflect.ActiveItem = false;
            this.port1Reflect.AutoSize = false;
            this.port1Reflect.HasAssociatedTable = false;
            this.port1Reflect.Name = "port1Reflect";
            this.port1Reflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1Reflect.ParamLabel = "Reflective Device P1";
            this.port1Reflect.RadioGroupName = null;
            this.port1Reflect.RadioSelected = false;
            this.port1Reflect.Rollover = false;
            this.port1Reflect.ShowChecked = false;
            this.port1Reflect.ShowHasSubMenu = true;
            this.port1Reflect.ShowRadio = true;
            this.port1Reflect.Size = new System.Drawing.Size(198, 58);
            this.port1Reflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.port1Reflect.TableName = null;
            this.port1Reflect.Text = "Reflective Device P1";
            this.port1Reflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port1ReflectSeparator
            // 
            this.port1ReflectSeparator.Name = "port1ReflectSeparator";
            this.port1ReflectSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port2Reflect
            // 
            this.port2Reflect.ActiveItem = false;
            this.port2Reflect.AutoSize = false;
            this.port2Reflect.HasAssociatedTable = false;
            this.port2Reflect.Name = "port2Reflect";
            this.port2Reflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2Reflect.ParamLabel = "Reflective Device P2";
            this.port2Reflect.RadioGroupName = null;
            this.port2Reflect.RadioSelected = false;
            this.port2Reflect.Rollover = false;
            this.port2Reflect.ShowChecked = false;
            this.port2Reflect.ShowHasSubMenu = true;
            this.port2Reflect.ShowRadio = true;
            this.port2Reflect.Size = new System.Drawing.Size(198, 58);
            this.port2Reflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.port2Reflect.TableName = null;
            this.port2Reflect.Text = "Reflective Device P2";
            this.port2Reflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port2ReflectSeparator
            // 
            this.port2ReflectSeparator.Name = "port2ReflectSeparator";
            this.port2ReflectSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port3Reflect
            // 
            this.port3Reflect.ActiveItem = false;
            this.port3Reflect.AutoSize = false;
            this.port3Reflect.HasAssociatedTable = false;
            this.port3Reflect.Name = "port3Reflect";
            this.port3Reflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3Reflect.ParamLabel = "Reflective Device P3";
            this.port3Reflect.RadioGroupName = null;
            this.port3Reflect.RadioSelected = false;
            this.port3Reflect.Rollover = false;
            this.port3Reflect.ShowChecked = false;
            this.port3Reflect.ShowHasSubMenu = true;
            this.port3Reflect.ShowRadio = true;
            this.port3Reflect.Size = new System.Drawing.Size(198, 58);
            this.port3Reflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.port3Reflect.TableName = null;
            this.port3Reflect.Text = "Reflective Device P3";
            this.port3Reflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port3ReflectSeparator
            // 
            this.port3ReflectSeparator.Name = "port3ReflectSeparator";
            this.port3ReflectSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port4Reflect
            // 
            this.port4Reflect.ActiveItem = false;
            this.port4Reflect.AutoSize = false;
            this.port4Reflect.HasAssociatedTable = false;
            this.port4Reflect.Name = "port4Reflect";
            this.port4Reflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4Reflect.ParamLabel = "Reflective Device P4";
            this.port4Reflect.RadioGroupName = null;
            this.port4Reflect.RadioSelected = false;
            this.port4Reflect.Rollover = false;
            this.port4Reflect.ShowChecked = false;
            this.port4Reflect.ShowHasSubMenu = true;
            this.port4Reflect.ShowRadio = true;
            this.port4Reflect.Size = new System.Drawing.Size(198, 58);
            this.port4Reflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.port4Reflect.TableName = null;
            this.port4Reflect.Text = "Reflective Device P4";
            this.port4Reflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port4ReflectSeparator
            // 
            this.port4ReflectSeparator.Name = "port4ReflectSeparator";
            this.port4ReflectSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // doneFunc
            // 
            this.doneFunc.ActiveItem = false;
            this.doneFunc.AutoSize = false;
            this.doneFunc.HasAssociatedTable = false;
            this.doneFunc.Name = "doneFunc";
            this.doneFunc.NeedRedraw = true;
            this.doneFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.doneFunc.ParamLabel = "Done";
            this.doneFunc.RadioGroupName = null;
            this.doneFunc.RadioSelected = false;
            this.doneFunc.Rollover = false;
            this.doneFunc.ShowChecked = false;
            this.doneFunc.ShowHasSubMenu = false;
            this.doneFunc.ShowRadio = true;
            this.doneFunc.Size = new System.Drawing.Size(198, 58);
            this.doneFunc.SubMenuName = null;
            this.doneFunc.TableName = null;
            this.doneFunc.Text = "Done";
            this.doneFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // doneFuncSeparator
            // 
            this.doneFuncSeparator.Name = "doneFuncSeparator";
            this.doneFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // cancelFunc
            // 
            this.cancelFunc.ActiveItem = false;
            this.cancelFunc.AutoSize = false;
            this.cancelFunc.HasAssociatedTable = false;
            this.cancelFunc.Name = "cancelFunc";
            this.cancelFunc.NeedRedraw = true;
            this.cancelFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cancelFunc.ParamLabel = "Abort Cal";
            this.cancelFunc.RadioGroupName = null;
            this.cancelFunc.RadioSelected = false;
            this.cancelFunc.Rollover = false;
            this.cancelFunc.ShowChecked = false;
            this.cancelFunc.ShowHasSubMenu = false;
            this.cancelFunc.ShowRadio = true;
            this.cancelFunc.Size = new System.Drawing.Size(198, 58);
            this.cancelFunc.SubMenuName = null;
            this.cancelFunc.TableName = null;
            this.cancelFunc.Text = "Abort Cal";
            this.cancelFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // cancelFuncSeparator
            // 
            this.cancelFuncSeparator.Name = "cancelFuncSeparator";
            this.cancelFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // modifyCalSetupSub
            // 
            this.modifyCalSetupSub.ActiveItem = false;
            this.modifyCalSetupSub.AutoSize = false;
            this.modifyCalSetupSub.HasAssociatedTable = false;
            this.modifyCalSetupSub.Name = "modifyCalSetupSub";
            this.modifyCalSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetupSub.ParamLabel = "Modify Cal Setup";
            this.modifyCalSetupSub.RadioGroupName = null;
            this.modifyCalSetupSub.RadioSelected = false;
            this.modifyCalSetupSub.Rollover = false;
            this.modifyCalSetupSub.ShowChecked = false;
            this.modifyCalSetupSub.ShowHasSubMenu = true;
            this.modifyCalSetupSub.ShowRadio = true;
            this.modifyCalSetupSub.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetupSub.SubMenuName = "RFCalModifyCalSetupMenu";
            this.modifyCalSetupSub.TableName = null;
            this.modifyCalSetupSub.Text = "Modify Cal Setup";
            this.modifyCalSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupSubSeparator
            // 
            this.modifyCalSetupSubSeparator.Name = "modifyCalSetupSubSeparator";
            this.modifyCalSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // modfySetupGrpSeparator
            // 
            this.modfySetupGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modfySetupGrpSeparator.Name = "modfySetupGrpSeparator";
            this.modfySetupGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // thruRecipSub
            // 
            this.thruRecipSub.ActiveItem = false;
            this.thruRecipSub.AutoSize = false;
            this.thruRecipSub.HasAssociatedTable = false;
            this.thruRecipSub.Name = "thruRecipSub";
            this.thruRecipSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruRecipSub.ParamLabel = "Thru/Recip";
            this.thruRecipSub.RadioGroupName = null;
            this.thruRecipSub.RadioSelected = false;
            this.thruRecipSub.Rollover = false;
            this.thruRecipSub.ShowChecked = false;
            this.thruRecipSub.ShowHasSubMenu = true;
            this.thruRecipSub.ShowRadio = true;
            this.thruRecipSub.Size = new System.Drawing.Size(198, 58);
            this.thruRecipSub.SubMenuName = "RFCalPerformThruRecipMenu";
            this.thruRecipSub.TableName = null;
            this.thruRecipSub.Text = "Thru/Recip";
            this.thruRecipSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruRecipSubSeparator
            // 
            this.thruRecipSubSeparator.Name = "thruRecipSubSeparator";
            this.thruRecipSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lineMatchSub
            // 
            this.lineMatchSub.ActiveItem = false;
            this.lineMatchSub.AutoSize = false;
            this.lineMatchSub.HasAssociatedTable = false;
            this.lineMatchSub.Name = "lineMatchSub";
            this.lineMatchSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineMatchSub.ParamLabel = "Lines/Matches";
            this.lineMatchSub.RadioGroupName = null;
            this.lineMatchSub.RadioSelected = false;
            this.lineMatchSub.Rollover = false;
            this.lineMatchSub.ShowChecked = false;
            this.lineMatchSub.ShowHasSubMenu = true;
            this.lineMatchSub.ShowRadio = true;
            this.lineMatchSub.Size = new System.Drawing.Size(198, 58);
            this.lineMatchSub.SubMenuName = "RFCalPerformLRXLineMatchMenu";
            this.lineMatchSub.TableName = null;
            this.lineMatchSub.Text = "Lines/Matches";
            this.lineMatchSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // isolationSub
            // 
            this.isolationSub.ActiveItem = false;
            this.isolationSub.AutoSize = false;
            this.isolationSub.HasAssociatedTable = false;
            this.isolationSub.Name = "isolationSub";
            this.isolationSub.NeedRedraw = true;
            this.isolationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.isolationSub.ParamLabel = "Isolation (Optional)";
            this.isolationSub.RadioGroupName = null;
            this.isolationSub.RadioSelected = false;
            this.isolationSub.Rollover = false;
            this.isolationSub.ShowChecked = false;
            this.isolationSub.ShowHasSubMenu = true;
            this.isolationSub.ShowRadio = true;
            this.isolationSub.Size = new System.Drawing.Size(198, 58);
            this.isolationSub.SubMenuName = "RFCalPerformIsolationMenu";
            this.isolationSub.TableName = null;
            this.isolationSub.Text = "Isolation (Optional)";
            this.isolationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // isolationSubSeparator
            // 
            this.isolationSubSeparator.Name = "isolationSubSeparator";
            this.isolationSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portSelection
            // 
            this.portSelection.ActiveItem = false;
            this.portSelection.AutoSize = false;
            this.portSelection.Enabled = false;
            this.portSelection.HasAssociatedTable = false;
            this.portSelection.Name = "portSelection";
            this.portSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelection.ParamLabel = "Port Selected";
            this.portSelection.RadioGroupName = null;
            this.portSelection.RadioSelected = false;
            this.portSelection.Rollover = false;
            this.portSelection.Selection = "1,2";
            this.portSelection.ShowChecked = false;
            this.portSelection.ShowHasSubMenu = false;
            this.portSelection.ShowRadio = true;
            this.portSelection.Size = new System.Drawing.Size(198, 58);
            this.portSelection.SubMenuName = null;
            this.portSelection.TableName = null;
            this.portSelection.Text = "Port Selected";
            this.portSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portSelectionSeparator
            // 
            this.portSelectionSeparator.Name = "portSelectionSeparator";
            this.portSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lineMatchSub2
            // 
            this.lineMatchSub2.ActiveItem = false;
            this.lineMatchSub2.AutoSize = false;
            this.lineMatchSub2.HasAssociatedTable = false;
            this.lineMatchSub2.Name = "lineMatchSub2";
            this.lineMatchSub2.NeedRedraw = true;
            this.lineMatchSub2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineMatchSub2.ParamLabel = "Lines/Matches";
            this.lineMatchSub2.RadioGroupName = null;
            this.lineMatchSub2.RadioSelected = false;
            this.lineMatchSub2.Rollover = false;
            this.lineMatchSub2.ShowChecked = false;
            this.lineMatchSub2.ShowHasSubMenu = true;
            this.lineMatchSub2.ShowRadio = true;
            this.lineMatchSub2.Size = new System.Drawing.Size(198, 58);
            this.lineMatchSub2.SubMenuName = "RFCalPerformLRXLineMatchMenu";
            this.lineMatchSub2.TableName = null;
            this.lineMatchSub2.Text = "Lines/Matches";
            this.lineMatchSub2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lineMatchSub2Separator
            // 
            this.lineMatchSub2Separator.Name = "lineMatchSub2Separator";
            this.lineMatchSub2Separator.Size = new System.Drawing.Size(179, 6);
            // 
            // lrxReflective
            // 
            this.lrxReflective.ActiveItem = false;
            this.lrxReflective.AutoSize = false;
            this.lrxReflective.HasAssociatedTable = false;
            this.lrxReflective.Name = "lrxReflective";
            this.lrxReflective.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lrxReflective.ParamLabel = "PortXY Reflect";
            this.lrxReflective.RadioGroupName = null;
            this.lrxReflective.RadioSelected = false;
            this.lrxReflective.Rollover = false;
            this.lrxReflective.ShowChecked = false;
            this.lrxReflective.ShowHasSubMenu = true;
            this.lrxReflective.ShowRadio = true;
            this.lrxReflective.Size = new System.Drawing.Size(198, 58);
            this.lrxReflective.SubMenuName = "RFCalPerformLRXReflectiveMenu";
            this.lrxReflective.TableName = null;
            this.lrxReflective.Text = "PortXY Reflect";
            this.lrxReflective.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lrxReflective2
            // 
            this.lrxReflective2.ActiveItem = false;
            this.lrxReflective2.AutoSize = false;
            this.lrxReflective2.HasAssociatedTable = false;
            this.lrxReflective2.Name = "lrxReflective2";
            this.lrxReflective2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lrxReflective2.ParamLabel = "Port WZ Reflect";
            this.lrxReflective2.RadioGroupName = null;
            this.lrxReflective2.RadioSelected = false;
            this.lrxReflective2.Rollover = false;
            this.lrxReflective2.ShowChecked = false;
            this.lrxReflective2.ShowHasSubMenu = true;
            this.lrxReflective2.ShowRadio = true;
            this.lrxReflective2.Size = new System.Drawing.Size(198, 58);
            this.lrxReflective2.SubMenuName = "RFCalPerformLRXReflectiveMenu";
            this.lrxReflective2.TableName = null;
            this.lrxReflective2.Text = "Port WZ Reflect";
            this.lrxReflective2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // additionalThrusSub
            // 
            this.additionalThrusSub.ActiveItem = false;
            this.additionalThrusSub.AutoSize = false;
            this.additionalThrusSub.HasAssociatedTable = false;
            this.additionalThrusSub.Name = "additionalThrusSub";
            this.additionalThrusSub.NeedRedraw = true;
            this.additionalThrusSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.additionalThrusSub.ParamLabel = "Thru/Recip";
            this.additionalThrusSub.RadioGroupName = null;
            this.additionalThrusSub.RadioSelected = false;
            this.additionalThrusSub.Rollover = false;
            this.additionalThrusSub.ShowChecked = false;
            this.additionalThrusSub.ShowHasSubMenu = true;
            this.additionalThrusSub.ShowRadio = true;
            this.additionalThrusSub.Size = new System.Drawing.Size(198, 58);
            this.additionalThrusSub.SubMenuName = "RFCalPerformThruRecipMenu";
            this.additionalThrusSub.TableName = null;
            this.additionalThrusSub.Text = "subRMenuItem1";
            this.additionalThrusSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // additionalThrusSubSeparator
            // 
            this.additionalThrusSubSeparator.Name = "additionalThrusSubSeparator";
            this.additionalThrusSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // singletonSub
            // 
            this.singletonSub.ActiveItem = false;
            this.singletonSub.AutoSize = false;
            this.singletonSub.HasAssociatedTable = false;
            this.singletonSub.Name = "singletonSub";
            this.singletonSub.NeedRedraw = true;
            this.singletonSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.singletonSub.ParamLabel = "Singleton Reflect";
            this.singletonSub.RadioGroupName = null;
            this.singletonSub.RadioSelected = false;
            this.singletonSub.Rollover = false;
            this.singletonSub.ShowChecked = false;
            this.singletonSub.ShowHasSubMenu = true;
            this.singletonSub.ShowRadio = true;
            this.singletonSub.Size = new System.Drawing.Size(198, 58);
            this.singletonSub.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.singletonSub.TableName = null;
            this.singletonSub.Text = "subRMenuItem1";
            this.singletonSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // singletonSubSeparator
            // 
            this.singletonSubSeparator.Name = "singletonSubSeparator";
            this.singletonSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // RFCalPerform1PortCalSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerform1PortCalMenu";
            this.Name = "RFCalPerform1PortCalSetupMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "One Port Cal/s";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem port1Reflect;
        private ToolStripSeparator port1ReflectSeparator;
        private SubRMenuItem port2Reflect;
        private ToolStripSeparator port2ReflectSeparator;
        private SubRMenuItem port3Reflect;
        private ToolStripSeparator port3ReflectSeparator;
        private SubRMenuItem port4Reflect;
        private ToolStripSeparator port4ReflectSeparator;
        private SubRMenuItem doneFunc;
        private ToolStripSeparator doneFuncSeparator;
        private SubRMenuItem cancelFunc;
        private ToolStripSeparator cancelFuncSeparator;
        private SubRMenuItem modifyCalSetupSub;
        private ToolStripSeparator modifyCalSetupSubSeparator;
        private GroupSeparator modfySetupGrpSeparator;
        private SubRMenuItem thruRecipSub;
        private ToolStripSeparator thruRecipSubSeparator;
        private SubRMenuItem lineMatchSub;
        private SubRMenuItem isolationSub;
        private ToolStripSeparator isolationSubSeparator;
        private SelectionRMenuItem portSelection;
        private ToolStripSeparator portSelectionSeparator;
        private SubRMenuItem lineMatchSub2;
        private ToolStripSeparator lineMatchSub2Separator;
        private SubRMenuItem lrxReflective;
        private SubRMenuItem lrxReflective2;
        private SubRMenuItem additionalThrusSub;
        private ToolStripSeparator additionalThrusSubSeparator;
        private SubRMenuItem singletonSub;
        private ToolStripSeparator singletonSubSeparator;
    }
}
