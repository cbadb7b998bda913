/*
 * Opens the linked-services form for a sales order after a connector logon and returns the form's
 * result. It also fills a release request's service matrix: inside one transaction, each row from
 * a lookup procedure becomes a saved item of quantity 1, which a second procedure then registers.
 */
using BriveVan.Componentes;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.PV_Servicos_Vinculados

{

    public class Util_Servicos
    {

        /// <summary>
        /// Errors are returned rather than thrown, and null means success. sRetorno is assigned
        /// only after the dialog closes, so it keeps its incoming value on any failure.
        /// </summary>
        public static Exception Conector_Exibir_Matriz_Servicos_PV(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sID_Sessao, string sSelo_Pkey, ref string sRetorno)
        {

            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            // The session ID is set only after a successful logon. The logon call sits outside the
            // try, so an exception raised by it reaches the caller instead of being returned.
            BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID = sID_Sessao;
            try
            {
                frmPV_Servicos_Vinculados objFrm = new frmPV_Servicos_Vinculados();
                objFrm.Carregar(new clsPedido_Venda((clsSessao)null) { Pkey = sSelo_Pkey });
                objFrm.ShowDialog();
                sRetorno = objFrm.Retorno;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }

        }


        public static void Ajustar_Matriz_Servicos(clsPedido_Venda_Solicitacao_Liberacao liberacao, CALTARIX.ConexaoSqlClient objConexao)
        {
            if (!liberacao.Carregado)
            {
                liberacao.Conexao = objConexao;
                liberacao.Carregar();

            }

            // Every step from the lookup procedure to the last registration runs inside this
            // transaction on the caller's connection.
            objConexao.Transacao_Begin();
            CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("SP_AZ_PV_Servicos_Vinculados_Ajustar_Matriz_Servicos_Pegar");
            objSp.Adicionar_Parametro("@solbp_id", SqlDbType.Int, liberacao.ID, false);
            objConexao.Carregar_Stored_Procedure(objSp);

            foreach (DataRow dr in objSp.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Venda_Solicitacao_Liberacao_Item item = new clsPedido_Venda_Solicitacao_Liberacao_Item(BriveVan.Util.Sessao.Sessao_Atual, objConexao);
                item.Pedido_Venda_Item = new clsPedido_Venda_Item((clsSessao)null) { Pkey = dr["Seli_Srv_seli_pkey"].ToString() };
                item.Quantidade = 1;
                item.Pedido_Venda_Solicitacao_Liberacao = liberacao;
                // Salvar must run before the registration procedure, because that procedure takes
                // item.ID as the new item's identifier.
                item.Salvar();

                CALTARIX.Stored_Procedure objSpReg = new CALTARIX.Stored_Procedure("SP_AZ_PV_Servicos_Vinculados_Ajustar_Matriz_Servicos_Registrar");
                objSpReg.Adicionar_Parametro("@solbi_id", SqlDbType.Int, item.ID, false);
                // Guid.Parse throws FormatException when the column value is not a GUID, which
                // leaves the loop before the commit is reached.
                objSpReg.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["seli_selo_fkey"].ToString()), false);
                objSpReg.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, dr["azsrvselo_azsrvvinc_prod_fkey"].ToString(), false);
                objConexao.Executar_Stored_Procedure(objSpReg);

            }

            objConexao.Transacao_Commit(false);

        }


    }

}
