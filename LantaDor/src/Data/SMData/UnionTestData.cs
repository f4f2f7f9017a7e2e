using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// The normal row and the EIS row share the same bytes. The choice between them is made outside
    /// the union.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UnionTestData //정규 데이터 OR EIS 데이터 [stDefTestNormalData / stDefTestEISData]
    {
        /// <summary>
        /// Reading mNormal after mEis was written reinterprets the same bytes as different fields.
        /// </summary>
        [FieldOffset(0)]
        public stDefTestNormalData mNormal;
        [FieldOffset(0)]
        public stDefTestEISData mEis;
    }
}
