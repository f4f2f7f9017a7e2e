using System;

using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    #region 2.6. Electrochemical Method Mode

    /// <summary>
    /// Chronoamperometry record made of three bursts. Each burst has a mode int, a referenced
    /// potential, a duration and a sample interval, in the same order.
    /// </summary>
    [Serializable]
    public struct stTechECHM_CA
    {
        // 1. Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;	// null=NONE, V, ?= OCP

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        //Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Conditioning Voltage
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV;

        // 2. 1st Time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitBurst;	// burst null = NONE, time, pulse

        /// <summary>
        /// Potential for the first burst, used when InitBurst is not NONE.
        /// </summary>
        public stTech_Var InitP;	// applied mV

        /// <summary>
        /// Per the note, 0 to 10,000 s. With 0.1 s sampling that gives up to 100,000 points for
        /// this burst.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitTime;	// s,  0 ~ 10,000s

        /// <summary>
        /// Interval between samples; it must not exceed InitTime for the burst to produce a point.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitSampleT;	// s, 0.1 ~ 10,000s

        // 3. 2nd Time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int MidBurst;	// burst null = NONE, time, pulse

        /// <summary>
        /// Second-burst potential.
        /// </summary>
        public stTech_Var MidP;

        /// <summary>
        /// Second-burst duration.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidTime;

        /// <summary>
        /// Second-burst sample interval.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidSampleT;

        // 4. 3rd time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int FinalBurst;

        /// <summary>
        /// Third-burst potential.
        /// </summary>
        public stTech_Var FinalP;

        /// <summary>
        /// Third-burst duration.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalTime;

        /// <summary>
        /// Third-burst sample interval.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalSampleT;

        // 5. Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;	// mA

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Chronocoulometry record with the same three-burst layout as stTechECHM_CA. Its applied
    /// values are noted as currents in uA.
    /// </summary>
    [Serializable]
    public struct stTechECHM_CC
    {
        // 1. Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;   // null=NONE, V, ?= OCP

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability; // 100 % 

        // Conditioning Voltage
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV;

        // 2. 1st Time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitBurst;   // burst null = NONE, time, pulse

        /// <summary>
        /// First-burst applied value.
        /// </summary>
        public stTech_Var InitP;    // applied uA

        /// <summary>
        /// First-burst duration.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitTime;	// s,  0 ~ 10,000s

        /// <summary>
        /// First-burst sample interval.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitSampleT;	// s, 0.1 ~ 10,000s

        // 3. 2nd Time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int MidBurst;	// burst null = NONE, time, pulse

        /// <summary>
        /// Second-burst applied value.
        /// </summary>
        public stTech_Var MidP;	// applied uA

        /// <summary>
        /// Second-burst duration.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidTime;	// s, 0 ~ 10,000s

        /// <summary>
        /// Second-burst sample interval.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidSampleT;	// s, 0.1 ~ 10,000s

        // 3. 3rd time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int FinalBurst;

        /// <summary>
        /// Third-burst applied value.
        /// </summary>
        public stTech_Var FinalP;	// applied uA

        /// <summary>
        /// Third-burst duration.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalTime;	// s, 0 ~ 10,000s

        /// <summary>
        /// Third-burst sample interval.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalSampleT;	// s, 0.1 ~ 10,000s

        //5. Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;	// mA

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Chronopotentiometry record. It has no CondV field, so its offsets after Stability differ
    /// from stTechECHM_CA and stTechECHM_CC.
    /// </summary>
    [Serializable]
    public struct stTechECHM_CP
    {
        // 1. Initial Var
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        //Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability; // 100 % 

        // 2. 1st Time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitBurst;	// burst null = NONE, time, pulse

        /// <summary>
        /// First-burst applied value.
        /// </summary>
        public stTech_Var InitI;    // applied mV

        /// <summary>
        /// First-burst duration.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitTime;	// s,  0 ~ 10,000s

        /// <summary>
        /// First-burst sample interval.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitSampleT;	// s, 0.1 ~ 10,000s

        // 3. 2nd Time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int MidBurst;	// burst null = NONE, time, pulse

        /// <summary>
        /// Second-burst applied value.
        /// </summary>
        public stTech_Var MidI;

        /// <summary>
        /// Second-burst duration.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidTime;

        /// <summary>
        /// Second-burst sample interval.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidSampleT;

        //4. 3rd time Burst
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int FinalBurst;

        /// <summary>
        /// Third-burst applied value.
        /// </summary>
        public stTech_Var FinalI;

        /// <summary>
        /// Third-burst duration.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalTime;

        /// <summary>
        /// Third-burst sample interval.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalSampleT;

        //5. Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitP;	// mA

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    //Normal Pulse Voltammetry
    [Serializable]
    public struct stTechECHM_NPV
    {
        //check
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;	// min

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability; // 100 % 

        // Pre Conditioning Voltage
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential, applied when depos enables it.
        /// </summary>
        public stTech_Var deposV;	// mV

        // Pre Deposition or Conditioning time before condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        // NPV
        public stTech_Var InitP;	// mV

        /// <summary>
        /// The pulse sequence runs from InitP to FinalP in steps of StepP. For example, 0 to 500 mV
        /// with 10 mV steps gives 51 pulses.
        /// </summary>
        public stTech_Var FinalP;	// mV

        // Step voltage
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;	// mV

        // Applied bias
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseWidth;    //s

        //?
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulsePeriod; // s

        // Data sampling - Sampling method ?
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SampleMethod;

        // Limit check	
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;	// mA

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    //Reverse Normal Pulse Voltammetry
    [Serializable]
    public struct stTechECHM_RNPV
    {
        //I. Initial Condition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // 1. Pre Conditioning Voltage
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;

        // Pre Deposition or Conditioning time before condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        // 2. NPV
        public stTech_Var InitP;	// mV

        /// <summary>
        /// End potential of the pulse sequence.
        /// </summary>
        public stTech_Var FinalP;	// mV

        // Step voltage
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;	// mV

        // Applied bias
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseWidth; //s

        //?
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulsePeriod; // s

        // Data sampling - Sampling method ?
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SampleMethod;

        // Limit check	
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;	// mA

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    //Differential Normal Pulse Voltammetry
    [Serializable]
    public struct stTechECHM_DNPV
    {
        // I. Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // 1. Pre Conditioning Voltage
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;

        // Pre Deposition or Conditioning time before condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        //2. DNPV
        public stTech_Var InitP;	// mV

        /// <summary>
        /// End potential.
        /// </summary>
        public stTech_Var FinalP;	// mV

        /// <summary>
        /// Step between successive pulses.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;	// mV

        //sampling pulse width
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseWidth1;

        /// <summary>
        /// Two widths are stored, one per sampling window within a pulse.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseWidth2;

        //Pulse amplitude height           
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseHeight;

        // Pulse Period
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulsePeriod;

        // data sampling - Sampling method ?
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SampleMethod;

        // Limit check
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    //Differntial Pulse Amperommetry
    [Serializable]
    public struct stTechECHM_DPA
    {
        // I. initCondition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // II. Pre Deposition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;	// mV

        /// <summary>
        /// Deposition time in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        //III.Pre Deposition
        public stTech_Var InitP;	// mV

        /// <summary>
        /// Cleaning potential, held for CleanT seconds.
        /// </summary>
        public stTech_Var CleanP;   // mV

        /// <summary>
        /// Cleaning time in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CleanT;	// s

        //IV. DPA 
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseP1;

        /// <summary>
        /// Duration of the first pulse level, paired with PulseP1.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseTime1;	// mV

        /// <summary>
        /// Second pulse level.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseP2; // mV

        /// <summary>
        /// Duration of the second pulse level.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseTime2;	// mV

        //? 
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float TotalTime;	// s

        // V. data sampling time
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SampleMethod;

        // Limit check
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Differential pulse voltammetry record. Its field order matches stTechECHM_NPV up to StepP,
    /// then adds PulseHeight.
    /// </summary>
    [Serializable]
    public struct stTechECHM_DPV
    {
        //I. Initial Condition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // 1. Pre Conditioning(for cleaning)
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;	// mV

        /// <summary>
        /// Deposition time in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        // 2. DPV
        public stTech_Var InitP;	// mV

        /// <summary>
        /// End potential.
        /// </summary>
        public stTech_Var FinalP;	// mV

        /// <summary>
        /// Step between successive pulses.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;	// mV

        // Amplitude height
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseHeight;

        // Pulse period
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseWidth;

        //?
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulsePeriod;

        // Data sampling - Sampling method ?
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SampleMethod;

        // Limit check
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Square-wave voltammetry record. Freq and PulseDuty set the pulse timing in place of a width
    /// and period.
    /// </summary>
    [Serializable]
    public struct stTechECHM_SWV
    {
        //I. Initial Condition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // 1. Pre Conditioning(for cleaning)
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;	// mV

        /// <summary>
        /// Deposition time in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        // SWV
        public stTech_Var InitP;
        /// <summary>
        /// End potential.
        /// </summary>
        public stTech_Var FinalP;

        //step voltage                      
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;	// mV

        //SWV : Pulse duration 
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Freq;

        /// <summary>
        /// Square-wave amplitude.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseHeight;

        //SWV : Pulse period				
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float PulseDuty;	

        // SWV : Sampling method - Average or sample at the end of pulse period
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SampleMethod;

        // Limitation
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float ALimitI;	// mA

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Staircase record: after CondV it has scan rate, step and an int StepSample in place of a
    /// float sample time.
    /// </summary>
    [Serializable]
    public struct stTechECHM_SDV
    {
        // I. Initial Condition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // 1. Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;	// mV

        /// <summary>
        /// Deposition time in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        // 2. EN data				
        public stTech_Var InitP;	// mV

        /// <summary>
        /// End potential.
        /// </summary>
        public stTech_Var FinalP;	// mV

        //scan rate
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;

        // Step potential
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepP;

        // data sampling 
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int StepSample;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Sweep record with a float SampleT. It is laid out identically to stTechECHM_LSV.
    /// </summary>
    [Serializable]
    public struct stTechECHM_FLSV
    {
        // I. Initial Condition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // 1. Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;	// mV

        /// <summary>
        /// Deposition time in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        // ?				
        public stTech_Var InitP;	// mV

        /// <summary>
        /// End potential.
        /// </summary>
        public stTech_Var FinalP;	// mV

        // Scan rate
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;

        // data sampling 
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Declared unsafe although it has no fixed buffer. Its layout matches stTechECHM_FLSV.
    /// </summary>
    [Serializable]
    public unsafe struct stTechECHM_LSV
    {
        // I. Initial Condition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // 1. Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;	// mV

        /// <summary>
        /// Deposition time in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        //I. Segment Sweep
        public stTech_Var InitP;
        /// <summary>
        /// End potential of the sweep.
        /// </summary>
        public stTech_Var FinalP;

        // Scan rate
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;	

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT; //s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }

    /// <summary>
    /// Cyclic sweep through a MidP vertex, repeated per nSegCount.
    /// </summary>
    [Serializable]
    public unsafe struct stTechECHM_FCV
    {
        //I. Initial Condition
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Delay before start.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        /// <summary>
        /// Stability criterion used before the test starts.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;

        // 1. Pre Conditioning
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int depos;

        /// <summary>
        /// Deposition potential.
        /// </summary>
        public stTech_Var deposV;	// mV

        /// <summary>
        /// Deposition time in seconds.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float deposT;	// s

        /// <summary>
        /// Conditioning potential.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float CondV; //mV

        // 2. Segment Sweep
        public stTech_Var InitP;
        /// <summary>
        /// Vertex potential.
        /// </summary>
        public stTech_Var MidP;
        /// <summary>
        /// End potential.
        /// </summary>
        public stTech_Var FinalP;
        /// <summary>
        /// Scan rate in mV/s, shared by all segments.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Scanrate;	// mV/s

        // Segment count
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSegCount;

        // Data sampling
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float SampleT;	// s

        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;
    }
    #endregion //2.6.1. Electrochemical Method Mode End
}
