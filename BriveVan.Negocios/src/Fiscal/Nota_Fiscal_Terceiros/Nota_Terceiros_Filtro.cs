/*
 * Carries the search criteria that Manutencao_Nota_Terceiros_Analitico turns into stored procedure
 * parameters. A null reference, a blank string or a false Data_Preenchida means that criterion is
 * not applied.
 */
using System;
namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Nota_Terceiros_Filtro
    {
        /// <summary>
        /// These enums are sent as their int values, so the numbers here must match what the
        /// procedure expects.
        /// </summary>
        public enum eAuditoria_SPED : int
        {
            Todos = 0,
            Auditados = 1,
            Nao_Auditados = 2
        }

        public enum eTipo_Data : int
        {
            Emissao = 0,
            Entrada = 1
        }

        public enum eTipo_Emitente : int
        {
            Cliente = 0,
            Fornecedor = 1
        }

        public BriveVan.Objetos.clsFilial Filial { get; set; }

        /// <summary>
        /// Defaults to Fornecedor, so only Fornecedor_SQL_IN is sent unless this is switched to
        /// Cliente.
        /// </summary>
        public eTipo_Emitente Tipo_Emitente { get; set; } = eTipo_Emitente.Fornecedor;

        public string Cliente_SQL_IN { get; set; } = string.Empty;

        public string Fornecedor_SQL_IN { get; set; } = string.Empty;

        public string Produtos_SQL_IN { get; set; } = string.Empty;

        public BriveVan.Objetos.clsTipo_Movimento Tipo_Movimento { get; set; }
        
        public eTipo_Data Tipo_Data { get; set; }

        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Must be true for Data_Inicial and Data_Final to be used; both dates are ignored while it
        /// is false.
        /// </summary>
        public bool Data_Preenchida { get; set; }

        public string Serie { get; set; } = string.Empty;

        public string Arquivo { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Pedido_Origem { get; set; } = string.Empty;

        public string Lote { get; set; } = string.Empty;

        public string CFOP { get; set; } = string.Empty;

        public string Serie_Modelo { get; set; } = string.Empty;

        public bool Apenas_Quarentena_Requisitos { get; set; }
        
        public eAuditoria_SPED Auditoria_SPED { get; set; }

    }
}
