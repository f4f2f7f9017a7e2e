using System;

using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    #region 2.5. Electrochemical Corrosion Mode

    /// <summary>
    /// Corrosion monitoring record, 32 bytes: int, stTech_Var (8), then four floats.
    /// </summary>
    [Serializable]
    public struct stTechCOR_ECOR
    {
        // I. initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	Condition;	// None

        /// <summary>
        /// Conditioning potential, applied according to Condition.
        /// </summary>
        public stTech_Var ConditionV;

        /// <summary>
        /// Duration of the conditioning step, in minutes as noted.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ConditionT;	// min 

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // II. total time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float TotalTime;	// min

        // III. Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s
    }

    /// <summary>
    /// Galvanic corrosion record. IRComp is an int flag placed before the recording range.
    /// </summary>
    [Serializable]
    public struct stTechCOR_GCOR
    {
        // I. initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;	// None

        /// <summary>
        /// Delay before start, in minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;	// min 

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // II. total time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float TotalTime;	// min

        // III. Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s

        // IV. Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float LimitI;	// mA

        // IR Compensation
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int IRComp;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    /// <summary>
    /// Record with two dwell blocks. SampleSwT and Scanrate describe the sweep, while Duration and
    /// SampleDurT describe the dwell.
    /// </summary>
    [Serializable]
    public struct stTechCOR_RPEC
    {
        // I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay, with InitDelay selecting the delay mode.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // Condition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	Condition;

        /// <summary>
        /// Conditioning potential used according to Condition.
        /// </summary>
        public stTech_Var ConditionV;

        /// <summary>
        /// Conditioning time.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ConditionT;

        /// <summary>
        /// Start and end potentials of the sweep. Each carries a reference code.
        /// </summary>
        public stTech_Var InitP;

        /// <summary>
        /// End potential of the sweep.
        /// </summary>
        public stTech_Var FinalP;

        // Scan by dwell time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	SampleSwT;

        // Scan Range
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	Scanrate;

        //II. Dwell Time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	Duration;

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	SampleDurT;

        //III. Total Time		
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	TotalTime;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    /// <summary>
    /// Pitting-style record. Stimulation and repassivation phases each have their own duration and
    /// sample interval in seconds.
    /// </summary>
    [Serializable]
    public struct stTechCOR_CPP
    {
        // I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Applied stimulated E
        public stTech_Var StimP;

        // Duration of stimulation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StimDur;		// s

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StimSample;	// s
        
        // Duration of unpassivation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RepassDur;	// s

        // Data Sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RepassSample;	// s

        //II. Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float LimitI;	// mA

        // Recovery scan rate
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float iRate;	// V/s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Activation then passivation phases, each with a time in seconds and a referenced potential.
    /// </summary>
    [Serializable]
    public struct stTechCOR_REACT
    {
        // I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // II. Initial Var
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	ActiveT;	// s

        /// <summary>
        /// Potential held during ActiveT.
        /// </summary>
        public stTech_Var ActiveP;

        //III. Passive Time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	PassiveT;	// s

        // Passive potential
        public stTech_Var PassiveP;

        // Scan Range
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	Scanrate;	// mV/s

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float	SampleT;	// s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    /// <summary>
    /// Polarization-resistance record. Condition selects 0 none, 1 a set potential, 2 the
    /// open-circuit potential.
    /// </summary>
    [Serializable]
    public struct stTechCOR_RP
    {
        // I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // II. Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	Condition;	// 0 = NONE, 1= Eii, 2 = Eoc

        /// <summary>
        /// Used only when Condition is 1 or 2.
        /// </summary>
        public stTech_Var ConditionV;

        /// <summary>
        /// Conditioning time in minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ConditionT;	// min

        /// <summary>
        /// Sweep start potential.
        /// </summary>
        public stTech_Var InitP;

        /// <summary>
        /// Sweep end potential.
        /// </summary>
        public stTech_Var FinalP;
        
        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;	// mV/s

        /// <summary>
        /// Sample interval in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    /// <summary>
    /// Galvanostatic noise record. The time fields mix units: RepeatT is in minutes while TotalT
    /// and BlockT are in seconds.
    /// </summary>
    [Serializable]
    public struct stTechCOR_NOISEG
    {
        // I. initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;	// None

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;	// min 

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // II. Applied current
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float AppI; // mA

        // III. Data sampling and step time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s
        /// <summary>
        /// Block length in seconds, which groups samples taken every SampleT.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float BlockT; // s

        //IV. Repeat Time	
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RepeatT;	// min

        // V. Total Time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float TotalT; // s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    /// <summary>
    /// Potentiostatic noise record. It matches the galvanostatic layout except that AppV is an
    /// 8-byte stTech_Var in place of a 4-byte float current.
    /// </summary>
    [Serializable]
    public struct stTechCOR_NOISEP
    {
        // I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Applied potential
        public stTech_Var AppV;

        // Data sampling and step time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s
        /// <summary>
        /// Block length in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float BlockT; // s

        // Repeat Time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RepeatT;	// min

        // Total Time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float TotalT; // s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    /// <summary>
    /// Zero-resistance noise record. It has no applied signal field, so its layout is shorter than
    /// the other two noise records.
    /// </summary>
    [Serializable]
    public struct stTechCOR_NOISEZ
    {
        // I. initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;	// None

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;	// min 

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // III. Data sampling and step time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s
        /// <summary>
        /// Block length in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float BlockT; // s

        // Repeat Time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RepeatT;	// min

        // Total Time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float TotalT; // s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    /// <summary>
    /// Critical pitting temperature record. Its first field is TCType rather than InitDelay, so it
    /// does not share a prefix with the other corrosion records.
    /// </summary>
    [Serializable]
    public struct stTechCOR_CPT
    {
        // 0 = HH:mm:ss.f,  1 = Temp
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int TCType;	

        // I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // II. Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Condition;	// 0=NONE, 1=V, 2=Eoc

        /// <summary>
        /// Used per Condition: 0 none, 1 a set potential, 2 open circuit.
        /// </summary>
        public stTech_Var ConditionV;

        /// <summary>
        /// Conditioning time in minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ConditionT;	// min

        // III. Applied potential
        public stTech_Var AppPotential;

        // Applied temparature(default value 25℃)
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitTemp;	// °C

        /// <summary>
        /// The temperature ramp runs from InitTemp to FinalTemp in StepTemp increments. For
        /// example, 25 to 45 °C in steps of 5 gives 5 levels.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalTemp;	// °C

        /// <summary>
        /// Temperature increment per level.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepTemp;

        /// <summary>
        /// Hold time per temperature level, in minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Duration;	// min

        // Running time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float RunDuration;		// min

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s

        // IV. Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float LimitI;	// mA

        // IR Compensation
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	IRComp;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int	nRange;
    }

    //Cyclic Polarization
    [Serializable]
    public struct stTechCOR_CYPOL
    {
        //I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        //Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Condition;	// None, V, Eoc

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        public stTech_Var ConditionV;

        /// <summary>
        /// Conditioning time in minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ConditionT;	// min

        // Cyclic Polarization
        public stTech_Var InitP;

        /// <summary>
        /// Reversal vertex. The scan goes from InitP to MidP at ScanrateF, then back toward FinalP
        /// at ScanrateR.
        /// </summary>
        public stTech_Var MidP; //Vertex 1

        /// <summary>
        /// End potential of the reverse scan.
        /// </summary>
        public stTech_Var FinalP;

        // Scan Range
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ScanrateF; //Scan rate(forward)

        /// <summary>
        /// Reverse-direction scan rate, separate from the forward rate.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ScanrateR; //Scan rate(reverse)

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;

        // Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;

        // IR Compensation
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int IRComp;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Galvanodynamic record. The current range fields are plain floats, not stTech_Var, so no
    /// reference code is stored with them.
    /// </summary>
    [Serializable]
    public unsafe struct stTechCOR_GDYN
    {
        //I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        //Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        //II. Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Condition;	// NONE, Voltage, Eoc

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        public stTech_Var ConditionV;

        /// <summary>
        /// Conditioning time in minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ConditionT;	//min

        //III. Current range
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitI; //3.0 mA

        /// <summary>
        /// End current of the scan.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalI; //3.0 mA	

        /// <summary>
        /// Current scan rate.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;

        // IV. Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Potentiodynamic record. It has the same field sequence as stTechCOR_TAFEL, so the two
    /// layouts match byte for byte.
    /// </summary>
    [Serializable]
    public struct stTechCOR_PDYN
    {
        // I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // II. Pre Conditioning	
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Condition;	// 0 = NONE, 1 = Eii, 2 = Eoc

        /// <summary>
        /// Used when Condition is 1 or 2.
        /// </summary>
        public stTech_Var ConditionV;

        /// <summary>
        /// Conditioning time in minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ConditionT;	// min 

        // III.Initial Potential range
        public stTech_Var InitP;

        /// <summary>
        /// End potential.
        /// </summary>
        public stTech_Var FinalP;

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;	// mV/s

        /// <summary>
        /// Sample interval in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s

        // IR Compensation
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int IRComp;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Tafel record, laid out identically to stTechCOR_PDYN.
    /// </summary>
    [Serializable]
    public struct stTechCOR_TAFEL
    {
        // I. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // II. Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Condition;

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        public stTech_Var ConditionV;

        /// <summary>
        /// Conditioning time in minutes.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ConditionT;	// min

        // III. Potential range
        public stTech_Var InitP;

        /// <summary>
        /// End potential.
        /// </summary>
        public stTech_Var FinalP;

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;	// mV/s

        /// <summary>
        /// Sample interval in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s

        // IR Compensation
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int IRComp;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }
    #endregion
}
