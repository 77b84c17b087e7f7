/*
 * Shared helpers for the application: a right-aligned message box, saving the company list to an
 * XML file, and the string comparison used by the duplicate check. Companies is the in-memory list
 * that the form checks against and that SaveCompanyToXml writes out.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using RENNOTIA.ExportDBDataToFile.Common;

namespace RENNOTIA.ExportDBDataToFile
{
    public static class Helper
    {
        /// <summary>
        /// This is a bare file name, so it resolves against the process's current directory.
        /// </summary>
        public static readonly string CompaniesXmlFileName = "RENNOTIA.ExportDBDataToFile.xml";
        /// <summary>
        /// Starts as an empty collection whose Company list stays null until something assigns it.
        /// </summary>
        public static CompanyCollection Companies = new CompanyCollection();

        public static void ShowMessage(string text, string caption = "")
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// Serializes the whole collection as indented UTF-8 and replaces any existing file of that
        /// name.
        /// </summary>
        public static void SaveCompanyToXml(CompanyCollection companies)
        {
            var companiesSerializer = new XmlSerializer(typeof(CompanyCollection));
            var companiesSettings = new XmlWriterSettings { Encoding = Encoding.UTF8, Indent = true };
            using (XmlWriter companiesWriter = XmlWriter.Create(CompaniesXmlFileName, companiesSettings))
                companiesSerializer.Serialize(companiesWriter, companies);
        }

        /// <summary>
        /// Compares case-sensitively with the invariant culture. Because this is an extension
        /// method, it can be called on a null string, and two nulls compare equal.
        /// </summary>
        public static bool EqualsString(this string str1, string str2)
        {
            return string.Equals(str1, str2, StringComparison.InvariantCulture);
        }
    }
}
