/*
 * Reads pending restrictions and records whether each is approved or rejected, using stored
 * procedures. Pegar_Restricoes_Pendentes maps each returned row into a Restricao grid row.
 * Autorizar_Restricoes and Rejeitar_Restricoes pass those rows back to one shared method, which
 * updates them all inside a single transaction. Each call opens its own connection from the stored
 * connection string and closes it when done. Errors are rethrown, so the returned Exception is
 * null whenever a method returns normally.
 */
using System;
using System.Data;
using System.Collections.Generic;



using BriveVan.Objetos;
using BriveVan.Global;



namespace BriveVan.Negocios.Seguranca
{
    #region Restricao_Asalreraa
    public class Restricao_Asalreraa : ClasseBaseNegocios
    {

        #region Enums
        public enum eSituacao_Restricao_Asalreraa
        {
            Pendente,
            Autorizada,
            Rejeitada
        }
        #endregion Enums 


        /// <summary>
        /// One grid row for a pending restriction. Numeric and date fields start at their MinValue
        /// and strings start empty, marking values that were not loaded.
        /// </summary>
        public class Restricao
        {
            public enum eTipo_Entidade
            {
                Orcamento = 0,
                Pedido_Venda = 1,
                Pedido_Compra = 2,
                Ordem_Producao = 3,
                Generica_Nao_Tipada = 4
            }


            /// <summary>
            /// Checks the four entity flags in order and returns the first true one, so with
            /// craen_sebu and craen_selo both true the result is Orcamento. With no flag set, it
            /// also falls back to Orcamento. The getter has no branch that returns
            /// Generica_Nao_Tipada.
            /// </summary>
            public Restricao_Asalreraa.Restricao.eTipo_Entidade Tipo_Entidade
            {
                get
                {
                         if (this.GridCol_craen_sebu == true) return eTipo_Entidade.Orcamento;
                    else if (this.GridCol_craen_selo == true) return eTipo_Entidade.Pedido_Venda;
                    else if (this.GridCol_craen_buyo == true) return eTipo_Entidade.Pedido_Compra;
                    else if (this.GridCol_craen_pror == true) return eTipo_Entidade.Ordem_Producao;
                    else return eTipo_Entidade.Orcamento;
                }
            }


            public int GridCol_ID { set; get; } = Int32.MinValue;
            public int GridCol_Cpdra_ID { set; get; } = Int32.MinValue;
            public DateTime GridCol_Data { set; get; } = DateTime.MinValue;
            public String GridCol_Usuario { set; get; } = String.Empty;
            public String GridCol_Entidade { set; get; } = String.Empty;
            public String GridCol_Restricao { set; get; } = String.Empty;
            public String GridCol_Documento { set; get; } = String.Empty;
            public String GridCol_Info_Adicional { set; get; } = String.Empty;
            public String GridCol_Observacoes { set; get; } = String.Empty;

            public Boolean GridCol_craen_sebu { set; get; } = false;
            public Boolean GridCol_craen_selo { set; get; } = false;
            public Boolean GridCol_craen_buyo { set; get; } = false;
            public Boolean GridCol_craen_pror { set; get; } = false;

            public Int32 GridCol_crevt_chave_int { set; get; } = Int32.MinValue;
            public String GridCol_crevt_chave_guid { set; get; } = String.Empty;
            public String GridCol_crevt_chave_varchar { set; get; } = String.Empty;

        }


        public Restricao_Asalreraa(String sID_Sessao, String sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }


