namespace Client.GUI.Base.Data
{
    /// <summary>
    /// Whether the main window stays above other windows.
    /// </summary>
    public enum TopmostType
    {
        Never,
        Always
    }
}
