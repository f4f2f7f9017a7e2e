/*
 * Holds the system-level acquisition configuration for a set of devices, each with measurement
 * slots and auxiliary slots, and converts it to other forms. The constructor calls Init, which
 * fills DeviceList with a fixed grid of devices, slots, aux slots and aux channels sized by
 * AlbelioDef limits and numbered in order. GetBytes walks that tree, copies each setting into an
 * stSysConfig structure, adds derived values such as range resolution and fail limits, and
 * flattens the structure to a byte array. SaveToFile and LoadFromFile store the whole object with
 * BinaryFormatter, and loading goes through a nested binder that rejects types from outside this
 * assembly.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using CommonLib;

namespace AlbelioData
{
    /// <summary>
    /// The attribute lets SaveToFile and LoadFromFile hand the object to BinaryFormatter; every
    /// type reachable from its fields must be serializable as well, or Serialize throws and
    /// SaveToFile returns false.
    /// </summary>
    [Serializable]
    public class SISysConfig
    {
        /// <summary>
        /// A device's position in this list is its device index: Init sets each AlbelioDevCfg.Index
        /// to its position, and GetBytes writes entry i into sDeviceConfig[i].
        /// </summary>
        public List<AlbelioDevCfg> DeviceList;
        public string Name { get; set; }
        public int Index { get; set; }
        public bool Enable { get; set; }
        public string SerialNo { get; set; }
        //GetADLimit는 Sampling Time 보다 빠르게 500uSec 최소 1mSec ~ 10000uSec 단위로 해야한다.
        public uint BaseTick { get; set; }
        public uint MuxDelay { get; set; }
        public int RelayDelay { get; set; }
        public double StandByMax { get; set; }
        public double StandByMin { get; set; }
        public uint FilterCount { get; set; }
        public uint FailCount { get; set; }

        public SISysConfig()
        {
            // Every new instance starts with the default settings and the full device tree rather
            // than an empty DeviceList.
            Init();
        }

        /// <summary>
        /// Resets the scalar settings and replaces DeviceList with a new tree, discarding any
        /// existing devices; SerialNo, Index and Enable are left as they are.
        /// </summary>
        public void Init()
        {
            Name = string.Empty;

            //uSec single 
            BaseTick = 20000;
            MuxDelay = 20;      //  Channel Delay
            RelayDelay = 100;   //  Range Delay

            StandByMax = 5d;    //main 에서 Stanby Control
            StandByMin = 0.01d;
            FilterCount = 3; // Filter 1 (normal), 2 ~ 99 (filter)
            FailCount = 10;
            DeviceList = new List<AlbelioDevCfg>();

            // id keeps counting across devices, so aux channel numbers are unique system-wide:
            // with 2 aux slots per device and 4 channels per slot, device 0 gets 0 to 7 and device
            // 1 starts at 8.
            int id = 0;
            for (int i = 0; i < AlbelioDef.MAX_DEVICE_COUNT; i++)
            {
                AlbelioDevCfg devCfg = new AlbelioDevCfg();
                devCfg.Index = i;

                for (int j = 0; j < AlbelioDef.MAX_SLOT_COUNT; j++)
                {
                    // Slot channels are numbered device by device: with MAX_SLOT_COUNT of 8,
                    // device 2 slot 3 gets channel 2 × 8 + 3 = 19.
                    int ch = (i * AlbelioDef.MAX_SLOT_COUNT) + j;

                    AlbelioSlotCfg slotCfg = new AlbelioSlotCfg();
                    // Copies the current Index; when Init runs from the constructor Index is still
                    // 0, and setting Index afterwards does not update slots already built.
                    slotCfg.SysIndex = Index;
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
                    // Aux slots start disabled, so GetVPortIndex and GetTPortIndex return -1 for a
                    // default device.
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
        /// Init never sets SerialNo, so this returns null until a serial number is assigned.
        /// </summary>
        public override string ToString()
        {
            return SerialNo;
        }


        /// <summary>
        /// Returns the first enabled entry rather than the last, and -1 when none is enabled or the
        /// array is empty; for enables [false, true, true] it returns 1.
        /// </summary>
        static private int GetHighRangeIndex(AlbelioRngCfg[] cfgArr)
        {
            int high = -1;

            for (int i = 0; i < cfgArr.Length; i++)
            {
                if (cfgArr[i].Enable == true)
                {
                    high = i;
                    break;
                }
            }

            return high;
        }

        /// <summary>
        /// Builds the byte image of stSysConfig in one pass over devices, slots, ranges and aux
        /// channels; the struct's nested collections must have at least as many entries as the
        /// matching lists, or the indexing below throws.
        /// </summary>
        static public Byte[] GetBytes(SISysConfig infor)
        {
            // Counts enabled slots only inside enabled devices, and as a byte the count wraps past
            // 255. lastDevice and lastSlot end on the last such slot in list order and stay 0 when
            // none is enabled.
            byte maxch = 0;

            int lastDevice = 0;
            int lastSlot = 0;
            for (int i = 0; i < infor.DeviceList.Count; i++)
            {
                if (infor.DeviceList[i].Enable)
                {
                    for (int j = 0; j < infor.DeviceList[i].SlotList.Count; j++)
                    {
                        if (infor.DeviceList[i].SlotList[j].Enable)
                        {
                            maxch++;
                            lastDevice = i;
                            lastSlot = j;
                        }
                    }
                }
            }

            int relayDelay = infor.RelayDelay;

            // Scalar settings go through the struct constructor; ChannelCount and the
            // single-channel position are filled in afterwards from the scan above.
            stSysConfig sysConfig = new stSysConfig(AlbelioDef.ID_CONFIG, infor.BaseTick, infor.MuxDelay, relayDelay, infor.StandByMax, infor.StandByMin, infor.FilterCount, (byte)infor.DeviceList.Count, infor.FailCount);
            sysConfig.ChannelCount = maxch;
            sysConfig.sSingleCh.Device = (byte)lastDevice;
            sysConfig.sSingleCh.Slot = (byte)lastSlot;


            // Every device, slot, range and aux channel is copied whether enabled or not, with
            // each bool passed through BoolToInt and stored as a byte.
            for (int i = 0; i < infor.DeviceList.Count; i++)
            {
                sysConfig.sDeviceConfig[i].MainBoardType = infor.DeviceList[i].MainBoardType;
                sysConfig.sDeviceConfig[i].Enable = (byte)CommonLib.CoTypeCast.BoolToInt(infor.DeviceList[i].Enable);
                sysConfig.sDeviceConfig[i].AuxEnable = (byte)CommonLib.CoTypeCast.BoolToInt(infor.DeviceList[i].AuxEnable);
                // Both port indexes are -1 when the device's AuxEnable is off or no enabled aux
                // slot of that kind exists.
                sysConfig.sDeviceConfig[i].VoltPortIndex = SISysConfig.GetVPortIndex(infor.DeviceList[i]);
                sysConfig.sDeviceConfig[i].TempPortIndex = SISysConfig.GetTPortIndex(infor.DeviceList[i]);
                sysConfig.sDeviceConfig[i].SlotCount = infor.DeviceList[i].SlotList.Count;

                for (int j = 0; j < infor.DeviceList[i].SlotList.Count; j++)
                {
                    sysConfig.sDeviceConfig[i].sSlotConfig[j].Enable = (byte)CommonLib.CoTypeCast.BoolToInt(infor.DeviceList[i].SlotList[j].Enable);
                    sysConfig.sDeviceConfig[i].sSlotConfig[j].Channel = infor.DeviceList[i].SlotList[j].Channel;
                    // AutoRangeHigh and AutoRangeLow are divided by 100, so a setting of 90 is
                    // sent as 0.9.
                    sysConfig.sDeviceConfig[i].sSlotConfig[j].AutoRngHigh = infor.DeviceList[i].SlotList[j].AutoRangeHigh / 100d;
                    sysConfig.sDeviceConfig[i].sSlotConfig[j].AutoRngLow = infor.DeviceList[i].SlotList[j].AutoRangeLow / 100d;

                    // When no voltage range is enabled, the -1 from GetHighRangeIndex becomes 255
                    // in the byte cast under the default unchecked conversion.
                    sysConfig.sDeviceConfig[i].sSlotConfig[j].HighVRngIdx = (byte)GetHighRangeIndex(infor.DeviceList[i].SlotList[j].VRangeArray);
                    for (int k = 0; k < infor.DeviceList[i].SlotList[j].VRangeArray.Length; k++)
                    {
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].Enable = (byte)CommonLib.CoTypeCast.BoolToInt(infor.DeviceList[i].SlotList[j].VRangeArray[k].Enable);

                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].ControlMax = infor.DeviceList[i].SlotList[j].VRangeArray[k].ControlMax;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].ControlMin = infor.DeviceList[i].SlotList[j].VRangeArray[k].ControlMin;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].ControlGain = infor.DeviceList[i].SlotList[j].VRangeArray[k].ControlGain;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].ControlOffset = infor.DeviceList[i].SlotList[j].VRangeArray[k].ControlOffset;

                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].MeasureMax = infor.DeviceList[i].SlotList[j].VRangeArray[k].MeasureMax;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].MeasureMin = infor.DeviceList[i].SlotList[j].VRangeArray[k].MeasureMin;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].MeasureGain = infor.DeviceList[i].SlotList[j].VRangeArray[k].MeasureGain;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].MeasureOffset = infor.DeviceList[i].SlotList[j].VRangeArray[k].MeasureOffset;

                        // Resolution and fail limit come from the control span, not the measure
                        // span: ControlMax 10 and ControlMin -10 give a span of 20, resolution 20
                        // / 65536 ≈ 0.000305 and fail limit 20 × 0.05 = 1. Math.Abs keeps both
                        // positive if max and min are swapped.
                        double mrange = Math.Abs(sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].ControlMax - sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].ControlMin);
                        double resolution = mrange / 65536d;
                        double flimit = mrange * 0.05d;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].Resolution = resolution;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sVRange[k].FailLimit = flimit;
                    }

                    // Current ranges go through the same steps as the voltage ranges, including
                    // 255 as the high index when none is enabled and the span-based resolution and
                    // fail limit.
                    sysConfig.sDeviceConfig[i].sSlotConfig[j].HighIRngIdx = (byte)GetHighRangeIndex(infor.DeviceList[i].SlotList[j].IRangeArray);
                    for (int k = 0; k < infor.DeviceList[i].SlotList[j].IRangeArray.Length; k++)
                    {
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].Enable = (byte)CommonLib.CoTypeCast.BoolToInt(infor.DeviceList[i].SlotList[j].IRangeArray[k].Enable);

                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].ControlMax = infor.DeviceList[i].SlotList[j].IRangeArray[k].ControlMax;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].ControlMin = infor.DeviceList[i].SlotList[j].IRangeArray[k].ControlMin;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].ControlGain = infor.DeviceList[i].SlotList[j].IRangeArray[k].ControlGain;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].ControlOffset = infor.DeviceList[i].SlotList[j].IRangeArray[k].ControlOffset;

                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].MeasureMax = infor.DeviceList[i].SlotList[j].IRangeArray[k].MeasureMax;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].MeasureMin = infor.DeviceList[i].SlotList[j].IRangeArray[k].MeasureMin;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].MeasureGain = infor.DeviceList[i].SlotList[j].IRangeArray[k].MeasureGain;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].MeasureOffset = infor.DeviceList[i].SlotList[j].IRangeArray[k].MeasureOffset;

                        double mrange = Math.Abs(sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].ControlMax - sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].ControlMin);
                        double resolution = mrange / 65536d;
                        double flimit = mrange * 0.05d;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].Resolution = resolution;
                        sysConfig.sDeviceConfig[i].sSlotConfig[j].sIRange[k].FailLimit = flimit;
                    }
                }

                // Aux slots are copied for every device, even one whose AuxEnable is off.
                for (int j = 0; j < infor.DeviceList[i].AuxSlotList.Count; j++)
                {
                    sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].Enable = (byte)CommonLib.CoTypeCast.BoolToInt(infor.DeviceList[i].AuxSlotList[j].Enable);
                    sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].Type = infor.DeviceList[i].AuxSlotList[j].Type;

                    for (int k = 0; k < infor.DeviceList[i].AuxSlotList[j].AuxChannelList.Count; k++)
                    {
                        sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].Enable = (byte)CommonLib.CoTypeCast.BoolToInt(infor.DeviceList[i].AuxSlotList[j].AuxChannelList[k].Enable);
                        sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].Channel = infor.DeviceList[i].AuxSlotList[j].AuxChannelList[k].Channel;
                        sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].MeasureMax = infor.DeviceList[i].AuxSlotList[j].AuxChannelList[k].MeasureMax;
                        sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].MeasureMin = infor.DeviceList[i].AuxSlotList[j].AuxChannelList[k].MeasureMin;
                        double gain = infor.DeviceList[i].AuxSlotList[j].AuxChannelList[k].MeasureGain;
                        double offset = infor.DeviceList[i].AuxSlotList[j].AuxChannelList[k].MeasureOffset;

                        // A NaN gain or offset is replaced by 1 or 0; any other value, infinities
                        // included, passes through unchanged.
                        sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].MeasureGain = double.IsNaN(gain) ? 1d : gain;
                        sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].MeasureOffset = double.IsNaN(offset) ? 0d : offset;
                        // Aux channels have no control range, so resolution uses the measure span
                        // and no fail limit is set: MeasureMax 100 and MeasureMin 0 give 100 /
                        // 65536 ≈ 0.00153.
                        double mrange = Math.Abs(sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].MeasureMax - sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].MeasureMin);
                        double resolution = mrange / 65536d;
                        sysConfig.sDeviceConfig[i].sAuxSlotConfig[j].sAuxChCfg[k].Resolution = resolution;

                    }
                }
            }

            // The returned bytes are whatever StructureToByteArray produces for stSysConfig, so
            // field order and layout in that struct determine the output.
            return CommonLib.CoSerialize.StructureToByteArray(sysConfig);

        }

        /// <summary>
        /// Returns the last enabled aux slot whose Type has underlying value 0. The loop never
        /// breaks, so a later match overrides an earlier one. Returns -1 if AuxEnable is off or
        /// nothing matches.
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
        /// Uses the same scan as GetVPortIndex but matches eAuxType.Temperature by name rather than
        /// by numeric value; the last enabled match wins.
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
        /// FileMode.Create overwrites an existing file, and FileShare.None blocks other opens while
        /// writing. Any exception from opening or serializing yields false instead of propagating.
        /// </summary>
        static public bool SaveToFile(string filename, SISysConfig config)
        {
            try
            {
                FileStream fs = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryFormatter f = new BinaryFormatter();
                f.Serialize(fs, config);
                fs.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for a missing or locked file, a corrupt stream, a root object of another
        /// type, or a type the binder refuses, so callers must check the result for null.
        /// </summary>
        static public SISysConfig LoadFromFile(string filename)
        {
            SISysConfig config = null;
            FileStream fs = null;
            try
            {
                fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                BinaryFormatter f = new BinaryFormatter();
                // Set before Deserialize so that every type named in the stream is resolved
                // through SysConfigBinder.
                f.Binder = new SysConfigBinder();
                config = (SISysConfig)f.Deserialize(fs);
                fs.Close();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Runs on both the success path and the error path; closing a FileStream that is
                // already closed has no further effect.
                if (fs != null) fs.Close();
            }
            return config;
        }

        // A configuration holds only AlbelioData's own types, their arrays and lists of them.
        private sealed class SysConfigBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Resolves the name with Type.GetType and then checks an element type: a List&lt;T&gt;
            /// is unwrapped to T first, then one array level is unwrapped, so T[] and
            /// List&lt;T[]&gt; pass when T is in this assembly. A name that fails to resolve, or a
            /// type from elsewhere such as List&lt;string&gt; or int[], raises
            /// SerializationException, which LoadFromFile turns into null.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                Type item = type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : type;
                if (item != null && item.IsArray) item = item.GetElementType();
                if (item == null || item.Assembly != typeof(SISysConfig).Assembly)
                {
                    throw new System.Runtime.Serialization.SerializationException("Unexpected type: " + typeName);
                }
                return type;
            }
        }


    }
}
