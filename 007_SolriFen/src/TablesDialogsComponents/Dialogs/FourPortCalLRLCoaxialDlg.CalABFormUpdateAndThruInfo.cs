/*
 * Loads the stored calibration settings into the Cal A and Cal B tabs of a four-port LRL coaxial
 * calibration dialog, and handles tab switching, the thru-info buttons, cancel and disposal. Each
 * update method fetches one subset with GetAppropLRXSubSet and fetches the line and match models
 * per device through the other GetApprop helpers. It converts stored values into control units:
 * offset lengths are multiplied by 1e3, and the breakpoint frequency is divided by 1e9. After the
 * reflection-type combo boxes are set, the matching ConfigureSetup methods run so that the
 * dependent controls follow the loaded selection. The thru-info handlers set a port on the shared
 * ThruInfoQuadDlg and then switch to it through changeDialog_Click.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using AC_MiddleTierPublic;

//
// File   : FourPortCalLRLCoaxialDlg.CalABFormUpdateAndThruInfo.cs
//
// See TablesDialogsComponents.cs.
//
namespace SolriFen
{
	namespace TablesDialogsComponents
	{
		namespace Dialogs
		{
            public partial class FourPortCalLRLCoaxialDlg : SolriFen.TablesDialogsComponents.Dialogs.BaseRFCalDlg
			{
                //---------------------------------------------------------------
                // updateThisForm - updates the controls and with some appropriate 
                // values
                //
                private void updateThisFormCalB()
                {
                    // The Cal B subset is the single source for every control filled below: band
                    // count, reference plane, device types, reflection types, breakpoint frequency
                    // and the reflect standard's offsets.
                    AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet currCalSet;
                    currCalSet = GetAppropLRXSubSet(MTEnum.CalNum.Cal_B);
                    // A count of exactly 1 hides the second-band panel, and any other count shows
                    // it; the one-band or two-band radio is set from the same test at the end of
                    // the method.
                    if (currCalSet.NumBands == 1)
                    {
                        band2PanelCalB.Visible = false;
                    }
                    else
                    {
                        band2PanelCalB.Visible = true;
                    }

                    if (currCalSet.RefPlaneLocation == MTEnum.LRXRefPlaneLocation.OnThruMiddle)
                    {
                        refPlaneLocEndCalB.Checked = true;
                    }
                    else
                    {
                        refPlaneLocMiddleCalB.Checked = true;
                    }

                    // get line models for cal B

                    AC_MiddleTierPublic.PostProcessing.Calibration.ILRXLineModel lineModel;
                    // Device1 and Device3 fill length, loss and loss frequency, while Device2 and
                    // Device4 fill only length; lineModel is reused for each device, so each read
                    // must follow its own GetAppropLineModel call.
                    lineModel = GetAppropLineModel(
                        MTEnum.CalNum.Cal_B,
                        MTEnum.LRXDevicesNum.Device1);

                    device1LineLengthCalBPE.Value = GetAppropLineLength(lineModel);
                    device1LineLossCalBPE.Value = GetAppropLineLoss(lineModel);
                    device1LossFreqCalBPE.Value = GetAppropLossFreq(lineModel);

                    lineModel = GetAppropLineModel(
                        MTEnum.CalNum.Cal_B,
                        MTEnum.LRXDevicesNum.Device2);

                    device2LineLengthCalBPE.Value = GetAppropLineLength(lineModel);

                    lineModel = GetAppropLineModel(
                        MTEnum.CalNum.Cal_B,
                        MTEnum.LRXDevicesNum.Device3);

                    device3LineLengthCalBPE.Value = GetAppropLineLength(lineModel);
                    device3LineLossCalBPE.Value = GetAppropLineLoss(lineModel);
                    device3LossFreqCalBPE.Value = GetAppropLossFreq(lineModel);

                    lineModel = GetAppropLineModel(
                        MTEnum.CalNum.Cal_B,
                        MTEnum.LRXDevicesNum.Device4);

                    device4LineLengthCalBPE.Value = GetAppropLineLength(lineModel);

                    //
                    // match model
                    //

                    AC_MiddleTierPublic.PostProcessing.Calibration.ILRXMatchModel matchModel;
                    // Match models are read only for Device2, which drives the B1 radio pair, and
                    // Device4, which drives the B2 pair.
                    matchModel = GetAppropMatchModel(
                        MTEnum.CalNum.Cal_B,
                        MTEnum.LRXDevicesNum.Device2);

                    // Only Port1Match selects the port-1 radio; any other LRXMatchType value
                    // selects port 2.
                    if (matchModel.MatchUseInALRM == MTEnum.LRXMatchType.Port1Match)
                        usePort1MatchB1CalB.Checked = true;
                    else
                        usePort2MatchB1CalB.Checked = true;

                    matchModel = GetAppropMatchModel(
                        MTEnum.CalNum.Cal_B,
                        MTEnum.LRXDevicesNum.Device4);

                    if (matchModel.MatchUseInALRM == MTEnum.LRXMatchType.Port1Match)
                        usePort1MatchB2CalB.Checked = true;
                    else
                        usePort2MatchB2CalB.Checked = true;

                    //------------------
                    // Others
                    //------------------

                    device2TypeSelCalB.SelectedIndex = 
                        GetAppropDeviceTypeSelIndex(currCalSet, MTEnum.LRXDevicesNum.Device2);
                    device3TypeSelCalB.SelectedIndex = 
                        GetAppropDeviceTypeSelIndex(currCalSet, MTEnum.LRXDevicesNum.Device3);
                    device4TypeSelCalB.SelectedIndex = 
                        GetAppropDeviceTypeSelIndex(currCalSet, MTEnum.LRXDevicesNum.Device4);

                    // Each band's stored reflection type is turned into a combo index by
                    // GetAppropTypeOfReflectionIndex; these indices must be set before the
                    // ConfigureSetup calls below read them.
                    typeOfReflectionB1CalB.SelectedIndex =
                        GetAppropTypeOfReflectionIndex(currCalSet.Band1ReflectionTypeToUse);
                    typeOfReflectionB2CalB.SelectedIndex =
                        GetAppropTypeOfReflectionIndex(currCalSet.Band2ReflectionTypeToUse);

                    // The recommended breakpoint comes back scaled down by 1e9, so it is scaled up
                    // before it is compared with the stored value. For example, a recommended 2.5
                    // matches a stored 2.5e9 and checks the recommended radio; a stored 3.0e9
                    // checks the custom radio and puts 3 in the custom control.
                    double breakpointFrequency = calculateBreakPointFreqCalB();
                    if (currCalSet.BreakPointFrequency == breakpointFrequency * 1.0E+09)
                    {
                        useRecommendValueCalB.Checked = true;
                        // In this branch the stored and recommended values are equal, so the text
                        // box shows the stored value, scaled down by 1e9.
                        bandBreakPtValueTextBoxCalB.Text
                            = Convert.ToString(currCalSet.BreakPointFrequency / 1.0E+09);
                    }
                    else
                    {
                        defineOwnValueCalB.Checked = true;
                        defineOwnValueCalBPE.Value
                            = Convert.ToDecimal(currCalSet.BreakPointFrequency / 1.0E+09);
                        // When a custom value is in use, the text box still shows the recommended
                        // value, while the custom control holds the stored one.
                        bandBreakPtValueTextBoxCalB.Text = breakpointFrequency.ToString();
                    }

                    // These calls run after both reflection combo indices are loaded, so the setup
                    // for each band reflects the stored choice and not the previous one.
                    configureSetupForTypeOfReflectionB2CalB();
                    ConfigureSetupTypeOfReflectionB1CalB();

                    // Offset lengths are multiplied by 1e3 for display, so a stored 0.005 shows as
                    // 5; Convert.ToDecimal throws if the scaled double is outside decimal range.
                    shortOffsetLengthCalBPE.Value
                        = Convert.ToDecimal(currCalSet.ReflectComponent.ShortLike.OffsetLength * 1.0E+03);
                    openOffsetLengthCalBPE.Value
                        = Convert.ToDecimal(currCalSet.ReflectComponent.OpenLike.OffsetLength * 1.0E+03);
                    // This is the same band-count test used for the panel at the top; here it
                    // selects the band radio button.
                    if (currCalSet.NumBands == 1)
                        oneBandSelCalB.Checked = true;
                    else
                        twoBandSelCalB.Checked = true;
		
                }


                //---------------------------------------------------------------
                // updateThisForm - updates the controls and with some appropriate 
                // values
                //
                private void updateThisFormCalA()
                {
                    // Follows the same steps as updateThisFormCalB for the Cal A controls. It also
                    // sets the band radio together with the panel visibility and copies the
                    // subset's PortSelection into CalAPort.
                    AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet currCalSet;
                    currCalSet = GetAppropLRXSubSet(AC_MiddleTierPublic.MTEnum.CalNum.Cal_A);

                    // A count of exactly 1 hides the second-band panel and checks the one-band
                    // radio; any other count shows the panel and checks the two-band radio.
                    if (currCalSet.NumBands == 1)
                    {
                        band2PanelCalA.Visible = false;
                        oneBandSelCalA.Checked = true;
                    }
                    else
                    {
                        band2PanelCalA.Visible = true;
                        twoBandSelCalA.Checked = true;
                    }
                    if (currCalSet.RefPlaneLocation == MTEnum.LRXRefPlaneLocation.OnThruMiddle)
                    {
                        refPlaneLocEndCalA.Checked = true;
                    }
                    else
                    {
                        refPlaneLocMiddleCalA.Checked = true;
                    }
                    // update form's internal data member

                    CalAPort = currCalSet.PortSelection;

                    // get line models for cal A

                    AC_MiddleTierPublic.PostProcessing.Calibration.ILRXLineModel lineModel;
                    // As for Cal B, Device1 and Device3 fill length, loss and loss frequency,
                    // while Device2 and Device4 fill only length.
                    lineModel = GetAppropLineModel(
                        MTEnum.CalNum.Cal_A,
                        MTEnum.LRXDevicesNum.Device1);

                    device1LineLengthCalAPE.Value = GetAppropLineLength(lineModel);
                    device1LineLossCalAPE.Value = GetAppropLineLoss(lineModel);
                    device1LossFreqCalAPE.Value = GetAppropLossFreq(lineModel);

                    lineModel = GetAppropLineModel(
                        MTEnum.CalNum.Cal_A,
                        MTEnum.LRXDevicesNum.Device2);

                    device2LineLengthCalAPE.Value = GetAppropLineLength(lineModel);

                    lineModel = GetAppropLineModel(
                        MTEnum.CalNum.Cal_A,
                        MTEnum.LRXDevicesNum.Device3);

                    device3LineLengthCalAPE.Value = GetAppropLineLength(lineModel);
                    device3LineLossCalAPE.Value = GetAppropLineLoss(lineModel);
                    device3LossFreqCalAPE.Value = GetAppropLossFreq(lineModel);

                    lineModel = GetAppropLineModel(
                        MTEnum.CalNum.Cal_A,
                        MTEnum.LRXDevicesNum.Device4);

                    device4LineLengthCalAPE.Value = GetAppropLineLength(lineModel);

                    //
                    // match model
                    //

                    AC_MiddleTierPublic.PostProcessing.Calibration.ILRXMatchModel matchModel;
                    // The Device2 match model drives the B1 radio pair and the Device4 model
                    // drives the B2 pair; only Port1Match selects port 1.
                    matchModel = GetAppropMatchModel(
                        MTEnum.CalNum.Cal_A,
                        MTEnum.LRXDevicesNum.Device2);

                    if (matchModel.MatchUseInALRM == MTEnum.LRXMatchType.Port1Match)
                        usePort1MatchB1CalA.Checked = true;
                    else
                        usePort2MatchB1CalA.Checked = true;

                    matchModel = GetAppropMatchModel(
                        MTEnum.CalNum.Cal_A,
                        MTEnum.LRXDevicesNum.Device4);

                    if (matchModel.MatchUseInALRM == MTEnum.LRXMatchType.Port1Match)
                        usePort1MatchB2CalA.Checked = true;
                    else
                        usePort2MatchB2CalA.Checked = true;


                    //------------------
                    // Others
                    //------------------

                    device2TypeSelCalA.SelectedIndex =
                        GetAppropDeviceTypeSelIndex(currCalSet, MTEnum.LRXDevicesNum.Device2);
                    device3TypeSelCalA.SelectedIndex =
                        GetAppropDeviceTypeSelIndex(currCalSet, MTEnum.LRXDevicesNum.Device3);
                    device4TypeSelCalA.SelectedIndex =
                        GetAppropDeviceTypeSelIndex(currCalSet, MTEnum.LRXDevicesNum.Device4);

                    // The combo indices are set here so that the ConfigureSetup calls further down
                    // see the loaded reflection types.
                    typeOfReflectionB1CalA.SelectedIndex =
                        GetAppropTypeOfReflectionIndex(currCalSet.Band1ReflectionTypeToUse);
                    typeOfReflectionB2CalA.SelectedIndex =
                        GetAppropTypeOfReflectionIndex(currCalSet.Band2ReflectionTypeToUse);

                    // Uses the same breakpoint test as Cal B: the recommended value times 1e9 must
                    // equal the stored value exactly for the recommended radio to be checked.
                    // Otherwise the stored value goes to the custom control and the recommended
                    // one goes to the text box.
                    double breakpointFreq = calculateBreakPointFreqCalA();
                    if (currCalSet.BreakPointFrequency == breakpointFreq * 1.0E+09)
                    {
                        useRecommendValueCalA.Checked = true;
                        bandBreakPtValueTextBoxCalA.Text 
                            = Convert.ToString(currCalSet.BreakPointFrequency / 1.0E+09);
                    }
                    else
                    {
                        defineOwnValueCalA.Checked = true;
                        defineOwnValueCalAPE.Value 
                            = Convert.ToDecimal(currCalSet.BreakPointFrequency / 1.0E+09);
                        bandBreakPtValueTextBoxCalA.Text = breakpointFreq.ToString();
                    }

                    // These calls run after the reflection combo indices are set, so the dependent
                    // controls match the loaded reflection types.
                    ConfigureSetupTypeOfReflectionB1CalA();
                    ConfigureSetupTypeOfReflectionB2CalA();
                    shortOffsetLengthCalAPE.Value
                        = Convert.ToDecimal(currCalSet.ReflectComponent.ShortLike.OffsetLength * 1.0E+03);
                    openOffsetLengthCalAPE.Value
                        = Convert.ToDecimal(currCalSet.ReflectComponent.OpenLike.OffsetLength * 1.0E+03);
                }

                //--------------------------------------------------------------
                // cancelButton_Click
                //
                private void cancelButton_Click(object sender, System.EventArgs e)
                {
                    // Closes the dialog without writing any control values back.
                    this.Close();
                }


            	private void thruXZInfo_Click(object sender, System.EventArgs e)
                {
                    // Each thru-info handler first names the target sub-dialog in subDialogName,
                    // then gives the shared ThruInfoQuadDlg instance the port for its button, and
                    // only then switches dialogs. The cast fails if DialogCollections holds no
                    // ThruInfoQuadDlg under that key.
                    subDialogName = "ThruInfoQuadDlg";
                    ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(XzPort);
                    this.changeDialog_Click(sender, e);
                }

                private void thruXWInfo_Click(object sender, System.EventArgs e)
                {
                    // Same sequence as the XZ handler, passing XWPort.
                    subDialogName = "ThruInfoQuadDlg";
                    ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(XWPort);
                    this.changeDialog_Click(sender, e);
                }

                private void thruYWInfo_Click(object sender, System.EventArgs e)
                {
                    // Same sequence as the XZ handler, passing YWPort.
                    subDialogName = "ThruInfoQuadDlg";
                    ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(YWPort);
                    this.changeDialog_Click(sender, e);
                }

                private void thruYZInfo_Click(object sender, System.EventArgs e)
                {
                    // Same sequence as the XZ handler, passing YZPort.
                    subDialogName = "ThruInfoQuadDlg";
                    ((ThruInfoQuadDlg)DialogCollections["ThruInfoQuadDlg"]).SetTrPort(YZPort);
                    this.changeDialog_Click(sender, e);
                }

                //
                // when the selected index is changed call the appropriate 
                // function
                //
                private void tabCtrllor_SelectedIndexChanged(object sender, System.EventArgs e)
                {
                    // Index 0 is treated as the Cal A tab and any other index as Cal B; the
                    // reflection setup for the newly shown tab is run again so its controls match
                    // its current combo selections.
                    if (tabCtrllor.SelectedIndex == 0)
                    {    // CalA
                        ConfigureSetupTypeOfReflectionB1CalA();
                        ConfigureSetupTypeOfReflectionB2CalA();
                    }
                    else // CalB
                    {
                        ConfigureSetupTypeOfReflectionB1CalB();
                        configureSetupForTypeOfReflectionB2CalB();
                    }
                }

				/// <summary>
                /// Clean up all resources being used.
                /// </summary>
                protected override void Dispose( bool disposing )
                {
                    // components is disposed only on an explicit dispose and only when it exists,
                    // before the base class releases its own resources.
                    if( disposing && (components != null) )
                    {
                        components.Dispose();
                    }
                    base.Dispose( disposing );
                }
			}
		}
	}
}
