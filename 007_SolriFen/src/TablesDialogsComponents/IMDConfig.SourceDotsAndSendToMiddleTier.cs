/*
 * Places the two tone-source marker dots and the source and module labels on the IMD connection
 * diagram, and on Done or Cancel either writes the dialog's settings into the IMD setup objects or
 * reverts part of them. updateDotLocationAndText is the entry point for the diagram: it clears
 * every label state, places the label text for the current layout, then hands off to one of three
 * dot-layout methods. The choice depends on Condor mode, the external-ports test set and the
 * second-source option. All of them read the shared selectedSources array, indexed by tone, and
 * pick points from location tables. Those points are converted to offsets inside
 * currentConnectionImageBox, because the dots and labels are its children. Done copies the
 * controls into defineIMDView, pushes port attenuations, sends the mode-specific spectrum or
 * swept-frequency settings and validates before closing; Cancel copies the sweep mode and trace
 * responses back from applyIMDView.
 */
#region " Using directives"
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
#endregion " Using directives"

namespace SolriFen.TablesDialogsComponents
{
    //  --------------------------------------------------------------------------------
    /// <summary>
    ///  Configure the IMD Tab
    /// </summary>
    public partial class IMDConfig : SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl
    {
        /// <summary>
        /// Converts between external-source names and IM port/mixer names so a tone is named in the
        /// form the current mode uses. Nothing changes unless the external-ports test set is on and
        /// the tone compares at or above ExtSource1 in the enum's declared order. Condor mode turns
        /// ExtSourceN into an IMPort_x_Mixer_1 value. Otherwise an IMPort value, from either mixer,
        /// is turned back into the matching ExtSourceN.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.IMDToneSource UpdateToneNameForExternalSourcesIfNeeded(AC_MiddleTierPublic.MTEnum.IMDToneSource validTone)
        {
            // Defaults to the input, so any tone that no switch case below matches is returned
            // unchanged.
            AC_MiddleTierPublic.MTEnum.IMDToneSource newTone = validTone;

            // The >= test relies on the IMDToneSource declaration order, so reordering that enum
            // changes which tones are eligible for renaming.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn && validTone >= AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource1)
            {
                // Condor direction: ExtSource1→IMPort_2, ExtSource2→IMPort_4, ExtSource3→IMPort_3,
                // ExtSource4→IMPort_1, always on Mixer_1. The port numbers are not in the same
                // order as the source numbers.
                if (IsInCondorMode() )
                {
                    switch (validTone)
                    {
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource1: newTone = AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_2_Mixer_1; break;
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource2: newTone = AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_4_Mixer_1; break;
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource3: newTone = AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_3_Mixer_1; break;
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource4: newTone = AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_1_Mixer_1; break;
                        default: break;
                    }
                    
                }
                else
                {
                    // Reverse direction: both mixers of a port collapse to one external source.
                    // For example, IMPort_3_Mixer_2 becomes ExtSource3, so the mixer choice is
                    // lost in this direction.
                    switch (validTone)
                    {
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_2_Mixer_1:
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_2_Mixer_2: newTone = AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource1; break;
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_4_Mixer_1:
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_4_Mixer_2: newTone = AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource2; break;
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_3_Mixer_1:
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_3_Mixer_2: newTone = AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource3; break;
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_1_Mixer_1:
                        case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_1_Mixer_2: newTone = AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource4; break;
                        default: break;
                    }
                }

            }
            // The result pairs with updateLabelText, which shows the same digit for an ExtSourceN
            // and its mapped IMPort values.
            return newTone;
        }

        /// <summary>
        /// Walks toneSrcExtSrcMap and returns the tone key of the first entry whose mapped external
        /// source reports IsOn, in the map's enumeration order.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.IMDToneSource GetRandExternalSrc()
        {
            // Each map value is used as an index into SystemControl.ExternalSrcs, so every value
            // in the map must be a valid key there.
            foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.IMDToneSource, AC_MiddleTierPublic.MTEnum.ExtSrcEnum> toneSrc in toneSrcExtSrcMap)
            {
                if( SystemControl.ExternalSrcs[toneSrc.Value].IsOn)
                {
                    return toneSrc.Key;
                }
            }
            // Falls back to None when the map is empty or no mapped external source is on, so
            // callers must handle None.
            return AC_MiddleTierPublic.MTEnum.IMDToneSource.None;
        }

        /// <summary>
        /// Re-lays out the diagram after a tone-source selector changes. senderName must match
        /// tone1SourceSel or tone2SourceSel. Tone 1 owns the yellow dot and tone 2 the green one.
        /// thisSource and otherSource are the indexes into selectedSources for the changed tone and
        /// the other tone.
        /// </summary>
        private  void updateDotLocationAndText(string senderName)
        {
            PictureBox thisDot = null;
            PictureBox otherDot = null;
            int thisSource = 0;
            int otherSource = 1;

            // Clears all label states first, so each layout method below only has to enable or
            // show the labels it needs.
            DisableAllText();

            // Example: a change on tone 2 gives thisDot = green, otherDot = yellow, thisSource =
            // 1, otherSource = 0.
            if ( senderName == tone1SourceSel.Name)
            {
                thisDot =  yellowDotImgBox;
                otherDot = greenDotImgBox;
                thisSource = 0;
                otherSource = 1;
            }
            else if (senderName == tone2SourceSel.Name)
            {
                thisDot = greenDotImgBox;
                otherDot = yellowDotImgBox;
                thisSource = 1;
                otherSource = 0;
            }
            else
            {
                // An unknown sender leaves every label disabled or hidden, because DisableAllText
                // has already run, and no dot is moved.
                return;
            }

            // Text is placed before the dots. In Condor mode this also sets the module label text.
            UpdateTextPlacement();

            // The Condor layout applies only without the external-ports test set. With the test
            // set on, Condor mode falls through to the dual-source or single-source layouts.
            if( IsInCondorMode() && !SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                UpdateDotsAndSourcesForCondor(thisDot, otherDot, thisSource, otherSource);
            }
            else
            {
                // The SecondSource_031 option decides whether two internal source positions exist
                // on the diagram.
                if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
                {
                    UpdateDotsAndSourcesforDualSource(thisDot, otherDot, thisSource, otherSource);
                }
                else
                {
                    UpdateDotsAndSourcesforSingleSource(thisDot, otherDot, thisSource, otherSource);
                }

            }


        }

