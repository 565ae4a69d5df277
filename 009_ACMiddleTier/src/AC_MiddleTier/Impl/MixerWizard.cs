/*
 * Holds the mixer wizard's settings: sweep type, modular and up-converter flags, an architecture
 * flag, a starting channel, a dictionary of eleven measurement entries, and one configuration
 * setup per MixerConfigurationSel value from NO_GROUPING to VECTOR_TEST_SET_SP6T. The public
 * constructor builds both dictionaries and gives each entry this wizard as its owner. The
 * ISerializable constructor and GetObjectData read and write the same named values.
 * InitializeFromClone copies from another IMixerWizard, and SetToDefault resets the existing
 * entries in place. Setting StartingChannel spreads six consecutive channels over the
 * measurements, with a different layout for dual-source and single-source architectures.
 */
namespace AC_MiddleTier.Impl
{
  using System;
  using System.Collections.Generic;
  using System.Text;
  using AC_MiddleTierPublic;
  using static AC_MiddleTierPublic.MTEnum;
  using System.Runtime.Serialization;

  [Serializable()]
  internal partial class MixerWizard : AC_MiddleTierPublic.IMixerWizard, ISerializable
  {
    /// <summary>
    /// Restored by the serialization constructor, copied by InitializeFromClone and reset to
    /// LO_FREQUENCY by SetToDefault. SetWizardInEditMode and SetupExtSrc read it.
    /// </summary>
    private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType;
    private Boolean enableModularBB;
    private Boolean enableUpConverter;
    /// <summary>
    /// Assigned only by InitializeFromClone and the ModularBandCfg setter. It is neither written by
    /// GetObjectData nor read by the serialization constructor.
    /// </summary>
    private AC_MiddleTierPublic.MTEnum.ModularBand modularBandCfg;
    /// <summary>
    /// Selects which insertion order InitializeMeasurementSelected uses and which channel layout
    /// the StartingChannel setter applies. It is also passed to every measurement and configuration
    /// setup when they are created.
    /// </summary>
    private Boolean dualSourceArchitecture;
    /// <summary>
    /// Changing it through the StartingChannel setter reassigns every measurement's channel.
    /// SetToDefault and InitializeFromClone write this field directly, so they do not trigger that
    /// reassignment.
    /// </summary>
    private AC_MiddleTierPublic.MTEnum.ChannelEnum startingChannel;

    /// <summary>
    /// Keyed by measurement kind. The StartingChannel setter indexes all eleven keys directly, so
    /// every one of them must be present when it runs.
    /// </summary>
    private IDictionary<AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum, AC_MiddleTierPublic.IMixerWizardMeasurement> measurementSelected;
    /// <summary>
    /// Holds one entry per MixerConfigurationSel value from NO_GROUPING through
    /// VECTOR_TEST_SET_SP6T. InitializeFromClone updates entries in place by key and never adds new
    /// ones.
    /// </summary>
    private IDictionary<AC_MiddleTierPublic.MTEnum.MixerConfigurationSel, AC_MiddleTierPublic.IMixerWizardConfigurationSetup> configurationSelected;

    private string calNeeded = "";
    /// <summary>
    /// Builds the measurement entries for the chosen architecture first. It then walks the
    /// configuration enum by incrementing its underlying integer, so every value between the two
    /// bounds gets its own setup. The StartingChannel setter's channel assignment does not run
    /// here.
    /// </summary>
    public MixerWizard(Boolean isDualSourceArchiteure)
    {
      dualSourceArchitecture = isDualSourceArchiteure;
      measurementSelected = new Dictionary<AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum,
          AC_MiddleTierPublic.IMixerWizardMeasurement>();
      InitializeMeasurementSelected(isDualSourceArchiteure);

      configurationSelected = new Dictionary<AC_MiddleTierPublic.MTEnum.MixerConfigurationSel,
        AC_MiddleTierPublic.IMixerWizardConfigurationSetup>();
      for (MixerConfigurationSel conf = MixerConfigurationSel.NO_GROUPING; conf <= MixerConfigurationSel.VECTOR_TEST_SET_SP6T; conf++)
      {
        IMixerWizardConfigurationSetup mwc = new MixerWizardConfigurationSetup(conf, this, isDualSourceArchiteure);
        configurationSelected.Add(conf, mwc);
      }
    }

