namespace Business
{
    /// <summary>
    /// Further message sets of the business rules; each member stands for the numbered message of
    /// the same meaning.
    /// </summary>
    public static class DataEnums
    {
        public enum AccountAllocationExceptions
        {
            exAccountItem = (int)BEException.MessageNumber.SelectAccount
        }
    }
}
