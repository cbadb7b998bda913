/*
 * Static product operations. One operation applies replacement-cost updates for a batch of items.
 * The other switches a product between active and inactive and logs an event. The first overload
 * opens a connection from the logon string, delegates to the overload that takes a connection, and
 * then closes the connection. Every method returns errors as an Exception, and null means success.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Objetos;
using BriveVan.Global;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Comum.Produto
{
    public static class Produto
    {
        public static Exception Atualizar_Custos_e_Precos(List<FormacaoPrecoItem> produtos,
            string sLOG_Fonte_Alteracao, string sLOG_Observacoes)
        {
            // Only connection creation is guarded here. The overload below catches its own errors,
            // so Fechar is reached after it returns.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            }
            catch (Exception EX)
            {
                return EX;
            }

            Exception retorno = Atualizar_Custos_e_Precos(objConexao, produtos,
                sLOG_Fonte_Alteracao, sLOG_Observacoes);

            objConexao.Fechar();

            return retorno;
        }

        public static Exception Atualizar_Custos_e_Precos(ConexaoSqlClient objConexao, 
            List<FormacaoPrecoItem> produtos, 
            string sLOG_Fonte_Alteracao, string sLOG_Observacoes)
        {
            try
            {
                // Statements run on objConexao share one transaction, so a failure on any item
                // also rolls back the fiit_upda_cust updates already made for earlier items.
                objConexao.Transacao_Begin();

                SQLEdit objSql;

                foreach (FormacaoPrecoItem p in produtos)
                {
                    // Atualiza o custo de reposição
                    if (p.Atualizar_Custo_Reposicao)
                    {
                        p.Produto.Atualizar_Custo_Reposicao(p.Novo_Custo_Reposicao, sLOG_Fonte_Alteracao, sLOG_Observacoes, 
                            GlobalUtil.Sessao.Sessao_Atual.Build);

                        // Atualiza o item de NF de entrada
                        if (p.Fiit_ID != int.MinValue)
                        {
                            objSql = new SQLEdit();
                            objSql.Edit("Fiscal_Document_In_Item", $"WHERE fiit_id = {p.Fiit_ID}", SQLEdit.eType.Update);
                            objSql.Fd("fiit_upda_cust", true, SQLEdit.eSQLEdit_DataType.Bit);
                            objSql.CreateSQL();

                            objConexao.Executar_Sql(objSql.SQL);
                        }
                    }
                }

                objConexao.Transacao_Commit();

                return null;
            }
            catch (Exception ex)
            {
                objConexao.Transacao_Rollback();
                return ex;
            }
        }

        public static Exception Ativar_ou_Inativar(ConexaoSqlClient objConexao,
            string sProd_Pkey, bool Ativo,
            string sFonte, string sObservacoes)
        {
            // prod_type is trimmed and compared to "2". Only that value counts as active. The
            // write happens only when the requested state differs. For example, a stored " 2 "
            // with Ativo true returns null, with no update and no event.
            bool ProdutoAtivo = objConexao.Pegar_Campo("SELECT RTRIM(LTRIM(prod_type)) FROM Product (NOLOCK) WHERE prod_pkey = '" + sProd_Pkey?.Replace("'", "''") + "'").ToString() == "2";
             
            if (ProdutoAtivo != Ativo)
                return _Ativar_Inativar(objConexao, sProd_Pkey, Ativo, sFonte, sObservacoes);
            else
                return null;
        }

        #region Métodos Privados
          
        private static Exception _Ativar_Inativar(ConexaoSqlClient objConexao,
            string sProd_Pkey, bool Ativo,
            string sFonte, string sObservacoes)
        {
            try
            {
                SQLEdit build = new SQLEdit();
                // Single quotes are doubled so the key fits inside a SQL string literal.
                build.Edit("Product", "WHERE prod_pkey = '" + sProd_Pkey?.Replace("'", "''") + "'", SQLEdit.eType.Update);

                if (Ativo)
                    build.Fd("prod_type", "2");
                else
                    build.Fd("prod_type", "4");

                build.CreateSQL();

                // The update, the code lookup and the event entry share one transaction, so on
                // failure the event is rolled back together with the update.
                objConexao.Transacao_Begin();

                objConexao.Executar_Sql(build.SQL);

                // The trimmed prod_bar__code is read back and logged as the product's code in the
                // event.
                string sProd_Codigo = objConexao.Pegar_Campo("SELECT RTRIM(LTRIM(prod_bar__code)) FROM Product WHERE prod_pkey = '" + sProd_Pkey?.Replace("'", "''") + "'").ToString();

                GlobalUtil.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Produto_Ativo_Inativo_Alterado,
                    sFonte, sProd_Codigo, sProd_Pkey, sObservacoes);
                
                objConexao.Transacao_Commit();

                return null;
            }
            catch (System.Exception e)
            {
                objConexao.Transacao_Rollback();
                return e;
            }
        }

        #endregion
    }
}
