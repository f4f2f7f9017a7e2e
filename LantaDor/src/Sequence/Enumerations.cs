using System;

namespace LantaDor.Sequence
{
    /// <summary>
    /// Values are stored as one byte in sequence data, so existing numbers must not be renumbered
    /// or reused.
    /// </summary>
    public enum eLoopType : byte
    {
        Next = 0,
        Cycle = 1,
        Loop = 2,
        Next_Step = Next
    }

    /// <summary>
    /// One-byte flag stored with a step; only 0 and 1 are defined.
    /// </summary>
    public enum eTagOption : byte
    {
        Normal = 0,
        Tag = 1
    }

    /// <summary>
    /// Selects which quantity's change triggers a data sample; the byte value is what gets stored.
    /// </summary>
    public enum eSampType : byte
    {
        Time = 0,
        dVdt = 1,
        dIdt = 2,
        dTdt = 3,
        dAuxVdt = 4,
    }

    /// <summary>
    /// Step end condition codes. The trailing comments give the unit the paired value is read in.
    /// </summary>
    public enum eCutoffType : byte
    {
        StepTime = 0,
        Voltage = 1, //V
        Current = 2, //mA
        MinusdV = 3, //-dV
        dVdt = 4, //V/min
        dIdt = 5, //mA/min
        dAdt = 6, //mA/h
        dTdt = 7, //deg celcius/min
        Ah = 8, //Ah
        Wh = 9, //Wh
        AuxV = 10, //AuxV
        Temp = 11, //deg celcius
        CycleTime = 12, //min
        LoopTime = 13, //min
        EocVolt = 14, //V
        /// <summary>
        /// Ends the range 0..15 that all readers handle. Codes from 16 on are appended after it so
        /// older files keep their meaning.
        /// </summary>
        StepEnd = 15,

        //BACKWARD COMPATIBLE
        CRate = 16, //Rate
        AbsI = 17, //mA
        Loop = 18, //Loop count / *Step number = 0
        FCC = 19, //Full charge capacity (FCC)
        FCD = 20, //Full discharge capacity (FCD)
        LCC = 21, //LCC = FCC - new* FCC(new) / FCC(new) * 100 %
        LCD = 22,//LCD = FCD - new* FCD(new) / FCD(new) * 100 %
        SpecificI = 23, //Specific I (mAh/g) - 2014.09 추가 , mA/g

        // Names the schedule editor uses for the codes above
        Time = StepTime,
        Timer = StepTime,
        STEP_TIME = StepTime,
        CycTime = CycleTime,
        MinusDelV = MinusdV,
        Watt = Wh,
        Auxv = AuxV,
        Ocv = EocVolt,
        TOTAL_TIME = Ah,
        DELTAVPRE = dVdt,
        DELTAAPRE = dIdt,
        DoNothing = StepEnd,
        VmxTime = StepEnd,
        // Codes the schedule editor names that have no code above
        NONE = 24,
        COMM = 25,
        pOpen = 26,
        P_AMPERE = 27,
        P_VOLTAGE = 28,
        DELTAVPOS = 29,
        DELTAAPOS = 30,
        IRDelta = 31,
        CP4_VcLimitL = 32,
        CH_ON_OFF = 33
    }

    /// <summary>
    /// Control mode of a step, stored as one byte. Some entries are flow markers (CYCLE, LOOP,
    /// MEMORY) rather than source modes, so code that switches on this must handle both.
    /// </summary>
    public enum eCtrlType : byte
    {
        Current = 0,
        Voltage = 1,
        Power = 2,
        Load = 3,
        C_Rate = 4,
        VSCAN = 5,
        LastVSCAN = 6,
        Rest = 7,
        CNDR = 8,
        CNDV = 9,
        CNDI = 10,
        CSTEPV = 11,
        ISCAN = 12,
        CCCV = 13,
        CSTEPI = 14,
        LastV = 15,
        LastI = 16,
        I_Density = 17,
        Specific_I = 18,
        CYCLE = 19,
        LOOP = 20,
        MEMORY = 21,
        IR = 22,
        BZA = 23,

        // Names the schedule editor uses for the codes above
        CC = Current,
        CV = Voltage,
        CP = Power,
        CR = Load,
        CRATE = C_Rate,
        LASTV = LastV,
        LASTI = LastI,
        IDensity = I_Density,
        SpecificI = Specific_I,
        Memory = MEMORY,
        Bza = BZA,
        // Control types the schedule editor names that have no code above
        CCC = 24,
        CDC = 25,
        Sweep = 26,
        CPS = 27,
        LR = 28,
        Pause = 29,
        Auxiliary = 30,
        CDCPT = 31,
        CDCPW = 32,
        LProfile = 33,
        LPattern = 34,
        CV_Stack = 35,
        CC_Stack = 36,
        DCIR = 37,
        BzaSet = 38,
        Scan = 39,
        Search = 40,
        Segment = 41
    }

