/*
 * Defines a packed range-calibration struct, a class of integer constants, and a serializable tree
 * of records: SIUps holds 16 SIDeviceUps, each holds 16 SISubStationUps, and each of those holds 8
 * SISlotUps, so a fresh SIUps has 16 × 16 × 8 = 2048 slot records. Only the two top levels have
 * file methods, and both use BinaryFormatter. Saving stamps First = false and the current time on
 * the object, writes it, and then appends one marker byte. Loading deserializes and then requires
 * that byte. It returns null on a mismatch or on any exception, while saving swallows all errors.
 */
using System;
using System.Collections.Generic;

namespace AlbelioData
{
  /// <summary>
  /// Sequential layout with Pack = 1 leaves no padding. The marshalled size is one byte plus ten
  /// 8-byte doubles, 81 bytes, and the field order here is the byte order.
  /// </summary>
  [Serializable, System.Runtime.InteropServices.StructLayout ( System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1 )]
  public struct stRangeConfig
  {
    public Byte Enable;

    public Double ControlMax;
    public Double ControlMin;
    public Double ControlGain;
    public Double ControlOffset;

    public Double MeasureMax;
    public Double MeasureMin;
    public Double MeasureGain;
    public Double MeasureOffset;

    public Double Resolution;
    public Double FailLimit;

    /// <summary>
    /// A struct constructor must assign every field. Enable becomes 1 for true and 0 for false, and
    /// every double becomes 0.0.
    /// </summary>
    public stRangeConfig( bool enable )
    {
      Enable = (Byte)( enable ? 1 : 0 );

      ControlMax     = 0.0;
      ControlMin     = 0.0;
      ControlGain    = 0.0;
      ControlOffset  = 0.0;
      
      MeasureMax     = 0.0;
      MeasureMin     = 0.0;
      MeasureGain    = 0.0;
      MeasureOffset  = 0.0;

      Resolution     = 0.0;
      FailLimit      = 0.0;
    }
  }

  public class AlbelioStruct
  {
    /// <summary>
    /// Const values are copied into calling code at compile time, so changing one needs dependent
    /// assemblies rebuilt.
    /// </summary>
    public const int     ID_CONFIG          = 162;
    public const int     ID_LENGTH          = 12;

    public const int     NAND_MAIN_SIZE     = 2048;
    public const int     MLC_MAIN_SIZE      = 512;
    public const int     NAND_PG_PER_BLK    = 64;
    public const int     MLC_SPARE_SIZE     = 6;
    public const int     CODE_SEC_COUNT     = 8; 
  }

  [Serializable ()]
  public class SIUps
  {
    public bool First { get; set; }
    public DateTime Now { get; set; } //always updated at saving time
    public List<SIDeviceUps> SysUpsList { get; set; }

    public SIUps ()
    {
      Init ();
    }

    /// <summary>
    /// First starts true here and only SaveToFile sets it false. A newly built object has First
    /// true, and one returned by LoadFromFile has it false.
    /// </summary>
    public void Init ()
    {
      First = true;
      SysUpsList = new List<SIDeviceUps> ();
      

      for (int i = 0; i < 16; i++)
      {
        SysUpsList.Add (new SIDeviceUps ());
      }
    }

    /// <summary>
    /// The caller's object is stamped before the file is opened, so First and Now change even if
    /// the write then fails. FileShare.None makes the open fail while another handle holds the
    /// file.
    /// </summary>
    public static void SaveToFile ( string filename, SIUps ups )
    {
      try
      {
        ups.First = false;
        ups.Now = DateTime.Now;

        System.IO.FileStream fs = System.IO.File.Open ( filename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        bf.Serialize ( fs, ups );
        fs.WriteByte ( 201 );

        fs.Close ();
      }
      catch ( Exception ) { }
    }

    static public SIUps LoadFromFile ( string filename ) 
    {
      SIUps ups = null;
      
      try
      {
        System.IO.FileStream fs = System.IO.File.Open ( filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        ups = (SIUps)bf.Deserialize ( fs );
        // If the payload ends the file, ReadByte returns -1, which casts to 255 and fails the
        // check below, so a cut-off file yields null.
        Byte last = (Byte)fs.ReadByte ();
        
        fs.Close ();

        if ( last != 201 ) return null;
        
      }
      catch ( Exception ) { return null; }
 
      return ups;
    }
  } 
  [Serializable ()]
  public class SIDeviceUps
  {
    public bool First { get; set; }
    public DateTime Now { get; set; } //always updated at saving time
    public stAlbelioStatus AlbelioStatus { get; set; }
    public List<SISubStationUps> DevUpsList { get; set; }

    public SIDeviceUps ()
    {
      Init ();
    }

    public void Init ()
    {
      First = true;
      DevUpsList = new List<SISubStationUps>();

      for ( int i = 0; i < 16; i++ )
      {
        DevUpsList.Add(new SISubStationUps());
      }
    }

    public static void SaveToFile ( string filename, SIDeviceUps ups )
    {
      try
      {
        ups.First = false;
        ups.Now = DateTime.Now;

        System.IO.FileStream fs = System.IO.File.Open ( filename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        bf.Serialize ( fs, ups );
        fs.WriteByte ( 201 );

        fs.Close ();
      }
      catch ( Exception ) { }
    }

    static public SIDeviceUps LoadFromFile ( string filename ) 
    {
      SIDeviceUps ups = null;
      // Declared outside the try so the finally can close it on both the normal return and the
      // early returns.
      System.IO.FileStream fs = null;

      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        ups = (SIDeviceUps)bf.Deserialize ( fs );

        if ( (Byte)fs.ReadByte () != 201 ) return null;        
      }
      catch ( Exception ) { return null; }
      finally { if ( fs != null ) fs.Close (); }

      return ups;
    }
  }

  [Serializable ()]
  public class SISubStationUps
  {
    public List<SISlotUps> SlotUpsList { get; set; }

    public SISubStationUps ()
    {
      Init ();
    }

    public void Init ()
    {
      SlotUpsList = new List<SISlotUps> ();

      for ( int i = 0; i < 8; i++ )
      {
        SlotUpsList.Add (new SISlotUps ());
      }
    }
  }

  [Serializable ()]
  public class SISlotUps
  {
    public string SeqFile { get; set; }
    public string DataFile { get; set; }
    public string TempDataFile { get; set; }
    public uint DataCount { get; set; }

    public SISlotUps ()
    {
      Init ();
    }

    public void Init ()
    {
      SeqFile = String.Empty;
      DataFile = String.Empty;
      TempDataFile = String.Empty;
      DataCount = 0;
    }
  }
}
