using System.Collections.Generic;

namespace RENNOTIA.ExportDBDataToFile.Common
{
    /// <summary>A source program whose data can be exported: its name and its exports.</summary>
    public interface ICompany
    {
        string Name { get; }
        List<ExportItem> ExportItems { get; }
    }

    /// <summary>One export: its name, the file it writes and the query that fills it.</summary>
    public interface IExportItem
    {
        string Name { get; }
        string ExportFileName { get; }
        string ExportSqlScript { get; }
    }
}
