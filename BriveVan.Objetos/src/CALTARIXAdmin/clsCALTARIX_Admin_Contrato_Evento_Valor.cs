/*
 * Holds one value entry: a decimal amount, the date it applies from and free-text notes, with
 * MinValue and empty text meaning unset.
 */
using System;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Contrato_Evento_Valor
    {
        #region Atributos
        public decimal Valor { get; set; }

        public DateTime Inicio { get; set; } = DateTime.MinValue;

        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Construtores
        public clsCALTARIX_Admin_Contrato_Evento_Valor() { }
        #endregion
    }
}
