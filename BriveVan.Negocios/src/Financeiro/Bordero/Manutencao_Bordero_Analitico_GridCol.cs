/*
 * Holds one row of the analytic borderô grid as filled by
 * Manutencao_Bordero_Analitico.Atualizar_Grid. Text defaults to empty and dates to
 * DateTime.MinValue, so only the validation date and the bank request number can be null.
 */
using System;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public class Manutencao_Bordero_Analitico_GridCol
    {
        #region Properties

        public Int32 GridCol_ID { get; set; }
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public String GridCol_Bordero { get; set; } = String.Empty;
        /// <summary>
        /// Null when the source column is null.
        /// </summary>
        public DateTime? GridCol_Data_Validacao { get; set; }
        public String GridCol_Aprovado_Por { get; set; } = String.Empty;
        public String GridCol_Observacoes { get; set; } = String.Empty;

        public Int32 GridCol_Brti_ID { get; set; }
        public Int32 GridCol_Titulo_ID { get; set; }

        public String GridCol_Titulo_Pkey { get; set; } = String.Empty;
        public String GridCol_Documento { get; set; } = String.Empty;
        public String GridCol_Cedente { get; set; } = String.Empty;
        public String GridCol_Grupo_Conta_Fluxo { get; set; } = String.Empty;
        public String GridCol_Conta_Fluxo { get; set; } = String.Empty;
        public DateTime GridCol_Vencimento { get; set; } = DateTime.MinValue;
        public String GridCol_Descricao { get; set; } = String.Empty;

        public Decimal GridCol_Valor_Emissao { get; set; }
        public Decimal GridCol_Valor_Liquido { get; set; }
        public Decimal GridCol_Valor_Quitado { get; set; }
        public Decimal GridCol_Valor_Autorizado { get; set; }
        /// <summary>
        /// Approval is kept as the text returned by the procedure, not as a flag.
        /// </summary>
        public String GridCol_Aprovado { get; set; } = String.Empty;

        //Última requisição de pagamento encadeada ao título. Vazio quando o borderô nunca foi para o banco
        public String GridCol_Banco_Forma { get; set; } = String.Empty;
        /// <summary>
        /// Null when there is no bank data or the request column is null.
        /// </summary>
        public Int64? GridCol_Banco_Requisicao { get; set; }
        /// <summary>
        /// Situation text produced by Manutencao_Bordero_Envios_GridCol.Texto_Situacao_Item from
        /// the trimmed code.
        /// </summary>
        public String GridCol_Banco_Situacao { get; set; } = String.Empty;
        public String GridCol_Banco_Estado { get; set; } = String.Empty;
        public String GridCol_Banco_Erro { get; set; } = String.Empty;

        #endregion
    }
}
