namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// Serial-number prefix, read from cModel[0]; its description starts the serial number
    /// string. No member is named by the code; an undefined value gives an empty prefix.
    /// </summary>
    public enum eZimSnID
    {
    }
}
