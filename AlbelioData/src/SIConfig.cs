/*
 * Holds per-system entries and a version string, persisted as a whole with BinaryFormatter. Init
 * fills SysCfgList with MAX_SYSTEM_COUNT disabled entries, indexed 0 to 15, with empty serial
 * numbers. SaveToFile stamps CurrentVersion before writing and reports success as a bool.
 * LoadFromFile returns null on failure and, unlike AlbelioSysCfg, runs no version migration.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace AlbelioData
{
    [Serializable]
    public class SIConfig
    {
        static private string CurrentVersion = "3000";

        public List<SISysConfig> SysCfgList;

        public string Version { get; set; }

        public SIConfig()
        {
            Init();
        }

        public void Init()
        {
            Version = SIConfig.CurrentVersion;
            SysCfgList = new List<SISysConfig>();
            for (int i = 0; i < AlbelioDef.MAX_SYSTEM_COUNT; i++)
            {
                SISysConfig info = new SISysConfig();
                info.Index = i;
                info.Enable = false;
                info.SerialNo = string.Empty;
                SysCfgList.Add(info);
            }
        }

        static public bool SaveToFile(string filename, SIConfig config)
        {
            try
            {
                // Set on the caller's object before the file opens, so it changes even when the
                // write fails.
                config.Version = SIConfig.CurrentVersion;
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

        static public SIConfig LoadFromFile(string filename)
        {
            SIConfig config = null;
            FileStream fs = null;
            try
            {
                fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                BinaryFormatter f = new BinaryFormatter();
                config = (SIConfig)f.Deserialize(fs);
                fs.Close();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Closing again here is harmless; it also covers a deserialize or cast failure
                // that skips the close above.
                if (fs != null) fs.Close();
            }
            return config;
        }
    }
}
