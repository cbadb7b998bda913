/*
 * Holds the search criteria for a title maintenance screen as plain settable properties: which
 * date to filter on and its range, three position flags, four selected entities, four partial-text
 * fields, a split (desdobramento) choice and a value-range triple. Every property has a default,
 * so a new instance carries a complete set of values. The only computed member is
 * Desdobramento_Int, which turns the split choice into its enum number.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Hibrido
{
    public class Manutencao_Titulo_Hibrido_Filtro
    {
        public enum eTipoData
        {
            Vencimento,
            Emissao,
            Quitacao,
        }

        public eTipoData Tipo_Data { get; set; } = eTipoData.Vencimento;
        /// <summary>
        /// This flag is separate from the two dates, which both default to DateTime.MinValue rather
        /// than being nullable.
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        public bool Apenas_Posicao_Parcial { get; set; } = false;
        public bool Apenas_Posicao_Pendentes { get; set; } = false;
        public bool Apenas_Posicao_Liquidado { get; set; } = false;

        public clsFilial Filial { get; set; }
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa { get; set; }
        public clsCarteira_Titulo Carteira { get; set; }
        public clsTipo_Pagamento Tipo_Pagamento { get; set; }

        public string Texto_Parcial_Documento { get; set; } = string.Empty;
        public string Texto_Parcial_Descricao { get; set; } = string.Empty;
        public string Texto_Parcial_Observacoes { get; set; } = string.Empty;
        public string Texto_Parcial_Parte { get; set; } = string.Empty;

        public enum eDesdobramento
        {
            /// <summary>
            /// Exibir_Todos is -1 and the other members run from 1 to 4, so no member has the value
            /// 0 and default(eDesdobramento) matches no name.
            /// </summary>
            Exibir_Todos = -1,
            Exibir_Apenas_Titulos_Finais = 1,
            Exibir_Apenas_Titulos_Foram_Desdobrados = 2,
            Exibir_Apenas_Titulos_Oriundos_Desdobramento = 3,
            Exibir_Apenas_Titulos_Nunca_Desdobrados = 4,
        }

        public eDesdobramento Desdobramento { get; set; } = eDesdobramento.Exibir_Todos;

        /// <summary>
        /// Returns the enum's raw number. For example, Exibir_Apenas_Titulos_Finais gives 1 and
        /// Exibir_Todos gives -1, so renumbering the members changes what this returns.
        /// </summary>
        public int Desdobramento_Int
        {
            get
            {
                return (int)this.Desdobramento;
            }
        }

        public int Faixa_Valor_Tipo { get; set; } = 0;
        public decimal Faixa_Valor { get; set; } = 0;
        public decimal Faixa_Valor_Variacao { get; set; } = 0;
    }
}
