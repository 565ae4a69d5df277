using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
  /// <summary>
  /// Implementation for MSSSTMatchModel.
  /// </summary>
  [Serializable]
  internal class MSSSTMatchModel : AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTMatchModel, ISerializable
  {
    #region Private Variables
    private double electricalLineDelta;
    private AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel match;
    #endregion
    #region Event Handlers
    /// <summary>
    /// Event raised when the Electrical Line Delta Value is changed.
    /// </summary>
    public event EventHandler<OneParamEventArg<double>> ElectricalLineDeltaChangedEvent;
    #endregion

    /// <summary>
    /// Constructor.
    /// </summary>
    public MSSSTMatchModel()
    {
      match = new LoadModel();
      // The default delta is set directly rather than through the property, so no change event is
      // raised and no range check is applied during construction.
      electricalLineDelta = MTConstants.ElectricalLineDefaultDeltaFormSSS;
    }

    /// <summary>
    /// Constructor for serialization.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    protected MSSSTMatchModel(SerializationInfo info, StreamingContext context)
    {
      try
      {
        // Entries are matched by name, so missing names leave their field at the type default and
        // unknown names are ignored; a stream without "Match" leaves match null.
        foreach (var entry in info)
        {
          switch (entry.Name)
          {
            case "Match":
              match = (AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel)entry.Value;
              break;
            case "ElectricalLineDelta":
              electricalLineDelta = (double)entry.Value;
              break;
          }
        }
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in Serialization of MSSSTMatchModel.", ex);
        // The error is logged and then rethrown, so a bad stream still fails deserialization
        // rather than yielding a half-built object.
        throw;
      }
    }
    /// <summary>
    /// Initialize the database structure from the specified clone.
    /// </summary>
    /// <param name="clone">IMSSSTMatchModel variable.</param>
    internal void InitializeFromClone(AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTMatchModel clone)
    {
      try
      {
        if (clone == null)
        {
          SetToDefault();
        }
        else
        {
          electricalLineDelta = clone.ElectricalLineDelta;
          // When the clone has no match model, the current match is kept as it is rather than
          // being cleared.
          if (clone.Match != null)
          {
            clone.Match.CreateMemberwiseClone(out match);
          }
        }
      }
      catch (Exception ex)
      {
        // Errors here are logged and swallowed, so a failure part way leaves the delta copied but
        // the match possibly unchanged.
        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MSSSTMatchModel.", ex);
      }
    }
    /// <summary>
    /// Set the default values.
    /// </summary>
    internal void SetToDefault()
    {
      try
      {
        ((LoadModel)match).SetToDefault();
        electricalLineDelta = MTConstants.ElectricalLineDefaultDeltaFormSSS;
      }
      //end of the try
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of MSSSTMatchModel.", ex);
      }
    }

    /// <summary>
    /// Sets values from the SerializationInfo object into the current instance.
    /// </summary>
    /// <param name="info">Serialization info for information on which member variables are supported.</param>
    /// <param name="context">Context for the stream being serialized.</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      try
      {
        info.AddValue("Match", match);
        info.AddValue("ElectricalLineDelta", electricalLineDelta);
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MSSSTMatchModel.", ex);
        throw;
      }
    }

    #region IMSSSTMatchModel Members

    #region Properties

    /// <summary>
    /// Contains Load Model Match
    /// </summary>
    public AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel Match
    {
      get
      {
        return match;
      }
      set
      {
        match = value;
      }
    }

    /// <summary>
    /// Create a cloned instance.
    /// </summary>
    /// <param name="matchModel">Created cloned instance.</param>
    public void CreateMemberwiseClone(out AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTMatchModel matchModel)
    {
      matchModel = new MSSSTMatchModel();
      AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel newMatch;
      // The match model is cloned rather than shared, so later edits to the copy do not reach this
      // instance; a null match throws here.
      match.CreateMemberwiseClone(out newMatch);
      matchModel.Match = newMatch;
      // Assigning through the property runs the range check and raises the copy's change event.
      matchModel.ElectricalLineDelta = electricalLineDelta;
    }

    /// <summary>
    /// Gets the Electrical Line Delta value setting.
    /// </summary>
    public double ElectricalLineDelta
    {
      get
      {
        return electricalLineDelta;
      }
      set
      {
        // Both bounds are inclusive; a value outside them throws and leaves the stored delta and
        // listeners untouched.
        if ((value >= MTConstants.ElectricalLineMinDelta) && (value <= MTConstants.ElectricalLineMaxDelta))
        {
          electricalLineDelta = value;
          // The event is raised only after the new value is stored, so handlers read the updated
          // delta.
          if (ElectricalLineDeltaChangedEvent != null)
          {
            ElectricalLineDeltaChangedEvent(this, new OneParamEventArg<double>(electricalLineDelta));
          }
        }
        else
          throw new VNAArgumentException(ExceptionEnum.VNAValueOutOfRange,
            "Electrical Line Delta out of range, should be within 0 to 180.  ", "Not Allowed");
      }
    }
    #endregion
    #endregion
  }

}
