/*
 * Keeps process-wide knob state in static fields and turns it into step sizes. TickSpeed is
 * written by the keyboard filter, DetermineSpeed buckets it into one of eight KnobSpeed levels,
 * and GetIncrement returns the step for a parameter kind at that level. GetIncrement also records
 * the kind in m_CurrentParameter, which the filter reads to decide whether knob turns use
 * time-based acceleration. DetermineSpeed must run before GetIncrement for the step to reflect the
 * latest turn, and the filter resets the level to Speed1 after each knob event.
 */
using static SolriFen.GUIEnum;

namespace SolriFen
{
  internal class FrontPanelKnobActionListener
  {
    #region Accessors
    public static int TickSpeed
    {
      get { return sm_iTickSpeed; }
      set { sm_iTickSpeed = value; }
    }

    /// <summary>
    /// Lazily creates the single instance; the static initializer further down already calls this,
    /// so the instance exists once the type is initialized.
    /// </summary>
    public static FrontPanelKnobActionListener Instance()
    {
      if (sm_FPKnobActionListener == null)
      {
        sm_FPKnobActionListener = new FrontPanelKnobActionListener(0);
      }
      return sm_FPKnobActionListener;
    }
    #endregion


    #region Private Methods

    /// <summary>
    /// Multipliers applied to a base step at Speed1 through Speed8. A frequency base of 1, for
    /// example, becomes 1000 at Speed3 and 1,000,000,000 at Speed8.
    /// </summary>
    private static readonly long Speed1Factor = 1;
    private static readonly long Speed2Factor = 100;
    private static readonly long Speed3Factor = 1000;
    private static readonly long Speed4Factor = 1000000;
    private static readonly long Speed5Factor = 50000000;
    private static readonly long Speed6Factor = 100000000;
    private static readonly long Speed7Factor = 500000000;
    private static readonly long Speed8Factor = 1000000000;
    /// <summary>
    /// Base steps before scaling: 1 for frequency and 0.0001 for time. Time at Speed5 therefore
    /// gives 0.0001 × 50,000,000 = 5000.
    /// </summary>
    private static readonly double FrequencyIncrement = 1;
    private static readonly double TimeIncrement = 0.0001;
    private static SolriFen.Events.KnobSpeed sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed1;

    /// <summary>
    /// The argument is ignored; construction only zeroes the shared tick speed.
    /// </summary>
    private FrontPanelKnobActionListener(int iTickSpeed)
    {
      sm_iTickSpeed = 0;
    }

    public static SolriFen.Events.KnobSpeed sKnobSpeedProperty
    {
      get { return sm_eKnobSpeed; }
      set { sm_eKnobSpeed = value; }
    }

    public static void DetermineSpeed()
    {
      // Buckets: ≤1 → Speed1, 2 → Speed2, 3–4 → Speed3, 5–6 → Speed4, 7–9 → Speed5, 10–12 →
      // Speed6, 13–14 → Speed7, 15 and above → Speed8. Zero and negative values land in Speed1.
      if (sm_iTickSpeed <= 1)
      {
        sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed1;
      }
      else if (sm_iTickSpeed < 3)
      {
        sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed2;
      }
      else if (sm_iTickSpeed < 5)
      {
        sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed3;
      }
      else if (sm_iTickSpeed < 7)
      {
        sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed4;
      }
      else if (sm_iTickSpeed < 10)
      {
        sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed5;
      }
      else if (sm_iTickSpeed < 13)
      {
        sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed6;
      }
      else if (sm_iTickSpeed < 15)
      {
        sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed7;
      }
      else
      {
        sm_eKnobSpeed = SolriFen.Events.KnobSpeed.Speed8;
      }
    }

    public static double GetIncrement(KnobOptimization enumKnobOptimization)
    {
      double dRet = 0;
      // Stored before dispatch, so the filter's next knob turn uses the acceleration path that
      // matches this parameter kind.
      m_CurrentParameter = enumKnobOptimization;
      switch (enumKnobOptimization)
      {
        case KnobOptimization.Frequency:
          dRet = GetFrequencyIncrement();
          break;
        // Attenuation, IF bandwidth and power return fixed steps of 10, 1 and 0.01, whatever the
        // knob speed.
        case KnobOptimization.Attenuation:
          dRet = GetAttenuationIncrement();
          break;
        case KnobOptimization.IFBandWidth:
          dRet = GetIFBandWidthIncrement();
          break;
        case KnobOptimization.Marker:
          dRet = GetMarkerIncrement();
          break;
        case KnobOptimization.Power:
          dRet = GetPowerIncrement();
          break;
        case KnobOptimization.Time:
          dRet = GetTimeIncrement();
          break;
        // Any other kind uses the frequency step.
        default:
          dRet = GetParameterIncrement(FrequencyIncrement);
          break;
      }
      return dRet;
    }