    /// <summary>
    /// Deserialization constructor; its keys must match those written by GetObjectData. Any
    /// exception sets the global SerializationException flag on SystemControl instead of
    /// propagating. Fields read before the failure keep their values, and the rest stay at their
    /// defaults, which is null for the dictionaries. modularBandCfg is never read here, so it stays
    /// at its default.
    /// </summary>
    protected MixerWizard(SerializationInfo info, StreamingContext context)
    {
      try
      {
        sweepType = (SweepTypeEnum)info.GetValue("SweepType", typeof(SweepTypeEnum));
        enableModularBB = info.GetBoolean("EnableModularBB");
        enableUpConverter = info.GetBoolean("EnableUpConverter");
        dualSourceArchitecture = info.GetBoolean("DualSourceArchitecture");
        startingChannel = (ChannelEnum)info.GetValue("StartingChannel", typeof(ChannelEnum));
        measurementSelected = (IDictionary<MixerMeasurementEnum, IMixerWizardMeasurement>)info.GetValue("MeasurementSelected", typeof(IDictionary<MixerMeasurementEnum, IMixerWizardMeasurement>));
        configurationSelected = (IDictionary<MixerConfigurationSel, IMixerWizardConfigurationSetup>)info.GetValue("ConfigurationSelection", typeof(IDictionary<MixerConfigurationSel, IMixerWizardConfigurationSetup>));
        calNeeded = info.GetString("CalNeeded");
      }
      catch (Exception)
      {
        SystemControl.Instance.SerializationException = true;
      }
    }

