using Data.VO.Resources;

namespace Data.VO.Accounts
{
    /// <summary>
    /// Display text comes from LocalResources using each member's key.
    /// </summary>
    [DescriptionResourceClass(typeof(LocalResources))]
    public enum BalanceTypes
    {
        [DescriptionResourceKey("AccountVO_Styles_Debit")]
        DebitBalance,
        [DescriptionResourceKey("AccountVO_Styles_Credit")]
        CreditBalance
    }

    /// <summary>
    /// Order sets the underlying values: CostCenter is 0, Project is 1.
    /// </summary>
    public enum ReportTypes
    {
        CostCenter,
        Project
    }
}
