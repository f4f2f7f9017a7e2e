/*
 * Reads and writes two integer settings in the [ZMAN] section of a fixed INI file through the
 * Windows profile API. Each reader falls back to a default when the key is missing or not an
 * integer, and each writer stores the value as decimal text.
 */
using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace ZMANUtility
{
  public class ZMANINI
  {
    private string _filename = "C:\\ProgramData\\OBRITRA LAB\\ZMAN\\ZMAN.ini";
    #region DLL Import
    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string section,
        string key, string val, string filePath);

    [DllImport("Kernel32")]
    private static extern int GetPrivateProfileString(string section,
    string key, string def, StringBuilder retVal,
    int size, string filePath);
    #endregion

    /// <summary>
    /// Provides user parameter data.
    /// </summary>
    public int ReadModelParameters()
    {
      var sv = new StringBuilder(255);
      GetPrivateProfileString("ZMAN", "Modeling_PARAMETERS", "1", sv, sv.Capacity, _filename);
      int val;
      // A missing key returns the default "1", which parses to 1. Text such as "abc" fails
      // TryParse and also gives 1.
      if (int.TryParse(sv.ToString(), out val))
      {
        return val;
      }
      return 1; // default if reading fails.
    }
    public void WriteModelParameters(int val)
    {
      WritePrivateProfileString("ZMAN", "Modeling_PARAMETERS", val.ToString(), _filename);
    }

    public int ReadModelInitialGuessing()
    {
      var sv = new StringBuilder(255);
      // The default is 0 both when the key is absent and when parsing fails.
      GetPrivateProfileString("ZMAN", "Modeling_INITIALGUESSING", "0", sv, sv.Capacity, _filename);
      int val;
      if (int.TryParse(sv.ToString(), out val))
      {
        return val;
      }
      return 0; // default if reading fails.
    }
    public void WriteModelInitialGuessing(int val)
    {
      WritePrivateProfileString("ZMAN", "Modeling_INITIALGUESSING", val.ToString(), _filename);
    }

  }
}
