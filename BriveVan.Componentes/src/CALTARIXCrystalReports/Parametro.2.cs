/*
 * Holds one report parameter name and value, which the renderer wraps in a discrete parameter
 * value. The value starts as null, and the DateTime constructor stores text rather than a date.
 */
using System;

namespace BriveVan.Componentes.CALTARIXCrystalReports
{
    public class Parametro
    {
        public string CALTARIX_Nome_Parametro { get; set; } = string.Empty;
        public object CALTARIX_Valor { get; set; } = null;

        public Parametro() { }
        public Parametro(string sNome_Parametro, object sValor)
        {
            CALTARIX_Nome_Parametro = sNome_Parametro;
            CALTARIX_Valor = sValor;
        }
        public Parametro(string sNome_Parametro, DBNull Valor)
        {
            CALTARIX_Nome_Parametro = sNome_Parametro;
            CALTARIX_Valor = Valor;
        }
        /// <summary>
        /// HH gives 24-hour time, so a value at 2 PM is written with hour 14.
        /// </summary>
        public Parametro(string sNome_Parametro, DateTime Valor)
        {
            CALTARIX_Nome_Parametro = sNome_Parametro;
            CALTARIX_Valor = Valor.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
