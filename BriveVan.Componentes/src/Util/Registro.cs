/*
 * Reads and writes string settings under HKEY_CURRENT_USER\Software\ATMOS.1 in the Windows
 * registry, and Pegar_Indice builds on Pegar to return a list index kept within bounds.
 */
using Microsoft.Win32;

namespace BriveVan.Componentes.Util {
    public static class Registro {

        private const string myCnt_userRoot = "HKEY_CURRENT_USER";
        private const string myCnt_subkey   = "Software\\ATMOS.1";
        private const string myCnt_keyName  = "HKEY_CURRENT_USER" + "\\" + "Software\\ATMOS.1";

        public static void Setar(string sChave, string sValor) {
            Microsoft.Win32.Registry.SetValue(myCnt_keyName, sChave, sValor, RegistryValueKind.String);
        }

        public static string Pegar(string sChave) {
            string ret = string.Empty;
            try {
                // GetValue returns null when the key itself is absent, so ToString throws and the
                // catch turns that into an empty string; a missing value under an existing key
                // yields the empty default directly.
                ret = Microsoft.Win32.Registry.GetValue(myCnt_keyName, sChave, string.Empty).ToString();
            } catch {
                ret = string.Empty;
            }
            return ret;
        }

        public static int Pegar_Indice(string sChave, int iPadrao, int iQuantidade_Itens) {
            int iIndice;

            if (int.TryParse(Pegar(sChave), out iIndice) == false) {
                return iPadrao;
            }

            // Valid indices run from 0 to iQuantidade_Itens - 1, so with 5 items a stored "7" or
            // "-1" falls back to iPadrao.
            if (iIndice < 0 || iIndice >= iQuantidade_Itens) {
                return iPadrao;
            }

            return iIndice;
        }

    }
}
