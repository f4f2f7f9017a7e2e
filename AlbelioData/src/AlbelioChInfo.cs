/*
 * Holds serializable settings objects: a saving-interval setting, per-channel data limits, a list
 * of serial-index strings and a language choice. AlbelioUpsSet, SICfgMemSet and SILanguageSet each
 * persist themselves with BinaryFormatter through a static LoadFromFile/SaveToFile pair. Loading
 * returns null on any failure, and saving discards any error. Their constructors call Init, so a
 * newly created instance and a reset one hold the same defaults. AlbelioChInfo only carries
 * defaults set in its constructor and has no persistence of its own here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace AlbelioData
{
    [Serializable]
    public class AlbelioUpsSet
    {
        public int SavingInterval;

        public AlbelioUpsSet()
        {
            Init();
        }

        /// <summary>
        /// Sets the default of 60000. The constructor calls this, and callers can call it again to
        /// reset an existing instance.
        /// </summary>
        public void Init()
        {
            SavingInterval = 60000;
        }

        /// <summary>
        /// Returns null instead of throwing when the file is missing, cannot be opened exclusively
        /// (FileShare.None), or holds data that is not an AlbelioUpsSet, because the failed cast is
        /// caught as well. Callers need a fallback such as new AlbelioUpsSet().
        /// </summary>
        public static AlbelioUpsSet LoadFromFile(string filename)
        {
            AlbelioUpsSet lvInfo = null;
            try
            {
                FileStream f = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                BinaryFormatter serializer = new BinaryFormatter();
                lvInfo = (AlbelioUpsSet)serializer.Deserialize(f);
                f.Close();
            }
            catch (System.Exception)
            {
                return null;
            }
            return lvInfo;
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file. Every exception is caught and ignored, so
        /// the caller gets no indication of whether the write happened.
        /// </summary>
        public static void SaveToFile(string filename, AlbelioUpsSet infor)
        {
            try
            {
                FileStream f = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(f, infor);
                f.Close();

            }

            catch (System.Exception)
            {

            }
        }
    }

    [Serializable]
    public class AlbelioChInfo
    {
        public string DataFileName { get; set; }
        public string SchFileName { get; set; }

        public int RangeCount { get; set; }
        /// <summary>
        /// Starts with eight entries, each one tenth of the one before, from 1.0 down to 1e-7.
        /// RangeCount is set separately to 3 and is not derived from this list.
        /// </summary>
        public List<double> IRangeList { get; set; }

        public int SkipNo { get; set; }
        public double IMin { get; set; }
        public double IMax { get; set; }
        public double VMin { get; set; }
        public double VMax { get; set; }
        public double TMin { get; set; }
        public double TMax { get; set; }
        public double AMin { get; set; }
        public double AMax { get; set; }


        public AlbelioChInfo()
        {
            DataFileName = string.Empty;
            SchFileName = string.Empty;

            RangeCount = 3;
            IRangeList = new List<double>(8);
            IRangeList.Add(1.0);
            IRangeList.Add(0.1);
            IRangeList.Add(0.01);
            IRangeList.Add(0.001);
            IRangeList.Add(0.0001);
            IRangeList.Add(0.00001);
            IRangeList.Add(0.000001);
            IRangeList.Add(0.0000001);


            // The paired Min/Max defaults are symmetric around zero, except TMin/TMax, which run
            // from -10 to 1000.
            SkipNo = 3;
            IMin = -1.01;
            IMax = 1.01;
            VMin = -5.05;
            VMax = 5.05;
            TMin = -10.0;
            TMax = 1000.0;
            AMin = -5.05;
            AMax = 5.05;
        }
    }
 

    [Serializable]
    public class SICfgMemSet
    {
        public List<string> SerialIndexList;

        public SICfgMemSet()
        {
            Init();
        }

        public void Init()
        {
            SerialIndexList = new List<string>();
        }

        public static SICfgMemSet LoadFromFile(string filename)
        {
            SICfgMemSet lvInfo = null;
            try
            {
                FileStream f = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                BinaryFormatter serializer = new BinaryFormatter();
                lvInfo = (SICfgMemSet)serializer.Deserialize(f);

                // If the list was stored as null, the deserialized object gets an empty list
                // instead, so users of SerialIndexList need no null check.
                if (lvInfo.SerialIndexList == null)
                    lvInfo.SerialIndexList = new List<string>();

                f.Close();
            }
            catch (System.Exception)
            {
                return null;
            }
            return lvInfo;
        }

        public static void SaveToFile(string filename, SICfgMemSet cfgmemidx)
        {
            try
            {
                FileStream f = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(f, cfgmemidx);
                f.Close();
            }

            catch (System.Exception)
            {

            }
        }
    }

    [Serializable]
    public class SILanguageSet
    {
        public bool InitLanguage { get; set; }
        public int LanguageIdx { get; set; }

        public SILanguageSet()
        {
            Init();
        }

        public void Init()
        {
            InitLanguage = false;
            LanguageIdx = 0;
        }

        /// <summary>
        /// Follows the same contract as the other loaders: null on any open, read or cast failure.
        /// </summary>
        public static SILanguageSet LoadFromFile(string filename)
        {
            SILanguageSet lvInfo = null;
            try
            {
                FileStream f = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                BinaryFormatter serializer = new BinaryFormatter();
                lvInfo = (SILanguageSet)serializer.Deserialize(f);
                f.Close();
            }
            catch (System.Exception)
            {
                return null;
            }
            return lvInfo;
        }

        public static void SaveToFile(string filename, SILanguageSet langset)
        {
            try
            {
                FileStream f = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(f, langset);
                f.Close();

            }

            catch (System.Exception)
            {

            }
        }
    }
}
