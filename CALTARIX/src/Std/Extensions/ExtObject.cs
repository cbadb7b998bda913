using System;

namespace CALTARIX.Std.Extensions
{
    /// <summary>
    /// Classe que implementa métodos de extensão para da a classe object
    /// </summary>
    public static class ExtObject
    {
        /// <summary>
        /// Pega uma string de um objeto, cast em string. Função utilizada com DataSets e DBNull.Value
        /// </summary>
        /// <param name="info">Objeto</param>
        /// <returns>Retorna uma string do objeto passado</returns>
        public static string CALTARIX_Pegar_String_To_String(this object info)
        {
            // Both a null reference and DBNull.Value from a DataRow field map to an empty string,
            // so callers never get an exception for missing database values.
            if (info == null)
                return string.Empty;
            else if (info.Equals(DBNull.Value))
                return string.Empty;
            else
                return info.ToString();
        }

        /// <summary>
        /// Pega uma string de um objeto, cast em DateTime. Função utilizada com DataSets e DBNull.Value
        /// </summary>
        /// <param name="info">Objeto</param>
        /// <param name="sFormato">formato do date time</param>
        /// <returns>Retorna uma string do objeto passado</returns>
        public static string CALTARIX_Pegar_DateTime_To_String(this object info, string sFormato)
        {
            // Empty and DBNull give an empty string before any conversion; any other value must be
            // convertible by Convert.ToDateTime or it throws, and the text is formatted with the
            // current culture.
            if (info == null)
                return string.Empty;
            else if (info.Equals(DBNull.Value))
                return string.Empty;
            else
                return Convert.ToDateTime(info).ToString(sFormato);
        }

        /// <summary>
        /// Pega uma string de um objeto, cast em Double. Função utilizada com DataSets e DBNull.Value
        /// </summary>
        /// <param name="info">Objeto</param>
        /// <param name="sFormato">formato do número</param>
        /// <returns>Retorna uma string do objeto passado</returns>
        public static string CALTARIX_Pegar_Double_To_String(this object info, string sFormato)
        {
            if (info == null)
                return string.Empty;
            else if (info.Equals(DBNull.Value))
                return string.Empty;
            else
                return Convert.ToDouble(info).ToString(sFormato);
        }

    }
}
