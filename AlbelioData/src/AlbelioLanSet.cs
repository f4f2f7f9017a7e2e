/*
 * Stores a list of LAN IP addresses and an auto-connect flag, saved and loaded as a whole with
 * BinaryFormatter. The constructor runs Init, which gives an empty list with auto-connect off.
 * LoadFromFile returns null on any failure, and SaveToFile returns nothing. SILanInfor holds an
 * address and port pair.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using AlbelioData;
using System.Net;

namespace AlbelioData
{
    [Serializable]
    public class AlbelioLanSet
    {
        public List<string> LanIpList;
        public bool AutoConnection;

        public AlbelioLanSet()
        {
            Init();
        }

        public void Init()
        {
            LanIpList = new List<string>();
            AutoConnection = false;
        }

        public static AlbelioLanSet LoadFromFile(string filename)
        {
            AlbelioLanSet laninfor = null;

            try
            {
                FileStream fs = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                BinaryFormatter f = new BinaryFormatter();
                laninfor = (AlbelioLanSet)f.Deserialize(fs);
                // A stream that deserializes with a null list still yields a usable empty list.
                if (laninfor.LanIpList == null)
                {
                    laninfor.LanIpList = new List<string>();
                }
                fs.Close();
            }
            catch (Exception)
            {
                return null;
            }
            return laninfor;
        }

        public static void SaveToFile(string filename, AlbelioLanSet lancfg)
        {
            try
            {
                // FileMode.Create replaces an existing file; errors are caught here and not passed
                // on.
                FileStream fs = File.Open(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryFormatter f = new BinaryFormatter();
                f.Serialize(fs, lancfg);
                fs.Close();
            }
            catch (Exception)
            {
            }
        }
    }

    [Serializable]
    public class SILanInfor
    {
        public string IPAddress { get; set; }
        public int Port { get; set; }
    }
}
