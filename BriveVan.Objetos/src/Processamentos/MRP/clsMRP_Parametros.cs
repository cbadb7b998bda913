/*
 * Settings for one MRP run, read by clsMRP. ID_MRP_Processo is filled by Processar and must be set
 * for Excluir. The lists are get-only but mutable, so callers add entries to them.
 */
using System.Collections.Generic;

namespace BriveVan.Objetos.Processamentos.MRP
{
    public class clsMRP_Parametros
    {
        #region "Enumerators"
        /// <summary>
        /// Chooses what the net need is measured against: prod_max__qty, prod_min__qty, or zero for
        /// Demanda.
        /// </summary>
        public enum eAlvo
        {
            Estoque_Maximo = 1,
            Estoque_Minimo = 2,
            Demanda = 3
        }
        #endregion 

        #region "Parâmetros da MRP"
        public string ID_MRP_Processo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public List<clsAlmoxarifado> Almoxarifados { get; } = new List<clsAlmoxarifado>();
        public List<clsPedido_Venda> Pedidos_Ignorar_Demanda { get; } = new List<clsPedido_Venda>();
        public bool Calcular_Profundidade_Estruturas { get; set; } = true;
        public bool Calcular_Empenho_Indireto { get; set; }
        public eAlvo Alvo_Reposicao { get; set; } = eAlvo.Estoque_Maximo;
        public bool Considerar_Apenas_Abaixo_do_Minimo { get; set; } = true;
        public bool WorkingDays_Itens_Fabricados { get; set; }
        public string Filial { get; set; } = string.Empty;
        #endregion
    }
}