        /// <summary>
        /// Layout used when two internal sources are available. Each tone is reduced to an
        /// IMDSource by HelperClass.GetIMDSourceOfTone. The changed tone's dot is always moved. The
        /// other dot is moved only when a point was chosen for it, meaning otherLoc.X is non-zero.
        /// </summary>
        private void UpdateDotsAndSourcesforDualSource(PictureBox thisDot, PictureBox otherDot, int thisSource, int otherSource)
        {
            Point imageLoc = currentConnectionImageBox.Location;
            Point thisLoc;
            Point otherLoc = new Point(0);

            // Both lookups read selectedSources, so that array must already hold the new selection
            // before this runs.
            IMDSource thisSrc = HelperClass.GetIMDSourceOfTone(selectedSources[thisSource]);
            IMDSource otherSrc = HelperClass.GetIMDSourceOfTone(selectedSources[otherSource]);

            // CopyTo throws if the chosen table holds more than Num_Srcs points. Every Source
            // index used below must be below Num_Srcs.
            Point[] dotLocs = new Point[(int)Source.Num_Srcs];
            
            // The 4-port table is used when the external-ports test set is on, because the
            // diagram's point positions differ for it.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn) srcDotLocations4Port.CopyTo(dotLocs, 0);
            else srcDotLocations.CopyTo(dotLocs, 0); 

            // This is a default only: every branch of the switch below overwrites thisLoc.
            thisLoc = dotLocs[(int)Source.Int1];

            // Cases: the changed tone on internal source 1, on internal source 2, or anything
            // else, which is treated as external.
            switch (thisSrc)
            {
                case AC_MiddleTierPublic.MTEnum.IMDSource.Source1:
                  thisLoc = dotLocs[(int)Source.Int1];
                  internalSourcesLabel.Enabled = true;
                  internalSource1Label.Enabled = true;
                  // When both tones resolve to Source1, no branch sets otherLoc. It stays (0,0),
                  // so the other dot keeps its previous position.
                  if (otherSrc == AC_MiddleTierPublic.MTEnum.IMDSource.Source2)
                  {
                      otherLoc = dotLocs[(int)Source.Int2];
                      internalSource2Label.Enabled = true;                      
                  }
                  else if (otherSrc >= AC_MiddleTierPublic.MTEnum.IMDSource.Source3)
                  {
                      otherLoc = dotLocs[(int)Source.Ext1];
                      externalSourcesLabel.Visible = true;
                      externalSourceSingleLabel.Visible = true;
                      updateLabelText(externalSourceSingleLabel, selectedSources[otherSource]);
                  }
                    // Source3 and above are shown in the single external slot, labelled with the
                    // external number of the other tone.
                    break;
                case AC_MiddleTierPublic.MTEnum.IMDSource.Source2:
                  thisLoc = dotLocs[(int)Source.Int2];
                  internalSourcesLabel.Enabled = true;
                  internalSource2Label.Enabled = true;
                  if (otherSrc == AC_MiddleTierPublic.MTEnum.IMDSource.Source1)
                  {
                      otherLoc = dotLocs[(int)Source.Int1];
                      internalSource1Label.Enabled = true;
                  }
                  else if (selectedSources[otherSource] >= IMDToneSource.ExtSource1)
                  {
                      otherLoc = dotLocs[(int)Source.Ext1];
                      externalSourcesLabel.Visible = true;
                      externalSourceSingleLabel.Visible = true;
                      updateLabelText(externalSourceSingleLabel, selectedSources[otherSource]);
                  }
                    break;
                // Both tones external uses the left and right slots; one external tone uses the
                // single external slot with the other tone internal.
                default:
                  externalSourcesLabel.Visible = true;
                  // When both tones are external, the smaller enum value goes to the left slot
                  // whichever tone changed. For example, if the changed tone holds the larger
                  // value, its dot goes to Ext2_Right and the other dot goes to Ext1_Left.
                  if (selectedSources[ToneSrc.Tone1] >= IMDToneSource.ExtSource1 && selectedSources[ToneSrc.Tone2] >= IMDToneSource.ExtSource1)
                  {
                      externalSourceLeftLabel.Visible = true;
                      externalSourceRightLabel.Visible = true;

                      // Want Src3 on left and Src4 on right, regardless of which Src is primary
                      if (selectedSources[thisSource] < selectedSources[otherSource])
                      {
                          thisLoc = dotLocs[(int)Source.Ext1_Left];
                          otherLoc = dotLocs[(int)Source.Ext2_Right];
                          updateLabelText(externalSourceLeftLabel, selectedSources[thisSource]); 
                          updateLabelText(externalSourceRightLabel, selectedSources[otherSource]);
                      }
                      else
                      {
                          thisLoc = dotLocs[(int)Source.Ext2_Right];
                          otherLoc = dotLocs[(int)Source.Ext1_Left];
                          updateLabelText(externalSourceRightLabel, selectedSources[thisSource]); 
                          updateLabelText(externalSourceLeftLabel, selectedSources[otherSource]);
                      }
                  }
                  else
                  {
                      // Only the changed tone is external here. Its number goes in the single
                      // external label and the internal group label is enabled.
                      thisLoc = dotLocs[(int)Source.Ext1];
                      externalSourceSingleLabel.Visible = true;
                        updateLabelText(externalSourceSingleLabel, selectedSources[thisSource]); 
                      internalSourcesLabel.Enabled = true;

                      // Any other source that is not Source1 is drawn at internal source 2.
                      switch (otherSrc)
                      {
                          case AC_MiddleTierPublic.MTEnum.IMDSource.Source1:
                          internalSource1Label.Enabled = true;
                          otherLoc = dotLocs[(int)Source.Int1];
                            break;
                          default:
                          internalSource2Label.Enabled = true;
                          otherLoc = dotLocs[(int)Source.Int2];
                          break;
                      }
                  }
                    break;
            }

            // the dots are children of the image controll so they need to be relative to that
            thisDot.Location = new Point(thisLoc.X - imageLoc.X, thisLoc.Y - imageLoc.Y);

            // (0,0) means no point was chosen. A real table point with X of 0 would also be
            // skipped.
            if (otherLoc.X != 0)
            {
                otherDot.Location = new Point(otherLoc.X - imageLoc.X, otherLoc.Y - imageLoc.Y);
            }
        }