    /// <summary>
    /// Writes the same keys the serialization constructor reads. Any exception is swallowed, so a
    /// failure leaves info holding only the keys added before it.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      try
      {
        info.AddValue("SweepType", sweepType);
        info.AddValue("EnableModularBB", enableModularBB);
        info.AddValue("EnableUpConverter", enableUpConverter);
        info.AddValue("DualSourceArchitecture", dualSourceArchitecture);
        info.AddValue("StartingChannel", startingChannel);
        // An empty measurement dictionary is refilled for the current architecture before it is
        // written, so the saved data carries measurement entries. The Count check ensures
        // InitializeMeasurementSelected never meets an existing key, which Dictionary.Add would
        // reject.
        if (measurementSelected.Count == 0)
        {
          InitializeMeasurementSelected(dualSourceArchitecture);
        }
        info.AddValue("MeasurementSelected", measurementSelected);
        info.AddValue("ConfigurationSelection", configurationSelected);
        info.AddValue("CalNeeded", calNeeded);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Copies state from another wizard. Scalars are copied first; dualSourceArchitecture must be
    /// set before the loop because each rebuilt measurement is constructed with it. Measurements
    /// are replaced by new MixerWizardMeasurement objects owned by this wizard and filled from the
    /// clone's entries. Configuration setups are kept and updated in place. A null clone resets
    /// this wizard to defaults instead.
    /// </summary>
    internal void InitializeFromClone(AC_MiddleTierPublic.IMixerWizard clone)
    {
      try
      {
        if (clone != null)
        {
          sweepType = clone.SweepType;
          enableModularBB = clone.EnableModularBB;
          enableUpConverter = clone.EnableUpConverter;
          modularBandCfg = clone.ModularBandCfg;
          startingChannel = clone.StartingChannel;
          dualSourceArchitecture = clone.DualSourceArchitecture;

          // Clearing first means the result holds exactly the clone's keys. If the clone's
          // MeasurementSelected is null, the dictionary ends up empty.
          measurementSelected.Clear();
          if (clone.MeasurementSelected != null)
          {
            foreach (KeyValuePair<MixerMeasurementEnum, IMixerWizardMeasurement> pair in clone.MeasurementSelected)
            {
              IMixerWizardMeasurement measure = new MixerWizardMeasurement(pair.Key, this, dualSourceArchitecture);
              ((MixerWizardMeasurement)measure).InitializeFromClone(pair.Value);
              measurementSelected.Add(pair.Key, measure);
            }
          }
          if (clone.ConfigurationSelected != null)
          {
            // Each key from the clone must already exist here. An unknown key throws, which the
            // catch below logs, and the remaining setups and calNeeded are then left uncopied.
            foreach (KeyValuePair<MixerConfigurationSel, IMixerWizardConfigurationSetup> pair in clone.ConfigurationSelected)
            {
              ((MixerWizardConfigurationSetup)configurationSelected[pair.Key]).InitializeFromClone(pair.Value);
            }
          }
          calNeeded = clone.CalNeeded;
        }
        else
        {
          SetToDefault();
        }
      }
      catch (Exception)
      {
        // The failure is only logged to the event log. Fields copied before the failure keep their
        // new values.
        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MixerWizard.");
      }
    }

    /// <summary>
    /// Resets the scalars, then each existing measurement and configuration entry in place, so both
    /// dictionaries keep their keys. dualSourceArchitecture and modularBandCfg are left as they
    /// are. startingChannel is assigned directly, so the StartingChannel setter's channel
    /// reassignment does not run.
    /// </summary>
    internal void SetToDefault()
    {
      try
      {
        sweepType = SweepTypeEnum.LO_FREQUENCY;
        enableModularBB = false;
        enableUpConverter = false;
        startingChannel = ChannelEnum.INPUT_CHA;

        foreach (KeyValuePair<MixerMeasurementEnum, IMixerWizardMeasurement> pair in this.MeasurementSelected)
        {
          ((MixerWizardMeasurement)measurementSelected[pair.Key]).SetToDefault();
        }

        foreach (KeyValuePair<MixerConfigurationSel, IMixerWizardConfigurationSetup> pair in this.ConfigurationSelected)
        {
          ((MixerWizardConfigurationSetup)configurationSelected[pair.Key]).SetToDefault();
        }
        calNeeded = "";
      }
      catch (Exception)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MixerWizard.");
      }
    }

    public SweepTypeEnum SweepType { get { return sweepType;} set { sweepType = value; } }
    public Boolean EnableUpConverter
    {
      get { return enableUpConverter; }
      set { enableUpConverter = value; }
    }

    public Boolean EnableModularBB 
    { 
      get { return enableModularBB; } 
      set { enableModularBB = value; } 
    }
    public AC_MiddleTierPublic.MTEnum.ModularBand ModularBandCfg
    {
      get { return modularBandCfg; }
      set { modularBandCfg = value; }
    }
    public Boolean DualSourceArchitecture { get { return dualSourceArchitecture; } internal set { dualSourceArchitecture = value; } }

