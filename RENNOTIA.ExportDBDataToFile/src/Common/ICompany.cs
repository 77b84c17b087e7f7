/*
 * XML-serializable shapes for stored source programs. A CompanyCollection holds Company entries,
 * and each Company holds a name and its ExportItem entries. The attributes fix the element names,
 * so the file nests as Companies/Company/ExportItems/ExportItem.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RENNOTIA.ExportDBDataToFile.Common
{
    [Serializable]
    public class Company : ICompany
    {
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlArray("ExportItems")]
        [XmlArrayItem("ExportItem", typeof(ExportItem))]
        public List<ExportItem> ExportItems { get; set; }
    }

    [Serializable]
    public class CompanyCollection
    {
        [XmlArray("Companies")]
        [XmlArrayItem("Company", typeof(Company))]
        public List<Company> Company { get; set; }
    }

    [Serializable]
    public class ExportItem : IExportItem
    {
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("ExportFileName")]
        public string ExportFileName { get; set; }
        [XmlElement("ExportSqlScript")]
        public string ExportSqlScript { get; set; }

        /// <summary>
        /// An object that is already an ExportItem is returned as it is, not copied. Any other
        /// IExportItem has its three values read once into a new ExportItem.
        /// </summary>
        public static ExportItem ConvertToExportItem(IExportItem exportItem)
        {
            if (exportItem is ExportItem)
                return (ExportItem)exportItem;
            else
                return new ExportItem()
                    {
                        Name = exportItem.Name,
                        ExportFileName = exportItem.ExportFileName,
                        ExportSqlScript = exportItem.ExportSqlScript
                    };
        }
    }
}
