/*
 * Creates the RF calibration dialogs that suit the connected instrument model and registers each
 * under a string key in dialogCollections. The one method reads systemControl.ValleNor in a series
 * of separate checks, and in two places the external ports test set flag, so the final set of
 * dialogs is the union of what every check adds. Each dialog is also kept in its own field and
 * given a Name. The auto-calibration dialogs are given Channels, and some TFR, three-port and
 * microstrip dialogs are given displayController. Those values are read once, when this method
 * runs.
 */
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.KrakatoaDialogs;
using SolriFen.TablesDialogsComponents.VectorStarDialogs;
using AC_MiddleTier;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents
{
    public partial class DialogController : IDialogCollections
    {
        #region RF dialogs
        /// <summary>
        /// Builds every calibration dialog the connected model can show and registers each one in
        /// dialogCollections under a string key. The model checks below overlap, so the set of
        /// dialogs created depends on several separate tests of the same ValleNor value. Each
        /// branch is written so that the same key is not registered twice for one model.
        /// </summary>
        private void CreateRFDialogs()
        {
            // First model split, which picks the family of auto-calibration dialogs. Only one of
            // the three branches runs: VsVersion gets the Vesuvius pair, the three Krakatoa values
            // get the Krakatoa pair, and every other value falls to the last branch with five
            // dialogs. This method leaves alone any field that a branch which did not run would
            // have set.
            if (systemControl.ValleNor == MTEnum.ValleNor.VsVersion)
            {
                // Each auto-calibration dialog gets the current value of Channels right after it
                // is registered. This method does not assign Channels to it again later.
                autocalOnePortWTwoPortsForVesuvius = new AutoCalOnePortWTwoPortsForVesuviusDlg();
                // Lookups use the key given to Add, not the dialog's Name, so setting Name on the
                // next line does not change how the dialog is found.
                dialogCollections.Add("AutoCalOnePortWTwoPortsForVesuviusDlg", autocalOnePortWTwoPortsForVesuvius);
                autocalOnePortWTwoPortsForVesuvius.Name = "AutoCalOnePortWTwoPortsForVesuviusDlg";
                autocalOnePortWTwoPortsForVesuvius.Channels = Channels;
                autocalTwoPortWTwoPortsForVesuvius = new AutoCalTwoPortWTwoPortsForVesuviusDlg();
                dialogCollections.Add("AutoCalTwoPortWTwoPortsForVesuviusDlg", autocalTwoPortWTwoPortsForVesuvius);
                autocalTwoPortWTwoPortsForVesuvius.Name = "AutoCalTwoPortWTwoPortsForVesuviusDlg";
                autocalTwoPortWTwoPortsForVesuvius.Channels = Channels;
            }
            else if ((systemControl.ValleNor == MTEnum.ValleNor.KrakatoaVersion) || (systemControl.ValleNor == MTEnum.ValleNor.KrakatoaQuad) || (systemControl.ValleNor == MTEnum.ValleNor.KrakatoaSSST))
            {
                // Reached by KrakatoaVersion, KrakatoaQuad and KrakatoaSSST alike. These three
                // values are tested together again in later splits, so a change to this condition
                // likely has to be made there too.
                autocalOnePortWTwoPortsKrakatoa = new AutoCalOnePortWTwoPortsDlgKrakatoa();
                dialogCollections.Add("AutoCalOnePortWTwoPortsDlgKrakatoa", autocalOnePortWTwoPortsKrakatoa);
                autocalOnePortWTwoPortsKrakatoa.Name = "AutoCalOnePortWTwoPortsDlgKrakatoa";
                autocalOnePortWTwoPortsKrakatoa.Channels = Channels;
                autocalTwoPortWTwoPortsKrakatoa = new AutoCalTwoPortWTwoPortsDlgKrakatoa();
                dialogCollections.Add("AutoCalTwoPortWTwoPortsDlgKrakatoa", autocalTwoPortWTwoPortsKrakatoa);
                autocalTwoPortWTwoPortsKrakatoa.Name = "AutoCalTwoPortWTwoPortsDlgKrakatoa";
                autocalTwoPortWTwoPortsKrakatoa.Channels = Channels;
            }
            else
            {
                // Reached by any model that is neither VsVersion nor a Krakatoa value. The
                // Krakatoa block near the end also assigns autocalFourPort, autocalOnePort and
                // autocalTwoPort and their keys. That block runs only for Krakatoa models, which
                // never come here, so each field and key is set at most once per call.
                autocalFourPort = new AutoCalFourPortDlg();
                dialogCollections.Add("AutoCalFourPortDlg", autocalFourPort);
                autocalFourPort.Name = "AutoCalFourPortDlg";
                autocalFourPort.Channels = Channels;

                autocalOnePort = new AutoCalOnePortDlg();
                dialogCollections.Add("AutoCalOnePortDlg", autocalOnePort);
                autocalOnePort.Name = "AutoCalOnePortDlg";
                autocalOnePort.Channels = Channels;

                // The one-port and two-port dialogs with two ports come in a VectorStar variant
                // for these models, in place of the Vesuvius or Krakatoa variants created above.
                autocalOnePortWTwoPortsVectorStar = new AutoCalOnePortWTwoPortsDlgVectorStar();
                dialogCollections.Add("AutoCalOnePortWTwoPortsDlgVectorStar", autocalOnePortWTwoPortsVectorStar);
                autocalOnePortWTwoPortsVectorStar.Name = "AutoCalOnePortWTwoPortsDlgVectorStar";
                autocalOnePortWTwoPortsVectorStar.Channels = Channels;

                autocalTwoPort = new AutoCalTwoPortDlg();
                dialogCollections.Add("AutoCalTwoPortDlg", autocalTwoPort);
                autocalTwoPort.Name = "AutoCalTwoPortDlg";
                autocalTwoPort.Channels = Channels;

                autocalTwoPortWTwoPortsVectorStar = new AutoCalTwoPortWTwoPortsDlgVectorStar();
                dialogCollections.Add("AutoCalTwoPortWTwoPortsDlg", autocalTwoPortWTwoPortsVectorStar);
                autocalTwoPortWTwoPortsVectorStar.Name = "AutoCalTwoPortWTwoPortsDlgVectorStar";
                autocalTwoPortWTwoPortsVectorStar.Channels = Channels;

            }

            // Second split, separate from the first. Every model except VsVersion gets this block,
            // so the Krakatoa values and all other values share these dialogs. For VsVersion, none
            // of the four-port, hybrid, one-port or response dialogs in it are created.
            if (systemControl.ValleNor != MTEnum.ValleNor.VsVersion)
            {
                // The four-port dialogs also need the external ports test set to be on in the
                // configuration. When it is off, the block goes straight on to the hybrid setup
                // dialogs.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    //fourPortCalCoax
                    fourPortCalCoaxial = new FourPortCalCoaxial();
                    // The four-port dialogs are not given Channels or displayController, only a
                    // key and a Name.
                    dialogCollections.Add("FourPortCalCoaxial", fourPortCalCoaxial);
                    fourPortCalCoaxial.Name = "FourPortCalCoaxial";

                    //fourPortCalCoaxSSST
                    fourPortCalCoaxialSSST = new FourPortCalCoaxialSSST();
                    dialogCollections.Add("FourPortCalCoaxialSSST", fourPortCalCoaxialSSST);
                    fourPortCalCoaxialSSST.Name = "FourPortCalCoaxialSSST";

                    // The three LRL four-port dialogs sit between the coaxial and microstrip plain
                    // and SSST pairs. Their keys are distinct, so the order of creation here does
                    // not matter for lookups.
                    fourPortCalLRLCoaxial = new FourPortCalLRLCoaxialDlg();
                    dialogCollections.Add("FourPortCalLRLCoaxialDlg", fourPortCalLRLCoaxial);
                    fourPortCalLRLCoaxial.Name = "FourPortCalLRLCoaxialDlg";

                    fourPortCalLRLMicrostrip = new FourPortCalLRLMicrostripDlg();
                    dialogCollections.Add("FourPortCalLRLMicrostripDlg", fourPortCalLRLMicrostrip);
                    fourPortCalLRLMicrostrip.Name = "FourPortCalLRLMicrostripDlg";

                    fourPortCalLRMWaveguide = new FourPortCalLRLWaveguideDlg();
                    dialogCollections.Add("FourPortCalLRLWaveguideDlg", fourPortCalLRMWaveguide);
                    fourPortCalLRMWaveguide.Name = "FourPortCalLRLWaveguideDlg";

                    fourPortCalMicrostrip = new FourPortCalMicrostrip();
                    dialogCollections.Add("FourPortCalMicrostrip", fourPortCalMicrostrip);
                    fourPortCalMicrostrip.Name = "FourPortCalMicrostrip";

                    //fourPortCalMicrostripSSST
                    fourPortCalMicrostripSSST = new FourPortCalMicrostripSSST();
                    dialogCollections.Add("FourPortCalMicrostripSSST", fourPortCalMicrostripSSST);
                    fourPortCalMicrostripSSST.Name = "FourPortCalMicrostripSSST";

                    fourPortCalWaveguide = new FourPortCalWaveguide();
                    dialogCollections.Add("FourPortCalWaveguide", fourPortCalWaveguide);
                    fourPortCalWaveguide.Name = "FourPortCalWaveguide";

                    //fourPortCalWaveguideSSST
                    fourPortCalWaveguideSSST = new FourPortCalWaveguideSSST();
                    dialogCollections.Add("FourPortCalWaveguideSSST", fourPortCalWaveguideSSST);
                    fourPortCalWaveguideSSST.Name = "FourPortCalWaveguideSSST";
                }

                // From here to the end of the block, creation depends only on the model and not on
                // the test set flag.
                hybridCalSetupDlg = new HybridCalSetupDlg();
                dialogCollections.Add("HybridCalSetupDlg", hybridCalSetupDlg);
                hybridCalSetupDlg.Name = "HybridCalSetupDlg";

                hybridCalSetup2PDlg = new HybridCalSetup2PDlg();
                dialogCollections.Add("HybridCalSetup2PDlg", hybridCalSetup2PDlg);
                hybridCalSetup2PDlg.Name = "HybridCalSetup2PDlg";

                // The one-port dialogs come in plain and SSST pairs for coaxial, microstrip and
                // waveguide. Each SSST twin is created next to its plain dialog under its own key.
                onePortCoaxial = new OnePortCoaxialDlg();
                dialogCollections.Add("OnePortCoaxialDlg", onePortCoaxial);
                onePortCoaxial.Name = "OnePortCoaxialDlg";

                onePortCalCoaxialSSST = new OnePortCoaxialSSSTDlg();
                dialogCollections.Add("OnePortCoaxialSSSTDlg", onePortCalCoaxialSSST);
                onePortCalCoaxialSSST.Name = "OnePortCoaxialSSSTDlg";

                onePortMicrostrip = new OnePortMicrostrip();
                dialogCollections.Add("OnePortMicrostrip", onePortMicrostrip);
                onePortMicrostrip.Name = "OnePortMicrostrip";

                onePortMicrostripSSST = new OnePortMicrostripSSST();
                dialogCollections.Add("OnePortMicrostripSSST", onePortMicrostripSSST);
                onePortMicrostripSSST.Name = "OnePortMicrostripSSST";

                // Only the VectorStar one-port/two-port coaxial dialog is made here. The Krakatoa
                // and Vesuvius coaxial versions come from the third split below, so a
                // non-VsVersion model ends up with this one plus one of those.
                onePortTwoPortCoaxialVectorStar = new OnePortTwoPortCoaxialDlgVectorStar();
                dialogCollections.Add("OnePortTwoPortCoaxialDlgVectorStar", onePortTwoPortCoaxialVectorStar);
                onePortTwoPortCoaxialVectorStar.Name = "OnePortTwoPortCoaxialDlgVectorStar";

                onePortTwoPortCoaxialSSST = new OnePortTwoPortCoaxialSSSTDlg();
                dialogCollections.Add("OnePortTwoPortCoaxialSSSTDlg", onePortTwoPortCoaxialSSST);
                onePortTwoPortCoaxialSSST.Name = "OnePortTwoPortCoaxialSSSTDlg";

                onePortTwoPortMicrostrip = new OnePortTwoPortMicrostrip();
                dialogCollections.Add("OnePortTwoPortMicrostrip", onePortTwoPortMicrostrip);
                onePortTwoPortMicrostrip.Name = "OnePortTwoPortMicrostrip";

                onePortTwoPortMicrostripSSST = new OnePortTwoPortMicrostripSSST();
                dialogCollections.Add("OnePortTwoPortMicrostripSSST", onePortTwoPortMicrostripSSST);
                onePortTwoPortMicrostripSSST.Name = "OnePortTwoPortMicrostripSSST";

                onePortTwoPortWaveguide = new OnePortTwoPortWaveguideDlg();
                dialogCollections.Add("OnePortTwoPortWaveguideDlg", onePortTwoPortWaveguide);
                onePortTwoPortWaveguide.Name = "OnePortTwoPortWaveguideDlg";

                onePortTwoPortWaveguideSSST = new OnePortTwoPortWaveguideSSSTDlg();
                dialogCollections.Add("OnePortTwoPortWaveguideSSSTDlg", onePortTwoPortWaveguideSSST);
                onePortTwoPortWaveguideSSST.Name = "OnePortTwoPortWaveguideSSSTDlg";

                onePortWaveguideDlg = new OnePortWaveguideDlg();
                dialogCollections.Add("OnePortWaveguideDlg", onePortWaveguideDlg);
                onePortWaveguideDlg.Name = "OnePortWaveguideDlg";

                onePortWaveguideSSST = new OnePortWaveguideSSSTDlg();
                dialogCollections.Add("OnePortWaveguideSSSTDlg", onePortWaveguideSSST);
                onePortWaveguideSSST.Name = "OnePortWaveguideSSSTDlg";

                // The response dialogs have no SSST twins. The two-port coaxial response made here
                // is the VectorStar one; the Krakatoa or plain two-port coaxial response is added
                // by the next split.
                responseCoax = new ResponseCoaxDlg();
                dialogCollections.Add("ResponseCoaxDlg", responseCoax);
                responseCoax.Name = "ResponseCoaxDlg";

                responseMicrostrip = new ResponseMicrostripDlg();
                dialogCollections.Add("ResponseMicrostripDlg", responseMicrostrip);
                responseMicrostrip.Name = "ResponseMicrostripDlg";

                responseTwoPortCoaxVectorStar = new ResponseTwoPortCoaxDlgVectorStar();
                dialogCollections.Add("ResponseTwoPortCoaxDlgVectorStar", responseTwoPortCoaxVectorStar);
                responseTwoPortCoaxVectorStar.Name = "ResponseTwoPortCoaxDlgVectorStar";

                responseTwoPortMicrostrip = new ResponseTwoPortMicrostripDlg();
                dialogCollections.Add("ResponseTwoPortMicrostripDlg", responseTwoPortMicrostrip);
                responseTwoPortMicrostrip.Name = "ResponseTwoPortMicrostripDlg";

                responseTwoPortWaveguide = new ResponseTwoPortWaveguideDlg();
                dialogCollections.Add("ResponseTwoPortWaveguideDlg", responseTwoPortWaveguide);
                responseTwoPortWaveguide.Name = "ResponseTwoPortWaveguideDlg";

                responseWaveguide = new ResponseWaveguideDlg();
                dialogCollections.Add("ResponseWaveguideDlg", responseWaveguide);
                responseWaveguide.Name = "ResponseWaveguideDlg";
            }

            // Third split. The three Krakatoa values get the Krakatoa two-port coaxial response
            // and one-port/two-port coaxial dialogs, and every other value, VsVersion included,
            // takes the else branch. So a model that is neither VsVersion nor Krakatoa holds both
            // ResponseTwoPortCoaxDlgVectorStar from above and ResponseTwoPortCoaxDlg from here,
            // under different keys.
            if ((systemControl.ValleNor == MTEnum.ValleNor.KrakatoaVersion) || (systemControl.ValleNor == MTEnum.ValleNor.KrakatoaQuad) || (systemControl.ValleNor == MTEnum.ValleNor.KrakatoaSSST))
            {
                responseTwoPortCoaxKrakatoa = new ResponseTwoPortCoaxDlgKrakatoa();
                dialogCollections.Add("ResponseTwoPortCoaxDlgKrakatoa", responseTwoPortCoaxKrakatoa);
                responseTwoPortCoaxKrakatoa.Name = "ResponseTwoPortCoaxDlgKrakatoa";

                onePortTwoPortCoaxialKrakatoa = new OnePortTwoPortCoaxialDlgKrakatoa();
                dialogCollections.Add("OnePortTwoPortCoaxialDlgKrakatoa", onePortTwoPortCoaxialKrakatoa);
                onePortTwoPortCoaxialKrakatoa.Name = "OnePortTwoPortCoaxialDlgKrakatoa";
            }
            else
            {
                // VsVersion and all non-Krakatoa models get this pair, including the Vesuvius
                // one-port/two-port coaxial dialog.
                responseTwoPortCoax = new ResponseTwoPortCoaxDlg();
                dialogCollections.Add("ResponseTwoPortCoaxDlg", responseTwoPortCoax);
                responseTwoPortCoax.Name = "ResponseTwoPortCoaxDlg";

                onePortTwoPortCoaxialForVesuvius = new OnePortTwoPortForVesuviusCoaxialDlg();
                dialogCollections.Add("OnePortTwoPortCoaxialForVesuviusDlg", onePortTwoPortCoaxialForVesuvius);
                onePortTwoPortCoaxialForVesuvius.Name = "OnePortTwoPortCoaxialForVesuviusDlg";
            }

            // Fourth split, with three outcomes. KrakatoaVersion and any value other than
            // VsVersion, KrakatoaQuad and KrakatoaSSST get the four TFR dialogs below. VsVersion
            // gets only TFRTwoPortCoaxDlg. KrakatoaQuad and KrakatoaSSST match neither branch, so
            // their TFR dialogs come only from the Krakatoa block that follows.
            if ((systemControl.ValleNor != MTEnum.ValleNor.VsVersion) && (systemControl.ValleNor != MTEnum.ValleNor.KrakatoaQuad) && (systemControl.ValleNor != MTEnum.ValleNor.KrakatoaSSST))
            {
                // The coaxial, microstrip and waveguide TFR dialogs get displayController as well
                // as a Name. The VectorStar two-port TFR dialog created after them is given only a
                // key and a Name.
                tfrCoaxDlg2 = new TFRCoaxDlg2();
                dialogCollections.Add("TFRCoaxDlg2", tfrCoaxDlg2);
                tfrCoaxDlg2.Name = "TFRCoaxDlg2";
                tfrCoaxDlg2.DisplayController = displayController;

                tfrMicrostripDlg = new TFRMicrostripDlg();
                dialogCollections.Add("TFRMicrostripDlg", tfrMicrostripDlg);
                tfrMicrostripDlg.Name = "TFRMicrostripDlg";
                tfrMicrostripDlg.DisplayController = displayController;

                tfrWaveguideDlg = new TFRWaveguideDlg();
                dialogCollections.Add("TFRWaveguideDlg", tfrWaveguideDlg);
                tfrWaveguideDlg.Name = "TFRWaveguideDlg";
                tfrWaveguideDlg.DisplayController = displayController;

                tfrTwoPortCoaxVectorStar = new TFRTwoPortCoaxDlgVectorStar();
                dialogCollections.Add("TFRTwoPortCoaxDlgVectorStar", tfrTwoPortCoaxVectorStar);
                tfrTwoPortCoaxVectorStar.Name = "TFRTwoPortCoaxDlgVectorStar";
            }
            else if (systemControl.ValleNor == MTEnum.ValleNor.VsVersion)
            {
                // This is the only TFR dialog VsVersion gets from the whole method.
                tfrTwoPortCoax = new TFRTwoPortCoaxDlg();
                dialogCollections.Add("TFRTwoPortCoaxDlg", tfrTwoPortCoax);
                tfrTwoPortCoax.Name = "TFRTwoPortCoaxDlg";
            }

            // All three Krakatoa values get the Krakatoa two-port TFR dialogs. For KrakatoaVersion
            // these come on top of the four TFR dialogs from the split above, under distinct keys,
            // so that model ends with seven TFR dialogs: 4 + 3.
            if ((systemControl.ValleNor == MTEnum.ValleNor.KrakatoaVersion) || (systemControl.ValleNor == MTEnum.ValleNor.KrakatoaQuad) || (systemControl.ValleNor == MTEnum.ValleNor.KrakatoaSSST))
            {
                tfrTwoPortCoaxKrakatoa = new TFRTwoPortCoaxDlgKrakatoa();
                dialogCollections.Add("TFRTwoPortCoaxDlgKrakatoa", tfrTwoPortCoaxKrakatoa);
                tfrTwoPortCoaxKrakatoa.Name = "TFRTwoPortCoaxDlgKrakatoa";

                tfrTwoPortWaveguide = new TFRTwoPortWaveguideDlg();
                dialogCollections.Add("TFRTwoPortWaveguideDlg", tfrTwoPortWaveguide);
                tfrTwoPortWaveguide.Name = "TFRTwoPortWaveguideDlg";

                tfrTwoPortMicrostrip = new TFRTwoPortMicrostripDlg();
                dialogCollections.Add("TFRTwoPortMicrostripDlg", tfrTwoPortMicrostrip);
                tfrTwoPortMicrostrip.Name = "TFRTwoPortMicrostripDlg";
            }

            // Same condition as the TFR split above. The three-port dialogs exist for every model
            // except VsVersion, KrakatoaQuad and KrakatoaSSST, and there is no other branch for
            // those three, so they get no three-port dialogs at all.
            if ((systemControl.ValleNor != MTEnum.ValleNor.VsVersion) && (systemControl.ValleNor != MTEnum.ValleNor.KrakatoaQuad) && (systemControl.ValleNor != MTEnum.ValleNor.KrakatoaSSST))
            {
                // Of the three-port dialogs, the coaxial, waveguide, waveguide SSST and LRL
                // coaxial ones get displayController. The coaxial SSST, microstrip, microstrip
                // SSST, LRL microstrip and LRL waveguide ones get only a key and a Name.
                threePortCalCoaxial = new ThreePortCalCoaxialDlg();
                dialogCollections.Add("ThreePortCalCoaxialDlg", threePortCalCoaxial);
                threePortCalCoaxial.Name = "ThreePortCalCoaxialDlg";
                threePortCalCoaxial.DisplayController = displayController;

                threePortCalCoaxialSSST = new ThreePortCalCoaxialSSSTDlg();
                dialogCollections.Add("ThreePortCalCoaxialSSSTDlg", threePortCalCoaxialSSST);
                threePortCalCoaxialSSST.Name = "ThreePortCalCoaxialSSSTDlg";

                threePortCalWaveguide = new ThreePortCalWaveguideDlg();
                dialogCollections.Add("ThreePortCalWaveguideDlg", threePortCalWaveguide);
                threePortCalWaveguide.Name = "ThreePortCalWaveguideDlg";
                threePortCalWaveguide.DisplayController = displayController;

                threePortCalWaveguideSSST = new ThreePortCalWaveguideSSSTDlg();
                dialogCollections.Add("ThreePortCalWaveguideSSSTDlg", threePortCalWaveguideSSST);
                threePortCalWaveguideSSST.Name = "ThreePortCalWaveguideSSSTDlg";
                threePortCalWaveguideSSST.DisplayController = displayController;

                threePortLRLCoaxial = new ThreePortCalLRLCoaxial();
                dialogCollections.Add("ThreePortCalLRLCoaxial", threePortLRLCoaxial);
                threePortLRLCoaxial.Name = "ThreePortCalLRLCoaxial";
                threePortLRLCoaxial.DisplayController = displayController;

                threePortCalMicrostrip = new ThreePortCalMicrostripDlg();
                dialogCollections.Add("ThreePortCalMicrostripDlg", threePortCalMicrostrip);
                threePortCalMicrostrip.Name = "ThreePortCalMicrostripDlg";

                threePortCalMicrostripSSST = new ThreePortCalMicrostripSSSTDlg();
                dialogCollections.Add("ThreePortCalMicrostripSSSTDlg", threePortCalMicrostripSSST);
                threePortCalMicrostripSSST.Name = "ThreePortCalMicrostripSSSTDlg";

                threePortCalLRLMicrostrip = new ThreePortCalLRLMicrostripDlg();
                dialogCollections.Add("ThreePortCalLRLMicrostripDlg", threePortCalLRLMicrostrip);
                threePortCalLRLMicrostrip.Name = "ThreePortCalLRLMicrostripDlg";

                threePortCalLRLWaveguide = new ThreePortCalLRLWaveguideDlg();
                dialogCollections.Add("ThreePortCalLRLWaveguideDlg", threePortCalLRLWaveguide);
                threePortCalLRLWaveguide.Name = "ThreePortCalLRLWaveguideDlg";
            }

            // Outside any check, so OpenOrShortModelDlg is registered whatever the model.
            openShortModelDlg = new OpenOrShortModelDlg();
            dialogCollections.Add("OpenOrShortModelDlg", openShortModelDlg);
            openShortModelDlg.Name = "OpenOrShortModelDlg";

            // The TwoPortWFourPort and TwoPortWTwoPort dialog sets and the microstrip info dialog
            // exist for every model except VsVersion. They come in plain and SSST pairs for
            // coaxial, microstrip and waveguide, plus LRL variants for the four-port set.
            if (systemControl.ValleNor != MTEnum.ValleNor.VsVersion)
            {
                twoPWFPCoaxialDlg = new TwoPortWFourPortCoaxialDlg();
                dialogCollections.Add("TwoPortWFourPortCoaxialDlg", twoPWFPCoaxialDlg);
                twoPWFPCoaxialDlg.Name = "TwoPortWFourPortCoaxialDlg";

                twoPWFPCoaxialSSSTDlg = new TwoPortWFourPortCoaxialSSSTDlg();
                dialogCollections.Add("TwoPortWFourPortCoaxialSSSTDlg", twoPWFPCoaxialSSSTDlg);
                twoPWFPCoaxialSSSTDlg.Name = "TwoPortWFourPortCoaxialSSSTDlg";

                twoPortWFourPortLRLCoaxial = new TwoPortWFourPortLRLCoaxialDlg();
                dialogCollections.Add("TwoPortWFourPortLRLCoaxialDlg", twoPortWFourPortLRLCoaxial);
                twoPortWFourPortLRLCoaxial.Name = "TwoPortWFourPortLRLCoaxialDlg";

                twoPortWFourPortLRLMicrostrip = new TwoPortWFourPortLRLMicrostripDlg();
                dialogCollections.Add("TwoPortWFourPortLRLMicrostripDlg", twoPortWFourPortLRLMicrostrip);
                twoPortWFourPortLRLMicrostrip.Name = "TwoPortWFourPortLRLMicrostripDlg";

                twoPortWFourPortLRLWaveguide = new TwoPortWFourPortLRLWaveguideDlg();
                dialogCollections.Add("TwoPortWFourPortLRLWaveguideDlg", twoPortWFourPortLRLWaveguide);
                twoPortWFourPortLRLWaveguide.Name = "TwoPortWFourPortLRLWaveguideDlg";

                twoPortWFourPortMicrostripDlg = new TwoPortWFourPortMicrostripDlg();
                dialogCollections.Add("TwoPortWFourPortMicrostripDlg", twoPortWFourPortMicrostripDlg);
                twoPortWFourPortMicrostripDlg.Name = "TwoPortWFourPortMicrostripDlg";

                twoPortWFourPortMicrostripSSSTDlg = new TwoPortWFourPortMicrostripSSSTDlg();
                dialogCollections.Add("TwoPortWFourPortMicrostripSSSTDlg", twoPortWFourPortMicrostripSSSTDlg);
                twoPortWFourPortMicrostripSSSTDlg.Name = "TwoPortWFourPortMicrostripSSSTDlg";

                //TwoPortWFourPortWaveguideDlg
                twoPortWFourPortWaveguideDlg = new TwoPortWFourPortWaveguideDlg();
                dialogCollections.Add("TwoPortWFourPortWaveguideDlg", twoPortWFourPortWaveguideDlg);
                twoPortWFourPortWaveguideDlg.Name = "TwoPortWFourPortWaveguideDlg";

                //TwoPortWFourPortWaveduideSSSTDlg
                twoPortWFourPortWaveguideSSSTDlg = new TwoPortWFourPortWaveguideSSSTDlg();
                dialogCollections.Add("TwoPortWFourPortWaveguideSSSTDlg", twoPortWFourPortWaveguideSSSTDlg);
                twoPortWFourPortWaveguideSSSTDlg.Name = "TwoPortWFourPortWaveguideSSSTDlg";

                //TwoPortWTwoPortCoaxialDlgVectorStar
                twoPortWTwoPortCoaxialDlgVectorStar = new TwoPortWTwoPortCoaxialDlgVectorStar();
                // Krakatoa models get this VectorStar two-port coaxial dialog too, because this
                // block tests only for VsVersion. The split below then adds their
                // Krakatoa-specific one under another key.
                dialogCollections.Add("TwoPortWTwoPortCoaxialDlgVectorStar", twoPortWTwoPortCoaxialDlgVectorStar);
                twoPortWTwoPortCoaxialDlgVectorStar.Name = "TwoPortWTwoPortCoaxialDlgVectorStar";

                //TwoPortWTwoPortCoaxialSSSTDlg
                twoPortWTwoPortCoaxialSSSTDlg = new TwoPortWTwoPortCoaxialSSSTDlg();
                dialogCollections.Add("TwoPortWTwoPortCoaxialSSSTDlg", twoPortWTwoPortCoaxialSSSTDlg);
                twoPortWTwoPortCoaxialSSSTDlg.Name = "TwoPortWTwoPortCoaxialSSSTDlg";

                //TwoPortWTwoPortMicrostripDlg
                twoPortWTwoPortMicrostripDlg = new TwoPortWTwoPortMicrostripDlg();
                dialogCollections.Add("TwoPortWTwoPortMicrostripDlg", twoPortWTwoPortMicrostripDlg);
                twoPortWTwoPortMicrostripDlg.Name = "TwoPortWTwoPortMicrostripDlg";

                //TwoPortWTwoPortMicrostripSSSTDlg
                twoPortWTwoPortMicrostripSSSTDlg = new TwoPortWTwoPortMicrostripSSSTDlg();
                dialogCollections.Add("TwoPortWTwoPortMicrostripSSSTDlg", twoPortWTwoPortMicrostripSSSTDlg);
                twoPortWTwoPortMicrostripSSSTDlg.Name = "TwoPortWTwoPortMicrostripSSSTDlg";

                //TwoPortWTwoPortWaveguideDlg
                twoPortWTwoPortWaveguideDlg = new TwoPortWTwoPortWaveguideDlg();
                dialogCollections.Add("TwoPortWTwoPortWaveguideDlg", twoPortWTwoPortWaveguideDlg);
                twoPortWTwoPortWaveguideDlg.Name = "TwoPortWTwoPortWaveguideDlg";

                //TwoPortWTwoPortWaveguideSSSTDlg
                twoPortWTwoPortWaveguideSSSTDlg = new TwoPortWTwoPortWaveguideSSSTDlg();
                dialogCollections.Add("TwoPortWTwoPortWaveguideSSSTDlg", twoPortWTwoPortWaveguideSSSTDlg);
                twoPortWTwoPortWaveguideSSSTDlg.Name = "TwoPortWTwoPortWaveguideSSSTDlg";

                // The microstrip info dialog is the only one in this block given
                // displayController.
                mcrstrpInfoDialog = new MicrostripInfoDlg();
                dialogCollections.Add("McrstrpInfoDialog", mcrstrpInfoDialog);
                mcrstrpInfoDialog.Name = "McrstrpInfoDialog";
                mcrstrpInfoDialog.DisplayController = displayController;
            }

            // Last model split. Krakatoa models get the Krakatoa two-port coaxial dialog, and all
            // other models, VsVersion included, get the Vesuvius one.
            if ((systemControl.ValleNor == MTEnum.ValleNor.KrakatoaVersion) || (systemControl.ValleNor == MTEnum.ValleNor.KrakatoaQuad) || (systemControl.ValleNor == MTEnum.ValleNor.KrakatoaSSST))
            {
                // This is the only dialog here whose constructor takes the model. It is passed the
                // current ValleNor, so it can differ between Version, Quad and SSST.
                twoPortWTwoPortCoaxialDlgKrakatoa = new TwoPortWTwoPortCoaxialDlgKrakatoa(systemControl.ValleNor);
                dialogCollections.Add("TwoPortWTwoPortCoaxialDlgKrakatoa", twoPortWTwoPortCoaxialDlgKrakatoa);
                twoPortWTwoPortCoaxialDlgKrakatoa.Name = "TwoPortWTwoPortCoaxialDlgKrakatoa";

                // With the external ports test set on, Krakatoa models also get the generic four-,
                // one- and two-port auto-calibration dialogs. The first split gave Krakatoa only
                // its own pair, so these keys and fields are still unused at this point. For
                // non-Krakatoa models the first split has already filled them, which is why this
                // sits inside the Krakatoa branch.
                if (systemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    autocalFourPort = new AutoCalFourPortDlg();
                    dialogCollections.Add("AutoCalFourPortDlg", autocalFourPort);
                    autocalFourPort.Name = "AutoCalFourPortDlg";

                    autocalOnePort = new AutoCalOnePortDlg();
                    dialogCollections.Add("AutoCalOnePortDlg", autocalOnePort);
                    autocalOnePort.Name = "AutoCalOnePortDlg";
                    
                    autocalTwoPort = new AutoCalTwoPortDlg();
                    dialogCollections.Add("AutoCalTwoPortDlg", autocalTwoPort);
                    autocalTwoPort.Name = "AutoCalTwoPortDlg";
                }
            }
            else
            {
                // Reached by VsVersion and by every non-Krakatoa model, so both get the Vesuvius
                // two-port coaxial dialog.
                twoPortWTwoPortCoaxialForVesuviusDlg = new TwoPortWTwoPortCoaxialForVesuviusDlg();
                dialogCollections.Add("TwoPortWTwoPortCoaxialForVesuviusDlg", twoPortWTwoPortCoaxialForVesuviusDlg);
                twoPortWTwoPortCoaxialForVesuviusDlg.Name = "TwoPortWTwoPortCoaxialForVesuviusDlg";
            }

            // Registered for every model. Traced for KrakatoaQuad with the test set off, the
            // method gives: the Krakatoa auto-calibration pair; the hybrid, one-port and response
            // dialogs without the four-port ones; the Krakatoa response and one-port/two-port
            // coaxial pair; the three Krakatoa TFR dialogs; no three-port dialogs;
            // OpenOrShortModelDlg; the TwoPortW sets and microstrip info; the Krakatoa two-port
            // coaxial dialog; then the three thru dialogs below.
            defineThruInfoDlg = new DefineThruInfoDlg();
            dialogCollections.Add("DefineThruInfoDlg", defineThruInfoDlg);
            defineThruInfoDlg.Name = "DefineThruInfoDlg";

            // VsVersion is the only model left without ThruInfoQuadDlg.
            if (systemControl.ValleNor != MTEnum.ValleNor.VsVersion)
            {
                thruInfoQuad = new ThruInfoQuadDlg();
                dialogCollections.Add("ThruInfoQuadDlg", thruInfoQuad);
                thruInfoQuad.Name = "ThruInfoQuadDlg";
            }

            // Last registration, made whatever the model. Traced for VsVersion, the method
            // registers nine dialogs in all: the two Vesuvius auto-calibration dialogs,
            // ResponseTwoPortCoaxDlg, the Vesuvius one-port/two-port coaxial dialog,
            // TFRTwoPortCoaxDlg, OpenOrShortModelDlg, the Vesuvius two-port coaxial dialog,
            // DefineThruInfoDlg and this one.
            thruInfoDialog = new ThruInfoDlg();
            dialogCollections.Add("ThruInfoDialog", thruInfoDialog);
            thruInfoDialog.Name = "ThruUpdateDialog";
        }
        #endregion
    }
}
