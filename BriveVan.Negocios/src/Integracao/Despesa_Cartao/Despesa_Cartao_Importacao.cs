/*
 * Turns card-expense rows into Linha objects through a reader chosen by layout, then writes the
 * valid rows to the database as one import batch. Montar_Linha passes parsing to
 * Leitor_Despesa_Cartao and returns any exception instead of throwing it. Gravar, in one
 * transaction, opens an import header and saves each valid row through a procedure that classifies
 * it. It then closes the header with the per-class counts, runs the fill procedure and logs an
 * event. Pegar_Cartoes_Sugeridos only reads, while Aplicar_Historico expects a table with bacc_id,
 * Final and Usuario columns, inserts card accounts from it and learns type mappings for every
 * source in its own transaction.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Eventos = BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Integracao.Despesa_Cartao
{
    /// <summary>
    /// Importação de despesas e taxas de cartão de crédito. Cada linha é montada pelo leitor do
    /// layout e gravada numa importação, com a contagem do que foi incluído, atualizado ou gerado.
    /// </summary>
    public static class Despesa_Cartao_Importacao
    {
        public const String cntPrefixo_Layout = "Despesa de Cartão - ";

        /// <summary>
        /// Field names for the layout; cntCampo_Usuario is also the column name Aplicar_Historico
        /// reads from the suggested-card table.
        /// </summary>
        public const String cntCampo_Data = "Data";
        public const String cntCampo_Hora = "Hora";
        public const String cntCampo_Transacao = "Transacao";
        public const String cntCampo_Cartao_Final = "Cartao_Final";
        public const String cntCampo_Usuario = "Usuario";
        public const String cntCampo_Tipo = "Tipo";
        public const String cntCampo_Descricao = "Descricao";
        public const String cntCampo_Valor = "Valor";
        public const String cntCampo_Status = "Status";
        public const String cntCampo_Despesa_ID = "Despesa_ID";
        public const String cntCampo_Relatorio_ID = "Relatorio_ID";
        public const String cntCampo_Tipo_Despesa = "Tipo_Despesa";
        public const String cntCampo_Centro_Custo = "Centro_Custo";
        public const String cntCampo_Projeto = "Projeto";
        public const String cntCampo_Percentual_Projeto = "Percentual_Projeto";

        #region Linha

        /// <summary>
        /// One parsed row, with Linha_Planilha keeping its row number in the sheet. Gravar writes
        /// only rows whose Ok is true; rows with an error are only counted.
        /// </summary>
        public class Linha
        {
            public Int32 Linha_Planilha { get; set; }
            public String Transacao { get; set; } = String.Empty;
            /// <summary>
            /// Left at MinValue, this date would become the period start in Gravar, because the
            /// period is the minimum and maximum over the valid rows.
            /// </summary>
            public DateTime Data { get; set; } = DateTime.MinValue;
            public String Cartao_Final { get; set; } = String.Empty;
            public String Usuario { get; set; } = String.Empty;
            /// <summary>
            /// Rows default to Despesa unless the layout reader sets another nature.
            /// </summary>
            public eNatureza Natureza { get; set; } = eNatureza.Despesa;
            public String Tipo { get; set; } = String.Empty;          // cntCampo_Tipo
            public String Descricao { get; set; } = String.Empty;
            public Decimal Valor { get; set; }
            public String Status { get; set; } = String.Empty;
            public String Despesa_ID { get; set; } = String.Empty;
            public String Relatorio_ID { get; set; } = String.Empty;
            public String Tipo_Despesa { get; set; } = String.Empty;
            public String Centro_Custo { get; set; } = String.Empty;
            public String Projeto { get; set; } = String.Empty;
            /// <summary>
            /// Null is sent to the database as DBNull rather than zero.
            /// </summary>
            public Decimal? Percentual_Projeto { get; set; }
            /// <summary>
            /// Any non-empty Erro makes the row invalid, and a null Erro also makes Ok false
            /// because null is not equal to String.Empty.
            /// </summary>
            public Boolean Ok { get { return Erro == String.Empty; } }
            public String Erro { get; set; } = String.Empty;
        }

        /// <summary>
        /// Each value is a character code; _Gravar_Linha casts it to Char and sends a one-letter
        /// string, so Taxa goes out as "T".
        /// </summary>
        public enum eNatureza
        {
            Despesa = 'D',
            Taxa = 'T',
            Carga = 'C',
            Estorno = 'E',
            Ignorar = 'I',
        }

        #endregion

        #region Montar_Linha

        /// <summary>
        /// Recebe o dicionário campo->valor e monta a linha pelo leitor do layout.
        /// Erro de conversão não interrompe nada: volta como retorno.
        /// </summary>
        public static Exception Montar_Linha(Int32 iLayout_ID, Int32 iLinha, IDictionary<String, String> valores, out Linha linha)
        {
            // Assigned first so the out parameter has a value even when the reader throws.
            linha = null;
            try
            {
                // Any exception raised while picking the reader or building the row is returned to
                // the caller, not thrown.
                Leitor_Despesa_Cartao.Pegar(iLayout_ID).Montar(iLinha, valores, out linha);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Gravar

        /// <summary>
        /// Importacao_ID stays at Int32.MinValue until the header procedure returns an ID; the four
        /// counters follow the codes _Gravar_Linha returns.
        /// </summary>
        public class Resultado
        {
            public Int32 Importacao_ID { get; set; } = Int32.MinValue;
            public Int32 Incluidas { get; set; }
            public Int32 Atualizadas { get; set; }
            public Int32 Iguais { get; set; }
            public Int32 Geradas { get; set; }
        }

        /// <summary>
        /// Unlike the other public methods, this one rethrows database errors after rolling back,
        /// and returns an exception only when no valid row exists. A connection passed in is used
        /// for the transaction but is not closed here.
        /// </summary>
        public static Exception Gravar(Int32 iLayout_ID, List<Linha> linhas, Int32 iDescartadas,
            String sFonte, out Resultado resultado, ConexaoSqlClient objConexao = null)
        {
            resultado = new Resultado();
            // A null list is treated as empty, which leads to the informative "no valid row"
            // message below.
            if (linhas == null) linhas = new List<Linha>();

            var aValidas = linhas.Where(l => l.Ok).ToList();
            if (aValidas.Count == 0)
                return new MensagemInformativa_Exception("Não há linha sem erro para importar.");
            // These flags tell the catch and finally blocks whether to roll back and whether this
            // method owns the connection.
            Boolean bConexao_Local = false;
            Boolean bTransacao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Local = true;
                }
                // The period runs from the earliest to the latest date among the valid rows only;
                // error rows do not widen it.
                DateTime dPeriodo_Inicio = aValidas.Min(l => l.Data);
                DateTime dPeriodo_Fim = aValidas.Max(l => l.Data);
                Int32 iUsuario_ID = Convert.ToInt32(GlobalUtil.Sessao.Sessao_Atual.ID);
                // Everything from the header to the event is one transaction, so a failure on any
                // row leaves no import behind.
                objConexao.Transacao_Begin();
                bTransacao = true;
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Importacao_Abrir");
                objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, iLayout_ID);
                objSP.Adicionar_Parametro("@periodo_inicio", SqlDbType.DateTime, dPeriodo_Inicio);
                objSP.Adicionar_Parametro("@periodo_fim", SqlDbType.DateTime, dPeriodo_Fim);
                // Lines read count rows passed in plus discarded ones: 40 rows with 3 errors and 5
                // discarded give linhas_lidas 45, descartadas 5 and com_erro 3.
                objSP.Adicionar_Parametro("@linhas_lidas", SqlDbType.Int, linhas.Count + iDescartadas);
                objSP.Adicionar_Parametro("@descartadas", SqlDbType.Int, iDescartadas);
                objSP.Adicionar_Parametro("@com_erro", SqlDbType.Int, linhas.Count - aValidas.Count);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iUsuario_ID);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // The header procedure returns the new import ID in column idci_id of its first
                // row; every row saved below is tied to it.
                resultado.Importacao_ID = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["idci_id"]);
                objSP.Retorno_DataSet.Dispose();
                foreach (Linha linha in aValidas)
                {
                    switch (_Gravar_Linha(resultado.Importacao_ID, iLayout_ID, linha, objConexao))
                    {
                        case "N": resultado.Incluidas++; break;
                        case "A": resultado.Atualizadas++; break;
                        case "I": resultado.Iguais++; break;
                        case "G": resultado.Geradas++; break;
                    }
                }
                // The closing procedure records the final counts on the same header before commit.
                objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Importacao_Fechar");
                objSP.Adicionar_Parametro("@idci_id", SqlDbType.Int, resultado.Importacao_ID);
                objSP.Adicionar_Parametro("@incluidas", SqlDbType.Int, resultado.Incluidas);
                objSP.Adicionar_Parametro("@atualizadas", SqlDbType.Int, resultado.Atualizadas);
                objSP.Adicionar_Parametro("@iguais", SqlDbType.Int, resultado.Iguais);
                objSP.Adicionar_Parametro("@geradas", SqlDbType.Int, resultado.Geradas);
                objConexao.Executar_Stored_Procedure(objSP);
                // The fill procedure is called here with no parameters, while the mapping class
                // passes @aviso as false.
                objConexao.Executar_Stored_Procedure(new Stored_Procedure("sp_Negocios_Despesa_Cartao_Preencher"));
                clsCALTARIX_Evento_Params_Full objEvt = new clsCALTARIX_Evento_Params_Full();
                objEvt.Fonte = sFonte;
                // The event document is the period, formatted day/month/year for both ends.
                objEvt.Documento = String.Format("{0:dd/MM/yyyy} a {1:dd/MM/yyyy}", dPeriodo_Inicio, dPeriodo_Fim);
                objEvt.Info_Chave = resultado.Importacao_ID.ToString();
                // The observation text joins the four counts, the discarded rows as ignored
                // balance rows and the error rows.
                objEvt.Info_Observacoes = String.Format("Layout {0}: {1} incluídas, {2} atualizadas, {3} iguais, ",
                    iLayout_ID, resultado.Incluidas, resultado.Atualizadas, resultado.Iguais) +
                    String.Format("{0} com título, {1} de saldo ignoradas, {2} com erro",
                        resultado.Geradas, iDescartadas, linhas.Count - aValidas.Count);
                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Financeiro_Despesa_Cartao_Importada, objEvt);
                // The flag is cleared after commit, so a later failure does not attempt a
                // rollback.
                objConexao.Transacao_Commit(false);
                bTransacao = false;
                return null;
            }
            catch
            {
                // The rollback runs only if the connection is still open and the transaction
                // began; throw keeps the original stack trace.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                { if (bTransacao) objConexao.Transacao_Rollback(); }
                throw;
            }
            finally
            {
                // Only a connection opened by this method is closed; a caller's connection stays
                // open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                { if (bConexao_Local) objConexao.Fechar(); }
            }
        }

        // 'N' nova, 'A' atualizada, 'I' igual, 'G' gerada.
        private static String _Gravar_Linha(Int32 iImportacao_ID, Int32 iLayout_ID, Linha linha,
            ConexaoSqlClient objConexao)
        {
            // Empty strings become DBNull, and any other value, including null, passes through
            // unchanged. Transacao and Usuario skip this helper, so empty values are sent as empty
            // text.
            Func<String, Object> vaZio = sTexto => sTexto == String.Empty ? (Object)DBNull.Value : sTexto;
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Importacao_Gravar_Linha");
            objSP.Adicionar_Parametro("@idci_id", SqlDbType.Int, iImportacao_ID);
            objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, iLayout_ID);
            objSP.Adicionar_Parametro("@transacao", SqlDbType.VarChar, linha.Transacao);
            objSP.Adicionar_Parametro("@data", SqlDbType.DateTime, linha.Data);
            objSP.Adicionar_Parametro("@cartao_final", SqlDbType.VarChar, vaZio(linha.Cartao_Final));
            objSP.Adicionar_Parametro("@usuario", SqlDbType.VarChar, linha.Usuario);
            objSP.Adicionar_Parametro("@natureza", SqlDbType.Char, ((Char)linha.Natureza).ToString());
            objSP.Adicionar_Parametro("@tipo", SqlDbType.VarChar, vaZio(linha.Tipo));
            objSP.Adicionar_Parametro("@descricao", SqlDbType.VarChar, vaZio(linha.Descricao));
            objSP.Adicionar_Parametro("@valor", SqlDbType.Decimal, linha.Valor);
            objSP.Adicionar_Parametro("@status", SqlDbType.VarChar, vaZio(linha.Status));
            objSP.Adicionar_Parametro("@despesa_id", SqlDbType.VarChar, vaZio(linha.Despesa_ID));
            objSP.Adicionar_Parametro("@relatorio_id", SqlDbType.VarChar, vaZio(linha.Relatorio_ID));
            objSP.Adicionar_Parametro("@tipo_despesa", SqlDbType.VarChar, vaZio(linha.Tipo_Despesa));
            objSP.Adicionar_Parametro("@centro_custo", SqlDbType.VarChar, vaZio(linha.Centro_Custo));
            objSP.Adicionar_Parametro("@projeto", SqlDbType.VarChar, vaZio(linha.Projeto));
            // A missing project percentage goes to the database as DBNull.
            objSP.Adicionar_Parametro("@percentual_projeto", SqlDbType.Decimal, linha.Percentual_Projeto.HasValue ? (Object)linha.Percentual_Projeto.Value : DBNull.Value);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // The procedure answers with one row whose Resultado column holds the outcome code,
            // returned as text.
            String sResultado = objSP.Retorno_DataSet.Tables[0].Rows[0]["Resultado"].ToString();
            objSP.Retorno_DataSet.Dispose();
            return sResultado;
        }

        #endregion

        #region Histórico e aprendizado

        /// <summary>
        /// Sugere quais são os cartões de cada fonte, a partir do que já foi importado.
        /// Não grava nada: quem confirma é o Aplicar_Historico.
        /// </summary>
        public static Exception Pegar_Cartoes_Sugeridos(out DataTable dtCartoes)
        {
            dtCartoes = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                // Opens its own connection and reads with no transaction, since nothing is
                // written.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Sugerir_Cartoes");
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // The first table of the result is handed to the caller, and the DataSet is not
                // disposed here.
                dtCartoes = objSP.Retorno_DataSet.Tables[0];
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Grava os cartões sugeridos como contas-cartão e, para cada fonte, aprende os tipos pelas
        /// linhas já importadas.
        /// </summary>
        public static Exception Aplicar_Historico(DataTable dtCartoes, String sFonte, out Int32 iDepara_Incluidos)
        {
            // The count starts at zero and collects the mappings learned across all sources.
            iDepara_Incluidos = 0;
            ConexaoSqlClient objConexao = null;
            Boolean bTransacao = false;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The card inserts, the mapping learning and the fill run in one transaction, so
                // any failure undoes all of them.
                objConexao.Transacao_Begin();
                bTransacao = true;
                // One event parameter object, built from the source text, is shared by every card
                // insert.
                clsCALTARIX_Evento_Params_Simples objEvt = new clsCALTARIX_Evento_Params_Simples(sFonte, String.Empty);
                // A null table throws here; the exception is caught, rolled back and returned.
                foreach (DataRow r in dtCartoes.Rows)
                {
                    clsConta_Bancaria_Cartao conta = new clsConta_Bancaria_Cartao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    conta.Conta_Bancaria_ID = Convert.ToInt32(r["bacc_id"]);
                    // The card ending is trimmed, and the observation records which user the
                    // suggestion came from.
                    conta.Final = r["Final"].ToString().Trim();
                    conta.Observacoes = "Sugerido pelo histórico: " + r[cntCampo_Usuario].ToString().Trim();
                    conta.Inserir(objEvt);
                }
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Fontes");
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // The source list comes from column idca_edies_id of the first result table.
                List<Int32> aFontes = objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>()
                    .Select(dr => Convert.ToInt32(dr["idca_edies_id"])).ToList();
                objSP.Retorno_DataSet.Dispose();
                foreach (Int32 iFonte in aFontes)
                {
                    objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Aprender_Depara_Tipo");
                    objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, iFonte);
                    objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    // Each source reports how many mappings it added in column Incluidas; two
                    // sources reporting 4 and 1 give 5.
                    iDepara_Incluidos += Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Incluidas"]);
                    objSP.Retorno_DataSet.Dispose();
                }
                // The fill procedure runs last, after the new cards and mappings exist in the same
                // transaction.
                objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Preencher");
                objConexao.Executar_Stored_Procedure(objSP);
                objConexao.Transacao_Commit(false);
                bTransacao = false;
                return null;
            }
            catch (Exception ex)
            {
                // This method rolls back only if the transaction began, then returns the exception
                // instead of throwing it.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                { if (bTransacao) objConexao.Transacao_Rollback(); }
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        #endregion
    }
}
