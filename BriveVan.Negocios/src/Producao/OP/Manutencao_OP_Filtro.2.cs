using System;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Agrupa as informações que influenciam no filtro das Ordens de Produção
    /// </summary>
    public class Manutencao_OP_Filtro
    {
        #region "Public Enumerators"

        /// <summary>
        /// Tipo de Busca da Data
        /// </summary>
        public enum eTipo_Data : int
        {
            /// <summary>
            /// Data de Emissão
            /// </summary>
            Emissao = 0,
            /// <summary>
            /// Data de Previsão
            /// </summary>
            Previsao = 1,
            /// <summary>
            /// Data de Conclusão
            /// </summary>
            Conclusao = 2
        }

        /// <summary>
        /// Tipo de Programação de OPs a exibir
        /// </summary>
        public enum eProm_Exibir : int
        {
            /// <summary>
            /// Apenas as programadas
            /// </summary>
            Apenas_Programadas = 0,
            /// <summary>
            /// Apenas as não programadas
            /// </summary>
            Apenas_Nao_Programadas = 1,
            /// <summary>
            /// As parcialmente programadas
            /// </summary>
            Parcialmente_Programadas = 2,
            /// <summary>
            /// Todas as Ordens de Produção contidas na visão
            /// </summary>
            Todas = 3
        }

        /// <summary>
        /// Posição da OP
        /// </summary>
        public enum eOP_Posicao : int
        {
            /// <summary>
            /// Todos
            /// </summary>
            Todos = 0,
            /// <summary>
            /// Totalmente Fabricado
            /// </summary>
            Totalmente_Fabricado = 1,
            /// <summary>
            /// Totalmente Pendente
            /// </summary>
            Totalmente_Pendente = 2,
            /// <summary>
            /// Parcialmente Fabricado e Pendente
            /// </summary>
            Parcialmente_Fabricado_Pendente = 3,
            /// <summary>
            /// Total ou Parcialmente Pendente
            /// </summary>
            Total_ou_Parcialmente_Pendente = 4,
            /// <summary>
            /// Total ou Parcialmente Fabricado
            /// </summary>
            Total_ou_Parcialmente_Fabricado = 5
        }

        #endregion

        #region "Public Properties"

        /// <summary>
        /// Ordem de Produção
        /// </summary>
        public string OP { get; set; } = string.Empty;

        /// <summary>
        /// Pedido de Venda - Nosso Pedido
        /// </summary>
        public string Nosso_Pedido { get; set; } = string.Empty;

        /// <summary>
        /// Pedido de Venda - Pedido do Cliente
        /// </summary>
        public string Pedido_Cliente { get; set; } = string.Empty;

        /// <summary>
        /// Tipo de Ordem de Produção
        /// </summary>
        public clsOrdem_Producao_Tipo Tipo_de_OP { get; set; } = null;

        /// <summary>
        /// Posição da OP
        /// </summary>
        public eOP_Posicao Posicao { get; set; } = eOP_Posicao.Total_ou_Parcialmente_Pendente;

        /// <summary>
        /// Programação a exibir
        /// </summary>
        public string Programacao_Exibir { get; set; } = string.Empty;

        /// <summary>
        /// Tipo de busca da data
        /// </summary>
        public eTipo_Data Tipo_Data { get; set; } = eTipo_Data.Emissao;

        /// <summary>
        /// Se preenche as datas
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;

        /// <summary>
        /// Data Inicial
        /// </summary>
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data Final
        /// </summary>
        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Classificação
        /// </summary>
        public string Classificacao { get; set; } = string.Empty;

        /// <summary>
        /// Produto de Origem
        /// </summary>
        public clsProduto Produto { get; set; } = null;

        /// <summary>
        /// Se exibe o produto de Origem
        /// </summary>
        public bool Exibir_Produto { get; set; } = false;

        /// <summary>
        /// Se exibe ordens em que o Produto de Origem é Matéria-Prima
        /// </summary>
        public bool Item_Fabricado { get; set; } = false;

        /// <summary>
        /// Se exibe ordens em que o produto de origem é produto pai de grade
        /// </summary>
        public bool Produto_Pai_Grade { get; set; } = false;

        /// <summary>
        /// Descrição parcial dos produtos, separada por vírgulas para busca no In
        /// </summary>
        public string Descricao_Parcial_SQL_In { get; set; } = string.Empty;

        #endregion
    }
}
