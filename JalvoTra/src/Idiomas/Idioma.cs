// Missing from the first commit: the strongly typed reader of Idioma.resx (the texts the commands print).
namespace JalvoTra.Idiomas
{
    internal static class Idioma
    {
        private static readonly System.Resources.ResourceManager resourceMan = new System.Resources.ResourceManager("JalvoTra.Idiomas.Idioma", typeof(Idioma).Assembly);

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string NoUser => resourceMan.GetString("NoUser", Culture);
    }
}
