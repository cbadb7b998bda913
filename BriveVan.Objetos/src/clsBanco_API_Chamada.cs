/*
 * Writes a log row for a bank API call and reads that log back. An instance is filled with one
 * call's details, and Inserir checks four required fields and writes them through a stored
 * procedure without reading a result set. The two static methods need no instance: Listar returns
 * the calls for one branch and date range, and Carregar_Detalhe returns the row for one call or
 * null.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Log das chamadas à API bancária (uma linha por chamada).
    /// </summary>
    [CALTARIX_TabelaMetadado("Banco_API_Chamada", "bacl_id")]
    public class clsBanco_API_Chamada : ClasseBaseV2<clsBanco_API_Chamada>
    {
        /// <summary>
        /// DateTime.MinValue means not set; in that case Inserir stamps the call with DateTime.Now.
        /// </summary>
        public DateTime Data {get; set;} = DateTime.MinValue;
        public String Filial_ID {get; set;} = String.Empty;
        public String Banco {get; set;} = String.Empty;
        public String Ambiente {get; set;} = String.Empty;
        public String Origem {get; set;} = String.Empty;
        public String Documento {get; set;} = String.Empty;
        public String Metodo {get; set;} = String.Empty;
        public String Url {get; set;} = String.Empty;
        public String Escopos {get; set;} = String.Empty;
        /// <summary>
        /// Status_HTTP and Duracao_ms start at 0 and are sent on every Inserir, so an unset value
        /// is stored as 0.
        /// </summary>
        public Int32 Status_HTTP {get; set;}
        public Int32 Duracao_ms {get; set;}
        public String Corpo_Enviado {get; set;} = String.Empty;
        public String Corpo_Recebido {get; set;} = String.Empty;
        public String Mensagem_Erro {get; set;} = String.Empty;
        public String Ocorrencia {get; set;} = String.Empty;
        public String Falha {get; set;} = String.Empty;
        public String Usuario_ID {get; set;} = String.Empty;

        public clsBanco_API_Chamada(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsBanco_API_Chamada(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsBanco_API_Chamada(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            // Only Filial_ID, Banco, Origem and Usuario_ID are required; Ambiente, Documento, Url,
            // the bodies and the error fields may be empty and are sent as they are.
            if (this.Filial_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial_ID"));
            }

            if (this.Banco.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Banco"));
            }

            if (this.Origem.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Origem"));
            }

            if (this.Usuario_ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Usuario_ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBanco_API_Chamada_Inserir");

            // The stamp comes from DateTime.Now, which is local time, not UTC.
            objSP.Adicionar_Parametro("@bacl_data", SqlDbType.DateTime, this.Data == DateTime.MinValue ? DateTime.Now : this.Data, false);
            objSP.Adicionar_Parametro("@bacl_site", SqlDbType.Char, this.Filial_ID, false);
            objSP.Adicionar_Parametro("@bacl_banco", SqlDbType.Char, this.Banco, false);
            objSP.Adicionar_Parametro("@bacl_ambiente", SqlDbType.Char, this.Ambiente, false);
            objSP.Adicionar_Parametro("@bacl_origem", SqlDbType.VarChar, this.Origem, false);
            objSP.Adicionar_Parametro("@bacl_documento", SqlDbType.VarChar, this.Documento, false);
            objSP.Adicionar_Parametro("@bacl_metodo", SqlDbType.VarChar, this.Metodo, false);
            objSP.Adicionar_Parametro("@bacl_url", SqlDbType.VarChar, this.Url, false);
            objSP.Adicionar_Parametro("@bacl_escopos", SqlDbType.VarChar, this.Escopos, false);
            objSP.Adicionar_Parametro("@bacl_status", SqlDbType.Int, this.Status_HTTP, false);
            objSP.Adicionar_Parametro("@bacl_duracao_ms", SqlDbType.Int, this.Duracao_ms, false);
            objSP.Adicionar_Parametro("@bacl_corpo_enviado", SqlDbType.VarChar, this.Corpo_Enviado, false);
            objSP.Adicionar_Parametro("@bacl_corpo_recebido", SqlDbType.VarChar, this.Corpo_Recebido, false);
            objSP.Adicionar_Parametro("@bacl_mensagem_erro", SqlDbType.VarChar, this.Mensagem_Erro, false);
            objSP.Adicionar_Parametro("@bacl_ocorrencia", SqlDbType.VarChar, this.Ocorrencia, false);
            objSP.Adicionar_Parametro("@bacl_falha", SqlDbType.VarChar, this.Falha, false);
            objSP.Adicionar_Parametro("@bacl_cuse_fkey", SqlDbType.Char, this.Usuario_ID, false);

            try
            {
                // Executar_Stored_Procedure is used here instead of Carregar_Stored_Procedure, so
                // no result set is read back and the class keeps no key for the inserted row.
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Here myCarregado marks a successful insert, not a load.
            this.myCarregado = true;
        }

        /// <summary>
        /// Runs on the connection passed in rather than an instance's connection; errors from the
        /// procedure are not passed through Erros.Traduzir_Erro and propagate as thrown.
        /// </summary>
        public static DataTable Listar(ConexaoSqlClient objConexao, String sFilial_ID, DateTime dInicio, DateTime dFim, Boolean bSo_Erros, Int32 iLimite)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscBanco_API_Chamadas_Listar");

            objSP.Adicionar_Parametro("@bacl_site", SqlDbType.Char, sFilial_ID, false);
            // Both bounds are cut to midnight with .Date, e.g. 15:30 on a day becomes 00:00 that
            // same day; whether the last day is included depends on how the procedure compares
            // against the end bound.
            objSP.Adicionar_Parametro("@inicio", SqlDbType.DateTime, dInicio.Date, false);
            objSP.Adicionar_Parametro("@fim", SqlDbType.DateTime, dFim.Date, false);
            // bSo_Erros and iLimite are passed straight through, and the procedure does the
            // filtering and row limiting.
            objSP.Adicionar_Parametro("@so_erros", SqlDbType.Bit, bSo_Erros, false);
            objSP.Adicionar_Parametro("@limite", SqlDbType.Int, iLimite, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet.Tables[0];
        }

        public static DataRow Carregar_Detalhe(ConexaoSqlClient objConexao, Int32 iID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscBanco_API_Chamada_Detalhe");

            objSP.Adicionar_Parametro("@bacl_id", SqlDbType.Int, iID, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            // Returns null when no row matches, so callers must check for null before reading
            // columns.
            return objSP.Retorno_DataSet.Tables[0].Rows.Count == 0 ? null : objSP.Retorno_DataSet.Tables[0].Rows[0];
        }
    }
}
