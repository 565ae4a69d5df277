/// <summary>
/// Exposes one shared bridge instance that every caller reaches through the class.
/// </summary>
class StaticBridgeClass
{
    public StaticBridgeClass() { }
    /// <summary>
    /// Created once when the class first initializes, not per constructed object.
    /// </summary>
    public static AC_BridgeLayer.IBridgeClass g_BridgeClass = new AC_BridgeLayer.BridgeClass();
}
