using System;

using System.Runtime.InteropServices;

using LantaDor.Sequence.Technique.BAT;

namespace LantaDor.Data.SMData
{
    #region 2.1. Cell-Cycling Mode

    /// <summary>
    /// Field order is the binary layout exchanged with the device and files. Reordering, inserting
    /// or resizing fields breaks compatibility.
    /// </summary>
    [Serializable]
    public struct stTechBATT_CCCV_CC
    {
        /* stTechBATT_CCCV_CC_Charge */
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int ChaFirst;    //encode with constant current or constant voltage first, 0=CC, 1=CV

        //Part I - Constant Current or Charging Limitation
        public stTechBatt_Var ChaVar1;  // CC
        /// <summary>
        /// This member is an stTech_Var while its neighbours are stTechBatt_Var. Both are 8 bytes,
        /// so swapping the type would not move offsets, but it would change how the first word is
        /// read.
        /// </summary>
        public stTech_Var ChaVar2; // 1=range, 2= limit
        public stTechBatt_Cond ChaTotalTime; //min
        public stTechBatt_Var AChaLimitI; //0=V, 1=I
        public stTechBatt_Cond AChaLimitCap;  //0
        public stTechBatt_Cond ChaRest;  //0

        //Part II - Constant Voltage or Discharge Limitation
        public stTechBatt_Var DisVar1;   // CV
        public stTech_Var DisVar2;
        public stTechBatt_Var ADisLimitI;  // 0=V, 1=I
        public stTechBatt_Cond ADisLimitCap;  //0
        public stTechBatt_Cond DisTotalTime; //min
        public stTechBatt_Cond DisRest;  //0

        // total cycle
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nCycle;

        //Part III - Limitation (data sampling)
        public stTechBatt_Cond SampleT;  //min
        public stTechBatt_Cond ADeltaV;  // V
        public stTechBatt_Cond ADeltaI;  // 0
        /// <summary>
        /// Last field of the record. Anything appended grows the record size that readers expect.
        /// </summary>
        public int	nRange;
    }

    /// <summary>
    /// Charge/discharge cycling record. Sequential layout: each stTechBatt_Cond adds 8 bytes, so
    /// the field order fixes the offsets.
    /// </summary>
    [Serializable]
    public struct stTechBATT_CC_CC
    {
        // Part I.
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int ChaFirst;   // 0 = charge first, 1 = discharge first

        //Part II - Charging Limitation
        public stTechBatt_Var ChaVar;
        public stTechBatt_Cond ChaTotalTime; //min
        public stTechBatt_Cond AChaLimitAh;
        public stTechBatt_Cond AChaLimitV;
        public stTechBatt_Cond AChaLimitMDv; 
        public stTechBatt_Cond AChaLimitTemp;
        public stTechBatt_Cond ChaRest; 

        //Part III - Discharge limitation
        public stTechBatt_Var DisVar;
        public stTechBatt_Cond ADisLimitV;	 
        public stTechBatt_Cond DisTotalTime; //min 
        public stTechBatt_Cond ADisLimitAh;
        public stTechBatt_Cond DisRest; 

        // total cycle
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nCycle;

        //Part IV - Limitation (data sampling)
        public stTechBatt_Cond SampleT;  // min
        public stTechBatt_Cond ADeltaV;	 // V
        public stTechBatt_Cond ADeltaI;	 // 0
        /// <summary>
        /// The trailing recording range is shared by most records as their last int.
        /// </summary>
        public int	nRange;
    }

    /// <summary>
    /// Discharge-only variant. It keeps the same limit and sampling fields as the cycling records,
    /// minus the charge half.
    /// </summary>
    [Serializable]
    public struct stTechBATT_DIS_CC
    {
        public stTechBatt_Var DisVar;
        public stTechBatt_Cond ADisLimitV;	 //V
        public stTechBatt_Cond DisTotalTime; //min
        public stTechBatt_Cond SampleT;	 // min
        public stTechBatt_Cond ADeltaV;	 // V
        public stTechBatt_Cond ADeltaI;	 // mA
        public int	nRange;
    }

    #endregion

    #region 2.2. Electrochemical Degradation Mode

    /// <summary>
    /// Voltage-step degradation record. InitP, MidP and FinalP are 8-byte stTech_Var values, so a
    /// reference code travels with each potential.
    /// </summary>
    [Serializable]
    public struct stTechBATT_EVS
    {
        //check
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;   // 1st step start delay. 0=DC time, 1=Polling 60s

        //Delay time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;   // min 

        //Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability; //% = 0.1 % unit

        //Initial, Middle, Final Voltage
        public stTech_Var InitP;
        public stTech_Var MidP;
        public stTech_Var FinalP;