        /// <summary>
        /// Layout used without the second internal source: one internal slot (Int1_Single) plus the
        /// external slots. The point selection and the X != 0 rule for the other dot follow the
        /// dual-source version.
        /// </summary>
        private void UpdateDotsAndSourcesforSingleSource(PictureBox thisDot, PictureBox otherDot, int thisSource, int otherSource)
        {
            Point imageLoc = currentConnectionImageBox.Location;
            // This initial value from srcDotLocations is replaced by the dotLocs read further
            // down.
            Point thisLoc = srcDotLocations[(int)Source.Int1];
            Point otherLoc = new Point(0);

            IMDSource thisSrc = HelperClass.GetIMDSourceOfTone(selectedSources[thisSource]);
            IMDSource otherSrc = HelperClass.GetIMDSourceOfTone(selectedSources[otherSource]);
            Point[] dotLocs = new Point[(int)Source.Num_Srcs];

            if (SystemControl.Configuration.IsExternalPortsTestSetOn) srcDotLocations4Port.CopyTo(dotLocs, 0);
            else srcDotLocations.CopyTo(dotLocs, 0); 

            // This is a default only: both switch branches below overwrite thisLoc.
            thisLoc = dotLocs[(int)Source.Int1];
            // The external group label is shown in every case here, because with a single internal
            // source at least one tone must be external.
            externalSourcesLabel.Visible = true;

            switch (thisSrc)
            {
                // With only one internal source, the other tone is taken to be external and placed
                // at Ext1 without checking otherSrc.
                case AC_MiddleTierPublic.MTEnum.IMDSource.Source1:
                  thisLoc = dotLocs[(int)Source.Int1_Single];
                  internalSourcesLabel.Enabled = true;
                  internalSourceSingleLabel.Enabled = true;

                  otherLoc = dotLocs[(int)Source.Ext1];
                  externalSourceSingleLabel.Visible = true;
                  updateLabelText(externalSourceSingleLabel, selectedSources[otherSource]);
                    break;
                // Every non-Source1 value counts as external in this layout.
                default:
                  // Left and right ordering rule is the same as in the dual-source layout: the
                  // smaller enum value goes left.
                  if (selectedSources[ToneSrc.Tone1] >= IMDToneSource.ExtSource1 && selectedSources[ToneSrc.Tone2] >= IMDToneSource.ExtSource1)
                  {
                      externalSourceLeftLabel.Visible = true;
                      externalSourceRightLabel.Visible = true;

                      // Want Src3 on left and Src4 on right, regardless of which Src is primary
                      if (selectedSources[thisSource] < selectedSources[otherSource])
                      {
                          thisLoc = dotLocs[(int)Source.Ext1_Left];
                          otherLoc = dotLocs[(int)Source.Ext2_Right];
                          updateLabelText(externalSourceLeftLabel, selectedSources[thisSource]);
                          updateLabelText(externalSourceRightLabel, selectedSources[otherSource]);
                      }
                      else
                      {
                          thisLoc = dotLocs[(int)Source.Ext2_Right];
                          otherLoc = dotLocs[(int)Source.Ext1_Left];
                          updateLabelText(externalSourceRightLabel, selectedSources[thisSource]);
                          updateLabelText(externalSourceLeftLabel, selectedSources[otherSource]);
                      }
                  }
                  else
                  {                   
                      // One tone external: the changed tone takes Ext1 and the other tone is put
                      // on the single internal slot.
                      thisLoc = dotLocs[(int)Source.Ext1];
                      otherLoc = dotLocs[(int)Source.Int1_Single];
                      externalSourceSingleLabel.Visible = true;
                      updateLabelText(externalSourceSingleLabel, selectedSources[thisSource]); 
                      internalSourcesLabel.Enabled = true;
                      internalSourceSingleLabel.Enabled = true;
                  }
                    break;
            }

            // the dots are children of the image controll so they need to be relative to that
            thisDot.Location = new Point(thisLoc.X - imageLoc.X, thisLoc.Y - imageLoc.Y);

            // In this layout every branch sets otherLoc, so the check only matters if a table
            // point has X equal to 0.
            if (otherLoc.X != 0)
            {
                otherDot.Location = new Point(otherLoc.X - imageLoc.X, otherLoc.Y - imageLoc.Y);
            }
        }

