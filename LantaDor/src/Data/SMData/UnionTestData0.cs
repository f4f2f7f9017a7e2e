using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// This is the same overlay as UnionTestData, built over the 0-variant row layouts.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UnionTestData0 //정규 데이터 OR EIS 데이터 [stDefTestNormalData / stDefTestEISData]
    {
        [FieldOffset(0)]
        public stDefTestNormalData0 mNormal;
        [FieldOffset(0)]
        public stDefTestEISData0 mEis;
    }
}
