namespace LantaDor.Data.SMData
{
    /// <summary>
    /// The record tag mType of stDefTestData*: 0 is a normal row, any other an EIS row.
    /// </summary>
    public enum DefTestType
    {
        Normal = 0,
    }
}
