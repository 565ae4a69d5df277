/*
 * Builds the connection diagram, the source-combo drawing and the response handling for the IMD
 * configuration dialog. The image methods pick one diagram resource from three things: Condor or
 * non-Condor mode, whether the external-ports test set is on, and whether the second-source option
 * exists. They then match the tone sources in selectedSources, plus the extSrcSelected flag, in a
 * fixed order. Response settings flow one way, from the grid, responseCollection and
 * isTraceModified into defineIMDView, one trace at a time for TRACE1 through TRACE16. Reset first
 * rebuilds defaults on applyIMDView and traceConfig, then sends every trace forward again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents;
using SolriFen.Utilities;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents
{
    /// <summary>
    /// IMD Configuration Dialog
    /// </summary>
    public partial class IMDConfig :BaseDialogControl 
    {
        /// <summary>
        /// Pushes the dialog's response settings for all sixteen traces into defineIMDView. A
        /// failure inside one trace is caught and logged by the per-trace method, so the remaining
        /// traces are still copied.
        /// </summary>
        private void SendResponsesToMiddleTier()
        {
            try
            {
                // The enum is stepped by one, so every integer value from TRACE1 to TRACE16 is
                // visited. The per-trace method uses that integer as the grid row index and the
                // isTraceModified index.
                for (MTEnum.TraceEnum traceNum = MTEnum.TraceEnum.TRACE1; traceNum <= MTEnum.TraceEnum.TRACE16; traceNum++)
                {
                    SendResponseToMiddleTierforTrace(traceNum);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions escaping the loop reach this point, because the per-trace method
                // already catches its own.
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        //Copy the values of IMDConfig to MT structure
        private void SendResponseToMiddleTierforTrace(MTEnum.TraceEnum traceNum)
        {
            try
            {
                // Unboxing the cell value to bool throws if the cell holds null or a non-bool.
                // That exception lands in the catch below, and IsDisplay and every later field of
                // this trace stay unchanged.
                defineIMDView.ResponseSetups[traceNum].IsDisplay = (bool)responseGridView.Rows[(int)traceNum].Cells["ChkIncludeTrace"].Value;
                // The same receiver port selection is written to every trace, not a per-trace
                // value.
                defineIMDView.ResponseSetups[traceNum].PortSelection = (MTEnum.PortNumberEnum)rcvrPortSel.SelectedValue;
                // Order, reference plane and type, response type and side all come from the
                // in-memory responseCollection entry, not from grid cells.
                defineIMDView.ResponseSetups[traceNum].Order = responseCollection[traceNum].IMOrder;
                defineIMDView.ResponseSetups[traceNum].ReferencePlane = responseCollection[traceNum].RefPlane;
                defineIMDView.ResponseSetups[traceNum].ReferenceType = responseCollection[traceNum].RefType;
                defineIMDView.ResponseSetups[traceNum].ResponseType = responseCollection[traceNum].IMType;
                defineIMDView.ResponseSetups[traceNum].Side = responseCollection[traceNum].IMSide;
                // IsTouched mirrors the dialog's modified flag, indexed by the trace's integer
                // value.
                defineIMDView.ResponseSetups[traceNum].IsTouched = isTraceModified[(int)traceNum];
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while copying the IMD Responses to MT", ex);
            }
        }

        /// <summary>
        /// Handler for Gain Ranging Auto and Manual Radio Buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gainRangingRadio_CheckChanged(object sender, EventArgs e)
        {
            // In Auto the fixed state does not apply, so the selector is disabled.
            if (gainRangingAutoRadio.Checked)
            {
                gainRangingStateSel.Enabled = false;
                gainRangingManualRadio.Checked = false;
            }
            else
            {
                // Any state other than Auto checked forces Manual on, so exactly one mode stays
                // selected.
                gainRangingManualRadio.Checked = true;
                gainRangingStateSel.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the connection image matching the current mode and selected sources.
        /// </summary>
        private void changeImage()
        {
            // Mode is re-read on each call, so the image follows the current mode whenever the
            // sources change.
            if (IsInCondorMode())
            {
                ChangeImageForCondor();
            }
            else
            {
                ChangeImageforNonCondor();
            }
        }

        //CONDOR
        //5P - Backplane switch on P3.
        //Configurations 
        //Single Source Configurations
        // -------------------------------------
        // |Srcs   | SrcPaths  |Load Path        |
        // |-------|-----------|-----------------|
        // |Int1   |   P1      |P2 =>M5          |
        // |Int2   |   P2      |P1 =>M5          |
        // |Ext1   |   P1      |P2 =>Ext1        |
        // |Ext2   |   P2      |P1 =>Ext2        |
        // |-------+-----------+-----------------|
        // Dual Source Configurations
        // ------------------------------------
        // |Srcs   | SrcPaths  |Load Path        |
        // |-------|-----------|-----------------|
        // |Int1   |   P1      |P2 =>M5          |
        // |Int2   |   P2      |P1 =>M5          |
        // |Ext1   |   P1      |P2 =>M5          |
        // |Ext2   |   P2      |P1 =>M5          |
        // |Ext1   |   P1      |P2 =>Ext1        |
        // |Ext1   |   P2      |P1 =>Ext1        |
        // |Ext2   |   P1      |P2 =>Ext2        |
        // |Ext2   |   P2      |P1 =>Ext2        |
        // |Int1   |   P1      |P2 =>Ext1        |
        // |Int1   |   P2      |P1 =>Ext1        |
        // |Int2   |   P1      |P2 =>Ext2        |
        // |Int2   |   P2      |P1 =>Ext2        |
        // |Int1   |   P1      |P2 =>Int2        |
        // |Int1   |   P2      |P1 =>Int2        |
        // |Int2   |   P1      |P2 =>Int1        |
        // |Int2   |   P2      |P1 =>Int1        | 
        // -------------------------------------
        //NON-CONDOR
        //4P - single/dual source
        //IntSrc1 -> IntSrc3 -> 1P (1M), 2P (2M)
        //IntSrc1 -> IntSrc4 -> 1P (1M), 2P (2M)
        //IntSrc2 -> IntSrc3 -> 1P (1F), 2P (2F)
        //IntSrc2 -> IntSrc4 -> 1P (1F), 2P (2F)

        //4P dual-combiner
        //IntSrc1 -> 1M,3M
        //IntSrc1 -> 1M, 4M
        //IntSrc2 -> 2F, 3F
        //IntSrc2 -> 2F, 4F
        //IntSrc1 -> 1M, 3M
        //IntSrc1 -> 1M,4M
        //IntSrc2 -> 2F,3F
        //IntSrc2 -> 2F,4F

        //3P - single/dual source
        //IntSrc1/2 - 3M;  - 1f/2M

        //NOTE: we are assuming that the 3M (Intsrc1) is terminated with a device with a very high degree of linearity at the RF Connector P3-E25
        #region UI event handlers
        #region Change tone sources

        #region Condor
        private void ChangeImageForCondor()
        {
            // With the external-ports test set on, the 4-port Condor diagrams replace the 2-port
            // ones entirely.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                ChangeImageForCondor4Port();
            }
            else
            {
                // Dual Source Option
                if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
                {
                    // Branches are tried in order and the first match wins. For example, a
                    // selection of IntSrc1SingleM with DualAMIntSrc2LeftF shows the S1AM_S2Left
                    // diagram, and the ext-source branches below are never reached.
                    if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && selectedSources.Contains(MTEnum.IMDToneSource.DualAMIntSrc2LeftF))//P1=>P2M5
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_Condor_dualsrc_S1AM_S2Left;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && selectedSources.Contains(MTEnum.IMDToneSource.DualAMIntSrc2RightF))//P1=>P2M5
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_Condor_dualsrc_S1AM_S2Right;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.DualAMIntSrc2LeftF) && extSrcSelected)//P1=>P2
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_Condor_dualsrc_ExtAM_S2Left;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.DualAMIntSrc2RightF) && extSrcSelected)//P2=>P1
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_Condor_dualsrc_ExtAM_S2Right;
                    }
                }
                //Single Source Option
                else
                {
                    // Without the second-source option, IntSrc1SingleM is checked before
                    // IntSrc2SingleF. A selection holding neither leaves the image unchanged.
                    if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM))
                    {
                        //Int1=>Int1 M5
                        currentConnectionImageBox.Image = Properties.Resources.IMD_Condor_singlesrc_ExtAM_S1Left;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF))
                    {
                        //Int2=>Int1 M5
                        currentConnectionImageBox.Image = Properties.Resources.IMD_Condor_singlesrc_ExtAM_S1Right;
                    }
                }
            }
        }
        #endregion

        #region non-condor
        /// <summary>
        /// Non-Condor diagram selection. It also decides which combiner label is shown, and it
        /// always ends with a specific image in the 2-port case because each chain has a final
        /// else.
        /// </summary>
        private void ChangeImageforNonCondor()
        {
            // The external combiner label is the default. Only the case where both internal
            // sources feed port 1 switches it to the internal combiner.
            bool combinerlabel = true;
            // On the 4-port path combinerlabel stays true, so the external combiner label is shown
            // after the 4-port image is chosen.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                ChangeImageForNonCondor4Port();
            }
            else
            {
                // Dual Source Option
                if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
                {
                    // The order decides overlapping selections. For example, IntSrc1SingleM with
                    // DualAMIntSrc2RightF matches here first, even if extSrcSelected is also true.
                    if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && selectedSources.Contains(MTEnum.IMDToneSource.DualAMIntSrc2RightF))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_dualsrc_S1P1_S2P2;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && selectedSources.Contains(MTEnum.IMDToneSource.DualAMIntSrc2LeftF))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_dualsrc_S1P1_S2P1;
                        // Both tones share port 1 in this configuration, so the internal combiner
                        // label is shown instead.
                        combinerlabel = false;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && extSrcSelected)
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_dualsrc_S1P1_Ext;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.DualAMIntSrc2RightF) && extSrcSelected)
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_dualsrc_S2P2_Ext;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.DualAMIntSrc2LeftF) && extSrcSelected)
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_dualsrc_S2P1_Ext;
                    }
                    else
                    {
                        // Reached when no internal pairing or internal+external pairing matched,
                        // and it shows the external-external diagram.
                        currentConnectionImageBox.Image = Properties.Resources.IMD_dualsrc_Ext_Ext;
                    }
                }
                // Single Source Option
                else
                {
                    if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM))
                    {
                        // single source connected to port 1 controlled by the IM Variable Attenuator
                        currentConnectionImageBox.Image = Properties.Resources.IMD_singlesrc_S1P1_Ext;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF))
                    {
                        // single source connected to port 2 controlled by Tone2 Source Adjustment control
                        currentConnectionImageBox.Image = Properties.Resources.IMD_singlesrc_S1P2_Ext;
                    }
                    else
                    {
                        // Neither internal source is selected, so the diagram shows both tones
                        // coming from external sources.
                        currentConnectionImageBox.Image = Properties.Resources.IMD_singlesrc_Ext_Ext;
                    }
                }
            }
            // Both labels are set on every call and are always opposite, so exactly one combiner
            // label is visible afterwards.
            externalCombinerLabel.Visible = combinerlabel;
            internalCombinerLabel.Visible = !combinerlabel; //the combiner selection label depends on the sources selected.
        }
        #endregion

        #region non-condor 4 port
        /// <summary>
        /// Non-Condor 4-port diagram selection. The external-external image is set first as the
        /// default, so a selection matching no branch still shows a defined diagram.
        /// </summary>
        private void ChangeImageForNonCondor4Port()
        {
            //Single Selection setup option 4px
            currentConnectionImageBox.Image = Properties.Resources.IMD_4p_ext_ext;
            // The dual-source option pairs source 1 or 2 with the Dual2S3M4MTone2 or
            // Dual2S4M3MTone2 values. The single-source branch instead tests Single3M4MTone1 and
            // Single3M4MTone2.
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                // dual source connect internal with internal s1M3 s2f-4
                if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && selectedSources.Contains(MTEnum.IMDToneSource.Dual2S3M4MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_int1_int3;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && selectedSources.Contains(MTEnum.IMDToneSource.Dual2S4M3MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_int1_int4;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF) && selectedSources.Contains(MTEnum.IMDToneSource.Dual2S4M3MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_int2_int4;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF) && selectedSources.Contains(MTEnum.IMDToneSource.Dual2S3M4MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_int2_int3;
                }
                else if (extSrcSelected)
                {
                    if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_ext_int1;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_ext_int2;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.Dual2S3M4MTone2))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_ext_int3;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.Dual2S4M3MTone2))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_ext_int4;
                    }
                }
            }
            else
            {
                // Single-source option: the first selected internal source in this order picks the
                // image. Otherwise the external-external default remains.
                if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_single_ext_int1;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_single_ext_int2;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.Single3M4MTone1))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_single_ext_int3;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.Single3M4MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_single_ext_int4;
                }
            }
        }
        #endregion

        #region condor 4 port
        /// <summary>
        /// Condor 4-port selection follows the same branch order as the non-Condor 4-port method,
        /// but it uses the bb image set. The default is likewise set before the tests.
        /// </summary>
        private void ChangeImageForCondor4Port()
        {
            currentConnectionImageBox.Image = Properties.Resources.IMD_4p_bb_ext_ext;
            //Dual Selection setup option 4 port Condor
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && selectedSources.Contains(MTEnum.IMDToneSource.Dual2S3M4MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_bb_int1_int3;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM) && selectedSources.Contains(MTEnum.IMDToneSource.Dual2S4M3MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_bb_int1_int4;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF) && selectedSources.Contains(MTEnum.IMDToneSource.Dual2S4M3MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_bb_int2_int4;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF) && selectedSources.Contains(MTEnum.IMDToneSource.Dual2S3M4MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_bb_int2_int3;
                }
                else if (extSrcSelected)
                {
                    // Same precedence as the non-Condor case: source 1, source 2, then the two
                    // dual values. An external selection matching none keeps the bb
                    // external-external default.
                    if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_bb_ext_int1;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_bb_ext_int2;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.Dual2S3M4MTone2))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_bb_ext_int3;
                    }
                    else if (selectedSources.Contains(MTEnum.IMDToneSource.Dual2S4M3MTone2))
                    {
                        currentConnectionImageBox.Image = Properties.Resources.IMD_4p_dual_bb_ext_int4;
                    }

                }

            }
            //Single Selection setup option 4 port Condor
            else
            {
                if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc1SingleM))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_single_bb_ext_int1;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.IntSrc2SingleF))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_single_bb_ext_int2;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.Single3M4MTone1))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_single_bb_ext_int3;
                }
                else if (selectedSources.Contains(MTEnum.IMDToneSource.Single3M4MTone2))
                {
                    currentConnectionImageBox.Image = Properties.Resources.IMD_4p_single_bb_ext_int4;
                }
            }

        }
        #endregion
        #endregion
        #region Status Indication
        /// <summary>
        /// Returns true only for a source listed in toneSrcExtSrcMap whose mapped external source
        /// is currently off. Internal sources always return false. When isExtSrcQueryReq is set,
        /// the external sources are refreshed before the state is read.
        /// </summary>
        private bool IsExtSrcandIsNotAvailable(MTEnum.IMDToneSource src,bool isExtSrcQueryReq = false)
        {
            if (toneSrcExtSrcMap.ContainsKey(src))
            {
                // The refresh runs only for mapped sources, so a query about an internal source
                // never triggers it.
                if(isExtSrcQueryReq) RefreshExtSrcs();
                return !SystemControl.ExternalSrcs[toneSrcExtSrcMap[src]].IsOn;
            }
            else return false;
        }

        /// <summary>
        /// Event Handler to draw items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SourceSel_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with an index of -1 when there is no item to draw, and
            // nothing is drawn in that case.
            if (e.Index != -1)
            {
                // Each combo item is a KeyValuePair whose Key is the shown text and whose Value is
                // the tone source. An external source that is off is drawn grey, with no focus
                // rectangle.
                if (IsExtSrcandIsNotAvailable(((KeyValuePair<String, MTEnum.IMDToneSource>)((ComboBox)sender).Items[e.Index]).Value))
                {
                    // The background is filled before the text in every branch, so the previous
                    // content of the item bounds is cleared.
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                    e.Graphics.DrawString(((KeyValuePair<string, MTEnum.IMDToneSource>)((ComboBox)sender).Items[e.Index]).Key, this.tone1SourceSel.Font, SystemBrushes.ControlDark, e.Bounds);
                }
                else
                {
                    //Draw the background of the ListBox control for each item.
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                    // The name of this flag aside, it grays out any item whose text contains "int
                    // src" when the rule below applies.
                    bool isIntSrc1AvailforComb = true;
                    // Draw the current item text based on the current Font and the custom brush settings.
                    if (!SystemControl.Configuration.OptionsAvailable.SecondSource_031)
                    {
                        ComboBox box = (ComboBox)sender;
                        // Without the second-source option, a tone source selected in one combo
                        // whose enum value is at or below Single3M4MTone2 grays the
                        // internal-source items in the other combo. This relies on the enum's
                        // order and on the lower-case text match.
                        if (box.Name.Equals(this.tone2SourceSel.Name) && (MTEnum.IMDToneSource)this.tone1SourceSel.SelectedValue <= MTEnum.IMDToneSource.Single3M4MTone2)
                        {
                            if (((KeyValuePair<string, MTEnum.IMDToneSource>)((ComboBox)sender).Items[e.Index]).Key.ToLowerInvariant().Contains("int src"))
                            {
                                isIntSrc1AvailforComb = false;
                            }
                        }
                        // This is the same rule the other way round: the tone 2 selection controls
                        // how the tone 1 combo draws its internal items.
                        if (box.Name.Equals(this.tone1SourceSel.Name) && (MTEnum.IMDToneSource)this.tone2SourceSel.SelectedValue <= MTEnum.IMDToneSource.Single3M4MTone2)
                        {
                            if (((KeyValuePair<string, MTEnum.IMDToneSource>)((ComboBox)sender).Items[e.Index]).Key.ToLowerInvariant().Contains("int src"))
                            {
                                isIntSrc1AvailforComb = false;
                            }
                        }
                    }
                    // Only available items get the focus rectangle. Grayed items are drawn with
                    // ControlDark. Both combos use tone1SourceSel's font.
                    if (isIntSrc1AvailforComb)
                    {
                        e.Graphics.DrawString(((KeyValuePair<string, MTEnum.IMDToneSource>)((ComboBox)sender).Items[e.Index]).Key, this.tone1SourceSel.Font, Brushes.Black, e.Bounds);
                        //If the ListBox has focus, draw a focus rectangle around the selected item.
                        e.DrawFocusRectangle();
                    }
                    else
                        e.Graphics.DrawString(((KeyValuePair<string, MTEnum.IMDToneSource>)((ComboBox)sender).Items[e.Index]).Key, this.tone1SourceSel.Font, SystemBrushes.ControlDark, e.Bounds);
                }
            }
        }
#endregion

        //To Refresh the Ext source from BP
        private void RefreshSrcBtn_Click(object sender, EventArgs e)
        {
            // The refresh button is disabled while the external sources are re-read and the tone
            // sources re-validated. The finally block turns it back on even when a step throws.
            try
            {
                RefreshSrcBtn.Enabled = false;
                RefreshExtSrcs();
                // The order matters: sources are refreshed first so that the single-source
                // availability check and the tone validation both see the current external source
                // states.
                CheckExtSrcAvailabilityandSetErrorMsgforSingleSrc();
                // Reads the first two entries of selectedSources. With fewer than two, the index
                // throws, and the exception is logged by the catch.
                ValidateAvailabilityandSetToneSrc(selectedSources[0],selectedSources[1]);                
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while handling RefreshScrBtn click", ex);
            }
            finally
            {
                RefreshSrcBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Restores the default responses and then clears the delete selection, leaving the delete
        /// button off and the add button recalculated.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            try
            {
                resetResponses();

                //resetting the overall table after delete operation
                CheckBoxAllToBeDeleted.Checked = false;
                // CheckedChanged only fires when the value actually changes, so the handler is
                // called directly to run its logic even if the header box was already unchecked.
                CheckBoxDeleteResponseHeader_CheckedChanged(sender, e);
                ButtonDeleteResponses.Enabled = false;
                // Runs after the reset, so the add button reflects which grid rows are hidden once
                // the defaults are in place.
                GetCandidateResponseToAddAndUpdateButton();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// The first invisible grid row is the slot a new response would take, and the add button
        /// is updated from that row index.
        /// </summary>
        private void GetCandidateResponseToAddAndUpdateButton()
        {
            try
            {
                int candidateRowForAddingResponse = GetFirstInvisibleRow();
                UpdateAddResponseButton(candidateRowForAddingResponse);
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        //To reset all the responses to default value.
        private void resetResponses()
        {
            try
            {
                // A single config object and display flag are reused across the loop;
                // GetDefaultValue overwrites both through ref on each iteration.
                MTEnum.IMDResponseConfig defaultIMDResponse = new MTEnum.IMDResponseConfig();
                bool isDefaultTraceDisplayed = false;
                for (MTEnum.TraceEnum traceNum = MTEnum.TraceEnum.TRACE1; traceNum <= MTEnum.TraceEnum.TRACE16; traceNum++)
                {
                    // Defaults come from applyIMDView's setups, while SendResponsesToMiddleTier
                    // writes to defineIMDView.
                    applyIMDView.ResponseSetups[traceNum].GetDefaultValue(traceNum, ref defaultIMDResponse, ref isDefaultTraceDisplayed);
                    // The chained assignment clears both the dialog's modified flag and the view's
                    // IsTouched for this trace. The later send then writes IsTouched as false.
                    isTraceModified[(int)traceNum] = applyIMDView.ResponseSetups[traceNum].IsTouched = false;
                    //Reset (Not based on availability)
                    resetResponseConfigforTrace(traceNum, defaultIMDResponse, isDefaultTraceDisplayed);
                }
                // Trace names are copied after traceConfig resets them, so the dialog holds the
                // default names before the responses are sent.
                traceConfig.resetResponsesToDefault();
                traceNames = traceConfig.TraceNames;
                //Send information to MT for all the responses
                SendResponsesToMiddleTier();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }
        #endregion
    }
}
