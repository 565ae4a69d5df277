/*
 * Holds a line-loss value and its reference frequency, and notifies subscribers through
 * ReflectLossParamsChangeEvent whenever either is set through its property. Both values are
 * serialized under LineLoss and RefFreq; subscribers are not, so a deserialized instance starts
 * with none. InitializeFromClone and SetToDefault write the fields directly and raise no event.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;


namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    internal class ReflectLossModel : IReflectLossModel, ISerializable
    {

        /// <summary>
        /// Delegate list behind ReflectLossParamsChangeEvent; null when nobody is subscribed.
        /// </summary>
        private EventHandler mc;
        public event EventHandler ReflectLossParamsChangeEvent
        {
            // Lock-free subscribe: reads the current list, builds a combined list and swaps it in
            // with CompareExchange only if mc is still the list that was read. If another thread
            // changed it meanwhile, the loop retries with the newer list, so no concurrent add or
            // remove is lost.
            add { EventHandler eventHandlerHoldref = mc; EventHandler eventHandlerHold; do { eventHandlerHold = eventHandlerHoldref; eventHandlerHoldref = System.Threading.Interlocked.CompareExchange<EventHandler>(ref mc, ((EventHandler)(Delegate.Combine(eventHandlerHold, value))), eventHandlerHold); } while ((eventHandlerHoldref != eventHandlerHold)); }
            // Same compare-and-swap retry loop, using Delegate.Remove.
            remove { EventHandler eventHandlerHoldref = mc; EventHandler eventHandlerHold; do { eventHandlerHold = eventHandlerHoldref; eventHandlerHoldref = System.Threading.Interlocked.CompareExchange<EventHandler>(ref mc, ((EventHandler)(Delegate.Remove(eventHandlerHold, value))), eventHandlerHold); } while ((eventHandlerHoldref != eventHandlerHold)); }
        }

        /// <summary>
        /// Unknown entry names are skipped; a missing entry leaves that field at zero, and unlike
        /// BroadbandCalSubSet a failure is logged and then rethrown.
        /// </summary>
        protected ReflectLossModel(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach(SerializationEntry entry in info)
                {
                    switch(entry.Name)
                    {
                        case "LineLoss":
                            lineLoss = (double)entry.Value;
                           break;
                        case "RefFreq":
                            refFreq = (double)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch(Exception e)
            {
                
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of ReflectLossModel.", e);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("LineLoss", lineLoss);
                info.AddValue("RefFreq", refFreq);
            }
            catch(Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of ReflectLossModel.", e);
                throw;
            }
        }

        /// <summary>
        /// A null model resets both values to zero instead of copying; any exception is logged and
        /// not rethrown.
        /// </summary>
        internal void InitializeFromClone(IReflectLossModel model)
        {
            try
            {
                if (model != null)
                {
                    lineLoss = model.LineLoss;
                    refFreq = model.RefFrequency;
                }
                else
                {
                    SetToDefault();
                }
            }catch(Exception e){
                
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of ReflectLossModel.", e);                    
            }
        }
        
        public void SetToDefault()
        {
            try
            {
                lineLoss = 0;
                refFreq = 0;
            }
            catch (Exception e)
            {

                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of ReflectLossModel.", e);
            }
        }

        public ReflectLossModel()
        {
            SetToDefault();
        }

        /// <summary>
        /// Stores both values without raising the change event.
        /// </summary>
        public ReflectLossModel(double loss, double refFreq)
        {
            lineLoss = loss;
            this.refFreq = refFreq;
        }
        
        double lineLoss;

        public double LineLoss
        {
            get
            {
                return lineLoss;
            }
            // The event is raised in finally on every set, even when the value is unchanged, with
            // a OneParamEventArg carrying this model.
            set
            {
                try
                {
                    lineLoss = value;

                }
                catch (Exception e)
                {

                    MtELWrapper.WriteErrorToEventLog("Error in setting LineLoss of ReflectLossModel.", e);
                    throw;
                }
                finally
                {
                    {
                        if (mc != null)
                        {
                            mc(this, new OneParamEventArg<IReflectLossModel>(this));
                        }
                    }
                }
            }
        }

        double refFreq;

        public double RefFrequency
        {
            get
            {
                return refFreq;
            }
            // Raises the same event as LineLoss, so a subscriber cannot tell from the arguments
            // which value changed.
            set
            {   
                try
                {
                refFreq = value;
                }
                catch (Exception e)
                {

                    MtELWrapper.WriteErrorToEventLog("Error in RefFrequency.", e);
                    throw;
                }
                finally
                {
                    {
                        if (mc != null)
                        {
                            mc(this, new OneParamEventArg<IReflectLossModel>(this));
                        }
                    }
                }
                
            }
        }
    }
}