        /// <summary>
        /// Builds a fresh list on each call, and an empty result set gives an empty list. Null
        /// values in the int, date or Boolean columns, other than crevt_chave_int, make Convert
        /// throw. Null text columns become empty strings. Any exception reaches the caller after
        /// the connection is closed.
        /// </summary>
        public Exception Pegar_Restricoes_Pendentes(out List<Restricao> restricoes)
        {
            restricoes = new List<Restricao>();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Restricao_Asalreraa_Pegar_Restricoes_Pendentes");
                objConexao.Carregar_Stored_Procedure(objSP);


                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Restricao restricao = new Restricao();
                    restricao.GridCol_ID = Convert.ToInt32(dr["crevt_id"]);
                    restricao.GridCol_Cpdra_ID = Convert.ToInt32(dr["crevt_cpdra_id"]);
                    restricao.GridCol_Data = Convert.ToDateTime(dr["crevt_data_criacao"]);
                    restricao.GridCol_Usuario = dr["cuse_desc"].ToString();
                    restricao.GridCol_Entidade = dr["craen_nome"].ToString();
                    // Joins the ID and name into one display string, so ID 7 and name "Limite"
                    // give "7 - Limite".
                    restricao.GridCol_Restricao = String.Format("{0} - {1}", dr["cpdra_id"], dr["cpdra_nome"]);
                    restricao.GridCol_Documento = dr["Documento"].ToString();
                    restricao.GridCol_Info_Adicional = dr["Info_Adicional"].ToString();
                    restricao.GridCol_Observacoes = dr["crevt_memo"].ToString();
                    restricao.GridCol_craen_sebu = Convert.ToBoolean(dr["craen_sebu"]);
                    restricao.GridCol_craen_selo = Convert.ToBoolean(dr["craen_selo"]);
                    restricao.GridCol_craen_buyo = Convert.ToBoolean(dr["craen_buyo"]);
                    restricao.GridCol_craen_pror = Convert.ToBoolean(dr["craen_pror"]);
                    // A null crevt_chave_int keeps the not-loaded marker.
                    restricao.GridCol_crevt_chave_int = dr["crevt_chave_int"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["crevt_chave_int"]);
                    restricao.GridCol_crevt_chave_guid = dr["crevt_chave_guid"].ToString();
                    restricao.GridCol_crevt_chave_varchar = dr["crevt_chave_varchar"].ToString();

                    restricoes.Add(restricao);
                }



                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes only a connection that is still open, which skips a connection that was
                // never created or is already closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }



        /// <summary>
        /// Differs from rejection only in the situation value sent. Any number of rows is accepted,
        /// and the one observation text is applied to every row.
        /// </summary>
        public Exception Autorizar_Restricoes(List<Restricao> restricoes, String observacoes)
        {
            return _Alterar_Situacao_Restricoes(restricoes, observacoes, true);
        }
        public Exception Rejeitar_Restricoes(List<Restricao> restricoes, String observacoes)
        {
            return _Alterar_Situacao_Restricoes(restricoes, observacoes, false);
        }


        /// <summary>
        /// Runs one procedure call per restriction on one transaction and commits only after every
        /// call succeeds. If any call throws, the commit is skipped and the exception reaches the
        /// caller. An empty list still begins and commits a transaction, with no calls in between.
        /// </summary>
        private Exception _Alterar_Situacao_Restricoes(List<Restricao> restricoes, String observacoes, Boolean aprovado)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);
                objConexao.Transacao_Begin();

                foreach (Restricao r in restricoes)
                {
                    CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Negocios_Restricao_Asalreraa_Liberar_Restricao");

                    objSP.Adicionar_Parametro("@crevt_id", SqlDbType.Int, r.GridCol_ID);
                    // Converts the session ID on every row. A non-numeric ID throws on the first
                    // row, before any procedure runs.
                    objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID));

                    if(aprovado)
                        objSP.Adicionar_Parametro("@crevt_situacao", SqlDbType.TinyInt, (Byte) eSituacao_Restricao_Asalreraa.Autorizada);
                    else
                        objSP.Adicionar_Parametro("@crevt_situacao", SqlDbType.TinyInt, (Byte)eSituacao_Restricao_Asalreraa.Rejeitada);


                    objSP.Adicionar_Parametro("@crevt_memo_situacao", SqlDbType.VarChar, observacoes);

                    objConexao.Executar_Stored_Procedure(objSP);

                }


                objConexao.Transacao_Commit();
                


                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after either the commit or a failure.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }


    }
    #endregion Restricao_Asalreraa
}
