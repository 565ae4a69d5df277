/*
 * Loads the calibrator's stored LRL/LRX settings into this dialog's controls and keeps the
 * reflection panels in step with the combo boxes. updateThisForm is the entry point: it sets the
 * reference impedance, then the paired port selections, then fills the CalA and CalB groups from
 * the subset held for each calibration. Each group reads line lengths, losses, loss frequencies,
 * match choices, device types and reflect offsets through the GetApprop helpers, which rescale
 * model values into display units and map enums to combo indices. The break-point calculators read
 * those same controls back, so they give the right result only after the lengths and type
 * selections are filled in. They also store the upper and lower band limits in shared fields as a
 * side effect.
 */
using System;

using System.Windows.Forms;

using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortWFourPortLRLCoaxialDlg : BaseRFCalDlg
    {
        /// <summary>
        /// Every getter below goes through this collection on the calibrator, so it always reflects
        /// the calibrator's current LRX parameters rather than a cached copy held by the dialog.
        /// </summary>
        private ILRXSubSetCollection LRXParamsColl
        {
            get
            {
                return MTCalibrator.LRXParams.LRXSubSetCollections;
            }
        }

        private ILRXSubSet GetAppropLRXSubSet(CalNum type)
        {
            return LRXParamsColl[type];
        }

        /// <summary>
        /// Looks up the subset for the calibration, then the device slot, and returns that slot's
        /// line model; the LineLength/LineLoss/LossFreq helpers convert it for display.
        /// </summary>
        private ILRXLineModel GetAppropLineModel(CalNum type, LRXDevicesNum deviceNum)
        {
            return GetAppropLRXSubSet(type).LRXDevice[deviceNum].LineModel;
        }

        /// <summary>
        /// Same lookup as GetAppropLineModel but returns the match model, whose MatchUseInALRM
        /// picks between the port 1 and port 2 match radio buttons.
        /// </summary>
        private ILRXMatchModel GetAppropMatchModel(CalNum type, LRXDevicesNum deviceNum)
        {
            return GetAppropLRXSubSet(type).LRXDevice[deviceNum].MatchModel;
        }

        /// <summary>
        /// Scales the stored length up by 1000 for the numeric box, e.g. 0.025 becomes 25; the
        /// reflect offset lengths are scaled the same way in the update methods.
        /// </summary>
        protected decimal GetAppropLineLength(ILRXLineModel line)
        {
            return Convert.ToDecimal(line.Length * 1000);
        }

        /// <summary>
        /// Divides the stored loss by 1000 for display, e.g. 2500 becomes 2.5.
        /// </summary>
        protected decimal GetAppropLineLoss(ILRXLineModel line)
        {
            return Convert.ToDecimal(line.LineLoss / 1000);
        }

        /// <summary>
        /// Divides the reference frequency by 1e9, so 2.5e9 Hz shows as 2.5 GHz.
        /// </summary>
        protected decimal GetAppropLossFreq(ILRXLineModel line)
        {
            return Convert.ToDecimal(line.RefFrequency / 1e9);
        }

        /// <summary>
        /// Maps a device's type to its combo-box index; any type not listed for that slot, and any
        /// slot other than devices 2, 3 and 4, gives index 0.
        /// </summary>
        protected int GetAppropDeviceTypeSelIndex(ILRXSubSet lrx, LRXDevicesNum deviceNum)
        {
            int result = 0;

            // Devices 2 and 4 offer two entries, Line or Attenuator.
            if (deviceNum == LRXDevicesNum.Device2Type || deviceNum == LRXDevicesNum.Device4Type)
            {
                switch (lrx.LRXDevice[deviceNum].Type)
                {
                    case LRXDeviceType.Line:
                        result = 0;
                        break;
                    case LRXDeviceType.Attenuator:
                        result = 1;
                        break;
                }
            }
            else if (deviceNum == LRXDevicesNum.Device3Type)
            {
                switch (lrx.LRXDevice[deviceNum].Type)
                {
                    case LRXDeviceType.Line:
                        result = 0;
                        break;
                    case LRXDeviceType.Attenuator_2:
                        result = 1;
                        break;
                    case LRXDeviceType.NoDevice:
                        result = 2;
                        break;
                }
            }            
            return result;
        }

        /// <summary>
        /// Maps the reflection type to the combo index: ShortLike 0, OpenLike 1, NotDefined 2; any
        /// other value falls back to 0.
        /// </summary>
        protected int GetAppropTypeOfReflectionIndex(LRXReflectionTypeUse type)
        {
            int result = 0;

            switch (type)
            {
                case LRXReflectionTypeUse.ShortLike:
                    result = 0;
                    break;
                case LRXReflectionTypeUse.OpenLike:
                    result = 1;
                    break;
                case LRXReflectionTypeUse.NotDefined:
                    result = 2;
                    break;
            }
            return result;
        }


        /// <summary>
        /// Derives the recommended band break point for CalA from the line lengths shown on the
        /// form, in the same display units as the length boxes, and returns GHz rounded to 9
        /// decimals.
        /// </summary>
        protected double calculateBreakPointFreqForCalA()
        {
            double breakPtFreq = 0.0;
            // When device 4 is not a line (index other than 0), no length difference applies and
            // the sweep's center frequency is used instead.
            if (device4TypeSelCalA.SelectedIndex == 0)
            {
                decimal L3 = new decimal(0);
                // L3 is device 3's length when device 3 is a line; if device 3 is an attenuator or
                // absent, device 1's length stands in.
                switch (device3TypeSelCalA.SelectedIndex)
                {
                    case 0:
                        L3 = device3LineLengthCalAPE.Value;
                        break;
                    case 1:
                        L3 = device1LineLengthCalAPE.Value;
                        break;
                    default:
                        L3 = device1LineLengthCalAPE.Value;
                        break;
                }

                // Despite its name, this difference is only swapped into place below; it holds |L4
                // - L3| at this point.
                double maxDiff = Convert.ToDouble(Math.Abs(device4LineLengthCalAPE.Value - L3));

                if (device2TypeSelCalA.SelectedIndex == 0)
                {
                    // With device 2 also a line, both differences are known; a zero difference
                    // divides to infinity in double arithmetic rather than throwing.
                    double minDiff = Convert.ToDouble(Math.Abs(device2LineLengthCalAPE.Value - device1LineLengthCalAPE.Value));
                    // After this swap minDiff holds the larger difference and maxDiff the smaller.
                    // Example: L1=10, L2=20 gives 10; L3=10, L4=60 gives 50; swapped, upper =
                    // 400/150 = 2.6667, lower = 25/30 = 0.8333, break point = sqrt(2.2222) =
                    // 1.4907.
                    if (maxDiff > minDiff)
                    {
                        double x = minDiff;
                        minDiff = maxDiff;
                        maxDiff = x;
                    }

                    // These fields are written only on this two-line path; elsewhere they keep
                    // whatever value they held before.
                    upperFreqCalA = 400.0 / (3.0 * minDiff);
                    lowerFreqCalA = 25.0 / (3.0 * maxDiff);
                    breakPtFreq = Math.Sqrt(upperFreqCalA * lowerFreqCalA);
                }
                else
                {
                    // With device 2 not a line, only the lower-limit formula is used, e.g. a
                    // difference of 50 gives 25/150 = 0.1667.
                    breakPtFreq = 25.0 / (3.0 * maxDiff);
                }
            }
            else
            {
                breakPtFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9;
            }

            // Rounding to 9 decimals lets the update methods compare the result, times 1e9,
            // against the stored break point.
            return Math.Round(breakPtFreq, 9);
        }


        /// <summary>
        /// Same calculation as for CalA but reading the CalB controls and writing the CalB
        /// band-limit fields.
        /// </summary>
        protected double calculateBreakPointFreqForCalB()
        {
            double breakPtFreq = 0.0;
            if (device4TypeSelCalB.SelectedIndex == 0)
            {
                decimal L3 = new decimal(0);
                switch (device3TypeSelCalB.SelectedIndex)
                {
                    case 0:
                        L3 = device3LineLengthCalBPE.Value;
                        break;
                    case 1:
                        L3 = device1LineLengthCalBPE.Value;
                        break;
                    default:
                        L3 = device1LineLengthCalBPE.Value;
                        break;
                }

                double maxDiff = Convert.ToDouble(Math.Abs(device4LineLengthCalBPE.Value - L3));

                if (device2TypeSelCalB.SelectedIndex == 0)
                {
                    double minDiff = Convert.ToDouble(Math.Abs(device2LineLengthCalBPE.Value - device1LineLengthCalBPE.Value));
                    if (maxDiff > minDiff)
                    {
                        double x = minDiff;
                        minDiff = maxDiff;
                        maxDiff = x;
                    }

                    upperFreqCalB = 400.0 / (3.0 * minDiff);
                    lowerFreqCalB = 25.0 / (3.0 * maxDiff);

                    breakPtFreq = Math.Sqrt(upperFreqCalB * lowerFreqCalB);
                }
                else
                {
                    breakPtFreq = 25.0 / (3.0 * maxDiff);
                }
            }
            else
            {
                breakPtFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9;
            }

            return Math.Round(breakPtFreq, 9);
        }

        /// <summary>
        /// Port selection has to run before the per-calibration updates because it sets calAPort
        /// and calBPort from both subsets together.
        /// </summary>
        protected virtual void updateThisForm()
        {
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            updatePortSelection();

            updateThisFormCalA();
            updateThisFormCalB();
        }

        /// <summary>
        /// Fills every CalB control from the CalB subset; unlike the CalA pass it also sets the
        /// CalB check box from IsUsed.
        /// </summary>
        private void updateThisFormCalB()
        {
            const CalNum type = CalNum.CalB;

            ILRXSubSet temLRX = GetAppropLRXSubSet(type);

            // calB
            if (temLRX.IsUsed) calBCheckBox.Checked = true;
            else calBCheckBox.Checked = false;

            // The second band's panel is shown for any band count other than 1.
            if (temLRX.NumBands == 1)
            {
                band2PanelCalB.Visible = false;
            }
            else
            {
                band2PanelCalB.Visible = true;
            }

            CalBPort = temLRX.PortSelection;

            // Any reference-plane location other than the end of device 2 selects the middle radio
            // button.
            if (temLRX.RefPlaneLocation == LRXRefPlaneLocation.EndOfDevice2_Port3_Port4)
            {
                refPlaneLocEndCalB.Checked = true;
            }
            else
            {
                refPlaneLocMiddleCalB.Checked = true;
            }

            ILRXLineModel temLine = GetAppropLineModel(type, LRXDevicesNum.Device1Length);
            device1LineLengthCalBPE.Value = GetAppropLineLength(temLine);
            device1LineLossCalBPE.Value = GetAppropLineLoss(temLine);
            device1LossFreqCalBPE.Value = GetAppropLossFreq(temLine);

            temLine = GetAppropLineModel(type, LRXDevicesNum.Device2Length);
            device2LineLengthCalBPE.Value = GetAppropLineLength(temLine);

            temLine = GetAppropLineModel(type, LRXDevicesNum.Device3Length);
            device3LineLengthCalBPE.Value = GetAppropLineLength(temLine);
            device3LineLossCalBPE.Value = GetAppropLineLoss(temLine);
            device3LossFreqCalBPE.Value = GetAppropLossFreq(temLine);

            temLine = GetAppropLineModel(type, LRXDevicesNum.Device4Length);
            device4LineLengthCalBPE.Value = GetAppropLineLength(temLine);

            ILRXMatchModel temMatch = GetAppropMatchModel(type, LRXDevicesNum.Device2Type);
            // Any match type other than PortOneMatch selects the port 2 radio button.
            if (temMatch.MatchUseInALRM == LRXMatchType.PortOneMatch) usePort1MatchB1CalB.Checked = true;
            else usePort2MatchB1CalB.Checked = true;

            temMatch = GetAppropMatchModel(type, LRXDevicesNum.Device4Type);
            if (temMatch.MatchUseInALRM == LRXMatchType.PortOneMatch) usePort1MatchB2CalB.Checked = true;
            else usePort2MatchB2CalB.Checked = true;

            // Type indices must be set before the break-point calculation below, which reads these
            // selections and the length boxes filled above.
            device2TypeSelCalB.SelectedIndex = GetAppropDeviceTypeSelIndex(temLRX, LRXDevicesNum.Device2Type);
            device3TypeSelCalB.SelectedIndex = GetAppropDeviceTypeSelIndex(temLRX, LRXDevicesNum.Device3Type);
            device4TypeSelCalB.SelectedIndex = GetAppropDeviceTypeSelIndex(temLRX, LRXDevicesNum.Device4Type);

            typeOfReflectionB1CalB.SelectedIndex = GetAppropTypeOfReflectionIndex(temLRX.Band1ReflectionTypeToUse);
            typeOfReflectionB2CalB.SelectedIndex = GetAppropTypeOfReflectionIndex(temLRX.Band2ReflectionTypeToUse);

            double breakPtFreq = calculateBreakPointFreqCalB();
            // An exact match with the recommended value (in Hz) ticks "use recommended"; otherwise
            // the stored value goes into the custom box and the recommended one into the text box
            // for reference.
            if (temLRX.BreakPointFrequency == breakPtFreq * 1e9)
            {
                useRecommendValueCalB.Checked = true;
                bandBreakPtValueTextBoxCalB.Text = Convert.ToString(temLRX.BreakPointFrequency / 1e9);
            }
            else
            {
                defineOwnValueCalB.Checked = true;
                defineOwnValueCalBPE.Value = Convert.ToDecimal(temLRX.BreakPointFrequency / 1e9);
                bandBreakPtValueTextBoxCalB.Text = breakPtFreq.ToString();
            }

            shortOffsetLengthCalBPE.Value = Convert.ToDecimal(temLRX.ReflectComponent.ShortLike.OffsetLength * 1000);
            openOffsetLengthCalBPE.Value = Convert.ToDecimal(temLRX.ReflectComponent.OpenLike.OffsetLength * 1000);

            // The band-count radio buttons are set last, after the band-2 panel visibility chosen
            // above.
            if (temLRX.NumBands == 1) oneBandSelCalB.Checked = true;
            else twoBandSelCalB.Checked = true;
        }

        /// <summary>
        /// Reads both stored ports, but only CalA's port chooses the radio buttons; CalB is always
        /// shown on the complementary pair, e.g. One_Four for CalA ticks Two_Three for CalB.
        /// </summary>
        protected void updatePortSelection()
        {
            calAPort = GetAppropLRXSubSet(CalNum.CalA).PortSelection;
            calBPort = GetAppropLRXSubSet(CalNum.CalB).PortSelection;

            switch (calAPort)
            {
                case TransmissionPort.One_Three:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    break;
                case TransmissionPort.One_Four:
                    oneFourCalA.Checked = true;
                    twoThreeCalB.Checked = true;
                    break;
                case TransmissionPort.Two_Three:
                    twoThreeCalA.Checked = true;
                    oneFourCalB.Checked = true;
                    break;
                case TransmissionPort.Two_Four:
                    twoFourCalA.Checked = true;
                    oneThreeCalB.Checked = true;
                    break;
                // Any unrecognised CalA port resets both selections to One_Three and Two_Four,
                // overwriting the values just read.
                default:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    calAPort = TransmissionPort.One_Three;
                    calBPort = TransmissionPort.Two_Four;
                    break;
            }
        }

        /// <summary>
        /// Mirrors updateThisFormCalB for the CalA controls, without touching any enable check box.
        /// </summary>
        private void updateThisFormCalA()
        {
            const CalNum type = CalNum.CalA;

            ILRXSubSet temLRX = GetAppropLRXSubSet(type);

            if (temLRX.NumBands == 1)
            {
                band2PanelCalA.Visible = false;
            }
            else
            {
                band2PanelCalA.Visible = true;
            }

            if (temLRX.RefPlaneLocation == LRXRefPlaneLocation.EndOfDevice2_Port3_Port4)
            {
                refPlaneLocEndCalA.Checked = true;
            }
            else
            {
                refPlaneLocMiddleCalA.Checked = true;
            }

            ILRXLineModel temLine = GetAppropLineModel(type, LRXDevicesNum.Device1Length);
            device1LineLengthCalAPE.Value = GetAppropLineLength(temLine);
            device1LineLossCalAPE.Value = GetAppropLineLoss(temLine);
            device1LossFreqCalAPE.Value = GetAppropLossFreq(temLine);

            temLine = GetAppropLineModel(type, LRXDevicesNum.Device2Length);
            device2LineLengthCalAPE.Value = GetAppropLineLength(temLine);

            temLine = GetAppropLineModel(type, LRXDevicesNum.Device3Length);
            device3LineLengthCalAPE.Value = GetAppropLineLength(temLine);
            device3LineLossCalAPE.Value = GetAppropLineLoss(temLine);
            device3LossFreqCalAPE.Value = GetAppropLossFreq(temLine);

            temLine = GetAppropLineModel(type, LRXDevicesNum.Device4Length);
            device4LineLengthCalAPE.Value = GetAppropLineLength(temLine);

            ILRXMatchModel temMatch = GetAppropMatchModel(type, LRXDevicesNum.Device2Type);
            if (temMatch.MatchUseInALRM == LRXMatchType.PortOneMatch) usePort1MatchB1CalA.Checked = true;
            else usePort2MatchB1CalA.Checked = true;

            temMatch = GetAppropMatchModel(type, LRXDevicesNum.Device4Type);
            if (temMatch.MatchUseInALRM == LRXMatchType.PortOneMatch) usePort1MatchB2CalA.Checked = true;
            else usePort2MatchB2CalA.Checked = true;

            device2TypeSelCalA.SelectedIndex = GetAppropDeviceTypeSelIndex(temLRX, LRXDevicesNum.Device2Type);
            device3TypeSelCalA.SelectedIndex = GetAppropDeviceTypeSelIndex(temLRX, LRXDevicesNum.Device3Type);
            device4TypeSelCalA.SelectedIndex = GetAppropDeviceTypeSelIndex(temLRX, LRXDevicesNum.Device4Type);

            typeOfReflectionB1CalA.SelectedIndex = GetAppropTypeOfReflectionIndex(temLRX.Band1ReflectionTypeToUse);
            typeOfReflectionB2CalA.SelectedIndex = GetAppropTypeOfReflectionIndex(temLRX.Band2ReflectionTypeToUse);

            // The recommended value is recomputed from the controls just filled, so the comparison
            // uses the lengths loaded from the calibrator.
            double breakPtFreq = calculateBreakPointFreqCalA();
            if (temLRX.BreakPointFrequency == breakPtFreq * 1e9)
            {
                useRecommendValueCalA.Checked = true;
                bandBreakPtValueTextBoxCalA.Text = Convert.ToString(temLRX.BreakPointFrequency / 1e9);
            }
            else
            {
                defineOwnValueCalA.Checked = true;
                defineOwnValueCalAPE.Value = Convert.ToDecimal(temLRX.BreakPointFrequency / 1e9);
                bandBreakPtValueTextBoxCalA.Text = breakPtFreq.ToString();
            }

            shortOffsetLengthCalAPE.Value = Convert.ToDecimal(temLRX.ReflectComponent.ShortLike.OffsetLength * 1000);
            openOffsetLengthCalAPE.Value = Convert.ToDecimal(temLRX.ReflectComponent.OpenLike.OffsetLength * 1000);

            if (temLRX.NumBands == 1) oneBandSelCalA.Checked = true;
            else twoBandSelCalA.Checked = true;
        }
        /// <summary>
        /// Closes the dialog without writing anything back to the calibrator.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Index 0 and 1 show a single reflect panel, short-like or open-like, unless band 2 is
        /// visible with a different choice, in which case both panels stay visible. Any other index
        /// shows the band-1 match group and both panels.
        /// </summary>
        private void ConfigureSetupTypeOfReflectionChangeB1CalB()
        {
            if (typeOfReflectionB1CalB.SelectedIndex == 0)
            {
                // Short Like
                if (typeOfReflectionB2CalB.Visible && typeOfReflectionB2CalB.SelectedIndex != typeOfReflectionB1CalB.SelectedIndex)
                {
                    this.setOpenShortLikeComp(CalNum.CalB);
                }
                else
                {
                    this.setShortLikeComponent(true, CalNum.CalB);
                }
                useMatchB1CalBGrpBox.Visible = false;
            }
            else if (typeOfReflectionB1CalB.SelectedIndex == 1)
            {
                // Open Like
                if (typeOfReflectionB2CalB.Visible && typeOfReflectionB2CalB.SelectedIndex != typeOfReflectionB1CalB.SelectedIndex)
                {
                    this.setOpenShortLikeComp(CalNum.CalB);
                }
                else
                {
                    this.setShortLikeComponent(false, CalNum.CalB);
                }
                useMatchB1CalBGrpBox.Visible = false;
            }
            else
            {
                // Use Match
                useMatchB1CalBGrpBox.Visible = true;
                this.setOpenShortLikeComp(CalNum.CalB);
            }
        }

        /// <summary>
        /// Band-2 combo changes go straight to the shared configuration routine.
        /// </summary>
        private void typeOfReflectionB2CalB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureSetupTypeOfReflectionChangeB2CalB();
        }

        /// <summary>
        /// Does nothing unless two bands are selected, so with one band the panels keep the state
        /// band 1 left them in.
        /// </summary>
        private void ConfigureSetupTypeOfReflectionChangeB2CalB()
        {
            if (twoBandSelCalB.Checked)
            {
                if (typeOfReflectionB2CalB.SelectedIndex == 0)
                {
                    useMatchB2CalBGrpBox.Visible = false;
                    // A band-2 choice that differs from band 1 needs both panels, since each band
                    // then uses a different reflect standard.
                    if (typeOfReflectionB2CalB.SelectedIndex != typeOfReflectionB1CalB.SelectedIndex)
                    {
                        this.setOpenShortLikeComp(CalNum.CalB);
                    }
                    else
                    {
                        this.setShortLikeComponent(true, CalNum.CalB);
                    }
                }
                else if (typeOfReflectionB2CalB.SelectedIndex == 1)
                {
                    useMatchB2CalBGrpBox.Visible = false;
                    if (typeOfReflectionB2CalB.SelectedIndex != typeOfReflectionB1CalB.SelectedIndex)
                    {
                        this.setOpenShortLikeComp(CalNum.CalB);
                    }
                    else
                    {
                        this.setShortLikeComponent(false, CalNum.CalB);
                    }
                }
                else
                {
                    useMatchB2CalBGrpBox.Visible = true;
                    this.setOpenShortLikeComp(CalNum.CalB);
                }
            }
        }

        /// <summary>
        /// Shows exactly one of the two reflect panels for the given calibration: true shows
        /// short-like, false open-like. Any value other than CalA targets the CalB panels.
        /// </summary>
        private void setShortLikeComponent(bool isShortLike, CalNum type)
        {
            if (type == CalNum.CalA)
            {
                openLikePanelCalA.Visible = !isShortLike;
                shortLikePanelCalA.Visible = isShortLike;
            }
            else
            {
                openLikePanelCalB.Visible = !isShortLike;
                shortLikePanelCalB.Visible = isShortLike;
            }
        }

        /// <summary>
        /// Shows both reflect panels for the calibration, which is needed when the bands use
        /// different standards or a match is selected.
        /// </summary>
        private void setOpenShortLikeComp(CalNum type)
        {
            if (type == CalNum.CalA)
            {
                openLikePanelCalA.Visible = true;
                shortLikePanelCalA.Visible = true;
            }
            else
            {
                openLikePanelCalB.Visible = true;
                shortLikePanelCalB.Visible = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
