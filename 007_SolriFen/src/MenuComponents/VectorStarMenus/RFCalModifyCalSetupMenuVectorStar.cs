/*
 * Keeps a calibration setup menu's Cal Method and Line Type rows in step with the inherited
 * calibration settings, and opens a calibration dialog by name when Edit Cal Params is clicked.
 * Setting CalType runs DecodeCalByMenuType, which sorts the type into a calibration-perform
 * category stored in a static field that every instance of the class shares. The CalMethod and
 * LineType setters store the value in the base and rewrite the text of the matching submenu row.
 * On a click, GetCorrectDialogName passes the stored category to one helper, which picks a dialog
 * name from LineType, CalMethod, the external ports test set flag and, in some cases, IsVesuvius
 * and IsKrakatoa. That name goes to TableDialogController.ChangeDialog, and subscribing events
 * re-runs the decode so the category matches CalType before any click.
 */
namespace SolriFen.MenuComponents.VectorStarMenus
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  //
  // Represents the Cal Setup menu on the RMenu side
  //
  public class RFCalModifyCalSetupMenuVectorStar : BaseRFCal
  {
    /// <summary>
    /// Category worked out from CalType and read by GetCorrectDialogName. Because it is static, all
    /// instances of this menu read and write the same value, so a decode in one instance changes
    /// which dialog another instance opens. It is accessed only through CalMenuType.
    /// </summary>
    static private GUIEnum.CalPerformMenuType calTypeByPort;

    /// <summary>
    /// Separator, 196 by 6, placed after the pair of Line Type rows in the strip.
    /// </summary>
    private ToolStripSeparator lineTypeSubSeparator;
    /// <summary>
    /// Separator, 196 by 6, placed after the pair of Cal Method rows in the strip.
    /// </summary>
    private ToolStripSeparator calMethodSubSeparator;
    /// <summary>
    /// Edit Cal Params row. Its Click handler is the only place in this menu that opens a
    /// calibration dialog.
    /// </summary>
    private SubRMenuItem editCalParamsFunc;
    /// <summary>
    /// Separator that closes the strip, added as its last item.
    /// </summary>
    private ToolStripSeparator editCalParamsFuncSeparator;
    /// <summary>
    /// Line Type row that opens the submenu named RFCalLineTypeMenu. The LineType setter rewrites
    /// its Selection text, and the constructor hides it whenever IsKrakatoa or IsVesuvius is true.
    /// </summary>
    private SelectionRMenuItem lineTypeSub;
    /// <summary>
    /// Cal Method row that opens the submenu named RFCalCalMethodMenu. It shows "Standard" until
    /// the CalMethod setter first runs and rewrites it.
    /// </summary>
    private SelectionRMenuItem calMethodSub;
    /// <summary>
    /// Fixed Cal Method row with no submenu that shows "SOLT". Nothing in this class changes its
    /// text, and the constructor shows it in place of calMethodSub only when IsVesuvius is true and
    /// IsKrakatoa is false.
    /// </summary>
    private SelectionRMenuItem calMethodNoSelection;
    /// <summary>
    /// Fixed Line Type row with no submenu that shows "Coaxial". No setter in this class updates
    /// it, and the constructor shows it whenever IsKrakatoa or IsVesuvius is true.
    /// </summary>
    private SelectionRMenuItem lineTypeNoSelection;
    /// <summary>
    /// Component container that Dispose releases when it is not null. InitializeComponent never
    /// assigns it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Builds the strip items, then picks which of the two Cal Method rows and which of the two
    /// Line Type rows is visible. Every branch shows exactly one row of each pair.
    /// </summary>
    public RFCalModifyCalSetupMenuVectorStar()
    {
      // Must run first, because the visibility branches below use the row fields that it creates.
      InitializeComponent();

      // Sets the inherited MenuType to None. This is a separate value from the static category
      // that DecodeCalByMenuType fills for dialog selection.
      this.MenuType = GUIEnum.CalPerformMenuType.None;

      // Display dummy controls to maintain constant look and feel across
      // all platforms.
      if (this.IsKrakatoa)
      {
        // IsKrakatoa is tested before IsVesuvius, so this branch wins when both are true. The live
        // Cal Method submenu is shown, while Line Type shows the fixed Coaxial row.
        this.calMethodSub.Visible = true;
        this.calMethodNoSelection.Visible = false;
        this.lineTypeNoSelection.Visible = true;
        this.lineTypeSub.Visible = false;
      }
      else if (this.IsVesuvius)
      {
        // Case where IsVesuvius is true and IsKrakatoa is false. Both rows are the fixed ones,
        // showing SOLT and Coaxial, and neither opens a submenu.
        this.calMethodSub.Visible = false;
        this.calMethodNoSelection.Visible = true;
        this.lineTypeNoSelection.Visible = true;
        this.lineTypeSub.Visible = false;
      }
      else
      {
        // Case where neither flag is true. Both live submenu rows are shown and both fixed rows
        // are hidden.
        this.calMethodSub.Visible = true;
        this.calMethodNoSelection.Visible = false;
        this.lineTypeSub.Visible = true;
        this.lineTypeNoSelection.Visible = false;
      }
    }

    // Cal Type should be used to determine if different menu
    // needs to be brought up for the different calibrations.
    protected override AC_MiddleTierPublic.MTEnum.CalType CalType
    {
      get
      {
        return base.CalType;
      }
      set
      {
        // Decodes only when the value actually changes, so assigning the same CalType again does
        // nothing. That is why updateLocalVariables calls DecodeCalByMenuType directly instead of
        // going through this setter.
        if (base.CalType != value)
        {
          base.CalType = value;
          // Turns the new type into the shared category; for example, Coax_ThreePort gives
          // FullThreePort. A type that is not listed there leaves the previous category in place.
          this.DecodeCalByMenuType(value);
        }
      }
    }

    protected override AC_MiddleTierPublic.MTEnum.CalMethod CalMethod
    {
      get
      {
        return base.CalMethod;
      }
      set
      {
        // Stored with no change check, so every assignment also refreshes the row text, even when
        // the method is the same.
        base.CalMethod = value;
        // Several methods share one label. SystemZ0Unified and SolR both show "SOLT/SOLR", LRL_LRM
        // and LRL_ARL both show "LRL/LRM", and any unlisted method, such as GatedReflect, falls
        // through to "SOLT/R".
        switch (value)
        {
          case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
          case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            this.calMethodSub.Selection = "SOLT/SOLR";
            break;
          case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
            this.calMethodSub.Selection = "SSLT";
            break;
          case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
            this.calMethodSub.Selection = "SSST";
            break;
          case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
          case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
            this.calMethodSub.Selection = "LRL/LRM";
            break;
          default:
            this.calMethodSub.Selection = "SOLT/R";
            break;
        }
      }
    }

    protected override AC_MiddleTierPublic.MTEnum.LineType LineType
    {
      get
      {
        return base.LineType;
      }
      set
      {
        // Stored with no change check, like CalMethod, so the row text is rewritten on every
        // assignment.
        base.LineType = value;
        // NonDispersive gets its own label here, although every dialog helper below treats it the
        // same as Coaxial. Any unlisted value shows "Coaxial".
        switch (value)
        {
          case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
            this.lineTypeSub.Selection = "Coaxial";
            break;
          case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
            this.lineTypeSub.Selection = "Non-Dispersive";
            break;
          case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
            this.lineTypeSub.Selection = "Microstrip";
            break;
          case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
            this.lineTypeSub.Selection = "Waveguide";
            break;
          default:
            this.lineTypeSub.Selection = "Coaxial";
            break;
        }
      }
    }

    /// <summary>
    /// Re-decodes the current CalType into the shared category every time, skipping the equality
    /// check in the CalType setter. If this instance's CalType is one of the listed types, this
    /// also restores the static category after another instance has overwritten it.
    /// </summary>
    protected override void updateLocalVariables()
    {
      this.DecodeCalByMenuType(CalType);
    }

    protected override void SubscribeEvents(bool subscribe)
    {
      base.SubscribeEvents(subscribe);

      // The base subscription runs first and the category is refreshed afterwards. This way the
      // category matches this instance's CalType every time the menu subscribes.
      if (subscribe)
      {
        // Force update to local variables.
        this.updateLocalVariables();
      }
      else
      {
      }
    }

    /// <summary>
    /// Wrapper around the static field. Reads return whatever the most recent decode in any
    /// instance stored, and the setter writes only when the value differs.
    /// </summary>
    protected GUIEnum.CalPerformMenuType CalMenuType
    {
      get
      {
        return calTypeByPort;
      }
      set
      {
        if (calTypeByPort != value)
        {
          calTypeByPort = value;
        }
      }
    }

    /// <summary>
    /// Sorts calibration types into categories. Waveguide_Response, PortExtensions and
    /// IsolationStepPortExt go to Response, the three one-port types go to FullOnePort, and the
    /// three TFR types go to TFR. Coax_Response_Thru goes to FullTwoPort together with the two-port
    /// types, not to Response. The three-port types go to FullThreePort and Coax_FourPort goes to
    /// FullFourPort. Any type not listed leaves CalMenuType unchanged.
    /// </summary>
    private void DecodeCalByMenuType(AC_MiddleTierPublic.MTEnum.CalType type)
    {
      GUIEnum.CalPerformMenuType workingCalType = CalMenuType;
      switch (type)
      {
        case AC_MiddleTierPublic.MTEnum.CalType.Waveguide_Response:
        case AC_MiddleTierPublic.MTEnum.CalType.PortExtensions:
        case AC_MiddleTierPublic.MTEnum.CalType.IsolationStepPortExt:
          CalMenuType = GUIEnum.CalPerformMenuType.Response;
          break;
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_OnePort:
        case AC_MiddleTierPublic.MTEnum.CalType.Waveguide_OnePort:
        case AC_MiddleTierPublic.MTEnum.CalType.Microstrip_OnePort:
          CalMenuType = GUIEnum.CalPerformMenuType.FullOnePort;
          break;
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_TFR_PowerSplitter:
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_TFR_FixedLoad:
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_TFR_VariableLoad:
          CalMenuType = GUIEnum.CalPerformMenuType.TFR;
          break;
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_Response_Thru:
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_TwoPort:
        case AC_MiddleTierPublic.MTEnum.CalType.Microstrip_TwoPort:
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_TwoPort_Student:
        case AC_MiddleTierPublic.MTEnum.CalType.Waveguide_TwoPort:
          CalMenuType = GUIEnum.CalPerformMenuType.FullTwoPort;
          break;
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_ThreePort:
        case AC_MiddleTierPublic.MTEnum.CalType.Microstrip_ThreePort:
          CalMenuType = GUIEnum.CalPerformMenuType.FullThreePort;
          break;
        case AC_MiddleTierPublic.MTEnum.CalType.Coax_FourPort:
          CalMenuType = GUIEnum.CalPerformMenuType.FullFourPort;
          break;
      }
    }

    /// <summary>
    /// Chooses one helper according to the shared category. A category with no case, such as None,
    /// returns the empty name the method started with.
    /// </summary>
    private string GetCorrectDialogName()
    {
      string dialogName = "";

      switch (CalMenuType)
      {
        case GUIEnum.CalPerformMenuType.FullOnePort:
          dialogName = GetCorrectOnePortDialog();
          break;
        case GUIEnum.CalPerformMenuType.Response:
          dialogName = GetCorrectFreqResponseDialog();
          break;
        case GUIEnum.CalPerformMenuType.FullTwoPort:
          dialogName = GetCorrectTwoPortDialog();
          break;
        case GUIEnum.CalPerformMenuType.FullThreePort:
          dialogName = GetCorrectThreePortDialog();
          break;
        case GUIEnum.CalPerformMenuType.FullFourPort:
          dialogName = GetCorrectFourPortDialog();
          break;
        case GUIEnum.CalPerformMenuType.TFR:
          dialogName = GetCorrectTwoPortTFRDialog();
          break;
      }

      return (dialogName);
    }


    /// <summary>
    /// Read from SystemControl.Configuration on every access, so the dialog picked reflects the
    /// configuration at the moment of the click, not when the menu was built.
    /// </summary>
    private bool ExtTestSetConnected
    {
      get
      {
        return (SystemControl.Configuration.IsExternalPortsTestSetOn);
      }
    }

    /// <summary>
    /// Picks a response dialog by LineType first and then by CalMethod. For SystemZ0Unified, SolR,
    /// SOLX_TRL and SSST, the test set flag chooses between the plain response dialog and its
    /// TwoPort variant. GatedReflect and all other methods always get the plain dialog, and a
    /// LineType outside the three branches returns an empty name.
    /// </summary>
    private string GetCorrectFreqResponseDialog()
    {
      string dialogName = "";

      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "ResponseCoaxDlg";
              else
                dialogName = "ResponseTwoPortCoaxDlgVectorStar";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.GatedReflect:
            default:
              dialogName = "ResponseCoaxDlg";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          // Example: Microstrip with SSST and the test set off gives
          // "ResponseTwoPortMicrostripDlg"; the same line type with GatedReflect gives
          // "ResponseMicrostripDlg" whatever the test set state.
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "ResponseMicrostripDlg";
              else
                dialogName = "ResponseTwoPortMicrostripDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.GatedReflect:
            default:
              dialogName = "ResponseMicrostripDlg";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "ResponseWaveguideDlg";
              else
                dialogName = "ResponseTwoPortWaveguideDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.GatedReflect:
            default:
              dialogName = "ResponseWaveguideDlg";
              break;
          }
          break;
      }
      return (dialogName);
    }
    /// <summary>
    /// Picks a one-port dialog. SystemZ0Unified, SolR and SOLX_TRL share a pair of dialogs in each
    /// line type, SSST has its own pair, and the test set flag picks within each pair. A LineType
    /// outside the three branches returns an empty name.
    /// </summary>
    private string GetCorrectOnePortDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "OnePortCoaxialDlg";
              else
              {
                // "OnePortTwoPortCoaxialForVesuviusDlg" is chosen only when IsVesuvius is true and
                // IsKrakatoa is false. Every other combination of the two flags takes the other
                // coaxial dialog.
                if (!this.IsVesuvius || this.IsKrakatoa)
                {
                  dialogName = "OnePortTwoPortCoaxialDlgVectorStar";
                }
                else
                {
                  dialogName = "OnePortTwoPortCoaxialForVesuviusDlg";
                }
              }
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "OnePortCoaxialSSSTDlg";
              else
                dialogName = "OnePortTwoPortCoaxialSSSTDlg";
              break;
            // LRL_LRM, LRL_ARL, GatedReflect and any other method land here and get
            // "OnePortCoaxialDlg", regardless of the test set flag.
            default:
              dialogName = "OnePortCoaxialDlg";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "OnePortMicrostrip";
              else
                dialogName = "OnePortTwoPortMicrostrip";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "OnePortMicrostripSSST";
              else
                dialogName = "OnePortTwoPortMicrostripSSST";
              break;
            default:
              dialogName = "OnePortMicrostrip";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "OnePortWaveguideDlg";
              else
                dialogName = "OnePortTwoPortWaveguideDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "OnePortWaveguideSSSTDlg";
              else
                dialogName = "OnePortTwoPortWaveguideSSSTDlg";
              break;
            default:
              dialogName = "OnePortWaveguideDlg";
              break;
          }
          break;
      }
      return (dialogName);
    }

    private string GetCorrectOnePortResponseDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          dialogName = "OnePortRespCoaxDialog";
          break;

        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          dialogName = "OnePortRespMcrstrpDialog";
          break;

        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          dialogName = "OnePortRespWvgdDialog";
          break;

        default:
          dialogName = "OnePortRespCoaxDialog";
          break;
      }
      return (dialogName);
    }

    private string GetCorrectTwoPortResponseDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          dialogName = "TwoPortRespCoaxDialog";
          break;

        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          dialogName = "TwoPortRespMcrstrpDialog";
          break;

        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          dialogName = "TwoPortRespWvgdDialog";
          break;

        default:
          dialogName = "TwoPortRespCoaxDialog";
          break;
      }
      return (dialogName);
    }

    /// <summary>
    /// Picks a two-port dialog. Unlike the one-port helper, LRL_LRM and LRL_ARL have their own pair
    /// of dialogs here. For each listed method group, the test set flag picks between the
    /// TwoPortWFourPort dialog and its non-test-set counterpart.
    /// </summary>
    private string GetCorrectTwoPortDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortCoaxialDlg";
              else
              {
                // Same flag rule as in the one-port helper: the "ForVesuvius" coaxial dialog opens
                // only for IsVesuvius true with IsKrakatoa false.
                if (!this.IsVesuvius || this.IsKrakatoa)
                {
                  dialogName = "TwoPortWTwoPortCoaxialDlgVectorStar";
                }
                else
                {
                  dialogName = "TwoPortWTwoPortCoaxialForVesuviusDlg";
                }
              }
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortCoaxialSSSTDlg";
              else
                dialogName = "TwoPortWTwoPortCoaxialSSSTDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortLRLCoaxialDlg";
              else
                dialogName = "TwoPortLRLCoaxDialog";
              break;
            // Methods outside the listed groups get "TwoPortSOLXCoaxDialog" without consulting the
            // test set.
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortMicrostripDlg";
              else
                dialogName = "TwoPortWTwoPortMicrostripDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortMicrostripSSSTDlg";
              else
                dialogName = "TwoPortWTwoPortMicrostripSSSTDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortLRLMicrostripDlg";
              else
                dialogName = "TwoPortLRLMcrstrpDialog";
              break;
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortWaveguideDlg";
              else
                dialogName = "TwoPortWTwoPortWaveguideDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortWaveguideSSSTDlg";
              else
                dialogName = "TwoPortWTwoPortWaveguideSSSTDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              if (ExtTestSetConnected)
                dialogName = "TwoPortWFourPortLRLWaveguideDlg";
              else
                dialogName = "TwoPortLRLWvgdDialog";
              break;
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
      }
      return (dialogName);
    }
    /// <summary>
    /// A three-port dialog opens only when the external test set is on. Without it, each method
    /// group falls back to a two-port dialog name, and SSST shares the fallback used by the
    /// SystemZ0Unified/SolR/SOLX_TRL group. For example, Coaxial with SSST and no test set gives
    /// the same name as Coaxial with SolR.
    /// </summary>
    private string GetCorrectThreePortDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              // Unlike the two-port helper, the coaxial fallback here does not check IsVesuvius or
              // IsKrakatoa.
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalCoaxialDlg";
              else
                dialogName = "TwoPortWTwoPortCoaxialDlgVectorStar";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalCoaxialSSSTDlg";
              else
                dialogName = "TwoPortWTwoPortCoaxialDlgVectorStar";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalLRLCoaxial";
              else
                dialogName = "TwoPortLRLCoaxDialog";
              break;
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalMicrostripDlg";
              else
                dialogName = "TwoPortWTwoPortMicrostripDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalMicrostripSSSTDlg";
              else
                dialogName = "TwoPortWTwoPortMicrostripDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalLRLMicrostripDlg";
              else
                dialogName = "TwoPortLRLMcrstrpDialog";
              break;
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalWaveguideDlg";
              else
                dialogName = "TwoPortWTwoPortWaveguideDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalWaveguideSSSTDlg";
              else
                dialogName = "TwoPortWTwoPortWaveguideDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              if (ExtTestSetConnected)
                dialogName = "ThreePortCalLRLWaveguideDlg";
              else
                dialogName = "TwoPortLRLWvgdDialog";
              break;
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
      }
      return (dialogName);
    }
    /// <summary>
    /// Follows the same pattern as the three-port helper: four-port dialogs only with the external
    /// test set, and the matching two-port fallback names without it, with SSST again sharing the
    /// fallback for its line type.
    /// </summary>
    private string GetCorrectFourPortDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "FourPortCalCoaxial";
              else
                dialogName = "TwoPortWTwoPortCoaxialDlgVectorStar";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "FourPortCalCoaxialSSST";
              else
                dialogName = "TwoPortWTwoPortCoaxialDlgVectorStar";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              // Example: Coaxial with LRL_ARL gives "FourPortCalLRLCoaxialDlg" with the test set
              // on and "TwoPortLRLCoaxDialog" with it off.
              if (ExtTestSetConnected)
                dialogName = "FourPortCalLRLCoaxialDlg";
              else
                dialogName = "TwoPortLRLCoaxDialog";
              break;
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "FourPortCalMicrostrip";
              else
                dialogName = "TwoPortWTwoPortMicrostripDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "FourPortCalMicrostripSSST";
              else
                dialogName = "TwoPortWTwoPortMicrostripDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              if (ExtTestSetConnected)
                dialogName = "FourPortCalLRLMicrostripDlg";
              else
                dialogName = "TwoPortLRLMcrstrpDialog";
              break;
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              if (ExtTestSetConnected)
                dialogName = "FourPortCalWaveguide";
              else
                dialogName = "TwoPortWTwoPortWaveguideDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              if (ExtTestSetConnected)
                dialogName = "FourPortCalWaveguideSSST";
              else
                dialogName = "TwoPortWTwoPortWaveguideDlg";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_LRM:
            case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_ARL:
              if (ExtTestSetConnected)
                dialogName = "FourPortCalLRLWaveguideDlg";
              else
                dialogName = "TwoPortLRLWvgdDialog";
              break;
            default:
              dialogName = "TwoPortSOLXCoaxDialog";
              break;
          }
          break;
      }
      return (dialogName);
    }
    private string GetCorrectOnePathTwoPortDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              dialogName = "OnePthTwoPrtSOLXCoaxDialog";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              dialogName = "OnePthTwoPrtSSSCoaxDialog";
              break;
            default:
              dialogName = "OnePthTwoPrtSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              dialogName = "OnePthTwoPrtSOLXMcrstrpDialog";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              dialogName = "OnePthTwoPrtSSSMcrstrpDialog";
              break;
            default:
              dialogName = "OnePthTwoPrtSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              dialogName = "OnePthTwoPrtSOLXWvgdDialog";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              dialogName = "OnePthTwoPrtSSSWvgdDialog";
              break;
            default:
              dialogName = "OnePthTwoPrtSOLXCoaxDialog";
              break;
          }
          break;
      }
      return (dialogName);
    }

    /// <summary>
    /// Depends only on LineType and the test set flag; CalMethod is ignored. A LineType outside the
    /// three branches returns an empty name.
    /// </summary>
    private string GetCorrectTwoPortTFRDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          if (ExtTestSetConnected)
            dialogName = "TFRCoaxDlg2";
          else
            dialogName = "TFRTwoPortCoaxDlgVectorStar";
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          if (ExtTestSetConnected)
            dialogName = "TFRMicrostripDlg";
          else
            dialogName = "TFRTwoPortMicrostripDlg";
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          if (ExtTestSetConnected)
            dialogName = "TFRWaveguideDlg";
          else
            dialogName = "TFRTwoPortWaveguideDlg";
          break;
      }
      return (dialogName);
    }
    private string GetCorrectTwoPortReflectionDialog()
    {
      string dialogName = "";
      switch (LineType)
      {
        case AC_MiddleTierPublic.MTEnum.LineType.Coaxial:
        case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              dialogName = "TwoPortReflSOLXCoaxDialog";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              dialogName = "TwoPortReflSSSCoaxDialog";
              break;
            default:
              dialogName = "TwoPortReflSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              dialogName = "TwoPortReflSOLXMcrstrpDialog";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              dialogName = "TwoPortReflSSSMcrstrpDialog";
              break;
            default:
              dialogName = "TwoPortReflSOLXCoaxDialog";
              break;
          }
          break;
        case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
          switch (CalMethod)
          {
            case AC_MiddleTierPublic.MTEnum.CalMethod.SystemZ0Unified:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SolR:
            case AC_MiddleTierPublic.MTEnum.CalMethod.SOLX_TRL:
              dialogName = "TwoPortReflSOLXWvgdDialog";
              break;
            case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
              dialogName = "TwoPortReflSSSWvgdDialog";
              break;
            default:
              dialogName = "TwoPortReflSOLXCoaxDialog";
              break;
          }
          break;
      }
      return (dialogName);
    }

    /// <summary>
    /// Resolves the name at click time from the shared category, LineType, CalMethod and the test
    /// set state, then passes it to TableDialogController.ChangeDialog. Example: CalType
    /// Coax_TwoPort gives FullTwoPort, and with LineType Waveguide, CalMethod LRL_ARL and the test
    /// set on, the name is "TwoPortWFourPortLRLWaveguideDlg".
    /// </summary>
    private void editCalParamsFunc_Click(object sender, System.EventArgs e)
    {
      string DialogName = "";

      DialogName = GetCorrectDialogName();
      TableDialogController.ChangeDialog(DialogName);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The component container is released only on a managed dispose. The base Dispose call below
      // runs in both cases.
      if( disposing )
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Creates the eight strip items and adds them in display order: both Cal Method rows, then a
    /// separator, both Line Type rows, then a separator, then Edit Cal Params and its separator.
    /// Both rows of each pair are always added, and the constructor hides one of each afterwards.
    /// Layout of the strip, the panel and the control is suspended while titles, sizes and row
    /// properties are set, and resumed at the end. The only event wired is the Edit Cal Params
    /// Click.
    /// </summary>
    private void InitializeComponent()
    {
      this.lineTypeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.calMethodSubSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.editCalParamsFunc = new SolriFen.MenuComponents.SubRMenuItem();
      this.editCalParamsFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.lineTypeSub = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.calMethodSub = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.calMethodNoSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.lineTypeNoSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.rMenuStrip.SuspendLayout();
      this.scrollablePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuTitleStrip
      // 
      this.menuTitleStrip.MenuTitle = "Cal Setup";
      this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
      // 
      // rMenuStrip
      // 
      this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calMethodNoSelection,
            this.calMethodSub,
            this.calMethodSubSeparator,
            this.lineTypeNoSelection,
            this.lineTypeSub,
            this.lineTypeSubSeparator,
            this.editCalParamsFunc,
            this.editCalParamsFuncSeparator});
      this.rMenuStrip.Size = new System.Drawing.Size(198, 325);
      // 
      // menuReturnStrip1
      // 
      this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
      // 
      // scrollablePanel1
      // 
      this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
      // 
      // lineTypeSubSeparator
      // 
      this.lineTypeSubSeparator.Name = "lineTypeSubSeparator";
      this.lineTypeSubSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // calMethodSubSeparator
      // 
      this.calMethodSubSeparator.Name = "calMethodSubSeparator";
      this.calMethodSubSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // editCalParamsFunc
      // 
      this.editCalParamsFunc.ActiveItem = false;
      this.editCalParamsFunc.AutoSize = false;
      this.editCalParamsFunc.HasAssociatedTable = false;
      this.editCalParamsFunc.Name = "editCalParamsFunc";
      this.editCalParamsFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.editCalParamsFunc.ParamLabel = "Edit Cal Params";
      this.editCalParamsFunc.RadioGroupName = null;
      this.editCalParamsFunc.RadioSelected = false;
      this.editCalParamsFunc.Rollover = false;
      this.editCalParamsFunc.ShowChecked = false;
      this.editCalParamsFunc.ShowHasSubMenu = false;
      this.editCalParamsFunc.ShowRadio = true;
      this.editCalParamsFunc.Size = new System.Drawing.Size(198, 58);
      this.editCalParamsFunc.SubMenuName = null;
      this.editCalParamsFunc.TableName = null;
      this.editCalParamsFunc.Text = "Edit Cal Params";
      this.editCalParamsFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.editCalParamsFunc.Click += new System.EventHandler(this.editCalParamsFunc_Click);
      // 
      // editCalParamsFuncSeparator
      // 
      this.editCalParamsFuncSeparator.Name = "editCalParamsFuncSeparator";
      this.editCalParamsFuncSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // lineTypeSub
      // 
      this.lineTypeSub.ActiveItem = false;
      this.lineTypeSub.AutoSize = false;
      this.lineTypeSub.HasAssociatedTable = false;
      this.lineTypeSub.Name = "lineTypeSub";
      this.lineTypeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.lineTypeSub.ParamLabel = "Line Type";
      this.lineTypeSub.RadioGroupName = null;
      this.lineTypeSub.RadioSelected = false;
      this.lineTypeSub.Rollover = false;
      this.lineTypeSub.Selection = "Coaxial";
      this.lineTypeSub.ShowChecked = false;
      this.lineTypeSub.ShowHasSubMenu = true;
      this.lineTypeSub.ShowRadio = true;
      this.lineTypeSub.Size = new System.Drawing.Size(198, 58);
      this.lineTypeSub.SubMenuName = "RFCalLineTypeMenu";
      this.lineTypeSub.TableName = null;
      this.lineTypeSub.Text = "Line Type";
      this.lineTypeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // calMethodSub
      // 
      this.calMethodSub.ActiveItem = false;
      this.calMethodSub.AutoSize = false;
      this.calMethodSub.HasAssociatedTable = false;
      this.calMethodSub.Name = "calMethodSub";
      this.calMethodSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.calMethodSub.ParamLabel = "Cal Method";
      this.calMethodSub.RadioGroupName = null;
      this.calMethodSub.RadioSelected = false;
      this.calMethodSub.Rollover = false;
      this.calMethodSub.Selection = "Standard";
      this.calMethodSub.ShowChecked = false;
      this.calMethodSub.ShowHasSubMenu = true;
      this.calMethodSub.ShowRadio = true;
      this.calMethodSub.Size = new System.Drawing.Size(198, 58);
      this.calMethodSub.SubMenuName = "RFCalCalMethodMenu";
      this.calMethodSub.TableName = null;
      this.calMethodSub.Text = "Cal Method";
      this.calMethodSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // calMethodNoSelection
      // 
      this.calMethodNoSelection.ActiveItem = false;
      this.calMethodNoSelection.AutoSize = false;
      this.calMethodNoSelection.HasAssociatedTable = false;
      this.calMethodNoSelection.Name = "calMethodNoSelection";
      this.calMethodNoSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.calMethodNoSelection.ParamLabel = "Cal Method";
      this.calMethodNoSelection.RadioGroupName = null;
      this.calMethodNoSelection.RadioSelected = false;
      this.calMethodNoSelection.Rollover = false;
      this.calMethodNoSelection.Selection = "SOLT";
      this.calMethodNoSelection.ShowChecked = false;
      this.calMethodNoSelection.ShowHasSubMenu = false;
      this.calMethodNoSelection.ShowRadio = true;
      this.calMethodNoSelection.Size = new System.Drawing.Size(198, 58);
      this.calMethodNoSelection.SubMenuName = null;
      this.calMethodNoSelection.TableName = null;
      this.calMethodNoSelection.Text = "Cal Method";
      this.calMethodNoSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // lineTypeNoSelection
      // 
      this.lineTypeNoSelection.ActiveItem = false;
      this.lineTypeNoSelection.AutoSize = false;
      this.lineTypeNoSelection.HasAssociatedTable = false;
      this.lineTypeNoSelection.Name = "lineTypeNoSelection";
      this.lineTypeNoSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.lineTypeNoSelection.ParamLabel = "Line Type";
      this.lineTypeNoSelection.RadioGroupName = null;
      this.lineTypeNoSelection.RadioSelected = false;
      this.lineTypeNoSelection.Rollover = false;
      this.lineTypeNoSelection.Selection = "Coaxial";
      this.lineTypeNoSelection.ShowChecked = false;
      this.lineTypeNoSelection.ShowHasSubMenu = false;
      this.lineTypeNoSelection.ShowRadio = true;
      this.lineTypeNoSelection.Size = new System.Drawing.Size(198, 58);
      this.lineTypeNoSelection.SubMenuName = null;
      this.lineTypeNoSelection.TableName = null;
      this.lineTypeNoSelection.Text = "Line Type";
      this.lineTypeNoSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // RFCalModifyCalSetupMenuVectorStar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.MenuName = "RFCalModifyCalSetupMenuVectorStar";
      this.Name = "RFCalModifyCalSetupMenuVectorStar";
      this.Size = new System.Drawing.Size(200, 678);
      this.Title = "Cal Setup";
      this.TypeOfMenu = SolriFen.GUIEnum.MenuType.RFCalPerform;
      this.rMenuStrip.ResumeLayout(false);
      this.scrollablePanel1.ResumeLayout(false);
      this.scrollablePanel1.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
