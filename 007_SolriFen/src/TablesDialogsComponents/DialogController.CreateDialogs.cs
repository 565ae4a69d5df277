/*
 * Creates the application's dialogs and registers each one in dialogCollections under a string
 * key, which is the key menus and other dialogs later pass to open it. Which dialogs are built
 * depends on systemControl.ValleNor. VESUVIUSGP, VESUVIUSOP, PHOTON and BRASHLITO each get their
 * own variants, and any other value takes the branches that exclude all four. Each registration
 * adds the dialog, sets its Name and often hands it displayController or Channels. Once everything
 * is added, the method gives the About dialog the full collection, hooks ChangeDialogEvent on
 * every entry, starts the preset listeners and sets dialogCreated.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents
{
	using SolriFen.TablesDialogsComponents.ONEPortDialogs;
	using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
	using SolriFen.TablesDialogsComponents.KrakatoaDialogs;
	using SolriFen.TablesDialogsComponents.VectorStarDialogs;
	
	public partial class DialogController : IDialogCollections
	{
		// The dialogs CreateDialogs builds, one field each.
		private AboutDlg	aboutDialog = null;
		/// <summary>
		/// CreateDialogs assigns exactly one of these three abort-dialog fields, picked by model,
		/// and leaves the other two null. VESUVIUSGP gets the plain one; VESUVIUSOP, PHOTON and
		/// BRASHLITO get the Krakatoa one; any other model gets the VectorStar one.
		/// </summary>
		private AutoCalAbortDlg	autoCalAbortDialog = null;
		private AutoCalAbortDlgKrakatoa	autoCalAbortDialogKrakatoa = null;
		private AutoCalAbortDlgVectorStar	autoCalAbortDialogVectorStar = null;
		private AutoCalModifyCalSetupDlg	autoCalModCalSetupDialog = null;
		private AutoCalModuleOrientationDlg	autoCalModuleOrientDialog = null;
		private BaseHardwareCalDialogControl	baseHardwareCalDialogControl = null;
		/// <summary>
		/// The cal-kit info fields follow the same pattern as the abort dialogs. One of the three
		/// is created per model and the others stay null: plain for VESUVIUSGP, Krakatoa for
		/// VESUVIUSOP, PHOTON and BRASHLITO, and VectorStar for the rest.
		/// </summary>
		private CalKitInfoDlg	calKitInfoDialog = null;
		private CalKitInfoDlgKrakatoa	calKitInfoDialogKrakatoa = null;
		private CalKitInfoDlgVectorStar	calKitInfoDialogVectorStar = null;
		private ChangeSweepModeDlg	changeSweepModeDialog = null;
		private ColorSetupDlg	colorSetupDialog = null;
		private ConvertpsTOmmDlg	convertPsToMmDialog = null;
		private EditRPoutputModeDlg	editRPoutputModeDialog = null;
		private Embed2PortNetworkDlg	embed2PortNtwkDialog = null;
		private FlatPowerCalDlg	flatPwrCalDialog = null;
		/// <summary>
		/// Install cal-kit steps by model. VESUVIUSGP fills the plain step 1, 2 and 3 fields. The
		/// Krakatoa models fill the Krakatoa step 1 and 3 fields plus the plain step 2 field. Other
		/// models fill only the VectorStar steps 1 and 3, so installCalKitDialog2 stays null for
		/// them.
		/// </summary>
		private InstallCalKit1Dlg	installCalKitDialog1 = null;
		private InstallCalKit1DlgKrakatoa	installCalKitDialog1Krakatoa = null;
		private InstallCalKit1DlgVectorStar	installCalKitDialog1VectorStar = null;
		private InstallCalKit2Dlg	installCalKitDialog2 = null;
		private InstallCalKit3Dlg	installCalKitDialog3 = null;
		private InstallCalKit3DlgKrakatoa	installCalKitDialog3Krakatoa = null;
		private InstallCalKit3DlgVectorStar	installCalKitDialog3VectorStar = null;
		/// <summary>
		/// Flat and linear power cal are created by two mutually exclusive blocks, which together
		/// cover every model except VESUVIUSGP. The remote linear variant is created only for
		/// models outside the four named ones.
		/// </summary>
		private LinearPowerCalDlg	linearPwrCalDialog = null;
		private LinearPowerCalRemoteDlg	linearPwrCalRemoteDialog = null;
		private MicrostripInfoDlg	mcrstrpInfoDialog = null;
		private ModifySourceEquationDlg	modifySrcEqnDialog = null;
		private OneBandABAlcCalDlgKrakatoa	oneBndABAlcCalDialogKrakatoa = null;
		private OneBandABMBBAlcCalDlg	oneBndABMBbAlcCalDialog = null;
		/// <summary>
		/// CreateDialogs sets oneBndLvlCalDialog only for models outside the four named ones, and
		/// the Krakatoa field only for PHOTON and VESUVIUSOP. For BRASHLITO and VESUVIUSGP both
		/// stay null.
		/// </summary>
		private OneBandLOLevelCalDlg	oneBndLvlCalDialog = null;
		private OneBandLOLevelCalDlgKrakatoa	oneBndLvlCalDialogKrakatoa = null;
		private OneBandModularBBLOLevelCalDlg	oneBndModularBBCalDialog = null;
		/// <summary>
		/// The one-port, one-path two-port and two-port setup, reflection, transmission and
		/// response fields stay null for the four named models. The only exception is the LRL
		/// microstrip and waveguide pair, which PHOTON and VESUVIUSOP also get.
		/// </summary>
		private OnePortResponseCoaxDlg	onePortRespCoaxDialog = null;
		private OnePortResponseMicrostripDlg	onePortRespMcrstrpDialog = null;
		private OnePortResponseWaveguideDlg	onePortRespWvgdDialog = null;
		private OnePortCalSetupSOLXCoaxialDlg	onePortSOLXCoaxDialog = null;
		private OnePortCalSetupSOLXMicrostripDlg	onePortSOLXMcrstrpDialog = null;
		private OnePortCalSetupSOLXWaveguideDlg	onePortSOLXWvgdDialog = null;
		private OnePortCalSetupTripleOffsetCoaxialDlg	onePortSSSCoaxDialog = null;
		private OnePortCalSetupTripleOffsetMicrostripDlg	onePortSSSMcrstrpDialog = null;
		private OnePortCalSetupTripleOffsetWaveguideDlg	onePortSSSWvgdDialog = null;
		private OnePathTwoPortSOLXCoaxialDlg	onePthTwoPrtSOLXCoaxDialog = null;
		private OnePathTwoPortSOLXMicrostripDlg	onePthTwoPrtSOLXMcrstrpDialog = null;
		private OnePathTwoPortSOLXWaveguideDlg	onePthTwoPrtSOLXWvgdDialog = null;
		private OnePathTwoPortTripleOffsetCoaxial	onePthTwoPrtSSSCoaxDialog = null;
		private OnePathTwoPortTripleOffsetMicrostripDlg	onePthTwoPrtSSSMcrstrpDialog = null;
		private OnePathTwoPortTripleOffsetWaveguideDlg	onePthTwoPrtSSSWvgdDialog = null;
		/// <summary>
		/// Created only for VESUVIUSOP, PHOTON and BRASHLITO, in the same branch as the Krakatoa
		/// restore-factory and save-cal-kit dialogs.
		/// </summary>
		private PowerMeterNotDetectedDlg	pwrMtrNotDetectDialog = null;
		private ReinitializeFreqTableDlg	reinitializeFreqTableDialog = null;
		private RestoreFactoryCoefDlg	rstrFctryCoefDialog = null;
		private RestoreFactoryCoefDlgKrakatoa	rstrFctryCoefDialogKrakatoa = null;
		private RestoreFactoryCoefDlgVectorStar	rstrFctryCoefDialogVectorStar = null;
		private SaveCalKitDlg	saveCalKitDialog = null;
		private SaveCalKitDlgKrakatoa	saveCalKitDialogKrakatoa = null;
		private SaveCalKitDlgVectorStar	saveCalKitDialogVectorStar = null;
		/// <summary>
		/// For VESUVIUSOP both selfTestDialog and selfTestDialog4P are created, but only one goes
		/// into the collection. The other is reachable only through its field. PHOTON, BRASHLITO
		/// and VESUVIUSGP each fill their own self-test field instead.
		/// </summary>
		private SelfTestDlg	selfTestDialog = null;
		private SelfTestDlg4P	selfTestDialog4P = null;
		private SelfTestDlgKittyHawk	selfTestDialogKittyHawk = null;
		private SelfTestDlgONEPort	selfTestDialogONEPort = null;
		private SelfTestDlgVesuvius	selfTestDialogVesuvius = null;
		private SmartCalUtilDlg	smartCalUtilDlg = null;
		/// <summary>
		/// The three source ALC fields are set only for models outside the four named ones.
		/// </summary>
		private SrcALCLevelDACAbortDlg	srcALCLvlDACAbortDialog = null;
		private SrcALCLeveLDACSweepDlg	srcALCLvlDACSweepDialog = null;
		private SrcALCVerificationDlg	srcALCVerificationDialog = null;
		/// <summary>
		/// Created only in the PHOTON, VESUVIUSOP and BRASHLITO block.
		/// </summary>
		private SourceCalDlg	srcCalDialog = null;
		private StandardInfoSOLXDlg	stndrdInfoSOLXDialog = null;
		/// <summary>
		/// The offset-short and triple-offset-short standard info fields stay null for VESUVIUSGP.
		/// The SOLX standard info field is set for every model.
		/// </summary>
		private StandardInfoOffsetShortDlg	stndrdInfoSSLDialog = null;
		private StandardInfoTripleOffsetShortDlg	stndrdInfoSSSDialog = null;
		private TempMonitorDlg	tempMonitorDlg = null;
		/// <summary>
		/// Both 10 MHz cal fields are set for every model, under the keys TenMhzCalMenu asks
		/// ChangeDialog for.
		/// </summary>
		private TenMHzAutomaticCalDlg	tenMHzAutoCalDialog = null;
		private TenMHzManualCalDlg	tenMHzManualCalDialog = null;
		private ThruInfoDlg	thruInfoDialog = null;
		private TwoBandABAlcCalDlg	twoBndABAlcCalDialog = null;
		private TwoBandABAlcCalDlgKrakatoa	twoBndABAlcCalDialogKrakatoa = null;
		private TwoBandLOLevelCalDlg	twoBndLvlCalDialog = null;
		private TwoBandModularBBLOLevelCalDlg	twoBndModularBBCalDialog = null;
		/// <summary>
		/// The Krakatoa LRL coax field is set for PHOTON and VESUVIUSOP, and the VectorStar one for
		/// models outside the four named ones. BRASHLITO and VESUVIUSGP get neither.
		/// </summary>
		private TwoPortCalSetupLRLCoaxialDlgKrakatoa	twoPortLRLCoaxDialogKrakatoa = null;
		private TwoPortCalSetupLRLCoaxialDlgVectorStar	twoPortLRLCoaxDialogVectorStar = null;
		private TwoPortCalSetupLRLMicrostripDlg	twoPortLRLMcrstrpDialog = null;
		private TwoPortCalSetupLRLWaveguideDlg	twoPortLRLWvgdDialog = null;
		private TwoPortReflectionSOLXCoaxialDlg	twoPortReflSOLXCoaxDialog = null;
		private TwoPortReflectionSOLXMicrostripDlg	twoPortReflSOLXMcrstrpDialog = null;
		private TwoPortReflectionSOLXWaveguideDlg	twoPortReflSOLXWvgdDialog = null;
		private TwoPortReflectionTripleOffsetCoaxialDlg	twoPortReflSSSCoaxDialog = null;
		private TwoPortReflectionTripleOffsetMicrostripDlg	twoPortReflSSSMcrstrpDialog = null;
		private TwoPortReflectionTripleOffsetWaveguideDlg	twoPortReflSSSWvgdDialog = null;
		private TwoPortResponseCoaxDlg	twoPortRespCoaxDialog = null;
		private TwoPortResponseMicrostripDlg	twoPortRespMcrstrpDialog = null;
		private TwoPortResponseWaveguideDlg	twoPortRespWvgdDialog = null;
		private TwoPortCalSetupSOLXCoaxialDlg	twoPortSOLXCoaxDialog = null;
		private TwoPortCalSetupSOLXMicrostripDlg	twoPortSOLXMcrstrpDialog = null;
		private TwoPortCalSetupSOLXWaveguideDlg	twoPortSOLXWvgdDialog = null;
		private TwoPortCalSetupTripleOffsetCoaxialDlg	twoPortSSSCoaxDialog = null;
		private TwoPortCalSetupTripleOffsetMicrostripDlg	twoPortSSSMcrstrpDialog = null;
		private TwoPortCalSetupTripleOffsetWaveguideDlg	twoPortSSSWvgdDialog = null;
		private TwoPortTransmissionCoaxDlg	twoPortTransCoaxDialog = null;
		private TwoPortTransmissionMicrostripDlg	twoPortTransMcrstrpDialog = null;
		/// <summary>
		/// Created only for VESUVIUSOP, PHOTON and BRASHLITO, inside the block for the four named
		/// models.
		/// </summary>
		private UserDefineMatchDlg	userDefineMatchDialog = null;
		private UserDefineMicrostripDlg	userDefineMcrstrpDialog = null;
		/// <summary>
		/// These user-define fields are set only for the four named models: overwrite, open, SOLL,
		/// short, SSLL and SSS, the waveguide SOLL, SSLL and SSS, and the microstrip one.
		/// </summary>
		private UserDefineOpenDlg	userDefineOpenDialog = null;
		private UserDefineOverwriteDlg	userDefineOverwriteDialog = null;
		private UserDefineSOLLDlg	userDefineSOLLDialog = null;
		private UserDefineSSLLDlg	userDefineSSLLDialog = null;
		private UserDefineSSSDlg	userDefineSSSDialog = null;
		private UserDefineShortDlg	userDefineShortDialog = null;
		/// <summary>
		/// The waveguide open and short user-define fields are created for every model, after all
		/// the model-specific blocks.
		/// </summary>
		private UserDefineWaveguideOpenDlg	userDefineWvgdOpenDialog = null;
		private UserDefineWaveguideParamDlg	userDefineWvgdParamDialog = null;
		private UserDefineWaveguideSOLLDlg	userDefineWvgdSOLLDialog = null;
		private UserDefineWaveguideSSLLDlg	userDefineWvgdSSLLDialog = null;
		private UserDefineWaveguideSSSDlg	userDefineWvgdSSSDialog = null;
		private UserDefineWaveguideShortDlg	userDefineWvgdShortDialog = null;
		private WaveguideInfoSSLDlg	wvgdInfoSSLDialog = null;
		private WaveguideInfoSSSDlg	wvgdInfoSSSDialog = null;
		/// <summary>
		/// Both IMD fields are set for every model, right after the About dialog.
		/// </summary>
		private IMDConfig	imdConfigDialog = null;
		private IMDTraceSelectDlg	imdTraceSelectDialog = null;
		/// <summary>
		/// Kept in a field, unlike the other RegisterDialog entries, because CreateDialogs later
		/// starts its preset and recall listeners through it.
		/// </summary>
		private QuickExtractDlg	quickExtractDialog = null;

		/// <summary>
		/// Adds a dialog under its name, as CreateDialogs adds each one.
		/// </summary>
		private void RegisterDialog(string name, BaseDialogControl dialog)
		{
			// Adds first and then sets Name to the same text, so for dialogs registered this way
			// the key and Name always match. Several hand-written registrations below do not keep
			// that match. Every dialog passed in also receives the shared displayController.
			dialogCollections.Add(name, dialog);
			dialog.Name = name;
			dialog.DisplayController = displayController;
		}

		/// <summary>
		/// Creates the dialogs for the SolriFen
		/// </summary>
		public void CreateDialogs()
		{			
			
			// Dialogs for RF Cal
			CreateRFDialogs();

			// Registered for every model. Line 912 later reads this entry back by the
			// "AboutDialog" key, so the key must not change.
			aboutDialog = new AboutDlg();
			dialogCollections.Add("AboutDialog", aboutDialog);
			aboutDialog.Name = "AboutDialog";
            // SystemControl and the finished collection are given to this dialog only at the end
            // of CreateDialogs, once every other dialog exists.
            aboutDialog.DisplayController = displayController;

            // The IMD configuration dialog the IMD view and response menus open, and the per-trace
            // response store it reads under "IMDTraceSelectDlg".
            imdTraceSelectDialog = new IMDTraceSelectDlg();
            // Registered with a Name but no DisplayController, unlike the IMD configuration dialog
            // that follows.
            dialogCollections.Add("IMDTraceSelectDlg", imdTraceSelectDialog);
            imdTraceSelectDialog.Name = "IMDTraceSelectDlg";
            imdConfigDialog = new IMDConfig();
            dialogCollections.Add("IMDConfigDlg", imdConfigDialog);
            imdConfigDialog.Name = "IMDConfigDlg";
            imdConfigDialog.DisplayController = displayController;

            // Application dialogs the menus and dialogs open by these names, registered under the
            // names they use (each a dialog of the type its callers cast it to).
            RegisterDialog("ConfigDBndPowerMeterDlg", new ConfigDBndPowerMeterDlg());
            RegisterDialog("DiffNFNtwrkExtractionEDEDlg", new DiffNFNtwrkExtractionEDEDlg());
            RegisterDialog("HybridCalSetup2PEnhancedMatchDlg", new HybridCalSetup2PEnhancedMatchDlg());
            RegisterDialog("MeasureChannelConfigDlg", new MeasureChannelConfigDlg());
            RegisterDialog("MixerSetupDlg", new MixerSetupDlg());
            RegisterDialog("MixerWizardDlg", new MixerWizardDlg());
            RegisterDialog("ModularMMAlcCalDlg", new ModularMMAlcCalDlg());
            RegisterDialog("NetworkExtractionGeneralizedBDlg", new NetworkExtractionGeneralizedBDlg());
            RegisterDialog("NetworkExtractionMultiStandardDlg", new NetworkExtractionMultiStandardDlg());
            RegisterDialog("NetworkExtractionPhaseLocalizedDlg", new NetworkExtractionPhaseLocalizedDlg());
            // The key is "NoiseFigureDummy" while the class is NoiseFigureDummyDialog. Lookups go
            // by the key.
            RegisterDialog("NoiseFigureDummy", new NoiseFigureDummyDialog());
            // Created before the RegisterDialog call so the instance stays in quickExtractDialog.
            // The ListenToPresetEvent and ListenToRecallSetupEvent calls at the end of
            // CreateDialogs use that field.
            quickExtractDialog = new QuickExtractDlg();
            RegisterDialog("QuickExtractDlg", quickExtractDialog);
            RegisterDialog("SpectrumAnalysisSetupDlg", new SpectrumAnalysisSetupDlg());
            // Registered as "StartNoiseCalDlg", not under the class name NoiseCalDlg.
            RegisterDialog("StartNoiseCalDlg", new NoiseCalDlg());
            RegisterDialog("ReceiverCalDlg", new ReceiverCalDlg());
            RegisterDialog("TRMeasChanSelDlg", new TRMeasChanSelDlg());
            RegisterDialog("TwoPortOEMeasurementDlg", new TwoPortOEMeasurementDlg());
            // The key keeps the lowercase m of the class name. It is a separate entry from
            // "UserDefineSSSDialog", which only the four named models get.
            RegisterDialog("UserDefinemSSSDialog", new UserDefinemSSSDlg());
            
            // Any model outside the four named ones takes this branch. The final else below is
            // reached only by VESUVIUSOP, because the other three named models are caught first.
            if (systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSOP && systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSGP && systemControl.ValleNor != MTEnum.ValleNor.PHOTON && systemControl.ValleNor != MTEnum.ValleNor.BRASHLITO)
            {
                // The three ALRM match-info dialogs are registered only in this branch, with a
                // Name but no DisplayController or Channels.
                alrmMatchInfoDlg = new ALRMMatchInfoDlg();
                dialogCollections.Add("ALRMMatchInfoDialog", alrmMatchInfoDlg);
                alrmMatchInfoDlg.Name = "ALRMMatchInfoDialog";

                alrmTwoBndMatchInfoDlg = new ALRMTwoBandsMatchInfoDlg();
                dialogCollections.Add("ALRMTwoBandsMatchInfoDialog", alrmTwoBndMatchInfoDlg);
                alrmTwoBndMatchInfoDlg.Name = "ALRMTwoBandsMatchInfoDialog";

                // This key ends in "Dlg", while the two ALRM keys above end in "Dialog". Callers
                // must use the exact spelling.
                alrmTwoBndWithTwoCalDlg = new ALRMTwoBandsMatchInfoTwoCalDlg();
                dialogCollections.Add("ALRMTwoBandsMatchInfoTwoCalDlg", alrmTwoBndWithTwoCalDlg);
                alrmTwoBndWithTwoCalDlg.Name = "ALRMTwoBandsMatchInfoTwoCalDlg";

                // Only models outside the four named ones get this abort dialog. VESUVIUSGP gets
                // the plain one, and the named models other than VESUVIUSGP get the Krakatoa one.
                autoCalAbortDialogVectorStar = new AutoCalAbortDlgVectorStar();
                dialogCollections.Add("AutoCalAbortDialogVectorStar", autoCalAbortDialogVectorStar);
                autoCalAbortDialogVectorStar.Name = "AutoCalAbortDialogVectorStar";
                // Channels is handed over right after creation. The abort and orientation dialogs
                // in every branch get it the same way, so they share the controller's Channels
                // reference.
                autoCalAbortDialogVectorStar.Channels = Channels;

                // This dialog is created in every branch under the same key, so exactly one
                // instance is registered whichever model is connected.
                autoCalModuleOrientDialog = new AutoCalModuleOrientationDlg();
                dialogCollections.Add("AutoCalModuleOrientDialog", autoCalModuleOrientDialog);
                autoCalModuleOrientDialog.Name = "AutoCalModuleOrientDialog";
                autoCalModuleOrientDialog.Channels = Channels;
            }
            else if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSGP)
            {
                // VESUVIUSGP gets only the plain abort dialog and the orientation dialog every
                // branch creates.
                autoCalAbortDialog = new AutoCalAbortDlg();
                dialogCollections.Add("AutoCalAbortDialog", autoCalAbortDialog);
                autoCalAbortDialog.Name = "AutoCalAbortDialog";
                autoCalAbortDialog.Channels = Channels;

                autoCalModuleOrientDialog = new AutoCalModuleOrientationDlg();
                dialogCollections.Add("AutoCalModuleOrientDialog", autoCalModuleOrientDialog);
                autoCalModuleOrientDialog.Name = "AutoCalModuleOrientDialog";
                autoCalModuleOrientDialog.Channels = Channels;
            }
            else if (systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.BRASHLITO)
            {
                // PHOTON and BRASHLITO share this branch. It matches the final branch, which only
                // VESUVIUSOP reaches, except that no MixedModeDlg is created here.
                autoCalAbortDialogKrakatoa = new AutoCalAbortDlgKrakatoa();
                dialogCollections.Add("AutoCalAbortDialogKrakatoa", autoCalAbortDialogKrakatoa);
                autoCalAbortDialogKrakatoa.Name = "AutoCalAbortDialogKrakatoa";
                autoCalAbortDialogKrakatoa.Channels = Channels;

                autoCalModuleOrientDialog = new AutoCalModuleOrientationDlg();
                dialogCollections.Add("AutoCalModuleOrientDialog", autoCalModuleOrientDialog);
                autoCalModuleOrientDialog.Name = "AutoCalModuleOrientDialog";
                autoCalModuleOrientDialog.Channels = Channels;
            }
            else
            {
                autoCalAbortDialogKrakatoa = new AutoCalAbortDlgKrakatoa();
                dialogCollections.Add("AutoCalAbortDialogKrakatoa", autoCalAbortDialogKrakatoa);
                autoCalAbortDialogKrakatoa.Name = "AutoCalAbortDialogKrakatoa";
                autoCalAbortDialogKrakatoa.Channels = Channels;

                autoCalModuleOrientDialog = new AutoCalModuleOrientationDlg();
                dialogCollections.Add("AutoCalModuleOrientDialog", autoCalModuleOrientDialog);
                autoCalModuleOrientDialog.Name = "AutoCalModuleOrientDialog";
                autoCalModuleOrientDialog.Channels = Channels;

                // CreateDialogs adds MixedModeDlg only here, so among the models it handles only
                // VESUVIUSOP gets it. It also receives the displayController.
                mixedModeDialog = new MixedModeDlg();
                dialogCollections.Add("MixedModeDlg", mixedModeDialog);
                mixedModeDialog.Name = "MixedModeDlg";
                mixedModeDialog.DisplayController = displayController;
            }

			// Registered for every model, after the model-specific auto-cal dialogs.
			autoCalModCalSetupDialog = new AutoCalModifyCalSetupDlg();
			dialogCollections.Add("AutoCalModCalSetupDialog", autoCalModCalSetupDialog);
			autoCalModCalSetupDialog.Name = "AutoCalModCalSetupDialog";
            autoCalModCalSetupDialog.Channels = Channels;
			
			// A base hardware cal control is registered as a dialog in its own right, with a Name
			// but no DisplayController or Channels.
			baseHardwareCalDialogControl = new BaseHardwareCalDialogControl();
			dialogCollections.Add("BaseHardwareCalDialogControl", baseHardwareCalDialogControl);
			baseHardwareCalDialogControl.Name = "BaseHardwareCalDialogControl";

            // Exactly one cal-kit info variant is registered per model, each under its own key.
            // Lookups must use the key for the connected model.
            if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSGP)
            {
                // VESUVIUSGP uses the plain cal-kit info dialog under "CalKitInfoDialog".
                calKitInfoDialog = new CalKitInfoDlg();
                dialogCollections.Add("CalKitInfoDialog", calKitInfoDialog);
                calKitInfoDialog.Name = "CalKitInfoDialog";
                calKitInfoDialog.DisplayController = displayController;
            }
            else if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP || systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.BRASHLITO)
            {
                // VESUVIUSOP, PHOTON and BRASHLITO share the Krakatoa variant. The install,
                // restore-factory and save cal-kit dialogs below use the same grouping.
                calKitInfoDialogKrakatoa = new CalKitInfoDlgKrakatoa();
                dialogCollections.Add("CalKitInfoDialogKrakatoa", calKitInfoDialogKrakatoa);
                calKitInfoDialogKrakatoa.Name = "CalKitInfoDialogKrakatoa";
                calKitInfoDialogKrakatoa.DisplayController = displayController;
            }
            else
            {
                // Any other model gets the VectorStar variant, under a key with that suffix.
                calKitInfoDialogVectorStar = new CalKitInfoDlgVectorStar();
                dialogCollections.Add("CalKitInfoDialogVectorStar", calKitInfoDialogVectorStar);
                calKitInfoDialogVectorStar.Name = "CalKitInfoDialogVectorStar";
                calKitInfoDialogVectorStar.DisplayController = displayController;
            }

			// Created for every model and given both Channels and the displayController.
			convertPsToMmDialog = new ConvertpsTOmmDlg();
			dialogCollections.Add("ConvertPsToMmDialog", convertPsToMmDialog);
            convertPsToMmDialog.Channels = Channels;
			convertPsToMmDialog.Name = "ConvertPsToMmDialog";
			convertPsToMmDialog.DisplayController = displayController;

			// The colour dialog takes the model at construction, so systemControl must already
			// hold the connected model when CreateDialogs runs.
			colorSetupDialog = new ColorSetupDlg(systemControl.ValleNor);
			dialogCollections.Add("ColorSetupDialog", colorSetupDialog);
			colorSetupDialog.Name = "ColorSetupDialog";
			colorSetupDialog.DisplayController = displayController;
            colorSetupDialog.Channels = Channels;

            // Cal merge, multiport test set and sweep-mode dialogs are left out for both VESUVIUS
            // models only.
            if (systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSGP && systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSOP)
            {
                // The result is that PHOTON, BRASHLITO and all non-named models get these three.
                // Only CalMergeDlg also receives the displayController.
                calMergeDlg = new CalMergeDlg();
                dialogCollections.Add("CalMergeDlg", calMergeDlg);
                calMergeDlg.Name = "CalMergeDlg";
                calMergeDlg.DisplayController = displayController;

                configMultiportTestSetDlg = new ConfigMultiportTestSetDlg();
                dialogCollections.Add("ConfigMultiportTestSetDlg", configMultiportTestSetDlg);
                configMultiportTestSetDlg.Name = "ConfigMultiportTestSetDlg";

                changeSweepModeDialog = new ChangeSweepModeDlg();
                dialogCollections.Add("ChangeSweepModeDialog", changeSweepModeDialog);
                changeSweepModeDialog.Name = "ChangeSweepModeDialog";
            }

			// Created for every model. The field must be set here because ListenToPresetEvent is
			// called on it near the end of CreateDialogs.
			diagnosticPassword = new DiagnosticPasswordDlg();
			dialogCollections.Add("DiagnosticPasswordDlg", diagnosticPassword);
			diagnosticPassword.Name = "DiagnosticPasswordDlg";
			
			// VESUVIUSGP gets install steps 1 to 3. The Krakatoa branch registers step 2 under
			// "InstallCalKit2Dlg" rather than "InstallCalKitDialog2". The remaining models get
			// steps 1 and 3 only.
			if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSGP)
			{
				// All three plain install steps go to VESUVIUSGP, under keys that end in their
				// step number.
				installCalKitDialog1 = new InstallCalKit1Dlg();
				dialogCollections.Add("InstallCalKitDialog1", installCalKitDialog1);
				installCalKitDialog1.Name = "InstallCalKitDialog1";
                installCalKitDialog1.DisplayController = displayController;

				installCalKitDialog2 = new InstallCalKit2Dlg();
				dialogCollections.Add("InstallCalKitDialog2", installCalKitDialog2);
				installCalKitDialog2.Name = "InstallCalKitDialog2";
                installCalKitDialog2.DisplayController = displayController;

				installCalKitDialog3 = new InstallCalKit3Dlg();
				dialogCollections.Add("InstallCalKitDialog3", installCalKitDialog3);
				installCalKitDialog3.Name = "InstallCalKitDialog3";
                installCalKitDialog3.DisplayController = displayController;
			}
			else if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP || systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.BRASHLITO)
			{
                // The Krakatoa step 1 and step 3 keys carry the "Krakatoa" suffix, while step 2
                // reuses the plain class.
                installCalKitDialog1Krakatoa = new InstallCalKit1DlgKrakatoa();
                dialogCollections.Add("InstallCalKitDialog1Krakatoa", installCalKitDialog1Krakatoa);
                installCalKitDialog1Krakatoa.Name = "InstallCalKitDialog1Krakatoa";
                installCalKitDialog1Krakatoa.DisplayController = displayController;

                // Same class as the VESUVIUSGP step 2, but the key and Name here are
                // "InstallCalKit2Dlg".
                installCalKitDialog2 = new InstallCalKit2Dlg();
                dialogCollections.Add("InstallCalKit2Dlg", installCalKitDialog2);
                installCalKitDialog2.Name = "InstallCalKit2Dlg";
                installCalKitDialog2.DisplayController = displayController;

                installCalKitDialog3Krakatoa = new InstallCalKit3DlgKrakatoa();
                dialogCollections.Add("InstallCalKitDialog3Krakatoa", installCalKitDialog3Krakatoa);
                installCalKitDialog3Krakatoa.Name = "InstallCalKitDialog3Krakatoa";
                installCalKitDialog3Krakatoa.DisplayController = displayController;
			}
			else
			{
				// Other models get the VectorStar steps 1 and 3 only, with no step 2 entry.
				installCalKitDialog1VectorStar = new InstallCalKit1DlgVectorStar();
				dialogCollections.Add("InstallCalKitDialog1VectorStar", installCalKitDialog1VectorStar);
				installCalKitDialog1VectorStar.Name = "InstallCalKitDialog1VectorStar";
				installCalKitDialog1VectorStar.DisplayController = displayController;

				installCalKitDialog3VectorStar = new InstallCalKit3DlgVectorStar();
				dialogCollections.Add("InstallCalKitDialog3VectorStar", installCalKitDialog3VectorStar);
				installCalKitDialog3VectorStar.Name = "InstallCalKitDialog3VectorStar";
				installCalKitDialog3VectorStar.DisplayController = displayController;
			}

            // The time-domain harmonic and note dialogs get a back reference to this controller,
            // so this controller must outlive them.
            if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSGP || systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP || systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor==MTEnum.ValleNor.BRASHLITO)
            {
                // EnabledTDDlg and TDMeasurementSetup get a Name but no DisplayController.
                enabledTDDlg = new EnabledTDDlg();
                dialogCollections.Add("EnabledTDDlg", enabledTDDlg);
                enabledTDDlg.Name = "EnabledTDDlg";

                tdMeasurementSetupDlg = new TDMeasurementSetup();
                dialogCollections.Add("TDMeasurementSetup", tdMeasurementSetupDlg);
                tdMeasurementSetupDlg.Name = "TDMeasurementSetup";

                // Takes the SystemControl property, while the rest of the method reads the
                // systemControl field.
                tdHarmonicCalDlg = new TDHarmonicCal(SystemControl);
                dialogCollections.Add("TDHarmonicCal", tdHarmonicCalDlg);
                tdHarmonicCalDlg.Name = "TDHarmonicCal";
                tdHarmonicCalDlg.dialogControlerRef = this;

                tdNoteDlg = new TDNote();
                dialogCollections.Add("TDNote", tdNoteDlg);
                tdNoteDlg.Name = "TDNote";
                tdNoteDlg.dialogControlerRef = this;

                // The factory RF cal dialogs and EditAltTraceDlg are registered only for the four
                // named models. Models outside them get FactoryRcvrCalCalibrateDlg in the next
                // block.
                factoryRFCalCalibrate = new FactoryRFCalCalibrateDlg();
                dialogCollections.Add("FactoryRFCalCalibrateDlg", factoryRFCalCalibrate);
                factoryRFCalCalibrate.Name = "FactoryRFCalCalibrateDlg";

                factoryRFCalSetup = new FactoryRFCalSetupDlg();
                dialogCollections.Add("FactoryRFCalSetup", factoryRFCalSetup);
                factoryRFCalSetup.Name = "FactoryRFCalSetup";

                editAltTraceDlg = new EditAltTraceDlg();
                dialogCollections.Add("EditAltTraceDlg", editAltTraceDlg);
                editAltTraceDlg.Name = "EditAltTraceDlg";
            }
			   
			// This condition and the one at 331 never both hold, so EnterMFGCModeDialog,
			// EmbedDeembedDlg, ManualAdapterRemovalDlg, FlatPwrCalDialog and LinearPwrCalDialog
			// are each added at most once per model. Keep the two conditions exclusive if either
			// list changes.
			if (systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSGP && systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSOP && systemControl.ValleNor != MTEnum.ValleNor.PHOTON && systemControl.ValleNor != MTEnum.ValleNor.BRASHLITO)
            {
                // Some dialogs are registered only in this block, so only models outside the four
                // named ones have them. They are Embed2PortNtwkDialog, EditRPoutputModeDialog,
                // ExtSrcFastTriggerDlg, FactoryRcvrCalCalibrateDlg, both flexible cal dialogs,
                // LinearPwrCalRemoteDialog and ModifySrcEqnDialog.
                embed2PortNtwkDialog = new Embed2PortNetworkDlg();
                dialogCollections.Add("Embed2PortNtwkDialog", embed2PortNtwkDialog);
                embed2PortNtwkDialog.Name = "Embed2PortNtwkDialog";
                
                embedDeembedDlg = new EmbedDeembedDlg();
                dialogCollections.Add("EmbedDeembedDlg", embedDeembedDlg);
                embedDeembedDlg.Name = "EmbedDeembedDlg";
                
                editRPoutputModeDialog = new EditRPoutputModeDlg();
                dialogCollections.Add("EditRPoutputModeDialog", editRPoutputModeDialog);
                editRPoutputModeDialog.Name = "EditRPoutputModeDialog";
                editRPoutputModeDialog.Channels = Channels;

                extSrcFastTriggerDlg = new ExtSrcFastTriggerDlg();
                dialogCollections.Add("ExtSrcFastTriggerDlg", extSrcFastTriggerDlg);
                extSrcFastTriggerDlg.Name = "ExtSrcFastTriggerDlg";
                
                enterMFGCModeDialog = new EnterMFGCModeDlg();
                dialogCollections.Add("EnterMFGCModeDialog", enterMFGCModeDialog);
                enterMFGCModeDialog.Name = "EnterMFGCModeDialog";
                
                factoryRcvrCalCalibrate = new FactoryRcvrCalCalibrateDlg();
                dialogCollections.Add("FactoryRcvrCalCalibrateDlg", factoryRcvrCalCalibrate);
                factoryRcvrCalCalibrate.Name = "FactoryRcvrCalCalibrateDlg";
                
                flexCalDlg = new FlexibleCalDlg();
                dialogCollections.Add("FlexibleCalDlg", flexCalDlg);
                flexCalDlg.Name = "FlexibleCalDlg";

                flexCalDlgMP = new FlexibleCalDlgMP();
                dialogCollections.Add("FlexibleCalDlgMP", flexCalDlgMP);
                flexCalDlgMP.Name = "FlexibleCalDlgMP";
                
                // FlatPwrCalDialog and LinearPwrCalDialog are also added in the Krakatoa block
                // below. Since the two conditions exclude each other, VESUVIUSGP is the one model
                // that gets neither.
                flatPwrCalDialog = new FlatPowerCalDlg();
                dialogCollections.Add("FlatPwrCalDialog", flatPwrCalDialog);
                flatPwrCalDialog.Name = "FlatPwrCalDialog";
                flatPwrCalDialog.Channels = Channels;
                
                linearPwrCalDialog = new LinearPowerCalDlg();
                dialogCollections.Add("LinearPwrCalDialog", linearPwrCalDialog);
                linearPwrCalDialog.Name ="LinearPwrCalDialog";
                linearPwrCalDialog.Channels = Channels;

                linearPwrCalRemoteDialog = new LinearPowerCalRemoteDlg();
                dialogCollections.Add("LinearPwrCalRemoteDialog", linearPwrCalRemoteDialog);
                linearPwrCalRemoteDialog.Name ="LinearPwrCalRemoteDialog";
                linearPwrCalRemoteDialog.Channels = Channels;
                
                // Of the dialogs shared with the Krakatoa block, ManualAdapterRemovalDlg is the
                // only one that receives the displayController in both places.
                manualAdapterRemovalDlg = new ManualAdapterRemovalDlg();
                dialogCollections.Add("ManualAdapterRemovalDlg", manualAdapterRemovalDlg);
                manualAdapterRemovalDlg.Name = "ManualAdapterRemovalDlg";
                manualAdapterRemovalDlg.DisplayController = displayController;
                
                modifySrcEqnDialog = new ModifySourceEquationDlg();
                dialogCollections.Add("ModifySrcEqnDialog", modifySrcEqnDialog);
                modifySrcEqnDialog.Name = "ModifySrcEqnDialog";

                // NetworkExtractionDlg is also added at 320, but only for PHOTON and VESUVIUSOP,
                // which this branch excludes.
                ntwkExtractionDlg = new NetworkExtractionDlg();
                dialogCollections.Add("NetworkExtractionDlg", ntwkExtractionDlg);
                ntwkExtractionDlg.Name = "NetworkExtractionDlg";
                ntwkExtractionDlg.DisplayController = displayController;
            }

            // Only PHOTON and VESUVIUSOP get the network-extraction main dialogs. BRASHLITO does
            // not, even though it shares most other Krakatoa dialogs.
            if (systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP)
            {
                // NetworkExtractionMainDlg and NetworkExtraction2PMainDlg are registered only for
                // these two models, and both receive the displayController.
                ntwkExtractionMainDlg = new NetworkExtractionMainDlg();
                dialogCollections.Add("NetworkExtractionMainDlg", ntwkExtractionMainDlg);
                ntwkExtractionMainDlg.Name = "NetworkExtractionMainDlg";
                ntwkExtractionMainDlg.DisplayController = displayController;

                ntwkExtraction2PMainDlg = new NetworkExtraction2PMainDlg();
                dialogCollections.Add("NetworkExtraction2PMainDlg", ntwkExtraction2PMainDlg);
                ntwkExtraction2PMainDlg.Name ="NetworkExtraction2PMainDlg";
                ntwkExtraction2PMainDlg.DisplayController = displayController;

                ntwkExtractionDlg = new NetworkExtractionDlg();
                dialogCollections.Add("NetworkExtractionDlg", ntwkExtractionDlg);
                ntwkExtractionDlg.Name = "NetworkExtractionDlg";
                ntwkExtractionDlg.DisplayController = displayController;

                // The key is "ThruCharacterizationDlg" but the Name is "ThruCharacterization", so
                // a key lookup and a Name comparison need different strings.
                thruCharacterizationDlg = new ThruCharacterization();
                dialogCollections.Add("ThruCharacterizationDlg", thruCharacterizationDlg);
                thruCharacterizationDlg.Name = "ThruCharacterization";
                thruCharacterizationDlg.DisplayController = displayController;
            }

			// PHOTON, VESUVIUSOP and BRASHLITO. Several dialogs here duplicate keys from the block
			// at 243, and that block excludes these models.
			if (systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP || systemControl.ValleNor == MTEnum.ValleNor.BRASHLITO)
			{
				// NbyNDlg is created only for the three Krakatoa models and receives the
				// displayController.
				nbyNDlg = new NByNDlg();
				dialogCollections.Add("NbyNDlg", nbyNDlg);
				nbyNDlg.Name = "NbyNDlg";
				nbyNDlg.DisplayController = displayController;

				// Registered without a DisplayController, as in the block for other models.
				enterMFGCModeDialog = new EnterMFGCModeDlg();
				dialogCollections.Add("EnterMFGCModeDialog", enterMFGCModeDialog);
                enterMFGCModeDialog.Name = "EnterMFGCModeDialog";

			    // Only VESUVIUSOP gets the trigger setup dialog.
			    if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP)
			    {
                    triggerSetupDialog = new TriggerSetupDlg();
                    dialogCollections.Add("TriggerSetupDlg", triggerSetupDialog);
                    triggerSetupDialog.Name = "TriggerSetupDlg";
			    }

                // Same key and Name as in the other-models block. Neither place sets a
                // DisplayController.
                embedDeembedDlg = new EmbedDeembedDlg();
                dialogCollections.Add("EmbedDeembedDlg", embedDeembedDlg);
                embedDeembedDlg.Name ="EmbedDeembedDlg";

				manualAdapterRemovalDlg = new ManualAdapterRemovalDlg();
				dialogCollections.Add("ManualAdapterRemovalDlg", manualAdapterRemovalDlg);
                manualAdapterRemovalDlg.Name = "ManualAdapterRemovalDlg";
                manualAdapterRemovalDlg.DisplayController = displayController;
                
				// SourceCalDialog is registered only here.
				srcCalDialog = new SourceCalDlg();
				dialogCollections.Add("SourceCalDialog", srcCalDialog);
                srcCalDialog.Name = "SourceCalDialog";

                // Flat and linear power cal get Channels here, as they do in the other-models
                // block.
                flatPwrCalDialog = new FlatPowerCalDlg();
                dialogCollections.Add("FlatPwrCalDialog", flatPwrCalDialog);
                flatPwrCalDialog.Name = "FlatPwrCalDialog";
                flatPwrCalDialog.Channels = Channels;

                linearPwrCalDialog = new LinearPowerCalDlg();
                dialogCollections.Add("LinearPwrCalDialog", linearPwrCalDialog);
                linearPwrCalDialog.Name ="LinearPwrCalDialog";
                linearPwrCalDialog.Channels = Channels;
			}

            // The one- and two-port cal setup dialogs exist only for models outside the four named
            // ones.
            if (systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSGP && systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSOP && systemControl.ValleNor != MTEnum.ValleNor.PHOTON && systemControl.ValleNor != MTEnum.ValleNor.BRASHLITO)
            {
                #region One Port Cal Dialogs

                onePortSOLXCoaxDialog = new OnePortCalSetupSOLXCoaxialDlg();
                dialogCollections.Add("OnePortSOLXCoaxDialog", onePortSOLXCoaxDialog);
                // The Name differs in case from the key ("COax" against "Coax"). Lookups by key
                // and lookups by Name are not interchangeable here.
                onePortSOLXCoaxDialog.Name = "OnePortSOLXCOaxDialog";
                onePortSOLXCoaxDialog.DisplayController = displayController;

                // Each one-port setup dialog takes the same steps: add it under the key, set Name
                // to the same text and pass the displayController. The SOLX coax dialog above is
                // the one exception, with a Name whose case differs from its key.
                onePortSSSCoaxDialog = new OnePortCalSetupTripleOffsetCoaxialDlg();
                dialogCollections.Add("OnePortSSSCoaxDialog", onePortSSSCoaxDialog);
                onePortSSSCoaxDialog.Name = "OnePortSSSCoaxDialog";
                onePortSSSCoaxDialog.DisplayController = displayController;

                onePortSOLXMcrstrpDialog = new OnePortCalSetupSOLXMicrostripDlg();
                dialogCollections.Add("OnePortSOLXMcrstrpDialog", onePortSOLXMcrstrpDialog);
                onePortSOLXMcrstrpDialog.Name = "OnePortSOLXMcrstrpDialog";
                onePortSOLXMcrstrpDialog.DisplayController = displayController;

                onePortSSSMcrstrpDialog = new OnePortCalSetupTripleOffsetMicrostripDlg();
                dialogCollections.Add("OnePortSSSMcrstrpDialog", onePortSSSMcrstrpDialog);
                onePortSSSMcrstrpDialog.Name = "OnePortSSSMcrstrpDialog";
                onePortSSSMcrstrpDialog.DisplayController = displayController;

                onePortSOLXWvgdDialog = new OnePortCalSetupSOLXWaveguideDlg();
                dialogCollections.Add("OnePortSOLXWvgdDialog", onePortSOLXWvgdDialog);
                onePortSOLXWvgdDialog.Name = "OnePortSOLXWvgdDialog";
                onePortSOLXWvgdDialog.DisplayController = displayController;

                onePortSSSWvgdDialog = new OnePortCalSetupTripleOffsetWaveguideDlg();
                dialogCollections.Add("OnePortSSSWvgdDialog", onePortSSSWvgdDialog);
                onePortSSSWvgdDialog.Name = "OnePortSSSWvgdDialog";
                onePortSSSWvgdDialog.DisplayController = displayController;

                // The one-path two-port variants cover SOLX and triple-offset, each for coax,
                // microstrip and waveguide.
                onePthTwoPrtSOLXCoaxDialog = new OnePathTwoPortSOLXCoaxialDlg();
                dialogCollections.Add("OnePthTwoPrtSOLXCoaxDialog", onePthTwoPrtSOLXCoaxDialog);
                onePthTwoPrtSOLXCoaxDialog.Name = "OnePthTwoPrtSOLXCoaxDialog";
                onePthTwoPrtSOLXCoaxDialog.DisplayController = displayController;

                onePthTwoPrtSOLXMcrstrpDialog = new OnePathTwoPortSOLXMicrostripDlg();
                dialogCollections.Add("OnePthTwoPrtSOLXMcrstrpDialog", onePthTwoPrtSOLXMcrstrpDialog);
                onePthTwoPrtSOLXMcrstrpDialog.Name = "OnePthTwoPrtSOLXMcrstrpDialog";
                onePthTwoPrtSOLXMcrstrpDialog.DisplayController = displayController;

                onePthTwoPrtSOLXWvgdDialog = new OnePathTwoPortSOLXWaveguideDlg();
                dialogCollections.Add("OnePthTwoPrtSOLXWvgdDialog", onePthTwoPrtSOLXWvgdDialog);
                onePthTwoPrtSOLXWvgdDialog.Name = "OnePthTwoPrtSOLXWvgdDialog";
                onePthTwoPrtSOLXWvgdDialog.DisplayController = displayController;

                // This class name lacks the Dlg suffix its microstrip and waveguide siblings have.
                // The key still follows the common pattern.
                onePthTwoPrtSSSCoaxDialog = new OnePathTwoPortTripleOffsetCoaxial();
                dialogCollections.Add("OnePthTwoPrtSSSCoaxDialog", onePthTwoPrtSSSCoaxDialog);
                onePthTwoPrtSSSCoaxDialog.Name = "OnePthTwoPrtSSSCoaxDialog";
                onePthTwoPrtSSSCoaxDialog.DisplayController = displayController;

                onePthTwoPrtSSSMcrstrpDialog = new OnePathTwoPortTripleOffsetMicrostripDlg();
                dialogCollections.Add("OnePthTwoPrtSSSMcrstrpDialog", onePthTwoPrtSSSMcrstrpDialog);
                onePthTwoPrtSSSMcrstrpDialog.Name = "OnePthTwoPrtSSSMcrstrpDialog";
                onePthTwoPrtSSSMcrstrpDialog.DisplayController = displayController;

                onePthTwoPrtSSSWvgdDialog = new OnePathTwoPortTripleOffsetWaveguideDlg();
                dialogCollections.Add("OnePthTwoPrtSSSWvgdDialog", onePthTwoPrtSSSWvgdDialog);
                onePthTwoPrtSSSWvgdDialog.Name = "OnePthTwoPrtSSSWvgdDialog";
                onePthTwoPrtSSSWvgdDialog.DisplayController = displayController;

                // Response cal dialogs for the three media, each with the displayController.
                onePortRespCoaxDialog = new OnePortResponseCoaxDlg();
                dialogCollections.Add("OnePortRespCoaxDialog", onePortRespCoaxDialog);
                onePortRespCoaxDialog.Name = "OnePortRespCoaxDialog";
                onePortRespCoaxDialog.DisplayController = displayController;

                onePortRespMcrstrpDialog = new OnePortResponseMicrostripDlg();
                dialogCollections.Add("OnePortRespMcrstrpDialog", onePortRespMcrstrpDialog);
                onePortRespMcrstrpDialog.Name = "OnePortRespMcrstrpDialog";
                onePortRespMcrstrpDialog.DisplayController = displayController;

                onePortRespWvgdDialog = new OnePortResponseWaveguideDlg();
                dialogCollections.Add("OnePortRespWvgdDialog", onePortRespWvgdDialog);
                onePortRespWvgdDialog.Name = "OnePortRespWvgdDialog";
                onePortRespWvgdDialog.DisplayController = displayController;

                #endregion One Port Cal Dialogs

                #region Two Port Cal Dialogs

                // The two-port setup dialogs repeat the one-port pattern: SOLX and triple-offset
                // for coax, microstrip and waveguide.
                twoPortSOLXCoaxDialog = new TwoPortCalSetupSOLXCoaxialDlg();
                dialogCollections.Add("TwoPortSOLXCoaxDialog", twoPortSOLXCoaxDialog);
                twoPortSOLXCoaxDialog.Name = "TwoPortSOLXCoaxDialog";
                twoPortSOLXCoaxDialog.DisplayController = displayController;

                twoPortSSSCoaxDialog = new TwoPortCalSetupTripleOffsetCoaxialDlg();
                dialogCollections.Add("TwoPortSSSCoaxDialog", twoPortSSSCoaxDialog);
                twoPortSSSCoaxDialog.Name = "TwoPortSSSCoaxDialog";
                twoPortSSSCoaxDialog.DisplayController = displayController;

                twoPortSOLXMcrstrpDialog = new TwoPortCalSetupSOLXMicrostripDlg();
                dialogCollections.Add("TwoPortSOLXMcrstrpDialog", twoPortSOLXMcrstrpDialog);
                twoPortSOLXMcrstrpDialog.Name = "TwoPortSOLXMcrstrpDialog";
                twoPortSOLXMcrstrpDialog.DisplayController = displayController;

                twoPortSSSMcrstrpDialog = new TwoPortCalSetupTripleOffsetMicrostripDlg();
                dialogCollections.Add("TwoPortSSSMcrstrpDialog", twoPortSSSMcrstrpDialog);
                twoPortSSSMcrstrpDialog.Name = "TwoPortSSSMcrstrpDialog";
                twoPortSSSMcrstrpDialog.DisplayController = displayController;

                twoPortSOLXWvgdDialog = new TwoPortCalSetupSOLXWaveguideDlg();
                dialogCollections.Add("TwoPortSOLXWvgdDialog", twoPortSOLXWvgdDialog);
                twoPortSOLXWvgdDialog.Name = "TwoPortSOLXWvgdDialog";
                twoPortSOLXWvgdDialog.DisplayController = displayController;

                twoPortSSSWvgdDialog = new TwoPortCalSetupTripleOffsetWaveguideDlg();
                dialogCollections.Add("TwoPortSSSWvgdDialog", twoPortSSSWvgdDialog);
                twoPortSSSWvgdDialog.Name = "TwoPortSSSWvgdDialog";
                twoPortSSSWvgdDialog.DisplayController = displayController;

                twoPortLRLCoaxDialogVectorStar = new TwoPortCalSetupLRLCoaxialDlgVectorStar();
                dialogCollections.Add("TwoPortLRLCoaxDialogVectorStar", twoPortLRLCoaxDialogVectorStar);
                // The Name drops the "VectorStar" suffix that the key carries.
                twoPortLRLCoaxDialogVectorStar.Name = "TwoPortLRLCoaxDialog";
                twoPortLRLCoaxDialogVectorStar.DisplayController = displayController;

                twoPortLRLMcrstrpDialog = new TwoPortCalSetupLRLMicrostripDlg();
                dialogCollections.Add("TwoPortLRLMcrstrpDialog", twoPortLRLMcrstrpDialog);
                twoPortLRLMcrstrpDialog.Name = "TwoPortLRLMcrstrpDialog";
                twoPortLRLMcrstrpDialog.DisplayController = displayController;

                twoPortLRLWvgdDialog = new TwoPortCalSetupLRLWaveguideDlg();
                dialogCollections.Add("TwoPortLRLWvgdDialog", twoPortLRLWvgdDialog);
                twoPortLRLWvgdDialog.Name = "TwoPortLRLWvgdDialog";
                twoPortLRLWvgdDialog.DisplayController = displayController;

                // The reflection variants mirror the setup set: SOLX and triple-offset for each of
                // coax, microstrip and waveguide.
                twoPortReflSOLXCoaxDialog = new TwoPortReflectionSOLXCoaxialDlg();
                dialogCollections.Add("TwoPortReflSOLXCoaxDialog", twoPortReflSOLXCoaxDialog);
                twoPortReflSOLXCoaxDialog.Name = "TwoPortReflSOLXCoaxDialog";
                twoPortReflSOLXCoaxDialog.DisplayController = displayController;

                twoPortReflSOLXMcrstrpDialog = new TwoPortReflectionSOLXMicrostripDlg();
                dialogCollections.Add("TwoPortReflSOLXMcrstrpDialog", twoPortReflSOLXMcrstrpDialog);
                twoPortReflSOLXMcrstrpDialog.Name = "TwoPortReflSOLXMcrstrpDialog";
                twoPortReflSOLXMcrstrpDialog.DisplayController = displayController;

                twoPortReflSOLXWvgdDialog = new TwoPortReflectionSOLXWaveguideDlg();
                dialogCollections.Add("TwoPortReflSOLXWvgdDialog", twoPortReflSOLXWvgdDialog);
                twoPortReflSOLXWvgdDialog.Name = "TwoPortReflSOLXWvgdDialog";
                twoPortReflSOLXWvgdDialog.DisplayController = displayController;

                twoPortReflSSSCoaxDialog = new TwoPortReflectionTripleOffsetCoaxialDlg();
                dialogCollections.Add("TwoPortReflSSSCoaxDialog", twoPortReflSSSCoaxDialog);
                twoPortReflSSSCoaxDialog.Name = "TwoPortReflSSSCoaxDialog";
                twoPortReflSSSCoaxDialog.DisplayController = displayController;

                twoPortReflSSSMcrstrpDialog = new TwoPortReflectionTripleOffsetMicrostripDlg();
                dialogCollections.Add("TwoPortReflSSSMcrstrpDialog", twoPortReflSSSMcrstrpDialog);
                twoPortReflSSSMcrstrpDialog.Name = "TwoPortReflSSSMcrstrpDialog";
                twoPortReflSSSMcrstrpDialog.DisplayController = displayController;

                twoPortReflSSSWvgdDialog = new TwoPortReflectionTripleOffsetWaveguideDlg();
                dialogCollections.Add("TwoPortReflSSSWvgdDialog", twoPortReflSSSWvgdDialog);
                twoPortReflSSSWvgdDialog.Name = "TwoPortReflSSSWvgdDialog";
                twoPortReflSSSWvgdDialog.DisplayController = displayController;

                // Transmission cal has coax and microstrip dialogs only. No waveguide transmission
                // key is registered.
                twoPortTransCoaxDialog = new TwoPortTransmissionCoaxDlg();
                dialogCollections.Add("TwoPortTransCoaxDialog", twoPortTransCoaxDialog);
                twoPortTransCoaxDialog.Name = "TwoPortTransCoaxDialog";
                twoPortTransCoaxDialog.DisplayController = displayController;

                twoPortTransMcrstrpDialog = new TwoPortTransmissionMicrostripDlg();
                dialogCollections.Add("TwoPortTransMcrstrpDialog", twoPortTransMcrstrpDialog);
                twoPortTransMcrstrpDialog.Name = "TwoPortTransMcrstrpDialog";
                twoPortTransMcrstrpDialog.DisplayController = displayController;

                twoPortRespCoaxDialog = new TwoPortResponseCoaxDlg();
                dialogCollections.Add("TwoPortRespCoaxDialog", twoPortRespCoaxDialog);
                twoPortRespCoaxDialog.Name = "TwoPortRespCoaxDialog";
                twoPortRespCoaxDialog.DisplayController = displayController;

                twoPortRespMcrstrpDialog = new TwoPortResponseMicrostripDlg();
                dialogCollections.Add("TwoPortRespMcrstrpDialog", twoPortRespMcrstrpDialog);
                twoPortRespMcrstrpDialog.Name = "TwoPortRespMcrstrpDialog";
                twoPortRespMcrstrpDialog.DisplayController = displayController;

                twoPortRespWvgdDialog = new TwoPortResponseWaveguideDlg();
                dialogCollections.Add("TwoPortRespWvgdDialog", twoPortRespWvgdDialog);
                twoPortRespWvgdDialog.Name = "TwoPortRespWvgdDialog";
                twoPortRespWvgdDialog.DisplayController = displayController;

                #endregion Two Port Cal Dialogs
            }

		// The Krakatoa LRL coax dialog and LO level cal are limited to PHOTON and VESUVIUSOP.
		if (systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP)
		{
			// PHOTON and VESUVIUSOP get the Krakatoa LRL coax setup. BRASHLITO and VESUVIUSGP get
			// no LRL coax dialog from CreateDialogs.
			twoPortLRLCoaxDialogKrakatoa = new TwoPortCalSetupLRLCoaxialDlgKrakatoa();
			dialogCollections.Add("TwoPortLRLCoaxDialogKrakatoa", twoPortLRLCoaxDialogKrakatoa);
			twoPortLRLCoaxDialogKrakatoa.Name = "TwoPortLRLCoaxDialogKrakatoa";
			twoPortLRLCoaxDialogKrakatoa.DisplayController = displayController;

			// This key follows the "OneBndLOLvl" pattern of the plain dialog registered below,
			// with a "Krakatoa" suffix so both can be told apart.
			oneBndLvlCalDialogKrakatoa = new OneBandLOLevelCalDlgKrakatoa();
			dialogCollections.Add("OneBndLOLvlCalDialogKrakatoa", oneBndLvlCalDialogKrakatoa);
			oneBndLvlCalDialogKrakatoa.Name = "OneBndLOLvlCalDialogKrakatoa";
		}

            // Re-adds the LRL microstrip and waveguide keys from the block at 491. That block runs
            // only for other models, so each key is still added once.
            if (systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP)
            {
			    twoPortLRLMcrstrpDialog = new TwoPortCalSetupLRLMicrostripDlg();
			    dialogCollections.Add("TwoPortLRLMcrstrpDialog", twoPortLRLMcrstrpDialog);
			    twoPortLRLMcrstrpDialog.Name = "TwoPortLRLMcrstrpDialog";
                twoPortLRLMcrstrpDialog.DisplayController = displayController;

			    twoPortLRLWvgdDialog = new TwoPortCalSetupLRLWaveguideDlg();
			    dialogCollections.Add("TwoPortLRLWvgdDialog", twoPortLRLWvgdDialog);
			    twoPortLRLWvgdDialog.Name = "TwoPortLRLWvgdDialog";
                twoPortLRLWvgdDialog.DisplayController = displayController;
            }
            
		    // This condition repeats the one at 599. Both hold only for models outside the four
		    // named ones.
		    if (systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSGP && systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSOP && systemControl.ValleNor != MTEnum.ValleNor.PHOTON && systemControl.ValleNor != MTEnum.ValleNor.BRASHLITO)
            {
                // Key and Name use the class name "OneBandABMBBAlcCalDlg", unlike the abbreviated
                // "OneBnd" keys next to it. None of the three gets a DisplayController.
                oneBndABMBbAlcCalDialog = new OneBandABMBBAlcCalDlg();
                dialogCollections.Add("OneBandABMBBAlcCalDlg", oneBndABMBbAlcCalDialog);
                oneBndABMBbAlcCalDialog.Name = "OneBandABMBBAlcCalDlg";

                oneBndLvlCalDialog = new OneBandLOLevelCalDlg();
                dialogCollections.Add("OneBndLOLvlCalDialog", oneBndLvlCalDialog);
                oneBndLvlCalDialog.Name = "OneBndLOLvlCalDialog";

                oneBndModularBBCalDialog = new OneBandModularBBLOLevelCalDlg();
                dialogCollections.Add("OneBndModularBBLOLvlCalDialog", oneBndModularBBCalDialog);
                oneBndModularBBCalDialog.Name = "OneBndModularBBLOLvlCalDialog";
            }
            
		    if (systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSGP && systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSOP && systemControl.ValleNor != MTEnum.ValleNor.PHOTON && systemControl.ValleNor != MTEnum.ValleNor.BRASHLITO)
            {
                // Reinitialize frequency table is registered only for models outside the four
                // named ones. Its condition is written the same way as the block before it.
                reinitializeFreqTableDialog = new ReinitializeFreqTableDlg();
                dialogCollections.Add("ReinitializeFreqTableDialog", reinitializeFreqTableDialog);
                reinitializeFreqTableDialog.Name = "ReinitializeFreqTableDialog";
            }
            
		    // One restore-factory and save-cal-kit pair is registered per model family. Only the
		    // Krakatoa family also gets the power-meter-not-detected dialog.
		    if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSGP)
            {
                // VESUVIUSGP gets the plain restore-factory and save-cal-kit dialogs, each with
                // the displayController.
                rstrFctryCoefDialog = new RestoreFactoryCoefDlg();
                dialogCollections.Add("RstrFctryCoefDialog", rstrFctryCoefDialog);
                rstrFctryCoefDialog.Name = "RstrFctryCoefDialog";
                rstrFctryCoefDialog.DisplayController = displayController;

                saveCalKitDialog = new SaveCalKitDlg();
                dialogCollections.Add("SaveCalKitDialog", saveCalKitDialog);
                saveCalKitDialog.Name = "SaveCalKitDialog";
                saveCalKitDialog.DisplayController = displayController;
            }
            else if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP || systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.BRASHLITO)
            {
                // The Krakatoa family also gets the power-meter-not-detected dialog, registered
                // without a displayController.
                pwrMtrNotDetectDialog = new PowerMeterNotDetectedDlg();
                dialogCollections.Add("PwrMtrNotDetectDialog", pwrMtrNotDetectDialog);
                pwrMtrNotDetectDialog.Name = "PwrMtrNotDetectDialog";

                rstrFctryCoefDialogKrakatoa = new RestoreFactoryCoefDlgKrakatoa();
                dialogCollections.Add("RstrFctryCoefDialogKrakatoa", rstrFctryCoefDialogKrakatoa);
                rstrFctryCoefDialogKrakatoa.Name = "RstrFctryCoefDialogKrakatoa";
                rstrFctryCoefDialogKrakatoa.DisplayController = displayController;

                saveCalKitDialogKrakatoa = new SaveCalKitDlgKrakatoa();
                dialogCollections.Add("SaveCalKitDialogKrakatoa", saveCalKitDialogKrakatoa);
                saveCalKitDialogKrakatoa.Name = "SaveCalKitDialogKrakatoa";
                saveCalKitDialogKrakatoa.DisplayController = displayController;
            }
            else
            {
                // Any other model gets the VectorStar restore and save pair.
                rstrFctryCoefDialogVectorStar = new RestoreFactoryCoefDlgVectorStar();
                dialogCollections.Add("RstrFctryCoefDialogVectorStar", rstrFctryCoefDialogVectorStar);
                rstrFctryCoefDialogVectorStar.Name = "RstrFctryCoefDialogVectorStar";
                rstrFctryCoefDialogVectorStar.DisplayController = displayController;

                saveCalKitDialogVectorStar = new SaveCalKitDlgVectorStar();
                dialogCollections.Add("SaveCalKitDialogVectorStar", saveCalKitDialogVectorStar);
                saveCalKitDialogVectorStar.Name = "SaveCalKitDialogVectorStar";
                saveCalKitDialogVectorStar.DisplayController = displayController;
            }

			// The file dialogs are not put in dialogCollections, so they do not take part in the
			// ChangeDialogEvent hookup below.
			recallDialog = new OpenFileDialog();

			// Reference plane is registered for every model, between the two file dialogs.
			referencePlaneDialog = new ReferencePlaneDlg();
			dialogCollections.Add("ReferencePlaneDlg", referencePlaneDialog);
			referencePlaneDialog.Name = "ReferencePlaneDlg";
			referencePlaneDialog.DisplayController = displayController;

			// Like recallDialog above, this file dialog lives only in its field.
			saveDialog = new SaveFileDialog();

            // The SOLX standard info dialog is created for every model.
            stndrdInfoSOLXDialog = new StandardInfoSOLXDlg();
            dialogCollections.Add("StndrdInfoSOLXDialog",stndrdInfoSOLXDialog);
            stndrdInfoSOLXDialog.Name = "StndrdInfoSOLXDialog";
            stndrdInfoSOLXDialog.DisplayController = displayController;

            if (systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSGP)
            {
                // VESUVIUSGP skips only these two standard info dialogs.
                stndrdInfoSSLDialog = new StandardInfoOffsetShortDlg();
                dialogCollections.Add("StndrdInfoSSLDialog", stndrdInfoSSLDialog);
                stndrdInfoSSLDialog.Name = "StndrdInfoSSLDialog";
                stndrdInfoSSLDialog.DisplayController = displayController;

                stndrdInfoSSSDialog = new StandardInfoTripleOffsetShortDlg();
                dialogCollections.Add("StndrdInfoSSSDialog", stndrdInfoSSSDialog);
                stndrdInfoSSSDialog.Name = "StndrdInfoSSSDialog";
                stndrdInfoSSSDialog.DisplayController = displayController;
            }

        	// These two are registered without setting Name or DisplayController.
        	tempMonitorDlg = new TempMonitorDlg();
            dialogCollections.Add("TempMonitorDlg", tempMonitorDlg);

			smartCalUtilDlg = new SmartCalUtilDlg();
			dialogCollections.Add("SmartCalUtilDlg", smartCalUtilDlg);


            // VESUVIUSOP, PHOTON and BRASHLITO all register their self-test dialog under the
            // shared "SelfTestDialog" key, though each Name differs. VESUVIUSGP uses
            // "SelfTestDialogVesuvius". Other models register no self-test dialog.
            if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP)
            {
                // Both self-test dialogs are built, but only the one chosen on the next line is
                // registered and wired to the display controller.
                selfTestDialog4P = new SelfTestDlg4P();
                selfTestDialog = new SelfTestDlg();

                // The external-ports test set setting is read once here. Changing it later does
                // not swap the registered self-test dialog.
                var c = !SystemControl.Configuration.IsExternalPortsTestSetOn ? (BaseDialogControl)selfTestDialog : selfTestDialog4P;
                
                // Worked case: with IsExternalPortsTestSetOn false, c is selfTestDialog, a
                // SelfTestDlg. With it true, c is selfTestDialog4P. Either way the key and Name
                // are both "SelfTestDialog", so code that casts this entry must accept either
                // class.
                dialogCollections.Add("SelfTestDialog", c);
                c.Name = "SelfTestDialog";
                c.DisplayController = displayController;

                // SnPSetupDlg and MXPSetupDlg are created only for VESUVIUSOP. Only MXPSetupDlg
                // gets the displayController.
                snpSetupDlg = new SnPSetupDlg();
                dialogCollections.Add("SnPSetupDlg", snpSetupDlg);
                snpSetupDlg.Name = "SnPSetupDlg";

                mxpSetupDlg = new MXPSetupDlg();
                dialogCollections.Add("MXPSetupDlg", mxpSetupDlg);
                mxpSetupDlg.Name = "MXPSetupDlg";
                mxpSetupDlg.DisplayController = displayController;
            }
            else if (systemControl.ValleNor == MTEnum.ValleNor.PHOTON)
            {
                // PHOTON registers under "SelfTestDialog" but names the dialog
                // "SelfTestDialogKittyHawk", so its key and Name differ.
                selfTestDialogKittyHawk = new SelfTestDlgKittyHawk();
                dialogCollections.Add("SelfTestDialog", selfTestDialogKittyHawk);
                selfTestDialogKittyHawk.Name = "SelfTestDialogKittyHawk";
                selfTestDialogKittyHawk.DisplayController = displayController;

            }
            else if (systemControl.ValleNor == MTEnum.ValleNor.BRASHLITO)
            {
                // BRASHLITO has the same split: the key is "SelfTestDialog" and the Name is
                // "SelfTestDialogONEPort".
                selfTestDialogONEPort = new SelfTestDlgONEPort();
                dialogCollections.Add("SelfTestDialog", selfTestDialogONEPort);
                selfTestDialogONEPort.Name = "SelfTestDialogONEPort";
                selfTestDialogONEPort.DisplayController = displayController;

            }
            else if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSGP)
            {
                // For VESUVIUSGP the key and Name agree, and both differ from the shared key the
                // other three named models use.
                selfTestDialogVesuvius = new SelfTestDlgVesuvius();
                dialogCollections.Add("SelfTestDialogVesuvius", selfTestDialogVesuvius);
                selfTestDialogVesuvius.Name = "SelfTestDialogVesuvius";
                selfTestDialogVesuvius.DisplayController = displayController;
            }

        
		    // Models outside the four named ones get the source ALC and SQM dialogs. They also get
		    // TD advanced setup here instead of from the block at 755, which covers exactly the
		    // four named models.
		    if (systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSGP && systemControl.ValleNor != MTEnum.ValleNor.VESUVIUSOP && systemControl.ValleNor != MTEnum.ValleNor.PHOTON && systemControl.ValleNor != MTEnum.ValleNor.BRASHLITO)
		    {
                // The ALC and SQM dialogs here are registered with a Name only, without a
                // displayController or Channels.
                srcALCLvlDACAbortDialog = new SrcALCLevelDACAbortDlg();
                dialogCollections.Add("SrcALCLvlDACAbortDialog", srcALCLvlDACAbortDialog);
                srcALCLvlDACAbortDialog.Name = "SrcALCLvlDACAbortDialog";

                srcALCLvlDACSweepDialog = new SrcALCLeveLDACSweepDlg();
                dialogCollections.Add("SrcALCLvlDACSweepDialog", srcALCLvlDACSweepDialog);
                srcALCLvlDACSweepDialog.Name = "SrcALCLvlDACSweepDialog";

                srcALCVerificationDialog = new SrcALCVerificationDlg();
                dialogCollections.Add("SrcALCVerificationDialog", srcALCVerificationDialog);
                srcALCVerificationDialog.Name = "SrcALCVerificationDialog";

                sqmPowerCalDialog = new SQMPowerCalDlg();
                dialogCollections.Add("SqmPowerCalDialog", sqmPowerCalDialog);
                sqmPowerCalDialog.Name = "SqmPowerCalDialog";

                tdAdvancedWindowSetup = new TDAdvancedWindowSetupDlg();
                dialogCollections.Add("TDAdvancedWindowSetupDlg", tdAdvancedWindowSetup);
                tdAdvancedWindowSetup.Name = "TDAdvancedWindowSetupDlg";
                tdAdvancedWindowSetup.DisplayController = displayController;

                tdAdvancedGateSetup = new TDAdvancedGateSetupDlg();
                dialogCollections.Add("TDAdvancedGateSetupDlg", tdAdvancedGateSetup);
                tdAdvancedGateSetup.Name = "TDAdvancedGateSetupDlg";
                tdAdvancedGateSetup.DisplayController = displayController;
            }

		    if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSGP || systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP || systemControl.ValleNor == MTEnum.ValleNor.PHOTON || systemControl.ValleNor == MTEnum.ValleNor.BRASHLITO)
		    {
                // Same keys as the TD advanced setup block above, under the opposite condition, so
                // every model gets each key once.
                tdAdvancedWindowSetup = new TDAdvancedWindowSetupDlg();
                dialogCollections.Add("TDAdvancedWindowSetupDlg", tdAdvancedWindowSetup);
                tdAdvancedWindowSetup.Name = "TDAdvancedWindowSetupDlg";
                tdAdvancedWindowSetup.DisplayController = displayController;

                tdAdvancedGateSetup = new TDAdvancedGateSetupDlg();
                dialogCollections.Add("TDAdvancedGateSetupDlg", tdAdvancedGateSetup);
                tdAdvancedGateSetup.Name = "TDAdvancedGateSetupDlg";
                tdAdvancedGateSetup.DisplayController = displayController;

                // The user-define standard dialogs from here on in this block exist only for the
                // four named models, each with the displayController.
                userDefineOverwriteDialog = new UserDefineOverwriteDlg();
                dialogCollections.Add("UserDefineOverwriteDialog", userDefineOverwriteDialog);
                userDefineOverwriteDialog.Name = "UserDefineOverwriteDialog";
                userDefineOverwriteDialog.DisplayController = displayController;

                userDefineSOLLDialog = new UserDefineSOLLDlg();
                dialogCollections.Add("UserDefineSOLLDialog", userDefineSOLLDialog);
                userDefineSOLLDialog.Name = "UserDefineSOLLDialog";
                userDefineSOLLDialog.DisplayController = displayController;

                userDefineOpenDialog = new UserDefineOpenDlg();
                dialogCollections.Add("UserDefineOpenDialog", userDefineOpenDialog);
                userDefineOpenDialog.Name = "UserDefineOpenDialog";
                userDefineOpenDialog.DisplayController = displayController;

                userDefineShortDialog = new UserDefineShortDlg();
                dialogCollections.Add("UserDefineShortDialog", userDefineShortDialog);
                userDefineShortDialog.Name = "UserDefineShortDialog";
                userDefineShortDialog.DisplayController = displayController;

                userDefineSSLLDialog = new UserDefineSSLLDlg();
                dialogCollections.Add("UserDefineSSLLDialog", userDefineSSLLDialog);
                userDefineSSLLDialog.Name = "UserDefineSSLLDialog";
                userDefineSSLLDialog.DisplayController = displayController;

                userDefineSSSDialog = new UserDefineSSSDlg();
                dialogCollections.Add("UserDefineSSSDialog", userDefineSSSDialog);
                userDefineSSSDialog.Name = "UserDefineSSSDialog";
                userDefineSSSDialog.DisplayController = displayController;
                
                userDefineWvgdSOLLDialog = new UserDefineWaveguideSOLLDlg();
                dialogCollections.Add("UserDefineWvgdSOLLDialog", userDefineWvgdSOLLDialog);
                userDefineWvgdSOLLDialog.Name = "UserDefineWvgdSOLLDialog";
                userDefineWvgdSOLLDialog.DisplayController = displayController;

                userDefineWvgdSSLLDialog = new UserDefineWaveguideSSLLDlg();
                dialogCollections.Add("UserDefineWvgdSSLLDialog", userDefineWvgdSSLLDialog);
                userDefineWvgdSSLLDialog.Name = "UserDefineWvgdSSLLDialog";
                userDefineWvgdSSLLDialog.DisplayController = displayController;

                userDefineWvgdSSSDialog = new UserDefineWaveguideSSSDlg();
                dialogCollections.Add("UserDefineWvgdSSSDialog", userDefineWvgdSSSDialog);
                userDefineWvgdSSSDialog.Name = "UserDefineWvgdSSSDialog";
                userDefineWvgdSSSDialog.DisplayController = displayController;

                userDefineMcrstrpDialog = new UserDefineMicrostripDlg();
                dialogCollections.Add("UserDefineMcrstrpDialog", userDefineMcrstrpDialog);
                userDefineMcrstrpDialog.Name = "UserDefineMcrstrpDialog";
                userDefineMcrstrpDialog.DisplayController = displayController;
                
		        // This is always true inside this block unless the model is VESUVIUSGP, so the
		        // else branch with TimeBaseCalDlg runs only for VESUVIUSGP.
		        if (systemControl.ValleNor == MTEnum.ValleNor.VESUVIUSOP || systemControl.ValleNor == MTEnum.ValleNor.PHOTON ||systemControl.ValleNor==MTEnum.ValleNor.BRASHLITO)
		        {
                    // ViewRcvrCalDlg and ViewGCResultDialog are registered with a Name only.
                    viewRcvrCalDlg = new ViewRcvrCalDlg();
                    dialogCollections.Add("ViewRcvrCalDlg", viewRcvrCalDlg);
                    viewRcvrCalDlg.Name = "ViewRcvrCalDlg";

                    viewGCResultDialog = new ViewGCResultDlg();
                    dialogCollections.Add("ViewGCResultDialog", viewGCResultDialog);
                    viewGCResultDialog.Name ="ViewGCResultDialog";

                    // UserDefineMatchDialog is left out for VESUVIUSGP.
                    userDefineMatchDialog = new UserDefineMatchDlg();
                    dialogCollections.Add("UserDefineMatchDialog", userDefineMatchDialog);
                    userDefineMatchDialog.Name = "UserDefineMatchDialog";
                    userDefineMatchDialog.DisplayController = displayController;

                    // BRASHLITO gets the ONEPort time-base dialog. PHOTON and VESUVIUSOP get the
                    // Krakatoa one, under a different key.
                    if (systemControl.ValleNor == MTEnum.ValleNor.BRASHLITO)
                    {
                        timeBaseCalDialogONEPort = new TimeBaseCalDlgONEPort();
                        dialogCollections.Add("TimeBaseCalDialogONEPort",timeBaseCalDialogONEPort);
                        timeBaseCalDialogONEPort.Name="TimeBaseCalDialogONEPort";
                        timeBaseCalDialogONEPort.Channels = Channels;
                    }
                    else
                    {
                        // PHOTON and VESUVIUSOP land here.
                        timeBaseCalDialogKrakatoa = new TimeBaseCalDlgKrakatoa();
                        dialogCollections.Add("TimeBaseCalDialogKrakatoa", timeBaseCalDialogKrakatoa);
                        timeBaseCalDialogKrakatoa.Name = "TimeBaseCalDialogKrakatoa";
                        timeBaseCalDialogKrakatoa.Channels = Channels;
                    }

                    // The Krakatoa ALC cal dialogs are registered alongside the plain
                    // TwoBndABAlcCalDialog and OneBndABAlcCalDialog that every model gets below.
                    // They use different keys.
                    twoBndABAlcCalDialogKrakatoa = new TwoBandABAlcCalDlgKrakatoa();
                    dialogCollections.Add("TwoBndABAlcCalDialogKrakatoa", twoBndABAlcCalDialogKrakatoa);
                    twoBndABAlcCalDialogKrakatoa.Name = "TwoBndABAlcCalDialogKrakatoa";

                    oneBndABAlcCalDialogKrakatoa = new OneBandABAlcCalDlgKrakatoa();
                    dialogCollections.Add("OneBndABAlcCalDialogKrakatoa", oneBndABAlcCalDialogKrakatoa);
                    oneBndABAlcCalDialogKrakatoa.Name = "OneBndABAlcCalDialogKrakatoa";

                    // Waveguide parameter entry is registered only for VESUVIUSOP, PHOTON and
                    // BRASHLITO.
                    userDefineWvgdParamDialog = new UserDefineWaveguideParamDlg();
                    dialogCollections.Add("UserDefineWvgdParamDialog", userDefineWvgdParamDialog);
                    userDefineWvgdParamDialog.Name = "UserDefineWvgdParamDialog";
                    userDefineWvgdParamDialog.DisplayController = displayController;
		        }
                else
                {
                    // Only VESUVIUSGP reaches this branch and gets the plain TimeBaseCalDialog.
                    // Models outside the four named ones register no time-base cal dialog in
                    // CreateDialogs.
                    timeBaseCalDialog =new TimeBaseCalDlg();
                    dialogCollections.Add("TimeBaseCalDialog", timeBaseCalDialog);
                    timeBaseCalDialog.Name = "TimeBaseCalDialog";
                    timeBaseCalDialog.Channels = Channels;
                }
		    }

	        // Everything from here to the end of the registrations is created for every model.
	        tenMHzAutoCalDialog = new TenMHzAutomaticCalDlg();
            // These two keys are the strings TenMhzCalMenu passes to ChangeDialog, so they must
            // stay in step with that menu.
            dialogCollections.Add("TenMHzAutoCalDialog", tenMHzAutoCalDialog);
            tenMHzAutoCalDialog.Name = "TenMHzAutoCalDialog";

            tenMHzManualCalDialog = new TenMHzManualCalDlg();
            dialogCollections.Add("TenMHzManualCalDialog", tenMHzManualCalDialog);
            tenMHzManualCalDialog.Name = "TenMHzManualCalDialog";
            // Only the manual 10 MHz dialog is given Channels.
            tenMHzManualCalDialog.Channels = Channels;

            twoBndABAlcCalDialog = new TwoBandABAlcCalDlg();
            dialogCollections.Add("TwoBndABAlcCalDialog", twoBndABAlcCalDialog);
            twoBndABAlcCalDialog.Name = "TwoBndABAlcCalDialog";

            // This is a local rather than a field. After CreateDialogs returns, the dialog is
            // reachable only through its "OneBndABAlcCalDialog" entry.
            OneBandABAlcCalDlg oneBndABAlcCalDialog = new OneBandABAlcCalDlg();
            dialogCollections.Add("OneBndABAlcCalDialog", oneBndABAlcCalDialog);
            oneBndABAlcCalDialog.Name = "OneBndABAlcCalDialog";

            // The two-band LO level and modular BB dialogs exist for every model, while the
            // one-band ones above depend on the model.
            twoBndLvlCalDialog = new TwoBandLOLevelCalDlg();
            dialogCollections.Add("TwoBndLOLvlCalDialog", twoBndLvlCalDialog);
            twoBndLvlCalDialog.Name = "TwoBndLOLvlCalDialog";

            twoBndModularBBCalDialog = new TwoBandModularBBLOLevelCalDlg();
            dialogCollections.Add("TwoBndModularBBLOLvlCalDialog", twoBndModularBBCalDialog);
            twoBndModularBBCalDialog.Name = "TwoBndModularBBLOLvlCalDialog";

            userDefineWvgdOpenDialog = new UserDefineWaveguideOpenDlg();
    	    dialogCollections.Add("UserDefineWvgdOpenDialog", userDefineWvgdOpenDialog);
            userDefineWvgdOpenDialog.Name = "UserDefineWvgdOpenDialog";
            userDefineWvgdOpenDialog.DisplayController = displayController;

            userDefineWvgdShortDialog = new UserDefineWaveguideShortDlg();
    	    dialogCollections.Add("UserDefineWvgdShortDialog", userDefineWvgdShortDialog);
            userDefineWvgdShortDialog.Name = "UserDefineWvgdShortDialog";
            userDefineWvgdShortDialog.DisplayController = displayController;

            // The waveguide info dialogs for SSL and SSS are created for every model, with the
            // displayController.
            wvgdInfoSSLDialog = new WaveguideInfoSSLDlg();
            dialogCollections.Add("WvgdInfoSSLDialog", wvgdInfoSSLDialog);
            wvgdInfoSSLDialog.Name = "WvgdInfoSSLDialog";
            wvgdInfoSSLDialog.DisplayController = displayController;

            wvgdInfoSSSDialog = new WaveguideInfoSSSDlg();
            dialogCollections.Add("WvgdInfoSSSDialog", wvgdInfoSSSDialog);
            wvgdInfoSSSDialog.Name = "WvgdInfoSSSDialog";
            wvgdInfoSSSDialog.DisplayController = displayController;

			// Set the SystemControl object to the Dialogs that use it.
			aboutDialog.SystemControl = systemControl;
			// Must come after all registrations so the About dialog sees the complete set of
			// dialogs.
			DialogCollection["AboutDialog"].DialogCollections = dialogCollections;
			// Starts with no active dialog.
			ActiveDialogName = "";
		
			// Subscribing after every Add means each registered dialog is hooked exactly once.
			// Anything added to the collection after this point is not hooked.
			foreach (var d in DialogCollection)
			{
				// Every registered dialog's ChangeDialogEvent is routed to this controller's
				// ChangeDialogEvent handler.
				d.Value.ChangeDialogEvent += ChangeDialogEvent;
			}

			// Done before dialogCreated is set, so the password dialog listens to presets before
			// the rest of the controller reports itself ready.
			diagnosticPassword.ListenToPresetEvent();
			// quickExtractDialog is set before its RegisterDialog call for every model, so these
			// two calls need no model check.
			quickExtractDialog.ListenToPresetEvent();
			quickExtractDialog.ListenToRecallSetupEvent();
			// Set after all registrations, event wiring and listener starts, just before the
			// preset subscription.
			dialogCreated = true;
			// A failure to subscribe to preset changes is logged, not rethrown. Startup continues
			// without preset notifications, and dialogCreated is already true.
			try
			{
			    // Uses the SystemControl property rather than the systemControl field, as the
			    // self-test choice and the harmonic cal dialog also do.
			    SystemControl.PresetStateChangeEvent += SystemControl_PresetStateChangeEvent;
			}
			catch (Exception e)
			{
				WriteErrorToEventLog("Exception caught when trying to listen to preset event in DialogController.cs", e);
			}
		}
	}
}
