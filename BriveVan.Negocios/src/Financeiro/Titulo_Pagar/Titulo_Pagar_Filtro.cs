/*
 * Holds the criteria that Manutencao_Titulo_Pagar_Sintetico.Atualizar_Grid turns into stored
 * procedure parameters. The defaults mean no filter: null objects, empty strings and false flags
 * are sent as empty values, and a zero value range is sent as zeros.
 */
using BriveVan.Objetos;
using System;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar_Filtro
    {
        /// <summary>
        /// Sent as its ordinal (0, 1, 2), so the order of the members matters.
        /// </summary>
        public enum eTipoData
        {
            Vencimento,
            Emissao,
            Quitacao
        }
        /// <summary>
        /// The values are explicit and sent as they are through Desdobramento_Int; -1 selects all
        /// titles.
        /// </summary>
        public enum eDesdobramento
        {
            Exibir_Todos = -1,
            Exibir_Apenas_Titulos_Finais = 1,
            Exibir_Apenas_Titulos_Foram_Desdobrados = 2,
            Exibir_Apenas_Titulos_Oriundos_Desdobramento = 3,
            Exibir_Apenas_Titulos_Nunca_Desdobrados = 4
        }

        public clsFilial Filial { get; set; } = null;
        public eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;
        /// <summary>
        /// Data_Inicial and Data_Final are ignored unless this is true.
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public string Texto_Parcial_Documento { get; set; } = string.Empty;
        public string Texto_Parcial_Descricao { get; set; } = string.Empty;
        public string Texto_Parcial_Observacoes { get; set; } = string.Empty;
        public string Texto_Parcial_Beneficiario { get; set; } = string.Empty;
        /// <summary>
        /// Passed unchanged to the procedure as one VarChar value, as is Centros_Custo_SQL_IN.
        /// </summary>
        public string Fornecedores_SQL_IN { get; set; } = string.Empty;
        public bool Apenas_Posicao_Parcial { get; set; } = false;
        public bool Apenas_Posicao_Pendentes { get; set; } = false;
        public bool Apenas_Posicao_Liquidado { get; set; } = false;
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa { get; set; } = null;
        public string Centros_Custo_SQL_IN { get; set; } = string.Empty;
        public clsCarteira_Titulo Carteira { get; set; } = null;
        public clsTipo_Pagamento Tipo_Pagamento { get; set; } = null;
        public eDesdobramento Desdobramento { get; set; } = eDesdobramento.Exibir_Todos;
        public int Desdobramento_Int
        {
            get
            {
                return (int)Desdobramento;
            }
        }
        /// <summary>
        /// The three range fields are sent only when Faixa_Valor is positive or
        /// Faixa_Valor_Variacao is nonzero; otherwise all three go as 0.
        /// </summary>
        public int Faixa_Valor_Tipo { get; set; } = 0;
        public decimal Faixa_Valor { get; set; } = 0;
        public decimal Faixa_Valor_Variacao { get; set; } = 0;
    }
}
