using System.ComponentModel;
using System.Data;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Vendas.Metas
{
    /// <summary>
    /// Written from its callers (frmManutencao_Metas.cs, the view "Por Cliente": it docks the panel, hands it the ribbon page,
    /// loads it with the goal chosen, reads the focused Cliente for "Definir Meta" and loads it again after the dialog
    /// frmMeta_Cliente is saved): the goal's customers with their goals, the shared GR list over the first table of
    /// sp_uscManutecao_Metas_Cliente_Carregar (the tree's convention, @grmet_id), one row a customer keyed by cust_pkey.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutecao_Metas_Cliente : Consultas.GR.uscGR_Painel_Lista
    {
        /// <summary>The focused row's customer (only its key is filled), or null with no row focused.</summary>
        public clsCliente Cliente
        {
            get
            {
                DataRow objLinha = this.gridView_Consulta.GetFocusedDataRow();
                return objLinha == null ? null : new clsCliente(null) { ID = objLinha["cust_pkey"].ToString() };
            }
        }

        public void Carregar(clsGR_Meta objMeta)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutecao_Metas_Cliente_Carregar");
            objSP.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID, false);
            this.Carregar(objConexao, objSP);
            objConexao.Fechar();
        }
    }
}
