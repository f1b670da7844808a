namespace WinControls.emunType
{
    /// <summary>
    /// Colour scheme of a WinButton.
    /// </summary>
    public enum XPStyle
    {
        Default,
        Silver
    }

    /// <summary>
    /// Outline of a WinButton: Standard has rounded corners, Rectangle square ones.
    /// </summary>
    public enum BtnShape
    {
        Standard,
        Rectangle
    }
}
