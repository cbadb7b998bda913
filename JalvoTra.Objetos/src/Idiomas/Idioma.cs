// Missing from the first commit: the strongly typed reader of Idioma.resx (the texts the commands print).
namespace JalvoTra.Objetos.Idiomas
{
    /// <summary>
    /// Returns localized message texts by key from an embedded resource set, all through one shared
    /// ResourceManager. Each property does a fresh GetString lookup on every read and passes the
    /// current value of Culture. When Culture is null, the lookup uses the thread's current UI
    /// culture. A key that is missing from every fallback culture yields null.
    /// </summary>
    internal static class Idioma
    {
        /// <summary>
        /// The base name must match the full name of the embedded resource in this assembly, or the
        /// first property read throws MissingManifestResourceException.
        /// </summary>
        private static readonly System.Resources.ResourceManager resourceMan = new System.Resources.ResourceManager("JalvoTra.Objetos.Idiomas.Idioma", typeof(Idioma).Assembly);

        /// <summary>
        /// Every property shares this, so one assignment changes the language of all later reads
        /// across the process.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string ArquivoInvalido => resourceMan.GetString("ArquivoInvalido", Culture);
        internal static string CaminhoInvalido => resourceMan.GetString("CaminhoInvalido", Culture);
        internal static string ErroLogon => resourceMan.GetString("ErroLogon", Culture);
        internal static string InvalidCommand => resourceMan.GetString("InvalidCommand", Culture);
        internal static string LogonObrigatorio => resourceMan.GetString("LogonObrigatorio", Culture);
        internal static string Pass => resourceMan.GetString("Pass", Culture);
        internal static string Pause => resourceMan.GetString("Pause", Culture);
        internal static string SintaxeError => resourceMan.GetString("SintaxeError", Culture);
        internal static string Sobrescrever => resourceMan.GetString("Sobrescrever", Culture);
        internal static string User => resourceMan.GetString("User", Culture);
        internal static string UsuarioJaLogado => resourceMan.GetString("UsuarioJaLogado", Culture);
        internal static string UsuarioNaoLogado => resourceMan.GetString("UsuarioNaoLogado", Culture);
        internal static string caltarix_zip_file_Concluido => resourceMan.GetString("caltarix_zip_file_Concluido", Culture);
        internal static string caltarix_zip_file_Trabalhando => resourceMan.GetString("caltarix_zip_file_Trabalhando", Culture);
    }
}
