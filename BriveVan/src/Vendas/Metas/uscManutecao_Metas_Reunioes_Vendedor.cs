using System.ComponentModel;
using System.Data;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Vendas.Metas
{
    /// <summary>
    /// Written from its callers (frmManutencao_Metas.cs, the view "Reuniões Diárias": it docks the panel, hands it the ribbon
    /// page, loads it with the goal chosen, reads the focused Vendedor for "Definir Meta" and loads it again after the dialog
    /// frmMeta_Reunioes_Vendedor is saved): the salespeople with their meeting goals under the goal, the shared GR list over the
    /// first table of sp_uscManutecao_Metas_Reunioes_Vendedor_Carregar (the tree's convention, @grmet_id), one row a
    /// salesperson keyed by sell_pkey.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutecao_Metas_Reunioes_Vendedor : Consultas.GR.uscGR_Painel_Lista
    {
        /// <summary>The focused row's salesperson (only its key is filled), or null with no row focused.</summary>
        public clsVendedor Vendedor
        {
            get
            {
                DataRow objLinha = this.gridView_Consulta.GetFocusedDataRow();
                return objLinha == null ? null : new clsVendedor(null) { ID = objLinha["sell_pkey"].ToString() };
            }
        }

        public void Carregar(clsGR_Meta objMeta)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutecao_Metas_Reunioes_Vendedor_Carregar");
            objSP.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID, false);
            this.Carregar(objConexao, objSP);
            objConexao.Fechar();
        }
    }
}
