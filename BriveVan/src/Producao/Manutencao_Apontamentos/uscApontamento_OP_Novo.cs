using System.Collections.Generic;
using BriveVan.Producao.Manutencao_OP;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    /// <summary>
    /// New work-time entry for one route step (frmApontamento_OP_Novo, opened from the route tab of
    /// the production order). It is the batch entry panel of the route tab with a single step:
    /// operator, date and times are typed once, the rest comes from the step (Validar and Salvar
    /// are the batch panel's).
    /// </summary>
    public class uscApontamento_OP_Novo : uscOP_Apontamentos_Rota_Geral_Apont_Lote
    {
        private readonly List<string> myList_Flcr_pkey;

        public uscApontamento_OP_Novo() : this(new List<string>())
        {
        }

        private uscApontamento_OP_Novo(List<string> listFlcr_pkey) : base(listFlcr_pkey)
        {
            myList_Flcr_pkey = listFlcr_pkey;
        }

        /// <summary>
        /// Sets the route step (Process_Flow_Report key) that Salvar records.
        /// </summary>
        public void Carregar_Rota_OP(string sFlcr_pkey)
        {
            myList_Flcr_pkey.Clear();
            myList_Flcr_pkey.Add(sFlcr_pkey);
        }
    }
}
