/*
 * Builds the hardware-calibration menus for the family reported by SystemControl.ValleNor and
 * registers each one by string key in menuCollections, the shared lookup used by the rest of
 * MenuController. Each menu object is created, stored in its own field, passed through
 * CreateDefaultMenuObject with its key and the System front-panel key, and then added to the
 * collection. Several keys, such as FactoryCalMenu and SmartCalUtilMenu, are reused across
 * branches with different menu classes, so a lookup by key returns whichever class the running
 * family registered. Fields that belong to branches not taken are not assigned by this method.
 */
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen.MenuComponents.Menus;
using SolriFen.MenuComponents.KrakatoaMenus;
using SolriFen.MenuComponents.VectorStarMenus;
using static SolriFen.GUIEnum;

namespace SolriFen.MenuComponents
{
	public partial class MenuController : System.Windows.Forms.UserControl, IMenuCollections
	{
		/// <summary>
		/// Registers the hardware-calibration menus that match SystemControl.ValleNor, all under
		/// the System front-panel key. Exactly one branch runs, so each menu key is added at most
		/// once per call. A second call would reach menuCollections.Add again with the same keys,
		/// which throws if menuCollections is a Dictionary.
		/// </summary>
		private void CreateHardwareCalObjects()
		{
			// Vesuvius gets its own save, recall and hardware calibration menus, plus a
			// TenMhzCalMenu that the Longbow branch also creates into the same field.
			if (SystemControl.ValleNor == MTEnum.ValleNor.Vesuvius)
			{
				saveHardwareCalForVesuviusMenu = new SaveHardwareCalForVesuviusMenu();
				this.CreateDefaultMenuObject(saveHardwareCalForVesuviusMenu, "SaveHardwareCalForVesuviusMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("SaveHardwareCalForVesuviusMenu", saveHardwareCalForVesuviusMenu);
				recallHardwareCalForVesuviusMenu = new RecallHardwareCalForVesuviusMenu();
				this.CreateDefaultMenuObject(recallHardwareCalForVesuviusMenu, "RecallHardwareCalForVesuviusMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("RecallHardwareCalForVesuviusMenu", recallHardwareCalForVesuviusMenu);
				hardwareCalibrationForVesuviusMenu = new HardwareCalibrationForVesuviusMenu();
				this.CreateDefaultMenuObject(hardwareCalibrationForVesuviusMenu, "HardwareCalibrationForVesuviusMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("HardwareCalibrationForVesuviusMenu", hardwareCalibrationForVesuviusMenu);
				tenMhzCalMenu = new TenMhzCalMenu();
				this.CreateDefaultMenuObject(tenMhzCalMenu, "TenMhzCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("TenMhzCalMenu", tenMhzCalMenu);
				

			}
			else if (SystemControl.ValleNor == MTEnum.ValleNor.Krakatoa || SystemControl.ValleNor == MTEnum.ValleNor.LongbowNVNA)
			{
				// Krakatoa and LongbowNVNA share this branch, but only Krakatoa registers the save
				// and recall menus, so on LongbowNVNA a lookup of either key finds no entry in
				// menuCollections.
				if(SystemControl.ValleNor == MTEnum.ValleNor.Krakatoa)
				{
					saveHardwareCalForKrakatoaMenu = new SaveHardwareCalForKrakatoaMenu();
					this.CreateDefaultMenuObject(saveHardwareCalForKrakatoaMenu, "SaveHardwareCalForKrakatoaMenu", "Missing Menu", FrontPanelKeys.System);
					menuCollections.Add("SaveHardwareCalForKrakatoaMenu", saveHardwareCalForKrakatoaMenu);
					recallHardwareCalForKrakatoaMenu = new RecallHardwareCalForKrakatoaMenu();
					this.CreateDefaultMenuObject(recallHardwareCalForKrakatoaMenu, "RecallHardwareCalForKrakatoaMenu", "Missing Menu",FrontPanelKeys.System);
					menuCollections.Add("RecallHardwareCalForKrakatoaMenu", recallHardwareCalForKrakatoaMenu);
				}
				// From here on, Krakatoa and LongbowNVNA register the same six menus.
				hardwareCalibrationForKrakatoaMenu = new HardwareCalibrationForKrakatoaMenu();
				this.CreateDefaultMenuObject(hardwareCalibrationForKrakatoaMenu, "HardwareCalibrationForKrakatoaMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("HardwareCalibrationForKrakatoaMenu", hardwareCalibrationForKrakatoaMenu);

				hundredMhzCalMenu = new HundredMhzCalMenu();
				this.CreateDefaultMenuObject(hundredMhzCalMenu, "HundredMhzCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("HundredMhzCalMenu", hundredMhzCalMenu);

				alcCalibrationMenuKrakatoa = new AlcCalibrationMenuKrakatoa();
				// These ALC menus pass their own name as the third argument where most calls pass
				// "Missing Menu"; AlcCalCalPhaseMenu and AlcCalibrationMenu below do the same.
				this.CreateDefaultMenuObject(alcCalibrationMenuKrakatoa, "AlcCalibrationMenuKrakatoa", "AlcCalibrationMenuKrakatoa", FrontPanelKeys.System);
				menuCollections.Add("AlcCalibrationMenuKrakatoa", alcCalibrationMenuKrakatoa);

				alcCalSelectionMenuKrakatoa = new AlcCalSelectionMenuKrakatoa();
				this.CreateDefaultMenuObject(alcCalSelectionMenuKrakatoa, "AlcCalSelectionMenuKrakatoa", "AlcCalSelectionMenuKrakatoa", FrontPanelKeys.System);
				menuCollections.Add("AlcCalSelectionMenuKrakatoa", alcCalSelectionMenuKrakatoa);
				
				factoryCalMenuKrakatoa = new FactoryCalMenuKrakatoa();
				// The key is the generic "FactoryCalMenu" rather than the class name, so the
				// Longbow and default branches can register a different class under the same key.
				this.CreateDefaultMenuObject(factoryCalMenuKrakatoa, "FactoryCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("FactoryCalMenu", factoryCalMenuKrakatoa);

				smartCalUtilMenuKrakatoa = new SmartCalUtilMenuKrakatoa();
				this.CreateDefaultMenuObject(smartCalUtilMenuKrakatoa, "SmartCalUtilMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("SmartCalUtilMenu", smartCalUtilMenuKrakatoa);


			}
			else if (SystemControl.ValleNor == MTEnum.ValleNor.Longbow)
			{
				// Longbow reuses the Krakatoa factory-cal, smart-cal and hardware calibration
				// classes under the same keys, plus the TenMhzCalMenu it shares with Vesuvius, and
				// registers no save, recall or ALC menus.
				tenMhzCalMenu = new TenMhzCalMenu();
				this.CreateDefaultMenuObject(tenMhzCalMenu, "TenMhzCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("TenMhzCalMenu", tenMhzCalMenu);

				factoryCalMenuKrakatoa = new FactoryCalMenuKrakatoa();
				this.CreateDefaultMenuObject(factoryCalMenuKrakatoa, "FactoryCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("FactoryCalMenu", factoryCalMenuKrakatoa);

				smartCalUtilMenuKrakatoa = new SmartCalUtilMenuKrakatoa();
				this.CreateDefaultMenuObject(smartCalUtilMenuKrakatoa, "SmartCalUtilMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("SmartCalUtilMenu", smartCalUtilMenuKrakatoa);

				hardwareCalibrationForKrakatoaMenu = new HardwareCalibrationForKrakatoaMenu();
				this.CreateDefaultMenuObject(hardwareCalibrationForKrakatoaMenu, "HardwareCalibrationForKrakatoaMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("HardwareCalibrationForKrakatoaMenu", hardwareCalibrationForKrakatoaMenu);

			}
			else
			{
				// Any ValleNor value not matched above lands here, so an enum member with no
				// branch of its own gets this full set of FactoryCalMenuVectorStar and ALC menus.
				factoryCalMenuVectorStar = new FactoryCalMenuVectorStar();
				this.CreateDefaultMenuObject(factoryCalMenuVectorStar, "FactoryCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("FactoryCalMenu", factoryCalMenuVectorStar);

				alcCalSelectionMenu = new AlcCalSelectionMenu();
				// This one-argument overload gets no key or front-panel key, so Name and KeyCode
				// are assigned on the object after it is added, unlike the four-argument calls
				// that pass them in.
				this.CreateDefaultMenuObject(alcCalSelectionMenu);
				menuCollections.Add("AlcCalSelectionMenu", alcCalSelectionMenu);
				alcCalSelectionMenu.Name = "AlcCalSelectionMenu";
				alcCalSelectionMenu.KeyCode = FrontPanelKeys.System;

				alcCalibrationMBBMenu = new AlcCalibrationMBBMenu();
				// This follows the same one-argument pattern as AlcCalSelectionMenu, with Name and
				// KeyCode set after the Add.
				this.CreateDefaultMenuObject(alcCalibrationMBBMenu);
				menuCollections.Add("AlcCalibrationMBBMenu", alcCalibrationMBBMenu);
				alcCalibrationMBBMenu.Name = "AlcCalibrationMBBMenu";
				alcCalibrationMBBMenu.KeyCode = FrontPanelKeys.System;

				alcCalCalFreqMBBMenu = new AlcCalCalFreqMBBMenu();
				this.CreateDefaultMenuObject(alcCalCalFreqMBBMenu);
				menuCollections.Add("AlcCalCalFreqMBBMenu", alcCalCalFreqMBBMenu);
				alcCalCalFreqMBBMenu.Name = "AlcCalCalFreqMBBMenu";
				alcCalCalFreqMBBMenu.KeyCode = FrontPanelKeys.System;

				recallHardwareCalMenu = new RecallHardwareCalMenu();
				CreateDefaultMenuObject(recallHardwareCalMenu, "RecallHardwareCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("RecallHardwareCalMenu", recallHardwareCalMenu);

				alcCalCalFreqMenu = new AlcCalCalFreqMenu();
				// This is again the one-argument overload, with Name and KeyCode assigned after
				// registration.
				this.CreateDefaultMenuObject(alcCalCalFreqMenu);
				menuCollections.Add("AlcCalCalFreqMenu", alcCalCalFreqMenu);
				alcCalCalFreqMenu.Name = "AlcCalCalFreqMenu";
				alcCalCalFreqMenu.KeyCode = FrontPanelKeys.System;

				alcCalCalPhaseMenu = new AlcCalCalPhaseMenu();
				this.CreateDefaultMenuObject(alcCalCalPhaseMenu, "AlcCalCalPhaseMenu", "AlcCalCalPhaseMenu", FrontPanelKeys.System);
				menuCollections.Add("AlcCalCalPhaseMenu", alcCalCalPhaseMenu);

				alcCalibrationMenu = new AlcCalibrationMenu();
				this.CreateDefaultMenuObject(alcCalibrationMenu, "AlcCalibrationMenu", "AlcCalibrationMenu", FrontPanelKeys.System);
				menuCollections.Add("AlcCalibrationMenu", alcCalibrationMenu);

				// LOLevelCalMenu is registered only in this branch.
				loLevelCalMenu = new LOLevelCalMenu();
				this.CreateDefaultMenuObject(loLevelCalMenu, "LOLevelCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("LOLevelCalMenu", loLevelCalMenu);

				saveHardwareCalMenu = new SaveHardwareCalMenu();
				this.CreateDefaultMenuObject(saveHardwareCalMenu, "SaveHardwareCalMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("SaveHardwareCalMenu", saveHardwareCalMenu);

				hardwareCalibrationMenu = new HardwareCalibrationMenu();
				this.CreateDefaultMenuObject(hardwareCalibrationMenu, "HardwareCalibrationMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("HardwareCalibrationMenu", hardwareCalibrationMenu);

				// HardwareCalApplyMenu exists only in this branch; no other family registers an
				// apply menu.
				hardwareCalApplyMenu = new HardwareCalApplyMenu();
				this.CreateDefaultMenuObject(hardwareCalApplyMenu, "HardwareCalApplyMenu", "Missing Menu", FrontPanelKeys.System);
				menuCollections.Add("HardwareCalApplyMenu", hardwareCalApplyMenu);
			}

		}

		
	}
}
