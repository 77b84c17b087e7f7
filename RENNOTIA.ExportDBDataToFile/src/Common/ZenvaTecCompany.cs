/*
 * Supplies a second built-in source program with two exports, parties and items, and each export
 * reads its own table. ExportItems builds its list on first read, with the party export first and
 * the item export second. It caches the list in _exportItems, so every later read returns the same
 * list. Each export gives a display name, an output file name and a query whose rows fill that
 * file.
 */
using System.Collections.Generic;

namespace RENNOTIA.ExportDBDataToFile.Common
{
    /// <summary>
    /// Built-in source program whose export list is fixed in code.
    /// </summary>
    public class ZenvaTecCompany : ICompany
    {
        private List<ExportItem> _exportItems;

        public string Name
        {
            get { return "شركت نمونه"; }
        }

        public List<ExportItem> ExportItems
        {
            get
            {
                if (_exportItems == null)
                {
                    // The order of these two Add calls sets the order in which the exports appear
                    // in the list.
                    _exportItems = new List<ExportItem>();
                    _exportItems.Add(ExportItem.ConvertToExportItem(new ZenvaTecExportParty()));
                    _exportItems.Add(ExportItem.ConvertToExportItem(new ZenvaTecExportItem()));
                }
                return _exportItems;
            }
        }
    }
    public class ZenvaTecExportParty : IExportItem
    {
        public string Name
        {
            get { return "طرف حساب"; }
        }

        public string ExportFileName
        {
            get { return "ZenvaTecParty.xls"; }
        }

        public string ExportSqlScript
        {
            get
            {
                // Every row gets Type 1. A p_kind of 'c' sets IsCustomer to 1 and a p_kind of 'v'
                // sets IsVendor to 1; any other value leaves both at 0. Name, address and phone
                // come straight from dbo.Person. The code and balance columns are filled with 0 or
                // empty text.
                return "" +
                       "\r\nSELECT 1 [Type],person.p_code Code,person.p_name FirstName,person.p_family LastName,\r\n" +
                       "(CASE WHEN person.p_kind = 'c' THEN 1\r\n" +
                       "\t\tELSE 0\r\n" +
                       "\t\tEND) IsCustomer,\r\n" +
                       "(CASE WHEN person.p_kind = 'v' THEN 1\r\n" +
                       "\t\tELSE 0\r\n" +
                       "\t\tEND) IsVendor,\r\n" +
                       "0 IsCustomer,'' EconomicCode,'' NationalCode ,0 OpeningBalanceType,0 OpeningBalanceAmount,\r\n" +
                       "'' PostCode,person.p_address [Address],person.p_phone Phone\t\t\r\n" +
                       "FROM DBO.Person person";
            }
        }
    }

    public class ZenvaTecExportItem : IExportItem
    {
        public string Name
        {
            get { return "كالا/خدمت"; }
        }

        public string ExportFileName
        {
            get { return "ZenvaTecItem.xls"; }
        }

        public string ExportSqlScript
        {
            get
            {
                // Every row gets Type 1, the same fixed unit title and the same fixed duty and tax
                // percents. The barcode is cast to varchar, which with no length means SQL
                // Server's default of 30 characters, so it comes out as text. Maximum and minimum
                // are NULL, and the other figures are 0.
                return "" +
                "\r\nSELECT 1 [Type],item.i_code Code,item.i_name Title,CAST(item.i_barCode AS Varchar) BarCode,'' IranCode,'عدد' UnitTitle,\r\n" +
                "2.1 DutyPercent,2.9 TaxPercent,0 ItemDefaultPrice,'' [Description],0 ItemOpeningQuantity,\r\n" +
                "0 ItemOpeningPurchasePrice,NULL MaximumAmount,NULL MinimumAmount,0 TracingOnPurchasePrice,\r\n" +
                "'' CompoundBarcodeCode\r\n" +
                "FROM DBO.item item";
            }
        }
    }
}
