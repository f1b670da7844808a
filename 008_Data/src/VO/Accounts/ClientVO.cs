namespace Data.VO.Accounts
{
    /// <summary>
    /// The client of a touch-screen order; the order screen imports its static members
    /// (using static Data.VO.Accounts.ClientVO).
    /// </summary>
    public class ClientVO
    {
    }
}
