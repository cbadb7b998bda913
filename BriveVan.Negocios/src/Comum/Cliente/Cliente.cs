/*
 * Deletes a client record after checking that the session's user holds the DRTV_CADCLI_EXCLUIR
 * directive, and logs the deletion as a security event in the same transaction. Excluir either
 * reuses the caller's connection or opens its own. It reports failure by returning the exception
 * instead of throwing it.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;

namespace BriveVan.Negocios.Comum.Cliente
{
    public class Cliente : ClasseBaseNegocios
    {
        #region Variáveis
        // Diretivas
        private bool myDRTV_CADCLI_EXCLUIR = false;
        #endregion

        #region Construtor
        public Cliente(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {

        }
        #endregion

        #region Métodos
        public Exception Excluir(string sLog_Fonte, clsCliente cliente, ConexaoSqlClient conexao = null)
        {
            bool bCriei_Conexao = false;
            ConexaoSqlClient objConexao = null;

            try
            {
                #region Carregar_Conexao
                // A connection passed by the caller is used as it is and left open at the end;
                // finally closes only a connection created here.
                if (conexao == null)
                {
                    objConexao = new ConexaoSqlClient(myString_Conexao);
                    bCriei_Conexao = true;
                }
                else
                {
                    objConexao = conexao;
                }
                #endregion

                #region Diretivas De Acesso
                if (!myDRTV_CADCLI_EXCLUIR)
                {
                    clsDiretiva objDiretiva = new clsDiretiva(mySessao, objConexao);
                    objDiretiva.ID = "DRTV_CADCLI_EXCLUIR";
                    clsUsuario objUsuario_Diretiva = new clsUsuario(objConexao);
                    objUsuario_Diretiva.ID = mySessao.Usuario.ID;
                    if (!objUsuario_Diretiva.Possui_Acesso(objDiretiva))
                    {
                        // Access is refused before any transaction starts, so there is nothing to
                        // roll back.
                        return new DiretivaRequerida_Exception("Acesso Negado", objDiretiva.ID);
                    }
                    myDRTV_CADCLI_EXCLUIR = true;
                }
                #endregion

                #region Excluir
                objConexao.Transacao_Begin();

                clsCliente cliente_excluir = new clsCliente(mySessao, objConexao);
                cliente_excluir.ID = cliente.ID;
                // The record is reloaded by ID before deletion so that its Codigo, ID and Fantasia
                // can still be logged after it is gone.
                cliente_excluir.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.ID);
                cliente_excluir.Excluir();

                // The event is written on the same connection inside the open transaction, so the
                // deletion and its log entry commit or roll back together.
                GlobalUtil
                    .Seguranca
                        .Registrar_Evento(objConexao,
                                        Objetos.Eventos.eEventos.Cliente_Excluir,
                                        sLog_Fonte,
                                        cliente_excluir.Codigo,
                                        cliente_excluir.ID,
                                        cliente_excluir.Fantasia);

                objConexao.Transacao_Commit(false);

                return null;
                #endregion
            }
            catch (Exception ex)
            {
                // Em_Transacao guards the rollback because a failure can happen before
                // Transacao_Begin, for example while checking the directive.
                if (objConexao != null && objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Rollback();
                }
                return ex;
            }
            finally
            {
                if (bCriei_Conexao &&
                    objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        #endregion
    }
}
