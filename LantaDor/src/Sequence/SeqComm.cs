/*
 * Holds shared label strings for sequence editing, plus two serializable settings classes for a
 * test report and the cell it runs on. TurnStepString holds the branch targets a cutoff can name.
 * TechECP.ConvertToSchData writes the matching literals ("Next Step", "End") into TurnStep
 * directly, so the spellings must be kept in step by hand. TestReport's constructor gives most
 * properties a starting value and creates its own TestCellInfor. SkipCount and the Min/Max limits
 * of current, voltage, temperature and auxiliary voltage are not set there, so they start at zero.
 */
using System;
using System.Xml.Serialization;

namespace LantaDor.Sequence
{
    public class SeqComm
    {
        #region << 멤버 변수 >>

        /// <summary>
        /// The three targets a cutoff can send a step to. TechECP assigns "Next Step" and "End" as
        /// literal strings rather than reading this array, so renaming an entry here does not
        /// change those callers.
        /// </summary>
        public static string[] TurnStepString = { "Next Step", "This Step", "End" };

        /// <summary>
        /// Display names for the techniques, kept as one flat array. The first entry, "Sequence
        /// files", names a file category rather than a measurement technique.
        /// </summary>
        public static string[] TechTypeString = {"Sequence files","CC/CC Test","CC/CV Test","Cyclic voltammetry","Linear sweep voltammetry","Chronoamperometry","Chronopotentiometry",
                                                "Chronocoulometry","Tafel","Potentiostatic","Potentiodynamic","Polarization resistance","Galvanostatic","Ecorr vs. time","Cyclic polarization",
                                                "Steadystate CV","PStat IV curve","GStat IV curve","GITT Test","EVS Test","PITT Test","OCP Measurement","Potential sweep","Current sweep","Potentiostatic EIS",
                                                "Galvanostatic EIS","OCP EIS","Pseudo galvanostatic EIS","Potentiodynamic PEIS","Potentiostatic HFR","Galvanostatic HFR","Potentiodynamic HFR","Multisine PEIS",
                                                "Multisine GEIS","Discharge Test","Galvanodynamic","Galvanic corrosion","RpEc trend","Reactivation potential","Critical pitting potential","Critical pitting temperature",
                                                "Normal pulse voltammetry","Differential pulse voltammetry","Differential pulse amperometry","Reverse normal pulse voltammetry","Differential normal pulse voltammetry",
                                                "Squarewave voltammetry","Sampled DC voltammetry","Galvanodynamic GEIS","Galvanodynamic HFR","Variable scan rate CV","Potentiostatic ECN","Galvanostatic ECN",
                                                "ZRA mode ECN","P-Ru Measurement","Fast CV","Fast LSV","Fast potential sweep","G-Ru Measurement","Intermittent potentiostatic EIS","Intermittent galvanostatic EIS",
                                                "Double step potentiostatic","Double step galvanostatic","AC voltammetry"};

        #endregion
    }
    /// <summary>
    /// Report-level settings for one test: identification text, cell figures used with the
    /// schedule, and enable/limit settings for each measured channel.
    /// </summary>
    [Serializable]
    public class TestReport
    {
        #region < Property >

        public string Name { get; set; }
        public string SchMaker { get; set; }
        public string ProductInfo { get; set; }
        public string CellType { get; set; }
        public double CellWeight { get; set; }
        public string CRate { get; set; }
        public double CellCapacity { get; set; }
        public double ElectrodeArea { get; set; }
        public int StartStepIndex { get; set; }
        public string Memo { get; set; }
        public bool ReverseCurrentPolarity { get; set; }
        public bool NoSampStepEnd { get; set; }
        public TestCellInfor CellInfor { get; set; }

        /// <summary>
        /// Not set in the constructor, so a new report starts with zero.
        /// </summary>
        public int SkipCount { get; set; }

        /// <summary>
        /// Current, voltage, temperature and auxiliary voltage each repeat the same pattern: an
        /// Enable flag, an Option flag and an Alpha value, followed by a Min/Max pair.
        /// </summary>
        public bool CurrEnable { get; set; }
        public bool CurrOption { get; set; }
        public double CurrAlpha { get; set; }

        public double CurrentMin { get; set; }
        public double CurrentMax { get; set; }
        public bool VoltEnable { get; set; }
        public bool VoltOption { get; set; }
        public double VoltAlpha { get; set; }

        public double VoltageMin { get; set; }
        public double VoltageMax { get; set; }
        public bool TempEnable { get; set; }
        public bool TempOption { get; set; }
        public double TempAlpha { get; set; }

        public double TempMin { get; set; }
        public double TempMax { get; set; }
        public bool AuxVEnable { get; set; }
        public bool AuxVOption { get; set; }
        public double AuxVAlpha { get; set; }

        public double AuxVMin { get; set; }
        public double AuxVMax { get; set; }

        /// <summary>
        /// Each efficiency bound is paired with its own enable flag; the constructor disables both
        /// and sets both values to 0.0.
        /// </summary>
        public bool EnEffiencyMax { get; set; }
        public double EffiencyMax { get; set; }
        public bool EnEffiencyMin { get; set; }
        public double EffiencyMin { get; set; }
        /// <summary>
        /// Standby voltage window; a new report starts at 0.01 to 5.0.
        /// </summary>
        public double StbyVMax { get; set; }
        public double StbyVMin { get; set; }
        #endregion

        #region < Method >
        /// <summary>
        /// Gives each new report a usable starting state: empty text fields, 1.0 for weight,
        /// capacity and area, CRate "1" as text, and step 1 as the start.
        /// </summary>
        public TestReport()
        {
            Name = string.Empty;
            SchMaker = string.Empty;
            ProductInfo = string.Empty;
            CellType = string.Empty;
            CellWeight = 1.0;
            CRate = "1";
            CellCapacity = 1.0;
            ElectrodeArea = 1.0;
            StartStepIndex = 1;
            Memo = string.Empty;
            ReverseCurrentPolarity = false;
            NoSampStepEnd = true;
            // A fresh TestCellInfor is created here, so CellInfor is not null on a newly
            // constructed report.
            CellInfor = new TestCellInfor();
            CurrEnable = true;
            CurrOption = true;
            // Every channel block below starts enabled with its option set and an Alpha of 0.05.
            CurrAlpha = 0.05;

            VoltEnable = true;
            VoltOption = true;
            VoltAlpha = 0.05;

            TempEnable = true;
            TempOption = true;
            TempAlpha = 0.05;

            AuxVEnable = true;
            AuxVOption = true;
            AuxVAlpha = 0.05;

            EnEffiencyMax = false;
            EffiencyMax = 0.0;
            EnEffiencyMin = false;
            EffiencyMin = 0.0;

            StbyVMax = 5.0;
            StbyVMin = 0.01;
        }

        #endregion
    }
    /// <summary>
    /// Cell material figures carried inside TestReport.CellInfor.
    /// </summary>
    [Serializable]
    public class TestCellInfor
    {
        #region < Property >
        public double EquivWeight { get; set; }
        public double Density { get; set; }
        public double BetaA { get; set; }

        public double BetaC { get; set; }

        #endregion

        #region < Constructor >

        /// <summary>
        /// Fixed starting values for a new instance; BetaA and BetaC start equal.
        /// </summary>
        public TestCellInfor()
        {
            EquivWeight = 27.92;
            Density = 7.87;
            BetaA = 0.12;
            BetaC = 0.12;
        }
        #endregion
    }
}
