/*
 * Keeps a name-keyed registry of IDialog objects and tracks which dialog is active, alongside
 * references to the object factory, the channel collection, the display controller and a long set
 * of typed dialog fields. The constructor stores the factory and creates an empty registry, and
 * InitializeController must run afterwards so that CreateDialogs can fill it. The registry is
 * reachable three ways: the interface indexer, the interface enumerator over its values, and the
 * public DialogCollection property, which hands out the live dictionary itself. ActiveDialogName
 * accepts only names already in the registry, so dialogs must be registered before a name is
 * selected.
 */
namespace SolriFen.TablesDialogsComponents
{
	using System;
	using System.Windows.Forms;
  using System.Collections.Generic;

  using SolriFen.DisplayComponents;
  using SolriFen.TablesDialogsComponents.Dialogs;
  using AC_MiddleTierPublic;
  using SolriFen.TablesDialogsComponents.VectorStarDialogs;
  using SolriFen.TablesDialogsComponents.KrakatoaDialogs;
  using SolriFen.TablesDialogsComponents.ONEPortDialogs;
  
	
	public partial class DialogController : IDialogCollections
	{
		/// <summary>
		/// Active dialog held by reference; it is separate from activeDialogName, and setting
		/// either one leaves the other unchanged.
		/// </summary>
		private IDialog							activeDialog = null;
		private ISystemControl			systemControl = null;
		/// <summary>
		/// Starts empty and changes only through the ActiveDialogName setter, which requires a name
		/// that is already a registry key.
		/// </summary>
		private string							activeDialogName = string.Empty;
		/// <summary>
		/// Initialized false here and set false again by the constructor.
		/// </summary>
		private bool								dialogCreated = false;
		/// <summary>
		/// Registry of dialogs keyed by name with the default string comparer, so lookups are
		/// ordinal and case-sensitive. It is created once in the constructor and not replaced
		/// afterwards, so a reference obtained from DialogCollection keeps tracking later changes.
		/// </summary>
		private Dictionary<string, IDialog>	dialogCollections;
		private IChannelCollection	channels;
		/// <summary>
		/// Factory passed in through the constructor and kept for the controller's lifetime.
		/// </summary>
		private AC_MiddleTier.IObjectFactory	m_objectFactory;
		private SolriFen.DisplayComponents.DisplayController	displayController;
		/// <summary>
		/// Standard WinForms open and save file dialogs; both stay null until something assigns
		/// them.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog	recallDialog;
		private System.Windows.Forms.SaveFileDialog	saveDialog;

    /// <summary>
    /// Progress dialog reference; starts null.
    /// </summary>
    private MarqueProgress progressDlg = null;
    private string recallMsg = string.Empty;
    private Exception exx = null;
    private string m_strImageCache = "";

