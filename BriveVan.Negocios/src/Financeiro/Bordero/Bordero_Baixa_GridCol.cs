/*
 * Holds one row of the settlement list. Carregar reads each column under the same name as its
 * property through nameof, so the stored procedure's column aliases must match these property
 * names.
 */
using System;
using System.Data;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Bordero_Baixa_GridCol
    {
        public int GridCol_ID { get; private set; } = 0;
        public string GridCol_Documento { get; private set; } = string.Empty;
        public DateTime GridCol_Emissao { get; private set; } = DateTime.MinValue;
        public DateTime? GridCol_Data_Validacao { get; private set; }
        public string GridCol_Aprovado_Por { get; private set; } = string.Empty;
        public string GridCol_Observacoes { get; private set; } = string.Empty;
        public int GridCol_Titulos_Pendentes { get; private set; } = 0;
        public decimal GridCol_Valor_Pendente { get; private set; } = 0;
        internal void Carregar(DataRow dr)
        {
            GridCol_ID = Convert.ToInt32(dr[nameof(GridCol_ID)]);
            // Document and approver are trimmed, while Observacoes is kept exactly as stored.
            GridCol_Documento = dr[nameof(GridCol_Documento)].ToString()!.Trim();
            GridCol_Emissao = Convert.ToDateTime(dr[nameof(GridCol_Emissao)]);
            // DBNull becomes null, meaning the borderô has not been validated.
            GridCol_Data_Validacao = dr[nameof(GridCol_Data_Validacao)] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr[nameof(GridCol_Data_Validacao)]);
            GridCol_Aprovado_Por = dr[nameof(GridCol_Aprovado_Por)].ToString()!.Trim();
            GridCol_Observacoes = dr[nameof(GridCol_Observacoes)].ToString()!;
            GridCol_Titulos_Pendentes = Convert.ToInt32(dr[nameof(GridCol_Titulos_Pendentes)]);
            GridCol_Valor_Pendente = Convert.ToDecimal(dr[nameof(GridCol_Valor_Pendente)]);
        }
    }
}
