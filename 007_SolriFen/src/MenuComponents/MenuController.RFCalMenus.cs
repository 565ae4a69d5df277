/*
 * Builds the calibration menu objects for the MenuController partial class and registers each one
 * in menuCollections under a fixed string key, so other code can find a menu by that key.
 * SystemControl.ValleNor picks which classes are built. Several keys, such as "RFCalOptionsMenu"
 * or "CalKitMenu", are filled by a different class depending on its value. m_bIsMultiPortMode
 * picks between a plain string and a "_4PortVNA" variant for the second string given to
 * CreateDefaultMenuObject. Each created menu is also kept in its own field, so the field and the
 * collection entry refer to the same object.
 */
using System.Drawing.Printing;
using System.IO.Ports;
using System.Media;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Xml.Serialization;
using SolriFen.MenuComponents.Menus;
using SolriFen.MenuComponents.Menus.RFCalibration;
using BrireZo;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents
{
    /// <summary>
    /// Menu Controller that controls which menu is being displayed.
    /// </summary>
    public partial class MenuController : UserControl, IMenuCollections
    {
       #region createobjects


        /// <summary>
        /// Builds every calibration menu that fits the current SystemControl.ValleNor and port
        /// mode, and registers each one in menuCollections under a string key. Several keys, such
        /// as "RFCalCalMethodMenu", "RFCalOptionsMenu", "RFCalAutoCalMenu" and "CalKitMenu", are
        /// filled from different classes in different model branches. The model tests are written
        /// so that each of those keys is added by only one branch per run. Keep those conditions
        /// disjoint when adding a model value. Menus built outside any model test are registered
        /// for every model.
        /// </summary>
        private void CreateRFCalObjects()
        {
            // This test passes only for values other than 0, 1, 3 and 4. For example, 2 enters
            // here and 0 does not. These are exactly the values that reach the final else branch
            // further down, so both blocks run together for those values.
            if (!(SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)1)
                && !(SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)0)
                && !(SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)3)
                && !(SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)4)
                )
            {
                // The constructor receives the current ValleNor value. The same field and key are
                // filled again at the 0/3/4 branch below. The two conditions exclude each other,
                // so only one of them sets this field in a call. For value 1 neither block runs,
                // so "RFCalCalMethodMenu" is not registered by this method.
                rfCalCalMethodMenu = new MenuComponents.Menus.RFCalCalMethodMenu(SystemControl.ValleNor);

                // The second string follows m_bIsMultiPortMode: true passes
                // "CalMethodMenu_4PortVNA" and false passes "CalMethodMenu". m_bIsMultiPortMode
                // must already hold its final value when this method runs, because the choice is
                // made only once here.
                this.CreateDefaultMenuObject(rfCalCalMethodMenu, "RFCalCalMethodMenu",
                                      m_bIsMultiPortMode ? "CalMethodMenu_4PortVNA" : "CalMethodMenu",
                                       GUIEnum.FrontPanelKeys.Calibration);
                // The collection key repeats the name passed to CreateDefaultMenuObject. Code that
                // looks a menu up by this literal depends on the two staying the same.
                this.menuCollections.Add("RFCalCalMethodMenu", this.rfCalCalMethodMenu);

                // The hybrid and two-port reflection-response menus are built only in this block,
                // so their keys exist only for values outside 0, 1, 3 and 4.
                this.rfCalPerformHybridCalMenu = new MenuComponents.Menus.RFCalPerformHybridCalMenu();
                this.CreateDefaultMenuObject(rfCalPerformHybridCalMenu, "RFCalPerformHybridCalMenu", "HybridCalMenu",
                   GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformHybridCalMenu", this.rfCalPerformHybridCalMenu);

                this.rfCalPerformTwoPortReflectionResponseMenu = new MenuComponents.Menus.RFCalibration.RFCalPerformTwoPortReflectionResponseMenu();

                this.CreateDefaultMenuObject(rfCalPerformTwoPortReflectionResponseMenu, "RFCalPerformTwoPortReflectionResponseMenu", "ResponseReflResponseTwoPortMenu",
                   GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformTwoPortReflectionResponseMenu", this.rfCalPerformTwoPortReflectionResponseMenu);

                this.rfCalPerformTransFreqRespCalMenu = new MenuComponents.Menus.RFCalPerformTransFreqRespCalMenu();
                // This uses the one-argument overload, so no second string is passed for this
                // menu. Its name and front-panel key are assigned directly below.
                this.CreateDefaultMenuObject(rfCalPerformTransFreqRespCalMenu);
                this.menuCollections.Add("RFCalPerformTransFreqRespCalMenu", this.rfCalPerformTransFreqRespCalMenu);
                // Name is assigned after the Add call. The collection key is a literal, so
                // registration does not depend on the menu's Name at that moment.
                this.rfCalPerformTransFreqRespCalMenu.Name = "RFCalPerformTransFreqRespCalMenu";
                this.rfCalPerformTransFreqRespCalMenu.KeyCode =
                   GUIEnum.FrontPanelKeys.Calibration;

                // A class from the VectorStarMenus namespace is registered under the general key
                // "RFCalOptionsMenu". The 0/3/4 block registers a different class under the same
                // key, and for value 1 neither block registers it.
                rfCalOptionsMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalOptionsMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalOptionsMenuVectorStar, "RFCalOptionsMenu",
                 m_bIsMultiPortMode ? "CalOptionsMenu_4PortVNA" : "CalOptionsMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalOptionsMenu", this.rfCalOptionsMenuVectorStar);

                this.rfCalPerformLRXReflectiveMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalPerformLRXReflectiveMenuVectorStar();
                // Both LRX menus in this block get the fixed string "Missing Menu" whatever
                // m_bIsMultiPortMode holds. Unlike their counterparts in the 0/3/4 block, they get
                // no TypeOfMenu assignment here.
                this.CreateDefaultMenuObject(rfCalPerformLRXReflectiveMenuVectorStar, "RFCalPerformLRXReflectiveMenu",
                                 "Missing Menu", GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformLRXReflectiveMenu", this.rfCalPerformLRXReflectiveMenuVectorStar);

                this.rfCalPerformLRXLineMatchMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalPerformLRXLineMatchMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalPerformLRXLineMatchMenuVectorStar, "RFCalPerformLRXLineMatchMenu",
                                 "Missing Menu", GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformLRXLineMatchMenu", this.rfCalPerformLRXLineMatchMenuVectorStar);

                this.rfCalPerformReflectionResponseMenu = new MenuComponents.Menus.RFCalPerformReflectionResponseMenu();
                this.CreateDefaultMenuObject(rfCalPerformReflectionResponseMenu, "RFCalPerformReflectionResponseMenu", "ResponseReflResponseOnePortMenu",
                   GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformReflectionResponseMenu", this.rfCalPerformReflectionResponseMenu);

                // The one-path two-port, 12-term, 12-term reflection and both-ports reflection
                // menus that follow are created only in this block.
                this.rfCalPerform1Path2PortMenu = new MenuComponents.Menus.RFCalPerform1Path2PortMenu();
                this.CreateDefaultMenuObject(rfCalPerform1Path2PortMenu, "RFCalPerform1Path2PortMenu", "1Path2PortFMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerform1Path2PortMenu", this.rfCalPerform1Path2PortMenu);

                this.rfCalPerform12TermCalMenu = new MenuComponents.Menus.RFCalPerform12TermCalMenu();
                this.CreateDefaultMenuObject(rfCalPerform12TermCalMenu, "RFCalPerform12TermCalMenu", "12TermCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerform12TermCalMenu", this.rfCalPerform12TermCalMenu);

                this.rfCalPerform12TermCalReflMenu = new MenuComponents.Menus.RFCalPerform12TermCalReflMenu();
                this.CreateDefaultMenuObject(rfCalPerform12TermCalReflMenu, "RFCalPerform12TermCalReflMenu", "ReflectionTwelveTermCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerform12TermCalReflMenu", this.rfCalPerform12TermCalReflMenu);

                this.rfCalPerformReflectionBothPortsMenu = new MenuComponents.Menus.RFCalPerformReflectionBothPortsMenu();

                this.CreateDefaultMenuObject(rfCalPerformReflectionBothPortsMenu, "RFCalPerformReflectionBothPortsMenu", "ReflBothMenu",
                   GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformReflectionBothPortsMenu", this.rfCalPerformReflectionBothPortsMenu);

                this.rfCalPerformSlidingLoadOnePortMenu = new MenuComponents.Menus.RFCalPerformSlidingLoadOnePortMenu();
                // The one-port and two-port sliding-load menus pass the same second string but use
                // different names and keys. They therefore stay two separate entries in
                // menuCollections.
                this.CreateDefaultMenuObject(rfCalPerformSlidingLoadOnePortMenu, "RFCalPerformSlidingLoadOnePortMenu",
                 m_bIsMultiPortMode ? "SlidingLoadMenu_4PortVNA" : "SlidingLoadMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformSlidingLoadOnePortMenu", this.rfCalPerformSlidingLoadOnePortMenu);

                this.rfCalPerformSlidingLoadTwoPortMenu = new MenuComponents.Menus.RFCalPerformSlidingLoadTwoPortMenu();
                this.CreateDefaultMenuObject(rfCalPerformSlidingLoadTwoPortMenu, "RFCalPerformSlidingLoadTwoPortMenu",
                 m_bIsMultiPortMode ? "SlidingLoadMenu_4PortVNA" : "SlidingLoadMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformSlidingLoadTwoPortMenu", this.rfCalPerformSlidingLoadTwoPortMenu);
            }

            // This test passes for 0, 3 or 4 and matches the test of the later branch marked for
            // that model. So whenever this block runs, that branch runs too.
            if (SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)0
                || SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)3
                || SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)4)
            {
                // This reuses the rfCalCalMethodMenu field and key from the first block. The
                // conditions are disjoint, so at most one assignment happens per call.
                rfCalCalMethodMenu = new MenuComponents.Menus.RFCalCalMethodMenu(SystemControl.ValleNor);

                this.CreateDefaultMenuObject(rfCalCalMethodMenu, "RFCalCalMethodMenu",
                                      m_bIsMultiPortMode ? "CalMethodMenu_4PortVNA" : "CalMethodMenu",
                                       GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalCalMethodMenu", this.rfCalCalMethodMenu);

                // The line-type menu is built only for values 0, 3 and 4. No other branch
                // registers "RFCalLineTypeMenu".
                rfCalLineTypeMenu = new MenuComponents.Menus.RFCalLineTypeMenu();
                this.CreateDefaultMenuObject(rfCalLineTypeMenu, "RFCalLineTypeMenu", "LineTypeMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalLineTypeMenu", this.rfCalLineTypeMenu);

                // This shares the "RFCalOptionsMenu" key with the VectorStarMenus class in the
                // first block. Callers get whichever class matches the current value.
                rfCalOptionsMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalOptionsMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalOptionsMenuKrakatoa, "RFCalOptionsMenu",
                 m_bIsMultiPortMode ? "CalOptionsMenu_4PortVNA" : "CalOptionsMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalOptionsMenu", this.rfCalOptionsMenuKrakatoa);

                this.rfCalPerformLRXReflectiveMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalPerformLRXReflectiveMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalPerformLRXReflectiveMenuKrakatoa, "RFCalPerformLRXReflectiveMenu",
                                 "Missing Menu", GUIEnum.FrontPanelKeys.Calibration);
                // REQUIRED TO ALLOW FOR THE 2ND TOUCH TO JUMP TO GRAPH
                this.rfCalPerformLRXReflectiveMenuKrakatoa.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
                this.menuCollections.Add("RFCalPerformLRXReflectiveMenu", this.rfCalPerformLRXReflectiveMenuKrakatoa);

                this.rfCalPerformLRXLineMatchMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalPerformLRXLineMatchMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalPerformLRXLineMatchMenuKrakatoa, "RFCalPerformLRXLineMatchMenu",
                                 "Missing Menu", GUIEnum.FrontPanelKeys.Calibration);
                // REQUIRED TO ALLOW FOR THE 2ND TOUCH TO JUMP TO GRAPH
                this.rfCalPerformLRXLineMatchMenuKrakatoa.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
                this.menuCollections.Add("RFCalPerformLRXLineMatchMenu", this.rfCalPerformLRXLineMatchMenuKrakatoa);
            }

            // This menu, and the isolation menu after it, are built for every ValleNor value,
            // because they sit outside all model tests.
            onePortRFCalSelMenu = new MenuComponents.Menus.OnePortRFCalSelMenu();
            this.CreateDefaultMenuObject(onePortRFCalSelMenu, "OnePortRFCalSelMenu", "OnePortCalMenu",
                GUIEnum.FrontPanelKeys.Calibration);
            this.menuCollections.Add("OnePortRFCalSelMenu", this.onePortRFCalSelMenu);

            // The isolation menu takes its second string from m_bIsMultiPortMode, giving
            // "IsolationMenu_4PortVNA" or "IsolationMenu".
            rfCalPerformIsolationMenu = new MenuComponents.Menus.RFCalPerformIsolationMenu();
            this.CreateDefaultMenuObject(rfCalPerformIsolationMenu, "RFCalPerformIsolationMenu",
              m_bIsMultiPortMode ? "IsolationMenu_4PortVNA" : "IsolationMenu",
              GUIEnum.FrontPanelKeys.Calibration);
            this.menuCollections.Add("RFCalPerformIsolationMenu", this.rfCalPerformIsolationMenu);

            // KRAKATOA MODEL
            if (SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)0
                || SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)3
                || SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)4)
            {
                // This branch, for values 0, 3 and 4, builds the KrakatoaMenus set. Every key in
                // it is also registered by the value-1 branch and by the final else branch, each
                // with that branch's own class. The exceptions are the three menus skipped for
                // value 4 below.
                rfCalAutoCalMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalAutoCalMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalAutoCalMenuKrakatoa, "RFCalAutoCalMenu", "AutoCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalAutoCalMenu", this.rfCalAutoCalMenuKrakatoa);

                // The branch is chosen by the lowercase systemControl field's
                // Configuration.IsExternalPortsTestSetOn, not by the model. Both arms register
                // under "RFCalPerformAutoCalMenu", and the if/else ensures only one of them adds
                // that key.
                if (systemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    // With the external test set on, this branch uses the same class and the same
                    // rfCalPerformAutocalMenu field as the value-1 branch. Here the constructor
                    // gets 0, 3 or 4 instead of 1.
                    rfCalPerformAutocalMenu = new MenuComponents.Menus.RFCalibration.RFCalPerformAutocalMenu(SystemControl.ValleNor);
                    this.CreateDefaultMenuObject(rfCalPerformAutocalMenu, "RFCalPerformAutoCalMenu",
                                  m_bIsMultiPortMode ? "AutoCalPort_4PortVNA" : "AutoCalPortMenu",
                                   GUIEnum.FrontPanelKeys.Calibration);
                    this.menuCollections.Add("RFCalPerformAutoCalMenu", this.rfCalPerformAutocalMenu);
                }
                else
                {
                    // With the external test set off, this uses the KrakatoaMenus autocal class,
                    // kept in its own field. It is registered under the same key as the other arm.
                    rfCalPerformAutocalMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalibration.RFCalPerformAutocalMenuKrakatoa();
                    this.CreateDefaultMenuObject(rfCalPerformAutocalMenuKrakatoa, "RFCalPerformAutoCalMenu",
                                  m_bIsMultiPortMode ? "AutoCalPort_4PortVNA" : "AutoCalPortMenu",
                                   GUIEnum.FrontPanelKeys.Calibration);
                    this.menuCollections.Add("RFCalPerformAutoCalMenu", this.rfCalPerformAutocalMenuKrakatoa);
                }

                // The calibrate and modify-setup menus below follow the same pattern as the other
                // branches: the same keys, but KrakatoaMenus classes.
                rfCalCalibrateMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalCalibrateMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalCalibrateMenuKrakatoa, "RFCalCalibrateMenu",
              m_bIsMultiPortMode ? "CalibrateMenu_4PortVNA" : "CalibrateMenu",
              GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalCalibrateMenu", this.rfCalCalibrateMenuKrakatoa);

                rfCalModifyCalSetupMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalModifyCalSetupMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalModifyCalSetupMenuKrakatoa, "RFCalModifyCalSetupMenu", "CalSetupMenu",
               GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalModifyCalSetupMenu", this.rfCalModifyCalSetupMenuKrakatoa);

                // Only this 1-port setup class receives ValleNor. Its counterparts in the value-1
                // and else branches are built with no arguments.
                this.rfCalPerform1PortCalSetupMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalPerform1PortCalSetupMenuKrakatoa(SystemControl.ValleNor);
                this.CreateDefaultMenuObject(rfCalPerform1PortCalSetupMenuKrakatoa, "RFCalPerform1PortCalSetupMenu",
                                 "Missing menu", GUIEnum.FrontPanelKeys.Calibration);
                // TypeOfMenu is set after CreateDefaultMenuObject, so this is the last value this
                // method leaves on the menu. The same holds for the reflective-device menu below.
                this.rfCalPerform1PortCalSetupMenuKrakatoa.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
                this.menuCollections.Add("RFCalPerform1PortCalSetupMenu", this.rfCalPerform1PortCalSetupMenuKrakatoa);

                this.rfCalPerformReflectiveDeviceMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalPerformReflectiveDeviceMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalPerformReflectiveDeviceMenuKrakatoa, "RFCalPerformReflectiveDeviceMenu",
                  m_bIsMultiPortMode ? "ReflDevicesMenu_4PortVNA" : "ReflDevicesMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.rfCalPerformReflectiveDeviceMenuKrakatoa.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
                this.menuCollections.Add("RFCalPerformReflectiveDeviceMenu", this.rfCalPerformReflectiveDeviceMenuKrakatoa);

                // The manual-cal menu in this branch gets no TypeOfMenu assignment, unlike the
                // reflective-device menu just above.
                this.rfCalPerformCalMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalPerformCalMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalPerformCalMenuKrakatoa, "RFCalPerformCalMenu",
                  m_bIsMultiPortMode ? "ManualCalMenu_4PortVNA" : "ManualCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformCalMenu", this.rfCalPerformCalMenuKrakatoa);

                // Value 4 skips this block, while 0 and 3 enter it. So for value 4 the keys
                // "RFCalPerformSlidingLoadMenu", "RFCalPerformThruRecipMenu" and
                // "RFCalPerformThruUpdateMenu" are never added to menuCollections. Any lookup of
                // them under that model finds no entry from this method.
                if (!(SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)4))
                {
                    rfCalPerformSlidingLoadMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalPerformSlidingLoadMenuKrakatoa();
                    this.CreateDefaultMenuObject(rfCalPerformSlidingLoadMenuKrakatoa, "RFCalPerformSlidingLoadMenu",
                      m_bIsMultiPortMode ? "SlidingLoadMenu_4PortVNA" : "SlidingLoadMenu",
                      GUIEnum.FrontPanelKeys.Calibration);
                    // The RFCalPerform type is assigned after creation, as it is for the other
                    // perform menus in this branch.
                    this.rfCalPerformSlidingLoadMenuKrakatoa.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
                    this.menuCollections.Add("RFCalPerformSlidingLoadMenu", this.rfCalPerformSlidingLoadMenuKrakatoa);

                    // This thru-reciprocal class receives ValleNor, which can only be 0 or 3 here
                    // because of the test above.
                    rfCalPerformThruRecipMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalPerformThruRecipMenuKrakatoa(SystemControl.ValleNor);
                    this.CreateDefaultMenuObject(rfCalPerformThruRecipMenuKrakatoa, "RFCalPerformThruRecipMenu", "ThruRecipMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                    this.rfCalPerformThruRecipMenuKrakatoa.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
                    this.menuCollections.Add("RFCalPerformThruRecipMenu", this.rfCalPerformThruRecipMenuKrakatoa);

                    rfCalPerformThruUpdateMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalPerformThruUpdateMenuKrakatoa();
                    this.CreateDefaultMenuObject(rfCalPerformThruUpdateMenuKrakatoa, "RFCalPerformThruUpdateMenu",
                 m_bIsMultiPortMode ? "ThruUpdateMenu_4PortVNA" : "ThruUpdateMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                    // REQUIRED TO ALLOW FOR THE 2ND TOUCH TO JUMP TO GRAPH
                    this.rfCalPerformThruUpdateMenuKrakatoa.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
                    this.menuCollections.Add("RFCalPerformThruUpdateMenu", this.rfCalPerformThruUpdateMenuKrakatoa);
                }

                // The TR and cal-kit menus sit outside the value-4 test, so they are built for 0,
                // 3 and 4 alike.
                this.rfCalTRMenuKrakatoa = new MenuComponents.KrakatoaMenus.RFCalTRMenuKrakatoa();
                this.CreateDefaultMenuObject(rfCalTRMenuKrakatoa, "RFCalTRMenu", m_bIsMultiPortMode ? "CalibrationMenu_4PortVNA" : "CalibrationMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalTRMenu", this.rfCalTRMenuKrakatoa);

                // "CalKitMenu" is registered in all three model branches, each with its own class.
                // The second string has a "_4PortVNA" variant, like most menus here.
                this.calKitMenuKrakatoa = new MenuComponents.KrakatoaMenus.CalKitMenuKrakatoa();
                this.CreateDefaultMenuObject(calKitMenuKrakatoa, "CalKitMenu",
                   m_bIsMultiPortMode ? "CalKitAutoCalMenu_4PortVNA" : "CalKitAutoCalMenu",
                   GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("CalKitMenu", this.calKitMenuKrakatoa);

            }
            // PREVIOUS MODEL
            else if (SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)1)
            {
                // The value-1 branch uses classes from the Menus namespace. None of them gets a
                // TypeOfMenu assignment here, unlike several of the 0/3/4 menus. Because value 1
                // skipped both earlier blocks, the calibration-method and options keys are also
                // absent for this model.
                rfCalAutoCalMenu = new MenuComponents.Menus.RFCalAutoCalMenu();
                this.CreateDefaultMenuObject(rfCalAutoCalMenu, "RFCalAutoCalMenu", "AutoCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalAutoCalMenu", this.rfCalAutoCalMenu);

                // The constructor gets ValleNor, which is always 1 in this branch. The same field
                // and class are used by the 0/3/4 branch when the external test set is on.
                rfCalPerformAutocalMenu = new MenuComponents.Menus.RFCalibration.RFCalPerformAutocalMenu(SystemControl.ValleNor);
                this.CreateDefaultMenuObject(rfCalPerformAutocalMenu, "RFCalPerformAutoCalMenu",
                              m_bIsMultiPortMode ? "AutoCalPort_4PortVNA" : "AutoCalPortMenu",
                               GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformAutoCalMenu", this.rfCalPerformAutocalMenu);

                rfCalCalibrateMenu = new MenuComponents.Menus.RFCalCalibrateMenu();
                this.CreateDefaultMenuObject(rfCalCalibrateMenu, "RFCalCalibrateMenu",
              m_bIsMultiPortMode ? "CalibrateMenu_4PortVNA" : "CalibrateMenu",
              GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalCalibrateMenu", this.rfCalCalibrateMenu);

                rfCalModifyCalSetupMenu = new MenuComponents.Menus.RFCalModifyCalSetupMenu();
                this.CreateDefaultMenuObject(rfCalModifyCalSetupMenu, "RFCalModifyCalSetupMenu", "CalSetupMenu",
               GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalModifyCalSetupMenu", this.rfCalModifyCalSetupMenu);

                // This 1-port setup menu passes the fixed string "Missing menu" with no multi-port
                // variant, matching its counterparts in the other two branches.
                this.rfCalPerform1PortCalSetupMenu = new MenuComponents.Menus.RFCalPerform1PortCalSetupMenu();
                this.CreateDefaultMenuObject(rfCalPerform1PortCalSetupMenu, "RFCalPerform1PortCalSetupMenu",
                                 "Missing menu", GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerform1PortCalSetupMenu", this.rfCalPerform1PortCalSetupMenu);

                this.rfCalPerformReflectiveDeviceMenu = new MenuComponents.Menus.RFCalPerformReflectiveDeviceMenu();
                this.CreateDefaultMenuObject(rfCalPerformReflectiveDeviceMenu, "RFCalPerformReflectiveDeviceMenu",
                  m_bIsMultiPortMode ? "ReflDevicesMenu_4PortVNA" : "ReflDevicesMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformReflectiveDeviceMenu", this.rfCalPerformReflectiveDeviceMenu);

                // Sliding load, thru reciprocal and thru update are built here without any model
                // sub-test, unlike the value-4 exclusion in the 0/3/4 branch.
                this.rfCalPerformSlidingLoadMenu = new MenuComponents.Menus.RFCalPerformSlidingLoadMenu();
                this.CreateDefaultMenuObject(rfCalPerformSlidingLoadMenu, "RFCalPerformSlidingLoadMenu",
                  m_bIsMultiPortMode ? "SlidingLoadMenu_4PortVNA" : "SlidingLoadMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformSlidingLoadMenu", this.rfCalPerformSlidingLoadMenu);

                this.rfCalPerformCalMenu = new MenuComponents.Menus.RFCalPerformCalMenu();
                this.CreateDefaultMenuObject(rfCalPerformCalMenu, "RFCalPerformCalMenu",
                  m_bIsMultiPortMode ? "ManualCalMenu_4PortVNA" : "ManualCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformCalMenu", this.rfCalPerformCalMenu);

                this.rfCalPerformThruRecipMenu = new MenuComponents.Menus.RFCalPerformThruRecipMenu();
                this.CreateDefaultMenuObject(rfCalPerformThruRecipMenu, "RFCalPerformThruRecipMenu", "ThruRecipMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformThruRecipMenu", this.rfCalPerformThruRecipMenu);

                this.rfCalPerformThruUpdateMenu = new MenuComponents.Menus.RFCalPerformThruUpdateMenu();
                this.CreateDefaultMenuObject(rfCalPerformThruUpdateMenu, "RFCalPerformThruUpdateMenu",
                 m_bIsMultiPortMode ? "ThruUpdateMenu_4PortVNA" : "ThruUpdateMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformThruUpdateMenu", this.rfCalPerformThruUpdateMenu);

                // The TR menu chooses between "CalibrationMenu_4PortVNA" and "CalibrationMenu"
                // through m_bIsMultiPortMode, as in the other branches.
                this.rfCalTRMenu = new MenuComponents.Menus.RFCalTRMenu();
                this.CreateDefaultMenuObject(rfCalTRMenu, "RFCalTRMenu", m_bIsMultiPortMode ? "CalibrationMenu_4PortVNA" : "CalibrationMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalTRMenu", this.rfCalTRMenu);

                this.calKitMenu = new MenuComponents.Menus.CalKitMenu();
                this.CreateDefaultMenuObject(calKitMenu, "CalKitMenu",
                   m_bIsMultiPortMode ? "CalKitAutoCalMenu_4PortVNA" : "CalKitAutoCalMenu",
                   GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("CalKitMenu", this.calKitMenu);

            }
                // THIS IS THE VECTOR STAR
            else
            {
                // This else covers every value except 0, 1, 3 and 4, the same set that entered the
                // first block. For example, 2 builds both that block's menus and this
                // VectorStarMenus set.
                rfCalAutoCalMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalAutoCalMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalAutoCalMenuVectorStar, "RFCalAutoCalMenu", "AutoCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalAutoCalMenu", this.rfCalAutoCalMenuVectorStar);

                // The VectorStarMenus autocal class has no constructor argument and no
                // external-test-set check, unlike the 0/3/4 branch.
                rfCalPerformAutocalMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalibration.RFCalPerformAutocalMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalPerformAutocalMenuVectorStar, "RFCalPerformAutoCalMenu",
                          m_bIsMultiPortMode ? "AutoCalPort_4PortVNA" : "AutoCalPortMenu",
                           GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformAutoCalMenu", this.rfCalPerformAutocalMenuVectorStar);

                rfCalCalibrateMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalCalibrateMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalCalibrateMenuVectorStar, "RFCalCalibrateMenu",
              m_bIsMultiPortMode ? "CalibrateMenu_4PortVNA" : "CalibrateMenu",
              GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalCalibrateMenu", this.rfCalCalibrateMenuVectorStar);

                rfCalModifyCalSetupMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalModifyCalSetupMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalModifyCalSetupMenuVectorStar, "RFCalModifyCalSetupMenu", "CalSetupMenu",
               GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalModifyCalSetupMenu", this.rfCalModifyCalSetupMenuVectorStar);

                // Like the value-1 version, this 1-port setup menu is built with no ValleNor
                // argument.
                this.rfCalPerform1PortCalSetupMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalPerform1PortCalSetupMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalPerform1PortCalSetupMenuVectorStar, "RFCalPerform1PortCalSetupMenu",
                                 "Missing menu", GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerform1PortCalSetupMenu", this.rfCalPerform1PortCalSetupMenuVectorStar);

                this.rfCalPerformReflectiveDeviceMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalPerformReflectiveDeviceMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalPerformReflectiveDeviceMenuVectorStar, "RFCalPerformReflectiveDeviceMenu",
                  m_bIsMultiPortMode ? "ReflDevicesMenu_4PortVNA" : "ReflDevicesMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformReflectiveDeviceMenu", this.rfCalPerformReflectiveDeviceMenuVectorStar);

                // The sliding-load menu registered here uses the key
                // "RFCalPerformSlidingLoadMenu". That key is distinct from the one-port and
                // two-port sliding-load keys added in the first block for the same values.
                this.rfCalPerformSlidingLoadMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalPerformSlidingLoadMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalPerformSlidingLoadMenuVectorStar, "RFCalPerformSlidingLoadMenu",
                  m_bIsMultiPortMode ? "SlidingLoadMenu_4PortVNA" : "SlidingLoadMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformSlidingLoadMenu", this.rfCalPerformSlidingLoadMenuVectorStar);

                this.rfCalPerformCalMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalPerformCalMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalPerformCalMenuVectorStar, "RFCalPerformCalMenu",
                  m_bIsMultiPortMode ? "ManualCalMenu_4PortVNA" : "ManualCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformCalMenu", this.rfCalPerformCalMenuVectorStar);

                this.rfCalPerformThruRecipMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalPerformThruRecipMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalPerformThruRecipMenuVectorStar, "RFCalPerformThruRecipMenu", "ThruRecipMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformThruRecipMenu", this.rfCalPerformThruRecipMenuVectorStar);

                this.rfCalPerformThruUpdateMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalPerformThruUpdateMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalPerformThruUpdateMenuVectorStar, "RFCalPerformThruUpdateMenu",
                 m_bIsMultiPortMode ? "ThruUpdateMenu_4PortVNA" : "ThruUpdateMenu",
                 GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalPerformThruUpdateMenu", this.rfCalPerformThruUpdateMenuVectorStar);

                // The TR and cal-kit menus finish the else branch with the same keys used by the
                // other two model branches.
                this.rfCalTRMenuVectorStar = new MenuComponents.VectorStarMenus.RFCalTRMenuVectorStar();
                this.CreateDefaultMenuObject(rfCalTRMenuVectorStar, "RFCalTRMenu", m_bIsMultiPortMode ? "CalibrationMenu_4PortVNA" : "CalibrationMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalTRMenu", this.rfCalTRMenuVectorStar);

                this.calKitMenuVectorStar = new MenuComponents.VectorStarMenus.CalKitMenuVectorStar();
                this.CreateDefaultMenuObject(calKitMenuVectorStar, "CalKitMenu",
                   m_bIsMultiPortMode ? "CalKitAutoCalMenu_4PortVNA" : "CalKitAutoCalMenu",
                   GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("CalKitMenu", this.calKitMenuVectorStar);
            }

            // This test skips only value 4. For example, 0, 1, 2 and 3 all get
            // "RFCalTwoPortTransmissionPortSelMenu", while 4 does not.
            if (!(SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)4))
            {
                //4p vna 375 is not in support yet
                rfCalTwoPortTransmissionPortSelMenu = new MenuComponents.Menus.RFCalTwoPortTransmissionPortSelMenu();
                this.CreateDefaultMenuObject(rfCalTwoPortTransmissionPortSelMenu, "RFCalTwoPortTransmissionPortSelMenu",
                                 "Missing Menu", GUIEnum.FrontPanelKeys.Calibration);
                this.menuCollections.Add("RFCalTwoPortTransmissionPortSelMenu", this.rfCalTwoPortTransmissionPortSelMenu);
            }

            // The 1-port cal menu is built for every value and always passes "OnePortCalMenu",
            // with no multi-port variant.
            rfCalPerform1PortCalMenu = new MenuComponents.Menus.RFCalPerform1PortCalMenu();
            this.CreateDefaultMenuObject(rfCalPerform1PortCalMenu, "RFCalPerform1PortCalMenu", "OnePortCalMenu",
                  GUIEnum.FrontPanelKeys.Calibration);
            this.menuCollections.Add("RFCalPerform1PortCalMenu", this.rfCalPerform1PortCalMenu);

            // Value 4 again skips a two-port menu, so "RFCalPerform2PortCalMenu" is absent for
            // that model only.
            if (!(SystemControl.ValleNor == (AC_MiddleTierPublic.MTEnum.ValleNor)4))
            {
                rfCalPerform2PortCalMenu = new MenuComponents.Menus.RFCalPerform2PortCalMenu();
                this.CreateDefaultMenuObject(rfCalPerform2PortCalMenu, "RFCalPerform2PortCalMenu", "Missing menu",
                                  GUIEnum.FrontPanelKeys.Calibration);

                this.menuCollections.Add("RFCalPerform2PortCalMenu", this.rfCalPerform2PortCalMenu);
            }
            // The manual-cal menu is built for every value under the key "RFCalManualCalMenu",
            // separate from the per-model "RFCalPerformCalMenu" entries. Its second string is
            // always "ManualCalMenu", even in multi-port mode.
            rfCalManualCalMenu = new MenuComponents.Menus.RFCalManualCalMenu();
            this.CreateDefaultMenuObject(rfCalManualCalMenu, "RFCalManualCalMenu", "ManualCalMenu",
                GUIEnum.FrontPanelKeys.Calibration);
            this.menuCollections.Add("RFCalManualCalMenu", this.rfCalManualCalMenu);
        }
        #endregion createobjects
    }

}
