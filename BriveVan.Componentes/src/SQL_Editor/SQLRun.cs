/*
 * Runs a T-SQL script over the connection inherited from ClasseBaseConexao. Executar_Script splits
 * the script into batches with Lotes_SQL.Separar and runs each batch as a SqlCommand, repeating it
 * as many times as the batch asks. Ler_Resultados then reads every result set of that command into
 * a DataTable. Server info messages and affected-row counts go to Resultado_Mensagens, and
 * failures go to Resultado_Erros with the line mapped back to the editor. Each start, success and
 * failure is raised through SQLRun_Working and appended to Resultado_Log_Execucao. Cancellation is
 * shared state: Cancelar() sets a volatile flag and cancels the command held in myComando_Atual
 * from another thread, while Pediu_Cancelamento polls that flag and the SQLRun_Cancelar event.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Negocios;
using LoteSQL = CALTARIX.Funcoes.Lotes_SQL;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Textos = CALTARIX.Funcoes.Texto;

namespace BriveVan.Componentes.SQL_Editor
{
    public class SQLRun : ClasseBaseConexao
    {
        /// <summary>
        /// These collections stay null until the first Executar_Script call and are replaced with
        /// new instances on every call, so a reference taken earlier keeps the previous run's
        /// results.
        /// </summary>
        public List<SQLRun_Erros> Resultado_Erros { get; private set; }
        public List<DataTable> Resultado_Tabelas { get; private set; }
        public StringBuilder Resultado_Mensagens { get; private set; }

        /// <summary>
        /// Log de execução acompanhando chamadas de SQLRun_Working (início, ok e erros).
        /// Preenchido pelo Executar_Script.
        /// </summary>
        public List<SQLRun_StatusEventArgs> Resultado_Log_Execucao { get; private set; }

        /// <summary>
        /// Necessário para saber a linha que inicia a janela de Edição de Código no Executar Script.
        /// Sem essa informação, a linha exibida no resultado sempre será relativa ao inicio do script SQL.
        /// </summary>
        public int CALTARIX_Linha_Inicial_Editor { get; set; } = 1;

        #region "Eventos"

        /// <summary>
        /// Raised synchronously on the executing thread before and after each repetition of a batch
        /// and on failure or cancellation; the same args object is also appended to
        /// Resultado_Log_Execucao.
        /// </summary>
        public event EventHandler<SQLRun_StatusEventArgs> SQLRun_Working;
        /// <summary>
        /// Polled by Pediu_Cancelamento; once a handler sets Cancelar to true the request sticks in
        /// myCancelado for the rest of the run.
        /// </summary>
        public event EventHandler<SQLRun_CancelarEventArgs> SQLRun_Cancelar;

        #region SQLRun_StatusEventArgs
        public class SQLRun_StatusEventArgs : EventArgs
        {
            public string Script { get; set; } = string.Empty;
            public string Mensagem { get; set; } = string.Empty;
            public bool Sucesso { get; set; }

            /// <summary>
            /// Script com quebras de linha trocadas por espaço e limitado a 40 caracteres,
            /// para exibição em tela.
            /// </summary>
            public string Script_Resumido
            {
                get
                {
                    // "\r\n" is replaced first so a Windows line break becomes a single space
                    // instead of two.
                    var sScript = Script.Replace("\r\n", " ");
                    sScript = sScript.Replace("\r", " ");
                    sScript = sScript.Replace("\n", " ");
                    try
                    {
                        // The ellipsis is appended whatever the script length, and any exception
                        // from Pegar_Esquerda yields an empty summary instead of failing the UI.
                        return Textos.Pegar_Esquerda(sScript, 40).Trim() + "...";
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
            }
        }
        #endregion

        #region SQLRun_CancelarEventArgs
        public class SQLRun_CancelarEventArgs : EventArgs
        {
            public bool Cancelar { get; set; }
        }
        #endregion

        #region SQLRun_Erros
        public class SQLRun_Erros
        {
            public string Script { get; private set; }
            public Exception Erro { get; private set; }
            public int Linha { get; private set; }
            public int Lote { get; private set; }

            /// <summary>
            /// Número do erro do SQL Server (0 quando o erro não é um SqlException).
            /// </summary>
            public int Numero
            {
                get
                {
                    // Non-SQL failures, such as the OperationCanceledException thrown by
                    // Ler_Resultados, report 0 here.
                    if (Erro is SqlException sql)
                    {
                        return sql.Number;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Mensagem de erro retornada pelo SQL Server ou pela exception.
            /// </summary>
            public string Mensagem
            {
                get
                {
                    return Erro.Message;
                }
            }

            private SQLRun_Erros() { }

            /// <summary>
            /// Lote is the 1-based position of the batch in the Separar_Lotes output, and Linha
            /// arrives already translated to editor coordinates by Executar_Script.
            /// </summary>
            public SQLRun_Erros(string sScript, Exception erro, int iLote, int iLinha)
            {
                Script = sScript;
                Erro = erro;
                Lote = iLote;
                Linha = iLinha;
            }
        }
        #endregion

        #endregion

        #region Controle de Execução

        /// <summary>
        /// Volatile because Cancelar writes it from the UI thread while the executing thread reads
        /// it between repetitions and every 1000 rows.
        /// </summary>
        private volatile bool myCancelado;

        /// <summary>
        /// Permite que a interface solicite o cancelamento do script em execução.
        /// O SqlCommand atual é cancelado assim que o servidor devolver controle.
        /// </summary>
        public void Cancelar()
        {
            // The flag is set before the command is cancelled, so the exception that Cancel causes
            // on the executing thread lands in the catch with myCancelado already true and is
            // logged as a cancellation, not an error.
            myCancelado = true;
            // Copied to a local because the executing thread can set myComando_Atual to null
            // between the check and the Cancel call.
            var oComando = myComando_Atual;
            if (oComando != null)
            {
                try
                {
                    // A failing Cancel is ignored; the flag alone still stops the run at the next
                    // check.
                    oComando.Cancel();
                }
                catch { }
            }
        }

        /// <summary>
        /// Quantidade máxima de linhas lidas por result-set ao materializar o resultado
        /// em DataTable. Ao atingir o limite, a leitura é cortada, o comando corrente
        /// é cancelado no servidor e o restante do lote não é lido.
        /// Zero ou negativo desliga o limite.
        /// </summary>
        public int CALTARIX_Limite_Linhas { get; set; }

        /// <summary>
        /// Timeout do SqlCommand usado pelo Executar_Script. Default 0 (ilimitado);
        /// valores &lt; 0 também mapeiam para 0.
        /// </summary>
        public int CALTARIX_CommandTimeout { get; set; }

        /// <summary>
        /// True quando o último Executar_Script terminou por cancelamento explícito.
        /// Usado pelo chamador para decidir o que mostrar ao usuário.
        /// </summary>
        public bool Cancelado => myCancelado;

        #endregion

        public SQLRun() : base((clsSessao)null)
        {
        }

        public SQLRun(string sString_Conexao) : base((clsSessao)null, sString_Conexao)
        {
        }

        public SQLRun(ConexaoSqlClient objConexao) : base((clsSessao)null, objConexao)
        {
        }

        /// <summary>
        /// Executar_Script records SQL failures in Resultado_Erros and returns null, so the
        /// exception returned here comes only from reading the file or from something that escapes
        /// Executar_Script.
        /// </summary>
        public Exception Executar_Arquivo_SQL(string sArquivo)
        {
            try
            {
                string sScript = File.ReadAllText(sArquivo);
                Executar_Script(sScript);
                return null;

            }
            catch (Exception objException)
            {
                return objException;
            }
        }

        public Exception Executar_Script(string sScript)
        {
            Resultado_Erros = new List<SQLRun_Erros>();
            Resultado_Tabelas = new List<DataTable>();
            Resultado_Mensagens = new StringBuilder();
            Resultado_Log_Execucao = new List<SQLRun_StatusEventArgs>();
            myCancelado = false;

            // Garante um único handler por execução (sem duplicar ao executar várias vezes).
            try
            {
                // Removing before adding keeps exactly one subscription across repeated runs on
                // the same instance. Nothing unsubscribes afterwards, so later info messages on
                // this connection still append to the last Resultado_Mensagens.
                myConexao.Conexao.InfoMessage -= Conexao_InfoMessage;
            }
            catch { }
            myConexao.Conexao.InfoMessage += Conexao_InfoMessage;

            var lstLotes = Separar_Lotes(sScript);

            for (int i = 0; i < lstLotes.Count; i++)
            {
                var objLote = lstLotes[i];

                // Blank batches are skipped with no event or log entry, but i still advances, so
                // batch numbers in messages and errors match positions in the split list.
                if (objLote.Texto.IsNullOrWhiteSpace())
                {
                    continue;
                }

                var sScript_Atual = objLote.Texto;
                var bCancelar = false;

                // The same text runs Repeticoes times; for example 3 runs it three times, and 0 or
                // less runs nothing.
                for (int i2 = 0; i2 < objLote.Repeticoes; i2++)
                {
                    // Verifica cancelamento entre repetições e entre lotes.
                    if (Pediu_Cancelamento())
                    {
                        bCancelar = true;
                        break;
                    }

                    try
                    {
                        var objEventArgs = new SQLRun_StatusEventArgs();
                        objEventArgs.Script = sScript_Atual;
                        objEventArgs.Mensagem = "Iniciando execução da instrução T-SQL.";
                        objEventArgs.Sucesso = true;

                        // A handler exception here falls into the catch below and is recorded as
                        // an error of this batch.
                        SQLRun_Working?.Invoke(this, objEventArgs);
                        Resultado_Log_Execucao.Add(objEventArgs);

                        using (var sqlCommand = new SqlCommand())
                        {
                            sqlCommand.CommandText = sScript_Atual;
                            sqlCommand.Connection = myConexao.Conexao;
                            // Negative values become 0, which SqlCommand treats as no timeout.
                            if (CALTARIX_CommandTimeout < 0)
                            {
                                sqlCommand.CommandTimeout = 0;
                            }
                            else
                            {
                                sqlCommand.CommandTimeout = CALTARIX_CommandTimeout;
                            }

                            // Fires once per completed statement, so a batch with several
                            // statements appends one affected-rows line each.
                            sqlCommand.StatementCompleted += (s, e) =>
                            {
                                Resultado_Mensagens.AppendLine($"{DateTime.Now.ToString("G")}: Registros Afetados: {e.RecordCount}");
                            };

                            // Published before execution so Cancelar can reach it, and cleared in
                            // finally so a late Cancelar never touches a disposed command.
                            myComando_Atual = sqlCommand;
                            try
                            {
                                Ler_Resultados(sqlCommand, i + 1);
                            }
                            finally
                            {
                                myComando_Atual = null;
                            }
                        }

                        objEventArgs = new SQLRun_StatusEventArgs();
                        objEventArgs.Script = sScript_Atual;
                        objEventArgs.Mensagem = "T-SQL executado com sucesso.";
                        objEventArgs.Sucesso = true;

                        SQLRun_Working?.Invoke(this, objEventArgs);
                        Resultado_Log_Execucao.Add(objEventArgs);
                    }
                    catch (Exception ex)
                    {
                        // Checked first, so any exception after a cancel request, whether from the
                        // server or from Ler_Resultados, ends all remaining repetitions and
                        // batches.
                        if (myCancelado)
                        {
                            Resultado_Mensagens.AppendLine($"{DateTime.Now.ToString("G")}: Execução cancelada pelo usuário no lote {i + 1}. Se o script abriu BEGIN TRAN, a transação continua aberta. Rode COMMIT ou ROLLBACK antes de fechar a aba.");
                            var objEventArgsCancel = new SQLRun_StatusEventArgs();
                            objEventArgsCancel.Script = sScript_Atual;
                            objEventArgsCancel.Mensagem = "Cancelado pelo usuário.";
                            objEventArgsCancel.Sucesso = false;
                            SQLRun_Working?.Invoke(this, objEventArgsCancel);
                            Resultado_Log_Execucao.Add(objEventArgsCancel);
                            bCancelar = true;
                            break;
                        }

                        var objException = ex as SqlException;
                        // LineNumber is relative to the batch; a missing or zero value is clamped
                        // to 1.
                        int iLinha_Erro = objException?.LineNumber ?? 1;
                        if (iLinha_Erro < 1)
                        {
                            iLinha_Erro = 1;
                        }

                        int iLinha = CALTARIX_Linha_Inicial_Editor + objLote.Linha_Inicial - 1 + iLinha_Erro - 1;
                        Resultado_Erros.Add(new SQLRun_Erros(sScript_Atual, ex, i + 1, iLinha));

                        var objEventArgsErro = new SQLRun_StatusEventArgs();
                        objEventArgsErro.Script = sScript_Atual;
                        objEventArgsErro.Mensagem = ex.Message;
                        objEventArgsErro.Sucesso = false;

                        SQLRun_Working?.Invoke(this, objEventArgsErro);
                        Resultado_Log_Execucao.Add(objEventArgsErro);

                        // A SqlException lets the run continue with the next repetition and later
                        // batches; any other exception stops the whole script.
                        if (objException == null)
                        {
                            bCancelar = true;
                            break;
                        }
                    }
                }

                if (bCancelar)
                {
                    break;
                }
            }

            // Always null; callers inspect Resultado_Erros, Resultado_Mensagens and Cancelado
            // instead.
            return null;
        }

        /// <summary>
        /// Checa se o cancelamento foi solicitado, seja pelo método Cancelar() ou
        /// pelo evento SQLRun_Cancelar.
        /// </summary>
        private bool Pediu_Cancelamento()
        {
            // Once the flag is set, the event is not raised again.
            if (myCancelado)
            {
                return true;
            }
            var objArgs = new SQLRun_CancelarEventArgs();
            SQLRun_Cancelar?.Invoke(this, objArgs);
            if (objArgs.Cancelar)
            {
                myCancelado = true;
            }
            return myCancelado;
        }

        public static List<SQLRun_Lote> Separar_Lotes(string sScript)
        {
            // Static, so the editor can split a script without a connection; Linha_Inicial is the
            // batch's 1-based starting line in the script, as the formula in Executar_Script
            // expects.
            return LoteSQL.Separar(sScript)
                .Select(x => new SQLRun_Lote(x.Texto, x.Linha_Inicial, x.Repeticoes))
                .ToList();
        }

        public class SQLRun_Lote
        {
            public string Texto { get; private set; }
            public int Linha_Inicial { get; private set; }
            public int Repeticoes { get; private set; }

            public SQLRun_Lote(string sTexto, int iLinha_Inicial, int iRepeticoes)
            {
                Texto = sTexto;
                Linha_Inicial = iLinha_Inicial;
                Repeticoes = iRepeticoes;
            }
        }

        #region Private

        // Comando da execução atual. Mantido para que Cancelar() consiga chegar
        // nele de fora do thread que está executando o Executar_Script.
        private volatile SqlCommand myComando_Atual;

        /// <summary>
        /// Materializa cada result-set da execução em um DataTable em Resultado_Tabelas,
        /// respeitando o limite CALTARIX_Limite_Linhas. Em caso de corte por limite ou
        /// cancelamento, cancela o comando atual.
        /// </summary>
        private void Ler_Resultados(SqlCommand sqlCommand, int iLote)
        {
            // A server error in the first statement throws here, before any result set is read,
            // and reaches the catch in Executar_Script.
            using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
            {
                do
                {
                    // Result sets with no columns are skipped; continue in a do-while still
                    // evaluates NextResult, so reading advances.
                    if (sqlReader.FieldCount == 0)
                    {
                        continue;
                    }

                    var oTabela = new DataTable();
                    for (int i = 0; i < sqlReader.FieldCount; i++)
                    {
                        // A blank name becomes ColunaN with its 1-based position. Duplicates get a
                        // numeric suffix: three columns named Id become Id, Id1 and Id2.
                        string sNome = sqlReader.GetName(i);
                        if (sNome.IsNullOrWhiteSpace())
                        {
                            sNome = $"Coluna{i + 1}";
                        }

                        string sNome_Unico = sNome;
                        int iSufixo = 1;
                        while (oTabela.Columns.Contains(sNome_Unico))
                        {
                            sNome_Unico = $"{sNome}{iSufixo++}";
                        }

                        // Falls back to object when the provider reports no field type.
                        oTabela.Columns.Add(sNome_Unico, sqlReader.GetFieldType(i) ?? typeof(object));
                    }

                    int iTotalLido = 0;
                    bool bCortouLimite = false;
                    // The array is reused for every row; Rows.Add copies its values into the new
                    // row.
                    var arrValores = new object[sqlReader.FieldCount];
                    oTabela.BeginLoadData();
                    while (sqlReader.Read())
                    {
                        // The limit check runs after Read has already fetched one more row. With a
                        // limit of 100, the 101st row is read but not added, and iTotalLido stays
                        // at 100.
                        if (CALTARIX_Limite_Linhas > 0 && iTotalLido >= CALTARIX_Limite_Linhas)
                        {
                            bCortouLimite = true;
                            break;
                        }
                        sqlReader.GetValues(arrValores);
                        oTabela.Rows.Add(arrValores);
                        iTotalLido++;

                        // Verifica cancelamento a cada 1000 linhas.
                        if (iTotalLido % 1000 == 0 && Pediu_Cancelamento())
                        {
                            // The command is cancelled on the server before throwing;
                            // Pediu_Cancelamento has already set myCancelado, so Executar_Script
                            // records this as a cancellation.
                            sqlCommand.Cancel();
                            throw new OperationCanceledException("Cancelado pelo usuário.");
                        }
                    }
                    oTabela.EndLoadData();

                    // A table cut by the limit is still added with the rows read so far.
                    Resultado_Tabelas.Add(oTabela);

                    // Returning here skips the remaining result sets of this batch only; later
                    // batches and repetitions are still executed.
                    if (bCortouLimite)
                    {
                        // Cancela o comando corrente para não deixar o lote rodando no servidor.
                        sqlCommand.Cancel();

                        Resultado_Mensagens.AppendLine($"{DateTime.Now.ToString("G")}: Resultado {Resultado_Tabelas.Count} (lote {iLote}) cortado em {iTotalLido:N0} linhas. O restante do lote não foi lido. Use TOP ou WHERE, ou aumente o Máx. Linhas no ribbon.");
                        return;
                    }
                }
                while (sqlReader.NextResult());
            }
        }

        private void Conexao_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            // Receives server info messages such as PRINT output and appends them to the
            // Resultado_Mensagens of the current run.
            Resultado_Mensagens.AppendLine(DateTime.Now.ToString("G") + ": " + e.Message);
        }

        #endregion
    }
}
