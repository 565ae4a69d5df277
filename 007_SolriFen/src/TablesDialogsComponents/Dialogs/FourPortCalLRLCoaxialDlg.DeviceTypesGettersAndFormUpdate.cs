/*
 * Keeps the Cal A and Cal B sections of the four-port LRL dialog in step with the user's choices
 * and with the calibrator model. Device-type handlers rebuild dependent combo lists, put back a
 * selection the new list can hold, and show or hide line-length, match and reflect panels through
 * small set* helpers keyed by MTEnum.CalNum. The reflection-type handlers compare the two reflect
 * selections of a set to decide whether the short-like panel, the open-like panel or both appear.
 * Getter helpers read the LRX model from MTCalibrator and scale its values for the editors. The
 * break-point routines derive a frequency from the entered line lengths, and updateThisForm
 * reloads the whole form from the model in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using MTEnum = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class FourPortCalLRLCoaxialDlg : BaseRFCalDlg
    {
        /// <summary>
        /// Rebuilds the Cal A band 2 reflect combo to suit device 4: two choices when device 4 is a
        /// line (index 0), and a third "Use both" choice otherwise.
        /// </summary>
        private void device4TypeSelCalA_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tempReflectTypeIndex;

            // Items.Clear below drops the selection, so the current reflect choice is saved first;
            // "Use both" (2) is saved as 0 because the two-item list has no index 2, and this
            // mapping is also applied when the three-item list is rebuilt.
            if (this.typeOfReflectionB2CalA.SelectedIndex == 2)
                tempReflectTypeIndex = 0;
            else
                tempReflectTypeIndex = this.typeOfReflectionB2CalA.SelectedIndex;

            if (this.device4TypeSelCalA.SelectedIndex == 0)
            {
                this.setDevice4Line(true, MTEnum.CalNum.A);
                this.typeOfReflectionB2CalA.Items.Clear();
                this.typeOfReflectionB2CalA.Items.AddRange(new object[] {
                                                                "Use Short-like component",
                                                                "Use Open-like component"});
            }
            else
            {
                this.setDevice4Line(false, MTEnum.CalNum.A);
                this.typeOfReflectionB2CalA.Items.Clear();
                this.typeOfReflectionB2CalA.Items.AddRange(new object[] {
                                                                "Use Short-like component",
                                                                "Use Open-like component",
                                                                "Use both"});
            }

            // Putting back the saved index changes the selection from the cleared state, so
            // typeOfReflectionB2CalA_SelectedIndexChanged runs again and re-lays out the reflect
            // panels for the new list.
            this.typeOfReflectionB2CalA.SelectedIndex = tempReflectTypeIndex;
        }

        /// <summary>
        /// Index 0 ("Use new line") shows the Cal A device 3 length panel; any other index hides it
        /// and copies the reused device's length into the hidden device 3 editor.
        /// </summary>
        private void device3TypeSelCalA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.device3TypeSelCalA.SelectedIndex == 0)
            {
                this.setDevice3NewLine(true, MTEnum.CalNum.A);
            }
            else
            {
                this.setDevice3NewLine(false, MTEnum.CalNum.A);
                // Index 1 reuses device 1; every other non-zero index, including 2, takes the
                // device 2 length, the same split that calculateBreakPointFreqForCalA makes.
                if (device3TypeSelCalA.SelectedIndex == 1)
                    device3LineLengthCalAPE.Value = device1LineLengthCalAPE.Value;
                else
                    device3LineLengthCalAPE.Value = device2LineLengthCalAPE.Value;
            }
        }

        /// <summary>
        /// Device 2's type decides which choices the Cal B device 3 and band 1 reflect combos
        /// offer, so both lists are rebuilt here and their earlier selections restored.
        /// </summary>
        private void device2TypeSelCalB_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tempDevice3TypeIndex;
            int tempReflectTypeIndex;

            // "Use device 2" (index 2) only exists while device 2 is a line, so it is saved as 0
            // ("Use new line") to stay valid in the shorter list.
            if (this.device3TypeSelCalB.SelectedIndex == 2)
                tempDevice3TypeIndex = 0;
            else
                tempDevice3TypeIndex = this.device3TypeSelCalB.SelectedIndex;

            // Same reasoning for the band 1 reflect combo: "Use both" (2) is saved as 0 before the
            // list is cleared.
            if (this.typeOfReflectionB1CalB.SelectedIndex == 2)
                tempReflectTypeIndex = 0;
            else
                tempReflectTypeIndex = this.typeOfReflectionB1CalB.SelectedIndex;


            // Device 2 as a line (index 0) can serve as device 3, so "Use device 2" is offered,
            // but the reflect list has only the short-like and open-like choices.
            if (device2TypeSelCalB.SelectedIndex == 0)
            {
                this.setDevice2Line(true, MTEnum.CalNum.B);

                this.device3TypeSelCalB.Items.Clear();
                this.typeOfReflectionB1CalB.Items.Clear();

                this.device3TypeSelCalB.Items.AddRange(new Object[]{"Use new line",
                                                           "Use device 1",
                                                           "Use device 2"});
                this.typeOfReflectionB1CalB.Items.AddRange(new object[] {
                                                            "Use Short-like component",
                                                             "Use Open-like component"});
            }
            else
            {
                this.setDevice2Line(false, MTEnum.CalNum.B);

                this.device3TypeSelCalB.Items.Clear();
                this.typeOfReflectionB1CalB.Items.Clear();

                // When device 2 is not a line, device 3 can reuse only device 1, and the band 1
                // reflect combo gains "Use both".
                this.device3TypeSelCalB.Items.AddRange(new Object[]{"Use new line",
                                                           "Use device 1"});
                this.typeOfReflectionB1CalB.Items.AddRange(new object[] { "Use Short-like component",
                    "Use Open-like component",
                    "Use both"});
            }
            // Restoring both indexes after the lists are refilled fires their SelectedIndexChanged
            // handlers, which redo the device 3 panel and the reflect panels for Cal B.
            this.device3TypeSelCalB.SelectedIndex = tempDevice3TypeIndex;
            this.typeOfReflectionB1CalB.SelectedIndex = tempReflectTypeIndex;
        }

        /// <summary>
        /// Cal B twin of device3TypeSelCalA_SelectedIndexChanged: index 0 shows the new-line length
        /// panel, index 1 copies device 1's length and any other index copies device 2's length
        /// into device 3's editor.
        /// </summary>
        private void device3TypeSelCalB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (device3TypeSelCalB.SelectedIndex == 0)
            {
                this.setDevice3NewLine(true, MTEnum.CalNum.B);
            }
            else
            {
                this.setDevice3NewLine(false, MTEnum.CalNum.B);
                if (device3TypeSelCalB.SelectedIndex == 1)
                    device3LineLengthCalBPE.Value = device1LineLengthCalBPE.Value;
                else
                    device3LineLengthCalBPE.Value = device2LineLengthCalBPE.Value;
            }
        }

        /// <summary>
        /// Cal B twin of the device 4 handler: saves the band 2 reflect choice (mapping "Use both"
        /// to 0), rebuilds the list for line or non-line, then restores the index.
        /// </summary>
        private void device4TypeSelCalB_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tempReflectTypeIndex;

            if (this.typeOfReflectionB2CalB.SelectedIndex == 2)
                tempReflectTypeIndex = 0;
            else
                tempReflectTypeIndex = this.typeOfReflectionB2CalB.SelectedIndex;

            if (this.device4TypeSelCalB.SelectedIndex == 0)
            {
                this.setDevice4Line(true, MTEnum.CalNum.B);
                this.typeOfReflectionB2CalB.Items.Clear();
                this.typeOfReflectionB2CalB.Items.AddRange(new object[] {
                                                                "Use Short-like component",
                                                                "Use Open-like component"});
            }
            else
            {
                this.setDevice4Line(false, MTEnum.CalNum.B);
                this.typeOfReflectionB2CalB.Items.Clear();
                this.typeOfReflectionB2CalB.Items.AddRange(new object[] {
                                                                "Use Short-like component",
                                                                "Use Open-like component",
                                                                "Use both"});
            }

            this.typeOfReflectionB2CalB.SelectedIndex = tempReflectTypeIndex;
        }

        /// <summary>
        /// Shows or hides the band 2 panel of the chosen calibration set; any CalNum other than A
        /// is treated as B.
        /// </summary>
        private void setBand2Visible(bool isVisible, MTEnum.CalNum type)
        {
            if (type == MTEnum.CalNum.A)
            {
                this.band2PanelCalA.Visible = isVisible;
            }
            else
            {
                this.band2PanelCalB.Visible = isVisible;
            }
        }

        /// <summary>
        /// A line device 2 shows its length panel; any other type shows the match info button and
        /// the use-match panel instead, so exactly one of the two groups is visible.
        /// </summary>
        private void setDevice2Line(bool isLine, MTEnum.CalNum type)
        {
            if (type == MTEnum.CalNum.A)
            {
                this.lineLengthPanelB1CalA.Visible = isLine;
                this.device2MatchInfoButtonCalA.Visible = !isLine;
                this.useMatchB1PanelCalA.Visible = !isLine;
            }
            else
            {
                this.lineLengthPanelB1CalB.Visible = isLine;
                this.device2MatchInfoButtonCalB.Visible = !isLine;
                this.useMatchB1PanelCalB.Visible = !isLine;
            }
        }

        /// <summary>
        /// Same switch as setDevice2Line for device 4, the band 2 device, using the B2 panels of
        /// the chosen set.
        /// </summary>
        private void setDevice4Line(bool isLine, MTEnum.CalNum type)
        {
            if (type == MTEnum.CalNum.A)
            {
                this.lineLengthPanelB2CalA.Visible = isLine;
                this.device4MatchInfoButtonCalA.Visible = !isLine;
                this.useMatchB2PanelCalA.Visible = !isLine;
            }
            else
            {
                this.lineLengthPanelB2CalB.Visible = isLine;
                this.device4MatchInfoButtonCalB.Visible = !isLine;
                this.useMatchB2PanelCalB.Visible = !isLine;
            }
        }

        /// <summary>
        /// Shows the device 3 length panel only when device 3 is a new line; reused devices take
        /// their length from device 1 or 2.
        /// </summary>
        private void setDevice3NewLine(bool isNewLine, MTEnum.CalNum type)
        {
            if (type == MTEnum.CalNum.A)
            {
                this.device3LinePanelCalA.Visible = isNewLine;
            }
            else
            {
                this.device3LinePanelCalB.Visible = isNewLine;
            }

        }

        private void typeOfReflectionB1CalA_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureSetupTypeOfReflectionB1CalA();
        }

        /// <summary>
        /// Index 0 (short-like) or 1 (open-like) shows that one panel, unless the band 2 reflect
        /// combo is visible and set differently, in which case both panels are needed; any other
        /// index, "Use both" included, shows the use-match group and both panels.
        /// </summary>
        private void ConfigureSetupTypeOfReflectionB1CalA()
        {
            if (typeOfReflectionB1CalA.SelectedIndex == 0)
            {
                // Example: band 1 short-like (0) with band 2 visible at open-like (1) gives 1 !=
                // 0, so both the open-like and short-like panels stay shown.
                if (this.typeOfReflectionB2CalA.Visible && this.typeOfReflectionB2CalA.SelectedIndex != typeOfReflectionB1CalA.SelectedIndex)
                {
                    setOpenShortLikeComp(MTEnum.CalNum.A);
                }
                else
                {
                    setShortLikeComponent(true, MTEnum.CalNum.A);
                }
                useMatchB1CalAGrpBox.Visible = false;
            }
            else if (typeOfReflectionB1CalA.SelectedIndex == 1)
            {
                if (this.typeOfReflectionB2CalA.Visible && this.typeOfReflectionB2CalA.SelectedIndex != typeOfReflectionB1CalA.SelectedIndex)
                {
                    setOpenShortLikeComp(MTEnum.CalNum.A);
                }
                else
                {
                    setShortLikeComponent(false, MTEnum.CalNum.A);
                }
                useMatchB1CalAGrpBox.Visible = false;
            }
            else
            {
                // "Use both" needs the match options for band 1, so its group box is shown
                // alongside both reflect panels.
                useMatchB1CalAGrpBox.Visible = true;
                setOpenShortLikeComp(MTEnum.CalNum.A);
            }

        }

        private void typeOfReflectionB2CalA_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureSetupTypeOfReflectionB2CalA();
        }

        /// <summary>
        /// Mirrors the band 1 logic for band 2 but starts by checking visibility, since in WinForms
        /// Visible is false while the combo or any parent is hidden, and then the method changes
        /// nothing.
        /// </summary>
        private void ConfigureSetupTypeOfReflectionB2CalA()
        {
            if (typeOfReflectionB2CalA.Visible)
            {
                if (typeOfReflectionB2CalA.SelectedIndex == 0)
                {
                    useMatchB2CalAGrpBox.Visible = false;

                    // When band 1 uses the other component, hiding either panel would hide
                    // settings band 1 still needs, so both stay visible.
                    if (typeOfReflectionB2CalA.SelectedIndex != typeOfReflectionB1CalA.SelectedIndex)
                    {
                        setOpenShortLikeComp(MTEnum.CalNum.A);
                    }
                    else
                    {
                        setShortLikeComponent(true, MTEnum.CalNum.A);
                    }

                }
                else if (typeOfReflectionB2CalA.SelectedIndex == 1)
                {
                    useMatchB2CalAGrpBox.Visible = false;

                    if (typeOfReflectionB2CalA.SelectedIndex != typeOfReflectionB1CalA.SelectedIndex)
                    {
                        setOpenShortLikeComp(MTEnum.CalNum.A);
                    }
                    else
                    {
                        setShortLikeComponent(false, MTEnum.CalNum.A);
                    }

                }
                else
                {
                    // "Use both" on band 2 shows its own use-match group box and both reflect
                    // panels.
                    useMatchB2CalAGrpBox.Visible = true;
                    setOpenShortLikeComp(MTEnum.CalNum.A);
                }
            }
        }

        private void typeOfReflectionB1CalB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureSetupTypeOfReflectionB1CalB();
        }

        /// <summary>
        /// Cal B twin of ConfigureSetupTypeOfReflectionB1CalA, comparing against the band 2 combo
        /// of Cal B.
        /// </summary>
        private void ConfigureSetupTypeOfReflectionB1CalB()
        {
            if (typeOfReflectionB1CalB.SelectedIndex == 0)
            {
                if (this.typeOfReflectionB2CalB.Visible && this.typeOfReflectionB2CalB.SelectedIndex != typeOfReflectionB1CalB.SelectedIndex)
                {
                    setOpenShortLikeComp(MTEnum.CalNum.B);
                }
                else
                {
                    setShortLikeComponent(true, MTEnum.CalNum.B);
                }
                useMatchB1CalBGrpBox.Visible = false;
            }
            else if (typeOfReflectionB1CalB.SelectedIndex == 1)
            {
                if (this.typeOfReflectionB2CalB.Visible && this.typeOfReflectionB2CalB.SelectedIndex != typeOfReflectionB1CalB.SelectedIndex)
                {
                    setOpenShortLikeComp(MTEnum.CalNum.B);
                }
                else
                {
                    setShortLikeComponent(false, MTEnum.CalNum.B);
                }
                useMatchB1CalBGrpBox.Visible = false;
            }
            else
            {
                useMatchB1CalBGrpBox.Visible = true;
                setOpenShortLikeComp(MTEnum.CalNum.B);
            }
        }

        private void typeOfReflectionB2CalB_SelectedIndexChanged(object sender, EventArgs e)
        {
            configureSetupForTypeOfReflectionB2CalB();
        }

        /// <summary>
        /// Cal B twin of ConfigureSetupTypeOfReflectionB2CalA; does nothing while the band 2
        /// reflect combo of Cal B is not visible.
        /// </summary>
        private void configureSetupForTypeOfReflectionB2CalB()
        {
            if (typeOfReflectionB2CalB.Visible)
            {
                if (typeOfReflectionB2CalB.SelectedIndex == 0)
                {
                    useMatchB2CalBGrpBox.Visible = false;

                    if (typeOfReflectionB2CalB.SelectedIndex != typeOfReflectionB1CalB.SelectedIndex)
                    {
                        setOpenShortLikeComp(MTEnum.CalNum.B);
                    }
                    else
                    {
                        setShortLikeComponent(true, MTEnum.CalNum.B);
                    }
                }
                else if (typeOfReflectionB2CalB.SelectedIndex == 1)
                {
                    useMatchB2CalBGrpBox.Visible = false;

                    if (typeOfReflectionB2CalB.SelectedIndex != typeOfReflectionB1CalB.SelectedIndex)
                    {
                        setOpenShortLikeComp(MTEnum.CalNum.B);
                    }
                    else
                    {
                        setShortLikeComponent(false, MTEnum.CalNum.B);
                    }
                }
                else
                {
                    useMatchB2CalBGrpBox.Visible = true;
                    setOpenShortLikeComp(MTEnum.CalNum.B);
                }
            }
        }

        /// <summary>
        /// Shows exactly one of the set's reflect panels: short-like when isShortLike is true,
        /// open-like otherwise.
        /// </summary>
        private void setShortLikeComponent(bool isShortLike, MTEnum.CalNum type)
        {
            if (type == MTEnum.CalNum.A)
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
        /// Shows both reflect panels of the set, used when the two bands use different components
        /// or "Use both" is chosen.
        /// </summary>
        private void setOpenShortLikeComp(MTEnum.CalNum type)
        {
            if (type == MTEnum.CalNum.A)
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

        #region Get Methods
        
        ///////////////////////////////////////////////////////////////////////////////////////////////////////
        //ADDED TO MAKE SMALL CODE CHANGES TO WORK WITH BOTH LRR AND LRL
        ///////////////////////////////////////////////////////////////////////////////////////////////////////
        
        private ILRXSubSetCollection LRXParamsColl
        {
            // Reads through MTCalibrator on every access, so callers always see the calibrator's
            // current subset collection.
            get
            {
                return MTCalibrator.LRXParams.LRXSubSetCollections;
            }
        }
        /// <summary>
        /// Indexes the subset collection by calibration set, A or B.
        /// </summary>
        private ILRXSubSet GetAppropLRXSubSet(MTEnum.CalNum type)
        {
            return (LRXParamsColl)[type];
        }
        /// <summary>
        /// Walks subset, device and line model in one chain; the model objects are read from the
        /// calibrator, not stored by the dialog.
        /// </summary>
        private ILRXLineModel GetAppropLineModel(MTEnum.CalNum type, MTEnum.LRXDevicesNum deviceNum)
        {
            return GetAppropLRXSubSet(type).LRXDevice[deviceNum].LineModel;
        }
        private ILRXMatchModel GetAppropMatchModel(MTEnum.CalNum type, MTEnum.LRXDevicesNum deviceNum)
        {
            return GetAppropLRXSubSet(type).LRXDevice[deviceNum].MatchModel;
        }
        /// <summary>
        /// Multiplies the stored length by 1000 for the editor, e.g. 0.0125 becomes 12.5;
        /// Convert.ToDecimal throws OverflowException for NaN, infinity or values outside decimal's
        /// range.
        /// </summary>
        protected decimal GetAppropLineLength(ILRXLineModel line)
        {
            return Convert.ToDecimal(line.Length * 1000.0);
        }

        /// <summary>
        /// Divides the stored loss by 1000 for display, e.g. 2500.0 becomes 2.5.
        /// </summary>
        protected decimal GetAppropLineLoss(ILRXLineModel line)
        {
            return Convert.ToDecimal(line.LineLoss / 1000.0);
        }

        /// <summary>
        /// Divides the reference frequency by 1e9, e.g. 2.5e9 becomes 2.5.
        /// </summary>
        protected decimal GetAppropLossFreq(ILRXLineModel line)
        {
            return Convert.ToDecimal(line.RefFrequency / 1000000000.0);
        }

        protected int GetAppropDeviceTypeSelIndex(ILRXSubSet lrx, MTEnum.LRXDevicesNum deviceNum)
        {
            int tempIndex = 0;
            if (deviceNum == MTEnum.LRXDevicesNum.Device2 || deviceNum == MTEnum.LRXDevicesNum.Device4)
            {
                switch (lrx.LRXDevice[deviceNum].Type)
                {
                    case MTEnum.LRXDeviceType.Line:
                        tempIndex = 0;
                        break;
                    case MTEnum.LRXDeviceType.Open:
                        tempIndex = 1;
                        break;
                }
            }
            else if (deviceNum == MTEnum.LRXDevicesNum.Device3)
            {
                switch (lrx.LRXDevice[deviceNum].Type)
                {
                    case MTEnum.LRXDeviceType.Line:
                        tempIndex = 0;
                        break;
                    case MTEnum.LRXDeviceType.Match:
                        tempIndex = 1;
                        break;
                    case MTEnum.LRXDeviceType.Load:
                        tempIndex = 2;
                        break;
                }
            }
            return tempIndex;
        }

        /// <summary>
        /// Maps the reflect use to the combo order Short 0, Open 1, Both 2; any other value gives
        /// 0.
        /// </summary>
        protected int GetAppropTypeOfReflectionIndex(MTEnum.LRXReflectionTypeUse type)
        {
            int tempIndex = 0;

            switch (type)
            {
                case MTEnum.LRXReflectionTypeUse.Short:
                    tempIndex = 0;
                    break;
                case MTEnum.LRXReflectionTypeUse.Open:
                    tempIndex = 1;
                    break;
                case MTEnum.LRXReflectionTypeUse.Both:
                    tempIndex = 2;
                    break;
            }

            return tempIndex;

        }

        /// <summary>
        /// When device 4 is a line, derives the break-point frequency from length differences: the
        /// device 4 versus device 3 difference, plus the device 2 versus device 1 difference when
        /// device 2 is also a line; otherwise it falls back to the sweep centre.
        /// </summary>
        protected double calculateBreakPointFreqForCalA()
        {
            double tempFreq = 0;

            if (this.device4TypeSelCalA.SelectedIndex == 0)
            {
                Decimal tempMin = 0;

                // Only index 0 takes the device 3 length. "Use device 1" takes the device 1 length
                // and "Use device 2" the device 2 length.
                switch (this.device3TypeSelCalA.SelectedIndex)
                {
                    case 0:
                        tempMin = device3LineLengthCalAPE.Value;
                        break;
                    case 1:
                        tempMin = device1LineLengthCalAPE.Value;
                        break;
                    default:
                        tempMin = device2LineLengthCalAPE.Value;
                        break;
                }
                // minDelta uses the length device 3 stands for; equal lengths give 0, and the
                // double division below then yields infinity, which Math.Round returns unchanged.
                Double minDelta = Convert.ToDouble(Math.Abs(device4LineLengthCalAPE.Value - tempMin));
                // With device 2 also a line there are two length differences, and the break point
                // becomes the geometric mean of the two limits.
                if (device2TypeSelCalA.SelectedIndex == 0)
                {
                    Double maxDelta = Convert.ToDouble(Math.Abs(device2LineLengthCalAPE.Value - device1LineLengthCalAPE.Value));
                    // The swap makes minDelta the smaller difference, so the upper limit always
                    // comes from the larger one.
                    if (minDelta > maxDelta)
                    {
                        Double temp = maxDelta;
                        maxDelta = minDelta;
                        minDelta = temp;
                    }
                    // Example: lengths device 1 = 2, device 2 = 12, device 3 = 2, device 4 = 5
                    // give minDelta 3 and maxDelta 10, so upper 400/30 = 13.333 and lower 25/9 =
                    // 2.778; sqrt of their product 37.04 gives about 6.086.
                    upperFreqCalA = 400 / (3 * maxDelta);
                    lowerFreqCalA = (25.0 / (3.0 * minDelta));
                    tempFreq = Math.Sqrt(upperFreqCalA * lowerFreqCalA);
                }
                else
                {
                    // With only the device 4 pair, the break point is the lower limit alone, e.g.
                    // minDelta 3 gives 25/9 = 2.777777778; upperFreqCalA and lowerFreqCalA keep
                    // their earlier values in this branch.
                    tempFreq = (25.0 / (3.0 * minDelta));
                }
            }
            else
            {
                // When device 4 is not a line, no length difference exists, so the sweep centre
                // frequency divided by 1e9 is used.
                tempFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1000000000.0;
            }



            // Rounding to nine decimal places, e.g. 6.08580619... to 6.085806195.
            return Math.Round(tempFreq, 9);

        }

        /// <summary>
        /// Cal B twin of calculateBreakPointFreqForCalA, using the Cal B editors and setting
        /// upperFreqCalB and lowerFreqCalB.
        /// </summary>
        protected double calculateBreakPointFreqForCalB()
        {
            double tempFreq = 0;

            if (this.device4TypeSelCalB.SelectedIndex == 0)
            {
                Decimal tempMin = 0;

                // Index 0 takes the device 3 length; index 1 takes device 1 and any other index
                // takes device 2, as in device3TypeSelCalB_SelectedIndexChanged.
                switch (this.device3TypeSelCalB.SelectedIndex)
                {
                    case 0:
                        tempMin = device3LineLengthCalBPE.Value;
                        break;
                    case 1:
                        tempMin = device1LineLengthCalBPE.Value;
                        break;
                    default:
                        tempMin = device2LineLengthCalBPE.Value;
                        break;
                }

                Double minDelta = Convert.ToDouble(Math.Abs(device4LineLengthCalBPE.Value - tempMin));

                if (device2TypeSelCalB.SelectedIndex == 0)
                {
                    Double maxDelta = Convert.ToDouble(Math.Abs(device2LineLengthCalBPE.Value - device1LineLengthCalBPE.Value));

                    if (minDelta > maxDelta)
                    {
                        Double temp = maxDelta;
                        maxDelta = minDelta;
                        minDelta = temp;
                    }

                    // Example: differences 4 and 8 give upper 400/24 = 16.667 and lower 25/12 =
                    // 2.083, so the break point is sqrt(34.72), about 5.893.
                    upperFreqCalB = 400 / (3 * maxDelta);
                    lowerFreqCalB = (25.0 / (3.0 * minDelta));
                    tempFreq = Math.Sqrt(upperFreqCalB * lowerFreqCalB);
                }
                else
                {
                    tempFreq = (25.0 / (3.0 * minDelta));
                }

            }
            else
            {
                // Same fallback as Cal A: centre frequency of the linear sweep divided by 1e9.
                tempFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1000000000.0;
            }
            


            return Math.Round(tempFreq, 9);

        }
        #endregion

        #region UpdateForms

        /////////////////////////////////////////////////////////
        //ADDED HERE TO MAKE SMALL CHANGES TO WORK FOR BOTH LRL AND LRR
        /////////////////////////////////////////////////////////
       
        private void updateAllPortRelatedItems()
        {
            // updatePortSelection runs first because it sets calAPort, which updateIndividualPort
            // switches on.
            updatePortSelection();
            updateThruPorts();
            updateIndividualPort();
        }
        /// <summary>
        /// Sets each thru check box from the IsIncluded flag of the transmission port mapped to it,
        /// e.g. with Cal A on Port12, thruXWCheck follows Port14.
        /// </summary>
        private void updateThruItems()
        {
            IDictionary<MTEnum.TransmissionPort, IThruRecipModel> transPorts = MTCalibrator.TransmissionPorts;

            // The dictionary indexer throws KeyNotFoundException if a mapped port has no entry, so
            // the X/Y/Z/W fields must already have been set by updateThruPorts.
            if (transPorts[XWPort].IsIncluded)
                thruXWCheck.Checked = true;
            else
                thruXWCheck.Checked = false;

            if (transPorts[XzPort].IsIncluded)
                thruXZCheck.Checked = true;
            else
                thruXZCheck.Checked = false;

            if (transPorts[YWPort].IsIncluded)
                thruYWCheck.Checked = true;
            else
                thruYWCheck.Checked = false;

            if (transPorts[YZPort].IsIncluded)
                thruYZCheck.Checked = true;
            else
                thruYZCheck.Checked = false;

        }
        
        /// <summary>
        /// Reloads the whole form from the calibrator; port fields are set before the per-set
        /// updates and the thru check boxes, which read them.
        /// </summary>
        protected virtual void updateThisForm()
        {
            // Convert.ToDecimal throws OverflowException for a non-finite or out-of-range
            // impedance.
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            updateAllPortRelatedItems();
            updateThisFormCalA();
            updateThisFormCalB();
            updateThruItems();
        }

        /////////////////////////////////////////////////////
        //ADDED FOR UPDATING INDIVIDUAL PORTS
        /////////////////////////////////////////////////////
        protected void updateIndividualPort()
        {
            // X and Y are the two ports of the Cal A pair, while Z and W are the other two in
            // ascending order, e.g. Port14 gives X = 1, Y = 4, Z = 2, W = 3; any other value
            // leaves the fields unchanged.
            switch (calAPort)
            {
                case MTEnum.TransmissionPort.Port12:
                    XPort = MTEnum.PortNumberEnum.Port1;
                    YPort = MTEnum.PortNumberEnum.Port2;
                    ZPort = MTEnum.PortNumberEnum.Port3;
                    WPort = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.Port13:
                    XPort = MTEnum.PortNumberEnum.Port1;
                    YPort = MTEnum.PortNumberEnum.Port3;
                    ZPort = MTEnum.PortNumberEnum.Port2;
                    WPort = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    XPort = MTEnum.PortNumberEnum.Port1;
                    YPort = MTEnum.PortNumberEnum.Port4;
                    ZPort = MTEnum.PortNumberEnum.Port2;
                    WPort = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    XPort = MTEnum.PortNumberEnum.Port2;
                    YPort = MTEnum.PortNumberEnum.Port3;
                    ZPort = MTEnum.PortNumberEnum.Port1;
                    WPort = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    XPort = MTEnum.PortNumberEnum.Port2;
                    YPort = MTEnum.PortNumberEnum.Port4;
                    ZPort = MTEnum.PortNumberEnum.Port1;
                    WPort = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.Port34:
                    XPort = MTEnum.PortNumberEnum.Port3;
                    YPort = MTEnum.PortNumberEnum.Port4;
                    ZPort = MTEnum.PortNumberEnum.Port1;
                    WPort = MTEnum.PortNumberEnum.Port2;
                    break;
            }
        }

        /////////////////////////////////////////////////////
        //ADDED FOR UPDATING THRU PORTS 
        /////////////////////////////////////////////////////
        protected void updateThruPorts()
        {

            // Each field names the transmission pair of the two individual ports its letters stand
            // for, as updateIndividualPort assigns them, e.g. CalAPort Port14 gives X = 1 and W =
            // 3, so XWPort = Port13; XYPort is always the Cal A pair and WZPort the other pair.
            switch (CalAPort)
            {
                case MTEnum.TransmissionPort.Port12:
                    XWPort = MTEnum.TransmissionPort.Port14;
                    XzPort = MTEnum.TransmissionPort.Port13;
                    YWPort = MTEnum.TransmissionPort.Port24;
                    YZPort = MTEnum.TransmissionPort.Port23;
                    XYPort = MTEnum.TransmissionPort.Port12;
                    WZPort = MTEnum.TransmissionPort.Port34;
                    break;
                case MTEnum.TransmissionPort.Port13:
                    XWPort = MTEnum.TransmissionPort.Port14;
                    XzPort = MTEnum.TransmissionPort.Port12;
                    YWPort = MTEnum.TransmissionPort.Port34;
                    YZPort = MTEnum.TransmissionPort.Port23;
                    XYPort = MTEnum.TransmissionPort.Port13;
                    WZPort = MTEnum.TransmissionPort.Port24;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    XWPort = MTEnum.TransmissionPort.Port13;
                    XzPort = MTEnum.TransmissionPort.Port12;
                    YWPort = MTEnum.TransmissionPort.Port34;
                    YZPort = MTEnum.TransmissionPort.Port24;
                    XYPort = MTEnum.TransmissionPort.Port14;
                    WZPort = MTEnum.TransmissionPort.Port23;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    XWPort = MTEnum.TransmissionPort.Port24;
                    XzPort = MTEnum.TransmissionPort.Port12;
                    YWPort = MTEnum.TransmissionPort.Port34;
                    YZPort = MTEnum.TransmissionPort.Port13;
                    XYPort = MTEnum.TransmissionPort.Port23;
                    WZPort = MTEnum.TransmissionPort.Port14;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    XWPort = MTEnum.TransmissionPort.Port23;
                    XzPort = MTEnum.TransmissionPort.Port12;
                    YWPort = MTEnum.TransmissionPort.Port34;
                    YZPort = MTEnum.TransmissionPort.Port14;
                    XYPort = MTEnum.TransmissionPort.Port24;
                    WZPort = MTEnum.TransmissionPort.Port13;
                    break;
                case MTEnum.TransmissionPort.Port34:
                    XWPort = MTEnum.TransmissionPort.Port23;
                    XzPort = MTEnum.TransmissionPort.Port13;
                    YWPort = MTEnum.TransmissionPort.Port24;
                    YZPort = MTEnum.TransmissionPort.Port14;
                    XYPort = MTEnum.TransmissionPort.Port34;
                    WZPort = MTEnum.TransmissionPort.Port12;
                    break;
            }

        }

        /////////////////////////////////////////////////////
        //ADDED HERE TO UPDATE PORT SELECTION
        /////////////////////////////////////////////////////
        protected void updatePortSelection()
        {

            // Both set ports are read from the model; the Cal B radio button is then set from the
            // Cal A choice as its complementary pair.
            calAPort = GetAppropLRXSubSet(MTEnum.CalNum.A).PortSelection;
            calBPort = GetAppropLRXSubSet(MTEnum.CalNum.B).PortSelection;

            // Port13 pairs with 2-4, Port14 with 2-3, Port23 with 1-4 and Port24 with 1-3, so the
            // two sets always cover all four ports.
            switch (calAPort)
            {
                case MTEnum.TransmissionPort.Port13:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    oneFourCalA.Checked = true;
                    twoThreeCalB.Checked = true;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    twoThreeCalA.Checked = true;
                    oneFourCalB.Checked = true;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    twoFourCalA.Checked = true;
                    oneThreeCalB.Checked = true;
                    break;
                // Port12, Port34 or any other value asserts in debug builds, then both the radio
                // buttons and both port fields are reset to 1-3 for Cal A and 2-4 for Cal B.
                default:
                    //In case of bad data
                    Debug.Assert(false, "Only 2 port calibration Supported");
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    
                    calAPort = MTEnum.TransmissionPort.Port13;
                    calBPort = MTEnum.TransmissionPort.Port24; 
                    break;

            }
        }
        #endregion
    }
}
