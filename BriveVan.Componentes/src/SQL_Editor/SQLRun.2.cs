/*
 * Splits a T-SQL script into batches at lines holding only GO and runs each batch on the inherited
 * connection, once per repetition that the GO line asks for. Separar_Lotes produces the batches.
 * Executar_Script runs them and hands each command to Ler_Resultados, which fills
 * Resultado_Tabelas. Row counts and PRINT output go to Resultado_Mensagens, failures to
 * Resultado_Erros and every status event to Resultado_Log_Execucao. Executar_Script recreates all
 * four collections on each call, so read them before running again. Cancellation state lives in
 * myCancelado and myComando_Atual, both volatile so Cancelar can be called from another thread
 * while a batch runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

using CALTARIX.Extensions;

namespace BriveVan.Componentes.SQL_Editor {
    /// <summary>
    /// Executor T-SQL simples para uso no editor SQL do BriveVan.
    /// A classe recebe um texto com comandos SQL, separa lotes por GO, executa cada lote
    /// e devolve tabelas, mensagens e erros para a tela consumir.
    /// </summary>
    public class SQLRun : BriveVan.Objetos.ClasseBaseConexao {
        /// <summary>
        /// Matches a whole line that holds only GO, an optional repeat count and an optional
        /// trailing -- comment, ignoring case. For example "  go 3 -- load" captures 3, while "GO;"
        /// or "SELECT 1 GO" do not match.
        /// </summary>
        private static readonly Regex myLinha_GO = new Regex(@"^\s*GO(?:\s+(\d+))?\s*(?:--.*)?$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// The command that is running now, or null between batches; Cancelar reads it to interrupt
        /// the server call.
        /// </summary>
        private volatile SqlCommand myComando_Atual;

        public SQLRun()
            : base(null) {
        }

        public SQLRun(string sString_Conexao)
            : base(null, sString_Conexao) {
        }

        public SQLRun(CALTARIX.ConexaoSqlClient objConexao)
            : base(null, objConexao) {
        }

        /// <summary>
        /// One batch. Linha_Inicial is the 1-based script line where its text starts, and
        /// Repeticoes comes from "GO n", never below 1.
        /// </summary>
        public class SQLRun_Lote {

            public string Texto { get; private set; }
            public int Linha_Inicial { get; private set; }
            public int Repeticoes { get; private set; }

            public SQLRun_Lote(string sTexto, int iLinha_Inicial, int iRepeticoes) {
                Texto = sTexto;
                Linha_Inicial = iLinha_Inicial;
                Repeticoes = iRepeticoes;
            }
        }

        /// <summary>
        /// Lote is the 1-based batch position from Separar_Lotes and Linha is already mapped to an
        /// editor line by Executar_Script.
        /// </summary>
        public class SQLRun_Erros {
            public string Script { get; private set; }
            public Exception Erro { get; private set; }
            public int Linha { get; private set; }
            public int Lote { get; private set; }
            /// <summary>
            /// Zero for any exception that is not a SqlException, such as the
            /// OperationCanceledException thrown by Ler_Resultados.
            /// </summary>
            public int Numero => (Erro as SqlException)?.Number ?? 0;
            public string Mensagem => Erro.Message;

            private SQLRun_Erros() { }

            public SQLRun_Erros(string sScript, Exception erro, int iLote, int iLinha) {
                Script = sScript;
                Erro = erro;
                Lote = iLote;
                Linha = iLinha;
            }
        }

        public List<SQLRun_Erros> Resultado_Erros { get; private set; }

        public List<DataTable> Resultado_Tabelas { get; private set; }

        public StringBuilder Resultado_Mensagens { get; private set; }

        public class SQLRun_StatusEventArgs : EventArgs {
            /// <summary>
            /// Turns every line break into a space and keeps the left 40 characters plus "..."; any
            /// exception from the helper gives an empty string.
            /// </summary>
            public string Script_Resumido {
                get {
                    string sScript = Script.Replace("\r\n", " ");
                    sScript = sScript.Replace("\r", " ");
                    //vou considerar se encontrar alguma quebra de 
                    //linha substituo por espaco em branco
                    sScript = sScript.Replace("\n", " ");
                    try {
                        return CALTARIX.Funcoes.Texto.Pegar_Esquerda(sScript, 40).Trim() + "...";
                    } catch {
                        return string.Empty;
                    }
                }
            }
            public bool Sucesso { get; set; } = false;
            public string Script { get; set; } = string.Empty;
            public string Mensagem { get; set; } = string.Empty;
        }

        public class SQLRun_CancelarEventArgs : EventArgs {
            public bool Cancelar { get; set; } = false;
        }

        /// <summary>
        /// Raised before and after each batch repetition and on error or cancel; each raised args
        /// object is also kept in Resultado_Log_Execucao.
        /// </summary>
        public event EventHandler<SQLRun_StatusEventArgs> SQLRun_Working;

        /// <summary>
        /// Polled by Pediu_Cancelamento before each repetition and every 1000 rows read; a handler
        /// that sets Cancelar stops the whole script.
        /// </summary>
        public event EventHandler<SQLRun_CancelarEventArgs> SQLRun_Cancelar;

        public List<SQLRun_StatusEventArgs> Resultado_Log_Execucao { get; private set; }

        /// <summary>
        /// Reset to false at the start of each Executar_Script call; once set, it stays set until
        /// the next call.
        /// </summary>
        private volatile bool myCancelado = false;

        /// <summary>
        /// True quando a execução atual foi abortada pelo usuário (botão Cancelar).
        /// Ainda assim fica nas mãos do usuário dar COMMIT/ROLLBACK se o script abriu
        /// BEGIN TRAN: o cancel só interrompe o SqlCommand, nunca a transação aberta.
        /// </summary>
        public bool Cancelado => myCancelado;

        /// <summary>
        /// Lexer states for Separar_Lotes; every state except Codigo can carry over to the next
        /// line.
        /// </summary>
        private enum eEstado_Leitura {
            Codigo,
            Texto,
            Texto_Aspas_Duplas,
            Identificador,
            Comentario_Bloco
        }

        /// <summary>
        /// Negative values become 0; zero is passed as is, and SqlCommand treats 0 as no time
        /// limit.
        /// </summary>
        public int CALTARIX_CommandTimeout { get; set; } = 0;

        /// <summary>
        /// Zero or negative means no cap on rows read per result set.
        /// </summary>
        public int CALTARIX_Limite_Linhas { get; set; } = 0;

        /// <summary>
        /// Editor line where the script's first line sits, used to map server error lines back to
        /// the editor.
        /// </summary>
        public int CALTARIX_Linha_Inicial_Editor { get; set; } = 1;

        /// <summary>
        /// Returns the exception from reading the file or from Executar_Script itself; errors
        /// inside batches are not returned but stored in Resultado_Erros.
        /// </summary>
        public Exception Executar_Arquivo_SQL(string sArquivo) {
            try {
                string sScript = System.IO.File.ReadAllText(sArquivo);
                Executar_Script(sScript);
                return null;
            } catch (Exception ex) {
                return ex;
            }
        }

        /// <summary>
        /// The flag is set before the Cancel call, so the catch in Executar_Script can tell the
        /// resulting exception is a cancel. Copying the field to a local stops it from turning null
        /// between the check and Cancel().
        /// </summary>
        public void Cancelar() {
            myCancelado = true;

            SqlCommand objComando = myComando_Atual;
            if (objComando != null) {
                try {
                    objComando.Cancel();
                } catch {
                    // Se o comando já terminou, o Cancel pode falhar. Nesse caso o
                    // laço principal também verifica myCancelado entre lote/repetição.
                }
            }
        }

        /// <summary>
        /// Always returns null; results and errors are only reported through the Resultado_*
        /// members and events.
        /// </summary>
        public Exception Executar_Script(string sScript) {

            Resultado_Erros = new List<SQLRun_Erros>();
            Resultado_Tabelas = new List<DataTable>();
            Resultado_Mensagens = new StringBuilder();
            Resultado_Log_Execucao = new List<SQLRun_StatusEventArgs>();
            myCancelado = false;

            // Removing before adding keeps a single handler across repeated calls, so each PRINT
            // is not logged twice.
            try {
                myConexao.Conexao.InfoMessage -= Conexao_InfoMessage;
            } catch {
                // Se a conexão ainda não tiver handler, segue a vida sem drama.
            }

            myConexao.Conexao.InfoMessage += Conexao_InfoMessage;

            List<SQLRun_Lote> lLotes = Separar_Lotes(sScript);

            // Blank batches are skipped, but i still advances, so the reported batch number
            // matches its position in the script.
            for (int i = 0; i < lLotes.Count; i++) {
                if (lLotes[i].Texto.IsNullOrWhiteSpace()) {
                    continue;
                }

                SQLRun_Lote oLote = lLotes[i];
                string sLote = oLote.Texto;
                bool bParar = false;

                for (int j = 0; j < oLote.Repeticoes && !bParar; j++) {

                    if (Pediu_Cancelamento()) {
                        bParar = true;
                        break;
                    }

                    try {
                        SQLRun_StatusEventArgs oEventArgs = new SQLRun_StatusEventArgs();
                        oEventArgs.Script = sLote;
                        oEventArgs.Mensagem = "Iniciando execução da instrução T-SQL.";
                        oEventArgs.Sucesso = true;
                        SQLRun_Working?.Invoke(this, oEventArgs);
                        Resultado_Log_Execucao.Add(oEventArgs);

                        using (SqlCommand sqlCommand = new SqlCommand()) {

                            sqlCommand.CommandText = sLote;
                            sqlCommand.Connection = myConexao.Conexao;
                            // Both a negative value and 0 end up as 0, meaning the command waits
                            // without a timeout.
                            if (CALTARIX_CommandTimeout < 0) {
                                sqlCommand.CommandTimeout = 0;
                            } else {
                                sqlCommand.CommandTimeout = CALTARIX_CommandTimeout;
                            }

                            // Logs one line per completed statement with its affected row count.
                            sqlCommand.StatementCompleted += (s, e) => {
                                Resultado_Mensagens.AppendLine(string.Format("{0}: Registros Afetados: {1}",
                                    DateTime.Now.ToString("G"), e.RecordCount));
                            };

                            // Published just before execution and cleared in finally, so a later
                            // Cancelar finds null instead of a finished, disposed command.
                            myComando_Atual = sqlCommand;
                            try {
                                Ler_Resultados(sqlCommand, i + 1);
                            } finally {
                                myComando_Atual = null;
                            }
                        }

                        oEventArgs = new SQLRun_StatusEventArgs();
                        oEventArgs.Script = sLote;
                        oEventArgs.Mensagem = "T-SQL executado com sucesso.";
                        oEventArgs.Sucesso = true;
                        SQLRun_Working?.Invoke(this, oEventArgs);
                        Resultado_Log_Execucao.Add(oEventArgs);
                    } catch (Exception exErro) {
                        // Once cancellation was requested, any exception is treated as the cancel
                        // itself. A warning about open transactions is logged and both loops stop.
                        if (myCancelado) {
                            Resultado_Mensagens.AppendLine(string.Format(
                                "{0}: Execução cancelada pelo usuário no lote {1}. " +
                                "Se o script abriu BEGIN TRAN, a transação continua aberta. " +
                                "Rode COMMIT ou ROLLBACK antes de fechar a aba.",
                                DateTime.Now.ToString("G"), i + 1));
                            SQLRun_StatusEventArgs oEventArgsCancel = new SQLRun_StatusEventArgs();
                            oEventArgsCancel.Script = sLote;
                            oEventArgsCancel.Mensagem = "Cancelado pelo usuário.";
                            oEventArgsCancel.Sucesso = false;
                            SQLRun_Working?.Invoke(this, oEventArgsCancel);
                            Resultado_Log_Execucao.Add(oEventArgsCancel);
                            bParar = true;
                            break;
                        }

                        SqlException exSql = exErro as SqlException;
                        int iLinhaNoLote = exSql is null ? 1 : Math.Max(1, exSql.LineNumber);
                        int iLinhaReal = CALTARIX_Linha_Inicial_Editor + oLote.Linha_Inicial - 1 + iLinhaNoLote - 1;

                        Resultado_Erros.Add(new SQLRun_Erros(sLote, exErro, i + 1, iLinhaReal));

                        SQLRun_StatusEventArgs oEventArgsErro = new SQLRun_StatusEventArgs();
                        oEventArgsErro.Script = sLote;
                        oEventArgsErro.Mensagem = exErro.Message;
                        oEventArgsErro.Sucesso = false;

                        SQLRun_Working?.Invoke(this, oEventArgsErro);

                        Resultado_Log_Execucao.Add(oEventArgsErro);
                        // A SqlException lets the next repetition and later batches run; any other
                        // exception ends the script.
                        if (exSql is null) {
                            bParar = true;
                        }
                    }
                }

                if (bParar) {
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true once cancelled, without raising the event again. Otherwise it asks
        /// SQLRun_Cancelar handlers and latches a positive answer into myCancelado.
        /// </summary>
        private bool Pediu_Cancelamento() {
            if (myCancelado) {
                return true;
            }

            SQLRun_CancelarEventArgs oCancelar = new SQLRun_CancelarEventArgs();
            SQLRun_Cancelar?.Invoke(this, oCancelar);

            if (oCancelar.Cancelar) {
                myCancelado = true;
            }

            return myCancelado;
        }

        /// <summary>
        /// Reads every result set the batch returns. Sets with no columns are skipped: continue in
        /// a do-while still calls NextResult.
        /// </summary>
        private void Ler_Resultados(SqlCommand sqlCommand, int iLote) {
            using (SqlDataReader reader = sqlCommand.ExecuteReader()) {
                do {
                    if (reader.FieldCount == 0) {
                        continue;
                    }

                    DataTable tabela = new DataTable();

                    for (int i = 0; i < reader.FieldCount; i++) {
                        // Unnamed columns become ColunaN. Repeated names get a numeric suffix, so
                        // three columns named Id become Id, Id1 and Id2.
                        string sNome = reader.GetName(i);

                        // A coluna sem alias vem sem nome.
                        if (sNome.IsNullOrWhiteSpace()) sNome = string.Format("Coluna{0}", i + 1);

                        string sNomeColuna = sNome;
                        int iSufixo = 1;
                        while (tabela.Columns.Contains(sNomeColuna)) sNomeColuna = string.Format("{0}{1}", sNome, iSufixo++);

                        // typeof(object) stands in when the provider reports no field type.
                        Type tTipoColuna = reader.GetFieldType(i) ?? typeof(object);

                        tabela.Columns.Add(sNomeColuna, tTipoColuna);
                    }

                    int iLinhas = 0;
                    bool bCortou = false;
                    object[] aValores = new object[reader.FieldCount];
                    // BeginLoadData/EndLoadData suspend index and constraint work while rows are
                    // bulk added.
                    tabela.BeginLoadData();
                    while (reader.Read()) {
                        // The check runs after Read, so with a limit of 100 the table keeps
                        // exactly 100 rows and the 101st row read is dropped.
                        if (CALTARIX_Limite_Linhas > 0 && iLinhas >= CALTARIX_Limite_Linhas) {
                            bCortou = true;
                            break;
                        }

                        reader.GetValues(aValores);
                        tabela.Rows.Add(aValores);
                        iLinhas++;

                        // Checked every 1000 rows to keep the event cheap. The thrown exception
                        // reaches Executar_Script with myCancelado already true, so it is logged
                        // as a cancel, not an error.
                        if (iLinhas % 1000 == 0 && Pediu_Cancelamento()) {
                            sqlCommand.Cancel();
                            throw new OperationCanceledException("Cancelado pelo usuário.");
                        }
                    }
                    tabela.EndLoadData();

                    Resultado_Tabelas.Add(tabela);

                    // Returning here also skips any later result sets of the same batch, as the
                    // logged message says.
                    if (bCortou) {
                        // Paramos de ler no meio do resultset: sem o Cancel, o próprio
                        // reader.Dispose() mandaria o servidor ir até o fim.
                        sqlCommand.Cancel();
                        Resultado_Mensagens.AppendLine(string.Format(
                            "{0}: Resultado {1} (lote {2}) cortado em {3:N0} linhas. O restante do lote não foi lido. " +
                            "Use TOP ou WHERE, ou aumente o Máx. Linhas no ribbon.",
                            DateTime.Now.ToString("G"), Resultado_Tabelas.Count, iLote, CALTARIX_Limite_Linhas));
                        return;
                    }
                } while (reader.NextResult());
            }
        }

        /// <summary>
        /// Handler attached in Executar_Script; it writes into the same builder as the row counts,
        /// with a timestamp.
        /// </summary>
        private void Conexao_InfoMessage(object sender, SqlInfoMessageEventArgs e) {
            // PRINT e RAISERROR severidade baixa chegam aqui.
            Resultado_Mensagens.AppendLine(System.DateTime.Now.ToString("G") +
                ": " + e.Message);
        }

        /// <summary>
        /// Percorre o script caractere a caractere procurando GO em linha própria.
        /// O estado de leitura evita cortar o lote no meio de texto, comentário
        /// de bloco ou identificador entre colchetes por causa de GO inocente.
        /// </summary>
        public static List<SQLRun_Lote> Separar_Lotes(string sScript) {
            List<SQLRun_Lote> lRetorno = new List<SQLRun_Lote>();
            // All line endings are normalised to \n before splitting; a null script becomes one
            // empty line and thus one empty batch.
            string[] aLinhas = (sScript ?? string.Empty).Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');

            eEstado_Leitura eEstado = eEstado_Leitura.Codigo;
            int iDepthComentario = 0;
            StringBuilder oLote = new StringBuilder();
            int iLinhaInicial = 1;

            for (int i = 0; i < aLinhas.Length; i++) {
                string sLinha = aLinhas[i];

                // GO reconhecido precisa estar em linha própria, sem código.
                if (eEstado == eEstado_Leitura.Codigo) {
                    Match oMatchGO = myLinha_GO.Match(sLinha);
                    if (oMatchGO.Success) {
                        int iRepeticoes = 1;
                        if (oMatchGO.Groups[1].Success) {
                            // "GO 0" is raised to one run.
                            iRepeticoes = Math.Max(1, Convert.ToInt32(oMatchGO.Groups[1].Value));
                        }

                        lRetorno.Add(new SQLRun_Lote(oLote.ToString(), iLinhaInicial, iRepeticoes));
                        oLote.Clear();
                        iLinhaInicial = i + 2;
                        continue;
                    }
                }

                // i + 1 is the 1-based current line; lines after a batch's first are joined with
                // CRLF.
                if (i + 1 > iLinhaInicial) {
                    oLote.Append("\r\n");
                }
                oLote.Append(sLinha);

                // Scans the line only to track the lexer state for the lines that follow; the text
                // is already stored.
                for (int k = 0; k < sLinha.Length; k++) {
                    char cAtual = sLinha[k];
                    char cProximo = k + 1 < sLinha.Length ? sLinha[k + 1] : '\0';

                    switch (eEstado) {
                        case eEstado_Leitura.Codigo:
                            // A line comment ends the scan of this line without changing state, so
                            // the next line starts in Codigo.
                            if (cAtual == '-' && cProximo == '-') {
                                k = sLinha.Length;
                            } else if (cAtual == '/' && cProximo == '*') {
                                eEstado = eEstado_Leitura.Comentario_Bloco;
                                iDepthComentario = 1;
                                k++;
                            } else if (cAtual == '\'') {
                                eEstado = eEstado_Leitura.Texto;
                            } else if (cAtual == '"') {
                                eEstado = eEstado_Leitura.Texto_Aspas_Duplas;
                            } else if (cAtual == '[') {
                                eEstado = eEstado_Leitura.Identificador;
                            }
                            break;
                        case eEstado_Leitura.Texto:
                            // A doubled quote is an escaped quote and keeps the string open; the
                            // same rule applies to "" and ]].
                            if (cAtual == '\'') {
                                if (cProximo == '\'') {
                                    k++;
                                } else {
                                    eEstado = eEstado_Leitura.Codigo;
                                }
                            }
                            break;
                        case eEstado_Leitura.Texto_Aspas_Duplas:
                            if (cAtual == '"') {
                                if (cProximo == '"') {
                                    k++;
                                } else {
                                    eEstado = eEstado_Leitura.Codigo;
                                }
                            }
                            break;
                        case eEstado_Leitura.Identificador:
                            if (cAtual == ']') {
                                if (cProximo == ']') {
                                    k++;
                                } else {
                                    eEstado = eEstado_Leitura.Codigo;
                                }
                            }
                            break;
                        case eEstado_Leitura.Comentario_Bloco:
                            if (cAtual == '/' && cProximo == '*') {
                                iDepthComentario++;
                                k++;
                            } else if (cAtual == '*' && cProximo == '/') {
                                iDepthComentario--;
                                k++;
                                if (iDepthComentario == 0) {
                                    eEstado = eEstado_Leitura.Codigo;
                                }
                            }
                            break;
                    }
                }
            }

            // The remaining text is always added as a final single-run batch. A script ending in
            // GO thus yields a trailing empty batch, which Executar_Script skips.
            lRetorno.Add(new SQLRun_Lote(oLote.ToString(), iLinhaInicial, 1));
            return lRetorno;
        }
    }
}
