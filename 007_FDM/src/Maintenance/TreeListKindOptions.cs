namespace FDM.Maintenance
{
    /// <summary>
    /// How a module list for a tree lookup is read: OwnRecordDefault takes the modules with the
    /// default node type of the lookup.
    /// </summary>
    public enum TreeListKindOptions
    {
        OwnRecordDefault
    }
}