        /// <summary>
        /// Condor layout. The int parameters are indexes into selectedSources, not source values.
        /// Points come from one of two four-entry tables, chosen by whether the sources sit on the
        /// left. Unlike the other layouts, both dots are always moved.
        /// </summary>
        private void UpdateDotsAndSourcesForCondor(PictureBox thisDot, PictureBox otherDot, int thisSrc, int otherSrc)
        {
            Point[] condorDotLocs;

            Point imageLoc = currentConnectionImageBox.Location;
            Point thisLoc = new Point(0);
            Point otherLoc = new Point(0);

            // Slot indexes into the Condor point tables, named for the position each slot takes on
            // the left and on the right layouts.
            Int32 left1Right4 = 0;
            Int32 left2Right3 = 1;
            Int32 left3Right2 = 2;
            Int32 left4Right1 = 3;

            // AreSourcesOnTheLeft also drives the text tables and module text, so dots and labels
            // always use the same side.
            if (AreSourcesOnTheLeft())
            {
                condorDotLocs = condorLeftDotLocations;
            }
            else
            {
                condorDotLocs = condorRightDotLocations;
            }

            // With the second source, IntSource1–4 and IntSource5–8 are the two internal groups
            // and anything above IntSource8 is external. This relies on enum order.
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                // First group: the other dot is put on slot 1 without checking its source, and
                // both internal labels are enabled.
                if (selectedSources[thisSrc] <= IMDToneSource.IntSource4)
                {
                    thisLoc = condorDotLocs[left1Right4];
                    otherLoc = condorDotLocs[left2Right3];
                    internalSourcesLabel.Enabled = true;
                    internalSource1Label.Enabled = true;
                    internalSource2Label.Enabled = true;
                }
                else if (selectedSources[thisSrc] <= IMDToneSource.IntSource8)
                {
                    thisLoc = condorDotLocs[left2Right3];
                    internalSourcesLabel.Enabled = true;
                    internalSource2Label.Enabled = true;

                    // Second group: the other tone goes to slot 0 if it is in the first group,
                    // otherwise to the external slot 3.
                    if (selectedSources[otherSrc] <= IMDToneSource.IntSource4)
                    {
                        otherLoc = condorDotLocs[left1Right4];
                        internalSource1Label.Enabled = true;
                    }
                    else
                    {
                        // The external label shows the other tone's number, because the changed
                        // tone is internal.
                        otherLoc = condorDotLocs[left4Right1];
                        externalSourcesLabel.Visible = true;
                        externalSourceSingleLabel.Visible = true;
                        updateLabelText(externalSourceSingleLabel, selectedSources[otherSrc]);
                    }
                }
                else
                {
                    // The changed tone is external: slot 3, with the other tone taken to be on
                    // internal source 2.
                    thisLoc = condorDotLocs[left4Right1];
                    otherLoc = condorDotLocs[left2Right3];
                    internalSourcesLabel.Enabled = true;
                    internalSource2Label.Enabled = true;
                    externalSourcesLabel.Visible = true;
                    externalSourceSingleLabel.Visible = true;
                    updateLabelText(externalSourceSingleLabel, selectedSources[thisSrc]);
                }
            }
            else
            {
                // Without the second source there is one internal slot (2) and one external slot
                // (3), so these labels are needed whichever way round the tones are.
                internalSourcesLabel.Enabled = true;
                internalSourceSingleLabel.Enabled = true;
                externalSourcesLabel.Visible = true;
                externalSourceSingleLabel.Visible = true;

                // Internal tones are IntSource1–4. The external label always shows the tone that
                // is not internal.
                if (selectedSources[thisSrc] <= IMDToneSource.IntSource4)
                {
                    thisLoc = condorDotLocs[left3Right2];
                    otherLoc = condorDotLocs[left4Right1];
                    updateLabelText(externalSourceSingleLabel, selectedSources[otherSrc]);
                }
                else
                {
                    // Example: the changed tone is external, so it takes slot 3, the other takes
                    // slot 2, and the label shows the changed tone's number.
                    thisLoc = condorDotLocs[left4Right1];
                    otherLoc = condorDotLocs[left3Right2];
                    updateLabelText(externalSourceSingleLabel, selectedSources[thisSrc]);
                }
            }

