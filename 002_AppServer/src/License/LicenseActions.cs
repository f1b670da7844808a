namespace AppServer.License
{
    /// <summary>
    /// What the start does after the licence check (LicenseHelper.LicenseAction).
    /// </summary>
    public enum LicenseActions
    {
        Licensed,
        Extension,
        Suspended,
        RequestSubmit,
        Pending
    }

    /// <summary>
    /// The state of this machine's licence, from the local licence file or the database request.
    /// </summary>
    public enum LicenseStatuses
    {
        NotRequestedYet,
        NotApproved,
        Approved,
        Expired
    }
}
