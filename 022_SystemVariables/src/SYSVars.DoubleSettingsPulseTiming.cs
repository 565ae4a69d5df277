/*
 * Reads and writes the pulse timing values PRI, resolution, measurement width, measurement start
 * delay and measurement stop delay as set/get pairs. Every pair forwards to the shared helpers
 * svs_SetPulseDoubles and svs_GetPulseDoubles. A sysvarlbs label tells the helpers which value is
 * meant. Channel, trace and marker are passed along as keys. Each setter and its getter pass the
 * same label, so a value written under a given channel, trace and marker is asked back under
 * identical keys.
 */
namespace SystemVariables
{
public partial class SYSVars
{
    // Sysvar
    // PULSEPRI_set
    public void svs_setPULSEPRI(int channel, int trace, int marker, int port, int reg, double value)
    {
        // Only channel, trace and marker reach the helper. Port and reg are accepted so the method
        // has the six-argument shape that every setter shown here shares.
        svs_SetPulseDoubles(sysvarlbs.PULSEPRI, channel, trace, marker, value);
    }
    // PULSEPRI_get
    public double svs_getPULSEPRI(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // The label must be the same one svs_setPULSEPRI passes, otherwise this get would address
        // a different pulse value than the set wrote.
        ret = svs_GetPulseDoubles(sysvarlbs.PULSEPRI, channel, trace, marker);
        return ret;
    }
    // Sysvar
    // PULSERESOLUTION_set
    public void svs_setPULSERESOLUTION(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_SetPulseDoubles(sysvarlbs.PULSERESOLUTION, channel, trace, marker, value);
    }
    // PULSERESOLUTION_get
    public double svs_getPULSERESOLUTION(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // Uses the PULSERESOLUTION label, matching svs_setPULSERESOLUTION, with the same three
        // keys.
        ret = svs_GetPulseDoubles(sysvarlbs.PULSERESOLUTION, channel, trace, marker);
        return ret;
    }
    // PULSEMEASWIDTH_set
    public void svs_setPULSEMEASWIDTH(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_SetPulseDoubles(sysvarlbs.PULSEMEASWIDTH, channel, trace, marker, value);
    }
    // PULSEMEASWIDTH_get
    public double svs_getPULSEMEASWIDTH(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_GetPulseDoubles(sysvarlbs.PULSEMEASWIDTH, channel, trace, marker);
        return ret;
    }
    // PULSEMEASSTARTDELAY_set
    public void svs_setPULSEMEASSTARTDELAY(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_SetPulseDoubles(sysvarlbs.PULSEMEASSTARTDELAY, channel, trace, marker, value);
    }
    // PULSEMEASSTARTDELAY_get
    public double svs_getPULSEMEASSTARTDELAY(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        // The start and stop delay pairs differ only in their label, so swapping the labels here
        // would silently exchange the two delays.
        ret = svs_GetPulseDoubles(sysvarlbs.PULSEMEASSTARTDELAY, channel, trace, marker);
        return ret;
    }
    // PULSEMEASSTOPDELAY_set
    public void svs_setPULSEMEASSTOPDELAY(int channel, int trace, int marker, int port, int reg, double value)
    {
        svs_SetPulseDoubles(sysvarlbs.PULSEMEASSTOPDELAY, channel, trace, marker, value);
    }
    // PULSEMEASSTOPDELAY_get
    public double svs_getPULSEMEASSTOPDELAY(int channel, int trace, int marker, int port, int reg)
    {
        double ret = 0.0;
        ret = svs_GetPulseDoubles(sysvarlbs.PULSEMEASSTOPDELAY, channel, trace, marker);
        return ret;
    }
}
}
