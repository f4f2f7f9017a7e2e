namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// Kind of the device that wrote a ZMF file (stSifInfo.Type). No member is named by the code;
    /// ToString of an undefined value gives its number.
    /// </summary>
    public enum eDeviceType
    {
    }
}
