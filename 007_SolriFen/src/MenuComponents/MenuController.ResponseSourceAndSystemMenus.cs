/*
 * Builds the response, external-source and system menu objects for MenuController and registers
 * each in menuCollections under a string key. The concrete menu classes are chosen by the model
 * value in SystemControl.ValleNor and, in one place, by InstrumentType. Models fall into three
 * families: SCPIIPHarmonicVector; the Krakatoa group (Krakatoa, BroadBand, GeneralPurpose); and
 * every other value, which gets VectorStar classes plus extra menus. Each block constructs a menu,
 * passes it to CreateDefaultMenuObject with its key, a second name that often depends on
 * m_bIsMultiPortMode, and a front-panel key, then Adds it under that same key. Shared keys such as
 * "MainMenu" or "ResponseMenuTr" therefore hold a different class depending on which family the
 * running model belongs to.
 */
namespace SolriFen.MenuComponents
{
    public partial class MenuController : System.Windows.Forms.UserControl, IMenuCollections
    {
        /// <summary>
        /// Registers the menus reached from the Response key. The first if/else-if/else picks
        /// exactly one family of trace and parameter menus, and the second if adds menus only for
        /// the last family. The three menus at the end are added for every model. Example: with
        /// ValleNor set to BroadBand, the Krakatoa branch adds ResponseMenuTr, ResponseMenuTr2,
        /// ResponseParamMenu and MixedModeTwoPortMenuTr. The external-analog block is skipped, and
        /// ResponseSelMenu plus the numerator and denominator menus follow, giving seven keys in
        /// all.
        /// </summary>
        private void CreateResponseObjects()
        {
            // SCPIIPHarmonicVector gets only the generic trace and parameter menus from this
            // method; the later block excludes it, so it never receives ResponseMenuTr2 or the
            // external analog menus.
            if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.SCPIIPHarmonicVector)
            {
                responseMenuTr = new Menus.ResponseMenuTr();
                // The third argument is the multi-port name when m_bIsMultiPortMode is true and
                // the single-port name otherwise, a pattern repeated throughout. Every block here
                // passes the same string as the second argument and as the key to the Add that
                // follows.
                CreateDefaultMenuObject(responseMenuTr, "ResponseMenuTr", m_bIsMultiPortMode ? "ResponseMenu_4PortVNA" : "ResponseMenu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ResponseMenuTr", responseMenuTr);
                responseParamMenu = new Menus.ResponseParamMenu();
                CreateDefaultMenuObject(responseParamMenu, "ResponseParamMenu", m_bIsMultiPortMode ? "UserDefinedMenu_4PortVNA" : "UserDefinedMenu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ResponseParamMenu", responseParamMenu);
            }
            else if ((SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa) || (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.BroadBand) || (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.GeneralPurpose))
            {
                // Krakatoa, BroadBand and GeneralPurpose share this branch. The Krakatoa trace
                // menu is the only response menu here that receives the model value in its
                // constructor, yet it is stored under the common "ResponseMenuTr" key.
                responseMenuTrKrakatoa = new KrakatoaMenus.ResponseMenuTrKrakatoa(SystemControl.ValleNor);
                CreateDefaultMenuObject(responseMenuTrKrakatoa, "ResponseMenuTr", m_bIsMultiPortMode ? "ResponseMenu_4PortVNA" : "ResponseMenu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ResponseMenuTr", responseMenuTrKrakatoa);

                // This family uses the generic ResponseMenuTr2 class, kept in its own field, under
                // the same "ResponseMenuTr2" key the remaining models use further down; the two
                // conditions cannot both hold, so at most one of them registers that key.
                responseMenuTr2Krakatoa = new Menus.ResponseMenuTr2();
                // Both arms of the m_bIsMultiPortMode choice give "ResponseTr2Menu", so this name
                // does not change with port mode.
                CreateDefaultMenuObject(responseMenuTr2Krakatoa, "ResponseMenuTr2", m_bIsMultiPortMode ? "ResponseTr2Menu" : "ResponseTr2Menu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ResponseMenuTr2", responseMenuTr2Krakatoa);

                responseParamMenuKrakatoa = new KrakatoaMenus.ResponseParamMenuKrakatoa();
                CreateDefaultMenuObject(responseParamMenuKrakatoa, "ResponseParamMenu", m_bIsMultiPortMode ? "UserDefinedMenu_4PortVNA" : "UserDefinedMenu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ResponseParamMenu", responseParamMenuKrakatoa);

                // The mixed-mode two-port menu is added for Krakatoa and BroadBand only; for
                // GeneralPurpose nothing is stored under "MixedModeTwoPortMenuTr".
                if (SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.GeneralPurpose)
                {
                    mixedModeTwoPortMenuTr = new Menus.Response.MixedModeTwoPortMenuTr();
                    CreateDefaultMenuObject(mixedModeTwoPortMenuTr, "MixedModeTwoPortMenuTr", "MixedModeMenu", GUIEnum.FrontPanelKeys.Response);
                    menuCollections.Add("MixedModeTwoPortMenuTr", mixedModeTwoPortMenuTr);
                }
            }
            else
            {
                // Any model that matched neither earlier condition lands here and gets the
                // VectorStar trace and parameter menus, under the same keys the other families
                // use.
                responseMenuTrVectorStar = new VectorStarMenus.ResponseMenuTrVectorStar();
                CreateDefaultMenuObject(responseMenuTrVectorStar, "ResponseMenuTr", m_bIsMultiPortMode ? "ResponseMenu_4PortVNA" : "ResponseMenu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ResponseMenuTr", responseMenuTrVectorStar);

                responseParamMenuVectorStar = new VectorStarMenus.ResponseParamMenuVectorStar();
                CreateDefaultMenuObject(responseParamMenuVectorStar, "ResponseParamMenu", m_bIsMultiPortMode ? "UserDefinedMenu_4PortVNA" : "UserDefinedMenu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ResponseParamMenu", responseParamMenuVectorStar);
            }

