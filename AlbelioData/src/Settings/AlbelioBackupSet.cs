/*
 * Holds backup settings: source and destination folders, an interval, a list of file extensions
 * and two flags. The whole object is saved or loaded with BinaryFormatter, and failure is reported
 * as false on save and null on load.
 */
using System;
using System.Collections.Generic;

namespace AlbelioData.Settings
{
  [Serializable ()]
  public class AlbelioBackupSet
  {
    public string           SrcFolder { get; set; }
    public string           DstFolder { get; set; }

    public TimeSpan         Interval { get; set; }
    
    public List<string>     ExtensionList { get; set; }

    public bool             IncludeSubFolder { get; set; }

    public bool             OnlyTodayData { get; set; }

    public AlbelioBackupSet ()
    {
      Init ();
    }

    public void Init ()
    {
      SrcFolder = String.Empty;
      DstFolder = String.Empty;

      // TimeSpan(1, 0, 0) is hours, minutes, seconds, so the default interval is one hour.
      Interval = new TimeSpan ( 1, 0, 0 );

      IncludeSubFolder = true;
      OnlyTodayData = true;

      ExtensionList = new List<string> ();

      ExtensionList.Add ( ".wrd" );
      ExtensionList.Add ( ".wcd" );
    }

    /// <summary>
    /// FileMode.Create truncates an existing file, and any exception, including one from Serialize,
    /// returns false.
    /// </summary>
    public static bool SaveToFile ( string filename, AlbelioBackupSet backup )
    {
      System.IO.FileStream            fs = null;

      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        bf.Serialize ( fs, backup );
        fs.Close ();
      }
      catch ( Exception ) { return false; }

      return true;
    }

    /// <summary>
    /// BinaryFormatter restores fields without running the constructor, so Init defaults apply only
    /// to new objects and not to loaded ones.
    /// </summary>
    public static AlbelioBackupSet LoadFromFile ( string filename )
    {
      System.IO.FileStream fs = null;
      AlbelioBackupSet backup = null;

      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        backup = (AlbelioBackupSet)bf.Deserialize ( fs );

        fs.Close ();
      }
      catch ( Exception ) { return null; }

      return backup;
    }
  }
}
