namespace DatabaseSetup
{
    /// <summary>A company database, shown by its title in the session's language.</summary>
    public class SgDatabaseInfo
    {
        public string Name { get; set; }
        public string PersianTitle { get; set; }
        public string EnglishTitle { get; set; }

        public override string ToString()
        {
            return Session.Language == Language.Farsi ? PersianTitle : EnglishTitle;
        }
    }
}
