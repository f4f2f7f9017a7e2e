/*
 * Shared static state and lookup helpers for channels, devices and auxiliary ports. Channel
 * numbers, port numbers and device serial numbers map through dictionaries to IntPtr addresses of
 * shared unmanaged structures. Each helper copies a current snapshot from those addresses with
 * Marshal.PtrToStructure rather than keeping its own copy. Other helpers filter channel lists
 * against ChannelList and run status, walk the device configuration tree to collect aux channel
 * numbers, and build per-channel graph file paths named CHnnn. The dictionaries and settings
 * objects must be filled before these helpers run. Some helpers check for null or missing keys and
 * fall back to defaults; others index directly and throw.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CommonLib;
using Microsoft.Win32;
using System.IO;
using AlbelioData.Settings;

namespace AlbelioData
{
    public partial class SIStatic
    {
        public static string MsgBoxCaption { get; set; }

        public static eAppType AppType { get; set; }

        public static int CurrentChannel { get; set; }
        public static bool Connected { get; set; }

        /// <summary>
        /// Channel numbers in use. Most filtering helpers below keep only channels that appear
        /// here.
        /// </summary>
        public static List<int> ChannelList;
        public static Dictionary<int, string> ChannelDeviceDict;

        /// <summary>
        /// These four dictionaries hold addresses of shared structures, keyed by channel, aux
        /// voltage port, aux temperature port and device serial number. The structures are reread
        /// on every call, so values can change between two calls.
        /// </summary>
        public static Dictionary<int, IntPtr> ShareSlotDict;
        public static Dictionary<int, IntPtr> ShareAPortDict;
        public static Dictionary<int, IntPtr> ShareTPortDict;
        public static Dictionary<string, IntPtr> ShareDevDict;

        public static object RemoteServer { get; set; }

        public static string SettingsFolderPath { get; set; }

        public static string BackupFolderPath { get; set; }

        public static Dictionary<string, SISysConfig> DeviceConfigDict { get; set; }

        public static Dictionary<int, AlbelioSlotCfg> SlotConfigDict { get; set; }

        public static Dictionary<int, AlbelioAuxChCfg> APortConfigDict { get; set; }

        public static Dictionary<int, AlbelioAuxChCfg> TPortConfigDict { get; set; }

        public static AlbelioFolder FolderSetting { get; set; }
        public static AlbelioGraph GraphSetting { get; set; }
        public static AlbelioGroup GroupSetting { get; set; }

        public static SISafety SafetySetting { get; set; }
        public static AlbelioChs ChsSetting { get; set; }

        public static object MainForm;
        public static AlbelioGeneralSet GeneralSetting { get; set; }
        public static AlbelioMncSingle MncSinglaSetting { get; set; }

        public static DateTime StartTime { get; set; }

        /// <summary>
        /// Returns true as soon as any device header reports Connected, and false for an empty
        /// dictionary. There is no null check, so ShareDevDict must already be assigned.
        /// </summary>
        public static bool IsConnected()
        {
            bool lvConnected = false;

            IDictionaryEnumerator lvEnumerator = ShareDevDict.GetEnumerator();
            while (lvEnumerator.MoveNext())
            {
                stShareStruct lvShare = (stShareStruct)Marshal.PtrToStructure((IntPtr)lvEnumerator.Value, typeof(stShareStruct));

                if (lvShare.Header.Connected == true)
                {
                    lvConnected = true;
                    break;
                }
            }

            return lvConnected;
        }

        /// <summary>
        /// Indexes ShareDevDict directly, so an unknown serial number throws KeyNotFoundException
        /// instead of returning false.
        /// </summary>
        public static bool IsConnected(string serialNo)
        {
            stShareStruct lvShare = (stShareStruct)Marshal.PtrToStructure(ShareDevDict[serialNo], typeof(stShareStruct));
            return lvShare.Header.Connected;
        }

        public static int GetSysIndex(int channel)
        {
            return 0;
        }

        /// <summary>
        /// Intersects chlist with ChannelList, keeping chlist's order and any repeats it contains.
        /// For example, chlist {5, 2, 9} with ChannelList {2, 5} gives {5, 2}.
        /// </summary>
        public static List<int> GetChannelList(List<int> chlist)
        {
            List<int> lvList = new List<int>();

            IEnumerator lvEnumerator = chlist.GetEnumerator();
            while (lvEnumerator.MoveNext())
            {
                int channel = (int)lvEnumerator.Current;
                if (ChannelList.Contains(channel))
                    lvList.Add(channel);
            }

            return lvList;
        }

        /// <summary>
        /// Returns a new list of DeviceConfigDict keys, in the dictionary's enumeration order.
        /// </summary>
        public static List<string> GetSerialList()
        {
            return SIStatic.DeviceConfigDict.Keys.ToList<string>();
        }


        /// <summary>
        /// Any status other than the five excluded ones counts as running. Ready and None appear in
        /// neither this list nor the paused list.
        /// </summary>
        public static List<int> GetRunningChannel(List<int> chlist)
        {
            // 진행중인 채널.
            List<int> list = new List<int>();

            for (int lv_i = 0; lv_i < chlist.Count; lv_i++)
            {
                eDevRunStatus lvStatus = SIStatic.GetRunStatus(chlist[lv_i]);
                if (lvStatus == eDevRunStatus.Ready || lvStatus == eDevRunStatus.Pause
                    || lvStatus == eDevRunStatus.Fail || lvStatus == eDevRunStatus.Safety
                    || lvStatus == eDevRunStatus.None)
                    continue;

                list.Add(chlist[lv_i]);
            }

            return list;
        }

        /// <summary>
        /// Fail and Safety count as paused together with Pause. These are exactly the three states
        /// GetRunningChannel excludes apart from Ready and None.
        /// </summary>
        public static List<int> GetPausedChannel(List<int> chlist)
        {
            // 일시 정지된 채널.
            List<int> list = new List<int>();

            for (int lv_i = 0; lv_i < chlist.Count; lv_i++)
            {
                eDevRunStatus lvStatus = SIStatic.GetRunStatus(chlist[lv_i]);
                if (lvStatus == eDevRunStatus.Pause || lvStatus == eDevRunStatus.Fail || lvStatus == eDevRunStatus.Safety)
                    list.Add(chlist[lv_i]);
            }

            return list;
        }

        /// <summary>
        /// Returns false when the dictionary is missing or the channel has no shared slot.
        /// Otherwise, any nonzero StartEnable byte means true.
        /// </summary>
        public static bool IsStartEnable(int channel)
        {
            bool start = false;
            if (SIStatic.ShareSlotDict != null)
            {
                if (SIStatic.ShareSlotDict.ContainsKey(channel))
                {
                    stShareSlot lvSlotShare = (stShareSlot)Marshal.PtrToStructure((IntPtr)SIStatic.ShareSlotDict[channel], typeof(stShareSlot));
                    start = lvSlotShare.StartEnable == 0 ? false : true;
                }
            }
            return start;
        }
        /// <summary>
        /// Returns default(DateTime), that is DateTime.MinValue, when no slot is mapped. That is
        /// the same value an unset shared StartTime would give.
        /// </summary>
        public static DateTime GetStartTime(int channel)
        {
            DateTime startTime = new DateTime();
            if (SIStatic.ShareSlotDict != null)
            {
                if (SIStatic.ShareSlotDict.ContainsKey(channel))
                {
                    stShareSlot lvSlotShare = (stShareSlot)Marshal.PtrToStructure((IntPtr)SIStatic.ShareSlotDict[channel], typeof(stShareSlot));
                    startTime = lvSlotShare.StartTime;
                }
            }
            return startTime;
        }

        /// <summary>
        /// Uses CurrentChannel without a ContainsKey check, so if the current channel has no mapped
        /// slot, the lookup throws KeyNotFoundException.
        /// </summary>
        public static string GetDataCountString()
        {
            stShareSlot lvSlotShare = (stShareSlot)Marshal.PtrToStructure((IntPtr)ShareSlotDict[SIStatic.CurrentChannel], typeof(stShareSlot));
            return lvSlotShare.DataCount.ToString();
        }
        /// <summary>
        /// The argument is used directly as the ShareAPortDict key. It is not translated through
        /// ChannelSet[...].AuxVoltCh the way the string helpers do. Returns the raw Int16 DValue,
        /// or 0 when the port is not mapped.
        /// </summary>
        public static Int16 GetAuxVDValue(int channel)
        {
            Int16 auxDValue = (Int16)0;
            if (SIStatic.ShareAPortDict != null)
            {
                if (SIStatic.ShareAPortDict.ContainsKey(channel))
                {
                    stSysUnit lvAuxPortShare = (stSysUnit)Marshal.PtrToStructure((IntPtr)SIStatic.ShareAPortDict[channel], typeof(stSysUnit));
                    auxDValue = lvAuxPortShare.DValue;
                }
            }
            return auxDValue;
        }
        /// <summary>
        /// Temperature counterpart of GetAuxVDValue. It uses ShareTPortDict with the argument as
        /// the port key, and returns 0 when the port is not mapped.
        /// </summary>
        public static Int16 GetAuxTDValue(int channel)
        {
            Int16 auxDValue = (Int16)0;
            if (SIStatic.ShareTPortDict != null)
            {
                if (SIStatic.ShareTPortDict.ContainsKey(channel))
                {
                    stSysUnit lvAuxPortShare = (stSysUnit)Marshal.PtrToStructure((IntPtr)SIStatic.ShareTPortDict[channel], typeof(stSysUnit));
                    auxDValue = lvAuxPortShare.DValue;
                }
            }
            return auxDValue;
        }

        /// <summary>
        /// Maps CurrentChannel to its aux voltage port through ChsSetting.ChannelSet and formats
        /// that port's Value with ToEngineeringNotation, passing 3. An unmapped port formats 0
        /// through ToEngineeringNotationII instead. ChsSetting must be set, and CurrentChannel must
        /// be a valid ChannelSet index, or the lookup throws before the null check helps.
        /// </summary>
        public static string GetAuxVoltageString()
        {
            string voltageStr = string.Empty;
            if (SIStatic.ShareAPortDict != null
                && SIStatic.ShareAPortDict.ContainsKey(SIStatic.ChsSetting.ChannelSet[SIStatic.CurrentChannel].AuxVoltCh))
            {
                stSysUnit lvAuxPortShare = (stSysUnit)Marshal.PtrToStructure((IntPtr)SIStatic.ShareAPortDict[SIStatic.ChsSetting.ChannelSet[SIStatic.CurrentChannel].AuxVoltCh], typeof(stSysUnit));
                voltageStr = CoTypeString.ToEngineeringNotation(lvAuxPortShare.Value, string.Empty, string.Empty, 3);
            }
            else
            {
                voltageStr = CoTypeString.ToEngineeringNotationII(0, string.Empty, string.Empty);
            }

            return voltageStr;
        }
        /// <summary>
        /// Uses the same port lookup for an explicit channel but formats with DoubleToString(value,
        /// 4). The text can therefore differ from the CurrentChannel overload for the same reading.
        /// </summary>
        public static string GetAuxVoltageString(int channel)
        {
            string voltageStr = string.Empty;
            if (SIStatic.ShareAPortDict != null
                && SIStatic.ShareAPortDict.ContainsKey(SIStatic.ChsSetting.ChannelSet[channel].AuxVoltCh))
            {
                stSysUnit lvAuxPortShare = (stSysUnit)Marshal.PtrToStructure((IntPtr)SIStatic.ShareAPortDict[SIStatic.ChsSetting.ChannelSet[channel].AuxVoltCh], typeof(stSysUnit));
                voltageStr = CoTypeString.DoubleToString(lvAuxPortShare.Value, 4);
            }
            else
            {
                voltageStr = CoTypeString.DoubleToString(0, 4);
            }

            return voltageStr;
        }

        /// <summary>
        /// {0:F1} keeps one decimal, so 25.46 becomes "25.5", using the current culture's decimal
        /// separator. A missing port gives "0.0".
        /// </summary>
        public static string GetAuxTempString()
        {
            string tempStr = string.Empty;
            if (SIStatic.ShareTPortDict != null
                && SIStatic.ShareTPortDict.ContainsKey(SIStatic.ChsSetting.ChannelSet[SIStatic.CurrentChannel].AuxTempCh))
            {
                stSysUnit lvAuxPortShare = (stSysUnit)Marshal.PtrToStructure((IntPtr)SIStatic.ShareTPortDict[SIStatic.ChsSetting.ChannelSet[SIStatic.CurrentChannel].AuxTempCh], typeof(stSysUnit));
                tempStr = string.Format("{0:F1}", lvAuxPortShare.Value);
            }
            else
            {
                tempStr = string.Format("{0:F1}", 0);
            }

            return tempStr;
        }
        /// <summary>
        /// Uses the same lookup and formatting as GetAuxTempString(), for an explicit channel index
        /// into ChannelSet.
        /// </summary>
        public static string GetAuxTempString(int channel)
        {
            string tempStr = string.Empty;
            if (SIStatic.ShareTPortDict != null
                && SIStatic.ShareTPortDict.ContainsKey(SIStatic.ChsSetting.ChannelSet[channel].AuxTempCh))
            {
                stSysUnit lvAuxPortShare = (stSysUnit)Marshal.PtrToStructure((IntPtr)SIStatic.ShareTPortDict[SIStatic.ChsSetting.ChannelSet[channel].AuxTempCh], typeof(stSysUnit));
                tempStr = string.Format("{0:F1}", lvAuxPortShare.Value);
            }
            else
            {
                tempStr = string.Format("{0:F1}", 0);
            }

            return tempStr;
        }

        /// <summary>
        /// Starts from min 127 and max -1 so that the first channel replaces both. With ChannelList
        /// {4, 9, 2}, the result is min 2 and max 9. An empty list leaves min 127 and max -1, which
        /// gives max &lt; min.
        /// </summary>
        public static void GetChannelMinMax(out int min, out int max)
        {
            min = 127;
            max = -1;
            IEnumerator lvEnum = SIStatic.ChannelList.GetEnumerator();
            while (lvEnum.MoveNext())
            {
                int lvIndex = (int)lvEnum.Current;
                min = Math.Min(min, lvIndex);
                max = Math.Max(max, lvIndex);
            }
        }

        /// <summary>
        /// Walks enabled system configs, then their devices, then enabled voltage aux slots, then
        /// enabled aux channels. Each Channel number is collected once, in first-seen order, and
        /// that order follows DeviceConfigDict's enumeration.
        /// </summary>
        public static int[] GetAuxVChannels()
        {
            List<int> lvAuxChs = new List<int>();

            IDictionaryEnumerator dicEnum = SIStatic.DeviceConfigDict.GetEnumerator();
            while (dicEnum.MoveNext())
            {
                SISysConfig lvSysCfg = (SISysConfig)dicEnum.Value;
                if (lvSysCfg.Enable)
                {
                    for (int lv_j = 0; lv_j < lvSysCfg.DeviceList.Count; lv_j++)
                    {
                        AlbelioDevCfg lvDevCfg = lvSysCfg.DeviceList[lv_j];
                        for (int lv_k = 0; lv_k < lvDevCfg.AuxSlotList.Count; lv_k++)
                        {
                            AlbelioAuxSlotCfg lvSlotCfg = lvDevCfg.AuxSlotList[lv_k];
                            if (lvSlotCfg.Enable && lvSlotCfg.Type == eAuxType.Voltage)
                            {
                                for (int lv_l = 0; lv_l < lvSlotCfg.AuxChannelList.Count; lv_l++)
                                {
                                    if (lvSlotCfg.AuxChannelList[lv_l].Enable
                                        && !lvAuxChs.Contains(lvSlotCfg.AuxChannelList[lv_l].Channel))
                                    {
                                        lvAuxChs.Add(lvSlotCfg.AuxChannelList[lv_l].Channel);
                                    }
                                }
                            }

                        }

                    }
                }
            }

            return lvAuxChs.ToArray();
        }
        /// <summary>
        /// Uses the same traversal and filters as GetAuxVChannels(), but returns the list itself
        /// instead of an array.
        /// </summary>
        public static List<int> GetAuxVChannelList()
        {
            List<int> lvAuxChs = new List<int>();

            IDictionaryEnumerator dicEnum = SIStatic.DeviceConfigDict.GetEnumerator();
            while (dicEnum.MoveNext())
            {
                SISysConfig lvSysCfg = (SISysConfig)dicEnum.Value;
                if (lvSysCfg.Enable)
                {
                    for (int lv_j = 0; lv_j < lvSysCfg.DeviceList.Count; lv_j++)
                    {
                        AlbelioDevCfg lvDevCfg = lvSysCfg.DeviceList[lv_j];
                        for (int lv_k = 0; lv_k < lvDevCfg.AuxSlotList.Count; lv_k++)
                        {
                            AlbelioAuxSlotCfg lvSlotCfg = lvDevCfg.AuxSlotList[lv_k];
                            if (lvSlotCfg.Enable && lvSlotCfg.Type == eAuxType.Voltage)
                            {
                                for (int lv_l = 0; lv_l < lvSlotCfg.AuxChannelList.Count; lv_l++)
                                {
                                    if (lvSlotCfg.AuxChannelList[lv_l].Enable
                                        && !lvAuxChs.Contains(lvSlotCfg.AuxChannelList[lv_l].Channel))
                                    {
                                        lvAuxChs.Add(lvSlotCfg.AuxChannelList[lv_l].Channel);
                                    }
                                }
                            }

                        }

                    }
                }
            }

            return lvAuxChs;
        }

        /// <summary>
        /// Temperature counterpart. Only enabled slots typed eAuxType.Temperature contribute, and
        /// each channel number is added once.
        /// </summary>
        public static int[] GetAuxTChannels()
        {
            List<int> lvAuxChs = new List<int>();

            IDictionaryEnumerator dicEnum = SIStatic.DeviceConfigDict.GetEnumerator();
            while (dicEnum.MoveNext())
            {
                SISysConfig lvSysCfg = (SISysConfig)dicEnum.Value;
                if (lvSysCfg.Enable)
                {
                    for (int lv_j = 0; lv_j < lvSysCfg.DeviceList.Count; lv_j++)
                    {
                        AlbelioDevCfg lvDevCfg = lvSysCfg.DeviceList[lv_j];
                        for (int lv_k = 0; lv_k < lvDevCfg.AuxSlotList.Count; lv_k++)
                        {
                            AlbelioAuxSlotCfg lvSlotCfg = lvDevCfg.AuxSlotList[lv_k];
                            if (lvSlotCfg.Enable && lvSlotCfg.Type == eAuxType.Temperature)
                            {
                                for (int lv_l = 0; lv_l < lvSlotCfg.AuxChannelList.Count; lv_l++)
                                {
                                    if (lvSlotCfg.AuxChannelList[lv_l].Enable
                                        && !lvAuxChs.Contains(lvSlotCfg.AuxChannelList[lv_l].Channel))
                                    {
                                        lvAuxChs.Add(lvSlotCfg.AuxChannelList[lv_l].Channel);
                                    }
                                }
                            }

                        }

                    }
                }
            }

            return lvAuxChs.ToArray();
        }

        /// <summary>
        /// Maps each given channel to its configured AuxVoltCh, one result per input, in input
        /// order and with repeats kept. Each value in chs must be a valid ChannelSet index.
        /// </summary>
        public static int[] GetAuxVChannels(int[] chs)
        {
            List<int> lvAuxChs = new List<int>();

            for (int lv_i = 0; lv_i < chs.Length; lv_i++)
            {
                lvAuxChs.Add(SIStatic.ChsSetting.ChannelSet[chs[lv_i]].AuxVoltCh);
            }

            return lvAuxChs.ToArray();
        }
        /// <summary>
        /// Same mapping as the voltage overload, but reads AuxTempCh.
        /// </summary>
        public static int[] GetAuxTChannels(int[] chs)
        {
            List<int> lvAuxChs = new List<int>();

            for (int lv_i = 0; lv_i < chs.Length; lv_i++)
            {
                lvAuxChs.Add(SIStatic.ChsSetting.ChannelSet[chs[lv_i]].AuxTempCh);
            }

            return lvAuxChs.ToArray();
        }
	
        /// <summary>
        /// The ChannelSet index is the channel number. A channel is returned only if it is marked
        /// Select and is present in ChannelList, so the result is in ascending order.
        /// </summary>
        public static List<int> GetSelectedChannelList()
        {
            List<int> lvSelCh = new List<int>();
            for (int lv_i = 0; lv_i < SIStatic.ChsSetting.ChannelSet.Length; lv_i++)
            {
                if (SIStatic.ChsSetting.ChannelSet[lv_i].Select
                    && SIStatic.ChannelList.Contains(lv_i))
                {
                    lvSelCh.Add(lv_i);
                }
            }

            return lvSelCh;
        }

        /// <summary>
        /// Tries the native registry view first, then the WOW6432Node view used for 32-bit software
        /// on 64-bit Windows. If neither key exists, GetValue is called on null and the catch
        /// returns an empty string. A missing InstallDir value also yields an empty string.
        /// </summary>
        public static string GetIVManPath()
        {
            string path = string.Empty;
            try
            {
                RegistryKey registry = Registry.LocalMachine.OpenSubKey(@"Software\OBRITRA LAB\IVMAN");
                if (registry == null)
                {
                    registry = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\OBRITRA LAB\IVMAN");
                }
                path = (string)registry.GetValue("InstallDir", string.Empty);
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("Cannot find IVMan path in registry. [{0}]", ex.Message));
                return string.Empty;
            }

            return path;
        }

        /// <summary>
        /// Each file name is the channel number padded to three digits with no extension, so
        /// channel 7 under path gives path\CH007. ChannelList entries must be unique, or
        /// Dictionary.Add throws ArgumentException.
        /// </summary>
        public static Dictionary<int, string> GetChGraphFiles(string path)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();

            foreach (int ch in SIStatic.ChannelList)
            {
                dic.Add(ch, Path.Combine(path, string.Format("CH{0:D3}", ch)));
            }

            return dic;
        }
        /// <summary>
        /// Uses the same naming as GetChGraphFiles for one channel, with no ChannelList check.
        /// </summary>
        public static string GetChGraphFile(int ch, string path)
        {
            return Path.Combine(path, string.Format("CH{0:D3}", ch));
        }

        /// <summary>
        /// Applies the same running filter as GetRunningChannel, here to every channel in
        /// ChannelList.
        /// </summary>
        public static Dictionary<int, string> GetRunChGraphFiles(string path)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            foreach (int ch in SIStatic.ChannelList)
            {
                eDevRunStatus lvStatus = SIStatic.GetRunStatus(ch);
                if (lvStatus == eDevRunStatus.Ready || lvStatus == eDevRunStatus.Pause
                    || lvStatus == eDevRunStatus.Fail || lvStatus == eDevRunStatus.Safety
                    || lvStatus == eDevRunStatus.None)
                    continue;

                dic.Add(ch, Path.Combine(path, string.Format("CH{0:D3}", ch)));
            }

            return dic;
        }

        /// <summary>
        /// Applies the same selection rule as GetSelectedChannelList, keyed by channel number.
        /// </summary>
        public static Dictionary<int, string> GetSelChGraphFiles(string path)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();

            for (int i = 0; i < SIStatic.ChsSetting.ChannelSet.Length; i++)
            {
                if (SIStatic.ChsSetting.ChannelSet[i].Select
                    && SIStatic.ChannelList.Contains(i))
                {
                    dic.Add(i, Path.Combine(path, string.Format("CH{0:D3}", i)));
                }
            }

            return dic;
        }

        /// <summary>
        /// Keys are group Names, and groups with no channel in ChannelList are left out. For
        /// example, group "A" with channels {1, 3} and ChannelList {1, 2} gives {"A": {1:
        /// path\CH001}}. Two groups with the same Name, or a channel repeated within one group,
        /// make Add throw.
        /// </summary>
        public static Dictionary<string, Dictionary<int, string>> GetGrpGraphFiles(string path)
        {
            Dictionary<string, Dictionary<int, string>> dic = new Dictionary<string, Dictionary<int, string>>();

            for (int lv_i = 0; lv_i < SIStatic.GroupSetting.GroupList.Count; lv_i++)
            {
                Dictionary<int, string> lvChDic = new Dictionary<int, string>();
                for (int lv_j = 0; lv_j < SIStatic.GroupSetting.GroupList[lv_i].ChannelList.Count; lv_j++)
                {
                    int lvCh = SIStatic.GroupSetting.GroupList[lv_i].ChannelList[lv_j];
                    if (SIStatic.ChannelList.Contains(lvCh))
                    {
                        lvChDic.Add(lvCh, Path.Combine(path, string.Format("CH{0:D3}", lvCh)));
                    }
                }

                if (lvChDic.Count > 0)
                    dic.Add(SIStatic.GroupSetting.GroupList[lv_i].Name, lvChDic);
            }

            return dic;
        }

        /// <summary>
        /// Returns true when at least one group contains a channel from ChannelList, which is when
        /// GetGrpGraphFiles has an entry. The inner break only leaves the channel loop, so the
        /// outer check is needed to stop scanning groups.
        /// </summary>
        public static bool IsGroup()
        {
            bool ret = false;
            for (int lv_i = 0; lv_i < SIStatic.GroupSetting.GroupList.Count; lv_i++)
            {
                for (int lv_j = 0; lv_j < SIStatic.GroupSetting.GroupList[lv_i].ChannelList.Count; lv_j++)
                {
                    int lvCh = SIStatic.GroupSetting.GroupList[lv_i].ChannelList[lv_j];
                    if (SIStatic.ChannelList.Contains(lvCh))
                    {
                        ret = true;
                        break;
                    }
                }

                if (ret)
                    break;
            }

            return ret;
        }
    }

    /// <summary>
    /// Sequential layout with Pack = 1 places the four bytes back to back in field order, so the
    /// marshalled form is four bytes long.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stVersion
    {
        public byte Major;
        public byte Minor;
        public byte Revision;
        public byte Build;
        public stVersion(byte major, byte minor, byte revision, byte build)
        {
            this.Major = major;
            this.Minor = minor;
            this.Revision = revision;
            this.Build = build;
        }
    }

    /// <summary>
    /// Pack = 1 removes padding, so each field starts right after the previous one when marshalled.
    /// Reordering fields or changing ByValArray sizes changes the byte layout.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stSysConfig
    {
        public byte ID;
        public uint BaseTick;
        public byte ChannelCount;
        public uint MuxDelay;
        public int RelayDelay;
        public double StandByMax;
        public double StandByMin;
        public uint FilterCount;
        public uint FailCount;

        public stChannel sSingleCh;

        public byte DeviceCount;

        /// <summary>
        /// Marshalled as 16 inline elements, so the managed array must hold 16 entries when the
        /// struct is converted.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public stDevConfig[] sDeviceConfig;

        /// <summary>
        /// Always allocates all 16 device entries but runs the stDevConfig constructor only for the
        /// first devicecount. The rest remain default structs with null inner arrays. devicecount
        /// must not exceed 16, or the loop throws IndexOutOfRangeException. ChannelCount starts at
        /// 0 whatever the arguments are.
        /// </summary>
        public stSysConfig(byte id, uint basetick, uint muxdelay, int relaydelay
                                , double stbyMax, double stbyMin, uint fltCount, byte devicecount, uint failCount)
        {
            ID = id;
            BaseTick = basetick;
            ChannelCount = 0;
            MuxDelay = muxdelay;
            RelayDelay = relaydelay;
            StandByMax = stbyMax;
            StandByMin = stbyMin;
            FilterCount = fltCount;
            FailCount = failCount;

            sSingleCh.Device = 0;
            sSingleCh.Slot = 0;

            DeviceCount = devicecount;
            sDeviceConfig = new stDevConfig[16];
            for (int lv_i = 0; lv_i < devicecount; lv_i++)
            {
                sDeviceConfig[lv_i] = new stDevConfig(false);
            }
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stDevConfig
    {
        public eMainBoardType MainBoardType;
        public byte Enable;
        public byte AuxEnable;
        public int VoltPortIndex;
        public int TempPortIndex;
        public int SlotCount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public stSlotConfig[] sSlotConfig;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public stAuxSlotCfg[] sAuxSlotConfig;

        /// <summary>
        /// The enable argument only sets Enable. Every device starts with all 8 slot configs
        /// disabled, VoltPortIndex and TempPortIndex set to -1, and two disabled aux slots, voltage
        /// at index 0 and temperature at index 1.
        /// </summary>
        public stDevConfig(bool enable)
        {
            MainBoardType = eMainBoardType.ALBELIO5000;
            Enable = (byte)(enable ? 1 : 0);
            AuxEnable = 0;
            VoltPortIndex = -1;
            TempPortIndex = -1;
            SlotCount = 0;
            sSlotConfig = new stSlotConfig[8];
            sAuxSlotConfig = new stAuxSlotCfg[2];

            for (int lv_i = 0; lv_i < 8; lv_i++)
                sSlotConfig[lv_i] = new stSlotConfig(false);

            sAuxSlotConfig[0] = new stAuxSlotCfg(false, eAuxType.Voltage);
            sAuxSlotConfig[1] = new stAuxSlotCfg(false, eAuxType.Temperature);
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stSlotConfig
    {
        public byte Enable;
        public int Channel;

        public double AutoRngHigh;
        public double AutoRngLow;

        public byte HighVRngIdx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public stRangeConfig[] sVRange;

        public byte HighIRngIdx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public stRangeConfig[] sIRange;

        /// <summary>
        /// Builds three voltage and eight current range entries, all disabled, so the arrays match
        /// their ByValArray sizes. The defaults are Channel -1, AutoRngHigh 0.95 and AutoRngLow
        /// 0.085.
        /// </summary>
        public stSlotConfig(bool enable)
        {
            Enable = (byte)(enable ? 1 : 0);
            Channel = -1;

            AutoRngHigh = 0.95;
            AutoRngLow = 0.085;

            HighVRngIdx = 0;
            sVRange = new stRangeConfig[3];
            for (int lv_i = 0; lv_i < 3; lv_i++)
                sVRange[lv_i] = new stRangeConfig(false);

            HighIRngIdx = 0;
            sIRange = new stRangeConfig[8];
            for (int lv_i = 0; lv_i < 8; lv_i++)
                sIRange[lv_i] = new stRangeConfig(false);
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stAuxSlotCfg
    {
        public byte Enable;
        public eAuxType Type;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public stAuxChCfg[] sAuxChCfg;


        /// <summary>
        /// Only the eight-element array is allocated. Its stAuxChCfg elements stay default-valued,
        /// unlike the slot configs, which call a constructor for each element.
        /// </summary>
        public stAuxSlotCfg(bool enable, eAuxType type)
        {
            Enable = (byte)(enable == true ? 1 : 0);
            Type = type;

            sAuxChCfg = new stAuxChCfg[8];
        }
    }
}
