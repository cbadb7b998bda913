/*
 * Holds the criteria for filtering movement types: a direction, six option flags, tri-state
 * choices for stock, invoice and the kinds of operation, and a branch. The class has only settable
 * properties and no logic, so any meaning of these values comes from the code that reads them.
 */
using CALTARIX;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    public class Manutencao_Tipos_Movimento_Filtro
    {
        public enum eMV_Tipo
        {
            Todos,
            Entrada,
            Saida,
            Para_Orcamento,
            Para_Pedido_Venda
        }

        public enum eMV_Boolean
        {
            Todos,
            Sim,
            Nao
        }

        public eMV_Tipo Tipo { get; set; }

        public bool Permitir_Opcao_Movimentos_Venda { get; set; }
        public bool Permitir_Opcao_Movimentos_Compra { get; set; }
        public bool Permitir_Opcao_Movimentos_Devolucao_Venda { get; set; }
        public bool Permitir_Opcao_Movimentos_Devolucao_Compra { get; set; }
        public bool Permitir_Opcao_Movimentos_Venda_e_Devolucao { get; set; }
        public bool Permitir_Opcao_Movimentos_Compra_e_Devolucao { get; set; }

        public eMV_Boolean Movimenta_Estoque { get; set; }
        public eMV_Boolean Gera_Nota { get; set; }

        public eMV_Boolean Movimento_Venda { get; set; }
        public eMV_Boolean Movimento_Compra { get; set; }
        public eMV_Boolean Movimento_Devolucao_Venda { get; set; }
        public eMV_Boolean Movimento_Devolucao_Compra { get; set; }
        public eMV_Boolean Movimento_Ordem_Producao { get; set; }
        public eMV_Boolean Movimento_Disponivel_Pedido_Compra { get; set; }
        public eMV_Boolean Movimento_Transferencia_Almoxarifados { get; set; }
        public eMV_Boolean Movimento_Ajuste_Estoque { get; set; }
        public eMV_Boolean Movimento_Inclusao_Manual_Nota { get; set; }
        /// <summary>
        /// Branch object for the filter; it has no default, so it stays null unless a caller sets
        /// it.
        /// </summary>
        public BriveVan.Objetos.clsFilial Filial { get; set; }
    }
}
