using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
  /// <summary>
  /// Implementation for MSSSTShortConfig.
  /// This class is used as an element in object of MSSSTOffsetShortCollection,
  /// which is used by SSS Offset Short Calibration.
  /// </summary>
  [Serializable]
  internal class MSSSTShortConfig : IMSSSTShortConfig, ISerializable
  {
    #region Private Variables

    private OffsetShortType shortselection;
    private double length;
    private double lineLoss;
    private double refFreq;
    private SSSTConnectorId coaxConnectorId;
    private SSSTConnectorId microstripConnectorId;
    /// <summary>
    /// The field initializer gives the waveguide kit a default even on the deserialization path,
    /// where the stream may omit it.
    /// </summary>
    private SSSTWaveGuideKitId waveGuideKitId = SSSTWaveGuideKitId.WR284;
    private ISSSTConnector connector;
    private MSSSShortNum shortNum;
    /// <summary>
    /// Records the last line type passed to UpdateConnectors; it is not serialized, so it starts at
    /// the enum's default after restore.
    /// </summary>
    private LineType lastModifiedLineType;

    #endregion

    #region MSSSTShortConfig()
    /// <summary>
    /// Constructor to create the object.
    /// </summary>
    /// <param name="offsetL">Offset length.</param>
    /// <param name="sNum">short number</param>
    public MSSSTShortConfig(double offsetL, MSSSShortNum sNum)
    {
      // The short number is set first because the default-setting helpers derive from it.
      SetShortNum(sNum);
      CreateConnectorAndSetDefault( offsetL);
    }
    /// <summary>
    /// Create the connector and set to default value.
    /// </summary>
    private void CreateConnectorAndSetDefault()
    {
      try
      {
        CreateConnectorWithDefault();
        lineLoss = 0;
        refFreq = 0;
        // The default length is the short number's integer value divided by 1000, for example 2
        // gives 0.002.
        length = (int) shortNum/1000.0;
      }
      catch (System.Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in CreateConnectorAndSetDefault in MSSSTShortConfig.", e);
      }
    }


    internal void SetShortNum(MSSSShortNum sNum)
    {
      shortNum = sNum;
    }

    /// <summary>
    /// Create the connector with default x="C" Amphehol 50 Ohm connector. 
    /// </summary>
    private void CreateConnectorWithDefault()
    {
      try
      {
        this.Connector = new SSSTConnector();
        connector.ConnectorType = SSSTConnectorId.ConnectorType50_Amp_C;
        connector.ConnectorSex = ConnectorSex.None;
        coaxConnectorId = SSSTConnectorId.ConnectorType50_Amp_C;
        microstripConnectorId = SSSTConnectorId.ConnectorType50_Amp_C;
        waveGuideKitId = SSSTWaveGuideKitId.WR284;
      }
      catch (System.Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in CreateConnectorWithDefault in MSSSTShortConfig.", e);
      }
    }

    /// <summary>
    /// Create the connector and set to default. Input Offset length.
    /// </summary>
    /// <param name="offsetL">FIst short length.</param>
    private void CreateConnectorAndSetDefault(double offsetL)
    {
      // Unlike the parameterless overload, this one has no try/catch, so a failure here propagates
      // out of the constructor.
      CreateConnectorWithDefault();
      lineLoss = 0;
      refFreq = 0;
      length = offsetL;
    } 
    #endregion

    #region MSSSTShortConfig(SerializationInfo info, StreamingContext context) Constructor
    /// <summary>
    /// Constructor for serialization.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    protected MSSSTShortConfig(SerializationInfo info, StreamingContext context)
    {
      try
      {
        foreach (var entry in info)
        {
          switch (entry.Name)
          {
            case "Connector":
              connector = (ISSSTConnector)entry.Value;
              break;
            case "Length":
              length = (double)entry.Value;
              break;
            case "LineLoss":
              lineLoss = (double)entry.Value;
              break;
            case "RefFreq":
              refFreq = (double)entry.Value;
              break;
            case "ShortSelection":
              shortselection = (OffsetShortType)entry.Value;
              break;
            case "WaveGuideKitID":
              waveGuideKitId = (SSSTWaveGuideKitId)entry.Value;
              break;
            case "CoaxialConnectorID":
              coaxConnectorId = (SSSTConnectorId)entry.Value;
              break;
            case "MicrostripConnectorID":
              microstripConnectorId = (SSSTConnectorId)entry.Value;
              break;
            case "ShortNum":
              shortNum = (MSSSShortNum)entry.Value;
              break;
          }
        }
        // An old or partial stream without a connector gets a fresh default one; this also
        // overwrites the length, loss and reference frequency just read with defaults.
        if (connector == null)
        {
          CreateConnectorAndSetDefault();
        }
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in Serialization of MSSSTShortConfig.", ex);
        throw;
      }
    }
    #endregion
    #region InitializeFromClone(IMSSSTShortConfig clone)

    /// <summary>
    /// Initialize the database structure from the specified clone.
    /// </summary>
    /// <param name="clone">IMSSSTShortConfig variable.</param>
    internal void InitializeFromClone(IMSSSTShortConfig clone)
    {
      try
      {
        if (clone == null)
        {
          SetToDefault();
        }
        else
        {
          shortselection = clone.ShortSelection;
          length = clone.OtherOffsetLength;
          lineLoss = clone.LineLoss;
          refFreq = clone.RefFrequency;
          ((SSSTConnector)connector).InitializeFromClone(clone.Connector);
          coaxConnectorId = clone.CoaxConnectorId;
          microstripConnectorId = clone.MicrostripConnectorId;
          waveGuideKitId = clone.WaveGuideKitId;
        }
      }
      catch (System.Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MSSSTShortConfig.", e);
      }
    }
    #endregion
    #region SetToDefault()

    /// <summary>
    /// Set the default values.
    /// </summary>
    internal void SetToDefault()
    {
      // This resets the length from the short number, not from the length given at construction.
      CreateConnectorAndSetDefault();
      shortselection = OffsetShortType.OffsetShortTypeNone;
    } 
    #endregion
    #region GetObjectData(SerializationInfo info, StreamingContext context) function
    /// <summary>
    /// Sets values from the SerializationInfo object into the current instance.
    /// </summary>
    /// <param name="info">Serialization info for information on which member variables are supported.</param>
    /// <param name="context">Context for the stream being serialized.</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      try
      {
        info.AddValue("Connector", connector);
        info.AddValue("ShortSelection", shortselection);
        info.AddValue("Length", length);
        info.AddValue("LineLoss", lineLoss);
        info.AddValue("RefFreq", refFreq);
        info.AddValue("WaveGuideKitID", waveGuideKitId);
        // The current connector type is saved into the id matching the last line type before
        // writing, so the stored coax and microstrip ids reflect the live connector.
        if (LineType.Microstrip == lastModifiedLineType)
        {
          microstripConnectorId = connector.ConnectorType;
        }
        else if (LineType.ElectricalCoax == lastModifiedLineType || LineType.ElectricalCoaxHiddenElecDelay == lastModifiedLineType)
        {
          coaxConnectorId = connector.ConnectorType;
        }
        // These ids are written after the update above; moving them earlier would store stale
        // values.
        info.AddValue("CoaxialConnectorID", coaxConnectorId);
        info.AddValue("MicrostripConnectorID", microstripConnectorId);
        info.AddValue("ShortNum", shortNum);
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MSSSTShortConfig.", ex);
        throw;
      }
    } 
    #endregion
    #region IMSSSTShortConfig Members
    #region Properties
    /// <summary>
    /// Gets or sets the WaveGuide Kit idenfication number for this SSST WaveGuide.
    /// </summary>
    public SSSTWaveGuideKitId WaveGuideKitId
    {
      get
      {
        return waveGuideKitId;
      }
      set
      {
        waveGuideKitId = value;
      }
    }

    /// <summary>
    /// Gets the values of WaveGuide Kit.
    /// </summary>
    public ISSSTWaveGuideKit WaveGuideParams
    {
      get
      {
        // Looks up the shared calibration kit table each time, so the result follows the current
        // WaveGuideKitId and fails if the id has no entry.
        return SystemControl.Instance.CalKitAccess.SSSTWaveGuideKits[this.WaveGuideKitId];
      }
    }

    /// <summary>
    /// Gets or sets shortselection
    /// </summary>
    public OffsetShortType ShortSelection
    {
      get
      {
        return shortselection;
      }
      set
      {
        shortselection = value;
      }
    }

    /// <summary>
    /// Update connector if it is just another end of a line type.
    /// Like male 7-mm to female 7-mm, Or N-type male to N-type female.
    /// </summary>
    /// <param name="type"></param>
    public void UpdateConnectors(LineType type)
    {
      try
      {
        // Waveguide leaves the connector and lastModifiedLineType unchanged, so a later switch
        // compares against the previous non-waveguide type.
        if (type != LineType.Waveguide)
        {
          if (type == LineType.ElectricalCoax || type == LineType.ElectricalCoaxHiddenElecDelay)
          {
            //Microstrip connector or the default connector.
            if ((this.Connector.ConnectorType >= SSSTConnectorId.ConnectorType50_MCollet && this.Connector.ConnectorType <= SSSTConnectorId.ConnectorType50_Amp_F) ||
              this.Connector.ConnectorType == SSSTConnectorId.ConnectorType50_Amp_C)
            {
              // The microstrip choice is remembered only if microstrip was the previous type, so
              // it can be restored when switching back.
              if (lastModifiedLineType == LineType.Microstrip)
              {
                microstripConnectorId = connector.ConnectorType;
              }
              connector.ConnectorType = this.coaxConnectorId;
            }
            else
            {
              this.Connector.ConnectorType = this.coaxConnectorId;
            }
          }
          else if (type == LineType.Microstrip)
          {
            // Not real microstrip connectors.
            if ((this.Connector.ConnectorType < SSSTConnectorId.ConnectorType50_MCollet)
              || (this.Connector.ConnectorType > SSSTConnectorId.ConnectorType50_Amp_F))
            {
              // The outgoing coax choice is remembered only when leaving a coax line type.
              if (lastModifiedLineType == LineType.ElectricalCoax || LineType.ElectricalCoaxHiddenElecDelay == lastModifiedLineType)
              {
                coaxConnectorId = this.Connector.ConnectorType;
              }
              this.Connector.ConnectorType = this.microstripConnectorId;
            }
            else
            {
              // The connector already is a microstrip type, so it is kept and recorded as the
              // microstrip id.
              microstripConnectorId = this.Connector.ConnectorType;
              this.Connector.ConnectorType = microstripConnectorId;
            }
          }
          // Set only after the connector swap, because the branches above compare against the
          // previous type.
          lastModifiedLineType = type;
        }
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in UpdateConnectors of MSSSTShortConfig.", ex);
      }
    }
    /// <summary>
    /// Gets or sets length
    /// </summary>
    public double OtherOffsetLength
    {
      get
      {
        return length;
      }
      set
      {
        length = value;
      }
    }

    /// <summary>
    /// Gets or sets lineLoss
    /// </summary>
    public double LineLoss
    {
      get
      {
        return lineLoss;
      }
      set
      {
        lineLoss = value;
      }
    }

    /// <summary>
    /// Gets or sets refFreq
    /// </summary>
    public double RefFrequency
    {
      get
      {
        return refFreq;
      }
      set
      {
        refFreq = value;
      }
    }


    /// <summary>
    /// Gets or sets ConnectorIndex
    /// </summary>
    public ISSSTConnector Connector
    {
      get
      {
        return connector;
      }
      set
      {
        connector = value;
      }
    }

    public MSSSShortNum ShortNum
    {
      get
      {
        return shortNum;
      }
    }

    public SSSTConnectorId CoaxConnectorId
    {
      get { return coaxConnectorId; }
      internal set { coaxConnectorId = value; }
    }

    public SSSTConnectorId MicrostripConnectorId
    {
      get { return microstripConnectorId; }
      internal set { microstripConnectorId = value; }
    } 
    #endregion
    #endregion
  }

}
