// KBridgeCom's entry points (Module1) are internal, as the native driver that calls them was part of
// the same assembly. The bridge example and the tests call them the same way.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BridgeExample")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VnaTests")]
