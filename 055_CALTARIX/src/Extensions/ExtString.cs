using System;
using System.Data.SqlTypes;

using EVRANO.Funcoes;

namespace CALTARIX.Extensions
{
    public static class ExtString
    {
        /// <summary>
        /// Recebe um valor de um texto que está sendo pesquisado queem SQL e monta um SQL com INST padrão brasileiro, com <br></br>
        /// os acentos sendo comparados com e sem acento. Esse método será utilizado em campos de pesquisa (LIKE) no banco<br></br>
        /// de dados com SQL Server.
        /// </summary>
        /// <param name="sTexto">Texto que será monta o INST.</param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Acento_Inteligente_SQL(this string sTexto)
        {
            // Whitespace is trimmed before building the condition, so " José " and "José" give the
            // same SQL; a null string throws here.
            return BancoDados.Sql.Pegar_Acento_Inteligente_WHERE_SQL(sTexto.Trim());
        }

        /// <summary>
        /// Converte um string (em Base64) para um objeto Image.
        /// </summary>
        /// <param name="sBase64"></param>
        /// <returns></returns>
        public static System.Drawing.Image CALTARIX_Converter_Base64_Para_Image(this string sBase64)
        {
            // Decoding is left entirely to the shared image routine, so its error behaviour on
            // invalid Base64 applies unchanged.
            System.Drawing.Image imgConvertida = Funcoes.Imagens.Converter_Base64_Para_Image(sBase64);
            return imgConvertida;
        }
    }
}
