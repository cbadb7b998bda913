/*
 * Keeps the release screen's settings as string values under one key of the current user's
 * registry, opening the key anew on every read and write. Missing keys, missing values and
 * registry errors all read as an empty string, and failed writes are ignored. Each property
 * therefore defines its own default from that empty value. cntRaiz is a fixed root other classes
 * build paths from.
 */
using System;
using Microsoft.Win32;

namespace ValroZa.Release
{
    /// <summary>
    /// Parâmetros da tela em HKCU\Software\CALTARIX Sistemas\BrinoBex\Release. São da máquina e do usuário:
    /// Envio_Configurado diz se o Host_ID e a pasta do host já foram informados.
    /// </summary>
    internal static class clsRelease_Parametros
    {
        private const string cntChave_Registro = "Software\\CALTARIX Sistemas\\BrinoBex\\Release";
        /// <summary>
        /// Fixed rather than stored in the registry; the procedures script path is combined from
        /// it.
        /// </summary>
        public const string cntRaiz = "D:\\CALTARIX\\DevOps";      

        private const string cntVersao_Dev_Padrao = "26.1";

        public static string Versao_Dev
        {
            get
            {
                string sValor = Ler(nameof(Versao_Dev));
                // Empty or whitespace-only falls back to the built-in default version.
                return !string.IsNullOrWhiteSpace(sValor) ? sValor : cntVersao_Dev_Padrao;
            }
            set { Gravar(nameof(Versao_Dev), value); }
        }

        public static string Pasta_Dev
        {
            get { return Ler(nameof(Pasta_Dev)); }
            set { Gravar(nameof(Pasta_Dev), value); }
        }

        public static string Pasta_Pacotes
        {
            get { return Ler(nameof(Pasta_Pacotes)); }
            set { Gravar(nameof(Pasta_Pacotes), value); }
        }

        public static int Host_ID
        {
            // A missing or non-numeric value reads as 0.
            get { return int.TryParse(Ler(nameof(Host_ID)), out int iValor) ? iValor : 0; }
            // Zero or negative is stored as empty, which reads back as 0.
            set { Gravar(nameof(Host_ID), value > 0 ? value.ToString() : string.Empty); }
        }

        public static string Pasta_Host
        {
            get { return Ler(nameof(Pasta_Host)); }
            set { Gravar(nameof(Pasta_Host), value); }
        }

        public static bool Opcao_Gerar_Pacotes
        {
            // On by default: only a stored "0" turns it off, so an empty value counts as on.
            get { return Ler(nameof(Opcao_Gerar_Pacotes)) != "0"; }
            set { Gravar(nameof(Opcao_Gerar_Pacotes), value ? "1" : "0"); }
        }

        public static bool Opcao_Enviar_Pacotes
        {
            // Off by default: only a stored "1" turns it on.
            get { return Ler(nameof(Opcao_Enviar_Pacotes)) == "1"; }
            set { Gravar(nameof(Opcao_Enviar_Pacotes), value ? "1" : "0"); }
        }

        /// <summary>Diz se o Host_ID e a pasta do host já foram informados.</summary>
        public static bool Envio_Configurado
        {
            // Ler never returns null and trims, so a blank folder counts as not informed.
            get { return Host_ID > 0 && Pasta_Host != string.Empty; }
        }

        private static string Ler(string sValor)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(cntChave_Registro))
                {
                    // OpenSubKey gives null when the key is missing; a value that is not a string,
                    // such as a DWORD, also reads as empty.
                    return ((key?.GetValue(sValor) as string) ?? string.Empty).Trim();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        private static void Gravar(string sValor, string sConteudo)
        {
            try
            {
                // CreateSubKey opens the key for writing, creating it when absent.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(cntChave_Registro))
                {
                    // Null is stored as empty and content is trimmed, matching how Ler returns
                    // values.
                    key?.SetValue(sValor, (sConteudo ?? string.Empty).Trim(), RegistryValueKind.String);
                }
            }
            catch
            {
                // Valor não gravado não derruba a tela.
            }
        }
    }
}
