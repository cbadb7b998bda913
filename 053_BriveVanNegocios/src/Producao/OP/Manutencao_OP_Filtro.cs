/*
 * Holds the filter criteria for production order maintenance and has no logic of its own. It
 * carries free-text fields for the order number, the customer and internal order numbers and the
 * classification. Order type and product are object references that start as null. Enum choices
 * set the order's fabrication position and which date a date range applies to.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP
{
    public class Manutencao_OP_Filtro
    {
        public enum eTipo_Data { Emissao, Previsao, Conclusao}
        public enum eOP_Posicao { Todos, Totalmente_Fabricado, Totalmente_Pendente, Parcialmente_Fabricado_Pendente, Total_ou_Parcialmente_Pendente, Total_ou_Parcialmente_Fabricado }
        public enum eProm_Exibir { Apenas_Programadas, Apenas_Nao_Programadas, Parcialmente_Programadas, Todas }

        public Manutencao_OP_Filtro() { }

        public string OP { get; set; } = string.Empty;
        public string Nosso_Pedido { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public clsOrdem_Producao_Tipo Tipo_de_OP { get; set; } = null;
        /// <summary>
        /// Defaults to orders that are fully or partly pending, so a new filter leaves out fully
        /// fabricated orders unless a caller changes this.
        /// </summary>
        public eOP_Posicao Posicao { get; set; } = eOP_Posicao.Total_ou_Parcialmente_Pendente;
        public string Programacao_Exibir { get; set; } = string.Empty;
        public eTipo_Data Tipo_Data { get; set; } = eTipo_Data.Emissao;
        /// <summary>
        /// The date bounds start at DateTime.MinValue, and this flag starts false.
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public string Classificacao { get; set; } = string.Empty;
        public clsProduto Produto { get; set; } = null;
        public bool Exibir_Produto { get; set; } = false;
        public bool Item_Fabricado { get; set; } = false;
        public bool Produto_Pai_Grade { get; set; } = false;
        public string Descricao_Parcial_SQL_In { get; set; } = string.Empty;
    }
}
