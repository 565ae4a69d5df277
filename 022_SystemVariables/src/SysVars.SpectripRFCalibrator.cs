/*
 * Exposes fields of a channel's RF calibrator network-extraction setup as paired get and set
 * system-variable methods that share one signature of channel, trace, marker, port and reg, with
 * setters also taking a double value. Direct accessors fetch the calibrator object through
 * svs_rfcalibratorptr(channel) on every call and read or write one property below its
 * NtwkExtraction member, so nothing is cached here and a write is seen by the next read on the
 * same channel. Most accessors ignore trace, marker, port and reg. Trace picks an element for the
 * reflect delay and Generalized B accessors, and port picks an element for the cross-talk fixed
 * reflection values. Variables whose names carry a 2 never touch the calibrator here; they forward
 * to shared svs_ helpers with the F2 or G2 extraction type.
 */
namespace SystemVariables {
  public partial class SYSVars {
    /// <summary>
    /// Reads LineLoss from the loss model of the type F reflect standard for this channel; only
    /// channel affects the result, so every trace, marker, port and reg value reads the same
    /// number.
    /// </summary>
    public double svs_getPLOCFREFLLOSS(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Reflect.LossModel.LineLoss;
    }
    /// <summary>
    /// Forwards to the shared reflect-loss helper with the F2 extraction type instead of writing a
    /// property directly. Trace is passed along, which the direct type F setters ignore, so whether
    /// the value is per trace depends on that helper.
    /// </summary>
    public void svs_setPLOCFREFL2LOSS(int channel, int trace, int marker, int port, int reg, double value) {
      svs_SetPhaseLocalizedReflectLoss(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeF2, value);
    }
    /// <summary>
    /// Mirror of the F2 loss setter: it reads through the same helper with the same F2 type and
    /// trace, so the two must stay keyed alike to round-trip a value.
    /// </summary>
    public double svs_getPLOCFREFL2LOSS(int channel, int trace, int marker, int port, int reg) {
      return svs_GetPhaseLocalizedReflectLoss(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeF2);
    }
    /// <summary>
    /// Writes RefFrequency on the same type F reflect loss model that holds LineLoss, so the loss
    /// and its reference frequency are stored side by side in one object.
    /// </summary>
    public void svs_setPLOCFREFLFREQ(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Reflect.LossModel.RefFrequency = value;
    }
    public double svs_getPLOCFREFLFREQ(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Reflect.LossModel.RefFrequency;
    }
    /// <summary>
    /// Uses the frequency helper with the F2 type; the loss, frequency and magnitude F2 variables
    /// each go through their own helper but share the F2 key.
    /// </summary>
    public void svs_setPLOCFREFL2FREQ(int channel, int trace, int marker, int port, int reg, double value) {
      svs_SetPhaseLocalizedReflectFreq(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeF2, value);
    }
    public double svs_getPLOCFREFL2FREQ(int channel, int trace, int marker, int port, int reg) {
      return svs_GetPhaseLocalizedReflectFreq(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeF2);
    }
    /// <summary>
    /// Sets Magnitude directly on the type F reflect standard, one level above its loss model.
    /// </summary>
    public void svs_setPLOCFREFLMAG(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Reflect.Magnitude = value;
    }
    public double svs_getPLOCFREFLMAG(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Reflect.Magnitude;
    }
    /// <summary>
    /// F2 magnitude goes through the shared magnitude helper rather than a property on
    /// PhaseLocalizedTypeF.
    /// </summary>
    public void svs_setPLOCFREFL2MAG(int channel, int trace, int marker, int port, int reg, double value) {
      svs_SetPhaseLocalizedReflectMag(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeF2, value);
    }
    public double svs_getPLOCFREFL2MAG(int channel, int trace, int marker, int port, int reg) {
      return svs_GetPhaseLocalizedReflectMag(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeF2);
    }
    /// <summary>
    /// Type G reflect accessors follow the same layout as type F: Length and Magnitude on Reflect,
    /// with LineLoss and RefFrequency one level down in LossModel.
    /// </summary>
    public void svs_setPLOCGREFLLEN(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.Length = value;
    }
    public double svs_getPLOCGREFLLEN(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.Length;
    }
    /// <summary>
    /// The G2 length variable is routed to the reflect-offset helper, not to a Length property, so
    /// G2 length and the type G Length property are separate values.
    /// </summary>
    public void svs_setPLOCGREFL2LEN(int channel, int trace, int marker, int port, int reg, double value) {
      svs_SetPhaseLocalizedReflectOffset(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeG2, value);
    }
    /// <summary>
    /// Reads through the same offset helper and G2 type as the matching setter.
    /// </summary>
    public double svs_getPLOCGREFL2LEN(int channel, int trace, int marker, int port, int reg) {
      return svs_GetPhaseLocalizedReflectOffset(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeG2);
    }
    /// <summary>
    /// Writes LineLoss on the type G reflect loss model; only channel selects the target.
    /// </summary>
    public void svs_setPLOCGREFLLOSS(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.LossModel.LineLoss = value;
    }
    public double svs_getPLOCGREFLLOSS(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.LossModel.LineLoss;
    }
    /// <summary>
    /// G2 loss forwards to the shared loss helper, as F2 does, differing only in the extraction
    /// type passed.
    /// </summary>
    public void svs_setPLOCGREFL2LOSS(int channel, int trace, int marker, int port, int reg, double value) {
      svs_SetPhaseLocalizedReflectLoss(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeG2, value);
    }
    public double svs_getPLOCGREFL2LOSS(int channel, int trace, int marker, int port, int reg) {
      return svs_GetPhaseLocalizedReflectLoss(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeG2);
    }
    /// <summary>
    /// Reference frequency paired with the type G line loss in the same loss model object.
    /// </summary>
    public void svs_setPLOCGREFLFREQ(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.LossModel.RefFrequency = value;
    }
    public double svs_getPLOCGREFLFREQ(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.LossModel.RefFrequency;
    }
    /// <summary>
    /// G2 frequency uses the shared frequency helper with the G2 type and trace.
    /// </summary>
    public void svs_setPLOCGREFL2FREQ(int channel, int trace, int marker, int port, int reg, double value) {
      svs_SetPhaseLocalizedReflectFreq(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeG2, value);
    }
    public double svs_getPLOCGREFL2FREQ(int channel, int trace, int marker, int port, int reg) {
      return svs_GetPhaseLocalizedReflectFreq(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeG2);
    }
    /// <summary>
    /// Magnitude of the type G reflect standard, written directly on Reflect.
    /// </summary>
    public void svs_setPLOCGREFLMAG(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.Magnitude = value;
    }
    public double svs_getPLOCGREFLMAG(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.Magnitude;
    }
    /// <summary>
    /// G2 magnitude forwards to the magnitude helper, keyed by G2.
    /// </summary>
    public void svs_setPLOCGREFL2MAG(int channel, int trace, int marker, int port, int reg, double value) {
      svs_SetPhaseLocalizedReflectMag(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeG2, value);
    }
    public double svs_getPLOCGREFL2MAG(int channel, int trace, int marker, int port, int reg) {
      return svs_GetPhaseLocalizedReflectMag(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.PhaseLocalizedReflectionTypeG2);
    }
    /// <summary>
    /// Thru accessors for types D, F and G each expose Length, Magnitude and Weight on the Thru
    /// member of their setup, written directly with no helper and no per-trace index.
    /// </summary>
    public void svs_setPLOCDTHRULEN(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.Thru.Length = value;
    }
    public double svs_getPLOCDTHRULEN(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.Thru.Length;
    }
    /// <summary>
    /// Thru magnitude for type D; like the other thru values it is one number per channel.
    /// </summary>
    public void svs_setPLOCDTHRUMAG(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.Thru.Magnitude = value;
    }
    public double svs_getPLOCDTHRUMAG(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.Thru.Magnitude;
    }
    /// <summary>
    /// Weight is stored on the type D thru standard alongside its length and magnitude.
    /// </summary>
    public void svs_setPLOCDTHRUWEIGHT(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.Thru.Weight = value;
    }
    public double svs_getPLOCDTHRUWEIGHT(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.Thru.Weight;
    }
    /// <summary>
    /// Same Length, Magnitude and Weight trio as type D, but on PhaseLocalizedTypeF.Thru.
    /// </summary>
    public void svs_setPLOCFTHRULEN(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Thru.Length = value;
    }
    public double svs_getPLOCFTHRULEN(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Thru.Length;
    }
    public void svs_setPLOCFTHRUMAG(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Thru.Magnitude = value;
    }
    public double svs_getPLOCFTHRUMAG(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Thru.Magnitude;
    }
    /// <summary>
    /// Type F thru weight; a separate value from the D and G weights even on the same channel.
    /// </summary>
    public void svs_setPLOCFTHRUWEIGHT(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Thru.Weight = value;
    }
    public double svs_getPLOCFTHRUWEIGHT(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Thru.Weight;
    }
    /// <summary>
    /// Type G thru accessors complete the trio, writing PhaseLocalizedTypeG.Thru.
    /// </summary>
    public void svs_setPLOCGTHRULEN(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Thru.Length = value;
    }
    public double svs_getPLOCGTHRULEN(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Thru.Length;
    }
    public void svs_setPLOCGTHRUMAG(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Thru.Magnitude = value;
    }
    public double svs_getPLOCGTHRUMAG(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Thru.Magnitude;
    }
    /// <summary>
    /// Type G thru weight, kept per channel only.
    /// </summary>
    public void svs_setPLOCGTHRUWEIGHT(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Thru.Weight = value;
    }
    public double svs_getPLOCGTHRUWEIGHT(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Thru.Weight;
    }
    /// <summary>
    /// DelayToCentralFixture is indexed by trace cast straight to uint, with no minus one, so trace
    /// 2 reaches index 2, unlike the Generalized B accessors, which subtract one. In the default
    /// unchecked context a negative trace such as -1 becomes 4294967295 rather than staying
    /// negative.
    /// </summary>
    public void svs_setPLOCDREFLDELAY(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.Reflect.DelayToCentralFixture[(uint)trace] = value;
    }
    /// <summary>
    /// Reads the type D delay with the same uint index, so a value written for one trace is read
    /// back only with that same trace.
    /// </summary>
    public double svs_getPLOCDREFLDELAY(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.Reflect.DelayToCentralFixture[(uint)trace];
    }
    /// <summary>
    /// Type F reflect delay, indexed the same way as type D.
    /// </summary>
    public void svs_setPLOCFREFLDELAY(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Reflect.DelayToCentralFixture[(uint)trace] = value;
    }
    public double svs_getPLOCFREFLDELAY(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.Reflect.DelayToCentralFixture[(uint)trace];
    }
    /// <summary>
    /// Type G reflect delay, indexed by trace the same way as D and F.
    /// </summary>
    public void svs_setPLOCGREFLDELAY(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.DelayToCentralFixture[(uint)trace] = value;
    }
    public double svs_getPLOCGREFLDELAY(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.Reflect.DelayToCentralFixture[(uint)trace];
    }
    /// <summary>
    /// Cross-talk type G has its own Reflect block with Magnitude, Length and a loss model,
    /// separate from the plain type G reflect values.
    /// </summary>
    public void svs_setPLOCGCTALKREFLMAG(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.Reflect.Magnitude = value;
    }
    public double svs_getPLOCGCTALKREFLMAG(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.Reflect.Magnitude;
    }
    /// <summary>
    /// Length of the cross-talk reflect standard, held per channel only.
    /// </summary>
    public void svs_setPLOCGCTALKREFLLEN(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.Reflect.Length = value;
    }
    public double svs_getPLOCGCTALKREFLLEN(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.Reflect.Length;
    }
    /// <summary>
    /// Line loss of the cross-talk reflect loss model; the type G loss accessors above do not touch
    /// it.
    /// </summary>
    public void svs_setPLOCGCTALKREFLLOSS(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.Reflect.LossModel.LineLoss = value;
    }
    public double svs_getPLOCGCTALKREFLLOSS(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.Reflect.LossModel.LineLoss;
    }
    /// <summary>
    /// Reference frequency paired with the cross-talk line loss.
    /// </summary>
    public void svs_setPLOCGCTALKREFLFREQ(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.Reflect.LossModel.RefFrequency = value;
    }
    public double svs_getPLOCGCTALKREFLFREQ(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.Reflect.LossModel.RefFrequency;
    }
    /// <summary>
    /// The NEWREF variable maps onto InnerPlaneImpedanceManualEntry of the cross-talk setup.
    /// </summary>
    public void svs_setPLOCGCTALKNEWREF(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.InnerPlaneImpedanceManualEntry = value;
    }
    public double svs_getPLOCGCTALKNEWREF(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.InnerPlaneImpedanceManualEntry;
    }
    /// <summary>
    /// EstimatedFixtureDelay is one value per channel, unlike DelayToCentralFixture, which is
    /// indexed by trace.
    /// </summary>
    public void svs_setPLOCGCTALKDELAY(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.EstimatedFixtureDelay = value;
    }
    public double svs_getPLOCGCTALKDELAY(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.EstimatedFixtureDelay;
    }
    /// <summary>
    /// Port is one-based here: port 1 writes index 0 and port 2 writes index 1. Port 0 gives index
    /// -1, and no range check is made before indexing.
    /// </summary>
    public void svs_setPLOCGCTALKREFLFIXED(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.ReflectionCoefficientsFixedValues[port - 1] = value;
    }
    /// <summary>
    /// Reads with the same port minus one index as the setter.
    /// </summary>
    public double svs_getPLOCGCTALKREFLFIXED(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.ReflectionCoefficientsFixedValues[port - 1];
    }
    /// <summary>
    /// Estimated delay for the Generalized B setup, one value per channel and not per standard.
    /// </summary>
    public void svs_setGENBDELAY(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.EstimatedDelay = value;
    }
    public double svs_getGENBDELAY(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.EstimatedDelay;
    }
    /// <summary>
    /// The standard is chosen by converting trace minus one to GeneralizedBStandardNumKey: trace 1
    /// gives key 0 and trace 3 gives key 2. The enum cast accepts any int, so an out-of-range trace
    /// still produces a key, and the lookup decides what happens.
    /// </summary>
    public void svs_setGENBOPENOFF(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].OpenModel.OffsetLength = value;
    }
    /// <summary>
    /// Reads the open offset length with the same trace minus one key as the setter.
    /// </summary>
    public double svs_getGENBOPENOFF(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].OpenModel.OffsetLength;
    }
    /// <summary>
    /// Short offset length of the standard picked by trace, keyed the same way as the open model.
    /// </summary>
    public void svs_setGENBSHORTOFF(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].ShortModel.OffsetLength = value;
    }
    public double svs_getGENBSHORTOFF(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].ShortModel.OffsetLength;
    }
    /// <summary>
    /// Load offset length; open, short and load models each keep their own OffsetLength inside one
    /// standard.
    /// </summary>
    public void svs_setGENBLOADOFF(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].LoadModel.OffsetLength = value;
    }
    public double svs_getGENBLOADOFF(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].LoadModel.OffsetLength;
    }
    /// <summary>
    /// Line loss of the open model's loss model for the standard selected by trace.
    /// </summary>
    public void svs_setGENBOPENLOSS(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].OpenModel.LossModel.LineLoss = value;
    }
    public double svs_getGENBOPENLOSS(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].OpenModel.LossModel.LineLoss;
    }
    /// <summary>
    /// Line loss of the short model, separate from the open model's loss even within one standard.
    /// </summary>
    public void svs_setGENBSHORTLOSS(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].ShortModel.LossModel.LineLoss = value;
    }
    public double svs_getGENBSHORTLOSS(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].ShortModel.LossModel.LineLoss;
    }
    /// <summary>
    /// Reference frequency of the open model's loss, paired with the open line loss above.
    /// </summary>
    public void svs_setGENBOPENFREQ(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].OpenModel.LossModel.RefFrequency = value;
    }
    public double svs_getGENBOPENFREQ(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].OpenModel.LossModel.RefFrequency;
    }
    /// <summary>
    /// Reference frequency of the short model's loss, paired with the short line loss.
    /// </summary>
    public void svs_setGENBSHORTFREQ(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].ShortModel.LossModel.RefFrequency = value;
    }
    public double svs_getGENBSHORTFREQ(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].ShortModel.LossModel.RefFrequency;
    }
    /// <summary>
    /// Load resistance for the standard chosen by trace; the load model has no loss accessors here,
    /// only offset, resistance and inductance.
    /// </summary>
    public void svs_setGENBLOADR(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].LoadModel.Resistance = value;
    }
    public double svs_getGENBLOADR(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].LoadModel.Resistance;
    }
    /// <summary>
    /// Load inductance, stored beside resistance on the same load model.
    /// </summary>
    public void svs_setGENBLOADL(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].LoadModel.Inductance = value;
    }
    public double svs_getGENBLOADL(int channel, int trace, int marker, int port, int reg) {
      return svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].LoadModel.Inductance;
    }
    /// <summary>
    /// Writes MultiStandardExtractionDEstimatedDelay directly on NtwkExtraction rather than on a
    /// sub-setup, so it is one value per channel.
    /// </summary>
    public void svs_setMSTDDDELAY(int channel, int trace, int marker, int port, int reg, double value) {
      svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardExtractionDEstimatedDelay = value;
    }
  }
}
