namespace SMO
{
    /// <summary>The grouping folders under a schema or a table in the tree.</summary>
    public enum TreeNodeType
    {
        Tables,
        Views,
        StoredProcedures,
        Functions,
        Columns,
        ForeignKeys,
        Triggers,
        Indexes
    }

    /// <summary>The statement a foreign key's message is written for.</summary>
    public enum FkKeyword
    {
        Insert,
        Update,
        Delete
    }
}
