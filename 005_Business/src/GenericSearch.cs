namespace Business
{
    /// <summary>
    /// The fixed search texts that the lookups take: EMPTY matches every code.
    /// </summary>
    public static class GenericSearch
    {
        public static class Starts
        {
            public const string EMPTY = "";
        }
    }
}