		/// <summary>
		/// Typed references to individual dialogs, each starting null. They are fields of their
		/// own, distinct from the entries in dialogCollections.
		/// </summary>
		private SolriFen.TablesDialogsComponents.Dialogs.ManualAdapterRemovalDlg manualAdapterRemovalDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.CalMergeDlg calMergeDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.NetworkExtractionDlg ntwkExtractionDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThruCharacterization thruCharacterizationDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.NetworkExtractionMainDlg ntwkExtractionMainDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.NetworkExtraction2PMainDlg ntwkExtraction2PMainDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ReferencePlaneDlg referencePlaneDialog = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FlexibleCalDlg flexCalDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FlexibleCalDlgMP flexCalDlgMP = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ViewRcvrCalDlg viewRcvrCalDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ALRMMatchInfoDlg alrmMatchInfoDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ALRMTwoBandsMatchInfoDlg alrmTwoBndMatchInfoDlg = null;
    private SolriFen.TablesDialogsComponents.Dialogs.ALRMTwoBandsMatchInfoTwoCalDlg alrmTwoBndWithTwoCalDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.NByNDlg nbyNDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TDAdvancedWindowSetupDlg tdAdvancedWindowSetup = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TDAdvancedGateSetupDlg tdAdvancedGateSetup = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FactoryRFCalSetupDlg factoryRFCalSetup = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FactoryRFCalCalibrateDlg factoryRFCalCalibrate = null;
    private SolriFen.TablesDialogsComponents.Dialogs.DiagnosticPasswordDlg diagnosticPassword = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FactoryRcvrCalCalibrateDlg factoryRcvrCalCalibrate = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ExtSrcFastTriggerDlg extSrcFastTriggerDlg = null;
    private SolriFen.TablesDialogsComponents.Dialogs.ViewGCResultDlg viewGCResultDialog = null;
    private SolriFen.TablesDialogsComponents.Dialogs.EnterMFGCModeDlg enterMFGCModeDialog = null;
    private SolriFen.TablesDialogsComponents.Dialogs.SQMPowerCalDlg sqmPowerCalDialog = null;
    private SolriFen.TablesDialogsComponents.KrakatoaDialogs.TriggerSetupDlg triggerSetupDialog = null;
    private SolriFen.TablesDialogsComponents.Dialogs.MixedModeDlg mixedModeDialog = null;
    private SolriFen.TablesDialogsComponents.Dialogs.MXPSetupDlg mxpSetupDlg = null;
    private SolriFen.TablesDialogsComponents.Dialogs.SnPSetupDlg snpSetupDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.AutoCalFourPortDlg autocalFourPort = null;
		private SolriFen.TablesDialogsComponents.Dialogs.AutoCalOnePortDlg autocalOnePort = null;
    private AutoCalOnePortWTwoPortsDlgKrakatoa autocalOnePortWTwoPortsKrakatoa = null;
    private SolriFen.TablesDialogsComponents.VectorStarDialogs.AutoCalOnePortWTwoPortsDlgVectorStar autocalOnePortWTwoPortsVectorStar = null;
    private SolriFen.TablesDialogsComponents.Dialogs.AutoCalOnePortWTwoPortsForVesuviusDlg autocalOnePortWTwoPortsForVesuvius = null;
		private SolriFen.TablesDialogsComponents.Dialogs.AutoCalTwoPortDlg autocalTwoPort = null;
    private SolriFen.TablesDialogsComponents.VectorStarDialogs.AutoCalTwoPortWTwoPortsDlgVectorStar autocalTwoPortWTwoPortsVectorStar = null;
    private AutoCalTwoPortWTwoPortsDlgKrakatoa autocalTwoPortWTwoPortsKrakatoa = null;
    private SolriFen.TablesDialogsComponents.Dialogs.AutoCalTwoPortWTwoPortsForVesuviusDlg autocalTwoPortWTwoPortsForVesuvius = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalCoaxial fourPortCalCoaxial = null;
		/// <summary>
		/// Same type as fourPortCalCoaxial but a separate field, so the two can hold different
		/// instances.
		/// </summary>
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalCoaxial fourPortCalCoaxialSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalLRLCoaxialDlg fourPortCalLRLCoaxial = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalLRLMicrostripDlg fourPortCalLRLMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalLRLWaveguideDlg fourPortCalLRMWaveguide = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalMicrostrip fourPortCalMicrostrip = null;
		/// <summary>
		/// Shares its type with fourPortCalMicrostrip and is a second, independent field of that
		/// type.
		/// </summary>
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalMicrostrip fourPortCalMicrostripSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalWaveguide fourPortCalWaveguide = null;
		/// <summary>
		/// Shares its type with fourPortCalWaveguide and is a second, independent field of that
		/// type.
		/// </summary>
		private SolriFen.TablesDialogsComponents.Dialogs.FourPortCalWaveguide fourPortCalWaveguideSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortCoaxialDlg onePortCoaxial = null;
		private OnePortCoaxialSSSTDlg onePortCalCoaxialSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortMicrostrip onePortMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortMicrostripSSST onePortMicrostripSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortTwoPortCoaxialDlg onePortTwoPortCoaxial = null;
    private SolriFen.TablesDialogsComponents.VectorStarDialogs.OnePortTwoPortCoaxialDlgVectorStar onePortTwoPortCoaxialVectorStar = null;
    private OnePortTwoPortCoaxialDlgKrakatoa onePortTwoPortCoaxialKrakatoa = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortTwoPortForVesuviusCoaxialDlg onePortTwoPortCoaxialForVesuvius = null;
		private OnePortTwoPortCoaxialSSSTDlg onePortTwoPortCoaxialSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortTwoPortMicrostrip onePortTwoPortMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortTwoPortMicrostripSSST onePortTwoPortMicrostripSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortTwoPortWaveguideDlg onePortTwoPortWaveguide = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortTwoPortWaveguideSSSTDlg onePortTwoPortWaveguideSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortWaveguideDlg onePortWaveguideDlg  = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OnePortWaveguideSSSTDlg onePortWaveguideSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ResponseCoaxDlg responseCoax = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ResponseMicrostripDlg responseMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ResponseTwoPortCoaxDlg responseTwoPortCoax = null;
    private SolriFen.TablesDialogsComponents.VectorStarDialogs.ResponseTwoPortCoaxDlgVectorStar responseTwoPortCoaxVectorStar = null;
    private ResponseTwoPortCoaxDlgKrakatoa responseTwoPortCoaxKrakatoa = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ResponseTwoPortMicrostripDlg responseTwoPortMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ResponseTwoPortWaveguideDlg responseTwoPortWaveguide = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ResponseWaveguideDlg responseWaveguide = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TFRCoaxDlg2 tfrCoaxDlg2 = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TFRMicrostripDlg tfrMicrostripDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TFRWaveguideDlg tfrWaveguideDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TFRTwoPortCoaxDlg tfrTwoPortCoax = null;
    private SolriFen.TablesDialogsComponents.VectorStarDialogs.TFRTwoPortCoaxDlgVectorStar tfrTwoPortCoaxVectorStar = null;
    private TFRTwoPortCoaxDlgKrakatoa tfrTwoPortCoaxKrakatoa = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TFRTwoPortMicrostripDlg tfrTwoPortMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TFRTwoPortWaveguideDlg tfrTwoPortWaveguide = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalCoaxialDlg threePortCalCoaxial = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalCoaxialSSSTDlg threePortCalCoaxialSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalLRLCoaxial threePortLRLCoaxial = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalMicrostripDlg threePortCalMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalMicrostripSSSTDlg threePortCalMicrostripSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalWaveguideDlg threePortCalWaveguide = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalWaveguideSSSTDlg threePortCalWaveguideSSST = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalLRLMicrostripDlg threePortCalLRLMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThreePortCalLRLWaveguideDlg threePortCalLRLWaveguide = null;
		private SolriFen.TablesDialogsComponents.Dialogs.OpenOrShortModelDlg openShortModelDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortCoaxialDlg twoPWFPCoaxialDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortCoaxialSSSTDlg twoPWFPCoaxialSSSTDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortLRLCoaxialDlg twoPortWFourPortLRLCoaxial = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortLRLMicrostripDlg twoPortWFourPortLRLMicrostrip = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortLRLWaveguideDlg twoPortWFourPortLRLWaveguide = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortMicrostripDlg twoPortWFourPortMicrostripDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortMicrostripSSSTDlg twoPortWFourPortMicrostripSSSTDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortWaveguideDlg twoPortWFourPortWaveguideDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWFourPortWaveguideSSSTDlg twoPortWFourPortWaveguideSSSTDlg = null;
    private TwoPortWTwoPortCoaxialDlgVectorStar twoPortWTwoPortCoaxialDlgVectorStar = null;
    private TwoPortWTwoPortCoaxialDlgKrakatoa twoPortWTwoPortCoaxialDlgKrakatoa = null;
    private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortCoaxialForVesuviusDlg twoPortWTwoPortCoaxialForVesuviusDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortCoaxialSSSTDlg twoPortWTwoPortCoaxialSSSTDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortMicrostripDlg twoPortWTwoPortMicrostripDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortMicrostripSSSTDlg twoPortWTwoPortMicrostripSSSTDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortWaveguideDlg twoPortWTwoPortWaveguideDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TwoPortWTwoPortWaveguideSSSTDlg twoPortWTwoPortWaveguideSSSTDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ConfigMultiportTestSetDlg configMultiportTestSetDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.DefineThruInfoDlg defineThruInfoDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.ThruInfoQuadDlg thruInfoQuad = null;
		private SolriFen.TablesDialogsComponents.Dialogs.HybridCalSetupDlg hybridCalSetupDlg = null;
    private SolriFen.TablesDialogsComponents.Dialogs.HybridCalSetup2PDlg hybridCalSetup2PDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.EmbedDeembedDlg embedDeembedDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.EditAltTraceDlg editAltTraceDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TimeBaseCalDlg timeBaseCalDialog = null;
    private SolriFen.TablesDialogsComponents.KrakatoaDialogs.TimeBaseCalDlgKrakatoa timeBaseCalDialogKrakatoa = null;
    private SolriFen.TablesDialogsComponents.ONEPortDialogs.TimeBaseCalDlgONEPort timeBaseCalDialogONEPort = null;
		private SolriFen.TablesDialogsComponents.Dialogs.EnabledTDDlg enabledTDDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TDHarmonicCal tdHarmonicCalDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TDMeasurementSetup tdMeasurementSetupDlg = null;
		private SolriFen.TablesDialogsComponents.Dialogs.TDNote tdNoteDlg = null;