            // the dots are children of the current connection  image which is why we need the -imageLoc
            thisDot.Location = new Point(thisLoc.X - imageLoc.X, thisLoc.Y - imageLoc.Y);
            // No zero check here, so a slot left at (0,0) would place the dot at minus imageLoc.
            otherDot.Location = new Point(otherLoc.X - imageLoc.X, otherLoc.Y - imageLoc.Y);
        }

        /// <summary>
        /// Picks a table that maps label names to diagram points, then moves each matching Label
        /// child of the connection image to that point, made relative to the image.
        /// </summary>
        private void UpdateTextPlacement()
        {
            Dictionary<string, Point> textLocations;
            Point resultLoc;
            Point imageLoc = currentConnectionImageBox.Location;

            //Select the text placement depending on what is being displayed
            if ( IsInCondorMode())
            {
                // Only the left-side Condor layout has a 4-port variant. AreSourcesOnTheLeft
                // returns true whenever the test set is on, so the right-side table is never
                // paired with it.
                if (AreSourcesOnTheLeft())
                {
                    textLocations = condorLeftTextLocations;
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn) textLocations = condorLeftTextLocations4Port;
                }
                else
                {
                    textLocations = condorRightTextLocations;
                }

                // The combiner labels are set only in the Condor branch. The standard branch
                // leaves them in whatever state they already had.
                internalCombinerLabel.Visible = false;
                externalCombinerLabel.Visible = true;
                condorMainModuleLabel.Visible = true;
                condorAuxModuleLabel.Visible = true;

                // Module captions depend on selectedSources, so this must run after the selection
                // is stored.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn) ConfigureModuleText4Port();
                else ConfigureModuleText();
            }
            else
            {
                // Standard layout: the module captions are hidden, and DisableAllText has already
                // hidden them too.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn) textLocations = standardTextLocations4Port;
                else textLocations = standardTextLocations;
                condorMainModuleLabel.Visible = false;
                condorAuxModuleLabel.Visible = false;
            }
            


            // the text is a child of the conneciton image so we need to be relative to that
            foreach (Control object1 in currentConnectionImageBox.Controls)
            {
                // Only Label children are moved. The dot PictureBoxes are positioned by the
                // dot-layout methods.
                if (object1 is Label)
                {
                    // A label whose Name is not in the chosen table keeps its current location.
                    if (textLocations.TryGetValue(object1.Name, out resultLoc))
                    {
                        // Table points are in the dialog's coordinates, so the image's own
                        // location is subtracted.
                        object1.Location = new Point(resultLoc.X - imageLoc.X, resultLoc.Y - imageLoc.Y);
                    }
                    
                }
            }
        }

        private void ConfigureModuleText()
        {
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                // if the secondary source is on module 1, then it becomes the tone one swept frequency(the main frequency), otherwise it's tone 2
                if (selectedSources[0] <= AC_MiddleTierPublic.MTEnum.IMDToneSource.IntSource8
                    && selectedSources[0] >= AC_MiddleTierPublic.MTEnum.IMDToneSource.IntSource5)
                {
                    // Example: tone 1 on IntSource6 is inside IntSource5..IntSource8, so the aux
                    // module shows Tone 2 and the main module shows Tone 1. The range test uses
                    // enum order.
                    condorAuxModuleLabel.Text = condorAuxModuleString + "Tone 2";

                    if (AreSourcesOnTheLeft())
                    {
                        condorMainModuleLabel.Text = condorMainModuleLeftString + "Tone 1";
                    }
                    else
                    {
                        condorMainModuleLabel.Text = condorMainModuleRightString + "Tone 1";
                    }
                }
                else
                {
                    condorAuxModuleLabel.Text = condorAuxModuleString + "Tone 1";

                    if (AreSourcesOnTheLeft())
                    {
                        condorMainModuleLabel.Text = condorMainModuleLeftString + "Tone 2";
                    }
                    else
                    {
                        condorMainModuleLabel.Text = condorMainModuleRightString + "Tone 2";
                    }
                }
            }
            else
            {
                // Without the second source, tone 1 on IntSource1–4 means the main module carries
                // Tone 1.
                if (selectedSources[ToneSrc.Tone1] <= IMDToneSource.IntSource4)
                {
                    condorAuxModuleLabel.Text = condorAuxModuleString + "Tone 2";

                    if (AreSourcesOnTheLeft())
                    {
                        condorMainModuleLabel.Text = condorMainModuleLeftString + "Tone 1";
                    }
                    else
                    {
                        condorMainModuleLabel.Text = condorMainModuleRightString + "Tone 1";
                    }
                }
                else
                {
                    // Otherwise tone 1 is not internal, so the module roles swap and the aux
                    // module shows Tone 1.
                    condorAuxModuleLabel.Text = condorAuxModuleString + "Tone 1";
                    if (AreSourcesOnTheLeft())
                    {
                        condorMainModuleLabel.Text = condorMainModuleLeftString + "Tone 2";
                    }
                    else
                    {
                        condorMainModuleLabel.Text = condorMainModuleRightString + "Tone 2";
                    }
                }
            }
        }

        /// <summary>
        /// Tells which side of the Condor diagram the sources are drawn on. Callers use it for the
        /// dot tables, the text tables and the main-module caption.
        /// </summary>
        private Boolean AreSourcesOnTheLeft()
        {
            Boolean bRet = false;
            // The external-ports test set always uses the left layout, whatever the selection.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn) return true;
            // With the second source, IntSource5 in either tone puts the sources on the left.
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                // Contains is LINQ over selectedSources, so it checks both tones.
                if (selectedSources.Contains(AC_MiddleTierPublic.MTEnum.IMDToneSource.IntSource5))
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                // Without the second source, IntSource1 in either tone selects the left layout.
                if (selectedSources.Contains(AC_MiddleTierPublic.MTEnum.IMDToneSource.IntSource1))
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Writes the external number 1–4 for an external or IM port tone, using the same pairing
        /// as UpdateToneNameForExternalSourcesIfNeeded, so a tone shows one digit in either naming.
        /// Example: IMPort_4_Mixer_2 shows "2".
        /// </summary>
        private void  updateLabelText(Label labelToUpdate, AC_MiddleTierPublic.MTEnum.IMDToneSource iMDToneSource)
        {
          // Any other tone, such as an internal source, leaves the label's text unchanged.
          switch(iMDToneSource)
          {
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource1:
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_2_Mixer_1:
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_2_Mixer_2:
              labelToUpdate.Text = "1";
              break;

              case AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource2:
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_4_Mixer_1:
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_4_Mixer_2:
              labelToUpdate.Text = "2";
              break;

              case AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource3:
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_3_Mixer_1:
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_3_Mixer_2:
              labelToUpdate.Text = "3";
              break;

              case AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSource4:
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_1_Mixer_1:
              case AC_MiddleTierPublic.MTEnum.IMDToneSource.IMPort_1_Mixer_2:
              labelToUpdate.Text = "4";
              break;
         
          }
        }

        /// <summary>
        /// Resets the diagram labels before a relayout. Internal labels are only disabled, so they
        /// stay visible but greyed. External and module labels are hidden.
        /// </summary>
        private void DisableAllText()
        {
            // Every label that a layout method enables or shows must be reset here, or it would
            // keep its state from an earlier selection.
            internalSource1Label.Enabled = false;
            internalSource2Label.Enabled = false;
            internalSourceSingleLabel.Enabled = false;
            internalSourcesLabel.Enabled = false;
            externalSourcesLabel.Visible = false;
            externalSourceLeftLabel.Visible = false;
            externalSourceRightLabel.Visible = false;
            externalSourceSingleLabel.Visible = false;
            condorMainModuleLabel.Visible = false;
            condorAuxModuleLabel.Visible = false;
        }


        //  --------------------------------------------------------------------------------
        /// <summary>
        ///  Button event handlers for Cancel
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            #region " Revert to ApplyIMDView"

            // Measurement mode
            defineIMDView.SweepMode = applyIMDView.SweepMode;

            // IMD Responses, overwrite all with applyIMDView settings
            for (TraceEnum trace = TraceEnum.Trace1; trace <= TraceEnum.Trace16; trace++)
            {
                // Eight fields are copied for each trace from Trace1 to Trace16. Only the sweep
                // mode and these response fields are reverted; other defineIMDView values are left
                // as they are.
                defineIMDView.ResponseSetups[trace].ResponseType = applyIMDView.ResponseSetups[trace].ResponseType;
                defineIMDView.ResponseSetups[trace].PortSelection = applyIMDView.ResponseSetups[trace].PortSelection;
                defineIMDView.ResponseSetups[trace].Order = applyIMDView.ResponseSetups[trace].Order;
                defineIMDView.ResponseSetups[trace].Side = applyIMDView.ResponseSetups[trace].Side;
                defineIMDView.ResponseSetups[trace].ReferencePlane = applyIMDView.ResponseSetups[trace].ReferencePlane;
                defineIMDView.ResponseSetups[trace].ReferenceType = applyIMDView.ResponseSetups[trace].ReferenceType;
                defineIMDView.ResponseSetups[trace].IsDisplay = applyIMDView.ResponseSetups[trace].IsDisplay;
                defineIMDView.ResponseSetups[trace].IsTouched = applyIMDView.ResponseSetups[trace].IsTouched;
            }

            #endregion

            // Closes without setting SendCommit.
            Close();
        }

        //  --------------------------------------------------------------------------------
        /// <summary>
        ///  Button event handlers for Done
        /// </summary>
        private void doneButton_Click(object sender, EventArgs e)
        {
            // Run the configuration method only if changed from current measurement setup
            defineIMDView.SweepMode = CurrentMode;
            // Mode and sweep type are stored first, because the mode switch below reads
            // defineIMDView.SweepMode.
            defineIMDView.SweepType = CurrentSweepType;

            // An empty box skips the update. Non-numeric or out-of-range text makes
            // Convert.ToInt32 throw.
            if (TextBoxNumberSamples.Text != "")
            {
                // The same sample size is written again just before validation.
                defineIMDView.GUISmallDeltaSampleSize = Convert.ToInt32(TextBoxNumberSamples.Text);
            }

            #region "  Set the various items from the Define tab"

            // Small Delta Samples
            defineIMDView.UserDefinedSmallDeltaSampleSize = CheckBoxUserNumSamples.Checked;

            // Small Delta Log
            defineIMDView.LogSamples = CheckBoxLogSamples.Checked;

            // Primary tone
            defineIMDView.Tone1Source = selectedSources[ToneSrc.Tone1];

            // Secondary tone
            defineIMDView.Tone2Source = selectedSources[ToneSrc.Tone2];

            // Main tone IFBW
            defineIMDView.MainToneIFBW = (long)UnitConversion.ConvertToMKSUnit(
                    (double)IFBWToneTextBox.DecimalVal,
                    IFBWToneTextBox.TerminatorType,
                    IFBWToneTextBox.TerminatorPrefix);

            // IM products IFBW
            defineIMDView.ProductIFBW = (long)UnitConversion.ConvertToMKSUnit(
                    (double)IFBWProductTextBox.DecimalVal,
                    IFBWProductTextBox.TerminatorType,
                    IFBWProductTextBox.TerminatorPrefix);

            // Update Gain ranging
            defineIMDView.GainRangingSettings.AutoGainRangingEnabled = gainRangingAutoRadio.Checked;
            // SelectedValue is cast directly, so the combo box's values must be
            // ManualGainRangingEnum items.
            defineIMDView.GainRangingSettings.ManualGainRangingValue = (ManualGainRangingEnum) gainRangingStateSel.SelectedValue;

            // Update tone couple internal source details
            defineIMDView.CoupleInternalSrcPower = coupleIntSrcPowerCheckbox.Checked;

            //Update RCVR Port attenuation data
            SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum.Port1).TestAttenuator = (int) port1RcvrAttenTextBox.DecimalVal;
            SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum.Port2).TestAttenuator = (int) port2RcvrAttenTextBox.DecimalVal;
            // Attenuations are written to the system port collection here, before validation. A
            // failed validation does not undo them.
            SendSourceAttenToMiddleTier();
            // Update the data values based on the settings
            switch (defineIMDView.SweepMode)
            {
                // Only the section for the active sweep mode is sent. Other modes send neither.
                case MTEnum.IMDSweepModeEnum.Mode_Spectrum:         // "Measure Mode"
                    SendSpectrumViewToMiddleTier();
                    break;

                case MTEnum.IMDSweepModeEnum.Mode_SweptFrequency:   // "Plot Response Mode"
                    SendSweptFreqToMiddleTier();
                    break;
            }

            // Spur reduction is stored in every mode.
            defineIMDView.EnableSpurReduction = chboxReduceSpurs.Checked;
           
            
            // Make sure that each trace has a selection (for IMD and SPUR)
            if (defineIMDView.SweepMode == MTEnum.IMDSweepModeEnum.Mode_SweptFrequency)
            {
                // Swept-frequency mode needs at least one included response, so the first visible
                // one is included when none are.
                if (NoResponsesIncluded())
                {
                    IncludeFirstVisibleResponse();
                }

                // Convert responses from tab to Responses to send to middletier
                SendResponsesToMiddleTier();
            }
            else if (defineIMDView.SweepMode == MTEnum.IMDSweepModeEnum.Mode_Spectrum)
            {
                // Spectrum mode keeps one response; its receiver port comes from rcvrPortSel.
                defineIMDView.ResponseSetups[TraceEnum.Trace1].PortSelection = (PortNumberEnum)rcvrPortSel.SelectedValue;
            }

            #endregion

            // Configure the application and validate the tone combination (this is needed to configure source, etc)
            if (TextBoxNumberSamples.Text != "")
            {
                // Repeats the earlier sample-size write so the value is in place right before
                // ConfigureAndValidateSetup.
                defineIMDView.GUISmallDeltaSampleSize = Convert.ToInt32(TextBoxNumberSamples.Text);
            }
            defineIMDView.bSmallDeltaAnalysisDFT = CheckBoxDFT.Checked;
            // Validation runs after every field above has been written into defineIMDView, because
            // it reads them from there.
            MTEnum.IMDStatus status = defineIMDView.ConfigureAndValidateSetup();

            if (status != MTEnum.IMDStatus.IMD_Success)
            {
                // Only the 0x2000 bit blocks closing. Any other non-success status still sets
                // SendCommit and closes.
                if (((int)status & 0x2000) != 0)
                {
                    //If the IMD_SRC_VALIDATION_FAILED flag is set..
                    MessageBox.Show("Invalid Tones Configuration", "IMD Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning keeps the dialog open, but the values already written to
                    // defineIMDView and the port attenuators stay.
                    return;
                }
            }
            
            // Set before Close, so code that reacts to closing can see the commit request.
            SendCommit = true;

            // Close dialog
            Close();
        }

        #region UI Utilities
        // Sets the text box based on the Tone Source being set
        private void SetSrcAttenTextBoxbyToneSrc(ref DialogItems.TextBoxNumeric sweptFreqAttenTextBox,
            ref DialogItems.TextBoxNumeric spectrumAttenTextBox, decimal srcAtten)
        {
            // Normalize to Swept Frequency settings
            sweptFreqAttenTextBox.DecimalVal = srcAtten;
            // The spectrum box takes the value read back from the swept-frequency box, so both
            // show what that box holds.
            spectrumAttenTextBox.DecimalVal = sweptFreqAttenTextBox.DecimalVal;
        }
        #endregion

        /// <summary>
        /// Writes tone source attenuation to the port reference attenuators. In Condor mode with
        /// internal source 1 on either tone, port 1 is set to zero instead.
        /// </summary>
        private void SendSourceAttenToMiddleTier()
        {
            // Indexes 0 and 1 are tone 1 and tone 2 in selectedSources.
            if(IsInCondorMode() && (selectedSources[0] == IMDToneSource.IntSource1  || selectedSources[1] == IMDToneSource.IntSource1))
            {
                // The else branch is skipped entirely here, so the port 2 reference attenuator is
                // not touched in this case.
                SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum.Port1).RefAttenuator = 0;

                //Reset the attenuation to zero because it should not be used here
            }
            else
            {


                // These stay 0 when CurrentMode is neither spectrum nor swept frequency.
                Int32 tone1Atten = 0;
                Int32 tone2Atten = 0;

                // Spectrum mode reads the SV boxes and swept mode reads the swept boxes. The
                // decimal values are cast to Int32, which truncates toward zero: 10.9 becomes 10.
                if (CurrentMode == IMDSweepModeEnum.Mode_Spectrum)
                {
                    tone1Atten = (Int32)tone1SVSrcAttenTextBox.DecimalVal;
                    tone2Atten = (Int32)tone2SVSrcAttenTextBox.DecimalVal;
                }
                else if (CurrentMode == IMDSweepModeEnum.Mode_SweptFrequency)
                {
                    tone1Atten = (Int32)tone1SrcAttenTextBox.DecimalVal;
                    tone2Atten = (Int32)tone2SrcAttenTextBox.DecimalVal;
                }
                //It's easiest to just check that the tones use the sources not if we are in active mode it's implictly true
                if (SystemControl.Configuration.OptionsAvailable.ActiveMeasurementsOptionsAvailable)
                {
                    //Assume the remote box is plugged into port one, that is a safe bet because that is how print attenuation works
                    if (tone1SourceSel.SelectedValue.ToString().Contains("IntSrc1"))
                    {
                        // The test uses the selectors' SelectedValue text, not selectedSources.
                        // Tone 1 is checked first, so it wins when both tones match.
                        SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum.Port1).RefAttenuator = tone1Atten;

                    }
                    else if (tone2SourceSel.SelectedValue.ToString().Contains("IntSrc1"))
                    {
                        SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum.Port1).RefAttenuator = tone2Atten;

                    }
                }
                // This check is independent of the previous one, so both port 1 and port 2 can be
                // set when both options are available.
                if (SystemControl.Configuration.OptionsAvailable.ActiveMeasurementWith4StepAttenuatorsAvailable)
                {
                    // Same rule for port 2: the first tone whose selected value text contains
                    // "IntSrc2" supplies the attenuation.
                    if (tone1SourceSel.SelectedValue.ToString().Contains("IntSrc2"))
                    {
                        SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum.Port2).RefAttenuator = tone1Atten;

                    }
                    else if (tone2SourceSel.SelectedValue.ToString().Contains("IntSrc2"))
                    {
                        SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum.Port2).RefAttenuator = tone2Atten;

                    }
                }
            }
        }
        #region "SendSweptFreqToMiddleTier"
        //-------------------------------------------------------------------------------
        private MTEnum.IMDResponseIMOrderEnum ConvertNumbertoCWOrder()
        {
            // Maps the spectrum-view order selector to the maximum IM order.
            MTEnum.IMDResponseIMOrderEnum retVal = MTEnum.IMDResponseIMOrderEnum.First;
            // The (int) cast truncates, so a value of 3.0 matches case 3.
            switch ((int)SVOrderSelect.Value)
            {
                case 1:
                    retVal = MTEnum.IMDResponseIMOrderEnum.First;
                    break;

                case 3:
                    retVal = MTEnum.IMDResponseIMOrderEnum.Third;
                    break;

                case 5:
                    retVal = MTEnum.IMDResponseIMOrderEnum.Fifth;
                    break;

                case 7:
                    retVal = MTEnum.IMDResponseIMOrderEnum.Seventh;
                    break;

                case 9:
                    retVal = MTEnum.IMDResponseIMOrderEnum.Ninth;
                    break;

                // Even or out-of-range values fall back to First. Example: 4 gives First, not
                // Third.
                default:
                    retVal = MTEnum.IMDResponseIMOrderEnum.First;
                    break;
            }

            // Used by SendSpectrumViewToMiddleTier as SpectrumView.MaxOrder.
            return retVal;
        }
        //-------------------------------------------------------------------------------
        private void SendSpectrumViewToMiddleTier()
        {
            // Update the data values based on the settings
            defineIMDView.SpectrumView.CenterFrequency = (Int64)UnitConversion.ConvertToMKSUnit(
                (double)SVCenterFreqTextBox.DecimalVal,
                SVCenterFreqTextBox.TerminatorType,
                SVCenterFreqTextBox.TerminatorPrefix);

            // Each frequency box's value, terminator type and prefix go through ConvertToMKSUnit.
            // The double result is truncated by the Int64 cast.
            defineIMDView.SpectrumView.MainToneDeltaOnDisplay = (Int64)UnitConversion.ConvertToMKSUnit(
                (double)SVToneDeltaTextBox.DecimalVal,
                SVToneDeltaTextBox.TerminatorType,
                SVToneDeltaTextBox.TerminatorPrefix);
            // Order comes from SVOrderSelect through the odd-number mapping above.
            defineIMDView.SpectrumView.MaxOrder = ConvertNumbertoCWOrder();

            defineIMDView.SpectrumView.IncludeSecondOrder = secondOrderCheckBox.Checked;

            // Each tone has a normal power and a separate power above 54 GHz, each read from its
            // own box.
            defineIMDView.SpectrumView.ToneSetup[ToneSrc.Tone1].Power = (Single)tone1SVPowerTextBox.DecimalVal;
            defineIMDView.SpectrumView.ToneSetup[ToneSrc.Tone1].PowerAbove54GHz = (Single)tone1SVPower54GTextBox.DecimalVal;
            defineIMDView.SpectrumView.ToneSetup[ToneSrc.Tone2].Power = (Single)tone2SVPowerTextBox.DecimalVal;
            defineIMDView.SpectrumView.ToneSetup[ToneSrc.Tone2].PowerAbove54GHz = (Single)tone2SVPower54GTextBox.DecimalVal;
        }
        //-------------------------------------------------------------------------------
        private void SendSweptFreqToMiddleTier()
        {
            // Update the data values based on the settings
            defineIMDView.SweptFrequency.CenterStartFreq = (Int64)UnitConversion.ConvertToMKSUnit(
                (double)sweptFreqCenterFreqStartTextBox.DecimalVal,
                sweptFreqCenterFreqStartTextBox.TerminatorType,
                sweptFreqCenterFreqStartTextBox.TerminatorPrefix);

            // Start and stop frequencies are converted the same way as the spectrum-view values.
            defineIMDView.SweptFrequency.CenterStopFreq = (Int64)UnitConversion.ConvertToMKSUnit(
                (double)sweptFreqCenterFreqStopTextBox.DecimalVal,
                sweptFreqCenterFreqStopTextBox.TerminatorType,
                sweptFreqCenterFreqStopTextBox.TerminatorPrefix);
            // Reads back what defineIMDView holds after its setters ran, so these lines must stay
            // after the two assignments above. The NoCheck setters are written on applyIMDView,
            // not defineIMDView.
            applyIMDView.SweptFrequency.CenterStartFreqNoCheck = defineIMDView.SweptFrequency.CenterStartFreq;
            applyIMDView.SweptFrequency.CenterStopFreqNoCheck = defineIMDView.SweptFrequency.CenterStopFreq;
            defineIMDView.SweptFrequency.MainToneDeltaOnDisplay = (Int64)UnitConversion.ConvertToMKSUnit(
                (double)sweptFreqDeltaOffsetTextBox.DecimalVal,
                sweptFreqDeltaOffsetTextBox.TerminatorType,
                sweptFreqDeltaOffsetTextBox.TerminatorPrefix);

            // Same per-tone power layout as the spectrum view, but taken from the swept-frequency
            // boxes.
            defineIMDView.SweptFrequency.ToneSetup[ToneSrc.Tone1].Power = (Single)tone1SweptFreqPowerTextBox.DecimalVal;
            defineIMDView.SweptFrequency.ToneSetup[ToneSrc.Tone1].PowerAbove54GHz = (Single)tone1SweptFreqPower54GTextBox.DecimalVal;
            defineIMDView.SweptFrequency.ToneSetup[ToneSrc.Tone2].Power = (Single)tone2SweptFreqPowerTextBox.DecimalVal;
            defineIMDView.SweptFrequency.ToneSetup[ToneSrc.Tone2].PowerAbove54GHz = (Single)tone2SweptFreqPower54GTextBox.DecimalVal;

            // The decimal point count is cast to UInt32, so any fractional part is dropped.
            defineIMDView.ModeSelectedNumberOfPoints = (UInt32)numPointsTextBox.DecimalVal;
            
        }
        #endregion
    }
}
