/*
 * Holds purchase-order search criteria as settable properties, with no logic of its own. Three
 * nested enums give the choices for date kind, confirmation and consumption. Every property starts
 * at a neutral default: empty strings, null object references, zero, false flags,
 * DateTime.MinValue dates, and the Ambos or Emissao enum members.
 */
using System;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Pedidos_Compra_Filtro
    {
        #region Enums
        /// <summary>
        /// Ambos is -1 so it stays apart from 0 and 1, which the other two members use.
        /// </summary>
        public enum eTipo_Confirmacao
        {
            Ambos = -1,
            Nao_Confirmados = 0,
            Confirmados = 1
        }

        public enum eTipo_Data
        {
            Emissao = 0,
            Entrega = 1
        }

        /// <summary>
        /// Unlike eTipo_Confirmacao, the positive state here is 0 and its negation is 1: Consumo is
        /// 0 and Nao_Consumo is 1.
        /// </summary>
        public enum eTipo_Consumo
        {
            Ambos = -1,
            Consumo = 0,
            Nao_Consumo = 1
        }
        #endregion

        #region Properties   
        public Objetos.clsFilial Filial { get; set; } = null;

        public string Pedido { get; set; } = string.Empty;

        public String Nota_Entrada { get; set; } = string.Empty;

        public String Documento_Atendido { get; set; } = string.Empty;

        public String Solicitacao_Cotacao { get; set; } = string.Empty; 

        public decimal ID_Cotacao { get; set; } = decimal.Zero;

        public string Fornecedores_SQL_IN { get; set; } = string.Empty;

        public Objetos.clsProduto Produto { get; set; } = null;

        public eTipo_Data Tipo_Data { get; set; } = eTipo_Data.Emissao;

        /// <summary>
        /// Data_Preenchida starts false, and both dates below start at DateTime.MinValue. Tipo_Data
        /// picks emission or delivery as the date kind for this range.
        /// </summary>
        public Boolean Data_Preenchida { get; set; } = false;

        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        public Boolean Apenas_Origem_Nacional { get; set; } = false;

        public Boolean Apenas_Origem_Importado { get; set; } = false;

        public Boolean Apenas_Itens_Pendentes_ou_Entregues_Parcialmente { get; set; } = false;

        public Boolean Apenas_Itens_Totalmente_Pendentes { get; set; } = false;

        public Boolean Apenas_Itens_Totalmente_Entregues { get; set; } = false;

        public Boolean Apenas_Aprovacao_Aguardando { get; set; } = false;

        public Boolean Apenas_Aprovacao_Aprovados { get; set; } = false;

        public Boolean Apenas_Aprovacao_Rejeitados { get; set; } = false;

        public eTipo_Confirmacao Tipo_Confirmacao { get; set; } = eTipo_Confirmacao.Ambos;

        public Boolean Obs_Item_Uso_Venda { get; set; } = false;
        public Boolean Obs_Item_Uso_Estoque { get; set; } = false;
        public Boolean Obs_Item_Uso_Interno { get; set; } = false;

        /// <summary>
        /// Follows the same pattern as the Data_Preenchida group, for a second range with its own
        /// flag and its own DateTime.MinValue defaults.
        /// </summary>
        public Boolean Data_Criacao_Preenchida { get; set; } = false;

        public DateTime Data_Criacao_Inicial { get; set; } = DateTime.MinValue;

        public DateTime Data_Criacao_Final { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Defaults to Ambos (-1), not to either single state.
        /// </summary>
        public eTipo_Consumo Exibir_Consumo { get; set; } = eTipo_Consumo.Ambos;

        public String Descricao_Parcial { get; set; } = string.Empty;

        public Objetos.clsTipo_Pedido_Compra Tipo_de_Pedido { get; set; } = null;

        public Objetos.clsFuncionario Comprador { get; set; } = null;
        #endregion
    }
}