		/// <summary>
		/// Assign
		/// </summary>
		/// <param name="a_objectFactory">COM object created by GUIMain application</param>
    public DialogController(AC_MiddleTier.IObjectFactory a_objectFactory )
    {
      // Only stores the factory; no dialog is built at this stage.
      this.m_objectFactory = a_objectFactory;
      // Allocating the registry here lets DialogCollection and DialogCount be used right after
      // construction, where the count is 0 until InitializeController has run.
      this.dialogCollections = new Dictionary<string, IDialog>();
      this.dialogCreated = false;
    }

    /// <summary>
    /// Second step of set-up: call after the constructor so that CreateDialogs can populate the
    /// registry before lookups or ActiveDialogName assignments depend on it.
    /// </summary>
    public void InitializeController()
    {
      this.CreateDialogs();
    }


    #region Interfaces

    // IDialogCollections Members
    System.Collections.Generic.IEnumerator<IDialog> IDialogCollections.GetEnumerator()
    {
      // Enumerates only the dialogs, not their names, in dictionary order; changing the dictionary
      // during the enumeration makes Dictionary's enumerator throw InvalidOperationException.
      return this.DialogCollection.Values.GetEnumerator();
    }

    #endregion
    #region IDialogCollection Implementation

    /// <summary>
    /// Explicit interface indexer that takes an object key but casts it to string, so a non-string
    /// key throws InvalidCastException at the cast.
    /// </summary>
    IDialog IDialogCollections.this[object key]
    {
      get
      {
        // A name that is not registered throws KeyNotFoundException, and a null key passes the
        // cast but Dictionary then throws ArgumentNullException.
        return this.dialogCollections[(string)key];
      }
      set
      {
        // Adds a new entry or overwrites the existing entry with that name; it neither updates
        // activeDialog nor checks the value for null.
        this.dialogCollections[(string)key] = value;
      }
    }

