/*
 * Declares the state of a Windows Forms user control that implements IMenuCollections: one
 * reference per menu page, plus the services and helpers those pages are used with. Many menu
 * pages come in up to three forms: a type from the Menus namespace, a VectorStarMenus type and a
 * KrakatoaMenus type. Each form has its own separately typed field. Every menu field starts as
 * null, so any read of one has to come after it is assigned. A string-keyed IMenu dictionary, a
 * flag that starts false, and references to display, table-dialog, system-control,
 * keyboard-filter, channel and object-factory services make up the shared state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.Events;
using SolriFen.MenuComponents.Menus;
using SolriFen.MenuComponents.VectorStarMenus;
using SolriFen.MenuComponents.KrakatoaMenus;
using SolriFen.TextBoxComponents;
using SolriFen.TablesDialogsComponents;


using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_DisplayControl;
using BrireZo;


namespace SolriFen.MenuComponents
{
    public partial class MenuController : UserControl, IMenuCollections
    {
        /// <summary>
        /// A field with no access modifier is private in a C# class, so these fields have the same
        /// access as the ones marked private further down. The MenuComponents prefix is looked up
        /// from inside SolriFen.MenuComponents and resolves outward to SolriFen.MenuComponents.
        /// Adding a type or namespace named MenuComponents inside SolriFen.MenuComponents would
        /// change what every one of these qualifiers points to.
        /// </summary>
        MenuComponents.Menus.ChanLayoutMenu channelLayoutMenu;
        /// <summary>
        /// The Menus qualifier is needed here. Both the Menus namespace and System.Windows.Forms
        /// are imported, and the Windows Forms namespace can also contain a MainMenu type. A bare
        /// MainMenu could then be ambiguous and fail to compile.
        /// </summary>
        MenuComponents.Menus.MainMenu mainMenu;
		/// <summary>
		/// The VectorStarMenus and KrakatoaMenus fields are declared with their own concrete types.
		/// A field of one family cannot be given an instance of another family's class unless the
		/// types are related by inheritance, which this declaration does not show.
		/// </summary>
		MenuComponents.VectorStarMenus.MainMenuVectorStar mainMenuVectorStar;
        /// <summary>
        /// This is the Krakatoa counterpart of the main menu. It has no initializer and holds null
        /// until it is assigned, like its two siblings.
        /// </summary>
        MenuComponents.KrakatoaMenus.MainMenuKrakatoa mainMenuKrakatoa;
        /// <summary>
        /// The channel menu has only a Menus-namespace field; no VectorStar or Krakatoa variant is
        /// declared for it.
        /// </summary>
        MenuComponents.Menus.ChannelMenu channelMenu;
        MenuComponents.Menus.AveragingMenu averagingMenu;
		MenuComponents.VectorStarMenus.AveragingMenuVectorStar averagingMenuVectorStar;
        MenuComponents.KrakatoaMenus.AveragingMenuKrakatoa averagingMenuKrakatoa;
        MenuComponents.Menus.DisplayMenu displayMenu;
		MenuComponents.VectorStarMenus.DisplayMenuVectorStar displayMenuVectorStar;
        MenuComponents.KrakatoaMenus.DisplayMenuKrakatoa displayMenuKrakatoa;
        /// <summary>
        /// The display area setup menu has only a Menus-namespace field, while the trace layout
        /// menu below it has all three variants.
        /// </summary>
        MenuComponents.Menus.DisplayAreaSetupMenu displayAreaSetupMenu;
        MenuComponents.Menus.TraceLayoutMenu traceLayoutMenu;
		MenuComponents.VectorStarMenus.TraceLayoutMenuVectorStar traceLayoutMenuVectorStar;
        MenuComponents.KrakatoaMenus.TraceLayoutMenuKrakatoa traceLayoutMenuKrakatoa;

        /// <summary>
        /// The measurement TR menu is one of the pages with all three variants. A change that adds
        /// or removes one of them needs the matching field kept in step.
        /// </summary>
        MenuComponents.Menus.MeasurementTRMenu measurementTRMenu;
		MenuComponents.VectorStarMenus.MeasurementTRMenuVectorStar measurementTRMenuVectorStar;
        MenuComponents.KrakatoaMenus.MeasurementTRMenuKrakatoa measurementTRMenuKrakatoa;
        /// <summary>
        /// The post-processing order menu is declared only from the Menus namespace.
        /// </summary>
        MenuComponents.Menus.PostProcessingOrderMenu postProcessingOrderMenu;
        /// <summary>
        /// The sweep setup menu has three variants, one per family, each with its own field.
        /// </summary>
        MenuComponents.Menus.SweepSetupMenu sweepSetupMenu;
		MenuComponents.VectorStarMenus.SweepSetupMenuVectorStar sweepSetupMenuVectorStar;
        MenuComponents.KrakatoaMenus.SweepSetupMenuKrakatoa sweepSetupMenuKrakatoa;
        /// <summary>
        /// Trigger setup exists only as a Menus type, but trigger source has three variants.
        /// </summary>
        MenuComponents.Menus.TriggerSetupMenu triggerSetupMenu;
        MenuComponents.Menus.TriggerSourceMenu triggerSourceMenu;
		MenuComponents.VectorStarMenus.TriggerSourceMenuVectorStar triggerSourceMenuVectorStar;
        MenuComponents.KrakatoaMenus.TriggerSourceMenuKrakatoa triggerSourceMenuKrakatoa;
		/// <summary>
		/// Hold conditions is declared only in the VectorStar and Krakatoa families; there is no
		/// Menus-namespace field for it.
		/// </summary>
		MenuComponents.VectorStarMenus.HoldConditionsMenuVectorStar holdConditionsMenuVectorStar;
        MenuComponents.KrakatoaMenus.HoldConditionsMenuKrakatoa holdConditionsMenuKrakatoa;
        MenuComponents.Menus.TriggerMenu triggerMenu;
		MenuComponents.VectorStarMenus.TriggerMenuVectorStar triggerMenuVectorStar;
        MenuComponents.KrakatoaMenus.TriggerMenuKrakatoa triggerMenuKrakatoa;
        /// <summary>
        /// The sweep types menu has three variants. Sweep config, declared next, exists only as a
        /// KrakatoaMenus type.
        /// </summary>
        MenuComponents.Menus.SweepTypesMenu sweepTypesMenu;
		MenuComponents.VectorStarMenus.SweepTypesMenuVectorStar sweepTypesMenuVectorStar;
        MenuComponents.KrakatoaMenus.SweepTypesMenuKrakatoa sweepTypesMenuKrakatoa;
        /// <summary>
        /// The explicit null gives the same starting value as the default for any reference field.
        /// It changes nothing compared with the fields around it that have no initializer.
        /// </summary>
        MenuComponents.KrakatoaMenus.SweepConfigMenu sweepConfigMenu=null;
        /// <summary>
        /// The power sweep frequency and linear segmented sweep frequency menus have only
        /// Menus-namespace fields.
        /// </summary>
        MenuComponents.Menus.PowerSweepFrequencyMenu powerSweepFrequencyMenu;
        MenuComponents.Menus.LinSegSweepFrequencyMenu linSegSweepFrequencyMenu;
        /// <summary>
        /// The IF bandwidth and trace menus are declared only from the Menus namespace.
        /// </summary>
        MenuComponents.Menus.IFBWMenu ifbwMenu;
        MenuComponents.Menus.TraceMenu traceMenu;
        /// <summary>
        /// The scale menu has three variants. The Smith chart scaling menu comes from the nested
        /// Menus.Scale namespace, which the using list does not import, so it needs the full
        /// qualifier.
        /// </summary>
        MenuComponents.Menus.ScaleMenu scaleMenu;
		MenuComponents.VectorStarMenus.ScaleMenuVectorStar scaleMenuVectorStar;
        MenuComponents.KrakatoaMenus.ScaleMenuKrakatoa scaleMenuKrakatoa;
		MenuComponents.Menus.Scale.SmithChartScalingMenu smithChartScalingMenu;
		/// <summary>
		/// The user-defined numerator and denominator menus are declared only as Menus types.
		/// </summary>
		MenuComponents.Menus.UserDefinedNumeratorMenu userDefinedNumeratorMenu;
		MenuComponents.Menus.UserDefinedDenominatorMenu userDefinedDenominatorMenu;
        MenuComponents.Menus.ExternalAnalogIn1Menu externalAnalogIn1Menu;
        MenuComponents.Menus.ExternalAnalogIn2Menu externalAnalogIn2Menu;
        /// <summary>
        /// The trace format menu has three variants.
        /// </summary>
        MenuComponents.Menus.TraceFormatMenu traceFormatMenu;
		MenuComponents.VectorStarMenus.TraceFormatMenuVectorStar traceFormatMenuVectorStar;
        MenuComponents.KrakatoaMenus.TraceFormatMenuKrakatoa traceFormatMenuKrakatoa;
        /// <summary>
        /// For view traces, the Krakatoa field is declared before the VectorStar and Menus fields.
        /// Declaration order only affects the order of field initializers, and none of these three
        /// has one.
        /// </summary>
        MenuComponents.KrakatoaMenus.ViewTraceMenuKrakatoa viewTracesMenuKrakatoa;
        MenuComponents.VectorStarMenus.ViewTraceMenuVectorStar viewTracesMenuVectorStar;
        MenuComponents.Menus.ViewTraceMenu viewTracesMenu;
        /// <summary>
        /// The linear polar and data trace operation menus are declared only as Menus types.
        /// </summary>
        MenuComponents.Menus.LinearPolarMenu linearPolarMenu;
        MenuComponents.Menus.DataTraceOperationMenu dataTraceOperationMenu;
        /// <summary>
        /// The limit menu and the edit limit line menu each have three variants.
        /// </summary>
        MenuComponents.Menus.LimitMenu limitMenu;
		MenuComponents.VectorStarMenus.LimitMenuVectorStar limitMenuVectorStar;
        MenuComponents.KrakatoaMenus.LimitMenuKrakatoa limitMenuKrakatoa;
        MenuComponents.Menus.EditLimitLineMenu editLimitLineMenu;
		MenuComponents.VectorStarMenus.EditLimitLineMenuVectorStar editLimitLineMenuVectorStar;
        MenuComponents.KrakatoaMenus.EditLimitLineMenuKrakatoa editLimitLineMenuKrakatoa;
        /// <summary>
        /// The application menu exists only as a Menus type.
        /// </summary>
        MenuComponents.Menus.ApplicationMenu applicationMenu;

        /// <summary>
        /// The linear/log frequency menu has only a Menus field. Multiple source setup, declared
        /// next, exists only in the VectorStar and Krakatoa families.
        /// </summary>
        MenuComponents.Menus.LinLogFrequencyMenu linLogFrequencyMenu;
		MenuComponents.VectorStarMenus.MultipleSourceSetupMenuVectorStar multipleSourceSetupMenuVectorStar;
        MenuComponents.KrakatoaMenus.MultipleSourceSetupMenuKrakatoa multipleSourceSetupMenuKrakatoa;
        /// <summary>
        /// The linear/log frequency power menu has three variants.
        /// </summary>
        MenuComponents.Menus.LinLogFreqPowerMenu linLogFreqPowerMenu;
		MenuComponents.VectorStarMenus.LinLogFreqPowerMenuVectorStar linLogFreqPowerMenuVectorStar;
        MenuComponents.KrakatoaMenus.LinLogFreqPowerMenuKrakatoa linLogFreqPowerMenuKrakatoa;
        /// <summary>
        /// These fields are marked private explicitly. That matches the implicit access of the
        /// unmarked fields above.
        /// </summary>
        private MenuComponents.Menus.SegmentedSweepPowerMenu segmentedSweepPowerMenu;
        private MenuComponents.Menus.PowerSweepPowerMenu powerSweepPowerMenu;
        private MenuComponents.Menus.MFGCPowerMenu mfgcPowerMenu;

		/// <summary>
		/// Receiver calibration is declared only in the VectorStar and Krakatoa families.
		/// </summary>
		MenuComponents.VectorStarMenus.PerformRcvrCalMenuVectorStar performRcvrCalMenuVectorStar;
        MenuComponents.KrakatoaMenus.PerformRcvrCalMenuKrakatoa performRcvrCalMenuKrakatoa;

        /// <summary>
        /// The TR response menu has one field per family.
        /// </summary>
        MenuComponents.Menus.ResponseMenuTr responseMenuTr;
		MenuComponents.VectorStarMenus.ResponseMenuTrVectorStar responseMenuTrVectorStar;
        MenuComponents.KrakatoaMenus.ResponseMenuTrKrakatoa responseMenuTrKrakatoa;

        /// <summary>
        /// Despite its suffix, this field's declared type is Menus.ResponseMenuTr2, the same type
        /// as responseMenuTr2 further down. Both fields accept the same class, and each holds its
        /// own reference.
        /// </summary>
        MenuComponents.Menus.ResponseMenuTr2 responseMenuTr2Krakatoa;

        /// <summary>
        /// The one-port RF calibration selection menu is declared only as a Menus type.
        /// </summary>
        MenuComponents.Menus.OnePortRFCalSelMenu onePortRFCalSelMenu;

        /// <summary>
        /// The edit segmented sweep menu has three variants.
        /// </summary>
        MenuComponents.Menus.EditSegmentedSweepMenu editSegmentedSweepMenu;
		MenuComponents.VectorStarMenus.EditSegmentedSweepMenuVectorStar editSegmentedSweepMenuVectorStar;
        MenuComponents.KrakatoaMenus.EditSegmentedSweepMenuKrakatoa editSegmentedSweepMenuKrakatoa;
        /// <summary>
        /// The external, out and GPIB trigger setup menus are declared only as Menus types.
        /// </summary>
        MenuComponents.Menus.TriggerExternalSetupMenu triggerExternalSetupMenu;
        MenuComponents.Menus.TriggerOutSetupMenu triggerOutSetupMenu;
        MenuComponents.Menus.TriggerGPIBSetupMenu triggerGPIBSetupMenu;
		/// <summary>
		/// The reference plane menu has three variants; the dielectric submenu exists only as a
		/// Menus type.
		/// </summary>
		MenuComponents.Menus.ReferencePlaneMenu referencePlaneMenu;
		MenuComponents.VectorStarMenus.ReferencePlaneMenuVectorStar referencePlaneMenuVectorStar;
        MenuComponents.KrakatoaMenus.ReferencePlaneMenuKrakatoa referencePlaneMenuKrakatoa;
		MenuComponents.Menus.RefPlaneDielectricMenu refPlaneDielectricMenu;
        MenuComponents.Menus.MixerSetupMenu mixerSetupMenu;
        /// <summary>
        /// The system menu has three variants. The time domain, manual RF cal, system setup and
        /// several perform-cal menus that follow have only Menus fields.
        /// </summary>
        private MenuComponents.Menus.SystemMenu systemMenu;
		private MenuComponents.VectorStarMenus.SystemMenuVectorStar systemMenuVectorStar;
        private MenuComponents.KrakatoaMenus.SystemMenuKrakatoa systemMenuKrakatoa;
        private MenuComponents.Menus.TimeDomainMenu timeDomainMenu;
        private MenuComponents.Menus.RFCalManualCalMenu rfCalManualCalMenu;
        private MenuComponents.Menus.SystemSetupMenu systemSetupMenu;
        private MenuComponents.Menus.RFCalPerform12TermCalMenu rfCalPerform12TermCalMenu;
        private MenuComponents.Menus.RFCalPerform2PortCalMenu rfCalPerform2PortCalMenu;
        private MenuComponents.Menus.RFCalPerform1PortCalMenu rfCalPerform1PortCalMenu;
        private MenuComponents.Menus.RFCalPerform12TermCalReflMenu rfCalPerform12TermCalReflMenu;
        /// <summary>
        /// The RF perform-cal menu is the only one of the perform-cal group here with all three
        /// variants.
        /// </summary>
        private MenuComponents.Menus.RFCalPerformCalMenu rfCalPerformCalMenu;
        private MenuComponents.VectorStarMenus.RFCalPerformCalMenuVectorStar rfCalPerformCalMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalPerformCalMenuKrakatoa rfCalPerformCalMenuKrakatoa;
        /// <summary>
        /// The diagnostics menu has three variants.
        /// </summary>
        private MenuComponents.Menus.DiagnosticsMenu diagnosticsMenu;
		private MenuComponents.VectorStarMenus.DiagnosticsMenuVectorStar diagnosticsMenuVectorStar;
        private MenuComponents.KrakatoaMenus.DiagnosticsMenuKrakatoa diagnosticsMenuKrakatoa;
        /// <summary>
        /// Troubleshooting has a Menus field and a Krakatoa field but no VectorStar field. The
        /// analog monitor lines page is a KrakatoaMenus type whose class name has no Menu suffix.
        /// </summary>
        private MenuComponents.Menus.TroubleshootingMenu troubleshootingMenu;
        private MenuComponents.KrakatoaMenus.TroubleshootingMenuKrakatoa troubleshootingMenuKrakatoa;
        private MenuComponents.KrakatoaMenus.AnalogMonitorLines analogMonitorLinesMenu;
        private MenuComponents.Menus.HardwareCalibrationMenu hardwareCalibrationMenu;
        private MenuComponents.Menus.ImpedanceTransformationMenu impedanceTransformationMenu;
        private MenuComponents.Menus.MaxDataPointSetupMenu maxDataPointSetupMenu;
        private MenuComponents.Menus.PresetSetupMenu presetSetupMenu;
        private MenuComponents.Menus.PowerOnSetupMenu powerOnSetupMenu;
        private MenuComponents.Menus.RFCalLineTypeMenu rfCalLineTypeMenu;
        private MenuComponents.Menus.RFCalCalMethodMenu rfCalCalMethodMenu;
        /// <summary>
        /// The Smith admittance menu is Menus-only, while the Smith impedance menu has three
        /// variants.
        /// </summary>
        private MenuComponents.Menus.SmithAdmittanceMenu smithAdmittanceMenu;
        private MenuComponents.Menus.SmithImpedMenu smithImpedMenu;
		private MenuComponents.VectorStarMenus.SmithImpedMenuVectorStar smithImpedMenuVectorStar;
        private MenuComponents.KrakatoaMenus.SmithImpedMenuKrakatoa smithImpedMenuKrakatoa;
        /// <summary>
        /// The RF cal calibrate, marker and second marker menus each have three variants.
        /// </summary>
        private MenuComponents.Menus.RFCalCalibrateMenu rfCalCalibrateMenu;
		private MenuComponents.VectorStarMenus.RFCalCalibrateMenuVectorStar rfCalCalibrateMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalCalibrateMenuKrakatoa rfCalCalibrateMenuKrakatoa;
        private MenuComponents.Menus.MarkerMenu markerMenu;
		private MenuComponents.VectorStarMenus.MarkerMenuVectorStar markerMenuVectorStar;
        private MenuComponents.KrakatoaMenus.MarkerMenuKrakatoa markerMenuKrakatoa;
        private MenuComponents.Menus.Marker2Menu marker2Menu;
		private MenuComponents.VectorStarMenus.Marker2MenuVectorStar marker2MenuVectorStar;
        private MenuComponents.KrakatoaMenus.Marker2MenuKrakatoa marker2MenuKrakatoa;
        /// <summary>
        /// The marker clear and marker readout location menus are declared only as Menus types.
        /// </summary>
        private MenuComponents.Menus.MarkerClearMenu markerClearMenu;
        private MenuComponents.Menus.MarkerReadoutLocMenu markerReadoutLocMenu;
        private MenuComponents.Menus.RFCalTwoPortTransmissionPortSelMenu rfCalTwoPortTransmissionPortSelMenu;
        /// <summary>
        /// The RF cal TR menu has three variants.
        /// </summary>
        private MenuComponents.Menus.RFCalTRMenu rfCalTRMenu;
        private MenuComponents.VectorStarMenus.RFCalTRMenuVectorStar rfCalTRMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalTRMenuKrakatoa rfCalTRMenuKrakatoa;
        private MenuComponents.Menus.RFCalPerform1Path2PortMenu rfCalPerform1Path2PortMenu;
        private MenuComponents.Menus.RFCalPerformReflectionBothPortsMenu rfCalPerformReflectionBothPortsMenu;
        private MenuComponents.Menus.RFCalPerformTransFreqRespCalMenu rfCalPerformTransFreqRespCalMenu;
        /// <summary>
        /// The modify cal setup menu has three variants, and so does trace math just below. The
        /// intra-trace operation menu between them is Menus-only.
        /// </summary>
        private MenuComponents.Menus.RFCalModifyCalSetupMenu rfCalModifyCalSetupMenu;
        private MenuComponents.VectorStarMenus.RFCalModifyCalSetupMenuVectorStar rfCalModifyCalSetupMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalModifyCalSetupMenuKrakatoa rfCalModifyCalSetupMenuKrakatoa;
        private MenuComponents.Menus.IntraTraceOperationMenu intraTraceOperationMenu;
        private MenuComponents.Menus.TraceMathMenu traceMathMenu;
        private MenuComponents.VectorStarMenus.TraceMathMenuVectorStar traceMathMenuVectorStar;
        private MenuComponents.KrakatoaMenus.TraceMathMenuKrakatoa traceMathMenuKrakatoa;
        private MenuComponents.Menus.ConversionMenu conversionMenu;
        private MenuComponents.Menus.RFCalPerformReflectionResponseMenu rfCalPerformReflectionResponseMenu;
        private MenuComponents.Menus.RFCalPerformSlidingLoadTwoPortMenu rfCalPerformSlidingLoadTwoPortMenu;
        private MenuComponents.Menus.RFCalPerformSlidingLoadOnePortMenu rfCalPerformSlidingLoadOnePortMenu;
        /// <summary>
        /// The external source selection and setup menus, and the power calibration menus that
        /// follow, are declared only as Menus types.
        /// </summary>
        private MenuComponents.Menus.ExternalSrcSelectionMenu externalSrcSelectionMenu;
        private MenuComponents.Menus.ExternalSrcSetupMenu externalSrcSetupMenu;
        private MenuComponents.Menus.PowerCalibrationMenu powerCalibrationMenu;
        private MenuComponents.Menus.PerformFlatnessCalMenu performFlatnessCalMenu;
        private MenuComponents.Menus.PerformPowerCalMenu performPowerCalMenu;
        /// <summary>
        /// ALC calibration has a Menus field and a Krakatoa field.
        /// </summary>
        private MenuComponents.Menus.AlcCalibrationMenu alcCalibrationMenu;
        private MenuComponents.KrakatoaMenus.AlcCalibrationMenuKrakatoa alcCalibrationMenuKrakatoa;
        /// <summary>
        /// The ten-megahertz calibration menu is a Menus type, while the hundred-megahertz one is
        /// declared only in KrakatoaMenus.
        /// </summary>
        private MenuComponents.Menus.TenMhzCalMenu tenMhzCalMenu;
        private MenuComponents.KrakatoaMenus.HundredMhzCalMenu hundredMhzCalMenu;
        /// <summary>
        /// The cal kit menu has three variants.
        /// </summary>
        private MenuComponents.Menus.CalKitMenu calKitMenu;
        private MenuComponents.VectorStarMenus.CalKitMenuVectorStar calKitMenuVectorStar;
        private MenuComponents.KrakatoaMenus.CalKitMenuKrakatoa calKitMenuKrakatoa;
        /// <summary>
        /// This type lives in the nested Menus.RFCalibration namespace. The using list does not
        /// import that namespace, so it needs the full path.
        /// </summary>
        private MenuComponents.Menus.RFCalibration.RFCalPerformTwoPortReflectionResponseMenu rfCalPerformTwoPortReflectionResponseMenu;
        private MenuComponents.Menus.AlcCalCalPhaseMenu alcCalCalPhaseMenu;
        private MenuComponents.Menus.AlcCalCalFreqMenu alcCalCalFreqMenu;
        /// <summary>
        /// Sweep delay type and peripheral test come from the nested Menus.SweepSetup and
        /// Menus.Diagnostics namespaces.
        /// </summary>
        private MenuComponents.Menus.SweepSetup.SweepDelayTypeMenu sweepDelayTypeMenu;
        private MenuComponents.Menus.Diagnostics.PeripheralTestMenu peripheralTestMenu;
        /// <summary>
        /// The hold functions menu has three variants.
        /// </summary>
        private MenuComponents.Menus.HoldFunctionsMenu holdFunctionsMenu;
		private MenuComponents.VectorStarMenus.HoldFunctionsMenuVectorStar holdFunctionsMenuVectorStar;
        private MenuComponents.KrakatoaMenus.HoldFunctionsMenuKrakatoa holdFunctionsMenuKrakatoa;
        private MenuComponents.Menus.SweepTimeSetupMenu sweepTimeSetupMenu;
        /// <summary>
        /// External source control is a Menus type, and internal source control is a KrakatoaMenus
        /// type.
        /// </summary>
        private MenuComponents.Menus.ExtSrcControlMenu extSrcControlMenu;
        private MenuComponents.KrakatoaMenus.IntSrcControlMenu intSrcControlMenu;
        /// <summary>
        /// The system utility menu has three variants.
        /// </summary>
        private MenuComponents.Menus.SystemUtilityMenu systemUtilityMenu;
		private MenuComponents.VectorStarMenus.SystemUtilityMenuVectorStar systemUtilityMenuVectorStar;
        private MenuComponents.KrakatoaMenus.SystemUtilityMenuKrakatoa systemUtilityMenuKrakatoa;
        /// <summary>
        /// timeDMenu is typed as Menus.TimeDomain, a different class from Menus.TimeDomainMenu,
        /// which is held in timeDomainMenu.
        /// </summary>
        private MenuComponents.Menus.TimeDomain timeDMenu;
        /// <summary>
        /// The time domain gate, range, window, extrapolation, DC term and zoom menus are all
        /// declared only as Menus types.
        /// </summary>
        private MenuComponents.Menus.TDGateFunctionMenu tdGateFunctionMenu;
        private MenuComponents.Menus.TDGateShapeMenu tdGateShapeMenu;
        private MenuComponents.Menus.TDGateSetupMenu tdGateSetupMenu;
        private MenuComponents.Menus.TDRangeSetupMenu tdRangeSetupMenu;
        private MenuComponents.Menus.TDWindowShapeMenu tdWindowShapeMenu;
        private MenuComponents.Menus.TDExtrapMethodMenu tdExtrapMethodMenu;
        private MenuComponents.Menus.TDDCTermMenu tddcTermMenu;
        private MenuComponents.Menus.TDTimeZoomMenu tdTimeZoomMenu;
        private MenuComponents.Menus.ImpedanceGrphMenu impedanceGrphMenu;
        private MenuComponents.Menus.LogPolarMenu logPolarMenu;
        
        /// <summary>
        /// The LRX line match and LRX reflective menus exist only in the VectorStar and Krakatoa
        /// families.
        /// </summary>
        private MenuComponents.VectorStarMenus.RFCalPerformLRXLineMatchMenuVectorStar rfCalPerformLRXLineMatchMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalPerformLRXLineMatchMenuKrakatoa rfCalPerformLRXLineMatchMenuKrakatoa;

        private MenuComponents.VectorStarMenus.RFCalPerformLRXReflectiveMenuVectorStar rfCalPerformLRXReflectiveMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalPerformLRXReflectiveMenuKrakatoa rfCalPerformLRXReflectiveMenuKrakatoa;
        private MenuComponents.Menus.TDTimeDefinitionMenu tdTimeDefinitionMenu;
        private MenuComponents.Menus.IntraTraceSelectOpMenu intraTraceSelectOpMenu;
        private MenuComponents.Menus.LOLevelCalMenu loLevelCalMenu;
        /// <summary>
        /// The auto cal menu has three variants, with the Krakatoa field declared before the
        /// VectorStar field.
        /// </summary>
        private MenuComponents.Menus.RFCalAutoCalMenu rfCalAutoCalMenu;
        private MenuComponents.KrakatoaMenus.RFCalAutoCalMenuKrakatoa rfCalAutoCalMenuKrakatoa;
        private MenuComponents.VectorStarMenus.RFCalAutoCalMenuVectorStar rfCalAutoCalMenuVectorStar;
        /// <summary>
        /// The thru update and auto cal characterization menus each have three variants.
        /// </summary>
        private MenuComponents.Menus.RFCalPerformThruUpdateMenu rfCalPerformThruUpdateMenu;
        private MenuComponents.VectorStarMenus.RFCalPerformThruUpdateMenuVectorStar rfCalPerformThruUpdateMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalPerformThruUpdateMenuKrakatoa rfCalPerformThruUpdateMenuKrakatoa;
        private MenuComponents.Menus.UtilityAutoCalCharacterizationMenu utilityAutoCalCharacterizationMenu;
		private MenuComponents.VectorStarMenus.UtilityAutoCalCharacterizationMenuVectorStar utilityAutoCalCharacterizationMenuVectorStar;
        private MenuComponents.KrakatoaMenus.UtilityAutoCalCharacterizationMenuKrakatoa utilityAutoCalCharacterizationMenuKrakatoa;
        private MenuComponents.Menus.EmbeddingDeembeddingMenu embeddingDeembeddingMenu;
        /// <summary>
        /// The marker setup menu has three variants, and so does marker search below. The function,
        /// filter, peak, range and target menus are Menus-only.
        /// </summary>
        private MenuComponents.Menus.MarkerSetupMenu markerSetupMenu;
        private MenuComponents.VectorStarMenus.MarkerSetupMenuVectorStar markerSetupMenuVectorStar;
        private MenuComponents.KrakatoaMenus.MarkerSetupMenuKrakatoa markerSetupMenuKrakatoa;
        private MenuComponents.Menus.MarkerFunctionMenu markerFunctionMenu;
        private MenuComponents.Menus.MarkerSearchMenu markerSearchMenu;
        private MenuComponents.VectorStarMenus.MarkerSearchMenuVectorStar markerSearchMenuVectorStar;
        private MenuComponents.KrakatoaMenus.MarkerSearchMenuKrakatoa markerSearchMenuKrakatoa;
        private MenuComponents.Menus.MarkerFilterParametersMenu markerFilterParametersMenu;
        private MenuComponents.Menus.MarkerSearchPeakMenu markerSearchPeakMenu;
        private MenuComponents.Menus.MarkerSearchRangeMenu markerSearchRangeMenu;
        private MenuComponents.Menus.MarkerSearchTargetMenu markerSearchTargetMenu;
        /// <summary>
        /// The marker CW and second marker CW menus each have three variants.
        /// </summary>
        private MenuComponents.Menus.MarkerCwMenu markerCwMenu;
        private MenuComponents.VectorStarMenus.MarkerCwMenuVectorStar markerCwMenuVectorStar;
        private MenuComponents.KrakatoaMenus.MarkerCwMenuKrakatoa markerCwMenuKrakatoa;
        private MenuComponents.Menus.Marker2CwMenu marker2CwMenu;
        private MenuComponents.VectorStarMenus.Marker2CwMenuVectorStar marker2CwMenuVectorStar;
        private MenuComponents.KrakatoaMenus.Marker2CwMenuKrakatoa marker2CwMenuKrakatoa;
        private MenuComponents.Menus.BBorMMWaveSetupMenu bBorMMWaveSetupMenu;
        private MenuComponents.Menus.SaveLoadDataFileMenu saveLoadDataFileMenu;
        private MenuComponents.Menus.HardwareCalApplyMenu hardwareCalApplyMenu;
        /// <summary>
        /// RF cal options exists only in the VectorStar and Krakatoa families.
        /// </summary>
        private MenuComponents.VectorStarMenus.RFCalOptionsMenuVectorStar rfCalOptionsMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalOptionsMenuKrakatoa rfCalOptionsMenuKrakatoa;
        private MenuComponents.Menus.SingleCwFrequencyMenu singleCwFrequencyMenu;
        /// <summary>
        /// The external module menu comes from the nested Menus.BroadBandMMWave namespace.
        /// </summary>
        private MenuComponents.Menus.BroadBandMMWave.ExternalModuleMenu externalModuleMenu;
        private MenuComponents.Menus.SystemRemoteInterfaceMenu systemRemoteInterfaceMenu;
        private MenuComponents.Menus.RemoteLanguageSelectionMenu remoteLanguageSelectionMenu;
        private MenuComponents.Menus.ExtSrcAddressSetupMenu extSrcAddressSetupMenu;
        private MenuComponents.Menus.NetworkInterfaceMenu networkInterfaceMenu;
        private MenuComponents.Menus.LinIndexedSegSweepFrequencyMenu linIndexedSegSweepFrequencyMenu;
        private MenuComponents.Menus.SystemRearPanelMenu systemRearPanelMenu;
        /// <summary>
        /// The response parameter menu has three variants.
        /// </summary>
        private MenuComponents.Menus.ResponseParamMenu responseParamMenu;
        private MenuComponents.VectorStarMenus.ResponseParamMenuVectorStar responseParamMenuVectorStar;
        private MenuComponents.KrakatoaMenus.ResponseParamMenuKrakatoa responseParamMenuKrakatoa;
        private MenuComponents.Menus.MarkerIndexBasedMenu markerIndexBasedMenu;
        private MenuComponents.Menus.Marker2IndexBasedMenu marker2IndexBasedMenu;
        private MenuComponents.Menus.FileMenu fileMenu;
        private MenuComponents.Menus.MiscSetupMenu miscSetupMenu;
        private MenuComponents.Menus.PowerSetupMenu powerSetupMenu;
        /// <summary>
        /// The external module control menu comes from the nested Menus.MultipleSource namespace.
        /// </summary>
        private MenuComponents.Menus.MultipleSource.ExtModuleCtrlMenu extModuleCtrlMenu;
        private MenuComponents.Menus.SaveHardwareCalMenu saveHardwareCalMenu;
        private MenuComponents.Menus.RecallHardwareCalMenu recallHardwareCalMenu;
        private MenuComponents.Menus.RcvrCalUtilitiesMenu rcvrCalUtilitiesMenu;
        private MenuComponents.Menus.SystemAttenuatorsMenu systemAttenuatorsMenu;
        private MenuComponents.Menus.PowerSweepPortPowerMenu powerSweepPortPowerMenu;
        /// <summary>
        /// The receiver setup menu comes from the nested Menus.Power.PowerCalibration.RcvrCal
        /// namespace.
        /// </summary>
        private MenuComponents.Menus.Power.PowerCalibration.RcvrCal.ReceiverSetupMenu receiverSetupMenu;
        private MenuComponents.Menus.MFGCSetupMenu mfgcSetupMenu;
        private MenuComponents.Menus.PowerLinearFlatnessCalibrationMenu powerLinearFlatnessCalibrationMenu;
        private MenuComponents.Menus.TriggerManualSetupMenu triggerManualSetupMenu;
        private MenuComponents.Menus.SnpSetupMenu snpSetupMenu;
        private MenuComponents.Menus.PowerSweepSinglePowerMenu powerSweepSinglePowerMenu;
        private MenuComponents.Menus.MarkerSearchMultiPeakMenu markerSearchMultiPeakMenu;
        private MenuComponents.Menus.MarkerSearchMultiTargetMenu markerSearchMultiTargetMenu;
        private MenuComponents.Menus.MarkerNotchParamMenu markerNotchParamMenu;
        private MenuComponents.Menus.MarkerAdvancedSearchMenu markerAdvancedSearchMenu;
		/// <summary>
		/// The factory cal menu exists only in the VectorStar and Krakatoa families. The smart cal
		/// utility menu exists only as a Krakatoa type.
		/// </summary>
		private MenuComponents.VectorStarMenus.FactoryCalMenuVectorStar factoryCalMenuVectorStar;
        private MenuComponents.KrakatoaMenus.FactoryCalMenuKrakatoa factoryCalMenuKrakatoa;
        private MenuComponents.KrakatoaMenus.SmartCalUtilMenuKrakatoa smartCalUtilMenuKrakatoa;
        /// <summary>
        /// This ResponseSelMenu comes from the nested Menus.Display.GainCompression namespace, so
        /// the full path keeps it apart from any same-named type elsewhere.
        /// </summary>
        private MenuComponents.Menus.Display.GainCompression.ResponseSelMenu responseSelMenu;
        private MenuComponents.Menus.ExtTestSetSetupMenu extTestSetSetupMenu;
        private MenuComponents.Menus.ResponseMenuTr2 responseMenuTr2;
        private MenuComponents.Menus.TracesResponseSetupMenu tracesResponseSetupMenu;
        private MenuComponents.Menus.RFCalibration.RFCalPerformAutocalMenu rfCalPerformAutocalMenu;
        /// <summary>
        /// The Krakatoa and VectorStar autocal perform menus also live in RFCalibration namespaces
        /// nested inside their own families.
        /// </summary>
        private MenuComponents.KrakatoaMenus.RFCalibration.RFCalPerformAutocalMenuKrakatoa rfCalPerformAutocalMenuKrakatoa;
        private MenuComponents.VectorStarMenus.RFCalibration.RFCalPerformAutocalMenuVectorStar rfCalPerformAutocalMenuVectorStar;
        private MenuComponents.Menus.Response.MixedModeTwoPortMenuTr mixedModeTwoPortMenuTr;
        /// <summary>
        /// The one-port cal setup, reflective device, sliding load and reciprocal thru menus each
        /// have three variants.
        /// </summary>
        private MenuComponents.Menus.RFCalPerform1PortCalSetupMenu rfCalPerform1PortCalSetupMenu;
		private MenuComponents.VectorStarMenus.RFCalPerform1PortCalSetupMenuVectorStar rfCalPerform1PortCalSetupMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalPerform1PortCalSetupMenuKrakatoa rfCalPerform1PortCalSetupMenuKrakatoa;
        private MenuComponents.Menus.RFCalPerformReflectiveDeviceMenu rfCalPerformReflectiveDeviceMenu;
		private MenuComponents.VectorStarMenus.RFCalPerformReflectiveDeviceMenuVectorStar rfCalPerformReflectiveDeviceMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalPerformReflectiveDeviceMenuKrakatoa rfCalPerformReflectiveDeviceMenuKrakatoa;
        private MenuComponents.Menus.RFCalPerformSlidingLoadMenu rfCalPerformSlidingLoadMenu;
		private MenuComponents.VectorStarMenus.RFCalPerformSlidingLoadMenuVectorStar rfCalPerformSlidingLoadMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalPerformSlidingLoadMenuKrakatoa rfCalPerformSlidingLoadMenuKrakatoa;
        private MenuComponents.Menus.RFCalPerformThruRecipMenu rfCalPerformThruRecipMenu;
		private MenuComponents.VectorStarMenus.RFCalPerformThruRecipMenuVectorStar rfCalPerformThruRecipMenuVectorStar;
        private MenuComponents.KrakatoaMenus.RFCalPerformThruRecipMenuKrakatoa rfCalPerformThruRecipMenuKrakatoa;

        /// <summary>
        /// The isolation and hybrid cal menus are declared only as Menus types.
        /// </summary>
        private MenuComponents.Menus.RFCalPerformIsolationMenu rfCalPerformIsolationMenu;
        private MenuComponents.Menus.RFCalPerformHybridCalMenu rfCalPerformHybridCalMenu;
        private MenuComponents.Menus.AlcCalCalFreqMBBMenu alcCalCalFreqMBBMenu;
        private MenuComponents.Menus.AlcCalibrationMBBMenu alcCalibrationMBBMenu;
        private MenuComponents.Menus.AlcCalSelectionMenu alcCalSelectionMenu;
        /// <summary>
        /// ALC cal selection has a Menus field and a Krakatoa field.
        /// </summary>
        private MenuComponents.KrakatoaMenus.AlcCalSelectionMenuKrakatoa alcCalSelectionMenuKrakatoa;
        private MenuComponents.Menus.WrapSetupMenu wrapSetupMenu;
        /// <summary>
        /// The hardware calibration, recall and save menus come in pairs: a ForVesuvius type from
        /// Menus and a ForKrakatoa type from KrakatoaMenus. No VectorStar variant is declared for
        /// them.
        /// </summary>
        private MenuComponents.Menus.HardwareCalibrationForVesuviusMenu hardwareCalibrationForVesuviusMenu;
        private MenuComponents.KrakatoaMenus.HardwareCalibrationForKrakatoaMenu hardwareCalibrationForKrakatoaMenu;
        private MenuComponents.Menus.TriggerBackPlaneSetupMenu triggerBackPlaneSetupMenu;
        private MenuComponents.Menus.RecallHardwareCalForVesuviusMenu recallHardwareCalForVesuviusMenu;
        private MenuComponents.KrakatoaMenus.RecallHardwareCalForKrakatoaMenu recallHardwareCalForKrakatoaMenu;
        private MenuComponents.Menus.SaveHardwareCalForVesuviusMenu saveHardwareCalForVesuviusMenu;
        private MenuComponents.KrakatoaMenus.SaveHardwareCalForKrakatoaMenu saveHardwareCalForKrakatoaMenu;
        
		/// <summary>
		/// These three are written with full namespace paths even though their namespaces are
		/// imported. Because of that, they stay unambiguous if another imported namespace declares
		/// a type with the same simple name.
		/// </summary>
		AC_MiddleTier.IObjectFactory m_objectFactory;
		AC_MiddleTierPublic.IChannelCollection channels;
		TextBoxComponents.TextBoxToolStrip numericTextBoxStrip;

        /// <summary>
        /// The dictionary starts empty when the control is constructed. With the default comparer,
        /// string keys are matched ordinally and case-sensitively. Add throws on a duplicate key,
        /// while the indexer setter replaces the existing entry. Reading the indexer with an absent
        /// key throws KeyNotFoundException, but TryGetValue returns false instead.
        /// </summary>
        Dictionary<string, IMenu> menuCollections = new Dictionary<string, IMenu>();
        /// <summary>
        /// This flag is initialized to false explicitly, which is the same as the default for a
        /// bool field.
        /// </summary>
        bool frequencyBlanking = false;

        /// <summary>
        /// No using directive imports DisplayComponents. The qualifier is resolved against the
        /// enclosing namespaces, SolriFen.MenuComponents and then SolriFen.
        /// </summary>
        DisplayComponents.DisplayController displayController;
		EventHandler ah;

		/// <summary>
		/// TableDialogController, ISystemControl, IFrontPanelKeyBoardFilter and MenuItemEventObject
		/// are written by simple name. Each must be declared in exactly one of the imported or
		/// enclosing namespaces, or the compiler reports an ambiguity.
		/// </summary>
		TableDialogController tableDialogController;
		ISystemControl systemControl;
        IFrontPanelKeyBoardFilter keyBoardFilter;
        MenuItemEventObject menuEventArg;

        EventHandler ai;

		System.EventHandler aj;
    }
}
