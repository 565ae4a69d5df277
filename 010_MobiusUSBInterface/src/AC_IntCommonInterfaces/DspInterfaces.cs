namespace AC_IntCommonInterfaces
{
    // The typed DSP interfaces that each instrument family's DspConfig, DspQuery and DspExec in
    // 010 (and the KittyHawk mocks) implement. Nothing calls through them yet, so they declare no
    // members of their own.

    public interface IDspConfig
    {
    }

    public interface IDspQuery
    {
    }

    public interface IDspExec
    {
    }
}
