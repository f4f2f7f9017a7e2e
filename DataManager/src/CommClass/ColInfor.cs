/*
 * Pairs a zero-based column index with a name, and ToString shows the index one-based, so index 0
 * with name V prints "[Col-1] V".
 */
namespace DataManager.CommClass
{
    public class ColInfor
    {
        #region Property
        public int ColIdx { get; set; }
        public string Name { get; private set; }
        #endregion

        public ColInfor(int colidx, string name)
        {
            ColIdx = colidx;
            Name = name;
        }

        public override string ToString()
        {
            return (string.Format("[Col-{0}] {1}", ColIdx + 1, Name));
        }
    }
}
