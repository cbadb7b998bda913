/*
 * Deletes a client record after checking that the session user holds the DRTV_CADCLI_EXCLUIR
 * directive, then logs a Cliente_Excluir event in the same transaction as the delete. Errors are
 * returned as the Exception result instead of being thrown, and null means success. A connection
 * is opened and closed here only when the caller passes none.
 */
using System;
using System.Data;
using BriveVan.Objetos;
using CALTARIX;
using System.Runtime.CompilerServices;
using BriveVan.Global;
using CALTARIX.IO;
using CALTARIX.Bancario;
using CALTARIX.FCI;

namespace BriveVan.Negocios.Comum.Cliente
{
    public class Cliente : ClasseBaseNegocios
    {
        /// <summary>
        /// Set once the directive check passes, so later Excluir calls on the same instance skip
        /// the permission lookup.
        /// </summary>
        private bool myDRTV_CADCLI_EXCLUIR = false;

        public Cliente(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

        public Exception Excluir(string sLog_Fonte, clsCliente cliente, ConexaoSqlClient conexao = null)
        {
            Boolean FechaConexao = false;
            ConexaoSqlClient objConexao = null;

            try
            {
                if (conexao == null)
                {
                    objConexao = new ConexaoSqlClient(myString_Conexao);
                    FechaConexao = true;
                }
                else
                {
                    objConexao = conexao;
                }

                // The check runs before the transaction starts, so a denied user causes no
                // database writes, and the denial is returned, not thrown.
                if (!myDRTV_CADCLI_EXCLUIR)
                {
                    clsDiretiva _dirCADCLI_EXCLUIR = new clsDiretiva(mySessao, objConexao);
                    _dirCADCLI_EXCLUIR.ID = "DRTV_CADCLI_EXCLUIR";

                    clsUsuario _user = new clsUsuario(objConexao);
                    _user.ID = mySessao.Usuario.ID;

                    if (!_user.Possui_Acesso(_dirCADCLI_EXCLUIR))
                    {
                        return new CALTARIX.Exceptions.DiretivaRequerida_Exception("Acesso Negado", _dirCADCLI_EXCLUIR.ID);
                    }

                    myDRTV_CADCLI_EXCLUIR = true;
                }

                objConexao.Transacao_Begin();

                clsCliente cli = new clsCliente(mySessao, objConexao);
                cli.ID = cliente.ID;
                // Loading by ID first gives the object the Codigo and Fantasia values that the
                // event entry uses after the delete.
                cli.Carregar_Para_Persistencia();

                cli.Excluir();

                Global.GlobalUtil.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.Cliente_Excluir,
                                       sLog_Fonte, cli.Codigo, cli.ID, cli.Fantasia);

                objConexao.Transacao_Commit();
                return null;
            }
            catch (Exception e)
            {
                // Rollback only when a transaction is open, because a failure during the access
                // check happens before Transacao_Begin.
                if (objConexao != null)
                    if (objConexao.Em_Transacao)
                        objConexao.Transacao_Rollback();

                return e;
            }
            finally
            {
                // A connection passed in by the caller stays open. Only one created by this method
                // is closed.
                if (FechaConexao)
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
            }
        }
    }
}
