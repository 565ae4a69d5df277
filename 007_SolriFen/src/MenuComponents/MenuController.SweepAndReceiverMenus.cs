/*
 * Builds the menu objects that differ by instrument model and registers each one by name in
 * menuCollections, choosing the set from SystemControl.ValleNor. Every menu goes through the same
 * three steps: construct it, pass it to CreateDefaultMenuObject with a name string, a second
 * string and a front-panel key, then add it to menuCollections under a string key. The string keys
 * stay the same across model branches while the concrete class changes. Code that looks a menu up
 * by key therefore does not need to know which variant was built. Both methods read
 * SystemControl.ValleNor, so it must be set before either runs. They fill instance fields and
 * menuCollections, which the rest of the partial class shares, and leave fields for unbuilt
 * variants null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.MenuComponents.Menus;
using SolriFen.MenuComponents.VectorStarMenus;
using SolriFen.MenuComponents.KrakatoaMenus;
using SolriFen.MenuComponents.Menus.SweepSetup;
using SolriFen.MenuComponents.Menus.Power.PowerCalibration.RcvrCal;
using SolriFen.MenuComponents.Menus.Power.PowerCalibration;
using SolriFen.MenuComponents.Menus.Power;

using AC_DisplayControl;


namespace SolriFen.MenuComponents
{
    public partial class MenuController : UserControl, IMenuCollections 
    {
        /// <summary>
        /// Builds the sweep, trigger, frequency and power menus for the current model and registers
        /// each under a model-independent key. SystemControl must be set before this runs, because
        /// every branch reads SystemControl.ValleNor. Fields for variants that are not built stay
        /// null. For example, on a VectorStar-class model triggerMenuKrakatoa and triggerMenu are
        /// never assigned.
        /// </summary>
        void CreateSweepObjects()
        {
            //Sweep Config Menu
            if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa)
            {
                // sweepConfigMenu is built only on Krakatoa, so on every other model the field
                // stays null and "SweepConfigMenu" is never registered. Its constructor receives
                // the model value.
                sweepConfigMenu = new SweepConfigMenu(SystemControl.ValleNor);
                CreateDefaultMenuObject(sweepConfigMenu, "SweepConfigMenu", "SweepConfigMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepConfigMenu", sweepConfigMenu);
            }

            //Trigger Menu
            if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa ||
                SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Katana ||
                SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Gamma)
            {
                // Since Gamma does not support CW Sweep or Power Sweep,
                // it does not require these menus
                if (SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.Gamma)
                {
                    // Only Krakatoa and Katana reach this block. Gamma skips the trigger,
                    // trigger-source, trigger-out and power-calibration menus, so those four keys
                    // are absent from menuCollections on Gamma.
                    triggerMenuKrakatoa = new TriggerMenuKrakatoa();
                    CreateDefaultMenuObject(triggerMenuKrakatoa, "TriggerMenu", "TriggerMenu", GUIEnum.FrontPanelKeys.Sweep);
                    // The "TriggerMenu" key is also registered by the Spectrum and fallback
                    // branches with different classes. Only one branch runs per call, so one call
                    // registers the key once.
                    menuCollections.Add("TriggerMenu", triggerMenuKrakatoa);


                    //Trigger Source Menu
                    triggerSourceMenuKrakatoa = new TriggerSourceMenuKrakatoa();
                    CreateDefaultMenuObject(triggerSourceMenuKrakatoa, "TriggerSourceMenu", "TriggerSourceMenu", GUIEnum.FrontPanelKeys.Sweep);
                    menuCollections.Add("TriggerSourceMenu", triggerSourceMenuKrakatoa);

                    triggerOutSetupMenu = new TriggerOutSetupMenu();
                    // The first string argument matches the registration key, but the second one
                    // does not always match it. Here it is "TriggerOutMenu" rather than
                    // "TriggerOutSetupMenu".
                    CreateDefaultMenuObject(triggerOutSetupMenu, "TriggerOutSetupMenu", "TriggerOutMenu", GUIEnum.FrontPanelKeys.Sweep);
                    menuCollections.Add("TriggerOutSetupMenu", triggerOutSetupMenu);

                    powerLinearFlatnessCalibrationMenu = new PowerLinearFlatnessCalibrationMenu();
                    // This menu uses the Power front-panel key instead of Sweep. The same field
                    // and key are also set in the fallback branch, but not on Gamma or Spectrum.
                    CreateDefaultMenuObject(powerLinearFlatnessCalibrationMenu, "PowerLinearFlatnessCalibrationMenu", "PowerCalMenu", GUIEnum.FrontPanelKeys.Power);
                    menuCollections.Add("PowerLinearFlatnessCalibrationMenu", powerLinearFlatnessCalibrationMenu);
                }
                // Gamma does not have Hold Functions In Path
                // It does not require Hold Condition menu
                // Instead, create the Hold Function menu
                holdFunctionsMenuKrakatoa = new HoldFunctionsMenuKrakatoa(SystemControl.ValleNor);
                // This is the one hold menu built on all three of Krakatoa, Katana and Gamma. Its
                // constructor is given the model value, so the single class serves all three.
                CreateDefaultMenuObject(holdFunctionsMenuKrakatoa, "HoldFunctionsMenu", "HoldFunctionsMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("HoldFunctionsMenu", holdFunctionsMenuKrakatoa);


                // Since Gamma does not support CW Sweep or Power Sweep,
                // it does not require these menus
                if (SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.Gamma)
                {
                    //Hold Conditions Menu
                    holdConditionsMenuKrakatoa = new HoldConditionsMenuKrakatoa();
                    // Hold conditions and the three power-sweep menus are skipped on Gamma. On
                    // Gamma, lookups for "HoldConditionsMenu", "PowerSweepFrequencyMenu",
                    // "PowerSweepPowerMenu" and "PowerSweepSinglePowerMenu" find nothing, and the
                    // matching fields stay null.
                    CreateDefaultMenuObject(holdConditionsMenuKrakatoa, "HoldConditionsMenu", "HoldConditionsMenu", GUIEnum.FrontPanelKeys.Sweep);
                    menuCollections.Add("HoldConditionsMenu", holdConditionsMenuKrakatoa);

                    //Power Sweep Frequency Menu
                    powerSweepFrequencyMenu = new PowerSweepFrequencyMenu();
                    // The Frequency front-panel key is used here even though the menu belongs to
                    // power sweep. The front-panel key follows the kind of setting the menu edits.
                    CreateDefaultMenuObject(powerSweepFrequencyMenu, "PowerSweepFrequencyMenu", "FrequencyMenu", GUIEnum.FrontPanelKeys.Frequency);
                    menuCollections.Add("PowerSweepFrequencyMenu", powerSweepFrequencyMenu);

                    //Power Sweep Power Menu
                    powerSweepPowerMenu = new PowerSweepPowerMenu();
                    CreateDefaultMenuObject(powerSweepPowerMenu, "PowerSweepPowerMenu", "PowerMenu", GUIEnum.FrontPanelKeys.Power);
                    menuCollections.Add("PowerSweepPowerMenu", powerSweepPowerMenu);

                    //Power Sweep Single Power Menu
                    powerSweepSinglePowerMenu = new PowerSweepSinglePowerMenu();
                    // The literal "Missing Menu" is passed as the second string here, as it is for
                    // the single-CW-frequency and mixer menus. It is not taken from the
                    // registration key.
                    CreateDefaultMenuObject(powerSweepSinglePowerMenu, "PowerSweepSinglePowerMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Power);
                    menuCollections.Add("PowerSweepSinglePowerMenu", powerSweepSinglePowerMenu);
                }
                
                //Sweep Setup Menu
                sweepSetupMenuKrakatoa = new SweepSetupMenuKrakatoa(SystemControl.ValleNor);
                // The sweep setup and sweep types menus receive the model value, but the
                // segmented-sweep editor does not. Gamma, Krakatoa and Katana all share these
                // three classes.
                CreateDefaultMenuObject(sweepSetupMenuKrakatoa, "SweepSetupMenu", "SweepSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepSetupMenu", sweepSetupMenuKrakatoa);

                //Edit Segmented Sweep Menu
                editSegmentedSweepMenuKrakatoa = new EditSegmentedSweepMenuKrakatoa();
                CreateDefaultMenuObject(editSegmentedSweepMenuKrakatoa, "EditSegmentedSweepMenu", "IndexBaseSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("EditSegmentedSweepMenu", editSegmentedSweepMenuKrakatoa);

                //Sweep Types Menu
                sweepTypesMenuKrakatoa = new SweepTypesMenuKrakatoa(SystemControl.ValleNor);
                CreateDefaultMenuObject(sweepTypesMenuKrakatoa, "SweepTypesMenu", "SweepTypesMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepTypesMenu", sweepTypesMenuKrakatoa);

                // Only this branch builds the sweep time setup menu. Spectrum and the fallback
                // branch have no counterpart, so "SweepTimeSetupMenu" exists only on Krakatoa,
                // Katana and Gamma.
                sweepTimeSetupMenu = new SweepTimeSetupMenu();
                CreateDefaultMenuObject(sweepTimeSetupMenu, "SweepTimeSetupMenu", "SwpTimeSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepTimeSetupMenu", sweepTimeSetupMenu);
            }
            else if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Spectrum)
            {
                //Trigger Menu
                triggerMenu = new TriggerMenu();
                // The Spectrum branch registers six menus and builds no hold conditions, power
                // sweep, power calibration or trigger sub-setup menus. It uses the unsuffixed
                // classes, so the fields with Krakatoa or VectorStar suffixes stay null.
                CreateDefaultMenuObject(triggerMenu, "TriggerMenu", "TriggerMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerMenu", triggerMenu);

                //Trigger Source Menu
                triggerSourceMenu = new TriggerSourceMenu();
                CreateDefaultMenuObject(triggerSourceMenu, "TriggerSourceMenu", "TriggerSourceMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerSourceMenu", triggerSourceMenu);

                //Hold Functions Menu
                holdFunctionsMenu = new HoldFunctionsMenu();
                CreateDefaultMenuObject(holdFunctionsMenu, "HoldFunctionsMenu", "HoldFunctionsMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("HoldFunctionsMenu", holdFunctionsMenu);

                //Sweep Setup Menu
                sweepSetupMenu = new SweepSetupMenu();
                CreateDefaultMenuObject(sweepSetupMenu, "SweepSetupMenu", "SweepSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepSetupMenu", sweepSetupMenu);

                //Edit Segmented Sweep Menu
                editSegmentedSweepMenu = new EditSegmentedSweepMenu();
                CreateDefaultMenuObject(editSegmentedSweepMenu, "EditSegmentedSweepMenu", "IndexBaseSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("EditSegmentedSweepMenu", editSegmentedSweepMenu);

                //Sweep Types Menu
                sweepTypesMenu = new SweepTypesMenu();
                CreateDefaultMenuObject(sweepTypesMenu, "SweepTypesMenu", "SweepTypesMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepTypesMenu", sweepTypesMenu);
            }
            else
            {
                //Trigger Menu
                triggerMenuVectorStar = new TriggerMenuVectorStar();
                // This fallback catches every ValleNor value other than Krakatoa, Katana, Gamma
                // and Spectrum. It registers the same shared keys with VectorStar-suffixed
                // classes.
                CreateDefaultMenuObject(triggerMenuVectorStar, "TriggerMenu", "TriggerMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerMenu", triggerMenuVectorStar);

                //Trigger Source Menu
                triggerSourceMenuVectorStar = new TriggerSourceMenuVectorStar();
                CreateDefaultMenuObject(triggerSourceMenuVectorStar, "TriggerSourceMenu", "TriggerSourceMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerSourceMenu", triggerSourceMenuVectorStar);

                //Hold Functions Menu
                holdFunctionsMenuVectorStar = new HoldFunctionsMenuVectorStar();
                CreateDefaultMenuObject(holdFunctionsMenuVectorStar, "HoldFunctionsMenu", "HoldFunctionsMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("HoldFunctionsMenu", holdFunctionsMenuVectorStar);

                holdConditionsMenuVectorStar = new HoldConditionsMenuVectorStar();
                // Hold conditions here uses a VectorStar class. The Krakatoa branch registers a
                // Krakatoa class under the same key, which the Spectrum branch does not register
                // at all.
                CreateDefaultMenuObject(holdConditionsMenuVectorStar, "HoldConditionsMenu", "HoldConditionsMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("HoldConditionsMenu", holdConditionsMenuVectorStar);

                //Power Calibration Menu
                powerLinearFlatnessCalibrationMenu = new PowerLinearFlatnessCalibrationMenu();
                CreateDefaultMenuObject(powerLinearFlatnessCalibrationMenu, "PowerLinearFlatnessCalibrationMenu", "PowerCalMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerLinearFlatnessCalibrationMenu", powerLinearFlatnessCalibrationMenu);

                // The same PowerSweepFrequencyMenu class and field are used as in the
                // Krakatoa/Katana path. Only the surrounding trigger and hold classes differ by
                // model.
                powerSweepFrequencyMenu = new PowerSweepFrequencyMenu();
                CreateDefaultMenuObject(powerSweepFrequencyMenu, "PowerSweepFrequencyMenu", "FrequencyMenu", GUIEnum.FrontPanelKeys.Frequency);
                menuCollections.Add("PowerSweepFrequencyMenu", powerSweepFrequencyMenu);

                //Power Sweep Power Menu
                powerSweepPowerMenu = new PowerSweepPowerMenu();
                CreateDefaultMenuObject(powerSweepPowerMenu, "PowerSweepPowerMenu", "PowerMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerSweepPowerMenu", powerSweepPowerMenu);

                powerSweepSinglePowerMenu = new PowerSweepSinglePowerMenu();
                CreateDefaultMenuObject(powerSweepSinglePowerMenu, "PowerSweepSinglePowerMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerSweepSinglePowerMenu", powerSweepSinglePowerMenu);

                //Trigger Setup Menu
                triggerGPIBSetupMenu = new TriggerGPIBSetupMenu();
                // The GPIB, external and manual trigger setup menus, and the sweep delay menu
                // below them, are built only in this fallback branch. Their keys are absent on all
                // four named models.
                CreateDefaultMenuObject(triggerGPIBSetupMenu, "TriggerGPIBSetupMenu", "GPIBTriggerMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerGPIBSetupMenu", triggerGPIBSetupMenu);

                triggerExternalSetupMenu = new TriggerExternalSetupMenu();
                CreateDefaultMenuObject(triggerExternalSetupMenu, "TriggerExternalSetupMenu", "ExtTriggerMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerExternalSetupMenu", triggerExternalSetupMenu);

                triggerManualSetupMenu = new TriggerManualSetupMenu();
                CreateDefaultMenuObject(triggerManualSetupMenu, "TriggerManualSetupMenu", "ManualTriggerMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerManualSetupMenu", triggerManualSetupMenu);

                //Delay Setup Menu
                sweepDelayTypeMenu = new SweepDelayTypeMenu();
                CreateDefaultMenuObject(sweepDelayTypeMenu, "SweepDelayTypeMenu", "SweepDelayMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepDelayTypeMenu", sweepDelayTypeMenu);

                //Sweep Setup Menu
                sweepSetupMenuVectorStar = new SweepSetupMenuVectorStar();
                // This branch ends with the same three sweep keys as the other branches: sweep
                // setup, segmented-sweep editing and sweep types. That way "SweepSetupMenu",
                // "EditSegmentedSweepMenu" and "SweepTypesMenu" exist on every model.
                CreateDefaultMenuObject(sweepSetupMenuVectorStar, "SweepSetupMenu", "SweepSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepSetupMenu", sweepSetupMenuVectorStar);

                //Edit Segmented Sweep Menu
                editSegmentedSweepMenuVectorStar = new EditSegmentedSweepMenuVectorStar();
                CreateDefaultMenuObject(editSegmentedSweepMenuVectorStar, "EditSegmentedSweepMenu", "IndexBaseSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("EditSegmentedSweepMenu", editSegmentedSweepMenuVectorStar);

                //Sweep Types Menu
                sweepTypesMenuVectorStar = new SweepTypesMenuVectorStar();
                CreateDefaultMenuObject(sweepTypesMenuVectorStar, "SweepTypesMenu", "SweepTypesMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("SweepTypesMenu", sweepTypesMenuVectorStar);
            }

            // From here on, code runs after whichever model branch was taken. The single CW
            // frequency menu is built and registered on every model, including Gamma and Spectrum.
            singleCwFrequencyMenu = new SingleCwFrequencyMenu();
            CreateDefaultMenuObject(singleCwFrequencyMenu, "SingleCwFrequencyMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Frequency);
            menuCollections.Add("SingleCwFrequencyMenu", singleCwFrequencyMenu);
            
            // Gamma is excluded again, so triggerBackPlaneSetupMenu stays null and its key is
            // unregistered on Gamma. Every other model gets the same class.
            if (SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.Gamma)
            {
                triggerBackPlaneSetupMenu = new TriggerBackPlaneSetupMenu();
                CreateDefaultMenuObject(triggerBackPlaneSetupMenu, "TriggerBackPlaneSetupMenu", "TriggerBackPlaneSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerBackPlaneSetupMenu", triggerBackPlaneSetupMenu);
            }

            //Frequency Menu
            linLogFrequencyMenu = new LinLogFrequencyMenu();
            CreateDefaultMenuObject(linLogFrequencyMenu, "LinLogFrequencyMenu", "FrequencyMenu", GUIEnum.FrontPanelKeys.Frequency);
            menuCollections.Add("LinLogFrequencyMenu", linLogFrequencyMenu);

            //Linear Segmented Frequency Menu
            linSegSweepFrequencyMenu = new LinSegSweepFrequencyMenu();
            CreateDefaultMenuObject(linSegSweepFrequencyMenu, "LinSegSweepFrequencyMenu", "FrequencyMenu", GUIEnum.FrontPanelKeys.Frequency);
            menuCollections.Add("LinSegSweepFrequencyMenu", linSegSweepFrequencyMenu);

            linIndexedSegSweepFrequencyMenu = new LinIndexedSegSweepFrequencyMenu();
            // The indexed segmented menu passes "FreqBaseSetupMenu" as its second string, while
            // the two menus above pass "FrequencyMenu".
            CreateDefaultMenuObject(linIndexedSegSweepFrequencyMenu, "LinIndexedSegSweepFrequencyMenu", "FreqBaseSetupMenu", GUIEnum.FrontPanelKeys.Frequency);
            menuCollections.Add("LinIndexedSegSweepFrequencyMenu", linIndexedSegSweepFrequencyMenu);

            if (SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.Gamma)
            {
                // The trigger setup menu is the last registration and is built on every model
                // except Gamma.
                triggerSetupMenu = new TriggerSetupMenu();
                CreateDefaultMenuObject(triggerSetupMenu, "TriggerSetupMenu", "TriggerSetupMenu", GUIEnum.FrontPanelKeys.Sweep);
                menuCollections.Add("TriggerSetupMenu", triggerSetupMenu);
            }
        }

        /// <summary>
        /// Builds the receiver, application and source-control menus for the current model, reading
        /// SystemControl.ValleNor just as CreateSweepObjects does. Krakatoa and Katana get receiver
        /// setup, receiver calibration utilities and the application menu, and Krakatoa adds two
        /// source-control menus. Gamma gets only the application menu, and Spectrum matches no
        /// branch, so nothing is added. Every other model gets six menus.
        /// </summary>
        void CreateRcvrConfigObjects()
        {
            if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa ||
                SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Katana)
            {
                receiverSetupMenu = new ReceiverSetupMenu();
                // The receiver setup and calibration utilities menus are grouped under the Power
                // front-panel key, and the application and source menus under Application.
                CreateDefaultMenuObject(receiverSetupMenu, "ReceiverSetupMenu", "ReceiverSetupMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("ReceiverSetupMenu", receiverSetupMenu);

                rcvrCalUtilitiesMenu = new RcvrCalUtilitiesMenu();
                CreateDefaultMenuObject(rcvrCalUtilitiesMenu, "RcvrCalUtilitiesMenu", "RcvrUtilitiesMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("RcvrCalUtilitiesMenu", rcvrCalUtilitiesMenu);

                applicationMenu = new ApplicationMenu();
                CreateDefaultMenuObject(applicationMenu, "ApplicationMenu", "ApplicationMenu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("ApplicationMenu", applicationMenu);

                // Inside the shared Krakatoa/Katana block, only Krakatoa adds the multiple-source
                // and internal-source menus. On Katana, multipleSourceSetupMenuKrakatoa and
                // intSrcControlMenu stay null.
                if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa)
                {
                    //Multiple Source Control Menu
                    multipleSourceSetupMenuKrakatoa = new MultipleSourceSetupMenuKrakatoa();
                    // This is the same "MultipleSourceSetupMenu" key that the fallback branch
                    // fills with a VectorStar class, so lookups by key work on either model
                    // family.
                    CreateDefaultMenuObject(multipleSourceSetupMenuKrakatoa, "MultipleSourceSetupMenu", "MultipleSourceMenu", GUIEnum.FrontPanelKeys.Application);
                    menuCollections.Add("MultipleSourceSetupMenu", multipleSourceSetupMenuKrakatoa);

                    //Internal Source Control Menu
                    intSrcControlMenu = new IntSrcControlMenu();
                    CreateDefaultMenuObject(intSrcControlMenu, "IntSrcControlMenu", "IntSrcControlMenu", GUIEnum.FrontPanelKeys.Application);
                    menuCollections.Add("IntSrcControlMenu", intSrcControlMenu);
                }
            }
            else if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Gamma)
            {
                // On Gamma, applicationMenu is the only field this method sets, and
                // "ApplicationMenu" is its only key here.
                applicationMenu = new ApplicationMenu();
                CreateDefaultMenuObject(applicationMenu, "ApplicationMenu", "ApplicationMenu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("ApplicationMenu", applicationMenu);
            }
            else if(SystemControl.ValleNor != AC_MiddleTierPublic.MTEnum.ValleNor.Spectrum)
            {
                receiverSetupMenu = new ReceiverSetupMenu();
                CreateDefaultMenuObject(receiverSetupMenu, "ReceiverSetupMenu", "ReceiverSetupMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("ReceiverSetupMenu", receiverSetupMenu);

                rcvrCalUtilitiesMenu = new RcvrCalUtilitiesMenu();
                CreateDefaultMenuObject(rcvrCalUtilitiesMenu, "RcvrCalUtilitiesMenu", "RcvrUtilitiesMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("RcvrCalUtilitiesMenu", rcvrCalUtilitiesMenu);

                //Applications Menu
                applicationMenu = new ApplicationMenu();
                CreateDefaultMenuObject(applicationMenu, "ApplicationMenu", "ApplicationMenu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("ApplicationMenu", applicationMenu);

                multipleSourceSetupMenuVectorStar = new MultipleSourceSetupMenuVectorStar();
                CreateDefaultMenuObject(multipleSourceSetupMenuVectorStar, "MultipleSourceSetupMenu", "MultipleSourceMenu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("MultipleSourceSetupMenu", multipleSourceSetupMenuVectorStar);

                // The BBorMMWave and mixer setup menus are built only in this branch, so their
                // fields stay null on Krakatoa, Katana, Gamma and Spectrum.
                bBorMMWaveSetupMenu = new BBorMMWaveSetupMenu();
                CreateDefaultMenuObject(bBorMMWaveSetupMenu, "BBorMMWaveSetupMenu", "BBmmWaveMenu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("BBorMMWaveSetupMenu", bBorMMWaveSetupMenu);

                mixerSetupMenu = new MixerSetupMenu();
                CreateDefaultMenuObject(mixerSetupMenu, "MixerSetupMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Application);
                menuCollections.Add("MixerSetupMenu", mixerSetupMenu);
            }
        }
    }
}
