using CALTARIX.Extensions;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    public class Manutencao_Tipos_Movimento_Filtro
    {
        public enum eMV_Boolean
        {
            Todos,
            Sim,
            Nao
        }

        public enum eMV_Tipo
        {
            Todos,
            Entrada,
            Saida,
            Para_Orcamento,
            Para_Pedido_Venda
        }

        public eMV_Tipo Tipo { get; set; } = eMV_Tipo.Todos;
        public bool Permitir_Opcao_Movimentos_Venda { get; set; } = false;
        public bool Permitir_Opcao_Movimentos_Compra { get; set; } = false;
        public bool Permitir_Opcao_Movimentos_Devolucao_Venda { get; set; } = false;
        public bool Permitir_Opcao_Movimentos_Devolucao_Compra { get; set; } = false;
        public bool Permitir_Opcao_Movimentos_Venda_e_Devolucao { get; set; } = false;
        public bool Permitir_Opcao_Movimentos_Compra_e_Devolucao { get; set; } = false;
        public eMV_Boolean Movimenta_Estoque { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Gera_Nota { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Venda { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Compra { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Devolucao_Venda { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Devolucao_Compra { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Ordem_Producao { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Disponivel_Pedido_Compra { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Transferencia_Almoxarifados { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Ajuste_Estoque { get; set; } = eMV_Boolean.Todos;
        public eMV_Boolean Movimento_Inclusao_Manual_Nota { get; set; } = eMV_Boolean.Todos;

        /// <summary>
        /// Null by default; it must be set before Atualizar_Grid whenever Tipo is Para_Orcamento or
        /// Para_Pedido_Venda.
        /// </summary>
        public clsFilial Filial { get; set; } = null;
    }
}
