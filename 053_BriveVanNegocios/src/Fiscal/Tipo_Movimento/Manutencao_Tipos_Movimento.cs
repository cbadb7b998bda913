/*
 * Plain data holders for movement-type maintenance, with no behavior. One class pairs a movement
 * type and an integer ID with a set of string properties named after grid columns. The other
 * gathers filter choices as enum and bool flags plus an optional branch object.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    public class Manutencao_Tipos_Movimento_GridCol
    {
        //Propriedades
        public BriveVan.Objetos.clsTipo_Movimento.eTipo Tipo { get; set; }
        /// <summary>
        /// Starts at Int32.MinValue rather than 0, so an ID that was never assigned can be told
        /// apart from a real zero.
        /// </summary>
        public int GridCol_ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// This and the remaining strings start empty rather than null, so callers can read or
        /// compare them without a null check.
        /// </summary>
        public string GridCol_Pkey { get; set; } = string.Empty;
        public string GridCol_Completo { get; set; } = string.Empty;
        public string GridCol_Tipo { get; set; } = string.Empty;
        public string GridCol_Codigo { get; set; } = string.Empty;
        public string GridCol_Nome { get; set; } = string.Empty;
        public string GridCol_Movimenta_Estoque { get; set; } = string.Empty;
        public string GridCol_Gera_Nota_Fiscal { get; set; } = string.Empty;
        public string GridCol_CFOP { get; set; } = string.Empty;
        public string GridCol_Movimento_Venda { get; set; } = string.Empty;
        public string GridCol_Movimento_Compra { get; set; } = string.Empty;
        public string GridCol_Movimento_Devolucao_Venda { get; set; } = string.Empty;
        public string GridCol_Movimento_Devolucao_Compra { get; set; } = string.Empty;
    }

    public class Manutencao_Tipos_Movimento_Filtro
    {
        //Enumeradores
        public enum eMV_Tipo
        {
            Todos,
            Entrada,
            Saida,
            Para_Orcamento,
            Para_Pedido_Venda
        };
        public enum eMV_Boolean
        {
            Todos,
            Sim,
            Nao
        }

        //Propriedades
        public eMV_Tipo Tipo { get; set; } = eMV_Tipo.Todos;

        /// <summary>
        /// All six Permitir_Opcao flags start false. Nothing in this class ties the two combined
        /// flags below to the single ones, so each is set on its own.
        /// </summary>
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
        /// <summary>
        /// Null by default; nothing in this class requires a branch to be set.
        /// </summary>
        public BriveVan.Objetos.clsFilial Filial { get; set; } = null;
    }
}
