/*
 * Reads and writes a customer's acceptance, which is a date and a note, on either a sales order or
 * a quote, using two stored procedures. Carregar fills an Aceite from the first returned row. The
 * caller edits Data and Observacao and passes the object to Gravar, which validates it, saves it
 * inside a transaction and logs an event on the order or the quote. When no connection is passed,
 * both methods open their own and close it at the end. Both report failure by returning the
 * exception rather than throwing it, and null means success. _Parametros_Documento sends the
 * document key to both procedures in the same way.
 */
using CALTARIX;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Negocios.Vendas.Pedidos;
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Aceite do cliente no pedido ou orçamento, apenas a data e a observação.
    /// </summary>
    public static class Venda_Aceite
    {
        /// <summary>
        /// SQL error number that the procedures raise to block the operation; its message reaches
        /// the user as an informative exception instead of a raw database error.
        /// </summary>
        private const int cntERRO_IMPEDIMENTO = 52260;
        /// <summary>
        /// Limit applied to the trimmed note in Gravar; a longer note is rejected before any
        /// database access.
        /// </summary>
        public const int cntTAMANHO_OBSERVACAO = 1000;
        /// <summary>
        /// Source name passed along with the logged event in Gravar.
        /// </summary>
        private const string cntFONTE = "BriveVan.Negocios.Vendas.Venda_Aceite";

        /// <summary>
        /// Documento sobre o qual se toma o aceite.
        /// </summary>
        public enum eDocumento
        {
            Pedido,
            Orcamento
        }

        /// <summary>
        /// Aceite aberto para leitura e edição.
        /// </summary>
        public class Aceite
        {
            /// <summary>
            /// Documento, ID, Numero, Cliente and Emissao have internal setters, so callers outside
            /// the assembly only change Data and Observacao, and Carregar fills the rest.
            /// </summary>
            public eDocumento Documento { get; internal set; }

            /// <summary>
            /// ID do pedido ou do orçamento.
            /// </summary>
            public int ID { get; internal set; } = int.MinValue;

            /// <summary>
            /// Número do pedido ou orçamento.
            /// </summary>
            public string Numero { get; internal set; } = string.Empty;

            public string Cliente { get; internal set; } = string.Empty;
            public DateTime Emissao { get; internal set; } = DateTime.MinValue;

            /// <summary>
            /// Null means no acceptance; Gravar drops any time of day and clears the note when this
            /// is null.
            /// </summary>
            public DateTime? Data { get; set; }
            public string Observacao { get; set; } = string.Empty;
        }

        /// <summary>
        /// Abre o aceite de um pedido ou de um orçamento.
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="iID"></param>
        /// <param name="aceite"></param>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Exception Carregar(eDocumento documento, int iID, out Aceite aceite, ConexaoSqlClient objConexao = null)
        {
            // Assigned first so the out parameter is null on every failure path, including the
            // early return for the impediment error.
            aceite = null;
            bool bConexaoPropria = false;
            Stored_Procedure objSP;
            DataRow linha;
            Exception excecao;

            try
            {
                // A passed connection is used as it is and left open; only a connection created
                // here is closed in finally.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bConexaoPropria = true;
                }

                objSP = new Stored_Procedure("sp_Negocios_Venda_Aceite_Carregar");
                _Parametros_Documento(objSP, documento, iID);
                // The impediment error returns at once as an informative exception, and finally
                // still closes a connection opened here.
                try { objConexao.Carregar_Stored_Procedure(objSP); }
                catch (SqlException e) when (e.Number == cntERRO_IMPEDIMENTO)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(e.Message);
                }

                // When the procedure returns no row, Rows[0] throws and the catch returns that
                // exception with aceite still null.
                linha = objSP.Retorno_DataSet.Tables[0].Rows[0];

                aceite = new Aceite
                {
                    Documento = documento,
                    ID = iID,
                    Numero = linha["numero"].ToString(),
                    Cliente = linha["cliente"].ToString(),
                    Emissao = linha["emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(linha["emissao"]),
                    Data = linha["data"] == DBNull.Value || Convert.ToDateTime(linha["data"]).Year <= 1900 ? (DateTime?)null : Convert.ToDateTime(linha["data"]),
                    Observacao = linha["memo"].ToString()
                };

                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (bConexaoPropria && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Toma o aceite de um pedido ou de um orçamento, com data sem horário ou sem aceite.
        /// </summary>
        /// <param name="aceite"></param>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Exception Gravar(Aceite aceite, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoPropria = false;
            bool bTransacao = false;
            string sObservacao;
            DateTime? dData;
            Stored_Procedure objSP;
            DataRow linha;
            string sNumero;
            string sAnterior;
            string sNovo;
            string sDescricao;
            KeyValuePair<string, string>[] valores;

            try
            {
                if (aceite == null)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha o documento.");
                }
                // The note is trimmed and kept only when a date is set, so saving without a date
                // also clears the note.
                sObservacao = aceite.Data.HasValue ? (aceite.Observacao ?? string.Empty).Trim() : string.Empty;
                if (sObservacao.Length > cntTAMANHO_OBSERVACAO)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception($"A observação do aceite passa de {cntTAMANHO_OBSERVACAO} caracteres.");
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                    bConexaoPropria = true;
                }

                // The time of day is dropped and the result is compared with the server's date, so
                // any day after the server's today is rejected before a transaction starts.
                dData = aceite.Data.HasValue ? (DateTime?)aceite.Data.Value.Date : null;
                if (dData.HasValue && dData.Value > objConexao.Pegar_Data_Servidor().Date)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A data do aceite não pode ser futura.");
                }

                // bTransacao tells the catch that a rollback is needed if any later step fails.
                objConexao.Transacao_Begin();
                bTransacao = true;

                objSP = new Stored_Procedure("sp_Negocios_Venda_Aceite_Gravar");
                _Parametros_Documento(objSP, aceite.Documento, aceite.ID);
                // A missing date is sent as DBNull; a set date always has midnight as its time.
                objSP.Adicionar_Parametro("@data", SqlDbType.DateTime, dData.HasValue ? (object)dData.Value : DBNull.Value, false);
                objSP.Adicionar_Parametro("@memo", SqlDbType.VarChar, sObservacao, false);
                objSP.Adicionar_Parametro("@cuse_fkey", SqlDbType.VarChar, Global.GlobalUtil.Sessao.Sessao_Atual.Usuario.ID, false);
                // The impediment error is thrown rather than returned, so the outer catch rolls
                // back the open transaction before returning it.
                try { objConexao.Carregar_Stored_Procedure(objSP); }
                catch (SqlException e) when (e.Number == cntERRO_IMPEDIMENTO)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception(e.Message);
                }

                linha = objSP.Retorno_DataSet.Tables[0].Rows[0];
                sNumero = linha["numero"].ToString();
                // The previous date follows the same rule as Carregar: DBNull or a year of 1900 or
                // earlier shows as "sem aceite", otherwise it is formatted as dd/MM/yyyy.
                sAnterior = linha["anterior"] != DBNull.Value && Convert.ToDateTime(linha["anterior"]).Year > 1900 ? Convert.ToDateTime(linha["anterior"]).ToString("dd/MM/yyyy") : "sem aceite";
                sNovo = dData.HasValue ? dData.Value.ToString("dd/MM/yyyy") : "sem aceite";
                // With no previous date, a new date and the note "ok", the text reads "Aceite: sem
                // aceite para " plus the new date and ". Observação: ok"; an empty note adds
                // nothing.
                sDescricao = "Aceite: " + sAnterior + " para " + sNovo + (sObservacao == string.Empty ? string.Empty : ". Observação: " + sObservacao);

                valores = new KeyValuePair<string, string>[]
                {
                    new KeyValuePair<string, string>("Anterior", sAnterior),
                    new KeyValuePair<string, string>("Novo", sNovo),
                    new KeyValuePair<string, string>("Observacao", sObservacao)
                };
                // The event goes to the order log or the quote log according to Documento, on the
                // same connection, so it is part of the transaction.
                if (aceite.Documento == eDocumento.Pedido)
                {
                    Negocios.Vendas.Pedidos.Pedido_Venda.Registrar_Evento(objConexao, eEventos.Pedido_Venda_Aceite_Alterado, cntFONTE, aceite.ID, sNumero, sDescricao, valores);
                }
                else
                {
                    Negocios.Vendas.Orcamento.Orcamento.Registrar_Evento(objConexao, eEventos.Orcamento_Aceite_Alterado, cntFONTE, aceite.ID, sNumero, sDescricao, valores);
                }

                // The flag is cleared after the commit, so a later failure does not try to roll
                // back.
                objConexao.Transacao_Commit(false);
                bTransacao = false;

                return null;
            }
            catch (Exception e)
            {
                // An owned connection is rolled back until its transaction counter reaches zero; a
                // passed connection gets one rollback, matching the single Transacao_Begin made
                // here.
                if (bTransacao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bConexaoPropria)
                    {
                        while (objConexao.Contador_Transacoes > 0)
                        {
                            objConexao.Transacao_Rollback();
                        }
                    }
                    else
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                return e;
            }
            finally
            {
                if (bConexaoPropria && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        private static void _Parametros_Documento(Stored_Procedure objSP, eDocumento documento, int iID)
        {
            objSP.Adicionar_Parametro("@selo_id", SqlDbType.Int, documento == eDocumento.Pedido ? (object)iID : DBNull.Value, false);
            objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, documento == eDocumento.Orcamento ? (object)iID : DBNull.Value, false);
        }
    }
}
