/*
 * Validates e-mail, CNPJ and CPF values by delegating to CALTARIX string extensions, strips
 * punctuation from document numbers, and holds regex patterns for masked CNPJ, CPF, CEP and NCM
 * text. Limpar_CNPJ_CPF calls Eh_CNPJ_Valido to decide how much to strip.
 */
using CALTARIX.Extensions;

namespace CALTARIX.Funcoes
{
    public class Documentos
    {
        #region Constantes
        /// <summary>
        /// The CNPJ mask accepts letters or digits in the first twelve positions but only digits in
        /// the final two.
        /// </summary>
        public const string cntRegEx_EditMask_CNPJ = @"[A-Z0-9]{2}\.[A-Z0-9]{3}\.[A-Z0-9]{3}\/[A-Z0-9]{4}\-\d{2}";
        public const string cntRegEx_EditMask_CPF = @"\d{3}\.\d{3}\.\d{3}\-\d{2}";
        public const string cntRegEx_EditMask_CEP = @"\d{5}-\d{3}";
        public const string cntRegEx_EditMask_NCM = @"\d{4}\.\d{2}\.\d{2}";
        #endregion

        public static bool Eh_Email_Valido(string sEmail)
        {
            return sEmail.CALTARIX_Eh_Email_Valido(false);
        }

        /// <summary>
        /// Função que diz se um CNPJ é válido ou não
        /// </summary>
        public static bool Eh_CNPJ_Valido(string sCNPJ)
        {
            return sCNPJ.CALTARIX_Eh_CNPJ_Valido();
        }

        /// <summary>
        /// Função que retira toda a sugeira do CNPJ/CPF (-,.,/)
        /// </summary>
        public static string Limpar_CNPJ_CPF(string sDocumento)
        {
            // A valid CNPJ keeps its letters; any other input is reduced to digits only.
            if (Eh_CNPJ_Valido(sDocumento))
                return Texto.Pegar_Alfanumericos(sDocumento);
            else
                return Texto.Pegar_Numeros(sDocumento);
        }

        public static string Limpar_Chave_Acesso(string sId)
        {
            var sChave = Texto.Pegar_Alfanumericos(sId);

            int iContador = 0;
            // Skips leading non-digits after cleanup, so "ABC123" becomes "123"; text with no
            // digits yields an empty string.
            while (iContador < sChave.Length && (sChave[iContador] < '0' || sChave[iContador] > '9'))
                iContador++;

            return sChave.Substring(iContador);
        }


        public static bool Eh_CPF_Valido(string sCPF)
        {
            return sCPF.CALTARIX_Eh_CPF_Valido();
        }
    }
}
