/*
 * Collects the choices Fluxo_Caixa.Processar reads for one run: the mode, the period, which
 * forecast extras to include, the compensation settings, and the movement types and bank accounts
 * to register as filters. The defaults give a Completo run with no extras and both dates at
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Fluxo_de_Caixa
{
    public class Fluxo_Caixa_Filtros
    {
        #region Propriedades
        public clsFluxo_Caixa.eModo Modo { get; set; } = clsFluxo_Caixa.eModo.Completo;
        public Boolean Considerar_Pedido_Venda { get; set; } = false;
        public Int32 PV_Entrega_Atrasada_Dias_Somados { get; set; } = 0;
        public Int32 PC_Entrega_Atrasada_Dias_Somados { get; set; } = 0;
        public Boolean Considerar_Pedido_Compra { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public String Observacoes { get; set; } = string.Empty;
        public Int32 Embutir_Compensacao_Dias { get; set; } = 0;
        public Boolean Embutir_Compensacao_Tipo_Pagamento { get; set; } = false;
        public Boolean Forcar_Dia_Util { get; set; } = false;
        public Boolean Criar_Secao_Duplicatas_Descontada { get; set; } = false;
        /// <summary>
        /// The lists have no setter, so fill them directly or through the helpers below, which
        /// build placeholder objects carrying only the ID or Pkey that Processar sends.
        /// </summary>
        public List<clsTipo_Movimento_Financeiro> Movimentos_Financeiros { get; } = new List<clsTipo_Movimento_Financeiro>();
        public List<clsConta_Bancaria> Contas_Bancarias { get; } = new List<clsConta_Bancaria>();
        #endregion

        public void Adicionar_ID_Movimentos_Financeiros(List<String> movimentos)
        {
            // Each string becomes one entry without a duplicate check, and a null list throws at
            // this foreach.
            foreach (String ID in movimentos)
            {
                clsTipo_Movimento_Financeiro Movimento = new clsTipo_Movimento_Financeiro(null);
                Movimento.ID = ID;
                Movimentos_Financeiros.Add(Movimento);
            }
        }

        public void Adicionar_ID_Contas_Bancarias(List<String> contas)
        {
            foreach (String ID in contas)
            {
                clsConta_Bancaria Conta = new clsConta_Bancaria(null);
                Conta.Pkey = ID;
                Contas_Bancarias.Add(Conta);
            }
        }

    }
}
