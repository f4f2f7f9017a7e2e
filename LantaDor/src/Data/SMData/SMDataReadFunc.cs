/*
 * Reads fixed-size binary records from a stream into marshalled structs and turns measurement
 * records into plain classes with TimeSpan times and derived values. Each Read method takes
 * Marshal.SizeOf bytes for its struct type from the shared BinaryReader and hands them to
 * CoSerialize.ByteArrToStruct, so calls must follow the order in which the records lie in the
 * stream. ReadBatchSch and ReadBatchSch0 chain the technique, project-info and task readers,
 * taking each task count from the project info just read. ReadSMDatas picks a record layout by
 * version and wraps a normal-type version-2 record in UnitSMData2. The UnitSM classes turn second
 * counts into TimeSpan values, and UnitSMEisData also derives impedance magnitude, phase,
 * admittance and equivalent-circuit values. CookedSettings unpacks the digits of a float into
 * range, gain, filter and speed settings and formats them as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using CommonLib;


namespace LantaDor.Data.SMData
{
    /// <summary>
    /// Stateless static readers; each call advances the caller's BinaryReader by the marshalled
    /// size of the structs it returns, and nothing here seeks or rewinds.
    /// </summary>
    public class SMDataReadFunc
    {
        /// <summary>
        /// Reads exactly Marshal.SizeOf bytes for the header struct. At end of stream
        /// BinaryReader.ReadBytes returns a shorter array instead of throwing, and that short array
        /// is still passed to ByteArrToStruct.
        /// </summary>
        public static WEM_File_ResHeader0 ReadFileResHeader0(BinaryReader br)
        {
            int resSize = Marshal.SizeOf(typeof(WEM_File_ResHeader0));
            byte[] rBytes = br.ReadBytes(resSize);
            return CoSerialize.ByteArrToStruct<WEM_File_ResHeader0>(rBytes);
        }

        /// <summary>
        /// Same pattern as ReadFileResHeader0 with the unsuffixed header type; the caller picks
        /// whichever struct matches the layout it expects in the stream.
        /// </summary>
        public static WEM_File_ResHeader ReadFileResHeader(BinaryReader br)
        {
            int resSize = Marshal.SizeOf(typeof(WEM_File_ResHeader));
            byte[] rBytes = br.ReadBytes(resSize);
            return CoSerialize.ByteArrToStruct<WEM_File_ResHeader>(rBytes);
        }

        public static stDefBatchSchInfo ReadBatchInfo(BinaryReader br)
        {
            int batsSize = Marshal.SizeOf(typeof(stDefBatchSchInfo));
            byte[] bBytes = br.ReadBytes(batsSize);
            return CoSerialize.ByteArrToStruct<stDefBatchSchInfo>(bBytes);
        }

        /// <summary>
        /// Reads count step records back to back. A count of 0 gives an empty array without
        /// touching the stream; a negative count makes the array allocation throw
        /// OverflowException.
        /// </summary>
        public static stDefBatchSchStep[] ReadBatchStep(BinaryReader br, int count)
        {
            // The size is computed once and reused, so each loop pass consumes the same number of
            // bytes.
            int stepSize = Marshal.SizeOf(typeof(stDefBatchSchStep));

            stDefBatchSchStep[] steps = new stDefBatchSchStep[count];
            for (int i = 0; i < count; i++)
            {
                byte[] sBytes = br.ReadBytes(stepSize);
                steps[i] = CoSerialize.ByteArrToStruct<stDefBatchSchStep>(sBytes);
            }
            return steps;
        }

        /// <summary>
        /// Each entry is read as three consecutive blocks in a fixed order: technique, project
        /// info, then its task list. Reading them in any other order would misalign every later
        /// record.
        /// </summary>
        public static WEM_File_Seq0[] ReadBatchSch0(BinaryReader br, int count)
        {
            WEM_File_Seq0[] data = new WEM_File_Seq0[count];
            for (int i = 0; i < count; i++)
            {
                data[i].mTech = ReadTech0(br);
                data[i].mInfo = ReadProjectInfo0(br);
                // The task count comes from the project info read one line earlier, so mInfo has
                // to be filled before mTask. Whatever nTaskCount holds decides how many task
                // records are consumed.
                data[i].mTask = ReadTaskInfo0(br, data[i].mInfo.nTaskCount);
            }

            return data;
        }

        /// <summary>
        /// Same three-block sequence as ReadBatchSch0, using the unsuffixed struct types and
        /// readers.
        /// </summary>
        public static WEM_File_Seq[] ReadBatchSch(BinaryReader br, int count)
        {
            WEM_File_Seq[] data = new WEM_File_Seq[count];
            for (int i = 0; i < count; i++)
            {
                data[i].mTech = ReadTech(br);
                data[i].mInfo = ReadProjectInfo(br);
                data[i].mTask = ReadTaskInfo(br, data[i].mInfo.nTaskCount);
            }

            return data;
        }

        /// <summary>
        /// ReadTech0 and ReadTech differ only in struct type, and that struct's marshalled size
        /// decides how far the stream advances.
        /// </summary>
        public static stDefineTech0 ReadTech0(BinaryReader br)
        {
            int size = Marshal.SizeOf(typeof(stDefineTech0));
            byte[] bytes = br.ReadBytes(size);
            return CoSerialize.ByteArrToStruct<stDefineTech0>(bytes);
        }

        public static stDefineTech ReadTech(BinaryReader br)
        {
            int size = Marshal.SizeOf(typeof(stDefineTech));
            byte[] bytes = br.ReadBytes(size);
            return CoSerialize.ByteArrToStruct<stDefineTech>(bytes);
        }

        /// <summary>
        /// Project info reader; ReadBatchSch0 uses its nTaskCount field to size the task read that
        /// follows.
        /// </summary>
        public static stDefProjectInfo0 ReadProjectInfo0(BinaryReader br)
        {
            int size = Marshal.SizeOf(typeof(stDefProjectInfo0));
            byte[] bytes = br.ReadBytes(size);
            return CoSerialize.ByteArrToStruct<stDefProjectInfo0>(bytes);
        }

        public static stDefProjectInfo ReadProjectInfo(BinaryReader br)
        {
            int size = Marshal.SizeOf(typeof(stDefProjectInfo));
            byte[] bytes = br.ReadBytes(size);
            return CoSerialize.ByteArrToStruct<stDefProjectInfo>(bytes);
        }

        /// <summary>
        /// Reads count task records back to back; count follows the same empty and negative rules
        /// as ReadBatchStep.
        /// </summary>
        public static stDefTaskInfo0[] ReadTaskInfo0(BinaryReader br, int count)
        {
            int taskSize = Marshal.SizeOf(typeof(stDefTaskInfo0));
            stDefTaskInfo0[] tasks = new stDefTaskInfo0[count];
            for (int i = 0; i < count; i++)
            {
                byte[] sBytes = br.ReadBytes(taskSize);
                tasks[i] = CoSerialize.ByteArrToStruct<stDefTaskInfo0>(sBytes);
            }

            return tasks;
        }

        public static stDefTaskInfo[] ReadTaskInfo(BinaryReader br, int count)
        {
            int taskSize = Marshal.SizeOf(typeof(stDefTaskInfo));
            stDefTaskInfo[] tasks = new stDefTaskInfo[count];
            for (int i = 0; i < count; i++)
            {
                byte[] sBytes = br.ReadBytes(taskSize);
                tasks[i] = CoSerialize.ByteArrToStruct<stDefTaskInfo>(sBytes);
            }

            return tasks;
        }


        /// <summary>
        /// Reads one test-data record whose layout is chosen by ver, and returns false only when an
        /// exception is thrown.
        /// </summary>
        public static bool ReadSMDatas(BinaryReader br, int ver, out UnitSMData2 usd)
        {
            int nsize = 0;
            // usd is assigned before the try so the out parameter has a value on every return
            // path, which C# requires.
            usd = null;
            try
            {
                // Versions 0, 1 and 2 each consume the marshalled size of their own struct. Any
                // other ver reads nothing, leaves usd null and still returns true.
                if (ver == 0)
                {
                    nsize = Marshal.SizeOf(typeof(stDefTestData0));
                    var ndata0 = CoSerialize.ByteArrToStruct<stDefTestData0>(br.ReadBytes(nsize));
                    if (ndata0.mType == (int)DefTestType.Normal)
                    {

                    }

                }
                else if (ver == 1)
                {
                    nsize = Marshal.SizeOf(typeof(stDefTestData1));
                    var ndata1 = CoSerialize.ByteArrToStruct<stDefTestData1>(br.ReadBytes(nsize));
                    if (ndata1.mType == (int)DefTestType.Normal)
                    {
                    }
                }
                else if (ver == 2)
                {
                    nsize = Marshal.SizeOf(typeof(stDefTestData2));
                    var ndata2 = CoSerialize.ByteArrToStruct<stDefTestData2>(br.ReadBytes(nsize));
                    // usd is set only when a version-2 record has the Normal type. Every other
                    // completed path returns true with usd still null, so callers must check both
                    // the result and usd.
                    if (ndata2.mType == (int)DefTestType.Normal)
                    {
                        usd = new UnitSMData2(ndata2.mData.mNormal);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, from the stream or from the conversion, gives false. Bytes
                // already consumed before the failure are not put back.
                return false;
            }

            // True means only that no exception was thrown, not that usd was filled.
            return true;
        }
    }

    /// <summary>
    /// A normal measurement record flattened into fields, with its time values as TimeSpan.
    /// </summary>
    public class UnitSMData0
    {
        public TimeSpan TestTime;

        public int nBatStep;

        public TimeSpan FileTime;

        public int nCycle;

        public TimeSpan CycleTime;

        public int nTaskNo;

        public TimeSpan TaskTime;

        public double Ampere;

        public double Voltage;

        public double fOCP;

        public double Temperature;

        /// <summary>
        /// Always three entries; the constructors copy exactly three AUX values into it.
        /// </summary>
        public double[] Aux = new double[3];

        public double ACapacity;

        public double Energy;

        /// <summary>
        /// Text produced by CookedSettings.ToString from the record's IR value.
        /// </summary>
        public string Setting;

        /// <summary>
        /// Builds the object from an stDefTestNormalData0 record, converting each time field from
        /// seconds.
        /// </summary>
        public UnitSMData0(stDefTestNormalData0 ndata)
        {
            // Seconds times 1e7 gives ticks of 100 ns; 2.5 s becomes 25,000,000 ticks. The long
            // cast drops any fraction of a tick.
            TestTime = TimeSpan.FromTicks((long)(ndata.TestTime*1e7));

            nBatStep = ndata.nBatStep;

            FileTime = TimeSpan.FromTicks((long)(ndata.FileTime * 1e7));

            nCycle = ndata.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(ndata.CycleTime * 1e7));

            nTaskNo = ndata.nTaskNo;

            TaskTime = TimeSpan.FromTicks((long)(ndata.TaskTime * 1e7));

            Ampere = ndata.Ampere;

            Voltage = ndata.Voltage;
            fOCP = ndata.fOCP;

            Temperature = ndata.Temperature;

            // AUX is indexed inside an unsafe block; the loop copies exactly three values.
            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    Aux[j] = ndata.AUX[j];
                }
            }
            ACapacity = ndata.ACapacity;

            Energy = ndata.Energy;

            Setting = new CookedSettings(ndata.IR).ToString();
        }

        /// <summary>
        /// Same mapping from an stDefTestNormalData record, except that its Capacity field supplies
        /// ACapacity.
        /// </summary>
        public UnitSMData0(stDefTestNormalData ndata)
        {
            TestTime = TimeSpan.FromTicks((long)(ndata.TestTime * 1e7));

            nBatStep = ndata.nBatStep;

            FileTime = TimeSpan.FromTicks((long)(ndata.FileTime * 1e7));

            nCycle = ndata.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(ndata.CycleTime * 1e7));

            nTaskNo = ndata.nTaskNo;

            TaskTime = TimeSpan.FromTicks((long)(ndata.TaskTime * 1e7));

            Ampere = ndata.Ampere;

            Voltage = ndata.Voltage;
            fOCP = ndata.fOCP;

            Temperature = ndata.Temperature;

            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    Aux[j] = ndata.AUX[j];
                }
            }
            ACapacity = ndata.Capacity;

            Energy = ndata.Energy;

            Setting = new CookedSettings(ndata.IR).ToString();
        }
    }

    /// <summary>
    /// Same shape as UnitSMData0, but step, cycle and task numbers keep the 16-bit types of
    /// stDefTestNormalData1.
    /// </summary>
    public class UnitSMData1
    {
        public TimeSpan TestTime;

        public UInt16 nBatStep;

        public TimeSpan FileTime;

        /// <summary>
        /// Signed, while nBatStep and nTaskNo are unsigned; each value is copied without
        /// conversion.
        /// </summary>
        public Int16 nCycle;

        public TimeSpan CycleTime;

        public UInt16 nTaskNo;

        public TimeSpan TaskTime;

        public double Ampere;

        public double Voltage;

        public double fOCP;

        public double Temperature;

        public double[] Aux = new double[3];

        public double ACapacity;

        public double Energy;

        public string Setting;

        /// <summary>
        /// Converts times from seconds to ticks the same way as UnitSMData0 and copies the
        /// remaining fields one to one.
        /// </summary>
        public UnitSMData1(stDefTestNormalData1 ndata)
        {
            TestTime = TimeSpan.FromTicks((long)(ndata.TestTime * 1e7));

            nBatStep = ndata.nBatStep;

            FileTime = TimeSpan.FromTicks((long)(ndata.FileTime * 1e7));

            nCycle = ndata.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(ndata.CycleTime * 1e7));

            nTaskNo = ndata.nTaskNo;

            TaskTime = TimeSpan.FromTicks((long)(ndata.TaskTime * 1e7));

            Ampere = ndata.Ampere;

            Voltage = ndata.Voltage;
            fOCP = ndata.fOCP;

            Temperature = ndata.Temperature;

            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    Aux[j] = ndata.AUX[j];
                }
            }
            ACapacity = ndata.ACapacity;

            Energy = ndata.Energy;

            Setting = new CookedSettings(ndata.IR).ToString();
        }
    }

    /// <summary>
    /// Like UnitSMData1, but capacity and energy are split into plus and minus parts. ReadSMDatas
    /// builds it from version-2 normal records.
    /// </summary>
    public class UnitSMData2
    {
        public TimeSpan TestTime;

        public UInt16 nBatStep;

        public TimeSpan FileTime;

        public Int16 nCycle;

        public TimeSpan CycleTime;

        public UInt16 nTaskNo;

        public TimeSpan TaskTime;

        public double Ampere;

        public double Voltage;

        public double fOCP;

        public double Temperature;

        public double[] Aux = new double[3];

        public double PlusCapa;

        public double MinusCapa;

        public double PlusEnergy;

        public double MinusEnergy;

        public string Setting;

        /// <summary>
        /// Field-by-field copy from the version-2 normal record, with times converted from seconds
        /// to ticks.
        /// </summary>
        public UnitSMData2(stDefTestNormalData2 ndata2)
        {
            TestTime = TimeSpan.FromTicks((long)(ndata2.TestTime * 1e7));

            nBatStep = ndata2.nBatStep;

            FileTime = TimeSpan.FromTicks((long)(ndata2.FileTime * 1e7));

            nCycle = ndata2.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(ndata2.CycleTime * 1e7));

            nTaskNo = ndata2.nTaskNo;

            TaskTime = TimeSpan.FromTicks((long)(ndata2.TaskTime * 1e7));

            Ampere = ndata2.Ampere;

            Voltage = ndata2.Voltage;
            fOCP = ndata2.fOCP;

            Temperature = ndata2.Temperature;

            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    Aux[j] = ndata2.AUX[j];
                }
            }
            PlusCapa = ndata2.PlusCapa;

            MinusCapa = ndata2.MinusCapa;

            PlusEnergy = ndata2.PlusEnergy;

            MinusEnergy = ndata2.MinusEnergy;

            // The version-2 record's IR value goes through CookedSettings, as in the other record
            // classes.
            Setting = new CookedSettings(ndata2.IR).ToString();
        }
    }


    /// <summary>
    /// One impedance point. Every constructor ends with SetExtValue, so admittance and circuit
    /// values are always derived from the final Zre, Zim and Frequency.
    /// </summary>
    public class UnitSMEisData
    {
        public TimeSpan TestTime { get; set; }

        public int FileNo { get; set; }

        public TimeSpan FileTime { get; set; }

        public int CycleNo { get; set; }

        public TimeSpan CycleTime { get; set; }

        public int StepNo { get; set; }

        public TimeSpan StepTime { get; set; }

        public double Frequency { get; set; }

        public double Temperature { get; set; }

        /// <summary>
        /// Three auxiliary values; each constructor gives this its own array or copies the row's
        /// reference.
        /// </summary>
        public double[] Aux { get; set; }

        public double Vdc { get; set; }
        public double Idc { get; set; }
        public double Vac { get; set; }
        public double Iac { get; set; }
        public double Zre { get; set; }
        public double Zim { get; set; }
        public double Zmag { get; set; }
        public double ZPhase { get; set; }
        public double Yre { get; set; }
        public double Yim { get; set; }
        public double Ymag { get; set; }
        public double YPhase { get; set; }
        //R,C Serial
        public double Rs_RC { get; set; }
        public double Cs_RC { get; set; }
        //R,C Parallel
        public double Rp_RC { get; set; }
        public double Cp_RC { get; set; }
        //R,L Serial
        public double Rs_RL { get; set; }
        public double Ls_RL { get; set; }
        public double AbsQ_RL { get; set; }

        public string Setting { get; set; }

        /// <summary>
        /// Eoc is filled only by the BZA and GridEisRowData constructors; the others leave it 0 or
        /// set it to 0.
        /// </summary>
        public double Eoc { get; set; }
        public double AbsQ { get; set; }
        /// <summary>
        /// Builds a point from an stDefTestEISData record; nBatStep becomes FileNo and nTaskNo
        /// becomes StepNo.
        /// </summary>
        public unsafe UnitSMEisData(stDefTestEISData eData)
        {
            TestTime = TimeSpan.FromTicks((long)(eData.TestTime * 1e7));

            FileNo = eData.nBatStep;

            FileTime = TimeSpan.FromTicks((long)(eData.FileTime * 1e7));

            CycleNo = eData.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(eData.CycleTime * 1e7));

            StepNo = eData.nTaskNo;

            StepTime = TimeSpan.FromTicks((long)(eData.TaskTime * 1e7));

            Frequency = eData.fFreq;

            Temperature = eData.Temperature;

            Aux = new double[3];

            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    Aux[j] = eData.AUX[j];
                }
            }

            Vdc = eData.Vdc;
            Idc = eData.Idc;
            Zre = eData.Zre;
            Zim = eData.Zim;
            Vac = 0;
            // Vac is fixed at 0 and Iac takes the third auxiliary value, the same number stored in
            // Aux[2].
            Iac = eData.AUX[2];

            // Magnitude is sqrt(Zre²+Zim²), and phase is atan2(Zim, Zre) converted from radians to
            // degrees; Zre 3 and Zim -4 give 5 and about -53.13°.
            System.Numerics.Complex cZ = new System.Numerics.Complex(Zre, Zim);

            Zmag = cZ.Magnitude;
            ZPhase = cZ.Phase * 180 / Math.PI;

            // The record's fSNB value is decoded by CookedSettings into the Setting text.
            Setting = new CookedSettings(eData.fSNB).ToString();

            Eoc = 0;
            AbsQ = 0;

            SetExtValue();
        }
        /// <summary>
        /// Builds a point from a BZA record, which supplies no aux values and no file number.
        /// </summary>
        public UnitSMEisData(LantaDor.Data.BZMData.stDefBzaTestData eData)
        {
            TestTime = TimeSpan.FromTicks((long)(eData.TestTime * 1e7));

            FileNo = 0;

            // FileTime reuses TestTime, and FileNo above is fixed at 0.
            FileTime = TimeSpan.FromTicks((long)(eData.TestTime * 1e7));

            CycleNo = eData.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(eData.CycleTime * 1e7));

            StepNo = eData.nTaskNo;

            StepTime = TimeSpan.FromTicks((long)(eData.TaskTime * 1e7));

            Frequency = eData.fFreq;

            Temperature = eData.Temperature;

            Aux = new double[3];

            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    // All three aux values are set to 0.
                    Aux[j] = 0;
                }
            }

            Vdc = eData.Vdc;
            Idc = eData.Idc;
            Zre = eData.real;
            Zim = eData.img;
            Vac = 0;
            Iac = 0;

            System.Numerics.Complex cZ = new System.Numerics.Complex(Zre, Zim);

            Zmag = cZ.Magnitude;
            ZPhase = cZ.Phase * 180 / Math.PI;


            // Setting joins vdcrng in volts and iacrng in amps, each in engineering notation, with
            // a slash.
            Setting = CommonLib.CoTypeString.ToEngineeringNotation(eData.vdcrng,"","V")+ "/"
                + CommonLib.CoTypeString.ToEngineeringNotation(eData.iacrng, "", "A");

            // Eoc comes from the record's Veoc, and AbsQ is fixed at 0.
            Eoc = eData.Veoc;
            AbsQ = 0;

            SetExtValue();
        }

        /// <summary>
        /// Same mapping as the stDefTestEISData constructor. Eoc and AbsQ are not assigned here, so
        /// they keep their default of 0.
        /// </summary>
        public unsafe UnitSMEisData(stDefTestEISData0 eData)
        {
            TestTime = TimeSpan.FromTicks((long)(eData.TestTime * 1e7));

            FileNo = eData.nBatStep;

            FileTime = TimeSpan.FromTicks((long)(eData.FileTime * 1e7));

            CycleNo = eData.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(eData.CycleTime * 1e7));

            StepNo = eData.nTaskNo;

            StepTime = TimeSpan.FromTicks((long)(eData.TaskTime * 1e7));

            Frequency = eData.fFreq;

            Temperature = eData.Temperature;

            Aux = new double[3];

            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    Aux[j] = eData.AUX[j];
                }
            }

            Vdc = eData.Vdc;
            Idc = eData.Idc;
            Zre = eData.Zre;
            Zim = eData.Zim;
            Vac = 0;
            Iac = eData.AUX[2];

            System.Numerics.Complex cZ = new System.Numerics.Complex(Zre, Zim);

            Zmag = cZ.Magnitude;
            ZPhase = cZ.Phase*180/Math.PI;

            Setting = new CookedSettings(eData.fSNB).ToString();

            SetExtValue();
        }

        /// <summary>
        /// Same mapping for stDefTestEISData1: Vac 0, Iac taken from the third aux value.
        /// </summary>
        public unsafe UnitSMEisData(stDefTestEISData1 eData)
        {
            TestTime = TimeSpan.FromTicks((long)(eData.TestTime * 1e7));

            FileNo = eData.nBatStep;

            FileTime = TimeSpan.FromTicks((long)(eData.FileTime * 1e7));

            CycleNo = eData.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(eData.CycleTime * 1e7));

            StepNo = eData.nTaskNo;

            StepTime = TimeSpan.FromTicks((long)(eData.TaskTime * 1e7));

            Frequency = eData.fFreq;

            Temperature = eData.Temperature;

            Aux = new double[3];

            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    Aux[j] = eData.AUX[j];
                }
            }

            Vdc = eData.Vdc;
            Idc = eData.Idc;
            Zre = eData.Zre;
            Zim = eData.Zim;
            Vac = 0;
            Iac = eData.AUX[2];

            System.Numerics.Complex cZ = new System.Numerics.Complex(Zre, Zim);

            Zmag = cZ.Magnitude;
            ZPhase = cZ.Phase * 180 / Math.PI;

            Setting = new CookedSettings(eData.fSNB).ToString();

            SetExtValue();
        }

        /// <summary>
        /// This layout supplies Vac and Iac directly instead of fixing Vac at 0 and taking Iac from
        /// an aux channel.
        /// </summary>
        public UnitSMEisData(stDefTestEISData2 eData)
        {
            TestTime = TimeSpan.FromTicks((long)(eData.TestTime * 1e7));

            FileNo = eData.nBatStep;

            FileTime = TimeSpan.FromTicks((long)(eData.FileTime * 1e7));

            CycleNo = eData.nCycle;

            CycleTime = TimeSpan.FromTicks((long)(eData.CycleTime * 1e7));

            StepNo = eData.nTaskNo;

            StepTime = TimeSpan.FromTicks((long)(eData.TaskTime * 1e7));

            Frequency = eData.fFreq;

            Temperature = eData.Temperature;

            Aux = new double[3];

            unsafe
            {
                for (int j = 0; j < 3; j++)
                {
                    Aux[j] = eData.AUX[j];
                }
            }

            Vdc = eData.Vdc;
            Idc = eData.Idc;
            Zre = eData.Zre;
            Zim = eData.Zim;
            Vac = eData.Vac;
            Iac = eData.Iac;

            System.Numerics.Complex cZ = new System.Numerics.Complex(Zre, Zim);

            Zmag = cZ.Magnitude;
            ZPhase = cZ.Phase * 180 / Math.PI;

            Setting = new CookedSettings(eData.fSNB).ToString();

            SetExtValue();
        }



        /// <summary>
        /// Rebuilds a point from a grid row. Zmag and ZPhase are copied rather than recomputed, so
        /// they keep the row's values even if those differ from Zre and Zim. Admittance and circuit
        /// values are recomputed by SetExtValue.
        /// </summary>
        public UnitSMEisData(GridEisRowData gerd)
        {
            TestTime = gerd.TestTime;
            FileNo = gerd.FileNo;
            FileTime = gerd.FileTime;
            CycleNo = gerd.CycNo;
            CycleTime = gerd.CycTime;
            StepNo = gerd.StepNo;
            StepTime = gerd.StepTime;
            Frequency = gerd.Frequency;
            Zre = gerd.Zre;
            Zim = gerd.Zim;
            Zmag = gerd.Zmag;
            ZPhase = gerd.Zphase;
            Vdc = gerd.Vdc;
            Idc = gerd.Idc;
            Vac = gerd.Vac;
            Iac = gerd.Iac;
            Eoc = gerd.Eoc;

            Temperature = gerd.Temperature;
            Aux = gerd.Auxs;
            Setting = gerd.Setting;

            SetExtValue();
        }

        /// <summary>
        /// All four times are index seconds. The cast to long comes before the multiply, so index 3
        /// gives 30,000,000 ticks, and an index above 214 cannot overflow int arithmetic.
        /// </summary>
        public UnitSMEisData(int index, double freq, double zre, double zimg)
        {
            long micro = (long)index * 10000000;
            TestTime = new TimeSpan(micro); ;
            FileNo = 0;
            FileTime = new TimeSpan(micro); ;
            CycleNo = 0;
            CycleTime = new TimeSpan(micro); ;
            StepNo = 0;
            StepTime = new TimeSpan(micro); ;

            Frequency = freq;
            Zre = zre;
            Zim = zimg;

            System.Numerics.Complex cZ = new System.Numerics.Complex(Zre, Zim);

            Zmag = cZ.Magnitude;
            ZPhase = cZ.Phase * 180 / Math.PI;

            Setting = string.Empty;

            Aux = new double[3];

            SetExtValue();
        }

        public UnitSMEisData(int index, double timesec, double freq, double zre, double zimg, double zmag, double zpha, double idc, double vdc, double temp)
        {
            // The times come from timesec, not from index; 0.25 s gives 2,500,000 ticks for all
            // four times.
            long micro = (long)(timesec * 1e7);
            TestTime = new TimeSpan(micro); ;
            FileNo = 0;
            FileTime = new TimeSpan(micro); ;
            CycleNo = 0;
            CycleTime = new TimeSpan(micro); ;
            StepNo = 0;
            StepTime = new TimeSpan(micro); ;

            Frequency = freq;
            Zre = zre;
            Zim = zimg;

            // Magnitude and phase are taken as given, not derived from zre and zimg.
            Zmag = zmag;
            ZPhase = zpha;

            Setting = string.Empty;

            Aux = new double[3];
            Idc = idc;
            Vdc = vdc;

            Temperature = temp;

            SetExtValue();
        }

        /// <summary>
        /// Full constructor taking every field as a plain value, with times in seconds converted to
        /// ticks.
        /// </summary>
        public UnitSMEisData(int index, double testt, int fn, double filet, int cn, double cyct, int sn, double stept, double freq, double zre, double zimg, double zmag, double zpha, double idc, double vdc, double iac, double vac, double a1, double a2, double a3, double temp,string setting)
        {
            long micro_t = (long)(testt * 1e7);
            long micro_F = (long)(filet * 1e7);
            long micro_C = (long)(cyct * 1e7);
            long micro_T = (long)(stept * 1e7);
            TestTime = new TimeSpan(micro_t); ;
            FileNo = fn;
            FileTime = new TimeSpan(micro_F); ;
            CycleNo = cn;
            CycleTime = new TimeSpan(micro_C); ;
            StepNo = sn;
            StepTime = new TimeSpan(micro_T); ;

            Frequency = freq;
            Zre = zre;
            Zim = zimg;
            Zmag = zmag;
            ZPhase = zpha;
            Setting = string.Empty;
            Aux = new double[3];


            Idc = idc;
            Vdc = vdc;
            Temperature = temp;

            Iac = iac;
            Vac = vac;

            // These assignments replace the Aux and Setting values set a few lines above, so the
            // final values are a1–a3 and the passed setting.
            Aux = new double[] { a1, a2, a3 };
            Setting = setting;

            SetExtValue();
        }

        /// <summary>
        /// Derives admittance and series or parallel circuit values from Zre, Zim and Frequency. It
        /// must run after those three are set, as every constructor does last.
        /// </summary>
        private void SetExtValue()
        {
            // If either impedance part is exactly 0, both admittance parts are set to 0 instead of
            // computed.
            if (Zre == 0 || Zim == 0)
            {
                Yre = 0;
                Yim = 0;
            }
            else
            {
                // Y = 1/Z = (Zre − jZim)/(Zre²+Zim²); Zre 3 and Zim -4 give Yre 0.12 and Yim 0.16.
                Yre = Zre / (Math.Pow(Zre, 2) + Math.Pow(Zim, 2));
                Yim = -1 * Zim / (Math.Pow(Zre, 2) + Math.Pow(Zim, 2));
            }

            System.Numerics.Complex cY = new System.Numerics.Complex(Yre, Yim);

            Ymag = cY.Magnitude;
            // Admittance phase in degrees; with Yre 0.12 and Yim 0.16 it is about 53.13°.
            YPhase = cY.Phase * 180 / Math.PI;

            Rs_RC = Zre;
            // Series capacitance is −1/(2πf·Zim); f = 1000 Hz and Zim = -4 give about 3.98e-5.
            // Double division by zero yields infinity or NaN rather than an exception.
            Cs_RC = 1 / (2 * Math.PI * Frequency * -1 * Zim);

            // Parallel resistance is 1/Yre; 0.12 gives about 8.33, and a zeroed Yre gives
            // infinity.
            Rp_RC = 1 / Yre;
            // Yim 0.16 at 1000 Hz gives about 2.55e-5.
            Cp_RC = Yim / (2 * Math.PI * Frequency);

            Rs_RL = Zre;
            // Series inductance is Zim/(2πf); Zim -4 at 1000 Hz gives about -6.37e-4.
            Ls_RL = Zim / (2 * Math.PI * Frequency);
            // Zim 4 over Zre 3 gives about 1.33 whatever the signs.
            AbsQ_RL = Math.Abs(Zim / Zre);
        }
    }


    /// <summary>
    /// Decodes a float's formatted digits into range, gain, filter and speed settings. The optional
    /// lists let range values and filter codes be mapped to indices and text.
    /// </summary>
    public class CookedSettings
    {
        public int CASpeed = 0;
        public int VchGain = 0;
        public int VchFilter = 0;
        public double IchRangeInValue = 0;
        public int IchGain = 0;
        public int IchFilter = 0;

        /// <summary>
        /// The lists are stored only after every digit parses, so a parse failure leaves them null.
        /// </summary>
        private List<double> VchRanges = null;
        private List<double> IchRanges = null;
        private List<string> VchFilters = null;
        private List<string> IchFilters = null;

        /// <summary>
        /// Index of VchRangeInValue in the list, using exact double equality. It is 0 when no list
        /// was given and -1 when the value is absent.
        /// </summary>
        public int VchRange
        {
            get
            {
                int i = 0;
                if (VchRanges == null) return i;
                i = VchRanges.IndexOf(VchRangeInValue);
                return i;
            }
        }

        /// <summary>
        /// Filter text from the list when VchFilter is a valid index; otherwise the number as text.
        /// </summary>
        private string VchFilterInText
        {
            get
            {
                if (VchFilters != null && VchFilter >= 0 && VchFilter < VchFilters.Count)
                {
                    return VchFilters[VchFilter];
                }
                return VchFilter.ToString();
            }
        }

        /// <summary>
        /// Stays 10; the constructor sets it to 10 as well and never takes it from the digits.
        /// </summary>
        public double VchRangeInValue = 10;

        public int IchRange
        {
            get
            {
                int i = 0;
                if (IchRanges == null) return i;
                i = IchRanges.IndexOf(IchRangeInValue);
                return i;
            }
        }

        private string IchFilterInText
        {
            get
            {
                if (IchFilters != null && IchFilter >= 0 && IchFilter < IchFilters.Count)
                {
                    return IchFilters[IchFilter];
                }
                return IchFilter.ToString();
            }
        }



        public CookedSettings(float value,List<double> vchRanges = null,List<string> vchFilters = null,List<double> ichRanges = null,List<string> ichFilters = null)
        {
            // Values below 10000 are raised to 10000, so there are always five digits before the
            // decimal point.
            if (value < 10000) value = 10000;
            // Width 8 with two decimals: 31204.25 becomes "31204.25". Values of 100000 or more
            // give nine characters, and text such as NaN has another length, so both fall back to
            // "10000.00".
            string cookvalue = string.Format("{0,08:F2}", value);
            if(cookvalue.Length != 8)
            {
                cookvalue = "10000.00";
            }
            try
            {
                VchRangeInValue = 10;
                // Digit 0 sets VchGain: 1–5 give 0–4, 6–9 give 0–3, and 0 gives -1.
                int temp = Convert.ToInt32(cookvalue.Substring(0, 1));
                VchGain = (temp > 5) ? temp - 6 : temp - 1;

                temp = 0;
                // Digit 3 sets IchGain: 0–3 are kept and 4–9 lose 4.
                temp = Convert.ToInt32(cookvalue.Substring(3, 1));
                IchGain = (temp < 4) ? temp : temp-4;

                // Digits 1–2 give a negative power of ten; "12" gives -12.
                int dropdigit = -1 * Convert.ToInt32(cookvalue.Substring(1, 2));

                // Digit 4 times that power; "31204.25" gives 4 × 10^-12 = 4e-12.
                double range = Convert.ToDouble(cookvalue.Substring(4, 1)) * Math.Pow(10, dropdigit);
                IchRangeInValue = range;

                // Digit 6 follows the decimal separator at position 5 and sets one filter value
                // shared by both channels; "31204.25" gives 2.
                VchFilter = Convert.ToInt32(cookvalue.Substring(6, 1));
                IchFilter = VchFilter;

                // Digit 7 gives the speed value; "31204.25" gives 5.
                CASpeed = Convert.ToInt32(cookvalue.Substring(7, 1));

                VchRanges = vchRanges;
                VchFilters = vchFilters;

                IchRanges = ichRanges;
                IchFilters = ichFilters;
            }
            catch(Exception) { }
            

        }

        /// <summary>
        /// Continuing the trace of "31204.25" gives "CA5|10V;X100|" then 4e-12 in engineering
        /// notation with unit A, then ";X1|FLT2". Gains are shown as powers of ten, so a gain of -1
        /// prints X0.1.
        /// </summary>
        public override string ToString()
        {
            string txt = string.Empty;
            
            txt = string.Format("CA{0}|{1}V;X{2}|{3};X{4}|FLT{5}",
                this.CASpeed, this.VchRangeInValue, Math.Pow(10,this.VchGain), CommonLib.CoTypeString.ToEngineeringNotation(this.IchRangeInValue, "", "A"),
                Math.Pow(10, this.IchGain), this.VchFilter);

            return txt;
        }
    }
}
