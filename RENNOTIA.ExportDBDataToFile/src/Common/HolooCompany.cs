/*
 * Provides a built-in source program whose display name is fixed in code and whose export list
 * holds one entry, the item export. ExportItems builds that list on first read and keeps it in
 * _exportItems, so later reads return the same list object. Each export class supplies a display
 * name, an output file name and the SQL query whose result becomes that file's rows.
 */
using System.Collections.Generic;

namespace RENNOTIA.ExportDBDataToFile.Common
{
    public class HolooCompany : ICompany
    {
        private List<ExportItem> _exportItems;

        public string Name
        {
            get { return "هلو"; }
        }

        public List<ExportItem> ExportItems
        {
            get
            {
                // On the first read, ConvertToExportItem copies the item export's three values
                // into a plain ExportItem, so the list holds the serializable type.
                if (_exportItems == null)
                {
                    _exportItems = new List<ExportItem>();
                    _exportItems.Add(ExportItem.ConvertToExportItem(new HolooExportItem()));
                }
                return _exportItems;
            }
        }
    }
    public class HolooExportParty : IExportItem
    {
        public string Name
        {
            get { return "طرف حساب"; }
        }

        public string ExportFileName
        {
            get { return "HolooParty.xls"; }
        }

        public string ExportSqlScript
        {
            get
            {
                return "";
            }
        }
    }

    public class HolooExportItem : IExportItem
    {
        public string Name
        {
            get { return "كالا/خدمت"; }
        }

        public string ExportFileName
        {
            get { return "HolooItem.xls"; }
        }

        public string ExportSqlScript
        {
            get
            {
                // Rows whose Model equals the marker text get type 2 and all others get type 1; a
                // null Model counts as empty. A negative opening stock is clamped to 0, so -5
                // becomes 0 and 12 stays 12. The LEFT JOIN keeps articles with no matching unit
                // code and gives them a null UnitTitle. Columns with no source are filled with
                // NULL or 0.
                return "" +
                       "SELECT\r\n" +
                       "(CASE WHEN (IsNull(Model, '') = '#*Not_Article*#') THEN  2 ELSE 1 END) AS ItemType,\r\n" +
                       "A.A_Code Code,\r\n" +
                       "A.A_Name Title,\r\n" +
                       "NULL BarCode,\r\n" +
                       "NULL IranCode,\r\n" +
                       "U.Unit_Name UnitTitle,\r\n" +
                       "A.Scot DutyPercent,\r\n" +
                       "A.Levy TaxPercent,\r\n" +
                       "0 ItemDefaultPrice,\r\n" +
                       "A.Attribute [Description],\r\n" +
                       "(CASE WHEN A.First_exist < 0 THEN 0\r\n" +
                       "\t\tELSE A.First_exist\r\n" +
                       "END) ItemOpening_Quantity,\r\n" +
                       "A.Buy_Price ItemOpening_PurchasePrice,\r\n" +
                       "A.a_max MaximumAmount,\r\n" +
                       "A.a_min MinimumAmount,\r\n" +
                       "0 TracingOnPurchasePrice,\r\n" +
                       "NULL CompoundBarcodeCode\r\n" +
                       "FROM dbo.ARTICLE AS A \r\n" +
                       "\tLEFT JOIN dbo.UNIT U on A.vahedcode = U.unit_code";
            }
        }
    }
}
