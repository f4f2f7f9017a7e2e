/*
 * Holds general options and default limits. Init fills them, and the whole object is saved or
 * loaded with BinaryFormatter.
 */
using System;

namespace AlbelioData.Settings
{
  [Serializable ()]
  public class AlbelioGeneralSet
  {
    /// <summary>
    /// These are bounds for ChsInMnC. Nothing in this class checks them, and Init uses the lower
    /// bound, 8.
    /// </summary>
    public const int MIN_CHS_MNC = 8;
    public const int MAX_CHS_MNC = 20;

    public int ChsInMnC { get; set; }
    public bool ConfirmPause { get; set; }

    public bool EnableDCIR { get; set; }
    public bool ConfirmSkip { get; set; }
    public int DefaultSkipCount { get; set; }
    public double DefaultIMin { get; set; }
    public double DefaultIMax { get; set; }
    public double DefaultVMin { get; set; }
    public double DefaultVMax { get; set; }
    public double DefaultTMin { get; set; }
    public double DefaultTMax { get; set; }
    public double DefaultAMin { get; set; }
    public double DefaultAMax { get; set; }

    public bool NoSampStepEnd { get; set; }
    public bool NoCheckSServer { get; set; }

    public int TimeFormat { get; set; }
    public int UnitOfQ { get; set; }

    public AlbelioGeneralSet ()
    {
      Init ();
    }

    /// <summary>
    /// EnableDCIR is not assigned here, so it keeps its default of false.
    /// </summary>
    public void Init ()
    {
      ChsInMnC = 8;
      ConfirmPause = true;

      ConfirmSkip = true;
      DefaultSkipCount = 3;
      DefaultIMin = -1;
      DefaultIMax = -1;
      DefaultVMin = -5.0;
      DefaultVMax = 5.0;
      DefaultTMin = -250;
      DefaultTMax = 250;
      DefaultAMin = -5.0;
      DefaultAMax = 5.0;

      NoSampStepEnd = false;
      NoCheckSServer = false;

      TimeFormat = 0;
      UnitOfQ = 0;
    }

    public static AlbelioGeneralSet LoadFromFile ( string filename )
    {
      // This default object is replaced by the assignment below or dropped by the null return on
      // failure. A caller never gets defaults from this method.
      AlbelioGeneralSet genset = new AlbelioGeneralSet ();

      try
      {
        System.IO.FileStream fs = System.IO.File.Open ( filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();        
        
        genset = (AlbelioGeneralSet)bf.Deserialize ( fs );

        fs.Close ();
      }
      catch ( Exception ) { return null; }

      return genset;
    }

    /// <summary>
    /// Returns false on any exception, and FileMode.Create replaces the existing file content.
    /// </summary>
    public static bool SaveToFile ( string filename, AlbelioGeneralSet genset )
    {
      try
      {
        System.IO.FileStream fs = System.IO.File.Open ( filename, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        bf.Serialize ( fs, genset );
        fs.Close ();
      }
      catch ( Exception ) { return false; }

      return true;
    }
  }
}
