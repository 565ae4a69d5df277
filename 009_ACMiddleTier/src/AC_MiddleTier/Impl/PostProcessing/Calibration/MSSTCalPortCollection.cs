/*
 * Holds one calibration port object per port, plus the swap-port configuration that applies to the
 * whole set. Ports are built at construction with numbers counting up from zero, and each receives
 * the shared common parameter structure. Serialization writes and restores only the port list and
 * the swap setting, so the common structure must be supplied again through AssignCommonStruct
 * after loading. InitializeFromClone and SetToDefault update the existing port objects in place
 * and build the list only when it is missing. The serialization paths log and rethrow errors,
 * while the other methods log them and carry on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;


namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
  /// <summary>
  /// Implementation for MSSSTCalPortCollection.
  /// </summary>
  [Serializable]
  internal class MSSTCalPortCollection : AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPortCollection, ISerializable
  {
    #region Private Variables

    private List<AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort> calPortList;
    private SOLTSwapPortConfig swapPortConfig = SOLTSwapPortConfig.XXXX;
    /// <summary>
    /// Not written by GetObjectData, so an instance built by the serialization constructor leaves
    /// this null.
    /// </summary>
    private IICommonRFCalParamAccess commonStruct;

    #endregion

    #region Public Properties

    /// <summary>
    /// This property get/set the calPortList
    /// </summary>
    public List<AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort> CalPortList
    {
      get
      {
        return calPortList;
      }
      set
      {
        calPortList = value;
      }
    }
    #endregion
    /// <summary>
    /// Constructor for MSSSTCalPortCollection.
    /// </summary>
    /// <param name="num">Number of cal ports</param>
    /// <param name="commonStruct">IICommonRFCalParamAccess variable</param>
    public MSSTCalPortCollection(int num, IICommonRFCalParamAccess commonStruct)
    {
      this.commonStruct = commonStruct;
      // The same reference is stored again inside CreateCalPortList, which lets SetToDefault
      // rebuild the list with it later.
      this.CreateCalPortList(num, commonStruct);
    }

    /// <summary>
    /// Create CalPortList.
    /// </summary>
    /// <param name="portCount">Number of cal ports</param>
    /// <param name="commonStruct">IICommonRFCalParamAccess variable</param>
    private void CreateCalPortList(int portCount, IICommonRFCalParamAccess commonStruct)
    {
      try
      {
        this.commonStruct = commonStruct;
        calPortList = new List<AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort>(portCount);
        for (int i = 0; i < portCount; i++)
        {
          // The loop index doubles as the port number, so with num = 4 the ports are numbered 0
          // through 3 in list order.
          MSSSTCalPort port = new MSSSTCalPort((PortNumberEnum)i, commonStruct);
          calPortList.Add(port);
        }
      }
      catch (System.Exception e)
      {
        // A failure here is only logged, so the list can end up partly filled, or null if the
        // allocation itself failed.
        MtELWrapper.WriteErrorToEventLog("Error in CreateCalPortList of MSSTCalPortCollection.", e);
      }
    }

    /// <summary>
    /// Constructor for serialization.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    protected MSSTCalPortCollection(SerializationInfo info, StreamingContext context)
    {
      try
      {
        foreach (SerializationEntry entry in info)
        {
          switch (entry.Name)
          {
            case "CalPortList":
              // The stored ports come back as they were saved, without the common structure, which
              // is not part of the stream.
              calPortList = (List<AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort>)entry.Value;
              break;
            case "SwapPortConfig":
              swapPortConfig = (SOLTSwapPortConfig)entry.Value;
              break;
          }
        }
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in serialization of MSSSTCalPortCollection.", ex);
        throw;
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
        info.AddValue("CalPortList", this.calPortList);
        info.AddValue("SwapPortConfig", this.swapPortConfig);
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MSSSTPortCollection", ex);
        throw;
      }
    }

    /// <summary>
    /// Initialize the database structure from the specified clone.
    /// </summary>
    /// <param name="clone">IMSSSTCalPortCollection variable.</param>
    internal void InitializeFromClone(AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPortCollection clone)
    {
      try
      {
        if (clone != null && calPortList != null)
        {
          swapPortConfig = clone.SwapPortConfig;
          // The loop runs over the clone's count and indexes this list, so it expects this list to
          // be at least as long. An out-of-range index is caught below and logged, and ports
          // already copied keep their new values.
          for (int i = 0; i < clone.Count; i++)
          {
            ((MSSSTCalPort)calPortList[i]).InitializeFromClone(clone[i]);
          }
        }
        else
        {
          // Also reached when this list is null, and SetToDefault then builds a new one.
          SetToDefault();
        }
      }
      catch (System.Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MSSSTCalPortCollection.", e);
      }
    }

    /// <summary>
    /// Set the default values.
    /// </summary>
    internal void SetToDefault()
    {
      try
      {
        swapPortConfig = SOLTSwapPortConfig.XXXX;
        if (calPortList==null)
        {
          // Only a missing list is rebuilt, sized to the configured maximum internal port count.
          // An existing list keeps its length and has each port reset in place.
          CreateCalPortList(SystemControl.Instance.Configuration.MaxInternalPortIntVal, commonStruct);
        }
        for (int i = 0; i < calPortList.Count; i++)
        {
          ((MSSSTCalPort)calPortList[i]).SetToDefault();
        }
      }
      catch (System.Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of MSSTCalPortCollection.", e);
      }
    }
    
    #region IMSSSTCalPortCollection Members

    public AC_MiddleTierPublic.MTEnum.SOLTSwapPortConfig SwapPortConfig
    {
      get
      {
        return this.swapPortConfig;
      }
      set
      {
        this.swapPortConfig = value;
      }
    }

    /// <summary>
    /// Sets the Swap Port Configuration
    /// </summary>
    /// <param name="swapCal">Signifies the CalPort that needs to be swapped</param>
    public void SetSwapPortConfig(AC_MiddleTierPublic.MTEnum.SOLTSwapCalPorts swapCal)
    {
      // The field is passed by reference so the helper can write the new setting straight into it.
      HelperClass.SetSwapPortConfig(swapCal, ref swapPortConfig);
    }

    /// <summary>
    /// Assign the IICommonRFCalParamAccess variable to each element.
    /// </summary>
    /// <param name="commonStruct">IICommonRFCalParamAccess variable.</param>
    public void AssignCommonStruct(IICommonRFCalParamAccess commonStruct)
    {
      try
      {
        // Only the ports receive the new structure. This object's own field is left as it was, and
        // that field is what a later rebuild in SetToDefault uses.
        if (this.calPortList != null)
        {
          foreach (AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort port in calPortList)
          {
            ((MSSSTCalPort)port).CommonStruct = commonStruct;
          }
        }
      }
      catch (System.Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Error in AssignCommonStruct of MSSTCalPortCollection.", e);
      }
    }
    #endregion
    #region IMSSSTCalPortCollection Members

    public System.Collections.Generic.IEnumerator<AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort> GetEnumerator()
    {
      // Like Count below, this reads the list directly, so a null list throws instead of acting as
      // empty.
      return this.CalPortList.GetEnumerator();
    }

    #endregion

    #region IMSSSTCalPortCollection Members

    public int Count
    {
      get
      {
        return this.CalPortList.Count;
      }
    }
    public AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort this[object key]
    {
      get
      {
        // The key is unboxed to int, so any key that is not a boxed int throws an
        // InvalidCastException, and an int outside the list throws an ArgumentOutOfRangeException.
        return this.CalPortList[(int)key];
      }
      set
      {
        this.CalPortList[(int)key] = value;
      }
    }
    #endregion
  }
}
