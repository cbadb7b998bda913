/*
 * Carries the search criteria for OP maintenance screens as settable properties and enums.
 * Manutencao_OP_Programacoes reads one instance at query time and turns each value into a
 * stored-procedure parameter.
 */
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP
{
    public class Manutencao_OP_Filtro
    {
        public string OP { get; set; } = string.Empty;
        public clsOrdem_Producao_Tipo Tipo_de_OP { get; set; }
        public string Nosso_Pedido { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public eTipo_Data Tipo_Data { get; set; }
        /// <summary>
        /// Gates the date range: when false, the grid query sends null for both dates no matter
        /// what Data_Inicial and Data_Final hold.
        /// </summary>
        public bool Data_Preenchida { get; set; }
        public eOP_Posicao Posicao { get; set; } = eOP_Posicao.Total_ou_Parcialmente_Pendente;
        public string Programacao_Exibir { get; set; } = string.Empty;
        public clsProduto Produto { get; set; }
        public bool Exibir_Produto { get; set; }
        public bool Item_Fabricado { get; set; }
        public System.DateTime Data_Inicial { get; set; } = System.DateTime.MinValue;
        public System.DateTime Data_Final { get; set; } = System.DateTime.MinValue;
        public string Classificacao { get; set; } = string.Empty;
        public string Descricao_Parcial_SQL_In { get; set; } = string.Empty;
        public bool Produto_Pai_Grade { get; set; }

        #region Enum

        /// <summary>
        /// Sent to the database as its integer value (Emissao 0, Previsao 1, Conclusao 2), so
        /// reordering members changes the query.
        /// </summary>
        public enum eTipo_Data
        {
            Emissao = 0,
            Previsao,
            Conclusao
        }

        public enum eOP_Posicao
        {
            Todos = 0,
            Totalmente_Fabricado,
            Totalmente_Pendente,
            Parcialmente_Fabricado_Pendente,
            Total_ou_Parcialmente_Pendente,
            Total_ou_Parcialmente_Fabricado
        }

        public enum eProm_Exibir
        {
            Apenas_Programadas = 0,
            Apenas_Nao_Programadas,
            Parcialmente_Programadas,
            Todas
        }

        #endregion
    }
}
