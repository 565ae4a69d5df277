/*
 * Keeps the settings of one IMD response trace: the response type, order, side, port, reference
 * plane and reference type, plus display, touched and spectrum flags. The constructor stores the
 * trace number and owning view, then SetToDefault fills the fields from GetDefaultValue, and every
 * shorter overload of GetDefaultValue ends in the nine-ref-argument form. State can also come from
 * a clone, from the OIP3 or power default setters, or from the serialization constructor, which
 * reads the entry names that GetObjectData writes. While isSpectrum is set, ResponseType and Order
 * report spectrum values, ActualResponseType and ActualOrder still expose the stored ones, and
 * Name is built from the reported values.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.Utilities;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class IMDViewResponse : IIMDViewResponse, ISerializable
    {
        /// <summary>
        /// Whether the trace is shown; assigning through IsDisplay can also switch the trace on the
        /// instrument channel.
        /// </summary>
        bool isDisplay;
        /// <summary>
        /// Fixed at construction and never serialized; it picks the per-trace defaults and is the
        /// trace passed to EnableTrace.
        /// </summary>
        MTEnum.TraceEnum traceNum;
        /// <summary>
        /// When true, the ResponseType and Order getters report spectrum values instead of the
        /// stored fields; SetToDefault clears it.
        /// </summary>
        bool isSpectrum;

        /// <summary>
        /// Owning view, used for the spectrum maximum order and the remote trace switch; the
        /// serialization constructor does not set it, so a deserialized instance has it null until
        /// it is assigned.
        /// </summary>
        internal IIMDView ImdCh { get; set; }

        public bool IsSpectrum
        {
            get { return isSpectrum; }
            set { isSpectrum = value; }
        }

        /// <summary>
        /// These initializers equal the Trace1 defaults; the serialization constructor does not
        /// call SetToDefault, so they remain the values for any entry missing from the stream.
        /// </summary>
        MTEnum.IMDResponseIMTypeEnum responseType = MTEnum.IMDResponseIMTypeEnum.SpectrumOffTone;
        MTEnum.PortNumberEnum portSelection = MTEnum.PortNumberEnum.S21;
        MTEnum.IMDResponseIMOrderEnum order = MTEnum.IMDResponseIMOrderEnum.ThirdOrder;
        MTEnum.IMDResponseIMSideEnum side = MTEnum.IMDResponseIMSideEnum.Both;
        /// <summary>
        /// Nullable so that a response can carry no reference plane or type; a null value is
        /// written and read back as null.
        /// </summary>
        Nullable<MTEnum.IMDResponseRefPlaneEnum> referencePlane = MTEnum.IMDResponseRefPlaneEnum.PortOne;
        Nullable<MTEnum.IMDResponseRefTypeEnum> referenceType = MTEnum.IMDResponseRefTypeEnum.Power;
        bool isTouched;

        /// <summary>
        /// The trace number must be stored before SetToDefault runs, because the defaults are
        /// chosen from it.
        /// </summary>
        public IMDViewResponse(MTEnum.TraceEnum tr, IIMDView imdCh)
        {
            traceNum = tr;
            this.ImdCh = imdCh;
            SetToDefault();
        }

        /// <summary>
        /// Passes the fields of the caller's config struct by reference, so the defaults are
        /// written straight into that struct.
        /// </summary>
        public void GetDefaultValue(MTEnum.TraceEnum traceNum, ref MTEnum.IMDResponseConfig tempResponse, ref bool isDisplay)
        {
            GetDefaultValue(traceNum, ref tempResponse.IMType, ref tempResponse.IMOrder, ref tempResponse.IMSide, ref tempResponse.RefPlane, ref tempResponse.RefType, ref tempResponse.IMDPortNumber, ref isDisplay);
        }

        public void GetDefaultValue(MTEnum.TraceEnum traceNum, ref MTEnum.IMDResponseConfig tempResponse, ref bool isDisplay, ref bool isTouched)
        {
            GetDefaultValue(traceNum, ref tempResponse.IMType, ref tempResponse.IMOrder, ref tempResponse.IMSide, ref tempResponse.RefPlane, ref tempResponse.RefType, ref tempResponse.IMDPortNumber, ref isDisplay, ref isTouched);
        }

        /// <summary>
        /// Callers of this overload get no touched value; the result goes into a local that is then
        /// dropped.
        /// </summary>
        public void GetDefaultValue(MTEnum.TraceEnum traceNum, ref MTEnum.IMDResponseIMTypeEnum responseType, ref MTEnum.IMDResponseIMOrderEnum order, ref MTEnum.IMDResponseIMSideEnum side, ref Nullable<MTEnum.IMDResponseRefPlaneEnum> refPlane, ref Nullable<MTEnum.IMDResponseRefTypeEnum> refType, ref MTEnum.PortNumberEnum portSelection, ref bool isDisplay)
        {
            bool dummyIsTouched = false;

            GetDefaultValue(traceNum, ref responseType, ref order, ref side, ref refPlane, ref refType, ref portSelection, ref isDisplay, ref dummyIsTouched);
        }

        /// <summary>
        /// Writes the defaults for the given trace into the ref arguments and derives the display
        /// and touched flags. For example, Trace3 gives Power, ThirdOrder and Lower, Trace4 the
        /// same with Upper, and Trace5 or later falls to the default case, which matches Trace1.
        /// </summary>
        public void GetDefaultValue(MTEnum.TraceEnum traceNum, ref MTEnum.IMDResponseIMTypeEnum responseType, ref MTEnum.IMDResponseIMOrderEnum order, ref MTEnum.IMDResponseIMSideEnum side, ref Nullable<MTEnum.IMDResponseRefPlaneEnum> refPlane, ref Nullable<MTEnum.IMDResponseRefTypeEnum> refType, ref MTEnum.PortNumberEnum portSelection, ref bool isDisplay, ref bool isTouched)
        {
            switch (traceNum)
            {
                case MTEnum.TraceEnum.Trace1:
                    {
                        responseType = MTEnum.IMDResponseIMTypeEnum.SpectrumOffTone;
                        portSelection = MTEnum.PortNumberEnum.S21;
                        order = MTEnum.IMDResponseIMOrderEnum.ThirdOrder;
                        side = MTEnum.IMDResponseIMSideEnum.Both;
                        refPlane = MTEnum.IMDResponseRefPlaneEnum.PortOne;
                        refType = MTEnum.IMDResponseRefTypeEnum.Power;
                        break;
                    }

                case MTEnum.TraceEnum.Trace2:
                    {
                        responseType = MTEnum.IMDResponseIMTypeEnum.Power;
                        portSelection = MTEnum.PortNumberEnum.S21;
                        order = MTEnum.IMDResponseIMOrderEnum.FirstOrder;
                        side = MTEnum.IMDResponseIMSideEnum.Both;
                        refPlane = MTEnum.IMDResponseRefPlaneEnum.PortOne;
                        refType = MTEnum.IMDResponseRefTypeEnum.Power;
                        break;
                    }

                case MTEnum.TraceEnum.Trace3:
                    {
                        responseType = MTEnum.IMDResponseIMTypeEnum.Power;
                        portSelection = MTEnum.PortNumberEnum.S21;
                        order = MTEnum.IMDResponseIMOrderEnum.ThirdOrder;
                        side = MTEnum.IMDResponseIMSideEnum.Lower;
                        refPlane = MTEnum.IMDResponseRefPlaneEnum.PortOne;
                        refType = MTEnum.IMDResponseRefTypeEnum.Power;
                        break;
                    }

                case MTEnum.TraceEnum.Trace4:
                    {
                        responseType = MTEnum.IMDResponseIMTypeEnum.Power;
                        portSelection = MTEnum.PortNumberEnum.S21;
                        order = MTEnum.IMDResponseIMOrderEnum.ThirdOrder;
                        side = MTEnum.IMDResponseIMSideEnum.Upper;
                        refPlane = MTEnum.IMDResponseRefPlaneEnum.PortOne;
                        refType = MTEnum.IMDResponseRefTypeEnum.Power;
                        break;
                    }

                default:
                    {
                        responseType = MTEnum.IMDResponseIMTypeEnum.SpectrumOffTone;
                        portSelection = MTEnum.PortNumberEnum.S21;
                        order = MTEnum.IMDResponseIMOrderEnum.ThirdOrder;
                        side = MTEnum.IMDResponseIMSideEnum.Both;
                        refPlane = MTEnum.IMDResponseRefPlaneEnum.PortOne;
                        refType = MTEnum.IMDResponseRefTypeEnum.Power;
                        isTouched = false;
                        break;
                    }
            }

            // In recall state the caller's isDisplay is not changed, and touched copies it.
            // Outside recall the enum order decides: Trace2 gives isDisplay and isTouched both
            // true, while Trace6 is not below Trace5 and gives both false.
            if (SystemControl.Instance.InRecallState)
            {
                //If the system is in Recalling state then the return value of Istouched is the same as IsDisplay
                isTouched = isDisplay;
            }
            else if (traceNum < MTEnum.TraceEnum.Trace5)
            {
                //The default value for the Traces should be ON and IsTouched set as true
                isDisplay = true;
                isTouched = true;
            }
            else
            {
                // Default Display will be off and IsTouched Property set to false for traces-5 onwards
                isDisplay = false;
                isTouched = false;
            }
        }

        /// <summary>
        /// Passes the fields themselves, so GetDefaultValue overwrites them in place; in recall
        /// state isTouched takes the current isDisplay field. An exception is swallowed, which
        /// leaves any fields already written and skips clearing isSpectrum.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                GetDefaultValue(traceNum, ref responseType, ref order, ref side, ref referencePlane, ref referenceType, ref portSelection, ref isDisplay, ref isTouched);
                isSpectrum = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the same values as the Trace1 defaults but leaves the display, touched and spectrum
        /// flags as they are.
        /// </summary>
        internal void SetOIP3Defaults()
        {
            try
            {
                responseType = MTEnum.IMDResponseIMTypeEnum.SpectrumOffTone;
                portSelection = MTEnum.PortNumberEnum.S21;
                order = MTEnum.IMDResponseIMOrderEnum.ThirdOrder;
                side = MTEnum.IMDResponseIMSideEnum.Both;
                referencePlane = MTEnum.IMDResponseRefPlaneEnum.PortOne;
                referenceType = MTEnum.IMDResponseRefTypeEnum.Power;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The parameters hide the fields, so this.order and this.side are needed to store the
        /// caller's order and side.
        /// </summary>
        internal void SetPwrDefault(MTEnum.IMDResponseIMOrderEnum order, MTEnum.IMDResponseIMSideEnum side)
        {
            try
            {
                responseType = MTEnum.IMDResponseIMTypeEnum.Power;
                portSelection = MTEnum.PortNumberEnum.S21;
                this.order = order;
                this.side = side;
                referencePlane = MTEnum.IMDResponseRefPlaneEnum.PortOne;
                referenceType = MTEnum.IMDResponseRefTypeEnum.Power;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies every stored setting from another response, but not its trace number or owning
        /// view; a null clone resets to the defaults instead. A clone that is not an
        /// IMDViewResponse fails on the first cast, the exception is swallowed and nothing is
        /// copied.
        /// </summary>
        internal void InitializeFromClone(IIMDViewResponse clone)
        {
            try
            {
                if (clone != null)
                {
                    // Reading ActualResponseType and ActualOrder copies the stored values, not the
                    // spectrum overrides; the spectrum flag is copied below, so the override shows
                    // again on this instance.
                    responseType = ((IMDViewResponse)clone).ActualResponseType;
                    portSelection = clone.PortSelection;
                    order = ((IMDViewResponse)clone).ActualOrder;
                    side = clone.Side;
                    referencePlane = clone.ReferencePlane;
                    referenceType = clone.ReferenceType;
                    isDisplay = clone.IsDisplay;
                    isSpectrum = clone.IsSpectrum;
                    isTouched = clone.IsTouched;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Matches entries by name, so the order in the stream does not matter and unknown names
        /// are skipped. Names that are absent keep their field initializers, and the display,
        /// spectrum and touched flags then stay false. A failed cast is logged and the remaining
        /// entries are not read.
        /// </summary>
        protected IMDViewResponse(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "ResponseType":
                            {
                                responseType = (MTEnum.IMDResponseIMTypeEnum)entry.Value;
                                break;
                            }

                        case "Order":
                            {
                                order = (MTEnum.IMDResponseIMOrderEnum)entry.Value;
                                break;
                            }

                        case "PortSelection":
                            {
                                portSelection = (MTEnum.PortNumberEnum)entry.Value;
                                break;
                            }

                        case "Side":
                            {
                                side = (MTEnum.IMDResponseIMSideEnum)entry.Value;
                                break;
                            }

                        case "ReferenceType":
                            {
                                referenceType = (Nullable<MTEnum.IMDResponseRefTypeEnum>)entry.Value;
                                break;
                            }

                        case "ReferencePlane":
                            {
                                // A null entry casts to a null plane, so later entries are still
                                // read.
                                referencePlane = (Nullable<MTEnum.IMDResponseRefPlaneEnum>)entry.Value;
                                break;
                            }

                        case "IsDisplay":
                            {
                                isDisplay = (bool)entry.Value;
                                break;
                            }
                        // This key must match the one written in GetObjectData exactly; if only
                        // one of the two is renamed, the spectrum flag falls to the default case
                        // and reads back as false.
                        case "ISpectrum":
                            {
                                isSpectrum = (bool)entry.Value;
                                break;
                            }
                        case "IsTouched":
                            {
                                isTouched = (bool)entry.Value;
                                break;
                            }

                        default:
                            {
                                break;
                            }
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of IMDViewResponse", e);
            }
        }

        /// <summary>
        /// Writes the raw fields, not the spectrum-adjusted properties, so a round trip keeps the
        /// stored type and order; the trace number and owning view are not written.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ResponseType", responseType);
                info.AddValue("Order", order);
                info.AddValue("PortSelection", portSelection);
                info.AddValue("Side", side);
                info.AddValue("ReferenceType", referenceType);
                info.AddValue("ReferencePlane", referencePlane);
                info.AddValue("IsDisplay", isDisplay);
                info.AddValue("ISpectrum", isSpectrum);
                info.AddValue("IsTouched", isTouched);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// In spectrum mode this reports SpectrumMixedProducts. The setter drops that value, so it
        /// is only ever derived; other values are stored even while the spectrum flag is on and
        /// show once it is cleared.
        /// </summary>
        public MTEnum.IMDResponseIMTypeEnum ResponseType
        {
            get
            {
                if (isSpectrum)
                {
                    return MTEnum.IMDResponseIMTypeEnum.SpectrumMixedProducts;
                }
                else
                {
                    return responseType;
                }
            }
            set
            {
                if (value != MTEnum.IMDResponseIMTypeEnum.SpectrumMixedProducts)
                {
                    responseType = value;
                }
            }
        }

        /// <summary>
        /// The stored type without the spectrum override; cloning reads it.
        /// </summary>
        internal MTEnum.IMDResponseIMTypeEnum ActualResponseType
        {
            get
            {
                return responseType;
            }
        }

        public MTEnum.PortNumberEnum PortSelection
        {
            get { return portSelection; }
            set { portSelection = value; }
        }
        /// <summary>
        /// In spectrum mode this reports the owning view's SpectrumView.MaxOrder, or Spectrum when
        /// there is no view; the setter always stores its value, whatever the mode.
        /// </summary>
        public MTEnum.IMDResponseIMOrderEnum Order
        {
            get
            {
                if (isSpectrum)
                {
                    if (ImdCh != null)
                    {
                        return ImdCh.SpectrumView.MaxOrder;
                    }
                    else
                    {
                        return MTEnum.IMDResponseIMOrderEnum.Spectrum;
                    }
                }
                else
                {
                    return order;
                }
            }
            set
            {
                order = value;
            }
        }
        internal MTEnum.IMDResponseIMOrderEnum ActualOrder
        {
            get
            {
                return order;
            }
        }
        public MTEnum.IMDResponseIMSideEnum Side
        {
            get { return side; }
            set { side = value; }
        }
        public Nullable<MTEnum.IMDResponseRefPlaneEnum> ReferencePlane
        {
            get
            {
                return referencePlane;
            }
            set
            {
                referencePlane = value;
            }
        }
        public Nullable<MTEnum.IMDResponseRefTypeEnum> ReferenceType
        {
            get
            {
                return referenceType;
            }
            set
            {
                referenceType = value;
            }

        }

        /// <summary>
        /// Builds a new config from the reported properties on each read, so in spectrum mode the
        /// name shows the mixed-products type and the spectrum order, not the stored ones.
        /// </summary>
        public string Name
        {
            get
            {
                MTEnum.IMDResponseConfig rspConfig = new MTEnum.IMDResponseConfig();

                rspConfig.IMType = ResponseType;
                rspConfig.IMOrder = Order;
                rspConfig.IMSide = Side;
                rspConfig.IMDPortNumber = portSelection;
                rspConfig.RefPlane = ReferencePlane;
                rspConfig.RefType = ReferenceType;

                return IMDHelperFunctions.GetIMDViewResponseString(rspConfig);
            }
        }

        /// <summary>
        /// The setter stores the flag first, then uses ImdCh without a null check, so the owning
        /// view must be set before assigning. The trace is switched on the channel only when the
        /// view is on, GPIB is in remote and the view is not in define mode.
        /// </summary>
        public bool IsDisplay
        {
            get
            {
                return isDisplay;
            }
            set
            {
                isDisplay = value;
                if (ImdCh.IsOn && SystemControl.Instance.GpibInRemote && ImdCh.IsInDefineMode == false)
                {
                    //The below statement will set the focussed interface for the Adhoc traces is the trace is displayed in MMI
                    SystemControl.Instance.ChannelCollection[ImdCh.ChannelNum].CurrentApplication.TraceCollection.EnableTrace(traceNum, value);
                }
            }
        }

        public bool IsTouched
        {
            get { return isTouched; }
            set { isTouched = value; }
        }
    }
}
