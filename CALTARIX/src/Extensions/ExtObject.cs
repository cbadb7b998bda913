using System;

namespace CALTARIX.Extensions
{
    /// <summary>
    /// Every method here treats null and DBNull alike, returning an empty string.
    /// </summary>
    public static class ExtObject
    {
        /// <summary>
        /// Método para converter um objeto para string.
        /// </summary>
        /// <param name="info">Object</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_String_To_String(this object info)
        {
            if (info == null)
            {
                return string.Empty;
            }
            else if (info.Equals(DBNull.Value))
            {
                return string.Empty;
            }
            else
            {
                return info.ToString();
            }
        }

        /// <summary>
        /// Método para converter um objeto para string.
        /// </summary>
        /// <param name="info">Object</param>
        /// <param name="sFormato">Formato da data para ser convertida.</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_DateTime_To_String(this object info, string sFormato)
        {
            if (info == null)
            {
                return string.Empty;
            }
            else if (info.Equals(DBNull.Value))
            {
                return string.Empty;
            }
            else
            {
                // A string value is parsed with the current culture, and a value that is not a
                // date throws.
                return Convert.ToDateTime(info).ToString(sFormato);
            }
        }

        /// <summary>
        /// Método para converter um objeto para string.
        /// </summary>
        /// <param name="info">Object</param>
        /// <param name="sFormato">Formato do número para ser convertido.</param>
        /// <returns>string</returns>		
        public static string CALTARIX_Pegar_Double_To_String(this object info, string sFormato)
        {
            if (info == null)
            {
                return string.Empty;
            }
            else if (info.Equals(DBNull.Value))
            {
                return string.Empty;
            }
            else
            {
                // Both the conversion and sFormato use the current culture, and a decimal may lose
                // precision in the double.
                return Convert.ToDouble(info).ToString(sFormato);
            }
        }

        /// <summary>
        /// Converte um objeto para booleano de forma segura.
        /// Aceita "1", "true", "yes" (insensível a maiúsculas/minúsculas) como verdadeiro.
        /// Qualquer outra coisa retorna falso.
        /// </summary>
        /// <param name="value">Valor</param>
        public static bool CALTARIX_ToBoolSafe(this object value)
        {
            if (value == null)
                return false;

            // se já for bool, retorna direto
            if (value is bool boolValue)
                return boolValue;

            // converte para string e normaliza
            string strValue = Convert.ToString(value)?.Trim().ToLower();

            return strValue == "1" || strValue == "true" || strValue == "yes";
        }
    }
}