    private static double GetMarkerParameterIncrement()
    {
      double dRet = 1;
      // Marker steps grow more slowly than the scaled ones: 1, 2, 3, 8, 16, 32, 64, 128 for Speed1
      // to Speed8.
      switch (sm_eKnobSpeed)
      {
        case SolriFen.Events.KnobSpeed.Speed1:
          dRet = 1;
          break;
        case SolriFen.Events.KnobSpeed.Speed2:
          dRet = 2;
          break;
        case SolriFen.Events.KnobSpeed.Speed3:
          dRet = 3;
          break;
        case SolriFen.Events.KnobSpeed.Speed4:
          dRet = 8;
          break;
        case SolriFen.Events.KnobSpeed.Speed5:
          dRet = 16;
          break;
        case SolriFen.Events.KnobSpeed.Speed6:
          dRet = 32;
          break;
        case SolriFen.Events.KnobSpeed.Speed7:
          dRet = 64;
          break;
        case SolriFen.Events.KnobSpeed.Speed8:
          dRet = 128;
          break;
      }
      return dRet;
    }

    private static double GetParameterIncrement(double dAdjustedValue)
    {
      // Multiplies the base step by the current speed's factor. When m_CurrentParameter is Marker,
      // the two slowest speeds use Speed4Factor instead, so a base of 1 gives 1,000,000 rather
      // than 1 or 100.
      switch (sm_eKnobSpeed)
      {
        case SolriFen.Events.KnobSpeed.Speed1:
          if (m_CurrentParameter != KnobOptimization.Marker)
          {
            dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed1Factor;
          }
          else
          {
            dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed4Factor;
          }
          break;
        case SolriFen.Events.KnobSpeed.Speed2:
          if (m_CurrentParameter != KnobOptimization.Marker)
          {
            dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed2Factor;
          }
          else
          {
            dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed4Factor;
          }
          break;
        case SolriFen.Events.KnobSpeed.Speed3:
          dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed3Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed4:
          dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed4Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed5:
          dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed5Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed6:
          dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed6Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed7:
          dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed7Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed8:
          dAdjustedValue = dAdjustedValue * FrontPanelKnobActionListener.Speed8Factor;
          break;
      }
      return dAdjustedValue;
    }

    /// <summary>
    /// Returns the bare factor for the current speed, the same result as the overload above with a
    /// base of 1.
    /// </summary>
    private static double GetParameterIncrement()
    {
      double dRet = 0;
      switch (sm_eKnobSpeed)
      {
        case SolriFen.Events.KnobSpeed.Speed1:
          if (m_CurrentParameter != KnobOptimization.Marker)
          {
            dRet = FrontPanelKnobActionListener.Speed1Factor;
          }
          else
          {
            dRet = FrontPanelKnobActionListener.Speed4Factor;
          }
          break;
        case SolriFen.Events.KnobSpeed.Speed2:
          if (m_CurrentParameter != KnobOptimization.Marker)
          {
            dRet = FrontPanelKnobActionListener.Speed2Factor;
          }
          else
          {
            dRet = FrontPanelKnobActionListener.Speed4Factor;
          }
          break;
        case SolriFen.Events.KnobSpeed.Speed3:
          dRet = FrontPanelKnobActionListener.Speed3Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed4:
          dRet = FrontPanelKnobActionListener.Speed4Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed5:
          dRet = FrontPanelKnobActionListener.Speed5Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed6:
          dRet = FrontPanelKnobActionListener.Speed6Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed7:
          dRet = FrontPanelKnobActionListener.Speed7Factor;
          break;
        case SolriFen.Events.KnobSpeed.Speed8:
          dRet = FrontPanelKnobActionListener.Speed8Factor;
          break;
      }
      return dRet;
    }

    private static double GetFrequencyIncrement()
    {
      return GetParameterIncrement(FrequencyIncrement);
    }

    private static double GetIFBandWidthIncrement()
    {
      double dRet = 1;
      return dRet;
    }

    private static double GetMarkerIncrement()
    {
      return GetMarkerParameterIncrement();
    }

    private static double GetAttenuationIncrement()
    {
      double dRet = 10;
      return dRet;
    }

    private static double GetPowerIncrement()
    {
      double dRet = 0.01;
      return dRet;
    }

    private static double GetTimeIncrement()
    {
      return GetParameterIncrement(TimeIncrement);
    }

    #endregion

    #region Private / Static Data Memebers

    /// <summary>
    /// Shared by all callers through TickSpeed; the instance constructor also sets it to zero.
    /// </summary>
    private static int sm_iTickSpeed = 0;
    /// <summary>
    /// Static fields initialize in textual order, so this runs after sm_iTickSpeed and the
    /// constructor writes to an already-initialized field.
    /// </summary>
    private static FrontPanelKnobActionListener sm_FPKnobActionListener = Instance();
    /// <summary>
    /// Public and written by GetIncrement; the keyboard filter reads it on each knob turn and in
    /// WaitProc's timeout branch.
    /// </summary>
    public static KnobOptimization m_CurrentParameter = KnobOptimization.Frequency;
    #endregion
  }
}
