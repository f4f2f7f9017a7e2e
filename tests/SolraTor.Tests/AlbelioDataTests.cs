/*
 * Checks that each AlbelioData settings type keeps its values through a save and a load, that a
 * version 1000 sys config is upgraded when loaded, that a UPS file with its last byte cut off is
 * refused, and that SISysConfig.GetBytes puts each field of its packed image at a fixed offset.
 * The first test moves the process working directory into a fresh temp folder. It restores that
 * directory in its finally block, because the working directory is process-wide state shared with
 * the other tests. Each save and load goes through RoundTrip, which writes one file per type into
 * the test's folder.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using AlbelioData;
using AlbelioData.Settings;
using Xunit;

namespace SolraTor.Tests
{
    public class AlbelioDataTests
    {
        /// <summary>
        /// Makes a new, empty folder on each call under the system temp path. The GUID in its
        /// 32-hex-digit "N" form keeps repeated or parallel runs from sharing files.
        /// </summary>
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "albelio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Saves obj through save to "&lt;type name&gt;.set" in dir and returns what load reads
        /// back, so the asserts see only values that survived the file; for example, AlbelioSysCfg
        /// goes to AlbelioSysCfg.set.
        /// </summary>
        static T RoundTrip<T>(string dir, T obj, Action<string, T> save, Func<string, T> load)
        {
            string file = Path.Combine(dir, typeof(T).Name + ".set");
            save(file, obj);
            return load(file);
        }

        [Fact]
        public void EverySettingsClassSavesAndLoadsItself()
        {
            // cwd is kept so that the finally block can put it back even when an assert throws.
            string dir = TempDir(), cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;   // AlbelioFolder creates its default folders there

                // Each block changes one nested value away from a fresh instance, such as slot 2
                // of device 1, so a loader that handed back defaults would fail the assert.
                var sys = new AlbelioSysCfg { BaseTick = 1000 };
                sys.DeviceList[1].SlotList[2].Enable = true;
                sys = RoundTrip(dir, sys, AlbelioSysCfg.SaveToFile, AlbelioSysCfg.LoadFromFile);
                Assert.Equal(1000u, sys.BaseTick);
                Assert.True(sys.DeviceList[1].SlotList[2].Enable);

                var dev = new SISysConfig { SerialNo = "SN1" };
                dev.DeviceList[0].AuxSlotList[1].Type = eAuxType.Temperature;
                dev = RoundTrip(dir, dev, (f, o) => SISysConfig.SaveToFile(f, o), SISysConfig.LoadFromFile);
                Assert.Equal("SN1", dev.SerialNo);
                Assert.Equal(eAuxType.Temperature, dev.DeviceList[0].AuxSlotList[1].Type);

                var cfg = new SIConfig();
                cfg.SysCfgList[3].SerialNo = "SN3";
                Assert.Equal("SN3", RoundTrip(dir, cfg, (f, o) => SIConfig.SaveToFile(f, o), SIConfig.LoadFromFile).SysCfgList[3].SerialNo);

                var lan = new AlbelioLanSet { AutoConnection = true };
                lan.LanIpList.Add("127.0.0.5");
                lan = RoundTrip(dir, lan, AlbelioLanSet.SaveToFile, AlbelioLanSet.LoadFromFile);
                Assert.True(lan.AutoConnection);
                Assert.Equal("127.0.0.5", lan.LanIpList[0]);

                Assert.Equal(5000, RoundTrip(dir, new AlbelioUpsSet { SavingInterval = 5000 }, AlbelioUpsSet.SaveToFile, AlbelioUpsSet.LoadFromFile).SavingInterval);

                var mem = new SICfgMemSet();
                mem.SerialIndexList.Add("SN7");
                Assert.Equal("SN7", RoundTrip(dir, mem, SICfgMemSet.SaveToFile, SICfgMemSet.LoadFromFile).SerialIndexList[0]);

                Assert.Equal(1, RoundTrip(dir, new SILanguageSet { LanguageIdx = 1 }, SILanguageSet.SaveToFile, SILanguageSet.LoadFromFile).LanguageIdx);

                var ups = new SIUps();
                ups.SysUpsList[2].DevUpsList[1].SlotUpsList[0].DataCount = 7;
                ups = RoundTrip(dir, ups, SIUps.SaveToFile, SIUps.LoadFromFile);
                // The loaded SIUps is expected to have First false, next to the nested count that
                // was saved.
                Assert.False(ups.First);
                Assert.Equal(7u, ups.SysUpsList[2].DevUpsList[1].SlotUpsList[0].DataCount);

                var devUps = new SIDeviceUps();
                devUps.DevUpsList[0].SlotUpsList[3].SeqFile = "a.seq";
                Assert.Equal("a.seq", RoundTrip(dir, devUps, SIDeviceUps.SaveToFile, SIDeviceUps.LoadFromFile).DevUpsList[0].SlotUpsList[3].SeqFile);

                var chs = new AlbelioChs();
                chs.ChannelSet[5].AuxVoltCh = 2;
                Assert.Equal(2, RoundTrip(dir, chs, (f, o) => AlbelioChs.SaveToFile(f, o), AlbelioChs.LoadFromFile).ChannelSet[5].AuxVoltCh);

                var grp = new AlbelioGroup();
                grp.GroupList[0].ChannelList[0] = 4;
                Assert.Equal(4, RoundTrip(dir, grp, (f, o) => AlbelioGroup.SaveToFile(f, o), AlbelioGroup.LoadFromFile).GroupList[0].ChannelList[0]);

                var graph = new AlbelioGraph { AutoScaleMargin = 0.2 };
                Assert.Equal(0.2, RoundTrip(dir, graph, (f, o) => AlbelioGraph.SaveToFile(f, o), AlbelioGraph.LoadFromFile).AutoScaleMargin);

                // AlbelioFolder is the type whose construction relies on the working directory set
                // above.
                var folder = new AlbelioFolder("App") { Data = "/data/app" };
                Assert.Equal("/data/app", RoundTrip(dir, folder, (f, o) => AlbelioFolder.SaveToFile(f, o), AlbelioFolder.LoadFromFile).Data);

                var backup = new AlbelioBackupSet { Interval = TimeSpan.FromHours(2) };
                Assert.Equal(TimeSpan.FromHours(2), RoundTrip(dir, backup, (f, o) => AlbelioBackupSet.SaveToFile(f, o), AlbelioBackupSet.LoadFromFile).Interval);

                var gen = new AlbelioGeneralSet { ChsInMnC = 12 };
                Assert.Equal(12, RoundTrip(dir, gen, (f, o) => AlbelioGeneralSet.SaveToFile(f, o), AlbelioGeneralSet.LoadFromFile).ChsInMnC);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void SysCfgOfVersion1000IsUpgradedAndSavedAgain()
        {
            // The file is written with BinaryFormatter directly, so the load sees the Version
            // "1000" object exactly as stored, with main board type 7 on device 3.
            string file = Path.Combine(TempDir(), "sys.cfg");
            var old = new AlbelioSysCfg { Version = "1000" };
            old.DeviceList[3].MainBoardType = (eMainBoardType)7;
            using (var fs = File.Create(file))
                new BinaryFormatter().Serialize(fs, old);

            // Besides mapping that board type to ALBELIO5000, loading must write the file back;
            // the second raw deserialization checks this through its Version "2000".
            var sys = AlbelioSysCfg.LoadFromFile(file);

            Assert.Equal(eMainBoardType.ALBELIO5000, sys.DeviceList[3].MainBoardType);
            using (var fs = File.OpenRead(file))
                Assert.Equal("2000", ((AlbelioSysCfg)new BinaryFormatter().Deserialize(fs)).Version);
        }

        [Fact]
        public void UpsFileWithoutEndMarkIsRejected()
        {
            string file = Path.Combine(TempDir(), "ups.dat");
            SIUps.SaveToFile(file, new SIUps());
            // Cuts the final byte off a freshly saved file; LoadFromFile must then return null.
            using (var fs = new FileStream(file, FileMode.Open))
                fs.SetLength(fs.Length - 1);

            Assert.Null(SIUps.LoadFromFile(file));
        }

        [Fact]
        public void SysConfigBytesHaveTheDeviceLayout()
        {
            var cfg = new SISysConfig();
            cfg.DeviceList[0].Enable = true;
            cfg.DeviceList[0].AuxEnable = true;
            cfg.DeviceList[0].SlotList[0].Enable = true;
            AlbelioSlotCfg slot = cfg.DeviceList[0].SlotList[2];
            slot.Enable = true;
            slot.VRangeArray[0].Enable = false;
            slot.VRangeArray[1].Enable = true;
            slot.VRangeArray[1].ControlMax = 10;
            slot.VRangeArray[1].ControlMin = -10;
            cfg.DeviceList[0].AuxSlotList[1].Enable = true;
            cfg.DeviceList[0].AuxSlotList[1].Type = eAuxType.Temperature;
            cfg.DeviceList[0].AuxSlotList[1].AuxChannelList[0].MeasureGain = double.NaN;
            cfg.DeviceList[1].Enable = true;
            cfg.DeviceList[1].SlotList[1].Enable = true;
            cfg.DeviceList[2].SlotList[5].Enable = true;   // device off: not counted

            // The asserts below read fixed offsets from this image with BitConverter.
            byte[] b = SISysConfig.GetBytes(cfg);

            // stSysConfig, Pack=1: ID, BaseTick, ChannelCount, MuxDelay, RelayDelay, StandByMax/Min, FilterCount, FailCount,
            // sSingleCh (Device, Slot), DeviceCount, then 16 stDevConfig of 15 + 8 * 914 (slots) + 2 * 362 (aux slots) bytes.
            const int devSize = 8051, slotSize = 914, rangeSize = 81;
            // The image is 41 header bytes plus 16 device records of 15 + 8 * 914 + 2 * 362 = 8051
            // bytes each, so 41 + 128816 = 128857 bytes, including devices left unused.
            Assert.Equal(41 + 16 * devSize, b.Length);
            Assert.Equal(AlbelioDef.ID_CONFIG, b[0]);
            Assert.Equal(20000u, BitConverter.ToUInt32(b, 1));
            // The channel count of 3 counts enabled slots on enabled devices only: device 0 slots
            // 0 and 2, and device 1 slot 1. Device 2 slot 5 is skipped.
            Assert.Equal(3, b[5]);
            Assert.Equal(100, BitConverter.ToInt32(b, 10));
            // The single channel is device 1, slot 1, which is the last enabled slot in device
            // order here. The device count 16 follows it.
            Assert.Equal(new byte[] { 1, 1, 16 }, new[] { b[38], b[39], b[40] });

            int dev = 41;
            // Device 0's record starts right after the header, with a leading 0 and then 1 for
            // Enable and 1 for AuxEnable.
            Assert.Equal(new byte[] { 0, 1, 1 }, new[] { b[dev], b[dev + 1], b[dev + 2] });
            Assert.Equal(-1, BitConverter.ToInt32(b, dev + 3));     // no voltage port
            Assert.Equal(1, BitConverter.ToInt32(b, dev + 7));      // temperature port is aux slot 1
            Assert.Equal(8, BitConverter.ToInt32(b, dev + 11));

            // Slot 2 begins after the 15-byte device head and two 914-byte slots.
            int s = dev + 15 + 2 * slotSize;
            Assert.Equal(1, b[s]);
            // The slot record carries its own number, 2, followed by 0.95 and 0.05, which are
            // values the test never set.
            Assert.Equal(2, BitConverter.ToInt32(b, s + 1));
            Assert.Equal(0.95, BitConverter.ToDouble(b, s + 5));
            Assert.Equal(0.05, BitConverter.ToDouble(b, s + 13));
            Assert.Equal(1, b[s + 21]);                              // highest enabled voltage range
            // Range records start at s + 22 and are 81 bytes each, so r is voltage range 1, the
            // one enabled with limits -10 and 10.
            int r = s + 22 + rangeSize;
            Assert.Equal(1, b[r]);
            Assert.Equal(10.0, BitConverter.ToDouble(b, r + 1));
            // The step is the span over 65536: (10 - (-10)) / 65536 = 20 / 65536, about 0.000305.
            Assert.Equal(20.0 / 65536, BitConverter.ToDouble(b, r + 65));
            Assert.Equal(1.0, BitConverter.ToDouble(b, r + 73));
            // After three range records comes the highest enabled current range, which reads 0
            // because the test enabled no current range.
            Assert.Equal(0, b[s + 22 + 3 * rangeSize]);              // highest enabled current range

            // Aux slots follow the eight slots, and skipping one 362-byte aux record lands on aux
            // slot 1, the one set to Temperature.
            int aux = dev + 15 + 8 * slotSize + 362;
            Assert.Equal(new byte[] { 1, 1 }, new[] { b[aux], b[aux + 1] });
            // Channel data begins at aux + 2, and the int one byte further in is 8.
            Assert.Equal(8, BitConverter.ToInt32(b, aux + 2 + 1));  // first channel of device 0's second aux slot
            Assert.Equal(1.0, BitConverter.ToDouble(b, aux + 2 + 21));   // NaN gain sent as 1
            // Because the NaN gain was sent as 1, the step at aux + 39 is 10 / 65536.
            Assert.Equal(10.0 / 65536, BitConverter.ToDouble(b, aux + 2 + 37));
        }
    }
}
