/*
 * Normalizes values read from a database and builds accent-insensitive search text for SQL.
 * Ajustar_Valor maps null, DBNull and blank strings to a default chosen by the caller, which is an
 * empty string when none is given. It trims other strings and returns non-string values unchanged.
 * The Sql helper rewrites a search term so that each vowel or C matches any of its accented forms.
 */
using System;
using Microsoft.Data.SqlClient;

namespace CALTARIX.Funcoes
{
    public static class BancoDados
    {
        public static object Ajustar_Valor(object valor)
        {
            return _Ajustar_Valor(valor, string.Empty);
        }

        public static object Ajustar_Valor(object valor, object retornoPadrao)
        {
            return _Ajustar_Valor(valor, retornoPadrao);
        }

        /// <summary>
        /// Example: "  abc " gives "abc", "   " and DBNull.Value give the default, and 42 comes
        /// back as 42.
        /// </summary>
        private static object _Ajustar_Valor(object objValor, object retornoPadrao)
        {
            if (objValor == null || objValor == DBNull.Value)
            {
                return retornoPadrao;
            }

            if (objValor is string str)
            {
                return string.IsNullOrWhiteSpace(str) ? retornoPadrao : str.Trim();
            }

            return objValor ?? retornoPadrao;
        }

        public static class Sql
        {
            /// <summary>
            /// The text is upper-cased first, so only capital letters need mapping. Each letter
            /// then becomes a bracket set, so "joão" becomes "J[OÕÓÒÔÖ][AÃÁÀÂÄ][OÕÓÒÔÖ]", the set
            /// syntax a SQL Server LIKE pattern accepts.
            /// </summary>
            public static string Pegar_Acento_Inteligente_WHERE_SQL(string sTexto_Buscado)
            {
                sTexto_Buscado = sTexto_Buscado.ToUpper();

                // 'ÿ' serves as a temporary marker below, so any 'ÿ' already in the text is turned
                // into a space first and cannot be expanded by mistake.
                sTexto_Buscado = sTexto_Buscado.Replace('ÿ', ' ');
                // A
                sTexto_Buscado = sTexto_Buscado.Replace('A', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ã', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Á', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('À', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Â', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ä', 'ÿ');
                // Each group first collapses all its letters to the marker and only then expands
                // the marker. Replacing the letters directly with the set would re-replace the
                // accented letters inside a set that was inserted earlier in the same group.
                sTexto_Buscado = sTexto_Buscado.Replace('ÿ'.ToString(), @"[AÃÁÀÂÄ]");
                // E
                sTexto_Buscado = sTexto_Buscado.Replace('E', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('É', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('È', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ê', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ë', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('ÿ'.ToString(), @"[EÉÈÊË]");
                // I
                sTexto_Buscado = sTexto_Buscado.Replace('I', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Í', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ì', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Î', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ï', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('ÿ'.ToString(), @"[IÍÌÎÏ]");
                // O
                sTexto_Buscado = sTexto_Buscado.Replace('O', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Õ', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ó', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ò', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ô', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ö', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('ÿ'.ToString(), @"[OÕÓÒÔÖ]");
                // U
                sTexto_Buscado = sTexto_Buscado.Replace('U', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ú', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ù', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Û', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ü', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('ÿ'.ToString(), @"[UÚÙÛÜ]");
                // C
                sTexto_Buscado = sTexto_Buscado.Replace('C', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('Ç', 'ÿ');
                sTexto_Buscado = sTexto_Buscado.Replace('ÿ'.ToString(), @"[CÇ]");

                return sTexto_Buscado;
            }
        }
    }
}
