/*
 * Exposes calibration, time-domain, reference-plane, pulse power-cal gate and phase-localized
 * network-extraction settings as pairs of double-valued get and set accessors. All of them share
 * one signature of channel, trace, marker, port and reg, so a caller can reach each setting here
 * the same way, even though each accessor reads only the arguments its target needs. Each accessor
 * finds its target through a per-channel calibrator, trace, channel or application-access lookup,
 * or through a field of the class, and then either reads or writes one property or hands the work
 * to another helper of the class. No accessor here validates or clamps its arguments. Index
 * conventions differ between groups: some subtract one from trace or port before use, others pass
 * them on unchanged.
 */
using System;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SystemVariables
{
    public partial class SYSVars
    {
        //Start of functions to support cal kit

       public void svs_setLRLLINEREFFREQ (int channel, int trace, int marker, int port, int reg, double value) 
         { 
           // The helper takes marker before trace, and trace is lowered by one here, so trace 1
           // reaches the helper as 0. Port is dropped and reg passes through unchanged. The
           // match-length and match-component accessors below pass trace with no decrement, so the
           // two LRL groups do not share an index base.
           svs_SetLRLLineRefFreq (channel, marker, trace - 1, reg, value);
         }

        /// <summary>
        /// Uses the same argument mapping as the setter. For example, with trace 3 and marker 2 the
        /// helper receives marker 2 in second place and 2 (that is, 3 minus 1) in third place, with
        /// reg last.
        /// </summary>
        public double svs_getLRLLINEREFFREQ(int channel, int trace, int marker, int port, int reg)
          {
            double temp;
            temp = svs_GetLRLLineRefFreq(channel, marker, trace - 1, reg);
            return temp;
          }
     
        /// <summary>
        /// Marker is cast to CalNum and used as the key into the channel calibrator's
        /// LRXSubSetCollections; trace, port and reg are ignored. The value lands on the OpenLike
        /// part of that subset's ReflectComponent, so each marker value addresses its own open
        /// offset.
        /// </summary>
        public void svs_setLRLREFLOPENLEN (int channel, int trace, int marker, int port, int reg, double value) 
         { 
           svs_rfcalibratorptr (channel).LRXParams.LRXSubSetCollections[(CalNum) marker].ReflectComponent.OpenLike.OffsetLength = value;
         }

        /// <summary>
        /// Reads the same OpenLike offset length that the setter above writes, using the same
        /// channel and marker-as-CalNum addressing.
        /// </summary>
        public double svs_getLRLREFLOPENLEN(int channel, int trace, int marker, int port, int reg)
        {
           double temp;
           temp = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].ReflectComponent.OpenLike.OffsetLength;
           return temp;
        }

        /// <summary>
        /// Same addressing as the open-length accessors, but this one targets ShortLike instead of
        /// OpenLike. A single marker therefore holds one open offset and one short offset as two
        /// separate properties, and writing one does not touch the other here.
        /// </summary>
        public void svs_setLRLREFLSHORTLEN (int channel, int trace, int marker, int port, int reg, double value) 
         { 
           svs_rfcalibratorptr (channel).LRXParams.LRXSubSetCollections[(CalNum) marker].ReflectComponent.ShortLike.OffsetLength = value;
         }

        /// <summary>
        /// Mirrors svs_setLRLREFLSHORTLEN: the channel picks the calibrator and the marker, cast to
        /// CalNum, picks the subset.
        /// </summary>
        public double svs_getLRLREFLSHORTLEN(int channel, int trace, int marker, int port, int reg)
          {
             double temp;
             temp = svs_rfcalibratorptr(channel).LRXParams.LRXSubSetCollections[(CalNum)marker].ReflectComponent.ShortLike.OffsetLength;
             return temp;
          }

        /// <summary>
        /// Reference impedance is stored once per channel calibrator, and every argument except
        /// channel is ignored. Two traces or markers on the same channel therefore read and write
        /// one shared value.
        /// </summary>
        public void svs_setREFIMPEDANCE(int channel, int trace, int marker, int port, int reg, double value) 
         { 
           svs_rfcalibratorptr (channel).RefImpedance = value;
         }
       
        /// <summary>
        /// Returns the channel calibrator's RefImpedance whatever trace, marker, port or reg are
        /// passed.
        /// </summary>
        public double svs_getREFIMPEDANCE(int channel, int trace, int marker, int port, int reg)
          {
            double temp;
            temp = svs_rfcalibratorptr(channel).RefImpedance;
            return temp;
          }

        /// <summary>
        /// The match accessors from here through svs_getLRLMATCHR each forward channel, marker,
        /// trace and port, in that order, to a helper with a matching name, and they drop reg.
        /// Trace is passed as given, not decremented as the line reference frequency accessors do,
        /// so a caller must not apply the same offset to both groups.
        /// </summary>
        public void svs_setLRLMATCHLENGTH (int channel, int trace, int marker, int port, int reg, double value) 
         {
           svs_set_LRLMatchLength (channel,  marker,  trace, port, value);
         }

        /// <summary>
        /// Getter counterpart with the same argument order, so a value written with a given
        /// channel, marker, trace and port is looked up with the same four.
        /// </summary>
        public double svs_getLRLMATCHLENGTH(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchLength(channel, marker, trace, port);
           return temp;
          }

        /// <summary>
        /// The numbered lengths 1 to 3 each have their own helper pair, separate from the
        /// unnumbered length, and all of them take the same argument order.
        /// </summary>
        public void svs_setLRLMATCHLENGTH1(int channel, int trace, int marker, int port, int reg, double value) 
         {
           svs_set_LRLMatchLength1(channel, marker, trace, port, value);
         }
       
        public double svs_getLRLMATCHLENGTH1(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchLength1(channel, marker, trace, port);
           return temp;
          }

       public void svs_setLRLMATCHLENGTH2 (int channel, int trace, int marker, int port, int reg, double value) 
         {
           svs_set_LRLMatchLength2 (channel,  marker,  trace, port, value);
         }
       
        public double svs_getLRLMATCHLENGTH2(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchLength2(channel, marker, trace, port);
           return temp;
          }

       public void svs_setLRLMATCHLENGTH3 (int channel, int trace, int marker, int port, int reg, double value) 
         {
           svs_set_LRLMatchLength3 (channel,  marker,  trace, port, value);
         }
     
        public double svs_getLRLMATCHLENGTH3(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchLength3(channel, marker, trace, port);
           return temp;
          }

       /// <summary>
       /// In the capacitance set, C0 maps to the unnumbered svs_set_LRLMatchCapacitance and C1 to
       /// C3 map to the numbered helpers. The inductance set below is different: it names L0
       /// explicitly in its helpers.
       /// </summary>
       public void svs_setLRLMATCHC0 (int channel, int trace, int marker, int port, int reg, double value) 
         {
           svs_set_LRLMatchCapacitance (channel,  marker,  trace, port, value);
         }
  
        public double svs_getLRLMATCHC0(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchCapacitance(channel, marker, trace, port);
           return temp;
          }

       public void svs_setLRLMATCHC1 (int channel, int trace, int marker, int port, int reg, double value) 
         {
           svs_set_LRLMatchCapacitance1 (channel,  marker,  trace, port, value);
         }
     
        public double svs_getLRLMATCHC1(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchCapacitance1(channel, marker, trace, port);
           return temp;
          }


        public void svs_setLRLMATCHC2(int channel, int trace, int marker, int port, int reg, double value) 
         {
          svs_set_LRLMatchCapacitance2(channel, marker, trace, port, value);
         }
    
        public double svs_getLRLMATCHC2(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchCapacitance2(channel, marker, trace, port);
           return temp;
          }

        public void svs_setLRLMATCHC3 (int channel, int trace, int marker, int port, int reg, double value) 
         {
          svs_set_LRLMatchCapacitance3(channel,marker,trace,port,value);
         }
     
        public double svs_getLRLMATCHC3(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchCapacitance3(channel, marker, trace, port);
           return temp;
          }

        /// <summary>
        /// Inductances L0 to L3 each go to a helper whose name carries the index, including L0, and
        /// each uses the same channel, marker, trace, port order as the capacitances.
        /// </summary>
        public void svs_setLRLMATCHL0 (int channel, int trace, int marker, int port, int reg, double value) 
         {
           svs_set_LRLMatchInductanceL0 (channel,marker, trace, port, value);
         }
     
        public double svs_getLRLMATCHL0(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchInductanceL0(channel, marker, trace, port);
           return temp;
          }

        public void svs_setLRLMATCHL1(int channel, int trace, int marker, int port, int reg, double value) 
         {
          svs_set_LRLMatchInductanceL1 (channel, marker, trace, port, value);
         }
     
        public double svs_getLRLMATCHL1(int channel, int trace, int marker, int port, int reg)
          {
           double temp;
           temp = svs_get_LRLMatchInductanceL1(channel, marker, trace, port);
           return temp;
          }

        public void svs_setLRLMATCHL2 (int channel, int trace, int marker, int port, int reg, double value) 
         {
          svs_set_LRLMatchInductanceL2 (channel, marker, trace, port, value);
         }
    
        public double svs_getLRLMATCHL2(int channel, int trace, int marker, int port, int reg)
          {
            double temp;
            temp = svs_get_LRLMatchInductanceL2(channel, marker, trace, port);
            return temp;
          }

        public void svs_setLRLMATCHL3(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_set_LRLMatchInductanceL3(channel, marker, trace, port, value);
        }
      
        public double svs_getLRLMATCHL3(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_get_LRLMatchInductanceL3(channel, marker, trace, port);
            return temp;
        }

        /// <summary>
        /// Z0 and R complete the match model and follow the same forwarding pattern, with reg
        /// unused.
        /// </summary>
        public void svs_setLRLMATCHZ0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_set_LRLMatchZ0 (channel, marker, trace, port, value);
        }
     
        public double svs_getLRLMATCHZ0(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_get_LRLMatchZ0(channel, marker, trace, port);
            return temp;
        }

        public void svs_setLRLMATCHR (int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_set_LRLMatchR (channel, marker, trace, port, value);
        }
     
        public double svs_getLRLMATCHR(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_get_LRLMatchR(channel, marker, trace, port);
            return temp;
        }
      
        /// <summary>
        /// The time-domain accessors address one trace through svs_traceptr(channel, trace), so
        /// gate and range settings are kept per trace, and marker, port and reg are ignored. This
        /// setter writes only Center; it does not itself adjust Span, Start or Stop.
        /// </summary>
        public void svs_setTDGATECTR(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.Center = value;
        }
     
        public double svs_getTDGATECTR(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.Center;
            return temp;
        }

        /// <summary>
        /// Writes only Span of the trace's gate setup. Any link between span and the edge values is
        /// left to GateSetup, not handled here.
        /// </summary>
        public void svs_setTDGATESPAN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.Span = value;
        }

        public double svs_getTDGATESPAN(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.Span;
            return temp;
        }

        /// <summary>
        /// Writes only the gate Start. Center, Span and Stop each have their own accessor and are
        /// not recomputed by this code.
        /// </summary>
        public void svs_setTDGATESTART(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.Start = value;
        }

        public double svs_getTDGATESTART(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.Start;
            return temp;
        }

        /// <summary>
        /// Writes only the gate Stop, with the same per-trace addressing as the other gate
        /// accessors.
        /// </summary>
        public void svs_setTDGATESTOP(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.Stop = value;
        }
   
        public double svs_getTDGATESTOP(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.Stop;
            return temp;
        }
  
        /// <summary>
        /// Each gate edge has its own impedance object, and each object has a ReferenceImpedance
        /// and a LocalImpedance. That gives four independent values per trace, reached through the
        /// next eight accessors.
        /// </summary>
        public void svs_setTDGATESTARTREFIMP(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.StartGateImpedance.ReferenceImpedance = value ;
        }
   
        public double svs_getTDGATESTARTREFIMP(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.StartGateImpedance.ReferenceImpedance;
            return temp;
        }

        public void svs_setTDGATESTOPREFIMP(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.StopGateImpedance.ReferenceImpedance = value ;
        }
   
        public double svs_getTDGATESTOPREFIMP(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.StopGateImpedance.ReferenceImpedance;
            return temp;
        }

        /// <summary>
        /// LocalImpedance of the start edge is a separate property from the ReferenceImpedance
        /// written above, so writing one leaves the other unchanged here.
        /// </summary>
        public void svs_setTDGATESTARTLOCIMP(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.StartGateImpedance.LocalImpedance = value ;
        }
   
        public double svs_getTDGATESTARTLOCIMP(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.StartGateImpedance.LocalImpedance;
            return temp;
        }

        public void svs_setTDGATESTOPLOCIMP(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.StopGateImpedance.LocalImpedance = value ;
        }
   
        public double svs_getTDGATESTOPLOCIMP(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.StopGateImpedance.LocalImpedance;
            return temp;
        }
   
        /// <summary>
        /// Loss and its reference frequency sit together in the gate's LossSetup. The value is
        /// stored as given, with no unit conversion in this code.
        /// </summary>
        public void svs_setTDGATELOSS(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.LossSetup.Loss = value;
        }
   
        public double svs_getTDGATELOSS(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.LossSetup.Loss;
            return temp;
        }
   
        /// <summary>
        /// Writes the reference frequency beside Loss in the same LossSetup, for the trace chosen
        /// by channel and trace.
        /// </summary>
        public void svs_setTDGATEFREQ(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.GateSetup.LossSetup.RefFrequency = value;
        }
   
        public double svs_getTDGATEFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.GateSetup.LossSetup.RefFrequency;
            return temp;
        }
   
        /// <summary>
        /// Range setup has the same center, span, start and stop as the gate, but on RangeSetup,
        /// which is a different object from GateSetup. The range accessors therefore never touch
        /// the gate values.
        /// </summary>
        public void svs_setTDRANGECTR(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.RangeSetup.Center = value;
        }
   
        public double svs_getTDRANGECTR(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.RangeSetup.Center;
            return temp;
        }
   
        public void svs_setTDRANGESPAN(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.RangeSetup.Span = value;
        }
   
        public double svs_getTDRANGESPAN(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.RangeSetup.Span;
            return temp;
        }
   
        public void svs_setTDRANGESTART(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.RangeSetup.Start = value;
        }
   
        public double svs_getTDRANGESTART(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.RangeSetup.Start;
            return temp;
        }
   
        public void svs_setTDRANGESTOP(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.RangeSetup.Stop = value;
        }
   
        public double svs_getTDRANGESTOP(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.RangeSetup.Stop;
            return temp;
        }
   
        /// <summary>
        /// Writes RangeSetup.OtherValue for the trace, using the same addressing as the range
        /// accessors.
        /// </summary>
        public void svs_setTDOTHERDC(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_traceptr(channel,trace).TimeDomain.RangeSetup.OtherValue = value;
        }
   
        public double svs_getTDOTHERDC(int channel, int trace, int marker, int port, int reg) 
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.RangeSetup.OtherValue;
            return temp;
        }
   
        /// <summary>
        /// Alias-free range, impulse width and rise time are offered only as getters in this group.
        /// They read values held by the trace's time-domain object. Rise time comes from
        /// RangeSetup, while the other two come straight from TimeDomain.
        /// </summary>
        public double svs_getTDALIAS (int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.AliasFreeRange;
            return temp;
        }
      
        public double svs_getTDIMPULSEWID(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.ImpulseWidth;
            return temp;
        }
    
        public double svs_getTDRISETIME(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).TimeDomain.RangeSetup.RiseTimeValue;
            return temp;
        }
      
        /// <summary>
        /// Port is one-based for callers and is lowered by one before the cast to PortNumberEnum,
        /// so port 1 selects the enum member with numeric value 0. Port 0 would cast to -1 with no
        /// check in this code. Only channel and port take part.
        /// </summary>
        public void svs_setREFPLANETIME(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_appaccessptr(channel).ReferencePlane.ReferencePortCollection[(PortNumberEnum) (port - 1)].Time = value;
        }

        /// <summary>
        /// Uses the same port-minus-one mapping as the setter, so port 2 reads the entry keyed by
        /// PortNumberEnum value 1.
        /// </summary>
        public double svs_getREFPLANETIME(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
           temp = svs_appaccessptr(channel).ReferencePlane.ReferencePortCollection[(PortNumberEnum) (port - 1)].Time;
           return temp;
        }
      
        /// <summary>
        /// Returns the position of whichever marker the trace's MarkerCollection holds as active.
        /// The marker argument plays no part in choosing it.
        /// </summary>
        public double svs_getACTVMARKERXPOS(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_traceptr(channel,trace).MarkerCollection.ActiveMarker.MarkerPosition;
            return temp;
        }
     
        /// <summary>
        /// Returns the step size of the linear frequency sweep in the channel's current
        /// application. Only channel is used, and no setter is offered here.
        /// </summary>
        public double svs_getDELTAFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.StepSize;
            return temp;
        }
    
        /// <summary>
        /// Pulse power-cal gate start and stop are keyed by channel alone, because the helpers
        /// receive only channel and value.
        /// </summary>
        public void svs_setPWRCALGATESTART(int channel, int trace, int marker, int port, int reg, double value) 
        {
           svs_SetPulsePwrCalGateStartDouble(channel, value);
        }
  
        public double svs_getPWRCALGATESTART(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_GetPulsePwrCalGateStartDouble(channel);
            return temp;
        }

        public void svs_setPWRCALGATESTOP(int channel, int trace, int marker, int port, int reg, double value) 
        {
            svs_SetPulsePwrCalGateStopDouble(channel, value);
        }
   
        public double svs_getPWRCALGATESTOP(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_GetPulsePwrCalGateStopDouble(channel);
            return temp;
         }

        /// <summary>
        /// svs_adapterlength is a single field of this class with no channel or trace index. Every
        /// channel therefore shares one value, and the last write wins.
        /// </summary>
        public void svs_setRADAPTLEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_adapterlength = value;
        }

        public double svs_getRADAPTLEN(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_adapterlength;
            return temp;
        }

        /// <summary>
        /// ELECLENGTH1 to 4 each map to their own field, ext_length1 to ext_length4. The index
        /// lives in the accessor name, not in any argument, so the values are shared across all
        /// channels and traces.
        /// </summary>
        public void svs_setELECLENGTH1(int channel, int trace, int marker, int port, int reg, double value)
        {
            ext_length1 = value;
        }

        /// <summary>
        /// The field is cast to double on the way out. Channel, trace, marker, port and reg are all
        /// ignored.
        /// </summary>
        public double svs_getELECLENGTH1(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ext_length1;
            return temp;
        }

        public void svs_setELECLENGTH2(int channel, int trace, int marker, int port, int reg, double value)
        {
            ext_length2 = value;
        }

        public double svs_getELECLENGTH2(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ext_length2;
            return temp;
        }

        public void svs_setELECLENGTH3(int channel, int trace, int marker, int port, int reg, double value)
        {
            ext_length3 = value;
        }

        public double svs_getELECLENGTH3(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ext_length3;
            return temp;
        }

        public void svs_setELECLENGTH4(int channel, int trace, int marker, int port, int reg, double value)
        {
            ext_length4 = value;
        }

        public double svs_getELECLENGTH4(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ext_length4;
            return temp;
        }

        /// <summary>
        /// svs_seteleclength receives only trace and value, so channel takes no part in choosing
        /// where the delay goes.
        /// </summary>
        public void svs_setESTDELAY(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_seteleclength (trace,value);
        }

        /// <summary>
        /// Reads through svs_geteleclength with trace alone, matching the setter.
        /// </summary>
        public double svs_getESTDELAY(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_geteleclength(trace);

            return temp;
        }

        /// <summary>
        /// The sequential extraction settings live on the channel calibrator's NtwkExtraction
        /// object. The explicit (double) casts do nothing on a value that is already a double.
        /// </summary>
        public void svs_setSEQDELAY(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.EstimatedDefectDelayInSec = (double) value;
        }

        public double svs_getSEQDELAY(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.EstimatedDefectDelayInSec;

            return temp;
        }

        /// <summary>
        /// The defect location is stored on ReflectSetup, beside the Magnitude that the SEQREFLMAG
        /// accessors write. Only channel selects the target.
        /// </summary>
        public void svs_setSEQREFLLEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.ReflectSetup.DefectLocationInSec = (double) value;
        }

        public double svs_getSEQREFLLEN(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.ReflectSetup.DefectLocationInSec;

            return temp;
        }

        public void svs_setSEQREFLMAG(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.ReflectSetup.Magnitude = (double) value;
        }

        public double svs_getSEQREFLMAG(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.ReflectSetup.Magnitude;

            return temp;
        }

        /// <summary>
        /// Phase-localized types D, G and F are separate members of NtwkExtraction, each reached
        /// through a cast to IPhaseLocalizedType. If an object does not implement that interface,
        /// the cast throws InvalidCastException. D and G each hold a single EstimatedFixtureDelay
        /// per channel.
        /// </summary>
        public void svs_setPLOCDDELAY(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).EstimatedFixtureDelay = (double) value;
        }

        /// <summary>
        /// Reads type D's single fixture delay. Trace, marker, port and reg do not affect which
        /// value is returned.
        /// </summary>
        public double svs_getPLOCDDELAY(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).EstimatedFixtureDelay;

            return temp;
        }

        /// <summary>
        /// Writes type G's own EstimatedFixtureDelay, which is separate from type D's even though
        /// the property has the same name.
        /// </summary>
        public void svs_setPLOCGDELAY(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeG).EstimatedFixtureDelay = (double) value;
        }

        public double svs_getPLOCGDELAY(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeG).EstimatedFixtureDelay;

            return temp;
        }

        /// <summary>
        /// For type F the delay is a collection keyed by trace cast to uint, with no decrement,
        /// unlike the reference-plane and line-frequency accessors; trace 2 selects key 2. A
        /// negative trace becomes a large uint under C#'s default unchecked conversion.
        /// </summary>
        public void svs_setPLOCFDELAY(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeF).EstimatedFixtureDelayCol[(uint) trace ] = (double) value;
        }

        /// <summary>
        /// Reads from the same F collection with the same uint key, so the trace passed here must
        /// equal the trace used when writing.
        /// </summary>
        public double svs_getPLOCFDELAY(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeF).EstimatedFixtureDelayCol[(uint) trace];

            return temp;
        }

        /// <summary>
        /// InnerPlaneImpedanceManualEntry is held separately on the D, F and G objects, and each
        /// accessor touches only its own type.
        /// </summary>
        public void svs_setPLOCDNEWREF(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedType) svs_rfcalibratorptr (channel).NtwkExtraction.PhaseLocalizedTypeD).InnerPlaneImpedanceManualEntry = (double) value;
        }

        public double svs_getPLOCDNEWREF(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = ((IPhaseLocalizedType) svs_rfcalibratorptr (channel).NtwkExtraction.PhaseLocalizedTypeD).InnerPlaneImpedanceManualEntry;

            return temp;

        }

        public void svs_setPLOCFNEWREF(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedType) svs_rfcalibratorptr (channel).NtwkExtraction.PhaseLocalizedTypeF).InnerPlaneImpedanceManualEntry = (double) value;
        }

        public double svs_getPLOCFNEWREF(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = ((IPhaseLocalizedType) svs_rfcalibratorptr (channel).NtwkExtraction.PhaseLocalizedTypeF).InnerPlaneImpedanceManualEntry;

            return temp;

        }

        public void svs_setPLOCGNEWREF(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedType) svs_rfcalibratorptr (channel).NtwkExtraction.PhaseLocalizedTypeG).InnerPlaneImpedanceManualEntry = (double) value;
        }

        public double svs_getPLOCGNEWREF(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = ((IPhaseLocalizedType) svs_rfcalibratorptr (channel).NtwkExtraction.PhaseLocalizedTypeG).InnerPlaneImpedanceManualEntry;

            return temp;

        }

        /// <summary>
        /// Type D's first reflect standard is reached directly: the type's Reflect member is cast
        /// to IPhaseLocalizedStandard and its Length is written. The second standard goes through
        /// svs_SetPhaseLocalizedReflectOffset instead, which also takes trace.
        /// </summary>
        public void svs_setPLOCDREFLLEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).Reflect).Length = (double) value;
        }

        public double svs_getPLOCDREFLLEN(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).Reflect).Length;

            return temp;
        }

        /// <summary>
        /// The second D reflect standard is chosen by passing _NonLocalized_Reflect_Standard2_ to
        /// the shared helper. Channel and trace are forwarded, and marker, port and reg are
        /// dropped.
        /// </summary>
        public void svs_setPLOCDREFL2LEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetPhaseLocalizedReflectOffset (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard2_ , (double) value);
        }

        public double svs_getPLOCDREFL2LEN(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_GetPhaseLocalizedReflectOffset (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard2_ );

            return temp;
        }

        /// <summary>
        /// The first standard's LossModel carries both LineLoss and RefFrequency. The second
        /// standard's loss and frequency are set through their own helpers, using the same
        /// Standard2 enum value.
        /// </summary>
        public void svs_setPLOCDREFLLOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).Reflect).LossModel.LineLoss = (double) value;
        }

        public double svs_getPLOCDREFLLOSS(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).Reflect).LossModel.LineLoss;

            return temp;
        }

        public void svs_setPLOCDREFL2LOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetPhaseLocalizedReflectLoss (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard2_ , (double) value);
        }

        public double svs_getPLOCDREFL2LOSS(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_GetPhaseLocalizedReflectLoss (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard2_ );

            return temp;
        }

        /// <summary>
        /// Writes RefFrequency on the same LossModel as the D loss accessor, so loss and its
        /// frequency for the first standard always sit on one object.
        /// </summary>
        public void svs_setPLOCDREFLFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).Reflect).LossModel.RefFrequency = (double) value;
        }

        public double svs_getPLOCDREFLFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).Reflect).LossModel.RefFrequency;

            return temp;
        }

        public void svs_setPLOCDREFL2FREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetPhaseLocalizedReflectFreq (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard2_ , (double) value);
        }

        public double svs_getPLOCDREFL2FREQ(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_GetPhaseLocalizedReflectFreq (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard2_ );

            return temp;
        }

        /// <summary>
        /// Magnitude is set on the standard itself, not on its LossModel. The matching REFL2
        /// accessors use svs_SetPhaseLocalizedReflectMag instead.
        /// </summary>
        public void svs_setPLOCDREFLMAG(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).Reflect).Magnitude = (double) value;
        }

        public double svs_getPLOCDREFLMAG(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeD).Reflect).Magnitude;

            return temp;
        }

        public void svs_setPLOCDREFL2MAG(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetPhaseLocalizedReflectMag (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard2_ , (double) value);
        }

        public double svs_getPLOCDREFL2MAG(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_GetPhaseLocalizedReflectMag (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard2_ );

            return temp;
        }

        /// <summary>
        /// Type F repeats the D pattern for its first reflect standard: the same two casts, with
        /// Reflect taken from PhaseLocalizedTypeF.
        /// </summary>
        public void svs_setPLOCFREFLLEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeF).Reflect).Length = (double) value;
        }

        public double svs_getPLOCFREFLLEN(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = (double) ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeF).Reflect).Length;

            return temp;
        }

        /// <summary>
        /// The F accessor named REFL2 selects _NonLocalized_Reflect_Standard3_, whereas its D
        /// counterpart selects Standard2. Both call the same helper, so this enum value alone
        /// separates F's extra standard from D's.
        /// </summary>
        public void svs_setPLOCFREFL2LEN(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetPhaseLocalizedReflectOffset (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard3_  , (double) value);
        }

        public double svs_getPLOCFREFL2LEN(int channel, int trace, int marker, int port, int reg)
        {
            double temp;
            temp = svs_GetPhaseLocalizedReflectOffset (channel, trace, PhaseLocalizedNtwkExtractionType._NonLocalized_Reflect_Standard3_  );

            return temp;
        }

        /// <summary>
        /// Writes LineLoss on the loss model of type F's first reflect standard, using the same
        /// cast chain as the D loss accessor.
        /// </summary>
        public void svs_setPLOCFREFLLOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            ((IPhaseLocalizedStandard) ((IPhaseLocalizedType) svs_rfcalibratorptr (channel). NtwkExtraction.PhaseLocalizedTypeF).Reflect).LossModel.LineLoss = (double) value;
        }

    }
}
