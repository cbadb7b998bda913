/*
 * Undoes card-expense lines that earlier generated a payable title or a bank transfer. Carregar
 * reads the marked lines through a stored procedure into Itens. Conferir then tries each line's
 * real undo inside a transaction that is rolled back, and stores any failure in Motivo_Bloqueio.
 * Desfazer repeats the undo for the items still liberated, committing each one separately, and
 * logs one event for the batch. Liberados and Barrados are derived from Motivo_Bloqueio, so they
 * change after each Conferir, and the expected call order is Carregar, Conferir, Desfazer.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Eventos = BriveVan.Objetos.Eventos;


namespace BriveVan.Negocios.Integracao.Despesa_Cartao
{
    public class Despesa_Cartao_Desfazer
    {
        /// <summary>
        /// Natureza value that marks a row as a transfer rather than a title; Carregar compares the
        /// Natureza column against it.
        /// </summary>
        private const String cntNatureza_Carga = "C";
        /// <summary>
        /// Movements beyond issuance that a title may have and still be undone; a title with
        /// Movimentos_Alem_Emissao of 2 exceeds 1 and is blocked in _Motivo_Antes.
        /// </summary>
        private const Int32 cntMovimentos_Gerados = 1;

        /// <summary>
        /// Replaced as a whole by Carregar; Conferir writes Motivo_Bloqueio on these same objects,
        /// and that is what Liberados and Barrados read.
        /// </summary>
        public List<Item> Itens { get; private set; } = new List<Item>();


        /// <summary>
        /// Recomputed on every access, so it reflects the Motivo_Bloqueio values left by the latest
        /// Conferir.
        /// </summary>
        public List<Item> Liberados { get { return Itens.Where(x => x.Liberado).ToList(); } }
        public List<Item> Barrados { get { return Itens.Where(x => !x.Liberado).ToList(); } }


        /// <summary>
        /// Both counts cover all loaded items, liberated or not.
        /// </summary>
        public Int32 Titulos { get { return Itens.Count(x => !x.Transferencia); } }
        public Int32 Transferencias { get { return Itens.Count(x => x.Transferencia); } }

        /// <summary>
        /// Desfazer resets Desfeitas and Falhas at the start of every call.
        /// </summary>
        public Int32 Desfeitas { get; private set; }
        public List<String> Falhas { get; private set; } = new List<String>();

        /// <summary>
        /// Optional callback that receives the message, the 1-based position and the total.
        /// </summary>
        public Action<String, Int32, Int32> Progresso { get; set; }


        /// <summary>
        /// Reports errors as the return value instead of throwing, and null means the items were
        /// loaded.
        /// </summary>
        public Exception Carregar(List<Int32> listLinhas)
        {
            if (listLinhas == null || listLinhas.Count == 0)
            {
                return new MensagemInformativa_Exception("Marque as linhas com título ou transferência gerados que vão ser desfeitas.");
            }

            var objConexao = default(ConexaoSqlClient);
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                var objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Desfazer_Carregar");
                // The ids go as one comma-separated string, so [5, 8, 9] is sent as "5,8,9".
                objSP.Adicionar_Parametro("@ids", SqlDbType.VarChar, String.Join(",", listLinhas), false);

                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                var listDr = objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToList();

                // Marked lines minus the returned rows that carry a title or transfer key. With 4
                // marked and 3 rows returned, 2 of them keyed, this gives 2, and Itens keeps its
                // previous content.
                var iSemVinculo = listLinhas.Count - listDr.Count(r => r["Titulo_Pkey"] != DBNull.Value || r["Chave_Transferencia"] != DBNull.Value);
                if (iSemVinculo > 0)
                {
                    return new MensagemInformativa_Exception(String.Format("{0} das {1} linhas marcadas não têm título nem transferência gerados. Observe a coluna Situação: só as linhas Gerada podem ser desfeitas. Desmarque as demais.", iSemVinculo, listLinhas.Count));
                }

                // Null keys become empty strings so the later checks can use IsNullOrWhiteSpace;
                // Data keeps only the date part.
                Itens = listDr.Select(dr => new Item
                {
                    Linha_ID = Convert.ToInt32(dr["idca_id"]),
                    Transferencia = dr["Natureza"].ToString() == cntNatureza_Carga,
                    Data = Convert.ToDateTime(dr["Data"]).Date,
                    Valor = Convert.ToDecimal(dr["Valor"]),
                    Usuario = dr["Usuario"].ToString(),
                    Titulo_Pkey = dr["Titulo_Pkey"] == DBNull.Value ? String.Empty : dr["Titulo_Pkey"].ToString(),
                    Documento = dr["Documento"] == DBNull.Value ? String.Empty : dr["Documento"].ToString(),
                    Baixa_Pkey = dr["Baixa_Pkey"] == DBNull.Value ? String.Empty : dr["Baixa_Pkey"].ToString(),
                    Movimentos_Alem_Emissao = Convert.ToInt32(dr["Movimentos_Alem_Emissao"]),
                    Perna_Pkey = dr["Perna_Pkey"] == DBNull.Value ? String.Empty : dr["Perna_Pkey"].ToString()
                }).ToList();

                return null;
            }
            catch (Exception ex)
            {
                // Conversion errors on any column also end up here, and Itens is left unchanged.
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }


        /// <summary>
        /// Confere cada linha, do mesmo jeito que o desfazer vai fazê-la, e abre o motivo da que não pode ser desfeita.
        /// </summary>
        public Exception Conferir(String sFonte)
        {
            var objConexao = default(ConexaoSqlClient);
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                var i = 0;
                foreach (var item in Itens)
                {
                    i++;
                    Progresso?.Invoke(String.Format("Conferindo linha {0} de {1}", i, Itens.Count), i, Itens.Count);

                    // Motivo_Bloqueio is overwritten on every call, so a line blocked by an
                    // earlier Conferir can become liberated again; a line blocked here skips the
                    // trial undo.
                    item.Motivo_Bloqueio = _Motivo_Antes(item);
                    if (!item.Liberado)
                    {
                        continue;
                    }

                    // Trial run of the real undo: the finally rolls back the transaction if it is
                    // still open, and any exception message becomes the block reason.
                    objConexao.Transacao_Begin();
                    try
                    {
                        _Desfazer(objConexao, item, sFonte);
                    }
                    catch (Exception ex)
                    {
                        item.Motivo_Bloqueio = ex.Message;
                    }
                    finally
                    {
                        if (objConexao.Em_Transacao)
                        {
                            objConexao.Transacao_Rollback();
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }


        /// <summary>
        /// Processes only the items liberated when the call starts, each in its own transaction, so
        /// one failure does not undo the lines already committed. It returns an exception only for
        /// errors outside the per-item handling, such as creating the connection.
        /// </summary>
        public Exception Desfazer(String sFonte)
        {
            Desfeitas = 0;
            Falhas = new List<String>();

            var objConexao = default(ConexaoSqlClient);
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                var listLiberados = Liberados;
                var listDesfeitos = new List<Int32>();

                var i = 0;
                foreach (var item in listLiberados)
                {
                    i++;
                    Progresso?.Invoke(String.Format("Desfazendo linha {0} de {1}", i, listLiberados.Count), i, listLiberados.Count);

                    // Lets the catch roll back only a transaction this iteration opened; it is
                    // cleared after the commit so a committed line is never rolled back.
                    var bTransacao = false;
                    try
                    {
                        objConexao.Transacao_Begin();
                        bTransacao = true;

                        _Desfazer(objConexao, item, sFonte);

                        objConexao.Transacao_Commit(false);
                        bTransacao = false;

                        Desfeitas++;
                        listDesfeitos.Add(item.Linha_ID);
                    }
                    catch (Exception ex)
                    {
                        if (bTransacao && objConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            objConexao.Transacao_Rollback();
                        }

                        // The failure is recorded with the item's Descricao and the loop moves on
                        // to the next line.
                        Falhas.Add(item.Descricao + ": " + ex.Message);
                    }
                }

                // One log event covers the whole batch and runs in its own transaction after all
                // lines. A log failure only becomes an entry in Falhas, because the lines are
                // already committed.
                if (Desfeitas > 0)
                {
                    var exLog = _Registrar_Evento(objConexao, listDesfeitos, sFonte);
                    if (exLog != null)
                    {
                        Falhas.Add("As linhas foram desfeitas, mas o registro do lote no log não foi gravado: " + exLog.Message);
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }


        /// <summary>
        /// Checks that need no database; an empty string means allowed. A transfer is blocked when
        /// Perna_Pkey is empty, and a title is blocked when it has more movements than
        /// cntMovimentos_Gerados.
        /// </summary>
        private static String _Motivo_Antes(Item objItem)
        {
            if (objItem.Transferencia)
            {
                if (String.IsNullOrWhiteSpace(objItem.Perna_Pkey))
                {
                    return "A transferência não existe mais no extrato. Atualize a lista: a linha volta a ficar pronta.";
                }

                return String.Empty;
            }

            if (objItem.Movimentos_Alem_Emissao > cntMovimentos_Gerados)
            {
                return "O título " + objItem.Documento + " tem movimentos além da baixa que a geração gravou. Desfaça-os pela Manutenção de Títulos, aba Movimentações Financeiras.";
            }

            return String.Empty;
        }


        /// <summary>
        /// Shared by Conferir and Desfazer, so the trial and the real undo follow the same path
        /// inside the caller's transaction and report failure by throwing. A transfer deletes its
        /// bank movement by Perna_Pkey. A title first deletes its payment movement when Baixa_Pkey
        /// is set and then deletes the title itself.
        /// </summary>
        private static void _Desfazer(ConexaoSqlClient objConexao, Item objItem, String sFonte)
        {
            var objSessao = GlobalUtil.Sessao.Sessao_Atual;

            Exception ex;

            if (objItem.Transferencia)
            {
                var exExcluir = new Exclusao_Movimento_Bancario(objSessao, objConexao) { Transacao_Externa = true };

                // Each step runs only if the previous one returned null, and the first error is
                // thrown.
                ex = exExcluir.Carregar(objItem.Perna_Pkey);
                if (ex == null)
                {
                    ex = exExcluir.Validar();
                }
                if (ex == null)
                {
                    ex = exExcluir.Excluir(sFonte);
                }
                if (ex != null)
                {
                    throw ex;
                }
            }
            else
            {
                // The payment movement is removed first, so the title exclusion below runs after
                // it in the same transaction.
                if (!String.IsNullOrWhiteSpace(objItem.Baixa_Pkey))
                {
                    var exMovimento = new Exclusao_Movimento_Pagar(objSessao, objConexao) { Transacao_Externa = true };

                    ex = exMovimento.Carregar(objItem.Baixa_Pkey, eNatureza_Titulo.Pagar);
                    if (ex == null)
                    {
                        ex = exMovimento.Validar();
                    }
                    if (ex == null)
                    {
                        ex = exMovimento.Excluir(sFonte);
                    }
                    if (ex != null)
                    {
                        throw ex;
                    }
                }

                var exTitulo = new Exclusao_Titulo(objSessao, objConexao);

                ex = exTitulo.Carregar(new List<String> { objItem.Titulo_Pkey }, eNatureza_Titulo.Pagar);
                if (ex != null)
                {
                    throw ex;
                }
                // Exclusao_Titulo reports blocked titles through Barrados instead of an error, so
                // the first reason is raised here.
                if (exTitulo.Barrados.Count > 0)
                {
                    throw new MensagemInformativa_Exception(exTitulo.Barrados[0].Motivo_Bloqueio);
                }

                ex = exTitulo.Excluir_Na_Transacao(sFonte);
                if (ex != null)
                {
                    throw ex;
                }
            }

            // Runs last, after the exclusions succeed, so the line is freed in the same
            // transaction; under Conferir it is rolled back with everything else.
            var objSP = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Desfazer_Liberar");
            objSP.Adicionar_Parametro("@idca_id", SqlDbType.Int, objItem.Linha_ID, false);
            objConexao.Executar_Stored_Procedure(objSP);
        }


        /// <summary>
        /// Uses its own transaction on the connection Desfazer keeps open. Info_Chave keeps only
        /// the first 10 ids, while Info_Observacoes lists all of them, with title and transfer
        /// counts taken from liberated items whose id is in listLinhas.
        /// </summary>
        private Exception _Registrar_Evento(ConexaoSqlClient objConexao, List<Int32> listLinhas, String sFonte)
        {
            var bTransacao = false;
            try
            {
                objConexao.Transacao_Begin();
                bTransacao = true;

                var objParam = new clsCALTARIX_Evento_Params_Full()
                {
                    Fonte = sFonte,
                    Documento = String.Format("{0} linha(s) desfeita(s)", Desfeitas),
                    Info_Chave = String.Join(",", listLinhas.Take(10)),
                    Info_Observacoes = String.Format("{0} linha(s) desfeita(s), {1} falha(s). Títulos: {2}, ", Desfeitas, Falhas.Count, Liberados.Count(x => !x.Transferencia && listLinhas.Contains(x.Linha_ID)))
                        + String.Format("transferências: {0}. Linhas: {1}", Liberados.Count(x => x.Transferencia && listLinhas.Contains(x.Linha_ID)), String.Join(",", listLinhas))
                };

                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Financeiro_Despesa_Cartao_Geracao_Desfeita, objParam);

                objConexao.Transacao_Commit(false);
                bTransacao = false;

                return null;
            }
            catch (Exception ex)
            {
                if (bTransacao && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Transacao_Rollback();
                }

                return ex;
            }
        }


        /// <summary>
        /// One card-expense line with its generated links; any key that is absent holds an empty
        /// string.
        /// </summary>
        public class Item
        {
            public Int32 Linha_ID { get; set; }

            public Boolean Transferencia { get; set; }

            public DateTime Data { get; set; }
            public Decimal Valor { get; set; }

            public String Usuario { get; set; } = String.Empty;

            public String Titulo_Pkey { get; set; } = String.Empty;
            public String Documento { get; set; } = String.Empty;
            public String Baixa_Pkey { get; set; } = String.Empty;
            public Int32 Movimentos_Alem_Emissao { get; set; }

            public String Perna_Pkey { get; set; } = String.Empty;

            public String Motivo_Bloqueio { get; set; } = String.Empty;

            public String Descricao
            {
                get
                {
                    var sDescricao = Transferencia ? "Transferência" : "Título " + Documento;

                    // Math.Abs hides the sign, so a Valor of -150.5 is shown as 150.50 under N2 in
                    // the current culture.
                    return String.Format("{0} de {1:dd/MM/yyyy}, {2}, {3:N2}", sDescricao, Data, Usuario, Math.Abs(Valor));
                }
            }

            /// <summary>
            /// True when there is no block reason, whether it is null, empty or only whitespace.
            /// </summary>
            public Boolean Liberado { get { return String.IsNullOrWhiteSpace(Motivo_Bloqueio); } }
        }
    }
}