    /// <summary>
    /// Both branches add the same eleven measurement kinds and differ only in the order the entries
    /// are added. Each measurement gets this wizard as owner along with the architecture flag.
    /// Callers use this only on an empty dictionary, because Dictionary.Add would throw on any
    /// existing key.
    /// </summary>
    private void InitializeMeasurementSelected(Boolean isDualSourceArchiteure)
    {
      MixerWizardMeasurement mwm;
      if (!isDualSourceArchiteure)
      {
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.CONVERSION_GAIN, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.CONVERSION_GAIN, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.INPUT_RETURN_LOSS_RF, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.INPUT_RETURN_LOSS_RF, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.INPUT_RETURN_LOSS_LO, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.INPUT_RETURN_LOSS_LO, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.OUTPUT_RETURN_LOSS_IF, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.OUTPUT_RETURN_LOSS_IF, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.LO_RF_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.LO_RF_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.LO_IF_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.LO_IF_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.RF_LO_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.RF_LO_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.RF_IF_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.RF_IF_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.IF_LO_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.IF_LO_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.IF_RF_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.IF_RF_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.INPUT_COMPRESSION_RF, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.INPUT_COMPRESSION_RF, mwm);
      }
      else
      {
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.CONVERSION_GAIN, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.CONVERSION_GAIN, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.INPUT_RETURN_LOSS_RF, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.INPUT_RETURN_LOSS_RF, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.INPUT_RETURN_LOSS_LO, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.INPUT_RETURN_LOSS_LO, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.IF_LO_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.IF_LO_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.LO_RF_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.LO_RF_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.OUTPUT_RETURN_LOSS_IF, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.OUTPUT_RETURN_LOSS_IF, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.LO_IF_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.LO_IF_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.RF_IF_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.RF_IF_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.RF_LO_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.RF_LO_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.IF_RF_ISOLATION, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.IF_RF_ISOLATION, mwm);
        mwm = new MixerWizardMeasurement(MixerMeasurementEnum.INPUT_COMPRESSION_RF, this, isDualSourceArchiteure);
        measurementSelected.Add(MixerMeasurementEnum.INPUT_COMPRESSION_RF, mwm);
      }
    }

    /// <summary>
    /// Fills the six ref outputs with six consecutive channels starting at st, wrapping from
    /// INPUT_CHP back to INPUT_CHA. For example, st = INPUT_CHN gives N, O, P, A, B, C. For an st
    /// not listed in the switch, the outputs are left untouched and the caller's initial values
    /// apply.
    /// </summary>
    private void GetAppropriateChannel(AC_MiddleTierPublic.MTEnum.ChannelEnum st, 
        ref AC_MiddleTierPublic.MTEnum.ChannelEnum cha, ref AC_MiddleTierPublic.MTEnum.ChannelEnum chb,
        ref AC_MiddleTierPublic.MTEnum.ChannelEnum chc, ref AC_MiddleTierPublic.MTEnum.ChannelEnum chd,
        ref AC_MiddleTierPublic.MTEnum.ChannelEnum che, ref AC_MiddleTierPublic.MTEnum.ChannelEnum chf)
    {
      switch (st)
      {
        case ChannelEnum.INPUT_CHA:
          { cha = ChannelEnum.INPUT_CHA; chb = ChannelEnum.INPUT_CHB; chc = ChannelEnum.INPUT_CHC;
            chd = ChannelEnum.INPUT_CHD; che = ChannelEnum.INPUT_CHE; chf = ChannelEnum.INPUT_CHF;
            break;
          }
        case ChannelEnum.INPUT_CHB:
          { cha = ChannelEnum.INPUT_CHB; chb = ChannelEnum.INPUT_CHC; chc = ChannelEnum.INPUT_CHD;
            chd = ChannelEnum.INPUT_CHE; che = ChannelEnum.INPUT_CHF; chf = ChannelEnum.INPUT_CHG;
            break;
          }
        case ChannelEnum.INPUT_CHC:
          {
            cha = ChannelEnum.INPUT_CHC; chb = ChannelEnum.INPUT_CHD; chc = ChannelEnum.INPUT_CHE;
            chd = ChannelEnum.INPUT_CHF; che = ChannelEnum.INPUT_CHG; chf = ChannelEnum.INPUT_CHH;
            break;
          }
        case ChannelEnum.INPUT_CHD:
          {
            cha = ChannelEnum.INPUT_CHD; chb = ChannelEnum.INPUT_CHE; chc = ChannelEnum.INPUT_CHF;
            chd = ChannelEnum.INPUT_CHG; che = ChannelEnum.INPUT_CHH; chf = ChannelEnum.INPUT_CHI;
            break;
          }
        case ChannelEnum.INPUT_CHE:
          {
            cha = ChannelEnum.INPUT_CHE; chb = ChannelEnum.INPUT_CHF; chc = ChannelEnum.INPUT_CHG;
            chd = ChannelEnum.INPUT_CHH; che = ChannelEnum.INPUT_CHI; chf = ChannelEnum.INPUT_CHJ;
            break;
          }
        case ChannelEnum.INPUT_CHF:
          {
            cha = ChannelEnum.INPUT_CHF; chb = ChannelEnum.INPUT_CHG; chc = ChannelEnum.INPUT_CHH;
            chd = ChannelEnum.INPUT_CHI; che = ChannelEnum.INPUT_CHJ; chf = ChannelEnum.INPUT_CHK;
            break;
          }
        case ChannelEnum.INPUT_CHG:
          {
            cha = ChannelEnum.INPUT_CHG; chb = ChannelEnum.INPUT_CHH; chc = ChannelEnum.INPUT_CHI;
            chd = ChannelEnum.INPUT_CHJ; che = ChannelEnum.INPUT_CHK; chf = ChannelEnum.INPUT_CHL;
            break;
          }
        case ChannelEnum.INPUT_CHH:
          {
            cha = ChannelEnum.INPUT_CHH; chb = ChannelEnum.INPUT_CHI; chc = ChannelEnum.INPUT_CHJ;
            chd = ChannelEnum.INPUT_CHK; che = ChannelEnum.INPUT_CHL; chf = ChannelEnum.INPUT_CHM;
            break;
          }
        case ChannelEnum.INPUT_CHI:
          {
            cha = ChannelEnum.INPUT_CHI; chb = ChannelEnum.INPUT_CHJ; chc = ChannelEnum.INPUT_CHK;
            chd = ChannelEnum.INPUT_CHL; che = ChannelEnum.INPUT_CHM; chf = ChannelEnum.INPUT_CHN;
            break;
          }
        case ChannelEnum.INPUT_CHJ:
          {
            cha = ChannelEnum.INPUT_CHJ; chb = ChannelEnum.INPUT_CHK; chc = ChannelEnum.INPUT_CHL;
            chd = ChannelEnum.INPUT_CHM; che = ChannelEnum.INPUT_CHN; chf = ChannelEnum.INPUT_CHO;
            break;
          }
        case ChannelEnum.INPUT_CHK:
          {
            cha = ChannelEnum.INPUT_CHK; chb = ChannelEnum.INPUT_CHL; chc = ChannelEnum.INPUT_CHM;
            chd = ChannelEnum.INPUT_CHN; che = ChannelEnum.INPUT_CHO; chf = ChannelEnum.INPUT_CHP;
            break;
          }
        case ChannelEnum.INPUT_CHL:
          {
            cha = ChannelEnum.INPUT_CHL; chb = ChannelEnum.INPUT_CHM; chc = ChannelEnum.INPUT_CHN;
            chd = ChannelEnum.INPUT_CHO; che = ChannelEnum.INPUT_CHP; chf = ChannelEnum.INPUT_CHA;
            break;
          }
        case ChannelEnum.INPUT_CHM:
          {
            cha = ChannelEnum.INPUT_CHM; chb = ChannelEnum.INPUT_CHN; chc = ChannelEnum.INPUT_CHO;
            chd = ChannelEnum.INPUT_CHP; che = ChannelEnum.INPUT_CHA; chf = ChannelEnum.INPUT_CHB;
            break;
          }
        case ChannelEnum.INPUT_CHN:
          {
            cha = ChannelEnum.INPUT_CHN; chb = ChannelEnum.INPUT_CHO; chc = ChannelEnum.INPUT_CHP;
            chd = ChannelEnum.INPUT_CHA; che = ChannelEnum.INPUT_CHB; chf = ChannelEnum.INPUT_CHC;
            break;
          }
        case ChannelEnum.INPUT_CHO:
          {
            cha = ChannelEnum.INPUT_CHO; chb = ChannelEnum.INPUT_CHP; chc = ChannelEnum.INPUT_CHA;
            chd = ChannelEnum.INPUT_CHB; che = ChannelEnum.INPUT_CHC; chf = ChannelEnum.INPUT_CHD;
            break;
          }
        case ChannelEnum.INPUT_CHP:
          {
            cha = ChannelEnum.INPUT_CHP; chb = ChannelEnum.INPUT_CHA; chc = ChannelEnum.INPUT_CHB;
            chd = ChannelEnum.INPUT_CHC; che = ChannelEnum.INPUT_CHD; chf = ChannelEnum.INPUT_CHE;
            break;
          }
      }
    }
    public ChannelEnum StartingChannel 
    { 
      get { return startingChannel; } 
      set 
      {
        // Only a changed value triggers the redistribution; assigning the current channel again
        // does nothing.
        if (value != startingChannel)
        {
          startingChannel = value;
          // These initial values remain in place if GetAppropriateChannel does not recognize the
          // starting channel.
          ChannelEnum cha = ChannelEnum.INPUT_CHA;
          ChannelEnum chb = ChannelEnum.INPUT_CHB;
          ChannelEnum chc = ChannelEnum.INPUT_CHC;
          ChannelEnum chd = ChannelEnum.INPUT_CHD;
          ChannelEnum che = ChannelEnum.INPUT_CHE;
          ChannelEnum chf = ChannelEnum.INPUT_CHF;
          
          GetAppropriateChannel(startingChannel, ref cha, ref chb, ref chc, ref chd, ref che, ref chf);

          // The two architectures share channels among measurements differently. With
          // startingChannel = INPUT_CHC, single-source puts CONVERSION_GAIN and
          // INPUT_RETURN_LOSS_RF on C, INPUT_RETURN_LOSS_LO on D, OUTPUT_RETURN_LOSS_IF and
          // LO_RF_ISOLATION on E, and IF_LO_ISOLATION on H. Dual-source instead puts
          // IF_LO_ISOLATION on E and LO_RF_ISOLATION on F. In both, IF_RF_ISOLATION goes to the
          // first channel and INPUT_COMPRESSION_RF to the second.
          if (DualSourceArchitecture)
          {
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.CONVERSION_GAIN]).Channel = cha;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.INPUT_RETURN_LOSS_RF]).Channel = cha;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.INPUT_RETURN_LOSS_LO]).Channel = chb;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.IF_LO_ISOLATION]).Channel = chc;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.LO_RF_ISOLATION]).Channel = chd;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.OUTPUT_RETURN_LOSS_IF]).Channel = chd;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.LO_IF_ISOLATION]).Channel = che;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.RF_IF_ISOLATION]).Channel = chf;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.RF_LO_ISOLATION]).Channel = chf;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.IF_RF_ISOLATION]).Channel = cha;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.INPUT_COMPRESSION_RF]).Channel = chb;
          }
          else
          {
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.CONVERSION_GAIN]).Channel = cha;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.INPUT_RETURN_LOSS_RF]).Channel = cha;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.INPUT_RETURN_LOSS_LO]).Channel = chb;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.OUTPUT_RETURN_LOSS_IF]).Channel = chc;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.LO_RF_ISOLATION]).Channel = chc;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.LO_IF_ISOLATION]).Channel = chd;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.RF_LO_ISOLATION]).Channel = che;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.RF_IF_ISOLATION]).Channel = che;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.IF_LO_ISOLATION]).Channel = chf;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.IF_RF_ISOLATION]).Channel = cha;
            ((MixerWizardMeasurement)MeasurementSelected[MixerMeasurementEnum.INPUT_COMPRESSION_RF]).Channel = chb;
          }
        }
      } 
    }

    /// <summary>
    /// The setter is internal. A replacement dictionary skips the constructor's population, so it
    /// must carry every key that the StartingChannel setter and SetToDefault index.
    /// </summary>
    public IDictionary<MixerMeasurementEnum, AC_MiddleTierPublic.IMixerWizardMeasurement> MeasurementSelected 
    { 
      get { return measurementSelected;} 
      internal set { measurementSelected = value; } 
    }
    public IDictionary<MixerConfigurationSel, AC_MiddleTierPublic.IMixerWizardConfigurationSetup> ConfigurationSelected 
    { 
      get { return configurationSelected;} 
      internal set { configurationSelected = value; } 
    }
  }
}