            // This condition is true only for models outside the SCPIIPHarmonicVector, Krakatoa,
            // BroadBand and GeneralPurpose group. Those are the same models that took the
            // VectorStar branch above. The external analog inputs and ResponseMenuTr2 are
            // therefore registered only for them.
            if (SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.SCPIIPHarmonicVector && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.BroadBand && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.GeneralPurpose)
            {
                externalAnalogIn1Menu = new Menus.ExternalAnalogIn1Menu();
                CreateDefaultMenuObject(externalAnalogIn1Menu, "ExternalAnalogIn1Menu", m_bIsMultiPortMode ? "ExtAnalogIn1Menu_4PortVNA" : "ExtAnalogIn1Menu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ExternalAnalogIn1Menu", externalAnalogIn1Menu);

                externalAnalogIn2Menu = new Menus.ExternalAnalogIn2Menu();
                CreateDefaultMenuObject(externalAnalogIn2Menu, "ExternalAnalogIn2Menu", m_bIsMultiPortMode ? "ExtAnalogIn2Menu_4PortVNA" : "ExtAnalogIn2Menu", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ExternalAnalogIn2Menu", externalAnalogIn2Menu);

                responseMenuTr2 = new Menus.ResponseMenuTr2();
                // Unlike the menus around it, this call passes the fixed name
                // "SingleModeMenu_4PortVNA" whatever m_bIsMultiPortMode holds.
                CreateDefaultMenuObject(responseMenuTr2, "ResponseMenuTr2", "SingleModeMenu_4PortVNA", GUIEnum.FrontPanelKeys.Response);
                menuCollections.Add("ResponseMenuTr2", responseMenuTr2);
            }

            // Added for every model, and the only menu in this method filed under the Display
            // front-panel key instead of Response.
            responseSelMenu = new Menus.Display.GainCompression.ResponseSelMenu();
            CreateDefaultMenuObject(responseSelMenu, "ResponseSelMenu", "CompParamMenu", GUIEnum.FrontPanelKeys.Display);
            menuCollections.Add("ResponseSelMenu", responseSelMenu);

            // The numerator and denominator menus follow the family branches, so their keys exist
            // whichever branch ran; each picks its 4-port name from m_bIsMultiPortMode.
            userDefinedNumeratorMenu = new Menus.UserDefinedNumeratorMenu();
            CreateDefaultMenuObject(userDefinedNumeratorMenu, "UserDefinedNumeratorMenu", m_bIsMultiPortMode ? "NumeratorMenu_4PortVNA" : "NumeratorMenu", GUIEnum.FrontPanelKeys.Response);
            menuCollections.Add("UserDefinedNumeratorMenu", userDefinedNumeratorMenu);

            userDefinedDenominatorMenu = new Menus.UserDefinedDenominatorMenu();
            CreateDefaultMenuObject(userDefinedDenominatorMenu, "UserDefinedDenominatorMenu", m_bIsMultiPortMode ? "DenominatorMenu_4PortVNA" : "DenominatorMenu", GUIEnum.FrontPanelKeys.Response);
            menuCollections.Add("UserDefinedDenominatorMenu", userDefinedDenominatorMenu);

        }
        /// <summary>
        /// Registers the external source, module and test set menus. It does so only for models
        /// outside SCPIIPHarmonicVector and the Krakatoa group, using the same test found in the
        /// other two methods; for those four models it adds nothing. The seven menus are spread
        /// over the Application, Power and System front-panel keys. None of their names depends on
        /// m_bIsMultiPortMode.
        /// </summary>
        private void CreateExternalSrcObjects()
        {
            if (SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.SCPIIPHarmonicVector && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.BroadBand && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.GeneralPurpose)
            {
                extSrcControlMenu = new Menus.ExtSrcControlMenu();
                CreateDefaultMenuObject(extSrcControlMenu, "ExtSrcControlMenu", "ExtSrcControlMenu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("ExtSrcControlMenu", extSrcControlMenu);

                externalSrcSelectionMenu = new Menus.ExternalSrcSelectionMenu();
                // This call and several in CreateSystemObjects pass the literal "Missing Menu" as
                // the third argument instead of a menu-specific name.
                CreateDefaultMenuObject(externalSrcSelectionMenu, "ExternalSrcSelectionMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("ExternalSrcSelectionMenu", externalSrcSelectionMenu);

                externalSrcSetupMenu = new Menus.ExternalSrcSetupMenu();
                CreateDefaultMenuObject(externalSrcSetupMenu, "ExternalSrcSetupMenu", "ExtSrcPowerMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("ExternalSrcSetupMenu", externalSrcSetupMenu);

                externalModuleMenu = new Menus.BroadBandMMWave.ExternalModuleMenu();
                CreateDefaultMenuObject(externalModuleMenu, "ExternalModuleMenu", "ExternalModuleMenu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("ExternalModuleMenu", externalModuleMenu);

                extSrcAddressSetupMenu = new Menus.ExtSrcAddressSetupMenu();
                CreateDefaultMenuObject(extSrcAddressSetupMenu, "ExtSrcAddressSetupMenu", "ExtSrcAddrMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("ExtSrcAddressSetupMenu", extSrcAddressSetupMenu);

                extModuleCtrlMenu = new Menus.MultipleSource.ExtModuleCtrlMenu();
                CreateDefaultMenuObject(extModuleCtrlMenu, "ExtModuleCtrlMenu", "ExtModuleCtrlMenu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("ExtModuleCtrlMenu", extModuleCtrlMenu);

                extTestSetSetupMenu = new Menus.ExtTestSetSetupMenu();
                CreateDefaultMenuObject(extTestSetSetupMenu, "ExtTestSetSetupMenu", "ExtTestSetSetupMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("ExtTestSetSetupMenu", extTestSetSetupMenu);
            }
        }
        /// <summary>
        /// Registers the file, main, diagnostics, utility and system menus. FileMenu comes first
        /// and SystemSetupMenu last for every model. Between them, one of three family branches
        /// runs, then a block for models outside SCPIIPHarmonicVector and the Krakatoa group, then
        /// a block gated by InstrumentType. Example: for Krakatoa with InstrumentType VesuviusT,
        /// the path adds FileMenu, the ten Krakatoa-branch menus, TroubleshootingMenuKrakatoa and
        /// AnalogMonitorLines, then SystemSetupMenu, fourteen keys in all.
        /// </summary>
        private void CreateSystemObjects()
        {
            fileMenu = new Menus.FileMenu();
            CreateDefaultMenuObject(fileMenu, "FileMenu", "FileMenu", GUIEnum.FrontPanelKeys.File);
            menuCollections.Add("FileMenu", fileMenu);

            // Krakatoa, BroadBand and GeneralPurpose take this branch. It is the only place that
            // adds MiscSetupMenu, SnpSetupMenu, PresetSetupMenu and PowerOnSetupMenu, so those
            // keys exist only for these three models.
            if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa || SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.BroadBand || SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.GeneralPurpose)
            {
                // The Krakatoa main, diagnostics and system menus take SystemControl.Configuration
                // or SystemControl.Diagnostics in their constructors, and the diagnostics menu
                // also takes the model value. They receive whatever SystemControl holds at the
                // moment this method runs.
                mainMenuKrakatoa = new KrakatoaMenus.MainMenuKrakatoa(SystemControl.Configuration);
                // MainMenu is the only menu in this method given FrontPanelKeys.None, and that
                // holds in all three branches.
                CreateDefaultMenuObject(mainMenuKrakatoa, "MainMenu", "MainMenu", GUIEnum.FrontPanelKeys.None);
                menuCollections.Add("MainMenu", mainMenuKrakatoa);

                diagnosticsMenuKrakatoa = new KrakatoaMenus.DiagnosticsMenuKrakatoa(SystemControl.Diagnostics, SystemControl.ValleNor);
                CreateDefaultMenuObject(diagnosticsMenuKrakatoa, "DiagnosticsMenu", "DiagnosticsMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("DiagnosticsMenu", diagnosticsMenuKrakatoa);

                systemUtilityMenuKrakatoa = new KrakatoaMenus.SystemUtilityMenuKrakatoa();
                CreateDefaultMenuObject(systemUtilityMenuKrakatoa, "SystemUtilityMenu", "UtilityMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SystemUtilityMenu", systemUtilityMenuKrakatoa);

                utilityAutoCalCharacterizationMenuKrakatoa = new KrakatoaMenus.UtilityAutoCalCharacterizationMenuKrakatoa();
                CreateDefaultMenuObject(utilityAutoCalCharacterizationMenuKrakatoa, "UtilityAutoCalCharacterizationMenu", "AutoCalCharacMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("UtilityAutoCalCharacterizationMenu", utilityAutoCalCharacterizationMenuKrakatoa);

                systemMenuKrakatoa = new KrakatoaMenus.SystemMenuKrakatoa(SystemControl.Diagnostics);
                CreateDefaultMenuObject(systemMenuKrakatoa, "SystemMenu", "SystemMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SystemMenu", systemMenuKrakatoa);

                // NetworkInterfaceMenu is created here, in the SCPIIPHarmonicVector branch and in
                // the block for the remaining models. These conditions do not overlap, so the
                // networkInterfaceMenu field and its key are set once per call.
                networkInterfaceMenu = new Menus.NetworkInterfaceMenu();
                CreateDefaultMenuObject(networkInterfaceMenu, "NetworkInterfaceMenu", "NetworkInterfMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("NetworkInterfaceMenu", networkInterfaceMenu);

                miscSetupMenu = new Menus.MiscSetupMenu();
                CreateDefaultMenuObject(miscSetupMenu, "MiscSetupMenu", "MiscSetupMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("MiscSetupMenu", miscSetupMenu);

                snpSetupMenu = new Menus.SnpSetupMenu();
                CreateDefaultMenuObject(snpSetupMenu, "SnpSetupMenu", "SnPFilesSetupMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SnpSetupMenu", snpSetupMenu);

                presetSetupMenu = new Menus.PresetSetupMenu();
                CreateDefaultMenuObject(presetSetupMenu, "PresetSetupMenu", "PresetSetupMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("PresetSetupMenu", presetSetupMenu);

                powerOnSetupMenu = new Menus.PowerOnSetupMenu();
                CreateDefaultMenuObject(powerOnSetupMenu, "PowerOnSetupMenu", "PowerOnSetupMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("PowerOnSetupMenu", powerOnSetupMenu);

            }
            else if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.SCPIIPHarmonicVector)
            {
                // SCPIIPHarmonicVector uses generic classes built without constructor arguments
                // for the same five keys, plus NetworkInterfaceMenu. It gets none of the four
                // setup menus the Krakatoa branch adds.
                mainMenu = new Menus.MainMenu();
                CreateDefaultMenuObject(mainMenu, "MainMenu", "MainMenu", GUIEnum.FrontPanelKeys.None);
                menuCollections.Add("MainMenu", mainMenu);

                diagnosticsMenu = new Menus.DiagnosticsMenu();
                CreateDefaultMenuObject(diagnosticsMenu, "DiagnosticsMenu", "DiagnosticsMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("DiagnosticsMenu", diagnosticsMenu);

                systemUtilityMenu = new Menus.SystemUtilityMenu();
                CreateDefaultMenuObject(systemUtilityMenu, "SystemUtilityMenu", "UtilityMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SystemUtilityMenu", systemUtilityMenu);

                utilityAutoCalCharacterizationMenu = new Menus.UtilityAutoCalCharacterizationMenu();
                CreateDefaultMenuObject(utilityAutoCalCharacterizationMenu, "UtilityAutoCalCharacterizationMenu", "AutoCalCharacMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("UtilityAutoCalCharacterizationMenu", utilityAutoCalCharacterizationMenu);

                systemMenu = new Menus.SystemMenu();
                CreateDefaultMenuObject(systemMenu, "SystemMenu", "SystemMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SystemMenu", systemMenu);

                networkInterfaceMenu = new Menus.NetworkInterfaceMenu();
                CreateDefaultMenuObject(networkInterfaceMenu, "NetworkInterfaceMenu", "NetworkInterfMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("NetworkInterfaceMenu", networkInterfaceMenu);
            }
            else
            {
                // VectorStar variants for every remaining model. This branch adds no
                // NetworkInterfaceMenu; that key comes from the block right after, which runs for
                // these same models.
                mainMenuVectorStar = new VectorStarMenus.MainMenuVectorStar();
                CreateDefaultMenuObject(mainMenuVectorStar, "MainMenu", "MainMenu", GUIEnum.FrontPanelKeys.None);
                menuCollections.Add("MainMenu", mainMenuVectorStar);

                diagnosticsMenuVectorStar = new VectorStarMenus.DiagnosticsMenuVectorStar();
                CreateDefaultMenuObject(diagnosticsMenuVectorStar, "DiagnosticsMenu", "DiagnosticsMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("DiagnosticsMenu", diagnosticsMenuVectorStar);

                systemUtilityMenuVectorStar = new VectorStarMenus.SystemUtilityMenuVectorStar();
                CreateDefaultMenuObject(systemUtilityMenuVectorStar, "SystemUtilityMenu", "UtilityMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SystemUtilityMenu", systemUtilityMenuVectorStar);

                utilityAutoCalCharacterizationMenuVectorStar = new VectorStarMenus.UtilityAutoCalCharacterizationMenuVectorStar();
                CreateDefaultMenuObject(utilityAutoCalCharacterizationMenuVectorStar, "UtilityAutoCalCharacterizationMenu", "AutoCalCharacMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("UtilityAutoCalCharacterizationMenu", utilityAutoCalCharacterizationMenuVectorStar);

                systemMenuVectorStar = new VectorStarMenus.SystemMenuVectorStar();
                CreateDefaultMenuObject(systemMenuVectorStar, "SystemMenu", "SystemMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SystemMenu", systemMenuVectorStar);
            }

            // True only for the models that took the VectorStar branch, so the rear panel, remote
            // language, remote interface, data point, attenuator, data file and diagnostic menus
            // below are registered for them alone.
            if (SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.SCPIIPHarmonicVector && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.BroadBand && SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.GeneralPurpose)
            {
                systemRearPanelMenu = new Menus.SystemRearPanelMenu();
                CreateDefaultMenuObject(systemRearPanelMenu, "SystemRearPanelMenu", "RearPanelOutMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SystemRearPanelMenu", systemRearPanelMenu);

                remoteLanguageSelectionMenu = new Menus.RemoteLanguageSelectionMenu();
                CreateDefaultMenuObject(remoteLanguageSelectionMenu, "RemoteLanguageSelectionMenu", "RemoteLangMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("RemoteLanguageSelectionMenu", remoteLanguageSelectionMenu);

                networkInterfaceMenu = new Menus.NetworkInterfaceMenu();
                CreateDefaultMenuObject(networkInterfaceMenu, "NetworkInterfaceMenu", "NetworkInterfMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("NetworkInterfaceMenu", networkInterfaceMenu);

                systemRemoteInterfaceMenu = new Menus.SystemRemoteInterfaceMenu();
                CreateDefaultMenuObject(systemRemoteInterfaceMenu, "SystemRemoteInterfaceMenu", "RemoteInterMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SystemRemoteInterfaceMenu", systemRemoteInterfaceMenu);

                maxDataPointSetupMenu = new Menus.MaxDataPointSetupMenu();
                CreateDefaultMenuObject(maxDataPointSetupMenu, "MaxDataPointSetupMenu", "MaxPointsMenu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("MaxDataPointSetupMenu", maxDataPointSetupMenu);

                systemAttenuatorsMenu = new Menus.SystemAttenuatorsMenu();
                // SystemAttenuatorsMenu is filed under the Power front-panel key, although the
                // menus around it use System.
                CreateDefaultMenuObject(systemAttenuatorsMenu, "SystemAttenuatorsMenu", "AttenuatorsMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("SystemAttenuatorsMenu", systemAttenuatorsMenu);

                saveLoadDataFileMenu = new Menus.SaveLoadDataFileMenu();
                CreateDefaultMenuObject(saveLoadDataFileMenu, "SaveLoadDataFileMenu", "Missing Menu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("SaveLoadDataFileMenu", saveLoadDataFileMenu);

                peripheralTestMenu = new Menus.Diagnostics.PeripheralTestMenu();
                CreateDefaultMenuObject(peripheralTestMenu, "PeripheralTestMenu", "Missing Menu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("PeripheralTestMenu", peripheralTestMenu);

                troubleshootingMenu = new Menus.TroubleshootingMenu();
                CreateDefaultMenuObject(troubleshootingMenu, "TroubleshootingMenu", "Missing Menu", GUIEnum.FrontPanelKeys.System);
                menuCollections.Add("TroubleshootingMenu", troubleshootingMenu);
            }

            // This block tests InstrumentType, not the model family, so it can run with any
            // ValleNor value. For other instrument types, no troubleshooting menu is added here.
            if (InstrumentType == GUIEnum.InstrumentType.VesuviusT)
            {
                // Krakatoa and BroadBand get the Krakatoa troubleshooting menu under its own key,
                // "TroubleshootingMenuKrakatoa", plus the analog monitor lines menu.
                if ((SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa) || (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.BroadBand))
                {
                    troubleshootingMenuKrakatoa = new KrakatoaMenus.TroubleshootingMenuKrakatoa();
                    CreateDefaultMenuObject(troubleshootingMenuKrakatoa, "TroubleshootingMenuKrakatoa", "Missing Menu", GUIEnum.FrontPanelKeys.System);
                    menuCollections.Add("TroubleshootingMenuKrakatoa", troubleshootingMenuKrakatoa);

                    analogMonitorLinesMenu = new KrakatoaMenus.AnalogMonitorLines();
                    CreateDefaultMenuObject(analogMonitorLinesMenu, "AnalogMonitorLines", "Missing Menu", GUIEnum.FrontPanelKeys.System);
                    menuCollections.Add("AnalogMonitorLines", analogMonitorLinesMenu);
                }
                else
                {
                    // This path reuses the generic troubleshooting menu and its
                    // "TroubleshootingMenu" key. It is reached for every model except Krakatoa and
                    // BroadBand, including GeneralPurpose.
                    troubleshootingMenu = new Menus.TroubleshootingMenu();
                    CreateDefaultMenuObject(troubleshootingMenu, "TroubleshootingMenu", "Missing Menu", GUIEnum.FrontPanelKeys.System);
                    menuCollections.Add("TroubleshootingMenu", troubleshootingMenu);
                }

            }

            // SystemSetupMenu is added last and unconditionally, so every model ends with it under
            // the System front-panel key.
            systemSetupMenu = new Menus.SystemSetupMenu();
            CreateDefaultMenuObject(systemSetupMenu, "SystemSetupMenu", "SetupMenu", GUIEnum.FrontPanelKeys.System);
            menuCollections.Add("SystemSetupMenu", systemSetupMenu);
        }
    }
}
