namespace DatabaseSetup
{
    public enum Language
    {
        Farsi,
        English
    }

    /// <summary>The logged-in server and user, and the language the program speaks.</summary>
    public static class Session
    {
        public static Language Language { get; set; }
        public static string Server { get; set; }
        public static string User { get; set; }
        public static string Password { get; set; }
    }
}
