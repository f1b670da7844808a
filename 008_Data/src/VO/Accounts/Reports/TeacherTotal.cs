namespace Data.VO.Accounts.Reports
{
    /// <summary>
    /// The report totals slot of a ledger line (TeacherVO.TeacherTotal); not mapped.
    /// </summary>
    public class TeacherTotal
    {
    }
}