    /// <summary>
    /// Chooses between cycler-style scheduling and potentiostat scheduling.
    /// </summary>
    public enum eSchMode : byte
    {
        Cycle = 0,
        Potentiostat = 1,
        CCCV = Cycle,
        CPCV = Potentiostat
    }

    /// <summary>
    /// Unlike the byte enums, this is a 32-bit value. Writers must emit 4 bytes per sequence type.
    /// </summary>
    public enum eSeqType : int
    {
        /// <summary>
        /// Codes run contiguously from 0 to 63. New techniques should take the next free number.
        /// </summary>
        NORMAL = 0,
        CCCC = 1,
        CCCV = 2,
        CV = 3,
        LSV = 4,
        ECA = 5,
        ECP = 6,
        ECC = 7,
        TFL = 8,
        POT = 9,
        PDN = 10,
        POL = 11,
        GAL = 12,
        ECO = 13,
        CPR = 14,
        SCV = 15,
        PIV = 16,
        GIV = 17,
        GITT = 18,
        EVS = 19,
        PITT = 20,
        OCP = 21,
        PS = 22,
        GS = 23,
        PEIS = 24,
        GEIS = 25,
        OEIS = 26,
        PGEIS = 27,
        PPEIS = 28,
        PHFR = 29,
        GHFR = 30,
        PDHFR = 31,
        MPEIS = 32,
        MGEIS = 33,
        DT = 34,
        GDN = 35,
        GC = 36,
        RPECT = 37,
        RP = 38,
        CPP = 39,
        CPT = 40,
        NPV = 41,
        DPV = 42,
        DPA = 43,
        RNPV = 44,
        DNPV = 45,
        SV = 46,
        SDCV = 47,
        GDGEIS = 48,
        GDHFR = 49,
        VSCV = 50,
        PECN = 51,
        GECN = 52,
        ZECN = 53,
        PRM = 54,
        FCV = 55,
        FLSV = 56,
        FPS = 57,
        GRM = 58,
        IPEIS = 59,
        IGEIS = 60,
        DSP = 61,
        DSG = 62,
        AV = 63,

        // Names the schedule editors use for the codes above
        Loop = NORMAL,
        ChargeDischarge = NORMAL,
        CYCLE = CCCC,
        CV_TECH = CV,
        Electroanalytical = LSV,
        ECPT = ECP,
        ECCT = ECC,
        COR_POT = POT,
        POLtest = POL,
        Gal = GAL,
        ECOTest = ECO,
        BAT_PIV = PIV,
        GIV_Test = GIV,
        GITT_Discharge = GITT
    }

    /// <summary>
    /// Reference a set value is measured against. Entries 4 and 5 apply only to the IV-type
    /// techniques, per the trailing notes.
    /// </summary>
    public enum eRefOption : byte {
        Eref = 0,
        Eoc = 1,
        Amps = 2,
        C_Rate = 3,
        Power = 4, //PCS - IV only
        Load = 5, //PCS - IV only

        // Names the schedule editors give these codes: versus the reference electrode ...
        RE = Eref,
        REF = Eref,
        Vref = Eref,
        VS_RE = Eref,
        SRE = Eref,
        SOL = Eref,
        Absolute = Eref,
        Reference = Eref,
        External_Ref = Eref,
        CommonPoint = Eref,
        Global = Eref,
        // ... versus the open-circuit potential
        Exact = Eoc,
        Voc = Eoc,
        OCP = Eoc,
        OCV = Eoc,
        OCV1 = Eoc,
        VS_OCP = Eoc,
        IMM = Eoc,
        Vappl = Eoc,
        WE = Eoc,
        Internal_Ref = Eoc,
        Floating = Eoc,
        Local = Eoc,
        Current = Amps,
        Resist = Load,
        // Reference the schedule editor names that has no code above
        Temperature = 6,
    }

    /// <summary>
    /// Comparison direction for a limit: 0 trips above the value, 1 trips below it.
    /// </summary>
    public enum eCondition : byte
    {
        MoreThan = 0,
        LessThan = 1,
        MORETHAN = MoreThan,
        GreaterThanOrEqualTo = MoreThan,
        LESSTHAN = LessThan,
        // The sampling-condition toggle of the step editor switches between these two codes
        NONE = MoreThan,
        AND = LessThan
    }
}