    /// <summary>
    /// Returns the backing dictionary itself rather than a copy, so callers can add, remove or
    /// replace dialogs, and those changes show up in the indexer, the enumerator and DialogCount.
    /// </summary>
    public IDictionary<String, IDialog> DialogCollection //这里IDictionary是C#泛型字典集合中的一个类型
    {
      get
      {
        return this.dialogCollections;
      }
    }

    /// <summary>
    /// Gets or sets the display controller
    /// </summary>
    public DisplayController DisplayController
    {
      // Returns whatever was last assigned, or null if nothing has been set.
      get
      {
        return this.displayController;
      }
      // Stored without any check; the dialog code reads the display controller from here.
      set
      {
        this.displayController = value;
      }
    }



    /// <summary>
    /// Gets the dialog collection count
    /// </summary>
    public int DialogCount
    {
      get
      {
        // Read through DialogCollection, so it counts the same live dictionary, including entries
        // added or removed by external callers.
        return this.DialogCollection.Count;
      }
    }



    /// <summary>
    /// Gets or sets the active dialog
    /// </summary>
    public IDialog ActiveDialog
    {
      get
      {
        // Null until a caller assigns a dialog.
        return this.activeDialog;
      }
      set
      {
        // No check that the dialog is in the registry or matches ActiveDialogName.
        this.activeDialog = value;
      }
    }

    /// <summary>
    /// Gets or sets the Channel Collection
    /// </summary>
    public IChannelCollection Channels
    {
      get
      {
        // Null until assigned; the controller does not create the channel collection itself.
        return channels;
      }
      set
      {
        // Replaces the reference outright with no validation.
        channels = value;
      }
    }

    /// <summary>
    /// Gets the dialog name
    /// </summary>
    public string ActiveDialogName
    {
      get
      {
        // Returns the last accepted name, which starts empty.
        return this.activeDialogName;
      }
      set
      {
        // Both conditions must hold. If the registry holds only "A" and the current name is empty,
        // setting "A" is stored, while setting "B" is silently ignored and the name stays empty.
        // Setting null passes the inequality test but makes ContainsKey throw
        // ArgumentNullException.
        if ((value != this.activeDialogName) &&
            (this.DialogCollection.ContainsKey(value)))
        {
          // The name is the only thing updated here; activeDialog is not looked up or changed.
          this.activeDialogName = value;
        }
      }
    }


    #endregion
  }

}
