/*
 * Lists restriction events that await a decision or were decided within a period, and records
 * authorizations or rejections of them. Both queries run a stored procedure on a connection of
 * their own and map each row through _Montar_Restricao into a Restricao, the flat record shown in
 * the grid. Before authorizing, Impedimento_Liberacao checks each selected item, and any blocked
 * item cancels the whole request. Decisions go through _Alterar_Situacao_Restricoes, which updates
 * every item in one transaction. Validation problems come back as a returned informative
 * exception, while other errors are rethrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BriveVan.Negocios.Seguranca
{
    public class Restricao_Asalreraa : ClasseBaseNegocios
    {
        /// <summary>
        /// SQL error number that the decision procedure raises to refuse a decision; it is turned
        /// into a returned message instead of being rethrown.
        /// </summary>
        private const int cntERRO_DECISAO_RECUSADA = 50000;

        public enum eSituacao_Restricao_Asalreraa
        {
            Pendente = 0,
            Autorizada = 1,
            Rejeitada = 2
        }
        /// <summary>
        /// One grid row; Int32.MinValue and DateTime.MinValue mark values that were not read from
        /// the database.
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

            public int GridCol_ID { get; set; } = Int32.MinValue;
            public int GridCol_Cpdra_ID { get; set; } = Int32.MinValue;
            public DateTime GridCol_Data { get; set; } = DateTime.MinValue;
            public String GridCol_Usuario { get; set; } = String.Empty;
            public String GridCol_Entidade { get; set; } = String.Empty;
            public String GridCol_Restricao { get; set; } = String.Empty;
            public String GridCol_Documento { get; set; } = String.Empty;
            public String GridCol_Info_Adicional { get; set; } = String.Empty;
            public String GridCol_Observacoes { get; set; } = String.Empty;

            public DateTime? GridCol_Data_Decisao { get; set; }
            public String GridCol_Situacao { get; set; } = String.Empty;
            public String GridCol_Usuario_Decisao { get; set; } = String.Empty;
            public String GridCol_Observacoes_Decisao { get; set; } = String.Empty;
            public String Criacao_Cuse_ID { get; set; } = String.Empty;
            /// <summary>
            /// When false, the user who created the restriction may not release it.
            /// </summary>
            public bool Permitir_Autoliberacao { get; set; } = true;
            public Decimal? GridCol_Valor { get; set; }
            public String Alcada_Unidade { get; set; } = String.Empty;
            public String GridCol_Alcada { get; set; } = String.Empty;
            /// <summary>
            /// Formats the amount with Brazilian separators and places the unit. For example,
            /// 1234.5 with "R$" gives "R$ 1.234,50", and with "%" it gives "1.234,50%". With no
            /// amount the result is an empty string.
            /// </summary>
            public String GridCol_Valor_Texto
            {
                get
                {
                    if (!GridCol_Valor.HasValue)
                    {
                        return String.Empty;
                    }

                    String sValor = GridCol_Valor.Value.ToString("N2", new CultureInfo("pt-BR"));
                    if (Alcada_Unidade == "R$")
                    {
                        return "R$ " + sValor;
                    }

                    return sValor + Alcada_Unidade;
                }
            }

            public bool GridCol_craen_sebu { get; set; }
            public bool GridCol_craen_selo { get; set; }
            public bool GridCol_craen_buyo { get; set; }
            public bool GridCol_craen_pror { get; set; }

            /// <summary>
            /// The first flag that is set wins, in the order shown, and a row with no flag set is
            /// treated as Orcamento.
            /// </summary>
            public eTipo_Entidade Tipo_Entidade
            {
                get
                {
                    if (GridCol_craen_sebu)
                        return eTipo_Entidade.Orcamento;
                    if (GridCol_craen_selo)
                        return eTipo_Entidade.Pedido_Venda;
                    if (GridCol_craen_buyo)
                        return eTipo_Entidade.Pedido_Compra;
                    if (GridCol_craen_pror)
                        return eTipo_Entidade.Ordem_Producao;

                    return eTipo_Entidade.Orcamento;
                }
            }
            /// <summary>
            /// Int32.MinValue marks a database null, as set in _Montar_Restricao.
            /// </summary>
            public int GridCol_crevt_chave_int { get; set; } = Int32.MinValue;
            public String GridCol_crevt_chave_guid { get; set; } = String.Empty;
            public String GridCol_crevt_chave_varchar { get; set; } = String.Empty;
        }

        public Restricao_Asalreraa(String sID_Sessao, String sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Returns null on success; failures are rethrown rather than returned. The list holds the
        /// rows that the procedure returns for the logged-in user's ID.
        /// </summary>
        public Exception Pegar_Restricoes_Pendentes(out List<Restricao> restricoes)
        {
            restricoes = new List<Restricao>();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                Stored_Procedure stpPegar_Restricoes = new Stored_Procedure("sp_Negocios_Restricao_Asalreraa_Pegar_Restricoes_Pendentes");
                stpPegar_Restricoes.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
                objConexao.Carregar_Stored_Procedure(stpPegar_Restricoes);

                foreach (DataRow dr in stpPegar_Restricoes.Retorno_DataSet.Tables[0].Rows)
                {
                    restricoes.Add(_Montar_Restricao(dr));
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The connection is closed on every path, but only if it reached the open state.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        public Exception Pegar_Historico(DateTime dData_Inicial, DateTime dData_Final, out List<Restricao> restricoes)
        {
            restricoes = new List<Restricao>();
            // DateTime.MinValue stands for a date the caller left empty. Both checks return before
            // any database access, and equal start and end dates pass.
            if (dData_Inicial == DateTime.MinValue || dData_Final == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe o período do histórico.");
            }

            if (dData_Final < dData_Inicial)
            {
                return new MensagemInformativa_Exception("A data final do período é anterior à data inicial.");
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                Stored_Procedure stpPegar_Historico = new Stored_Procedure("sp_Negocios_Restricao_Asalreraa_Pegar_Historico");
                stpPegar_Historico.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial);
                stpPegar_Historico.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final);
                objConexao.Carregar_Stored_Procedure(stpPegar_Historico);

                foreach (DataRow dr in stpPegar_Historico.Retorno_DataSet.Tables[0].Rows)
                {
                    restricoes.Add(_Montar_Restricao(dr));
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns the reason the current user cannot release this item, or an empty string when
        /// nothing blocks it. Self-release is checked first, comparing trimmed IDs so that padded
        /// Char values still match. Otherwise the blocking text that the query supplied in
        /// Alcada_Impedimento is returned.
        /// </summary>
        public String Impedimento_Liberacao(Restricao restricao)
        {
            if (!restricao.Permitir_Autoliberacao &&
                restricao.Criacao_Cuse_ID.Trim() == mySessao.Usuario.ID.Trim())
            {
                return "Gerada por você, e esta restrição exige que outro usuário faça a liberação";
            }

            return restricao.GridCol_Alcada;
        }

        public List<Restricao> Pegar_Impedidas_Liberacao(List<Restricao> restricoes)
        {
            // Reasons that are only whitespace count as no impediment.
            return restricoes.Where(r => !String.IsNullOrWhiteSpace(Impedimento_Liberacao(r))).ToList();
        }

        public Exception Autorizar_Restricoes(List<Restricao> restricoes, String observacoes)
        {
            var listaImpedidas = Pegar_Impedidas_Liberacao(restricoes);
            // If even one item is blocked, nothing is saved. Each blocked item is listed as "ID |
            // restriction | entity document: reason".
            if (listaImpedidas.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("As solicitações abaixo não podem ser liberadas por você:");
                foreach (var impedida in listaImpedidas)
                {
                    sb.AppendLine($"{impedida.GridCol_ID} | {impedida.GridCol_Restricao} | {impedida.GridCol_Entidade} {impedida.GridCol_Documento}: {Impedimento_Liberacao(impedida)}");
                }
                return new MensagemInformativa_Exception(sb.ToString());
            }

            return _Alterar_Situacao_Restricoes(restricoes, observacoes, true);
        }

        public Exception Rejeitar_Restricoes(List<Restricao> restricoes, String observacoes)
        {
            // A rejection requires a reason, which is trimmed before saving. Authorization notes
            // are passed as given and may be empty.
            if (String.IsNullOrWhiteSpace(observacoes))
            {
                return new MensagemInformativa_Exception("Informe o motivo da recusa.");
            }

            return _Alterar_Situacao_Restricoes(restricoes, observacoes.Trim(), false);
        }

        private Exception _Alterar_Situacao_Restricoes(List<Restricao> restricoes, String observacoes, bool aprovado)
        {
            ConexaoSqlClient objConexao = null;
            // Tracks whether a rollback is still due. It is set after the transaction begins and
            // cleared after commit, so a failure before Begin or after Commit does not roll back.
            Boolean blnTransacaoAberta = false;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                objConexao.Transacao_Begin();
                blnTransacaoAberta = true;

                // All items share one transaction, so a failure on any item undoes the earlier
                // items in the same call.
                foreach (var restricao in restricoes)
                {
                    Stored_Procedure stpLiberar_Restricao = new Stored_Procedure("sp_Negocios_Restricao_Asalreraa_Liberar_Restricao");
                    stpLiberar_Restricao.Adicionar_Parametro("@crevt_id", System.Data.SqlDbType.Int, restricao.GridCol_ID);
                    // The session ID is converted to an integer here; a non-numeric value throws
                    // and reaches the general catch.
                    stpLiberar_Restricao.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(mySessao.ID));
                    if (aprovado)
                    {
                        stpLiberar_Restricao.Adicionar_Parametro("@crevt_situacao", System.Data.SqlDbType.TinyInt, (byte)Restricao_Asalreraa.eSituacao_Restricao_Asalreraa.Autorizada);
                    }
                    else
                    {
                        stpLiberar_Restricao.Adicionar_Parametro("@crevt_situacao", System.Data.SqlDbType.TinyInt, (byte)Restricao_Asalreraa.eSituacao_Restricao_Asalreraa.Rejeitada);
                    }
                    stpLiberar_Restricao.Adicionar_Parametro("@crevt_memo_situacao", System.Data.SqlDbType.VarChar, observacoes);
                    objConexao.Executar_Stored_Procedure(stpLiberar_Restricao);
                }
                objConexao.Transacao_Commit(false);
                blnTransacaoAberta = false;
                return null;
            }
            catch (SqlException ex) when (ex.Number == cntERRO_DECISAO_RECUSADA)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnTransacaoAberta)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                return new MensagemInformativa_Exception(
                    ex.Message + Environment.NewLine +
                    "Nenhuma das solicitações selecionadas foi alterada.");
            }
            catch
            {
                // Any other error is rolled back if the transaction is still open, and then
                // rethrown to the caller.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnTransacaoAberta)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        private Restricao _Montar_Restricao(DataRow dr)
        {
            // The columns checked with Contains below are optional, so the same mapper works for
            // result sets that lack them.
            DataColumnCollection listaColunas = dr.Table.Columns;
            // The fields set here are read without checks, so every result set passed in must
            // carry these columns. GridCol_Restricao joins the id and the name, for example "12 -
            // Desconto".
            Restricao restricao = new Restricao()
            {
                GridCol_ID = Convert.ToInt32(dr["crevt_id"]),
                GridCol_Cpdra_ID = Convert.ToInt32(dr["crevt_cpdra_id"]),
                GridCol_Data = Convert.ToDateTime(dr["crevt_data_criacao"]),
                GridCol_Usuario = dr["cuse_desc"].ToString(),
                GridCol_Entidade = dr["craen_nome"].ToString(),
                GridCol_Restricao = $"{dr["cpdra_id"]} - {dr["cpdra_nome"]}",
                GridCol_Documento = dr["Documento"].ToString(),
                GridCol_Info_Adicional = dr["Info_Adicional"].ToString(),
                GridCol_Observacoes = dr["crevt_memo"].ToString(),
                GridCol_craen_sebu = Convert.ToBoolean(dr["craen_sebu"]),
                GridCol_craen_selo = Convert.ToBoolean(dr["craen_selo"]),
                GridCol_craen_buyo = Convert.ToBoolean(dr["craen_buyo"]),
                GridCol_craen_pror = Convert.ToBoolean(dr["craen_pror"]),
                GridCol_crevt_chave_int =
                    dr["crevt_chave_int"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["crevt_chave_int"]),
                GridCol_crevt_chave_guid = dr["crevt_chave_guid"].ToString(),
                GridCol_crevt_chave_varchar = dr["crevt_chave_varchar"].ToString(),
                GridCol_Observacoes_Decisao = dr["crevt_memo_situacao"].ToString(),
                Criacao_Cuse_ID = dr["criacao_cuse_pkey"].ToString(),
                Permitir_Autoliberacao = Convert.ToBoolean(dr["cpdra_permitir_autoliberacao"]),
            };

            // The decision date stays null for rows that have not been decided.
            if (dr["crevt_data_situacao"] != DBNull.Value)
            {
                restricao.GridCol_Data_Decisao = Convert.ToDateTime(dr["crevt_data_situacao"]);
            }

            if (listaColunas.Contains("Situacao"))
            {
                restricao.GridCol_Situacao = dr["Situacao"].ToString();
            }

            if (listaColunas.Contains("decisao_cuse_desc"))
            {
                restricao.GridCol_Usuario_Decisao = dr["decisao_cuse_desc"].ToString();
            }

            // Both the column and a non-null value are required; otherwise GridCol_Valor stays
            // null and GridCol_Valor_Texto shows nothing.
            if (listaColunas.Contains("crevt_valor") && dr["crevt_valor"] != DBNull.Value)
            {
                restricao.GridCol_Valor = Convert.ToDecimal(dr["crevt_valor"]);
            }

            if (listaColunas.Contains("cpdra_alcada_unidade"))
            {
                // Trimmed so that a padded unit still matches the "R$" test in
                // GridCol_Valor_Texto.
                restricao.Alcada_Unidade = dr["cpdra_alcada_unidade"].ToString().Trim();
            }

            // Supplies the blocking text that Impedimento_Liberacao returns when self-release is
            // not the reason.
            if (listaColunas.Contains("Alcada_Impedimento"))
            {
                restricao.GridCol_Alcada = dr["Alcada_Impedimento"].ToString();
            }

            return restricao;
        }
    }
}
