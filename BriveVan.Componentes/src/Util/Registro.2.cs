/*
 * Writes and reads string values under one fixed key in the current user's registry hive, and
 * reads a stored value back as a bounded list index. Pegar_Indice builds on Pegar, which turns any
 * read failure into an empty string.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace BriveVan.Componentes.Util
{
    public static class Registro
    {
        const string myCnt_userRoot = "HKEY_CURRENT_USER";
        const string myCnt_subkey = "Software\\ATMOS.1";
        const string myCnt_keyName = myCnt_userRoot + "\\" + myCnt_subkey;

        public static void Setar(string sChave, string sValor)
        {
            Registry.SetValue(myCnt_keyName, sChave, sValor, RegistryValueKind.String);
        }

        public static string Pegar(string sChave)
        {
            string sRetorno = string.Empty;

            try
            {
                // When the value is absent GetValue returns the empty-string default, but when the
                // subkey itself is absent it returns null, so ToString throws and the catch yields
                // an empty string.
                sRetorno = Registry.GetValue(myCnt_keyName, sChave, string.Empty).ToString();
            }
            catch (Exception)
            {
                sRetorno = string.Empty;
            }

            return sRetorno;

        }

        public static int Pegar_Indice(string sChave, int iPadrao, int iQuantidade_Itens)
        {
            int iRetorno;

            // Example: stored "3" with 3 items returns iPadrao, since valid indexes are 0 to 2;
            // empty or non-numeric text also falls back to iPadrao.
            if (!int.TryParse(Registro.Pegar(sChave), out iRetorno))
                return iPadrao;
            else
                if (iRetorno < 0)
                    return iPadrao;
                else
                    if (iRetorno >= iQuantidade_Itens)
                        return iPadrao;
                    else
                        return iRetorno;
        }
    }
}
