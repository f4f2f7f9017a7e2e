namespace DataManager.CommClass
{
    /// <summary>
    /// How the current axis is shown: the current itself (Normal), current per area (Density)
    /// or current per mass (Specific).
    /// </summary>
    public enum eCurrentMode
    {
        Normal,
        Density,
        Specific
    }
}
