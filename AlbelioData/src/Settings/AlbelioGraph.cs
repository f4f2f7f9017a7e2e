/*
 * Holds chart display settings for two views whose members carry the prefixes Gen_ and Cyc_:
 * colours, axis labels, an eCurrentMode value, visibility flags, auto-scale margins and a palette
 * of AlbelioPlot styles. The constructor fills every member with a default. LoadFromFile
 * deserializes with BinaryFormatter and then passes the result through ChangeDataForAdd, which
 * replaces any margin outside 0.001 to 1 with its default. SaveToFile writes the object unchanged,
 * and both methods report any exception as null or false. AlbelioPlot is a plain record of colour,
 * line style, width and point style, with two int-based enums.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DataManager.CommClass;

namespace AlbelioData.Settings
{
  /// <summary>
  /// AlbelioGraph : this class contains display settings.
  /// </summary>
  /// 

  [Serializable ()]
  public class AlbelioGraph
  {
    /// <summary>
    /// BinaryFormatter stores auto-properties under their backing-field names. Renaming a property,
    /// or turning a field such as XAxisColor into a property, changes the stored member name, and
    /// files written before the change then fail to load, so LoadFromFile returns null.
    /// </summary>
    public System.Drawing.Color PlotAreaColor { get; set; }
    public System.Drawing.Color XAxisColor;
    
    public string Gen_XAxisFormat { get; set; }
    public string Cyc_XAxisFormat { get; set; }

    /// <summary>
    /// Four entries, the same length as Gen_YAxesFormat and Cyc_YAxesFormat set in the constructor.
    /// </summary>
    public System.Drawing.Color[] YAxesColor { get; set; }

    public string[] Gen_YAxesFormat { get; set; }
    public string[] Cyc_YAxesFormat { get; set; }

    public System.Drawing.Color MajorGridColor { get; set; }
    public System.Drawing.Color MinorGridColor { get; set; }

    /// <summary>
    /// The constructor's default palette has 40 entries. All are solid lines of width 1 with
    /// empty-square points and differ only in colour.
    /// </summary>
    public AlbelioPlot[] AlbelioPlots { get; set; }

    public eCurrentMode Gen_CurrentMode { get; set; }
    public eCurrentMode Cyc_CurrentMode { get; set; }

    public bool Gen_ViewGrid { get; set; }
    public bool Gen_ViewCursor { get; set; }
    public bool Gen_ViewPoint { get; set; }
    public bool Gen_ViewLine { get; set; }

    public bool Cyc_ViewGrid { get; set; }
    public bool Cyc_ViewCursor { get; set; }
    public bool Cyc_ViewPoint { get; set; }
    public bool Cyc_ViewLine { get; set; }

    /// <summary>
    /// AutoScale and AutoScaleX are not set by the constructor, so they start false.
    /// </summary>
    public bool AutoScale { get; set; }
    /// <summary>
    /// The margins are fractions, not percentages: 0.1 means 10%.
    /// </summary>
    public double AutoScaleMargin { get; set; }
    public double AutoScaleMarginLowLimit { get; set; }

    public bool AutoScaleX { get; set; }
    public double AutoScaleMarginX { get; set; }
    public double AutoScaleMarginXLowLimit { get; set; }

    public AlbelioGraph ()
    {
      // FromArgb with three arguments gives a fully opaque colour, with alpha 255.
      PlotAreaColor = System.Drawing.Color.FromArgb ( 240, 240, 240 );
      XAxisColor = System.Drawing.Color.FromArgb ( 69, 69, 69 );
      YAxesColor = new System.Drawing.Color[]// 4
			{			
                System.Drawing.Color.FromArgb(69, 69, 69),
                System.Drawing.Color.FromArgb(69, 69, 69),
                System.Drawing.Color.FromArgb(69, 69, 69),
                System.Drawing.Color.FromArgb(69, 69, 69)
			};

      MajorGridColor = System.Drawing.Color.FromArgb ( 210, 210, 210 );
      // By default the minor grid colour equals PlotAreaColor, (240, 240, 240), so minor lines
      // blend into the plot background until either colour changes.
      MinorGridColor = System.Drawing.Color.FromArgb ( 240, 240, 240 );

      //general
      Gen_CurrentMode = eCurrentMode.Normal;
      Gen_XAxisFormat = "Test time";
      Gen_YAxesFormat = new string[] { "Eref", "I", "None", "None" };

      //cycle
      Cyc_CurrentMode = eCurrentMode.Normal;
      Cyc_XAxisFormat = "Cycle No.";
      Cyc_YAxesFormat = new string[] { "Ch Q", "Dch Q", "None", "None" };

      //AlbelioPlots

      AlbelioPlots =
  new AlbelioPlot[] {
		new AlbelioPlot(
            Color.FromArgb(255,0,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare ),
		    
        new AlbelioPlot(
            Color.FromArgb(0,0,255), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare ),

		new AlbelioPlot(
            Color.FromArgb(125,0,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,125,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,0,125), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,255,0),
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid,
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(64,128,128),
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),


        new AlbelioPlot(
            Color.FromArgb(255,0,255),
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid,
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,0,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,64,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(125,125,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,125,125), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),
		new AlbelioPlot(
            Color.FromArgb(125,0,125), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(125,125,125), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(62,0,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

        new AlbelioPlot(
            Color.FromArgb(0,255,255), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(128,128,255), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(255,128,64), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(128,64,64), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(90,0,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(90,90,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),
		new AlbelioPlot(
            Color.FromArgb(128,64,64), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,255,64),
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(200,0,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(200,200,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,200,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,200,200), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),
		new AlbelioPlot(
            Color.FromArgb(0,0,200), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(200,0,200),
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(255,120,255), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

        new AlbelioPlot(
            Color.FromArgb(60,120,255), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(60,255,120), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(128,60,60), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(47,78,24), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(0,176,176), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),
		
        new AlbelioPlot(
            Color.FromArgb(255,128,0), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(255,0,128), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

		new AlbelioPlot(
            Color.FromArgb(50,100,50),
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),
		
        new AlbelioPlot(
            Color.FromArgb(99,120,207), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare),

        new AlbelioPlot(
            Color.FromArgb(128,0,255), 
            AlbelioData.Settings.AlbelioPlot.eLineStyle.Solid, 
            1, 
            AlbelioData.Settings.AlbelioPlot.ePointStyle.EmptySquare)
			};

      //view settings
      Gen_ViewGrid = true;
      // Both views start with grid and line shown and with cursor and points hidden.
      Gen_ViewCursor = false;
      Gen_ViewPoint = false;
      Gen_ViewLine = true;
      //
      Cyc_ViewGrid = true;
      Cyc_ViewCursor = false;
      Cyc_ViewPoint = false;
      Cyc_ViewLine = true;

      //auto scale
      AutoScaleMargin = .1; //in 10%;
      AutoScaleMarginLowLimit = 0.02; //in 2% but fit to major tick

      //Margin of X-Auto scale is not used now
      AutoScaleMarginX = 0.05; //in 5%
      // Each of the four margin defaults set here is repeated as the fallback in ChangeDataForAdd,
      // so a new default must be changed in both places.
      AutoScaleMarginXLowLimit = 0.01;
    }

    public static AlbelioGraph LoadFromFile ( string filename )
    {
      System.IO.FileStream fs = null;
      AlbelioGraph AlbelioGraph = null;

      try
      {
        fs = File.Open ( filename, FileMode.Open, FileAccess.Read, System.IO.FileShare.Read );
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

        AlbelioGraph = (AlbelioGraph)bf.Deserialize ( fs );

        // This runs before the object is returned, so a caller never gets a margin outside the
        // range checked there.
        ChangeDataForAdd ( AlbelioGraph );

        fs.Close ();
      }
      catch ( Exception ) { return null; }

      return AlbelioGraph;
    }
        

    /// <summary>
    /// FileMode.Create truncates the file first. FileShare.Read lets other readers open it while it
    /// is being written.
    /// </summary>
    public static bool SaveToFile ( string filename, AlbelioGraph graph )
    {
      System.IO.FileStream fs = null;
      try
      {
        fs = System.IO.File.Open ( filename, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read );
        BinaryFormatter bf = new BinaryFormatter ();

        bf.Serialize ( fs, graph );
        fs.Close ();
      }
      catch ( Exception ) { return false; }

      return true;
    }

    /// <summary>
    /// Each of the four margins is checked on its own, and a value above 1 or below 0.001 is
    /// replaced with the constructor default. For example, a stored AutoScaleMargin of 0 or 1.5
    /// becomes 0.1, while 0.05 is kept. The bounds themselves, 0.001 and 1, also pass.
    /// </summary>
    static private void ChangeDataForAdd ( AlbelioGraph graph )
    {
      if ( graph.AutoScaleMargin > 1 
        || graph.AutoScaleMargin < 0.001 ) //setting is lost!
        graph.AutoScaleMargin = 0.1;

      // The low limit falls back to 0.02 whether or not AutoScaleMargin was reset above.
      if ( graph.AutoScaleMarginLowLimit > 1 
        || graph.AutoScaleMarginLowLimit < 0.001 )
        graph.AutoScaleMarginLowLimit = 0.02;

      //Margin of X-Auto scale is not used now
      if ( graph.AutoScaleMarginX > 1 
        || graph.AutoScaleMarginX < 0.001 )//setting is lost!
        graph.AutoScaleMarginX = 0.05;//in 5%

      if ( graph.AutoScaleMarginXLowLimit > 1 
        || graph.AutoScaleMarginXLowLimit < 0.001 )//setting is lost!
        graph.AutoScaleMarginXLowLimit = 0.01;
      }
    }

  /// <summary>
  /// There is no parameterless constructor, and BinaryFormatter does not need one to restore
  /// instances.
  /// </summary>
  [Serializable ()]
  public class AlbelioPlot
  {
    public System.Drawing.Color LineColor { get; set; }
    public eLineStyle LineStyle { get; set; }

    public int LineWidth { get; set; }
    public ePointStyle PointStyle { get; set; }

    /// <summary>
    /// Values are stored as their int positions, Dash = 0 through Solid = 5. Inserting or
    /// reordering members changes what already-saved numbers mean.
    /// </summary>
    public enum eLineStyle : int
    {
      Dash,
      DashDot,
      DashDotDot,
      Dot,
      None,
      Solid 
    }

    /// <summary>
    /// The same rule holds here: EmptySquare, used by every default palette entry, is 3.
    /// </summary>
    public enum ePointStyle : int
    {
      Cross,
      EmptyCircle,
      EmptyDiamond,
      EmptySquare,
      EmptyTriangleDown,
      EmptyTriangleLeft,
      EmptyTriangleRight,
      EmptyTriangleUp,
      None,
      Plus,
      SolidCircle,
      SolidDiamond,
      SolidSquare,
      SolidTriangleDown,
      SolidTriangleLeft,
      SolidTriangleRight,
      SolidTriangleUp	
    }
    
    /// <summary>
    /// Assigns all four values directly, with no range checks.
    /// </summary>
    public AlbelioPlot ( System.Drawing.Color lineColor, eLineStyle lineStyle,
      int lineWidth, ePointStyle pointStyle )
    {
      this.LineColor = lineColor;
      this.LineStyle = lineStyle;
      this.LineWidth = lineWidth;
      this.PointStyle = pointStyle;
    }

  }
}
