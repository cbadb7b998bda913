/*
 * Keeps per-user updater settings, folder paths and integers, under one fixed subkey of
 * HKEY_CURRENT_USER. Reads open the key read-only and fall back to an empty string or the caller's
 * default when the key, the value or its type is missing, or when any error is raised. Writes go
 * through Gravar, which creates the key when needed and ignores any failure. Folder reads also
 * reject a path that no longer exists on disk.
 */
namespace ValroZa.Updater
{
    internal static class clsUpdater_Registro
    {
        private const string cntChave_Registro = @"Software\CALTARIX Sistemas\BrinoBex\Updater";

        internal static string Ler_Pasta(string sValor)
        {
            try
            {
                using (var objChave = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(cntChave_Registro))
                {
                    var sPasta = objChave?.GetValue(sValor) as string;
                    // A remembered folder that has since been deleted or renamed yields empty, so
                    // callers see it as having no remembered folder.
                    if (string.IsNullOrWhiteSpace(sPasta) || !System.IO.Directory.Exists(sPasta)) return string.Empty;
                    return sPasta;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        internal static void Gravar_Pasta(string sValor, string sPasta)
        {
            // A blank path is skipped, so the folder remembered earlier is kept rather than
            // cleared.
            if (string.IsNullOrWhiteSpace(sPasta)) return;
            Gravar(sValor, sPasta, Microsoft.Win32.RegistryValueKind.String);
        }

        internal static int Ler_Inteiro(string sValor, int iPadrao)
        {
            try
            {
                using (var objChave = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(cntChave_Registro))
                {
                    var objValor = objChave?.GetValue(sValor);
                    // Only a DWord value unboxes as int; a value stored as a string, such as "5",
                    // returns iPadrao instead.
                    return objValor is int i ? i : iPadrao;
                }
            }
            catch
            {
                return iPadrao;
            }
        }

        internal static void Gravar_Inteiro(string sValor, int iValor)
        {
            Gravar(sValor, iValor, Microsoft.Win32.RegistryValueKind.DWord);
        }

        private static void Gravar(string sValor, object objValor, Microsoft.Win32.RegistryValueKind eTipo)
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it on the first write.
                using (var objChave = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cntChave_Registro))
                {
                    objChave?.SetValue(sValor, objValor, eTipo);
                }
            }
            catch
            {
                // A memória de pasta é um conforto de uso, não regra de validação.
            }
        }
    }
}