        //Step voltage
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;    // V 

        // Limit Current
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;    // mA

        // Limit Duration T
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitDur;
        /// <summary>
        /// No unit is noted here, unlike DelayTime; check the consumer before assuming minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;

        // Type
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int LimitType;

        // Cycle Count
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nCycle;

        //recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    #endregion

    #region 2.3. Galvanostatic Intermittent Titration Technique (GITT)

    /// <summary>
    /// GITT record. Every field is a 4-byte int or float, so the total size is 13 × 4 = 52 bytes.
    /// </summary>
    [Serializable]
    public struct stTechBATT_GITT
    {
        // Part I.	For charge , 0 = charge first, 1 = discharge first
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int ChaFirst;	

        // Current or Continue
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int CtrlType;

        // Current or Load condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CtrlValue;

        // Off time-interval during pulse 
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Interval;

        // Rest : Step change
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int RestType;	//0 = time, 1 = dV/dt
        /// <summary>
        /// RestTime applies when RestType is 0. RestDv and RestDt apply when it is 1 (dV/dt rest
        /// end).
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RestTime;
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RestDv;
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RestDt;

        //Limit check
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ChargeLimit;

        /// <summary>
        /// Charge and discharge limits are separate floats. Both are always present in the layout,
        /// whichever direction runs first.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DischargeLimit;

        //Part II. Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// min

        /// <summary>
        /// Segment count is an int. A value of zero or less gives no segments to run.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSegment;

        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    #endregion

    /// <summary>
    /// Galvanostatic scan record: 7 fields of 4 bytes each, 28 bytes in all.
    /// </summary>
    [Serializable]
    public struct stTechBATT_GSIV
    {
        // Current range
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitA;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalA;

        // Scan rate
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;

        // Step current
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepA;

        // Data sampling
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int StepSample;

        // Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float LimitP;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Potentiostatic titration record. The rest fields follow the same RestType scheme as
    /// stTechBATT_GITT.
    /// </summary>
    [Serializable]
    public struct stTechBATT_PITT
    {
        // I. Initial conditions
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // II. Voltage segment
        public stTech_Var InitP;
        public stTech_Var MidP;
        public stTech_Var FinalP;

        // Step voltage
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;

        // Rest : Step change
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int RestType;
        /// <summary>
        /// Used when RestType selects time. RestDv and RestDt form the alternative dV/dt condition.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RestTime;
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RestDv;
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RestDt;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Interval;

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;

        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSegment;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Potentiostatic scan record. Unlike stTechBATT_SSV it has no MidP, so the offsets differ from
    /// records with a vertex.
    /// </summary>
    [Serializable]
    public struct stTechBATT_PSIV
    {
        // I. Initial conditions
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // II. Voltage segment
        public stTech_Var InitP;
        public stTech_Var FinalP;

        // Scan rate
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;

        // Step voltage
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;

        // Data sampling
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int StepSample;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Staircase-style voltammetry record with a pre-conditioning block (depos, deposV, deposT,
    /// CondV) placed before the sweep fields.
    /// </summary>
    [Serializable]
    public struct stTechBATT_SSV
    {
        // I. Initial conditions
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential is applied only when depos enables it. The 8 bytes are present
        /// regardless.
        /// </summary>
        public stTech_Var deposV;	// mV

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        // II. Voltage segment
        public stTech_Var InitP;
        public stTech_Var MidP;
        public stTech_Var FinalP;

        // Scan rate
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;

        // Step voltage
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;

        /// <summary>
        /// Int segment count between the sweep and sampling fields.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Segment;

        // Data sampling
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int StepSample;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    #region 2.4. (Varaible Triangle Waveform Voltammetry) Technique 

    /// <summary>
    /// Variable-scan CV record. The fixed buffers hold ten scan rates and ten range bytes, so the
    /// struct must be compiled unsafe.
    /// </summary>
    [Serializable]
    public struct stTechBATT_VSCV
    {
        // I. Initial conditions
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability is stored as a percentage value in a float.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % unit

        // II. Voltage segment
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV;

        /// <summary>
        /// Start, vertex and end potentials for each stage, each carrying its own reference code.
        /// </summary>
        public stTech_Var InitP; // 1stage V start Point
        public stTech_Var MidP;
        public stTech_Var FinalP;

        //scan rate
        [MarshalAs(UnmanagedType.Struct)]
        public unsafe fixed float Scanrate[10];

        // Entry Dense
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;

        // III. Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;	// mA

        // IV. Data sampling
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int StepSample;

        //recording range ( in this kind of technique treated as burst mode )
        public stTechVSCV_Range iRange;
    }

    #endregion
}
