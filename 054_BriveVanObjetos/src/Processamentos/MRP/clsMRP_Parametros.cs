/*
 * Carries the options of one MRP run into clsMRP.Processar, which also writes the opened process
 * ID back into it.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos.Processamentos.MRP
{
    public class clsMRP_Parametros
    {
        /// <summary>
        /// Empty until Processar stores the returned process key; Excluir rejects it while blank.
        /// </summary>
        public String ID_MRP_Processo { get; set; } = String.Empty;
        public String Nome { get; set; } = String.Empty;
        public List<clsAlmoxarifado> Almoxarifados { get; } = new List<clsAlmoxarifado>();
        public List<clsPedido_Venda> Pedidos_Ignorar_Demanda { get; } = new List<clsPedido_Venda>();        
        public Boolean Calcular_Empenho_Indireto { get; set; } = false;
        public Boolean Calcular_Profundidade_Estruturas { get; set; } = true;
        //1 = Máximo, 2 = Mínimo, 3 = Demanda.
        public enum eAlvo
        {
            Estoque_Maximo = 1,
            Estoque_Minimo = 2,
            Demanda = 3
        }

        public eAlvo Alvo_Reposicao { get; set; } = eAlvo.Estoque_Maximo;
        /// <summary>
        /// Read only during structure explosion.
        /// </summary>
        public Boolean Considerar_Apenas_Abaixo_do_Minimo { get; set; } = true;

        //Indica se a tab "mrpdm_lead_time" será calculada com os dias uteis, através do CALTARIX_AddWorkingDays.
        public Boolean WorkingDays_Itens_Fabricados { get; set; } = false;

        public clsMRP_Parametros()
        {
        }
    }
}
