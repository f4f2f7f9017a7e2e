namespace DataManager.CommClass
{
    /// <summary>
    /// Line style of one plot in GraphSet; the graphs map it to their own line styles.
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
}
