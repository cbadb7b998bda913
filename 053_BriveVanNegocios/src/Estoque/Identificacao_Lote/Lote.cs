/*
 * Carries one lot row as loaded by Item.Carregar_Lotes; unset values default to empty strings,
 * zero quantities and sizes, and DateTime.MinValue for the date.
 */
using System;

namespace BriveVan.Negocios.Estoque.Identificacao_Lote
{
    public class Lote
    {
        #region Atributos

        #endregion

        #region Propriedades        

        public string GridCol_Klot_Pkey
        {
            get;
            set;
        } = string.Empty;

        public DateTime GridCol_Data
        {
            get;
            set;
        } = DateTime.MinValue;

        public string GridCol_Lote
        {
            get;
            set;
        } = string.Empty;

        public double GridCol_Quantidade
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Nullable, so a lot with no expiry stays null instead of taking a sentinel date.
        /// </summary>
        public DateTime? GridCol_Validade { get; set; } = null;

        public double GridCol_Comprimento
        {
            get;
            set;
        } = 0;

        public double GridCol_Largura
        {
            get;
            set;
        } = 0;

        public string GridCol_Localizacao
        {
            get;
            set;
        } = string.Empty;

        #endregion
    }
}
