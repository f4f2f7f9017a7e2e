using System.ComponentModel;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// ZIM model, stored as the ASCII digit cModel[0] ('0' + value). Any other value is the
    /// 1000 V model (st_zim_rnginf1100 gives it the 1000 V ranges).
    /// </summary>
    public enum eZimType
    {
        [Description("BZA500")]
        BZA500 = 0,
        [Description("BZA100")]
        BZA100 = 1,
        [Description("BZA60")]
        BZA60 = 2,
    }
}
