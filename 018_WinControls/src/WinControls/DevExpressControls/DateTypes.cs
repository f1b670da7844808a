namespace WinControls.DevExpressControls
{
    /// <summary>
    /// What a DevDateEdit shows and edits: DevDateEdit.DateFormat maps Date, DateTime, Time and
    /// MonthYear to their formats; every other value shows the general date and short time.
    /// </summary>
    public enum DateTypes
    {
        Default,
        None,
        Normal,
        Date,
        DateTime,
        Time,
        Month,
        MonthYear,
        Gregorian,
        GeorgianDate,
        DateTime_Date,
        Tas_Date,
        Both,
        OnlyDays
    }
}
