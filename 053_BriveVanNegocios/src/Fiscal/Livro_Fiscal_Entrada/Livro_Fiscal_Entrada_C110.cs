/*
 * Wraps a clsInformacao_Complementar_Documento_Fiscal and exposes its Codigo, Descricao and ID as
 * read-only pass-through properties, beside a separate free-text Informacao_Complementar.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using EVRANO;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    public class Livro_Fiscal_Entrada_C110
    {
        public string Codigo
        {
            get
            {
                return Informacao_Complementar_Documento_Fiscal.Codigo;
            }
        }
        public string Descricao
        {
            get
            {
                return Informacao_Complementar_Documento_Fiscal.Descricao;
            }
        }
        public string ID
        {
            get
            {
                return Informacao_Complementar_Documento_Fiscal.ID;
            }
        }

        /// <summary>
        /// Starts null, so it must be assigned before Codigo, Descricao or ID are read, because
        /// each of those getters dereferences it directly.
        /// </summary>
        public clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal { get; set; } = null;
        public string Informacao_Complementar { get; set; } = string.Empty;
    }
}
