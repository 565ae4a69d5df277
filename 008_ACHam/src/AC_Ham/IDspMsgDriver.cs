namespace AC_Ham
{
    /// <summary>
    /// The message driver the Ham factories hand out (GetMsgDriverInterface); DspMsgDriver is the
    /// one implementation. Callers only fetch it, so it declares no members of its own.
    /// </summary>
    public interface IDspMsgDriver
    {
    }
}
