using ICSharpCode.SharpZipLib.Zip;

namespace DatabaseSetup
{
    public class ZipHelper
    {
        /// <summary>Extracts every entry of the zip file into the folder; an empty password means none.</summary>
        public void ExtractFilesFromZip(string zipFile, string targetFolder, string password)
        {
            new FastZip { Password = string.IsNullOrEmpty(password) ? null : password }.ExtractZip(zipFile, targetFolder, null);
        }
    }
}
