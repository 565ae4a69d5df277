/*
 * Builds the trace-related menus for MenuController, choosing which classes to create from the
 * instrument model in SystemControl.ValleNor. Each menu goes through the same three steps: it is
 * constructed, passed to CreateDefaultMenuObject with a name, a second string and a front-panel
 * key, and then added to menuCollections under that same name. Menus common to every model are
 * built first. A three-way branch then builds the model-specific ones, reusing keys such as
 * "ViewTraceMenu" and "ScaleMenu" for different classes so that lookups by key find the variant
 * for the current model. Each menu is also kept in its own field, and the field differs by
 * variant.
 */
using System.Windows.Forms;

using AC_MiddleTierPublic;

using SolriFen.MenuComponents;
using SolriFen.MenuComponents.Menus;

namespace SolriFen.MenuComponents
{
	public partial class MenuController : UserControl, IMenuCollections
	{
		/// <summary>
		/// Every branch reads SystemControl.ValleNor, so it must hold the model before this runs.
		/// Fields for menus a model does not get are not assigned here; for example,
		/// intraTraceOperationMenu is not assigned for a TwoPortVNA.
		/// </summary>
		void CreateTraceObjects()
		{
			// This covers only models outside the four VNA values. It uses "DisplaySetupMenu" as
			// the second string, while the Four-, Sixteen- and EightPortVNA branch below passes
			// "DisplayAreaSetupMenu". The two conditions exclude each other, so the
			// "DisplayAreaSetupMenu" key is added at most once per call, and a TwoPortVNA gets no
			// such menu.
			if (SystemControl.ValleNor != MTEnum.ValleNor.TwoPortVNA && SystemControl.ValleNor != MTEnum.ValleNor.FourPortVNA && SystemControl.ValleNor != MTEnum.ValleNor.SixteenPortVNA && SystemControl.ValleNor != MTEnum.ValleNor.EightPortVNA)
			{
				displayAreaSetupMenu = new DisplayAreaSetupMenu();
				CreateDefaultMenuObject(displayAreaSetupMenu, "DisplayAreaSetupMenu", "DisplaySetupMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("DisplayAreaSetupMenu", displayAreaSetupMenu);

			}

			// The six menus from here through TraceMenu are built for every model, whatever
			// ValleNor holds. Several of them share a front-panel key: LogPolarMenu and
			// LinearPolarMenu both use Response. A front-panel key alone therefore does not pick
			// out a single menu.
			logPolarMenu = new LogPolarMenu();
			CreateDefaultMenuObject(logPolarMenu, "LogPolarMenu", "LogPolarMenu", GUIEnum.FrontPanelKeys.Response);
			menuCollections.Add("LogPolarMenu", logPolarMenu);

			linearPolarMenu = new LinearPolarMenu();
			CreateDefaultMenuObject(linearPolarMenu, "LinearPolarMenu", "LinearPolarMenu", GUIEnum.FrontPanelKeys.Response);
			menuCollections.Add("LinearPolarMenu", linearPolarMenu);

			wrapSetupMenu = new WrapSetupMenu();
			CreateDefaultMenuObject(wrapSetupMenu, "WrapSetupMenu", "WrapSetupMenu", GUIEnum.FrontPanelKeys.Scale);
			menuCollections.Add("WrapSetupMenu", wrapSetupMenu);

			impedanceGrphMenu = new ImpedanceGrphMenu();
			// The first string always matches the menuCollections key, but the second string often
			// differs from it. Here the key is "ImpedanceGrphMenu" while the second string is
			// "ImpedanceMenu".
			CreateDefaultMenuObject(impedanceGrphMenu, "ImpedanceGrphMenu", "ImpedanceMenu", GUIEnum.FrontPanelKeys.Display);
			menuCollections.Add("ImpedanceGrphMenu", impedanceGrphMenu);

			dataTraceOperationMenu = new DataTraceOperationMenu();
			CreateDefaultMenuObject(dataTraceOperationMenu, "DataTraceOperationMenu", "DataMemOpMenu", GUIEnum.FrontPanelKeys.Display);
			menuCollections.Add("DataTraceOperationMenu", dataTraceOperationMenu);

			// TraceMenu and the TraceLayoutMenu variants are the only menus in this method given
			// the Trace front-panel key.
			traceMenu = new TraceMenu();
			CreateDefaultMenuObject(traceMenu, "TraceMenu", "TraceMenu", GUIEnum.FrontPanelKeys.Trace);
			menuCollections.Add("TraceMenu", traceMenu);

			// Four-, Sixteen- and EightPortVNA share one set of menus. It combines the
			// KrakatoaMenus variants with menus that no other branch creates: the two intra-trace
			// operation menus, DisplayAreaSetupMenu, TracesResponseSetupMenu, SmithAdmittanceMenu
			// and ConversionMenu.
			if ((SystemControl.ValleNor == MTEnum.ValleNor.FourPortVNA) || (SystemControl.ValleNor == MTEnum.ValleNor.SixteenPortVNA) || (SystemControl.ValleNor == MTEnum.ValleNor.EightPortVNA))
			{
				intraTraceOperationMenu = new IntraTraceOperationMenu();
				CreateDefaultMenuObject(intraTraceOperationMenu, "IntraTraceOperationMenu", "InterTraceOpMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("IntraTraceOperationMenu", intraTraceOperationMenu);

				intraTraceSelectOpMenu = new IntraTraceSelectOpMenu();
				CreateDefaultMenuObject(intraTraceSelectOpMenu, "IntraTraceSelectOpMenu", "IntraTraceOpMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("IntraTraceSelectOpMenu", intraTraceSelectOpMenu);

				// This variant is stored in viewTracesMenuKrakatoa rather than viewTracesMenu, but
				// it is registered under the same "ViewTraceMenu" key the other branches use. Code
				// that goes through menuCollections gets the model's variant. Code that reads
				// viewTracesMenu directly finds no assignment from this method on these models.
				viewTracesMenuKrakatoa = new KrakatoaMenus.ViewTraceMenuKrakatoa();
				CreateDefaultMenuObject(viewTracesMenuKrakatoa, "ViewTraceMenu", "ViewTraceMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("ViewTraceMenu", viewTracesMenuKrakatoa);

				traceMathMenuKrakatoa = new KrakatoaMenus.TraceMathMenuKrakatoa();
				CreateDefaultMenuObject(traceMathMenuKrakatoa, "TraceMathMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("TraceMathMenu", traceMathMenuKrakatoa);

				traceLayoutMenuKrakatoa = new KrakatoaMenus.TraceLayoutMenuKrakatoa();
				CreateDefaultMenuObject(traceLayoutMenuKrakatoa, "TraceLayoutMenu", "TraceLayoutMenu", GUIEnum.FrontPanelKeys.Trace);
				menuCollections.Add("TraceLayoutMenu", traceLayoutMenuKrakatoa);

				traceFormatMenuKrakatoa = new KrakatoaMenus.TraceFormatMenuKrakatoa();
				CreateDefaultMenuObject(traceFormatMenuKrakatoa, "TraceFormatMenu", "TraceFormatMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("TraceFormatMenu", traceFormatMenuKrakatoa);

				displayAreaSetupMenu = new DisplayAreaSetupMenu();
				CreateDefaultMenuObject(displayAreaSetupMenu, "DisplayAreaSetupMenu", "DisplayAreaSetupMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("DisplayAreaSetupMenu", displayAreaSetupMenu);

				tracesResponseSetupMenu = new TracesResponseSetupMenu();
				// The second string names the 4PortVNA form, yet this branch also runs for
				// SixteenPortVNA and EightPortVNA, and they receive the same string.
				CreateDefaultMenuObject(tracesResponseSetupMenu, "TracesResponseSetupMenu", "ResponsesSetupMenu_4PortVNA", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("TracesResponseSetupMenu", tracesResponseSetupMenu);

				scaleMenuKrakatoa = new KrakatoaMenus.ScaleMenuKrakatoa();
				CreateDefaultMenuObject(scaleMenuKrakatoa, "ScaleMenu", "ScaleMenu", GUIEnum.FrontPanelKeys.Scale);
				menuCollections.Add("ScaleMenu", scaleMenuKrakatoa);
				
				displayMenuKrakatoa = new KrakatoaMenus.DisplayMenuKrakatoa();
				CreateDefaultMenuObject(displayMenuKrakatoa, "DisplayMenu", "DisplayMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("DisplayMenu", displayMenuKrakatoa);
				
				smithImpedMenuKrakatoa = new KrakatoaMenus.SmithImpedMenuKrakatoa();
				CreateDefaultMenuObject(smithImpedMenuKrakatoa, "SmithImpedMenu", "SmithWithImpedanceMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("SmithImpedMenu", smithImpedMenuKrakatoa);

				smithAdmittanceMenu = new SmithAdmittanceMenu();
				CreateDefaultMenuObject(smithAdmittanceMenu, "SmithAdmittanceMenu", "SmithWithAdmittanceMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("SmithAdmittanceMenu", smithAdmittanceMenu);

				conversionMenu = new ConversionMenu();
				CreateDefaultMenuObject(conversionMenu, "ConversionMenu", "ConversionMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("ConversionMenu", conversionMenu);
			}
			else if (SystemControl.ValleNor == MTEnum.ValleNor.TwoPortVNA)
			{
				// TwoPortVNA uses the unqualified menu classes under the same seven keys as the
				// other two branches. Its front-panel keys match those used in the final branch.
				viewTracesMenu = new ViewTraceMenu();
				CreateDefaultMenuObject(viewTracesMenu, "ViewTraceMenu", "ViewTraceMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("ViewTraceMenu", viewTracesMenu);

				traceMathMenu = new TraceMathMenu();
				CreateDefaultMenuObject(traceMathMenu, "TraceMathMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("TraceMathMenu", traceMathMenu);

				traceLayoutMenu = new TraceLayoutMenu();
				CreateDefaultMenuObject(traceLayoutMenu, "TraceLayoutMenu", "TraceLayoutMenu", GUIEnum.FrontPanelKeys.Trace);
				menuCollections.Add("TraceLayoutMenu", traceLayoutMenu);

				traceFormatMenu = new TraceFormatMenu();
				CreateDefaultMenuObject(traceFormatMenu, "TraceFormatMenu", "TraceFormatMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("TraceFormatMenu", traceFormatMenu);

				scaleMenu = new ScaleMenu();
				CreateDefaultMenuObject(scaleMenu, "ScaleMenu", "ScaleMenu", GUIEnum.FrontPanelKeys.Scale);
				menuCollections.Add("ScaleMenu", scaleMenu);

				displayMenu = new DisplayMenu();
				CreateDefaultMenuObject(displayMenu, "DisplayMenu", "DisplayMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("DisplayMenu", displayMenu);

				smithImpedMenu = new SmithImpedMenu();
				CreateDefaultMenuObject(smithImpedMenu, "SmithImpedMenu", "SmithWithImpedanceMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("SmithImpedMenu", smithImpedMenu);
			}
			else
			{
				// Any model not matched above ends up here, including every model that received
				// DisplayAreaSetupMenu in the first block. It gets the VectorStarMenus variants,
				// each stored in its own VectorStar field but registered under the shared keys, so
				// callers using menuCollections need no model check.
				viewTracesMenuVectorStar = new VectorStarMenus.ViewTraceMenuVectorStar();
				CreateDefaultMenuObject(viewTracesMenuVectorStar, "ViewTraceMenu", "ViewTraceMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("ViewTraceMenu", viewTracesMenuVectorStar);

				traceMathMenuVectorStar = new VectorStarMenus.TraceMathMenuVectorStar();
				CreateDefaultMenuObject(traceMathMenuVectorStar, "TraceMathMenu", "Missing Menu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("TraceMathMenu", traceMathMenuVectorStar);

				traceLayoutMenuVectorStar = new VectorStarMenus.TraceLayoutMenuVectorStar();
				CreateDefaultMenuObject(traceLayoutMenuVectorStar, "TraceLayoutMenu", "TraceLayoutMenu", GUIEnum.FrontPanelKeys.Trace);
				menuCollections.Add("TraceLayoutMenu", traceLayoutMenuVectorStar);

				traceFormatMenuVectorStar = new VectorStarMenus.TraceFormatMenuVectorStar();
				CreateDefaultMenuObject(traceFormatMenuVectorStar, "TraceFormatMenu", "TraceFormatMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("TraceFormatMenu", traceFormatMenuVectorStar);

				scaleMenuVectorStar = new VectorStarMenus.ScaleMenuVectorStar();
				CreateDefaultMenuObject(scaleMenuVectorStar, "ScaleMenu", "ScaleMenu", GUIEnum.FrontPanelKeys.Scale);
				menuCollections.Add("ScaleMenu", scaleMenuVectorStar);

				displayMenuVectorStar = new VectorStarMenus.DisplayMenuVectorStar();
				CreateDefaultMenuObject(displayMenuVectorStar, "DisplayMenu", "DisplayMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("DisplayMenu", displayMenuVectorStar);

				smithImpedMenuVectorStar = new VectorStarMenus.SmithImpedMenuVectorStar();
				CreateDefaultMenuObject(smithImpedMenuVectorStar, "SmithImpedMenu", "SmithWithImpedanceMenu", GUIEnum.FrontPanelKeys.Display);
				menuCollections.Add("SmithImpedMenu", smithImpedMenuVectorStar);
			}
		}
	}
}
