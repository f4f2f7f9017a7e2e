// Stand-in for the ComponentOne FlexGrid enumerations (C1.Win.C1FlexGrid), holding only the values the SolraTor
// code names (0, where unnamed, is the default of a grid that sets none). Apart from CheckEnum, NodeTypeEnum, DrawModeEnum, SelectionModeEnum and DrawCellFlags they only
// keep an appearance setting.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Check-box state of a tree node; None shows no check box.</summary>
    public enum CheckEnum { None, Checked, Unchecked }

    /// <summary>Where Node.AddNode puts the new node.</summary>
    public enum NodeTypeEnum { LastChild }

    /// <summary>Row highlights the whole row range from Row to RowSel.</summary>
    public enum SelectionModeEnum { Row = 1 }

    public enum ScrollFlags { AlwaysVisible = 1 }

    public enum VisualStyle { Office2010Blue = 1, Office2010Silver }

    /// <summary>OwnerDraw raises OwnerDrawCell for every cell painted.</summary>
    public enum DrawModeEnum { OwnerDraw = 1 }

    public enum FocusRectEnum { None = 1 }

    public enum ShowButtonsEnum { Always = 1 }

    /// <summary>Parts of a cell OwnerDrawCellEventArgs.DrawCell paints.</summary>
    [Flags]
    public enum DrawCellFlags { Background = 1, Content = 2 }
}
