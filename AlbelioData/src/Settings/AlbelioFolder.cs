/*
 * Builds three working folder paths from an application name and points the per-channel, group and
 * open-data paths at the data folder. It then creates any of the three folders that is missing.
 * The object is saved and loaded with BinaryFormatter, returning false or null on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AlbelioData.Settings
{
  [Serializable ()]
  public class AlbelioFolder
  {
    public string Schedule =  string.Empty;
    public string Data = string.Empty;
    public string ScheduleTemp = string.Empty;
    public List<string> ChData = new List<string> ();
    public string GrpData = string.Empty;
    public string OpenData = string.Empty;

    public AlbelioFolder ( string appName )
    {
      Init ( appName );      
    }

    /// <summary>
    /// For appName "X", the data path ends in X\Experiments\Data. Each of the 128 ChData entries,
    /// plus GrpData and OpenData, starts as that same string.
    /// </summary>
    public void Init ( string appName )
    {
      Schedule = String.Format ( @"C:\Zive Data\{0}\Experiments\Schedule", appName );
      Data = String.Format ( @"C:\Zive Data\{0}\Experiments\Data", appName );
      ScheduleTemp = String.Format ( @"C:\Zive Data\{0}\Experiments\Temp", appName );

      for ( int i = 0; i < 128; i++ )
      {
        this.ChData.Add ( this.Data );
      }

      this.GrpData = this.Data;

      this.OpenData = this.Data;


      // These calls run only from Init, so an object returned by LoadFromFile creates no folders.
      // CreateDirectory also creates any missing parent folders.
      if ( Directory.Exists ( Schedule ) == false ) Directory.CreateDirectory ( Schedule );
      if ( Directory.Exists ( Data ) == false ) Directory.CreateDirectory ( Data );
      if ( Directory.Exists ( ScheduleTemp ) == false ) Directory.CreateDirectory ( ScheduleTemp );
    }

    /// <summary>
    /// BinaryFormatter needs no parameterless constructor, and this class has none.
    /// </summary>
    public static AlbelioFolder LoadFromFile ( string filename )
    {
      FileStream fs = null;
      AlbelioFolder albelioFolder = null;

      try
      {
        fs = File.Open ( filename, FileMode.Open, FileAccess.Read, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        albelioFolder = (AlbelioFolder)bf.Deserialize ( fs );

        fs.Close ();
      }
      catch ( Exception ) { return null; }

      return albelioFolder;
    }

    public static bool SaveToFile ( string filename, AlbelioFolder folder )
    {
      System.IO.FileStream fs = null;
      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        bf.Serialize ( fs, folder );
        fs.Close ();
      }
      catch ( Exception ) { return false; }

      return true;
    }
  }
}
