namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Names under which DialogController registers the dialogs in DialogCollections; ToString()
    /// gives the key.
    /// </summary>
    public static class DialogNames
    {
        public enum DialogName
        {
            McrstrpInfoDialog,
            ThruInfoQuadDlg,
            UserDefineMcrstrpDialog,
        }
    }
}
