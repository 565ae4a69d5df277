namespace Mobius_USB_Interface_Krakatoa
{
    // The interfaces the Krakatoa DataFilter declares beside IMobius. Nothing calls through them
    // yet, so they declare no members of their own.

    public interface IDataFilter
    {
    }

    public interface IAdditionalMobiusInterfaces
    {
    }
}
