/*
 * Declares the parameter blocks for impedance techniques, one plain struct per technique with no
 * methods, built from 4-byte integers and floats plus 8-byte int-and-float pairs. C# structs
 * default to sequential layout, so the marshalled bytes follow declaration order. Inserting,
 * dropping or reordering a field therefore moves every later offset and changes the struct size.
 * Each block ends with nRange followed by nSpeed, and most open with InitDelay, DelayTime and
 * Stability at offsets 0, 4 and 8. Blocks whose fields have the same types in the same order share
 * one byte layout, even where the field names differ.
 */
using System;

using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    #region 2.7.1. Electrochemical Impendence Spectroscopy Mode
    /// <summary>
    /// Marshals to 56 bytes with no padding, since every member is 4-byte aligned. InitDelay,
    /// DelayTime and Stability take 12 bytes, InitV and FinalV add 8 each to reach 28, and the
    /// seven 4-byte fields from StepV to nSpeed add the last 28.
    /// </summary>
    [Serializable]
    public struct stTechEIS_FixMOTT
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// Offset 4, directly after the 4-byte InitDelay; every struct here that starts with
        /// InitDelay puts DelayTime in this slot.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Segment Sweep
        public stTech_Var InitV;

        /// <summary>
        /// Occupies offsets 20 to 27 as an int then a float, directly after InitV at 12 to 19.
        /// </summary>
        public stTech_Var FinalV;

        /// <summary>
        /// Plain float at offset 28, unlike the two endpoints above, so it has no int companion
        /// like their nRef.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepV;

        // Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Freq;

        // Waiting time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float WaitTime;

        // Iteration
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Iteration;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Last field, at offset 52; adding a field after it grows the struct without moving any
        /// earlier offset.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Same member types in the same order as stTechEIS_FixMOTT, so it also marshals to 56 bytes;
    /// the I-named sweep fields differ from the V-named ones only by name.
    /// </summary>
    [Serializable]
    public struct stTechEIS_FixMOTTG
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Segment Sweep
        public stTech_Var InitI;

        /// <summary>
        /// Lies at offsets 20 to 27, the same position as FinalV in stTechEIS_FixMOTT.
        /// </summary>
        public stTech_Var FinalI;

        /// <summary>
        /// Plain float at offset 28, the slot StepV holds in the voltage variant.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepI;

        // Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Freq;

        // Waiting time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float WaitTime;

        // Iteration
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Iteration;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 52, the final 4 bytes of the 56-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Marshals to 72 bytes: 12 for the opening three fields, 16 for InitV and inalV, 8 for StepV
    /// and Amplitude, 12 for the three frequencies, 12 for Iteration, Density and SweepType, 4 for
    /// WaitTime and 8 for nRange and nSpeed.
    /// </summary>
    [Serializable]
    public struct stTechEIS_ScanMOTT
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Segment Sweep
        public stTech_Var InitV;
        /// <summary>
        /// Second sweep endpoint, an int-and-float pair at offsets 20 to 27; code that fills or
        /// reads this struct must use the name inalV exactly as written.
        /// </summary>
        public stTech_Var inalV;

        /// <summary>
        /// Offset 28, after the two 8-byte endpoints.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepV;

        // Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;
        /// <summary>
        /// Offset 40; the three frequency floats sit back to back at 36, 40 and 44, so reordering
        /// them changes which value lands in each slot.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidFreq;
        /// <summary>
        /// Offset 44, the last of the three frequency slots.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;

        // Iteration
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Iteration;

        // Density
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;

        // Sweep Type
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SweepType;

        // Waiting time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float WaitTime;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 68. WaitTime here comes after SweepType, whereas stTechEIS_OCP puts it before
        /// Density, so the two blocks do not line up byte for byte.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Marshals to 56 bytes: 12 for the opening three fields, 8 for Bias, 4 for Amplitude, 12 for
    /// the frequencies, 12 for Iteration, Density and SweepType and 8 for nRange and nSpeed.
    /// </summary>
    [Serializable]
    public struct stTechEIS_G
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Bias signal offset
        public stTech_Var Bias;

        // Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;
        /// <summary>
        /// Offset 28: Bias takes 12 to 19, Amplitude 20 and InitFreq 24.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidFreq;
        /// <summary>
        /// Offset 32, the last frequency slot before the three 4-byte integers.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;

        // Iteration
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Iteration;

        // Density
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;

        // Sweep Type
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SweepType;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 52, closing the 56-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Bias is a bare float here, so this block is 40 bytes, 4 fewer than stTechEIS_PHFR, whose
    /// Bias is an 8-byte pair; every later field sits 4 bytes earlier than its namesake there.
    /// </summary>
    [Serializable]
    public struct stTechEIS_GHFR
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Bias signal offset
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Bias;

        // Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Freq;

        /// <summary>
        /// Offset 24, a float like Freq before it; this block holds the single Freq rather than an
        /// initial, middle and final frequency.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float TotalTime;

        /// <summary>
        /// Offset 28, the last float before the two trailing integers.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Interval;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 36, the final field of the 40-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Same fields as stTechEIS_G plus WaitTime between Iteration and Density, so it marshals to 60
    /// bytes. Density, SweepType, nRange and nSpeed each sit 4 bytes later than in that struct.
    /// </summary>
    [Serializable]
    public struct stTechEIS_OCP
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Bias signal offset
        public stTech_Var Bias;

        // Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;
        /// <summary>
        /// Offset 28; Bias again takes 12 to 19 as an 8-byte pair and Amplitude sits at 20.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidFreq;
        /// <summary>
        /// Offset 32, followed by Iteration at 36 and WaitTime at 40.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;

        // Iteration
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Iteration;

        // Waiting time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float WaitTime;

        // Density
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;

        // Sweep Type
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SweepType;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 56, closing the 60-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Member types and order match stTechEIS_G field for field, so the two share one 56-byte
    /// layout.
    /// </summary>
    [Serializable]
    public struct stTechEIS_P
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Bias signal offset
        public stTech_Var Bias;

        // Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;
        /// <summary>
        /// Offset 28, the same slot as MidFreq in stTechEIS_G.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidFreq;
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;

        // Iteration
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Iteration;

        // Density
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;

        // Sweep Type
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SweepType;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 52, the last 4 bytes of the block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Marshals to 44 bytes: the opening 12, Bias as an 8-byte pair at 12, then Amplitude, Freq,
    /// TotalTime, Interval, nRange and nSpeed at 20 through 40.
    /// </summary>
    [Serializable]
    public struct stTechEIS_PHFR
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // Bias signal offset
        public stTech_Var Bias;

        // Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Freq;

        /// <summary>
        /// Offset 28, four bytes later than TotalTime in stTechEIS_GHFR because Bias here is the
        /// wider pair.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float TotalTime;

        /// <summary>
        /// Offset 32, followed by nRange at 36.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Interval;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 40, closing the 44-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Like stTechEIS_G but with the extra float KeepLinear after Amplitude, giving 60 bytes; every
    /// field from InitFreq on sits 4 bytes later than in that struct.
    /// </summary>
    [Serializable]
    public struct stTechEIS_PseudoG
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // test range
        public stTech_Var Bias;

        //Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        //ignore, to start technique
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float KeepLinear;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;
        /// <summary>
        /// Offset 32: KeepLinear at 24 pushes InitFreq to 28.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidFreq;
        /// <summary>
        /// Offset 36.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;

        // Iteration
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Iteration;

        // Density
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;

        // Sweep Type
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SweepType;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 56, closing the 60-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    //Performs GEIS with a bias DC level that is initially set at one value and then changed to a new value at different points by using an offset scan rate.
    [Serializable]
    public struct stTechEIS_PMultiSine
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// The enclosing struct has no Iteration or SweepType and marshals to 48 bytes: the opening
        /// 12, bias at 12 to 19, Amplitude at 20, the three frequencies at 24, 28 and 32, then
        /// Density, nRange and nSpeed.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        /// <summary>
        /// Named bias in lower case, unlike Bias in the other structs here, so code written against
        /// those must use this spelling for this struct.
        /// </summary>
        public stTech_Var bias;

        //Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq; 
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidFreq;
        /// <summary>
        /// Offset 32, directly before Density at 36.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;

        // Density
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 44, closing the 48-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Same member types and order as stTechEIS_PMultiSine, down to the lower-case bias, so both
    /// share one 48-byte layout.
    /// </summary>
    [Serializable]
    public struct stTechEIS_GMultiSine
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        /// <summary>
        /// Offsets 12 to 19, an int followed by a float.
        /// </summary>
        public stTech_Var bias;

        // Temporal frequency
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidFreq;

        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;

        // Density
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 44, the final field.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    // 5. Performs a mixed constant voltage scan / potentiostatic EIS like the SPEIS technique, but with decoupling between the bias voltage and the imang signals. Very useful for impendence spectrums system.
    [Serializable]
    public struct stTechEIS_ScanMOTTG
    {
        //I.Initial
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int InitDelay;

        /// <summary>
        /// The enclosing struct marshals to 64 bytes. Its InitI, FinalI and StepI are plain floats
        /// at 12, 16 and 20, unlike the 8-byte pairs stTechEIS_FixMOTTG uses for its current
        /// endpoints.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float DelayTime;

        // Current or voltage stable condition
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Stability;	// 100 % 

        // initialize current
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitI;

        // end current
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalI;

        // step current
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float StepI;

        //Imang signal magnitude
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;

        //EIS parameter : frequency fixed
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;

        /// <summary>
        /// Offset 32; InitFreq sits at 28, after Amplitude at 24.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float MidFreq;

        /// <summary>
        /// Offset 36, followed by Iteration, Density and SweepType at 40, 44 and 48.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;

        // V-Scan parameter : Number at each voltage
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Iteration;

        // EIS parameter : Number of density
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;

        // EIS parameter : Sweep Type
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SweepType;

        // Waiting time
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float WaitTime;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 60, closing the 64-byte block; WaitTime at 52 follows SweepType, as in
        /// stTechEIS_ScanMOTT.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }
    #endregion

    #region 3 VMP Impendence Mode
    /// <summary>
    /// Marshals to 100 bytes. Unlike the earlier blocks, it opens with the sweep fields rather than
    /// InitDelay, DelayTime and Stability, and it has no MidFreq. Five 4-byte fields take 20 bytes,
    /// two stTechBatt_Var pairs 16, seven stTechBatt_Cond pairs 56, and nRange with nSpeed 8.
    /// </summary>
    [Serializable]
    public struct stTechEIS_IMP
    {
        /// <summary>
        /// Offset 0, the first field of the block.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;
        /// <summary>
        /// Offset 8; FinalFreq follows InitFreq directly, with no middle frequency between them.
        /// </summary>
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;
        /// <summary>
        /// Offset 16, the last plain scalar before the paired members.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SweepType;

        /// <summary>
        /// An int-and-float pair at offsets 20 to 27.
        /// </summary>
        public stTechBatt_Var ConstVar;
        /// <summary>
        /// Offsets 28 to 35, the same pair type as ConstVar.
        /// </summary>
        public stTechBatt_Var ConstVar1;
        /// <summary>
        /// Pairs an integer bEnable with a float Value at offsets 36 to 43; bEnable is a 4-byte int
        /// rather than a bool, so each condition stays 8 bytes.
        /// </summary>
        public stTechBatt_Cond ConstTime;
        /// <summary>
        /// Offsets 44 to 51.
        /// </summary>
        public stTechBatt_Cond ConstLimitCap;

        /// <summary>
        /// Offsets 52 to 59; EndTime, EndCap and EndVoltage are three consecutive conditions of the
        /// same type.
        /// </summary>
        public stTechBatt_Cond EndTime;
        public stTechBatt_Cond EndCap;
        /// <summary>
        /// Offsets 68 to 75.
        /// </summary>
        public stTechBatt_Cond EndVoltage;

        /// <summary>
        /// Offsets 76 to 83.
        /// </summary>
        public stTechBatt_Cond SampleT;
        /// <summary>
        /// Offsets 84 to 91, the last 8-byte member.
        /// </summary>
        public stTechBatt_Cond ADeltaV;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 96, closing the 100-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }

    /// <summary>
    /// Member types and order match stTechEIS_IMP field for field, so the two share one 100-byte
    /// layout and differ only in name.
    /// </summary>
    [Serializable]
    public struct stTechEIS_IMG
    {
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float Amplitude;
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float InitFreq;
        [MarshalAs(UnmanagedType.R4, SizeConst = 4)]
        public float FinalFreq;
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int Density;
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int SweepType;

        /// <summary>
        /// Offsets 20 to 27, as ConstVar is in stTechEIS_IMP.
        /// </summary>
        public stTechBatt_Var ConstVar;
        public stTechBatt_Var ConstVar1;
        public stTechBatt_Cond ConstTime;
        public stTechBatt_Cond ConstLimitCap;

        /// <summary>
        /// Offsets 52 to 59.
        /// </summary>
        public stTechBatt_Cond EndTime;
        public stTechBatt_Cond EndCap;
        public stTechBatt_Cond EndVoltage;

        public stTechBatt_Cond SampleT;
        /// <summary>
        /// Offsets 84 to 91.
        /// </summary>
        public stTechBatt_Cond ADeltaV;

        //V1000 Only
        // recording range
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nRange;

        /// <summary>
        /// Offset 96, the final field.
        /// </summary>
        [MarshalAs(UnmanagedType.I4, SizeConst = 4)]
        public int nSpeed;
    }
    #endregion
}
