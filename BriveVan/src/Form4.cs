/*
 * Runs a repeating search for NSU numbers missing from the Manifestacao table and checks them one
 * by one, showing progress in controls built in code. The start button creates a Windows Forms
 * timer and runs one search at once, and every tick then calls ExecutarBuscaNSU again until the
 * stop button or form closing disposes the timer. Each search asks SQL Server for the missing
 * numbers in a fixed range, highest first. It passes at most 20 of them to Verificar_Manifestacao,
 * which opens its own connection for each number. AdicionarLog and AtualizarStatus find their
 * controls by name and report results on screen, and AdicionarLog also writes each entry to a
 * daily file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions.DFe;
using DevExpress.XtraGantt;
using static BriveVan.Util;

namespace BriveVan
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Null whenever the process is stopped, because BtnParar_Click clears it so that a later
        /// start creates a fresh timer.
        /// </summary>
        private System.Windows.Forms.Timer timerManifesto;
        /// <summary>
        /// Lets BtnIniciar_Click refuse a second start while a timer is running; it is set true
        /// only after the timer has been started.
        /// </summary>
        private bool processoAtivo = false;
        public Form4()
        {
            InitializeComponent();
            // Must run after InitializeComponent so the code-built controls are added to the form
            // and exist before any log or status call looks them up by name.
            CriarControles();
        }
        /// <summary>
        /// The Name given to each control is the key that AtualizarStatus and AdicionarLog pass to
        /// Controls[...]; if a name changes, those methods find nothing and silently do nothing.
        /// </summary>
        private void CriarControles()
        {
            // Botão Iniciar
            Button btnIniciar = new Button
            {
                Name = "btnIniciar",
                Text = "▶ Iniciar Processo",
                Size = new Size(150, 35),
                Location = new Point(10, 10),
                BackColor = Color.Green,
                ForeColor = Color.White,
                Font = new Font("Arial", 10F, FontStyle.Bold)
            };
            btnIniciar.Click += BtnIniciar_Click;
            Controls.Add(btnIniciar);

            // Botão Parar
            Button btnParar = new Button
            {
                Name = "btnParar",
                Text = "■ Parar",
                Size = new Size(100, 35),
                Location = new Point(170, 10),
                BackColor = Color.Red,
                ForeColor = Color.White,
                Font = new Font("Arial", 10F, FontStyle.Bold)
            };
            btnParar.Click += BtnParar_Click;
            Controls.Add(btnParar);

            // Label de Status
            Label lblStatus = new Label
            {
                Name = "lblStatus",
                Text = "● Parado",
                Size = new Size(300, 25),
                Location = new Point(280, 15),
                Font = new Font("Arial", 12F, FontStyle.Bold),
                ForeColor = Color.Red
            };
            Controls.Add(lblStatus);

            // TextBox de Log
            TextBox txtLog = new TextBox
            {
                Name = "txtLog",
                Multiline = true,
                ScrollBars = ScrollBars.Vertical,
                Size = new Size(760, 500),
                Location = new Point(10, 55),
                Font = new Font("Consolas", 9F),
                BackColor = Color.Black,
                ForeColor = Color.Lime,
                ReadOnly = true
            };
            Controls.Add(txtLog);

            this.Size = new Size(800, 600);
            this.Text = "Monitor de Manifestação - NSU";
        }

        private void BtnIniciar_Click(object sender, EventArgs e)
        {
            // Without this check a second click would overwrite timerManifesto with a new timer
            // while the old one kept ticking, so the searches would run twice.
            if (processoAtivo)
            {
                AdicionarLog("⚠ O processo já está ativo!");
                return;
            }

            InicializarTimer();
            processoAtivo = true;
            AtualizarStatus("● Ativo", Color.Green);

            AdicionarLog("═══════════════════════════════════════════════");
            AdicionarLog("🚀 PROCESSO INICIADO");
            AdicionarLog("⏰ Executará automaticamente a cada 1:05 hs");
            AdicionarLog("═══════════════════════════════════════════════\n");

            // Executa imediatamente
            ExecutarBuscaNSU();
        }

        private void BtnParar_Click(object sender, EventArgs e)
        {
            // Stop comes before Dispose, and the field is then nulled so that OnFormClosing and a
            // later start both see that no timer exists.
            if (timerManifesto != null)
            {
                timerManifesto.Stop();
                timerManifesto.Dispose();
                timerManifesto = null;
            }

            processoAtivo = false;
            AtualizarStatus("● Parado", Color.Red);

            AdicionarLog("■ PROCESSO PARADO\n");
        }

        private void AtualizarStatus(string texto, Color cor)
        {
            // If no label is found under this name, nothing happens; Invoke runs the change on the
            // thread that owns the label and waits until it is done.
            if (Controls["lblStatus"] is Label lblStatus)
            {
                lblStatus.Invoke(new MethodInvoker(() =>
                {
                    lblStatus.Text = texto;
                    lblStatus.ForeColor = cor;
                }));
            }
        }

        private void InicializarTimer()
        {
            timerManifesto = new System.Windows.Forms.Timer();
            // 600000 ms is ten minutes between ticks. A Windows Forms timer raises Tick on the UI
            // thread, so a tick cannot run alongside a search in progress, but the form does not
            // respond while a search runs.
            timerManifesto.Interval = 600000;
            timerManifesto.Tick += (s, e) => ExecutarBuscaNSU();
            timerManifesto.Start();
        }

        /// <summary>
        /// Each call opens a connection, lists the missing numbers, checks up to 20 of them and
        /// closes the connection on every path, including the early return and the catch.
        /// </summary>
        private void ExecutarBuscaNSU()
        {
            AdicionarLog($"▼ [{DateTime.Now:HH:mm:ss}] Iniciando busca...");

            ConexaoSqlClient Conexao = null;
            try
            {
                Conexao = new ConexaoSqlClient(Logon.String_Conexao);

                // Parâmetros
                int NSU_Inicial = 283730;
                // The recursive CTE starts at NSU_Inicial and adds 1 per level until it reaches
                // NSU_Final, so 283730 to 283865 yields 136 rows from 135 recursive steps.
                int NSU_Final = 283865;

                // Query para identificar NSU faltantes
                System.Text.StringBuilder SQL_Faltantes = new System.Text.StringBuilder();
                SQL_Faltantes.Append("; WITH Sequencia_NSU AS ( ");
                SQL_Faltantes.Append("    SELECT " + NSU_Inicial.ToString() + " AS NSU_Numero UNION ALL ");
                SQL_Faltantes.Append("    SELECT NSU_Numero + 1 FROM Sequencia_NSU ");
                SQL_Faltantes.Append("    WHERE NSU_Numero < " + NSU_Final.ToString() + " ) ");
                // manif_nsu is compared as a 15-character zero-padded string, so 283730 becomes
                // 000000000283730; the LEFT JOIN with IS NULL keeps only the numbers that have no
                // matching row.
                SQL_Faltantes.Append("SELECT RIGHT('000000000000000' + CAST(s.NSU_Numero AS VARCHAR(15)), 15) AS NSU_Faltante, ");
                SQL_Faltantes.Append("       s.NSU_Numero AS NSU_Numero_Int ");
                SQL_Faltantes.Append("FROM Sequencia_NSU s ");
                SQL_Faltantes.Append("LEFT JOIN Manifestacao m ON m.manif_nsu = RIGHT('000000000000000' + CAST(s.NSU_Numero AS VARCHAR(15)), 15) ");
                // MAXRECURSION is set to the span, 135 here, which is exactly the number of
                // recursive steps needed; SQL Server's default limit of 100 would stop the query
                // before it reached NSU_Final.
                SQL_Faltantes.Append("WHERE m.manif_nsu IS NULL ORDER BY s.NSU_Numero DESC OPTION (MAXRECURSION " + (NSU_Final - NSU_Inicial).ToString() + "); ");

                DataSet Ds_NSU = Conexao.Carregar_DataSet(SQL_Faltantes.ToString());
                int Total_Faltantes = Ds_NSU.Tables[0].Rows.Count;

                AdicionarLog($"📊 Encontrados: {Total_Faltantes} NSUs faltantes");

                // Closes the connection and returns early, so the summary lines and the status
                // label are left unchanged when nothing is missing.
                if (Total_Faltantes == 0)
                {
                    AdicionarLog("✓ Sistema em dia! Nenhum NSU pendente.\n");
                    Conexao.Fechar();
                    return;
                }

                // Processa até 20 NSUs por execução
                int Processados = 0;
                int Sucesso = 0;
                int Erros = 0;

                foreach (DataRow Dr in Ds_NSU.Tables[0].Rows)
                {
                    // Caps each run at 20 checks; because the rows are sorted in descending order,
                    // the highest missing numbers are tried first.
                    if (Processados >= 20) break;

                    int NSU = Convert.ToInt32(Dr["NSU_Numero_Int"]);

                    if (Verificar_Manifestacao(NSU))
                    {
                        Sucesso++;
                        AdicionarLog($"  ✓ NSU {NSU} - OK");
                    }
                    else
                    {
                        Erros++;
                        AdicionarLog($"  ✗ NSU {NSU} - ERRO");
                        // The failed number is not counted in Processados, so it is still included
                        // in the Restam figure.
                        break; // Para ao primeiro erro (provavelmente Erro 656)
                    }

                    Processados++;
                }

                Conexao.Fechar();

                AdicionarLog("━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                // With 30 numbers missing and a failure on the third check, Sucesso is 2, Erros is
                // 1 and Processados is 2, which gives Restam 28.
                AdicionarLog($"📈 Sucesso: {Sucesso} | Erros: {Erros} | Restam: {Total_Faltantes - Processados}");
                AdicionarLog("━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━\n");

                AtualizarStatus($"● Ativo | {DateTime.Now:HH:mm:ss} | ✓{Sucesso} ✗{Erros}",
                    Color.Green);
            }
            catch (Exception ex)
            {
                // Conexao is still null if its constructor threw, which is why it is checked
                // before closing.
                if (Conexao != null) Conexao.Fechar();
                AdicionarLog($"❌ ERRO: {ex.Message}\n");
                AtualizarStatus("● Erro", Color.Orange);
            }
        }

        /// <summary>
        /// Returns true only when Manifesto.Verificar completes without throwing. A time block, the
        /// two named rejections and any other exception all close the connection, log a reason and
        /// return false.
        /// </summary>
        private Boolean Verificar_Manifestacao(int NSU)
        {
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                Objetos.NFe.Manifesto.clsManifesto_Destinatario Manifesto =
                    new Objetos.NFe.Manifesto.clsManifesto_Destinatario(Sessao.Sessao_Atual, Conexao);

                Objetos.clsFilial Filial = new Objetos.clsFilial(Sessao.Sessao_Atual, Conexao);
                // The branch is fixed to ID 001 and loaded before its parameter is read, because
                // clsParametro.Pegar takes the filial as an argument.
                Filial.ID = "001";
                Filial.Carregar();

                // The stored parameter value must parse as a date; if it does not, Convert throws
                // and the general catch returns false.
                DateTime Ultima_Consulta = Convert.ToDateTime(
                    Objetos.clsParametro.Pegar(Conexao, "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA", Filial).Valor);

                // Compares against the database server's clock, not this machine's. The check runs
                // only when the server time is past the stored time; otherwise the method logs the
                // time it is waiting for.
                if (Conexao.Pegar_Data_Servidor() > Ultima_Consulta)
                {
                    Manifesto.Verificar(Filial, NSU);
                    Conexao.Fechar();
                    return true;
                }
                else
                {
                    Conexao.Fechar();
                    AdicionarLog($"    ⏳ Bloqueado até {Ultima_Consulta:HH:mm}h");
                    return false;
                }
            }
            catch (RejeicaoNenhumDocumentoLocalizado_Exception)
            {
                Conexao.Fechar();
                AdicionarLog($"    ℹ Nenhum documento");
                return false;
            }
            catch (RejeicaoConsumoIndevido_Exception)
            {
                Conexao.Fechar();
                AdicionarLog($"    🚫 SEFAZ bloqueou (Erro 656)");
                return false;
            }
            catch (Exception ex)
            {
                Conexao.Fechar();
                AdicionarLog($"    ⚠ {ex.Message}");
                return false;
            }
        }

        private void AdicionarLog(string mensagem)
        {
            // The on-screen append and the file write below are independent, so the file entry is
            // still written when the text box is not found.
            if (Controls["txtLog"] is TextBox txtLog)
            {
                txtLog.Invoke(new MethodInvoker(() =>
                {
                    txtLog.AppendText(mensagem + Environment.NewLine);

                    // Limita para não ficar pesado
                    if (txtLog.Lines.Length > 1000)
                    {
                        // Once the box holds more than 1000 lines, the oldest 100 are dropped, so
                        // 1001 lines become 901 and the text is rebuilt only once per hundred or
                        // so appends.
                        var linhas = txtLog.Lines.Skip(100).ToArray();
                        txtLog.Lines = linhas;
                    }
                }));
            }

            // Salva em arquivo (opcional)
            try
            {
                string pasta = @"C:\temp\";
                if (!System.IO.Directory.Exists(pasta))
                    System.IO.Directory.CreateDirectory(pasta);

                // Writes one file per day, named from the current date, so entries roll over to a
                // new file at midnight; each line also carries its own time.
                string arquivo = System.IO.Path.Combine(
                    pasta,
                    $"Log_Manifestacao_{DateTime.Now:yyyy-MM-dd}.txt"
                );

                string linha = $"[{DateTime.Now:HH:mm:ss}] {mensagem}";

                // Any IO failure here is swallowed by the empty catch, so a failed disk write does
                // not interrupt a search.
                System.IO.File.AppendAllText(arquivo, linha + Environment.NewLine);
            }
            catch
            {
                // ignora erro de log
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stops the timer so that no tick fires while the form closes.
            if (timerManifesto != null)
            {
                timerManifesto.Stop();
                timerManifesto.Dispose();
            }
            base.OnFormClosing(e);
        }
    }
}
