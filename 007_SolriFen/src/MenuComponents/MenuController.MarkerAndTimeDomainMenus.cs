/*
 * Builds the marker and time-domain menus for the controller. Each menu is a hidden child control
 * that fills the controller and is also registered by name in menuCollections. CreateMarkerObjects
 * picks one of three model-specific sets of six marker menus from SystemControl.ValleNor, then
 * adds the marker menus every model shares. CreateTDObjects adds the time-domain menus inside a
 * try block. Both pass every menu through the named CreateDefaultMenuObject overload, which sets
 * its name, help topic and front-panel key, applies common layout defaults, subscribes the
 * controller's navigation handlers and adds it to Controls.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.MenuComponents
{
    // This class allows you to use many menus in a scrolling form, then select
    // the desired one to be brought to front.
    public partial class MenuController : UserControl, IMenuCollections
    {
        #region Objects and Properties
        /// <summary>
        /// Reads the stored instrument type from application settings on every access and casts it
        /// to the enum. Nothing is cached. A stored number that matches no enum member still casts
        /// without error and yields an unnamed enum value.
        /// </summary>
        private GUIEnum.InstrumentType InstrumentType
        {
            get
            {
                return (GUIEnum.InstrumentType)Properties.Settings.Default.InstrumentType;
            }
        }
        #endregion

        #region Create Menus
        /// <summary>
        /// Registers the marker menus under fixed string keys. Each model branch registers the same
        /// six keys ("MarkerMenu" through "MarkerSetupMenu"), so a lookup such as
        /// "MarkerSearchMenu" finds whichever model's menu was built, without checking the model
        /// again. Exactly one branch runs per call, so each of those keys is added once.
        /// </summary>
        private void CreateMarkerObjects()
        {
            // Vesuvius uses the base Menus types, while the other branches use subclass
            // namespaces. The menu name and topic strings match across all three branches, so help
            // topics and navigation by name behave the same for every model.
            if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Vesuvius)
            {
                markerMenu = new Menus.MarkerMenu();
                CreateDefaultMenuObject(markerMenu, "MarkerMenu", "Markers1Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerMenu", (IMenu)markerMenu);

                markerCwMenu = new Menus.MarkerCwMenu();
                // Several menus across this file share the topic string "Missing Menu" instead of
                // a topic of their own; the value is simply stored on the menu by
                // CreateDefaultMenuObject.
                CreateDefaultMenuObject(markerCwMenu, "MarkerCwMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerCwMenu", (IMenu)markerCwMenu);

                marker2Menu = new Menus.Marker2Menu();
                CreateDefaultMenuObject(marker2Menu, "Marker2Menu", "Markers2Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("Marker2Menu", marker2Menu);

                marker2CwMenu = new Menus.Marker2CwMenu();
                CreateDefaultMenuObject(marker2CwMenu, "Marker2CwMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("Marker2CwMenu", (IMenu)marker2CwMenu);

                markerSearchMenu = new Menus.MarkerSearchMenu();
                CreateDefaultMenuObject(markerSearchMenu, "MarkerSearchMenu", "MarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerSearchMenu", markerSearchMenu);

                markerSetupMenu = new Menus.MarkerSetupMenu();
                CreateDefaultMenuObject(markerSetupMenu, "MarkerSetupMenu", "MarkerSetupMenu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerSetupMenu", markerSetupMenu);
            }
            else if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.Krakatoa
                || SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.RS4085 
                || SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.RS4086)
            {
                markerMenuKrakatoa = new KrakatoaMenus.MarkerMenuKrakatoa();
                CreateDefaultMenuObject(markerMenuKrakatoa, "MarkerMenu", "Markers1Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerMenu", (IMenu)markerMenuKrakatoa);

                markerCwMenuKrakatoa = new KrakatoaMenus.MarkerCwMenuKrakatoa();
                CreateDefaultMenuObject(markerCwMenuKrakatoa, "MarkerCwMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerCwMenu", (IMenu)markerCwMenuKrakatoa);

                marker2MenuKrakatoa = new KrakatoaMenus.Marker2MenuKrakatoa();
                CreateDefaultMenuObject(marker2MenuKrakatoa, "Marker2Menu", "Markers2Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("Marker2Menu", (IMenu)marker2MenuKrakatoa);

                marker2CwMenuKrakatoa = new KrakatoaMenus.Marker2CwMenuKrakatoa();
                CreateDefaultMenuObject(marker2CwMenuKrakatoa, "Marker2CwMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("Marker2CwMenu", (IMenu)marker2CwMenuKrakatoa);

                markerSearchMenuKrakatoa = new KrakatoaMenus.MarkerSearchMenuKrakatoa();
                CreateDefaultMenuObject(markerSearchMenuKrakatoa, "MarkerSearchMenu", "MarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerSearchMenu", (IMenu)markerSearchMenuKrakatoa);

                markerSetupMenuKrakatoa = new KrakatoaMenus.MarkerSetupMenuKrakatoa();
                CreateDefaultMenuObject(markerSetupMenuKrakatoa, "MarkerSetupMenu", "MarkerSetupMenu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerSetupMenu", (IMenu)markerSetupMenuKrakatoa);
            }
            else
            {
                // Any model other than Vesuvius or the three Krakatoa-family models falls through to
                // the VectorStar menus, including models added to the enum later.
                markerMenuVectorStar = new VectorStarMenus.MarkerMenuVectorStar();
                CreateDefaultMenuObject(markerMenuVectorStar, "MarkerMenu", "Markers1Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerMenu", (IMenu)markerMenuVectorStar);

                markerCwMenuVectorStar = new VectorStarMenus.MarkerCwMenuVectorStar();
                CreateDefaultMenuObject(markerCwMenuVectorStar, "MarkerCwMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerCwMenu", (IMenu)markerCwMenuVectorStar);

                marker2MenuVectorStar = new VectorStarMenus.Marker2MenuVectorStar();
                CreateDefaultMenuObject(marker2MenuVectorStar, "Marker2Menu", "Markers2Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("Marker2Menu", (IMenu)marker2MenuVectorStar);

                marker2CwMenuVectorStar = new VectorStarMenus.Marker2CwMenuVectorStar();
                CreateDefaultMenuObject(marker2CwMenuVectorStar, "Marker2CwMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("Marker2CwMenu", (IMenu)marker2CwMenuVectorStar);

                markerSearchMenuVectorStar = new VectorStarMenus.MarkerSearchMenuVectorStar();
                CreateDefaultMenuObject(markerSearchMenuVectorStar, "MarkerSearchMenu", "MarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerSearchMenu", (IMenu)markerSearchMenuVectorStar);

                markerSetupMenuVectorStar = new VectorStarMenus.MarkerSetupMenuVectorStar();
                CreateDefaultMenuObject(markerSetupMenuVectorStar, "MarkerSetupMenu", "MarkerSetupMenu", GUIEnum.FrontPanelKeys.Marker);
                menuCollections.Add("MarkerSetupMenu", (IMenu)markerSetupMenuVectorStar);
            }

            // From here on the menus are the same Menus types for every model. They are created
            // after the branch, so the model choice never affects them, and they all use the
            // Marker front-panel key.
            markerAdvancedSearchMenu = new Menus.MarkerAdvancedSearchMenu();
            CreateDefaultMenuObject(markerAdvancedSearchMenu, "MarkerAdvancedSearchMenu", "AdvancedSearchMarkersMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerAdvancedSearchMenu", (IMenu)markerAdvancedSearchMenu);

            markerClearMenu = new Menus.MarkerClearMenu();
            CreateDefaultMenuObject(markerClearMenu, "MarkerClearMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerClearMenu", (IMenu)markerClearMenu);

            markerReadoutLocMenu = new Menus.MarkerReadoutLocMenu();
            CreateDefaultMenuObject(markerReadoutLocMenu, "MarkerReadoutLocMenu", "MarkerReadoutLocMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerReadoutLocMenu", (IMenu)markerReadoutLocMenu);

            // The menu name and topic differ here: it is looked up as "MarkerFilterParametersMenu"
            // but its help topic is "BandwidthMarkerSearchMenu". Later pairs such as
            // MarkerNotchParamMenu with "NotchMarkerSearchMenu" follow the same pattern.
            markerFilterParametersMenu = new Menus.MarkerFilterParametersMenu();
            CreateDefaultMenuObject(markerFilterParametersMenu, "MarkerFilterParametersMenu", "BandwidthMarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerFilterParametersMenu", (IMenu)markerFilterParametersMenu);

            markerFunctionMenu = new Menus.MarkerFunctionMenu();
            CreateDefaultMenuObject(markerFunctionMenu, "MarkerFunctionMenu", "MarkerFunctionsMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerFunctionMenu", (IMenu)markerFunctionMenu);

            markerIndexBasedMenu = new Menus.MarkerIndexBasedMenu();
            CreateDefaultMenuObject(markerIndexBasedMenu, "MarkerIndexBasedMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerIndexBasedMenu", (IMenu)markerIndexBasedMenu);

            marker2IndexBasedMenu = new Menus.Marker2IndexBasedMenu();
            CreateDefaultMenuObject(marker2IndexBasedMenu, "Marker2IndexBasedMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("Marker2IndexBasedMenu", marker2IndexBasedMenu);

            markerNotchParamMenu = new Menus.MarkerNotchParamMenu();
            CreateDefaultMenuObject(markerNotchParamMenu, "MarkerNotchParamMenu", "NotchMarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerNotchParamMenu", (IMenu)markerNotchParamMenu);

            markerSearchMultiPeakMenu = new Menus.MarkerSearchMultiPeakMenu();
            CreateDefaultMenuObject(markerSearchMultiPeakMenu, "MarkerSearchMultiPeakMenu", "MultiPeakMarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerSearchMultiPeakMenu", (IMenu)markerSearchMultiPeakMenu);

            markerSearchMultiTargetMenu = new Menus.MarkerSearchMultiTargetMenu();
            CreateDefaultMenuObject(markerSearchMultiTargetMenu, "MarkerSearchMultiTargetMenu", "MultiTargetMarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerSearchMultiTargetMenu", (IMenu)markerSearchMultiTargetMenu);

            markerSearchPeakMenu = new Menus.MarkerSearchPeakMenu();
            CreateDefaultMenuObject(markerSearchPeakMenu, "MarkerSearchPeakMenu", "PeakMarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerSearchPeakMenu", (IMenu)markerSearchPeakMenu);

            markerSearchRangeMenu = new Menus.MarkerSearchRangeMenu();
            CreateDefaultMenuObject(markerSearchRangeMenu, "MarkerSearchRangeMenu", "SearchRangeMarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
            menuCollections.Add("MarkerSearchRangeMenu", (IMenu)markerSearchRangeMenu);

            markerSearchTargetMenu = new Menus.MarkerSearchTargetMenu();
            CreateDefaultMenuObject(markerSearchTargetMenu, "MarkerSearchTargetMenu", "TargetMarkerSearchMenu", GUIEnum.FrontPanelKeys.Marker);
            // Last shared marker menu. The count registered is the same for every model: six
            // model-specific plus twelve shared, eighteen in all.
            menuCollections.Add("MarkerSearchTargetMenu", (IMenu)markerSearchTargetMenu);
        }

        /// <summary>
        /// Prepares a newly built menu for use inside this controller. It assigns the lookup name,
        /// help topic and owning front-panel key, then overwrites a fixed set of properties with
        /// common defaults. It subscribes the five navigation and selection events to this
        /// controller's handlers and adds the menu to Controls. Callers register the menu in
        /// menuCollections themselves, after this returns.
        /// </summary>
        private void CreateDefaultMenuObject(BaseMenuControl m, string menuName, string topicString, GUIEnum.FrontPanelKeys keyCode)
        {
            m.MenuName = menuName;
            m.TopicString = topicString;
            m.KeyCode = keyCode;

            // Collaborator references such as Channels, CurrentApp, DisplayController, MenuCtrl
            // and SystemControl are set to null here. Nothing in this method assigns them real
            // values, so any value a constructor set is discarded.
            m.ActiveChanNum = AC_MiddleTierPublic.MTEnum.ChannelEnum.NoChannel;
            m.Channels = null;
            m.BorderStyle = BorderStyle.Fixed3D;
            m.CurrentApp = null;
            // The same literal is written by both overloads; it is applied unchanged to every menu
            // built here.
            m.DielectricVal = 1.000649;
            m.DisplayController = null;
            // Fill docking together with Visible = false lets every menu occupy the whole
            // controller area, stacked on top of each other, with none showing until one is made
            // visible and brought to front.
            m.Dock = DockStyle.Fill;
            m.FrequencyBlanking = false;
            m.FrontPanelFilter = null;
            m.Location = new System.Drawing.Point(0, 0);
            m.MenuCollections = null;
            m.MenuCtrl = null;
            // Next and previous menu names start null, so the Next and Return buttons have no
            // target stored on the menu until something sets them.
            m.NextMenuName = null;
            m.Padding = new Padding(0, 0, 2, 0);
            m.PrevMenuName = null;
            m.Size = new System.Drawing.Size(206, 528);
            m.SwitchfromToolBar = false;
            m.SystemControl = null;
            // Every menu gets the same TabIndex of 137, so tab order among these menus is not
            // distinguished by this value.
            m.TabIndex = 137;
            m.TableDialogController = null;
            m.TypeOfMenu = GUIEnum.MenuType.Normal; 
            m.Visible = false;

            // Handlers are added with +=, so calling this method twice on the same menu would
            // subscribe each handler twice and each click would run it twice.
            m.CloseBtnClicked += new BaseMenuControl.CloseButtonClickedHandler(HideMenuClicked);
            m.ReturnBtnClicked += new BaseMenuControl.ReturnButtonClickedHandler(GotoPrevMenuClicked);
            m.NextBtnClicked += new BaseMenuControl.NextButtonClickedHandler(GotoNextMenuClicked);
            m.HomeBtnClicked += new BaseMenuControl.HomeButtonClickedHandler(GotoHomeMenuClicked);
            m.MenuItemClicked += new EventHandler(MenuItemSelected);

            // Adding the menu to Controls makes it a child of this control, so it is laid out,
            // shown and disposed together with the controller.
            this.Controls.Add(m); // adds this menu to the collection
        }

        /// <summary>
        /// Unnamed variant with the same defaults and event wiring. It leaves MenuName and
        /// TopicString null, sets the key to None, and does not add the menu to Controls, so the
        /// caller has to parent it for it to appear. No caller in this file uses it.
        /// </summary>
        private void CreateDefaultMenuObject(BaseMenuControl m)
        {
            m.MenuName = null;
            m.TopicString = null;
            m.KeyCode = GUIEnum.FrontPanelKeys.None;

            m.ActiveChanNum = AC_MiddleTierPublic.MTEnum.ChannelEnum.NoChannel;
            m.Channels = null;
            m.BorderStyle = BorderStyle.Fixed3D;
            m.CurrentApp = null;
            m.DielectricVal = 1.000649;
            m.DisplayController = null;
            m.Dock = DockStyle.Fill;
            m.FrequencyBlanking = false;
            m.FrontPanelFilter = null;
            m.Location = new System.Drawing.Point(0, 0);
            m.MenuCollections = null;
            m.MenuCtrl = null;
            m.NextMenuName = null;
            m.Padding = new Padding(0, 0, 2, 0);
            m.PrevMenuName = null;
            m.Size = new System.Drawing.Size(206, 528);
            m.SwitchfromToolBar = false;
            m.SystemControl = null;
            m.TabIndex = 137;
            m.TableDialogController = null;
            m.TypeOfMenu = GUIEnum.MenuType.Normal; 
            m.Visible = false;

            // Wiring matches the named overload, so a menu set up either way routes close, return,
            // next, home and item clicks to the same controller handlers.
            m.CloseBtnClicked += new BaseMenuControl.CloseButtonClickedHandler(HideMenuClicked);
            m.ReturnBtnClicked += new BaseMenuControl.ReturnButtonClickedHandler(GotoPrevMenuClicked);
            m.NextBtnClicked += new BaseMenuControl.NextButtonClickedHandler(GotoNextMenuClicked);
            m.HomeBtnClicked += new BaseMenuControl.HomeButtonClickedHandler(GotoHomeMenuClicked);
            m.MenuItemClicked += new EventHandler(MenuItemSelected);

        }

        /// <summary>
        /// Registers the time-domain menus. All use the Display front-panel key except the final
        /// TimeDomain menu. Creation order matters only for the catch below, which stops at the
        /// first failure.
        /// </summary>
        private void CreateTDObjects()
        {
            // If any constructor, setup call or registration throws, the menus after it are
            // skipped. Those already built stay in menuCollections and Controls, and the exception
            // does not reach the caller, so the set of time-domain menus can be partial with no
            // signal.
            try
            {
                // time domain variations
                tdTimeDefinitionMenu = new Menus.TDTimeDefinitionMenu();
                CreateDefaultMenuObject(tdTimeDefinitionMenu, "TDTimeDefinitionMenu", "TimeDefinitionMenu",
                    GUIEnum.FrontPanelKeys.Display);
                // This is the only menu in this file whose Title is set here.
                // CreateDefaultMenuObject does not touch Title, so setting it afterwards is not
                // overwritten.
                tdTimeDefinitionMenu.Title = "Time Definition";
                menuCollections.Add("TDTimeDefinitionMenu", (IMenu)tdTimeDefinitionMenu);

                tdTimeZoomMenu = new Menus.TDTimeZoomMenu();
                CreateDefaultMenuObject(tdTimeZoomMenu, "TDTimeZoomMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TDTimeZoomMenu", (IMenu)tdTimeZoomMenu);

                tddcTermMenu = new Menus.TDDCTermMenu();
                CreateDefaultMenuObject(tddcTermMenu, "TDDCTermMenu", "DCTermMenu",
                    GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TDDCTermMenu", (IMenu)tddcTermMenu);

                timeDomainMenu = new Menus.TimeDomainMenu();
                CreateDefaultMenuObject(timeDomainMenu, "TimeDomainMenu", "DomainMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TimeDomainMenu", (IMenu)timeDomainMenu);

                // As with the marker menus, the lookup key ("TDExtrapMethodMenu") and the help
                // topic ("ExtrapolationMenu") are separate strings. Code that finds the menu uses
                // the key, not the topic.
                tdExtrapMethodMenu = new Menus.TDExtrapMethodMenu();
                CreateDefaultMenuObject(tdExtrapMethodMenu, "TDExtrapMethodMenu", "ExtrapolationMenu",
                    GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TDExtrapMethodMenu", (IMenu)tdExtrapMethodMenu);

                tdGateShapeMenu = new Menus.TDGateShapeMenu();
                CreateDefaultMenuObject(tdGateShapeMenu, "TDGateShapeMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TDGateShapeMenu", (IMenu)tdGateShapeMenu);

                tdRangeSetupMenu = new Menus.TDRangeSetupMenu();
                CreateDefaultMenuObject(tdRangeSetupMenu, "TDRangeSetupMenu", "RangeSetupMenu",
                    GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TDRangeSetupMenu", (IMenu)tdRangeSetupMenu);

                tdWindowShapeMenu = new Menus.TDWindowShapeMenu();
                CreateDefaultMenuObject(tdWindowShapeMenu, "TDWindowShapeMenu", "WindowShapeMenu",
                    GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TDWindowShapeMenu", (IMenu)tdWindowShapeMenu);

                tdGateSetupMenu = new Menus.TDGateSetupMenu();
                CreateDefaultMenuObject(tdGateSetupMenu, "TDGateSetupMenu", "GateSetupMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TDGateSetupMenu", (IMenu)tdGateSetupMenu);

                tdGateFunctionMenu = new Menus.TDGateFunctionMenu();
                CreateDefaultMenuObject(tdGateFunctionMenu, "TDGateFunctionMenu", "GateFunctionMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("TDGateFunctionMenu", (IMenu)tdGateFunctionMenu);

                // The only menu in this method keyed to the TDomain front-panel key rather than
                // Display, and its menu name, topic and registration key are all "TimeDomain".
                timeDMenu = new Menus.TimeDomain();
                CreateDefaultMenuObject(timeDMenu, "TimeDomain", "TimeDomain", GUIEnum.FrontPanelKeys.TDomain);
                menuCollections.Add("TimeDomain", (IMenu)timeDMenu);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
