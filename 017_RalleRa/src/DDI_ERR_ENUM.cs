namespace RalleRa
{
    /// <summary>
    /// Result codes of the DSP interface's queries (IDspQuery.GetCalStatus and the like): zero is
    /// success; a query the DSP answers with a refusal gives DIF_RESULT_NEGATIVE_RESPONSE.
    /// </summary>
    public enum DDI_ERR_ENUM : uint
    {
        DIF_RESULT_SUCCESS = 0,
        DIF_RESULT_NEGATIVE_RESPONSE
    }
}
