namespace TalvoVia
{
    /// <summary>
    ///  What the .NET 6+ Windows Forms SDK generates, written out for net48.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
