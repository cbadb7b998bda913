/*
 * Runs discount-check stored procedures for a title, a receivable movement or a payable title
 * before an action, and returns the outcome instead of throwing. Each public method sets up a
 * procedure with its key and action parameters, then passes it to _Executar on the caller's
 * connection. A null result means the check passed, and an informative exception carries the
 * procedure's own message.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.Desconto_Titulo
{
    public static class Protecao_Desconto
    {
        public static Exception Conferir_Titulo(ConexaoSqlClient objConexao, Int32 iTitulo_ID, String sAcao)
        {
            Stored_Procedure objSP = new("sp_Negocios_Processo_Desconto_Conferir_Titulo");

            objSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, iTitulo_ID);
            objSP.Adicionar_Parametro("@Acao", SqlDbType.VarChar, sAcao);

            return _Executar(objConexao, objSP);
        }

        public static Exception Conferir_Carteira(ConexaoSqlClient objConexao, Int32 iTitulo_ID, String sCarteira_ID)
        {
            Stored_Procedure objSP = new("sp_Negocios_Processo_Desconto_Conferir_Titulo");

            objSP.Adicionar_Parametro("@tore_id", SqlDbType.Int, iTitulo_ID);
            objSP.Adicionar_Parametro("@Acao", SqlDbType.VarChar, "trocar a carteira");
            objSP.Adicionar_Parametro("@Conferir_Carteira", SqlDbType.Bit, true);
            // A null or whitespace-only carteira id is sent as DBNull, so the procedure receives
            // SQL NULL instead of a blank char value.
            objSP.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, !String.IsNullOrWhiteSpace(sCarteira_ID) ? sCarteira_ID : DBNull.Value);

            return _Executar(objConexao, objSP);
        }

        public static Exception Conferir_Movimento_Receber(ConexaoSqlClient objConexao, String sMovimento_Pkey, String sAcao)
        {
            Stored_Procedure objSP = new("sp_Negocios_Processo_Desconto_Conferir_Titulo");

            objSP.Adicionar_Parametro("@remo_pkey", SqlDbType.Char, sMovimento_Pkey);
            objSP.Adicionar_Parametro("@Acao", SqlDbType.VarChar, sAcao);

            return _Executar(objConexao, objSP);
        }

        public static Exception Conferir_Titulo_Pagar(ConexaoSqlClient objConexao, String sTitulo_Pkey, String sAcao)
        {
            // Payable titles go through a separate procedure, keyed by @topa_pkey.
            Stored_Procedure objSP = new("sp_Negocios_Processo_Desconto_Conferir_Titulo_Pagar");

            objSP.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey);
            objSP.Adicionar_Parametro("@Acao", SqlDbType.VarChar, sAcao);

            return _Executar(objConexao, objSP);
        }

        private static Exception _Executar(ConexaoSqlClient objConexao, Stored_Procedure objSP)
        {
            try
            {
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception erro)
            {
                // Only the exception and its direct InnerException are checked, so an SqlException
                // nested deeper is returned unchanged.
                SqlException erroSql = erro as SqlException ?? erro.InnerException as SqlException;

                // SQL Server gives number 50000 to errors raised with message text instead of a
                // message id, so the procedure's message is wrapped as informative.
                if (erroSql is not null && erroSql.Number == 50000)
                    return new MensagemInformativa_Exception(erroSql.Message);

                return erro;
            }
        }
    }
}
