/*
 * Holds a fixed array of 128 per-channel records, each with a selection flag and three auxiliary
 * integers. The whole array is saved or loaded with BinaryFormatter, returning false or null on
 * any error.
 */
using System;

namespace AlbelioData.Settings 
{
  [Serializable ()]
  public class AlbelioChs
  {
    public AlbelioCh[] ChannelSet { get; set; }

    public AlbelioChs ()
    {
      // Only this constructor sets AuxVoltCh and AuxTempCh to -1. An AlbelioCh created on its own
      // starts with 0 in every integer property.
      ChannelSet = new AlbelioCh[128];

      for ( int i = 0 ; i < ChannelSet.Length ; i ++ )
      {
        ChannelSet[i] = new AlbelioCh ();

        ChannelSet[i].Select = false;

        ChannelSet[i].AuxVoltCh = -1;
        ChannelSet[i].AuxCalc = 0;
        ChannelSet[i].AuxTempCh = -1;
      }
    }

    /// <summary>
    /// The constructor does not run during deserialization, so the array length and every value
    /// come from the file.
    /// </summary>
    public static AlbelioChs LoadFromFile ( string filename )
    {
      System.IO.FileStream fs = null;
      AlbelioChs albelioChs = null;

      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        albelioChs = (AlbelioChs)bf.Deserialize ( fs );

        fs.Close ();
      }
      catch ( Exception ) { return null; }

      return albelioChs;
    }

    public static bool SaveToFile ( string filename, AlbelioChs chs )
    {
      System.IO.FileStream fs = null;
      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        bf.Serialize ( fs, chs );
        fs.Close ();
      }
      catch ( Exception ) { return false; }

      return true;
    }
  }

  [Serializable ()]
  public class AlbelioCh
  {
    public bool Select { get; set; }

    //wb for aux
    public int AuxVoltCh { get; set; }
    public int AuxCalc { get; set; }
    public int AuxTempCh { get; set; }
  }
}
