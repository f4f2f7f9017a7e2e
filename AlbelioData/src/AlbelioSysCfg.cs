/*
 * Defines the system configuration tree, from devices down to slots, voltage and current ranges
 * and aux channels, plus timing, standby and filter defaults, all persisted with BinaryFormatter.
 * The constructor runs Init, which builds every device, slot and aux channel from AlbelioDef
 * counts, all disabled. LoadFromFile deserializes a tree and passes it to ModifySetting; if a
 * migration ran, the file is rewritten at once through SaveToFile, which stamps CurrentVersion
 * before writing. GetVPortIndex and GetTPortIndex find which aux slot of a device serves voltage
 * or temperature.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using CommonLib;

namespace AlbelioData
{
    [Serializable]
    public class AlbelioSysCfg
    {
        /// <summary>
        /// Stamped by SaveToFile; ModifySetting only migrates version "1000" or a missing one, so
        /// files at this value load unchanged.
        /// </summary>
        static private string CurrentVersion = "2000";

        public string Version { get; set; }

        //GetADLimit는 Sampling Time 보다 빠르게 500uSec 최소 1mSec ~ 10000uSec 단위로 해야한다.
        public uint BaseTick { get; set; }
        public uint MuxDelay { get; set; }
        public int RelayDelay;
        public double StandByMax { get; set; }
        public double StandByMin { get; set; }
        public uint FilterCount { get; set; }
        public uint FailCount { get; set; }
        public List<AlbelioDevCfg> DeviceList;

        public AlbelioSysCfg()
        {
            Init();
        }

        public void Init()
        {
            Version = AlbelioSysCfg.CurrentVersion;

            //uSec single 
            BaseTick = 20000;
            MuxDelay = 20;      //  Channel Delay
            RelayDelay = 200;   //  Range Delay

            StandByMax = 5d;    //main 에서 Stanby Control
            StandByMin = 0.01d;
            FilterCount = 3; // Filter 1 (normal), 2 ~ 99 (filter)
            FailCount = 3;

            // Replacing the list discards any loaded devices, so calling Init on a loaded object
            // resets it to defaults.
            DeviceList = new List<AlbelioDevCfg>();

            // Aux numbers run on across devices, so the counter sits outside the device loop:
            // device i, aux slot j, channel k gets i*16 + j*8 + k, e.g. device 1, slot 1, channel
            // 2 gets 26, and the last is 255.
            int id = 0;
            for (int i = 0; i < AlbelioDef.MAX_DEVICE_COUNT; i++)
            {
                AlbelioDevCfg devCfg = new AlbelioDevCfg();
                devCfg.Index = i;

                for (int j = 0; j < AlbelioDef.MAX_SLOT_COUNT; j++)
                {
                    // Device-major numbering: device 2, slot 3 gives 2*8 + 3 = 19, and the
                    // channels end at 127.
                    int ch = (i * AlbelioDef.MAX_SLOT_COUNT) + j;

                    AlbelioSlotCfg slotCfg = new AlbelioSlotCfg();
                    slotCfg.DeviceIndex = i;
                    slotCfg.SlotIndex = j;
                    slotCfg.Channel = ch;
                    devCfg.SlotList.Add(slotCfg);
                }

                for (int j = 0; j < AlbelioDef.MAX_AUXSLOT_PER_DEV; j++)
                {
                    AlbelioAuxSlotCfg auxSlotCfg = new AlbelioAuxSlotCfg();
                    auxSlotCfg.DeviceIndex = i;
                    auxSlotCfg.Index = j;
                    auxSlotCfg.Enable = false;
                    auxSlotCfg.Type = eAuxType.Voltage;

                    for (int k = 0; k < AlbelioDef.MAX_AUXCH_PER_SLOT; k++)
                    {
                        AlbelioAuxChCfg auxChCfg = new AlbelioAuxChCfg();
                        auxChCfg.Channel = id++;
                        auxSlotCfg.AuxChannelList.Add(auxChCfg);
                    }

                    devCfg.AuxSlotList.Add(auxSlotCfg);

                }

                DeviceList.Add(devCfg);
            }

        }

        /// <summary>
        /// Returns the enabled aux slot whose type, cast to byte, is 0, or -1 when AuxEnable is off
        /// or no slot matches; the loop runs to the end, so with several matches the last index
        /// wins.
        /// </summary>
        static public int GetVPortIndex(AlbelioDevCfg devcfg)
        {
            int vidx = -1;
            if (devcfg.AuxEnable)
            {
                for (int i = 0; i < devcfg.AuxSlotList.Count; i++)
                {
                    if (devcfg.AuxSlotList[i].Enable == true && (byte)devcfg.AuxSlotList[i].Type == 0)
                    {
                        vidx = i;
                    }
                }
            }
            return vidx;
        }

        /// <summary>
        /// Same scan as GetVPortIndex for slots typed Temperature, with the same -1 and last-match
        /// rules.
        /// </summary>
        static public int GetTPortIndex(AlbelioDevCfg devcfg)
        {
            int tidx = -1;
            if (devcfg.AuxEnable)
            {
                for (int i = 0; i < devcfg.AuxSlotList.Count; i++)
                {
                    if (devcfg.AuxSlotList[i].Enable == true && devcfg.AuxSlotList[i].Type == eAuxType.Temperature)
                    {
                        tidx = i;
                    }
                }
            }
            return tidx;
        }

        /// <summary>
        /// Returns null if the file cannot be opened, read or cast, so callers must check the
        /// result.
        /// </summary>
        static public AlbelioSysCfg LoadFromFile(string filename)
        {
            AlbelioSysCfg sysInfor = null;
            FileStream fs = null;
            try
            {
                fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                BinaryFormatter f = new BinaryFormatter();
                sysInfor = (AlbelioSysCfg)f.Deserialize(fs);
                // Closed before ModifySetting because SaveToFile reopens this path, and
                // FileShare.None would block a second open; the close in finally then repeats
                // without effect.
                fs.Close();

                // SaveToFile updates Version on this same object, so the caller gets the upgraded
                // tree, and the next load skips the migration provided the write succeeded.
                if (ModifySetting(sysInfor) == true)
                {
                    AlbelioSysCfg.SaveToFile(filename, sysInfor);
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
            return sysInfor;
        }

        static public void SaveToFile(string filename, AlbelioSysCfg infor)
        {
            try
            {
                // Set on the caller's object before the file is opened, so it changes even if the
                // write then fails; errors are caught and not reported.
                infor.Version = AlbelioSysCfg.CurrentVersion;

                FileStream fs = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryFormatter f = new BinaryFormatter();
                f.Serialize(fs, infor);
                fs.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true only when a migration changed the object. An empty or missing Version
        /// counts as "1000"; any other version returns false and leaves the object untouched.
        /// </summary>
        static private bool ModifySetting(AlbelioSysCfg sysInfor)
        {
            bool save = false;

            //Setting 파일에 Version이 없으면 Version을 1000으로 표시해줘야 함.
            if(sysInfor.Version == null || sysInfor.Version == String.Empty)
            {
                sysInfor.Version = "1000";
            }

            string ver = sysInfor.Version;

            if (ver == "1000")
            {
                ModifySetting_1000(sysInfor);
                save = true;
            }

            return save;
        }


        /// <summary>
        /// Sets every device to ALBELIO5000, the value the AlbelioDevCfg constructor already uses.
        /// </summary>
        static private void ModifySetting_1000(AlbelioSysCfg sysInfor)
        {
            foreach(AlbelioDevCfg devCfg in sysInfor.DeviceList)
            {
                devCfg.MainBoardType = eMainBoardType.ALBELIO5000;
            }
        }

    }


    //  Device Config DBSaveDeviceConfig 개별적으로 Setting 가능

    [Serializable]
    public class AlbelioDevCfg
    {
        public eMainBoardType MainBoardType { get; set; }
        public bool Enable { get; set; }
        /// <summary>
        /// While this is false, GetVPortIndex and GetTPortIndex return -1 whatever each aux slot's
        /// Enable says.
        /// </summary>
        public bool AuxEnable { get; set; }
        public int Index { get; set; }

        /// <summary>
        /// Both lists start empty and AlbelioSysCfg.Init fills them, so a device built directly
        /// with this constructor has no slots.
        /// </summary>
        public List<AlbelioSlotCfg> SlotList { get; set; }
        public List<AlbelioAuxSlotCfg> AuxSlotList { get; set; }

        public AlbelioDevCfg()
        {
            MainBoardType = eMainBoardType.ALBELIO5000;

            Enable = false;
            AuxEnable = false;

            SlotList = new List<AlbelioSlotCfg>();
            AuxSlotList = new List<AlbelioAuxSlotCfg>();
        }
    }

    [Serializable]
    public class AlbelioSlotCfg
    {
        public bool Enable { get; set; }
        public int SysIndex { get; set; }
        public int DeviceIndex { get; set; }
        public int SlotIndex { get; set; }
        public int Channel { get; set; }
        public double AutoRangeHigh { get; set; }
        public double AutoRangeLow { get; set; }

        public AlbelioRngCfg[] VRangeArray { get; set; }
        public AlbelioRngCfg[] IRangeArray { get; set; }

        /// <summary>
        /// VRangeArray gets 3 entries and IRangeArray gets 8. Only the first MIN_VRANGE_COUNT (1)
        /// and MIN_IRANGE_COUNT (3) are enabled, so a new slot counts 1 voltage range and 3 current
        /// ranges.
        /// </summary>
        public AlbelioSlotCfg()
        {
            Enable = false;
            AutoRangeHigh = 95d;
            AutoRangeLow = 5d;
            VRangeArray = new AlbelioRngCfg[AlbelioDef.MAX_VRANGE_COUNT];
            for (int i = 0; i < AlbelioDef.MAX_VRANGE_COUNT; i++)
            {
                if (AlbelioDef.MIN_VRANGE_COUNT > i)
                {
                    VRangeArray[i] = new AlbelioRngCfg(i, true);
                }
                else
                {
                    VRangeArray[i] = new AlbelioRngCfg(i, false);
                }
            }

            IRangeArray = new AlbelioRngCfg[AlbelioDef.MAX_IRANGE_COUNT];
            for (int i = 0; i < AlbelioDef.MAX_IRANGE_COUNT; i++)
            {
                if (AlbelioDef.MIN_IRANGE_COUNT > i)
                {
                    IRangeArray[i] = new AlbelioRngCfg(i, true);
                }
                else
                {
                    IRangeArray[i] = new AlbelioRngCfg(i, false);
                }
            }
        }

        /// <summary>
        /// Counts enabled entries, not the array length.
        /// </summary>
        public int GetVRangeCount()
        {
            int count = 0;
            for (int i = 0; i < VRangeArray.Length; i++)
            {
                if (VRangeArray[i].Enable == true)
                {
                    count++;
                }
            }
            return count;
        }

        public int GetIRangeCount()
        {
            int count = 0;
            for (int i = 0; i < IRangeArray.Length; i++)
            {
                if (IRangeArray[i].Enable == true)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns "Auto" followed by one ControlMax label per enabled range, GetVRangeCount() + 1
        /// strings in all. Disabled entries are skipped, so when there are gaps, position n holds
        /// the nth enabled range and not VRangeArray[n - 1].
        /// </summary>
        public string[] GetVRangeString()
        {
            List<string> valueList = new List<string>();
            valueList.Add("Auto");
            for (int i = 0; i < VRangeArray.Length; i++)
            {
                if (VRangeArray[i].Enable == true)
                {
                    valueList.Add(CommonLib.CoTypeString.ToEngineeringNotation(VRangeArray[i].ControlMax, "", "V", 0));
                }
            }
            return valueList.ToArray();
        }

        /// <summary>
        /// Same layout with unit A; a default slot yields "Auto" plus three labels.
        /// </summary>
        public string[] GetIRangeString()
        {
            List<string> valueList = new List<string>();
            valueList.Add("Auto");
            for (int i = 0; i < IRangeArray.Length; i++)
            {
                if (IRangeArray[i].Enable == true)
                {
                    valueList.Add(CommonLib.CoTypeString.ToEngineeringNotation(IRangeArray[i].ControlMax, "", "A", 0));
                }
            }
            return valueList.ToArray();
        }
    }

    [Serializable]
    public class AlbelioRngCfg
    {
        public bool Enable;
        public int Index;
        public double ControlMax { get; set; }
        public double ControlMin { get; set; }
        public double ControlGain { get; set; }
        public double ControlOffset { get; set; }

        public double MeasureMax { get; set; }
        public double MeasureMin { get; set; }
        public double MeasureGain { get; set; }
        public double MeasureOffset { get; set; }
        public double Resolution { get; set; }

        /// <summary>
        /// Gains start at 1 and offsets at 0; the Max and Min limits are left at 0 until assigned.
        /// </summary>
        public AlbelioRngCfg(int index, bool enable)
        {
            Enable = enable;
            Index = index;
            ControlGain = 1d;
            ControlOffset = 0d;
            MeasureGain = 1;
            MeasureOffset = 0;
            Resolution = 0;
        }
    }

    [Serializable]
    public class AlbelioAuxSlotCfg
    {
        public int DeviceIndex { get; set; }
        public int Index { get; set; }
        public bool Enable { get; set; }
        public eAuxType Type { get; set; }
        public List<AlbelioAuxChCfg> AuxChannelList { get; set; }

        public AlbelioAuxSlotCfg()
        {
            Enable = false;
            AuxChannelList = new List<AlbelioAuxChCfg>();
        }
    }

    [Serializable]
    public class AlbelioAuxChCfg
    {
        public bool Enable { get; set; }
        public int Channel { get; set; }

        public double MeasureMax { get; set; }
        public double MeasureMin { get; set; }
        public double MeasureGain { get; set; }
        public double MeasureOffset { get; set; }
        public double Resolution { get; set; }

        /// <summary>
        /// Channel is not set here; AlbelioSysCfg.Init assigns it afterwards.
        /// </summary>
        public AlbelioAuxChCfg()
        {
            Enable = false;
            MeasureMax = 5;// +5V
            MeasureMin = -5; // -5V
            MeasureGain = 1;
            MeasureOffset = 0;
            Resolution = 0.00015;
        }
    }
}
