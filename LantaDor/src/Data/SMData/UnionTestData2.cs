using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// This is the same overlay, built over the 2-variant rows, whose time fields are doubles.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UnionTestData2 //정규 데이터 OR EIS 데이터 [stDefTestNormalData / stDefTestEISData]
    {
        [FieldOffset(0)]
        public stDefTestNormalData2 mNormal;
        [FieldOffset(0)]
        public stDefTestEISData2 mEis;
    }
}
