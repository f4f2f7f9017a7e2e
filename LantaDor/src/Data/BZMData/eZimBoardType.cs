namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// ZIM board type, read from the same digit cModel[0] as eZimType. No member is named by the
    /// code; an undefined value has no description.
    /// </summary>
    public enum eZimBoardType
    {
    }
}
