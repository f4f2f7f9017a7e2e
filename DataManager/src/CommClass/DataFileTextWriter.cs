/*
 * Fixed heading tables, chosen by data kind, by language and by whether charge is in coulombs.
 * Within one kind the variants have the same length and order, so index i names the same column in
 * each. The general arrays have 16 entries and the cycle arrays 15. The impedance table has 22
 * entries and a single English form.
 */
namespace DataManager.CommClass
{
    /// <summary>
    /// Column headings of data written as text or as a sheet: per-record (general), per-cycle and
    /// impedance (EIS) data, in English and Korean. The Ex arrays are for charge in coulombs.
    /// The order is that of the values SIDataToExcel.WriteData writes.
    /// </summary>
    public static class DataFileTextWriter
    {
        public static readonly string[] _ColGeneralArray = { "Index", "Test Time(s)", "Cycle No.", "Cycle Time(s)", "Step No.", "Step Time(s)", "Current(A)", "Voltage(V)", "Aux. Voltage(V)", "Temperature", "OCP(V)", "Power(W)", "Load(Ohm)", "Acc. Q(Ah)", "Abs. Q(Ah)", "I Range" };
        /// <summary>
        /// Only Acc. Q and Abs. Q change from Ah to C; every other heading matches the Ah array.
        /// </summary>
        public static readonly string[] _ColGeneralArrayEx = { "Index", "Test Time(s)", "Cycle No.", "Cycle Time(s)", "Step No.", "Step Time(s)", "Current(A)", "Voltage(V)", "Aux. Voltage(V)", "Temperature", "OCP(V)", "Power(W)", "Load(Ohm)", "Acc. Q(C)", "Abs. Q(C)", "I Range" };
        public static readonly string[] _ColGeneralArray_Kor = { "순번", "시험 시간(s)", "사이클 번호", "사이클 시간(s)", "스텝 번호", "스텝 시간(s)", "전류(A)", "전압(V)", "보조 전압(V)", "온도", "OCP(V)", "전력(W)", "부하(Ohm)", "누적 Q(Ah)", "절대 Q(Ah)", "전류 범위" };
        public static readonly string[] _ColGeneralArrayEx_Kor = { "순번", "시험 시간(s)", "사이클 번호", "사이클 시간(s)", "스텝 번호", "스텝 시간(s)", "전류(A)", "전압(V)", "보조 전압(V)", "온도", "OCP(V)", "전력(W)", "부하(Ohm)", "누적 Q(C)", "절대 Q(C)", "전류 범위" };
        /// <summary>
        /// Ch Qs and Dch Qs are the charges per gram.
        /// </summary>
        public static readonly string[] _ColCycleArray = { "Index", "Cycle No.", "Ch Q(Ah)", "Dch Q(Ah)", "Acc. Q(Ah)", "Ch E(Wh)", "Dch E(Wh)", "Acc. E(Wh)", "Coulomb Eff.(%)", "Energy Eff.(%)", "Max V(V)", "Ch Last V(V)", "Dch Last V(V)", "Ch Qs(Ah/g)", "Dch Qs(Ah/g)" };
        /// <summary>
        /// The per-gram charges become C/g, while the energies stay in Wh, as the option changes
        /// only the charge unit.
        /// </summary>
        public static readonly string[] _ColCycleArrayEx = { "Index", "Cycle No.", "Ch Q(C)", "Dch Q(C)", "Acc. Q(C)", "Ch E(Wh)", "Dch E(Wh)", "Acc. E(Wh)", "Coulomb Eff.(%)", "Energy Eff.(%)", "Max V(V)", "Ch Last V(V)", "Dch Last V(V)", "Ch Qs(C/g)", "Dch Qs(C/g)" };
        public static readonly string[] _ColCycleArray_Kor = { "순번", "사이클 번호", "충전 Q(Ah)", "방전 Q(Ah)", "누적 Q(Ah)", "충전 E(Wh)", "방전 E(Wh)", "누적 E(Wh)", "쿨롱 효율(%)", "에너지 효율(%)", "최대 V(V)", "충전 종지 V(V)", "방전 종지 V(V)", "충전 Qs(Ah/g)", "방전 Qs(Ah/g)" };
        public static readonly string[] _ColCycleArrayEx_Kor = { "순번", "사이클 번호", "충전 Q(C)", "방전 Q(C)", "누적 Q(C)", "충전 E(Wh)", "방전 E(Wh)", "누적 E(Wh)", "쿨롱 효율(%)", "에너지 효율(%)", "최대 V(V)", "충전 종지 V(V)", "방전 종지 V(V)", "충전 Qs(C/g)", "방전 Qs(C/g)" };
        /// <summary>
        /// With no charge column, this one array serves both charge units, and it has no Korean
        /// form.
        /// </summary>
        public static readonly string[] _ColEisArray = { "Index", "Test Time(s)", "File No.", "File Time(s)", "Cycle No.", "Cycle Time(s)", "Step No.", "Step Time(s)", "Frequency(Hz)", "Zre(Ohm)", "Zim(Ohm)", "|Z|(Ohm)", "Phase(deg)", "Vdc(V)", "Idc(A)", "Vac(V)", "Iac(A)", "Temperature", "Aux1(V)", "Aux2(V)", "Aux3(V)", "Setting" };
    }
}
