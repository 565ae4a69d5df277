namespace SolriFen
{
    /// <summary>
    /// Win32 declarations the controls compare window messages with.
    /// </summary>
    public static class Declaration
    {
        public enum WindowsMessage
        {
            WM_KEYDOWN = 0x0100
        }
    }
}
