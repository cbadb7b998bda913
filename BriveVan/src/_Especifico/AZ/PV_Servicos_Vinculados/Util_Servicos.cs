/*
 * Bridges an external connector to a modal linked-services window for a sales order, and turns
 * rows returned by a stored procedure into release-request items. The connector entry point logs
 * on, sets the current session ID, shows the form and hands its Retorno back through a ref string.
 * It reports failure as a returned Exception rather than a thrown one. The adjustment method loads
 * the release request if needed, then does all its saves and procedure calls on one connection
 * inside a single transaction committed at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using static BriveVan.Util;


namespace BriveVan._Especifico.AZ.PV_Servicos_Vinculados
{
    public class Util_Servicos
    {
        /// <summary>
        /// Returns null on success. A failed logon returns a new Exception before the session ID is
        /// set or any form is shown, and any exception from the form path is caught and returned.
        /// sRetorno is only assigned after the dialog closes.
        /// </summary>
        public static Exception Conector_Exibir_Matriz_Servicos_PV(
            string sSQL_Banco_Dados,
            string sSQL_Servidor,
            string sSQL_Usuario,
            string sSQL_Senha,
            string sCuse_Pkey,
            string sID_Sessao,
            string sSelo_Pkey,
            ref string sRetorno)
        {
            //Registrar logon no conector
            if (!Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false))
                return new Exception("Não foi possível registrar logon no conector.");

            //Associar o ID da sessão
            GlobalUtil.Sessao.Sessao_Atual.ID = sID_Sessao;

            try
            {
                frmPV_Servicos_Vinculados frm = new frmPV_Servicos_Vinculados();

                // Only the Pkey is filled in before the order object is passed to Carregar.
                clsPedido_Venda pedido_venda = new clsPedido_Venda(null);
                pedido_venda.Pkey = sSelo_Pkey;
                frm.Carregar(pedido_venda);
                frm.ShowDialog();

                sRetorno = frm.Retorno;

                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        public static void Ajustar_Matriz_Servicos(clsPedido_Venda_Solicitacao_Liberacao liberacao, ConexaoSqlClient objConexao)
        {
            // Assigning the connection before Carregar makes the load run on the caller's
            // connection.
            if(!liberacao.Carregado)
            {
                liberacao.Conexao = objConexao;
                liberacao.Carregar();
            }

            objConexao.Transacao_Begin();
            
            Stored_Procedure spPegar = new Stored_Procedure("SP_AZ_PV_Servicos_Vinculados_Ajustar_Matriz_Servicos_Pegar");
            spPegar.Adicionar_Parametro("@solbp_id", System.Data.SqlDbType.Int, liberacao.ID, false);
            objConexao.Carregar_Stored_Procedure(spPegar);
            // Each row yields one saved item with quantity 1 and one Registrar call; zero rows
            // leave only an empty transaction that is begun and committed.
            foreach(DataRow row in spPegar.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Venda_Solicitacao_Liberacao_Item item = new clsPedido_Venda_Solicitacao_Liberacao_Item(Sessao.Sessao_Atual, objConexao);
                clsPedido_Venda_Item itemProd = new clsPedido_Venda_Item(null);
                itemProd.Pkey = row["Seli_Srv_seli_pkey"].ToString();
                item.Pedido_Venda_Item = itemProd;
                item.Quantidade = 1;
                item.Pedido_Venda_Solicitacao_Liberacao = liberacao;
                item.Salvar();

                Stored_Procedure sp = new Stored_Procedure("SP_AZ_PV_Servicos_Vinculados_Ajustar_Matriz_Servicos_Registrar");
                sp.Adicionar_Parametro("@solbi_id", System.Data.SqlDbType.Int, item.ID, false);
                // Guid.Parse throws on text that is not a GUID, which exits the method before the
                // commit.
                sp.Adicionar_Parametro("@selo_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(row["seli_selo_fkey"].ToString()), false);
                sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, row["azsrvselo_azsrvvinc_prod_fkey"].ToString(), false);
                objConexao.Executar_Stored_Procedure(sp);
            }

            objConexao.Transacao_Commit(false);
        }
    }
}
