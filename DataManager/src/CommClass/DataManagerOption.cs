using System;

namespace DataManager.CommClass
{
    /// <summary>
    /// Program options kept in the "Option" settings file.
    /// </summary>
    [Serializable]
    public class DataManagerOption
    {
        /// <summary>0: charge in Ah, otherwise in C (coulomb).</summary>
        public int UnitOfQ { get; set; }
        public int TimeFormat { get; set; }

        public DataManagerOption()
        {
            UnitOfQ = 0;
            TimeFormat = 0;
        }
    }
}
