/*
 * Reads the state of the analytics database through Base_Analitica and lets the user initialize
 * it, run full or quick loads, change the years of production history, handle the read and
 * application passwords, save an access file and copy scheduled-task command lines. Shown triggers
 * Atualizar_Situacao, which reads the situation and the history setting, fills the fields through
 * Exibir and sets the buttons through Ajustar_Botoes. Inicializar and Carregar run their work on a
 * pool thread between Ocupar(true) and Ocupar(false). During that time Registrar sends progress
 * lines to the log box, and a final Atualizar_Situacao refreshes the screen. The Base_Analitica
 * calls return an Exception instead of throwing, and each handler checks it before showing a
 * flyout. The state shared across methods is myOcupado, myHistorico_Anos and the Banco text, which
 * Ocupar and Inicializar read as the configured flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Analitico;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Util = CALTARIX.Winforms.Util;

namespace BriveVan._Painel_Controle.Analitico
{
    /// <summary>
    /// Screen that reads the analytics base situation and starts initialization and loads in the
    /// background. It also manages the read and application passwords, the access file and the
    /// scheduled-task command lines.
    /// </summary>
    public class frmBase_Analitica : XtraForm
    {
        /// <summary>
        /// True only between the two Ocupar calls around a background Inicializar or Carregar. It
        /// disables the buttons, blocks closing and stops history edits.
        /// </summary>
        private bool myOcupado;
        /// <summary>
        /// Holds the last history value that was read or saved. It is null when reading failed. A
        /// null value keeps the spin editor disabled and makes Gravar_Historico_Anos do nothing. A
        /// refused or failed change is reverted to this value.
        /// </summary>
        private int? myHistorico_Anos;

        private IContainer components;
        private LayoutControl layoutControl_Principal;
        private LabelControl labelControl_Instrucao;
        private PanelControl panelControl_Acoes;
        private SimpleButton simpleButton_Atualizar;
        private SimpleButton simpleButton_Carga_Completa;
        private SimpleButton simpleButton_Carga_Rapida;
        private SimpleButton simpleButton_Inicializar;
        private TextEdit textEdit_Situacao;
        private TextEdit textEdit_Servidor;
        private TextEdit textEdit_Nome_Servidor;
        /// <summary>
        /// Besides showing the database name, its text is read by Ocupar and Inicializar as the
        /// configured flag: empty means not configured.
        /// </summary>
        private TextEdit textEdit_Banco;
        private TextEdit textEdit_Versao;
        private TextEdit textEdit_Login_Leitura;
        private PanelControl panelControl_Acoes_Acesso;
        private SimpleButton simpleButton_Gerar_Senha;
        private SimpleButton simpleButton_Copiar_Senha;
        /// <summary>
        /// Exibir replaces its whole text with the last-loads summary, Inicializar and Carregar
        /// clear it, and Registrar appends timestamped lines in between.
        /// </summary>
        private MemoEdit memoEdit_Registro;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Instrucao;
        private LayoutControlItem layoutControlItem_Acoes;
        private LayoutControlItem layoutControlItem_Situacao;
        private LayoutControlItem layoutControlItem_Servidor;
        private LayoutControlItem layoutControlItem_Nome_Servidor;
        private LayoutControlItem layoutControlItem_Banco;
        private LayoutControlItem layoutControlItem_Versao;
        private LayoutControlItem layoutControlItem_Login_Leitura;
        private LayoutControlItem layoutControlItem_Acoes_Acesso;
        private LayoutControlItem layoutControlItem_Registro;
        private TextEdit textEdit_Login_Aplicativo;
        private PanelControl panelControl_Acoes_Aplicativo;
        private SimpleButton simpleButton_Gerar_Senha_Aplicativo;
        private SimpleButton simpleButton_Arquivo_Acesso;
        private LayoutControlItem layoutControlItem_Login_Aplicativo;
        private LayoutControlItem layoutControlItem_Acoes_Aplicativo;
        /// <summary>
        /// Limited in InitializeComponent to whole numbers from 0 to 50. The designer value 3 shows
        /// until the first successful read replaces it.
        /// </summary>
        private SpinEdit spinEdit_Historico_Anos;
        private TextEdit textEdit_Ultima_Completa;
        private LayoutControlItem layoutControlItem_Historico_Anos;
        private LayoutControlItem layoutControlItem_Ultima_Completa;
        /// <summary>
        /// Filled once in the constructor from Linhas_Servico and read-only, so it is not refreshed
        /// later.
        /// </summary>
        private MemoEdit memoEdit_Linhas_Servico;
        private SimpleButton simpleButton_Copiar_Linhas_Servico;
        private LayoutControlItem layoutControlItem_Linhas_Servico;
        private LayoutControlItem layoutControlItem_Copiar_Linhas_Servico;

        /// <summary>
        /// Exposição da tela de cargas e acesso da base analítica: inicializa, carrega sob demanda
        /// e gera senha de leitura para o Power BI.
        /// </summary>
        public frmBase_Analitica() : base()
        {
            // Runs first because every line after it styles controls that it creates or hooks
            // events on them.
            InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);
            labelControl_Instrucao.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Texto_Destacado);
            // Builds the tooltips once here. Only the two load buttons get theirs rebuilt later,
            // when Exibir knows the measured durations.
            Montar_Dicas();

            // The refresh runs synchronously on the UI thread, unlike the load and initialization
            // buttons below.
            simpleButton_Atualizar.Click += new EventHandler((s, e) => Atualizar_Situacao());
            // The async lambda returns to the message loop at the await, so the window keeps
            // painting while the work runs. Ocupar keeps the buttons disabled in the meantime.
            simpleButton_Inicializar.Click += new EventHandler(async (s, e) => await Inicializar());
            // Both load buttons share Carregar and differ only in the mode they pass.
            simpleButton_Carga_Completa.Click += new EventHandler(async (s, e) => await Carregar(Base_Analitica.Modo_Carga.Completa));
            simpleButton_Carga_Rapida.Click += new EventHandler(async (s, e) => await Carregar(Base_Analitica.Modo_Carga.Rapida));
            // Validated fires once, when focus leaves the spin editor. Each edit therefore asks
            // for confirmation once, not on every spin step.
            spinEdit_Historico_Anos.Validated += new EventHandler((s, e) => Gravar_Historico_Anos());
            simpleButton_Copiar_Senha.Click += new EventHandler((s, e) => Copiar_Senha());
            simpleButton_Gerar_Senha.Click += new EventHandler((s, e) => Gerar_Senha());
            simpleButton_Arquivo_Acesso.Click += new EventHandler((s, e) => Gerar_Arquivo_Acesso());
            simpleButton_Copiar_Linhas_Servico.Click += new EventHandler((s, e) => Copiar_Linhas_Servico());
            // The text depends only on the two modes, so it is built once here rather than on each
            // refresh.
            memoEdit_Linhas_Servico.Text = Linhas_Servico();
            simpleButton_Gerar_Senha_Aplicativo.Click += new EventHandler((s, e) => Gerar_Senha_Aplicativo());

            // Closing is refused while a load or initialization is running. Otherwise the awaited
            // continuation and the Registrar callbacks would reach controls of a closed form.
            FormClosing += new FormClosingEventHandler((s, e) =>
            {
                if (myOcupado)
                {
                    Util.Mensagem.Exibir_Aviso("A base analítica ainda está sendo processada. Aguarde o fim para fechar a tela.", this);
                    e.Cancel = true;
                }
            });
            // The first read runs once the window is shown, not during construction.
            Shown += new EventHandler((s, e) => Atualizar_Situacao());
        }

        /// <summary>
        /// Sets the tooltips for the buttons, the history editor and the read-only fields. The load
        /// tooltips go through Montar_Dicas_Carga so they can be rebuilt later with durations.
        /// </summary>
        private void Montar_Dicas()
        {
            simpleButton_Inicializar.CALTARIX_Criar_SuperToolTip("Inicializar", null,
                "Cria a base analítica nesta instância do SQL Server: o banco, um login de carga, que só o sistema usa, e um login de leitura, para o Power BI e os agentes. "
                + "Pede que o login do ERP tenha permissão de servidor.\r\n\r\n"
                + "Pode ser feito de novo sem perder dados. Nesse caso troca as senhas dos dois logins, e quem usa o login de leitura precisa da senha nova.");

            // The tooltips are built without durations until the first situation is read.
            Montar_Dicas_Carga(null, null);

            spinEdit_Historico_Anos.CALTARIX_Criar_SuperToolTip("Histórico da produção (anos)", null,
                "Quantos anos de rota e apontamentos da produção vão para a base analítica, contados desde 1º de janeiro. Com 3, em 2026 vão os de 2023 em diante. 0 carrega tudo.\r\n\r\n"
                + "As ordens de produção abertas vão sempre inteiras, com qualquer idade. Mudar o valor faz a próxima carga ser completa.");

            simpleButton_Copiar_Linhas_Servico.CALTARIX_Criar_SuperToolTip("Copiar linhas de comando", null,
                "Copia as duas linhas do CaltaTo para criar as tarefas agendadas do Windows: a completa, uma vez por noite, e a rápida, durante o dia. "
                + "Troque o arquivo do token e o PIN antes de usar.");

            textEdit_Ultima_Completa.CALTARIX_Criar_SuperToolTip("Última completa", null,
                "Quando terminou a última carga completa da produção e quanto levou. A carga rápida parte dela, e vira completa sozinha quando ela tem mais de 7 dias.");

            simpleButton_Atualizar.CALTARIX_Criar_SuperToolTip("Atualizar Situação", null,
                "Lê de novo a situação da base e a última carga de cada assunto. Não copia dados.");

            simpleButton_Copiar_Senha.CALTARIX_Criar_SuperToolTip("Copiar Senha de Leitura", null,
                "Copia para a área de transferência a senha do login de leitura, para colar no Power BI ou na ferramenta que vai consultar a base. A senha não aparece na tela.");

            simpleButton_Gerar_Senha.CALTARIX_Criar_SuperToolTip("Gerar Nova Senha de Leitura", null,
                "Troca a senha do login de leitura e já copia a nova. Use quando a senha tiver sido passada a quem não devia. Quem usa a senha antiga para de conectar até receber a nova.");

            textEdit_Versao.CALTARIX_Criar_SuperToolTip("Estrutura", null,
                "As tabelas da base analítica mudam quando o sistema é atualizado com assuntos ou colunas novas. Cada mudança tem um número de versão.\r\n\r\n"
                + "Atualizada: a base já tem a estrutura que esta versão do sistema espera.\r\n"
                + "Atualização pendente: o sistema foi atualizado e traz uma estrutura mais nova. Ela é aplicada sozinha no começo da próxima carga, sem perder dados.");

            textEdit_Nome_Servidor.CALTARIX_Criar_SuperToolTip("Nome no SQL", null,
                "Nome da instância do SQL Server. Use no Power BI quando o Servidor estiver como localhost ou um endereço que só vale nesta máquina.");

            textEdit_Login_Leitura.CALTARIX_Criar_SuperToolTip("Login de leitura", null,
                "Login para o Power BI e os agentes de IA. Só lê as tabelas da base analítica e não enxerga o banco do ERP. A senha sai do botão Copiar Senha de Leitura.");

            textEdit_Login_Aplicativo.CALTARIX_Criar_SuperToolTip("Login do aplicativo", null,
                "Login com que o CALTARIX Analytics conecta na base analítica. Vai dentro do arquivo de acesso, ninguém precisa digitar. Cada pessoa entra no aplicativo com o próprio login e a senha do ERP.");

            simpleButton_Arquivo_Acesso.CALTARIX_Criar_SuperToolTip("Gerar Arquivo de Acesso", null,
                "Grava o arquivo que o CALTARIX Analytics usa para conectar na base analítica. Coloque-o na pasta do aplicativo na instalação, ou abra-o uma vez no aplicativo.\r\n\r\n"
                + "O arquivo dá acesso à base: guarde-o como uma senha e não o envie a quem não usa o aplicativo.");

            simpleButton_Gerar_Senha_Aplicativo.CALTARIX_Criar_SuperToolTip("Gerar Nova Senha do Aplicativo", null,
                "Troca a senha de conexão do CALTARIX Analytics. Os arquivos de acesso gerados antes param de funcionar, e cada computador com o aplicativo precisa do arquivo novo. "
                + "Numa base inicializada antes do CALTARIX Analytics, cria o login do aplicativo.");
        }

        /// <summary>
        /// Os dicas que citam a duração medida: ela some até a primeira carga de cada assunto.
        /// </summary>
        private void Montar_Dicas_Carga(TimeSpan? tsCompleta, TimeSpan? tsRapida)
        {
            // The duration sentence is appended only when a value is given. For example, a 95 s
            // full load adds "A última completa da produção levou 95 s."
            simpleButton_Carga_Completa.CALTARIX_Criar_SuperToolTip("Carga Completa", null,
                "Copia todos os dados do ERP para a base analítica: cadastros, pedidos, notas, financeiro e produção. A cópia substitui a anterior, então tudo que mudou no ERP aparece aqui.\r\n\r\n"
                + "Use uma vez por dia, de preferência à noite. Só uma carga roda por vez."
                + (tsCompleta.HasValue ? "\r\n\r\nA última completa da produção levou " + Texto_Duracao(tsCompleta.Value) + "." : string.Empty));

            // Same pattern for the quick load, whose duration Exibir takes from the last finished
            // quick production entry in the load list.
            simpleButton_Carga_Rapida.CALTARIX_Criar_SuperToolTip("Carga Rápida", null,
                "Igual à completa, menos na produção: traz só as ordens abertas e o que teve movimento nos últimos 30 dias. Serve para atualizar durante o dia.\r\n\r\n"
                + "Vira completa sozinha quando não é segura: sem carga completa anterior, estrutura recém atualizada, histórico alterado ou última completa com mais de 7 dias. O registro diz o motivo."
                + (tsRapida.HasValue ? "\r\n\r\nA última rápida da produção levou " + Texto_Duracao(tsRapida.Value) + "." : string.Empty));
        }

        /// <summary>
        /// Because N0 rounds, 119.6 s still takes the seconds branch and shows as "120 s". A
        /// duration of 125 s is 2.08 minutes and shows as "2 min".
        /// </summary>
        private static string Texto_Duracao(TimeSpan tsDuracao)
        {
            // Below 120 s the duration is shown in seconds, above that in whole minutes. For
            // example, 119 s shows "119 s" and 600 s shows "10 min".
            return tsDuracao.TotalSeconds < 120
                ? string.Format("{0:N0} s", tsDuracao.TotalSeconds)
                : string.Format("{0:N0} min", tsDuracao.TotalMinutes);
        }

        /// <summary>
        /// Refreshes the whole screen. It reads the situation and the history setting, each of
        /// which reports failure as a returned Exception, then fills the fields or shows the error.
        /// Besides Shown and the Atualizar button, Inicializar, Carregar and Gerar_Senha_Aplicativo
        /// call it after a successful run.
        /// </summary>
        private void Atualizar_Situacao()
        {
            try
            {
                // Starts the wait indicator that Descansar ends below. Descansar also runs in
                // catch and finally, so every exit path ends it.
                Util.Trabalho.Iniciar(true);

                Base_Analitica.Situacao_Base objSituacao;
                // Read failures come back as the returned Exception. The catch below handles only
                // exceptions that are thrown.
                Exception errSituacao = Base_Analitica.Pegar_Situacao(out objSituacao);

                int nHistorico;
                // The history is read separately, so it can succeed when the situation read fails,
                // and the other way round.
                Exception errHistorico = Base_Analitica.Pegar_Historico_Anos(out nHistorico);
                // A failed read leaves the spin editor showing its previous value but disables it
                // through Ajustar_Botoes.
                myHistorico_Anos = errHistorico == null ? nHistorico : (int?)null;
                if (errHistorico == null)
                    spinEdit_Historico_Anos.EditValue = nHistorico;

                // The wait indicator is ended before any error flyout or text update is shown.
                Util.Trabalho.Descansar();

                // On a failed read Exibir is not called, so the remaining fields keep whatever an
                // earlier successful read put there.
                if (errSituacao != null)
                {
                    textEdit_Situacao.Text = "Configurada, mas sem conexão: " + errSituacao.Message;
                    // A connection failure still counts as configured, so the load and access
                    // buttons stay available.
                    Ajustar_Botoes(true);
                    Util.Erros.Processar_Erro_Flyout(errSituacao, this);
                    return;
                }

                // Reached only when the situation read returned no error.
                Exibir(objSituacao);
            }
            catch (Exception err)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(err, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        private void Exibir(Base_Analitica.Situacao_Base objSituacao)
        {
            // When the base is not configured, every field is cleared, including textEdit_Banco.
            // Inicializar and Ocupar treat an empty Banco text as "not configured", so this field
            // has to stay empty in that case and filled otherwise.
            if (!objSituacao.Configurada)
            {
                textEdit_Situacao.Text = "Não inicializada. Use Inicializar para criar a base analítica.";
                textEdit_Servidor.Text = string.Empty;
                textEdit_Nome_Servidor.Text = string.Empty;
                textEdit_Banco.Text = string.Empty;
                textEdit_Login_Leitura.Text = string.Empty;
                textEdit_Login_Aplicativo.Text = string.Empty;
                textEdit_Versao.Text = string.Empty;
                textEdit_Ultima_Completa.Text = string.Empty;
                memoEdit_Registro.Text = string.Empty;
                // The tooltips lose their measured durations, since there is no load to report.
                Montar_Dicas_Carga(null, null);
                Ajustar_Botoes(false);
                return;
            }

            textEdit_Situacao.Text = "Inicializada.";
            textEdit_Servidor.Text = objSituacao.Servidor;
            textEdit_Nome_Servidor.Text = objSituacao.Nome_Servidor_SQL;
            textEdit_Banco.Text = objSituacao.Banco;
            textEdit_Login_Leitura.Text = objSituacao.Login_Leitura;
            textEdit_Login_Aplicativo.Text = objSituacao.Login_Aplicativo;
            // The base counts as up to date when its version is at least the embedded one. For
            // example, base 4 and system 5 shows as pending.
            textEdit_Versao.Text = objSituacao.Versao_Base >= objSituacao.Versao_Embutida
                ? string.Format("Atualizada (versão {0})", objSituacao.Versao_Base)
                : string.Format("Atualização pendente, aplicada na próxima carga (base na versão {0}, sistema na {1})", objSituacao.Versao_Base, objSituacao.Versao_Embutida);
            // With no full production load recorded, the field says the first quick load will be
            // full. Otherwise it shows the end time as day/month/year hour:minute, followed by the
            // duration only when one was measured, e.g. ", em 95 s".
            textEdit_Ultima_Completa.Text = objSituacao.Ultima_Completa_Producao == null
                ? "Nenhuma ainda. A primeira carga rápida será completa."
                : string.Format("{0:dd/MM/yyyy HH:mm}", objSituacao.Ultima_Completa_Producao.Value)
                    + (objSituacao.Duracao_Completa_Producao == null ? string.Empty : ", em " + Texto_Duracao(objSituacao.Duracao_Completa_Producao.Value));

            // Filled in the loop below and passed to Montar_Dicas_Carga. It stays null when no
            // finished quick production entry exists.
            TimeSpan? tsRapida = null;
            List<string> lstLinhas = new List<string>();
            // An empty list yields a single guidance line instead of an empty box.
            if (objSituacao.Ultimas_Cargas.Count == 0)
                lstLinhas.Add("Nenhuma carga feita ainda. Use Carga Completa.");

            foreach (Base_Analitica.Ultima_Carga objCarga in objSituacao.Ultimas_Cargas)
            {
                // This matches the display strings "Produção" and "Rápida". If those labels
                // change, the quick-load duration silently drops out of the tooltip. If several
                // entries match, the last one in the list wins.
                if (objCarga.Assunto == "Produção" && objCarga.Modo == "Rápida" && objCarga.Fim != null)
                    tsRapida = objCarga.Fim.Value - objCarga.Inicio;

                string sLinha = string.Format("{0}: {1} em {2:dd/MM/yyyy HH:mm}", objCarga.Assunto, objCarga.Situacao, objCarga.Inicio);
                if (!string.IsNullOrWhiteSpace(objCarga.Modo))
                    sLinha += ", " + objCarga.Modo.ToLower();
                if (objCarga.Historico_Anos != null)
                    sLinha += objCarga.Historico_Anos.Value > 0 ? string.Format(" com {0} anos de histórico", objCarga.Historico_Anos.Value) : " com todo o histórico";
                if (objCarga.Fim != null)
                    sLinha += string.Format(", {0:N0} s", (objCarga.Fim.Value - objCarga.Inicio).TotalSeconds);
                if (objCarga.Linhas != null)
                    sLinha += string.Format(", {0:N0} linhas", objCarga.Linhas.Value);
                if (!string.IsNullOrWhiteSpace(objCarga.Usuario))
                    sLinha += ", por " + objCarga.Usuario;
                if (!string.IsNullOrWhiteSpace(objCarga.Origem))
                    sLinha += " (" + objCarga.Origem + ")";
                if (!string.IsNullOrWhiteSpace(objCarga.Erro))
                    sLinha += ". Erro: " + objCarga.Erro;
                lstLinhas.Add(sLinha);
            }
            // This replaces the box text, so any lines Registrar appended during a run are
            // discarded here.
            memoEdit_Registro.Text = string.Join(Environment.NewLine, lstLinhas);

            // The full-load duration comes straight from the situation, the quick one from the
            // loop above.
            Montar_Dicas_Carga(objSituacao.Duracao_Completa_Producao, tsRapida);
            Ajustar_Botoes(true);
        }

        /// <summary>
        /// Every button requires myOcupado to be false. Inicializar and Atualizar need nothing
        /// else, so they stay usable on an unconfigured base, where creating it is the way forward.
        /// The load, password and access-file buttons also need bConfigurada. It is called from
        /// Exibir, Ocupar and the connection-failure branch of Atualizar_Situacao.
        /// </summary>
        private void Ajustar_Botoes(bool bConfigurada)
        {
            simpleButton_Inicializar.Enabled = !myOcupado;
            simpleButton_Atualizar.Enabled = !myOcupado;
            simpleButton_Carga_Completa.Enabled = (!myOcupado && bConfigurada);
            simpleButton_Carga_Rapida.Enabled = (!myOcupado && bConfigurada);
            // The spin editor depends on the history having been read, not on the configured flag.
            spinEdit_Historico_Anos.Enabled = (!myOcupado && myHistorico_Anos != null);
            simpleButton_Copiar_Senha.Enabled = (!myOcupado && bConfigurada);
            simpleButton_Gerar_Senha.Enabled = (!myOcupado && bConfigurada);
            simpleButton_Arquivo_Acesso.Enabled = (!myOcupado && bConfigurada);
            simpleButton_Gerar_Senha_Aplicativo.Enabled = (!myOcupado && bConfigurada);
        }

        /// <summary>
        /// Asks for confirmation, then creates or re-creates the database and its logins on a pool
        /// thread. Progress streams through Registrar, and the screen is refreshed on success.
        /// </summary>
        private async Task Inicializar()
        {
            // An empty Banco text means first creation. Otherwise the question warns that all
            // three passwords will change.
            string sPergunta = textEdit_Banco.Text.Length == 0
                ? "Criar a base analítica nesta instância do SQL Server, com os logins de carga, de leitura e do aplicativo?"
                : "A base analítica já existe. Inicializar de novo troca as senhas dos logins de carga, de leitura e do aplicativo e mantém os dados. O Power BI vai precisar da senha nova de leitura, e o CALTARIX Analytics de um arquivo de acesso novo. Continuar?";
            // Any answer other than Yes leaves before the log is cleared or the form is marked
            // busy.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) != DialogResult.Yes)
                return;

            // The log is cleared so the lines this run sends through Registrar start on an empty
            // box.
            memoEdit_Registro.Text = string.Empty;
            Exception errInicializar = null;
            // The form is marked busy before the task starts, so a second click cannot start a
            // parallel run.
            Ocupar(true);
            try
            {
                // The work runs on a pool thread. The error is captured inside the lambda and read
                // only after the await, back on the UI thread.
                await Task.Run(() => { errInicializar = Base_Analitica.Inicializar_Mesma_Instancia(Registrar); });
            }
            catch (Exception err)
            {
                // Exceptions thrown by the task land here. Thrown and returned errors therefore
                // both end up in errInicializar and take the same path below.
                errInicializar = err;
            }
            // Busy must be cleared before Atualizar_Situacao runs, because Exibir calls
            // Ajustar_Botoes, which reads myOcupado. In the other order every button would stay
            // disabled after a successful run.
            Ocupar(false);

            if (errInicializar != null)
            {
                // The failure line is appended to the lines already streamed, so the log shows how
                // far the run got.
                Registrar("Falhou: " + errInicializar.Message);
                Util.Erros.Processar_Erro_Flyout(errInicializar, this);
                // No refresh on failure: the fields keep the values from before the run.
                return;
            }
            // The situation is refreshed before the message, so the new logins and version are
            // already on screen.
            Atualizar_Situacao();
            Util.Mensagem.Exibir_Informacao("Base analítica inicializada. Use Carga Completa para copiar os dados do ERP.", this);
        }

        /// <summary>
        /// Same flow as Inicializar but without a confirmation question. It clears the log, marks
        /// the form busy, runs Base_Analitica.Carregar on a pool thread, clears busy, then reports.
        /// </summary>
        private async Task Carregar(Base_Analitica.Modo_Carga eModo)
        {
            memoEdit_Registro.Text = string.Empty;
            Exception errCarga = null;
            List<Base_Analitica.Resultado_Carga> lstResultado = null;
            Ocupar(true);
            try
            {
                // lstResultado is an out argument written inside the lambda and read only after
                // the await, on the UI thread.
                await Task.Run(() => { errCarga = Base_Analitica.Carregar(out lstResultado, Registrar, "Tela", eModo); });
            }
            catch (Exception err)
            {
                errCarga = err;
            }
            // Cleared before Atualizar_Situacao, for the same reason as in Inicializar.
            Ocupar(false);

            if (errCarga != null)
            {
                Registrar("Falhou: " + errCarga.Message);
                Util.Erros.Processar_Erro_Flyout(errCarga, this);
                return;
            }
            // Builds one summary sentence per subject. For example, an entry with 500 rows and 40
            // s gives "Produção: 500 linhas em 40 s".
            List<string> lstTexto = new List<string>();
            // When errCarga is null, lstResultado is expected to be filled. The loop does not
            // check it for null.
            foreach (Base_Analitica.Resultado_Carga objResultado in lstResultado)
                lstTexto.Add(string.Format("{0}: {1:N0} linhas em {2:N0} s", objResultado.Assunto, objResultado.Linhas, objResultado.Duracao.TotalSeconds));
            // The refresh rewrites the log box with the last-loads summary, so the live lines of
            // this run are replaced before the message appears.
            Atualizar_Situacao();
            Util.Mensagem.Exibir_Informacao("Carga concluída. " + string.Join(". ", lstTexto) + ".", this);
        }

        /// <summary>
        /// Saves a changed history setting after confirmation, on the UI thread under the wait
        /// indicator. When the user refuses or the save fails, the editor goes back to
        /// myHistorico_Anos.
        /// </summary>
        private void Gravar_Historico_Anos()
        {
            // With no value read there is nothing to compare or restore. During a run the editor
            // is disabled by Ajustar_Botoes, and the busy check also covers a Validated that
            // arrives then.
            if (!myHistorico_Anos.HasValue || myOcupado)
                return;
            // The editor allows only whole numbers from 0 to 50, so this conversion does not round
            // or overflow.
            int nNovo = Convert.ToInt32(spinEdit_Historico_Anos.Value);
            // Leaving the editor without a change, for example 3 to 3, returns without a question.
            if (nNovo == myHistorico_Anos.Value)
                return;

            string sAtual = myHistorico_Anos.Value == 0 ? "todo o histórico" : myHistorico_Anos.Value + " anos";
            string sNovo = nNovo == 0 ? "todo o histórico" : nNovo + " anos";
            string sPergunta = "Mudar o histórico da produção na base analítica de " + sAtual + " para " + sNovo + "? A próxima carga será completa, mesmo que seja pedida a rápida.";
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) != DialogResult.Yes)
            {
                // When the user answers no, the editor goes back to the stored value. Otherwise
                // the screen would show a value that was never saved.
                spinEdit_Historico_Anos.EditValue = myHistorico_Anos.Value;
                return;
            }
            try
            {
                Util.Trabalho.Iniciar(true);
                // The save reports failure as a returned Exception, like the reads.
                Exception errGravar = Base_Analitica.Gravar_Historico_Anos(nNovo);
                Util.Trabalho.Descansar();
                if (errGravar != null)
                {
                    spinEdit_Historico_Anos.EditValue = myHistorico_Anos.Value;
                    Util.Erros.Processar_Erro_Flyout(errGravar, this);
                    return;
                }
                // The stored value changes only after the save succeeds.
                myHistorico_Anos = nNovo;
            }
            catch (Exception err)
            {
                Util.Trabalho.Descansar();
                // A thrown exception reverts the editor just like a returned error.
                spinEdit_Historico_Anos.EditValue = myHistorico_Anos.Value;
                Util.Erros.Processar_Erro_Flyout(err, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Sets the busy flag, re-applies the button rules and toggles the wait cursor. Inicializar
        /// and Carregar call it with true before Task.Run and with false after the await.
        /// </summary>
        private void Ocupar(bool bOcupado)
        {
            myOcupado = bOcupado;
            // The configured flag is taken from the Banco text rather than from a fresh read,
            // since no situation object is at hand here. It stays correct only while Exibir keeps
            // that field in step with Configurada.
            Ajustar_Botoes(textEdit_Banco.Text.Length > 0);
            UseWaitCursor = bOcupado;
        }

        /// <summary>
        /// O log pode chegar de outras threads: vai para o fim do memoEdit já na thread da tela.
        /// </summary>
        private void Registrar(string sMensagem)
        {
            // Lines that arrive after the form is disposed are dropped instead of touching dead
            // controls.
            if (IsDisposed)
                return;
            // A call from the pool thread re-enters this method on the UI thread through
            // BeginInvoke. There InvokeRequired is false and the line is written.
            if (InvokeRequired)
            {
                // BeginInvoke posts the line to the UI thread and returns without waiting, so the
                // background load never blocks on the screen.
                BeginInvoke(new Action<string>(Registrar), sMensagem);
                return;
            }
            // Each line is prefixed with the local time as hours:minutes:seconds.
            string sLinha = string.Format("{0:HH:mm:ss} {1}", DateTime.Now, sMensagem);
            // The first line goes in without a leading newline. Later ones are appended after
            // Environment.NewLine.
            memoEdit_Registro.Text = memoEdit_Registro.Text.Length == 0 ? sLinha : memoEdit_Registro.Text + Environment.NewLine + sLinha;
            // The caret moves to the end so the newest line stays in view.
            memoEdit_Registro.SelectionStart = memoEdit_Registro.Text.Length;
            memoEdit_Registro.ScrollToCaret();
        }

        /// <summary>
        /// Reads the current read-login password and puts it on the clipboard. Nothing changes on
        /// the server, so no confirmation is asked.
        /// </summary>
        private void Copiar_Senha()
        {
            try
            {
                string sSenha;
                Exception err = Base_Analitica.Pegar_Senha_Leitura(out sSenha);
                if (err != null)
                {
                    Util.Erros.Processar_Erro_Flyout(err, this);
                    return;
                }
                // Clipboard.SetText throws on a null or empty string. Such a throw reaches the
                // catch below and shows as a flyout.
                Clipboard.SetText(sSenha);
                Util.Mensagem.Exibir_Informacao("Senha do login de leitura copiada. Cole no campo de senha do Power BI ou da ferramenta que vai consultar a base.", this);
            }
            catch (Exception err)
            {
                Util.Erros.Processar_Erro_Flyout(err, this);
            }
        }

        /// <summary>
        /// Replaces the read-login password after confirmation and copies the new one to the
        /// clipboard.
        /// </summary>
        private void Gerar_Senha()
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Gerar uma senha nova para o login de leitura? Quem usa a senha atual, como o Power BI, para de conectar até receber a nova.", this) != DialogResult.Yes)
                return;
            try
            {
                Util.Trabalho.Iniciar(true);
                string sSenha;
                // The new password comes back through the out parameter. On a returned error it is
                // not used.
                Exception err = Base_Analitica.Gerar_Nova_Senha_Leitura(out sSenha);
                Util.Trabalho.Descansar();
                if (err != null)
                {
                    Util.Erros.Processar_Erro_Flyout(err, this);
                    return;
                }
                // The password is never shown, so it goes straight to the clipboard. This is the
                // only moment it can be taken.
                Clipboard.SetText(sSenha);
                Util.Mensagem.Exibir_Informacao("Senha nova gerada e copiada. Atualize a senha no Power BI e nas ferramentas que usam o login de leitura.", this);
            }
            catch (Exception err)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(err, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Gets the access file content and a suggested file name from Base_Analitica, then lets
        /// the user pick where to save it. Generation runs before the dialog opens, so a generation
        /// error shows before any path is asked for.
        /// </summary>
        private void Gerar_Arquivo_Acesso()
        {
            try
            {
                Util.Trabalho.Iniciar(true);
                string sConteudo;
                string sNomeArquivo;
                Exception errGerar = Base_Analitica.Gerar_Arquivo_Acesso(out sConteudo, out sNomeArquivo);
                Util.Trabalho.Descansar();
                if (errGerar != null)
                {
                    Util.Erros.Processar_Erro_Flyout(errGerar, this);
                    return;
                }

                using (SaveFileDialog objSalvar = new SaveFileDialog())
                {
                    // The suggested name comes from Base_Analitica. The filter shows only files
                    // with the .cpdanalytics extension.
                    objSalvar.FileName = sNomeArquivo;
                    objSalvar.Filter = "Arquivo de acesso do CALTARIX Analytics (*.cpdanalytics)|*.cpdanalytics";
                    // Cancelling the dialog writes nothing, and the finally block still ends the
                    // wait indicator.
                    if (objSalvar.ShowDialog(this) != DialogResult.OK)
                        return;
                    // The file is written as UTF-8 without a byte order mark.
                    System.IO.File.WriteAllText(objSalvar.FileName, sConteudo, new System.Text.UTF8Encoding(false));
                    Util.Mensagem.Exibir_Informacao("Arquivo de acesso gravado em " + objSalvar.FileName + ". Coloque-o na pasta do CALTARIX Analytics na instalação, ou abra-o uma vez no aplicativo. Ele dá acesso à base: guarde-o como uma senha.", this);
                }
            }
            catch (Exception err)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(err, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Replaces the application login password after confirmation and refreshes the screen.
        /// </summary>
        private void Gerar_Senha_Aplicativo()
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Gerar uma senha nova de conexão para o CALTARIX Analytics? Se o login do aplicativo ainda não existir, ele é criado. Os arquivos de acesso gerados antes param de funcionar, e cada computador com o aplicativo vai precisar do arquivo novo.", this) != DialogResult.Yes)
                return;
            try
            {
                Util.Trabalho.Iniciar(true);
                // No password comes back from this call. The message points the user to a new
                // access file instead.
                Exception err = Base_Analitica.Gerar_Nova_Senha_Aplicativo();
                Util.Trabalho.Descansar();
                if (err != null)
                {
                    Util.Erros.Processar_Erro_Flyout(err, this);
                    return;
                }
                // A refresh is needed because this call may have just created the application
                // login, and its name would otherwise stay blank.
                Atualizar_Situacao();
                Util.Mensagem.Exibir_Informacao("Senha nova do aplicativo gerada. Use Gerar Arquivo de Acesso e distribua o arquivo novo aos computadores com o CALTARIX Analytics.", this);
            }
            catch (Exception err)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(err, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Returns four lines: a label and the full-mode command line, then a label and the
        /// quick-mode command line, joined with Environment.NewLine.
        /// </summary>
        private static string Linhas_Servico()
        {
            // The schedule wording is only a label. The arguments come from Linha_Comando for each
            // mode.
            return "Completa, todo dia às 2h:"
                + Environment.NewLine + Base_Analitica.Linha_Comando(Base_Analitica.Modo_Carga.Completa)
                + Environment.NewLine + "Rápida, a cada 30 minutos das 6h às 22h:"
                + Environment.NewLine + Base_Analitica.Linha_Comando(Base_Analitica.Modo_Carga.Rapida);
        }

        /// <summary>
        /// Copies the same text shown in the box. No server call is made, so only the clipboard
        /// step can fail.
        /// </summary>
        private void Copiar_Linhas_Servico()
        {
            try
            {
                // The copied text is the same as the shown text, label lines included.
                Clipboard.SetText(Linhas_Servico());
                Util.Mensagem.Exibir_Informacao("Linhas de comando copiadas. Troque o arquivo do token e o PIN e use cada linha como argumentos do CaltaTo.exe numa tarefa agendada do Windows.", this);
            }
            catch (Exception err)
            {
                Util.Erros.Processar_Erro_Flyout(err, this);
            }
        }

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, puts the buttons in docked panels and places every editor in the
        /// layout control. Each BeginInit and SuspendLayout at the start is paired with an EndInit
        /// or ResumeLayout at the end. The spin editor settings here, whole numbers from 0 to 50
        /// with a starting value of 3, are the range Gravar_Historico_Anos relies on when it
        /// converts the value. The read-only text and memo editors have TabStop off, so tabbing
        /// moves among the history editor and the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBase_Analitica));
            layoutControl_Principal = new LayoutControl();
            labelControl_Instrucao = new LabelControl();
            panelControl_Acoes = new PanelControl();
            simpleButton_Atualizar = new SimpleButton();
            simpleButton_Carga_Rapida = new SimpleButton();
            simpleButton_Carga_Completa = new SimpleButton();
            simpleButton_Inicializar = new SimpleButton();
            textEdit_Situacao = new TextEdit();
            textEdit_Servidor = new TextEdit();
            textEdit_Nome_Servidor = new TextEdit();
            textEdit_Banco = new TextEdit();
            textEdit_Versao = new TextEdit();
            textEdit_Login_Leitura = new TextEdit();
            spinEdit_Historico_Anos = new SpinEdit();
            textEdit_Ultima_Completa = new TextEdit();
            panelControl_Acoes_Acesso = new PanelControl();
            simpleButton_Gerar_Senha = new SimpleButton();
            simpleButton_Copiar_Senha = new SimpleButton();
            memoEdit_Registro = new MemoEdit();
            textEdit_Login_Aplicativo = new TextEdit();
            panelControl_Acoes_Aplicativo = new PanelControl();
            simpleButton_Gerar_Senha_Aplicativo = new SimpleButton();
            simpleButton_Arquivo_Acesso = new SimpleButton();
            memoEdit_Linhas_Servico = new MemoEdit();
            simpleButton_Copiar_Linhas_Servico = new SimpleButton();
            Root = new LayoutControlGroup();
            layoutControlItem_Instrucao = new LayoutControlItem();
            layoutControlItem_Acoes = new LayoutControlItem();
            layoutControlItem_Situacao = new LayoutControlItem();
            layoutControlItem_Servidor = new LayoutControlItem();
            layoutControlItem_Nome_Servidor = new LayoutControlItem();
            layoutControlItem_Banco = new LayoutControlItem();
            layoutControlItem_Versao = new LayoutControlItem();
            layoutControlItem_Login_Leitura = new LayoutControlItem();
            layoutControlItem_Historico_Anos = new LayoutControlItem();
            layoutControlItem_Ultima_Completa = new LayoutControlItem();
            layoutControlItem_Acoes_Acesso = new LayoutControlItem();
            layoutControlItem_Registro = new LayoutControlItem();
            layoutControlItem_Login_Aplicativo = new LayoutControlItem();
            layoutControlItem_Acoes_Aplicativo = new LayoutControlItem();
            layoutControlItem_Linhas_Servico = new LayoutControlItem();
            layoutControlItem_Copiar_Linhas_Servico = new LayoutControlItem();
            ((ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)panelControl_Acoes).BeginInit();
            panelControl_Acoes.SuspendLayout();
            ((ISupportInitialize)textEdit_Situacao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Servidor.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Nome_Servidor.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Banco.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Versao.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Login_Leitura.Properties).BeginInit();
            ((ISupportInitialize)spinEdit_Historico_Anos.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Ultima_Completa.Properties).BeginInit();
            ((ISupportInitialize)panelControl_Acoes_Acesso).BeginInit();
            panelControl_Acoes_Acesso.SuspendLayout();
            ((ISupportInitialize)memoEdit_Registro.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Login_Aplicativo.Properties).BeginInit();
            ((ISupportInitialize)panelControl_Acoes_Aplicativo).BeginInit();
            panelControl_Acoes_Aplicativo.SuspendLayout();
            ((ISupportInitialize)memoEdit_Linhas_Servico.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem_Instrucao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Acoes).BeginInit();
            ((ISupportInitialize)layoutControlItem_Situacao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Servidor).BeginInit();
            ((ISupportInitialize)layoutControlItem_Nome_Servidor).BeginInit();
            ((ISupportInitialize)layoutControlItem_Banco).BeginInit();
            ((ISupportInitialize)layoutControlItem_Versao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Login_Leitura).BeginInit();
            ((ISupportInitialize)layoutControlItem_Historico_Anos).BeginInit();
            ((ISupportInitialize)layoutControlItem_Ultima_Completa).BeginInit();
            ((ISupportInitialize)layoutControlItem_Acoes_Acesso).BeginInit();
            ((ISupportInitialize)layoutControlItem_Registro).BeginInit();
            ((ISupportInitialize)layoutControlItem_Login_Aplicativo).BeginInit();
            ((ISupportInitialize)layoutControlItem_Acoes_Aplicativo).BeginInit();
            ((ISupportInitialize)layoutControlItem_Linhas_Servico).BeginInit();
            ((ISupportInitialize)layoutControlItem_Copiar_Linhas_Servico).BeginInit();
            SuspendLayout();

            // layoutControl_Principal
            layoutControl_Principal.Controls.Add(labelControl_Instrucao);
            layoutControl_Principal.Controls.Add(panelControl_Acoes);
            layoutControl_Principal.Controls.Add(textEdit_Situacao);
            layoutControl_Principal.Controls.Add(textEdit_Servidor);
            layoutControl_Principal.Controls.Add(textEdit_Nome_Servidor);
            layoutControl_Principal.Controls.Add(textEdit_Banco);
            layoutControl_Principal.Controls.Add(textEdit_Versao);
            layoutControl_Principal.Controls.Add(textEdit_Login_Leitura);
            layoutControl_Principal.Controls.Add(spinEdit_Historico_Anos);
            layoutControl_Principal.Controls.Add(textEdit_Ultima_Completa);
            layoutControl_Principal.Controls.Add(panelControl_Acoes_Acesso);
            layoutControl_Principal.Controls.Add(memoEdit_Registro);
            layoutControl_Principal.Controls.Add(textEdit_Login_Aplicativo);
            layoutControl_Principal.Controls.Add(panelControl_Acoes_Aplicativo);
            layoutControl_Principal.Controls.Add(memoEdit_Linhas_Servico);
            layoutControl_Principal.Controls.Add(simpleButton_Copiar_Linhas_Servico);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(800, 600);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl_Principal";

            // labelControl_Instrucao
            labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
            labelControl_Instrucao.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelControl_Instrucao.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Instrucao.Location = new Point(12, 12);
            labelControl_Instrucao.Name = "labelControl_Instrucao";
            labelControl_Instrucao.Size = new Size(776, 13);
            labelControl_Instrucao.StyleController = layoutControl_Principal;
            labelControl_Instrucao.TabIndex = 0;
            labelControl_Instrucao.Text = "A base analítica é uma cópia dos dados do ERP, só para leitura, para o Power BI e agentes de IA consultarem sem tocar no banco do ERP. Inicialize uma vez e depois carregue quando quiser os dados atualizados.";

            // panelControl_Acoes
            panelControl_Acoes.BorderStyle = BorderStyles.NoBorder;
            panelControl_Acoes.Controls.Add(simpleButton_Atualizar);
            panelControl_Acoes.Controls.Add(simpleButton_Carga_Rapida);
            panelControl_Acoes.Controls.Add(simpleButton_Carga_Completa);
            panelControl_Acoes.Controls.Add(simpleButton_Inicializar);
            panelControl_Acoes.Location = new Point(12, 29);
            panelControl_Acoes.Name = "panelControl_Acoes";
            panelControl_Acoes.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            panelControl_Acoes.Size = new Size(776, 35);
            panelControl_Acoes.TabIndex = 1;

            // simpleButton_Atualizar
            simpleButton_Atualizar.Dock = DockStyle.Left;
            simpleButton_Atualizar.Location = new Point(450, 2);
            simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            simpleButton_Atualizar.Size = new Size(150, 31);
            simpleButton_Atualizar.TabIndex = 3;
            simpleButton_Atualizar.Text = "Atualizar Situação";

            // simpleButton_Carga_Completa
            simpleButton_Carga_Completa.Dock = DockStyle.Left;
            simpleButton_Carga_Completa.Location = new Point(150, 2);
            simpleButton_Carga_Completa.Name = "simpleButton_Carga_Completa";
            simpleButton_Carga_Completa.Size = new Size(150, 31);
            simpleButton_Carga_Completa.TabIndex = 1;
            simpleButton_Carga_Completa.Text = "Carga Completa";

            // simpleButton_Carga_Rapida
            simpleButton_Carga_Rapida.Dock = DockStyle.Left;
            simpleButton_Carga_Rapida.Location = new Point(300, 2);
            simpleButton_Carga_Rapida.Name = "simpleButton_Carga_Rapida";
            simpleButton_Carga_Rapida.Size = new Size(150, 31);
            simpleButton_Carga_Rapida.TabIndex = 2;
            simpleButton_Carga_Rapida.Text = "Carga Rápida";

            // simpleButton_Inicializar
            simpleButton_Inicializar.Dock = DockStyle.Left;
            simpleButton_Inicializar.Location = new Point(0, 2);
            simpleButton_Inicializar.Name = "simpleButton_Inicializar";
            simpleButton_Inicializar.Size = new Size(150, 31);
            simpleButton_Inicializar.TabIndex = 0;
            simpleButton_Inicializar.Text = "Inicializar";

            // textEdit_Situacao
            textEdit_Situacao.Location = new Point(127, 68);
            textEdit_Situacao.Name = "textEdit_Situacao";
            textEdit_Situacao.Properties.ReadOnly = true;
            textEdit_Situacao.Size = new Size(661, 20);
            textEdit_Situacao.StyleController = layoutControl_Principal;
            textEdit_Situacao.TabIndex = 2;
            textEdit_Situacao.TabStop = false;

            // textEdit_Servidor
            textEdit_Servidor.Location = new Point(127, 92);
            textEdit_Servidor.Name = "textEdit_Servidor";
            textEdit_Servidor.Properties.ReadOnly = true;
            textEdit_Servidor.Size = new Size(273, 20);
            textEdit_Servidor.StyleController = layoutControl_Principal;
            textEdit_Servidor.TabIndex = 3;
            textEdit_Servidor.TabStop = false;

            // textEdit_Nome_Servidor
            textEdit_Nome_Servidor.Location = new Point(519, 92);
            textEdit_Nome_Servidor.Name = "textEdit_Nome_Servidor";
            textEdit_Nome_Servidor.Properties.ReadOnly = true;
            textEdit_Nome_Servidor.Size = new Size(269, 20);
            textEdit_Nome_Servidor.StyleController = layoutControl_Principal;
            textEdit_Nome_Servidor.TabIndex = 4;
            textEdit_Nome_Servidor.TabStop = false;

            // textEdit_Banco
            textEdit_Banco.Location = new Point(127, 116);
            textEdit_Banco.Name = "textEdit_Banco";
            textEdit_Banco.Properties.ReadOnly = true;
            textEdit_Banco.Size = new Size(273, 20);
            textEdit_Banco.StyleController = layoutControl_Principal;
            textEdit_Banco.TabIndex = 5;
            textEdit_Banco.TabStop = false;

            // textEdit_Versao
            textEdit_Versao.Location = new Point(519, 116);
            textEdit_Versao.Name = "textEdit_Versao";
            textEdit_Versao.Properties.ReadOnly = true;
            textEdit_Versao.Size = new Size(269, 20);
            textEdit_Versao.StyleController = layoutControl_Principal;
            textEdit_Versao.TabIndex = 6;
            textEdit_Versao.TabStop = false;

            // textEdit_Login_Leitura
            textEdit_Login_Leitura.Location = new Point(127, 164);
            textEdit_Login_Leitura.Name = "textEdit_Login_Leitura";
            textEdit_Login_Leitura.Properties.ReadOnly = true;
            textEdit_Login_Leitura.Size = new Size(661, 20);
            textEdit_Login_Leitura.StyleController = layoutControl_Principal;
            textEdit_Login_Leitura.TabIndex = 9;
            textEdit_Login_Leitura.TabStop = false;

            // spinEdit_Historico_Anos
            spinEdit_Historico_Anos.EditValue = 3m;
            spinEdit_Historico_Anos.Location = new Point(127, 140);
            spinEdit_Historico_Anos.Name = "spinEdit_Historico_Anos";
            spinEdit_Historico_Anos.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEdit_Historico_Anos.Properties.IsFloatValue = false;
            spinEdit_Historico_Anos.Properties.MaxValue = 50m;
            spinEdit_Historico_Anos.Properties.MinValue = 0m;
            spinEdit_Historico_Anos.Size = new Size(273, 20);
            spinEdit_Historico_Anos.StyleController = layoutControl_Principal;
            spinEdit_Historico_Anos.TabIndex = 7;

            // textEdit_Ultima_Completa
            textEdit_Ultima_Completa.Location = new Point(519, 140);
            textEdit_Ultima_Completa.Name = "textEdit_Ultima_Completa";
            textEdit_Ultima_Completa.Properties.ReadOnly = true;
            textEdit_Ultima_Completa.Size = new Size(269, 20);
            textEdit_Ultima_Completa.StyleController = layoutControl_Principal;
            textEdit_Ultima_Completa.TabIndex = 8;
            textEdit_Ultima_Completa.TabStop = false;

            // panelControl_Acoes_Acesso
            panelControl_Acoes_Acesso.BorderStyle = BorderStyles.NoBorder;
            panelControl_Acoes_Acesso.Controls.Add(simpleButton_Gerar_Senha);
            panelControl_Acoes_Acesso.Controls.Add(simpleButton_Copiar_Senha);
            panelControl_Acoes_Acesso.Location = new Point(12, 188);
            panelControl_Acoes_Acesso.Name = "panelControl_Acoes_Acesso";
            panelControl_Acoes_Acesso.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            panelControl_Acoes_Acesso.Size = new Size(776, 35);
            panelControl_Acoes_Acesso.TabIndex = 8;

            // simpleButton_Gerar_Senha
            simpleButton_Gerar_Senha.Dock = DockStyle.Left;
            simpleButton_Gerar_Senha.Location = new Point(180, 2);
            simpleButton_Gerar_Senha.Name = "simpleButton_Gerar_Senha";
            simpleButton_Gerar_Senha.Size = new Size(180, 31);
            simpleButton_Gerar_Senha.TabIndex = 1;
            simpleButton_Gerar_Senha.Text = "Gerar Nova Senha de Leitura";

            // simpleButton_Copiar_Senha
            simpleButton_Copiar_Senha.Dock = DockStyle.Left;
            simpleButton_Copiar_Senha.Location = new Point(0, 2);
            simpleButton_Copiar_Senha.Name = "simpleButton_Copiar_Senha";
            simpleButton_Copiar_Senha.Size = new Size(180, 31);
            simpleButton_Copiar_Senha.TabIndex = 0;
            simpleButton_Copiar_Senha.Text = "Copiar Senha de Leitura";

            // memoEdit_Registro
            memoEdit_Registro.Location = new Point(127, 266);
            memoEdit_Registro.Name = "memoEdit_Registro";
            memoEdit_Registro.Properties.ReadOnly = true;
            memoEdit_Registro.Size = new Size(661, 322);
            memoEdit_Registro.StyleController = layoutControl_Principal;
            memoEdit_Registro.TabIndex = 11;
            memoEdit_Registro.TabStop = false;

            // textEdit_Login_Aplicativo
            textEdit_Login_Aplicativo.Location = new Point(127, 203);
            textEdit_Login_Aplicativo.Name = "textEdit_Login_Aplicativo";
            textEdit_Login_Aplicativo.Properties.ReadOnly = true;
            textEdit_Login_Aplicativo.Size = new Size(661, 20);
            textEdit_Login_Aplicativo.StyleController = layoutControl_Principal;
            textEdit_Login_Aplicativo.TabIndex = 9;
            textEdit_Login_Aplicativo.TabStop = false;

            // panelControl_Acoes_Aplicativo
            panelControl_Acoes_Aplicativo.BorderStyle = BorderStyles.NoBorder;
            panelControl_Acoes_Aplicativo.Controls.Add(simpleButton_Gerar_Senha_Aplicativo);
            panelControl_Acoes_Aplicativo.Controls.Add(simpleButton_Arquivo_Acesso);
            panelControl_Acoes_Aplicativo.Location = new Point(12, 251);
            panelControl_Acoes_Aplicativo.Name = "panelControl_Acoes_Aplicativo";
            panelControl_Acoes_Aplicativo.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            panelControl_Acoes_Aplicativo.Size = new Size(776, 35);
            panelControl_Acoes_Aplicativo.TabIndex = 10;

            // simpleButton_Gerar_Senha_Aplicativo
            simpleButton_Gerar_Senha_Aplicativo.Dock = DockStyle.Left;
            simpleButton_Gerar_Senha_Aplicativo.Location = new Point(200, 2);
            simpleButton_Gerar_Senha_Aplicativo.Name = "simpleButton_Gerar_Senha_Aplicativo";
            simpleButton_Gerar_Senha_Aplicativo.Size = new Size(200, 31);
            simpleButton_Gerar_Senha_Aplicativo.TabIndex = 1;
            simpleButton_Gerar_Senha_Aplicativo.Text = "Gerar Nova Senha do Aplicativo";

            // simpleButton_Arquivo_Acesso
            simpleButton_Arquivo_Acesso.Dock = DockStyle.Left;
            simpleButton_Arquivo_Acesso.Location = new Point(0, 2);
            simpleButton_Arquivo_Acesso.Name = "simpleButton_Arquivo_Acesso";
            simpleButton_Arquivo_Acesso.Size = new Size(200, 31);
            simpleButton_Arquivo_Acesso.TabIndex = 0;
            simpleButton_Arquivo_Acesso.Text = "Gerar Arquivo de Acesso";

            // memoEdit_Linhas_Servico
            memoEdit_Linhas_Servico.Location = new Point(127, 290);
            memoEdit_Linhas_Servico.Name = "memoEdit_Linhas_Servico";
            memoEdit_Linhas_Servico.Properties.ReadOnly = true;
            memoEdit_Linhas_Servico.Size = new Size(457, 66);
            memoEdit_Linhas_Servico.StyleController = layoutControl_Principal;
            memoEdit_Linhas_Servico.TabIndex = 11;
            memoEdit_Linhas_Servico.TabStop = false;

            // simpleButton_Copiar_Linhas_Servico
            simpleButton_Copiar_Linhas_Servico.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Copiar_Linhas_Servico.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Copiar_Linhas_Servico.ImageOptions.SvgImage");
            simpleButton_Copiar_Linhas_Servico.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Copiar_Linhas_Servico.Location = new Point(588, 290);
            simpleButton_Copiar_Linhas_Servico.Name = "simpleButton_Copiar_Linhas_Servico";
            simpleButton_Copiar_Linhas_Servico.Size = new Size(200, 30);
            simpleButton_Copiar_Linhas_Servico.StyleController = layoutControl_Principal;
            simpleButton_Copiar_Linhas_Servico.TabIndex = 12;
            simpleButton_Copiar_Linhas_Servico.Text = "Copiar linhas de comando";

            // Root
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[]
            {
                layoutControlItem_Instrucao,
                layoutControlItem_Acoes,
                layoutControlItem_Situacao,
                layoutControlItem_Servidor,
                layoutControlItem_Nome_Servidor,
                layoutControlItem_Banco,
                layoutControlItem_Versao,
                layoutControlItem_Historico_Anos,
                layoutControlItem_Ultima_Completa,
                layoutControlItem_Login_Leitura,
                layoutControlItem_Acoes_Acesso,
                layoutControlItem_Login_Aplicativo,
                layoutControlItem_Acoes_Aplicativo,
                layoutControlItem_Linhas_Servico,
                layoutControlItem_Copiar_Linhas_Servico,
                layoutControlItem_Registro
            });
            Root.Name = "Root";
            Root.Size = new Size(800, 600);
            Root.TextVisible = false;

            // layoutControlItem_Instrucao
            layoutControlItem_Instrucao.Control = labelControl_Instrucao;
            layoutControlItem_Instrucao.Location = new Point(0, 0);
            layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            layoutControlItem_Instrucao.Size = new Size(780, 17);
            layoutControlItem_Instrucao.TextVisible = false;

            // layoutControlItem_Acoes
            layoutControlItem_Acoes.Control = panelControl_Acoes;
            layoutControlItem_Acoes.Location = new Point(0, 17);
            layoutControlItem_Acoes.Name = "layoutControlItem_Acoes";
            layoutControlItem_Acoes.Size = new Size(780, 39);
            layoutControlItem_Acoes.TextVisible = false;

            // layoutControlItem_Situacao
            layoutControlItem_Situacao.Control = textEdit_Situacao;
            layoutControlItem_Situacao.Location = new Point(0, 56);
            layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            layoutControlItem_Situacao.Size = new Size(780, 24);
            layoutControlItem_Situacao.Text = "Situação:";
            layoutControlItem_Situacao.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Situacao.TextSize = new Size(110, 13);
            layoutControlItem_Situacao.TextToControlDistance = 5;

            // layoutControlItem_Servidor
            layoutControlItem_Servidor.Control = textEdit_Servidor;
            layoutControlItem_Servidor.Location = new Point(0, 80);
            layoutControlItem_Servidor.Name = "layoutControlItem_Servidor";
            layoutControlItem_Servidor.Size = new Size(392, 24);
            layoutControlItem_Servidor.Text = "Servidor:";
            layoutControlItem_Servidor.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Servidor.TextSize = new Size(110, 13);
            layoutControlItem_Servidor.TextToControlDistance = 5;

            // layoutControlItem_Nome_Servidor
            layoutControlItem_Nome_Servidor.Control = textEdit_Nome_Servidor;
            layoutControlItem_Nome_Servidor.Location = new Point(392, 80);
            layoutControlItem_Nome_Servidor.Name = "layoutControlItem_Nome_Servidor";
            layoutControlItem_Nome_Servidor.Size = new Size(388, 24);
            layoutControlItem_Nome_Servidor.Text = "Nome no SQL:";
            layoutControlItem_Nome_Servidor.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Nome_Servidor.TextSize = new Size(110, 13);
            layoutControlItem_Nome_Servidor.TextToControlDistance = 5;

            // layoutControlItem_Banco
            layoutControlItem_Banco.Control = textEdit_Banco;
            layoutControlItem_Banco.Location = new Point(0, 104);
            layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            layoutControlItem_Banco.Size = new Size(392, 24);
            layoutControlItem_Banco.Text = "Banco:";
            layoutControlItem_Banco.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Banco.TextSize = new Size(110, 13);
            layoutControlItem_Banco.TextToControlDistance = 5;

            // layoutControlItem_Versao
            layoutControlItem_Versao.Control = textEdit_Versao;
            layoutControlItem_Versao.Location = new Point(392, 104);
            layoutControlItem_Versao.Name = "layoutControlItem_Versao";
            layoutControlItem_Versao.Size = new Size(388, 24);
            layoutControlItem_Versao.Text = "Estrutura:";
            layoutControlItem_Versao.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Versao.TextSize = new Size(110, 13);
            layoutControlItem_Versao.TextToControlDistance = 5;

            // layoutControlItem_Historico_Anos
            layoutControlItem_Historico_Anos.Control = spinEdit_Historico_Anos;
            layoutControlItem_Historico_Anos.Location = new Point(0, 128);
            layoutControlItem_Historico_Anos.Name = "layoutControlItem_Historico_Anos";
            layoutControlItem_Historico_Anos.Size = new Size(392, 24);
            layoutControlItem_Historico_Anos.Text = "Histórico (anos):";
            layoutControlItem_Historico_Anos.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Historico_Anos.TextSize = new Size(110, 13);
            layoutControlItem_Historico_Anos.TextToControlDistance = 5;

            // layoutControlItem_Ultima_Completa
            layoutControlItem_Ultima_Completa.Control = textEdit_Ultima_Completa;
            layoutControlItem_Ultima_Completa.Location = new Point(392, 128);
            layoutControlItem_Ultima_Completa.Name = "layoutControlItem_Ultima_Completa";
            layoutControlItem_Ultima_Completa.Size = new Size(388, 24);
            layoutControlItem_Ultima_Completa.Text = "Última completa:";
            layoutControlItem_Ultima_Completa.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Ultima_Completa.TextSize = new Size(110, 13);
            layoutControlItem_Ultima_Completa.TextToControlDistance = 5;

            // layoutControlItem_Login_Leitura
            layoutControlItem_Login_Leitura.Control = textEdit_Login_Leitura;
            layoutControlItem_Login_Leitura.Location = new Point(0, 152);
            layoutControlItem_Login_Leitura.Name = "layoutControlItem_Login_Leitura";
            layoutControlItem_Login_Leitura.Size = new Size(780, 24);
            layoutControlItem_Login_Leitura.Text = "Login de leitura:";
            layoutControlItem_Login_Leitura.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Login_Leitura.TextSize = new Size(110, 13);
            layoutControlItem_Login_Leitura.TextToControlDistance = 5;

            // layoutControlItem_Acoes_Acesso
            layoutControlItem_Acoes_Acesso.Control = panelControl_Acoes_Acesso;
            layoutControlItem_Acoes_Acesso.Location = new Point(0, 176);
            layoutControlItem_Acoes_Acesso.Name = "layoutControlItem_Acoes_Acesso";
            layoutControlItem_Acoes_Acesso.Size = new Size(780, 39);
            layoutControlItem_Acoes_Acesso.TextVisible = false;

            // layoutControlItem_Registro
            layoutControlItem_Registro.Control = memoEdit_Registro;
            layoutControlItem_Registro.Location = new Point(0, 348);
            layoutControlItem_Registro.Name = "layoutControlItem_Registro";
            layoutControlItem_Registro.Size = new Size(780, 232);
            layoutControlItem_Registro.Text = "Cargas e registro:";
            layoutControlItem_Registro.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Registro.TextSize = new Size(110, 13);
            layoutControlItem_Registro.TextToControlDistance = 5;

            // layoutControlItem_Login_Aplicativo
            layoutControlItem_Login_Aplicativo.Control = textEdit_Login_Aplicativo;
            layoutControlItem_Login_Aplicativo.Location = new Point(0, 215);
            layoutControlItem_Login_Aplicativo.Name = "layoutControlItem_Login_Aplicativo";
            layoutControlItem_Login_Aplicativo.Size = new Size(780, 24);
            layoutControlItem_Login_Aplicativo.Text = "Login do aplicativo:";
            layoutControlItem_Login_Aplicativo.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Login_Aplicativo.TextSize = new Size(110, 13);
            layoutControlItem_Login_Aplicativo.TextToControlDistance = 5;

            // layoutControlItem_Acoes_Aplicativo
            layoutControlItem_Acoes_Aplicativo.Control = panelControl_Acoes_Aplicativo;
            layoutControlItem_Acoes_Aplicativo.Location = new Point(0, 239);
            layoutControlItem_Acoes_Aplicativo.Name = "layoutControlItem_Acoes_Aplicativo";
            layoutControlItem_Acoes_Aplicativo.Size = new Size(780, 39);
            layoutControlItem_Acoes_Aplicativo.TextVisible = false;

            // layoutControlItem_Linhas_Servico
            layoutControlItem_Linhas_Servico.Control = memoEdit_Linhas_Servico;
            layoutControlItem_Linhas_Servico.Location = new Point(0, 278);
            layoutControlItem_Linhas_Servico.MaxSize = new Size(0, 70);
            layoutControlItem_Linhas_Servico.MinSize = new Size(130, 70);
            layoutControlItem_Linhas_Servico.Name = "layoutControlItem_Linhas_Servico";
            layoutControlItem_Linhas_Servico.Size = new Size(576, 70);
            layoutControlItem_Linhas_Servico.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Linhas_Servico.Text = "CaltaTo:";
            layoutControlItem_Linhas_Servico.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem_Linhas_Servico.TextSize = new Size(110, 13);
            layoutControlItem_Linhas_Servico.TextToControlDistance = 5;

            // layoutControlItem_Copiar_Linhas_Servico
            layoutControlItem_Copiar_Linhas_Servico.Control = simpleButton_Copiar_Linhas_Servico;
            layoutControlItem_Copiar_Linhas_Servico.Location = new Point(576, 278);
            layoutControlItem_Copiar_Linhas_Servico.MaxSize = new Size(204, 0);
            layoutControlItem_Copiar_Linhas_Servico.MinSize = new Size(204, 34);
            layoutControlItem_Copiar_Linhas_Servico.Name = "layoutControlItem_Copiar_Linhas_Servico";
            layoutControlItem_Copiar_Linhas_Servico.Size = new Size(204, 70);
            layoutControlItem_Copiar_Linhas_Servico.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Copiar_Linhas_Servico.TextVisible = false;

            // frmBase_Analitica
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 600);
            Controls.Add(layoutControl_Principal);
            Name = "frmBase_Analitica";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Base Analítica";
            ((ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)panelControl_Acoes).EndInit();
            panelControl_Acoes.ResumeLayout(false);
            ((ISupportInitialize)textEdit_Situacao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Servidor.Properties).EndInit();
            ((ISupportInitialize)textEdit_Nome_Servidor.Properties).EndInit();
            ((ISupportInitialize)textEdit_Banco.Properties).EndInit();
            ((ISupportInitialize)textEdit_Versao.Properties).EndInit();
            ((ISupportInitialize)textEdit_Login_Leitura.Properties).EndInit();
            ((ISupportInitialize)spinEdit_Historico_Anos.Properties).EndInit();
            ((ISupportInitialize)textEdit_Ultima_Completa.Properties).EndInit();
            ((ISupportInitialize)panelControl_Acoes_Acesso).EndInit();
            panelControl_Acoes_Acesso.ResumeLayout(false);
            ((ISupportInitialize)memoEdit_Registro.Properties).EndInit();
            ((ISupportInitialize)textEdit_Login_Aplicativo.Properties).EndInit();
            ((ISupportInitialize)panelControl_Acoes_Aplicativo).EndInit();
            panelControl_Acoes_Aplicativo.ResumeLayout(false);
            ((ISupportInitialize)memoEdit_Linhas_Servico.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem_Instrucao).EndInit();
            ((ISupportInitialize)layoutControlItem_Acoes).EndInit();
            ((ISupportInitialize)layoutControlItem_Situacao).EndInit();
            ((ISupportInitialize)layoutControlItem_Servidor).EndInit();
            ((ISupportInitialize)layoutControlItem_Nome_Servidor).EndInit();
            ((ISupportInitialize)layoutControlItem_Banco).EndInit();
            ((ISupportInitialize)layoutControlItem_Versao).EndInit();
            ((ISupportInitialize)layoutControlItem_Login_Leitura).EndInit();
            ((ISupportInitialize)layoutControlItem_Historico_Anos).EndInit();
            ((ISupportInitialize)layoutControlItem_Ultima_Completa).EndInit();
            ((ISupportInitialize)layoutControlItem_Acoes_Acesso).EndInit();
            ((ISupportInitialize)layoutControlItem_Registro).EndInit();
            ((ISupportInitialize)layoutControlItem_Login_Aplicativo).EndInit();
            ((ISupportInitialize)layoutControlItem_Acoes_Aplicativo).EndInit();
            ((ISupportInitialize)layoutControlItem_Linhas_Servico).EndInit();
            ((ISupportInitialize)layoutControlItem_Copiar_Linhas_Servico).EndInit();
            ResumeLayout(false);
        }
    }
}
