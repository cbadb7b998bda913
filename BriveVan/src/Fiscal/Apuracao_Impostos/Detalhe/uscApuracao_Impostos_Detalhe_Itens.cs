// Written from its caller (frmApuracao_Impostos_Detalhe: its "Itens" view, given Criar_Ribbon and Carregar with the
// assessment's apimp_id each time it is chosen): the items of the assessment's documents, listed by
// sp_uscApuracao_Impostos_Detalhe_Itens_Carregar with the key its sibling Tributo panels pass (@apdoc_apimp_id).
using System.Data;
using CALTARIX;

namespace BriveVan.Fiscal.Apuracao_Impostos.Detalhe
{
    public class uscApuracao_Impostos_Detalhe_Itens : uscFiscal_Lista
    {
        private int myApimp_id;

        /// <summary>As the sibling Tributo panels: the first nonzero id is kept, later calls reload it.</summary>
        public void Carregar(int iApimp_id)
        {
            if (myApimp_id == 0) myApimp_id = iApimp_id;
            Carregar();
        }

        protected override void Adicionar_Parametros(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@apdoc_apimp_id", SqlDbType.Int, myApimp_id, false);
        }
    }
}
