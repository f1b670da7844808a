namespace Business
{
    /// <summary>
    /// The values of the IsDefault flag that properties store as a number.
    /// </summary>
    public enum IsDefault
    {
        No = 0,
        Yes = 1
    }
}
